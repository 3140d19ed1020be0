/*
 * Serializes the configuration held in Ajuste.Config into one flat ByteArray by appending values
 * in a fixed sequence. No tags or lengths are written, so a value's position in the buffer is the
 * only thing that identifies it. Most scalars are turned into integers by dividing by a resolution
 * step (0.1, 0.01 or 0.001) and converting with Convert.ToInt16; a few fields go out as bytes or
 * UInt16, and grouped settings come from the class's other *_GetBuffer helpers, which are spliced
 * in at fixed points. Arrays add one entry per element, so their lengths change the buffer size
 * and the offsets of everything after them. A conversion that overflows throws, and then no buffer
 * is returned.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_163 : IConverter
    {
        /// <summary>
        /// Builds a new buffer on every call; nothing is cached. The method itself only reads
        /// Ajuste.Config. Because nothing in the output marks where one field ends, inserting,
        /// removing or reordering any Add call shifts every later field. Any change here has to be
        /// matched wherever this layout is read back.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // A new, empty builder. Every Add below appends to its end, so the order of the
            // statements is the order of the bytes.
            ByteArray buffer = new ByteArray();
            // Flag groups are packed by helpers in this class and inserted as ready-made chunks.
            // Where each chunk sits in the sequence is part of the layout, just like the scalar
            // fields.
            buffer.Add(EngineFlags_GetBuffer());
            buffer.Add(InjAngleTable_GetBuffer());
            // Dividing by 0.01 expresses the value in hundredths, so 1.25 becomes 125.
            // Convert.ToInt16 rounds to the nearest integer, with halves going to the even
            // neighbour. That absorbs floating noise: 0.3 / 0.1 gives 2.9999999999999996, which
            // still becomes 3, while a plain cast would truncate it to 2. Values above 327.67 or
            // below -327.68 overflow Int16 and throw OverflowException.
            buffer.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
            // No divisor, so the value goes out as a whole number. If it holds a fraction it is
            // rounded, and anything outside -32768..32767 throws.
            buffer.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            buffer.Add(IgnAngleTable_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            // UInt16 allows 0..65535 instead of the signed range. A negative value throws
            // OverflowException rather than wrapping around.
            buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // Dividing by 0.1 gives tenths, so 12.5 becomes 125. The largest value that fits is
            // 3276.7.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
            // Dividing by 0.001 gives thousandths, so 0.75 becomes 750. This scale leaves the
            // least headroom: anything beyond ±32.767 overflows.
            buffer.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
            // The wheel gap table is inserted between the single wheel values and the edition mode
            // flags; its size is set by its helper, not by this method.
            buffer.Add(WheelGapTable_GetBuffer());
            buffer.Add(EditionModeFlags_GetBuffer());
            // The d suffix changes nothing; 0.001d is the same double as the 0.001 used elsewhere,
            // so this is also a thousandths field.
            buffer.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001d));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));
            buffer.Add(LaunchControlFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            buffer.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));
            // The number of entries comes from the array's length, not from NoCilindros. A
            // four-element array always adds four Int16 values whatever the cylinder count is, and
            // an empty array adds nothing, which moves every later field forward.
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));
            buffer.Add(ThrottleEtcFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            // These throttle PID gains are sent unscaled. The lambda loop gains further down are
            // in tenths, and the wastegate and traction gains are in thousandths, so one gain's
            // scale can't be carried over to another.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
            // Eight endpoint values follow, sent raw. Each pair is written Max then Min, and the
            // order of the pairs is fixed by these statements.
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
            // The idle flag block opens the idle settings; the values after it are mixed, some in
            // tenths and some raw.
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
            // Dead times go in thousandths, so 1.2 becomes 1200. Both banks share the ±32.767
            // limit.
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
            // Convert.ToByte writes a single byte and accepts only 0..255; anything else throws
            // OverflowException. These four one-byte fields together take four bytes, unlike the
            // Int16 fields around them.
            buffer.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            buffer.Add(Convert.ToByte(Ajuste.Config.CamBias));
            buffer.Add(Convert.ToByte(Ajuste.Config.CamPeak));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));
            // Tenths. The two RPM bounds after it are raw, so the limits for one feature can use
            // different scales.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));
            buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
            // This delay is in tenths, unlike most delays later on, which are in hundredths.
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
            // Wheel flags open the wheel and drive-shaft geometry. Tooth counts and widths are
            // raw, while heights and rims are in tenths.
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
            // Hundredths, so a ratio of 3.55 becomes 355. Ratios above 327.67 throw.
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));
            // One raw Int16 per element. The number of entries depends on the array's length, not
            // on GearQtde, which is written separately later.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));
            // Each ratio goes in hundredths, so 2.85 becomes 285. As in every array loop, the
            // element count sets how many Int16 values appear here.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
            // The gear ramp block sits between the timing limits and the three-step settings; its
            // size is decided by its helper.
            buffer.Add(GearRamps_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));
            // Hundredths per element.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));
            // Two more one-byte fields. They are kept apart from the four byte fields earlier, so
            // each byte field is found by its position.
            buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            buffer.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));
            // This array (raw RPM per element) is a different array from ShiftAlertRpmGear, which
            // is written further down with its own length.
            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001));
            // Multipliers for the total-flow values. They start at 1, so any decimal-quantity
            // setting other than 1 or 2 sends the flow as a whole number.
            double divA = 1;
            double divB = 1;
            // Maps each bank's decimal quantity to a multiplier: 2 gives 100, 1 gives 10, and any
            // other value keeps 1. These flags are also serialized later with AuxOutFlags2, so the
            // count the flow was scaled with travels in the same buffer.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) divA = 100; else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) divA = 10;
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) divB = 100; else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) divB = 10;
            // The flow is multiplied, not divided. 12.34 with quantity 2 becomes 1234, with
            // quantity 1 becomes 123 (123.4 rounded), and with quantity 0 becomes 12. A large flow
            // with two decimals, such as 400.00 giving 40000, exceeds Int16 and throws.
            buffer.Add(Convert.ToInt16((Ajuste.Config.InjBankA_TotalFlow * divA)));
            buffer.Add(Convert.ToInt16((Ajuste.Config.InjBankB_TotalFlow * divB)));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelType));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));
            // Raw RPM, one entry per element of its own array. Its length can differ from the
            // earlier shift-alert array.
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
            // UInt16 like the earlier wheel type fields; a negative value throws instead of being
            // written.
            buffer.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));
            buffer.Add(ProNitroFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));
            // The stage delay arrays for injection and ignition go out one after the other, each
            // in hundredths. Their lengths are independent of each other and of ProNitro_Stages.
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));
            for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));
            // This block carries the decimal-quantity settings that picked the flow multipliers
            // above.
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
            // Hundredths per element.
            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));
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
            // The cut level and its range go out raw; the neighbouring start delays are in
            // hundredths.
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
            // The lambda sensor flag block is spliced in here; the power-reduction timings after
            // it are in hundredths and the timing value in tenths.
            buffer.Add(InjLambdaSensorsFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
            // Wastegate pressure targets are in thousandths, so the largest value that can be sent
            // is 32.767. The TPS limits among them are in tenths.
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
            // The wastegate gains use thousandths, so a gain of 1.5 becomes 1500.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
            buffer.Add(WstgtFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));
            // Each of these three arrays is written whole before the next starts, not interleaved
            // entry by entry. Durations are raw, ignition values are in tenths and cut levels are
            // raw.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));
            buffer.Add(AuxOutFlags3_GetBuffer());
            // Thousandths, unlike the two-step delays elsewhere, which use tenths or hundredths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));
            // Packs up to 16 enable booleans into one 16-bit field. All bits start false, so
            // entries the array doesn't supply are sent as off.
            BitArray misc_1E0 = new BitArray(16, false);
            // Element i sets bit i. An array longer than 16 makes Set throw
            // ArgumentOutOfRangeException.
            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++) misc_1E0.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);
            byte[] misc_1E0_b = new byte[2];
            // CopyTo places bit i in byte i / 8 at bit position i % 8. Bits 0–7 land in the first
            // byte and bits 8–15 in the second.
            misc_1E0.CopyTo(misc_1E0_b, 0);
            // Reversing puts the byte with bits 8–15 first. With only element 0 set, CopyTo gives
            // 0x01, 0x00, and what is appended is 0x00, 0x01.
            buffer.Add(misc_1E0_b.Reverse().ToArray());
            buffer.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));
            buffer.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));
            // Same 16-bit packing as the stage enables: missing entries become false, more than 16
            // throws, and the high byte is written first.
            BitArray misc_1F2 = new BitArray(16, false);
            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++) misc_1F2.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);
            byte[] misc_1F2_b = new byte[2];
            misc_1F2.CopyTo(misc_1F2_b, 0);
            buffer.Add(misc_1F2_b.Reverse().ToArray());
            // Four arrays follow in a row, each written whole. Only the ignition array is scaled
            // (tenths); the other three are raw.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[i]));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[i]));
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));
            // The fourth auxiliary flag block comes before the lambda protection time and the
            // wheel-lock speed, which is in hundredths.
            buffer.Add(AuxOutFlags4_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01));
            // The traction flags start the traction control block. It mixes raw RPM and speed
            // values with tenths for slip, locks and actuator limits.
            buffer.Add(TractionCtrlFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));
            // Unlike the other loops, this one runs to a fixed constant rather than the array's
            // length. The array must have at least that many elements or indexing throws; any
            // extra elements are not sent. Each level is in thousandths.
            for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));
            // Eight outputs are each serialized by the same helper, in numbered order; swapping
            // two lines swaps their settings in the buffer.
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Analog_Window / 0.001));
            // Tenths; the four flow constants after it are raw.
            buffer.Add(Convert.ToInt16(Ajuste.Config.FlexFuel_Safe_Mixture / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_A_K));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_B_K));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_A_K));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_B_K));
            // Eight mechanical fuel stages follow in numbered order, each serialized by the same
            // helper.
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_1));
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_2));
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_3));
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_4));
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_5));
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_6));
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_7));
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_8));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjFast_TPS_DeadZone / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjDecay_TPS_DeadZone / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeout_LastGear_Timeout / 0.01));
            // The second nitro block uses the same scales as the first: TPS points, temperature
            // and two-step values in tenths, PWM and RPM raw, and delays and ramps in hundredths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_0 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_100 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PWM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_Temp_Min / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepPWM / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepEnrich / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepRetard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RetRampTime / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffRamp / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffRamp / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjStartDelay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnStartDelay / 0.01));
            // Hundredths; this is the last scalar before the variable valve timing blocks.
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearController_Launch_Block / 0.01));
            // The four timing blocks always go out in this order: intake 1, exhaust 1, intake 2,
            // exhaust 2.
            buffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_1));
            buffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_1));
            buffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_2));
            buffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_2));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Eng_Teeth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Main_Teeth));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Blip_ETC_Opening / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Blip_Timeout));
            // The cam sync tooth table is serialized by its helper; the tolerance that follows it
            // is in tenths.
            buffer.Add(CamSyncTeethTable_GetBuffer(Ajuste.Config.CamSyncTeethTable));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Tolerance / 0.1));
            // The cam sensor blocks use the same intake 1, exhaust 1, intake 2, exhaust 2 order as
            // the timing blocks and close the buffer.
            buffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_1));
            buffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_1));
            buffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_2));
            buffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_2));
            // The builder itself is returned, with nothing after the last cam sensor block, so the
            // buffer's total length is fixed only by the array lengths and helper outputs above.
            return buffer;
        }
    }
}
