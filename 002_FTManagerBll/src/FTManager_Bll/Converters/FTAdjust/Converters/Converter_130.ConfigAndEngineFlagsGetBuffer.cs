/*
 * Serializes the tuning configuration in Ajuste.Config into one flat ByteArray, field by field in
 * a fixed order. ConfigGetBuffer walks the configuration and turns each decimal value into a
 * fixed-point integer by dividing it by its resolution step, then converts it with
 * Convert.ToInt16, ToUInt16 or ToByte. Between these scalars it splices in whole blocks returned
 * by helper methods, such as the 64-bit engine flag field built by EngineFlags_GetBuffer. The
 * sequence of Add calls is the layout itself, so inserting, removing or reordering a call shifts
 * every field after it.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;
using Engine = FTManager_Bll.FTAdjust.Configuration.Engine;

namespace FTManager_Bll.Converters.FTAdjust.Converters
 {
    public partial class Converter_130 : IConverter
    {
        #region Propriedades
        #endregion

        #region Buffer
        /// <summary>
        /// Builds the configuration block by appending every field to one ByteArray. Each value's
        /// position is set only by the order of the Add calls and by the lengths of the blocks and
        /// arrays before it. A divisor such as 0.1 or 0.001 marks the resolution sent.
        /// Convert.ToInt16 rounds to the nearest integer and throws OverflowException outside
        /// −32768..32767, so each divisor also caps the range.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // Holds the partial buffer while fields are appended; it is only returned if every
            // conversion succeeds.
            ByteArray _result= new ByteArray();

            // One out-of-range or unconvertible value aborts the whole block; no partly filled
            // buffer is returned.
            try
            {

                //FLAGS 1
                _result.Add(EngineFlags_GetBuffer());
                // Helper blocks like this are appended whole. Their length, not a fixed slot,
                // decides where the next scalar lands.
                _result.Add(this.InjAngleTable_GetBuffer());
                // Hundredths: 12.34 / 0.01 gives 1234. Because 0.01 is not exact in binary, the
                // quotient can come out as 1233.9999…. Convert.ToInt16 rounds it back to 1234,
                // where a plain cast would truncate to 1233. The largest value that fits is
                // 327.67.
                _result.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
                // With no divisor the value is sent in its own units, rounded to a whole number; a
                // value above 32767 throws OverflowException.
                _result.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
                _result.Add(this.IgnAngleTable_GetBuffer());
                _result.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
                // WheelType and WheelTeeth go through ToUInt16, so they accept 0..65535 and throw
                // on negatives.
                _result.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
                _result.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
                _result.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
                // Tenths: 7.5 / 0.1 gives 75. With this scale the range is ±3276.7.
                _result.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
                // Thousandths: 0.25 / 0.001 gives 250. The range shrinks to ±32.767, so a value of
                // 40 throws OverflowException.
                _result.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
                _result.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
                _result.Add(this.WheelGapTable_GetBuffer());
                _result.Add(this.EditionModeFlags_GetBuffer());
                // Also thousandths, so MaxPress must stay within ±32.767.
                _result.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
                _result.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
                _result.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
                _result.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
                _result.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));
                _result.Add(this.LaunchControlFlags_GetBuffer());
                _result.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
                _result.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));
                // Writes one Int16 per FiringOrder element, in index order. The array's length
                // decides how many are written, and an empty array writes none. A change in length
                // moves every later field.
                for (UInt32 i = 0; i < Ajuste.Config.FiringOrder.Length; i++) _result.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));
                _result.Add(this.ThrottleEtcFlags_GetBuffer());
                _result.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
                // Gains without a divisor lose any fraction. Rounding goes to the even neighbour
                // on halves, so 2.5 becomes 2 and 3.5 becomes 4.
                _result.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
                _result.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
                _result.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
                _result.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
                _result.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
                _result.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
                _result.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
                // The Borb and Pedal limits are sent raw, rounded to integers, in Max/Min pairs
                // for A then B.
                _result.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
                _result.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));
                _result.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
                _result.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));
                _result.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
                _result.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
                _result.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
                _result.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
                _result.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
                _result.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
                _result.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
                _result.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));
                // The idle flag block sits between the pedal limits and the idle step and
                // frequency values.
                _result.Add(this.IdleFlags_GetBuffer());
                _result.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
                _result.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
                _result.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
                _result.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));
                // Dead times use thousandths: 0.85 becomes 850, and the limit is ±32.767.
                _result.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
                _result.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));
                _result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
                _result.Add(this.AuxOutFlags_GetBuffer());
                _result.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
                _result.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));
                // These four values are converted to Byte rather than Int16. Anything outside
                // 0..255 throws OverflowException.
                _result.Add(Convert.ToByte(Ajuste.Config.WheelBias));
                _result.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
                _result.Add(Convert.ToByte(Ajuste.Config.CamBias));
                _result.Add(Convert.ToByte(Ajuste.Config.CamPeak));
                // The trim map values are scaled by 0.001 like the dead times, not by 0.1.
                _result.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
                _result.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));
                // AC_DeligarAcimaDe_TPS is in tenths, while the two RPM fields after it are raw.
                _result.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
                _result.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
                _result.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));
                _result.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
                _result.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
                _result.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));
                _result.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
                _result.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
                _result.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
                _result.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
                _result.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
                _result.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));
                _result.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
                _result.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
                // The AlertasFlags block is inserted here, ahead of the idle reference and idle
                // PID fields.
                _result.Add(this.AlertasFlags_GetBuffer());
                _result.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference/0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
                _result.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
                _result.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
                _result.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
                _result.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
                _result.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
                _result.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
                _result.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));
                _result.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
                _result.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
                _result.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
                _result.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));
                // The WheelFlags block precedes the front and rear wheel geometry. Height, rim and
                // slick height are in tenths; teeth and width are raw.
                _result.Add(this.WheelFlags_GetBuffer());
                _result.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));
                _result.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
                _result.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));
                _result.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
                _result.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));
                _result.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
                _result.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
                _result.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
                _result.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
                // DriveShaftRatio uses hundredths: 3.73 becomes 373.
                _result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
                _result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
                _result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));
                // Writes one raw Int16 per GearRPMDrop element. Its length sets how far
                // GearChangeDelay is pushed.
                for (UInt32 i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++) _result.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));
                _result.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
                _result.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));
                // Gear ratios are in hundredths: 3.15 becomes 315. Every element must stay below
                // 327.68.
                for (UInt32 i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++) _result.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));
                _result.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
                // The GearRamps block separates the ignition timing limits from the ThreeStep
                // fields.
                _result.Add(this.GearRamps_GetBuffer());
                _result.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
                _result.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
                _result.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
                _result.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
                _result.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));
                // Analog level thresholds per gear, in hundredths. The count follows
                // GearAnalogLevels.Length.
                for (UInt32 i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++) _result.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));
                // The low peak values use the same single-byte, 0..255 encoding as WheelPeak and
                // CamPeak.
                _result.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
                _result.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));
                // ShiftAlertOutRpmGear is written here, while ShiftAlertRpmGear is a separate
                // array written further down. Each contributes one raw word per element.
                for (UInt32 i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++) _result.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));
                _result.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
                _result.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
                _result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));

                // Multipliers for the two total-flow values. Unlike the other fields, these are
                // multiplied by a factor chosen from the configured number of decimals, not
                // divided by a fixed step.
                double InjBankA_TotalFlow_FF = 1.0, InjBankB_TotalFlow_FF = 1.0;
                // A decimal count of 2 selects ×100 and 1 selects ×10; any other count keeps ×1.
                // For example, 123.46 with 2 decimals sends 12346, and with 1 decimal sends 1235
                // after rounding.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) InjBankA_TotalFlow_FF = 100.0;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) InjBankA_TotalFlow_FF = 10.0;
                // Bank B's factor is chosen independently from its own decimal count, so the two
                // banks may use different scales.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) InjBankB_TotalFlow_FF = 100.0;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) InjBankB_TotalFlow_FF = 10.0;

                // With ×100 the flow must stay below 327.68, and with ×10 below 3276.8; otherwise
                // the conversion throws.
                _result.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * InjBankA_TotalFlow_FF));
                _result.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * InjBankB_TotalFlow_FF));
                _result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
                _result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
                _result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
                _result.Add(Convert.ToInt16(Ajuste.Config.FuelType));
                _result.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));
                // One raw word per ShiftAlertRpmGear element, placed after the single
                // ShiftAlertRPM value.
                for (UInt32 i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++) _result.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));
                _result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
                _result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
                // TwoStepSensor goes through ToUInt16, so a negative value throws, while
                // TwoStepSensorValue after it is signed.
                _result.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
                _result.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));
                // The ProNitroFlags block comes before the nitro TPS thresholds and the per-stage
                // delay arrays.
                _result.Add(this.ProNitroFlags_GetBuffer());
                _result.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));
                // The injection and ignition stage delays are two separate arrays, each in
                // hundredths. All injection delays come first, then all ignition delays.
                for (UInt32 i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++) _result.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));
                for (UInt32 i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++) _result.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));
                _result.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));
                // The AuxOutFlags2 block is written here, although its decimal-count settings
                // already scaled the flow values above.
                _result.Add(this.AuxOutFlags2_GetBuffer());
                _result.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));
                _result.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
                _result.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
                _result.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
                _result.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
                _result.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));
                _result.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
                _result.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
                _result.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
                _result.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));
                _result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
                _result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));
                // Return delays are in hundredths, one per element. The array length shifts
                // CamSyncPosition and everything after it.
                for (UInt32 i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++) _result.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));
                _result.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
                // The ramp and duration fields in the wheelie group use hundredths; the height,
                // yaw-rate and retard fields use tenths.
                _result.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
                _result.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));
                _result.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
                _result.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
                _result.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
                _result.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));
                // Cut level and cut range are sent raw.
                _result.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
                _result.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));
                _result.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
                _result.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));
                _result.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
                _result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
                _result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
                _result.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));
                // TwoStepLockTime is in tenths, while the other TwoStep lock and cut fields are
                // raw.
                _result.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
                _result.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
                _result.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
                _result.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));
                // The InjLambdaSensorsFlags block precedes the final group of power reduction
                // fields.
                _result.Add(this.InjLambdaSensorsFlags_GetBuffer());
                _result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
                _result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
                _result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
                // This is the last field, so anything appended after it only extends the block
                // without moving earlier offsets.
                _result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));

            }
            catch(Exception ex)
            {
                // Rethrows the first failing conversion to the caller, so the method either
                // returns a complete buffer or nothing.
                throw ex;
            }

            // The flag block and every later field are all contained in this one ByteArray.
            return(_result);
        }

        /// <summary>
        /// Packs booleans and small enum values from Ajuste.Config.EngineFlags into a 64-bit field,
        /// numbered from 0. Two-state choices take one bit. Multi-bit enums are copied with their
        /// most significant bit at the lowest position. Bits 19, 30 and 31 are written as 0
        /// explicitly, and bits 54 to 63 are never touched.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray _result = new ByteArray();

            // Every bit starts cleared, so any position not set below, including 54 to 63, stays
            // 0.
            BitArray b = new BitArray (64, false);

            // Bit 0 is 0 for Pistao and 1 for any other engine type.
            if (Ajuste.Config.EngineFlags.EngineType == Engine.EngineFlagsType.EngineTypeEnum.Pistao)
                b.Set(0, false);
            else
                b.Set(0, true);

            // Bit 1 is 0 when the main map is TPS and 1 for any other choice.
            if (Ajuste.Config.EngineFlags.MainMap == Engine.EngineFlagsType.MainMapEnum.TPS)
                b.Set(1, false);
            else
                b.Set(1, true);

            // This bit works in the opposite sense: it is 0 when TpsIdleMap is Enabled and 1 for
            // any other value.
            if (Ajuste.Config.EngineFlags.TpsIdleMap == Engine.EngineFlagsType.TpsIdleMapEnum.Enabled)
                b.Set(2, false);
            else
                b.Set(2, true);

            // Bit 3 is 0 for a TPS fast map and 1 otherwise.
            if (Ajuste.Config.EngineFlags.FastMap == Engine.EngineFlagsType.FastMapEnum.TPS)
                b.Set(3, false);
            else
                b.Set(3, true);

            // A BitArray built from an Int32 puts the value's least significant bit at index 0.
            // Only the two low bits are kept and copied in reverse to bits 4 and 5. A value of 2
            // gives bit 4 = 1 and bit 5 = 0, while a value of 4 encodes as 00.
            BitArray ba4_WheelSensor = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            b.Set(4, ba4_WheelSensor[1]);
            b.Set(5, ba4_WheelSensor[0]);

            // The edge bit is 0 for Subida and 1 for any other edge.
            if (Ajuste.Config.EngineFlags.WheelSensorEdge == Engine.EngineFlagsType.WheelSensorEdgeEnum.Subida)
                b.Set(6, false);
            else
                b.Set(6, true);

            // Three bits, high first: a CamSensor value of 5 (binary 101) sets bits 7, 8 and 9 to
            // 1, 0, 1. Value bits above bit 2 are dropped.
            BitArray ba4_CamSensor = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            b.Set(7, ba4_CamSensor[2]);
            b.Set(8, ba4_CamSensor[1]);
            b.Set(9, ba4_CamSensor[0]);

            if (Ajuste.Config.EngineFlags.CamSensorEdge == Engine.EngineFlagsType.CamSensorEdgeEnum.Subida)
                b.Set(10, false);
            else
                b.Set(10, true);

            // The boolean is copied straight in: true sets bit 11.
            b.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            // Bit 12 is 0 for Normal wasted spark and 1 otherwise. Bit 13 below follows the same
            // pattern with Single coil as 0.
            if (Ajuste.Config.EngineFlags.WastedSpark == Engine.EngineFlagsType.WastedSparkEnum.Normal)
                b.Set(12, false);
            else
                b.Set(12, true);

            if (Ajuste.Config.EngineFlags.Coil == Engine.EngineFlagsType.CoilEnum.Single)
                b.Set(13, false);
            else
                b.Set(13, true);

            b.Set(14, Ajuste.Config.EngineFlags.Distributor);

            // IgnOutputEdge fills bits 15 to 17, high bit first. A value of 3 (binary 011) gives
            // 0, 1, 1.
            BitArray ba4_IgnOutputEdge = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            b.Set(15, ba4_IgnOutputEdge[2]);
            b.Set(16, ba4_IgnOutputEdge[1]);
            b.Set(17, ba4_IgnOutputEdge[0]);
            b.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Bit 19 is always written as 0.
            b.Set(19, false);                //not used
            b.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            // BankA_Mode takes bits 21 to 23, high first. It sits right after its enable bit 20,
            // and bank B repeats this pattern at bits 24 to 27.
            BitArray ba4_StagingA = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            b.Set(21, ba4_StagingA[2]);
            b.Set(22, ba4_StagingA[1]);
            b.Set(23, ba4_StagingA[0]);

            b.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);
            BitArray ba4_StagingB = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            b.Set(25, ba4_StagingB[2]);
            b.Set(26, ba4_StagingB[1]);
            b.Set(27, ba4_StagingB[0]);

            // This is read through a Byte, so an AngleMode above 255 throws. Only its two low bits
            // reach bits 28 and 29.
            BitArray ba2_AngleMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            b.Set(28, ba2_AngleMode[1]);
            b.Set(29, ba2_AngleMode[0]);

            //não usados
            b.Set(30, false);
            b.Set(31, false);

            // Bits 32 to 35 are plain booleans, with bank A before bank B for each feature.
            b.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            b.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            b.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            b.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            // Two-bit mode in bits 36 and 37, high bit first.
            BitArray ba2_WheelCamSensorCondMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            b.Set(36, ba2_WheelCamSensorCondMode[1]);
            b.Set(37, ba2_WheelCamSensorCondMode[0]);

            b.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            // This reads EngineFlags.WheelType, a separate property from Config.WheelType, which
            // ConfigGetBuffer writes as a UInt16. Three low bits go to 39 to 41, high first.
            BitArray ba3_WheelType = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            b.Set(39, ba3_WheelType[2]);
            b.Set(40, ba3_WheelType[1]);
            b.Set(41, ba3_WheelType[0]);

            b.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            // HardCutMode occupies bits 43 and 44, right after the HardCut enable bit 42.
            BitArray ba2_HardCutMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            b.Set(43, ba2_HardCutMode[1]);
            b.Set(44, ba2_HardCutMode[0]);

            b.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            b.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            b.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            b.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            // MSDCutType fills bits 49 and 50, following its enable bit 48.
            BitArray ba2_MSDCutType = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            b.Set(49, ba2_MSDCutType[1]);
            b.Set(50, ba2_MSDCutType[0]);

            b.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            b.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);

            b.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            // The 64 bits are turned into bytes by Util.BitMisc.FromReverseBitArray, which decides
            // the bit and byte order on the wire.
            Byte[] _bytes = Util.BitMisc.FromReverseBitArray(b);

            // The flag bytes are wrapped in their own ByteArray, which ConfigGetBuffer appends as
            // the first entry of the configuration block.
            _result.Add(_bytes);

            return (_result);

        }
        #endregion

    }
}
