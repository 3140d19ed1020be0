/*
 * Serializes the whole engine configuration held in Ajuste.Config into one ByteArray for
 * Converter_150. ConfigGetBuffer walks the configuration in a fixed order. Each scalar goes in as
 * an Int16, UInt16 or Byte, each array goes in element by element, and each group of flags or
 * tables goes in through its own _GetBuffer helper, so a field is identified only by its position
 * in the buffer. Decimal settings become integers by dividing by a resolution of 0.1, 0.01 or
 * 0.001 before conversion, while the two fuel-flow totals are multiplied by a factor chosen from
 * flag values. The method only reads the configuration and builds a new buffer on every call.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_150 : IConverter
    {
        /// <summary>
        /// Returns the configuration image by appending every field to one local buffer in
        /// sequence. A failing conversion throws out of the method, so a caller gets either the
        /// complete buffer or an exception, never a shortened buffer. Inserting, removing or
        /// reordering a single Add call moves every later field to a different offset, so the order
        /// of these calls is the layout.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // A new buffer is created on each call and returned as it is; nothing is cached on the
            // converter, so each call reflects the configuration at the moment it runs.
            ByteArray Buffer = new ByteArray();

            // Grouped settings such as flags and angle tables are produced by their own _GetBuffer
            // helpers and appended whole at this position. Their length is whatever those helpers
            // return, and it shifts everything after them.
            Buffer.Add(EngineFlags_GetBuffer());
            Buffer.Add(InjAngleTable_GetBuffer());
            // Scaled fields follow one rule: the value is divided by its resolution and rounded to
            // an Int16. A RotaryTimeSplit of 1.25 becomes 125. At this resolution the
            // representable range is -327.68 to 327.67, and anything beyond makes Convert.ToInt16
            // throw OverflowException.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
            // Fields with no divisor are converted directly. Whatever numeric type the property
            // has, Convert.ToInt16 rounds a fractional value to the nearest integer and throws
            // OverflowException outside -32768 to 32767.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            Buffer.Add(IgnAngleTable_GetBuffer());
            Buffer.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));

            // WheelType and WheelTeeth use the unsigned conversion, so Add resolves to its UInt16
            // overload here. That conversion accepts 0 to 65535 and throws on a negative value.
            Buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            Buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // Rounding matters on the tenths scale: 0.3 / 0.1 evaluates to 2.9999999999999996 in
            // double arithmetic, which Convert.ToInt16 rounds to 3, whereas a plain cast would
            // truncate it to 2. Midpoints round to the even integer, so an exact quotient of 2.5
            // becomes 2.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
            // On the thousandths scale, 0.015 is written as 15 after rounding, and the usable
            // range shrinks to -32.768 through 32.767.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
            Buffer.Add(WheelGapTable_GetBuffer());
            Buffer.Add(EditionModeFlags_GetBuffer());

            // MaxPress shares the thousandths scale, so 2.5 is sent as 2500, and a value of 33
            // throws instead of being clipped.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));

            Buffer.Add(LaunchControlFlags_GetBuffer());
            Buffer.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));

            // Arrays are written as one Int16 per element with no length prefix, so the number of
            // elements in FiringOrder decides how many values follow. An empty array writes
            // nothing, and any change in its length moves every later field.
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                Buffer.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));

            Buffer.Add(ThrottleEtcFlags_GetBuffer());
            // In the throttle group only ETC_MaxTpsOpen is scaled. The gains, the code and the
            // min/max calibration limits that follow are written as whole numbers.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            // Unscaled gains lose any fraction: if ETC_1_KP held 2.6 it would be sent as 3. The
            // lambda gains further down keep one decimal through their 0.1 divisor.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));

            Buffer.Add(IdleFlags_GetBuffer());
            // MaxStep, PWM frequency and reaction level go out raw, while the two idle ignition
            // limits are tenths, so an IdleIgnMax of 12.5 becomes 125.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));

            // Injector dead times use thousandths: 0.85 is sent as 850, and anything from 32.768
            // upward cannot be converted.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));

            Buffer.Add(AuxOutFlags_GetBuffer());

            Buffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));

            // These four settings go through the Byte overload of Add rather than the Int16 one.
            // Convert.ToByte limits each to 0 through 255 and throws on a negative value or
            // anything larger.
            Buffer.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            Buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            Buffer.Add(Convert.ToByte(Ajuste.Config.CamBias));
            Buffer.Add(Convert.ToByte(Ajuste.Config.CamPeak));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));

            Buffer.Add(AlertasFlags_GetBuffer());

            // The idle reference positions and load position/advance compensations are tenths,
            // while the PID terms, approach rate, dead band and RPM limits are raw integers. Units
            // vary per field, so check the divisor before changing one.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));

            // The wheel flags are followed by front, rear and drive-shaft geometry. Tooth counts
            // and widths are raw; heights, rims and slick heights are tenths.
            Buffer.Add(WheelFlags_GetBuffer());
            Buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth)); 
            Buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));

            // Ratios use hundredths: a DriveShaftRatio of 3.73 becomes 373.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));

            // GearRPMDrop contributes exactly its current length in values. The gear arrays are
            // not trimmed to GearQtde, which is written later as a separate field.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                Buffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));

            // Each gear ratio is scaled on its own, so 1.5 becomes 150, and a ratio of 327.68 or
            // more throws.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                Buffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));

            // The gear ramp block comes from its own helper and lands between the ignition timing
            // limits and the three-step settings.
            Buffer.Add(GearRamps_GetBuffer());

            Buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));

            // Gear ANALOG 
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                Buffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));
            // END

            Buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            // WheelPeakLo and CamPeakLo are single bytes like WheelPeak and CamPeak, but they are
            // written much later, after the gear analog levels. Moving them next to their
            // counterparts would shift the layout.
            Buffer.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));

            // Shift Light
            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                Buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));

            // The first-gear alert time is in hundredths and closes the shift-alert group that
            // begins with the per-gear RPM array.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
            // END 

            Buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));

            // The lambda closed-loop temperature and gains are tenths, so a KP of 1.5 is sent as
            // 15, while the cut target below uses thousandths.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));

            // Total injector flow is not divided by a resolution; it is multiplied by 1, 10 or 100
            // according to the decimal count set per bank. Both factors start at 1, so any count
            // other than 1 or 2 sends the flow as a whole number.
            Double InjBankAFuelDecMultiplier = 1;
            Double InjBankBFuelDecMultiplier = 1;

            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
            {
                // A bank A count of 2 selects 100: a total flow of 12.34 is sent as 1234, which
                // caps that bank at 327.67 before the conversion overflows.
                InjBankAFuelDecMultiplier = 100;
            }
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
            {
                // A count of 1 selects 10, so 123.4 becomes 1234 and the bank can reach 3276.7.
                InjBankAFuelDecMultiplier = 10;
            }

            // Bank B reads its own decimal count, so the two banks can use different factors
            // within the same buffer.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
            {
                InjBankBFuelDecMultiplier = 100;
            }
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
            {
                InjBankBFuelDecMultiplier = 10;
            }
            // The product goes through the same rounding and Int16 range check as the divided
            // fields; with a factor of 1 any fraction is rounded away.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * InjBankAFuelDecMultiplier));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * InjBankBFuelDecMultiplier));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.FuelType));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));

            // The per-gear shift RPMs follow the single ShiftAlertRPM value, again one Int16 per
            // array element.
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                Buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));

            // TwoStepSensor uses the unsigned conversion and TwoStepSensorValue the signed one, so
            // of the two only the sensor selector rejects negative numbers.
            Buffer.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));

            Buffer.Add(ProNitroFlags_GetBuffer());

            Buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));
            // All injection stage delays are written first, then all ignition stage delays, each
            // in hundredths; the two arrays are not interleaved per stage.
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                Buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));
            for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                Buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));

            Buffer.Add(AuxOutFlags2_GetBuffer());

            // Time-based output times and pulses are hundredths. The RPM, drive-shaft and speed
            // thresholds are raw, and TPS is tenths.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));

            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                Buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));

            // The wheelie heights, yaw rates and retard are tenths, while the retard ramp and cut
            // duration are hundredths.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));

            Buffer.Add(InjLambdaSensorsFlags_GetBuffer());
            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));

            // Wastegate targets, pressures and gains use thousandths, so each is limited to
            // 32.767. The output frequency is raw and the TPS limits are tenths.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));

            Buffer.Add(WstgtFlags_GetBuffer());

            Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));
            // The three gear-control arrays are written one after another rather than per gear:
            // all durations, then all ignition values in tenths, then all cut levels.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                Buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                Buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                Buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));

            Buffer.Add(AuxOutFlags3_GetBuffer());

            Buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));

            // Stage enables are packed into a 16-bit BitArray that starts all false, and element i
            // sets bit i. More than 16 elements makes BitArray.Set throw
            // ArgumentOutOfRangeException; fewer leaves the remaining bits clear.
            BitArray ProNitro_En = new BitArray(16, false);
            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                ProNitro_En.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);
            Byte[] ProNitro_EnArray = new Byte[2];
            // CopyTo puts bit 0 in the low bit of the first byte and bits 8 to 15 in the second
            // byte. With stages 0 and 9 enabled, the array holds 0x01 then 0x02.
            ProNitro_En.CopyTo(ProNitro_EnArray, 0);
            // Reversing puts the byte holding bits 8 to 15 first, so the example is appended as
            // 0x02, 0x01: the 16-bit value 0x0201 written high byte first.
            Buffer.Add(ProNitro_EnArray.Reverse().ToArray());

            Buffer.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                Buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));

            // Adjust-changer enables use the same packing as the stage enables: 16 bits, element i
            // to bit i, high byte first after the reverse, and more than 16 elements throws.
            BitArray Adjust_Changer_Enable = new BitArray(16, false);
            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                Adjust_Changer_Enable.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);
            Byte[] Adjust_Changer_EnArray = new Byte[2];
            Adjust_Changer_Enable.CopyTo(Adjust_Changer_EnArray, 0);
            Buffer.Add(Adjust_Changer_EnArray.Reverse().ToArray());

            // GearChangeOut_PowerRed
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                Buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[i]));
            // The power-reduction ignition values are tenths and sit between the duration and cut
            // arrays, again as three consecutive arrays rather than per gear.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                Buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                Buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[i]));
            // END GearChangeOut_PowerRed


            for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                Buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[i]));


            // The pit-limit speed and cut go out raw and the ETC limit in tenths.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));
            // The filter Q factor uses hundredths: 0.71 / 0.01 evaluates just below 71 and rounds
            // to 71.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));



            Buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));

            Buffer.Add(AuxOutFlags4_GetBuffer());

            Buffer.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));

            Buffer.Add(TractionCtrlFlags_GetBuffer());

            Buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));

            // This loop is bounded by the Config constant TRACTIONCTRL_ANALOG_LEVELS_LENGTH rather
            // than by the array's Length, so exactly that many values are written. A shorter array
            // throws IndexOutOfRangeException, and extra elements are ignored.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
                Buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));

            // The same helper serializes each of the eight generic outputs. Their blocks are
            // appended back to back in order 1 to 8, with nothing between them.
            Buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            Buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            Buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            Buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            Buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            Buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            Buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            Buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));

            Buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));

            // Traction-control PID terms are thousandths, so a gain of 0.25 is sent as 250; the
            // loop time after them is raw.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));

            // The last lock, retard and limit fields close the layout. ThreeStep_LockTime and
            // TwoStep_Ret_Limit are tenths, and the rest are raw.
            Buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range));
            Buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1));

            // No length or checksum is added here; the caller gets exactly the fields appended
            // above, in order.
            return Buffer;
        }
    }
}
