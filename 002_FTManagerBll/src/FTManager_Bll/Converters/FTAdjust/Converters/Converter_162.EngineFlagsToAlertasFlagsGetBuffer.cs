/*
 * Packs the settings under this.Ajuste.Config into ByteArray buffers, with one private method per
 * configuration section. The flag sections set booleans and enum values into a BitArray of 16, 32
 * or 64 bits. Multi-bit enums go in most-significant bit first at the lower index, and the
 * BitArray is handed to BitMisc.FromReverseBitArray to produce the bytes. The table sections write
 * a fixed-size record for each table entry and then pad up to the table's capacity constant by
 * repeating the last entry. The alert section places two other flag buffers ahead of scaled signed
 * 16-bit values, and each method starts from a new ByteArray and keeps no state between calls.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_162 : IConverter
    {
        /// <summary>
        /// Builds the 64-bit engine flag word. Every index from 0 to 63 is written explicitly, so
        /// moving or inserting a flag shifts the meaning of every later bit for whatever reads the
        /// buffer.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            // Montagem das flags
            var ByteArrayResult = new ByteArray();
            // The constructor clears all 64 bits, but no bit here relies on that default because
            // each index gets its own Set call below.
            BitArray EnginFlagsBitArray = new BitArray(64, false);


            // In these two-way tests the bit is 0 only for the one named enum member; any other
            // value, including one outside the enum's named members, yields 1.
            if (this.Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
                EnginFlagsBitArray.Set(0, false);
            else
                EnginFlagsBitArray.Set(0, true);

            if (this.Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS)
                EnginFlagsBitArray.Set(1, false);
            else
                EnginFlagsBitArray.Set(1, true);

            if (this.Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
                EnginFlagsBitArray.Set(2, false);
            else
                EnginFlagsBitArray.Set(2, true);

            if (this.Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS)
                EnginFlagsBitArray.Set(3, false);
            else
                EnginFlagsBitArray.Set(3, true);

            // The enum is cast to UInt16 and wrapped in an int array, so the BitArray holds 32
            // bits with index 0 as the least significant. Only the low two bits are copied, high
            // bit first: a value of 2 (binary 10) sets bit 4 and clears bit 5, and any higher bits
            // of the value are not written.
            BitArray WheelSensor = new BitArray(new int[] { ((UInt16)this.Ajuste.Config.EngineFlags.WheelSensor) });
            EnginFlagsBitArray.Set(4, WheelSensor[1]);
            EnginFlagsBitArray.Set(5, WheelSensor[0]);

            if (this.Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
                EnginFlagsBitArray.Set(6, false);
            else
                EnginFlagsBitArray.Set(6, true);

            // Three-bit field, high bit at the lowest index: a value of 5 (binary 101) sets bits 7
            // and 9 and clears bit 8.
            BitArray CamSensor = new BitArray(new int[] { ((UInt16)this.Ajuste.Config.EngineFlags.CamSensor) });
            EnginFlagsBitArray.Set(7, CamSensor[2]);
            EnginFlagsBitArray.Set(8, CamSensor[1]);
            EnginFlagsBitArray.Set(9, CamSensor[0]);

            if (this.Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
                EnginFlagsBitArray.Set(10, false);
            else
                EnginFlagsBitArray.Set(10, true);

            // Boolean settings are copied straight in, true giving 1.
            EnginFlagsBitArray.Set(11, this.Ajuste.Config.EngineFlags.Ignition_Enabled);

            if (this.Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
                EnginFlagsBitArray.Set(12, false);
            else
                EnginFlagsBitArray.Set(12, true);

            if (this.Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single)
                EnginFlagsBitArray.Set(13, false);
            else
                EnginFlagsBitArray.Set(13, true);

            EnginFlagsBitArray.Set(14, this.Ajuste.Config.EngineFlags.Distributor);

            // Same three-bit, high-bit-first layout as CamSensor, placed in bits 15 to 17.
            BitArray IgnOutput = new BitArray(new int[] { ((UInt16)this.Ajuste.Config.EngineFlags.IgnOutputEdge) });
            EnginFlagsBitArray.Set(15, IgnOutput[2]);
            EnginFlagsBitArray.Set(16, IgnOutput[1]);
            EnginFlagsBitArray.Set(17, IgnOutput[0]);

            EnginFlagsBitArray.Set(18, this.Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Bit 19 is written as 1 whatever the configuration holds.
            EnginFlagsBitArray.Set(19, true);
            EnginFlagsBitArray.Set(20, this.Ajuste.Config.EngineFlags.BankA_Enabled);
            // Bank A and Bank B modes each take three bits, high bit first, right after their own
            // enable bit (20 and 24).
            BitArray BankAMode = new BitArray(new int[] { ((UInt16)this.Ajuste.Config.EngineFlags.BankA_Mode) });
            EnginFlagsBitArray.Set(21, BankAMode[2]);
            EnginFlagsBitArray.Set(22, BankAMode[1]);
            EnginFlagsBitArray.Set(23, BankAMode[0]);
            EnginFlagsBitArray.Set(24, this.Ajuste.Config.EngineFlags.BankB_Enabled);
            BitArray BankBMode = new BitArray(new int[] { ((UInt16)this.Ajuste.Config.EngineFlags.BankB_Mode) });
            EnginFlagsBitArray.Set(25, BankBMode[2]);
            EnginFlagsBitArray.Set(26, BankBMode[1]);
            EnginFlagsBitArray.Set(27, BankBMode[0]);

            // A byte array gives an 8-bit BitArray, still with index 0 as the least significant
            // bit, so the high-bit-first order is the same as in the UInt16 cases.
            BitArray AngleMode = new BitArray(new byte[] { ((byte)this.Ajuste.Config.EngineFlags.AngleMode) });
            EnginFlagsBitArray.Set(28, AngleMode[1]);
            EnginFlagsBitArray.Set(29, AngleMode[0]);

            // Bits 30 and 31 are always written as 0.
            EnginFlagsBitArray.Set(30, false);
            EnginFlagsBitArray.Set(31, false);

            // Bits 32 to 35 are plain booleans for Bank A and Bank B start-up and first-pulse
            // settings.
            EnginFlagsBitArray.Set(32, this.Ajuste.Config.EngineFlags.StartUpA);
            EnginFlagsBitArray.Set(33, this.Ajuste.Config.EngineFlags.StartUpB);
            EnginFlagsBitArray.Set(34, this.Ajuste.Config.EngineFlags.FirstPulseA);
            EnginFlagsBitArray.Set(35, this.Ajuste.Config.EngineFlags.FirstPulseB);

            // Two-bit mode, high bit at 36 and low bit at 37.
            BitArray WheelCamSensorCond = new BitArray(new byte[] { ((byte)this.Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            EnginFlagsBitArray.Set(36, WheelCamSensorCond[1]);
            EnginFlagsBitArray.Set(37, WheelCamSensorCond[0]);

            EnginFlagsBitArray.Set(38, this.Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            // Three-bit wheel type, high bit first, in bits 39 to 41.
            BitArray WheelType = new BitArray(new byte[] { ((byte)this.Ajuste.Config.EngineFlags.WheelType) });
            EnginFlagsBitArray.Set(39, WheelType[2]);
            EnginFlagsBitArray.Set(40, WheelType[1]);
            EnginFlagsBitArray.Set(41, WheelType[0]);

            EnginFlagsBitArray.Set(42, this.Ajuste.Config.EngineFlags.HardCut_Enabled);
            // The hard-cut enable sits at 42 and its two-bit mode follows in 43 and 44; MSD cut at
            // 48 to 50 uses the same enable-then-mode layout.
            BitArray HardCutMode = new BitArray(new byte[] { ((byte)this.Ajuste.Config.EngineFlags.HardCutMode) });
            EnginFlagsBitArray.Set(43, HardCutMode[1]);
            EnginFlagsBitArray.Set(44, HardCutMode[0]);

            EnginFlagsBitArray.Set(45, this.Ajuste.Config.EngineFlags.CutOff_Enabled);
            EnginFlagsBitArray.Set(46, this.Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            EnginFlagsBitArray.Set(47, this.Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);

            EnginFlagsBitArray.Set(48, this.Ajuste.Config.EngineFlags.MSDCut_Enabled);
            BitArray MSDCutMode = new BitArray(new byte[] { ((byte)this.Ajuste.Config.EngineFlags.MSDCutType) });
            EnginFlagsBitArray.Set(49, MSDCutMode[1]);
            EnginFlagsBitArray.Set(50, MSDCutMode[0]);

            EnginFlagsBitArray.Set(51, this.Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            EnginFlagsBitArray.Set(52, this.Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            EnginFlagsBitArray.Set(53, this.Ajuste.Config.EngineFlags.OutputPins_EN);

            BitArray DwellMode = new BitArray(new byte[] { ((byte)this.Ajuste.Config.EngineFlags.DwellMode) });
            EnginFlagsBitArray.Set(54, DwellMode[1]);
            EnginFlagsBitArray.Set(55, DwellMode[0]);

            EnginFlagsBitArray.Set(56, this.Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            EnginFlagsBitArray.Set(57, this.Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            EnginFlagsBitArray.Set(58, this.Ajuste.Config.EngineFlags.VeldeNixBus);
            EnginFlagsBitArray.Set(59, this.Ajuste.Config.EngineFlags.VeldeNix_EN);

            // Two-bit value mode, high bit at 60 and low bit at 61.
            BitArray HardCutValueMode = new BitArray(new byte[] { ((byte)this.Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            EnginFlagsBitArray.Set(60, HardCutValueMode[1]);
            EnginFlagsBitArray.Set(61, HardCutValueMode[0]);
            EnginFlagsBitArray.Set(62, this.Ajuste.Config.EngineFlags.CamSensor_SyncOnly);

            // Unlike the earlier two-way tests, the bit here is 1 only for the named member
            // Multiplos, and every other value gives 0.
            if (this.Ajuste.Config.EngineFlags.CamSensor_DecoderMode == EngineFlagsType.CamSensorDecoderModeEnum.Multiplos)
                EnginFlagsBitArray.Set(63, true);
            else
                EnginFlagsBitArray.Set(63, false);

            // BitMisc.FromReverseBitArray turns the 64 flags into the bytes appended here. How an
            // index maps to a byte and a bit position is decided there, so the numbering above
            // must agree with it.
            var EnginFlagsBuffer = BitMisc.FromReverseBitArray(EnginFlagsBitArray);
            ByteArrayResult.Add(EnginFlagsBuffer);

            return ByteArrayResult;
        }

        /// <summary>
        /// Writes the injection angle table as three UInt16 words per entry (Saida, Bancada, Angulo
        /// times ten). It then pads with copies of the last entry up to
        /// InjectionAngleTable.INJANGLETABLECAPACITY, so the output has a fixed length while the
        /// table is within capacity.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            // Montagem da tabela de angulo de INJ
            var ByteArrayResult = new ByteArray();
            // This stays null until the loop runs. With an empty table the padding loop below
            // writes zeros.
            InjectionAngleItem LastItemInjAngle = null;

            // Entries are written in whatever order the Keys collection yields them. That same
            // order decides which entry counts as last for the padding.
            foreach (int Id in this.Ajuste.Config.InjAngleTable.Table.Keys)
            {
                LastItemInjAngle = this.Ajuste.Config.InjAngleTable.Table[Id];
                ByteArrayResult.Add((UInt16)LastItemInjAngle.Saida);
                ByteArrayResult.Add((UInt16)LastItemInjAngle.Bancada);
                // Convert.ToUInt16 rounds to the nearest integer, with ties to even, so an Angulo
                // of 15 becomes 150 and 7.25 becomes 72. A negative angle, or one above 6553.5,
                // throws OverflowException, and no buffer is returned.
                ByteArrayResult.Add(Convert.ToUInt16(LastItemInjAngle.Angulo * 10d));
            }

            // The pad count is capacity minus entries. With 3 entries and a capacity of 8, five
            // more triples are written. If the table holds more than the capacity, the count is
            // negative, the loop is skipped, and every entry is still emitted.
            for (int i = 0; i < (InjectionAngleTable.INJANGLETABLECAPACITY - this.Ajuste.Config.InjAngleTable.Table.Count); i++)
            {
                // Padding repeats the last written entry rather than zeros, unless the table is
                // empty.
                ByteArrayResult.Add(LastItemInjAngle == null ? (UInt16)0 : (UInt16)LastItemInjAngle.Saida);
                ByteArrayResult.Add(LastItemInjAngle == null ? (UInt16)0 : (UInt16)LastItemInjAngle.Bancada);
                ByteArrayResult.Add(LastItemInjAngle == null ? (UInt16)0 : Convert.ToUInt16(LastItemInjAngle.Angulo * 10d));
            }

            return ByteArrayResult;
        }

        /// <summary>
        /// Same scheme as the injection angle table, but with two UInt16 words per entry (Saida and
        /// Angulo times ten), padded to IgnitionAngleTable.IGNANGLETABLECAPACITY.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            // Montagem da tabela de angulo de IGN
            var ByteArrayResult = new ByteArray();
            // Stays null only when the table is empty, and then each padding pair is two zero
            // words.
            IgnitionAngleItem LastItemIgnAngle = null;

            foreach (int Id in this.Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                LastItemIgnAngle = this.Ajuste.Config.IgnAngleTable.Table[Id];
                ByteArrayResult.Add((UInt16)LastItemIgnAngle.Saida);
                // The angle is scaled by ten and rounded as in the injection table, so it must lie
                // between 0 and 6553.5 or Convert.ToUInt16 throws.
                ByteArrayResult.Add(Convert.ToUInt16(LastItemIgnAngle.Angulo * 10d));
            }

            // A capacity of, say, 6 with 6 entries gives zero padding iterations, while 2 entries
            // give four copies of the last pair.
            for (int i = 0; i < (IgnitionAngleTable.IGNANGLETABLECAPACITY - this.Ajuste.Config.IgnAngleTable.Table.Count); i++)
            {
                ByteArrayResult.Add(LastItemIgnAngle == null ? (UInt16)0 : (UInt16)LastItemIgnAngle.Saida);
                ByteArrayResult.Add(LastItemIgnAngle == null ? (UInt16)0 : Convert.ToUInt16(LastItemIgnAngle.Angulo * 10d));
            }

            return ByteArrayResult;
        }
        
        /// <summary>
        /// Writes the trigger-wheel gap table as three UInt16 words per entry (GapTeeth,
        /// TeethNextGap, Threshold times 1000). It pads by repeating the last entry up to
        /// WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            // Montagem da tabela de falhas da roda fonica
            var ByteArrayResult = new ByteArray();
            // An empty gap table leaves this null, and padding then writes zeros.
            WheelGapSetupItem LastWheelGapSetup = null;

            foreach (int Id in this.Ajuste.Config.WheelGapTable.Table.Keys)
            {
                LastWheelGapSetup = this.Ajuste.Config.WheelGapTable.Table[Id];
                // Convert.ToUInt16 throws OverflowException when a count falls outside 0 to 65535.
                ByteArrayResult.Add(Convert.ToUInt16(LastWheelGapSetup.GapTeeth));
                ByteArrayResult.Add(Convert.ToUInt16(LastWheelGapSetup.TeethNextGap));
                // Scaling by 1000 keeps three decimal places: a Threshold of 0.5 becomes 500, and
                // 1.2345 rounds to 1234 (ties go to even). Values above 65.535 or below 0 throw.
                ByteArrayResult.Add(Convert.ToUInt16(LastWheelGapSetup.Threshold * 1000d));
            }

            // Padding works the same way as in the angle tables: the last entry repeated, or zeros
            // if the table is empty.
            for (int i = 0; i < (WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - this.Ajuste.Config.WheelGapTable.Table.Count); i++)
            {
                ByteArrayResult.Add(LastWheelGapSetup == null ? (UInt16)0 : Convert.ToUInt16(LastWheelGapSetup.GapTeeth));
                ByteArrayResult.Add(LastWheelGapSetup == null ? (UInt16)0 : Convert.ToUInt16(LastWheelGapSetup.TeethNextGap));
                ByteArrayResult.Add(LastWheelGapSetup == null ? (UInt16)0 : Convert.ToUInt16(LastWheelGapSetup.Threshold * 1000d));
            }

            return ByteArrayResult;
        }

        /// <summary>
        /// Packs the editor mode choices into a 16-bit flag word. Only bits 0 to 13 are written.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            // Montagem das flags
            var ByteArrayResult = new ByteArray();
            // Bits 14 and 15 are never set, so they stay at the constructor's 0.
            BitArray LocalBitArray = new BitArray(16, false);


            // Each bit is 0 for Simples and 1 for any other mode; bits 7 and 8 below test
            // PinModeEnum.Auto in the same way.
            if (this.Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                LocalBitArray.Set(0, false);
            else
                LocalBitArray.Set(0, true);

            if (this.Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                LocalBitArray.Set(1, false);
            else
                LocalBitArray.Set(1, true);

            if (this.Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples)
                LocalBitArray.Set(2, false);
            else
                LocalBitArray.Set(2, true);

            if (this.Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                LocalBitArray.Set(3, false);
            else
                LocalBitArray.Set(3, true);

            if (this.Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                LocalBitArray.Set(4, false);
            else
                LocalBitArray.Set(4, true);

            if (this.Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples)
                LocalBitArray.Set(5, false);
            else
                LocalBitArray.Set(5, true);

            if (this.Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples)
                LocalBitArray.Set(6, false);
            else
                LocalBitArray.Set(6, true);

            // These two tests use PinModeEnum rather than EditionModeEnum, so here Auto gives 0
            // and anything else gives 1.
            if (this.Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                LocalBitArray.Set(7, false);
            else
                LocalBitArray.Set(7, true);

            if (this.Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                LocalBitArray.Set(8, false);
            else
                LocalBitArray.Set(8, true);

            if (this.Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples)
                LocalBitArray.Set(9, false);
            else
                LocalBitArray.Set(9, true);

            if (this.Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples)
                LocalBitArray.Set(10, false);
            else
                LocalBitArray.Set(10, true);

            if (this.Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples)
                LocalBitArray.Set(11, false);
            else
                LocalBitArray.Set(11, true);

            if (this.Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                LocalBitArray.Set(12, false);
            else
                LocalBitArray.Set(12, true);

            if (this.Ajuste.Config.EditionModeFlags.TractionControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                LocalBitArray.Set(13, false);
            else
                LocalBitArray.Set(13, true);

            // Converted by the same helper as the engine flags, so the bit index to byte mapping
            // matches them.
            var LocalFlagsBuffer = BitMisc.FromReverseBitArray(LocalBitArray);
            ByteArrayResult.Add(LocalFlagsBuffer);

            return ByteArrayResult;

        }

        /// <summary>
        /// Packs the launch control settings into a 16-bit word, and all 16 bits are written.
        /// </summary>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            // Montagem das flags
            var ByteArrayResult = new ByteArray();
            // Every index from 0 to 15 is assigned below, so the cleared default does not decide
            // any bit.
            BitArray LocalBitArray = new BitArray(16, false);

            LocalBitArray.Set(0, this.Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            LocalBitArray.Set(1, this.Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            LocalBitArray.Set(2, this.Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            LocalBitArray.Set(3, this.Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            LocalBitArray.Set(4, this.Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            LocalBitArray.Set(5, this.Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);

            // Each comparison writes 1 only when the setting equals the named member (Avancado,
            // AcimaCal, Roda_Traseira, Automatico), and 0 for any other value.
            LocalBitArray.Set(6, (this.Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado));
            LocalBitArray.Set(7, (this.Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal));
            LocalBitArray.Set(8, (this.Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira));
            LocalBitArray.Set(9, (this.Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado));
            LocalBitArray.Set(10, (this.Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico));
            LocalBitArray.Set(11, (this.Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS));
            LocalBitArray.Set(12, (this.Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado));

            // The low two bits of TwoStepInputMode go to 13 (high) and 14 (low): a value of 1
            // clears bit 13 and sets bit 14.
            BitArray HardLockInputMode = new BitArray(new int[] { ((UInt16)this.Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            LocalBitArray.Set(13, HardLockInputMode[1]);
            LocalBitArray.Set(14, HardLockInputMode[0]);

            // Bit 15 is the last of the 16, so the word is fully used.
            LocalBitArray.Set(15, this.Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            // The result is one flag buffer converted the same way as the other flag sections.
            var LocalFlagsBuffer = BitMisc.FromReverseBitArray(LocalBitArray);
            ByteArrayResult.Add(LocalFlagsBuffer);

            return ByteArrayResult;
        }

        /// <summary>
        /// Packs the throttle and pedal settings into a 32-bit word. Bits 0 to 19 are written and
        /// bits 20 to 31 stay 0.
        /// </summary>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            // Montagem das flags
            var ByteArrayResult = new ByteArray();
            // The cleared default matters here, because the upper twelve bits are never assigned.
            BitArray LocalBitArray = new BitArray(32, false);

            // Two-bit TpsType, high bit at index 0. A value of 3 sets both bits, and any higher
            // bits of the value are not written.
            BitArray TpsTypeBitArray = new BitArray(new int[] { ((UInt16)this.Ajuste.Config.ThrottleEtcFlags.TpsType) });
            LocalBitArray.Set(0, TpsTypeBitArray[1]);
            LocalBitArray.Set(1, TpsTypeBitArray[0]);

            // Three-bit ThrottleSpeed in 2 to 4, high bit first; a value of 4 (binary 100) sets
            // bit 2 and clears 3 and 4.
            BitArray ThrottleSpeedBitArray = new BitArray(new int[] { ((UInt16)this.Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            LocalBitArray.Set(2, ThrottleSpeedBitArray[2]);
            LocalBitArray.Set(3, ThrottleSpeedBitArray[1]);
            LocalBitArray.Set(4, ThrottleSpeedBitArray[0]);

            BitArray PedalModeBitArray = new BitArray(new int[] { ((UInt16)this.Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            LocalBitArray.Set(5, PedalModeBitArray[1]);
            LocalBitArray.Set(6, PedalModeBitArray[0]);
            LocalBitArray.Set(7, this.Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            BitArray PedalTypeBitArray = new BitArray(new int[] { ((UInt16)this.Ajuste.Config.ThrottleEtcFlags.PedalType) });
            LocalBitArray.Set(8, PedalTypeBitArray[1]);
            LocalBitArray.Set(9, PedalTypeBitArray[0]);

            // Throttle 1 type uses three bits at 10 to 12, while throttle 2 type, with the same
            // layout, sits after the calibration and wiring flags at 17 to 19.
            BitArray ThrottleType1BitArray = new BitArray(new int[] { ((UInt16)this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            LocalBitArray.Set(10, ThrottleType1BitArray[2]);
            LocalBitArray.Set(11, ThrottleType1BitArray[1]);
            LocalBitArray.Set(12, ThrottleType1BitArray[0]);

            LocalBitArray.Set(13, this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            LocalBitArray.Set(14, this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            LocalBitArray.Set(15, this.Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            LocalBitArray.Set(16, this.Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            BitArray ThrottleType2BitArray = new BitArray(new int[] { ((UInt16)this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            LocalBitArray.Set(17, ThrottleType2BitArray[2]);
            LocalBitArray.Set(18, ThrottleType2BitArray[1]);
            LocalBitArray.Set(19, ThrottleType2BitArray[0]);

            var LocalFlagsBuffer = BitMisc.FromReverseBitArray(LocalBitArray);
            ByteArrayResult.Add(LocalFlagsBuffer);

            return ByteArrayResult;
        }

        /// <summary>
        /// Packs the idle control settings into a 16-bit word using bits 0 to 14.
        /// </summary>
        private ByteArray IdleFlags_GetBuffer()
        {
            // Montagem das flags
            var ByteArrayResult = new ByteArray();
            // Bit 15 is never assigned and stays 0.
            BitArray LocalBitArray = new BitArray(16, false);

            LocalBitArray.Set(0, this.Ajuste.Config.IdleFlags.IdleEnabled);
            // Actuator type and step motor type are three-bit fields, high bit first, in 1 to 3
            // and 5 to 7. A type value of 6 (binary 110) sets bits 1 and 2 and clears bit 3.
            BitArray ActuatorType = new BitArray(new int[] { ((UInt16)this.Ajuste.Config.IdleFlags.ActuatorType) });
            LocalBitArray.Set(1, ActuatorType[2]);
            LocalBitArray.Set(2, ActuatorType[1]);
            LocalBitArray.Set(3, ActuatorType[0]);
            LocalBitArray.Set(4, this.Ajuste.Config.IdleFlags.ActuatorAutomatic);
            BitArray StepMotorType = new BitArray(new int[] { ((UInt16)this.Ajuste.Config.IdleFlags.StepMotorType) });
            LocalBitArray.Set(5, StepMotorType[2]);
            LocalBitArray.Set(6, StepMotorType[1]);
            LocalBitArray.Set(7, StepMotorType[0]);

            LocalBitArray.Set(8, this.Ajuste.Config.IdleFlags.OpenTps_EN);
            LocalBitArray.Set(9, this.Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            LocalBitArray.Set(10, this.Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            LocalBitArray.Set(11, this.Ajuste.Config.IdleFlags.ACCorrection_EN);
            LocalBitArray.Set(12, this.Ajuste.Config.IdleFlags.IgnitionExitRamp);
            LocalBitArray.Set(13, this.Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);
            LocalBitArray.Set(14, this.Ajuste.Config.IdleFlags.IdleActuatorInvertOutput);

            var LocalFlagsBuffer = BitMisc.FromReverseBitArray(LocalBitArray);
            ByteArrayResult.Add(LocalFlagsBuffer);

            return ByteArrayResult;
        }

        /// <summary>
        /// Packs the auxiliary output, boost, nitro, gear, lambda and shift alert settings into a
        /// 64-bit word in which every bit from 0 to 63 is assigned.
        /// </summary>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            // Montagem das flags
            var ByteArrayResult = new ByteArray();
            // All 64 indices are written below, so adding a flag means changing an existing
            // position.
            BitArray LocalBitArray = new BitArray(64, false);

            // The electro fan modes, fuel pump mode and AC actuation are each two bits, high bit
            // first, followed by their related enables.
            BitArray EletroMode1BitArray = new BitArray(new int[] { ((UInt16)this.Ajuste.Config.AuxOutFlags.EletroMode_1) });
            LocalBitArray.Set(0, EletroMode1BitArray[1]);
            LocalBitArray.Set(1, EletroMode1BitArray[0]);
            LocalBitArray.Set(2, this.Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            LocalBitArray.Set(3, this.Ajuste.Config.AuxOutFlags.EletroTempEN_1);
            BitArray EletroMode2BitArray = new BitArray(new int[] { ((UInt16)this.Ajuste.Config.AuxOutFlags.EletroMode_2) });
            LocalBitArray.Set(4, EletroMode2BitArray[1]);
            LocalBitArray.Set(5, EletroMode2BitArray[0]);
            LocalBitArray.Set(6, this.Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            LocalBitArray.Set(7, this.Ajuste.Config.AuxOutFlags.EletroTempEN_2);
            BitArray FuelPumpModeBitArray = new BitArray(new int[] { ((UInt16)this.Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            LocalBitArray.Set(8, FuelPumpModeBitArray[1]);
            LocalBitArray.Set(9, FuelPumpModeBitArray[0]);
            LocalBitArray.Set(10, this.Ajuste.Config.AuxOutFlags.ShiftOutputEN);
            BitArray AcActuationBitArray = new BitArray(new int[] { ((UInt16)this.Ajuste.Config.AuxOutFlags.AC_Actuation) });
            LocalBitArray.Set(11, AcActuationBitArray[1]);
            LocalBitArray.Set(12, AcActuationBitArray[0]);

            LocalBitArray.Set(13, this.Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            LocalBitArray.Set(14, this.Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            LocalBitArray.Set(15, this.Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            LocalBitArray.Set(16, this.Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            LocalBitArray.Set(17, this.Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            // Boost mode takes three bits in 18 to 20, and nitro mode uses the same layout in 25
            // to 27.
            BitArray BoostModeBitArray = new BitArray(new int[] { ((UInt16)this.Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            LocalBitArray.Set(18, BoostModeBitArray[2]);
            LocalBitArray.Set(19, BoostModeBitArray[1]);
            LocalBitArray.Set(20, BoostModeBitArray[0]);

            LocalBitArray.Set(21, this.Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // The output-signal bit is 1 only for Invertida; nitro's signal bit at 29 uses the
            // same enum and rule.
            LocalBitArray.Set(22, (this.Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida));
            LocalBitArray.Set(23, this.Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            LocalBitArray.Set(24, (this.Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed));

            BitArray NitroModeBitArray = new BitArray(new int[] { ((UInt16)this.Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            LocalBitArray.Set(25, NitroModeBitArray[2]);
            LocalBitArray.Set(26, NitroModeBitArray[1]);
            LocalBitArray.Set(27, NitroModeBitArray[0]);

            LocalBitArray.Set(28, this.Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            LocalBitArray.Set(29, (this.Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida));
            LocalBitArray.Set(30, this.Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            LocalBitArray.Set(31, this.Ajuste.Config.AuxOutFlags.MapOut_EN);

            LocalBitArray.Set(32, this.Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            LocalBitArray.Set(33, this.Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            LocalBitArray.Set(34, this.Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);

            LocalBitArray.Set(35, this.Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);

            LocalBitArray.Set(36, (this.Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN));
            LocalBitArray.Set(37, (this.Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN));
            LocalBitArray.Set(38, (this.Ajuste.Config.AuxOutFlags.GearBasedRetard_EN));
            LocalBitArray.Set(39, (this.Ajuste.Config.AuxOutFlags.GearChangeRetard_EN));

            // Three-bit gear detection mode, high bit at 40. A value of 3 (binary 011) clears 40
            // and sets 41 and 42.
            BitArray GearDetectionModeBitArray = new BitArray(new int[] { ((UInt16)this.Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            LocalBitArray.Set(40, GearDetectionModeBitArray[2]);
            LocalBitArray.Set(41, GearDetectionModeBitArray[1]);
            LocalBitArray.Set(42, GearDetectionModeBitArray[0]);

            LocalBitArray.Set(43, (this.Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN));
            LocalBitArray.Set(44, (this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN));
            LocalBitArray.Set(45, (this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN));

            // The two drive-shaft modes are two bits each, high bit first, at 46 to 47 and 48 to
            // 49.
            BitArray DriveShaftTimeBasedRetardModeBitArray = new BitArray(new int[] { ((UInt16)this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            LocalBitArray.Set(46, DriveShaftTimeBasedRetardModeBitArray[1]);
            LocalBitArray.Set(47, DriveShaftTimeBasedRetardModeBitArray[0]);

            BitArray DriveShaftTimeBasedRevLimiterModeBitArray = new BitArray(new int[] { ((UInt16)this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            LocalBitArray.Set(48, DriveShaftTimeBasedRevLimiterModeBitArray[1]);
            LocalBitArray.Set(49, DriveShaftTimeBasedRevLimiterModeBitArray[0]);

            LocalBitArray.Set(50, (this.Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN));
            LocalBitArray.Set(51, (this.Ajuste.Config.AuxOutFlags.GearDetection_EN));
            // Bits 52 and 59 both compare against ShiftAlertModeEnum.PorMarcha, giving 1 only for
            // that member.
            LocalBitArray.Set(52, (this.Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha));
            LocalBitArray.Set(53, this.Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            LocalBitArray.Set(54, this.Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);

            LocalBitArray.Set(55, this.Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            LocalBitArray.Set(56, this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            LocalBitArray.Set(57, this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);

            LocalBitArray.Set(58, this.Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            LocalBitArray.Set(59, (this.Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha));
            LocalBitArray.Set(60, this.Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            LocalBitArray.Set(61, this.Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            LocalBitArray.Set(62, (this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN));
            // Here Subida gives 1, which is the opposite of the wheel and cam edge flags in the
            // engine word, where Subida gives 0.
            LocalBitArray.Set(63, (this.Ajuste.Config.AuxOutFlags.GearDetectionPulseMode  == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida));

            // As in the other flag sections, the byte layout comes from
            // BitMisc.FromReverseBitArray.
            var LocalFlagsBuffer = BitMisc.FromReverseBitArray(LocalBitArray);
            ByteArrayResult.Add(LocalFlagsBuffer);

            return ByteArrayResult;
        }

        /// <summary>
        /// Builds the alert section: the alert-enable flag buffer, then the alert-action flag
        /// buffer, then eleven scaled Int16 values and a final zero word. The two nested buffers
        /// come first, so any change in their length shifts the offsets of every word after them.
        /// </summary>
        private ByteArray AlertasFlags_GetBuffer()
        {
            // Montagem das flags
            var ByteArrayResult = new ByteArray();

            // The whole ByteArray returned by each flag method is appended in order: the enable
            // flags first, then the action flags.
            ByteArrayResult.Add(this.AlertEnabledFlags_GetBuffer());
            ByteArrayResult.Add(this.AlertActionsFlags_GetBuffer());
            // Convert.ToInt16 throws OverflowException for any value outside -32768 to 32767, and
            // then this section returns nothing.
            ByteArrayResult.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 scales by ten. For 0.3 the division gives 2.9999999999999996 in
            // double arithmetic, and Convert.ToInt16 rounds it to 3 rather than truncating to 2.
            ByteArrayResult.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Dividing by 0.001 scales by a thousand, so 2.5 becomes 2500. Pressures are limited
            // to about -32.768 to 32.767 before conversion throws.
            ByteArrayResult.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            ByteArrayResult.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            ByteArrayResult.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            ByteArrayResult.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            ByteArrayResult.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            ByteArrayResult.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Engine temperature is scaled by ten, so 105 becomes 1050, and values above 3276.7
            // overflow.
            ByteArrayResult.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            // Both differential fuel pressure values use the same thousandfold scaling as the
            // other pressures.
            ByteArrayResult.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            ByteArrayResult.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // A zero word ends the block. Convert.ToInt16 makes it go through the same Int16 Add
            // overload as the values above.
            ByteArrayResult.Add(Convert.ToInt16(0));

            // The returned buffer holds the two nested flag buffers followed by twelve Int16
            // words.
            return ByteArrayResult;
        }
    }
}
