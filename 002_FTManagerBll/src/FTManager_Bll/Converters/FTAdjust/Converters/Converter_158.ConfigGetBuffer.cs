/*
 * Builds the byte image of the settings held in Ajuste.Config by appending each value to one
 * ByteArray in a fixed sequence. Nothing is tagged or length-prefixed, so a field is identified
 * only by its position. Decimal settings become fixed-point integers: each is divided by its step
 * (0.1, 0.01 or 0.001) and then passed to Convert.ToInt16. Flag groups, tables and repeated
 * sub-records come from the class's *_GetBuffer helpers and are spliced in at their slot. Arrays
 * add one value per element, so their lengths shift every later offset. A value outside its
 * integer range makes Convert throw, which ends the build with no buffer.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_158 : IConverter
    {
        /// <summary>
        /// Reads Ajuste.Config without changing it and returns a new buffer each call. The layout
        /// is the order of the Add calls below. Inserting, removing or reordering one call moves
        /// every field after it, so any code that parses this image by offset must change in the
        /// same way.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // Starts empty. Each Add appends after the previous one, so statement order is byte
            // order, and there is no padding or alignment between fields.
            ByteArray buffer = new ByteArray();
            // The engine flag group leads the image. Its bytes and its width are decided entirely
            // by EngineFlags_GetBuffer, and they are appended as one block.
            buffer.Add(EngineFlags_GetBuffer());
            buffer.Add(InjAngleTable_GetBuffer());
            // Dividing by 0.01 stores hundredths, so 12.34 becomes 1234. Convert.ToInt16 rounds to
            // nearest, with ties to even, instead of truncating. This matters because floating
            // division often lands just below the integer: a quotient of 1233.9999999 still yields
            // 1234. At this step only -327.68 to 327.67 fits, and anything beyond it throws
            // OverflowException.
            buffer.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
            // Unscaled fields are sent as whole units. A fractional property value would be
            // rounded, and anything outside -32768 to 32767 throws.
            buffer.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            // The injection angle table above and this ignition angle table sit between scalar
            // fields. Each helper's output size directly shifts the offsets of everything that
            // follows.
            buffer.Add(IgnAngleTable_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            // Uses ToUInt16, not ToInt16, so the accepted range is 0 to 65535. A negative value
            // throws instead of being encoded as two's complement.
            buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // Dividing by 0.1 stores tenths, so 2.5 becomes 25. The representable range is -3276.8
            // to 3276.7.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
            // Dividing by 0.001 stores thousandths, the narrowest scale used here. Only -32.768 to
            // 32.767 fits, so a value of 40.0 would throw OverflowException.
            buffer.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
            // The gap table and the edition-mode flags below are appended as whole blocks produced
            // by their helpers.
            buffer.Add(WheelGapTable_GetBuffer());
            buffer.Add(EditionModeFlags_GetBuffer());
            // Thousandths again, so MaxPress must stay within ±32.767 or the whole build fails.
            buffer.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));
            // The launch-control flag group follows the two-step values. Its width comes from
            // LaunchControlFlags_GetBuffer.
            buffer.Add(LaunchControlFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            buffer.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));
            // Writes one 16-bit value per firing-order entry, with no count in front. An 8-entry
            // array adds 8 values, so this array's length fixes where every later field lands. A
            // null array throws NullReferenceException here.
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));
            // The throttle/ETC flag group precedes the ETC scalars. The gains that follow are sent
            // unscaled, as whole numbers.
            buffer.Add(ThrottleEtcFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));
            // The idle flag group sits between the pedal limits and the idle scalars.
            buffer.Add(IdleFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));
            // Dead times are sent in thousandths, so 1.25 becomes 1250. Values above 32.767
            // overflow.
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
            // The first auxiliary-output flag group. AuxOutFlags2, AuxOutFlags3 and AuxOutFlags4
            // are appended much later, each at its own fixed slot.
            buffer.Add(AuxOutFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));
            // Converts to Byte rather than Int16, so only 0 to 255 is accepted. The four bias/peak
            // fields here are written as byte values, unlike their Int16 neighbours.
            buffer.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            buffer.Add(Convert.ToByte(Ajuste.Config.CamBias));
            buffer.Add(Convert.ToByte(Ajuste.Config.CamPeak));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));
            // Tenths: a TPS value of 85.5 becomes 855.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));
            buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
            // Tenths. The alert flag group follows immediately.
            buffer.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
            buffer.Add(AlertasFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));
            // The wheel flag group precedes the front/rear wheel dimensions, whose heights and
            // rims are in tenths and whose widths and tooth counts are whole numbers.
            buffer.Add(WheelFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
            // Hundredths: a ratio of 3.55 becomes 355. Ratios must stay below 327.68.
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));
            // One whole-number value per gear entry, with no count. The array length again shifts
            // every later offset.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));
            // Each gear speed ratio is scaled by 0.01 individually, so an entry of 1.85 becomes
            // 185. Any single entry out of range aborts the whole buffer.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
            // The gear ramp block is produced by GearRamps_GetBuffer and inserted between the
            // timing limits and the three-step values.
            buffer.Add(GearRamps_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));
            // Analog gear levels in hundredths: 2.50 becomes 250.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));
            // Byte-width values like WheelBias and its neighbours: 0 to 255 only.
            buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            buffer.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));
            // The shift-alert output RPM per gear is unscaled, one value per array element.
            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            // Thousandths: a cut target of 0.85 becomes 850.
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));

            // Scale factors for the two bank total flows. They default to 1, meaning whole units,
            // when the decimal-quantity setting is neither 1 nor 2.
            double secondMlt = 1, firstMlt = 1;

            // The decimal-quantity setting picks how many decimal places survive. A setting of 2
            // gives ×100 and 1 gives ×10; any other value, including 0, keeps ×1. Bank A's setting
            // drives secondMlt.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) secondMlt = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) secondMlt = 10;

            // Bank B's decimal-quantity setting drives firstMlt, using the same 2→100 and 1→10
            // mapping.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) firstMlt = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) firstMlt = 10;


            // Multiplying by 100 is the same as dividing by 0.01. For example, 45.67 with two
            // decimals gives 4567, and with no decimals it rounds to 46. A larger multiplier
            // shrinks the allowed flow range, to ±327.67 at ×100.
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * secondMlt));
            // Same encoding for bank B. Bank A and bank B are scaled independently, so their
            // stored integers use different units whenever their settings differ.
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * firstMlt));
            
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelType));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));
            // One unscaled RPM per gear. This is a different array from ShiftAlertOutRpmGear
            // above, and it has its own length.
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
            // Unsigned conversion, like WheelType: negative values throw.
            buffer.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));
            // The pro-nitro flag group precedes its TPS thresholds, which are sent in tenths.
            buffer.Add(ProNitroFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));
            // Injection stage delays and then ignition stage delays, each in hundredths per
            // element. The two arrays are written back to back, with no separator.
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));
            for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));
            // The second auxiliary-output flag group follows the hot idle reference.
            buffer.Add(AuxOutFlags2_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));
            // Return delays in hundredths, one per element; 0.25 becomes 25.
            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));
            // Cut level and cut range are unscaled whole numbers.
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));
            // The injection/lambda sensor flag group, placed before the power-reduction timing
            // values.
            buffer.Add(InjLambdaSensorsFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
            // The wastegate block below mixes thousandths for pressures and gains, tenths for TPS
            // and hundredths for the off delay. Each pressure must stay within ±32.767.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
            // The wastegate flag group sits between the CO2 bottle pressure and the maximum MAP
            // pressures.
            buffer.Add(WstgtFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));
            // Three per-gear arrays follow in order: cut duration unscaled, ignition in tenths,
            // and cut level unscaled. Each adds as many values as its own length.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));
            // The third auxiliary-output flag group.
            buffer.Add(AuxOutFlags3_GetBuffer());
            // This delay is sent in thousandths, so its maximum is 32.767.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM  / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ ));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL  / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));
            // Packs up to 16 enable booleans into two bytes. Bits start false, so entries beyond
            // the array's length stay 0. An array longer than 16 makes Set throw
            // ArgumentOutOfRangeException.
            BitArray array1 = new BitArray(16, false);
            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                array1.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);
            byte[] arrayBytes1 = new byte[2];
            // BitArray.CopyTo puts bit i into byte i/8 at position i%8. Bits 0 to 7 fill
            // arrayBytes1[0] and bits 8 to 15 fill arrayBytes1[1].
            array1.CopyTo(arrayBytes1, 0);
            // Reversing emits the byte holding bits 8 to 15 first. For example, stages 0 and 9
            // enabled give [0x01, 0x02], which is written as 0x02, 0x01, a 16-bit word 0x0201 with
            // the high byte first.
            buffer.Add(arrayBytes1.Reverse().ToArray());
            // Hundredths: a gain of 1.5 becomes 150.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));
            // Fast wastegate targets per gear, each in thousandths.
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));
            // Same two-byte packing as the stage-enable word above, here for Adjust_Changer_EN: up
            // to 16 flags, bit 0 in the low byte, high byte emitted first.
            BitArray array2 = new BitArray(16, false);
            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                array2.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);
            byte[] arrayBytes2 = new byte[2];
            array2.CopyTo(arrayBytes2, 0);
            buffer.Add(arrayBytes2.Reverse().ToArray());
            // Four per-gear arrays in a row: power-reduction duration, ignition in tenths, cut,
            // and gear-detect delay. Each array's length shifts later fields.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[i]));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[i]));
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));
            // Hundredths: a Q factor of 0.71 becomes 71.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));
            // The fourth auxiliary-output flag group.
            buffer.Add(AuxOutFlags4_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));
            // The traction-control flag group leads the traction scalars.
            buffer.Add(TractionCtrlFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));
            // This loop runs a fixed count, Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH, not the
            // array's Length. Exactly that many values are always written; a shorter array throws
            // IndexOutOfRangeException, and extra entries are ignored.
            for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));
            // Eight generic output records, numbered 1 to 8, each encoded by the same
            // GenericOutput_GetBuffer. Their order here fixes which slot in the image belongs to
            // which output.
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));
            // The traction PID gains for cut, retard and ETC are all in thousandths, so each must
            // lie within ±32.767.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Analog_Window / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FlexFuel_Safe_Mixture / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_A_K));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_B_K));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_A_K));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_B_K));
            // Eight mechanical fuel stage records, numbered 1 to 8, encoded by
            // MechFuelStage_GetBuffer in fixed slot order.
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_1));
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_2));
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_3));
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_4));
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_5));
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_6));
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_7));
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_8));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjFast_TPS_DeadZone / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjDecay_TPS_DeadZone / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeout_LastGear_Timeout / 0.01));
            // The second nitro block mirrors the first nitro fields' scaling: tenths for TPS,
            // PWM-related values and temperatures, and hundredths for delays and ramps.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_0 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_100 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PWM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_Temp_Min / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepPWM / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepEnrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepRetard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RetRampTime / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffRamp / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffRamp / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjStartDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnStartDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearController_Launch_Block / 0.01));
            // Four VVTI records in the order intake 1, exhaust 1, intake 2, exhaust 2. Swapping
            // two calls would swap their meaning in the image.
            buffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_1));
            buffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_1));
            buffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_2));
            buffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_2));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Eng_Teeth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Main_Teeth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Blip_ETC_Opening / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Blip_Timeout));
            // The cam-sync teeth table is encoded by its own helper. Its tolerance follows in
            // tenths.
            buffer.Add(CamSyncTeethTable_GetBuffer(Ajuste.Config.CamSyncTeethTable));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Tolerance / 0.1));
            // Four cam sensor records, in the same intake/exhaust, bank 1 then bank 2 order as the
            // VVTI records.
            buffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_1));
            buffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_1));
            buffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_2));
            buffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_2));
            // Returns the completed image. If any conversion above threw, control never reaches
            // this line and no partial buffer is returned.
            return buffer;
        }
    }
}
