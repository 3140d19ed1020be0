/*
 * Decodes raw byte buffers into the shared Ajuste.Config settings. The flag methods pass the
 * buffer through BitMisc.ToReverseBitArray and check a minimum bit count. They then read single
 * positions as booleans or two-state enums, and pack runs of two or three positions into a byte
 * that Extensions.TryParseEnum turns into a multi-state enum. The table methods clear their target
 * table and rebuild it entry by entry from successive unsigned shorts, scaling fixed-point values
 * into doubles. Every method writes directly into Ajuste.Config and none calls another, so they
 * can run in any order, each overwriting only its own section.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using Configuration = FTManager_Bll.FTAdjust.Configuration;

#pragma warning disable CS0162

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_170 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config.EngineFlags from a 64-position bit array. Positions 19, 30 and 31
        /// are not read. Positions 0–3, 6, 10, 12 and 13 become two-state enums through the cast of
        /// 0 or 1. Wider fields are assembled through a temporary BitArray.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The length check runs before any assignment, so a buffer too short to give 64
            // positions throws without changing any EngineFlags property. Any positions past 63
            // are ignored.
            if (ba.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // A set bit casts to enum value 1 and a clear bit to 0, so each of these enums must
            // keep its two members at 0 and 1 for the mapping to stay valid.
            Ajuste.Config.EngineFlags.EngineType = (Configuration.Engine.EngineFlagsType.EngineTypeEnum)(ba[0] ? 1 : 0);
            Ajuste.Config.EngineFlags.MainMap = (Configuration.Engine.EngineFlagsType.MainMapEnum)(ba[1] ? 1 : 0);

            Ajuste.Config.EngineFlags.TpsIdleMap = (Configuration.Engine.EngineFlagsType.TpsIdleMapEnum)(ba[2] ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (Configuration.Engine.EngineFlagsType.FastMapEnum)(ba[3] ? 1 : 0);

            // A one-byte target is recreated for every multi-bit field, so no bits from the
            // previous field leak into it.
            byte[] byteValue = new byte[1];
            // BitArray.CopyTo puts element 0 into the least significant bit, so position 5 is
            // worth 1 and position 4 is worth 2. For example, position 4 set and position 5 clear
            // yields byte 2.
            BitArray ba2 = new BitArray(new bool[] { ba.Get(5), ba.Get(4) });
            ba2.CopyTo(byteValue, 0);
            // The decoded number is handed to TryParseEnum together with the current WheelSensor
            // value as its second argument.
            Ajuste.Config.EngineFlags.WheelSensor = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.WheelSensorHallEnum>(byteValue[0], Ajuste.Config.EngineFlags.WheelSensor);

            Ajuste.Config.EngineFlags.WheelSensorEdge = (Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum)(ba[6] ? 1 : 0);

            byteValue = new byte[1];
            // For three-bit fields the highest-numbered position is the low bit. Positions 9, 8
            // and 7 set to clear, set, set give 0 + 2 + 4 = 6.
            ba2 = new BitArray(new bool[] { ba.Get(9), ba.Get(8), ba.Get(7) });
            ba2.CopyTo(byteValue, 0);
            Ajuste.Config.EngineFlags.CamSensor = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.CamSensorEnum>(byteValue[0], Ajuste.Config.EngineFlags.CamSensor);

            Ajuste.Config.EngineFlags.CamSensorEdge = (Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum)(ba[10] ? 1 : 0);
            Ajuste.Config.EngineFlags.Ignition_Enabled = ba[11];
            Ajuste.Config.EngineFlags.WastedSpark = (Configuration.Engine.EngineFlagsType.WastedSparkEnum)(ba[12] ? 1 : 0);
            Ajuste.Config.EngineFlags.Coil = (Configuration.Engine.EngineFlagsType.CoilEnum)(ba[13] ? 1 : 0);
            Ajuste.Config.EngineFlags.Distributor = ba[14];

            byteValue = new byte[1];
            ba2 = new BitArray(new bool[] { ba.Get(17), ba.Get(16), ba.Get(15) });
            ba2.CopyTo(byteValue, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.IgnOutputEdgeEnum>(byteValue[0], Ajuste.Config.EngineFlags.IgnOutputEdge);

            // Position 19 sits between RpmLoad_Enabled and BankA_Enabled and is skipped.
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = ba[18];

            //Banco A Off, Parallel, Sequential, SequentialWasted, Special
            Ajuste.Config.EngineFlags.BankA_Enabled = ba[20];
            byteValue = new byte[1];
            // BankA_Mode comes from positions 21–23, with 23 as the low bit. The enable flag at
            // position 20 is read separately and does not gate this decode.
            ba2 = new BitArray(new bool[] { ba.Get(23), ba.Get(22), ba.Get(21) });
            ba2.CopyTo(byteValue, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.BankModeEnum>(byteValue[0], Ajuste.Config.EngineFlags.BankA_Mode);

            //Banco B Off, Parallel, Sequential, SequentialWasted, Special
            Ajuste.Config.EngineFlags.BankB_Enabled = ba[24];
            byteValue = new byte[1];
            ba2 = new BitArray(new bool[] { ba.Get(27), ba.Get(26), ba.Get(25) });
            ba2.CopyTo(byteValue, 0);
            // BankB_Mode uses the same BankModeEnum and the same three-bit layout as bank A,
            // shifted four positions to 25–27.
            Ajuste.Config.EngineFlags.BankB_Mode = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.BankModeEnum>(byteValue[0], Ajuste.Config.EngineFlags.BankB_Mode);

            //Angle Mode
            byteValue = new byte[1];
            // AngleMode is a two-bit field from positions 28–29, giving values 0 to 3 before
            // TryParseEnum. Positions 30 and 31 are then skipped, and the next reads start at 32.
            ba2 = new BitArray(new bool[] { ba.Get(29), ba.Get(28) });
            ba2.CopyTo(byteValue, 0);
            Ajuste.Config.EngineFlags.AngleMode = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.AngleModeEnum>(byteValue[0], Ajuste.Config.EngineFlags.AngleMode);
            // From here on the code reads with ba.Get instead of the indexer. Both return the same
            // bit.
            Ajuste.Config.EngineFlags.StartUpA = ba.Get(32);
            Ajuste.Config.EngineFlags.StartUpB = ba.Get(33);
            Ajuste.Config.EngineFlags.FirstPulseA = ba.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = ba.Get(35);

            byteValue = new byte[1];
            ba2 = new BitArray(new bool[] { ba.Get(37), ba.Get(36) });
            ba2.CopyTo(byteValue, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.WheelCamSensorCondModeEnum>(byteValue[0], Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = ba.Get(38);

            //Abilita sensore ruota: Disabled, Edge Trigger, Level, Cam
            byteValue = new byte[1];
            // WheelType occupies positions 39–41. Position 41 is the low bit, so only position 39
            // set gives 4.
            ba2 = new BitArray(new bool[] { ba.Get(41), ba.Get(40), ba.Get(39) });
            ba2.CopyTo(byteValue, 0);
            Ajuste.Config.EngineFlags.WheelType = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.WheelTypeEnum>(byteValue[0], Ajuste.Config.EngineFlags.WheelType);

            Ajuste.Config.EngineFlags.HardCut_Enabled = ba.Get(42);

            byteValue = new byte[1];
            ba2 = new BitArray(new bool[] { ba.Get(44), ba.Get(43) });
            ba2.CopyTo(byteValue, 0);
            Ajuste.Config.EngineFlags.HardCutMode = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.HardCutModeEnum>(byteValue[0], Ajuste.Config.EngineFlags.HardCutMode);

            Ajuste.Config.EngineFlags.CutOff_Enabled = ba.Get(45);
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = ba.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = ba.Get(47);
            Ajuste.Config.EngineFlags.MSDCut_Enabled = ba.Get(48);

            byteValue = new byte[1];
            ba2 = new BitArray(new bool[] { ba.Get(50), ba.Get(49) });
            ba2.CopyTo(byteValue, 0);
            // MSDCutType is read from positions 49–50 regardless of the MSDCut_Enabled bit just
            // before it.
            Ajuste.Config.EngineFlags.MSDCutType = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.MSDCutTypeEnum>(byteValue[0], Ajuste.Config.EngineFlags.MSDCutType);

            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = ba.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = ba.Get(52);

            Ajuste.Config.EngineFlags.OutputPins_EN = ba.Get(53);

            byteValue = new byte[1];
            ba2 = new BitArray(new bool[] { ba.Get(55), ba.Get(54) });
            ba2.CopyTo(byteValue, 0);
            // DwellMode is a two-bit field: position 55 is worth 1 and position 54 is worth 2.
            Ajuste.Config.EngineFlags.DwellMode = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.DwellModeEnum>(byteValue[0], Ajuste.Config.EngineFlags.DwellMode);

            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = ba.Get(56);
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = ba.Get(57);
            Ajuste.Config.EngineFlags.VeldeNixBus = ba.Get(58);
            Ajuste.Config.EngineFlags.VeldeNix_EN = ba.Get(59);

            byteValue = new byte[1];
            ba2 = new BitArray(new bool[] { ba.Get(61), ba.Get(60) });
            ba2.CopyTo(byteValue, 0);
            // HardCut_ValueMode is a second two-bit hard-cut field, separate from HardCutMode at
            // positions 43–44.
            Ajuste.Config.EngineFlags.HardCut_ValueMode = Extensions.TryParseEnum<Configuration.Engine.EngineFlagsType.HardCutValueModeEnum>(byteValue[0], Ajuste.Config.EngineFlags.HardCut_ValueMode);

            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = ba.Get(62);

            // Unlike the other single-bit enums, this cast maps a clear bit to 1 and a set bit to
            // 2, so CamSensor_DecoderMode never receives 0 from this decode.
            Ajuste.Config.EngineFlags.CamSensor_DecoderMode = (Configuration.Engine.EngineFlagsType.CamSensorDecoderModeEnum)(ba.Get(63) ? 2 : 1);
        }

        /// <summary>
        /// Rebuilds the injection angle table. Each entry takes three consecutive unsigned shorts
        /// (output, bank, angle), and intOffSet is passed by ref so each read continues where the
        /// previous one stopped.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            int intOffSet = 0;
            // Clearing first lets Add(i, item) reuse keys 0 through capacity−1 without colliding
            // with earlier entries.
            Ajuste.Config.InjAngleTable.Table.Clear();
            // The loop runs to the fixed capacity, not the buffer length, so the table always ends
            // with exactly INJANGLETABLECAPACITY entries when no read throws.
            for (int i = 0; i < Configuration.Injection.InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                Configuration.Injection.InjectionAngleItem item = new Configuration.Injection.InjectionAngleItem();
                item.Saida = (Configuration.Injection.InjectionAngleItem.InjSaida)buffer.ToUShort(ref intOffSet);
                item.Bancada = (Configuration.Injection.InjectionAngleItem.InjBancada)buffer.ToUShort(ref intOffSet);
                // The angle is stored in tenths: a raw 1234 becomes 123.4.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref intOffSet)) / 10.0;

                Ajuste.Config.InjAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Same scheme as the injection table but with two shorts per entry (output, angle), and
        /// the loop is bounded by IGNANGLETABLECAPACITY.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int intOffSet = 0;
            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int i = 0; i < Configuration.Ignition.IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                Configuration.Ignition.IgnitionAngleItem item = new Configuration.Ignition.IgnitionAngleItem();
                item.Saida = (Configuration.Ignition.IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref intOffSet);
                // A raw value of 95 becomes an angle of 9.5, since the stored unit is tenths.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref intOffSet)) / 10.0;

                Ajuste.Config.IgnAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Rebuilds the wheel gap setup table from three shorts per entry. The first two are stored
        /// unscaled as tooth counts and the third is a threshold.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int intOffSet = 0;
            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int i = 0; i < Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                Configuration.WheelGapSetupItem item = new Configuration.WheelGapSetupItem();
                item.GapTeeth = buffer.ToUShort(ref intOffSet);
                item.TeethNextGap = buffer.ToUShort(ref intOffSet);
                // The threshold is stored in thousandths: a raw 1500 becomes 1.5, and the largest
                // short, 65535, becomes 65.535.
                item.Threshold = Convert.ToDouble(buffer.ToUShort(ref intOffSet)) / 1000.0;

                Ajuste.Config.WheelGapTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Maps sixteen bit positions, one each, to edition-mode settings. Every position from 0 to
        /// 15 is read.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The check guards the highest position read (15). Shorter input throws before any
            // EditionModeFlags property changes.
            if (ba.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EditionModeFlags.InjTableMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(ba[0] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnTableMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(ba[1] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.InjFastInject = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(ba[2] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(ba[3] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(ba[4] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.WheelTypeMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(ba[5] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.DataloggerMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(ba[6] ? 1 : 0);

            // Positions 7 and 8 use PinModeEnum instead of EditionModeEnum, but they follow the
            // same rule: set gives 1, clear gives 0.
            Ajuste.Config.EditionModeFlags.InjPinMode = (Configuration.FlagsType.EditionModeFlagsType.PinModeEnum)(ba[7] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.IgnPinMode = (Configuration.FlagsType.EditionModeFlagsType.PinModeEnum)(ba[8] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.IdleEditionMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(ba[9] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(ba[10] ? 1 : 0);

            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(ba[11] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(ba[12] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.TractionControlMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(ba[13] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.WestgateControl2Mode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(ba[14] ? 1 : 0);
            Ajuste.Config.EditionModeFlags.EGate_ControlMode = (Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum)(ba[15] ? 1 : 0);
        }

        /// <summary>
        /// Decodes the sixteen launch-control positions. Positions 13 and 14 form the only
        /// multi-bit field, and the rest are single bits.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());

            // All sixteen positions 0–15 are read, so the minimum of 16 exactly covers the method.
            if (ba.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            //0 = Two-Step begins at launch_2 TPS (rolling launch), 1 = two-step mode begins at RPM_Limit2
            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = ba[0];
            //1 = Enable Two-Step Launch past launch_2_time by setting two-step Mode Engage switch
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = ba[1];
            //2; 0 = 2-Step Launch Control feature will be limited to running above 15% TPS.  1= Use GP5 switch
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = ba[2];
            //3; 1 = Burnout Launch is enabled.
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = ba[3];
            //4; Burnout Launch Control disabled if automatic / track RPM is not zero
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = ba[4];
            //5; 1 = Three-Step Launch is enabled or 2Step+Burnout
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = ba[5];
            //6; 0 = On/Off,  1 = Ramped Retard
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum)(ba[6] ? 1 : 0);
            //7; 1 = Use Opposite Front Wheel Reference For 2Step/Burnout
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (Configuration.FlagsType.LaunchControlFlagsType.TwoSensorRefEnum)(ba[7] ? 1 : 0);
            //8; 0 = Use Highest Speed Between Sensors as launch reference, 1 = Use Lowest Speed Between Sensors as launch reference
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (Configuration.FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(ba[8] ? 1 : 0);
            //9
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum)(ba[9] ? 1 : 0);
            //10; 0 = two-step button w/ GP switch, 1 = three-step button w/ high/low/GP switches
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (Configuration.FlagsType.LaunchControlFlagsType.ThreeInputModeEnum)(ba[10] ? 1 : 0);
            //11; 0 = no TPS limit on three step operation; 1 = Require 15% TPS before three-step can be set
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = ba[11];
            //12; 0 = On/Off,  1 = Ramped Retard
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum)(ba[12] ? 1 : 0);
            //13:14; 0 = GP5 rising edge before time, 1 = GP5 rising edge (no time delay reqd), 2 = GP5 pulses, 3 = GP6 pulses required to enter 2-step mode
            byte[] byteValue = new byte[1];
            // Position 14 goes into the low bit and position 13 into bit 1. Only position 13 set
            // gives 2, and both set give 3, matching the four input modes in the comment above.
            BitArray ba2 = new BitArray(new bool[] { ba.Get(14), ba.Get(13) });
            ba2.CopyTo(byteValue, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = Extensions.TryParseEnum<Configuration.FlagsType.LaunchControlFlagsType.TwoInputModeEnum>(byteValue[0], Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
            //15; 1 = enable 2-Step TRACK two step deploy via GP4 input pulses
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = ba[15];
        }

        /// <summary>
        /// Decodes throttle and pedal settings from positions 0–22. Positions 5 and 6 are not read,
        /// and neither is anything above 22, although 32 positions are required.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (ba.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] byteValue = new byte[1];
            // TpsType takes positions 0–1 with position 1 as the low bit. For example, only
            // position 0 set yields 2.
            BitArray ba2 = new BitArray(new bool[] { ba.Get(1), ba.Get(0) });
            ba2.CopyTo(byteValue, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = Extensions.TryParseEnum<Configuration.FlagsType.ThrottleEtcFlagsType.TpsTypeEnum>(byteValue[0], Ajuste.Config.ThrottleEtcFlags.TpsType);

            byteValue = new byte[1];
            // ThrottleSpeed spans positions 2–4. Position 4 is worth 1 and position 2 is worth 4,
            // so 2 and 4 set gives 5.
            ba2 = new BitArray(new bool[] { ba.Get(4), ba.Get(3), ba.Get(2) });
            ba2.CopyTo(byteValue, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = Extensions.TryParseEnum<Configuration.FlagsType.ThrottleEtcFlagsType.ThrottleSpeedEnum>(byteValue[0], Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            // Position 7 is read directly after the three-bit field ending at 4, skipping 5 and 6.
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = ba.Get(7);

            byteValue = new byte[1];
            ba2 = new BitArray(new bool[] { ba.Get(9), ba.Get(8) });
            ba2.CopyTo(byteValue, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = Extensions.TryParseEnum<Configuration.FlagsType.ThrottleEtcFlagsType.PedalTypeEnum>(byteValue[0], Ajuste.Config.ThrottleEtcFlags.PedalType);

            byteValue = new byte[1];
            ba2 = new BitArray(new bool[] { ba.Get(12), ba.Get(11), ba.Get(10) });
            ba2.CopyTo(byteValue, 0);
            // Throttle_1_Type and Throttle_2_Type share ThrottleTypeEnum and the same three-bit
            // layout, at positions 10–12 and 17–19.
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = Extensions.TryParseEnum<Configuration.FlagsType.ThrottleEtcFlagsType.ThrottleTypeEnum>(byteValue[0], Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = ba.Get(13);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = ba.Get(14);

            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = ba.Get(15);
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = ba.Get(16);

            byteValue = new byte[1];
            ba2 = new BitArray(new bool[] { ba.Get(19), ba.Get(18), ba.Get(17) });
            ba2.CopyTo(byteValue, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = Extensions.TryParseEnum<Configuration.FlagsType.ThrottleEtcFlagsType.ThrottleTypeEnum>(byteValue[0], Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);

            byteValue = new byte[1];
            ba2 = new BitArray(new bool[] { ba.Get(22), ba.Get(21), ba.Get(20) });
            ba2.CopyTo(byteValue, 0);
            // PedalMode is the last field read, from positions 20–22, with 22 as the low bit.
            Ajuste.Config.ThrottleEtcFlags.PedalMode = Extensions.TryParseEnum<Configuration.FlagsType.ThrottleEtcFlagsType.PedalModeEnum>(byteValue[0], Ajuste.Config.ThrottleEtcFlags.PedalMode);
        }

        /// <summary>
        /// Decodes the idle-control flags from positions 0–14. Two three-bit fields are decoded
        /// through TryParseEnum, and everything else is a single boolean.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Sixteen positions are required, although position 15 is not read.
            if (ba.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = ba[0];

            byte[] byteValue = new byte[1];
            // ActuatorType comes from positions 1–3 with position 3 as the low bit. Only position
            // 1 set yields 4.
            BitArray ba2 = new BitArray(new bool[] { ba.Get(3), ba.Get(2), ba.Get(1) });
            ba2.CopyTo(byteValue, 0);
            Ajuste.Config.IdleFlags.ActuatorType = Extensions.TryParseEnum<Configuration.FlagsType.IdleFlagsType.ActuatorTypeEnum>(byteValue[0], Ajuste.Config.IdleFlags.ActuatorType);

            Ajuste.Config.IdleFlags.ActuatorAutomatic = ba[4];

            byteValue = new byte[1];
            ba2 = new BitArray(new bool[] { ba.Get(7), ba.Get(6), ba.Get(5) });
            ba2.CopyTo(byteValue, 0);
            // StepMotorType uses the same three-bit packing at positions 5–7. The current value is
            // passed to TryParseEnum as in the other fields.
            Ajuste.Config.IdleFlags.StepMotorType = Extensions.TryParseEnum<Configuration.FlagsType.IdleFlagsType.StepMotorTypeEnum>(byteValue[0], Ajuste.Config.IdleFlags.StepMotorType);

            Ajuste.Config.IdleFlags.OpenTps_EN = ba[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = ba[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = ba[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = ba[11];
            Ajuste.Config.IdleFlags.IgnitionExitRamp = ba[12];
            Ajuste.Config.IdleFlags.AutoGearbox_Corr_En = ba[13];
            // Position 14 is the last one this method reads.
            Ajuste.Config.IdleFlags.IdleActuatorInvertOutput = ba[14];
        }
    }
}
