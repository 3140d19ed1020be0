/*
 * Builds the byte image of the tuning configuration by reading fields of Ajuste.Config in one
 * fixed order and appending each to a single ByteArray. Fractional values are divided by their
 * resolution (0.1, 0.01 or 0.001) and rounded to Int16, so the bytes carry fixed-point integers. A
 * few values go out as UInt16 or Byte instead. Flag groups, angle tables, gear ramps and the eight
 * generic outputs are produced by the class's *_GetBuffer helpers and spliced in where they are
 * called. Because no field carries a tag or offset, position alone identifies each value, so
 * inserting, removing or reordering any Add shifts every later field.
 */
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_153 : IConverter
    {
        /// <summary>
        /// Returns a new buffer on each call and only reads Ajuste.Config. Any value that falls
        /// outside its target type after scaling makes Convert throw OverflowException, so the
        /// method either returns the whole image or throws; it never returns a partial one. The
        /// order of the Add calls is the layout, so a new field has to be appended at the position
        /// the receiving side expects.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // The buffer starts empty and only grows; each Add appends after whatever was written
            // before it.
            var buff = new ByteArray();

            // The engine flag bytes come first, so they sit at offset zero of the image. Every
            // later offset depends on how many bytes this helper and the injection angle table
            // return.
            buff.Add(EngineFlags_GetBuffer());
                                                     // Add to buffer with 2 byte type Int16
            buff.Add(InjAngleTable_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01)); // Scale factor 0.01
            // Values without a divisor are sent in their own units. For RPM fields this caps the
            // value at 32767; a larger number throws OverflowException.
            buff.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            buff.Add(IgnAngleTable_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            // WheelType and WheelTeeth use the UInt16 overload, so they cannot be negative:
            // Convert.ToUInt16 throws on a negative value but accepts up to 65535.
            buff.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            buff.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            buff.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // Dividing by 0.1 stores tenths. For example, 12.3 becomes 123. Convert.ToInt16 rounds
            // to the nearest integer rather than truncating. This matters because 0.3 / 0.1
            // evaluates to 2.9999999999999996 in double arithmetic, which rounds to 3, while a
            // plain cast would give 2. Exact midpoints round to the even neighbour.
            buff.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
            // A resolution of 0.001 leaves little headroom: the largest value that fits is 32.767.
            // For example, 0.045 becomes 45, but anything above 32.767 overflows Int16 and throws.
            buff.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
            buff.Add(WheelGapTable_GetBuffer());
            buff.Add(EditionModeFlags_GetBuffer());
            // MaxPress is stored in thousandths, so 2.5 becomes 2500, and any pressure above
            // 32.767 cannot be encoded.
            buff.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));
            buff.Add(LaunchControlFlags_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            buff.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));
            // Writes one Int16 per cylinder entry, and no count precedes the entries. The number
            // of bytes written therefore follows the array's current length, and the reader must
            // already know that length to find the field after it.
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++) buff.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));
            buff.Add(ThrottleEtcFlags_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            buff.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            buff.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            buff.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            buff.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            buff.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            buff.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
            buff.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
            buff.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));
            buff.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
            buff.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));
            buff.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
            buff.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
            buff.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
            buff.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
            buff.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
            buff.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
            buff.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
            buff.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));
            // The idle flag helper is inserted between the pedal limits and the idle stepper
            // values. Its byte count shifts every later offset.
            buff.Add(IdleFlags_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));
            // Injector dead times are stored in thousandths. For example, 0.85 becomes 850.
            buff.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
            buff.Add(AuxOutFlags_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));

            // Wheel and cam peak 
            buff.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            buff.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            buff.Add(Convert.ToByte(Ajuste.Config.CamBias));
            buff.Add(Convert.ToByte(Ajuste.Config.CamPeak));

            // Cilinder trims
            buff.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));

            // The TPS threshold is stored in tenths, while the two RPM limits and the delay that
            // follow go out unscaled.
            buff.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));
            buff.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));

            buff.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));

            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));

            buff.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));

            buff.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
            buff.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));

            buff.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));

            buff.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
            buff.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));

            // The alert flag bytes come between the boost button value and the idle position
            // block. Their size is whatever the helper returns.
            buff.Add(AlertasFlags_GetBuffer());


            buff.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));
            buff.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            buff.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));

            // The ignition system delay is stored in tenths. For example, 1.5 becomes 15.
            buff.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));

            // The wheel flag bytes precede the front and rear wheel geometry. Tooth counts and
            // widths go out raw, while heights, rims and slick heights are scaled to tenths.
            buff.Add(WheelFlags_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));

            buff.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));

            buff.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));

            buff.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
            buff.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
            buff.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
            buff.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
            // The drive shaft ratio uses hundredths, so 3.73 becomes 373 and the largest ratio
            // that fits is 327.67.
            buff.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            buff.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));

            buff.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));
            // Writes one raw Int16 per gear drop entry with no length prefix, so the array length
            // sets how many bytes follow.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++) buff.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));
            // Each gear speed ratio is stored in hundredths. For example, 1.25 becomes 125. As
            // with the other loops, the count comes from the array length.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++) buff.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));

            buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
            // The gear ramp bytes sit between the ignition timing limits and the three-step
            // values; their size is whatever the helper returns.
            buff.Add(GearRamps_GetBuffer());

            buff.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
            buff.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));

            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));
            // Each analog gear level is written in hundredths. For example, 2.45 becomes 245.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++) buff.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));

            // Wheel and cam peak bias lo
            buff.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            buff.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));

            // The Int16 loop counter only indexes the array; each element is written as a raw
            // Int16.
            for (Int16 i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++) buff.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));
            buff.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));

            buff.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));

            buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));

            // Both factors default to 1, so any decimal count other than 1 or 2 sends the total
            // flow with no fractional part.
            Double flowFactorA = 1;
            Double flowFactorB = 1;
            // The factor is set by the bank's decimal quantity flag: 2 selects ×100 and 1 selects
            // ×10. For example, 45.67 with a decimal quantity of 2 becomes 4567.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) flowFactorA = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) flowFactorA = 10;
            // Bank B gets its own factor from its own flag, so the two banks can be encoded with
            // different precision.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) flowFactorB = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) flowFactorB = 10;

            // Here the flow is multiplied by the factor rather than divided by a fixed resolution,
            // so the range depends on the flag. With ×100 the largest flow that fits is 327.67;
            // with ×1 it is 32767.
            buff.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * flowFactorA));
            buff.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * flowFactorB));

            buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            buff.Add(Convert.ToInt16(Ajuste.Config.FuelType));

            buff.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++) buff.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));

            buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            buff.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));

            // TwoStepSensor uses the UInt16 overload, so a negative value throws instead of being
            // written.
            buff.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));

            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));

            // The pro-nitro flag bytes are followed by the TPS on and off thresholds in tenths,
            // then the per-stage delay arrays.
            buff.Add(ProNitroFlags_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));
            // Each injection stage delay is written in hundredths, one Int16 per element, with the
            // count taken from the array length.
            for (Int16 i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
            {
                buff.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));
            }
            // The ignition stage delays follow the injection stage delays with the same hundredths
            // scaling, so both arrays' lengths together fix where the next field starts.
            for (Int16 i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
            {
                buff.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));
            }
            buff.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));
            // The second auxiliary output flag block is appended here, after the hot idle
            // reference. The same AuxOutFlags2 object also chose the flow factors above.
            buff.Add(AuxOutFlags2_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
            buff.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));
            buff.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            buff.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));
            buff.Add(Convert.ToInt16((Ajuste.Config.GearChangeTpsEnrich / 0.1)));

            buff.Add(Convert.ToInt16((Ajuste.Config.Nitro2StepEnrich / 0.1)));
            buff.Add(Convert.ToInt16((Ajuste.Config.Nitro2StepRetard / 0.1)));

            buff.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            buff.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
            buff.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));
            // Return delays are in hundredths, one per element. For example, 0.35 becomes 35.
            for (Int16 i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
            {
                buff.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));
            }
            buff.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            buff.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));
            buff.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            buff.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            buff.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            buff.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));
            // The injector and lambda sensor flag bytes separate the two-step cut values from the
            // gear change power reduction group.
            buff.Add(InjLambdaSensorsFlags_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
            // The wastegate flag bytes sit between the CO2 bottle pressure and the maximum MAP
            // pressure values.
            buff.Add(WstgtFlags_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));
            // The three gear control arrays are written back to back: durations raw, ignition
            // values in tenths, then levels raw. Each contributes as many Int16 values as it has
            // elements.
            for (UInt16 i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++) buff.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));
            for (UInt16 i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++) buff.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));
            for (UInt16 i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++) buff.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));
            // The third auxiliary output flag block is appended before the launch delay and
            // transbrake pulse values.
            buff.Add(AuxOutFlags3_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay));
            buff.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));
            buff.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));

            // Packs up to 16 stage enable booleans into two bytes. The BitArray starts all false,
            // so stages missing from a shorter array read as disabled. An array longer than 16
            // makes Set throw ArgumentOutOfRangeException.
            var flagBits = new BitArray(16, false);
            for (Int16 i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++) flagBits.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);
            var arrayL = new byte[2];
            // CopyTo puts bits 0–7 in the first byte and bits 8–15 in the second, with bit 0 as
            // the lowest bit of the first byte.
            flagBits.CopyTo(arrayL, 0);
            // Reversing swaps the two bytes so the byte holding bits 8–15 comes first. For
            // example, with only stage 0 enabled, {0x01, 0x00} is sent as {0x00, 0x01}. ToArray
            // turns the LINQ sequence back into a byte array for Add.
            buff.Add(arrayL.Reverse().ToArray());

            buff.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));
            // One fast wastegate target per gear, each in thousandths, with the count taken from
            // the array length.
            for (UInt16 i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++) buff.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            buff.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
            buff.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
            buff.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
            buff.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));

            buff.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));
            // Uses the same two-byte packing as the stage enables: up to 16 booleans, missing
            // entries false, and the two bytes reversed before they are appended.
            var flagBits2 = new BitArray(16, false);
            for (Int16 i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++) flagBits2.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);
            var arrayL2 = new byte[2];
            flagBits2.CopyTo(arrayL2, 0);
            buff.Add(arrayL2.Reverse().ToArray());

            // The four per-gear arrays follow one another with no separators. Power reduction
            // ignition values are in tenths, and the rest go out raw.
            for (UInt16 i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++) buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[i]));
            for (UInt16 i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++) buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1));
            for (UInt16 i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++) buff.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[i]));
            for (UInt16 i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++) buff.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[i]));

            buff.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));
            buff.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));
            buff.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1));

            buff.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));
            buff.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));
            buff.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));

            buff.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
            buff.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));

            buff.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
            buff.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));

            // The fourth auxiliary output flag block is appended before the lambda fast protection
            // time.
            buff.Add(AuxOutFlags4_GetBuffer());

            buff.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));

            buff.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));

            // The traction control flag bytes come before the traction control limits and tables.
            buff.Add(TractionCtrlFlags_GetBuffer());

            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));
            // The loop bound is the constant, not the array's length. Exactly that many levels are
            // always written, so the array must hold at least that many elements or indexing
            // throws IndexOutOfRangeException. Any extra elements are ignored.
            for (UInt16 i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++) buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));

            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));

            // The eight generic outputs are serialized by the same helper in fixed order, 1 to 8,
            // so their blocks sit consecutively in the image.
            buff.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            buff.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            buff.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            buff.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            buff.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            buff.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            buff.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            buff.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));

            buff.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));

            // The nine traction control PID gains are stored in thousandths. For example, 1.25
            // becomes 1250, which caps each gain at 32.767.
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001));
            buff.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));

            buff.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1));
            buff.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min));

            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level));
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range));
            buff.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1));
            // The analog gear detection window is the last field, stored in thousandths. Any new
            // field placed after it changes only the tail of the image.
            buff.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Analog_Window / 0.001));

            // The caller gets the filled buffer; nothing else in this method keeps a reference to
            // it.
            return buff;
        }
    }
}
