/*
 * Serializes the tuning configuration held in this.Ajuste.Config into one ByteArray, appending
 * every setting in a fixed sequence that defines its position in the output. Decimal settings
 * become integer step counts: each is divided by its own resolution (0.1, 0.01 or 0.001) before
 * Convert.ToInt16 rounds it. Flag groups and tables come from the class's own *_GetBuffer helpers,
 * appended at their slots between the scalar fields. Arrays are written element by element with no
 * count, so their lengths move every later field. Any conversion or access failure aborts the
 * build and reaches the caller as an exception, so a partly filled buffer is never returned.
 */
using System;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
    public partial class Converter_134 : IConverter {

        #region ConfigGetBuffer
        /// <summary>
        /// The layout is purely positional: this method itself writes no field tags or lengths,
        /// only values. Anything reading the result must take the values in exactly this order and
        /// with the same scale factors. Reordering, inserting or removing any Add call moves every
        /// field after it.
        /// </summary>
        private FTManager_Bll.Util.ByteArray ConfigGetBuffer() {
            // Starts empty; every Add below contributes in call order, so the output order is the
            // order of the statements.
            FTManager_Bll.Util.ByteArray buffer = new FTManager_Bll.Util.ByteArray();
            try {
                // Flag and table helpers are called in place, so each helper's output sits between
                // its neighbouring scalar fields. If a helper changed how much it contributes,
                // everything after it would move.
                buffer.Add(this.EngineFlags_GetBuffer());
                buffer.Add(this.InjAngleTable_GetBuffer());
                // Dividing by the resolution turns a decimal into a count of steps: a split of
                // 1.25 becomes 125. Convert.ToInt16 rounds to the nearest integer rather than
                // truncating, so a quotient such as 124.9999999 caused by binary floating point
                // still yields 125.
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.RotaryTimeSplit / 0.01));
                // Fields without a divisor are sent in their own unit. If the property holds a
                // fraction, Convert.ToInt16 still rounds it, with exact halves going to the even
                // neighbour (2.5 becomes 2, 3.5 becomes 4).
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.HardCutRPM));
                buffer.Add(this.IgnAngleTable_GetBuffer());
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.NoCilindros));
                // WheelType and WheelTeeth, like WheelType just above, go through
                // Convert.ToUInt16, so their values must fall in 0..65535; a negative value throws
                // OverflowException instead of being written.
                buffer.Add(Convert.ToUInt16(this.Ajuste.Config.WheelType));
                buffer.Add(Convert.ToUInt16(this.Ajuste.Config.WheelTeeth));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.GapTeeth));
                // At resolution 0.1 an angle of 6.5 is written as 65. The scaled result must fit
                // Int16 (-32768..32767), so at this resolution inputs beyond about ±3276.7 throw
                // OverflowException.
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.AdditionalToothAngle / 0.1));
                // Resolution 0.001 leaves the narrowest range: the input must lie between -32.768
                // and 32.767 for the scaled value to fit Int16. A threshold of 0.45 becomes 450.
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.GapThreshold / 0.001));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.TeethOneAlignment / 0.1));
                buffer.Add(this.WheelGapTable_GetBuffer());
                buffer.Add(this.EditionModeFlags_GetBuffer());
                // Pressure at 0.001 resolution: 2.5 becomes 2500, and anything above 32.767
                // overflows and aborts the whole buffer.
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.MaxPress / 0.001));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.MaxRPM));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.StartRPM));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepCutRPM));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepTPSRetard / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepIgnDeg / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepEnrich / 0.1));
                buffer.Add(this.LaunchControlFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.BankAOutNum));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.BankBOutNum));

                // Writes one Int16 per firing-order entry, for however many entries the array
                // holds. No count is recorded here, so a longer or shorter array shifts every
                // field that follows. A null array throws NullReferenceException on Length; an
                // empty one contributes nothing.
                for (int i = 0; i < this.Ajuste.Config.FiringOrder.Length; i++) {
                    buffer.Add(Convert.ToInt16(this.Ajuste.Config.FiringOrder[i]));
                }

                buffer.Add(this.ThrottleEtcFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.ETC_MaxTpsOpen / 0.1));
                // Throttle gains are sent unscaled, so if the properties hold fractions they are
                // rounded to whole numbers: 2.6 becomes 3.
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.ETC_1_KP));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.ETC_1_KI));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.ETC_1_KD));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.ETC_Code));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.ETC_2_KP));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.ETC_2_KI));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.ETC_2_KD));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Borb1AMax));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Borb1AMin));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Borb1BMax));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Borb1BMin));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Borb2AMax));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Borb2AMin));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Borb2BMax));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Borb2BMin));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.PedalAMax));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.PedalAMin));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.PedalBMax));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.PedalBMin));
                buffer.Add(this.IdleFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.MaxStep));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.IdlePWMFrequency));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.IdleReactionLevel));
                // Ignition limits at 0.1 resolution keep their sign: a minimum of -5.5 is written
                // as -55.
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.IdleIgnMax / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.IdleIgnMin / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.FastInjColdPercent / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.StartUpIgnition / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.StartUpInjectionTpsMax / 0.1));
                // Dead times at 0.001 resolution: 0.85 becomes 850, and values above 32.767
                // overflow.
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.InjDeadTime_A / 0.001));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.InjDeadTime_B / 0.001));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOutRPM));
                buffer.Add(this.AuxOutFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.EletroHiTemp_1 / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.EletroLoTemp_1 / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.EletroFuelComp_1 / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.EletroHiTemp_2 / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.EletroLoTemp_2 / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.EletroFuelComp_2 / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.MapOutputHi / 0.001));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.MapOutputLo / 0.001));
                // These four values are narrowed with Convert.ToByte rather than Convert.ToInt16.
                // Each must round into 0..255, or OverflowException aborts the buffer.
                buffer.Add(Convert.ToByte(this.Ajuste.Config.WheelBias));
                buffer.Add(Convert.ToByte(this.Ajuste.Config.WheelPeak));
                buffer.Add(Convert.ToByte(this.Ajuste.Config.CamBias));
                buffer.Add(Convert.ToByte(this.Ajuste.Config.CamPeak));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.InjCylTrim_LoMap / 0.001));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.InjCylTrim_HiMap / 0.001));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.AC_DeligarAbaixoDe_RPM));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.AC_DeligarAcimaDe_RPM));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.AC_Enrich / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.AC_Delay));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Boost_TpsOut_0 / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Boost_TpsOut_100 / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Boost_PWM));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepCutLag_RPM));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.CutOff_RPM));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.CutOff_Delay / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_TpsOut_0 / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_TpsOut_100 / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_PWM));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_TempMin / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_CutRPM));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_LimitRPM));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_IgnDeg / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_Enrich / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_DisableRPM));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.SecureRPMLimit));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
                buffer.Add(this.AlertasFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.IdlePositionReference / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.IdleLoadPosComp / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.IdleLoadRPMComp));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.IdleLoadAdvanceComp / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.IdlePID_KP));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.IdlePID_KI));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.IdlePID_KD));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.IdleTargetAproachRate));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.IdleRPMDeadBand));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.IdleMaxDeltaTargetRpm));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.IdleBoundaryCtrlRpm));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleStartUp / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleTemp / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleRPM));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleRPMRetry));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleEnrich / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.IdleControlSpeed));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.IdleEletro1LoadComp / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.IdleEletro2LoadComp / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.IgnSystemDelay / 0.1));
                buffer.Add(this.WheelFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontTeeths));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontWidth));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontHeight / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontRim / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontSlickHeight / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearTeeths));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearWidth));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearHeight / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearRim / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearSlickHeight / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftTeeths));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Boost1BladeQtde));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Boost1RPMDivider));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Boost2BladeQtde));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Boost2RPMDivider));
                // A ratio of 3.73 becomes 373 at 0.01 resolution; the largest ratio that fits is
                // 327.67.
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftRatio / 0.01));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelWidth));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelHeight / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelRim / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.InputShaftTeeths));

                // Uses the same positional scheme as the firing order: one unscaled entry per
                // element, with the count implied only by the array length.
                for (int i = 0; i < this.Ajuste.Config.GearRPMDrop.Length; i++) {
                    buffer.Add(Convert.ToInt16(this.Ajuste.Config.GearRPMDrop[i]));
                }

                // Times at 0.01 resolution: 0.35 becomes 35, and the ceiling before overflow is
                // 327.67.
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeDelay / 0.01));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.GearLaunchDelay / 0.01));

                // Each gear ratio is scaled individually before conversion, so 2.97 becomes 297.
                // An element above 327.67 throws and aborts the whole buffer.
                for (int i = 0; i < this.Ajuste.Config.GearSpeedRatio.Length; i++) {
                    buffer.Add(Convert.ToInt16(this.Ajuste.Config.GearSpeedRatio[i] / 0.01));
                }

                buffer.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeRetardTPS / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.IgnMaxTiming / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.IgnMinTiming / 0.1));
                // The gear ramp data from its helper sits between the ignition limits and the
                // three-step settings.
                buffer.Add(this.GearRamps_GetBuffer());
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepStartPress / 0.001));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepCutRPM));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.GearQtde));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepCutLag_RPM));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepTPSRetard / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepIgnDeg / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepEnrich / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepStartVelocity));

                // Analog level thresholds are written one per element at 0.01 resolution: 1.25
                // becomes 125.
                for (int i = 0; i < this.Ajuste.Config.GearAnalogLevels.Length; i++) {
                    buffer.Add(Convert.ToInt16(this.Ajuste.Config.GearAnalogLevels[i] / 0.01));
                }

                // These low peak values are narrowed to Byte like the earlier bias and peak
                // fields, so each must round into 0..255.
                buffer.Add(Convert.ToByte(this.Ajuste.Config.WheelPeakLo));
                buffer.Add(Convert.ToByte(this.Ajuste.Config.CamPeakLo));

                // ShiftAlertOutRpmGear here and ShiftAlertRpmGear further down are separate
                // per-gear arrays. They are written at different positions, and neither is scaled.
                for (int i = 0; i < this.Ajuste.Config.ShiftAlertOutRpmGear.Length; i++) {
                    buffer.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertOutRpmGear[i]));
                }

                buffer.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.ProNitro_Stages));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_KP / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_KI / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_KD / 0.1));
                // Target at 0.001 resolution: 0.85 becomes 850.
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));

                // The multipliers for the bank fuel-flow totals start at 1. Any decimal-quantity
                // setting other than 1 or 2 therefore sends the flow in whole units.
                double qttBankA = 1;
                double qttBankB = 1;

                // Setting 2 means two decimal places: a total flow of 12.34 becomes 1234. Banks A
                // and B are decided independently, so each may use its own scale.
                if (this.Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) {
                    qttBankA = 100;
                }

                // Setting 1 keeps one decimal: 12.34 becomes 123.4, which Convert.ToInt16 rounds
                // to 123. Because these are equality tests, at most one of the two conditions per
                // bank can match.
                if (this.Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) {
                    qttBankA = 10;
                }

                // Bank B follows the same rule as bank A, but reads its own decimal-quantity
                // setting.
                if (this.Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) {
                    qttBankB = 100;
                }

                if (this.Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) {
                    qttBankB = 10;
                }

                // These two totals use the chosen multiplier instead of a fixed divisor. With ×100
                // the flow must stay at or below 327.67, or OverflowException aborts the buffer.
                // The settings deciding the multiplier were read from AuxOutFlags2, whose helper
                // output is appended further down.
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.InjBankA_TotalFlow * qttBankA));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.InjBankB_TotalFlow * qttBankB));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_LoopTime));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_RpmInf));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_RpmSup));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.FuelType));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertRPM));

                for (int i = 0; i < this.Ajuste.Config.ShiftAlertRpmGear.Length; i++) {
                    buffer.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertRpmGear[i]));
                }

                buffer.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_RangeDivider));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
                // TwoStepSensor is converted as unsigned, so it must be in 0..65535; its companion
                // value right after is signed.
                buffer.Add(Convert.ToUInt16(this.Ajuste.Config.TwoStepSensor));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepSensorValue));
                buffer.Add(this.ProNitroFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroTpsOnAbove / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroTpsOffBelow / 0.1));

                // Injection stage delays, then ignition stage delays, each at 0.01 resolution and
                // one element at a time. The two arrays may differ in length, and each length
                // shifts what follows.
                for (int i = 0; i < this.Ajuste.Config.ProNitroInjStagesDelay.Length; i++) {
                    buffer.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));
                }

                for (int i = 0; i < this.Ajuste.Config.ProNitroIgnStagesDelay.Length; i++) {
                    buffer.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));
                }

                buffer.Add(Convert.ToInt16(this.Ajuste.Config.IdlePositionReferenceHot / 0.1));
                // The AuxOutFlags2 block is appended here, after the bank fuel-flow totals whose
                // multipliers were read from the same object.
                buffer.Add(this.AuxOutFlags2_GetBuffer());
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.GearRpmDropTimeout / 0.01));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_Time / 0.01));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_RPM));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_TPS / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_DriveShaft));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_Speed));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.MapOutput_RPM));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.MapOutput_TPS / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2StepPWM / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Boost2StepPWM / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeTpsEnrich / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2StepEnrich / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2StepRetard / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.NitroRpmMin));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.NitroRpmMax));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.NitroRetRampTime / 0.01));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_Time / 0.01));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_Pulse / 0.01));

                // Return delays per stage at 0.01 resolution: 1.5 becomes 150.
                for (int i = 0; i < this.Ajuste.Config.ProNitroReturnDelay.Length; i++) {
                    buffer.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroReturnDelay[i] / 0.01));
                }

                buffer.Add(Convert.ToInt16(this.Ajuste.Config.CamSyncPosition / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageHeight / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageYawrate / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageRetard / 0.1));
                // This ramp uses 0.01 while the neighbouring stage values use 0.1. Each field's
                // divisor is fixed individually, so swapping them would move the decimal point by
                // a factor of ten.
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelieCutStageHeight / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelieCutStageYawrate / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.WheelieCutStageDuration / 0.01));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.NitroInjOffDelay / 0.01));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.NitroInjOffRamp / 0.01));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.NitroIgnOffDelay / 0.01));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.NitroIgnOffRamp / 0.01));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.IgnitionMaxCutLevel));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.IgnitionMaxCutRange));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.NitroInjStartDelay / 0.01));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.NitroIgnStartDelay / 0.01));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.CrankShaftRevLimiterRpmRange));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftRevLimiterRpmRange));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftSpdLimiterSpdRange));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.CrankShaftRevRetardRpmRange));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepLockTime / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepLockRpmMin));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepMaxCutLevel));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepMaxCutRange));
                // This sensor flag block sits between the two-step cut settings and the
                // gear-change power-reduction timings.
                buffer.Add(this.InjLambdaSensorsFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
                // Wastegate targets and pressures use 0.001 resolution, so each must stay between
                // -32.768 and 32.767; 1.5 becomes 1500.
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Target_Single / 0.001));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Off_Delay / 0.01));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Target_Burnout / 0.001));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Output_Freq));
                // These gains use 0.001 resolution (0.25 becomes 250), unlike the unscaled
                // throttle and idle PID gains written earlier.
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_P_Gain / 0.001));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_I_Gain / 0.001));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_D_Gain / 0.001));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
                buffer.Add(this.WstgtFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Max_MapPress / 0.001));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.GearCtrl_MinTps_Val / 0.1));

                // Three per-gear cut arrays follow one another: durations unscaled, ignition
                // values at 0.1, and levels unscaled. Their lengths are written nowhere here, so
                // any change in them shifts every field after them.
                for (int i = 0; i < this.Ajuste.Config.GearCtrl_Cut_Duration.Length; i++) {
                    buffer.Add(Convert.ToInt16(this.Ajuste.Config.GearCtrl_Cut_Duration[i]));
                }

                // Each ignition element is divided by 0.1 individually, with its sign kept: -3.5
                // becomes -35.
                for (int i = 0; i < this.Ajuste.Config.GearCtrl_Cut_Ign.Length; i++) {
                    buffer.Add(Convert.ToInt16(this.Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));
                }

                for (int i = 0; i < this.Ajuste.Config.GearCtrl_Cut_Level.Length; i++) {
                    buffer.Add(Convert.ToInt16(this.Ajuste.Config.GearCtrl_Cut_Level[i]));
                }

                buffer.Add(Convert.ToInt16(this.Ajuste.Config.GearDetect_Stgage_Gain));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));
                buffer.Add(this.AuxOutFlags3_GetBuffer());
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.TwoStep_Lauch_Delay));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.TransbreakPulse_PWM / 0.1));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.TransbreakPulse_FREQ));
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
                // This is the final field. A setting added after it leaves every earlier offset
                // unchanged, unlike an insertion anywhere above.
                buffer.Add(Convert.ToInt16(this.Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));
            } catch (Exception ex) {
                // Any exception raised while building is rethrown to the caller, so no buffer is
                // returned. Examples are an OverflowException from a conversion, a
                // NullReferenceException from an absent array, or a failure inside a helper.
                throw ex;
            }

            // Reached only when every append succeeded, so the caller always receives the complete
            // sequence.
            return buffer;
        }
        #endregion
    }
}
