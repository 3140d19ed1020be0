/*
 * Decodes raw configuration buffers into the `Ajuste.Config` model. Flag methods turn a
 * `ByteArray` into a bit array with `BitMisc.ToReverseBitArray` and reject it when it is shorter
 * than a fixed minimum. They then map single bits to booleans or two-value enums, and rebuild two-
 * or three-bit fields as small integers for `TryParseEnum`. Table methods clear a fixed-capacity
 * table and refill it from consecutive ushort reads that share one advancing cursor, scaling
 * angles and thresholds into doubles. Each method writes its own part of the configuration.
 */
using FTManager_Bll.FTAdjust;
using System;
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_173 : IConverter
    {
        #region Atributs
        #endregion

        #region Setter classes
        /// <summary>
        /// Fills `EngineFlags` from a 64-bit block, reading bits in ascending order; bits 19, 30
        /// and 31 are never read.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            // Convert to bit array
            BitArray bBuf = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The check comes before any assignment, so a short bit array leaves every
            // `EngineFlags` property untouched.
            if (bBuf.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Engine Type mode
            Ajuste.Config.EngineFlags.EngineType = bBuf[0] ?
                EngineFlagsType.EngineTypeEnum.Rotativo : EngineFlagsType.EngineTypeEnum.Pistao;

            // Main Map mode
            Ajuste.Config.EngineFlags.MainMap = bBuf[1] ?
                EngineFlagsType.MainMapEnum.MAP : EngineFlagsType.MainMapEnum.TPS;

            // TPS Idle Map mode
            Ajuste.Config.EngineFlags.TpsIdleMap = bBuf[2] ?
                EngineFlagsType.TpsIdleMapEnum.Disabled : EngineFlagsType.TpsIdleMapEnum.Enabled;

            // Fast Map mode
            Ajuste.Config.EngineFlags.FastMap = bBuf[3] ?
                EngineFlagsType.FastMapEnum.MAP : EngineFlagsType.FastMapEnum.TPS;

            // Wheel Sensor type
            var _tmp = new BitArray(new bool[] { bBuf.Get(5),
                bBuf.Get(4)});
            // Listing `bBuf[5]` before `bBuf[4]` makes the later bit the low-order one after
            // packing. One byte holds up to eight bits, which covers every group here.
            var _tmpBytes = new byte[1];
            // `BitArray.CopyTo` on a byte array packs element 0 into the least significant bit.
            // Example: `bBuf[4]` set and `bBuf[5]` clear give {false, true}, so the byte is 2.
            _tmp.CopyTo(_tmpBytes, 0);
            // The 0–3 value and the property's current value both go to `TryParseEnum`, whose
            // result replaces the property.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)_tmpBytes[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelSensor);

            // Wheel Sensor Edge
            Ajuste.Config.EngineFlags.WheelSensorEdge = bBuf[6] ?
                EngineFlagsType.WheelSensorEdgeEnum.Descida : EngineFlagsType.WheelSensorEdgeEnum.Subida;

            // Cam Sensor type
            _tmp = new BitArray(new bool[] { bBuf.Get(9)
                , bBuf.Get(8) 
                , bBuf.Get(7)});
            // Three bits give 0–7: `bBuf[9]` weighs 1, `bBuf[8]` weighs 2 and `bBuf[7]` weighs 4.
            _tmpBytes = new byte[1];
            // Example: bits 7 and 9 set with bit 8 clear pack to 4 + 1 = 5.
            _tmp.CopyTo(_tmpBytes, 0);
            // Same conversion as the wheel sensor field, applied to the cam sensor enum.
            Ajuste.Config.EngineFlags.CamSensor = ((int)_tmpBytes[0]).TryParseEnum(Ajuste.Config.EngineFlags.CamSensor); 

            // Cam Sensor Edge
            Ajuste.Config.EngineFlags.CamSensorEdge = bBuf[10] ?
                EngineFlagsType.CamSensorEdgeEnum.Descida : EngineFlagsType.CamSensorEdgeEnum.Subida;

            // Ignition Enabled
            Ajuste.Config.EngineFlags.Ignition_Enabled = bBuf[11];

            // Wasted Spark
            Ajuste.Config.EngineFlags.WastedSpark = bBuf[12] ?
                EngineFlagsType.WastedSparkEnum.Perdida : EngineFlagsType.WastedSparkEnum.Normal;

            // Coil
            Ajuste.Config.EngineFlags.Coil = bBuf[13] ?
                EngineFlagsType.CoilEnum.Double : EngineFlagsType.CoilEnum.Single;

            // Distributor
            Ajuste.Config.EngineFlags.Distributor = bBuf[14];

            // Ignition Output Edge
            _tmp = new BitArray(new bool[] { bBuf.Get(17)
                , bBuf.Get(16)
                , bBuf.Get(15)});
            // Bits 15–17, highest index lowest weight: only bit 16 set gives 2.
            _tmpBytes = new byte[1];
            _tmp.CopyTo(_tmpBytes, 0);
            // Bit 18 follows as a plain boolean, and bit 19 is skipped before the bank A flags.
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)_tmpBytes[0]).TryParseEnum(Ajuste.Config.EngineFlags.IgnOutputEdge);

            // RPMLoad Enabled
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = bBuf[18];

            // Bank A Enabled
            Ajuste.Config.EngineFlags.BankA_Enabled = bBuf[20];

            // BankA Mode
            _tmp = new BitArray(new bool[] { bBuf.Get(23)
                , bBuf.Get(22)
                , bBuf.Get(21)});
            // Bank A mode comes from bits 21–23, with `bBuf[23]` as the low bit.
            _tmpBytes = new byte[1];
            _tmp.CopyTo(_tmpBytes, 0);
            // Bank A has its own enable bit (20) and mode, and this mode is decoded even when that
            // bit is clear.
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)_tmpBytes[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankA_Mode);

            // Bank B Enabled
            Ajuste.Config.EngineFlags.BankB_Enabled = bBuf[24];

            // BankB Mode
            _tmp = new BitArray(new bool[] { bBuf.Get(27)
                , bBuf.Get(26)
                , bBuf.Get(25)});
            // Bank B mirrors bank A four positions later: bit 24 enables it, and bits 25–27 form
            // the mode.
            _tmpBytes = new byte[1];
            _tmp.CopyTo(_tmpBytes, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = ((int)_tmpBytes[0]).TryParseEnum(Ajuste.Config.EngineFlags.BankB_Mode);

            // Angle Mode
            _tmp = new BitArray(new bool[] { bBuf.Get(29)
                , bBuf.Get(28)});
            // The angle mode uses bits 28–29: bit 28 alone gives 2, bit 29 alone gives 1.
            _tmpBytes = new byte[1];
            _tmp.CopyTo(_tmpBytes, 0);
            // Decoding resumes at bit 32; bits 30 and 31 are not read.
            Ajuste.Config.EngineFlags.AngleMode = ((int)_tmpBytes[0]).TryParseEnum(Ajuste.Config.EngineFlags.AngleMode);

            // Startup A
            Ajuste.Config.EngineFlags.StartUpA = bBuf.Get(32);
            // StartUp B
            Ajuste.Config.EngineFlags.StartUpB = bBuf.Get(33);

            // First Pulse A
            Ajuste.Config.EngineFlags.FirstPulseA = bBuf.Get(34);
            // First Pulse B
            Ajuste.Config.EngineFlags.FirstPulseB = bBuf.Get(35);

            // Wheel Cam Sensor Activation Type
            _tmp = new BitArray(new bool[] { bBuf.Get(37)
                , bBuf.Get(36)});
            // Bits 36–37 form the wheel/cam activation value, with `bBuf[37]` as the low bit.
            _tmpBytes = new byte[1];
            _tmp.CopyTo(_tmpBytes, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)_tmpBytes[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            // Injection Cylinder Trim HiMap Enabled
            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bBuf.Get(38);

            // Wheel Type
            _tmp = new BitArray(new bool[] { bBuf.Get(41)
                , bBuf.Get(40)
                , bBuf.Get(39)});
            // Wheel type spans bits 39–41, range 0–7; bits 39 and 40 set give 4 + 2 = 6.
            _tmpBytes = new byte[1];
            _tmp.CopyTo(_tmpBytes, 0);
            // Bit 42 (hardcut enable) follows directly, so this group ends at 41.
            Ajuste.Config.EngineFlags.WheelType = ((int)_tmpBytes[0]).TryParseEnum(Ajuste.Config.EngineFlags.WheelType);

            // Hardcut Enabled
            Ajuste.Config.EngineFlags.HardCut_Enabled = bBuf.Get(42);

            // HardcutMode
            _tmp = new BitArray(new bool[] { bBuf.Get(44)
                , bBuf.Get(43)});
            // Hardcut mode is bits 43–44, separate from the enable bit 42 and from the value mode
            // in bits 60–61.
            _tmpBytes = new byte[1];
            _tmp.CopyTo(_tmpBytes, 0);
            Ajuste.Config.EngineFlags.HardCutMode = ((int)_tmpBytes[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCutMode);

            // Cut Off Enabled
            Ajuste.Config.EngineFlags.CutOff_Enabled = bBuf.Get(45);

            // Ignition Max Timing Enabled
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bBuf.Get(46);

            // Ignition Min Timing Enabled
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bBuf.Get(47);

            // MSD Cut Enabled
            Ajuste.Config.EngineFlags.MSDCut_Enabled = bBuf.Get(48);

            // MSDCutType
            _tmp = new BitArray(new bool[] { bBuf.Get(50)
                , bBuf.Get(49)});
            // The MSD cut type is bits 49–50, next to its enable bit 48.
            _tmpBytes = new byte[1];
            _tmp.CopyTo(_tmpBytes, 0);
            Ajuste.Config.EngineFlags.MSDCutType = ((int)_tmpBytes[0]).TryParseEnum(Ajuste.Config.EngineFlags.MSDCutType);

            // Bank A Cylinder Trim Enabled
            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bBuf.Get(51);

            // Bank B Cylinder Trim Enabled
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bBuf.Get(52);

            // Output Pins Enabled
            Ajuste.Config.EngineFlags.OutputPins_EN = bBuf.Get(53);

            // Dwell Mode
            _tmp = new BitArray(new bool[] { bBuf.Get(55)
                , bBuf.Get(54)});
            // Dwell mode is bits 54–55; only bit 54 set gives 2.
            _tmpBytes = new byte[1];
            _tmp.CopyTo(_tmpBytes, 0);
            Ajuste.Config.EngineFlags.DwellMode = ((int)_tmpBytes[0]).TryParseEnum(Ajuste.Config.EngineFlags.DwellMode);

            // Bank A Injection Cylinder Trim MAP Enabled
            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = bBuf.Get(56);

            // Bank B Injection Cylinder Trim MAP Enabled
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = bBuf.Get(57);

            // FT Spark Bus
            Ajuste.Config.EngineFlags.VeldeNixBus = bBuf.Get(58);

            // FT Spark Enabled
            Ajuste.Config.EngineFlags.VeldeNix_EN = bBuf.Get(59);

            // Hardcut Value Mode
            _tmp = new BitArray(new bool[] { bBuf.Get(61)
                , bBuf.Get(60)});
            // Bits 60–61 give the hardcut value mode, the last multi-bit group in this block.
            _tmpBytes = new byte[1];
            _tmp.CopyTo(_tmpBytes, 0);
            // Bits 62 and 63 follow, so the 64-bit minimum covers exactly the highest index read.
            Ajuste.Config.EngineFlags.HardCut_ValueMode = ((int)_tmpBytes[0]).TryParseEnum(Ajuste.Config.EngineFlags.HardCut_ValueMode);

            // CamSensorSyncOnly
            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = bBuf.Get(62);

            // CamSensor2
            Ajuste.Config.EngineFlags.CamSensor_DecoderMode = bBuf.Get(63) ?
                EngineFlagsType.CamSensorDecoderModeEnum.Multiplos : EngineFlagsType.CamSensorDecoderModeEnum.Unico;
        }

        /// <summary>
        /// Fills `EngineFlags2`; the bit array must have 16 entries though only bits 0–6 are read.
        /// </summary>
        private void EngineFlags2_SetData(ByteArray buffer)
        {
            // Convert to bit array
            BitArray bBuf = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Same minimum-length rule as the other flag readers, checked before any assignment.
            if (bBuf.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // BankAFastInj_EN
            Ajuste.Config.EngineFlags2.BankAFastInj_EN = bBuf.Get(0);

            // BankBFastInj_EN
            Ajuste.Config.EngineFlags2.BankBFastInj_EN = bBuf.Get(1);

            // UseHiResRPM
            Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM = bBuf.Get(2);

            // HardCut Custom Ignition mode
            var _tmp = new BitArray(new bool[] { bBuf.Get(4),
                bBuf.Get(3)});
            // Custom ignition mode for hardcut: `bBuf[4]` is the low bit and `bBuf[3]` the high
            // bit.
            var _tmpBytes = new byte[1];
            _tmp.CopyTo(_tmpBytes, 0);
            // Example: bit 3 set and bit 4 clear give 2.
            Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode = ((int)_tmpBytes[0]).TryParseEnum(Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode);

            // HardCut RPM Option
            _tmp = new BitArray(new bool[] { bBuf.Get(6),
                bBuf.Get(5)});
            // The RPM option uses bits 5–6 in the same order, so bit 6 alone gives 1.
            _tmpBytes = new byte[1];
            _tmp.CopyTo(_tmpBytes, 0);
            Ajuste.Config.EngineFlags2.HardCut_RPMOption = ((int)_tmpBytes[0]).TryParseEnum(Ajuste.Config.EngineFlags2.HardCut_RPMOption);
        }

        /// <summary>
        /// Rebuilds the injection angle table with `INJANGLETABLECAPACITY` entries, each read as
        /// three ushorts: output, bank, then angle in tenths.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            // `_idx` is the one read position passed by ref to every `ToUShort` call, so the
            // fields are taken back to back from the start of the buffer.
            int _idx = 0;

            // Clearing first means the table holds only the entries read here, keyed 0 to capacity
            // − 1.
            Ajuste.Config.InjAngleTable.Table.Clear();
            // The count comes from the table capacity, not the buffer length. How a buffer too
            // short for that count is handled rests on `ByteArray.ToUShort`.
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; ++i)
            {
                // A new item per slot keeps entries independent of each other.
                var _item = new InjectionAngleItem();
                // A C# cast to an enum keeps any number, including one that matches no named
                // output.
                _item.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref _idx);
                _item.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref _idx);
                // Stored in tenths of a degree: raw 1235 becomes 123.5.
                _item.Angulo = Convert.ToDouble(buffer.ToUShort(ref _idx)) / 10.0;
                // The loop index is the key, so entry order in the buffer defines the slot.
                Ajuste.Config.InjAngleTable.Table.Add(i, _item);
            }
        }

        /// <summary>
        /// Rebuilds the ignition angle table with `IGNANGLETABLECAPACITY` entries of two ushorts
        /// each: output and angle.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            // A fresh cursor at 0 means this buffer is read independently of the injection table's
            // buffer.
            int _idx = 0;
            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; ++i)
            {
                var _item = new IgnitionAngleItem();
                // The raw value goes straight into `IgnSaida` by cast, with no range check.
                _item.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref _idx);
                // Same tenths scaling as the injection angles: raw 900 becomes 90.0.
                _item.Angulo = Convert.ToDouble(buffer.ToUShort(ref _idx)) / 10.0;
                Ajuste.Config.IgnAngleTable.Table.Add(i, _item);
            }
        }

        /// <summary>
        /// Rebuilds the wheel gap setup table: per entry, the gap tooth, the teeth to the next gap,
        /// and a threshold in thousandths.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int _idx = 0;
            
            // As with the angle tables, the old contents are dropped before refilling from index
            // 0.
            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; ++i)
            {
                var _item = new WheelGapSetupItem();
                // The tooth counts are kept as raw ushorts with no scaling.
                _item.GapTeeth = buffer.ToUShort(ref _idx);
                _item.TeethNextGap = buffer.ToUShort(ref _idx);
                // Thousandths to a fraction: raw 250 gives 0.25, raw 1500 gives 1.5.
                _item.Threshold = Convert.ToDouble(buffer.ToUShort(ref _idx)) / 1000.0;
                Ajuste.Config.WheelGapTable.Table.Add(i, _item);
            }
        }

        /// <summary>
        /// Maps 16 edition-mode bits to per-screen modes, with bits 0–15 all read.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray bBuf = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Bit 15 is the highest index used, hence the 16-bit minimum.
            if (bBuf.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // For every `EditionModeEnum` field, a set bit selects `Avancado` and a clear bit
            // `Simples`.
            Ajuste.Config.EditionModeFlags.InjTableMode =
                bBuf.Get(0) ?
                    EditionModeFlagsType.EditionModeEnum.Avancado :
                    EditionModeFlagsType.EditionModeEnum.Simples;

            Ajuste.Config.EditionModeFlags.IgnTableMode =
                bBuf.Get(1) ?
                    EditionModeFlagsType.EditionModeEnum.Avancado :
                    EditionModeFlagsType.EditionModeEnum.Simples;

            Ajuste.Config.EditionModeFlags.InjFastInject =
                bBuf.Get(2) ?
                    EditionModeFlagsType.EditionModeEnum.Avancado :
                    EditionModeFlagsType.EditionModeEnum.Simples;

            Ajuste.Config.EditionModeFlags.InjAngleTableMode =
                bBuf.Get(3) ?
                    EditionModeFlagsType.EditionModeEnum.Avancado :
                    EditionModeFlagsType.EditionModeEnum.Simples;

            Ajuste.Config.EditionModeFlags.IgnAngleTableMode =
                bBuf.Get(4) ?
                    EditionModeFlagsType.EditionModeEnum.Avancado :
                    EditionModeFlagsType.EditionModeEnum.Simples;

            Ajuste.Config.EditionModeFlags.WheelTypeMode =
                bBuf.Get(5) ?
                    EditionModeFlagsType.EditionModeEnum.Avancado :
                    EditionModeFlagsType.EditionModeEnum.Simples;

            Ajuste.Config.EditionModeFlags.DataloggerMode =
                bBuf.Get(6) ?
                    EditionModeFlagsType.EditionModeEnum.Avancado :
                    EditionModeFlagsType.EditionModeEnum.Simples;

            // Bits 7 and 8 use `PinModeEnum` instead: set means `Manual`, clear means `Auto`.
            Ajuste.Config.EditionModeFlags.InjPinMode =
                bBuf.Get(7) ?
                    EditionModeFlagsType.PinModeEnum.Manual :
                    EditionModeFlagsType.PinModeEnum.Auto;

            Ajuste.Config.EditionModeFlags.IgnPinMode =
                bBuf.Get(8) ?
                    EditionModeFlagsType.PinModeEnum.Manual :
                    EditionModeFlagsType.PinModeEnum.Auto;

            // From bit 9 onward the fields return to the `Avancado`/`Simples` mapping.
            Ajuste.Config.EditionModeFlags.IdleEditionMode =
                bBuf.Get(9) ?
                    EditionModeFlagsType.EditionModeEnum.Avancado :
                    EditionModeFlagsType.EditionModeEnum.Simples;

            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode =
                bBuf.Get(10) ?
                    EditionModeFlagsType.EditionModeEnum.Avancado :
                    EditionModeFlagsType.EditionModeEnum.Simples;

            Ajuste.Config.EditionModeFlags.RpmSettingsMode =
                bBuf.Get(11) ?
                    EditionModeFlagsType.EditionModeEnum.Avancado :
                    EditionModeFlagsType.EditionModeEnum.Simples;

            Ajuste.Config.EditionModeFlags.WestgateControlMode =
                bBuf.Get(12) ?
                    EditionModeFlagsType.EditionModeEnum.Avancado :
                    EditionModeFlagsType.EditionModeEnum.Simples;

            Ajuste.Config.EditionModeFlags.TractionControlMode =
                bBuf.Get(13) ?
                    EditionModeFlagsType.EditionModeEnum.Avancado :
                    EditionModeFlagsType.EditionModeEnum.Simples;

            Ajuste.Config.EditionModeFlags.WestgateControl2Mode =
                bBuf.Get(14) ?
                    EditionModeFlagsType.EditionModeEnum.Avancado :
                    EditionModeFlagsType.EditionModeEnum.Simples;

            Ajuste.Config.EditionModeFlags.EGate_ControlMode =
                bBuf.Get(15) ?
                    EditionModeFlagsType.EditionModeEnum.Avancado :
                    EditionModeFlagsType.EditionModeEnum.Simples;
        }

        // Guarda apenas os flags de Launch e Antilag
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            // The converted array is named `buf` here; indexing works the same as `bBuf`
            // elsewhere.
            BitArray buf = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Bits 0–15 are all read, so at least 16 entries are required.
            if (buf.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bits 0–5 and 11 and 15 are copied as booleans; the rest select enum values.
            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = buf[0];

            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = buf[1];

            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = buf[2];

            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = buf[3];

            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = buf[4];

            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = buf[5];

            // Set selects the advanced retard mode for two-step; the same rule holds for bits 9
            // and 12.
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode =
                buf[6] ?
                LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado :
                LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;

            // Set selects `AcimaCal`, clear `AbaixoCal`.
            Ajuste.Config.LaunchControlFlags.TwoSensorRef =
                buf[7] ?
                LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal :
                LaunchControlFlagsType.TwoSensorRefEnum.AbaixoCal;

            // Set selects the rear wheel as the speed reference, clear the front wheel.
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference =
                buf[8] ?
                LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira :
                LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Dianteira;

            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode =
                buf[9] ?
                LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado :
                LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;

            // Set means `Automatico`, clear means `Botao`.
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode =
                buf[10] ?
                LaunchControlFlagsType.ThreeInputModeEnum.Automatico :
                LaunchControlFlagsType.ThreeInputModeEnum.Botao;

            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = buf[11];

            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode =
                buf[12] ?
                LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado :
                LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;


            // One byte receives the two-bit input mode.
            var _Array2Bit = new byte[1];
            BitArray _array1Bit = new BitArray(new bool[] { buf.Get(14), 
                buf.Get(13) });

            // `buf[14]` becomes the low bit and `buf[13]` the high bit; both set give 3.
            _array1Bit.CopyTo(_Array2Bit, 0);

            // The current two-step input mode is passed along with the number to `TryParseEnum`.
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)_Array2Bit[0]).TryParseEnum(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = buf[15];
        }

        /// <summary>
        /// Fills `ThrottleEtcFlags` from a block checked for 32 bits. Fields use bits 0–4 and 7–22;
        /// bits 5, 6 and 23 onward are not read.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray bBuf = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The check is for 32 entries even though the highest index read is 22.
            if (bBuf.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // TPS Type
            var _tmp = new BitArray(new bool[] { bBuf.Get(1),
                bBuf.Get(0)});
            // TPS type from bits 0–1: `bBuf[1]` weighs 1, `bBuf[0]` weighs 2.
            var _tmpBytes = new byte[1];
            _tmp.CopyTo(_tmpBytes, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)_tmpBytes[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.TpsType);

            // Throttle Speed
            _tmp = new BitArray(new bool[] { bBuf.Get(4),
                bBuf.Get(3),
                bBuf.Get(2)});
            // Throttle speed spans bits 2–4; bits 2 and 4 set give 4 + 1 = 5.
            _tmpBytes = new byte[1];
            _tmp.CopyTo(_tmpBytes, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)_tmpBytes[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            // Pedal Calibrated
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bBuf.Get(7);

            // Pedal Type
            _tmp = new BitArray(new bool[] { bBuf.Get(9),
                bBuf.Get(8)});
            // Pedal type is bits 8–9, after the single pedal-calibrated bit 7.
            _tmpBytes = new byte[1];
            _tmp.CopyTo(_tmpBytes, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)_tmpBytes[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalType);

            // Throttle 1 type
            _tmp = new BitArray(new bool[] { bBuf.Get(12),
                bBuf.Get(11),
                bBuf.Get(10)});
            // Throttle 1 type is bits 10–12, range 0–7.
            _tmpBytes = new byte[1];
            _tmp.CopyTo(_tmpBytes, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)_tmpBytes[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            // Throttle 1 calibrated
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bBuf.Get(13);

            // Throttle 2 calibrated
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bBuf.Get(14);

            // Motor 1 Wire Inverted
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bBuf.Get(15);

            // Motor 2 Wire Inverted
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bBuf.Get(16);

            // Throttle 2 type
            _tmp = new BitArray(new bool[] { bBuf.Get(19),
                bBuf.Get(18),
                bBuf.Get(17)});
            // Throttle 2 type uses bits 17–19, after the calibration and motor-wire bits 13–16.
            _tmpBytes = new byte[1];
            _tmp.CopyTo(_tmpBytes, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)_tmpBytes[0]).TryParseEnum(
                Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);

            // Pedal Mode
            _tmp = new BitArray(new bool[] { bBuf.Get(22),
                bBuf.Get(21),
                bBuf.Get(20)});
            // Pedal mode is bits 20–22, the last field decoded.
            _tmpBytes = new byte[1];
            _tmp.CopyTo(_tmpBytes, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)_tmpBytes[0]).TryParseEnum(Ajuste.Config.ThrottleEtcFlags.PedalMode);
        }

        /// <summary>
        /// Fills `IdleFlags` from a 16-bit block, reading bits 0–14.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            // Convert to bit array
            BitArray bBuf = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Bit 15 is not read, but the minimum still covers the whole 16-bit block.
            if (bBuf.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Enabled
            Ajuste.Config.IdleFlags.IdleEnabled = bBuf.Get(0);

            // Actuator Type
            var _tmp = new BitArray(new bool[] { bBuf.Get(3),
                                                 bBuf.Get(2),
                                                 bBuf.Get(1) });
            // Actuator type spans bits 1–3, with `bBuf[3]` weighing 1 and `bBuf[1]` weighing 4.
            var _tmpBytes = new byte[1];
            _tmp.CopyTo(_tmpBytes, 0);
            // Example: only bit 2 set gives 2.
            Ajuste.Config.IdleFlags.ActuatorType = ((int)_tmpBytes[0]).TryParseEnum(Ajuste.Config.IdleFlags.ActuatorType);


            // Actuator Automatic Detect
            Ajuste.Config.IdleFlags.ActuatorAutomatic = bBuf.Get(4);

            // StepMotor Type
            _tmp = new BitArray(new bool[] { bBuf.Get(7),
                                             bBuf.Get(6),
                                             bBuf.Get(5) });
            // Step motor type is bits 5–7, after the automatic-detect bit 4.
            _tmpBytes = new byte[1];
            _tmp.CopyTo(_tmpBytes, 0);
            Ajuste.Config.IdleFlags.StepMotorType = ((int)_tmpBytes[0]).TryParseEnum(Ajuste.Config.IdleFlags.StepMotorType);

            // Open TPS Enabled
            Ajuste.Config.IdleFlags.OpenTps_EN = bBuf.Get(8);

            // P-Electro 1 Correction Enabled
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = bBuf.Get(9);

            // P-Electro 2 Correction Enabled
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = bBuf.Get(10);

            // AC Correction Enabled
            Ajuste.Config.IdleFlags.ACCorrection_EN = bBuf.Get(11);

            // Bits 12–14 are plain booleans copied without conversion.
            Ajuste.Config.IdleFlags.IgnitionExitRamp = bBuf.Get(12);

            Ajuste.Config.IdleFlags.AutoGearbox_Corr_En = bBuf.Get(13);

            Ajuste.Config.IdleFlags.IdleActuatorInvertOutput = bBuf.Get(14);
        }
        #endregion
    }
}
