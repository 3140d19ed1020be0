/*
 * Flattens the configuration held in Ajuste.Config into one Util.ByteArray. ConfigGetBuffer
 * appends the settings in a fixed sequence. Scalar values are scaled to fixed-point integers and
 * narrowed to Int16, UInt16 or byte, and arrays are written one element at a time. Grouped
 * settings (flag sets, tables, generic outputs, mechanical fuel stages, VVTI and cam sensor
 * blocks) come from companion *_GetBuffer methods of the same partial class, and their output is
 * appended where the call stands. No value carries a tag or a length, so its position in the
 * buffer is its only identity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static FTManager_Bll.FTAdjust.Configuration.Config;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_160 : IConverter
    {
        #region ConfigGetBuffer
        /// <summary>
        /// Builds the buffer by appending in strict order, and that order is the layout: adding,
        /// removing or moving one Add shifts every later value. Scaled entries follow the pattern
        /// value / step, where the step (0.1, 0.01 or 0.001) is the resolution kept, so 12.34 /
        /// 0.01 gives 1234 after rounding. Convert.ToInt16 rounds the quotient to the nearest
        /// integer, with midpoints going to even (2.5 becomes 2, 3.5 becomes 4). It throws
        /// OverflowException outside -32768..32767, so one out-of-range setting aborts the whole
        /// build instead of wrapping.
        /// </summary>
        private Util.ByteArray ConfigGetBuffer()
        {
            // The buffer is created fresh on each call and only returned at the end, so if any
            // conversion below throws, no partially filled buffer reaches the caller.
            Util.ByteArray buffer = new Util.ByteArray();

            // Whatever EngineFlags_GetBuffer and InjAngleTable_GetBuffer return is appended
            // unchanged, so the byte lengths of those blocks fix the position of RotaryTimeSplit
            // and everything after it.
            buffer.Add(this.EngineFlags_GetBuffer());
            buffer.Add(this.InjAngleTable_GetBuffer());
            // Stored in hundredths: a RotaryTimeSplit of 1.5 is sent as 150, and anything above
            // 327.67 cannot be represented and throws.
            buffer.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01d));
            // Whole-number settings are converted without scaling. If the source holds a fraction
            // it is still rounded, and a value such as 40000 throws because it exceeds Int16.
            buffer.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            buffer.Add(this.IgnAngleTable_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            // WheelType and WheelTeeth go through Convert.ToUInt16, so they accept 0..65535, and a
            // negative value throws OverflowException instead of being sent as a signed word.
            buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // Tenths: an AdditionalToothAngle of 6.0 becomes 60, and a negative angle stays
            // negative because the target type is signed.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1d));
            // Thousandths: a GapThreshold of 1.5 becomes 1500, which limits this setting to about
            // ±32.767 before Convert.ToInt16 overflows.
            buffer.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1d));
            // The wheel gap table and edition-mode flag blocks come from helpers, and their
            // combined length decides where MaxPress lands in the buffer.
            buffer.Add(this.WheelGapTable_GetBuffer());
            buffer.Add(this.EditionModeFlags_GetBuffer());
            // MaxPress is in thousandths, so 3.2 is sent as 3200, and pressures above 32.767
            // cannot be encoded.
            buffer.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1d));
            buffer.Add(this.LaunchControlFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            buffer.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));
            // The firing order has no count prefix: exactly FiringOrder.Length Int16 values are
            // written in array order. A longer or shorter array moves every later value, and an
            // empty one writes nothing, so ThrottleEtcFlags would follow BankBOutNum directly.
            for (int index = 0; index < Ajuste.Config.FiringOrder.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[index]));
            buffer.Add(this.ThrottleEtcFlags_GetBuffer());
            // In the ETC group only the opening limit is scaled (tenths). The two KP/KI/KD sets
            // and ETC_Code are sent as raw integers, and ETC_Code sits between the two gain sets.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
            // The Borb and pedal pairs are raw integers, written max before min for each channel.
            // Reordering these lines swaps the values in the output.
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
            // Idle flags come before the idle numeric settings. IdleIgnMax and IdleIgnMin are
            // tenths, so -3.5 becomes -35.
            buffer.Add(this.IdleFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1d));
            // Injector dead times use thousandths, so 1.25 becomes 1250, and the largest encodable
            // dead time is 32.767.
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
            // The AuxOutFlags block is appended ahead of the Eletro temperature and fuel
            // compensation values, which are all tenths.
            buffer.Add(this.AuxOutFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001d));
            // Bias and peak values go through Convert.ToByte, so Add receives a byte here rather
            // than an Int16. Each value must lie in 0..255 or the conversion throws.
            buffer.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            buffer.Add(Convert.ToByte(Ajuste.Config.CamBias));
            buffer.Add(Convert.ToByte(Ajuste.Config.CamPeak));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001d));
            // The AC_ settings mix scales: the TPS threshold and AC_Enrich are tenths, while both
            // RPM limits and AC_Delay are unscaled.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));
            buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
            // The (double) cast converts the value before it is divided by the double step. It is
            // then scaled in tenths like its neighbours, so 0.5 becomes 5.
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.BOOST_IncreaseButtonValue / 0.1d));
            // The alert flags block sits between the boost button value and the idle position
            // reference, so its length shifts the whole idle group.
            buffer.Add(this.AlertasFlags_GetBuffer());
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.IdlePositionReference / 0.1d));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.IdleLoadPosComp / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1d));
            // The idle PID gains, approach rate, dead band and RPM limits are written unscaled.
            // Only the idle position, advance and enrichment values in this stretch use tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.AuxOutIdleStartUp / 0.1d));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.AuxOutIdleTemp / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.AuxOutIdleEnrich / 0.1d));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.IdleControlSpeed));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1d));
            // Wheel flags open the wheel and shaft geometry block. Tooth counts and widths are
            // whole numbers, while heights, rims and slick heights are tenths, so a rim of 15.0
            // becomes 150.
            buffer.Add(this.WheelFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
            // DriveShaftRatio is in hundredths, so 3.73 becomes 373, and ratios above 327.67
            // overflow.
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));
            // GearRPMDrop is written as raw Int16 values, one per element in array order. Its
            // length is not recorded, so changing it moves GearChangeDelay and everything after.
            for (int index = 0; index < Ajuste.Config.GearRPMDrop.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[index]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01d));
            // Each gear speed ratio is scaled to hundredths on its own, so {2.85, 1.95} is sent as
            // 285 and 195.
            for (int index = 0; index < Ajuste.Config.GearSpeedRatio.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[index] / 0.01d));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.GearChangeRetardTPS / 0.1d));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.IgnMaxTiming / 0.1d));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.IgnMinTiming / 0.1d));
            // The block from GearRamps_GetBuffer sits between the ignition timing limits and the
            // ThreeStep values.
            buffer.Add(this.GearRamps_GetBuffer());
            // ThreeStepStartPress uses the same thousandths scale as MaxPress, while the ThreeStep
            // retard, ignition and enrichment values below are tenths.
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.ThreeStepStartPress / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.ThreeStepTPSRetard / 0.1d));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.ThreeStepIgnDeg / 0.1d));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.ThreeStepEnrich / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));
            // Analog gear levels are hundredths per element, so 2.5 becomes 250. WheelPeakLo and
            // CamPeakLo after the loop are single bytes like the other bias and peak values.
            for (int index = 0; index < Ajuste.Config.GearAnalogLevels.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[index] / 0.01d));
            buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            buffer.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));
            // ShiftAlertOutRpmGear is unscaled and driven by its length like FiringOrder. The
            // first-gear time that follows is in hundredths.
            for (int index = 0; index < Ajuste.Config.ShiftAlertOutRpmGear.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[index]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
            // The LambdaClosedLoop temperature and PID gains are tenths, while the cut target uses
            // thousandths, so 0.85 becomes 850.
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001d));
            // The two bank flows are scaled by a multiplier chosen from each bank's decimal-count
            // setting in AuxOutFlags2, not by a fixed step. Both multipliers start at 1, so any
            // count other than 1 or 2 sends the flow as a rounded whole number.
            double injBankA_TotalFlow = 1.0;
            double injBankB_TotalFlow = 1.0;
            // A count of 2 selects ×100 and a count of 1 selects ×10. A flow of 123.45 becomes
            // 12345 with count 2, 1234.5 rounded to 1234 (midpoint to even) with count 1, and 123
            // with any other count.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                injBankA_TotalFlow = 100.0;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                injBankA_TotalFlow = 10.0;
            // Bank B is resolved independently of bank A, so the two banks can carry different
            // precisions in the same buffer.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                injBankB_TotalFlow = 100.0;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                injBankB_TotalFlow = 10.0;
            // The multiplied flow must still fit Int16: with a count of 2, a flow above 327.67
            // throws OverflowException.
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * injBankA_TotalFlow));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * injBankB_TotalFlow));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            // FuelType and ShiftAlertRPM are unscaled. The ShiftAlertRpmGear array then follows,
            // one raw value per element.
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelType));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));
            for (int index = 0; index < Ajuste.Config.ShiftAlertRpmGear.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[index]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001d));
            // TwoStepSensor goes through Convert.ToUInt16 like WheelType, so a negative value
            // throws. TwoStepSensorValue after it is signed.
            buffer.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));
            // The ProNitro flags block leads its group. Both stage delay arrays are in hundredths
            // and are written injection stages first, then ignition stages, each sized by its own
            // length.
            buffer.Add(this.ProNitroFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1d));
            for (int index = 0; index < Ajuste.Config.ProNitroInjStagesDelay.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[index] / 0.01d));
            for (int index = 0; index < Ajuste.Config.ProNitroIgnStagesDelay.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[index] / 0.01d));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.IdlePositionReferenceHot / 0.1d));
            // AuxOutFlags2 is written here as a block, well after the two bank flows whose
            // multipliers were read from it above.
            buffer.Add(this.AuxOutFlags2_GetBuffer());
            // The TimeBasedOutput values mix scales: time and pulse are hundredths, TPS is tenths,
            // and RPM, DriveShaft and Speed are raw.
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01d));
            // ProNitroReturnDelay is hundredths per element and driven by its length like the
            // stage delay arrays.
            for (int index = 0; index < Ajuste.Config.ProNitroReturnDelay.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[index] / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1d));
            // The Wheelie stages use tenths for height, yaw rate and retard, but hundredths for
            // the ramp and the cut duration.
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01d));
            // The cut levels and the crankshaft and drive shaft limiter ranges are plain integers.
            // TwoStepLockTime is the only tenths value in this run.
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));
            // InjLambdaSensorsFlags comes before the GearChangeOut_PowerRed values: delay and
            // duration in hundredths, timing in tenths, cut level unscaled.
            buffer.Add(this.InjLambdaSensorsFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
            // Most Wstgt_ values (targets, minimum MAP, increment, gains, bottle pressure) are
            // thousandths, so a target of 1.2 becomes 1200. The TPS limits are tenths, the off
            // delay is hundredths and the output frequency is raw.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001d));
            // The WstgtFlags block is appended between the bottle pressure and the two
            // Wstgt_Max_MapPress caps.
            buffer.Add(this.WstgtFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1d));
            // Three per-gear arrays are written back to back with no separator, each sized by its
            // own length: durations raw, ignition in tenths, levels raw.
            for (int index = 0; index < Ajuste.Config.GearCtrl_Cut_Duration.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[index]));
            for (int index = 0; index < Ajuste.Config.GearCtrl_Cut_Ign.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[index] / 0.1d));
            for (int index = 0; index < Ajuste.Config.GearCtrl_Cut_Level.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[index]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001d));
            // AuxOutFlags3 comes before TwoStep_Lauch_Delay, which is in thousandths, unlike most
            // delays in this method, which are hundredths.
            buffer.Add(this.AuxOutFlags3_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1d));

            // The ProNitro stage enables are packed into one 16-bit word: bit i is set from
            // element i, and bits beyond the array stay false. An array longer than 16 makes
            // BitArray.Set throw ArgumentOutOfRangeException.
            BitArray ints = new BitArray(16);
            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                ints.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);

            // BitArray.CopyTo fills bytes[0] with bits 0-7 and bytes[1] with bits 8-15, least
            // significant bit first within each byte.
            byte[] bytes = new byte[2];
            ints.CopyTo(bytes, 0);

            // Reversing puts bits 8-15 first, so the word goes high byte first. With stages 0 and
            // 9 enabled, CopyTo yields 0x01,0x02, which is sent as 0x02,0x01.
            buffer.Add(bytes.Reverse().ToArray());

            // Accelerometer_Gain is in hundredths. The fast single target and the per-gear fast
            // targets that follow are thousandths, one value per WSTGT_Target_Fast_Gear element.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001d));
            for (int index = 0; index < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[index] / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));

            // Adjust_Changer_EN uses the same 16-bit packing as the stage enables, with the same
            // limit of 16 entries and the unset bits left false.
            BitArray ints1 = new BitArray(16);
            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                ints1.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);

            byte[] bytes1 = new byte[2];
            ints1.CopyTo(bytes1, 0);

            // Sent high byte first, like the stage-enable word above, so bit 8 lands in the lowest
            // bit of the first byte.
            buffer.Add(bytes1.Reverse().ToArray());

            // Four per-gear arrays follow without length prefixes: power-reduction durations raw,
            // ignition in tenths, cut levels raw and detection delays raw.
            for (int index = 0; index < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[index]));
            for (int index = 0; index < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[index] / 0.1d));
            for (int index = 0; index < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[index]));
            for (int index = 0; index < Ajuste.Config.GearDetect_Delay.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[index]));
            // PitLimit speed and cut are whole numbers and the ETC maximum is tenths.
            // Map_DigFilter_QFactor is hundredths, so 0.71 becomes 71.
            buffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1d));
            // The AuxOutFlags4 and TractionCtrlFlags blocks surround the lambda protection time
            // and Speed_Wheel_Lock, which is in hundredths.
            buffer.Add(this.AuxOutFlags4_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01d));
            buffer.Add(this.TractionCtrlFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));
            // Unlike the other loops, this one runs to the constant
            // TRACTIONCTRL_ANALOG_LEVELS_LENGTH rather than the array's Length, so exactly that
            // many values are written. A shorter TractionCtrl_Analog_Levels throws
            // IndexOutOfRangeException, and extra elements are ignored.
            for (int index = 0; index < FTManager_Bll.FTAdjust.Configuration.Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[index] / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1d));
            // The eight generic outputs pass through the same helper in order 1 to 8, and each
            // result is appended directly after the previous one.
            buffer.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            buffer.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            buffer.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            buffer.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            buffer.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            buffer.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            buffer.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            buffer.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1d));
            // The traction-control PID gains for cut, retard and ETC are thousandths, so 0.25
            // becomes 250, and gains above 32.767 overflow.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Analog_Window / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FlexFuel_Safe_Mixture / 0.1d));
            // The Flow_ constants are raw integers. They are followed by the eight MechFuelStage
            // blocks, serialized by MechFuelStage_GetBuffer in order 1 to 8.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_A_K));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_B_K));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_A_K));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_B_K));
            buffer.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_1));
            buffer.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_2));
            buffer.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_3));
            buffer.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_4));
            buffer.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_5));
            buffer.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_6));
            buffer.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_7));
            buffer.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_8));
            // The Nitro2_ values repeat the scaling of the first nitro set: TPS, temperature,
            // 2-step PWM, enrichment and retard in tenths, PWM and RPM raw, delays and ramps in
            // hundredths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjFast_TPS_DeadZone / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjDecay_TPS_DeadZone / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeout_LastGear_Timeout / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_0 / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_100 / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PWM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_Temp_Min / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepPWM / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepEnrich / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepRetard / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RetRampTime / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffDelay / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffRamp / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffDelay / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffRamp / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjStartDelay / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnStartDelay / 0.01d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearController_Launch_Block / 0.01d));
            // The VVTI blocks are appended as VVTI_Intake_1, VVTI_Exaust_1, VVTI_Intake_2,
            // VVTI_Exaust_2. The cam sensor blocks at the end use the same order.
            buffer.Add(this.VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_1));
            buffer.Add(this.VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_1));
            buffer.Add(this.VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_2));
            buffer.Add(this.VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_2));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Eng_Teeth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Main_Teeth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Blip_ETC_Opening / 0.1d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Blip_Timeout));
            // CamSyncTeethTable is passed explicitly to its helper. CamSync_Teeth_Tolerance after
            // it is in tenths.
            buffer.Add(this.CamSyncTeethTable_GetBuffer(Ajuste.Config.CamSyncTeethTable));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Tolerance / 0.1d));
            buffer.Add(this.CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_1));
            buffer.Add(this.CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_1));
            buffer.Add(this.CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_2));
            buffer.Add(this.CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_2));

            // The caller receives the finished buffer, with the four cam sensor blocks as its
            // final bytes.
            return buffer;
        }
        #endregion
    }
}
