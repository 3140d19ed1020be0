/*
 * Decodes sections of a binary configuration image into the fields of Ajuste.Config; every method
 * writes its results there and none returns a value. Flag sections are turned into a BitArray by
 * BitMisc.ToReverseBitArray, checked for size, and then read at fixed bit positions. Single bits
 * become bools or 0/1 enum casts. Two- and three-bit groups are packed into a byte and passed to
 * Extensions.TryParseEnum together with the property's current value. Table sections are read as
 * runs of ushorts through one shared ref index, scaled, and added to tables that are cleared
 * first. Each method writes a different part of Ajuste.Config, so the shown methods do not depend
 * on being called in any order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Conversor de byte[ ] para valores de configuração do arquivo BIN para o formato de uso do Software
    /// Esta classe processa o formato FTAdjust com Version_MSB = 1 e Version_LSB = 53 (0x0135)
    /// Se novas versões do firmware trouxerem modificações na estrutura do binário, deve ser criada uma nova classe de processamento.
    /// </summary>
    public partial class Converter_153 : IConverter
    {

        /// <summary>
        /// Reads the 64-bit engine flag block. Multi-bit fields are rebuilt by listing their bits
        /// from the highest index down to the lowest, because BitArray.CopyTo puts element 0 into
        /// the least significant bit of the target byte. As a result, a higher index in bBitsConfig
        /// is a less significant bit of the field, and the lowest index in each group is its most
        /// significant bit.
        /// </summary>
        private void EngineFlags_SetData(ByteArray buffer)
        {
            //Flags[0]
            //Valores esperados: 00000000 00000000 00000000 00000000
            BitArray bBitsConfig = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The size check comes before any assignment, so a short buffer throws before
            // EngineFlags is partly updated. The highest index read below is 62, so bit 63 is
            // never used.
            if (bBitsConfig.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Single-bit enum fields are cast directly from 0 or 1, so they need no TryParseEnum
            // step.
            Ajuste.Config.EngineFlags.EngineType = (EngineFlagsType.EngineTypeEnum)(bBitsConfig[0] ? 1 : 0);
            Ajuste.Config.EngineFlags.MainMap = (EngineFlagsType.MainMapEnum)(bBitsConfig[1] ? 1 : 0);
            Ajuste.Config.EngineFlags.TpsIdleMap = (EngineFlagsType.TpsIdleMapEnum)(bBitsConfig[2] ? 1 : 0);
            Ajuste.Config.EngineFlags.FastMap = (EngineFlagsType.FastMapEnum)(bBitsConfig[3] ? 1 : 0);
            byte[] _valor = new byte[1];
            // The two-bit wheel sensor value is bit4 * 2 + bit5. For example, bit 4 set and bit 5
            // clear gives 2, and both bits set gives 3.
            BitArray WheelSensor = new BitArray(new bool[]
            {
                bBitsConfig.Get(5),
                bBitsConfig.Get(4)
            });
            WheelSensor.CopyTo(_valor, 0);
            // Every grouped field is handled this way: the decoded number goes to TryParseEnum
            // together with the property's current value as the second argument.
            Ajuste.Config.EngineFlags.WheelSensor = Extensions.TryParseEnum<EngineFlagsType.WheelSensorHallEnum>(_valor[0], Ajuste.Config.EngineFlags.WheelSensor);

            Ajuste.Config.EngineFlags.WheelSensorEdge = (EngineFlagsType.WheelSensorEdgeEnum)(bBitsConfig[6] ? 1 : 0);
            _valor = new byte[1];
            // The cam sensor field is three bits: value = bit7 * 4 + bit8 * 2 + bit9. For example,
            // bits 7 and 9 set with bit 8 clear gives 4 + 0 + 1 = 5.
            BitArray CamSensor = new BitArray(new bool[]
            {
                bBitsConfig.Get(9),
                bBitsConfig.Get(8),
                bBitsConfig.Get(7)
            });
            CamSensor.CopyTo(_valor, 0);
            Ajuste.Config.EngineFlags.CamSensor = Extensions.TryParseEnum<EngineFlagsType.CamSensorEnum>(_valor[0], Ajuste.Config.EngineFlags.CamSensor);

            Ajuste.Config.EngineFlags.CamSensorEdge = (EngineFlagsType.CamSensorEdgeEnum)(bBitsConfig[10] ? 1 : 0);
            Ajuste.Config.EngineFlags.Ignition_Enabled = bBitsConfig[11];
            Ajuste.Config.EngineFlags.WastedSpark = (EngineFlagsType.WastedSparkEnum)(bBitsConfig[12] ? 1 : 0);
            Ajuste.Config.EngineFlags.Coil = (EngineFlagsType.CoilEnum)(bBitsConfig[13] ? 1 : 0);
            Ajuste.Config.EngineFlags.Distributor = bBitsConfig[14];
            _valor = new byte[1];
            // The ignition output edge is built from bits 15 to 17, with bit 15 as the most
            // significant. So only bit 16 set gives 2.
            BitArray IgnOutputEdge = new BitArray(new bool[]
            {
                bBitsConfig.Get(17),
                bBitsConfig.Get(16),
                bBitsConfig.Get(15)
            });
            IgnOutputEdge.CopyTo(_valor, 0);
            Ajuste.Config.EngineFlags.IgnOutputEdge = Extensions.TryParseEnum<EngineFlagsType.IgnOutputEdgeEnum>(_valor[0], Ajuste.Config.EngineFlags.IgnOutputEdge);

            Ajuste.Config.EngineFlags.RpmLoad_Enabled = bBitsConfig[18];
            // Bit 19 is not read. The bank A enable flag is at bit 20, and its mode follows in
            // bits 21 to 23.
            Ajuste.Config.EngineFlags.BankA_Enabled = bBitsConfig[20];
            _valor = new byte[1];
            // Bank A and bank B modes use the same BankModeEnum and are decoded the same way, from
            // bits 21–23 and 25–27. For each, the lowest index carries weight 4.
            BitArray BankA_Mode = new BitArray(new bool[]
            {
                bBitsConfig.Get(23),
                bBitsConfig.Get(22),
                bBitsConfig.Get(21)
            });
            BankA_Mode.CopyTo(_valor, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = Extensions.TryParseEnum<EngineFlagsType.BankModeEnum>(_valor[0], Ajuste.Config.EngineFlags.BankA_Mode);

            Ajuste.Config.EngineFlags.BankB_Enabled = bBitsConfig[24];
            _valor = new byte[1];
            BitArray BankB_Mode = new BitArray(new bool[]
            {
                bBitsConfig.Get(27),
                bBitsConfig.Get(26),
                bBitsConfig.Get(25)
            });
            BankB_Mode.CopyTo(_valor, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = Extensions.TryParseEnum<EngineFlagsType.BankModeEnum>(_valor[0], Ajuste.Config.EngineFlags.BankB_Mode);

            _valor = new byte[1];
            // AngleMode is taken from bits 28 and 29 (value = bit28 * 2 + bit29). Bits 30 and 31
            // are not read, and the next flags start at bit 32.
            BitArray AngleMode = new BitArray(new bool[]
            {
                bBitsConfig.Get(29),
                bBitsConfig.Get(28)
            });
            AngleMode.CopyTo(_valor, 0);
            Ajuste.Config.EngineFlags.AngleMode = Extensions.TryParseEnum<EngineFlagsType.AngleModeEnum>(_valor[0], Ajuste.Config.EngineFlags.AngleMode);

            // From here on the code uses Get(n) instead of the indexer. Both read the same bit, so
            // the positions continue on from the first 32-bit word.
            Ajuste.Config.EngineFlags.StartUpA = bBitsConfig.Get(32);
            Ajuste.Config.EngineFlags.StartUpB = bBitsConfig.Get(33);
            Ajuste.Config.EngineFlags.FirstPulseA = bBitsConfig.Get(34);
            Ajuste.Config.EngineFlags.FirstPulseB = bBitsConfig.Get(35);
            _valor = new byte[1];
            // The wheel/cam condition mode is bit36 * 2 + bit37. For example, bit 37 alone gives
            // 1.
            BitArray WheelCamSensorCondMode = new BitArray(new bool[]
            {
                bBitsConfig.Get(37),
                bBitsConfig.Get(36)
            });
            WheelCamSensorCondMode.CopyTo(_valor, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = Extensions.TryParseEnum<EngineFlagsType.WheelCamSensorCondModeEnum>(_valor[0], Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bBitsConfig.Get(38);
            _valor = new byte[1];
            // WheelType spans bits 39 to 41 with bit 39 as the high bit. Bits 39, 40 and 41 equal
            // to 0, 1, 1 give 3.
            BitArray WheelType = new BitArray(new bool[]
            {
                bBitsConfig.Get(41),
                bBitsConfig.Get(40),
                bBitsConfig.Get(39)
            });
            WheelType.CopyTo(_valor, 0);
            Ajuste.Config.EngineFlags.WheelType = Extensions.TryParseEnum<EngineFlagsType.WheelTypeEnum>(_valor[0], Ajuste.Config.EngineFlags.WheelType);

            Ajuste.Config.EngineFlags.HardCut_Enabled = bBitsConfig.Get(42);
            _valor = new byte[1];
            // HardCutMode is bit43 * 2 + bit44, and it sits right after its enable flag at bit 42.
            BitArray HardCutMode = new BitArray(new bool[]
            {
                bBitsConfig.Get(44),
                bBitsConfig.Get(43)
            });
            HardCutMode.CopyTo(_valor, 0);
            Ajuste.Config.EngineFlags.HardCutMode = Extensions.TryParseEnum<EngineFlagsType.HardCutModeEnum>(_valor[0], Ajuste.Config.EngineFlags.HardCutMode);

            Ajuste.Config.EngineFlags.CutOff_Enabled = bBitsConfig.Get(45);
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bBitsConfig.Get(46);
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bBitsConfig.Get(47);
            Ajuste.Config.EngineFlags.MSDCut_Enabled = bBitsConfig.Get(48);
            _valor = new byte[1];
            // MSDCutType is bit49 * 2 + bit50 and follows the MSD cut enable flag at bit 48.
            BitArray MSDCutType = new BitArray(new bool[]
            {
                bBitsConfig.Get(50),
                bBitsConfig.Get(49)
            });
            MSDCutType.CopyTo(_valor, 0);
            Ajuste.Config.EngineFlags.MSDCutType = Extensions.TryParseEnum<EngineFlagsType.MSDCutTypeEnum>(_valor[0], Ajuste.Config.EngineFlags.MSDCutType);

            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bBitsConfig.Get(51);
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bBitsConfig.Get(52);
            Ajuste.Config.EngineFlags.OutputPins_EN = bBitsConfig.Get(53);
            _valor = new byte[1];
            // DwellMode is bit54 * 2 + bit55. For example, both bits set gives 3.
            BitArray DwellMode = new BitArray(new bool[]
            {
                bBitsConfig.Get(55),
                bBitsConfig.Get(54)
            });
            DwellMode.CopyTo(_valor, 0);
            Ajuste.Config.EngineFlags.DwellMode = Extensions.TryParseEnum<EngineFlagsType.DwellModeEnum>(_valor[0], Ajuste.Config.EngineFlags.DwellMode);

            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = bBitsConfig.Get(56);
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = bBitsConfig.Get(57);
            Ajuste.Config.EngineFlags.VeldeNixBus = bBitsConfig.Get(58);
            Ajuste.Config.EngineFlags.VeldeNix_EN = bBitsConfig.Get(59);
            _valor = new byte[1];
            // HardCut_ValueMode is bit60 * 2 + bit61. After it, only bit 62 remains to be read.
            BitArray HardCut_ValueMode = new BitArray(new bool[]
            {
                bBitsConfig.Get(61),
                bBitsConfig.Get(60)
            });
            HardCut_ValueMode.CopyTo(_valor, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = Extensions.TryParseEnum<EngineFlagsType.HardCutValueModeEnum>(_valor[0], Ajuste.Config.EngineFlags.HardCut_ValueMode);

            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = bBitsConfig.Get(62);
        }

        /// <summary>
        /// Fills the injection angle table with INJANGLETABLECAPACITY items. Each item is made of
        /// three consecutive ToUShort reads through the shared _buffIndex, in the order output,
        /// bank, angle. Because all reads share that one index, the order of the reads below must
        /// match the record layout in the binary.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            //CamAngleTable[4]
            //Valores esperados: 0x00000000, 0x00000000, 0x00000000, 0x00000000, 0x00000000, 0x00000000, 0x00000000, 0x00000000
            //                   0x00000000, 0x00000000, 0x00000000, 0x00000000, 0x00000000, 0x00000000, 0x00000000, 0x00000000
            int _buffIndex = 0;
            // Clearing first means every call rebuilds the table, keyed 0 up to capacity minus
            // one, from this buffer only. Nothing left from an earlier load remains.
            Ajuste.Config.InjAngleTable.Table.Clear();
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                InjectionAngleItem _item = new InjectionAngleItem();
                // Saida and Bancada are cast from the raw ushort with no range check, so an
                // unknown number is stored as an unnamed enum value.
                _item.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref _buffIndex);
                _item.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref _buffIndex);
                // The angle is stored in tenths of a unit. A raw value of 455 becomes 45.5, and 0
                // stays 0.0.
                _item.Angulo = Convert.ToDouble(buffer.ToUShort(ref _buffIndex)) / 10.0;
                Ajuste.Config.InjAngleTable.Table.Add(i, _item);
            }
        }

        /// <summary>
        /// Follows the same pattern as the injection angle table, but each item has two ushorts,
        /// output then angle, read through one shared index for IGNANGLETABLECAPACITY items.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            //IgnAngleTable[4]
            //Valores esperados: 0x00000000, 0x00000000, 0x00000000, 0x00000000, 0x00000000, 0x00000000, 0x00000000, 0x00000000
            //                   0x00000000, 0x00000000, 0x00000000, 0x00000000, 0x00000000, 0x00000000, 0x00000000, 0x00000000
            int _buffIndex = 0;
            // Clearing before the loop keeps the keys 0 to capacity minus one unique across
            // repeated loads.
            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                IgnitionAngleItem _item = new IgnitionAngleItem();
                _item.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref _buffIndex);
                // The ignition angle is also in tenths. For example, raw 100 becomes 10.0 and raw
                // 5 becomes 0.5.
                _item.Angulo = Convert.ToDouble(buffer.ToUShort(ref _buffIndex)) / 10.0;
                Ajuste.Config.IgnAngleTable.Table.Add(i, _item);
            }
        }

        /// <summary>
        /// Each wheel gap record is three ushorts, read in order: gap tooth count, teeth to the
        /// next gap, and threshold. There are WHEELGAPSETUPTABLECAPACITY records, read one after
        /// another through one index.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            //WheelGap[8]
            //Valores esperados: 0x00000000, 0x00000000, 0x00000000, 0x00000000, 0x00000000, 0x00000000, 0x00000000, 0x00000000
            int _buffIndex = 0;
            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                WheelGapSetupItem _item = new WheelGapSetupItem();
                // GapTeeth and TeethNextGap are stored as raw counts with no scaling.
                _item.GapTeeth = buffer.ToUShort(ref _buffIndex);
                _item.TeethNextGap = buffer.ToUShort(ref _buffIndex);
                // The threshold is in thousandths. Raw 750 becomes 0.75, and raw 1500 becomes 1.5.
                _item.Threshold = Convert.ToDouble(buffer.ToUShort(ref _buffIndex)) / 1000.0;
                Ajuste.Config.WheelGapTable.Table.Add(i, _item);
            }
        }

        /// <summary>
        /// Reads the 16-bit edition mode block. Bits 0 to 13 are used and bits 14 and 15 are not
        /// read. Every field is a 0/1 cast: bits 7 and 8 go to PinModeEnum, and all the others go
        /// to EditionModeEnum.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            //Flags[0]
            //byte de maior peso ---> 00 . 01 . 02 . 03 . 04 . 05 . 06 . 07
            //byte de menor peso ---> 08 . 09 . 10 . 11 . 12 . 13 . 14 . 15
            //Valores esperados: 00100110 00100000
            BitArray bBitsConfig = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check is done before any flag is written, so a short buffer leaves
            // EditionModeFlags unchanged.
            if (bBitsConfig.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //bBitsConfig.Get(0) = Edição da tabela de injeção por mapa
            Ajuste.Config.EditionModeFlags.InjTableMode = (EditionModeFlagsType.EditionModeEnum)(bBitsConfig[0] ? 1 : 0);

            //bBitsConfig.Get(1) = Edição da tabela de avanço por mapa
            Ajuste.Config.EditionModeFlags.IgnTableMode = (EditionModeFlagsType.EditionModeEnum)(bBitsConfig[1] ? 1 : 0);

            //bBitsConfig.Get(2) = Injeção rapida
            Ajuste.Config.EditionModeFlags.InjFastInject = (EditionModeFlagsType.EditionModeEnum)(bBitsConfig[2] ? 1 : 0);

            //bBitsConfig.Get(3) = Edição da tabela de correção de ângulo de injeção por cilindro
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(bBitsConfig[3] ? 1 : 0);

            //bBitsConfig.Get(4) = Edição da tabela de ângulo de ignição
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = (EditionModeFlagsType.EditionModeEnum)(bBitsConfig[4] ? 1 : 0);

            //bBitsConfig.Get(5) = Edição por tipo de roda
            Ajuste.Config.EditionModeFlags.WheelTypeMode = (EditionModeFlagsType.EditionModeEnum)(bBitsConfig[5] ? 1 : 0);

            //bBitsConfig.Get(6) = Edição por tipo de datalogger
            Ajuste.Config.EditionModeFlags.DataloggerMode = (EditionModeFlagsType.EditionModeEnum)(bBitsConfig[6] ? 1 : 0);

            //bBitsConfig.Get(7) = Edição saidas de injeção por bancada no cilindro
            Ajuste.Config.EditionModeFlags.InjPinMode = (EditionModeFlagsType.PinModeEnum)(bBitsConfig[7] ? 1 : 0);

            //bBitsConfig.Get(8) = Edição saidas ignição por bancada no cilindro
            Ajuste.Config.EditionModeFlags.IgnPinMode = (EditionModeFlagsType.PinModeEnum)(bBitsConfig[8] ? 1 : 0);

            //bBitsConfig.Get(9) = Edição idle
            Ajuste.Config.EditionModeFlags.IdleEditionMode = (EditionModeFlagsType.EditionModeEnum)(bBitsConfig[9] ? 1 : 0);

            //bBitsConfig.Get(10) = Edição closed loop
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = (EditionModeFlagsType.EditionModeEnum)(bBitsConfig[10] ? 1 : 0);

            //bBitsConfig.Get(11) = Modo de edição do parametro "RpmSettings"
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = (EditionModeFlagsType.EditionModeEnum)(bBitsConfig[11] ? 1 : 0);

            //bBitsConfig.Get(12) = Edição da configuração de Westgate Control
            Ajuste.Config.EditionModeFlags.WestgateControlMode = (EditionModeFlagsType.EditionModeEnum)(bBitsConfig[12] ? 1 : 0);

            //bBitsConfig.Get(13) = Edição da configuração de Traction Control
            Ajuste.Config.EditionModeFlags.TractionControlMode = (EditionModeFlagsType.EditionModeEnum)(bBitsConfig[13] ? 1 : 0);
        }

        /// <summary>
        /// Reads the 16-bit launch control block. All sixteen positions are used: bits 0–12 are
        /// single flags, bits 13–14 form one field, and bit 15 is the lock-time flag.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            //LaunchControlFlags[0]
            //Valores esperados: 00000000 00000000
            BitArray bBitsConfig = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check runs before any assignment, so LaunchControlFlags is either fully
            // rewritten or left untouched.
            if (bBitsConfig.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = bBitsConfig[0];
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = bBitsConfig[1];
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = bBitsConfig[2];
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = bBitsConfig[3];
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = bBitsConfig[4];
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = bBitsConfig[5];
            // The 0/1 casts on bits 6, 9 and 12 share LaunchAdvancedModeEnum for two-step,
            // three-step and burnout.
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bBitsConfig[6] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = (LaunchControlFlagsType.TwoSensorRefEnum)(bBitsConfig[7] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = (LaunchControlFlagsType.LaunchSpeedReferenceModeEnum)(bBitsConfig[8] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bBitsConfig[9] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = (LaunchControlFlagsType.ThreeInputModeEnum)(bBitsConfig[10] ? 1 : 0);
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = bBitsConfig[11];
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = (LaunchControlFlagsType.LaunchAdvancedModeEnum)(bBitsConfig[12] ? 1 : 0);
            byte[] _valor = new byte[1];
            // TwoStepInputMode is bit13 * 2 + bit14. Both bits clear gives 0, and bit 13 alone
            // gives 2.
            BitArray TwoStepInputMode = new BitArray(new bool[]
            {
                bBitsConfig.Get(14),
                bBitsConfig.Get(13)
            });
            TwoStepInputMode.CopyTo(_valor, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = Extensions.TryParseEnum<LaunchControlFlagsType.TwoInputModeEnum>(_valor[0], Ajuste.Config.LaunchControlFlags.TwoStepInputMode);
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = bBitsConfig[15];
        }

        /// <summary>
        /// Reads the throttle/ETC block. At least 32 bits are required, but only indices 0 to 19
        /// are read. Grouped fields use the same highest-index-first order, so the lowest index is
        /// the most significant bit.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            //ThrottleEtcFlags
            //Byte de maior peso: 00___01___02___03___inutilizado_...___07
            //Byte de menor peso: 08___09___10___11___12___13___14___15___16___17___18___19___//___20___21___22___23___24___25___26___27___28___29___30___31
            //Valores esperados:  ___1 ___00 ___000 ___0 ___00 ___00 ___0 ___0 ___0 ___0 ___0 ___ 000 ___0 ___0 ___00 ___00 ___00
            BitArray bBitsConfig = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bBitsConfig.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] _valor = new byte[1];
            // TpsType is bit0 * 2 + bit1. For example, bit 0 set and bit 1 clear gives 2.
            BitArray TpsType = new BitArray(new bool[]
            {
                bBitsConfig.Get(1),
                bBitsConfig.Get(0)
            });
            TpsType.CopyTo(_valor, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = Extensions.TryParseEnum<ThrottleEtcFlagsType.TpsTypeEnum>(_valor[0], Ajuste.Config.ThrottleEtcFlags.TpsType);

            _valor = new byte[1];
            // ThrottleSpeed is bit2 * 4 + bit3 * 2 + bit4. Only bit 2 set gives 4, and all three
            // set gives 7.
            BitArray ThrottleSpeed = new BitArray(new bool[]
            {
                bBitsConfig.Get(4),
                bBitsConfig.Get(3),
                bBitsConfig.Get(2)
            });
            ThrottleSpeed.CopyTo(_valor, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleSpeedEnum>(_valor[0], Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            _valor = new byte[1];
            // PedalMode is bit5 * 2 + bit6, and it comes just before the pedal calibration flag at
            // bit 7.
            BitArray PedalMode = new BitArray(new bool[]
            {
                bBitsConfig.Get(6),
                bBitsConfig.Get(5)
            });
            PedalMode.CopyTo(_valor, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = Extensions.TryParseEnum<ThrottleEtcFlagsType.PedalModeEnum>(_valor[0], Ajuste.Config.ThrottleEtcFlags.PedalMode);

            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bBitsConfig.Get(7);
            _valor = new byte[1];
            BitArray PedalType = new BitArray(new bool[]
            {
                bBitsConfig.Get(9),
                bBitsConfig.Get(8)
            });
            PedalType.CopyTo(_valor, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = Extensions.TryParseEnum<ThrottleEtcFlagsType.PedalTypeEnum>(_valor[0], Ajuste.Config.ThrottleEtcFlags.PedalType);

            _valor = new byte[1];
            // Throttle 1 type is taken from bits 10–12, and throttle 2 type from bits 17–19
            // further down. Both use ThrottleTypeEnum with the same weighting of 4, 2, 1.
            BitArray Throttle_1_Type = new BitArray(new bool[]
            {
                bBitsConfig.Get(12),
                bBitsConfig.Get(11),
                bBitsConfig.Get(10)
            });
            Throttle_1_Type.CopyTo(_valor, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(_valor[0], Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            // Bits 13 to 16 are plain bools that sit between the two throttle type groups.
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bBitsConfig.Get(13);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bBitsConfig.Get(14);
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bBitsConfig.Get(15);
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bBitsConfig.Get(16);
            _valor = new byte[1];
            BitArray Throttle_2_Type = new BitArray(new bool[]
            {
                bBitsConfig.Get(19),
                bBitsConfig.Get(18),
                bBitsConfig.Get(17)
            });
            Throttle_2_Type.CopyTo(_valor, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = Extensions.TryParseEnum<ThrottleEtcFlagsType.ThrottleTypeEnum>(_valor[0], Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);

        }

        /// <summary>
        /// Reads the 16-bit idle flag block. Bits 0 to 12 are used and bits 13 to 15 are not read.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            //Flags[0]
            //byte de maior peso ---> 00 . 01 . 02 . 03 . 04 . 05 . 06 . 07
            //byte de menor peso ---> 08 . 09 . 10 . 11 . 12 . 13 . 14 . 15
            //Valores esperados: 00100110 00100000
            BitArray bBitsConfig = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check runs before any assignment, so a short buffer does not leave IdleFlags
            // partly updated.
            if (bBitsConfig.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //bBitsConfig.Get(0) = Idle habilitado
            Ajuste.Config.IdleFlags.IdleEnabled = bBitsConfig[0];

            //bBitsConfig.Get(1) = Tipo de atuador no idle da injeção
            byte[] _valor = new byte[1];
            // The actuator type uses bits 1 to 3, not only bit 1: value = bit1 * 4 + bit2 * 2 +
            // bit3. For example, bits 1, 2 and 3 equal to 0, 1, 1 give 3.
            BitArray ActuatorType = new BitArray(new bool[]
            {
                bBitsConfig.Get(3),
                bBitsConfig.Get(2),
                bBitsConfig.Get(1)
            });
            ActuatorType.CopyTo(_valor, 0);
            Ajuste.Config.IdleFlags.ActuatorType = Extensions.TryParseEnum<IdleFlagsType.ActuatorTypeEnum>(_valor[0], Ajuste.Config.IdleFlags.ActuatorType);

            //bBitsConfig.Get(4) = Controle automatico do idle da injeção
            Ajuste.Config.IdleFlags.ActuatorAutomatic = bBitsConfig[4];

            //bBitsConfig.Get(5) = Tipo de vavula step motor no idle da injeção
            _valor = new byte[1];
            // The step motor type uses bits 5 to 7: value = bit5 * 4 + bit6 * 2 + bit7. For
            // example, only bit 6 set gives 2.
            BitArray StepMotorType = new BitArray(new bool[]
            {
                bBitsConfig.Get(7),
                bBitsConfig.Get(6),
                bBitsConfig.Get(5)
            });
            StepMotorType.CopyTo(_valor, 0);
            Ajuste.Config.IdleFlags.StepMotorType = Extensions.TryParseEnum<IdleFlagsType.StepMotorTypeEnum>(_valor[0], Ajuste.Config.IdleFlags.StepMotorType);

            // Bits 8 to 12 are copied directly as booleans, one correction or ramp flag each.
            Ajuste.Config.IdleFlags.OpenTps_EN = bBitsConfig[8];
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = bBitsConfig[9];
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = bBitsConfig[10];
            Ajuste.Config.IdleFlags.ACCorrection_EN = bBitsConfig[11];
            Ajuste.Config.IdleFlags.IgnitionExitRamp = bBitsConfig[12];
        }

    }
}
