/*
 * Builds this converter's configuration block. It reads each setting of Ajuste.Config and adds it
 * to a ByteArray in one fixed order. Decimal settings become fixed-point integers: each is divided
 * by its resolution (0.1, 0.01 or 0.001) and converted with Convert.ToInt16, which rounds to the
 * nearest integer. Counts and RPM values go in unscaled. Flag groups and tables come from the
 * *_GetBuffer helpers of this partial class and are spliced in at their positions. Arrays are
 * written element by element with no length prefix, so the layout depends both on the order of the
 * calls and on the array lengths.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_135 : IConverter
    {
        /// <summary>
        /// Returns the serialized configuration. The position of each field comes only from the
        /// order of the Add calls. Inserting, removing or reordering a line moves every field after
        /// it, and any reader of this block must follow the same sequence. Ranges are not checked
        /// first: a value outside the target integer type makes its conversion throw.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Any failed conversion ends the method with the exception passed on to the caller, so
            // a half-built buffer is never returned.
            try
            {
                // Engine flags come first, then the injection angle table; their contents and
                // sizes are decided inside the helpers, not here.
                buffer.Add(EngineFlags_GetBuffer());
                buffer.Add(InjAngleTable_GetBuffer());
                // Dividing by the resolution gives a fixed-point count: a RotaryTimeSplit of 1.25
                // becomes 125. Convert.ToInt16 rounds rather than truncates, so floating-point
                // error such as 0.3 / 0.1 = 2.9999999999999996 still yields 3. Exact halves round
                // to the even neighbour.
                buffer.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
                // Unscaled values must already be whole numbers within -32768 to 32767; outside
                // that range Convert.ToInt16 throws OverflowException.
                buffer.Add(Convert.ToInt16((Ajuste.Config.HardCutRPM)));
                buffer.Add(IgnAngleTable_GetBuffer());
                buffer.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
                // WheelType and WheelTeeth use the unsigned 16-bit conversion, so 0 to 65535 is
                // accepted and a negative value throws.
                buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
                buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
                buffer.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
                // Tenth resolution: an AdditionalToothAngle of 6.5 is sent as 65, and anything
                // from 3276.75 upward overflows.
                buffer.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
                // Thousandth resolution leaves little headroom: the largest GapThreshold that fits
                // is 32.767, so 40.0 would throw.
                buffer.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
                buffer.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
                buffer.Add(WheelGapTable_GetBuffer());
                buffer.Add(EditionModeFlags_GetBuffer());
                // MaxPress also uses 0.001 steps, so 3.5 becomes 3500, while the RPM limits that
                // follow go in raw.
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

                // One Int16 per firing-order entry with no count in front. The array length alone
                // decides how many slots are written and where the throttle flags land.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));

                buffer.Add(ThrottleEtcFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
                // Throttle PID gains are not scaled, so a fractional gain is rounded to the
                // nearest integer: 2.6 is sent as 3.
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));

                // ETC_Code sits between the first and second gain sets; moving it would swap its
                // slot with the second KP.
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));

                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));

                // The Borb1 and Borb2 limits, and then the pedal limits, are raw integers, written
                // as A max, A min, B max, B min.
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

                // The idle block starts with its flags; reaction and frequency settings are raw,
                // while the ignition limits are in tenths.
                buffer.Add(IdleFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));

                // These fast-injection values and the start-up values below all use 0.1 steps,
                // e.g. 12.5 becomes 125.
                buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));

                buffer.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));

                // Dead times use 0.001 resolution: 1.234 becomes 1234, and the ceiling is 32.767.
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));

                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
                // The auxiliary output flags are placed between the gear change RPM and the first
                // set of temperature values.
                buffer.Add(AuxOutFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
                buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));

                // These four go in as single bytes: Convert.ToByte accepts 0 to 255 after rounding
                // and throws on anything else, including negatives.
                buffer.Add(Convert.ToByte(Ajuste.Config.WheelBias));
                buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
                buffer.Add(Convert.ToByte(Ajuste.Config.CamBias));
                buffer.Add(Convert.ToByte(Ajuste.Config.CamPeak));

                buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));

                // Scaling is mixed within this group: the TPS threshold and enrichment use tenths,
                // while both RPM bounds and the delay are raw.
                buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
                buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
                buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));

                // The two VTEC RPM bounds are raw; the boost TPS values use tenths and the PWM
                // value is sent as is.
                buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
                buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));

                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
                buffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
                // Only the delay in this run is scaled: 1.5 becomes 15. The surrounding RPM fields
                // are raw.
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
                // The alert flags are placed between the boost button value and the idle position
                // reference.
                buffer.Add(AlertasFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));

                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));

                // The idle PID gains, like the throttle gains, are rounded to whole numbers rather
                // than scaled.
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

                // The wheel flags precede the front and rear wheel dimensions. Teeth counts and
                // widths are raw; heights, rims and slick heights are in tenths.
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

                // DriveShaftRatio uses hundredths: 3.73 becomes 373, and values of 327.68 or more
                // overflow.
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));

                // Each GearRPMDrop entry is an unscaled Int16. The loop count comes from the
                // array's Length, not from GearQtde, which is only written as a value further
                // down.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));

                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));

                // Gear speed ratios are in hundredths, e.g. 1.85 becomes 185, one slot per array
                // element.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));

                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));

                // Gear ramp data from its helper follows the ignition timing limits.
                buffer.Add(GearRamps_GetBuffer());

                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearQtde));

                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));

                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));

                // Analog gear levels are in hundredths; their count, like every array here, shifts
                // all later fields.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));

                // The low peak values are single bytes, like WheelPeak and CamPeak earlier, so
                // they share the 0 to 255 limit.
                buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
                buffer.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));

                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));

                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));

                // The closed-loop temperature and gains are in tenths, but the cut target uses
                // thousandths, e.g. 0.85 becomes 850.
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));

                // Both multipliers start at 1, so any decimal-count setting other than 1 or 2,
                // including 0, sends the flow as a whole number.
                double valuePower = 1;
                double valuePower2 = 1;

                // A count of 2 keeps two decimals (×100) and 1 keeps one (×10). Example: a flow of
                // 86.25 is sent as 8625 with 2; with 1 it is 862.5, which rounds to even as 862;
                // with 0 it is 86.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                    valuePower = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                    valuePower = 10;

                // Bank B picks its multiplier from its own setting, so the two banks may carry
                // different precision.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                    valuePower2 = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                    valuePower2 = 10;

                // These fields multiply instead of dividing, so a large flow overflows quickly:
                // 400.00 × 100 = 40000 exceeds 32767 and throws.
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * valuePower));
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * valuePower2));
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
                buffer.Add(Convert.ToInt16(Ajuste.Config.FuelType));

                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));

                // One raw RPM per gear, following the single ShiftAlertRPM value.
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));

                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));

                // TwoStepSensor uses the unsigned conversion, while the value written right after
                // it is signed.
                buffer.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));

                buffer.Add(ProNitroFlags_GetBuffer());

                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));

                // The stage delays are in hundredths. All injection delays come before all
                // ignition delays, each written for its full Length.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));

                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));

                buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));
                // The second auxiliary flag group is inserted here, well after its decimal-count
                // settings were read to scale the bank flows.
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

                // Return delays are written one per element in hundredths, directly before the cam
                // sync position.
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));

                buffer.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));
                // Heights, yaw rates and retard are in tenths; ramps and durations are in
                // hundredths.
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
                // Cut levels and the limiter ranges below are raw integers.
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

                // The injector and lambda sensor flags open the power-reduction block; its delay
                // and duration use hundredths and its timing uses tenths.
                buffer.Add(InjLambdaSensorsFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
                // The Wstgt targets and pressures use 0.001 steps, limiting them to 32.767; the
                // TPS limits use 0.1 and the off delay 0.01.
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
                // These gains are scaled by 0.001, unlike the unscaled throttle and idle PID
                // gains, so 0.25 becomes 250.
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
                // The Wstgt flags sit between the bottle pressure and the two maximum MAP
                // pressures.
                buffer.Add(WstgtFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));

                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));

                // Three per-gear arrays follow in order: durations raw, ignition values in tenths
                // and levels raw.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));

                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));

                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                    buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));

                buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
                // Forces use thousandths; the lock time before them uses hundredths.
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));

                // The third auxiliary flag group precedes the launch delay and the pulse settings.
                buffer.Add(AuxOutFlags3_GetBuffer());
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay));
                buffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));

                // The two alert values close the block in tenths. Fields appended after them would
                // leave every earlier position unchanged.
                buffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
                buffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // This is reached only when every conversion has succeeded, so the buffer holds the
            // full sequence.
            return buffer;
        }
    }
}
