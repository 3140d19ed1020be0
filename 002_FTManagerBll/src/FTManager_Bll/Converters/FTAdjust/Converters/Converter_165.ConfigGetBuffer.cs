/*
 * Flattens the tuning settings in Ajuste.Config into a single ByteArray row. ConfigGetBuffer reads
 * the settings one after another and adds each to tmpRow. Real-valued settings become signed
 * 16-bit step counts: each is divided by a resolution step (0.1, 0.01 or 0.001) and rounded by
 * Convert. Flag groups, tables and repeated structures come from *_GetBuffer helpers of the same
 * partial class, and their output is added at that point in the sequence. Nothing in the row
 * labels a value, so where a value lands depends on the count and width of everything added before
 * it.
 */
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_165 : IConverter
    {
        /// <summary>
        /// Builds a fresh row on each call. The lines in this method only read Ajuste.Config. If
        /// any value does not fit its target type, Convert throws OverflowException, which leaves
        /// this method, so no partial row is returned. The limits follow from the Int16 range of
        /// -32768 to 32767: a setting with a 0.001 step must lie between -32.768 and 32.767, one
        /// with a 0.1 step between -3276.8 and 3276.7, and an unscaled setting between -32768 and
        /// 32767.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // tmpRow is local, so every call starts from an empty row and nothing carries over
            // from an earlier call.
            ByteArray tmpRow = new ByteArray();

            // The sequence starts with a helper buffer and then mixes helpers with single
            // settings. Moving, inserting or deleting any Add below shifts every later value to a
            // different position in the row.
            tmpRow.Add(EngineFlags_GetBuffer());
            tmpRow.Add(InjAngleTable_GetBuffer());
            // Dividing by the step and letting Convert.ToInt16 round gives the number of steps, so
            // RotaryTimeSplit 12.34 / 0.01 becomes 1234. Convert rounds to the nearest integer,
            // with halves going to the even neighbour, rather than truncating. This matters
            // because floating division is inexact: 0.3 / 0.1 yields 2.9999999999999996, which
            // Convert rounds to 3, where a plain cast would give 2.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
            // Settings with no divisor are sent as whole values. If such a setting holds a
            // fraction, it is still rounded, and a midpoint goes to the even neighbour, so 6500.5
            // becomes 6500.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            tmpRow.Add(IgnAngleTable_GetBuffer());
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            // WheelType and WheelTeeth go through ToUInt16 instead of ToInt16. A negative value
            // therefore throws, but the value may go up to 65535.
            tmpRow.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            tmpRow.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // AdditionalToothAngle is counted in tenths, so 2.5 / 0.1 gives 25.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
            // GapThreshold uses the finest step in this method, 0.001, so the largest value that
            // fits is 32.767. A threshold of 1.5 becomes 1500.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
            tmpRow.Add(WheelGapTable_GetBuffer());
            // The edition-mode flags helper is placed between the wheel gap table and the pressure
            // and RPM limits.
            tmpRow.Add(EditionModeFlags_GetBuffer());
            // MaxPress is also in thousandths, so 2.5 goes out as 2500, and anything above 32.767
            // throws.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            // The TPS retard, ignition and enrichment values for two-step all use tenths, so an
            // ignition value of -10.0 becomes -100. The Int16 is signed, so negative settings are
            // kept.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));
            tmpRow.Add(LaunchControlFlags_GetBuffer());

            // The bank output numbers are whole values and are placed between the launch flags and
            // the firing order.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));

            // FiringOrder is written one element at a time with no length before it, so the row
            // grows by one value per entry. An empty array adds nothing, and changing its length
            // moves every value after the loop.
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                tmpRow.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));

            // The throttle flags lead the ETC block. The maximum opening is in tenths, so 85.0
            // becomes 850.
            tmpRow.Add(ThrottleEtcFlags_GetBuffer());
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            // Both ETC PID sets are sent unscaled, so any fraction in a gain is rounded away: 12.6
            // would go out as 13. ETC_Code is placed between set 1 and set 2.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));

            // The twelve Borb and Pedal limits are whole values written as max/min pairs, with
            // input A before input B each time.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));

            // The idle block starts with its flag buffer. MaxStep, the PWM frequency and the
            // reaction level follow unscaled.
            tmpRow.Add(IdleFlags_GetBuffer());
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            // The idle ignition limits are in tenths and signed, so 15.0 becomes 150 and -5.0
            // becomes -50.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
            // The fast-injection and start-up values share the 0.1 step. A TPS maximum of 40.0
            // becomes 400.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));
            // The dead times for both banks use a 0.001 step, so 1.25 goes out as 1250 and
            // anything above 32.767 throws.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));

            // The auxiliary output flags are added here, before the settings for the two Eletro
            // channels.
            tmpRow.Add(AuxOutFlags_GetBuffer());

            // Temperatures and fuel compensation for Eletro channels 1 and 2 use tenths. Each
            // channel writes high temperature, low temperature and compensation, in that order.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));

            // MapOutputHi and MapOutputLo use thousandths, so each is limited to plus or minus
            // 32.767.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));

            // These four values are added as single bytes through Convert.ToByte, so after
            // rounding each must lie between 0 and 255. For example, 255.4 becomes 255, while
            // 255.6 or -1 throws OverflowException.
            tmpRow.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            tmpRow.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            tmpRow.Add(Convert.ToByte(Ajuste.Config.CamBias));
            tmpRow.Add(Convert.ToByte(Ajuste.Config.CamPeak));

            // The cylinder trim endpoints for low and high MAP use thousandths, so 0.85 becomes
            // 850.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));

            // The AC block mixes steps. The TPS limit and the enrichment carry one decimal, so
            // 70.0 becomes 700. The two RPM limits and the delay are whole numbers.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));

            // The VTEC RPM bounds are whole. The boost TPS points at 0 and 100 are in tenths, and
            // the boost PWM is unscaled.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));

            // The two-step cut lag and the cut-off RPM are whole values. The cut-off delay is in
            // tenths, so 1.5 becomes 15.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));

            // The first nitro settings: the TPS points and the minimum temperature are in tenths,
            // and the PWM is unscaled.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));

            // The burnout RPM values are whole. The ignition and enrichment values are in tenths.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));

            tmpRow.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));

            // The boost increase per button press is in tenths. The alert flags helper follows it
            // directly.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
            tmpRow.Add(AlertasFlags_GetBuffer());

            // The idle position reference and the load compensations are in tenths, except the RPM
            // compensation, which is whole.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));

            // The idle PID gains and the RPM-based idle limits are whole values, so a fractional
            // gain loses its decimals when rounded.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));

            // The start-up and temperature values for the auxiliary idle output are in tenths. The
            // RPM and retry RPM are whole, and the enrichment is in tenths.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));

            // IgnSystemDelay is in tenths, so 0.5 becomes 5. The control speed is whole.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));

            // Wheel geometry, front then rear. Tooth counts and widths go out whole, while
            // heights, rims and slick heights are in tenths, so a rim of 15.0 becomes 150.
            tmpRow.Add(WheelFlags_GetBuffer());
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));

            // The blade count and RPM divider for boost sensor 1 come before those for sensor 2,
            // all whole values.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));

            // DriveShaftRatio is in hundredths: 3.73 / 0.01 rounds to 373, so the largest ratio
            // that fits is 327.67.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));

            // GearRPMDrop and the other per-gear arrays are each written at their own full length.
            // They are not padded or checked against GearQtde, which is added on its own further
            // down.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));

            // The gear change and launch delays are in hundredths, so 0.35 becomes 35.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));

            // Each gear speed ratio is scaled on its own, so 2.85 becomes 285.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));

            tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
            // The gear ramps helper sits between the ignition timing limits and the three-step
            // start pressure, which is in thousandths.
            tmpRow.Add(GearRamps_GetBuffer());
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            // GearQtde is placed in the middle of the three-step settings, as a whole number.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearQtde));

            // The three-step lag is whole. The TPS retard, ignition and enrichment are in tenths,
            // matching the two-step fields earlier.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));

            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));

            // Each analog gear level is in hundredths, so 4.75 becomes 475.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));

            // WheelPeakLo and CamPeakLo are single bytes like WheelPeak and CamPeak, so each is
            // limited to 0..255.
            tmpRow.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            tmpRow.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));

            // The per-gear RPM values for the shift alert output are whole. The first-gear time
            // after them is in hundredths.
            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                tmpRow.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));

            tmpRow.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));

            // The lambda closed-loop temperature and PID gains are in tenths, so a gain of 2.5
            // becomes 25. The cut target is in thousandths.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));

            // The flow multiplier for bank A comes from the decimal count stored in AuxOutFlags2:
            // 2 gives ×100, 1 gives ×10, and any other value keeps ×1. With two decimals, a flow
            // of 12.34 goes out as 1234. With no decimals it goes out as 12, and the largest flow
            // that fits is 32767.
            var injBankAMultiplier = 1.0;
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                injBankAMultiplier = 100.0;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                injBankAMultiplier = 10.0;

            // Bank B's multiplier is chosen on its own, so the two banks may carry different
            // precisions in the same row. At two decimals, the largest bank flow that fits is
            // 327.67.
            var injBankBMultiplier = 1.0;
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                injBankBMultiplier = 100.0;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                injBankBMultiplier = 10.0;

            // Here the flow is multiplied rather than divided by a step. The value sent is the
            // flow as an integer with the chosen number of decimals kept.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * injBankAMultiplier));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * injBankBMultiplier));

            // The loop time and the RPM window for lambda closed loop are whole values, followed
            // by FuelType.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.FuelType));

            // ShiftAlertRPM is sent once, followed by one value per entry of ShiftAlertRpmGear.
            // That array is separate from ShiftAlertOutRpmGear, which was written earlier.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                tmpRow.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));

            tmpRow.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            // The TPS idle target for lambda closed loop uses thousandths, unlike the whole-number
            // range divider before it.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));

            // TwoStepSensor goes through ToUInt16, like WheelType, so it cannot be negative. The
            // sensor value after it is signed.
            tmpRow.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));

            tmpRow.Add(ProNitroFlags_GetBuffer());

            // The ProNitro TPS on and off thresholds are in tenths, so 90.0 becomes 900.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));

            // All the injection stage delays are written before any ignition stage delay; the two
            // are not interleaved. Each delay is in hundredths, so 0.25 becomes 25.
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                tmpRow.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));

            for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                tmpRow.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));

            // The hot idle position is in tenths. The AuxOutFlags2 buffer follows. Its
            // decimal-count fields were already read above to choose the flow multipliers, so
            // where this buffer sits does not affect that choice.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));
            tmpRow.Add(AuxOutFlags2_GetBuffer());

            tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));

            // The time-based output time and pulse are in hundredths and the TPS is in tenths. The
            // RPM, drive shaft and speed values are whole.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));

            tmpRow.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));

            // The two-step PWM, enrichment and retard values for nitro and boost are in tenths, so
            // 35.0 becomes 350.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));

            tmpRow.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
            // The nitro retard ramp time is in hundredths. The RPM window before it is whole.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));

            tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));

            // The ProNitro return delays are in hundredths, one value per entry, so the row grows
            // with the array's length.
            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                tmpRow.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));

            // CamSyncPosition is in tenths and signed, so -12.5 becomes -125.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));

            // The wheelie stages mix steps. Heights, yaw rates and retard are in tenths, while the
            // retard ramp and the cut duration are in hundredths.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));

            // The nitro off delays and ramps use hundredths. The ignition cut level and range
            // after them are whole.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));

            tmpRow.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));

            // The four limiter range values are whole numbers, covering crank RPM, drive shaft
            // RPM, drive shaft speed and crank retard.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));

            // The two-step lock time is in tenths. The minimum lock RPM and the cut level and
            // range are whole.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));

            tmpRow.Add(InjLambdaSensorsFlags_GetBuffer());

            // The delay and duration for the power reduction on the gear change output are in
            // hundredths, the timing is in tenths, and the cut level is whole.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));

            // The wastegate block uses 0.001 steps for pressures, targets and PID gains, so each
            // is limited to plus or minus 32.767 and a gain of 0.05 becomes 50. The TPS values are
            // in tenths, the off delay is in hundredths, and the output frequency is whole.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));

            // The CO2 bottle pressure and the maximum MAP values use thousandths. The wastegate
            // flags buffer sits between them.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
            tmpRow.Add(WstgtFlags_GetBuffer());

            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));

            // The three GearCtrl arrays are written in full, one after another. Durations and cut
            // levels are unscaled, and the ignition values are in tenths.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));

            // The strain-gauge gain is whole, the lock time is in hundredths, and the forward and
            // backward forces are in thousandths.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));

            tmpRow.Add(AuxOutFlags3_GetBuffer());

            // The launch delay is in thousandths, so 0.2 becomes 200. The transbrake PWM is in
            // tenths and its frequency is whole.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));

            tmpRow.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));

            // The ProNitro stage enables are packed as bits rather than one value each. The
            // BitArray starts with all sixteen bits cleared, so stages past the array's length
            // stay off. An array with more than 16 entries makes Set throw
            // ArgumentOutOfRangeException.
            var nitroStagesEnabled = new System.Collections.BitArray(16, false);
            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                nitroStagesEnabled.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);

            // CopyTo puts bit 0 into the least significant bit of byte 0, and bit 8 into the least
            // significant bit of byte 1.
            var nitroStagesEnabled_bytes = new byte[2];
            nitroStagesEnabled.CopyTo(nitroStagesEnabled_bytes, 0);

            // Reversing puts the byte for bits 8 to 15 first. For example, with stages 0 and 9
            // enabled the bytes {0x01, 0x02} are added as {0x02, 0x01}.
            tmpRow.Add(nitroStagesEnabled_bytes.Reverse().ToArray());

            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));

            // The single fast target is followed by one target per gear, all in thousandths, so
            // 1.2 becomes 1200.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                tmpRow.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));

            tmpRow.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));

            tmpRow.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));

            // The filter level, maximum differential speed, line lock frequency and cam sync tooth
            // window are all whole values.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));

            // Adjust_Changer_EN is packed the same way as the ProNitro enables. It holds at most
            // 16 flags, and after the reverse, flag 0 lands in the low bit of the second byte
            // added.
            var adjustChangerEnabled = new System.Collections.BitArray(16, false);
            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                adjustChangerEnabled.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);

            var adjustChangerEnabled_bytes = new byte[2];
            adjustChangerEnabled.CopyTo(adjustChangerEnabled_bytes, 0);

            tmpRow.Add(adjustChangerEnabled_bytes.Reverse().ToArray());

            // The three power reduction arrays are written in full, one after another. Durations
            // and cuts are unscaled, and ignition values are in tenths.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[i]));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[i]));

            // GearDetect_Delay entries are whole values. The pit limit speed and cut follow, and
            // the ETC maximum is in tenths.
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[i]));

            tmpRow.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1));

            // The MAP sample count and filter cutoff are whole, and the Q factor is in hundredths,
            // so 0.71 becomes 71. The transbrake timeout and safe PWM are in tenths.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));

            // The PWM frequency for Eletro channel 1 is whole and its AC duty is in tenths. The
            // AuxOutFlags4 buffer comes next.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));
            tmpRow.Add(AuxOutFlags4_GetBuffer());
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));

            // The traction control block starts with its flags. The slip and lock times are in
            // tenths, and the RPM and speed bounds are whole.
            tmpRow.Add(TractionCtrlFlags_GetBuffer());
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));
            // This loop runs to the constant TRACTIONCTRL_ANALOG_LEVELS_LENGTH rather than the
            // array's Length. The array must hold at least that many entries or indexing throws
            // IndexOutOfRangeException, and any entries past the constant are not sent. Each level
            // is in thousandths.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                tmpRow.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));
            // The maximum retard and ETC for traction control are in tenths. The maximum cut is
            // whole.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));

            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));

            // The eight generic outputs go through the same helper in numeric order. Each call
            // adds one helper buffer.
            tmpRow.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            tmpRow.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            tmpRow.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            tmpRow.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            tmpRow.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            tmpRow.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            tmpRow.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            tmpRow.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));

            // The cold and hot ETC idle start positions are in tenths, so 5.5 becomes 55.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));
            // The traction PID gains use 0.001 steps, unlike the whole-number idle and ETC gains
            // earlier. A gain of 0.25 becomes 250, and the largest that fits is 32.767.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));

            // The three-step lock time and the two-step retard limit are in tenths. The lock RPM
            // and retard level and range are whole.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1));

            // The analog gear detect window is in thousandths. The flex fuel safe mixture is in
            // tenths.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Analog_Window / 0.001));

            tmpRow.Add(Convert.ToInt16(Ajuste.Config.FlexFuel_Safe_Mixture / 0.1));

            // The four flow constants for pump and return, A then B, are whole.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_A_K));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_B_K));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_A_K));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_B_K));

            // The eight mechanical fuel stages are added by one helper, from stage 1 to stage 8.
            tmpRow.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_1));
            tmpRow.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_2));
            tmpRow.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_3));
            tmpRow.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_4));
            tmpRow.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_5));
            tmpRow.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_6));
            tmpRow.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_7));
            tmpRow.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_8));

            // The two TPS dead zones are in tenths. The last-gear timeout is in hundredths.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.InjFast_TPS_DeadZone / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.InjDecay_TPS_DeadZone / 0.1));

            tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearChangeout_LastGear_Timeout / 0.01));

            // The Nitro2 block uses the same steps as the first nitro settings. TPS, temperature,
            // enrichment and retard are in tenths, PWM and RPM are whole, and ramps and delays are
            // in hundredths.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_0 / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_100 / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PWM));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Nitro2_Temp_Min / 0.1));

            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepPWM / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepEnrich / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepRetard / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMin));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMax));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RetRampTime / 0.01));

            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffDelay / 0.01));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffRamp / 0.01));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffDelay / 0.01));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffRamp / 0.01));

            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjStartDelay / 0.01));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnStartDelay / 0.01));

            // The launch block time for the gear controller is in hundredths, so 1.5 becomes 150.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.GearController_Launch_Block / 0.01));

            // The VVTI entries go intake then exhaust for set 1, then intake then exhaust for set
            // 2, each through VVTI_GetBuffer.
            tmpRow.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_1));
            tmpRow.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_1));
            tmpRow.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_2));
            tmpRow.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_2));

            // The two flywheel tooth counts are whole. The blip ETC opening is in tenths and the
            // blip timeout is whole.
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Eng_Teeth));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Main_Teeth));

            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Blip_ETC_Opening / 0.1));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.Blip_Timeout));

            // The cam sync tooth table helper takes the table directly. Its tolerance follows in
            // tenths.
            tmpRow.Add(CamSyncTeethTable_GetBuffer(Ajuste.Config.CamSyncTeethTable));
            tmpRow.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Tolerance / 0.1));

            // The cam sensors are added in the same intake and exhaust order as the VVTI entries.
            tmpRow.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_1));
            tmpRow.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_1));
            tmpRow.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_2));
            tmpRow.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_2));

            // Nothing marks the end of the row. Its length is the sum of everything added above,
            // so it varies with the lengths of the arrays written by the loops.
            return tmpRow;
        }
    }
}
