/*
 * Serializes the configuration held in Ajuste.Config into one flat Util.ByteArray for
 * Converter_182, appending every field in a fixed sequence. Fractional quantities become scaled
 * integers: each is divided by its resolution (0.1, 0.01 or 0.001) and converted with
 * Convert.ToInt16. Grouped flags, tables and repeated sub-structures come from the class's other
 * *_GetBuffer helpers, and their output is spliced in at the point of the call. Variable-length
 * arrays are written element by element, so their lengths move every field that follows them. Two
 * boolean arrays are packed into 16-bit masks, and the two bank fuel-flow totals use a multiplier
 * chosen from a per-bank decimal-count setting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_182 : IConverter
    {
        /// <summary>
        /// Builds the buffer by reading Ajuste.Config directly. It takes no arguments and keeps
        /// nothing between calls, so each call produces a new buffer from the current
        /// configuration. The sequence of Add calls is the layout: moving, inserting or removing
        /// any line changes the offset of everything after it. A conversion that overflows throws
        /// out of this method, so one out-of-range setting aborts the whole build and no partial
        /// buffer reaches the caller.
        /// </summary>
        private Util.ByteArray ConfigGetBuffer()
        {
            // The buffer starts empty and is only ever appended to; nothing is inserted or
            // overwritten, so each field's position is decided purely by call order.
            Util.ByteArray data = new Util.ByteArray();
            // Helper results are appended at exactly this point. Their content and length come
            // from the helpers, so a change in what one of them returns shifts all later fields.
            data.Add(EngineFlags_GetBuffer());
            data.Add(InjAngleTable_GetBuffer());
            // Scaled encoding divides the value by its resolution and rounds the result to an
            // integer. Example: 12.34 / 0.01 gives about 1234, which is stored as 1234.
            // Convert.ToInt16 rounds to nearest (halves to even) instead of truncating, which
            // absorbs floating-point error such as 1233.9999999999998. With resolution 0.01 the
            // usable range is about -327.68 to 327.67, and anything outside it throws
            // OverflowException.
            data.Add(Convert.ToInt16((Ajuste.Config.RotaryTimeSplit / 0.01) ));
            // Fields with no divisor are sent in their own units. A floating-point property is
            // rounded, and any value outside -32768..32767 throws OverflowException.
            data.Add(Convert.ToInt16((Ajuste.Config.HardCutRPM)));
            data.Add(IgnAngleTable_GetBuffer());
            data.Add(Convert.ToInt16((Ajuste.Config.NoCilindros)));
            // Convert.ToUInt16 is used here instead of ToInt16, so the allowed range is 0..65535
            // and a negative value throws OverflowException. The same applies to WheelTeeth on the
            // next line.
            data.Add(Convert.ToUInt16((Ajuste.Config.WheelType)));
            data.Add(Convert.ToUInt16((Ajuste.Config.WheelTeeth)));
            data.Add(Convert.ToInt16((Ajuste.Config.GapTeeth)));
            // Resolution 0.1 allows negatives and covers about -3276.8..3276.7. For example, 7.5
            // becomes 75 and -12.3 becomes -123.
            data.Add(Convert.ToInt16((Ajuste.Config.AdditionalToothAngle / 0.1) ));
            // Resolution 0.001 narrows the range to about -32.768..32.767. For example, 0.25
            // becomes 250, while 40 would need 40000 and throws.
            data.Add(Convert.ToInt16((Ajuste.Config.GapThreshold / 0.001) ));
            data.Add(Convert.ToInt16((Ajuste.Config.TeethOneAlignment / 0.1) ));
            data.Add(WheelGapTable_GetBuffer());
            data.Add(EditionModeFlags_GetBuffer());
            // MaxPress also uses the 0.001 resolution, so 1.5 is stored as 1500 and no value above
            // about 32.767 can be encoded.
            data.Add(Convert.ToInt16((Ajuste.Config.MaxPress / 0.001) ));
            data.Add(Convert.ToInt16((Ajuste.Config.MaxRPM)));
            data.Add(Convert.ToInt16((Ajuste.Config.StartRPM)));
            data.Add(Convert.ToInt16((Ajuste.Config.TwoStepCutRPM)));
            data.Add(Convert.ToInt16((Ajuste.Config.TwoStepTPSRetard / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.TwoStepIgnDeg / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.TwoStepEnrich / 0.1) ));
            data.Add(LaunchControlFlags_GetBuffer());
            data.Add(Convert.ToInt16((Ajuste.Config.BankAOutNum)));
            data.Add(Convert.ToInt16((Ajuste.Config.BankBOutNum)));
            // This writes as many unscaled entries as FiringOrder.Length, and no count is added
            // here, so a different array length shifts every later field. A null array throws
            // NullReferenceException.
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                data.Add(Convert.ToInt16((Ajuste.Config.FiringOrder[i]) ));
            data.Add(ThrottleEtcFlags_GetBuffer());
            data.Add(Convert.ToInt16((Ajuste.Config.ETC_MaxTpsOpen / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.ETC_1_KP) ));
            data.Add(Convert.ToInt16((Ajuste.Config.ETC_1_KI) ));
            data.Add(Convert.ToInt16((Ajuste.Config.ETC_1_KD) ));
            data.Add(Convert.ToInt16((Ajuste.Config.ETC_Code)));
            data.Add(Convert.ToInt16((Ajuste.Config.ETC_2_KP) ));
            data.Add(Convert.ToInt16((Ajuste.Config.ETC_2_KI) ));
            data.Add(Convert.ToInt16((Ajuste.Config.ETC_2_KD) ));
            data.Add(Convert.ToInt16((Ajuste.Config.Borb1AMax)));
            data.Add(Convert.ToInt16((Ajuste.Config.Borb1AMin)));
            data.Add(Convert.ToInt16((Ajuste.Config.Borb1BMax)));
            data.Add(Convert.ToInt16((Ajuste.Config.Borb1BMin)));
            data.Add(Convert.ToInt16((Ajuste.Config.Borb2AMax)));
            data.Add(Convert.ToInt16((Ajuste.Config.Borb2AMin)));
            data.Add(Convert.ToInt16((Ajuste.Config.Borb2BMax)));
            data.Add(Convert.ToInt16((Ajuste.Config.Borb2BMin)));
            data.Add(Convert.ToInt16((Ajuste.Config.PedalAMax)));
            data.Add(Convert.ToInt16((Ajuste.Config.PedalAMin)));
            data.Add(Convert.ToInt16((Ajuste.Config.PedalBMax)));
            data.Add(Convert.ToInt16((Ajuste.Config.PedalBMin)));
            data.Add(IdleFlags_GetBuffer());
            data.Add(Convert.ToInt16((Ajuste.Config.MaxStep)));
            data.Add(Convert.ToInt16((Ajuste.Config.IdlePWMFrequency)));
            data.Add(Convert.ToInt16((Ajuste.Config.IdleReactionLevel)));
            // The idle ignition limits may be negative at 0.1 resolution; for example, -10.0 is
            // encoded as -100.
            data.Add(Convert.ToInt16((Ajuste.Config.IdleIgnMax / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.IdleIgnMin / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.FastInjColdPercent / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.StartUpIgnition / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.StartUpInjectionTpsMax / 0.1) ));
            // Both dead times use 0.001 resolution: 1.25 becomes 1250, and the ceiling is about
            // 32.767.
            data.Add(Convert.ToInt16((Ajuste.Config.InjDeadTime_A / 0.001) ));
            data.Add(Convert.ToInt16((Ajuste.Config.InjDeadTime_B / 0.001) ));
            data.Add(Convert.ToInt16((Ajuste.Config.GearChangeOutRPM)));
            data.Add(AuxOutFlags_GetBuffer());
            data.Add(Convert.ToInt16((Ajuste.Config.EletroHiTemp_1 / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.EletroLoTemp_1 / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.EletroFuelComp_1 / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.EletroHiTemp_2 / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.EletroLoTemp_2 / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.EletroFuelComp_2 / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.MapOutputHi / 0.001) ));
            data.Add(Convert.ToInt16((Ajuste.Config.MapOutputLo / 0.001) ));
            // These four values go through Convert.ToByte, so each must round into 0..255; a
            // negative or larger value throws OverflowException. The Add overload that runs
            // depends on this static type rather than Int16.
            data.Add(Convert.ToByte((Ajuste.Config.WheelBias)));
            data.Add(Convert.ToByte((Ajuste.Config.WheelPeak)));
            data.Add(Convert.ToByte((Ajuste.Config.CamBias)));
            data.Add(Convert.ToByte((Ajuste.Config.CamPeak)));
            data.Add(Convert.ToInt16((Ajuste.Config.InjCylTrim_LoMap / 0.001) ));
            data.Add(Convert.ToInt16((Ajuste.Config.InjCylTrim_HiMap / 0.001) ));
            data.Add(Convert.ToInt16((Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.AC_DeligarAbaixoDe_RPM)));
            data.Add(Convert.ToInt16((Ajuste.Config.AC_DeligarAcimaDe_RPM)));
            data.Add(Convert.ToInt16((Ajuste.Config.AC_Enrich / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.AC_Delay)));
            data.Add(Convert.ToInt16((Ajuste.Config.VTEC_AcionarAbaixoDe_RPM)));
            data.Add(Convert.ToInt16((Ajuste.Config.VTEC_AcionarAcimaDe_RPM)));
            data.Add(Convert.ToInt16((Ajuste.Config.Boost_TpsOut_0 / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.Boost_TpsOut_100 / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.Boost_PWM)));
            data.Add(Convert.ToInt16((Ajuste.Config.TwoStepCutLag_RPM)));
            data.Add(Convert.ToInt16((Ajuste.Config.CutOff_RPM)));
            data.Add(Convert.ToInt16((Ajuste.Config.CutOff_Delay / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.Nitro_TpsOut_0 / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.Nitro_TpsOut_100 / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.Nitro_PWM)));
            data.Add(Convert.ToInt16((Ajuste.Config.Nitro_TempMin / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.Burnout_CutRPM)));
            data.Add(Convert.ToInt16((Ajuste.Config.Burnout_LimitRPM)));
            data.Add(Convert.ToInt16((Ajuste.Config.Burnout_IgnDeg / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.Burnout_Enrich / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.Burnout_DisableRPM)));
            data.Add(Convert.ToInt16((Ajuste.Config.SecureRPMLimit)));
            data.Add(Convert.ToInt16((Ajuste.Config.BOOST_IncreaseButtonValue / 0.1) ));
            data.Add(AlertasFlags_GetBuffer());
            data.Add(Convert.ToInt16((Ajuste.Config.IdlePositionReference / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.IdleLoadPosComp / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.IdleLoadRPMComp)));
            data.Add(Convert.ToInt16((Ajuste.Config.IdleLoadAdvanceComp / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.IdlePID_KP) ));
            data.Add(Convert.ToInt16((Ajuste.Config.IdlePID_KI) ));
            data.Add(Convert.ToInt16((Ajuste.Config.IdlePID_KD) ));
            data.Add(Convert.ToInt16((Ajuste.Config.IdleTargetAproachRate)));
            data.Add(Convert.ToInt16((Ajuste.Config.IdleRPMDeadBand)));
            data.Add(Convert.ToInt16((Ajuste.Config.IdleMaxDeltaTargetRpm)));
            data.Add(Convert.ToInt16((Ajuste.Config.IdleBoundaryCtrlRpm)));
            data.Add(Convert.ToInt16((Ajuste.Config.AuxOutIdleStartUp / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.AuxOutIdleTemp / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.AuxOutIdleRPM)));
            data.Add(Convert.ToInt16((Ajuste.Config.AuxOutIdleRPMRetry)));
            data.Add(Convert.ToInt16((Ajuste.Config.AuxOutIdleEnrich / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.IdleControlSpeed)));
            data.Add(Convert.ToInt16((Ajuste.Config.IdleEletro1LoadComp / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.IdleEletro2LoadComp / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.IgnSystemDelay / 0.1) ));
            data.Add(WheelFlags_GetBuffer());
            // Tooth-count fields in this group are scaled by 0.1 like fractional values, so 60
            // teeth is stored as 600.
            data.Add(Convert.ToInt16((Ajuste.Config.WheelFrontTeeths / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.WheelFrontWidth)));
            data.Add(Convert.ToInt16((Ajuste.Config.WheelFrontHeight / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.WheelFrontRim / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.WheelFrontSlickHeight / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.WheelRearTeeths / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.WheelRearWidth)));
            data.Add(Convert.ToInt16((Ajuste.Config.WheelRearHeight / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.WheelRearRim / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.WheelRearSlickHeight / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.DriveShaftTeeths / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.Boost1BladeQtde)));
            data.Add(Convert.ToInt16((Ajuste.Config.Boost1RPMDivider)));
            data.Add(Convert.ToInt16((Ajuste.Config.Boost2BladeQtde)));
            data.Add(Convert.ToInt16((Ajuste.Config.Boost2RPMDivider)));
            // DriveShaftRatio uses 0.01 resolution: 3.70 becomes 370.
            data.Add(Convert.ToInt16((Ajuste.Config.DriveShaftRatio / 0.01) ));
            data.Add(Convert.ToInt16((Ajuste.Config.DriveShaftWheelWidth)));
            data.Add(Convert.ToInt16((Ajuste.Config.DriveShaftWheelHeight / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.DriveShaftWheelRim / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.DriveShaftWheelSlickHeight / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.InputShaftTeeths / 0.1) ));
            // GearRPMDrop entries are written raw, one per array element. The GearSpeedRatio array
            // below is scaled by 0.01, and each array contributes as many entries as it holds.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                data.Add(Convert.ToInt16((Ajuste.Config.GearRPMDrop[i]) ));
            data.Add(Convert.ToInt16((Ajuste.Config.GearChangeDelay / 0.01) ));
            data.Add(Convert.ToInt16((Ajuste.Config.GearLaunchDelay / 0.01) ));
            // Each ratio is scaled on its own; a ratio of 3.25 becomes 325.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                data.Add(Convert.ToInt16((Ajuste.Config.GearSpeedRatio[i] / 0.01) ));
            data.Add(Convert.ToInt16((Ajuste.Config.GearChangeRetardTPS / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.IgnMaxTiming / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.IgnMinTiming / 0.1) ));
            data.Add(GearRamps_GetBuffer());
            data.Add(Convert.ToInt16((Ajuste.Config.ThreeStepStartPress / 0.001) ));
            data.Add(Convert.ToInt16((Ajuste.Config.ThreeStepCutRPM)));
            data.Add(Convert.ToInt16((Ajuste.Config.GearQtde)));
            data.Add(Convert.ToInt16((Ajuste.Config.ThreeStepCutLag_RPM)));
            data.Add(Convert.ToInt16((Ajuste.Config.ThreeStepTPSRetard / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.ThreeStepIgnDeg / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.ThreeStepEnrich / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.TwoStepStartVelocity)));
            // GearAnalogLevels entries use 0.01 resolution: 2.35 becomes 235. The count written
            // follows the array length.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                data.Add(Convert.ToInt16((Ajuste.Config.GearAnalogLevels[i] / 0.01) ));
            // WheelPeakLo and CamPeakLo are appended far from WheelPeak and CamPeak but keep the
            // same 0..255 byte rule.
            data.Add(Convert.ToByte((Ajuste.Config.WheelPeakLo)));
            data.Add(Convert.ToByte((Ajuste.Config.CamPeakLo)));
            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                data.Add(Convert.ToInt16((Ajuste.Config.ShiftAlertOutRpmGear[i]) ));
            data.Add(Convert.ToInt16((Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01) ));
            data.Add(Convert.ToInt16((Ajuste.Config.ProNitro_Stages)));
            data.Add(Convert.ToInt16((Ajuste.Config.LambdaClosedLoop_Temp / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.LambdaClosedLoop_KP / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.LambdaClosedLoop_KI / 0.1) ));
            data.Add(Convert.ToInt16((Ajuste.Config.LambdaClosedLoop_KD / 0.1) ));
            // The cut target uses 0.001 resolution, so 0.85 becomes 850.
            data.Add(Convert.ToInt16((Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001) ));
            // mulA and mulB turn the bank total-flow values into integers according to the decimal
            // count set for each bank. Both start at 1, so any decimal count other than 1 or 2
            // sends the flow rounded to a whole number.
            double mulA = 1;
            double mulB = 1;
            // A decimal count of 2 gives factor 100 and a count of 1 gives factor 10. For example,
            // 123.45 with two decimals becomes about 12345, and 98.7 with one decimal becomes 987.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                mulA = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                mulA = 10;

            // Bank B's factor is chosen independently of bank A's, so the two totals may be
            // encoded with different factors.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                mulB = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                mulB = 10;

            // These values are multiplied rather than divided, so the overflow limit depends on
            // the factor: 327.67 with factor 100, 3276.7 with factor 10 and 32767 with factor 1. A
            // larger value throws OverflowException.
            data.Add(Convert.ToInt16((Ajuste.Config.InjBankA_TotalFlow * mulA)));
            data.Add(Convert.ToInt16((Ajuste.Config.InjBankB_TotalFlow * mulB)));
            data.Add(Convert.ToInt16((Ajuste.Config.LambdaClosedLoop_LoopTime)));
            data.Add(Convert.ToInt16((Ajuste.Config.LambdaClosedLoop_RpmInf)));
            data.Add(Convert.ToInt16((Ajuste.Config.LambdaClosedLoop_RpmSup)));
            data.Add(Convert.ToInt16((Ajuste.Config.FuelType)));
            data.Add(Convert.ToInt16((Ajuste.Config.ShiftAlertRPM)));
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                data.Add(Convert.ToInt16((Ajuste.Config.ShiftAlertRpmGear[i])));
            data.Add(Convert.ToInt16((Ajuste.Config.LambdaClosedLoop_RangeDivider)));
            data.Add(Convert.ToInt16((Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001)));
            // TwoStepSensor is converted as unsigned, so a negative value throws.
            // TwoStepSensorValue after it is signed.
            data.Add(Convert.ToUInt16((Ajuste.Config.TwoStepSensor)));
            data.Add(Convert.ToInt16((Ajuste.Config.TwoStepSensorValue)));
            data.Add(ProNitroFlags_GetBuffer());
            data.Add(Convert.ToInt16((Ajuste.Config.ProNitroTpsOnAbove / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.ProNitroTpsOffBelow / 0.1)));
            // Both ProNitro stage-delay arrays use 0.01 resolution and are written back-to-back,
            // injection delays before ignition delays. Each array's own length sets how many
            // entries it contributes.
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                data.Add(Convert.ToInt16((Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01)));
            for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                data.Add(Convert.ToInt16((Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.IdlePositionReferenceHot / 0.1)));
            data.Add(AuxOutFlags2_GetBuffer());
            data.Add(Convert.ToInt16((Ajuste.Config.GearRpmDropTimeout / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.TimeBasedOutput_Time / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.TimeBasedOutput_Pulse / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.TimeBasedOutput_RPM)));
            data.Add(Convert.ToInt16((Ajuste.Config.TimeBasedOutput_TPS / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.TimeBasedOutput_DriveShaft)));
            data.Add(Convert.ToInt16((Ajuste.Config.TimeBasedOutput_Speed)));
            data.Add(Convert.ToInt16((Ajuste.Config.MapOutput_RPM)));
            data.Add(Convert.ToInt16((Ajuste.Config.MapOutput_TPS / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.Nitro2StepPWM / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.Boost2StepPWM / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.GearChangeTpsEnrich / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.Nitro2StepEnrich / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.Nitro2StepRetard / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.NitroRpmMin)));
            data.Add(Convert.ToInt16((Ajuste.Config.NitroRpmMax)));
            data.Add(Convert.ToInt16((Ajuste.Config.NitroRetRampTime / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.GearChangeOut_Time / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.GearChangeOut_Pulse / 0.01)));
            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                data.Add(Convert.ToInt16((Ajuste.Config.ProNitroReturnDelay[i] / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.CamSyncPosition / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.WheelieRetardStageHeight / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.WheelieRetardStageYawrate / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.WheelieRetardStageRetard / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.WheelieRetardStageRetRamp / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.WheelieCutStageHeight / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.WheelieCutStageYawrate / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.WheelieCutStageDuration / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.NitroInjOffDelay / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.NitroInjOffRamp / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.NitroIgnOffDelay / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.NitroIgnOffRamp / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.IgnitionMaxCutLevel)));
            data.Add(Convert.ToInt16((Ajuste.Config.IgnitionMaxCutRange)));
            data.Add(Convert.ToInt16((Ajuste.Config.NitroInjStartDelay / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.NitroIgnStartDelay / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.CrankShaftRevLimiterRpmRange)));
            data.Add(Convert.ToInt16((Ajuste.Config.DriveShaftRevLimiterRpmRange)));
            data.Add(Convert.ToInt16((Ajuste.Config.DriveShaftSpdLimiterSpdRange)));
            data.Add(Convert.ToInt16((Ajuste.Config.CrankShaftRevRetardRpmRange)));
            data.Add(Convert.ToInt16((Ajuste.Config.TwoStepLockTime / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.TwoStepLockRpmMin)));
            data.Add(Convert.ToInt16((Ajuste.Config.TwoStepMaxCutLevel)));
            data.Add(Convert.ToInt16((Ajuste.Config.TwoStepMaxCutRange)));
            data.Add(InjLambdaSensorsFlags_GetBuffer());
            data.Add(Convert.ToInt16((Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.GearChangeOut_PowerRed_CutLevel)));
            // The Wstgt targets, pressures and gains at 0.001 resolution are each limited to about
            // -32.768..32.767 in their own unit; 1.2 becomes 1200.
            data.Add(Convert.ToInt16((Ajuste.Config.Wstgt_Target_Single / 0.001)));
            data.Add(Convert.ToInt16((Ajuste.Config.Wstgt_MinTPS_Value / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.Wstgt_MinMAP_Value / 0.001)));
            data.Add(Convert.ToInt16((Ajuste.Config.Wstgt_Progout_MinTPS / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.Wstgt_Off_Delay / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.Wstgt_Target_Burnout / 0.001)));
            data.Add(Convert.ToInt16((Ajuste.Config.Wstgt_Target_TwoStep / 0.001)));
            data.Add(Convert.ToInt16((Ajuste.Config.Wstgt_Target_ThreeStep / 0.001)));
            data.Add(Convert.ToInt16((Ajuste.Config.Wstgt_Boostp_Increment / 0.001)));
            data.Add(Convert.ToInt16((Ajuste.Config.Wstgt_Output_Freq)));
            data.Add(Convert.ToInt16((Ajuste.Config.Wstgt_P_Gain / 0.001)));
            data.Add(Convert.ToInt16((Ajuste.Config.Wstgt_I_Gain / 0.001)));
            data.Add(Convert.ToInt16((Ajuste.Config.Wstgt_D_Gain / 0.001)));
            data.Add(Convert.ToInt16((Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001)));
            data.Add(WstgtFlags_GetBuffer());
            data.Add(Convert.ToInt16((Ajuste.Config.Wstgt_Max_MapPress / 0.001)));
            data.Add(Convert.ToInt16((Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001)));
            data.Add(Convert.ToInt16((Ajuste.Config.GearCtrl_MinTps_Val / 0.1)));
            // The three GearCtrl_Cut arrays are written in the order duration, ignition, level.
            // Only the ignition array is scaled, by 0.1.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                data.Add(Convert.ToInt16((Ajuste.Config.GearCtrl_Cut_Duration[i])));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                data.Add(Convert.ToInt16((Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1)));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                data.Add(Convert.ToInt16((Ajuste.Config.GearCtrl_Cut_Level[i])));
            data.Add(Convert.ToInt16((Ajuste.Config.GearDetect_Stgage_Gain)));
            data.Add(Convert.ToInt16((Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001)));
            data.Add(Convert.ToInt16((Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001)));
            // This flags helper sits between the gear-detect values and TwoStep_Lauch_Delay, so
            // the size of its output decides where the remaining fields begin.
            data.Add(AuxOutFlags3_GetBuffer());
            data.Add(Convert.ToInt16((Ajuste.Config.TwoStep_Lauch_Delay / 0.001)));
            data.Add(Convert.ToInt16((Ajuste.Config.TransbreakPulse_PWM / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.TransbreakPulse_FREQ)));
            data.Add(Convert.ToInt16((Ajuste.Config.ALERT_EGT_HI_VAL / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.ALERT_EGT_LO_VAL / 0.1)));
            // Packs the boolean enables into a 16-bit mask in which bit i holds
            // ProNitro_Stages_EN[i]. Bits with no matching array entry stay false. An array longer
            // than 16 makes BitArray.Set throw ArgumentOutOfRangeException.
            BitArray ProNitro_Stages_EN_Mask = new BitArray(16);
            ProNitro_Stages_EN_Mask.SetAll(false);
            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                ProNitro_Stages_EN_Mask.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);
            byte[] ProNitro_Stages_EN_MaskBuffer = new byte[2];
            // BitArray.CopyTo fills byte 0 with bits 0..7 and byte 1 with bits 8..15, least
            // significant bit first. Example: enables [true, false, true] set bits 0 and 2, giving
            // {0x05, 0x00}.
            ProNitro_Stages_EN_Mask.CopyTo(ProNitro_Stages_EN_MaskBuffer, 0);
            // Reversing puts bits 8..15 ahead of bits 0..7, so the example {0x05, 0x00} is
            // appended as {0x00, 0x05}, high byte first.
            data.Add(ProNitro_Stages_EN_MaskBuffer.Reverse().ToArray());
            data.Add(Convert.ToInt16((Ajuste.Config.Accelerometer_Gain / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.GenPwmOut_MapMin_Val / 0.001)));
            data.Add(Convert.ToInt16((Ajuste.Config.WSTGT_Target_Fast_Single / 0.001)));
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                data.Add(Convert.ToInt16((Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001)));
            data.Add(Convert.ToInt16((Ajuste.Config.FuelPump_Pulse_Time / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.RPMBasedOut_RPM_Value)));
            data.Add(Convert.ToInt16((Ajuste.Config.WSTGT_Target_PreLaunch / 0.001)));
            data.Add(Convert.ToInt16((Ajuste.Config.Accel_Filter_Level)));
            data.Add(Convert.ToInt16((Ajuste.Config.DiffCtrl_Speed_Max)));
            data.Add(Convert.ToInt16((Ajuste.Config.LineLock_FREQ)));
            data.Add(Convert.ToInt16((Ajuste.Config.CamSync_Teeth_Window)));
            // Uses the same packing as the ProNitro mask: bit i is Adjust_Changer_EN[i], at most
            // 16 entries, with the high byte appended first.
            BitArray Adjust_Changer_EN_Mask = new BitArray(16);
            Adjust_Changer_EN_Mask.SetAll(false);
            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                Adjust_Changer_EN_Mask.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);
            byte[] Adjust_Changer_EN_MaskBuffer = new byte[2];
            Adjust_Changer_EN_Mask.CopyTo(Adjust_Changer_EN_MaskBuffer, 0);
            data.Add(Adjust_Changer_EN_MaskBuffer.Reverse().ToArray());
            // The GearChangeOut_PowerRed arrays follow the same pattern as the GearCtrl_Cut group:
            // duration raw, ignition at 0.1, cut raw. The raw GearDetect_Delay array comes after
            // them, and each array's length sets its entry count.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                data.Add(Convert.ToInt16((Ajuste.Config.GearChangeOut_PowerRed_Dur[i])));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                data.Add(Convert.ToInt16((Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1)));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                data.Add(Convert.ToInt16((Ajuste.Config.GearChangeOut_PowerRed_Cut[i])));
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                data.Add(Convert.ToInt16((Ajuste.Config.GearDetect_Delay[i])));
            data.Add(Convert.ToInt16((Ajuste.Config.PitLimit_Speed_Value)));
            data.Add(Convert.ToInt16((Ajuste.Config.PitLimit_Cut_Value)));
            data.Add(Convert.ToInt16((Ajuste.Config.PitLimit_Etc_Max / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.Map_Average_Samples)));
            data.Add(Convert.ToInt16((Ajuste.Config.Map_DigFilter_FC)));
            // The Q factor uses 0.01 resolution: 0.71 becomes 71.
            data.Add(Convert.ToInt16((Ajuste.Config.Map_DigFilter_QFactor / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.Transbreak_Timeout_Value / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.Transbreak_AddSafe_Attempts)));
            data.Add(Convert.ToInt16((Ajuste.Config.Transbreak_AddSafe_PWM / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.Eletro1_PWM_Freq)));
            data.Add(Convert.ToInt16((Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1)));
            data.Add(AuxOutFlags4_GetBuffer());
            data.Add(Convert.ToInt16((Ajuste.Config.Inj_Lambda_FastProt_Time)));
            data.Add(Convert.ToInt16((Ajuste.Config.Speed_Wheel_Lock / 0.01)));
            data.Add(TractionCtrlFlags_GetBuffer());
            data.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_RPM_Min)));
            data.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_Slip_Min / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_Speed_Min)));
            data.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_Speed_Max)));
            data.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_Tables_Qtty)));
            // Unlike the other array loops, this one runs to the constant
            // TRACTIONCTRL_ANALOG_LEVELS_LENGTH instead of the array's Length, so exactly that
            // many values are written. An array shorter than the constant throws
            // IndexOutOfRangeException, and entries beyond it are not sent. Each level uses 0.001
            // resolution.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                data.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001)));
            data.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_Reaction_Level)));
            data.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_ActMax_Cut)));
            data.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.TwoStep_Max_ETC / 0.1)));
            // The eight generic outputs pass through the same helper in order 1 to 8. Their order
            // in the buffer is fixed only by the order of these lines.
            data.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            data.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            data.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            data.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            data.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            data.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            data.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            data.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));
            data.Add(Convert.ToInt16((Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1)));
            // The nine traction-control PID gains (cut, retard and ETC, three each) use 0.001
            // resolution, so 0.5 becomes 500.
            data.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_Cut_P / 0.001)));
            data.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_Cut_I / 0.001)));
            data.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_Cut_D / 0.001)));
            data.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_Ret_P / 0.001)));
            data.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_Ret_I / 0.001)));
            data.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_Ret_D / 0.001)));
            data.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_ETC_P / 0.001)));
            data.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_ETC_I / 0.001)));
            data.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_ETC_D / 0.001)));
            data.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_PID_Loop_Time)));
            data.Add(Convert.ToInt16((Ajuste.Config.ThreeStep_LockTime / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.ThreeStep_LockRPM_Min)));
            data.Add(Convert.ToInt16((Ajuste.Config.TwoStep_Ret_Level)));
            data.Add(Convert.ToInt16((Ajuste.Config.TwoStep_Ret_Range)));
            data.Add(Convert.ToInt16((Ajuste.Config.TwoStep_Ret_Limit / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.GearDetect_Analog_Window / 0.001)));
            data.Add(Convert.ToInt16((Ajuste.Config.FlexFuel_Safe_Mixture / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.Flow_Pump_A_K)));
            data.Add(Convert.ToInt16((Ajuste.Config.Flow_Pump_B_K)));
            data.Add(Convert.ToInt16((Ajuste.Config.Flow_Return_A_K)));
            data.Add(Convert.ToInt16((Ajuste.Config.Flow_Return_B_K)));
            // The eight MechFuelStage entries are appended in numbered order through one helper,
            // the same pattern as the generic outputs.
            data.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_1));
            data.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_2));
            data.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_3));
            data.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_4));
            data.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_5));
            data.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_6));
            data.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_7));
            data.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_8));
            data.Add(Convert.ToInt16((Ajuste.Config.InjFast_TPS_DeadZone / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.InjDecay_TPS_DeadZone / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.GearChangeout_LastGear_Timeout / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.Nitro2_TpsOut_0 / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.Nitro2_TpsOut_100 / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.Nitro2_PWM)));
            data.Add(Convert.ToInt16((Ajuste.Config.Nitro2_Temp_Min / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.Nitro2_2stepPWM / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.Nitro2_2stepEnrich / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.Nitro2_2stepRetard / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.Nitro2_RpmMin)));
            data.Add(Convert.ToInt16((Ajuste.Config.Nitro2_RpmMax)));
            data.Add(Convert.ToInt16((Ajuste.Config.Nitro2_RetRampTime / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.Nitro2_InjOffDelay / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.Nitro2_InjOffRamp / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.Nitro2_IgnOffDelay / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.Nitro2_IgnOffRamp / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.Nitro2_InjStartDelay / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.Nitro2_IgnStartDelay / 0.01)));
            data.Add(Convert.ToInt16((Ajuste.Config.GearController_Launch_Block / 0.01)));
            // The VVTI blocks are appended as VVTI_Intake_1, VVTI_Exaust_1, VVTI_Intake_2 and
            // VVTI_Exaust_2, in that order.
            data.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_1));
            data.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_1));
            data.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_2));
            data.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_2));
            data.Add(Convert.ToInt16((Ajuste.Config.FlyWheelRPM_Eng_Teeth)));
            data.Add(Convert.ToInt16((Ajuste.Config.FlyWheelRPM_Main_Teeth)));
            data.Add(Convert.ToInt16((Ajuste.Config.Blip_ETC_Opening / 0.1)));
            data.Add(Convert.ToInt16((Ajuste.Config.Blip_Timeout)));
            // The cam-sync teeth table goes through its helper, and its tolerance follows
            // immediately at 0.1 resolution.
            data.Add(CamSyncTeethTable_GetBuffer(Ajuste.Config.CamSyncTeethTable));
            data.Add(Convert.ToInt16((Ajuste.Config.CamSync_Teeth_Tolerance / 0.1)));
            // The four CamSensor blocks close the buffer, in the same intake/exhaust, 1-then-2
            // order as the VVTI group.
            data.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_1));
            data.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_1));
            data.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_2));
            data.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_2));
            // Returns the finished buffer to the caller. Its total length is simply the sum of
            // everything appended above.
            return data;
        }
    }
}
