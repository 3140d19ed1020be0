/*
 * Turns the adjustment's configuration into one flat byte buffer by appending each setting in a
 * fixed order, with no tags or lengths between fields, so a value's meaning comes only from its
 * position. Most real-valued settings are divided by their resolution (0.1, 0.01 or 0.001) and
 * rounded into 16-bit signed integers with Convert.ToInt16. A few are written as unsigned 16-bit
 * words or single bytes. Flag groups, angle tables, gear ramps and generic outputs are packed by
 * helper methods of the same class and spliced in at fixed points. Arrays are written element by
 * element, and two boolean arrays are packed into 16-bit bitmasks.
 */
using System;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_147 : IConverter
    {
        /// <summary>
        /// Builds a new ByteArray on every call and reads only Ajuste.Config, so Ajuste and its
        /// Config must be set first. Any value that falls outside its target type's range after
        /// rounding makes Convert throw OverflowException, which aborts the whole build and returns
        /// no partial buffer.
        /// </summary>
        private FTManager_Bll.Util.ByteArray ConfigGetBuffer()
        {
            // The order of the Add calls below is the byte layout. Inserting, removing or
            // reordering any line shifts the position of every field after it.
            FTManager_Bll.Util.ByteArray buffer = new FTManager_Bll.Util.ByteArray();
            // The engine flags lead the buffer, followed by the injection angle table. Both sizes
            // come from their helpers, so every later offset depends on what those helpers
            // produce.
            buffer.Add(EngineFlags_GetBuffer());
            buffer.Add(InjAngleTable_GetBuffer());
            // Dividing by 0.01 stores hundredths: a split of 12.34 gives a quotient near 1234.
            // Convert.ToInt16 rounds it to the nearest integer, which also absorbs the tiny error
            // from dividing by a 0.01 that is not exact in binary. A result outside -32768..32767
            // throws OverflowException.
            buffer.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
            // These settings are passed through without scaling. If a setting holds a fraction, it
            // is still rounded, and exact halves go to the even neighbour (2.5 becomes 2, 3.5
            // becomes 4).
            buffer.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            buffer.Add(IgnAngleTable_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            // WheelType and WheelTeeth go through Convert.ToUInt16, so they accept 0..65535. A
            // negative value throws OverflowException instead of being written.
            buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // Tenths: an additional tooth angle of 7.5 is written as 75.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
            // Thousandths: a threshold of 0.35 is written as 350. Anything beyond about ±32.767 no
            // longer fits in Int16 and throws.
            buffer.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
            buffer.Add(WheelGapTable_GetBuffer());
            buffer.Add(EditionModeFlags_GetBuffer());
            // Pressures are also kept in thousandths, which limits them to about ±32.767 in the
            // setting's own unit.
            buffer.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));
            buffer.Add(LaunchControlFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            buffer.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));
            // The firing order is written as one Int16 per entry for the array's current length.
            // The number of bytes here, and the offset of every later field, therefore follows
            // that length rather than a fixed count.
            for (int c = 0; c < Ajuste.Config.FiringOrder.Length; c++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[c]));
            // The ETC gains written after these flags are not scaled, so any fraction in them is
            // rounded away.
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
            // Dead times are in thousandths: 0.850 becomes 850.
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
            buffer.Add(AuxOutFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));
            // These four levels are written as single bytes through Convert.ToByte, breaking the
            // run of two-byte fields. They must lie in 0..255; 256 or a negative value throws
            // OverflowException.
            buffer.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            buffer.Add(Convert.ToByte(Ajuste.Config.CamBias));
            buffer.Add(Convert.ToByte(Ajuste.Config.CamPeak));
            // Both trims are in thousandths, so a trim of -0.025 is sent as -25; Int16 is signed
            // and keeps negative values.
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));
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
            // The wheel flags come just before the front and rear wheel sizes. Widths and tooth
            // counts are unscaled, while heights and rims are in tenths.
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
            // DriveShaftRatio is in hundredths: a ratio of 3.73 becomes 373.
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));
            // Like the other arrays here, GearRPMDrop takes one Int16 slot per element. A longer
            // or shorter array moves everything written after it.
            for (int c = 0; c < Ajuste.Config.GearRPMDrop.Length; c++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[c]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));
            // Each gear speed ratio is scaled by 100 on its own, so 2.85 becomes 285.
            for (int c = 0; c < Ajuste.Config.GearSpeedRatio.Length; c++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[c] / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            // Ignition limits are in tenths. Negative timings survive because the target is
            // signed: -5.0 becomes -50.
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
            // The gear ramps are packed by their helper and sit between the ignition limits and
            // the three-step settings.
            buffer.Add(GearRamps_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));
            // Each analog level is sent in hundredths, one slot per array element.
            for (int c = 0; c < Ajuste.Config.GearAnalogLevels.Length; c++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[c] / 0.01));
            // Two more single-byte fields, again limited to 0..255.
            buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            buffer.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));
            // ShiftAlertOutRpmGear is written unscaled, one slot per element. ShiftAlertRpmGear
            // further down is a separate array with its own length.
            for (int c = 0; c < Ajuste.Config.ShiftAlertOutRpmGear.Length; c++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[c]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            // A cut target of 0.850 is written as 850.
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));

            // Both values start at 1, so a decimal count other than 1 or 2 (including 0) sends the
            // total flow as a whole number. Despite the names, they are used below as multipliers.
            double baFdDivider = 1;
            double bbFdDivider = 1;

            // Bank A's decimal count picks the scale: 2 keeps two decimals (×100) and 1 keeps one
            // (×10). For example, a total flow of 123.4 becomes 12340 with count 2 and 123 with
            // count 0.
            if(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                baFdDivider = 100;
            else if(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                baFdDivider = 10;

            // Bank B uses its own decimal count, so the two banks can be scaled differently in the
            // same buffer.
            if(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                bbFdDivider = 100;
            else if(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                bbFdDivider = 10;

            // Because these flows are multiplied, a larger decimal count narrows their range. With
            // count 2, a flow above 327.67 overflows Int16 and throws.
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * baFdDivider));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * bbFdDivider));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelType));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));
            // Written unscaled, one slot per element, for the array's current length.
            for (int c = 0; c < Ajuste.Config.ShiftAlertRpmGear.Length; c++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[c]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
            // TwoStepSensor goes out as an unsigned 16-bit word, so a negative value throws.
            buffer.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));
            buffer.Add(ProNitroFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));
            // The two ProNitro delay arrays are written back to back in hundredths, injection
            // delays first and then ignition delays. Each takes as many slots as it has elements.
            for (int c = 0; c < Ajuste.Config.ProNitroInjStagesDelay.Length; c++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[c] / 0.01));
            for (int c = 0; c < Ajuste.Config.ProNitroIgnStagesDelay.Length; c++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[c] / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));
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
            // Return delays are also in hundredths, so 0.25 becomes 25.
            for (int c = 0; c < Ajuste.Config.ProNitroReturnDelay.Length; c++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[c] / 0.01));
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
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));
            // The lock time is in tenths, while the RPM and cut values after it are unscaled.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));
            // The injection and lambda sensor flags sit between the two-step cut settings and the
            // gear-change power reduction values.
            buffer.Add(InjLambdaSensorsFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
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
            // The wastegate flags follow the gain and bottle-pressure settings. The two maximum
            // MAP pressures after them are in thousandths.
            buffer.Add(WstgtFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));
            // Three GearCtrl arrays follow in sequence: cut durations unscaled, ignition values in
            // tenths, and cut levels unscaled. Each contributes one slot per element.
            for (int c = 0; c < Ajuste.Config.GearCtrl_Cut_Duration.Length; c++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[c]));
            for (int c = 0; c < Ajuste.Config.GearCtrl_Cut_Ign.Length; c++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[c] / 0.1));
            for (int c = 0; c < Ajuste.Config.GearCtrl_Cut_Level.Length; c++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[c]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            // The lock time is in hundredths and both forces are in thousandths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));
            buffer.Add(AuxOutFlags3_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));

            // Packs the ProNitro stage enables into a 16-bit mask. The BitArray starts all false,
            // so stages beyond the array's length stay off. An array longer than 16 makes Set
            // throw ArgumentOutOfRangeException.
            System.Collections.BitArray bArray = new System.Collections.BitArray(16, false);

            for(int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                bArray.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);

            // Two bytes hold exactly the 16 bits of the mask.
            byte[] ProNitroStagesEn = new byte[2];

            // BitArray.CopyTo into a byte array puts bit 0 in the least significant bit of the
            // first byte and bit 8 in the least significant bit of the second.
            bArray.CopyTo(ProNitroStagesEn, 0);

            // Reversing the two bytes puts bits 8..15 first. For example, with stages 0 and 9
            // enabled, CopyTo gives [0x01, 0x02] and this line writes [0x02, 0x01], the word
            // 0x0201 with its high byte first. System.Linq supplies Reverse and ToArray here.
            buffer.Add(ProNitroStagesEn.Reverse().ToArray());

            // Accelerometer gain is in hundredths; the map minimum and fast single target are in
            // thousandths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));
            // The fast wastegate targets per gear are in thousandths, one Int16 per array element.
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));

            // The same 16-bit packing is used for Adjust_Changer_EN: bit i holds element i, bits
            // with no element stay false, and more than 16 entries throws.
            System.Collections.BitArray changerHABitArray = new System.Collections.BitArray(16, false);

            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                changerHABitArray.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);

            byte[] changerHAQtty = new byte[2];

            changerHABitArray.CopyTo(changerHAQtty, 0);

            // Reversed like the stage mask, so the byte holding bits 8..15 comes first.
            buffer.Add(changerHAQtty.Reverse().ToArray());

            // Four arrays follow: power-reduction durations and cut levels unscaled, ignition
            // values in tenths, and gear-detect delays unscaled. Each takes one slot per element.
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
            // The Q factor is in hundredths: 0.71 becomes 71.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));
            buffer.Add(AuxOutFlags4_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));
            // The wheel-lock speed is in hundredths; the traction-control flags follow directly
            // after it.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));
            buffer.Add(TractionCtrlFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));
            // Unlike the other arrays, this loop runs a fixed number of times set by a constant on
            // the Config class, not by the array's length. A shorter array throws
            // IndexOutOfRangeException, extra elements are left out, and this block's size stays
            // fixed.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));
            // The eight generic outputs are packed by the same helper in order 1 to 8. Swapping
            // two calls swaps their slots in the buffer.
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));

            // The caller gets the whole buffer. Nothing here records its length or checks it
            // against an expected size.
            return buffer;
        }    
    }
}
