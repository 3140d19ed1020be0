using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Decodes the packed flag words and angle tables of one tune layout into Ajuste.Config. Every
    /// SetData method writes straight into that object, so Ajuste must be set before any of them
    /// runs.
    /// </summary>
    public partial class Converter_181 : IConverter
    {

        #region Atributos

        #endregion


        #region Metodos


        private void EngineFlags_SetData(ByteArray buffer)
        {
            // The buffer is expanded with ToReverseBitArray, and the indexes below are taken from
            // the order it produces. The comments count bits from 1, so the comment for "Bit n"
            // always matches index n - 1.
            BitArray bitArray = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());

            // Index 63 is read below, so any buffer that expands to fewer than 64 bits is rejected
            // before any field is written. A buffer with more bits is accepted, and the bits past
            // 63 are ignored.
            if (bitArray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            //Bit 1 - Tipo do motor / 0 - Motor de 1 cilindro, 1 - Motor de 2 cilindros
            Ajuste.Config.EngineFlags.EngineType = bitArray[0] ? FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.EngineTypeEnum.Rotativo : FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.EngineTypeEnum.Pistao;

            //Bit 2 - Mapa principal / 0 - MAP, 1 - MAF
            Ajuste.Config.EngineFlags.MainMap = bitArray[1] ? FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.MainMapEnum.MAP : FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.MainMapEnum.TPS;

            //Bit 3 - Atuação do mapa de marcha lenta combinada a TPS / 0 - Mapa de marcha lenta não responde a TPS, 1 - Mapa de marcha lenta se comporta como am mapa de TPS durante a aceleração
            Ajuste.Config.EngineFlags.TpsIdleMap = bitArray[2] ? FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.TpsIdleMapEnum.Disabled : FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.TpsIdleMapEnum.Enabled;

            //Bit 4 - Mapa rápido / 0 - Disabilitado, 1 - Habilitado
            Ajuste.Config.EngineFlags.FastMap = bitArray[3] ? FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.FastMapEnum.MAP : FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.FastMapEnum.TPS;

            //Bit 5 e Bit 6 - Sensor da roda fônica / 00 - Sensor Hall, 01 - Sensor Indutivo (60-2), 10 - Sensor Indutivo (36-1), 11 - Sensor Indutivo (1 dente por cilindro)
            Byte[] bValue = new byte[1];
            // The two bits are listed high-order first so that, after BitArray stores element 0 as
            // the least significant bit, bit 6 becomes the value's high bit: bits 5,6 = 1,0 give
            // bool[] {false, true}, which CopyTo packs into byte 2.
            BitArray bitValue = new BitArray(new bool[] { bitArray[5], bitArray[4] });
            // CopyTo into a byte array packs the bools starting at the low bit of bValue[0], and
            // any unused high bits stay zero, so two flags give 0 to 3 and three flags give 0 to
            // 7.
            bitValue.CopyTo(bValue, 0);
            // TryParseEnum receives the current WheelSensor value as a fallback, so a packed
            // number that the enum lacks leaves the old setting in place rather than failing the
            // load.
            Ajuste.Config.EngineFlags.WheelSensor = ((int)bValue[0]).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WheelSensorHallEnum>(Ajuste.Config.EngineFlags.WheelSensor);

            //Bit 7 - Borda do sinal da roda fônica - 0 - Pull down, 1 - Pull up
            Ajuste.Config.EngineFlags.WheelSensorEdge = bitArray[6] ? FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum.Descida : FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum.Subida;

            //Bits 8, 9 e 10 - Sensor de fase (Gerador Hall - Originalmente utilizado pelo sensor de roda fônica) / 000 - Disabilitado, 001 - Roda fonica 60-2, 010 - Roda fônica 36-1, 011 - Roda fonica 1 dente por cilindro, 100 - Sensor indutivo GM 24X
            Byte[] bValue1 = new byte[1];
            // Three bits are reversed in the same way, with bit 8 as the most significant: bits
            // 8,9,10 = 1,0,0 give {false, false, true}, which packs into 4.
            BitArray bitValue1 = new BitArray(new bool[] { bitArray[9], bitArray[8], bitArray[7] });
            bitValue1.CopyTo(bValue1, 0);
            Ajuste.Config.EngineFlags.CamSensor = ((int)bValue1[0]).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CamSensorEnum>(Ajuste.Config.EngineFlags.CamSensor);

            //Bit 11 - Borda do sinal do sinal de fase
            Ajuste.Config.EngineFlags.CamSensorEdge = bitArray[10] ? FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum.Descida : FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum.Subida;

            //Bit 12 - Ignição habilitada
            Ajuste.Config.EngineFlags.Ignition_Enabled = bitArray[11];

            //Bit 13 - Faísca Perdida no sistema de ignição
            Ajuste.Config.EngineFlags.WastedSpark = bitArray[12] ? FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WastedSparkEnum.Perdida : FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WastedSparkEnum.Normal;

            //Bit 14 - Bobinas (Somente para ignição estática) Origem - Bobinas geminadas. Faísca em duas velas simultaneamentes 0 - Uma bobina por cilindro, 1 - Uma bobina geminada em duas ignições. Mais de um motor pode usar o mesmo hardware das bobinas geminadas
            Ajuste.Config.EngineFlags.Coil = bitArray[13] ? FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CoilEnum.Double : FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CoilEnum.Single;

            //Bit 15 - Distribuidor no sistema de ignição
            Ajuste.Config.EngineFlags.Distributor = bitArray[14];

            //Bits 16, 17 e 18 - Borda de saída dos sinais de ignição / 000 - Pull Up, 001 - Pull Down
            Byte[] bValue2 = new byte[1];
            BitArray bitValue2 = new BitArray(new bool[] { bitArray[17], bitArray[16], bitArray[15] });
            bitValue2.CopyTo(bValue2, 0);
            // Bit 15 is the high bit, so the value ranges from 0 to 7 even though the comment
            // lists only two codes. Any number missing from IgnOutputEdgeEnum leaves the previous
            // value unchanged.
            Ajuste.Config.EngineFlags.IgnOutputEdge = ((int)bValue2[0]).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.IgnOutputEdgeEnum>(Ajuste.Config.EngineFlags.IgnOutputEdge);

            //Bit 19 - Mapa de carga ativo
            Ajuste.Config.EngineFlags.RpmLoad_Enabled = bitArray[18];

            //Bit 21 - Banco Habilitado
            Ajuste.Config.EngineFlags.BankA_Enabled = bitArray[20];

            //Bit 22, 23 e 24 - Modo de atuação do banco
            Byte[] bValue3 = new byte[1];
            // Bit 20 (Bit 21 in the comment) is read alone as the enable flag, and the mode field
            // starts at the next index.
            BitArray bitValue3 = new BitArray(new bool[] { bitArray[23], bitArray[22], bitArray[21] });
            bitValue3.CopyTo(bValue3, 0);
            Ajuste.Config.EngineFlags.BankA_Mode = ((int)bValue3[0]).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.BankModeEnum>(Ajuste.Config.EngineFlags.BankA_Mode);

            //Bit 25 - Banco Habilitado
            Ajuste.Config.EngineFlags.BankB_Enabled = bitArray[24];

            //Bits 26, 27 e 28 - Modo de atuação do banco
            Byte[] bValue4 = new byte[1];
            BitArray bitValue4 = new BitArray(new bool[] { bitArray[27], bitArray[26], bitArray[25] });
            bitValue4.CopyTo(bValue4, 0);
            Ajuste.Config.EngineFlags.BankB_Mode = ((int)bValue4[0]).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.BankModeEnum>(Ajuste.Config.EngineFlags.BankB_Mode);

            //Bits 29 e 30 - Modo de definição o angulo de ignição / 00 - Utiliza o ângulo negativo desde o PMS, 01 - Utiliza o ângulo positivo a partir do PMS, 10 - Utiliza a curva de avanço
            Byte[] bValue5 = new byte[1];
            // Index 30 and index 31 (Bits 31 and 32) are never read. Two bits hold values 0 to 3,
            // and the comment lists codes only up to 2.
            BitArray bitValue5 = new BitArray(new bool[] { bitArray[29], bitArray[28] });
            bitValue5.CopyTo(bValue5, 0);
            Ajuste.Config.EngineFlags.AngleMode = ((int)bValue5[0]).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.AngleModeEnum>(Ajuste.Config.EngineFlags.AngleMode);

            //Bit 33 - Start up A (Reserve)
            Ajuste.Config.EngineFlags.StartUpA = bitArray[32];

            //Bit 34 - Start up B (Reserve)
            Ajuste.Config.EngineFlags.StartUpB = bitArray[33];

            //Bit 35 - First pulse A (Reserve)
            Ajuste.Config.EngineFlags.FirstPulseA = bitArray[34];

            //Bit 36 - First pulse B (Reserve)
            Ajuste.Config.EngineFlags.FirstPulseB = bitArray[35];

            //Bits 37 e 38
            Byte[] bValue6 = new byte[1];
            BitArray bitValue6 = new BitArray(new bool[] { bitArray[37], bitArray[36] });
            bitValue6.CopyTo(bValue6, 0);
            Ajuste.Config.EngineFlags.WheelCamSensorCondMode = ((int)bValue6[0]).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WheelCamSensorCondModeEnum>(Ajuste.Config.EngineFlags.WheelCamSensorCondMode);

            //Bit 39 - Injeção de ciclo alto ativa em mapas de injeção
            Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled = bitArray.Get(38);

            //Bit 40, 41 e 42
            Byte[] bValue7 = new byte[1];
            // This uses Get(i), which has the same meaning as the indexer used above. The order is
            // still reversed, with index 39 as the high bit.
            BitArray bitValue7 = new BitArray(new bool[] { bitArray.Get(41), bitArray.Get(40), bitArray.Get(39) });
            bitValue7.CopyTo(bValue7, 0);
            Ajuste.Config.EngineFlags.WheelType = ((int)bValue7[0]).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WheelTypeEnum>(Ajuste.Config.EngineFlags.WheelType);

            //Bit 43 - Hard Cut habilitado
            Ajuste.Config.EngineFlags.HardCut_Enabled = bitArray.Get(42);

            //Bits 44 e 45 - Configuração do corte por RPM
            Byte[] bValue8 = new byte[1];
            BitArray bitValue8 = new BitArray(new bool[] { bitArray.Get(44), bitArray.Get(43) });
            bitValue8.CopyTo(bValue8, 0);
            Ajuste.Config.EngineFlags.HardCutMode = ((int)bValue8[0]).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.HardCutModeEnum>(Ajuste.Config.EngineFlags.HardCutMode);

            //Bit 46 - Controle por CutOff / 0 - Desabilitada, 1 - Habilitada
            Ajuste.Config.EngineFlags.CutOff_Enabled = bitArray.Get(45);

            //Bit 47 - Retardo máximo habilitado
            Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled = bitArray.Get(46);

            //Bit 48 - Retardo mínimo habilitado
            Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled = bitArray.Get(47);

            //Bit 49 - Corte de MSD habilitado
            Ajuste.Config.EngineFlags.MSDCut_Enabled = bitArray.Get(48);

            //Bit 50 e 51 - Tipo de corte MSD
            Byte[] bValue9 = new byte[1];
            BitArray bitValue9 = new BitArray(new bool[] { bitArray.Get(50), bitArray.Get(49) });
            bitValue9.CopyTo(bValue9, 0);
            Ajuste.Config.EngineFlags.MSDCutType = ((int)bValue9[0]).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.MSDCutTypeEnum>(Ajuste.Config.EngineFlags.MSDCutType);

            //Bit 52 - Penalidade de injeção em banco A habilitada
            Ajuste.Config.EngineFlags.BankACylinderTrim_EN = bitArray.Get(51);

            //Bit 53 - Penalidade de injeção em banco B habilitado
            Ajuste.Config.EngineFlags.BankBCylinderTrim_EN = bitArray.Get(52);

            //Bit 54 - Saídas de injeção e Ignição habilitadas
            Ajuste.Config.EngineFlags.OutputPins_EN = bitArray.Get(53);

            //Bit 55 e 56 - Configuração das saídas de ignição
            Byte[] bValue10 = new byte[1];
            BitArray bitValue10 = new BitArray(new bool[] { bitArray.Get(55), bitArray.Get(54) });
            bitValue10.CopyTo(bValue10, 0);
            Ajuste.Config.EngineFlags.DwellMode = ((int)bValue10[0]).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.DwellModeEnum>(Ajuste.Config.EngineFlags.DwellMode);

            //Bit 57 - Penalidade de injeção com Carga A
            Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN = bitArray.Get(56);

            //Bit 58 - Penalidade de Injeção com carga B
            Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN = bitArray.Get(57);

            //Bit 59 - VeldeNix Bus
            Ajuste.Config.EngineFlags.VeldeNixBus = bitArray.Get(58);

            //Bit 60 - Saída
            Ajuste.Config.EngineFlags.VeldeNix_EN = bitArray.Get(59);

            //Bit 61 e 62 - Modo de aplicação dos ajustes dos corte por RPM
            Byte[] bValue11 = new byte[1];
            BitArray bitValue11 = new BitArray(new bool[] { bitArray.Get(61), bitArray.Get(60) });
            bitValue11.CopyTo(bValue11, 0);
            Ajuste.Config.EngineFlags.HardCut_ValueMode = ((int)bValue11[0]).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.HardCutValueModeEnum>(Ajuste.Config.EngineFlags.HardCut_ValueMode);

            //Bit 63 - Sincronismo com o sinal de fase na leitura do sinal de rotação
            Ajuste.Config.EngineFlags.CamSensor_SyncOnly = bitArray.Get(62);

            //Bit 64
            Ajuste.Config.EngineFlags.CamSensor_DecoderMode = bitArray.Get(63) ? FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CamSensorDecoderModeEnum.Multiplos : FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CamSensorDecoderModeEnum.Unico;

        }

        /// <summary>
        /// This is the second engine flag word. Only indexes 0 to 6 are decoded, but 16 bits are
        /// still required.
        /// </summary>
        private void EngineFlags2_SetData(ByteArray buffer)
        {
            // The same bit order as EngineFlags_SetData applies here.
            BitArray bitArray = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            //Bit 1
            Ajuste.Config.EngineFlags2.BankAFastInj_EN = bitArray.Get(0);

            //Bit 2
            Ajuste.Config.EngineFlags2.BankBFastInj_EN = bitArray.Get(1);

            //Bit 3
            Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM = bitArray.Get(2);

            //Bit 4 e 5
            Byte[] bValue12 = new byte[1];
            BitArray bitValue12 = new BitArray(new bool[] { bitArray.Get(4), bitArray.Get(3) });
            bitValue12.CopyTo(bValue12, 0);
            Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode = ((int)bValue12[0]).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlags2Type.HardCut_CustomIgnModeEnum>(Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode);

            //Bit 6 e 7
            Byte[] bValue13 = new byte[1];
            BitArray bitValue13 = new BitArray(new bool[] { bitArray.Get(6), bitArray.Get(5) });
            bitValue13.CopyTo(bValue13, 0);
            Ajuste.Config.EngineFlags2.HardCut_RPMOption = ((int)bValue13[0]).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlags2Type.HardCut_RPMOptionEnum>(Ajuste.Config.EngineFlags2.HardCut_RPMOption);
        }

        /// <summary>
        /// The table is rebuilt from empty, with keys 0 to INJANGLETABLECAPACITY - 1. Each entry
        /// takes three consecutive ushorts, read in order Saida, Bancada, angle. This means the
        /// buffer must hold at least capacity × 3 values, or ToUShort will run past the end while
        /// Table is only partly filled.
        /// </summary>
        private void InjAngleTable_SetData(ByteArray buffer)
        {
            int iIndex = 0;

            // Without the Clear, the Add calls below would hit keys that are already present on a
            // second load.
            Ajuste.Config.InjAngleTable.Table.Clear();
            // iIndex is passed by ref so that each ToUShort call advances past the value it reads.
            // Reordering the three reads would shift every field that follows.
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY; i++)
            {
                InjectionAngleItem injectionAngleItem = new InjectionAngleItem();

                //Saída de controle
                injectionAngleItem.Saida = (InjectionAngleItem.InjSaida)buffer.ToUShort(ref iIndex);

                //Cilindro de referência
                injectionAngleItem.Bancada = (InjectionAngleItem.InjBancada)buffer.ToUShort(ref iIndex);

                //Ângulo de acionamento da saída, em décimos de grau
                injectionAngleItem.Angulo = Convert.ToDouble(buffer.ToUShort(ref iIndex)) / 10D;

                Ajuste.Config.InjAngleTable.Table.Add(i, injectionAngleItem);
            }
        }

        /// <summary>
        /// This works like InjAngleTable_SetData, but each entry has two ushorts (Saida, angle).
        /// The buffer must therefore hold at least IGNANGLETABLECAPACITY × 2 values.
        /// </summary>
        private void IgnAngleTable_SetData(ByteArray buffer)
        {
            int iIndex = 0;

            Ajuste.Config.IgnAngleTable.Table.Clear();
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY; i++)
            {
                IgnitionAngleItem ignAngleItem = new IgnitionAngleItem();

                //Saída de controle
                ignAngleItem.Saida = (IgnitionAngleItem.IgnSaida)buffer.ToUShort(ref iIndex);

                //Ângulo de acionamento da saída, em décimos de grau
                ignAngleItem.Angulo = Convert.ToDouble(buffer.ToUShort(ref iIndex)) / 10D;

                Ajuste.Config.IgnAngleTable.Table.Add(i, ignAngleItem);
            }
        }

        /// <summary>
        /// Each entry has three ushorts: gap teeth, teeth to the next gap, and threshold. Entries
        /// are keyed 0 to WHEELGAPSETUPTABLECAPACITY - 1, and the table is cleared first.
        /// </summary>
        private void WheelGapTable_SetData(ByteArray buffer)
        {
            int iIndex = 0;

            Ajuste.Config.WheelGapTable.Table.Clear();
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY; i++)
            {
                WheelGapSetupItem wheelGapItem = new WheelGapSetupItem();

                wheelGapItem.GapTeeth = buffer.ToUShort(ref iIndex);
                wheelGapItem.TeethNextGap = buffer.ToUShort(ref iIndex);
                // The threshold is stored in thousandths, so a stored value of 1500 gives 1.5.
                wheelGapItem.Threshold = Convert.ToDouble(buffer.ToUShort(ref iIndex)) / 1000D;

                Ajuste.Config.WheelGapTable.Table.Add(i, wheelGapItem);
            }
        }

        /// <summary>
        /// The 16 edit-mode bits are one flag each. A set bit selects the per-cylinder or alternate
        /// mode, and a clear bit selects per-bank, injector-only, or disabled, depending on the
        /// field.
        /// </summary>
        private void EditionModeFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            //Bit 1 - Modo de edição do mapa de injeção
            Ajuste.Config.EditionModeFlags.InjTableMode = bitArray[0] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;

            //Bit 2 - Modo de edição do mapa de Ignição
            Ajuste.Config.EditionModeFlags.IgnTableMode = bitArray[1] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;

            //Bit 3 - Modo de edição dos mapas "Injection Fast Inject"
            Ajuste.Config.EditionModeFlags.InjFastInject = bitArray[2] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;

            //Bit 4 - Modo de edição do mapa de saída de acionamento da injeção
            Ajuste.Config.EditionModeFlags.InjAngleTableMode = bitArray[3] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;

            //Bit 5 - Modo de edição do mapa de saída de acionamento da ignição
            Ajuste.Config.EditionModeFlags.IgnAngleTableMode = bitArray[4] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;

            //Bit 6 - Modo de edição do mapa do tipo da roda
            Ajuste.Config.EditionModeFlags.WheelTypeMode = bitArray[5] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;

            //Bit 7 - Modo de edição do datalogger
            Ajuste.Config.EditionModeFlags.DataloggerMode = bitArray[6] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;

            //Bit 8 - Modo de edição da Configuração dos pinos de injeção / 0 - Injetor, 1 - Injetor / Válvula Anti Detonação
            Ajuste.Config.EditionModeFlags.InjPinMode = bitArray[7] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Manual : FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto;

            //Bit 9 - Modo de edição da Configuração dos pinos da ignição / 0 - Igniçao, 1 - Ignição / Válvula Anti Detonação
            Ajuste.Config.EditionModeFlags.IgnPinMode = bitArray[8] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Manual : FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto;

            //Bit 10 - Modo de edição da Configuração da marcha lenta / 0 - Desativado, 1 - Atuador
            Ajuste.Config.EditionModeFlags.IdleEditionMode = bitArray[9] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;

            //Bit 11 - Modo de edição de Lambda Closed Loop
            Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode = bitArray[10] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;

            //Bit 12 - Modo de edição de Ajustes de rotação máxima
            Ajuste.Config.EditionModeFlags.RpmSettingsMode = bitArray[11] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;

            //Bit 13 - Modo de edição de Ajustes do controle do Westgate
            Ajuste.Config.EditionModeFlags.WestgateControlMode = bitArray[12] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;

            //Bit 14 - Modo de edição de Ajustes do controle do Traction Control
            Ajuste.Config.EditionModeFlags.TractionControlMode = bitArray[13] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;

            //Bit 15 - Modo de edição de Ajustes do controle 2 do Westgate
            Ajuste.Config.EditionModeFlags.WestgateControl2Mode = bitArray[14] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;

            //Bit 16 - Modo de edição do Controle da Válvula de Escape
            Ajuste.Config.EditionModeFlags.EGate_ControlMode = bitArray[15] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Avancado : FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples;

        }


        /// <summary>
        /// The launch control word needs at least 16 bits, and all 16 are read.
        /// </summary>
        private void LaunchControlFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            //Bit 1 - Habilitação de Two Step
            Ajuste.Config.LaunchControlFlags.TwoStepEnabled = bitArray[0];

            //Bit 2 - Incio de atuação de Two Step com carro parado / 0 - Ignora marcha lenta e entra diretamente no modo de atuação, 1 - Obriga a atuar em marcha lenta antes de entrar no modo de avanço
            Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop = bitArray[1];

            //Bit 3 - Mapeamento em TPS em substituição ao MAP do Two Step
            Ajuste.Config.LaunchControlFlags.TwoStepUseTPS = bitArray[2];

            //Bit 4 - Habilitação de Burnout
            Ajuste.Config.LaunchControlFlags.BurnoutEnabled = bitArray[3];

            //Bit 5 - Burnout de duas estapas ref RPM / 0 - Não, 1 - Sim
            Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable = bitArray[4];

            //Bit 6 - Habilitação de Three Step
            Ajuste.Config.LaunchControlFlags.ThreeStepEnabled = bitArray[5];

            //Bit 7 - Tipo de atuação do retardo do avanço de ignição do Two Step / 0 - Reta, 1 - Curva
            Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode = bitArray[6] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;

            //Bit 8 - Referência dos sensores do Two Step / 0 - Saída de velocidade do volante automático(Sensor A), Velocidade da roda (Sensor B), 1 - Velocidade da roda (Sensor A), Velocidade da ponta de eixo ou Velocidade do balanceiro (Sensor B)
            Ajuste.Config.LaunchControlFlags.TwoSensorRef = bitArray[7] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal : FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.TwoSensorRefEnum.AbaixoCal;

            //Bit 9 - Referência do Two Step Speed / 0 - Desabilitado, 1 - Habilitado
            Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference = bitArray[8] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira : FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Dianteira;

            //Bit 10 - Tipo de atuação do retardo do avanço de ignição do Three Step / 0 - Reta, 1 - Curva
            Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode = bitArray[9] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;

            //Bit 11 - Modo de captura do sinal digital do Three Step / 0 - Três Entradas Digitais, 1 - Duas entradas digitais, O terceiro sinal utiliza a entrada principal de rotação do motor (P15)
            Ajuste.Config.LaunchControlFlags.ThreeStepInputMode = bitArray[10] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.ThreeInputModeEnum.Automatico : FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.ThreeInputModeEnum.Botao;

            //Bit 12 - Three Step habilitado através do TPS
            Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS = bitArray[11];

            //Bit 13 - Tipo de atuação do retardo do avanço de ignição do Burnout / 0 - Reta, 1 - Curva
            Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode = bitArray[12] ? FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado : FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Simples;

            //Bits 14 e 15 - Modo de captura do sinal digital do two step / 00 - Duas entradas digitais desabilitadas, 01 - Duas entradas digitais, 10 - Duas entradas digitais, O segundo sinal - saída de velocidade do balanceiro
            Byte[] bValue = new byte[1];
            // Two-bit field whose high bit is index 14, giving values 0 to 3. Values missing from
            // TwoInputModeEnum keep the current setting.
            BitArray bitValue = new BitArray(new bool[] { bitArray.Get(14), bitArray.Get(13) });
            bitValue.CopyTo(bValue, 0);
            Ajuste.Config.LaunchControlFlags.TwoStepInputMode = ((int)bValue[0]).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.TwoInputModeEnum>(Ajuste.Config.LaunchControlFlags.TwoStepInputMode);

            //Bit 16 - Utilizar o tempo de lock do Two Step
            Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN = bitArray[15];
        }

        /// <summary>
        /// At least 32 bits are required, but only indexes 0 to 26 are decoded. Indexes 5 and 6 are
        /// skipped.
        /// </summary>
        private void ThrottleEtcFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            //Bit 1 e 2 - Sensor de TPS / 00 - Embutido, 01 - Externo, 10 - ETC
            Byte[] bValue = new byte[1];
            // Index 1 is the high bit, so TPS type codes run from 0 to 3.
            BitArray bitValue = new BitArray(new bool[] { bitArray.Get(1), bitArray.Get(0) });
            bitValue.CopyTo(bValue, 0);
            Ajuste.Config.ThrottleEtcFlags.TpsType = ((int)bValue[0]).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.ThrottleEtcFlagsType.TpsTypeEnum>(Ajuste.Config.ThrottleEtcFlags.TpsType);

            //Bit 3 a 5 - Tensão aceita no sensor / 000 - Nenhum, 001 - 5V, 010 - as saídas de 5V são alimentadas pelo VM
            Byte[] bValue1 = new byte[1];
            // ThrottleSpeed comes from indexes 2 to 4, with index 4 as the high bit, giving values
            // 0 to 7.
            BitArray bitValue1 = new BitArray(new bool[] { bitArray.Get(4), bitArray.Get(3), bitArray.Get(2) });
            bitValue1.CopyTo(bValue1, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed = ((int)bValue1[0]).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.ThrottleEtcFlagsType.ThrottleSpeedEnum>(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed);

            //Bit 8 - Pedaleira calibrada
            Ajuste.Config.ThrottleEtcFlags.PedalCalibrated = bitArray.Get(7);

            //Bit 9 e 10 - Tipo de Sensor da Pedaleira / 00 - Entrada Dual, 01 - Entrada Simples, 10 - Entrada SENT, 11 - N/A
            Byte[] bValue3 = new byte[1];
            BitArray bitValue3 = new BitArray(new bool[] { bitArray.Get(9), bitArray.Get(8) });
            bitValue3.CopyTo(bValue3, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalType = ((int)bValue3[0]).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.ThrottleEtcFlagsType.PedalTypeEnum>(Ajuste.Config.ThrottleEtcFlags.PedalType);

            //Bits 11 a 13 - Tipo do sinal Throttle 1 / 000 - Desabilitado, 001 - PWM1, 010 - Vref/2, 011 - Dinâmico
            Byte[] bValue4 = new byte[1];
            BitArray bitValue4 = new BitArray(new bool[] { bitArray.Get(12), bitArray.Get(11), bitArray.Get(10) });
            bitValue4.CopyTo(bValue4, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type = ((int)bValue4[0]).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.ThrottleEtcFlagsType.ThrottleTypeEnum>(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type);

            //Bit 14 - Throttle 1 calibrado (Somente em modo dinâmico)
            Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated = bitArray.Get(13);

            //Bit 15 - Throttle 2 calibrado (Somente em modo dinâmico)
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated = bitArray.Get(14);

            //Bit 16 - Inverter sinal de saída Motor 1
            Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted = bitArray.Get(15);

            //Bit 17 - Inverter sinal de saída Motor 2
            Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted = bitArray.Get(16);

            //Bit 18 a 20 - Tipo do sinal Throttle 2 / 000 - Desabilitado, 001 - PWM1, 010 - Vref/2, 011 - Dinâmico
            Byte[] bValue5 = new byte[1];
            BitArray bitValue5 = new BitArray(new bool[] { bitArray.Get(19), bitArray.Get(18), bitArray.Get(17) });
            bitValue5.CopyTo(bValue5, 0);
            Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type = ((int)bValue5[0]).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.ThrottleEtcFlagsType.ThrottleTypeEnum>(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type);

            //Bits 21 a 23 - Modo de execução da Pedaleira
            Byte[] bValue6 = new byte[1];
            BitArray bitValue6 = new BitArray(new bool[] { bitArray.Get(22), bitArray.Get(21), bitArray.Get(20) });
            bitValue6.CopyTo(bValue6, 0);
            Ajuste.Config.ThrottleEtcFlags.PedalMode = ((int)bValue6[0]).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.ThrottleEtcFlagsType.PedalModeEnum>(Ajuste.Config.ThrottleEtcFlags.PedalMode);

            //Bits 24 e 25
            Byte[] bValue7 = new byte[1];
            BitArray bitValue7 = new BitArray(new bool[] { bitArray.Get(24), bitArray.Get(23) });
            bitValue7.CopyTo(bValue7, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode = ((int)bValue7[0]).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.ThrottleEtcFlagsType.ThrottleInputModeEnum>(Ajuste.Config.ThrottleEtcFlags.ThrottleInputMode);

            //Bits 26 e 27
            Byte[] bValue8 = new byte[1];
            BitArray bitValue8 = new BitArray(new bool[] { bitArray.Get(26), bitArray.Get(25) });
            bitValue8.CopyTo(bValue8, 0);
            Ajuste.Config.ThrottleEtcFlags.ThrottleSENTModel = ((int)bValue8[0]).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.ThrottleEtcFlagsType.ThrottleSENTModelEnum>(Ajuste.Config.ThrottleEtcFlags.ThrottleSENTModel);
        }

        /// <summary>
        /// The idle word needs 16 bits, and indexes 0 to 14 are read.
        /// </summary>
        private void IdleFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            //Bit 1 - Habilitar o controle de marcha lenta
            Ajuste.Config.IdleFlags.IdleEnabled = bitArray[0];

            //Bit 2, 3 e 4 Modo de operação do controle de marcha lenta / 000 - Atuador do tipo By Pass (Válvula atuadora), 010 - On Off Valve (Válvula atuadora), 100 - PWM (Válvula atuadora), 101 - FullFloating (Stepper Motor), 110 - MidFloating (Stepper), 111 - PostionHolding (Stepper)
            Byte[] bValue = new byte[1];
            // Index 3 is the high bit. For example, 101 gives 5, and numbers missing from
            // ActuatorTypeEnum keep the previous actuator type.
            BitArray bitValue = new BitArray(new bool[] { bitArray.Get(3), bitArray.Get(2), bitArray.Get(1) });
            bitValue.CopyTo(bValue, 0);
            Ajuste.Config.IdleFlags.ActuatorType = ((int)bValue[0]).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.IdleFlagsType.ActuatorTypeEnum>(Ajuste.Config.IdleFlags.ActuatorType);

            //Bit 5 - Modo Automático de seleção do atuador / 0 - Desabilitado, 1 - Habilitado
            Ajuste.Config.IdleFlags.ActuatorAutomatic = bitArray[4];

            //Bits 6, 7 e 8 - Tipo do stepper motor / 000 - 4 fios, Porta A - 1, Porta B - 2 / 001 - Invertido (4 fios), Porta A - 3, Porta B - 4 / 010 - 6 fios, Porta A - 2 e 3, Porta B - 1 E 4
            Byte[] bValue1 = new byte[1];
            // Index 7 is the high bit. For example, 010 gives 2.
            BitArray bitValue1 = new BitArray(new bool[] { bitArray.Get(7), bitArray.Get(6), bitArray.Get(5) });
            bitValue1.CopyTo(bValue1, 0);
            Ajuste.Config.IdleFlags.StepMotorType = ((int)bValue1[0]).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.IdleFlagsType.StepMotorTypeEnum>(Ajuste.Config.IdleFlags.StepMotorType);

            //Bit 9 - Controle de Abertura do TPS 
            Ajuste.Config.IdleFlags.OpenTps_EN = bitArray[8];

            //Bit 10 - Correção de Aceleração Eletrica 1
            Ajuste.Config.IdleFlags.Eletro1Correction_EN = bitArray[9];

            //Bit 11 - Correção de Aceleração Eletrica 2
            Ajuste.Config.IdleFlags.Eletro2Correction_EN = bitArray[10];

            //Bit 12 - Correção de Aceleração de ACC
            Ajuste.Config.IdleFlags.ACCorrection_EN = bitArray[11];

            //Bit 13 - Rampa de saída da partida
            Ajuste.Config.IdleFlags.IgnitionExitRamp = bitArray[12];

            //Bit 14 - Correção de aceleração ao selecionar uma marcha na transmição automática
            Ajuste.Config.IdleFlags.AutoGearbox_Corr_En = bitArray[13];

            //Bit 15 - Inverter saída do relé de estacionado para controle dda válvula de marcha lenta
            Ajuste.Config.IdleFlags.IdleActuatorInvertOutput = bitArray[14];
        }


        #endregion

    }
}
