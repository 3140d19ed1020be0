/*
 * Packs the tuning configuration in Ajuste.Config into one ByteArray, field by field, in a fixed
 * order. ConfigGetBuffer drives the whole pass. It first appends the engine flag bits from
 * EngineFlags_GetBuffer and the padded table from InjAngleTable_GetBuffer. It then writes scalar
 * values, each scaled by its step and converted to a 16-bit or 8-bit integer, mixed with blocks
 * from the other *_GetBuffer helpers and the contents of several arrays. Each helper builds its
 * own ByteArray from the same Ajuste.Config, and the caller appends it. A conversion failure
 * anywhere in the pass ends it with a wrapped exception instead of a result.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Diagnostics;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_126 : IConverter
    {
        // Classe de Configuração
        private ByteArray ConfigGetBuffer()
        {
            // Holds the whole configuration block in firmware order.
            ByteArray bConfig = new ByteArray();

            // Every step runs inside this try, including the calls into the helper builders. Any
            // exception therefore reaches the catch below and ends the whole pass, whether it is
            // an overflow from a Convert call or a null array whose Length is read.
            try
            {
                // The engine flag block is the first thing in the buffer, and the injection angle
                // table follows it directly. Both builders return their own ByteArray, whose
                // contents are appended here.
                bConfig.Add(this.EngineFlags_GetBuffer());
                // The table block is padded up to INJANGLETABLECAPACITY entries. While the table
                // holds no more than that, RotaryTimeSplit lands at the same offset whatever the
                // table contains.
                bConfig.Add(this.InjAngleTable_GetBuffer());
                // Every Add appends at the current end of the buffer, so the order of these calls
                // is the layout the firmware reads. Inserting, removing or reordering a field
                // shifts every field after it. Scaled fields are divided by their step and rounded
                // by Convert.ToInt16, so 12.34 / 0.01 gives 1234 even when the floating-point
                // quotient comes out as 1233.9999. A result outside -32768..32767 throws
                // OverflowException.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.RotaryTimeSplit / 0.01));
                // Unscaled values are written as whole numbers. For a fractional value,
                // Convert.ToInt16 rounds to the nearest integer and sends ties to the even one, so
                // 6500.5 becomes 6500 and 6501.5 becomes 6502.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.HardCutRPM));
                // The ignition angle table sits between HardCutRPM and NoCilindros, so its size
                // fixes the offset of every field after it.
                bConfig.Add(this.IgnAngleTable_GetBuffer());
                // The cylinder count is a plain signed 16-bit value. The number of FiringOrder
                // entries written later comes from that array's own Length.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.NoCilindros));
                // Written unsigned, so WheelType may use the range 0..65535 but cannot be
                // negative. WheelTeeth and TwoStepSensor follow the same rule.
                bConfig.Add(Convert.ToUInt16(this.Ajuste.Config.WheelType));
                bConfig.Add(Convert.ToUInt16(this.Ajuste.Config.WheelTeeth));
                // GapTeeth is signed, unlike WheelTeeth just before it. A negative count is
                // accepted, and anything above 32767 throws.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.GapTeeth));
                // Tenth steps: an AdditionalToothAngle of 22.5 becomes 225.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.AdditionalToothAngle / 0.1));
                // With a 0.001 step the largest value that fits is 32.767. GapThreshold 1.5
                // becomes 1500.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.GapThreshold / 0.001));
                // TeethOneAlignment is also in tenths and signed, so -12.3 becomes -123.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.TeethOneAlignment / 0.1));
                // The wheel gap table and the edition mode flags are appended exactly as their
                // builders return them. Their lengths set the offset of MaxPress and of every
                // field after it.
                bConfig.Add(this.WheelGapTable_GetBuffer());
                bConfig.Add(this.EditionModeFlags_GetBuffer());

                // Thousandth steps: MaxPress 3.2 becomes 3200, and the value must stay within
                // ±32.767.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.MaxPress / 0.001));
                // MaxRPM, StartRPM and TwoStepCutRPM are unscaled. Each must stay at or below
                // 32767, or Convert.ToInt16 throws OverflowException.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.MaxRPM));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.StartRPM));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepCutRPM));
                // Tenth steps: 15.5 becomes 155. For any field in tenths the limit is ±3276.7.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepTPSRetard / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepIgnDeg / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepEnrich / 0.1));
                bConfig.Add(this.LaunchControlFlags_GetBuffer());
                // Bank A's output number comes before Bank B's. Swapping these two lines would
                // exchange the banks without raising any error.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.BankAOutNum));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.BankBOutNum));

                // FiringOrder's length decides how many values are written. Everything after this
                // loop lands at an offset that depends on that length. The same holds for the
                // other array loops below.
                for (int i = 0; i < this.Ajuste.Config.FiringOrder.Length; i++)
                    bConfig.Add(Convert.ToInt16(this.Ajuste.Config.FiringOrder[i]));

                // The throttle flag block opens the throttle group. ETC_MaxTpsOpen that follows is
                // in tenths, so 85.5 becomes 855.
                bConfig.Add(this.ThrottleEtcFlags_GetBuffer());
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.ETC_MaxTpsOpen / 0.1));
                // The PID gains go out unscaled, three per set in KP, KI, KD order, with ETC_Code
                // placed between the first and the second set.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.ETC_1_KP));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.ETC_1_KI));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.ETC_1_KD));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.ETC_Code));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.ETC_2_KP));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.ETC_2_KI));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.ETC_2_KD));
                // The limits follow in max-then-min pairs in the order Borb1A, Borb1B, Borb2A,
                // Borb2B, PedalA, PedalB, which makes twelve signed values.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Borb1AMax));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Borb1AMin));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Borb1BMax));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Borb1BMin));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Borb2AMax));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Borb2AMin));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Borb2BMax));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Borb2BMin));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.PedalAMax));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.PedalAMin));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.PedalBMax));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.PedalBMin));
                bConfig.Add(this.IdleFlags_GetBuffer());

                // MaxStep, IdlePWMFrequency and IdleReactionLevel are unscaled and rounded if they
                // are fractional.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.MaxStep));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.IdlePWMFrequency));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.IdleReactionLevel));
                // The idle ignition limits are in tenths: IdleIgnMax 18.5 becomes 185, and an
                // IdleIgnMin of -5 becomes -50.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.IdleIgnMax / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.IdleIgnMin / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.FastInjColdPercent / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.StartUpIgnition / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.StartUpInjectionTpsMax / 0.1));
                // Dead times use thousandth steps: 0.85 becomes 850. A value above 32.767 throws
                // OverflowException.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.InjDeadTime_A / 0.001));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.InjDeadTime_B / 0.001));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOutRPM));
                // The auxiliary output flag block follows the unscaled GearChangeOutRPM and
                // precedes the Eletro values.
                bConfig.Add(this.AuxOutFlags_GetBuffer());

                // Each of the two Eletro groups writes high temperature, low temperature and fuel
                // compensation in that order, all in tenths, so 95 becomes 950.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.EletroHiTemp_1 / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.EletroLoTemp_1 / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.EletroFuelComp_1 / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.EletroHiTemp_2 / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.EletroLoTemp_2 / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.EletroFuelComp_2 / 0.1));
                // MapOutputHi comes before MapOutputLo, both in thousandths, so 1.5 becomes 1500.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.MapOutputHi / 0.001));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.MapOutputLo / 0.001));
                // The sensor levels are single bytes, not 16-bit values, and must lie in 0..255 or
                // Convert.ToByte throws.
                bConfig.Add(Convert.ToByte(this.Ajuste.Config.WheelBias));
                // The four single-byte levels take four bytes in all, half the space of four
                // 16-bit fields. The trim values start directly after them.
                bConfig.Add(Convert.ToByte(this.Ajuste.Config.WheelPeak));
                bConfig.Add(Convert.ToByte(this.Ajuste.Config.CamBias));
                bConfig.Add(Convert.ToByte(this.Ajuste.Config.CamPeak));
                // The cylinder trims for low and high MAP are in thousandths, so 0.05 becomes 50.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.InjCylTrim_LoMap / 0.001));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.InjCylTrim_HiMap / 0.001));

                // The AC group writes a TPS limit in tenths, the lower and upper RPM limits as
                // whole numbers, the enrichment in tenths and the delay unscaled.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.AC_DeligarAbaixoDe_RPM));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.AC_DeligarAcimaDe_RPM));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.AC_Enrich / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.AC_Delay));

                // The VTEC lower RPM comes before the upper. The boost TPS values at 0 and 100 are
                // in tenths, and the PWM is unscaled.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Boost_TpsOut_0 / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Boost_TpsOut_100 / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Boost_PWM));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepCutLag_RPM));
                // CutOff_RPM is in whole RPM, while CutOff_Delay is in tenths, so a delay of 1.5
                // goes out as 15.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.CutOff_RPM));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.CutOff_Delay / 0.1));
                // The nitro values follow the boost layout: two TPS values in tenths and an
                // unscaled PWM. They are followed by a minimum temperature in tenths.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_TpsOut_0 / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_TpsOut_100 / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_PWM));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Nitro_TempMin / 0.1));
                // For burnout, the cut and limit RPMs are unscaled, ignition and enrichment are in
                // tenths, and the disable RPM is unscaled.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_CutRPM));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_LimitRPM));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_IgnDeg / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_Enrich / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Burnout_DisableRPM));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.SecureRPMLimit));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
                // The alert flag block comes after BOOST_IncreaseButtonValue, which is in tenths,
                // and before the idle group.
                bConfig.Add(this.AlertasFlags_GetBuffer());

                // The position reference and load position compensation are in tenths.
                // IdleLoadRPMComp, written between them and the advance compensation, is in whole
                // RPM.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.IdlePositionReference / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.IdleLoadPosComp / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.IdleLoadRPMComp));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.IdleLoadAdvanceComp / 0.1));
                // The idle PID gains and the RPM targets, bands and limits after them are all
                // unscaled.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.IdlePID_KP));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.IdlePID_KI));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.IdlePID_KD));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.IdleTargetAproachRate));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.IdleRPMDeadBand));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.IdleMaxDeltaTargetRpm));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.IdleBoundaryCtrlRpm));
                // The AuxOutIdle values alternate units: start-up and temperature in tenths, RPM
                // and retry RPM whole, and enrichment in tenths.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleStartUp / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleTemp / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleRPM));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleRPMRetry));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.AuxOutIdleEnrich / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.IdleControlSpeed));

                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.IdleEletro1LoadComp / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.IdleEletro2LoadComp / 0.1));
                // IgnSystemDelay, in tenths, is the last value before the wheel flag block.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.IgnSystemDelay / 0.1));
                bConfig.Add(this.WheelFlags_GetBuffer());

                // The front wheel group writes the tooth count and width whole, then height, rim
                // and slick height in tenths, so a rim of 15 goes out as 150. The rear group uses
                // the same five-field layout.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontTeeths));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontWidth));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontHeight / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontRim / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.WheelFrontSlickHeight / 0.1));

                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearTeeths));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearWidth));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearHeight / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearRim / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.WheelRearSlickHeight / 0.1));

                // Tooth counts, blade quantities and RPM dividers are whole numbers.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftTeeths));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Boost1BladeQtde));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Boost1RPMDivider));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Boost2BladeQtde));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Boost2RPMDivider));
                // Hundredth steps: DriveShaftRatio 3.73 becomes 373, with a limit of ±327.67.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftRatio / 0.01));
                // The drive shaft wheel uses the tyre layout of the front and rear wheels without
                // a tooth count. InputShaftTeeths closes the group as a whole number.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelWidth));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelHeight / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelRim / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.InputShaftTeeths));

                // One whole-RPM value is written per GearRPMDrop entry. An empty array writes
                // nothing, and the fields after it move up.
                for (int i = 0; i < this.Ajuste.Config.GearRPMDrop.Length; i++)
                    bConfig.Add(Convert.ToInt16(this.Ajuste.Config.GearRPMDrop[i]));

                // The gear change and launch delays use hundredth steps: 0.35 becomes 35, with a
                // limit of 327.67.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeDelay / 0.01));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.GearLaunchDelay / 0.01));

                // Gear ratios are written in hundredths: 1.25 becomes 125.
                for (int i = 0; i < this.Ajuste.Config.GearSpeedRatio.Length; i++)
                    bConfig.Add(Convert.ToInt16(this.Ajuste.Config.GearSpeedRatio[i] / 0.01));

                // The retard TPS and both ignition timing limits are in tenths, so an IgnMinTiming
                // of -10 becomes -100.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeRetardTPS / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.IgnMaxTiming / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.IgnMinTiming / 0.1));

                // The gear ramp block sits between the ignition timing limits and the three-step
                // values.
                bConfig.Add(this.GearRamps_GetBuffer());

                // ThreeStepStartPress uses the same thousandth step as MaxPress, so 1.2 becomes
                // 1200.
                bConfig.Add(Convert.ToInt16((this.Ajuste.Config.ThreeStepStartPress / 0.001)));
                bConfig.Add(Convert.ToInt16((this.Ajuste.Config.ThreeStepCutRPM)));
                // GearQtde sits among the three-step values. The gear loops before and after it
                // take their counts from each array's Length, not from this value.
                bConfig.Add(Convert.ToInt16((this.Ajuste.Config.GearQtde)));
                bConfig.Add(Convert.ToInt16((this.Ajuste.Config.ThreeStepCutLag_RPM)));
                // The three-step retard, ignition and enrichment are in tenths, like the matching
                // two-step values earlier in the buffer.
                bConfig.Add(Convert.ToInt16((this.Ajuste.Config.ThreeStepTPSRetard / 0.1)));
                bConfig.Add(Convert.ToInt16((this.Ajuste.Config.ThreeStepIgnDeg / 0.1)));
                bConfig.Add(Convert.ToInt16((this.Ajuste.Config.ThreeStepEnrich / 0.1)));
                bConfig.Add(Convert.ToInt16((this.Ajuste.Config.TwoStepStartVelocity)));

                // One hundredth-step value per entry. A level above 327.67 already throws on the
                // first conversion inside the loop.
                for (int i = 0; i < this.Ajuste.Config.GearAnalogLevels.Length; i++)
                {
                    // The value is checked against the Int16 range here, widened to int, then
                    // converted back to Int16 for the buffer. GearAnalogLevels 2.5 becomes 250.
                    int val = Convert.ToInt16(this.Ajuste.Config.GearAnalogLevels[i] / 0.01);
                    bConfig.Add(Convert.ToInt16(val));
                }

                // The low peak levels are single bytes placed between the analog levels and the
                // shift alert RPMs.
                bConfig.Add(Convert.ToByte(this.Ajuste.Config.WheelPeakLo));
                // CamPeakLo follows WheelPeakLo under the same 0..255 rule as the other
                // single-byte levels.
                bConfig.Add(Convert.ToByte(this.Ajuste.Config.CamPeakLo));

                // One whole-RPM value is written per entry. The first-gear time after the loop is
                // in hundredths.
                for (int i = 0; i < this.Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                    bConfig.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertOutRpmGear[i]));

                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.ProNitro_Stages));

                // The closed-loop temperature and the three gains are in tenths, so a KP of 2.5
                // becomes 25. The cut target after them is in hundredths, so 0.85 becomes 85.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_KP / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_KI / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_KD / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_CutTarget / 0.01));
                // The bank flows, loop time and RPM bounds are unscaled integers.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.InjBankA_TotalFlow));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.InjBankB_TotalFlow));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_LoopTime));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_RpmInf));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_RpmSup));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.FuelType));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertRPM));

                // One whole-RPM value is written per ShiftAlertRpmGear entry.
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                    bConfig.Add(Convert.ToInt16(this.Ajuste.Config.ShiftAlertRpmGear[i]));

                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_RangeDivider));
                // The TPS idle target is in hundredths. TwoStepSensor after it is unsigned, while
                // TwoStepSensorValue is signed.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.01));
                bConfig.Add(Convert.ToUInt16(this.Ajuste.Config.TwoStepSensor));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.TwoStepSensorValue));

                bConfig.Add(ProNitroFlags_GetBuffer());

                // The on and off TPS thresholds are in tenths, so 30 becomes 300.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroTpsOnAbove / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroTpsOffBelow / 0.1));

                // All injection stage delays are written first, then all ignition stage delays.
                // Each entry is in hundredths, and each array's length shifts every field after
                // it.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                    bConfig.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));

                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                    bConfig.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));

                // IdlePositionReferenceHot uses the same tenth step as IdlePositionReference.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.IdlePositionReferenceHot / 0.1));

                bConfig.Add(AuxOutFlags2_GetBuffer());
                // The timeout and the time-based output time and pulse are in hundredths. Among
                // its triggers, RPM, drive shaft and speed are unscaled, and TPS is in tenths.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.GearRpmDropTimeout / 0.01));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_Time / 0.01));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_RPM));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_TPS / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_DriveShaft));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.TimeBasedOutput_Speed));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.MapOutput_RPM));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.MapOutput_TPS / 0.1));
                // The two-step PWMs, the gear change TPS enrichment and the nitro two-step
                // enrichment and retard are all in tenths.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2StepPWM / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Boost2StepPWM / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeTpsEnrich / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2StepEnrich / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.Nitro2StepRetard / 0.1));
                // The nitro RPM window is unscaled, and its retard ramp time is in hundredths.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.NitroRpmMin));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.NitroRpmMax));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.NitroRetRampTime / 0.01));
                // Time and pulse are in hundredths, like the time-based output values above.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_Time / 0.01));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.GearChangeOut_Pulse / 0.01));

                // One hundredth-step value is written per ProNitroReturnDelay entry.
                for (int i = 0; i < this.Ajuste.Config.ProNitroReturnDelay.Length; i++)
                    bConfig.Add(Convert.ToInt16(this.Ajuste.Config.ProNitroReturnDelay[i] / 0.01));

                // CamSyncPosition is in tenths, so 90.5 becomes 905.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.CamSyncPosition / 0.1));

                // The retard stage values are written first, then the cut stage values.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageHeight / 0.1));
                // Height, yaw rate and retard are in tenths. The ramp and duration values are in
                // hundredths.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageYawrate / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageRetard / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
                // The cut stage uses tenths for height and yaw rate, like the retard stage, and
                // hundredths for its duration.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.WheelieCutStageHeight / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.WheelieCutStageYawrate / 0.1));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.WheelieCutStageDuration / 0.01));

                // The nitro off delays and ramps are all in hundredths, with injection before
                // ignition.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.NitroInjOffDelay / 0.01));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.NitroInjOffRamp / 0.01));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.NitroIgnOffDelay / 0.01));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.NitroIgnOffRamp / 0.01));
                // These two unscaled cut values close the block. A field appended after them
                // leaves every earlier offset unchanged.
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.IgnitionMaxCutLevel));
                bConfig.Add(Convert.ToInt16(this.Ajuste.Config.IgnitionMaxCutRange));
            }
            catch (Exception ex)
            {
                // Gathers file, line and column for each frame of a trace that holds only the
                // current frame. It is labelled "Config" so the failing block can be identified.
                // The original exception is kept as InnerException.
                StackFrame sfFrame = new StackFrame(true);
                // The text built here becomes the message of the exception thrown below.
                System.Text.StringBuilder sbErrorStackTrace = new System.Text.StringBuilder();
                // A StackTrace built from one frame holds only that frame, so FrameCount is 1 and
                // the loop runs once. That frame is where this catch executes, so the reported
                // line falls in this catch block. The line of the failing conversion is kept in
                // the inner exception's own stack trace.
                StackTrace sfStackTrace = new StackTrace(sfFrame);

                sbErrorStackTrace.Append(String.Format(" Stack trace with frame: {0}{1}", "Config", Environment.NewLine));

                for (int index = 0; index < sfStackTrace.FrameCount; index++)
                {
                    StackFrame sfCurrentFrame = sfStackTrace.GetFrame(index);
                    // Without debug symbols, GetFileName gives null and the line and column
                    // numbers are 0, so these entries show empty or zero.
                    sbErrorStackTrace.Append(String.Format(" File: {0}{1}", sfCurrentFrame.GetFileName(), Environment.NewLine));
                    sbErrorStackTrace.Append(String.Format(" Line Number: {0}{1}", sfCurrentFrame.GetFileLineNumber(), Environment.NewLine));
                    sbErrorStackTrace.Append(String.Format(" Column Number: {0}{1}", sfCurrentFrame.GetFileColumnNumber(), Environment.NewLine));
                }

                // A blank line separates the frame details from the closing marker text.
                sbErrorStackTrace.Append(String.Format("{0}", Environment.NewLine));
                sbErrorStackTrace.Append(String.Format("   ... throwing exception to next level ...{0}", Environment.NewLine));
                sbErrorStackTrace.Append(String.Format("-------------------------------------------------", Environment.NewLine));

                // Any failure, such as a value that overflows its field, comes out as a new
                // Exception. No partial buffer is ever returned to the caller.
                throw new Exception(sbErrorStackTrace.ToString(), ex);
            }

            // This is reached only after every field has converted, so the caller gets the
            // complete block.
            return bConfig;
        }

        /// <summary>
        /// Packs the engine option switches into a 64-bit field. Two-state options are written 0
        /// for the first listed state and 1 for any other value. Boolean flags are written as they
        /// are.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            // Each call builds a fresh block, and nothing carries over from an earlier call.
            ByteArray bytebuffer = new ByteArray();
            BitArray B = new BitArray(64, false); 
            #region -- Motor --

            // Pistao gives 0. Every other engine type gives 1.
            if (this.Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
                B.Set(0, false);
            else
                B.Set(0, true);

            // TPS as the main map gives 0, and any other value gives 1.
            if (this.Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS)
                B.Set(1, false);
            else
                B.Set(1, true);

            // The named state gives 0 here as well, so Enabled writes 0 and any other value writes
            // 1. This bit is therefore set when the option is not Enabled.
            if (this.Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
                B.Set(2, false);
            else
                B.Set(2, true);

            // TPS as the fast map gives 0, and any other value gives 1.
            if (this.Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS)
                B.Set(3, false);
            else
                B.Set(3, true);

            // BitArray built from an int holds the value's least significant bit at index 0. Only
            // the low two bits are kept here, so higher bits of WheelSensor are dropped without an
            // error.
            BitArray bWheelSensor = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EngineFlags.WheelSensor) });
            // The field is written most significant bit first: WheelSensor 2 (binary 10) sets bit
            // 4 and clears bit 5.
            B.Set(4, bWheelSensor[1]);
            B.Set(5, bWheelSensor[0]);

            // A Subida edge gives 0 and any other edge gives 1. The cam edge in bit 10 follows the
            // same rule.
            if (this.Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
                B.Set(6, false);
            else
                B.Set(6, true);

            // Three-bit field, most significant bit first. CamSensor 5 (binary 101) puts 1, 0, 1
            // into bits 7, 8 and 9. Any bit above the third is dropped.
            BitArray bCamSensor = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EngineFlags.CamSensor) });
            B.Set(7, bCamSensor[2]);
            B.Set(8, bCamSensor[1]);
            B.Set(9, bCamSensor[0]);

            if (this.Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
                B.Set(10, false);
            else
                B.Set(10, true);

            // Booleans go in as they are: true sets the bit.
            B.Set(11, this.Ajuste.Config.EngineFlags.Ignition_Enabled);

            // Normal wasted spark gives 0, and Single coil in bit 13 also gives 0. Any other value
            // sets the bit.
            if (this.Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
                B.Set(12, false);
            else
                B.Set(12, true);

            if (this.Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single)
                B.Set(13, false);
            else
                B.Set(13, true);

            B.Set(14, this.Ajuste.Config.EngineFlags.Distributor);

            // Three-bit field in bits 15 to 17, most significant bit first.
            BitArray bIgnOutputEdge = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EngineFlags.IgnOutputEdge) });
            B.Set(15, bIgnOutputEdge[2]);
            B.Set(16, bIgnOutputEdge[1]);
            B.Set(17, bIgnOutputEdge[0]);

            // Bit 19 is cleared explicitly between RpmLoad_Enabled and BankA_Enabled.
            B.Set(18, this.Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            B.Set(19, false);
            B.Set(20, this.Ajuste.Config.EngineFlags.BankA_Enabled);

            // Bank A mode takes bits 21 to 23, most significant bit first. Bank B uses the same
            // layout in bits 25 to 27.
            BitArray bBankAMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EngineFlags.BankA_Mode) });
            B.Set(21, bBankAMode[2]);
            B.Set(22, bBankAMode[1]);
            B.Set(23, bBankAMode[0]);

            // BankB_Enabled lies between the two mode fields, so A mode, B enable and B mode fill
            // bits 21 to 27 without a gap.
            B.Set(24, this.Ajuste.Config.EngineFlags.BankB_Enabled);

            BitArray bBankBMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EngineFlags.BankB_Mode) });
            B.Set(25, bBankBMode[2]);
            B.Set(26, bBankBMode[1]);
            B.Set(27, bBankBMode[0]);

            // Convert.ToByte throws OverflowException for a value above 255 or below 0. Only bits
            // 0 and 1 of the byte reach positions 28 and 29.
            BitArray bAngleMode = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags.AngleMode) });
            B.Set(28, bAngleMode[1]);
            B.Set(29, bAngleMode[0]);

            // Bits 30 and 31 are cleared, so the start-up and first-pulse booleans start at bit
            // 32.
            B.Set(30, false);
            B.Set(31, false);
            B.Set(32, this.Ajuste.Config.EngineFlags.StartUpA);
            B.Set(33, this.Ajuste.Config.EngineFlags.StartUpB);
            B.Set(34, this.Ajuste.Config.EngineFlags.FirstPulseA);
            B.Set(35, this.Ajuste.Config.EngineFlags.FirstPulseB);

            // Two-bit field in bits 36 and 37, most significant bit first. A value of 3 sets both
            // bits, and Convert.ToByte throws outside 0..255.
            BitArray bWheelCamSensorCondMode = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            B.Set(36, bWheelCamSensorCondMode[1]);
            B.Set(37, bWheelCamSensorCondMode[0]);

            B.Set(38, this.Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            // Three-bit field in bits 39 to 41. It is separate from Config.WheelType, which is
            // written as a 16-bit value in ConfigGetBuffer.
            BitArray bWheelType = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags.WheelType) });
            B.Set(39, bWheelType[2]);
            B.Set(40, bWheelType[1]);
            B.Set(41, bWheelType[0]);

            // HardCut_Enabled in bit 42 comes just before its two-bit mode field.
            B.Set(42, this.Ajuste.Config.EngineFlags.HardCut_Enabled);
            // Two-bit field in bits 43 and 44, most significant bit first. Higher bits are
            // discarded.
            BitArray bHardCutMode = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags.HardCutMode) });
            B.Set(43, bHardCutMode[1]);
            B.Set(44, bHardCutMode[0]);
            // CutOff_Enabled in bit 45 is followed by the maximum and minimum timing enables in
            // bits 46 and 47.
            B.Set(45, this.Ajuste.Config.EngineFlags.CutOff_Enabled);

            B.Set(46, this.Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            B.Set(47, this.Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);

            // MSDCut_Enabled in bit 48 comes before its two-bit type.
            B.Set(48, this.Ajuste.Config.EngineFlags.MSDCut_Enabled);
            // Two-bit field in bits 49 and 50, most significant bit first.
            BitArray bMSDCutType = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags.MSDCutType) });
            B.Set(49, bMSDCutType[1]);
            B.Set(50, bMSDCutType[0]);

            // The trim enables take bits 51 and 52. OutputPins_EN in bit 53 is the highest
            // position set.
            B.Set(51, this.Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            B.Set(52, this.Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);

            B.Set(53, this.Ajuste.Config.EngineFlags.OutputPins_EN);
            #endregion

            // Unset positions stay false, so bits 19, 30, 31 and 54 to 63 always go out as zero.
            // The whole 64-bit array becomes the bytes that are appended.
            byte[] bytes = BitMisc.FromReverseBitArray(B);
            // The packed bytes go into a fresh ByteArray, which the caller appends to the
            // configuration buffer.
            bytebuffer.Add(bytes);
            return bytebuffer;
        }

        /// <summary>
        /// Builds the injection angle block at a fixed size of INJANGLETABLECAPACITY entries, so
        /// the fields after it keep their offsets.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray bytebuffer = new ByteArray();

            // After the loop, oLast holds the last entry in enumeration order. It stays null only
            // when the table is empty, and the padding loop below depends on that.
            InjectionAngleItem oLast = null;
            // Entries are written in the order the table's Keys enumerate, not sorted here. Each
            // entry is three 16-bit values: Saida, Bancada, and the angle in tenths.
            foreach (int nKey in this.Ajuste.Config.InjAngleTable.Table.Keys)
            {
                // Each key is looked up again in Table to get its item.
                oLast = this.Ajuste.Config.InjAngleTable.Table[nKey];
                // Saida and Bancada are written unsigned, so a negative value throws
                // OverflowException.
                bytebuffer.Add(Convert.ToUInt16(oLast.Saida));
                bytebuffer.Add(Convert.ToUInt16(oLast.Bancada));
                // Angle is stored in 0.1 degree steps: 12.5 becomes 125. Convert.ToUInt16 throws
                // for a negative angle or for one above 6553.5.
                bytebuffer.Add(Convert.ToUInt16(oLast.Angulo * 10));
            }

            // Garantir x itens
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                // The loop runs capacity minus Count times. At or above capacity that bound is
                // zero or negative, so no padding is added and every entry is still written. A
                // null oLast means the table was empty, so each padding entry is three zeros.
                if (oLast == null)
                {
                    bytebuffer.Add(Convert.ToUInt16(0));
                    bytebuffer.Add(Convert.ToUInt16(0));
                    bytebuffer.Add(Convert.ToUInt16(0));
                    continue;
                }
                // Otherwise each padding entry copies the last entry written, so a table of 3
                // entries is followed by capacity minus 3 copies of its third entry.
                bytebuffer.Add(Convert.ToUInt16(oLast.Saida));
                bytebuffer.Add(Convert.ToUInt16(oLast.Bancada));
                // Convert.ToUInt16 rounds the scaled angle half to even, so an angle of 12.25
                // gives 122.5 and is written as 122.
                bytebuffer.Add(Convert.ToUInt16(oLast.Angulo * 10));
            }

            // The result holds the written entries followed by any padding, with three 16-bit
            // values per entry.
            return bytebuffer;
        }
    }
}
