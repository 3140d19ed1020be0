/*
 * Flattens the tune's whole configuration into one binary block that is built by appending values
 * to a ByteArray in a fixed sequence. Numeric settings are mostly written as Int16 after being
 * divided by a scale step of 0.1, 0.01 or 0.001, so decimals become whole counts. Flag groups,
 * tables and repeated sub-blocks (generic outputs, mechanical fuel stages, VVTI, cam sensors) come
 * from *_GetBuffer helpers on the same class. Array settings are written element by element for
 * their own length. The block carries no field tags, so each value is known only by where it sits,
 * and the call order is the layout.
 */
using System;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_183 : IConverter
    {
        /// <summary>
        /// Reads this.Ajuste.Config and changes nothing in it. Any conversion that fails throws out
        /// of the method, so the caller gets either a complete buffer or an exception and never a
        /// partial result.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // Every following Add goes into this single accumulator, which is returned unchanged
            // at the end.
            var result = new ByteArray();

            // The engine flag group goes first and the injection angle table follows it; both are
            // serialized by their helpers rather than inline.
            result.Add(EngineFlags_GetBuffer());
            result.Add(InjAngleTable_GetBuffer());
            // Divides by the 0.01 step to get a count of hundredths, e.g. 1.25 becomes 125.
            // Convert.ToInt16 rounds to the nearest integer rather than truncating, so a quotient
            // that lands a hair below an integer because of binary floating point still gives that
            // integer.
            result.Add(Convert.ToInt16(this.Ajuste.Config.RotaryTimeSplit / 0.01));
            // Written unscaled. Convert.ToInt16 uses round-half-to-even, so a fractional 7000.5
            // would become 7000, and anything outside -32768..32767 throws OverflowException.
            result.Add(Convert.ToInt16(this.Ajuste.Config.HardCutRPM));
            result.Add(IgnAngleTable_GetBuffer());
            // The cylinder count is written as a plain Int16, with no scale step.
            result.Add(Convert.ToInt16(this.Ajuste.Config.NoCilindros));
            // WheelType and WheelTeeth use Convert.ToUInt16, so negative values throw here instead
            // of wrapping, and the upper limit is 65535 rather than 32767.
            result.Add(Convert.ToUInt16(this.Ajuste.Config.WheelType));
            result.Add(Convert.ToUInt16(this.Ajuste.Config.WheelTeeth));
            result.Add(Convert.ToInt16(this.Ajuste.Config.GapTeeth));
            // Scale 0.1 caps the stored value at 3276.7, because 3276.8 / 0.1 overflows Int16.
            result.Add(Convert.ToInt16(this.Ajuste.Config.AdditionalToothAngle / 0.1));
            // Scale 0.001 keeps three decimals but narrows the range to about ±32.767; e.g. 0.35
            // becomes 350.
            result.Add(Convert.ToInt16(this.Ajuste.Config.GapThreshold / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TeethOneAlignment / 0.1));
            // The gap table and the edition-mode flags are serialized by helpers and placed
            // between the tooth-alignment value and MaxPress.
            result.Add(WheelGapTable_GetBuffer());
            result.Add(EditionModeFlags_GetBuffer());
            // MaxPress is in thousandths, e.g. 2.5 becomes 2500; a value above 32.767 makes
            // Convert.ToInt16 throw.
            result.Add(Convert.ToInt16(this.Ajuste.Config.MaxPress / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.MaxRPM));
            result.Add(Convert.ToInt16(this.Ajuste.Config.StartRPM));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepCutRPM));
            // The three two-step values that follow are stored as tenths, e.g. 15.0 becomes 150.
            // They are signed, so negative settings are also accepted.
            result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepTPSRetard / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepIgnDeg / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepEnrich / 0.1));
            // The launch control flag group closes the two-step block.
            result.Add(LaunchControlFlags_GetBuffer());

            // The two bank output counts are written unscaled, ahead of the firing order.
            result.Add(Convert.ToInt16(this.Ajuste.Config.BankAOutNum));
            result.Add(Convert.ToInt16(this.Ajuste.Config.BankBOutNum));

            // The number of entries written depends on FiringOrder.Length, and no count is written
            // before them, so a longer or shorter array shifts every later field. A null array
            // throws NullReferenceException at .Length.
            for (int i = 0; i < this.Ajuste.Config.FiringOrder.Length; i++)
            {
                result.Add(Convert.ToInt16(this.Ajuste.Config.FiringOrder[i]));
            }

            // The throttle/ETC flag group comes before its numeric settings.
            result.Add(ThrottleEtcFlags_GetBuffer());
            // ETC_MaxTpsOpen is stored as tenths, e.g. 100.0 becomes 1000.
            result.Add(Convert.ToInt16(this.Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            // The ETC PID gains are sent without scaling, so any fractional part is rounded away
            // by Convert.ToInt16. ETC_Code sits between the first and second gain sets.
            result.Add(Convert.ToInt16(this.Ajuste.Config.ETC_1_KP));
            result.Add(Convert.ToInt16(this.Ajuste.Config.ETC_1_KI));
            result.Add(Convert.ToInt16(this.Ajuste.Config.ETC_1_KD));
            result.Add(Convert.ToInt16(this.Ajuste.Config.ETC_Code));
            result.Add(Convert.ToInt16(this.Ajuste.Config.ETC_2_KP));
            result.Add(Convert.ToInt16(this.Ajuste.Config.ETC_2_KI));
            result.Add(Convert.ToInt16(this.Ajuste.Config.ETC_2_KD));
            // The eight Borb limits are written as raw values, each as a max/min pair for channels
            // 1A, 1B, 2A and 2B in that order.
            result.Add(Convert.ToInt16(this.Ajuste.Config.Borb1AMax));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Borb1AMin));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Borb1BMax));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Borb1BMin));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Borb2AMax));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Borb2AMin));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Borb2BMax));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Borb2BMin));
            // The pedal limits follow the same max-then-min pairing for channels A and B.
            result.Add(Convert.ToInt16(this.Ajuste.Config.PedalAMax));
            result.Add(Convert.ToInt16(this.Ajuste.Config.PedalAMin));
            result.Add(Convert.ToInt16(this.Ajuste.Config.PedalBMax));
            result.Add(Convert.ToInt16(this.Ajuste.Config.PedalBMin));
            // The idle flag group is followed by the unscaled idle step, frequency and reaction
            // values.
            result.Add(IdleFlags_GetBuffer());
            result.Add(Convert.ToInt16(this.Ajuste.Config.MaxStep));
            result.Add(Convert.ToInt16(this.Ajuste.Config.IdlePWMFrequency));
            result.Add(Convert.ToInt16(this.Ajuste.Config.IdleReactionLevel));
            // The idle ignition bounds and the fast-injection values from here through
            // StartUpInjectionTpsMax all use the 0.1 step.
            result.Add(Convert.ToInt16(this.Ajuste.Config.IdleIgnMax / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.IdleIgnMin / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.FastInjColdPercent / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.StartUpIgnition / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.StartUpInjectionTpsMax / 0.1));
            // Dead times use the 0.001 step, e.g. 1.2 becomes 1200, so anything above 32.767
            // overflows.
            result.Add(Convert.ToInt16(this.Ajuste.Config.InjDeadTime_A / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.InjDeadTime_B / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOutRPM));
            // The aux output flag group separates gear-change output RPM from the
            // electro-fan-style temperature settings that follow.
            result.Add(AuxOutFlags_GetBuffer());

            // Each Eletro block writes the high value, the low value and then the compensation, in
            // tenths. Signed Int16 lets negative values through.
            result.Add(Convert.ToInt16(this.Ajuste.Config.EletroHiTemp_1 / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.EletroLoTemp_1 / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.EletroFuelComp_1 / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.EletroHiTemp_2 / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.EletroLoTemp_2 / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.EletroFuelComp_2 / 0.1));
            // MapOutputHi and MapOutputLo are written as thousandths.
            result.Add(Convert.ToInt16(this.Ajuste.Config.MapOutputHi / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.MapOutputLo / 0.001));
            // These four use Convert.ToByte rather than Int16, so only 0 to 255 is accepted and
            // anything else throws OverflowException.
            result.Add(Convert.ToByte(this.Ajuste.Config.WheelBias));
            result.Add(Convert.ToByte(this.Ajuste.Config.WheelPeak));
            result.Add(Convert.ToByte(this.Ajuste.Config.CamBias));
            result.Add(Convert.ToByte(this.Ajuste.Config.CamPeak));
            // The per-cylinder trim bounds use the 0.001 step.
            result.Add(Convert.ToInt16(this.Ajuste.Config.InjCylTrim_LoMap / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.InjCylTrim_HiMap / 0.001));
            // Of the AC block, only the TPS threshold and the enrichment are scaled (tenths). The
            // RPM limits and AC_Delay are written raw.
            result.Add(Convert.ToInt16(this.Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            result.Add(Convert.ToInt16(this.Ajuste.Config.AC_DeligarAcimaDe_RPM));
            result.Add(Convert.ToInt16(this.Ajuste.Config.AC_Enrich / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.AC_Delay));
            // The VTEC switching RPMs are written raw, lower bound first.
            result.Add(Convert.ToInt16(this.Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            result.Add(Convert.ToInt16(this.Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            // The Boost TPS output points at 0 and 100 use tenths, and Boost_PWM is raw.
            result.Add(Convert.ToInt16(this.Ajuste.Config.Boost_TpsOut_0 / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Boost_TpsOut_100 / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Boost_PWM));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepCutLag_RPM));
            result.Add(Convert.ToInt16(this.Ajuste.Config.CutOff_RPM));
            // CutOff_Delay is in tenths, unlike most delay-type fields further down, which use
            // hundredths.
            result.Add(Convert.ToInt16(this.Ajuste.Config.CutOff_Delay / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_TpsOut_0 / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_TpsOut_100 / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_PWM));
            // Nitro_TempMin in tenths ends the first nitro block; Nitro2 mirrors these fields much
            // later.
            result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_TempMin / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_CutRPM));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_LimitRPM));
            // The burnout ignition and enrichment values are tenths, while the burnout RPM fields
            // around them are raw.
            result.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_IgnDeg / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_Enrich / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_DisableRPM));
            // SecureRPMLimit is written raw, then the boost button increment is written in tenths.
            result.Add(Convert.ToInt16(this.Ajuste.Config.SecureRPMLimit));
            result.Add(Convert.ToInt16(this.Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
            // The alert flag group marks the start of the idle control block.
            result.Add(AlertasFlags_GetBuffer());

            // The idle position and compensation values alternate between tenths and raw RPM, as
            // each line's divisor shows.
            result.Add(Convert.ToInt16(this.Ajuste.Config.IdlePositionReference / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.IdleLoadPosComp / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.IdleLoadRPMComp));
            result.Add(Convert.ToInt16(this.Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            // The idle PID gains are raw integers, not scaled like the traction control gains
            // below.
            result.Add(Convert.ToInt16(this.Ajuste.Config.IdlePID_KP));
            result.Add(Convert.ToInt16(this.Ajuste.Config.IdlePID_KI));
            result.Add(Convert.ToInt16(this.Ajuste.Config.IdlePID_KD));
            result.Add(Convert.ToInt16(this.Ajuste.Config.IdleTargetAproachRate));
            result.Add(Convert.ToInt16(this.Ajuste.Config.IdleRPMDeadBand));
            result.Add(Convert.ToInt16(this.Ajuste.Config.IdleMaxDeltaTargetRpm));
            result.Add(Convert.ToInt16(this.Ajuste.Config.IdleBoundaryCtrlRpm));
            // AuxOutIdle start-up, temperature and enrichment use tenths, and the two RPM fields
            // are raw.
            result.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleStartUp / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleTemp / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleRPM));
            result.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleRPMRetry));
            result.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleEnrich / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.IdleControlSpeed));
            result.Add(Convert.ToInt16(this.Ajuste.Config.IdleEletro1LoadComp / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.IdleEletro2LoadComp / 0.1));
            // IgnSystemDelay is the last value before the wheel flag group.
            result.Add(Convert.ToInt16(this.Ajuste.Config.IgnSystemDelay / 0.1));
            // The wheel flags precede the front and rear wheel geometry.
            result.Add(WheelFlags_GetBuffer());
            // Tooth counts here are divided by 0.1, so a count of 36 is stored as 360. Width is
            // the only raw field in each wheel group.
            result.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontTeeths / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontWidth));
            result.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontHeight / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontRim / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontSlickHeight / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearTeeths / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearWidth));
            result.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearHeight / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearRim / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearSlickHeight / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftTeeths / 0.1));
            // The blade counts and RPM dividers for both boost sensors are written raw.
            result.Add(Convert.ToInt16(this.Ajuste.Config.Boost1BladeQtde));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Boost1RPMDivider));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Boost2BladeQtde));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Boost2RPMDivider));
            // DriveShaftRatio uses hundredths, e.g. 3.73 becomes 373.
            result.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftRatio / 0.01));
            result.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelWidth));
            result.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelHeight / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelRim / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.InputShaftTeeths / 0.1));

            // One raw Int16 is written per element of GearRPMDrop. Its length, not GearQtde,
            // decides how many are written.
            for (int i = 0; i < this.Ajuste.Config.GearRPMDrop.Length; i++)
            {
                result.Add(Convert.ToInt16(this.Ajuste.Config.GearRPMDrop[i]));
            }

            // Both gear delays are hundredths; 1.5 becomes 150.
            result.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeDelay / 0.01));
            result.Add(Convert.ToInt16(this.Ajuste.Config.GearLaunchDelay / 0.01));

            // Each gear speed ratio is in hundredths, so ratios above 327.67 overflow.
            for (int i = 0; i < this.Ajuste.Config.GearSpeedRatio.Length; i++)
            {
                result.Add(Convert.ToInt16(this.Ajuste.Config.GearSpeedRatio[i] / 0.01));
            }

            // The ignition timing limits are signed tenths; -10.0 becomes -100.
            result.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeRetardTPS / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.IgnMaxTiming / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.IgnMinTiming / 0.1));
            // The gear ramp table sits between the timing limits and the three-step settings.
            result.Add(GearRamps_GetBuffer());
            // ThreeStepStartPress is in thousandths, like MaxPress.
            result.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepStartPress / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepCutRPM));
            // GearQtde is only written as a value here. None of the gear loops in this method use
            // it as a bound.
            result.Add(Convert.ToInt16(this.Ajuste.Config.GearQtde));
            result.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepCutLag_RPM));
            result.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepTPSRetard / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepIgnDeg / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepEnrich / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepStartVelocity));

            // The analog levels for gear detection are in hundredths, one per array element.
            for (int i = 0; i < this.Ajuste.Config.GearAnalogLevels.Length; i++)
            {
                result.Add(Convert.ToInt16(this.Ajuste.Config.GearAnalogLevels[i] / 0.01));
            }

            // The low-peak companions of WheelPeak and CamPeak are also single bytes limited to
            // 0..255.
            result.Add(Convert.ToByte(this.Ajuste.Config.WheelPeakLo));
            result.Add(Convert.ToByte(this.Ajuste.Config.CamPeakLo));

            // The shift alert output RPM per gear is raw, and ShiftAlertOutFirstGearTime then
            // follows in hundredths.
            for (int i = 0; i < this.Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
            {
                result.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertOutRpmGear[i]));
            }

            result.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
            // ProNitro_Stages is written as a number here. The per-stage enable bits are packed
            // separately into a 16-bit field further down.
            result.Add(Convert.ToInt16(this.Ajuste.Config.ProNitro_Stages));
            // In the lambda closed-loop block, temperature and PID gains are tenths and CutTarget
            // is thousandths, e.g. 0.85 becomes 850.
            result.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));

            // A factor of 1.0 applies whenever the decimal count is anything other than 1 or 2,
            // including 0 and out-of-range values.
            var fuelFlowFactorA = 1.0;
            var fuelFlowFactorB = 1.0;

            // The decimal count selects how many decimals of the bank A total flow survive: 2
            // multiplies by 100, so 123.45 becomes 12345.
            if (this.Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
            {
                // Multiplying by 100 narrows the usable flow range to about 327.67 before Int16
                // overflows.
                fuelFlowFactorA = 100.0;
            }
            else
            if (this.Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
            {
                // A decimal count of 1 gives tenths, e.g. 123.45 becomes 1235 after rounding.
                fuelFlowFactorA = 10.0;
            }

            // Bank B is chosen independently from bank A, so the two banks may be written with
            // different decimal counts.
            if (this.Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
            {
                fuelFlowFactorB = 100.0;
            }
            else
            if (this.Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
            {
                fuelFlowFactorB = 10.0;
            }

            // The same AuxOutFlags2 settings are serialized further down through
            // AuxOutFlags2_GetBuffer. This keeps the decimal count that decides these factors in
            // the same block.
            result.Add(Convert.ToInt16(this.Ajuste.Config.InjBankA_TotalFlow * fuelFlowFactorA));

            result.Add(Convert.ToInt16(this.Ajuste.Config.InjBankB_TotalFlow * fuelFlowFactorB));

            // The lambda loop time and the RPM window bounds are written raw.
            result.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_LoopTime));
            result.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_RpmInf));
            result.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_RpmSup));
            // FuelType is cast to its integer value first; an enum value outside the Int16 range
            // would throw.
            result.Add(Convert.ToInt16((int)this.Ajuste.Config.FuelType));
            // ShiftAlertRPM is followed by one raw entry per ShiftAlertRpmGear element.
            result.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertRPM));

            for (int i = 0; i < this.Ajuste.Config.ShiftAlertRpmGear.Length; i++)
            {
                result.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertRpmGear[i]));
            }

            // RangeDivider is raw, and TpsIdleTarget is thousandths.
            result.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_RangeDivider));
            result.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
            // TwoStepSensor goes through Convert.ToUInt16, so a negative enum value throws
            // OverflowException.
            result.Add(Convert.ToUInt16((int)this.Ajuste.Config.TwoStepSensor));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepSensorValue));
            // The ProNitro flags are followed by the on and off TPS thresholds in tenths.
            result.Add(ProNitroFlags_GetBuffer());
            result.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroTpsOffBelow / 0.1));

            // All injection stage delays are written before any ignition stage delay, each in
            // hundredths. The two arrays are not interleaved.
            for (int i = 0; i < this.Ajuste.Config.ProNitroInjStagesDelay.Length; ++i)
            {
                result.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));
            }

            for (int i = 0; i < this.Ajuste.Config.ProNitroIgnStagesDelay.Length; ++i)
            {
                result.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));
            }

            // The hot idle position reference uses tenths, like the cold one written earlier.
            result.Add(Convert.ToInt16(this.Ajuste.Config.IdlePositionReferenceHot / 0.1));
            // This group holds the fuel-flow decimal counts read above to scale the bank totals.
            result.Add(AuxOutFlags2_GetBuffer());
            // GearRpmDropTimeout is in hundredths.
            result.Add(Convert.ToInt16(this.Ajuste.Config.GearRpmDropTimeout / 0.01));

            // The time-based output time and pulse are hundredths, TPS is tenths, and RPM, drive
            // shaft and speed are raw.
            result.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_Time / 0.01));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_RPM));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_DriveShaft));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_Speed));
            // The MapOutput RPM is raw and its TPS value is in tenths.
            result.Add(Convert.ToInt16(this.Ajuste.Config.MapOutput_RPM));
            result.Add(Convert.ToInt16(this.Ajuste.Config.MapOutput_TPS / 0.1));

            // The nitro and boost two-step PWM values are tenths, unlike Nitro_PWM and Boost_PWM,
            // which are written raw.
            result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2StepPWM / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Boost2StepPWM / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeTpsEnrich / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2StepEnrich / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2StepRetard / 0.1));
            // The nitro RPM window is raw, and the retard ramp and gear-change output timings that
            // follow are hundredths.
            result.Add(Convert.ToInt16(this.Ajuste.Config.NitroRpmMin));
            result.Add(Convert.ToInt16(this.Ajuste.Config.NitroRpmMax));
            result.Add(Convert.ToInt16(this.Ajuste.Config.NitroRetRampTime / 0.01));
            result.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_Time / 0.01));
            result.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_Pulse / 0.01));

            // The return delays are one hundredths value per ProNitroReturnDelay element.
            for (int i = 0; i < this.Ajuste.Config.ProNitroReturnDelay.Length; ++i)
            {
                result.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroReturnDelay[i] / 0.01));
            }

            // CamSyncPosition is in tenths.
            result.Add(Convert.ToInt16(this.Ajuste.Config.CamSyncPosition / 0.1));
            // Each wheelie stage writes height, yaw rate and then its action value. Durations and
            // ramps use hundredths; the rest use tenths.
            result.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageHeight / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageRetard / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            result.Add(Convert.ToInt16(this.Ajuste.Config.WheelieCutStageHeight / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.WheelieCutStageYawrate / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.WheelieCutStageDuration / 0.01));

            // The nitro injection and ignition off and start timings are all hundredths, and the
            // two max-cut values between them are raw.
            result.Add(Convert.ToInt16(this.Ajuste.Config.NitroInjOffDelay / 0.01));
            result.Add(Convert.ToInt16(this.Ajuste.Config.NitroInjOffRamp / 0.01));
            result.Add(Convert.ToInt16(this.Ajuste.Config.NitroIgnOffDelay / 0.01));
            result.Add(Convert.ToInt16(this.Ajuste.Config.NitroIgnOffRamp / 0.01));
            result.Add(Convert.ToInt16(this.Ajuste.Config.IgnitionMaxCutLevel));
            result.Add(Convert.ToInt16(this.Ajuste.Config.IgnitionMaxCutRange));
            result.Add(Convert.ToInt16(this.Ajuste.Config.NitroInjStartDelay / 0.01));
            result.Add(Convert.ToInt16(this.Ajuste.Config.NitroIgnStartDelay / 0.01));

            // The limiter ranges are written raw.
            result.Add(Convert.ToInt16(this.Ajuste.Config.CrankShaftRevLimiterRpmRange));
            result.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftRevLimiterRpmRange));
            result.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            result.Add(Convert.ToInt16(this.Ajuste.Config.CrankShaftRevRetardRpmRange));
            // TwoStepLockTime is tenths, and its RPM minimum and cut level and range are raw.
            result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepLockTime / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepLockRpmMin));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepMaxCutLevel));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepMaxCutRange));

            // The injector/lambda sensor flag group comes before the gear-change power reduction
            // settings.
            result.Add(InjLambdaSensorsFlags_GetBuffer());
            // Delay and duration are hundredths, timing is tenths, and the cut level is raw.
            result.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            result.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            result.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
            // The wastegate targets and MAP minimum are thousandths, the TPS values are tenths,
            // and Wstgt_Off_Delay is hundredths.
            result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Target_Single / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Off_Delay / 0.01));

            // The wastegate targets for burnout, two-step and three-step modes keep the single
            // target's 0.001 step.
            result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
            // The output frequency is the only raw value in this wastegate block.
            result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Output_Freq));
            // The wastegate PID gains are thousandths, e.g. 1.25 becomes 1250, which caps each
            // gain at 32.767.
            result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_P_Gain / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_I_Gain / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_D_Gain / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
            // The wastegate flag group sits between the CO2 bottle value and the MAP pressure
            // limits.
            result.Add(WstgtFlags_GetBuffer());

            result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.GearCtrl_MinTps_Val / 0.1));

            // The three GearCtrl arrays are written one after another: all durations first, then
            // all ignition values in tenths, then all cut levels.
            for (int i = 0; i < this.Ajuste.Config.GearCtrl_Cut_Duration.Length; ++i)
            {
                result.Add(Convert.ToInt16(this.Ajuste.Config.GearCtrl_Cut_Duration[i]));
            }

            for (int i = 0; i < this.Ajuste.Config.GearCtrl_Cut_Ign.Length; ++i)
            {
                result.Add(Convert.ToInt16(this.Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));
            }

            for (int i = 0; i < this.Ajuste.Config.GearCtrl_Cut_Level.Length; ++i)
            {
                result.Add(Convert.ToInt16(this.Ajuste.Config.GearCtrl_Cut_Level[i]));
            }

            // Gain is raw, lock time is hundredths, and both force values are thousandths.
            result.Add(Convert.ToInt16(this.Ajuste.Config.GearDetect_Stgage_Gain));
            result.Add(Convert.ToInt16(this.Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            result.Add(Convert.ToInt16(this.Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));
            // The third aux output flag group is followed by the launch delay in thousandths.
            result.Add(AuxOutFlags3_GetBuffer());
            result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStep_Lauch_Delay / 0.001));
            // The transbrake pulse PWM is in tenths and its frequency is raw. The EGT alert bounds
            // that follow are tenths.
            result.Add(Convert.ToInt16(this.Ajuste.Config.TransbreakPulse_PWM / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TransbreakPulse_FREQ));
            result.Add(Convert.ToInt16(this.Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));

            // The stage enables are packed into a 16-bit BitArray, with bits beyond the config
            // array's length left false.
            var _ProNitro_Stages_EN = new System.Collections.BitArray(16);

            // A ProNitro_Stages_EN array longer than 16 makes Set throw
            // ArgumentOutOfRangeException.
            for (int i = 0; i < this.Ajuste.Config.ProNitro_Stages_EN.Length; ++i)
            {
                _ProNitro_Stages_EN.Set(i, this.Ajuste.Config.ProNitro_Stages_EN[i]);
            }

            // CopyTo needs a destination large enough for all 16 bits, hence exactly two bytes.
            var _ProNitro_StagesByteArray = new byte[2];

            // BitArray.CopyTo puts bit i into byte i/8 at bit position i%8, so stages 0-7 land in
            // byte 0 and stages 8-15 in byte 1.
            _ProNitro_Stages_EN.CopyTo(_ProNitro_StagesByteArray, 0);

            // Reversing places the high byte first. For example, stages 0 and 9 enabled give
            // [0x01, 0x02], which is written as [0x02, 0x01].
            result.Add(System.Linq.Enumerable.Reverse(_ProNitro_StagesByteArray).ToArray());

            // Accelerometer_Gain is hundredths, and the PWM MAP minimum and fast wastegate target
            // are thousandths.
            result.Add(Convert.ToInt16(this.Ajuste.Config.Accelerometer_Gain / 0.01));
            result.Add(Convert.ToInt16(this.Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));

            // One fast wastegate target is written per gear entry, each in thousandths.
            for (int i = 0; i < this.Ajuste.Config.WSTGT_Target_Fast_Gear.Length; ++i)
            {
                result.Add(Convert.ToInt16(this.Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));
            }

            // FuelPump_Pulse_Time is in hundredths, the RPM-based output value is raw, and the
            // pre-launch target is thousandths.
            result.Add(Convert.ToInt16(this.Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            result.Add(Convert.ToInt16(this.Ajuste.Config.RPMBasedOut_RPM_Value));
            result.Add(Convert.ToInt16(this.Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
            // Accel_Filter_Level is cast to int before conversion, like FuelType.
            result.Add(Convert.ToInt16((int)this.Ajuste.Config.Accel_Filter_Level));
            result.Add(Convert.ToInt16(this.Ajuste.Config.DiffCtrl_Speed_Max));
            result.Add(Convert.ToInt16(this.Ajuste.Config.LineLock_FREQ));
            result.Add(Convert.ToInt16(this.Ajuste.Config.CamSync_Teeth_Window));

            // The adjust-changer enables use the same 16-bit packing as the ProNitro stages, with
            // the same 16-entry limit and high-byte-first order.
            var _Adjust_Changer_EN = new System.Collections.BitArray(16);

            for (int i = 0; i < this.Ajuste.Config.Adjust_Changer_EN.Length; ++i)
            {
                _Adjust_Changer_EN.Set(i, this.Ajuste.Config.Adjust_Changer_EN[i]);
            }

            var _Adjust_Changer_ENByteArray = new byte[2];

            _Adjust_Changer_EN.CopyTo(_Adjust_Changer_ENByteArray, 0);

            result.Add(System.Linq.Enumerable.Reverse(_Adjust_Changer_ENByteArray).ToArray());

            // The three power-reduction arrays are written in sequence: durations raw, ignition
            // values in tenths, and cut values raw.
            for (int i = 0; i < this.Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; ++i)
            {
                result.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_Dur[i]));
            }

            for (int i = 0; i < this.Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; ++i)
            {
                result.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1));
            }

            for (int i = 0; i < this.Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; ++i)
            {
                result.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_Cut[i]));
            }

            // One raw gear detection delay is written per element.
            for (int i = 0; i < this.Ajuste.Config.GearDetect_Delay.Length; ++i)
            {
                result.Add(Convert.ToInt16(this.Ajuste.Config.GearDetect_Delay[i]));
            }

            // The pit limit speed and cut values are raw, and the ETC maximum is in tenths.
            result.Add(Convert.ToInt16(this.Ajuste.Config.PitLimit_Speed_Value));
            result.Add(Convert.ToInt16(this.Ajuste.Config.PitLimit_Cut_Value));
            result.Add(Convert.ToInt16(this.Ajuste.Config.PitLimit_Etc_Max / 0.1));
            // The average sample count and filter cutoff are raw, and the Q factor is in
            // hundredths.
            result.Add(Convert.ToInt16(this.Ajuste.Config.Map_Average_Samples));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Map_DigFilter_FC));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Map_DigFilter_QFactor / 0.01));
            // The transbrake timeout and safe-mode PWM are tenths, and the attempt count is raw.
            result.Add(Convert.ToInt16(this.Ajuste.Config.Transbreak_Timeout_Value / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Transbreak_AddSafe_Attempts));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));
            // The Eletro1 PWM frequency is raw and its duty is in tenths.
            result.Add(Convert.ToInt16(this.Ajuste.Config.Eletro1_PWM_Freq));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));
            // The fourth aux output flag group is followed by the lambda fast-protection time and
            // the wheel-lock speed in hundredths.
            result.Add(AuxOutFlags4_GetBuffer());
            result.Add(Convert.ToInt16(this.Ajuste.Config.Inj_Lambda_FastProt_Time));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Speed_Wheel_Lock / 0.01));
            // The traction control flag group begins the traction control block.
            result.Add(TractionCtrlFlags_GetBuffer());
            result.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_RPM_Min));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_Speed_Min));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_Speed_Max));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
            // Tables_Qtty is written as data only and does not bound the analog-level loop below.
            result.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_Tables_Qtty));

            // Unlike the other loops, this one is bounded by a constant, so
            // TractionCtrl_Analog_Levels must have at least that many entries or indexing throws.
            // Any extra entries are not written.
            for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; ++i)
            {
                result.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001));
            }

            // The reaction level and maximum cut are raw, and the maximum retard and ETC values
            // are tenths.
            result.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_Reaction_Level));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_ActMax_Cut));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStep_Max_ETC / 0.1));
            // The eight generic outputs are serialized by the same helper in order 1 through 8, so
            // each one's place in the buffer is fixed by this order.
            result.Add(GenericOutput_GetBuffer(this.Ajuste.Config.GenericOutput_1));
            result.Add(GenericOutput_GetBuffer(this.Ajuste.Config.GenericOutput_2));
            result.Add(GenericOutput_GetBuffer(this.Ajuste.Config.GenericOutput_3));
            result.Add(GenericOutput_GetBuffer(this.Ajuste.Config.GenericOutput_4));
            result.Add(GenericOutput_GetBuffer(this.Ajuste.Config.GenericOutput_5));
            result.Add(GenericOutput_GetBuffer(this.Ajuste.Config.GenericOutput_6));
            result.Add(GenericOutput_GetBuffer(this.Ajuste.Config.GenericOutput_7));
            result.Add(GenericOutput_GetBuffer(this.Ajuste.Config.GenericOutput_8));
            // The cold and hot ETC idle start positions are in tenths.
            result.Add(Convert.ToInt16(this.Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));
            // All nine traction control PID gains are thousandths, grouped as cut, retard and ETC.
            result.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_Cut_P / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_Cut_I / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_Cut_D / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_Ret_P / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_Ret_I / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_Ret_D / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_ETC_P / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_ETC_I / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_ETC_D / 0.001));
            // The PID loop time is raw, and ThreeStep_LockTime then follows in tenths.
            result.Add(Convert.ToInt16(this.Ajuste.Config.TractionCtrl_PID_Loop_Time));
            result.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStep_LockTime / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStep_LockRPM_Min));
            // The two-step retard level and range are raw, and the limit is in tenths.
            result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStep_Ret_Level));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStep_Ret_Range));
            result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStep_Ret_Limit / 0.1));
            // The analog gear detection window is in thousandths, and the flex fuel safe mixture
            // is in tenths.
            result.Add(Convert.ToInt16(this.Ajuste.Config.GearDetect_Analog_Window / 0.001));
            result.Add(Convert.ToInt16(this.Ajuste.Config.FlexFuel_Safe_Mixture / 0.1));

            // The four flow K constants are written raw for pumps and returns A and B.
            result.Add(Convert.ToInt16(this.Ajuste.Config.Flow_Pump_A_K));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Flow_Pump_B_K));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Flow_Return_A_K));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Flow_Return_B_K));
            // The eight mechanical fuel stages go through one helper in stage order.
            result.Add(MechFuelStage_GetBuffer(this.Ajuste.Config.MechFuelStage_1));
            result.Add(MechFuelStage_GetBuffer(this.Ajuste.Config.MechFuelStage_2));
            result.Add(MechFuelStage_GetBuffer(this.Ajuste.Config.MechFuelStage_3));
            result.Add(MechFuelStage_GetBuffer(this.Ajuste.Config.MechFuelStage_4));
            result.Add(MechFuelStage_GetBuffer(this.Ajuste.Config.MechFuelStage_5));
            result.Add(MechFuelStage_GetBuffer(this.Ajuste.Config.MechFuelStage_6));
            result.Add(MechFuelStage_GetBuffer(this.Ajuste.Config.MechFuelStage_7));
            result.Add(MechFuelStage_GetBuffer(this.Ajuste.Config.MechFuelStage_8));
            // The TPS dead zones are tenths, and the last-gear timeout is hundredths.
            result.Add(Convert.ToInt16(this.Ajuste.Config.InjFast_TPS_DeadZone / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.InjDecay_TPS_DeadZone / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeout_LastGear_Timeout / 0.01));
            // The Nitro2 block mirrors the first nitro output: TPS points, temperature and
            // two-step PWM, enrichment and retard are tenths, PWM and RPM bounds are raw, and
            // ramps and delays are hundredths.
            result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2_TpsOut_0 / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2_TpsOut_100 / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2_PWM));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2_Temp_Min / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2_2stepPWM / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2_2stepEnrich / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2_2stepRetard / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2_RpmMin));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2_RpmMax));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2_RetRampTime / 0.01));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2_InjOffDelay / 0.01));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2_InjOffRamp / 0.01));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2_IgnOffDelay / 0.01));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2_IgnOffRamp / 0.01));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2_InjStartDelay / 0.01));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2_IgnStartDelay / 0.01));
            // The launch block time is in hundredths.
            result.Add(Convert.ToInt16(this.Ajuste.Config.GearController_Launch_Block / 0.01));
            // The VVTI blocks are written as intake 1, exhaust 1, intake 2 and then exhaust 2,
            // each through the same helper.
            result.Add(VVTI_GetBuffer(this.Ajuste.Config.VVTI_Intake_1));
            result.Add(VVTI_GetBuffer(this.Ajuste.Config.VVTI_Exaust_1));
            result.Add(VVTI_GetBuffer(this.Ajuste.Config.VVTI_Intake_2));
            result.Add(VVTI_GetBuffer(this.Ajuste.Config.VVTI_Exaust_2));
            // The flywheel tooth counts are raw, unlike the wheel tooth counts above, which are
            // scaled by 0.1.
            result.Add(Convert.ToInt16(this.Ajuste.Config.FlyWheelRPM_Eng_Teeth));
            result.Add(Convert.ToInt16(this.Ajuste.Config.FlyWheelRPM_Main_Teeth));
            // The blip ETC opening is in tenths, and its timeout is raw.
            result.Add(Convert.ToInt16(this.Ajuste.Config.Blip_ETC_Opening / 0.1));
            result.Add(Convert.ToInt16(this.Ajuste.Config.Blip_Timeout));
            // The cam sync teeth table comes before its tolerance, which is in tenths.
            result.Add(CamSyncTeethTable_GetBuffer(this.Ajuste.Config.CamSyncTeethTable));
            result.Add(Convert.ToInt16(this.Ajuste.Config.CamSync_Teeth_Tolerance / 0.1));
            // The cam sensors follow the same intake/exhaust, bank 1 then bank 2 order as the VVTI
            // blocks.
            result.Add(CamSensor_GetBuffer(this.Ajuste.Config.CamSensor_Intake_1));
            result.Add(CamSensor_GetBuffer(this.Ajuste.Config.CamSensor_Exaust_1));
            result.Add(CamSensor_GetBuffer(this.Ajuste.Config.CamSensor_Intake_2));
            result.Add(CamSensor_GetBuffer(this.Ajuste.Config.CamSensor_Exaust_2));

            // The buffer is returned as built, with the last cam sensor block as its final
            // content.
            return result;
        }
    }
}
