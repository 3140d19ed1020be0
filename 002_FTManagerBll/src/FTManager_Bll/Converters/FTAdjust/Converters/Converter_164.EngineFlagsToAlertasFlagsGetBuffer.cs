/*
 * Builds the byte image of several configuration blocks for the firmware file. Each private method
 * reads one part of Ajuste.Config and returns a new ByteArray holding only that block. Flag blocks
 * are assembled in a fixed-length BitArray, one position per setting, with multi-bit enum fields
 * written most significant bit first at the lower index, then handed to
 * BitMisc.FromReverseBitArray to become bytes. Table blocks write each entry as unsigned 16-bit
 * values with scaled angles or thresholds, then pad to a fixed capacity by repeating the last
 * entry. AlertasFlags_GetBuffer places two other flag builders ahead of scaled signed 16-bit
 * thresholds; apart from that, no method here calls another.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;
using System.Collections;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Conversor de uma classe de ajuste do firmware.
    /// Versão 164.
    /// </summary>
    public partial class Converter_164 : IConverter
    {
        #region Private Methods

        /// <summary>
        /// Retorna a representação em bytes dos dados da classe Config.Engine.EngineFlags para gerar o arquivo do firmware.
        /// </summary>
        /// <returns>Arquivo byte a byte</returns>
        private ByteArray EngineFlags_GetBuffer()
        {
            // Collects the packed bytes; the returned buffer holds only the EngineFlags block.
            ByteArray buffer = new ByteArray();
            // Sixty-four positions, all false to start, so 8 bytes of flags. Every index from 0 to
            // 63 is assigned below, but bit 19 is forced true and bits 30 and 31 forced false
            // whatever the configuration holds.
            BitArray preBitArray = new BitArray(64, false);

            // Tipo de Motor
            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
                preBitArray.Set(0, false);
            else
                preBitArray.Set(0, true);

            // TPS/MAP no Mapeamento principal
            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS)
                preBitArray.Set(1, false);
            else
                preBitArray.Set(1, true);

            // Mapeamento de TPS na marcha lenta
            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
                preBitArray.Set(2, false);
            else
                preBitArray.Set(2, true);

            // Mapeamento TPS/MAP na aceleração rápida
            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS)
                preBitArray.Set(3, false);
            else
                preBitArray.Set(3, true);

            // Sensor da Roda
            BitArray WheelSensorBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            // A BitArray built from an int array puts the least significant bit of the value at
            // index 0, so index 1 is the higher bit. Writing index 1 first places the field most
            // significant bit first: a WheelSensor value of 2 (binary 10) gives bit 4 = true and
            // bit 5 = false. Only the two low bits are kept, so a value of 5 (binary 101) would
            // encode as 1.
            preBitArray.Set(4, WheelSensorBitArray[1]);
            // Low bit of the two-bit WheelSensor field.
            preBitArray.Set(5, WheelSensorBitArray[0]);

            // Borda Sensor da Roda
            if(Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
                preBitArray.Set(6, false);
            else
                preBitArray.Set(6, true);

            // Sensor do comando/cam
            BitArray CamSensorBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            // Three-bit field with its most significant bit at index 7: a CamSensor value of 6
            // (binary 110) sets bits 7 and 8 and clears bit 9. Any bits above the third are
            // dropped.
            preBitArray.Set(7, CamSensorBitArray[2]);
            preBitArray.Set(8, CamSensorBitArray[1]);
            preBitArray.Set(9, CamSensorBitArray[0]);

            // Borda do Sensor do Comando/cam
            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
                preBitArray.Set(10, false);
            else
                preBitArray.Set(10, true);

            // Uso de ignição
            preBitArray.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            // Modo de ignição das velas
            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
                preBitArray.Set(12, false);
            else
                preBitArray.Set(12, true);

            // Bobina
            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single)
                preBitArray.Set(13, false);
            else
                preBitArray.Set(13, true);

            // Distribuidor
            preBitArray.Set(14, Ajuste.Config.EngineFlags.Distributor);

            // Borda de saído da ignição
            BitArray IgnOutputEdgeBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            // Same three-bit, high-bit-first layout as the cam sensor, at positions 15 to 17;
            // value 3 (binary 011) leaves 15 false and sets 16 and 17.
            preBitArray.Set(15, IgnOutputEdgeBitArray[2]);
            preBitArray.Set(16, IgnOutputEdgeBitArray[1]);
            preBitArray.Set(17, IgnOutputEdgeBitArray[0]);

            // Calculo de carga
            preBitArray.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);

            // Bancada A em 4 Cilindros
            preBitArray.Set(19, true);

            // Bancada A usar Injeção
            preBitArray.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            // Saída de pulsos do Bancada A
            BitArray BankA_ModeBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            // BankA_Mode occupies positions 21 to 23, high bit first. BankB_Mode below uses 25 to
            // 27 in the same way, and each mode follows its own enable bit.
            preBitArray.Set(21, BankA_ModeBitArray[2]);
            preBitArray.Set(22, BankA_ModeBitArray[1]);
            preBitArray.Set(23, BankA_ModeBitArray[0]);

            // Bancada B usar Injeção
            preBitArray.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            // Saída de pulsos do Bancada B
            BitArray BankB_ModeBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            preBitArray.Set(25, BankB_ModeBitArray[2]);
            preBitArray.Set(26, BankB_ModeBitArray[1]);
            preBitArray.Set(27, BankB_ModeBitArray[0]);

            // Modo de Ângulo de ignição e injeção
            BitArray AngleModeBitArray = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            // This array is built from a byte, so Convert.ToByte throws OverflowException when the
            // mode value is outside 0 to 255. Within that range only bits 1 and 0 reach positions
            // 28 and 29.
            preBitArray.Set(28, AngleModeBitArray[1]);
            preBitArray.Set(29, AngleModeBitArray[0]);

            // Locked
            preBitArray.Set(30, false);
            // Bits 30 and 31 are cleared unconditionally; no configuration property feeds them.
            preBitArray.Set(31, false);

            // Enable In Injection Start-up
            preBitArray.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            // StartUpA and StartUpB are written side by side, bank A at the even position and bank
            // B at the odd one. The FirstPulse pair at 34 and 35 and the cylinder-trim pairs at
            // 51/52 and 56/57 keep the same A-then-B order.
            preBitArray.Set(33, Ajuste.Config.EngineFlags.StartUpB);

            // Bancada iniciar após o sincronismo
            preBitArray.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            preBitArray.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            // Modo de condicionamento do sensor da roda/cam
            BitArray WheelCamSensorCondModeBitArray = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            // Two-bit conditioning mode with its high bit at 36: value 1 gives 36 = false and 37 =
            // true.
            preBitArray.Set(36, WheelCamSensorCondModeBitArray[1]);
            preBitArray.Set(37, WheelCamSensorCondModeBitArray[0]);

            // Mapeamento de acerto do tempo
            preBitArray.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            // Tipo de relação das Rodas Fônicas
            BitArray WheelTypeBitArray = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            // Three-bit wheel type at 39 to 41, high bit first. The byte conversion throws for
            // values outside 0 to 255 before any bit is written.
            preBitArray.Set(39, WheelTypeBitArray[2]);
            preBitArray.Set(40, WheelTypeBitArray[1]);
            preBitArray.Set(41, WheelTypeBitArray[0]);

            // Habilitar HardCut
            preBitArray.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            // Modo do Hard Cut
            BitArray HardCutModeBitArray = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            // Two-bit hard cut mode at 43 and 44, in the same high-bit-first order.
            preBitArray.Set(43, HardCutModeBitArray[1]);
            preBitArray.Set(44, HardCutModeBitArray[0]);

            // Habilitar CutOff
            preBitArray.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);

            // Controle de Avanço Máx na ignição
            preBitArray.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);

            // Controle de Avanço Min na ignição
            preBitArray.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);

            // Habilitar MSD Cut
            preBitArray.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            // Tipo do MSD Cut
            BitArray MSDCutTypeBitArray = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            // Two-bit MSD cut type at 49 and 50.
            preBitArray.Set(49, MSDCutTypeBitArray[1]);
            preBitArray.Set(50, MSDCutTypeBitArray[0]);

            // Habilitar Correção de cilindro no tempo de injeção
            preBitArray.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            preBitArray.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);

            // Habilitar Saídas Aux 3 a 7 como Injeção
            preBitArray.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            // Modo de Dwell
            BitArray DwellModeBitArray = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            // Two-bit dwell mode at 54 and 55; a value of 3 sets both.
            preBitArray.Set(54, DwellModeBitArray[1]);
            preBitArray.Set(55, DwellModeBitArray[0]);

            // Habilitar Mapeamento de MAP na correção de cilindro
            preBitArray.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            preBitArray.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);

            // Sincronizar Saída do FT-Spark com o Bus da Ignição
            preBitArray.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);

            // Habilitar FT-Spark
            preBitArray.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            // Modo de valor do Hard Cut
            BitArray HardCut_ValueModeBitArray = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            // Two-bit hard cut value mode at 60 and 61.
            preBitArray.Set(60, HardCut_ValueModeBitArray[1]);
            preBitArray.Set(61, HardCut_ValueModeBitArray[0]);

            // Usar Apenas Borda de Subida da Cam para Sync
            preBitArray.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);

            // Modo do Decoder de Cam
            preBitArray.Set(63, Ajuste.Config.EngineFlags.CamSensor_DecoderMode == EngineFlagsType.CamSensorDecoderModeEnum.Multiplos);

            // Salvar EngineFlags no buffer
            byte[] engineFlags = BitMisc.FromReverseBitArray(preBitArray);
            // Appends the bytes produced by BitMisc.FromReverseBitArray. The final byte and bit
            // order in the file is whatever that helper makes of these 64 positions, so the
            // indices used above must stay aligned with it.
            buffer.Add(engineFlags);

            return buffer;
        }

        /// <summary>
        /// Retorna a representação em bytes dos dados da classe Config.Injection.InjAngleTable
        /// para gerar o arquivo do firmware.
        /// </summary>
        /// <returns>Arquivo byte a byte</returns>
        private ByteArray InjAngleTable_GetBuffer()
        {
            // Each table entry contributes three unsigned 16-bit values, in the order output,
            // bank, angle.
            ByteArray buffer = new ByteArray();

            // Declared outside the loop so that afterwards it holds the last enumerated entry, or
            // stays null when the table is empty. The padding loop reuses it.
            InjectionAngleItem item = null;

            // Entries are written in the enumeration order of Table.Keys, and each key is used to
            // look its entry back up.
            foreach (int i in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                item = Ajuste.Config.InjAngleTable.Table[i];

                buffer.Add(Convert.ToUInt16(item.Saida));
                buffer.Add(Convert.ToUInt16(item.Bancada));
                // The angle is stored in tenths, so 12.5 becomes 125. Convert.ToUInt16 rounds a
                // non-integer result to the nearest integer and throws OverflowException for
                // negative results or results above 65535.
                buffer.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            // Pads to INJANGLETABLECAPACITY entries so the block keeps a fixed length while Count
            // is at most the capacity. With capacity 8 and 3 entries, 5 padding entries are
            // written. When Count reaches or exceeds the capacity, the loop does not run.
            for (int i = 0; i < (InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count); i++)
            {
                // Padding repeats the last enumerated entry, or writes zeros when the table is
                // empty. If that last entry is output 2, bank 1, angle 20.0, every padding slot is
                // 2, 1, 200.
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Saida));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Bancada));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Angulo * 10));
            }

            return buffer;
        }

        /// <summary>
        /// Retorna a representação em bytes dos dados da classe Config.Ignition.IgnitionAngleTable 
        /// para gerar o arquivo do firmware.
        /// </summary>
        /// <returns>Arquivo byte a byte</returns>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            // Each entry contributes two unsigned 16-bit values, output then angle; unlike the
            // injection table, there is no bank field.
            ByteArray buffer = new ByteArray();

            // After the loop this holds the last enumerated entry, or null for an empty table, for
            // use by the padding below.
            IgnitionAngleItem item = null;

            foreach (int i in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                item = Ajuste.Config.IgnAngleTable.Table[i];

                buffer.Add(Convert.ToUInt16(item.Saida));
                // Angle in tenths, with the same rounding and overflow behaviour as the injection
                // table.
                buffer.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            // Fills up to IGNANGLETABLECAPACITY by repeating the last entry, or with zeros when
            // the table is empty. Nothing is added once Count reaches the capacity.
            for (int i = 0; i < (IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count); i++)
            {
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Saida));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Angulo * 10));
            }

            return buffer;
        }

        /// <summary>
        /// Retorna a representação em bytes dos dados da classe Config.WheelGapTable
        /// para gerar o arquivo do firmware.
        /// </summary>
        /// <returns>Arquivo byte a byte</returns>
        private ByteArray WheelGapTable_GetBuffer()
        {
            // Each entry contributes three unsigned 16-bit values: gap teeth, teeth to the next
            // gap, and the threshold in thousandths.
            ByteArray buffer = new ByteArray();

            // Left holding the last enumerated entry, or null for an empty table, so the padding
            // loop can copy it.
            WheelGapSetupItem item = null;

            foreach (int i in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                item = Ajuste.Config.WheelGapTable.Table[i];

                buffer.Add(Convert.ToUInt16(item.GapTeeth));
                buffer.Add(Convert.ToUInt16(item.TeethNextGap));
                // The threshold is scaled by 1000, so 0.75 becomes 750. A negative threshold or
                // one above 65.535 makes Convert.ToUInt16 throw.
                buffer.Add(Convert.ToUInt16(item.Threshold * 1000));
            }

            // Pads to WHEELGAPSETUPTABLECAPACITY entries by copying the last entry, or by writing
            // zeros for an empty table.
            for (int i = 0; i < (WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count); i++)
            {
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.GapTeeth));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.TeethNextGap));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Threshold * 1000));
            }

            return buffer;
        }

        /// <summary>
        /// Retorna a representação em bytes dos dados da classe Config.FlagsType.EditionModeFlags 
        /// para gerar o arquivo do firmware.
        /// </summary>
        /// <returns>Arquivo byte a byte</returns>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Sixteen positions: indices 0 to 14 are assigned below and bit 15 stays false, giving
            // 2 bytes after packing. Each flag is false only for Simples or Auto and true for any
            // other enum value, so an added enum member would also encode as true.
            BitArray preBitArray = new BitArray(16, false);

            // Injeção com TPS - Modo de Simples/Dupla
            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                preBitArray.Set(0, false);
            else
                preBitArray.Set(0, true);

            // Ignição com TPS - Modo de Simples/Dupla
            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                preBitArray.Set(1, false);
            else
                preBitArray.Set(1, true);

            // Dupla por aceleração - Modo de Simples/Dupla
            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples)
                preBitArray.Set(2, false);
            else
                preBitArray.Set(2, true);

            // Linearidade do InjAngleTable - Modo de Simples/Dupla
            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                preBitArray.Set(3, false);
            else
                preBitArray.Set(3, true);

            // Linearidade da IgnAngleTable - Modo de Simples/Dupla
            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples)
                preBitArray.Set(4, false);
            else
                preBitArray.Set(4, true);

            // Wheel Type para o Software - Modo de Simples/Dupla
            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples)
                preBitArray.Set(5, false);
            else
                preBitArray.Set(5, true);

            // Datalogger para o Software - Modo de Simples/Dupla
            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples)
                preBitArray.Set(6, false);
            else
                preBitArray.Set(6, true);

            // InjectionPinMode / CalcOutputMode - Modo de Auto/Manual
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                preBitArray.Set(7, false);
            else
                preBitArray.Set(7, true);

            // IgnitionPinMode - Modo de Auto/Manual
            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto)
                preBitArray.Set(8, false);
            else
                preBitArray.Set(8, true);

            // Idle Edition - Modo de Simples/Dupla
            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples)
                preBitArray.Set(9, false);
            else
                preBitArray.Set(9, true);

            // Lambda Closed Loop - Modo de Simples/Dupla
            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples)
                preBitArray.Set(10, false);
            else
                preBitArray.Set(10, true);

            // RPM Settings - Modo de Simples/Dupla
            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples)
                preBitArray.Set(11, false);
            else
                preBitArray.Set(11, true);

            // Wastegate Control - Modo de Simples/Dupla
            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                preBitArray.Set(12, false);
            else
                preBitArray.Set(12, true);

            // TC Control - Modo de Simples/Dupla
            if (Ajuste.Config.EditionModeFlags.TractionControlMode == EditionModeFlagsType.EditionModeEnum.Simples)
                preBitArray.Set(13, false);
            else
                preBitArray.Set(13, true);

            // Wastegate Control 2 - Modo de Simples/Dupla
            if (Ajuste.Config.EditionModeFlags.WestgateControl2Mode == EditionModeFlagsType.EditionModeEnum.Simples)
                preBitArray.Set(14, false);
            else
                preBitArray.Set(14, true);

            // Converts the 16 positions to bytes through the same BitMisc helper used by the other
            // flag blocks.
            byte[] editionModeFlags = BitMisc.FromReverseBitArray(preBitArray);
            buffer.Add(editionModeFlags);

            return buffer;
        }

        /// <summary>
        /// Retorna a representação em bytes dos dados da classe Config.FlagsType.LaunchControlFlags
        /// para gerar o arquivo do firmware.
        /// </summary>
        /// <returns>Arquivo byte a byte</returns>
        private ByteArray LaunchControlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // All 16 positions, 0 to 15, are assigned, so every bit of this two-byte block comes
            // from configuration.
            BitArray preBitArray = new BitArray(16, false);

            // The indices are written with leading zeros, but C# has no octal literals, so 08 and
            // 09 are simply eight and nine.
            preBitArray.Set(00, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);

            preBitArray.Set(01, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);

            preBitArray.Set(02, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);

            preBitArray.Set(03, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);

            preBitArray.Set(04, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);

            preBitArray.Set(05, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);

            // The enum-valued flags below are true only for the one named value (Avancado,
            // AcimaCal, Roda_Traseira, Automatico) and false for every other value. This is the
            // reverse polarity of the EditionModeFlags block, where the named value gives false.
            if(Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                preBitArray.Set(06, true);
            else
                preBitArray.Set(06, false);

            if(Ajuste.Config.LaunchControlFlags.TwoSensorRef == LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal)
                preBitArray.Set(07, true);
            else
                preBitArray.Set(07, false);

            if(Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira)
                preBitArray.Set(08, true);
            else
                preBitArray.Set(08, false);

            if(Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                preBitArray.Set(09, true);
            else
                preBitArray.Set(09, false);

            if(Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == LaunchControlFlagsType.ThreeInputModeEnum.Automatico)
                preBitArray.Set(10, true);
            else
                preBitArray.Set(10, false);

            preBitArray.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);

            if(Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado)
                preBitArray.Set(12, true);
            else
                preBitArray.Set(12, false);

            // TwoStepInputMode
            BitArray TwoStepInputModeBytes = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            // TwoStepInputMode is a two-bit field at 13 and 14, high bit first: value 2 gives 13 =
            // true and 14 = false.
            preBitArray.Set(13, TwoStepInputModeBytes[1]);
            preBitArray.Set(14, TwoStepInputModeBytes[0]);

            // Fills the last position of the 16-bit block.
            preBitArray.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);

            byte[] launchControlFlags = BitMisc.FromReverseBitArray(preBitArray);
            buffer.Add(launchControlFlags);

            return buffer;
        }

        /// <summary>
        /// Retorna a representação em bytes dos dados da classe Config.FlagsType.ThrottleEtcFlags
        /// para gerar o arquivo do firmware.
        /// </summary>
        /// <returns>Arquivo byte a byte</returns>
        private ByteArray ThrottleEtcFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Thirty-two positions, of which 0 to 19 are assigned; positions 20 to 31 stay false
            // but are still packed, so the block keeps its length.
            BitArray preBitArray = new BitArray(32, false);

            // Two-bit TPS type at 0 and 1, high bit first, taken from the Int16 conversion of the
            // enum value.
            BitArray TpsTypeBytes = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            preBitArray.Set(0, TpsTypeBytes[1]);
            preBitArray.Set(1, TpsTypeBytes[0]);

            // Three-bit throttle speed at 2 to 4; value 4 (binary 100) sets only bit 2.
            BitArray ThrottleSpeedBytes = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            preBitArray.Set(2, ThrottleSpeedBytes[2]);
            preBitArray.Set(3, ThrottleSpeedBytes[1]);
            preBitArray.Set(4, ThrottleSpeedBytes[0]);

            BitArray PedalModeBytes = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            preBitArray.Set(5, PedalModeBytes[1]);
            preBitArray.Set(6, PedalModeBytes[0]);

            preBitArray.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            BitArray PedalTypeBytes = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            preBitArray.Set(8, PedalTypeBytes[1]);
            preBitArray.Set(9, PedalTypeBytes[0]);

            // Throttle 1 type occupies 10 to 12. Throttle 2 type is placed after the calibration
            // and motor-wire bits, at 17 to 19.
            BitArray Throttle_1_TypeBytes = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            preBitArray.Set(10, Throttle_1_TypeBytes[2]);
            preBitArray.Set(11, Throttle_1_TypeBytes[1]);
            preBitArray.Set(12, Throttle_1_TypeBytes[0]);

            preBitArray.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);

            preBitArray.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);

            preBitArray.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);

            preBitArray.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            BitArray Throttle_2_TypeBytes = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            preBitArray.Set(17, Throttle_2_TypeBytes[2]);
            preBitArray.Set(18, Throttle_2_TypeBytes[1]);
            preBitArray.Set(19, Throttle_2_TypeBytes[0]);

            byte[] throttleEtcFlags = BitMisc.FromReverseBitArray(preBitArray);
            buffer.Add(throttleEtcFlags);

            return buffer;
        }

        /// <summary>
        /// Retorna a representação em bytes dos dados da classe Config.FlagsType.IdleFlags
        /// para gerar o arquivo do firmware.
        /// </summary>
        /// <returns>Arquivo byte a byte</returns>
        private ByteArray IdleFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Sixteen positions; 0 to 14 are assigned and bit 15 is left false.
            BitArray preBitArray = new BitArray(16, false);

            // IdleEnabled
            preBitArray.Set(00, Ajuste.Config.IdleFlags.IdleEnabled);

            // ActuatorType
            BitArray ActuatorTypeBytes = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            // Three-bit actuator type at 1 to 3, high bit first; value 5 (binary 101) sets 1 and 3
            // and clears 2.
            preBitArray.Set(1, ActuatorTypeBytes[2]);
            preBitArray.Set(2, ActuatorTypeBytes[1]);
            preBitArray.Set(3, ActuatorTypeBytes[0]);

            // ActuatorAutomatic
            preBitArray.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            // StepMotorType
            BitArray StepMotorTypeBytes = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            // Three-bit stepper motor type at 5 to 7, with the same layout.
            preBitArray.Set(5, StepMotorTypeBytes[2]);
            preBitArray.Set(6, StepMotorTypeBytes[1]);
            preBitArray.Set(7, StepMotorTypeBytes[0]);

            // OpenTps_EN
            preBitArray.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);

            // Eletro1Correction_EN
            preBitArray.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);

            // Eletro2Correction_EN
            preBitArray.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);

            // ACCorrection_EN
            preBitArray.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);

            // IgnitionExitRamp
            preBitArray.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);

            // AutoGearbox_Corr_En
            preBitArray.Set(13, Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);

            // IdleInvertOutput
            preBitArray.Set(14, Ajuste.Config.IdleFlags.IdleActuatorInvertOutput);

            byte[] idleFlags = BitMisc.FromReverseBitArray(preBitArray);
            buffer.Add(idleFlags);

            return buffer;
        }

        /// <summary>
        /// Retorna a representação em bytes dos dados da classe Config.FlagsType.AuxOutFlags
        /// para gerar o arquivo do firmware.
        /// </summary>
        /// <returns>Arquivo byte a byte</returns>
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // All 64 positions are assigned, mixing single flags, two- and three-bit fields and
            // enum comparisons.
            BitArray preBitArray = new BitArray(64, false);

            // A two-bit field with its high bit at the lower index, like every multi-bit field in
            // this file.
            BitArray EletroMode_1Bytes = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
            preBitArray.Set(0, EletroMode_1Bytes[1]);
            preBitArray.Set(1, EletroMode_1Bytes[0]);

            preBitArray.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);

            preBitArray.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            BitArray EletroMode_2Bytes = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
            preBitArray.Set(4, EletroMode_2Bytes[1]);
            preBitArray.Set(5, EletroMode_2Bytes[0]);

            preBitArray.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);

            preBitArray.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            BitArray FuelPumpModeBytes = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
            preBitArray.Set(8, FuelPumpModeBytes[1]);
            preBitArray.Set(9, FuelPumpModeBytes[0]);

            preBitArray.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            BitArray AC_ActuationBytes = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            preBitArray.Set(11, AC_ActuationBytes[1]);
            preBitArray.Set(12, AC_ActuationBytes[0]);

            preBitArray.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);

            preBitArray.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);

            preBitArray.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);

            preBitArray.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);

            preBitArray.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            BitArray BOOST_ModeBytes = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            // Three-bit boost mode at 18 to 20. Nitro mode uses 25 to 27 and gear detection mode
            // uses 40 to 42 in the same way.
            preBitArray.Set(18, BOOST_ModeBytes[2]);
            preBitArray.Set(19, BOOST_ModeBytes[1]);
            preBitArray.Set(20, BOOST_ModeBytes[0]);

            preBitArray.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);

            // True only for Invertida; any other output signal value writes false.
            if(Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida)
                preBitArray.Set(22, true);
            else
                preBitArray.Set(22, false);

            preBitArray.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);

            if(Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed)
                preBitArray.Set(24, true);
            else
                preBitArray.Set(24, false);

            BitArray NITRO_ModeBytes = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            preBitArray.Set(25, NITRO_ModeBytes[2]);
            preBitArray.Set(26, NITRO_ModeBytes[1]);
            preBitArray.Set(27, NITRO_ModeBytes[0]);

            preBitArray.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);

            if(Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida)
                preBitArray.Set(29, true);
            else
                preBitArray.Set(29, false);

            preBitArray.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);

            preBitArray.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);

            preBitArray.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);

            preBitArray.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);

            preBitArray.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);

            preBitArray.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);

            preBitArray.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);

            preBitArray.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);

            preBitArray.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);

            preBitArray.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            BitArray GearDetectionModeBytes = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            preBitArray.Set(40, GearDetectionModeBytes[2]);
            preBitArray.Set(41, GearDetectionModeBytes[1]);
            preBitArray.Set(42, GearDetectionModeBytes[0]);

            preBitArray.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);

            preBitArray.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);

            preBitArray.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            BitArray DriveShaftTimeBasedRetardModeBytes = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            preBitArray.Set(46, DriveShaftTimeBasedRetardModeBytes[1]);
            preBitArray.Set(47, DriveShaftTimeBasedRetardModeBytes[0]);

            BitArray DriveShaftTimeBasedRevLimiterModeBytes = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            preBitArray.Set(48, DriveShaftTimeBasedRevLimiterModeBytes[1]);
            preBitArray.Set(49, DriveShaftTimeBasedRevLimiterModeBytes[0]);

            preBitArray.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);

            preBitArray.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);

            // GearChangeOutMode here and ShiftAlertMode at bit 59 are both compared with
            // ShiftAlertModeEnum.PorMarcha, and each is true only for that value.
            if(Ajuste.Config.AuxOutFlags.GearChangeOutMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha)
                preBitArray.Set(52, true);
            else
                preBitArray.Set(52, false);

            preBitArray.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);

            preBitArray.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);

            preBitArray.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);

            preBitArray.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);

            preBitArray.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);

            preBitArray.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);

            if(Ajuste.Config.AuxOutFlags.ShiftAlertMode == AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha)
                preBitArray.Set(59, true);
            else
                preBitArray.Set(59, false);

            preBitArray.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);

            preBitArray.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);

            preBitArray.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);

            // True for Subida and false for any other pulse mode; this fills the last of the 64
            // positions.
            if(Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == AuxOutFlagsType.GearDetectionPulseModeEnum.Subida)
                preBitArray.Set(63, true);
            else
                preBitArray.Set(63, false);

            // Packs the 64 positions into bytes through the shared BitMisc helper.
            byte[] auxOutFlags = BitMisc.FromReverseBitArray(preBitArray);
            buffer.Add(auxOutFlags);

            return buffer;
        }

        /// <summary>
        /// Retorna a representação em bytes dos dados da classe Config.FlagsType.AlertasFlags
        /// para gerar o arquivo do firmware.
        /// </summary>
        /// <returns>Arquivo byte a byte</returns>
        private ByteArray AlertasFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The two flag sub-blocks come first, enabled flags and then actions, ahead of the
            // numeric thresholds. Changing the order of these calls shifts every later field in
            // the block.
            buffer.Add(AlertEnabledFlags_GetBuffer());
            buffer.Add(AlertActionsFlags_GetBuffer());

            // Each value from here on is written as a signed 16-bit integer. Convert.ToInt16
            // rounds fractional input to the nearest integer, sending halves to the even
            // neighbour, and throws OverflowException outside -32768 to 32767.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 scales to tenths, so 85.5 becomes 855.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
            // Dividing by 0.001 scales to thousandths, so a pressure of 2.5 becomes 2500. Because
            // 0.001 has no exact binary form, the quotient may land slightly off the integer, and
            // rounding rather than truncation still yields 2500.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
            // Same thousandths scaling, so the largest pressure that fits is 32.767; anything
            // higher throws.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // Temperature in tenths: 105.0 becomes 1050.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // This value is multiplied by 0.001 rather than divided, so it is scaled down: 150000
            // becomes 150.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.TurboOverspeed * 0.001));

            return buffer;
        }

        #endregion
    }
}
