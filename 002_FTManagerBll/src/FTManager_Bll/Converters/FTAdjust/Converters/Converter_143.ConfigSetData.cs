/*
 * Decodes one positional byte buffer into the engine settings held in the shared Ajuste.Config
 * object. A single cursor walks the buffer in a fixed order. Most settings are read as signed
 * (ToShort) or unsigned (ToUShort) integers, and many are multiplied by a decimal factor.
 * Fixed-width blocks are cut out with SubArrayFromRefIdx and passed to *_SetData helpers, a few
 * settings are single bytes, and each array takes one read per slot it already has. No field is
 * tagged, so the order and width of every read is the format itself. The two injector bank flow
 * values are held back until AuxOutFlags2 has been decoded, because their decimal divisor comes
 * from those flags.
 */
using System;
using System.Linq;
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using static FTManager_Bll.FTAdjust.Configuration.Config;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.IOSensors.IN;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_143 : IConverter
    {

        /// <summary>
        /// Returns nothing: its only output is what it writes into Ajuste.Config. Nothing here
        /// checks the buffer length or a layout version. The caller must supply a buffer built in
        /// exactly this field order. A buffer with a different order is spread across the wrong
        /// settings rather than being refused.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            // Each assignment writes straight into Ajuste.Config. If a read fails part way, the
            // settings before it already hold new values and the later ones keep their old values.
            // That includes both injector bank totals, which are set at the very end. The catch
            // block passes the exception on to the caller.
            try
            {
                // u is the one read cursor shared by every read below, and each call receives it
                // by ref. The next read starts where the previous one stopped, and the buffer[u++]
                // reads move it by exactly one. Starting at 0 means the configuration begins at
                // the first byte of buffer.
                int u = 0;
                // The engine flags arrive as an 8-byte block that EngineFlags_SetData decodes.
                // This method only needs the block's width right, so that the cursor lands on the
                // next setting.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref u, 8));
                // The injection angle table takes 24 * 8 = 192 bytes. Changing either factor
                // shifts every setting read after it.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref u, 24 * 8));
                // Scaled settings convert the raw integer to double and multiply it by the factor,
                // so a raw 1500 here is stored as 15.0. Settings without a factor keep the raw
                // number.
                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                // HardCutRPM, like the other plain settings, is assigned the read value with no
                // scaling or conversion.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref u);
                // The ignition angle table takes 16 * 4 = 64 bytes.
                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref u, 16 * 4));
                Ajuste.Config.NoCilindros = buffer.ToShort(ref u);
                // The unsigned raw value is cast straight to PredefRefSyncSensorEnum. A C# enum
                // cast keeps any number, including one that names no member, whereas the later
                // enum settings go through TryParseEnum.
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref u);
                // WheelTeeth is read with ToUShort instead of ToShort, so the raw value is taken
                // as unsigned.
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref u);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref u);
                // A 0.1 factor turns a raw 35 into 3.5.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                // A 0.001 factor turns a raw 750 into 0.75.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                // The wheel gap table takes 8 * 6 = 48 bytes.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref u, 8 * 6));
                // A 2-byte flag block handed to a helper. The same pattern recurs for launch
                // control, idle and nitro flags, while the throttle, lambda sensor and wastegate
                // blocks use 4 bytes.
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref u, 2));
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref u);
                Ajuste.Config.StartRPM = buffer.ToShort(ref u);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref u);
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref u, 2));
                Ajuste.Config.BankAOutNum = buffer.ToShort(ref u);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref u);
                // Takes one unsigned read per existing FiringOrder slot, so the number of values
                // consumed equals the array's current Length. The array must already be allocated
                // at the size the buffer was built for; otherwise every later setting is read from
                // the wrong place.
                for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++) Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref u);
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref u, 4));
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                // The ETC PID gains and ETC_Code are kept as raw integers without Convert or a
                // factor.
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref u);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref u);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref u);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref u);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref u);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref u);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref u);
                // The Borb and pedal limits come as max/min pairs with max first. Swapping any
                // pair of reads would swap those limits.
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref u);
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref u);
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref u);
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref u);
                Ajuste.Config.Borb2AMax = buffer.ToShort(ref u);
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref u);
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref u);
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref u);
                Ajuste.Config.PedalAMax = buffer.ToShort(ref u);
                Ajuste.Config.PedalAMin = buffer.ToShort(ref u);
                Ajuste.Config.PedalBMax = buffer.ToShort(ref u);
                Ajuste.Config.PedalBMin = buffer.ToShort(ref u);
                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref u, 2));
                Ajuste.Config.MaxStep = buffer.ToShort(ref u);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref u);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref u);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref u) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref u) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                // Dead times use 0.001, so a raw 1000 becomes 1.0.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref u);
                // AuxOutFlags takes 8 bytes, the same width AuxOutFlags2 and AuxOutFlags3 use
                // further down.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref u, 8));
                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                // These four settings are single bytes read by index. Each moves the cursor by one
                // instead of the width of a ToShort read.
                Ajuste.Config.WheelBias = buffer[u++];
                Ajuste.Config.WheelPeak = buffer[u++];
                Ajuste.Config.CamBias = buffer[u++];
                Ajuste.Config.CamPeak = buffer[u++];
                // The per-cylinder trim limits use 0.001, so a raw 1200 becomes 1.2.
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref u);
                Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref u);
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref u);
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref u);
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref u);
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.Boost_PWM = buffer.ToShort(ref u);
                Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref u);
                Ajuste.Config.CutOff_RPM = buffer.ToShort(ref u);
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.Nitro_PWM = buffer.ToShort(ref u);
                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref u);
                Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref u);
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref u);
                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref u);
                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                // The alert flag block's width comes from AlertasFlagsType.SIZE_BYTES instead of a
                // literal, so the cursor moves by whatever size that type declares.
                // WheelFlagsType.SIZE_BYTES below is used the same way.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref u, AlertasFlagsType.SIZE_BYTES));
                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                // IdleLoadRPMComp and the idle RPM settings after the PID gains are converted to
                // double but not scaled, so a raw 50 stays 50.0.
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.IdlePID_KP = buffer.ToShort(ref u);
                Ajuste.Config.IdlePID_KI = buffer.ToShort(ref u);
                Ajuste.Config.IdlePID_KD = buffer.ToShort(ref u);
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                // Wheel flags are followed by the front, rear and drive shaft wheel geometry.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref u, WheelFlagsType.SIZE_BYTES));
                // Tooth counts and widths are kept unscaled, while heights, rims and slick heights
                // use 0.1, so a raw 265 height becomes 26.5.
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref u));
                // DriveShaftRatio uses 0.01, so a raw 365 becomes 3.65.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref u));
                // GearRPMDrop, like FiringOrder, takes one unsigned read per existing slot, with
                // no scaling.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++) Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref u);
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                // GearSpeedRatio multiplies each unsigned read by 0.01 directly, so a raw 250
                // gives 2.5.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++) Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref u) * 0.01;
                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                // The gear ramp data is a fixed 20-byte block, however many gears GearQtde reports
                // below.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref u, 20));
                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref u));
                // GearQtde is stored through Convert.ToInt32, so it stays a whole count instead of
                // a double.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref u));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref u);
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref u);
                // Gear analog levels are unsigned and scaled by 0.01, one per existing slot.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++) Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref u)) * 0.01;
                // WheelPeakLo and CamPeakLo are single bytes, like WheelBias and CamPeak earlier.
                Ajuste.Config.WheelPeakLo = buffer[u++];
                Ajuste.Config.CamPeakLo = buffer[u++];
                // ShiftAlertOutRpmGear here, and ShiftAlertRpmGear further down, take one signed
                // unscaled read per slot.
                for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++) Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref u);
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                // The two injector bank flow values stay in locals instead of being stored now.
                // Their divisor depends on AuxOutFlags2, which is filled further down, so the
                // division waits until the end. Dividing here would pair the flows with whatever
                // AuxOutFlags2 held before this buffer.
                var injBankAFlow = Convert.ToDouble(buffer.ToShort(ref u));
                var injBankBFlow = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref u));
                // The raw value is cast to int and given to TryParseEnum together with the current
                // FuelType. TwoStepSensor and Accel_Filter_Level are read the same way.
                Ajuste.Config.FuelType = ((int)buffer.ToShort(ref u)).TryParseEnum(Ajuste.Config.FuelType);
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref u);
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++) Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                Ajuste.Config.TwoStepSensor = ((int)buffer.ToShort(ref u)).TryParseEnum(Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref u));
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref u, 2));
                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                // Both arrays take one read per existing slot, each scaled by 0.01. All injection
                // delays come first, then all ignition delays.
                for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++) Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++) Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                // This 8-byte block goes to AuxOutFlags2_SetData before the divisor step at the
                // end, which reads the DecQtty fields of Ajuste.Config.AuxOutFlags2. That step
                // must stay below this call.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref u, 8));
                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                // ProNitroReturnDelay uses the same per-slot 0.01 pattern as the stage delays.
                for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++) Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                // IgnitionMaxCutLevel and the limiter ranges that follow are stored unscaled.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.IgnitionMaxCutRange= Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref u));
                // The lambda sensor flags take a 4-byte block.
                InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref u, 4));
                Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref u));
                // The wastegate targets and pressures use 0.001, so a raw 1500 becomes 1.5. The
                // TPS settings use 0.1 and the off delay uses 0.01.
                Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                // Wstgt_Output_Freq is the only wastegate setting kept as the raw integer without
                // Convert or a factor.
                Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref u);
                Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref u, 4));
                Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                // Three per-slot arrays are read in sequence: all durations, then all ignition
                // values scaled by 0.1, then all levels. The reads are grouped by array, not
                // interleaved per gear.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++) Ajuste.Config.GearCtrl_Cut_Duration[i] = Convert.ToDouble(buffer.ToShort(ref u));
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++) Ajuste.Config.GearCtrl_Cut_Ign[i] = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++) Ajuste.Config.GearCtrl_Cut_Level[i] = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                // AuxOutFlags3 takes another 8-byte block.
                AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref u, 8));
                Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref u)) * 0.1;
                // Two raw bytes are reversed and then turned into a BitArray. BitArray numbers
                // bits from the lowest bit of its first byte. After the reversal, index 0 is the
                // lowest bit of the second stream byte and index 15 is the highest bit of the
                // first. Stream bytes 0x00 0x05 therefore set indices 0 and 2. The block is always
                // two bytes, so Get throws if ProNitro_Stages_EN has more than 16 entries.
                var bytes = new BitArray(buffer.SubArrayFromRefIdx(ref u, 2).ToArray().Reverse().ToArray());
                // Only the first Length bits are copied; any higher bits of the pair are left
                // unused.
                for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++) Ajuste.Config.ProNitro_Stages_EN[i] = bytes.Get(i);
                Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                // One 0.001-scaled read per slot of WSTGT_Target_Fast_Gear.
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++) Ajuste.Config.WSTGT_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref u)) * 0.01;
                Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref u)) * 0.001;
                Ajuste.Config.Accel_Filter_Level = ((int)buffer.ToShort(ref u)).TryParseEnum(Ajuste.Config.Accel_Filter_Level);
                Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref u));
                Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref u));
                // Adjust_Changer_EN is unpacked the same way as ProNitro_Stages_EN, from its own
                // reversed two-byte block.
                var bytes2 = new BitArray(buffer.SubArrayFromRefIdx(ref u, 2).ToArray().Reverse().ToArray());
                for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++) Ajuste.Config.Adjust_Changer_EN[i] = bytes2.Get(i);
                // Both divisors start at 1, so a DecQtty other than 1 or 2 leaves the raw flow
                // unchanged.
                double div_bankAFlow = 1;
                double div_bankBFlow = 1;
                // A DecQtty of 2 divides by 100 and a DecQtty of 1 by 10. A raw bank flow of 1250
                // is stored as 12.5, 125.0 or 1250.0 respectively.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) div_bankAFlow = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) div_bankAFlow = 10;

                // Bank B checks its own DecQtty field, so the two banks can carry different
                // numbers of decimals.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) div_bankBFlow = 100;
                else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) div_bankBFlow = 10;

                // The totals are written only after every read has succeeded. They are the only
                // settings whose value depends on data that appears later in the buffer.
                Ajuste.Config.InjBankA_TotalFlow = injBankAFlow / div_bankAFlow;
                Ajuste.Config.InjBankB_TotalFlow = injBankBFlow / div_bankBFlow;
            }
            catch (Exception ex1)
            {
                throw ex1;
            }
        }

    }
}
