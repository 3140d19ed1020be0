/*
 * Serializes the tuning settings in this.Ajuste.Config into one ByteArray by appending values in a
 * fixed sequence, and that sequence alone defines the layout because no value carries a tag or
 * offset. Decimal settings become fixed-point integers: each is divided by its step (0.1, 0.01 or
 * 0.001) and passed to Convert.ToInt16. Flag groups and tables come from the class's other
 * *_GetBuffer methods and are placed at their point in the sequence. Arrays are written element by
 * element, so their lengths also shape the layout. Any conversion failure ends the method without
 * returning a buffer.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_139 : IConverter
    {
        /// <summary>
        /// Builds the complete config block from the current Ajuste.Config. It reads the settings
        /// in order and never changes them, so calling it twice on an unchanged config appends the
        /// same values in the same order.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // Starts empty, and each Add appends after the previous one, so a value's position is
            // the total size of everything appended before it.
            var result = new ByteArray();

            try
            {
                // The helper buffers are appended inline, so their output lands between the scalar
                // fields at exactly this point; moving one of these calls shifts every later
                // field.
                result.Add(this.EngineFlags_GetBuffer());
                result.Add(this.InjAngleTable_GetBuffer());
                // Dividing by the step counts whole steps. In binary floating point 1.25 / 0.01
                // gives 124.99999..., and Convert.ToInt16 rounds to the nearest integer, so the
                // result is 125 rather than a truncated 124.
                result.Add(Convert.ToInt16(this.Ajuste.Config.RotaryTimeSplit / 0.01));
                // Values without a divisor are sent in whole units. A fractional value is still
                // rounded, to even on a .5 tie, so 2.5 becomes 2. Anything outside -32768..32767
                // makes Convert.ToInt16 throw OverflowException.
                result.Add(Convert.ToInt16(this.Ajuste.Config.HardCutRPM));
                // The ignition angle table follows the two scalars after the injection table, so
                // the two tables are not adjacent in the buffer.
                result.Add(this.IgnAngleTable_GetBuffer());
                result.Add(Convert.ToInt16(this.Ajuste.Config.NoCilindros));
                // WheelType and WheelTeeth go through Convert.ToUInt16 instead of ToInt16, so
                // negative values throw here while values up to 65535 are accepted.
                result.Add(Convert.ToUInt16(this.Ajuste.Config.WheelType));
                result.Add(Convert.ToUInt16(this.Ajuste.Config.WheelTeeth));
                result.Add(Convert.ToInt16(this.Ajuste.Config.GapTeeth));
                // Tenths of a unit: 6.5 becomes 65, and the largest value this step can carry
                // before overflow is 3276.7.
                result.Add(Convert.ToInt16(this.Ajuste.Config.AdditionalToothAngle / 0.1));
                // Thousandths: 0.35 becomes 350. With this step a setting above 32.767 overflows
                // Int16 and throws.
                result.Add(Convert.ToInt16(this.Ajuste.Config.GapThreshold / 0.001));
                result.Add(Convert.ToInt16(this.Ajuste.Config.TeethOneAlignment / 0.1));
                // The wheel gap table and the edition mode flags sit between the wheel scalars and
                // MaxPress, so both must keep this position.
                result.Add(this.WheelGapTable_GetBuffer());
                result.Add(this.EditionModeFlags_GetBuffer());
                // Thousandths again, so a pressure of 2.5 is written as 2500.
                result.Add(Convert.ToInt16(this.Ajuste.Config.MaxPress / 0.001));
                result.Add(Convert.ToInt16(this.Ajuste.Config.MaxRPM));
                result.Add(Convert.ToInt16(this.Ajuste.Config.StartRPM));
                result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepCutRPM));
                // The two-step retard, ignition and enrichment values share the tenths step: -3.5
                // becomes -35, because signed Int16 keeps negative values.
                result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepTPSRetard / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepIgnDeg / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepEnrich / 0.1));
                // The launch control flags separate the two-step values from the bank output
                // numbers.
                result.Add(this.LaunchControlFlags_GetBuffer());
                result.Add(Convert.ToInt16(this.Ajuste.Config.BankAOutNum));
                result.Add(Convert.ToInt16(this.Ajuste.Config.BankBOutNum));

                // FiringOrder is written as one Int16 per element with no length prefix. The
                // number of entries sent equals the array's current length, and an empty array
                // writes nothing.
                for (var i = 0; i < this.Ajuste.Config.FiringOrder.Length; i++)
                {
                    result.Add(Convert.ToInt16(this.Ajuste.Config.FiringOrder[i]));
                }

                // The throttle ETC flags come before the ETC scalars that follow.
                result.Add(this.ThrottleEtcFlags_GetBuffer());
                result.Add(Convert.ToInt16(this.Ajuste.Config.ETC_MaxTpsOpen / 0.1));
                // The ETC PID gains are sent unscaled, unlike the lambda closed-loop gains further
                // down, which use tenths, and the wastegate gains, which use thousandths.
                result.Add(Convert.ToInt16(this.Ajuste.Config.ETC_1_KP));
                result.Add(Convert.ToInt16(this.Ajuste.Config.ETC_1_KI));
                result.Add(Convert.ToInt16(this.Ajuste.Config.ETC_1_KD));
                result.Add(Convert.ToInt16(this.Ajuste.Config.ETC_Code));
                result.Add(Convert.ToInt16(this.Ajuste.Config.ETC_2_KP));
                result.Add(Convert.ToInt16(this.Ajuste.Config.ETC_2_KI));
                result.Add(Convert.ToInt16(this.Ajuste.Config.ETC_2_KD));
                // The eight Borb and four Pedal limits are whole values written unscaled, with a
                // maximum and a minimum for each channel in a fixed order.
                result.Add(Convert.ToInt16(this.Ajuste.Config.Borb1AMax));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Borb1AMin));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Borb1BMax));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Borb1BMin));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Borb2AMax));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Borb2AMin));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Borb2BMax));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Borb2BMin));
                result.Add(Convert.ToInt16(this.Ajuste.Config.PedalAMax));
                result.Add(Convert.ToInt16(this.Ajuste.Config.PedalAMin));
                result.Add(Convert.ToInt16(this.Ajuste.Config.PedalBMax));
                result.Add(Convert.ToInt16(this.Ajuste.Config.PedalBMin));
                // The idle flags come first, then the idle scalars.
                result.Add(this.IdleFlags_GetBuffer());
                // MaxStep, IdlePWMFrequency and IdleReactionLevel are unscaled, while the idle
                // ignition limits below use tenths.
                result.Add(Convert.ToInt16(this.Ajuste.Config.MaxStep));
                result.Add(Convert.ToInt16(this.Ajuste.Config.IdlePWMFrequency));
                result.Add(Convert.ToInt16(this.Ajuste.Config.IdleReactionLevel));
                result.Add(Convert.ToInt16(this.Ajuste.Config.IdleIgnMax / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.IdleIgnMin / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.FastInjColdPercent / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.StartUpIgnition / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.StartUpInjectionTpsMax / 0.1));
                // Both injector dead times use thousandths, so 0.85 becomes 850.
                result.Add(Convert.ToInt16(this.Ajuste.Config.InjDeadTime_A / 0.001));
                result.Add(Convert.ToInt16(this.Ajuste.Config.InjDeadTime_B / 0.001));
                result.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOutRPM));
                // The aux output flags precede the two sets of Eletro values, which are written in
                // the order high temperature, low temperature, fuel compensation.
                result.Add(this.AuxOutFlags_GetBuffer());
                result.Add(Convert.ToInt16(this.Ajuste.Config.EletroHiTemp_1 / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.EletroLoTemp_1 / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.EletroFuelComp_1 / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.EletroHiTemp_2 / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.EletroLoTemp_2 / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.EletroFuelComp_2 / 0.1));
                // The MapOutput limits use thousandths, like MaxPress, so 1.2 becomes 1200.
                result.Add(Convert.ToInt16(this.Ajuste.Config.MapOutputHi / 0.001));
                result.Add(Convert.ToInt16(this.Ajuste.Config.MapOutputLo / 0.001));
                // These four values are written as single bytes through Convert.ToByte. Each must
                // round into 0..255, or an OverflowException aborts the whole buffer.
                result.Add(Convert.ToByte(this.Ajuste.Config.WheelBias));
                result.Add(Convert.ToByte(this.Ajuste.Config.WheelPeak));
                result.Add(Convert.ToByte(this.Ajuste.Config.CamBias));
                result.Add(Convert.ToByte(this.Ajuste.Config.CamPeak));
                result.Add(Convert.ToInt16(this.Ajuste.Config.InjCylTrim_LoMap / 0.001));
                result.Add(Convert.ToInt16(this.Ajuste.Config.InjCylTrim_HiMap / 0.001));
                // The AC values mix steps: the TPS limit and the enrichment use tenths, while both
                // RPM limits and the delay are unscaled.
                result.Add(Convert.ToInt16(this.Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.AC_DeligarAbaixoDe_RPM));
                result.Add(Convert.ToInt16(this.Ajuste.Config.AC_DeligarAcimaDe_RPM));
                result.Add(Convert.ToInt16(this.Ajuste.Config.AC_Enrich / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.AC_Delay));
                result.Add(Convert.ToInt16(this.Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
                result.Add(Convert.ToInt16(this.Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
                // The boost TPS points use tenths and the boost PWM is unscaled; the nitro group
                // below follows the same pattern.
                result.Add(Convert.ToInt16(this.Ajuste.Config.Boost_TpsOut_0 / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Boost_TpsOut_100 / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Boost_PWM));
                result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepCutLag_RPM));
                result.Add(Convert.ToInt16(this.Ajuste.Config.CutOff_RPM));
                // CutOff_Delay uses tenths, so 1.5 becomes 15.
                result.Add(Convert.ToInt16(this.Ajuste.Config.CutOff_Delay / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_TpsOut_0 / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_TpsOut_100 / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_PWM));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_TempMin / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_CutRPM));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_LimitRPM));
                // The burnout ignition and enrichment values use tenths, and the three burnout RPM
                // values are unscaled.
                result.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_IgnDeg / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_Enrich / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_DisableRPM));
                result.Add(Convert.ToInt16(this.Ajuste.Config.SecureRPMLimit));
                result.Add(Convert.ToInt16(this.Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
                // The alert flags separate the boost button value from the idle position group.
                result.Add(this.AlertasFlags_GetBuffer());
                result.Add(Convert.ToInt16(this.Ajuste.Config.IdlePositionReference / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.IdleLoadPosComp / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.IdleLoadRPMComp));
                result.Add(Convert.ToInt16(this.Ajuste.Config.IdleLoadAdvanceComp / 0.1));
                // The idle PID gains are unscaled whole values, unlike the idle compensation
                // values around them, which use tenths.
                result.Add(Convert.ToInt16(this.Ajuste.Config.IdlePID_KP));
                result.Add(Convert.ToInt16(this.Ajuste.Config.IdlePID_KI));
                result.Add(Convert.ToInt16(this.Ajuste.Config.IdlePID_KD));
                result.Add(Convert.ToInt16(this.Ajuste.Config.IdleTargetAproachRate));
                result.Add(Convert.ToInt16(this.Ajuste.Config.IdleRPMDeadBand));
                result.Add(Convert.ToInt16(this.Ajuste.Config.IdleMaxDeltaTargetRpm));
                result.Add(Convert.ToInt16(this.Ajuste.Config.IdleBoundaryCtrlRpm));
                // The AuxOutIdle start-up, temperature and enrichment values use tenths, while its
                // two RPM values are unscaled.
                result.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleStartUp / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleTemp / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleRPM));
                result.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleRPMRetry));
                result.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleEnrich / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.IdleControlSpeed));
                result.Add(Convert.ToInt16(this.Ajuste.Config.IdleEletro1LoadComp / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.IdleEletro2LoadComp / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.IgnSystemDelay / 0.1));
                // The wheel flags precede the front wheel, rear wheel and drive shaft dimensions.
                // In each set the teeth and width are unscaled, and height, rim and slick height
                // use tenths.
                result.Add(this.WheelFlags_GetBuffer());
                result.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontTeeths));
                result.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontWidth));
                // For example, a height of 65.5 becomes 655.
                result.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontHeight / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontRim / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontSlickHeight / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearTeeths));
                result.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearWidth));
                result.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearHeight / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearRim / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearSlickHeight / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftTeeths));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Boost1BladeQtde));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Boost1RPMDivider));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Boost2BladeQtde));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Boost2RPMDivider));
                // DriveShaftRatio uses hundredths, so 3.73 becomes 373 and the largest ratio
                // before overflow is 327.67.
                result.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftRatio / 0.01));
                result.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelWidth));
                result.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelHeight / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelRim / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.InputShaftTeeths));

                // GearRPMDrop, like the other per-gear arrays, adds as many Int16 values as it has
                // elements, so a different gear array length shifts every field after it.
                for (var i = 0; i < this.Ajuste.Config.GearRPMDrop.Length; i++)
                {
                    result.Add(Convert.ToInt16(this.Ajuste.Config.GearRPMDrop[i]));
                }

                // The gear change and launch delays use hundredths: 0.35 becomes 35.
                result.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeDelay / 0.01));
                result.Add(Convert.ToInt16(this.Ajuste.Config.GearLaunchDelay / 0.01));

                for (var i = 0; i < this.Ajuste.Config.GearSpeedRatio.Length; i++)
                {
                    // Each ratio is scaled on its own in hundredths, so 2.85 becomes 285.
                    result.Add(Convert.ToInt16(this.Ajuste.Config.GearSpeedRatio[i] / 0.01));
                }

                result.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeRetardTPS / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.IgnMaxTiming / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.IgnMinTiming / 0.1));
                // The gear ramps buffer follows the ignition timing limits and precedes the
                // three-step group.
                result.Add(this.GearRamps_GetBuffer());
                // ThreeStepStartPress uses thousandths like the other pressures; the three-step
                // retard, ignition and enrichment use tenths like their two-step counterparts.
                result.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepStartPress / 0.001));
                result.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepCutRPM));
                // GearQtde is sent as a plain count and is not used here to size any of the gear
                // arrays; those are sized by their own lengths.
                result.Add(Convert.ToInt16(this.Ajuste.Config.GearQtde));
                result.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepCutLag_RPM));
                result.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepTPSRetard / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepIgnDeg / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.ThreeStepEnrich / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepStartVelocity));

                for (var i = 0; i < this.Ajuste.Config.GearAnalogLevels.Length; i++)
                {
                    // Analog levels use hundredths, so 4.5 becomes 450.
                    result.Add(Convert.ToInt16(this.Ajuste.Config.GearAnalogLevels[i] / 0.01));
                }

                // These are byte-sized like WheelPeak and CamPeak, with the same 0..255 limit.
                result.Add(Convert.ToByte(this.Ajuste.Config.WheelPeakLo));
                result.Add(Convert.ToByte(this.Ajuste.Config.CamPeakLo));

                for (var i = 0; i < this.Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                {
                    result.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertOutRpmGear[i]));
                }

                // ShiftAlertOutFirstGearTime uses hundredths and follows straight after the
                // per-gear shift alert RPMs.
                result.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
                result.Add(Convert.ToInt16(this.Ajuste.Config.ProNitro_Stages));
                // The lambda closed-loop temperature and PID gains use tenths, and the cut target
                // uses thousandths: 0.95 becomes 950.
                result.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_KP / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_KI / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_KD / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));

                // Total fuel flow uses a decimal count taken from AuxOutFlags2 for each bank, not
                // a fixed step. The default of 1 keeps whole units for any setting other than 1 or
                // 2.
                double bankAScale = 1, bankBScale = 1;

                // With two decimals the flow is multiplied by 100, so 12.34 is written as 1234.
                // With one decimal it becomes 123.4, which rounds to 123.
                if (this.Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                {
                    bankAScale = 100;
                }
                else if (this.Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                {
                    bankAScale = 10;
                }

                // Bank B is scaled by its own setting, so the two adjacent flow values can have
                // different precision.
                if (this.Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                {
                    bankBScale = 100;
                }
                else if (this.Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                {
                    bankBScale = 10;
                }

                // Multiplying by the scale makes large flows overflow sooner: with two decimals
                // any flow above 327.67 throws.
                result.Add(Convert.ToInt16(this.Ajuste.Config.InjBankA_TotalFlow * bankAScale));
                result.Add(Convert.ToInt16(this.Ajuste.Config.InjBankB_TotalFlow * bankBScale));
                // The loop time and RPM bounds are unscaled.
                result.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_LoopTime));
                result.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_RpmInf));
                result.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_RpmSup));
                result.Add(Convert.ToInt16(this.Ajuste.Config.FuelType));
                result.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertRPM));

                // ShiftAlertRpmGear is a separate array from ShiftAlertOutRpmGear written earlier.
                // Each is sized by its own length.
                for (var i = 0; i < this.Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                {
                    result.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertRpmGear[i]));
                }

                result.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_RangeDivider));
                // The idle TPS target uses thousandths, so 1.0 becomes 1000.
                result.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
                // TwoStepSensor is converted unsigned, like WheelType, so a negative value throws.
                result.Add(Convert.ToUInt16(this.Ajuste.Config.TwoStepSensor));
                result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepSensorValue));
                // The pro nitro flags come before the TPS on and off thresholds, which use tenths.
                result.Add(this.ProNitroFlags_GetBuffer());
                result.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroTpsOnAbove / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroTpsOffBelow / 0.1));

                // Injection stage delays are written first, then ignition stage delays, each in
                // hundredths per element, so 0.25 becomes 25.
                for (var i = 0; i < this.Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                {
                    result.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));
                }

                for (var i = 0; i < this.Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                {
                    result.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));
                }

                result.Add(Convert.ToInt16(this.Ajuste.Config.IdlePositionReferenceHot / 0.1));
                // AuxOutFlags2 is appended here, although its decimal settings were already read
                // above to scale the bank flows. Reading them does not depend on where the flags
                // are appended.
                result.Add(this.AuxOutFlags2_GetBuffer());
                // The time-based output times and pulse use hundredths, its TPS uses tenths, and
                // its RPM, drive shaft and speed values are unscaled.
                result.Add(Convert.ToInt16(this.Ajuste.Config.GearRpmDropTimeout / 0.01));
                result.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_Time / 0.01));
                result.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
                result.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_RPM));
                result.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_TPS / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_DriveShaft));
                result.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_Speed));
                result.Add(Convert.ToInt16(this.Ajuste.Config.MapOutput_RPM));
                result.Add(Convert.ToInt16(this.Ajuste.Config.MapOutput_TPS / 0.1));
                // The nitro and boost two-step PWM values use tenths here, while Boost_PWM and
                // Nitro_PWM earlier are unscaled.
                result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2StepPWM / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Boost2StepPWM / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeTpsEnrich / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2StepEnrich / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2StepRetard / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.NitroRpmMin));
                result.Add(Convert.ToInt16(this.Ajuste.Config.NitroRpmMax));
                result.Add(Convert.ToInt16(this.Ajuste.Config.NitroRetRampTime / 0.01));
                result.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_Time / 0.01));
                result.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_Pulse / 0.01));

                // ProNitroReturnDelay adds one hundredths value per element, after the two gear
                // change output timings.
                for (var i = 0; i < this.Ajuste.Config.ProNitroReturnDelay.Length; i++)
                {
                    result.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroReturnDelay[i] / 0.01));
                }

                // CamSyncPosition uses tenths.
                result.Add(Convert.ToInt16(this.Ajuste.Config.CamSyncPosition / 0.1));
                // Each wheelie stage writes its height and yaw rate in tenths. The retard stage
                // adds a retard in tenths and a ramp in hundredths, and the cut stage adds a
                // duration in hundredths.
                result.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageHeight / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageYawrate / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageRetard / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
                result.Add(Convert.ToInt16(this.Ajuste.Config.WheelieCutStageHeight / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.WheelieCutStageYawrate / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.WheelieCutStageDuration / 0.01));
                // The nitro off and start delays and ramps all use hundredths, so 0.5 becomes 50.
                result.Add(Convert.ToInt16(this.Ajuste.Config.NitroInjOffDelay / 0.01));
                result.Add(Convert.ToInt16(this.Ajuste.Config.NitroInjOffRamp / 0.01));
                result.Add(Convert.ToInt16(this.Ajuste.Config.NitroIgnOffDelay / 0.01));
                result.Add(Convert.ToInt16(this.Ajuste.Config.NitroIgnOffRamp / 0.01));
                result.Add(Convert.ToInt16(this.Ajuste.Config.IgnitionMaxCutLevel));
                result.Add(Convert.ToInt16(this.Ajuste.Config.IgnitionMaxCutRange));
                result.Add(Convert.ToInt16(this.Ajuste.Config.NitroInjStartDelay / 0.01));
                result.Add(Convert.ToInt16(this.Ajuste.Config.NitroIgnStartDelay / 0.01));
                // The four limiter range values are unscaled.
                result.Add(Convert.ToInt16(this.Ajuste.Config.CrankShaftRevLimiterRpmRange));
                result.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftRevLimiterRpmRange));
                result.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftSpdLimiterSpdRange));
                result.Add(Convert.ToInt16(this.Ajuste.Config.CrankShaftRevRetardRpmRange));
                // TwoStepLockTime uses tenths, while its minimum RPM and cut level and range are
                // unscaled.
                result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepLockTime / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepLockRpmMin));
                result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepMaxCutLevel));
                result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepMaxCutRange));
                // The injector and lambda sensor flags precede the power reduction values, whose
                // delay and duration use hundredths and whose timing uses tenths.
                result.Add(this.InjLambdaSensorsFlags_GetBuffer());
                result.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
                result.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
                result.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
                // The wastegate pressure targets and limits use thousandths (0.8 becomes 800), the
                // TPS values use tenths, and the off delay uses hundredths.
                result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Target_Single / 0.001));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Off_Delay / 0.01));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Target_Burnout / 0.001));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Output_Freq));
                // The wastegate PID gains use thousandths, so 0.125 becomes 125 and fractional
                // gains survive.
                result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_P_Gain / 0.001));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_I_Gain / 0.001));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_D_Gain / 0.001));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
                // The wastegate flags split the CO2 bottle pressure from the two maximum MAP
                // pressures that follow.
                result.Add(this.WstgtFlags_GetBuffer());
                result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Max_MapPress / 0.001));
                result.Add(Convert.ToInt16(this.Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
                result.Add(Convert.ToInt16(this.Ajuste.Config.GearCtrl_MinTps_Val / 0.1));

                // The three GearCtrl arrays are written one after another, with all durations,
                // then all ignition values, then all levels, not interleaved per gear.
                for (var i = 0; i < this.Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                {
                    result.Add(Convert.ToInt16(this.Ajuste.Config.GearCtrl_Cut_Duration[i]));
                }

                for (var i = 0; i < this.Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                {
                    // The ignition values are in tenths, while the durations and levels beside
                    // them are unscaled.
                    result.Add(Convert.ToInt16(this.Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));
                }

                for (var i = 0; i < this.Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                {
                    result.Add(Convert.ToInt16(this.Ajuste.Config.GearCtrl_Cut_Level[i]));
                }

                // The gain is unscaled, the lock time uses hundredths, and the two force values
                // use thousandths.
                result.Add(Convert.ToInt16(this.Ajuste.Config.GearDetect_Stgage_Gain));
                result.Add(Convert.ToInt16(this.Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
                result.Add(Convert.ToInt16(this.Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
                result.Add(Convert.ToInt16(this.Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));
                // The third aux output flag group is followed by the launch delay and the
                // transbrake pulse settings.
                result.Add(this.AuxOutFlags3_GetBuffer());
                result.Add(Convert.ToInt16(this.Ajuste.Config.TwoStep_Lauch_Delay));
                result.Add(Convert.ToInt16(this.Ajuste.Config.TransbreakPulse_PWM / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.TransbreakPulse_FREQ));
                // Both EGT alert levels use tenths, so 950.5 becomes 9505.
                result.Add(Convert.ToInt16(this.Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
                result.Add(Convert.ToInt16(this.Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));
                // The pro nitro stage enables are packed as 16 bits rather than one value per
                // stage. BitArray.Set throws ArgumentOutOfRangeException if ProNitro_Stages_EN has
                // more than 16 entries, and bits with no entry stay false.
                var proNitroStagesEn = new BitArray(16);

                for (var i = 0; i < this.Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                {
                    proNitroStagesEn.Set(i, this.Ajuste.Config.ProNitro_Stages_EN[i]);
                }

                // CopyTo puts bits 0-7 in bytes[0] and bits 8-15 in bytes[1], with bit 0 as the
                // least significant bit of bytes[0].
                var bytes = new byte[2];
                proNitroStagesEn.CopyTo(bytes, 0);
                // Reversing puts the byte holding bits 8-15 first. For example, with only stages 0
                // and 9 enabled the bytes are {0x01, 0x02}, appended as 0x02, 0x01.
                result.Add(bytes.Reverse<byte>().ToArray());
                // Accelerometer_Gain uses hundredths, while the MAP minimum and the fast wastegate
                // target use thousandths.
                result.Add(Convert.ToInt16(this.Ajuste.Config.Accelerometer_Gain / 0.01));
                result.Add(Convert.ToInt16(this.Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));
                result.Add(Convert.ToInt16(this.Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));

                // The per-gear fast targets come last, so changing their count displaces no other
                // field, but it still changes the total buffer size.
                for (var i = 0; i < this.Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                {
                    result.Add(Convert.ToInt16(this.Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Reached only when every append succeeded, so the returned buffer holds all fields in
            // the order above.
            return result;
        }
    }
}
