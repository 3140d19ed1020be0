/*
 * Packs the engine configuration held in Ajuste.Config into one ByteArray by appending values in a
 * fixed sequence. Most scalar fields become fixed-point integers: each is divided by its
 * resolution (0.1, 0.01 or 0.001) and converted with Convert.ToInt16. A few fields go out as
 * unsigned 16-bit values or single bytes. Groups of flags and tables come from helper calls such
 * as EngineFlags_GetBuffer, arrays are written one element at a time, and two boolean arrays are
 * packed into 16-bit masks. No value carries a tag or name, so the position of each Add call is
 * all that identifies it.
 */
using System;
using System.Linq;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_148 : IConverter
    {
        /// <summary>
        /// Builds and returns a new buffer and reads Ajuste.Config directly. There is no try/catch,
        /// so an OverflowException, IndexOutOfRangeException or ArgumentOutOfRangeException from
        /// any step ends the method without returning a partially filled buffer.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // A fresh ByteArray on every call, so repeated calls never carry content over from an
            // earlier build.
            ByteArray buffer = new ByteArray();
            // Helper blocks are interleaved with scalar fields rather than grouped together.
            // Adding, removing or moving any Add call, a helper block included, shifts the
            // position of every value written after it.
            buffer.Add(EngineFlags_GetBuffer());
            buffer.Add(InjAngleTable_GetBuffer());
            // The divide-then-convert idiom used throughout: RotaryTimeSplit 1.25 / 0.01 gives
            // about 125, and Convert.ToInt16 rounds to the nearest integer (midpoints to even)
            // instead of truncating. That rounding absorbs the tiny binary error of dividing by
            // 0.01. With hundredths, only values from -327.68 to 327.67 fit; anything outside
            // throws OverflowException.
            buffer.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
            // Fields without a divisor are sent in whole units. Convert.ToInt16 still rounds a
            // fractional value and throws for anything above 32767 or below -32768.
            buffer.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            buffer.Add(IgnAngleTable_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            // Convert.ToUInt16 accepts 0 to 65535, so a negative WheelType or WheelTeeth throws
            // OverflowException instead of wrapping around.
            buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // Tenths resolution: an AdditionalToothAngle of 6.5 is sent as 65. The representable
            // range at this scale is -3276.8 to 3276.7.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
            // Thousandths resolution: a GapThreshold of 1.5 becomes 1500. The largest value that
            // fits is 32.767; for example, 40.0 would need 40000 and throws.
            buffer.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
            buffer.Add(WheelGapTable_GetBuffer());
            buffer.Add(EditionModeFlags_GetBuffer());
            // MaxPress also uses thousandths, so it is limited to ±32.767 in its own units, unlike
            // the RPM limits after it, which are sent whole.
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
            // Writes one Int16 per FiringOrder element, so the total buffer length and every later
            // position depend on the array's current length. A null array throws
            // NullReferenceException at .Length.
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));
            buffer.Add(ThrottleEtcFlags_GetBuffer());
            // ETC_MaxTpsOpen uses tenths, but the ETC PID gains that follow are sent unscaled. The
            // Wstgt and TractionCtrl gains further down use thousandths, so check each field's own
            // divisor before changing one.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
            // The Borb and Pedal max/min values go out as plain whole numbers with no scaling.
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
            // Injector dead times use thousandths: 0.85 becomes 850, with at most 32.767
            // representable.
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
            // Convert.ToByte limits WheelBias, WheelPeak, CamBias and CamPeak to 0 to 255, and
            // these four are added as bytes rather than Int16. Anything outside that range throws
            // OverflowException.
            buffer.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            buffer.Add(Convert.ToByte(Ajuste.Config.CamBias));
            buffer.Add(Convert.ToByte(Ajuste.Config.CamPeak));
            // The cylinder trim MAP points use thousandths, like the other pressure-like fields
            // such as MaxPress and MapOutputHi.
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));
            buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            // Boost and Nitro TPS points use tenths (55.5 becomes 555), while their PWM values
            // right after are whole numbers.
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
            // The WheelFlags block comes first, then front and rear wheel geometry. Teeth counts
            // and widths are whole numbers; heights, rims and slick heights are tenths.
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
            // DriveShaftRatio uses hundredths: a ratio of 3.73 is sent as 373.
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));
            // GearRPMDrop is unscaled and written element by element. As with FiringOrder, its
            // length changes the position of everything after it.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));
            // Each GearSpeedRatio entry is scaled separately to hundredths, so a ratio of 2.85
            // becomes 285.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
            // The GearRamps block sits between the ignition timing limits and the three-step
            // settings; its size moves every later value.
            buffer.Add(GearRamps_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));
            // GearAnalogLevels entries use hundredths, so each must lie within ±327.67.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));
            // WheelPeakLo and CamPeakLo are single bytes like WheelPeak and CamPeak above, and
            // also throw outside 0 to 255.
            buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            buffer.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));
            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            // The lambda cut target uses thousandths: 0.85 becomes 850. The closed-loop gains just
            // above use tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));
            // The bank multipliers default to 1, so when a bank's DecQtty is neither 1 nor 2 its
            // total flow is sent in whole units.
            double a = 1;
            double b = 1;
            // A DecQtty of 2 means two decimals kept (×100) and 1 means one decimal (×10). For
            // example, a bank A flow of 123.45 with DecQtty 2 is sent as about 12345, and 123.4
            // with DecQtty 1 as 1234. With ×100, any flow above 327.67 overflows Int16 and throws.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) a = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) a = 10;

            // Bank B picks its multiplier from its own flag, independently of bank A, so the two
            // banks can be sent at different resolutions.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) b = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) b = 10;

            // These fields are multiplied rather than divided, which is the same fixed-point
            // scaling written the other way round. The result is then rounded by Convert.ToInt16.
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * a));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * b));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelType));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));
            // ShiftAlertRpmGear is written after the single ShiftAlertRPM value, one unscaled
            // entry per gear.
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
            // TwoStepSensor goes out unsigned like WheelType, so a negative value throws.
            // TwoStepSensorValue after it is signed.
            buffer.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));
            buffer.Add(ProNitroFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));
            // The injection and ignition stage delays are two separate loops at hundredths (0.25
            // becomes 25). All injection delays come before all ignition delays, and each array's
            // length sets how many entries appear.
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));
            for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));
            buffer.Add(AuxOutFlags2_GetBuffer());
            // Time-type fields from here onward mostly use hundredths: a 1.5 timeout becomes 150.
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
            // ProNitroReturnDelay is another length-dependent run of hundredths values.
            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            // Ramp and duration times use hundredths, while the height, yaw-rate and retard values
            // beside them use tenths.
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
            // TwoStepLockTime is in tenths, while the lock RPM and cut level and range after it
            // are whole numbers.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));
            buffer.Add(InjLambdaSensorsFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
            // Wastegate targets, pressures and gains use thousandths, so each must stay within
            // ±32.767 or Convert.ToInt16 throws.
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
            // The WstgtFlags block comes between the wastegate gains and the maximum MAP pressure
            // settings.
            buffer.Add(WstgtFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));
            // The three GearCtrl arrays are written as whole runs rather than interleaved per
            // gear: every cut duration, then every ignition value in tenths, then every cut level.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));
            buffer.Add(AuxOutFlags3_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));
            // A 16-bit BitArray starts with all bits false, so the mask is always two bytes and
            // any stage beyond the array's length stays 0. Set throws ArgumentOutOfRangeException
            // for an index of 16 or more, so ProNitro_Stages_EN can hold at most 16 flags.
            var bitArray = new System.Collections.BitArray(16, false);
            // Element i of ProNitro_Stages_EN sets bit i.
            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++) bitArray.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);
            var buff = new byte[2];
            // CopyTo puts bit i into byte i/8 at bit position i%8, least significant bit first.
            // With stages 0 and 9 enabled, buff becomes {0x01, 0x02}.
            bitArray.CopyTo(buff, 0);
            // Reverse swaps the two bytes so the high-order byte comes first: {0x01, 0x02} becomes
            // {0x02, 0x01}, the mask 0x0201 in big-endian order. ToArray turns the LINQ sequence
            // back into a byte[] for Add.
            buffer.Add(buff.Reverse().ToArray());
            // Accelerometer_Gain uses hundredths, and the following MAP and wastegate targets use
            // thousandths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));
            // One fast-wastegate target per gear, each in thousandths, so the array length again
            // sets the number of entries.
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));
            // Adjust_Changer_EN is packed the same way with its own BitArray and byte pair, so it
            // is also capped at 16 flags and sent high byte first.
            var bitArray2 = new System.Collections.BitArray(16, false);
            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++) bitArray2.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);
            var buff2 = new byte[2];
            bitArray2.CopyTo(buff2, 0);
            buffer.Add(buff2.Reverse().ToArray());
            // The power-reduction arrays follow the GearCtrl pattern: all durations, then all
            // ignition values in tenths, then all cut levels, then the GearDetect delays. Each is
            // a run whose length depends on its array.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[i]));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[i]));
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));
            // Map_DigFilter_QFactor uses hundredths (0.71 becomes 71), while the filter cutoff
            // before it is sent whole.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));
            // The AuxOutFlags4 block is followed by the lambda fast-protection time and the
            // wheel-lock speed in hundredths.
            buffer.Add(AuxOutFlags4_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));
            // The TractionCtrl flags block opens the traction-control settings. Slip and lock
            // times use tenths; RPM and speed limits are whole numbers.
            buffer.Add(TractionCtrlFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));
            // Unlike the other loops, this one runs a fixed count given by
            // Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH. Extra entries in a longer array are not
            // written, and a shorter array throws IndexOutOfRangeException. Levels are in
            // thousandths.
            for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));
            // Eight generic outputs go through the same helper in order 1 to 8, so swapping two
            // calls swaps their places in the buffer.
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));
            // The ETC idle start positions for cold and hot use tenths, like IdlePositionReference
            // and IdlePositionReferenceHot.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));
            // The traction-control PID gains for cut, retard and ETC use thousandths: 1.234
            // becomes 1234, with 32.767 the largest that fits.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001));
            // TractionCtrl_PID_Loop_Time is the last value appended and is sent in whole units.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));
            // The returned buffer holds every value in the order appended above.
            return buffer;
        }
    }
}
