/*
 * Serializes the whole engine configuration held in Ajuste.Config into one ByteArray, reading each
 * setting in a fixed sequence and appending it to the buffer. Most values become signed 16-bit
 * integers, and fractional settings are first scaled to fixed-point by dividing by their
 * resolution (0.1, 0.01 or 0.001). Grouped flags, tables and repeated sub-structures are encoded
 * by separate helper methods, whose results are spliced into the same buffer in place. The method
 * only reads the configuration and builds a new buffer on every call, so the sequence of Add calls
 * alone fixes where each setting sits in the result.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_159 : IConverter
    {
        /// <summary>
        /// Builds and returns the configuration buffer; every value is appended in call order, so
        /// inserting, removing or reordering a line shifts the position of every field after it.
        /// Any value that does not fit its target type makes Convert throw OverflowException, which
        /// escapes this method, so no buffer is returned for an out-of-range setting.
        /// </summary>
        ByteArray ConfigGetBuffer()
        {
            // A fresh buffer per call, so repeated calls never share or accumulate data.
            var retval = new ByteArray();

            // Flag groups and tables are encoded by helper methods; their results are inserted
            // here as a block rather than as single values.
            retval.Add(EngineFlags_GetBuffer());
            retval.Add(InjAngleTable_GetBuffer());
            // Dividing by 0.01 stores hundredths: 1.5 becomes 150. Floating-point division can
            // land just below the whole number, such as 149.99999999999997, and Convert.ToInt16
            // rounds to the nearest integer (ties to even) instead of truncating, so the intended
            // 150 is kept. The largest value that fits is 327.67; anything larger throws
            // OverflowException.
            retval.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            retval.Add(IgnAngleTable_GetBuffer());
            // Settings already held as whole numbers are written unscaled; Convert.ToInt16 still
            // throws OverflowException outside -32768..32767.
            retval.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            // The cast to object selects Convert's object overload, which goes through
            // IConvertible, so a value with no direct numeric overload, such as an enum, is
            // converted by its numeric value. This field is written unsigned, so a negative value
            // throws instead of wrapping.
            retval.Add(Convert.ToUInt16((object)Ajuste.Config.WheelType));
            retval.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            retval.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // Tenths: 12.3 becomes 123, and the usable range is -3276.8..3276.7.
            retval.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
            // Thousandths: 0.25 becomes 250; with this scale only -32.768..32.767 fits in a 16-bit
            // field before OverflowException.
            retval.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
            retval.Add(WheelGapTable_GetBuffer());
            retval.Add(EditionModeFlags_GetBuffer());
            retval.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            retval.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            retval.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            retval.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));
            retval.Add(LaunchControlFlags_GetBuffer());
            retval.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            retval.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));

            // The number of entries written equals the array's current length, so a differently
            // sized FiringOrder changes the buffer length and moves every later field.
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                retval.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));

            retval.Add(ThrottleEtcFlags_GetBuffer());
            retval.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            retval.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            retval.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            retval.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            retval.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            retval.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            retval.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
            retval.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
            retval.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));
            retval.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
            retval.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));
            retval.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
            retval.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
            retval.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
            retval.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
            retval.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
            retval.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
            retval.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
            retval.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));
            retval.Add(IdleFlags_GetBuffer());
            retval.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
            retval.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            retval.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            retval.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
            retval.Add(AuxOutFlags_GetBuffer());
            retval.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));
            // These four settings are written as single bytes, not 16-bit words, so each must be
            // 0..255 or Convert.ToByte throws OverflowException.
            retval.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            retval.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            retval.Add(Convert.ToByte(Ajuste.Config.CamBias));
            retval.Add(Convert.ToByte(Ajuste.Config.CamPeak));
            retval.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            retval.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            retval.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));
            retval.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            retval.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            retval.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));
            retval.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
            retval.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
            retval.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
            retval.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
            retval.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
            retval.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));
            retval.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
            retval.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
            retval.Add(AlertasFlags_GetBuffer());
            retval.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            retval.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            retval.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            retval.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            retval.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            retval.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            retval.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            retval.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));
            retval.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            retval.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            retval.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
            retval.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));
            retval.Add(WheelFlags_GetBuffer());
            retval.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));
            retval.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
            retval.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));
            retval.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            retval.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));
            retval.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
            retval.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
            retval.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
            retval.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
            retval.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            retval.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));

            // Variable-length block: each GearRPMDrop entry is written unscaled, and the count
            // follows the array length.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                retval.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));

            retval.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));

            // Gear ratios are written in hundredths per entry; a ratio of 3.25 becomes 325.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                retval.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));

            retval.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
            // The gear ramp encoding comes from its helper and occupies whatever space that helper
            // produces.
            retval.Add(GearRamps_GetBuffer());
            retval.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            retval.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
            retval.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            retval.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));

            // Analog gear levels are written in hundredths, one word per entry, with the count
            // taken from the array.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                retval.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));

            // Like WheelPeak and CamPeak above, these low peaks are single bytes limited to
            // 0..255.
            retval.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            retval.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));

            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                retval.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));

            retval.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
            retval.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));

            // Total injector flow is scaled by a factor chosen from each bank's decimal-count flag
            // instead of a fixed resolution; the default 1.0 applies to any flag value other than
            // 1 or 2, so the flow is then written as a whole number.
            var decA = 1.0;
            var decB = 1.0;
            // A decimal count of 2 multiplies by 100 and a count of 1 by 10, keeping that many
            // decimal places in the integer.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) decA = 100.0;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) decA = 10.0;
            // Bank B is scaled on its own flag, so the two banks may use different precisions in
            // the same buffer.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) decB = 100.0;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) decB = 10.0;
            // Multiplication here is the same fixed-point idea as the divisions elsewhere: 123.4
            // with a decimal count of 1 becomes 1234, and 123.45 with a count of 2 becomes 12345;
            // 400.0 with a count of 2 would give 40000 and throw OverflowException.
            retval.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * decA));
            retval.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * decB));

            retval.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            retval.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            retval.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            // Another object-overload conversion, written signed this time, unlike WheelType and
            // TwoStepSensor.
            retval.Add(Convert.ToInt16((object)Ajuste.Config.FuelType));
            retval.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));

            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                retval.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));

            retval.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            retval.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
            // Converted through the object overload and written unsigned, so a negative value
            // throws.
            retval.Add(Convert.ToUInt16((object)Ajuste.Config.TwoStepSensor));
            retval.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));
            retval.Add(ProNitroFlags_GetBuffer());
            retval.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));

            // Injection stage delays and then ignition stage delays, each in hundredths and each
            // sized by its own array.
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                retval.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));

            for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                retval.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));

            retval.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));
            // The second auxiliary-output flag group is written here, after the flow values that
            // were scaled using its decimal-count fields.
            retval.Add(AuxOutFlags2_GetBuffer());
            retval.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            retval.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
            retval.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));
            retval.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            retval.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            retval.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
            retval.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));

            // Return delays follow the same hundredths encoding and length rule as the stage
            // delays above.
            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                retval.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));

            retval.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            retval.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));
            retval.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            retval.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            retval.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            retval.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));
            retval.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            retval.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            retval.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));
            retval.Add(InjLambdaSensorsFlags_GetBuffer());
            retval.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
            retval.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
            retval.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
            retval.Add(WstgtFlags_GetBuffer());
            retval.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));

            // Three parallel gear-cut arrays are written one after another, not interleaved: all
            // durations, then all ignition values in tenths, then all cut levels.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                retval.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));

            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                retval.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));

            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                retval.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));

            // The gain is written unscaled while the lock time uses hundredths and the forces use
            // thousandths.
            retval.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            retval.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));
            retval.Add(AuxOutFlags3_GetBuffer());
            retval.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));
            retval.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));

            // Packs up to 16 per-stage booleans into one 16-bit mask; entry i sets bit i, and
            // unset bits stay false because the BitArray starts cleared.
            var bits = new BitArray(16, false);
            // BitArray.Set throws ArgumentOutOfRangeException for an index of 16 or more, so this
            // array may hold at most 16 entries.
            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                bits.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);
            // Two bytes hold exactly the 16 bits.
            var bytes = new byte[2];
            // BitArray.CopyTo with a byte array places bits 0..7 in bytes[0] and bits 8..15 in
            // bytes[1], lowest bit in each byte's least significant position.
            bits.CopyTo(bytes, 0);
            // Reversing puts bits 8..15 first: with only stage 0 enabled the copied bytes are
            // {0x01, 0x00} and the appended bytes are {0x00, 0x01}. Removing the Reverse would
            // swap the two halves of the mask.
            retval.Add(bytes.Reverse().ToArray());

            retval.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));

            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                retval.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));

            retval.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
            retval.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
            // Converted through the object overload, like the other non-numeric settings, and
            // written signed.
            retval.Add(Convert.ToInt16((object)Ajuste.Config.Accel_Filter_Level));
            retval.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
            retval.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));
            retval.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));

            // Same 16-bit mask packing as the stage-enable bits above, with the same limit of 16
            // entries and the same reversed byte order; the variables are reused, and a new
            // BitArray and byte array are created so no bits carry over from the first mask.
            bits = new BitArray(16, false);
            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                bits.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);
            bytes = new byte[2];
            bits.CopyTo(bytes, 0);
            retval.Add(bytes.Reverse().ToArray());

            // Power-reduction durations, ignition values in tenths and cut levels are written as
            // three consecutive blocks, each sized by its own array.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                retval.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[i]));

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                retval.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1));

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                retval.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[i]));

            // Gear detect delays are written unscaled, one word per entry.
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                retval.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[i]));

            retval.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));
            retval.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));
            retval.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));
            retval.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));
            retval.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
            retval.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
            retval.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));
            retval.Add(AuxOutFlags4_GetBuffer());
            retval.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));
            retval.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));
            retval.Add(TractionCtrlFlags_GetBuffer());
            retval.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
            retval.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
            retval.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
            retval.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));

            // Unlike the other loops, the count here is the TRACTIONCTRL_ANALOG_LEVELS_LENGTH
            // constant rather than the array length, so exactly that many words are always
            // written. An array shorter than the constant throws IndexOutOfRangeException, and
            // entries beyond it are not written.
            for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                retval.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001));

            // Each traction control action limit uses its own scale: retard and ETC in tenths, cut
            // level unscaled.
            retval.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));
            retval.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
            retval.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));
            // The eight generic outputs go through one helper, each with its own settings object,
            // in numeric order; their position in the buffer comes from this call sequence.
            retval.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            retval.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            retval.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            retval.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            retval.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            retval.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            retval.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            retval.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));
            retval.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));
            // Each traction control PID gain is written in thousandths, so each must lie within
            // -32.768..32.767.
            retval.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));
            retval.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min));
            retval.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level));
            retval.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range));
            retval.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Analog_Window / 0.001));
            retval.Add(Convert.ToInt16(Ajuste.Config.FlexFuel_Safe_Mixture / 0.1));
            // Pump and return flow constants are written unscaled.
            retval.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_A_K));
            retval.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_B_K));
            retval.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_A_K));
            retval.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_B_K));
            // The eight mechanical fuel stages are encoded by one helper, one call per stage
            // object, in stage order.
            retval.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_1));
            retval.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_2));
            retval.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_3));
            retval.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_4));
            retval.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_5));
            retval.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_6));
            retval.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_7));
            retval.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_8));
            retval.Add(Convert.ToInt16(Ajuste.Config.InjFast_TPS_DeadZone / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.InjDecay_TPS_DeadZone / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.GearChangeout_LastGear_Timeout / 0.01));
            // The second nitro group repeats the first group's encoding: tenths for throttle, PWM
            // percent and temperature, hundredths for ramps and delays, whole numbers for RPM.
            retval.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_0 / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_100 / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PWM));
            retval.Add(Convert.ToInt16(Ajuste.Config.Nitro2_Temp_Min / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepPWM / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepEnrich / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepRetard / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMin));
            retval.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMax));
            retval.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RetRampTime / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffDelay / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffRamp / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffDelay / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffRamp / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjStartDelay / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnStartDelay / 0.01));
            retval.Add(Convert.ToInt16(Ajuste.Config.GearController_Launch_Block / 0.01));
            // Variable valve timing blocks alternate intake and exhaust for bank 1, then for bank
            // 2; the order of these four calls fixes which block lands where.
            retval.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_1));
            retval.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_1));
            retval.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_2));
            retval.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_2));
            retval.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Eng_Teeth));
            retval.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Main_Teeth));
            retval.Add(Convert.ToInt16(Ajuste.Config.Blip_ETC_Opening / 0.1));
            retval.Add(Convert.ToInt16(Ajuste.Config.Blip_Timeout));
            // The cam sync teeth table is encoded by its own helper and takes whatever length that
            // helper produces.
            retval.Add(CamSyncTeethTable_GetBuffer(Ajuste.Config.CamSyncTeethTable));
            retval.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Tolerance / 0.1));
            // The cam sensor blocks use the same intake, exhaust, intake, exhaust sequence as the
            // valve timing blocks above.
            retval.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_1));
            retval.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_1));
            retval.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_2));
            retval.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_2));

            // The finished buffer belongs to the caller; nothing in this method keeps a reference
            // to it.
            return retval;
        }
    }
}
