/*
 * Serializes the firmware 1.4.x configuration held in this.Ajuste.Config into ByteArray buffers,
 * one section per method. Flag methods start from a zero-filled BitArray, write each boolean or
 * enum field at a fixed bit position, and hand the whole array to BitMisc.FromReverseBitArray to
 * get one appended value. Multi-bit enum fields are copied most significant bit first from a
 * BitArray built over the numeric value. Table methods write fixed-size records and pad them out
 * to the table capacity. The methods only read Ajuste, build a fresh buffer each time and share no
 * state, so they can be called in any order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Conversor para firmware 1.4.x
    /// </summary>
    public partial class Converter_140 : IConverter
    {

        /// <summary>
        /// Retorna o Buffer com as flags da Engine.
        /// </summary>
        /// <returns></returns>
        private ByteArray EngineFlags_GetBuffer()
        {
            // Every method creates its own buffer, so repeated calls never accumulate data.
            ByteArray buffer = new ByteArray();
            // The array holds 64 bits, all false at first. Bit 63 is never written below, so it
            // always stays false.
            var engine = new BitArray(new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
            #region Preenche os valores na variavel engine
            #region Byte 1
            // These tests give false only for the named value (Pistao, TPS, Enabled, TPS) and true
            // for any other enum value, including ones added later.
            if (this.Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao) engine.Set(0, false); else engine.Set(0, true);
            if (this.Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS) engine.Set(1, false); else engine.Set(1, true);
            if (this.Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled) engine.Set(2, false); else engine.Set(2, true);
            if (this.Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS) engine.Set(3, false); else engine.Set(3, true);
            //Mode & Edge
            var mode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EngineFlags.WheelSensor) }); //16 bits, mas desses só 2 interessam
            // The two-bit field goes high bit first. WheelSensor = 2 (binary 10) gives bit 4 true
            // and bit 5 false, and 3 gives both true. Bits above the second are dropped, so a
            // value of 4 is written as 0. Convert.ToInt16 throws OverflowException outside the
            // short range.
            engine.Set(4, mode[1]);
            engine.Set(5, mode[0]);
            // A rising edge (Subida) writes false and any other edge writes true.
            if (this.Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida) engine.Set(6, false); else engine.Set(6, true);
            //Mode & Edge
            var mode2 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EngineFlags.CamSensor) }); //16 bits, mas desses só 3 interessam
            // Three-bit fields follow the same high-bit-first order. CamSensor = 5 (binary 101)
            // gives bit 7 true, bit 8 false and bit 9 true. Values of 8 or more lose their upper
            // bits.
            engine.Set(7, mode2[2]);
            engine.Set(8, mode2[1]);
            engine.Set(9, mode2[0]);
            if (this.Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida) engine.Set(10, false); else engine.Set(10, true);
            // Boolean properties are copied straight into their bit with no mapping.
            engine.Set(11, this.Ajuste.Config.EngineFlags.Ignition_Enabled);
            #endregion
            #region Byte 2
            // Normal and Single write false, and any other value writes true.
            if (this.Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal) engine.Set(12, false); else engine.Set(12, true);
            if (this.Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single) engine.Set(13, false); else engine.Set(13, true);
            engine.Set(14, this.Ajuste.Config.EngineFlags.Distributor);
            //Mode & Edge
            var mode3 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EngineFlags.IgnOutputEdge) }); //16 bits, mas desses só 3 interessam
            // IgnOutputEdge fills bits 15 to 17, high bit first. Value 1 gives false, false, true.
            engine.Set(15, mode3[2]);
            engine.Set(16, mode3[1]);
            engine.Set(17, mode3[0]);
            engine.Set(18, this.Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // This position is always true whatever the configuration, unlike reserved bits 30 and
            // 31, which are always false.
            engine.Set(19, true); //Reservado
            engine.Set(20, this.Ajuste.Config.EngineFlags.BankA_Enabled);
            //Mode & Edge
            var mode4 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EngineFlags.BankA_Mode) }); //16 bits, mas desses só 3 interessam
            // BankA_Mode takes bits 21 to 23 and BankB_Mode takes bits 25 to 27 with the same
            // three-bit scheme. Mode 4 (binary 100) gives true, false, false.
            engine.Set(21, mode4[2]);
            engine.Set(22, mode4[1]);
            engine.Set(23, mode4[0]);
            #endregion
            #region Byte 3
            engine.Set(24, this.Ajuste.Config.EngineFlags.BankB_Enabled);
            //Mode & Edge
            var mode5 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EngineFlags.BankB_Mode) }); //16 bits, mas desses só 3 interessam
            engine.Set(25, mode5[2]);
            engine.Set(26, mode5[1]);
            engine.Set(27, mode5[0]);
            //Mode
            var mode6 = new BitArray(new byte[] { Convert.ToByte((int)this.Ajuste.Config.EngineFlags.AngleMode) });
            // AngleMode is built from a byte, so Convert.ToByte throws OverflowException for
            // negative values or values above 255. Only bits 1 and 0 of the result are used.
            engine.Set(28, mode6[1]);
            engine.Set(29, mode6[0]);
            engine.Set(30, false); //Reservado
            engine.Set(31, false); //Reservado

            // Bits 32 to 35 are plain booleans for the A and B start-up and first-pulse options.
            engine.Set(32, this.Ajuste.Config.EngineFlags.StartUpA);
            engine.Set(33, this.Ajuste.Config.EngineFlags.StartUpB);
            engine.Set(34, this.Ajuste.Config.EngineFlags.FirstPulseA);
            engine.Set(35, this.Ajuste.Config.EngineFlags.FirstPulseB);
            // Mode
            var mode9 = new BitArray(new byte[] { Convert.ToByte(this.Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            // WheelCamSensorCondMode is converted without an int cast, but it is packed the same
            // way: two bits, high bit first.
            engine.Set(36, mode9[1]);
            engine.Set(37, mode9[0]);
            
            engine.Set(38, this.Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);
            #endregion
            #region Byte 4
            var mode7 = new BitArray(new byte[] { Convert.ToByte((int)this.Ajuste.Config.EngineFlags.WheelType) });
            // WheelType fills bits 39 to 41. Value 6 (binary 110) gives bit 39 true, bit 40 true
            // and bit 41 false.
            engine.Set(39, mode7[2]);
            engine.Set(40, mode7[1]);
            engine.Set(41, mode7[0]);

            engine.Set(42, this.Ajuste.Config.EngineFlags.HardCut_Enabled);
            var mode8 = new BitArray(new byte[] { Convert.ToByte((int)this.Ajuste.Config.EngineFlags.HardCutMode) });
            // HardCutMode uses two bits. Value 1 gives bit 43 false and bit 44 true.
            engine.Set(43, mode8[1]);
            engine.Set(44, mode8[0]);
            #endregion
            #region Byte 5
            // Bits 45 to 48 copy the cut-off, maximum timing, minimum timing and MSD cut enables
            // directly.
            engine.Set(45, this.Ajuste.Config.EngineFlags.CutOff_Enabled);
            engine.Set(46, this.Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            engine.Set(47, this.Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            engine.Set(48, this.Ajuste.Config.EngineFlags.MSDCut_Enabled);
            var mode11 = new BitArray(new byte[] { Convert.ToByte((int)this.Ajuste.Config.EngineFlags.MSDCutType) });
            // MSDCutType and DwellMode are also two-bit fields written high bit first.
            engine.Set(49, mode11[1]);
            engine.Set(50, mode11[0]);

            engine.Set(51, this.Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            engine.Set(52, this.Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            engine.Set(53, this.Ajuste.Config.EngineFlags.OutputPins_EN);

            var modeDwell = new BitArray(new byte[] { Convert.ToByte((int)this.Ajuste.Config.EngineFlags.DwellMode) });
            engine.Set(54, modeDwell[1]);
            engine.Set(55, modeDwell[0]);

            engine.Set(56, this.Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            engine.Set(57, this.Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            #endregion
            #region Byte 6
            // Bits 58 and 59 copy the two VeldeNix booleans directly.
            engine.Set(58, this.Ajuste.Config.EngineFlags.VeldeNixBus);
            engine.Set(59, this.Ajuste.Config.EngineFlags.VeldeNix_EN);
            var modeHardCutValue = new BitArray(new byte[] { Convert.ToByte((int)this.Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            // HardCut_ValueMode is two bits in positions 60 and 61. Bit 62 carries the sync-only
            // flag.
            engine.Set(60, modeHardCutValue[1]);
            engine.Set(61, modeHardCutValue[0]);
            engine.Set(62, this.Ajuste.Config.EngineFlags.CamSensor_SyncOnly);
            #endregion
            #endregion
            // The fixed positions above define the layout sent out. Moving or inserting a field
            // shifts every later bit, so the whole 64-bit array is turned into one value here.
            var value = BitMisc.FromReverseBitArray(engine);
            buffer.Add(value);
            return buffer;
        }

        /// <summary>
        /// Retorna o Buffer com a tabela de angulos da injeção.
        /// </summary>
        /// <returns></returns>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // This holds the last entry read from the table and is reused to fill the padding
            // below. If the table is empty it is still null when the padding loop runs, and that
            // loop then writes zeros.
            InjectionAngleItem temp = null;
            //Adiciona os registros da tabela
            foreach (int outputNumber in this.Ajuste.Config.InjAngleTable.Table.Keys)
            {
                // Records come out in the enumeration order of Table.Keys, and each key is used to
                // fetch its entry.
                temp = this.Ajuste.Config.InjAngleTable.Table[outputNumber];
                // Each injection record is three UInt16 values: output, bank and scaled angle.
                // Convert.ToUInt16 throws OverflowException for negative values or values above
                // 65535.
                buffer.Add(Convert.ToUInt16(temp.Saida));
                buffer.Add(Convert.ToUInt16(temp.Bancada));
                // The angle is stored in tenths of a degree and rounded to the nearest integer,
                // ties to even. 12.34 becomes 123.4, then 123, and 12.5 becomes 125. A negative
                // angle throws.
                buffer.Add(Convert.ToUInt16((temp.Angulo * 10)));
            }
            //Adiciona os registros que faltam para ficar na forma que o Flash necessita
            for (int i = 0; i < (InjectionAngleTable.INJANGLETABLECAPACITY - this.Ajuste.Config.InjAngleTable.Table.Count); i++)
            {
                // The padding count is capacity minus entry count. With 5 entries and a capacity
                // of 8, the last entry is written 3 more times. If the table holds as many entries
                // as the capacity or more, nothing is padded and every entry is still written.
                buffer.Add(Convert.ToUInt16(temp?.Saida));
                buffer.Add(Convert.ToUInt16(temp?.Bancada));
                buffer.Add(Convert.ToUInt16((temp?.Angulo * 10)));
            }
            return buffer;
        }

        /// <summary>
        /// Retorna o Buffer com a tabela de angulos de ignição.
        /// </summary>
        /// <returns></returns>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Same padding scheme as the injection table. The last entry is repeated to fill the
            // table, and an empty table is padded with zeros.
            IgnitionAngleItem temp = null;
            //Adiciona os registros da tabela
            foreach (int outputNumber in this.Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                // Ignition records are only two UInt16 values, output and angle in tenths. The
                // ignition record is therefore shorter than an injection record.
                temp = this.Ajuste.Config.IgnAngleTable.Table[outputNumber];
                buffer.Add(Convert.ToUInt16(temp.Saida));
                buffer.Add(Convert.ToUInt16((temp.Angulo * 10)));
            }
            //Adiciona os registros que faltam para ficar na forma que o Flash necessita
            for (int i = 0; i < (IgnitionAngleTable.IGNANGLETABLECAPACITY - this.Ajuste.Config.IgnAngleTable.Table.Count); i++)
            {
                // The padding repeats the last ignition record up to IGNANGLETABLECAPACITY
                // records.
                buffer.Add(Convert.ToUInt16(temp?.Saida));
                buffer.Add(Convert.ToUInt16((temp?.Angulo * 10)));
            }
            return buffer;
        }

        /// <summary>
        /// Retorna o Buffer com a tabela de configuração do final do falsos dentes.
        /// </summary>
        /// <returns></returns>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Holds the last gap entry read and is reused as padding, so an empty table is
            // padded with zeros.
            WheelGapSetupItem temp = null;
            // Each key indexes a WheelGapSetupItem, and the items are written in key enumeration
            // order.
            foreach (int gapTeeth in this.Ajuste.Config.WheelGapTable.Table.Keys)
            {
                temp = this.Ajuste.Config.WheelGapTable.Table[gapTeeth];
                buffer.Add(Convert.ToUInt16(temp.GapTeeth));
                buffer.Add(Convert.ToUInt16(temp.TeethNextGap));
                // Threshold is multiplied by 1000 and rounded, so 1.5 becomes 1500. A threshold
                // above 65.535 exceeds UInt16 and throws OverflowException.
                buffer.Add(Convert.ToUInt16((temp.Threshold * 1000)));//Convert to uSec
            }
            // The table is topped up to WHEELGAPSETUPTABLECAPACITY records of three values each by
            // repeating the last record.
            for (int i = 0; i < (WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - this.Ajuste.Config.WheelGapTable.Table.Count); i++)
            {
                buffer.Add(Convert.ToUInt16(temp?.GapTeeth));
                buffer.Add(Convert.ToUInt16(temp?.TeethNextGap));
                buffer.Add(Convert.ToUInt16((temp?.Threshold * 1000)));//Convert to uSec
            }
            return buffer;
        }

        /// <summary>
        /// Retorna o Buffer com as flags de modo de edição.
        /// </summary>
        /// <returns></returns>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // The array has 16 bits. Only bits 0 to 12 are written, so bits 13 to 15 stay false.
            var flags = new BitArray(new byte[] { 0x00, 0x00 });
            #region Preenche os valores na variavel flags
            // Each editing-mode bit is false for Simples and true for any other mode.
            if (this.Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(0, false); else flags.Set(0, true);
            if (this.Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(1, false); else flags.Set(1, true);
            if (this.Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(2, false); else flags.Set(2, true);
            if (this.Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(3, false); else flags.Set(3, true);
            if (this.Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(4, false); else flags.Set(4, true);
            if (this.Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(5, false); else flags.Set(5, true);
            if (this.Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(6, false); else flags.Set(6, true);
            // The two pin-mode bits use Auto as the false case instead of Simples.
            if (this.Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto) flags.Set(7, false); else flags.Set(7, true);
            if (this.Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto) flags.Set(8, false); else flags.Set(8, true);
            if (this.Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(9, false); else flags.Set(9, true);
            if (this.Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(10, false); else flags.Set(10, true);
            if (this.Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(11, false); else flags.Set(11, true);
            if (this.Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(12, false); else flags.Set(12, true);
            #endregion
            // All 16 bits become one value appended to the buffer.
            var value = BitMisc.FromReverseBitArray(flags);
            buffer.Add(value);
            return buffer;
        }

        /// <summary>
        /// Retorna o Buffer com as flags de controle de Launch.
        /// </summary>
        /// <returns></returns>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // The array has 16 bits, and all 16 are written below.
            var launch = new BitArray(new byte[] { 0x00, 0x00 });
            #region Preenche os valores na variavel launch
            launch.Set(0, this.Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            launch.Set(1, this.Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            launch.Set(2, this.Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            launch.Set(3, this.Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            launch.Set(4, this.Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            launch.Set(5, this.Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
            // These enum tests are the other way round from the engine flags: the bit is true only
            // when the property equals the named value (Avancado, AcimaCal, Roda_Traseira,
            // Automatico) and false otherwise.
            if (this.Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado) launch.Set(6, true); else launch.Set(6, false);
            if (this.Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal) launch.Set(7, true); else launch.Set(7, false);
            if (this.Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira) launch.Set(8, true); else launch.Set(8, false);
            if(this.Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado) launch.Set(9, true); else launch.Set(9, false);
            if (this.Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico) launch.Set(10, true); else launch.Set(10, false);
            launch.Set(11, this.Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
            if (this.Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado) launch.Set(12, true); else launch.Set(12, false);
            var mode = new BitArray(new int[]{ Convert.ToInt16(this.Ajuste.Config.LaunchControlFlags.TwoStepInputMode) }); //16 bits, mas desses só 2 interessam
            // TwoStepInputMode is two bits, high bit first. Value 2 gives bit 13 true and bit 14
            // false.
            launch.Set(13, mode[1]);
            launch.Set(14, mode[0]);
            launch.Set(15, this.Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);
            #endregion
            // The 16 launch bits become one appended value.
            var value = BitMisc.FromReverseBitArray(launch);
            buffer.Add(value);
            return buffer;
        }

        /// <summary>
        /// Retorna o Buffer com as flags de Throttle.
        /// Slow Start, Tps Type, Throttle Speed, Pedal Mode, Pedal Calibrated, Pedal Type, Throttle 1 Type, Throttle 1 Calibrated, Throttle 2 Calibrated, Motor 1 Wire Invertedm Motor 2 Wire Inverted, Throttle 2 Type.
        /// </summary>
        /// <returns></returns>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // The array has 32 bits. Bits 0 to 19 are written and bits 20 to 31 stay false.
            var flags = new BitArray(new byte[] { 0x00, 0x00, 0x00, 0x00 });
            #region Preenche os valores na variavel flags
            var mode_1 = new BitArray(new int[]{ Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.TpsType) }); //16 bits, mas desses só 2 interessam
            // TpsType takes bits 0 and 1, and ThrottleSpeed takes the three bits 2 to 4, each high
            // bit first. ThrottleSpeed = 3 gives false, true, true.
            flags.Set(0, mode_1[1]);
            flags.Set(1, mode_1[0]);
            var mode_2 = new BitArray(new int[]{ Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) }); //16 bits, mas desses só 3 interessam
            flags.Set(2, mode_2[2]);
            flags.Set(3, mode_2[1]);
            flags.Set(4, mode_2[0]);
            var mode_4 = new BitArray(new int[]{ Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.PedalMode) }); //16 bits, mas desses só 2 interessam
            flags.Set(5, mode_4[1]);
            flags.Set(6, mode_4[0]);
            flags.Set(7, this.Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);
            var mode_6 = new BitArray(new int[]{ Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.PedalType) });
            // PedalType uses two bits, while Throttle_1_Type and Throttle_2_Type each use three
            // bits.
            flags.Set(8, mode_6[1]);
            flags.Set(9, mode_6[0]);
            var mode_7 = new BitArray(new int[]{ Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            flags.Set(10, mode_7[2]);
            flags.Set(11, mode_7[1]);
            flags.Set(12, mode_7[0]);
            flags.Set(13, this.Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
            flags.Set(14, this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
            flags.Set(15, this.Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
            flags.Set(16, this.Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);
            var mode_10 = new BitArray(new int[]{ Convert.ToInt16(this.Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            flags.Set(17, mode_10[2]);
            flags.Set(18, mode_10[1]);
            flags.Set(19, mode_10[0]);
            #endregion
            // All 32 throttle bits become one appended value.
            var value = BitMisc.FromReverseBitArray(flags);
            buffer.Add(value);
            return buffer;
        }

        /// <summary>
        /// Retorna o Buffer com as flags de marcha lenta.
        /// </summary>
        /// <returns></returns>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // The array has 16 bits. Only bits 0 to 11 are written.
            var flags = new BitArray(new byte[] { 0x00, 0x00 });
            #region Preenche os valores na variavel flags
            //BIT 00 - Idle Enabled
            flags.Set(0, this.Ajuste.Config.IdleFlags.IdleEnabled);
            //WORD - Actuator Type
            var mode_1 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.IdleFlags.ActuatorType) });    //16 bits, mas desses só 3 interessam
            // ActuatorType fills bits 1 to 3, high bit first. Value 3 (binary 011) gives bit 1
            // false, bit 2 true and bit 3 true.
            flags.Set(1, mode_1[2]);
            flags.Set(2, mode_1[1]);
            flags.Set(3, mode_1[0]);
            //BIT 04 - Actuator Automatic
            flags.Set(4, this.Ajuste.Config.IdleFlags.ActuatorAutomatic);
            //WORD - Step Motor type
            var mode_2 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.IdleFlags.StepMotorType) }); //16 bits, mas desses só 3 interessam
            // StepMotorType fills bits 5 to 7 with the same three-bit order.
            flags.Set(5, mode_2[2]);
            flags.Set(6, mode_2[1]);
            flags.Set(7, mode_2[0]);
            //BIT 08 - Modo aceleração
            flags.Set(8, this.Ajuste.Config.IdleFlags.OpenTps_EN);
            //Eletro 1
            flags.Set(9, this.Ajuste.Config.IdleFlags.Eletro1Correction_EN);
            //Eletro 2
            flags.Set(10, this.Ajuste.Config.IdleFlags.Eletro2Correction_EN);
            //AC
            flags.Set(11, this.Ajuste.Config.IdleFlags.ACCorrection_EN);
            #endregion
            // The idle flags are converted and appended in a single step.
            buffer.Add(BitMisc.FromReverseBitArray(flags));
            return buffer;
        }

        /// <summary>
        /// Retorna o Buffer com as flags de Saida Auxiliar.
        /// </summary>
        /// <returns></returns>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // The array has 64 bits, and every position from 0 to 63 is assigned below.
            var flags = new BitArray(new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
            #region Preenche os valores na variavel flags
            //EtroMode_1
            var mode_1 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.EletroMode_1) }); //16 bits, mas desses só 2 interessam
            // EletroMode_1, EletroMode_2 and FuelPumpMode are two-bit fields, high bit first.
            // Value 1 gives false, then true.
            flags.Set(0, mode_1[1]);
            flags.Set(1, mode_1[0]);

            flags.Set(2, this.Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            flags.Set(3, this.Ajuste.Config.AuxOutFlags.EletroTempEN_1);
            //EtroMode_2
            var mode_5 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.EletroMode_2) }); //16 bits, mas desses só 2 interessam
            flags.Set(4, mode_5[1]);
            flags.Set(5, mode_5[0]);

            flags.Set(6, this.Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            flags.Set(7, this.Ajuste.Config.AuxOutFlags.EletroTempEN_2);
            //FuelPumpMode
            var mode_9 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.FuelPumpMode) }); //16 bits, mas desses só 2 interessam
            flags.Set(8, mode_9[1]);
            flags.Set(9, mode_9[0]);

            flags.Set(10, this.Ajuste.Config.AuxOutFlags.ShiftOutputEN);
            var mode_13 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.AC_Actuation) }); //16 bits, mas desses só 2 interessam
            // AC_Actuation takes bits 11 and 12. The three AC shut-off conditions follow as plain
            // booleans.
            flags.Set(11, mode_13[1]);
            flags.Set(12, mode_13[0]);
            flags.Set(13, this.Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            flags.Set(14, this.Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            flags.Set(15, this.Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
            flags.Set(16, this.Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            flags.Set(17, this.Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);
            var mode_19 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.BOOST_Mode) }); //16 bits, mas desses só 3 interessam
            // BOOST_Mode takes bits 18 to 20 and NITRO_Mode takes bits 25 to 27. Value 2 gives
            // false, true, false.
            flags.Set(18, mode_19[2]);
            flags.Set(19, mode_19[1]);
            flags.Set(20, mode_19[0]);
            flags.Set(21, this.Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // The output-signal bit is true only for Invertida, and any other signal setting
            // writes false.
            if (this.Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida) flags.Set(22, true); else flags.Set(22, false);
            flags.Set(23, this.Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            // True only when the limiter mode is Speed.
            if (this.Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed) flags.Set(24, true); else flags.Set(24, false);
            var mode_26 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.NITRO_Mode) }); //16 bits, mas desses só 3 interessam
            flags.Set(25, mode_26[2]);
            flags.Set(26, mode_26[1]);
            flags.Set(27, mode_26[0]);
            flags.Set(28, this.Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            if (this.Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida) flags.Set(29, true); else flags.Set(29, false);
            flags.Set(30, this.Ajuste.Config.AuxOutFlags.NITRO_TempEN);
            flags.Set(31, this.Ajuste.Config.AuxOutFlags.MapOut_EN);
            flags.Set(32, this.Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            flags.Set(33, this.Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            flags.Set(34, this.Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
            flags.Set(35, this.Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
            flags.Set(36, this.Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            flags.Set(37, this.Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
            flags.Set(38, this.Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            flags.Set(39, this.Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);
            var mode_40 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.GearDetectionMode) }); //16 bits, mas desses só 3 interessam
            // GearDetectionMode takes bits 40 to 42, high bit first.
            flags.Set(40, mode_40[2]);
            flags.Set(41, mode_40[1]);
            flags.Set(42, mode_40[0]);

            flags.Set(43, this.Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
            flags.Set(44, this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            flags.Set(45, this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            var mode_46 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) }); //16 bits, mas desses só 2 interessam
            // The two drive-shaft modes each take two bits, in positions 46–47 and 48–49.
            flags.Set(46, mode_46[1]);
            flags.Set(47, mode_46[0]);
            var mode_48 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) }); //16 bits, mas desses só 2 interessam
            flags.Set(48, mode_48[1]);
            flags.Set(49, mode_48[0]);

            flags.Set(50, this.Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            flags.Set(51, this.Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // True only for PorMarcha. Any other value of the mode writes false.
            if (this.Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha) flags.Set(52, true); else flags.Set(52, false);
            flags.Set(53, this.Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            flags.Set(54, this.Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
            flags.Set(55, this.Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            flags.Set(56, this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            flags.Set(57, this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
            flags.Set(58, this.Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            if (this.Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha) flags.Set(59, true); else flags.Set(59, false);
            flags.Set(60, this.Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            flags.Set(61, this.Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
            flags.Set(62, this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // True for a rising edge (Subida). This is the reverse of the engine sensor edges,
            // where Subida writes false.
            if (this.Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida) flags.Set(63, true); else flags.Set(63, false);


            #endregion
            // The full 64-bit aux array becomes one appended value.
            var value = BitMisc.FromReverseBitArray(flags);
            buffer.Add(value);
            return buffer;
        }

        /// <summary>
        /// Retorna o Buffer com as flags de alerta.
        /// </summary>
        /// <returns></returns>
        private ByteArray AlertasFlags_GetBuffer()
        {
            // The alert section is laid out in a fixed order: the enabled-flag buffer, then the
            // action-flag buffer, then twelve Int16 values. The injector percentage is stored in
            // tenths, so 85.5 becomes 855.
            ByteArray buffer = new ByteArray();
            #region Preenche os valores
            //Enabled Flags
            buffer.Add(this.AlertEnabledFlags_GetBuffer());
            //Action Flags
            buffer.Add(this.AlertActionsFlags_GetBuffer());
            //RPMs
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.ExcessRPM));
            //Percentual Injetores
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));//100%
            //Pressão de Oleo Progressivo
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));//Pressão
            // RPM is written as is, with no scaling.
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));//RPM
                                                                                             //Pressões e Temperatura
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));//Pressões
            // Pressures are stored in thousandths. 2.5 gives 2500, and the rounding in
            // Convert.ToInt16 absorbs division error such as 2499.9999. Any pressure above 32.767
            // overflows Int16 and throws.
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Temperature is stored in tenths, so 98.6 becomes 986.
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));//Temp
                                                                                              //Dif de Pressão da Gasolina
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));//Pressao
            // The fuel pressure difference error uses the same thousandths scale as the pressure
            // before it.
            buffer.Add(Convert.ToInt16(this.Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));//Erro

            // A constant zero Int16 always closes the alert section.
            buffer.Add(Convert.ToInt16(0));
            #endregion

            // The buffer holds the two flag buffers followed by the twelve Int16 values, in the
            // order they were added.
            return buffer;
        }
    }
}
