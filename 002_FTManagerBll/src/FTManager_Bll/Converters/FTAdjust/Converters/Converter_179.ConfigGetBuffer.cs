/*
 * Packs the tune settings held in Ajuste.Config into one ByteArray, in a fixed order that is the
 * whole layout of the result. ConfigGetBuffer reads each setting once. Fractional values are
 * divided by their step (0.1, 0.01 or 0.001) and converted to 16-bit integers, a few are written
 * as single bytes or unsigned 16-bit values, and arrays are written one element at a time. Grouped
 * settings come from the class's *_GetBuffer helpers, and two enable lists are packed into 16-bit
 * bit masks. Nothing is cached or shared between calls, so each call builds a new buffer from the
 * current Ajuste.Config.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_179 : IConverter
    {
        #region MONTAR CONFIG

        /// <summary>
        /// Builds a new buffer on each call by appending to cfg from top to bottom. If any
        /// conversion overflows, Convert throws OverflowException partway through and no buffer is
        /// returned, so one out-of-range setting blocks the whole result.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // Every Add appends at the end, so a field's offset is the total size of everything
            // added before it. Inserting, removing or reordering any Add moves every later field.
            var cfg = new ByteArray();

            // A helper's block goes in as a unit, and the helper's own byte count decides where
            // the injection angle table starts.
            cfg.Add(this.EngineFlags_GetBuffer());
            cfg.Add(this.InjAngleTable_GetBuffer());
            // Fractional settings are stored as integers in units of their step: a RotaryTimeSplit
            // of 12.34 divided by 0.01 is roughly 1234 and is written as 1234. Convert.ToInt16
            // rounds to the nearest integer instead of truncating. This matters because the
            // division is binary floating point: 0.3 / 0.1 gives 2.9999999999999996, which rounds
            // to 3 where a cast would give 2. An exact half goes to the even neighbour, so 2.5
            // becomes 2 and 3.5 becomes 4.
            cfg.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
            // Whole-number settings skip the scaling and go straight to Convert.ToInt16. Any
            // fraction is rounded, and a result above 32767 or below -32768 throws instead of
            // wrapping.
            cfg.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            cfg.Add(this.IgnAngleTable_GetBuffer());

            cfg.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            // WheelType and WheelTeeth go through Convert.ToUInt16, so they must lie in 0..65535.
            // A negative value throws OverflowException.
            cfg.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            cfg.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            cfg.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // A one-decimal angle: 7.5 divided by 0.1 is about 75 and is written as 75. With this
            // step the largest value that fits is 3276.7.
            cfg.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));

            // A 0.001 step limits GapThreshold to about ±32.767 before the Int16 conversion
            // overflows; 0.45 is written as 450.
            cfg.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
            // The wheel gap table and the edition mode flags both come from helpers, and their
            // sizes shift everything after them.
            cfg.Add(this.WheelGapTable_GetBuffer());
            cfg.Add(this.EditionModeFlags_GetBuffer());

            // Pressure in 0.001 steps: a MaxPress of 2.5 is written as 2500, and anything above
            // 32.767 throws.
            cfg.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
            cfg.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            cfg.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            // The two-step retard, ignition and enrichment values all use a 0.1 step, so 12.5 is
            // written as 125.
            cfg.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));

            cfg.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));
            // The launch control flag block sits between the two-step values and the bank output
            // numbers.
            cfg.Add(this.LaunchControlFlags_GetBuffer());
            cfg.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            cfg.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));

            #region Firing_Order

            // One Int16 per FiringOrder entry, with no count written first. A 4-entry array adds
            // four values and an 8-entry array adds eight, and the throttle flags and everything
            // after them move by that difference.
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                cfg.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));

            #endregion

            // The throttle flag block comes before the ETC scalars.
            cfg.Add(this.ThrottleEtcFlags_GetBuffer());
            cfg.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            // PID gains are written without scaling, so any fractional part is rounded away; a
            // gain of 2.6 becomes 3.
            cfg.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            cfg.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            cfg.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            cfg.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            cfg.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            cfg.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            cfg.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
            // The Borb and Pedal minimum and maximum values are written unscaled, in A-max, A-min,
            // B-max, B-min order for each group.
            cfg.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
            cfg.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
            cfg.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
            cfg.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
            cfg.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));
            // The idle flag block separates the pedal limits from the idle scalars.
            cfg.Add(this.IdleFlags_GetBuffer());
            cfg.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
            cfg.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            cfg.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            // Idle ignition limits use a 0.1 step, so -5.5 becomes -55; negative values fit
            // because the target is signed.
            cfg.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));

            // Dead times use a 0.001 step: 0.85 is written as 850, and values above 32.767 throw.
            cfg.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
            cfg.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));
            cfg.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
            // The auxiliary output flag block comes before the two Eletro channels.
            cfg.Add(this.AuxOutFlags_GetBuffer());

            // Each Eletro channel is written as high temperature, low temperature, then fuel
            // compensation, all in 0.1 steps, channel 1 before channel 2.
            cfg.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));
            // The map output limits use a 0.001 step, like the other pressures.
            cfg.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
            cfg.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));

            // These four settings take one byte each, not two. Convert.ToByte rounds any fraction,
            // and a value outside 0..255 throws OverflowException.
            cfg.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            cfg.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            cfg.Add(Convert.ToByte(Ajuste.Config.CamBias));
            cfg.Add(Convert.ToByte(Ajuste.Config.CamPeak));

            // Cylinder trim map limits use a 0.001 step, so 1.2 is written as 1200.
            cfg.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
            cfg.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));
            // The AC block mixes steps: TPS and enrichment in 0.1 steps, RPM and delay as whole
            // numbers.
            cfg.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            cfg.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            cfg.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));

            // The VTEC RPM bounds are whole numbers; the boost TPS points that follow use a 0.1
            // step.
            cfg.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            cfg.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
            cfg.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
            // CutOff_Delay uses a 0.1 step while CutOff_RPM above it is unscaled.
            cfg.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));
            // The first nitro block is TPS points in 0.1 steps, an unscaled PWM value and a
            // minimum temperature in 0.1 steps.
            cfg.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));

            // The burnout limits are whole RPM values, while burnout timing and enrichment use a
            // 0.1 step.
            cfg.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));
            cfg.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
            // The boost button increment uses a 0.1 step, and the alert flag block follows
            // directly after it.
            cfg.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
            cfg.Add(this.AlertasFlags_GetBuffer());
            cfg.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
            // IdleLoadRPMComp is unscaled, between two compensations written in 0.1 steps.
            cfg.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            cfg.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            // Idle PID gains, approach rate and RPM bands are all whole numbers, with fractions
            // rounded.
            cfg.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            cfg.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            cfg.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            cfg.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            cfg.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            cfg.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            cfg.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));
            // The auxiliary idle values alternate: temperatures and enrichment use 0.1 steps, RPM
            // values do not.
            cfg.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            cfg.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            cfg.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
            cfg.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
            // IgnSystemDelay uses a 0.1 step and closes the idle section before the wheel flags.
            cfg.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));

            // The wheel flag block comes first, then the front and rear tyre sets. In each set the
            // width is unscaled, while teeth, height, rim and slick height use a 0.1 step.
            cfg.Add(this.WheelFlags_GetBuffer());
            cfg.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
            cfg.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            cfg.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));
            // DriveShaftTeeths uses a 0.1 step like the tyre teeth counts, while the boost blade
            // counts and RPM dividers after it are whole numbers.
            cfg.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
            // A final drive ratio of 3.73 divided by 0.01 is about 373 and is written as 373.
            cfg.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            cfg.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            cfg.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            // InputShaftTeeths uses a 0.1 step and is the last value before the gear RPM drop
            // list.
            cfg.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths / 0.1));
            #region Gear_Rpm_Drop
            // One unscaled Int16 per gear RPM drop entry, with no count, so the array length alone
            // sets how far the delays below are pushed.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                cfg.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));
            #endregion

            // Gear change and launch delays use a 0.01 step: 0.25 is written as 25.
            cfg.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            cfg.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));

            #region Gear_Speed_Ratio
            // Each speed ratio is scaled on its own, so 1.85 becomes 185. An array of n entries
            // adds n values here.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                cfg.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));
            #endregion

            cfg.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
            // The gear ramp block comes right after the ignition timing limits.
            cfg.Add(this.GearRamps_GetBuffer());

            // The three-step start pressure uses the same 0.001 step as the other pressures.
            cfg.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
            cfg.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            // GearQtde is written as a plain value. None of the gear arrays in this method are
            // limited by it; each loop writes as many entries as its array holds.
            cfg.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
            cfg.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            cfg.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));
            #region Gear_Analog_Levels

            // Analog levels use a 0.01 step, so 2.35 becomes 235. The length of the array alone
            // sets how many are written.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                cfg.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));

            #endregion

            // Two more single-byte values, with the same 0..255 limit as the earlier wheel and cam
            // byte settings.
            cfg.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            cfg.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));

            #region Shift Alert RPM Gear

            // The per-gear shift alert output RPM list is written unscaled, one entry per array
            // element.
            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                cfg.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));
            
            #endregion
            
            // The first-gear time uses a 0.01 step; the ProNitro stage count after it is unscaled.
            cfg.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
            cfg.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
            // The lambda loop temperature and its three gains all use a 0.1 step, unlike the other
            // PID gains in this method, which are whole or use a 0.001 step.
            cfg.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            // The cut target uses a 0.001 step: 0.85 becomes 850.
            cfg.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));

            /* Injectors Total Flow Factor */
            double decFactA = 1, decFactB = 1;
            // Each bank's total flow is scaled by its own decimal-places setting from
            // AuxOutFlags2: 2 multiplies by 100, 1 by 10, and any other value leaves the flow as
            // is. A flow of 245.67 is written as 24567 with setting 2, as 2456.7 rounded to 2457
            // with setting 1, and as 246 otherwise. With setting 2 the largest flow that fits is
            // 327.67.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                decFactA = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                decFactA = 10;

            // Bank B's factor is chosen separately, so the two banks can carry different numbers
            // of decimals in the same buffer.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                decFactB = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                decFactB = 10;

            // Multiplying by 100 or 10 is the same scaling as dividing by 0.01 or 0.1 elsewhere.
            // The multiply only differs in that the step depends on a setting.
            cfg.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * decFactA));
            cfg.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * decFactB));

            // The lambda loop time and RPM bounds are whole numbers.
            cfg.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            cfg.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            cfg.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            cfg.Add(Convert.ToInt16(Ajuste.Config.FuelType));
            // ShiftAlertRPM is followed directly by the per-gear ShiftAlertRpmGear list, one Int16
            // per element with no count. This list is separate from the ShiftAlertOutRpmGear list
            // written earlier.
            cfg.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));

            /* Shift Alert RPM Gear */
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                cfg.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));

            // The range divider is unscaled, and the TPS idle target uses a 0.001 step.
            cfg.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            cfg.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
            // TwoStepSensor goes through Convert.ToUInt16 and must be non-negative, while
            // TwoStepSensorValue is signed.
            cfg.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));
            // The ProNitro flag block comes before its TPS on and off thresholds, which use 0.1
            // steps.
            cfg.Add(this.ProNitroFlags_GetBuffer());
            cfg.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            // Two delay lists follow back to back: injection stage delays, then ignition stage
            // delays. No count is written between them, so their lengths together decide where
            // IdlePositionReferenceHot lands.
            cfg.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));

            /* Proximo estagios do Pro Nitro */
            for(int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                cfg.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));
            // Ignition stage delays use a 0.01 step: 0.35 becomes 35.
            for(int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                cfg.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));

            cfg.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));
            // The AuxOutFlags2 block is written here, although its bank flow decimal settings were
            // already used above to scale the total flows.
            cfg.Add(this.AuxOutFlags2_GetBuffer());
            
            // The time-based output values mix steps: times and pulses use 0.01, TPS uses 0.1, and
            // RPM, drive shaft and speed are unscaled.
            cfg.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));
            cfg.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            cfg.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));
            // The two-step PWM, enrichment and retard values use a 0.1 step; NitroRpmMin and
            // NitroRpmMax are whole numbers.
            cfg.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            cfg.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
            // The ramp and gear change output times use a 0.01 step.
            cfg.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));
            cfg.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
            // The ProNitroReturnDelay list that follows is written in 0.01 steps with no count
            // before it.
            cfg.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));

            /* ProNitro Return Delay */
            for(int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                cfg.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));

            // CamSyncPosition uses a 0.1 step, so 12.5 degrees becomes 125.
            cfg.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));
            // Each wheelie stage gives height and yaw rate in 0.1 steps. The retard stage adds a
            // retard in 0.1 and a ramp in 0.01, and the cut stage ends with a duration in 0.01.
            cfg.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            cfg.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));

            // Nitro off delays and ramps use 0.01 steps, injection before ignition.
            cfg.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
            cfg.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
            cfg.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
            cfg.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));

            // The maximum cut level and range are whole numbers.
            cfg.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            cfg.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));

            // Nitro start delays use a 0.01 step.
            cfg.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            cfg.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));

            // The four limiter ranges are whole numbers.
            cfg.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            cfg.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            cfg.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            cfg.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));

            // The lock time uses a 0.1 step, while the lock RPM and cut values are whole numbers.
            cfg.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));

            // The injection and lambda sensor flag block comes before the gear change power
            // reduction scalars.
            cfg.Add(this.InjLambdaSensorsFlags_GetBuffer());

            // Delay and duration use 0.01 steps, timing uses 0.1, and the cut level is unscaled.
            cfg.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            cfg.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            cfg.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));

            // Wastegate targets and pressures use 0.001 steps, so a target of 1.25 is written as
            // 1250. Values above 32.767 throw.
            cfg.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
            // The output frequency is unscaled, while the three gains after it use 0.001 steps, so
            // 0.125 becomes 125.
            cfg.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));

            // The wastegate flag block sits between the CO2 bottle pressure and the two maximum
            // MAP pressures.
            cfg.Add(this.WstgtFlags_GetBuffer());
            cfg.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));


            #region Gear Controller section
            // The gear controller section starts with a TPS minimum in 0.1 steps, then three
            // lists: cut durations unscaled, ignition cuts in 0.1 steps, and cut levels unscaled.
            cfg.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));

            #region Gear_Ctrl_Cut_Duration
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                cfg.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));
            #endregion

            #region Gear_Ctrl_Cut_Ign
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                cfg.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));
            #endregion

            #region Gear_Ctrl_Cut_Level
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                cfg.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));
            #endregion

            // The strain gauge gain is unscaled, the lock time uses 0.01, and both forces use
            // 0.001.
            cfg.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            cfg.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            cfg.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            cfg.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));


            #endregion

            // AuxOutFlags3 comes after the gear controller section and before the transbrake
            // values.
            cfg.Add(this.AuxOutFlags3_GetBuffer());

            #region Transbrake section
            // The launch delay uses a 0.001 step, the pulse PWM 0.1, and the frequency is
            // unscaled.
            cfg.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay / 0.001));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));
            #endregion

            #region Red line values
            // The EGT alert limits use a 0.1 step, so 850.5 becomes 8505.
            cfg.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));
            #endregion

            #region Pro Nitro Enables
            // Builds a 16-bit mask where bit i holds ProNitro_Stages_EN[i]. Bits past the end of
            // the list stay false.
            BitArray proNitroEnables = new BitArray(16,false);
            // A list longer than 16 entries makes BitArray.Set throw ArgumentOutOfRangeException.
            for(int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                proNitroEnables.Set(i,Ajuste.Config.ProNitro_Stages_EN[i]);

            // BitArray.CopyTo puts bits 0 to 7 into the first byte and bits 8 to 15 into the
            // second, with the lower index in the lower bit.
            byte[] proNitroArr = new byte[2];
            proNitroEnables.CopyTo(proNitroArr, 0);
            // Reversing puts the byte for bits 8 to 15 first. Stages 0 and 2 enabled give bytes
            // 0x05, 0x00, which are written as 0x00, 0x05.
            cfg.Add(proNitroArr.Reverse().ToArray());
            #endregion

            #region Vertical & Lateral Accelerometer
            // The accelerometer gain uses a 0.01 step.
            cfg.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));
            #endregion

            #region Generic PwmOut parameters
            // The generic PWM output MAP minimum uses 0.001 like the other pressures.
            cfg.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));
            #endregion

            #region Wataugate controller
            // The fast single target comes first, then one target per element of
            // WSTGT_Target_Fast_Gear, all in 0.001 steps.
            cfg.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));

            #region Wataugate Fast Control target gear 
            for(int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                cfg.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));
            #endregion
            #endregion

            #region Fuel Pump time output
            // The pump pulse time uses a 0.01 step; the RPM, filter, speed, frequency and window
            // values that follow are unscaled.
            cfg.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            #endregion
            #region RPM based output 
            cfg.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
            #endregion
            #region Wstgt target prelaunch
            cfg.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
            #endregion
            #region Accel digital filter level
            cfg.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
            #endregion
            #region Differential Controller Adjusts
            cfg.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
            #endregion
            #region Line Lock PWM Freq
            cfg.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));
            #endregion
            #region CamSync Tooth Window
            cfg.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));
            #endregion

            #region  Adjust Changer Enables
            // The same 16-bit packing as the ProNitro enables, with bit i holding
            // Adjust_Changer_EN[i] and more than 16 entries throwing.
            BitArray adjChaEnables = new BitArray(16,false);
            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                adjChaEnables.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);

            byte[] adjChaArr = new byte[2];
            adjChaEnables.CopyTo(adjChaArr, 0);
            // The high byte goes first here as well, so a single enabled entry at index 9 is
            // written as 0x02, 0x00.
            cfg.Add(adjChaArr.Reverse().ToArray());
            #endregion
            #region Gear Change Out Power Reduction
            #region Gear_Ctrl_Cut_Duration
            // Three power reduction lists follow, each with no count: durations unscaled, ignition
            // in 0.1 steps, and cut levels unscaled.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                cfg.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[i]));
            #endregion

            #region Gear_Ctrl_Cut_Ign
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                cfg.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1));
            #endregion

            #region Gear_Ctrl_Cut_Level
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                cfg.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[i]));
            #endregion
            #endregion
            #region Gear Detector Delay
            // Gear detector delays are written unscaled, one per array element.
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                cfg.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[i]));
            #endregion
            #region Pit Limiter Configs
            // The pit limiter speed and cut are whole numbers; the ETC maximum uses 0.1.
            cfg.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));
            cfg.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));
            cfg.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1));
            #endregion
            #region MAP Processing Configs
            // The sample count and cutoff are unscaled, and the Q factor uses 0.01, so 0.71
            // becomes 71.
            cfg.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));
            #endregion
            #region Transbreak Timeout
            // The transbrake timeout and safe-start PWM use 0.1 steps; the attempt count is
            // unscaled.
            cfg.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));
            #endregion
            #region Tranbreak safe start
            cfg.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));
            #endregion
            #region Eletro1 PWM Freq
            // The Eletro1 frequency is unscaled, while its A/C duty uses a 0.1 step.
            cfg.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
            #endregion
            #region Electro1 PWM Duty A/C
            cfg.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));
            #endregion

            // AuxOutFlags4 comes before the fast protection values.
            cfg.Add(this.AuxOutFlags4_GetBuffer());

            #region Fast Protection
            // The protection time is unscaled, and the wheel lock speed uses 0.01.
            cfg.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));
            #endregion

            #region Traction Control 
            // The traction control flag block comes first, then its limits: RPM and speeds
            // unscaled, slip and lock times in 0.1 steps.
            cfg.Add(this.TractionCtrlFlags_GetBuffer());

            cfg.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
            
            // The table count is written as a value, but it does not control how many analog
            // levels follow.
            cfg.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));
            
            #region TRaction Control Analg levels
            // Unlike the other loops, this one writes a fixed number of levels set by the
            // constant, in 0.001 steps. TractionCtrl_Analog_Levels must hold at least that many
            // entries, or indexing throws IndexOutOfRangeException.
            for(int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                cfg.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001));
            #endregion
            
            // The reaction level and cut maximum are unscaled, while the retard and ETC maximums
            // use 0.1 steps.
            cfg.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));
            #endregion
            // The two-step ETC maximum uses a 0.1 step.
            cfg.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));

            #region Generic outputs
            // Eight generic output blocks come from the same helper in order 1 to 8, so each
            // block's size sets where the next one starts.
            cfg.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            cfg.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            cfg.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            cfg.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            cfg.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            cfg.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            cfg.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            cfg.Add(this.GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));
            #endregion

            #region move some RAM variables from to here
            // The cold and hot idle ETC start positions use 0.1 steps.
            cfg.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));

            // The traction control PID gains for cut, retard and ETC use 0.001 steps, so 0.05
            // becomes 50.
            cfg.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001));

            cfg.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001));

            cfg.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001));

            // The PID loop time is a whole number.
            cfg.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));

            // The three-step lock time uses a 0.1 step, and its RPM minimum is unscaled.
            cfg.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min));

            // The two-step retard level and range are unscaled, while the limit uses 0.1.
            cfg.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range));
            cfg.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1));

            // The analog window uses 0.001, and the flex fuel safe mixture uses 0.1.
            cfg.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Analog_Window / 0.001));

            cfg.Add(Convert.ToInt16(Ajuste.Config.FlexFuel_Safe_Mixture / 0.1));

            // The four flow constants for pumps and returns are written unscaled.
            cfg.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_A_K));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_B_K));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_A_K));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_B_K));

            
            
            #endregion
            #region Mechanic Fuel Controller

            // Eight mechanical fuel stage blocks come from one helper, in stage order 1 to 8.
            cfg.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_1));
            cfg.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_2));
            cfg.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_3));
            cfg.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_4));
            cfg.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_5));
            cfg.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_6));
            cfg.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_7));
            cfg.Add(this.MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_8));

            #endregion

            // The TPS dead zones use 0.1 steps; the last-gear timeout uses 0.01.
            cfg.Add(Convert.ToInt16(Ajuste.Config.InjFast_TPS_DeadZone / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.InjDecay_TPS_DeadZone / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.GearChangeout_LastGear_Timeout / 0.01));
            
            #region Second Nitro
            // The second nitro block has the same kinds of fields as the first, in 0.1 steps for
            // TPS, temperature and the two-step values, and 0.01 steps for the timings.
            cfg.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_0 / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_100 / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PWM));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Nitro2_Temp_Min / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepPWM / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepEnrich / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepRetard / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMin));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMax));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RetRampTime / 0.01));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffDelay / 0.01));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffRamp / 0.01));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffDelay / 0.01));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffRamp / 0.01));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjStartDelay / 0.01));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnStartDelay / 0.01));
            // The launch block time uses 0.01 and closes the second nitro section.
            cfg.Add(Convert.ToInt16(Ajuste.Config.GearController_Launch_Block / 0.01));
            #endregion

            #region VVTI 
            // The VVTI blocks are written intake then exhaust for unit 1, then again for unit 2,
            // all through the same helper.
            cfg.Add(this.VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_1));
            cfg.Add(this.VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_1));
            cfg.Add(this.VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_2));
            cfg.Add(this.VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_2));
            #endregion

            // The flywheel teeth counts are unscaled.
            cfg.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Eng_Teeth));
            cfg.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Main_Teeth));

            // The blip ETC opening uses 0.1, and its timeout is unscaled.
            cfg.Add(Convert.ToInt16(Ajuste.Config.Blip_ETC_Opening / 0.1));
            cfg.Add(Convert.ToInt16(Ajuste.Config.Blip_Timeout));

            // The cam sync teeth table comes from a helper, and the tolerance after it uses 0.1.
            cfg.Add(this.CamSyncTeethTable_GetBuffer(Ajuste.Config.CamSyncTeethTable));
            cfg.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Tolerance / 0.1));

            #region Cam sensor position adjust
            // The cam sensor blocks use the same intake and exhaust order as the VVTI blocks
            // above.
            cfg.Add(this.CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_1));
            cfg.Add(this.CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_1));
            cfg.Add(this.CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_2));
            cfg.Add(this.CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_2));
            #endregion

            // The buffer is returned with every field in the order appended; no length or checksum
            // is added here.
            return cfg;
        }
        #endregion
    }
}
