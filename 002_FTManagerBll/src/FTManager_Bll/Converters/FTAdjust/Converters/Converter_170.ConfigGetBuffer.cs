/*
 * Packs settings from Ajuste.Config into one ByteArray whose layout is set only by the order of
 * the Add calls in ConfigGetBuffer. Plain numbers are divided by a per-field resolution (0.1, 0.01
 * or 0.001), rounded and written as 16-bit integers. A few values go out as single bytes, arrays
 * go out entry by entry, and grouped settings come from helper methods whose names end in
 * _GetBuffer; each helper's result is appended at its own position. Two boolean arrays are packed
 * inline into 16-bit masks. The method only reads Ajuste.Config and builds a new local buffer on
 * each call.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Class responsible for converting the Configuration class to a binary format sent to BC
    /// </summary>
    public partial class Converter_170 : IConverter
    {
        ////////////////////////////////////////////////////////////////////////////////
        //------------------------------------------------------------------ Codigo v1.70
        private ByteArray ConfigGetBuffer()
        {

            // A new buffer is created on every call and nothing is written to shared state. If one
            // of the Convert calls below throws part way, for example with an OverflowException,
            // no half-built result is returned and the exception goes to the caller. Nothing in
            // this method writes a field tag or length, so a value's meaning comes only from its
            // position. Inserting, removing or reordering any Add call shifts every later field in
            // the buffer.
            ByteArray ByteArray = new ByteArray();

            // The buffer opens with the engine flag block and the injection angle table from their
            // helpers. Any change in the size of their output moves every offset after them.
            ByteArray.Add(EngineFlags_GetBuffer());
            ByteArray.Add(InjAngleTable_GetBuffer());
            // Fractional settings are stored as integer counts of a fixed resolution: dividing by
            // 0.01 turns 1.25 into 125. Convert.ToInt16 rounds to the nearest integer rather than
            // truncating, so a floating-point quotient such as 124.99999999999999 still becomes
            // 125, and exact .5 ties go to the even neighbour (2.5 to 2, 3.5 to 4). A rounded
            // result outside -32768..32767 throws OverflowException, which at the 0.01 scale means
            // a setting beyond about ±327.67.
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
            // Whole-number settings go in unscaled. If the property is floating point it is
            // rounded as above, and a value past the Int16 range throws instead of wrapping.
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            ByteArray.Add(IgnAngleTable_GetBuffer());
            // The cylinder count is written as a signed 16-bit value just before the wheel
            // description.
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            // WheelType and WheelTeeth use the unsigned conversion, so their range is 0..65535 and
            // a negative value throws OverflowException instead of being sent as a
            // two's-complement number.
            ByteArray.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            ByteArray.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // This field uses the 0.1 resolution: 7.5 becomes 75, and the representable span is
            // about ±3276.7.
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
            // The 0.001 resolution keeps three decimals (0.125 becomes 125). It also narrows the
            // usable span to about ±32.767, beyond which the conversion throws.
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
            // The wheel gap table and the edition-mode flags come from their own helpers, placed
            // between the wheel settings and the pressure limit. The order of these two calls is
            // part of the layout.
            ByteArray.Add(WheelGapTable_GetBuffer());
            ByteArray.Add(EditionModeFlags_GetBuffer());
            // MaxPress also uses the 0.001 resolution, so a setting of 40 would give 40000 and
            // throw OverflowException; only values up to 32.767 fit.
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
            // The RPM limits go in unscaled: 7500 stays 7500, and anything above 32767 throws.
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));
            // The launch control flag block goes between the two-step values and the bank output
            // counts.
            ByteArray.Add(LaunchControlFlags_GetBuffer());
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));
            // The firing order has no fixed length: one Int16 is written per entry, as many as the
            // array holds, and nothing records the count. An empty array writes nothing, and any
            // change in length moves every field after this loop.
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
            {
                ByteArray.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));
            }
            // The throttle/ETC flag block comes next, then the first gain set, a code value and
            // the second gain set. The gains are unscaled, so a fractional gain would be rounded
            // to a whole number.
            ByteArray.Add(ThrottleEtcFlags_GetBuffer());
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
            // Calibration limits are written in pairs, maximum before minimum, for the Borb and
            // pedal channels A and B in turn.
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));
            // The idle flag block comes before the idle settings that follow it.
            ByteArray.Add(IdleFlags_GetBuffer());
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            // Idle ignition limits use 0.1 resolution and can be negative because Int16 is signed:
            // -5.5 becomes -55.
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));
            // Dead times use the 0.001 resolution, so 0.85 becomes 850.
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
            ByteArray.Add(AuxOutFlags_GetBuffer());
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));
            // These four values are written as single bytes with Convert.ToByte, so each must
            // round into 0..255; 256 or -1 throws OverflowException. Their width differs from the
            // 16-bit fields around them, which matters for every offset after them.
            ByteArray.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            ByteArray.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            ByteArray.Add(Convert.ToByte(Ajuste.Config.CamBias));
            ByteArray.Add(Convert.ToByte(Ajuste.Config.CamPeak));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));
            // The AC throttle cutoff uses 0.1 resolution, while its two RPM bounds and its delay
            // are unscaled.
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
            // The alert flag block from its helper sits between the safety limits and the idle
            // position and load compensation values.
            ByteArray.Add(AlertasFlags_GetBuffer());
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));
            // The wheel flag block starts the vehicle wheel and drive-shaft geometry. Tooth counts
            // and widths go in unscaled, heights, rims and slick heights at 0.1, and the
            // drive-shaft ratio at 0.01 (3.73 becomes 373).
            ByteArray.Add(WheelFlags_GetBuffer());
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));
            // GearRPMDrop is written entry by entry for its full length and unscaled, so a change
            // in its length shifts everything from here on.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
            {
                ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));
            }
            // Gear change and launch delays use 0.01, so 0.15 becomes 15.
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));
            // Each gear speed ratio is scaled by 0.01, so a ratio of 2.56 goes out as 256. The
            // count again comes from the array length.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
            {
                ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));
            }
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
            // Gear ramps come from their helper, between the ignition timing limits and the
            // three-step settings.
            ByteArray.Add(GearRamps_GetBuffer());
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));
            // Analog gear levels use 0.01 resolution, so a level of 1.75 is sent as 175.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
            {
                ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));
            }
            // Two more single-byte fields follow, with the same 0..255 limit as the earlier wheel
            // and cam bytes.
            ByteArray.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            ByteArray.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));
            // ShiftAlertOutRpmGear is written here. ShiftAlertRpmGear, a separate array, is
            // written later after ShiftAlertRPM, so the two must not be swapped.
            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
            {
                ByteArray.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));
            }
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
            // Lambda closed-loop temperature and gains use 0.1, while the cut target uses 0.001.
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));
            // mul1 and mul2 set how many decimals each bank's total flow keeps, based on the
            // decimal-quantity values in AuxOutFlags2. A value of 2 gives ×100, 1 gives ×10, and
            // any other value, including 0, leaves ×1.
            double mul1 = 1.0;
            double mul2 = 1.0;
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                mul1 = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                mul1 = 10;
            // Bank B's multiplier is chosen on its own, so the two banks can be sent with
            // different decimal counts.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                mul2 = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                mul2 = 10;
            // Unlike the fixed-resolution fields, flow is multiplied by the chosen factor. A flow
            // of 12.5 becomes 1250 with quantity 2, 125 with quantity 1, and 12 with quantity 0
            // (12.5 ties to even). The factor also sets the ceiling: with ×100, anything above
            // about 327.67 overflows Int16 and throws.
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * mul1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * mul2));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.FuelType));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));
            // One unscaled entry is written per element of ShiftAlertRpmGear.
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
            {
                ByteArray.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));
            }
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
            // TwoStepSensor uses the unsigned conversion, so a negative value throws; the value
            // after it is signed and unscaled.
            ByteArray.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));
            // The ProNitro flag block comes before the on/off throttle thresholds and the two
            // stage-delay arrays.
            ByteArray.Add(ProNitroFlags_GetBuffer());
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));
            // Every injection stage delay is written before any ignition stage delay; the two
            // arrays are not interleaved. Both use 0.01 resolution, so 0.35 becomes 35.
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
            {
                ByteArray.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));
            }
            for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
            {
                ByteArray.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));
            }
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));
            ByteArray.Add(AuxOutFlags2_GetBuffer());
            // The time-based output's time and pulse use 0.01, its RPM, drive-shaft and speed
            // thresholds are unscaled, and its TPS threshold uses 0.1.
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));
            // The return delays are written one per element, like the other arrays, each at 0.01.
            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
            {
                ByteArray.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));
            }
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));
            // Lock time uses 0.1 resolution, while the RPM minimum and the cut level and range are
            // unscaled.
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));
            // The injection/lambda sensor flag block separates the two-step cut settings from the
            // gear-change power reduction values.
            ByteArray.Add(InjLambdaSensorsFlags_GetBuffer());
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
            // Wastegate targets, pressures and gains use 0.001 resolution, so each must stay
            // within about ±32.767. Throttle limits use 0.1 and the off delay 0.01.
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
            // The wastegate flag block falls between the CO2 bottle pressure and the pair of
            // maximum MAP pressures.
            ByteArray.Add(WstgtFlags_GetBuffer());
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));
            // The three gear-control arrays are written one whole array at a time: every cut
            // duration, then every cut ignition value (0.1 resolution), then every cut level. If
            // their lengths differ, each still writes its own length.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
            {
                ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));
            }
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
            {
                ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));
            }
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
            {
                ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));
            }
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));
            // The third aux-output flag block goes before the launch delay and the trans-brake
            // pulse values.
            ByteArray.Add(AuxOutFlags3_GetBuffer());
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));
            // ProNitro_Stages_EN
            System.Collections.BitArray bits = new System.Collections.BitArray(16, false);
            // Each element of ProNitro_Stages_EN sets the bit with the same index in a 16-bit mask
            // that starts all false, so bits past the array's end stay off. An array with more
            // than 16 elements makes BitArray.Set throw ArgumentOutOfRangeException.
            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
            {
                bits.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);
            }
            var data = new byte[2];
            // BitArray.CopyTo fills bytes least significant bit first: bits 0-7 go into data[0]
            // and bits 8-15 into data[1].
            bits.CopyTo(data, 0);
            // Reversing the pair writes bits 8-15 first. With stages 0 and 9 enabled, data is
            // {0x01, 0x02} and is appended as 0x02 then 0x01, which is the mask 0x0201 with its
            // high byte first.
            ByteArray.Add(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Reverse(data)));
            /* End ProNitro_Stages_EN */
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));
            // The GenPwmOut minimum MAP and the fast wastegate targets use 0.001 resolution.
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));
            // One fast wastegate target is written per element of WSTGT_Target_Fast_Gear, each
            // scaled by 0.001.
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
            {
                ByteArray.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));
            }
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));
            // Adjust_Changer_EN
            bits = new System.Collections.BitArray(16, false);
            // Adjust_Changer_EN is packed the same way as the ProNitro stage mask: bit i comes
            // from element i, at most 16 elements, and unset bits stay false.
            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
            {
                bits.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);
            }
            // A new two-byte array receives this mask, and the reversal again puts bits 8-15
            // first.
            data = new byte[2];
            bits.CopyTo(data, 0);
            ByteArray.Add(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Reverse(data)));
            /* End Adjust_Changer_EN */
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
            {
                // Power reduction durations, ignition values at 0.1 and cut levels are written as
                // three whole arrays one after another, then the gear detect delays. This follows
                // the same one-array-at-a-time pattern as the gear-control cut arrays.
                ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[i]));
            }
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
            {
                ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1));
            }
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
            {
                ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[i]));
            }
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
            {
                ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[i]));
            }
            // Pit limit speed and cut value are unscaled, and the ETC maximum uses 0.1.
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));
            // The MAP filter Q factor keeps two decimals, so 0.71 becomes 71.
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));
            // The fourth aux-output flag block comes before the lambda fast-protection time and
            // the wheel lock speed.
            ByteArray.Add(AuxOutFlags4_GetBuffer());
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));
            // The traction-control flag block starts the traction-control settings, which run
            // through the PID loop time.
            ByteArray.Add(TractionCtrlFlags_GetBuffer());
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));
            // Unlike the other array loops, this one writes exactly
            // Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH entries whatever the array's length, so
            // this stretch has a fixed width. The array needs at least that many elements;
            // indexing past its end throws IndexOutOfRangeException.
            for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
            {
                // Each analog level is scaled by 0.001, so 2.5 becomes 2500.
                ByteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001));
            }
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));
            // The same GenericOutput helper serializes outputs 1 to 8 in that order, and each
            // result is appended in place, so the eight blocks sit back to back.
            ByteArray.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            ByteArray.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            ByteArray.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            ByteArray.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            ByteArray.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            ByteArray.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            ByteArray.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            ByteArray.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));
            // The three traction-control gain sets (cut, retard, ETC) are each written P, I, D at
            // 0.001 resolution, which limits each gain to about ±32.767.
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));
            // Lock times use 0.1, the minimum RPM and the retard level and range are unscaled, and
            // the retard limit uses 0.1.
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Analog_Window / 0.001));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.FlexFuel_Safe_Mixture / 0.1));
            // Flow K factors are unscaled, so each must round to a whole number within the Int16
            // range.
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_A_K));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_B_K));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_A_K));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_B_K));
            // Mechanical fuel stages 1 to 8 are serialized back to back by one helper, in
            // ascending order.
            ByteArray.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_1));
            ByteArray.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_2));
            ByteArray.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_3));
            ByteArray.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_4));
            ByteArray.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_5));
            ByteArray.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_6));
            ByteArray.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_7));
            ByteArray.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_8));
            // Throttle dead zones use 0.1 and the last-gear timeout uses 0.01.
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.InjFast_TPS_DeadZone / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.InjDecay_TPS_DeadZone / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeout_LastGear_Timeout / 0.01));
            // The second nitro output's TPS values, two-step PWM, enrich and retard use 0.1, its
            // PWM and RPM limits are unscaled, and its ramp and delay times use 0.01.
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_0 / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_100 / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PWM));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro2_Temp_Min / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepPWM / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepEnrich / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepRetard / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMin));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMax));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RetRampTime / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffDelay / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffRamp / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffDelay / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffRamp / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjStartDelay / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnStartDelay / 0.01));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.GearController_Launch_Block / 0.01));
            // The VVTI helper is called for intake 1, exhaust 1, intake 2 and exhaust 2 in that
            // order, so the blocks alternate intake and exhaust.
            ByteArray.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_1));
            ByteArray.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_1));
            ByteArray.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_2));
            ByteArray.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_2));
            // Flywheel tooth counts and the blip timeout are unscaled, and the blip ETC opening
            // uses 0.1.
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Eng_Teeth));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Main_Teeth));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Blip_ETC_Opening / 0.1));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.Blip_Timeout));
            // The cam sync teeth table comes from its helper and is followed by its tolerance at
            // 0.1 resolution.
            ByteArray.Add(CamSyncTeethTable_GetBuffer(Ajuste.Config.CamSyncTeethTable));
            ByteArray.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Tolerance / 0.1));
            // The four cam sensor blocks follow the same intake/exhaust order as the VVTI blocks
            // and end the buffer.
            ByteArray.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_1));
            ByteArray.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_1));
            ByteArray.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_2));
            ByteArray.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_2));

            // The caller receives the complete buffer. Nothing is added after the last cam sensor
            // block, so a new field must go at its position among the calls above.
            return ByteArray;
        }

    }
}
