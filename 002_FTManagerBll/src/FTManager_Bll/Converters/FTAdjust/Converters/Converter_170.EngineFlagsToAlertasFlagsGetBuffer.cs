/*
 * Turns the in-memory adjustment held in Ajuste.Config into the byte buffers written out by this
 * converter, with one method per configuration block. The flag methods set each option at a fixed
 * position of a fixed-size BitArray and hand the bits to BitMisc.FromReverseBitArray to be packed
 * into bytes. The table methods write each entry as UInt16 fields and then pad the table up to its
 * capacity constant. AlertasFlags_GetBuffer combines two other flag buffers with scaled Int16
 * thresholds. Each method builds a new ByteArray and only reads the configuration, so the methods
 * depend on no shared state and need no particular call order.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_170 : IConverter
    {
        #region Write
        /// <summary>
        /// Fills 64 positions from Ajuste.Config.EngineFlags, where each position set below carries
        /// one option. Two-way choices take one bit, booleans are copied directly, and enum fields
        /// that need several bits are split into a run of neighbouring positions. A new option must
        /// go at the position the reader expects for it, because nothing else ties a bit to its
        /// meaning.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            // Every position from 0 to 63 is assigned below, so the false start value only shows
            // through where a position is cleared on purpose.
            BitArray Bits = new BitArray(64, false);

            // For each two-way choice the first enum value named in the test gives 0 and any other
            // value gives 1, so an enum member added later would also be written as 1.
            if(Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
                Bits.Set(0, false);
            else
                Bits.Set(0, true);

            if(Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS)
                Bits.Set(1, false);
            else
                Bits.Set(1, true);

            if(Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
                Bits.Set(2, false);
            else
                Bits.Set(2, true);

            if(Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS)
                Bits.Set(3, false);
            else
                Bits.Set(3, true);

            // The enum is converted to Int16 and widened into a 32-bit BitArray whose index 0 is
            // the least significant bit. Bit 1 goes to position 4 and bit 0 to position 5, so the
            // most significant bit comes first. For example, a value of 2 (binary 10) sets
            // position 4 and clears 5. Higher bits are dropped without any check, and a value
            // outside the Int16 range makes Convert.ToInt16 throw OverflowException.
            BitArray bitArrayWheelSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            Bits.Set(4, bitArrayWheelSensor[1]);
            Bits.Set(5, bitArrayWheelSensor[0]);

            if(Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
                Bits.Set(6, false);
            else
                Bits.Set(6, true);

            // Three bits are taken, again most significant first. A value of 5 (binary 101) gives
            // true, false, true at positions 7, 8 and 9. A value of 9 (binary 1001) is written the
            // same way as 1.
            BitArray bitArrayCamSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            Bits.Set(7, bitArrayCamSensor[2]);
            Bits.Set(8, bitArrayCamSensor[1]);
            Bits.Set(9, bitArrayCamSensor[0]);

            if(Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
                Bits.Set(10, false);
            else
                Bits.Set(10, true);

            // Boolean options are copied into their position as they are, with no mapping.
            Bits.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            if(Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
                Bits.Set(12, false);
            else
                Bits.Set(12, true);

            if(Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single)
                Bits.Set(13, false);
            else
                Bits.Set(13, true);

            Bits.Set(14, Ajuste.Config.EngineFlags.Distributor);

            // The ignition output edge and, further down, both bank modes use the same three-bit
            // pattern as CamSensor.
            BitArray bitArrayIgn = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            Bits.Set(15, bitArrayIgn[2]);
            Bits.Set(16, bitArrayIgn[1]);
            Bits.Set(17, bitArrayIgn[0]);

            Bits.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Position 19 is set to true whatever the configuration holds.
            Bits.Set(19, true);
            Bits.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            BitArray bitArrayBankAInjMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            Bits.Set(21, bitArrayBankAInjMode[2]);
            Bits.Set(22, bitArrayBankAInjMode[1]);
            Bits.Set(23, bitArrayBankAInjMode[0]);

            Bits.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            BitArray bitArrayBankBInjMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            Bits.Set(25, bitArrayBankBInjMode[2]);
            Bits.Set(26, bitArrayBankBInjMode[1]);
            Bits.Set(27, bitArrayBankBInjMode[0]);

            // From here on some fields go through Convert.ToByte into an 8-bit BitArray. That call
            // throws OverflowException for negative values or values above 255, while the Int16
            // fields above accept a wider range. Only bits 1 and 0 are kept, so a value of 3 sets
            // both positions 28 and 29.
            BitArray bitArrayAngleMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            Bits.Set(28, bitArrayAngleMode[1]);
            Bits.Set(29, bitArrayAngleMode[0]);

            // Positions 30 and 31 carry no option and are cleared explicitly, which repeats their
            // start value.
            Bits.Set(30, false);
            Bits.Set(31, false);

            // Positions 32 to 35 copy the startup and first-pulse booleans of banks A and B in
            // that order.
            Bits.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            Bits.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            Bits.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            Bits.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            BitArray bitArrayWheelCamSensorCondMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            Bits.Set(36, bitArrayWheelCamSensorCondMode[1]);
            Bits.Set(37, bitArrayWheelCamSensorCondMode[0]);

            Bits.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            // The wheel type is the only byte-based field given three bits. A value of 6 (binary
            // 110) sets positions 39 and 40 and clears 41.
            BitArray bitArrayWheelType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            Bits.Set(39, bitArrayWheelType[2]);
            Bits.Set(40, bitArrayWheelType[1]);
            Bits.Set(41, bitArrayWheelType[0]);

            Bits.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            BitArray bitArrayHardCutMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            Bits.Set(43, bitArrayHardCutMode[1]);
            Bits.Set(44, bitArrayHardCutMode[0]);

            Bits.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            Bits.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            Bits.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            Bits.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            BitArray bitArrayMSDCutType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            Bits.Set(49, bitArrayMSDCutType[1]);
            Bits.Set(50, bitArrayMSDCutType[0]);

            Bits.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            Bits.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            Bits.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            BitArray bitArrayDwellMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            Bits.Set(54, bitArrayDwellMode[1]);
            Bits.Set(55, bitArrayDwellMode[0]);

            Bits.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            Bits.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            Bits.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            Bits.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            // The hard-cut value mode takes two bits, most significant first, like the other
            // two-bit byte fields.
            BitArray bitArrayHardCutValueReferenece = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            Bits.Set(60, bitArrayHardCutValueReferenece[1]);
            Bits.Set(61, bitArrayHardCutValueReferenece[0]);

            Bits.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);
            // Set only when the decoder mode is Multiplos; any other value gives false.
            Bits.Set(63, Ajuste.Config.EngineFlags.CamSensor_DecoderMode == EngineFlagsType.CamSensorDecoderModeEnum.Multiplos);

            // The 64 bits are turned into bytes by BitMisc.FromReverseBitArray, and the bit and
            // byte order of the output depend on that helper.
            byte[] bitsBytes = BitMisc.FromReverseBitArray(Bits);
            buffer.Add(bitsBytes);

            return buffer;
        }

        /// <summary>
        /// Writes the injection angle table as three UInt16 values per entry (Saida, Bancada, then
        /// the angle times ten) and pads it to InjectionAngleTable.INJANGLETABLECAPACITY entries.
        /// When Count is at most the capacity, the block holds exactly capacity times three values.
        /// When Count is larger, every entry is still written and nothing is cut off.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            var buffer = new ByteArray();

            // Declared outside the loop so that after the loop it still holds the entry enumerated
            // last, which the padding loop reuses.
            InjectionAngleItem ia = null;

            // The key itself is not written. Entries come out in the order the Keys collection
            // enumerates them, and that order decides which entry counts as the last one.
            foreach(int i in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                ia = Ajuste.Config.InjAngleTable.Table[i];

                buffer.Add(Convert.ToUInt16(ia.Saida));
                buffer.Add(Convert.ToUInt16(ia.Bancada));
                // The angle is stored in tenths. For example, 12.5 becomes 125, and 12.34 becomes
                // 123.4, which rounds to 123 because Convert.ToUInt16 rounds to nearest with ties
                // to even. A negative angle, or one above 6553.5, throws OverflowException.
                buffer.Add(Convert.ToUInt16(ia.Angulo * 10));
            }

            // Padding repeats the last written entry, or writes zeros when the table is empty. When Count already meets or exceeds capacity, this
            // loop adds nothing.
            for(int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                buffer.Add(ia == null ? (UInt16)0 : Convert.ToUInt16(ia.Saida));
                buffer.Add(ia == null ? (UInt16)0 : Convert.ToUInt16(ia.Bancada));
                buffer.Add(ia == null ? (UInt16)0 : Convert.ToUInt16((ia.Angulo * 10)));
            }

            return buffer;
        }

        /// <summary>
        /// Same scheme as the injection table, but each entry has two UInt16 values: Saida and the
        /// angle in tenths. The table is padded to IgnitionAngleTable.IGNANGLETABLECAPACITY
        /// entries.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            var buffer = new ByteArray();

            IgnitionAngleItem ia = null;

            foreach(int i in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                ia = Ajuste.Config.IgnAngleTable.Table[i];

                buffer.Add(Convert.ToUInt16(ia.Saida));
                // Scaled like the injection angle, so 10.0 becomes 100, and a negative angle
                // throws OverflowException.
                buffer.Add(Convert.ToUInt16(ia.Angulo * 10));
            }

            // With no entries the padding writes pairs of zeros. Otherwise it repeats the last
            // enumerated entry, and when Count reaches or passes the capacity the loop runs zero
            // times.
            for(int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                buffer.Add(ia == null ? (UInt16)0 : Convert.ToUInt16(ia.Saida));
                buffer.Add(ia == null ? (UInt16)0 : Convert.ToUInt16((ia.Angulo * 10)));
            }

            return buffer;
        }

        /// <summary>
        /// Writes each wheel gap entry as three UInt16 values: gap teeth, teeth to the next gap,
        /// and the threshold in thousandths. The table is padded to
        /// WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY entries the same way as the angle tables.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            var buffer = new ByteArray();

            WheelGapSetupItem wi = null;

            foreach(int i in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                wi = Ajuste.Config.WheelGapTable.Table[i];

                buffer.Add(Convert.ToUInt16(wi.GapTeeth));
                buffer.Add(Convert.ToUInt16(wi.TeethNextGap));
                // The threshold is stored in thousandths. For example, 0.5 becomes 500 and 1.25
                // becomes 1250. Values above 65.535, and negative values, make Convert.ToUInt16
                // throw OverflowException.
                buffer.Add(Convert.ToUInt16(wi.Threshold * 1000));
            }

            // The padding repeats the last enumerated entry, or zeros when the table is empty, so
            // the block size stays fixed while Count is at most the capacity.
            for(int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                buffer.Add(wi == null ? (UInt16)0 : Convert.ToUInt16(wi.GapTeeth));
                buffer.Add(wi == null ? (UInt16)0 : Convert.ToUInt16(wi.TeethNextGap));
                buffer.Add(wi == null ? (UInt16)0 : Convert.ToUInt16((wi.Threshold * 1000)));
            }

            return buffer;
        }

        /// <summary>
        /// Packs sixteen edition-mode choices into a 16-bit array with one position each. All
        /// positions from 0 to 15 are assigned, and the result is packed with the same helper as
        /// the engine flags.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            BitArray Bits = new BitArray(16, false);

            // Simples gives 0 and every other EditionModeEnum value gives 1.
            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                Bits.Set(0, false);
            else
                Bits.Set(0, true);

            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                Bits.Set(1, false);
            else
                Bits.Set(1, true);

            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples)
                Bits.Set(2, false);
            else
                Bits.Set(2, true);

            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                Bits.Set(3, false);
            else
                Bits.Set(3, true);

            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                Bits.Set(4, false);
            else
                Bits.Set(4, true);

            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples)
                Bits.Set(5, false);
            else
                Bits.Set(5, true);

            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples)
                Bits.Set(6, false);
            else
                Bits.Set(6, true);

            // The two pin-mode positions, 7 and 8, compare against PinModeEnum.Auto instead. Auto
            // gives 0 and anything else gives 1.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                Bits.Set(7, false);
            else
                Bits.Set(7, true);

            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                Bits.Set(8, false);
            else
                Bits.Set(8, true);

            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples)
                Bits.Set(9, false);
            else
                Bits.Set(9, true);

            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples)
                Bits.Set(10, false);
            else
                Bits.Set(10, true);

            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples)
                Bits.Set(11, false);
            else
                Bits.Set(11, true);

            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                Bits.Set(12, false);
            else
                Bits.Set(12, true);

            if (Ajuste.Config.EditionModeFlags.TractionControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                Bits.Set(13, false);
            else
                Bits.Set(13, true);

            if (Ajuste.Config.EditionModeFlags.WestgateControl2Mode == EditionModeFlagsType.EditionModeEnum.Simples)
                Bits.Set(14, false);
            else
                Bits.Set(14, true);

            if (Ajuste.Config.EditionModeFlags.EGate_ControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                Bits.Set(15, false);
            else
                Bits.Set(15, true);

            // Packed by the same helper as the other flag blocks, so this 16-bit block has the
            // same bit and byte order as them.
            byte[] bitsBytes = BitMisc.FromReverseBitArray(Bits);
            buffer.Add(bitsBytes);

            return buffer;
        }

        /// <summary>
        /// Fills 16 launch-control positions, all from 0 to 15. Most are copied booleans or
        /// equality tests against one enum member, and one two-bit field sits at positions 13 and
        /// 14.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            BitArray Bits = new BitArray(16, false);

            Bits.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            Bits.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            Bits.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            Bits.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            Bits.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            Bits.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            // Each comparison gives 1 only for the named member (Avancado, AcimaCal,
            // Roda_Traseira, Automatico) and 0 for every other value.
            Bits.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            Bits.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);
            Bits.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
            Bits.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
            Bits.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico);
            Bits.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            Bits.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);

            // Two bits, most significant first, from an Int16 conversion. A value of 1 clears
            // position 13 and sets position 14, and values of 4 or more lose their upper bits.
            BitArray bitArrayModeInput = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            Bits.Set(13, bitArrayModeInput[1]);
            Bits.Set(14, bitArrayModeInput[0]);

            Bits.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            byte[] bitsBytes = BitMisc.FromReverseBitArray(Bits);
            buffer.Add(bitsBytes);

            return buffer;
        }

        /// <summary>
        /// Fills the first 23 positions of a 32-bit array from Ajuste.Config.ThrottleEtcFlags.
        /// Positions 23 to 31 are never assigned and keep their false start value.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            BitArray Bits = new BitArray(32, false);

            // TPS type takes two bits, most significant first. Throttle speed, the throttle types
            // and pedal mode below each take three.
            BitArray bitArrayTpsType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            
            Bits.Set(0, bitArrayTpsType[1]);
            Bits.Set(1, bitArrayTpsType[0]);
            
            BitArray bitArrayThrottleSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            Bits.Set(2, bitArrayThrottleSpeed[2]);
            Bits.Set(3, bitArrayThrottleSpeed[1]);
            Bits.Set(4, bitArrayThrottleSpeed[0]);

            // Positions 5 and 6 carry no option and are written as false.
            Bits.Set(5, false);
            Bits.Set(6, false);
            Bits.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            BitArray bitArrayPedalType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            Bits.Set(8, bitArrayPedalType[1]);
            Bits.Set(9, bitArrayPedalType[0]);

            BitArray bitArrayThrottle1Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            Bits.Set(10, bitArrayThrottle1Type[2]);
            Bits.Set(11, bitArrayThrottle1Type[1]);
            Bits.Set(12, bitArrayThrottle1Type[0]);
            
            // Positions 13 to 16 are the two throttle calibrations and the two motor wire
            // inversions, each copied as a boolean.
            Bits.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            Bits.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            Bits.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            Bits.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);


            BitArray bitArrayThrottle2Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            Bits.Set(17, bitArrayThrottle2Type[2]);
            Bits.Set(18, bitArrayThrottle2Type[1]);
            Bits.Set(19, bitArrayThrottle2Type[0]);

            BitArray bitArrayPedalMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            Bits.Set(20, bitArrayPedalMode[2]);
            Bits.Set(21, bitArrayPedalMode[1]);
            Bits.Set(22, bitArrayPedalMode[0]);

            // The 32-bit array is packed by the same helper as the other flag blocks.
            byte[] bitsBytes = BitMisc.FromReverseBitArray(Bits);
            buffer.Add(bitsBytes);

            return buffer;
        }

        /// <summary>
        /// Fills positions 0 to 14 of a 16-bit array from Ajuste.Config.IdleFlags. Position 15 is
        /// never assigned and stays false.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            BitArray Bits = new BitArray(16, false);

            Bits.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);
            
            // The actuator type and step motor type each take three bits, most significant first.
            // For example, an actuator type of 3 (binary 011) gives false, true, true at positions
            // 1, 2 and 3.
            BitArray bitArrayActuatorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            Bits.Set(1, bitArrayActuatorType[2]);
            Bits.Set(2, bitArrayActuatorType[1]);
            Bits.Set(3, bitArrayActuatorType[0]);

            Bits.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            BitArray bitArrayStepMotorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            Bits.Set(5, bitArrayStepMotorType[2]);
            Bits.Set(6, bitArrayStepMotorType[1]);
            Bits.Set(7, bitArrayStepMotorType[0]);

            // Positions 8 to 14 copy the idle correction and output booleans in the order listed.
            Bits.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
            Bits.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            Bits.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            Bits.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);
            Bits.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);
            Bits.Set(13, Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);
            Bits.Set(14, Ajuste.Config.IdleFlags.IdleActuatorInvertOutput);

            byte[] bitsBytes = BitMisc.FromReverseBitArray(Bits);
            buffer.Add(bitsBytes);

            return buffer;
        }

        /// <summary>
        /// Fills all 64 positions from Ajuste.Config.AuxOutFlags, mixing copied booleans,
        /// single-member comparisons and multi-bit modes. Two-bit modes take the lower two bits and
        /// three-bit modes the lower three, each written most significant first.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            BitArray Bits = new BitArray(64, false);

            BitArray bitArrayEletroMode1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            Bits.Set(0, bitArrayEletroMode1[1]);
            Bits.Set(1, bitArrayEletroMode1[0]);
            
            Bits.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            Bits.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            BitArray bitArrayEletroMode2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            Bits.Set(4, bitArrayEletroMode2[1]);
            Bits.Set(5, bitArrayEletroMode2[0]);

            Bits.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            Bits.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            // The fuel pump mode and the A/C actuation below use the same two-bit layout as the
            // two Eletro modes.
            BitArray bitArrayFuelPumpMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            Bits.Set(8, bitArrayFuelPumpMode[1]);
            Bits.Set(9, bitArrayFuelPumpMode[0]);

            Bits.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);
            
            BitArray bitArrayAC_Actuation = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            Bits.Set(11, bitArrayAC_Actuation[1]);
            Bits.Set(12, bitArrayAC_Actuation[0]);

            Bits.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            Bits.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            Bits.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            Bits.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            Bits.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            // BOOST_Mode, and NITRO_Mode at positions 25 to 27, take three bits. For example, 4
            // (binary 100) sets only the first position of the run.
            BitArray bitArrayBOOST_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            Bits.Set(18, bitArrayBOOST_Mode[2]);
            Bits.Set(19, bitArrayBOOST_Mode[1]);
            Bits.Set(20, bitArrayBOOST_Mode[0]);

            Bits.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // True only when the output signal is Invertida. Position 29 applies the same test to
            // the NITRO signal.
            Bits.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            Bits.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            Bits.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);

            BitArray bitArrayNITRO_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            Bits.Set(25, bitArrayNITRO_Mode[2]);
            Bits.Set(26, bitArrayNITRO_Mode[1]);
            Bits.Set(27, bitArrayNITRO_Mode[0]);

            Bits.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            Bits.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);

            Bits.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            Bits.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);
            Bits.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            Bits.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            Bits.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            Bits.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            Bits.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            Bits.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            Bits.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            Bits.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            // The gear detection mode takes three bits at positions 40 to 42, most significant
            // first.
            BitArray bitArrayGearDetectionMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            Bits.Set(40, bitArrayGearDetectionMode[2]);
            Bits.Set(41, bitArrayGearDetectionMode[1]);
            Bits.Set(42, bitArrayGearDetectionMode[0]);
            
            Bits.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            Bits.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            Bits.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            // The two drive-shaft modes each take two bits, at positions 46–47 and 48–49.
            BitArray bitArrayDriveShaftTimeBasedRetardMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            Bits.Set(46, bitArrayDriveShaftTimeBasedRetardMode[1]);
            Bits.Set(47, bitArrayDriveShaftTimeBasedRetardMode[0]);

            BitArray bitArrayDriveShaftTimeBasedRevLimiterMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            Bits.Set(48, bitArrayDriveShaftTimeBasedRevLimiterMode[1]);
            Bits.Set(49, bitArrayDriveShaftTimeBasedRevLimiterMode[0]);

            Bits.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            Bits.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // This comparison uses ShiftAlertModeEnum.PorMarcha, the same member that position 59
            // tests for ShiftAlertMode.
            Bits.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            Bits.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            Bits.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);

            Bits.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            Bits.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            Bits.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            Bits.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            Bits.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            Bits.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            Bits.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            Bits.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // True only for the Subida pulse mode. This fills the last of the 64 positions.
            Bits.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);


            byte[] bitsBytes = BitMisc.FromReverseBitArray(Bits);
            buffer.Add(bitsBytes);

            return buffer;
        }

        /// <summary>
        /// Appends the alert-enabled and alert-action buffers first, then thirteen Int16 thresholds
        /// taken from Ajuste.Config.AlertasFlags in a fixed order. Each value is scaled to an
        /// integer unit and rounded to nearest with ties to even by Convert.ToInt16. A scaled
        /// result outside −32768 to 32767 throws OverflowException.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            var buffer = new ByteArray();

            // The two nested buffers go in before the thresholds, so the thresholds start after
            // however many bytes those two methods return.
            buffer.Add(AlertEnabledFlags_GetBuffer());
            buffer.Add(AlertActionsFlags_GetBuffer());
            // The RPM limit is written unscaled, so any value above 32767 throws
            // OverflowException.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 stores tenths. For example, 85.5 becomes 855, and a floating-point
            // result such as 854.9999 still rounds to 855.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Dividing by 0.001 stores thousandths. For example, 0.3 gives 299.99999999999994,
            // which rounds to 300. Pressures above 32.767 overflow.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            // The RPM that goes with the minimum oil pressure is written unscaled.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // The engine temperature is stored in tenths like the injector percentage, so 105.0
            // becomes 1050.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // This one multiplies by 0.001 instead of dividing, so the value is written in
            // thousands. For example, 150000 becomes 150, and 1499 becomes 1.499, which rounds to
            // 1.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.TurboOverspeed * 0.001));
            
            return buffer;
        }



        #endregion Write
    }
}
