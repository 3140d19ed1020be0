/*
 * Decodes raw configuration blocks from a ByteArray into the settings held under Ajuste.Config.
 * Each method covers one block and writes only its own sub-object, such as EngineFlags, IdleFlags
 * or one of the angle and gap tables. The flag methods turn the buffer into a BitArray with
 * BitMisc.ToReverseBitArray and reject it if it has fewer bits than the block needs. They then map
 * single bits to booleans or two-value enums, and pack groups of two or three bits into a small
 * integer for enum lookup. The table methods clear their table and rebuild it from consecutive
 * ushort reads that share one running offset.
 */
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    using FTManager_Bll.FTAdjust;
    using FTManager_Bll.FTAdjust.Configuration;
    using FTManager_Bll.FTAdjust.Configuration.Engine;
    using FTManager_Bll.FTAdjust.Configuration.Injection;
    using FTManager_Bll.FTAdjust.Configuration.Ignition;
    using FTManager_Bll.FTAdjust.Configuration.FlagsType;
    using FTManager_Bll.Util;
    using System;
    using System.Collections;

    public partial class Converter_162 : IConverter
    {
        /// <summary>
        /// Fills every EngineFlags property from one 64-bit block. Single bits become booleans or
        /// 0/1 enum values. Groups of two or three bits become enum codes through a temporary
        /// BitArray and a one-byte copy. In each group the lower bit index is the most significant
        /// bit of the code.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // All indexes below refer to positions in this BitArray, not to positions in the raw
            // bytes.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The length check runs before any assignment, so a buffer that is too short throws
            // and leaves EngineFlags exactly as it was.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Convert.ToInt32 on a bool gives 0 or 1, so each of these enums can only receive its
            // first two numeric values.
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)Convert.ToInt32(bits[0]); //E1T
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)Convert.ToInt32(bits[1]); //E2T
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)Convert.ToInt32(bits[2]); //E3T
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)Convert.ToInt32(bits[3]); //E4T

            //E5T e E6T
            byte[] tempByte0 = new byte[1];
            // BitArray.CopyTo into a byte array puts element 0 in the lowest bit. Bit 5 therefore
            // counts as 1 and bit 4 as 2. For example, bit 4 set and bit 5 clear gives code 2.
            BitArray wheelsensorhallbit = new BitArray(new bool[] { bits.Get(5), bits.Get(4) });
            // A one-byte target is enough, because the code here fits in two bits and never
            // exceeds 3.
            wheelsensorhallbit.CopyTo(tempByte0, 0);
            // The packed code is handed to TryParseEnum together with the property's present
            // value, rather than cast directly to the enum.
            Ajuste.Config.EngineFlags.WheelSensor = Util.Extensions.TryParseEnum<EngineFlagsType.WheelSensorHallEnum>(tempByte0[0], Ajuste.Config.EngineFlags.WheelSensor);

            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)Convert.ToInt32(bits[6]); //E7T

            //E8T, E9T, E10T
            byte[] tempByte1 = new byte[1];
            // With three bits the weights are bit 9 = 1, bit 8 = 2 and bit 7 = 4. Bits 7 and 9 set
            // with bit 8 clear give 4 + 1 = 5, so codes range from 0 to 7.
            BitArray camsensorbit = new BitArray(new bool[] { bits.Get(9), bits.Get(8), bits.Get(7) });
            camsensorbit.CopyTo(tempByte1, 0);
            Ajuste.Config.EngineFlags.CamSensor = Util.Extensions.TryParseEnum<EngineFlagsType.CamSensorEnum>(tempByte1[0], Ajuste.Config.EngineFlags.CamSensor);

            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)Convert.ToInt32(bits[10]); //E11T
            Ajuste.Config.EngineFlags.Ignition_Enabled = Convert.ToBoolean(bits[11]); //E12T
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)Convert.ToInt32(bits[12]); //E13T
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)Convert.ToInt32(bits[13]); //E14T
            Ajuste.Config.EngineFlags.Distributor = Convert.ToBoolean(bits[14]); //E15T

            //E16T, E17T, E18T
            byte[] tempByte2 = new byte[1];
            // Same three-bit packing: bit 17 is worth 1, bit 16 is worth 2 and bit 15 is worth 4.
            BitArray ignoutputedgebit = new BitArray(new bool[] { bits.Get(17), bits.Get(16), bits.Get(15) });
            ignoutputedgebit.CopyTo(tempByte2, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = Util.Extensions.TryParseEnum<EngineFlagsType.IgnOutputEdgeEnum>(tempByte2[0], Ajuste.Config.EngineFlags.IgnOutputEdge);

            Ajuste.Config.EngineFlags.RpmLoad_Enabled = bits[18]; //E19T
            Ajuste.Config.EngineFlags.BankA_Enabled = bits[20]; //E20T
        
            //E21T, E22T, E23T
            byte[] tempByte3 = new byte[1];
            // Bank A's mode comes from bits 21 to 23 and Bank B's from bits 25 to 27. Both are
            // decoded into the same BankModeEnum with the same bit weighting.
            BitArray bankactivationmodebit = new BitArray(new bool[] { bits.Get(23), bits.Get(22), bits.Get(21) });
            bankactivationmodebit.CopyTo(tempByte3, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = Util.Extensions.TryParseEnum<EngineFlagsType.BankModeEnum>(tempByte3[0], Ajuste.Config.EngineFlags.BankA_Mode);

            Ajuste.Config.EngineFlags.BankB_Enabled = bits[24]; //E24T

            //E25T, E26T, E27T
            byte[] tempByte4 = new byte[1];
            // Bit 27 is the lowest bit of the code and bit 25 the highest. For example, only bit
            // 25 set gives code 4.
            BitArray bankactivationmodebbit = new BitArray(new bool[] { bits.Get(27), bits.Get(26), bits.Get(25) });
            bankactivationmodebbit.CopyTo(tempByte4, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = Util.Extensions.TryParseEnum<EngineFlagsType.BankModeEnum>(tempByte4[0], Ajuste.Config.EngineFlags.BankB_Mode);

            //E28T, E29T
            byte[] tempByte5 = new byte[1];
            // A two-bit code, with bit 29 worth 1 and bit 28 worth 2.
            BitArray anglemodebit = new BitArray(new bool[] { bits.Get(29), bits.Get(28) });
            anglemodebit.CopyTo(tempByte5, 0);
            Ajuste.Config.EngineFlags.AngleMode = Util.Extensions.TryParseEnum<EngineFlagsType.AngleModeEnum>(tempByte5[0], Ajuste.Config.EngineFlags.AngleMode);

            Ajuste.Config.EngineFlags.StartUpA = bits.Get(32); //E32T
            Ajuste.Config.EngineFlags.StartUpB = bits.Get(33); //E33T
            Ajuste.Config.EngineFlags.FirstPulseA = bits.Get(34); //E34T
            Ajuste.Config.EngineFlags.FirstPulseB = bits.Get(35); //E35T

            //E36T, E37T
            byte[] tempByte6 = new byte[1];
            // Bit 37 is worth 1 and bit 36 is worth 2. For example, both set give code 3.
            BitArray wheelcamsensorcondmodebit = new BitArray(new bool[] { bits.Get(37), bits.Get(36) });
            wheelcamsensorcondmodebit.CopyTo(tempByte6, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = Util.Extensions.TryParseEnum<EngineFlagsType.WheelCamSensorCondModeEnum>(tempByte6[0], Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bits.Get(38); //E38T

            //E39T, E40T, E41T
            byte[] tempByte7 = new byte[1];
            // Three-bit wheel type code, with bit 41 worth 1, bit 40 worth 2 and bit 39 worth 4.
            // Only bit 40 set gives 2.
            BitArray wheeltypebit = new BitArray(new bool[] { bits.Get(41), bits.Get(40),  bits.Get(39) });
            wheeltypebit.CopyTo(tempByte7, 0);
            Ajuste.Config.EngineFlags.WheelType = Util.Extensions.TryParseEnum<EngineFlagsType.WheelTypeEnum>(tempByte7[0], Ajuste.Config.EngineFlags.WheelType);
            
            Ajuste.Config.EngineFlags.HardCut_Enabled = bits.Get(42); //E42T

            //E43T, E44T
            byte[] tempByte8 = new byte[1];
            // Bit 44 is worth 1 and bit 43 is worth 2.
            BitArray HardCutModebit = new BitArray(new bool[] { bits.Get(44), bits.Get(43) });
            HardCutModebit.CopyTo(tempByte8, 0);
            Ajuste.Config.EngineFlags.HardCutMode = Util.Extensions.TryParseEnum<EngineFlagsType.HardCutModeEnum>(tempByte8[0], Ajuste.Config.EngineFlags.HardCutMode);
        
            Ajuste.Config.EngineFlags.CutOff_Enabled = bits.Get(45); //E45T
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bits.Get(46); //E46T
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bits.Get(47); //E47T
            Ajuste.Config.EngineFlags.MSDCut_Enabled = bits.Get(48); //E48T

            //E49T, E50T
            byte[] tempByte9 = new byte[1];
            // Bit 50 is worth 1 and bit 49 is worth 2.
            BitArray MSDCutTypebit = new BitArray(new bool[] { bits.Get(50), bits.Get(49) });
            MSDCutTypebit.CopyTo(tempByte9, 0);
            Ajuste.Config.EngineFlags.MSDCutType = Util.Extensions.TryParseEnum<EngineFlagsType.MSDCutTypeEnum>(tempByte9[0], Ajuste.Config.EngineFlags.MSDCutType);
        
            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bits.Get(51); //E51T
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bits.Get(52); //E52T
            Ajuste.Config.EngineFlags.OutputPins_EN = bits.Get(53); //E53T

            //E54T, E55T
            byte[] tempByte10 = new byte[1];
            // Bit 55 is worth 1 and bit 54 is worth 2.
            BitArray DwelModebit = new BitArray(new bool[] { bits.Get(55), bits.Get(54) });
            DwelModebit.CopyTo(tempByte10, 0);
            Ajuste.Config.EngineFlags.DwellMode = Util.Extensions.TryParseEnum<EngineFlagsType.DwellModeEnum>(tempByte10[0], Ajuste.Config.EngineFlags.DwellMode);
       
            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = bits.Get(56); //E56T
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = bits.Get(57); //E57T
            Ajuste.Config.EngineFlags.VeldeNixBus = bits.Get(58); //E58T
            Ajuste.Config.EngineFlags.VeldeNix_EN = bits.Get(59); //E59T
  
            //E60T, E61T
            byte[] tempByte11 = new byte[1];
            // Bit 61 is worth 1 and bit 60 is worth 2.
            BitArray HardCutValueModebit = new BitArray(new bool[] { bits.Get(61), bits.Get(60) });
            HardCutValueModebit.CopyTo(tempByte11, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = Util.Extensions.TryParseEnum<EngineFlagsType.HardCutValueModeEnum>(tempByte11[0], Ajuste.Config.EngineFlags.HardCut_ValueMode);
        
            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = bits.Get(62); //E62T
            // Adding 1 to the enum shifts the single bit into values 1 and 2: a clear bit gives 1
            // and a set bit gives 2. Unlike the other single-bit fields, value 0 of this enum is
            // never produced.
            Ajuste.Config.EngineFlags.CamSensor_DecoderMode = (EngineFlagsType.CamSensorDecoderModeEnum)Convert.ToInt32(bits.Get(63)) + 1; //E63T
        }

        /// <summary>
        /// Rebuilds the injection angle table with exactly INJANGLETABLECAPACITY entries. Each
        /// entry is three ushort reads in a fixed order: output, bank, angle.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // One offset is shared by every read and passed by reference, so the read order below
            // has to match the order of fields in the buffer.
            int pos = 0;
            // The table is emptied before anything is read. Every call therefore rebuilds the
            // entries under keys 0 to capacity-1 instead of adding to earlier ones, but a read
            // that fails partway leaves the table only partly filled.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                InjectionAngleItem item = new InjectionAngleItem();
                // Casting a ushort to an enum does not check that the value is defined, so an
                // unknown code is stored as it is.
                item.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref pos);
                item.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref pos);
                // The angle is sent in tenths. For example, a raw 1235 becomes 123.5.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref pos)) / 10.0;
                Ajuste.Config.InjAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Same pattern as the injection table, but each of the IGNANGLETABLECAPACITY entries has
        /// only two ushorts: output, then angle.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int pos = 0;
            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                IgnitionAngleItem item = new IgnitionAngleItem();
                item.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref pos);
                // The angle is sent in tenths. For example, a raw 300 becomes 30.0.
                item.Angulo = Convert.ToDouble(buffer.ToUShort(ref pos)) / 10.0;
                Ajuste.Config.IgnAngleTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Rebuilds the wheel gap table with WHEELGAPSETUPTABLECAPACITY entries of three ushorts
        /// each. The tooth counts are stored as is and the threshold is scaled.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int pos = 0;
            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                WheelGapSetupItem item = new WheelGapSetupItem();
                item.GapTeeth = buffer.ToUShort(ref pos);
                item.TeethNextGap = buffer.ToUShort(ref pos);
                // The threshold is sent in thousandths. For example, a raw 250 becomes 0.25.
                item.Threshold = Convert.ToDouble(buffer.ToUShort(ref pos)) / 1000.0;
                Ajuste.Config.WheelGapTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Decodes the edition mode flags. Every field here comes from one bit, read as 0 or 1, and
        /// the block must hold at least 16 bits.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Only indexes 0 to 13 are read, but the block must still be 16 bits long; anything
            // shorter throws before any field is changed.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[0]); //W1T
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[1]); //W2T
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[2]); //W3T
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[3]); //W4T
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[4]); //W5T
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[5]); //W6T
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[6]); //W7T
            // Both pin mode fields use PinModeEnum instead of EditionModeEnum, but a bit still
            // maps to value 0 or 1.
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)Convert.ToInt32(bits[7]); //W8T
            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)Convert.ToInt32(bits[8]); //W9T
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[9]); //W10T
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[10]); //W11T
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[11]); //W12T
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[12]); //W13T
            Ajuste.Config.EditionModeFlags.TractionControlMode = (EditionModeFlagsType.EditionModeEnum)Convert.ToInt32(bits[13]); //W14T
        }

        /// <summary>
        /// Decodes the launch control flags from a block of at least 16 bits. This fills the
        /// two-step, three-step and burnout switches and modes, with one two-bit field for the
        /// two-step input mode.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = bits[0]; //L1T
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = bits[1]; //L2T
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = bits[2]; //L3T
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = bits[3]; //L4T
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = bits[4]; //L5T
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = bits[5]; //L6T
            // Each of these enum fields is one bit cast through Convert.ToInt32, so only the
            // values 0 and 1 can occur.
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)Convert.ToInt32(bits[6]); //L7T
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)Convert.ToInt32(bits[7]); //L8T
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)Convert.ToInt32(bits[8]); //L9T
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)Convert.ToInt32(bits[9]); //L10T
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)Convert.ToInt32(bits[10]); //L11T
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = bits[11]; //L12T
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)Convert.ToInt32(bits[12]); //L13T
            
            //L14T, L15T
            byte[] tempByte0 = new byte[1];
            // Bit 14 is worth 1 and bit 13 is worth 2. For example, only bit 13 set gives code 2.
            BitArray twostepinputmodebit = new BitArray(new bool[] { bits.Get(14), bits.Get(13) });
            twostepinputmodebit.CopyTo(tempByte0, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = Util.Extensions.TryParseEnum<LaunchControlFlagsType.TwoInputModeEnum>(tempByte0[0], Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
        
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = bits[15]; //L16T
        }

        /// <summary>
        /// Decodes the throttle and pedal settings. It mixes two- and three-bit enum codes with
        /// single calibration and wiring bits, reads indexes 0 to 19, and requires a block of at
        /// least 32 bits.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // A block of fewer than 32 bits throws before any throttle setting is overwritten.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] temp2 = new byte[1];
            // Bit 1 is worth 1 and bit 0 is worth 2, so bit 0 alone gives code 2.
            BitArray tpstype = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
            tpstype.CopyTo(temp2, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = Util.Extensions.TryParseEnum<ThrottleEtcFlagsType.TpsTypeEnum>(temp2[0], Ajuste.Config.ThrottleEtcFlags.TpsType);

            byte[] temp3 = new byte[1];
            // Three-bit speed code: bit 4 is worth 1, bit 3 is worth 2 and bit 2 is worth 4. Bits
            // 2 and 4 set give 5.
            BitArray throttlespeed = new BitArray(new bool[] { bits.Get(4), bits.Get(3), bits.Get(2) });
            throttlespeed.CopyTo(temp3, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = Util.Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleSpeedEnum>(temp3[0], Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            byte[] temp4 = new byte[1];
            BitArray pedalmode = new BitArray(new bool[] { bits.Get(6), bits.Get(5) });
            pedalmode.CopyTo(temp4, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = Util.Extensions.TryParseEnum<ThrottleEtcFlagsType.PedalModeEnum>(temp4[0], Ajuste.Config.ThrottleEtcFlags.PedalMode);

            // Single-bit fields are assigned straight from the BitArray, with no conversion.
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bits[7];

            byte[] temp5 = new byte[1];
            BitArray pedaltype = new BitArray(new bool[] { bits.Get(9), bits.Get(8) });
            pedaltype.CopyTo(temp5, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = Util.Extensions.TryParseEnum<ThrottleEtcFlagsType.PedalTypeEnum>(temp5[0], Ajuste.Config.ThrottleEtcFlags.PedalType);

            byte[] temp6 = new byte[1];
            // Throttle 1 takes its type from bits 10 to 12 and throttle 2 from bits 17 to 19. Both
            // use ThrottleTypeEnum with the same weighting, where the highest index is the lowest
            // bit of the code.
            BitArray throttletypebyte = new BitArray(new bool[] { bits.Get(12), bits.Get(11), bits.Get(10) });
            throttletypebyte.CopyTo(temp6, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = Util.Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(temp6[0], Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bits[13];
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bits[14];
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bits[15];
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bits[16];
            
            byte[] temp7 = new byte[1];
            BitArray throttletype2bit = new BitArray(new bool[] { bits.Get(19), bits.Get(18), bits.Get(17) });
            throttletype2bit.CopyTo(temp7, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = Util.Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(temp7[0], Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);
        }

        /// <summary>
        /// Decodes the idle control flags from a block of at least 16 bits. Two three-bit groups
        /// select the actuator type and the stepper motor type, and the remaining indexes up to 14
        /// are single enable or invert bits.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.IdleFlags.IdleEnabled = bits[0]; //D1T

            byte[] temp0 = new byte[1];
            // Bit 3 is worth 1, bit 2 is worth 2 and bit 1 is worth 4. For example, bits 1 and 3
            // set give 5.
            BitArray actuatortype = new BitArray(new bool[] { bits.Get(3), bits.Get(2), bits.Get(1) });
            actuatortype.CopyTo(temp0, 0);
            Ajuste.Config.IdleFlags.ActuatorType = Util.Extensions.TryParseEnum<IdleFlagsType.ActuatorTypeEnum>(temp0[0], Ajuste.Config.IdleFlags.ActuatorType);

            Ajuste.Config.IdleFlags.ActuatorAutomatic = bits[4]; //D5T

            byte[] temp1 = new byte[1];
            // Bit 7 is worth 1, bit 6 is worth 2 and bit 5 is worth 4. For example, only bit 6 set
            // gives 2.
            BitArray steppertype = new BitArray(new bool[] { bits.Get(7), bits.Get(6), bits.Get(5) });
            steppertype.CopyTo(temp1, 0);
            Ajuste.Config.IdleFlags.StepMotorType = Util.Extensions.TryParseEnum<IdleFlagsType.StepMotorTypeEnum>(temp1[0], Ajuste.Config.IdleFlags.StepMotorType);

            Ajuste.Config.IdleFlags.OpenTps_EN = bits[8]; //D9T
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = bits[9]; //D10T
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = bits[10]; //D11T
            Ajuste.Config.IdleFlags.ACCorrection_EN = bits[11]; //D12T
            Ajuste.Config.IdleFlags.IgnitionExitRamp = bits[12]; //D13T
            Ajuste.Config.IdleFlags.AutoGearbox_Corr_En = bits[13]; //D14T
            Ajuste.Config.IdleFlags.IdleActuatorInvertOutput = bits[14]; //D15T
        }
    }
}
