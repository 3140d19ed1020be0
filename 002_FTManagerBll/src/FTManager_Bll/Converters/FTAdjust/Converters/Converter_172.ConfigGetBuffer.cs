/*
 * Serializes the whole Ajuste.Config settings object into one flat Util.ByteArray by appending
 * values in a fixed sequence, and that sequence is the record layout. Values with a decimal
 * resolution are divided by their step (0.1, 0.01 or 0.001) and rounded to a signed 16-bit
 * integer. Whole-number values are converted directly, and a few go through unsigned 16-bit or
 * byte conversion. Flag groups, tables and repeated sub-blocks come from the class's sibling
 * *_GetBuffer methods and are spliced in at their places, while arrays contribute one entry per
 * element. Two boolean enable arrays are packed into 16-bit masks, and each call reads
 * Ajuste.Config and builds a new buffer.
 */
using System;
using System.Linq;
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_172 : IConverter
    {
        /// <summary>
        /// Builds the configuration record by appending values one after another, so a value is
        /// identified only by its position in this sequence. Adding, removing or reordering any
        /// line shifts the offset of everything after it, and whatever reads this buffer must
        /// change in step. Any conversion that falls outside its target range throws, which aborts
        /// the method with no partial buffer returned.
        /// </summary>
        private Util.ByteArray ConfigGetBuffer()
        {
            // A new buffer is created on every call; nothing is kept between calls.
            Util.ByteArray bytes = new Util.ByteArray();

            // Each *_GetBuffer call returns a ready-made chunk that is appended whole at this
            // point, and its length counts toward the offsets of every value after it.
            bytes.Add(EngineFlags_GetBuffer());
            bytes.Add(InjAngleTable_GetBuffer());
            // Fixed-point encoding: the value is divided by its step, and Convert.ToInt16 then
            // rounds to the nearest integer rather than truncating. A binary floating-point
            // quotient such as 124.99999999999999 therefore still becomes 125, where a plain cast
            // would give 124. An exact half such as 2.5 goes to the even neighbour, 2.
            bytes.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
            // Whole-number values are sent without scaling. Convert.ToInt16 throws
            // OverflowException outside -32768..32767, so a setting of 40000 fails here instead of
            // wrapping.
            bytes.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            // The ignition angle table chunk sits between two scalar values, so its size decides
            // where NoCilindros and everything after it land.
            bytes.Add(IgnAngleTable_GetBuffer());
            bytes.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            // Convert.ToUInt16 accepts 0..65535, and a negative value throws OverflowException
            // rather than wrapping to a large unsigned number.
            bytes.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            bytes.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            bytes.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // A 0.1 step means one decimal place survives. For example, 7.5 is sent as 75, and
            // 7.54 also becomes 75 after rounding.
            bytes.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
            // The 0.001 step keeps three decimals, and the signed range limits the usable input to
            // about ±32.767.
            bytes.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
            bytes.Add(WheelGapTable_GetBuffer());
            bytes.Add(EditionModeFlags_GetBuffer());
            // The 0.001 step leaves the least headroom: 40 / 0.001 = 40000 exceeds Int16.MaxValue
            // and throws OverflowException.
            bytes.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            bytes.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));
            // Launch control flags are placed right after the two-step scalars they accompany and
            // before the bank output counts.
            bytes.Add(LaunchControlFlags_GetBuffer());
            bytes.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            bytes.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));
            // One Int16 per firing order element, unscaled. Because the array length sets how many
            // entries are written, a longer or shorter array moves every later field, and an empty
            // array adds nothing.
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++) { bytes.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i])); }
            bytes.Add(ThrottleEtcFlags_GetBuffer());
            // The ETC maximum opening is scaled by 0.1, while the PID gains that follow are sent
            // as whole numbers with no scaling.
            bytes.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
            bytes.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
            bytes.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
            bytes.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
            bytes.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));
            // The idle flags chunk opens the idle group, and the idle scalars that follow depend
            // on it keeping its place.
            bytes.Add(IdleFlags_GetBuffer());
            bytes.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
            bytes.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            bytes.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            // The signed conversion lets negative angles through. For example, -5.5 / 0.1 is sent
            // as -55.
            bytes.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));
            // Dead times use the 0.001 step, so 1.25 becomes 1250, and anything above about 32.767
            // overflows.
            bytes.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
            // The auxiliary output flags come before the electro-fan temperatures and fuel
            // compensation they govern.
            bytes.Add(AuxOutFlags_GetBuffer());
            bytes.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));
            // Byte conversion limits these four values to 0..255. Values outside that range throw
            // OverflowException, and fractional values are rounded the same way as the Int16 ones.
            bytes.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            bytes.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            bytes.Add(Convert.ToByte(Ajuste.Config.CamBias));
            bytes.Add(Convert.ToByte(Ajuste.Config.CamPeak));
            bytes.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            bytes.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            bytes.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));
            bytes.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            bytes.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
            bytes.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
            bytes.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));
            bytes.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
            bytes.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
            bytes.Add(AlertasFlags_GetBuffer());
            bytes.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            bytes.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            bytes.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            bytes.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            bytes.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            bytes.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            bytes.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            bytes.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));
            bytes.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            bytes.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            bytes.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
            bytes.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));
            bytes.Add(WheelFlags_GetBuffer());
            bytes.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));
            bytes.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
            bytes.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));
            bytes.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            bytes.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
            // The ratio uses a 0.01 step, so 3.73 is sent as 373.
            bytes.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            bytes.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));
            // One unscaled Int16 per gear entry, with the count taken from the array length.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++) { bytes.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i])); };
            bytes.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));
            // Gear ratios are scaled by 0.01, so 2.85 becomes 285, and the signed range caps a
            // ratio at 327.67.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++) { bytes.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01)); };
            bytes.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
            // The gear ramp chunk is placed between the timing limits and the three-step settings.
            bytes.Add(GearRamps_GetBuffer());
            bytes.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            bytes.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));
            // Analog level thresholds use a 0.01 step, one Int16 per element.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++) { bytes.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01)); }
            // These low peak values are bytes like WheelPeak and CamPeak earlier, but they sit far
            // from them in the layout.
            bytes.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            bytes.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));
            // The per-gear shift alert output RPMs are written unscaled, followed by the
            // first-gear time at a 0.01 step.
            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++) { bytes.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i])); }
            bytes.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
            bytes.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));
            {
                // The total flow scale depends on each bank's decimal count in AuxOutFlags2. A
                // count of 2 multiplies by 100, a count of 1 by 10, and any other value keeps the
                // factor at 1. Unlike the other values, this one is multiplied rather than
                // divided.
                double m, n;
                m = 1;
                n = 1;
                // Bank A worked example: 45.67 with count 2 is sent as 4567, and with count 0 it
                // is sent as 46 after rounding.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) m = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) m = 10;
                // Bank B is scaled on its own count, so the two banks can use different factors.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) n = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) n = 10;
                // A factor of 100 lowers the largest flow that fits in an Int16 to 327.67,
                // compared with 32767 when the factor is 1.
                bytes.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * m));
                bytes.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * n));
            }
            bytes.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            bytes.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            bytes.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            bytes.Add(Convert.ToInt16(Ajuste.Config.FuelType));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));
            // One unscaled Int16 per gear shift-alert RPM, with the count following the array
            // length.
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++) { bytes.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i])); }
            bytes.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            bytes.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
            // The two-step sensor selector goes through the unsigned conversion, so a negative
            // value throws.
            bytes.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));
            // The pro nitro flags chunk comes before the pro nitro TPS thresholds and stage delay
            // arrays.
            bytes.Add(ProNitroFlags_GetBuffer());
            bytes.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));
            // All injection stage delays are written first, then all ignition stage delays, each
            // at a 0.01 step. The two arrays are not interleaved.
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++) { bytes.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01)); }
            for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++) { bytes.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01)); }
            bytes.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));
            // This chunk carries the decimal counts that chose the total flow factors above, even
            // though it is appended well after those flow values.
            bytes.Add(AuxOutFlags2_GetBuffer());
            bytes.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));
            bytes.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            bytes.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            bytes.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
            bytes.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));
            // The return delays are written one per element at a 0.01 step, so their count moves
            // the cam sync position that follows.
            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++) { bytes.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01)); }
            bytes.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            bytes.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));
            bytes.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            bytes.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            bytes.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            bytes.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));
            // The injection and lambda sensor flags chunk sits between the two-step cut settings
            // and the gear change power reduction values.
            bytes.Add(InjLambdaSensorsFlags_GetBuffer());
            bytes.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
            // The wastegate flags come after the wastegate targets and gains, not before them.
            bytes.Add(WstgtFlags_GetBuffer());
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));
            // The per-gear cut settings are written as three whole arrays in a row: all durations,
            // then all ignition values at a 0.1 step, then all levels. They are not grouped gear
            // by gear.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++) { bytes.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i])); }
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++) { bytes.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1)); }
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++) { bytes.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i])); }
            bytes.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            bytes.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));
            // The third auxiliary output flags chunk is placed before the launch delay and
            // transbrake pulse values.
            bytes.Add(AuxOutFlags3_GetBuffer());
            bytes.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));
            {
                // Packs the stage enable booleans into a 16-bit mask in which element i sets bit
                // i, and bits with no element stay false. An array with more than 16 entries makes
                // BitArray.Set throw ArgumentOutOfRangeException.
                BitArray tmpBits = new BitArray(16, false);

                for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++) { tmpBits.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]); }

                byte[] tmpBytes = new byte[2];
                // BitArray.CopyTo fills bytes starting from the low bit. Bits 0-7 go into
                // tmpBytes[0] with bit 0 as its least significant bit, and bits 8-15 go into
                // tmpBytes[1].
                tmpBits.CopyTo(tmpBytes, 0);
                byte[] bInv = { 0, 0 };

                // Reversing puts the high byte first. Stages 0 and 2 enabled give tmpBytes {0x05,
                // 0x00}, which is sent as {0x00, 0x05}, and stage 8 alone is sent as {0x01, 0x00}.
                bInv = tmpBytes.Reverse().ToArray();

                // The two mask bytes are appended as a raw array, with no Int16 conversion.
                bytes.Add(bInv);
            }
            bytes.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));
            // One wastegate fast target per gear, at a 0.001 step, so each target must stay below
            // about 32.767.
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++) { bytes.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001)); }
            bytes.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
            bytes.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
            bytes.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
            bytes.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));
            bytes.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));
            {
                // Packs the adjust changer enable flags the same way as the stage mask above, with
                // the same 16-entry limit and the high byte sent first.
                BitArray tmpBits = new BitArray(16, false);

                for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++) { tmpBits.Set(i, Ajuste.Config.Adjust_Changer_EN[i]); }

                byte[] tmpBytes = new byte[2];
                tmpBits.CopyTo(tmpBytes, 0);
                byte[] bInv = { 0, 0 };

                bInv = tmpBytes.Reverse().ToArray();

                bytes.Add(bInv);
            }
            // The gear change power reduction arrays follow the same pattern: durations, then
            // ignition at a 0.1 step, then cut levels, then gear detect delays. Each is written
            // whole.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++) { bytes.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[i])); }
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++) { bytes.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1)); }
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++) { bytes.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[i])); }
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++) { bytes.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[i])); }
            bytes.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));
            bytes.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));
            bytes.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));
            // The fourth auxiliary output flags chunk precedes the lambda fast protection time and
            // the wheel lock speed.
            bytes.Add(AuxOutFlags4_GetBuffer());
            bytes.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));
            // The traction control flags chunk opens the traction control group, and all traction
            // scalars and PID gains come after it.
            bytes.Add(TractionCtrlFlags_GetBuffer());
            bytes.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));
            // Unlike the other loops, the count comes from the constant rather than the array
            // length. Exactly that many levels are written, a shorter array throws
            // IndexOutOfRangeException, and extra elements are ignored, so this part of the layout
            // has a fixed size.
            for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++) { bytes.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001)); }
            bytes.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));
            // Eight generic output blocks are written through the same builder in order 1 to 8.
            // Each block's position in this run identifies which output it belongs to, so the
            // order of these lines matters.
            bytes.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            bytes.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            bytes.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            bytes.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            bytes.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            bytes.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            bytes.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            bytes.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));
            // The traction PID gains for cut, retard and ETC use a 0.001 step, which limits each
            // gain to about ±32.767.
            bytes.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range));
            bytes.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Analog_Window / 0.001));
            bytes.Add(Convert.ToInt16(Ajuste.Config.FlexFuel_Safe_Mixture / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_A_K));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_B_K));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_A_K));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_B_K));
            // Eight mechanical fuel stage blocks are written in order 1 to 8 through one builder,
            // so their positions in the run identify the stages.
            bytes.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_1));
            bytes.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_2));
            bytes.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_3));
            bytes.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_4));
            bytes.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_5));
            bytes.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_6));
            bytes.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_7));
            bytes.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_8));
            bytes.Add(Convert.ToInt16(Ajuste.Config.InjFast_TPS_DeadZone / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.InjDecay_TPS_DeadZone / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.GearChangeout_LastGear_Timeout / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_0 / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_100 / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PWM));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Nitro2_Temp_Min / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepPWM / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepEnrich / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepRetard / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMin));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMax));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RetRampTime / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffDelay / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffRamp / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffDelay / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffRamp / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjStartDelay / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnStartDelay / 0.01));
            bytes.Add(Convert.ToInt16(Ajuste.Config.GearController_Launch_Block / 0.01));
            // Cam timing blocks are written in the order intake 1, exhaust 1, intake 2, exhaust 2.
            // Swapping two lines swaps which settings occupy those slots.
            bytes.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_1));
            bytes.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_1));
            bytes.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_2));
            bytes.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_2));
            bytes.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Eng_Teeth));
            bytes.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Main_Teeth));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Blip_ETC_Opening / 0.1));
            bytes.Add(Convert.ToInt16(Ajuste.Config.Blip_Timeout));
            // The cam sync teeth table is passed in explicitly and appended whole before its
            // tolerance value.
            bytes.Add(CamSyncTeethTable_GetBuffer(Ajuste.Config.CamSyncTeethTable));
            bytes.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Tolerance / 0.1));
            // Cam sensor blocks follow the same intake and exhaust order as the cam timing blocks
            // above.
            bytes.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_1));
            bytes.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_1));
            bytes.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_2));
            bytes.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_2));

            // The returned buffer holds the whole record, and the exhaust 2 cam sensor block is
            // the last chunk in it.
            return bytes;
        }
    }
}
