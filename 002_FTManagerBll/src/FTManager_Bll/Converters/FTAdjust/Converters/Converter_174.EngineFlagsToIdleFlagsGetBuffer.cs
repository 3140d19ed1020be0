using System;
using System.Linq;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Responsável pela conversão dos dados de configuração FTAdjust.
    /// </summary>
    public partial class Converter_174 : IConverter
    {
        #region Implementação da Interface IConverter
        #endregion

        #region Métodos de conveção dos valores em configurações para buffer
        /// <summary>
        /// Packs 64 engine flags, bits 0 to 63, into one buffer. Each bit index is a fixed position
        /// the device reads, so moving a Set call to another index changes what the device sees.
        /// Multi-bit enum fields are written most significant bit first: the highest bit of the
        /// enum value goes to the lowest index of its group.
        /// </summary>
        private FTManager_Bll.Util.ByteArray EngineFlags_GetBuffer()
        {
            /* Montando os flags */
            FTManager_Bll.Util.ByteArray b = new FTManager_Bll.Util.ByteArray();
            // Sized to exactly 64 bits, 32 * 2. Every index from 0 to 63 is set below, so no
            // position keeps its default by accident.
            BitArray _bitArray = new BitArray(32 * 2, false);

            /* Tipo de Motor */
            if (Ajuste.Config.EngineFlags.EngineType == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.EngineTypeEnum.Pistao)
                _bitArray.Set(0, false);
            else
                _bitArray.Set(0, true);

            /* Mapa Principal */
            if (Ajuste.Config.EngineFlags.MainMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.MainMapEnum.TPS)
                _bitArray.Set(1, false);
            else
                _bitArray.Set(1, true);

            /* Tps idle map */
            if (Ajuste.Config.EngineFlags.TpsIdleMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.TpsIdleMapEnum.Enabled)
                _bitArray.Set(2, false);
            else
                _bitArray.Set(2, true);

            /* Mapa Rápido */
            if (Ajuste.Config.EngineFlags.FastMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.FastMapEnum.TPS)
                _bitArray.Set(3, false);
            else
                _bitArray.Set(3, true);

            /* Resource "Roda Dentada" */
            BitArray _wheelSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            // The wheel sensor value takes two bits, high bit first. For example, a value of 2
            // (binary 10) gives bit 4 = true and bit 5 = false. Only bits 0 and 1 of the value are
            // kept, so values above 3 are cut silently.
            _bitArray.Set(4, _wheelSensor[1]);
            _bitArray.Set(5, _wheelSensor[0]);

            /* Mepa de Borda - Roda Dentada */
            if (Ajuste.Config.EngineFlags.WheelSensorEdge == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum.Subida)
                _bitArray.Set(6, false);
            else
                _bitArray.Set(6, true);

            /* Resource "Sensor de Cames" */
            BitArray _camSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            // The cam sensor value takes three bits, high bit first. For example, 5 (binary 101)
            // gives bits 7, 8, 9 = true, false, true. Values above 7 lose their upper bits.
            _bitArray.Set(7, _camSensor[2]);
            _bitArray.Set(8, _camSensor[1]);
            _bitArray.Set(9, _camSensor[0]);

            /* Mepa de Borda - Sensor de Cames */
            if (Ajuste.Config.EngineFlags.CamSensorEdge == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum.Subida)
                _bitArray.Set(10, false);
            else
                _bitArray.Set(10, true);

            /* Ativar Ignição */
            _bitArray.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            /* Tipo de Centelha */
            if (Ajuste.Config.EngineFlags.WastedSpark == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WastedSparkEnum.Normal)
                _bitArray.Set(12, false);
            else
                _bitArray.Set(12, true);

            /* Tipo de Bobina  */
            if (Ajuste.Config.EngineFlags.Coil == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CoilEnum.Single)
                _bitArray.Set(13, false);
            else
                _bitArray.Set(13, true);

            /* Distribuidor */
            _bitArray.Set(14, Ajuste.Config.EngineFlags.Distributor);

            /* Mapa de Borda - Saída de ignição */
            BitArray _ignOutputEdge = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            // The ignition output edge takes three bits, high bit first, at 15 to 17.
            // Convert.ToInt16 throws OverflowException if the enum value is outside the short
            // range.
            _bitArray.Set(15, _ignOutputEdge[2]);
            _bitArray.Set(16, _ignOutputEdge[1]);
            _bitArray.Set(17, _ignOutputEdge[0]);

            /* Rotação-Carga Ativa */
            _bitArray.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);

            /* Saídas de Injeção*/
            _bitArray.Set(19, true);

            /* Bancada A - Ativada */
            _bitArray.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            /* Bancada A - Pulsos */
            BitArray _bankAMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            // Bank A pulse mode uses three bits, high bit first, at 21 to 23. Bank B below uses
            // the same layout at 25 to 27.
            _bitArray.Set(21, _bankAMode[2]);
            _bitArray.Set(22, _bankAMode[1]);
            _bitArray.Set(23, _bankAMode[0]);

            /* Bancada B - Ativada */
            _bitArray.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            /* Bancada B - Pulsos */
            BitArray _bankBMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            _bitArray.Set(25, _bankBMode[2]);
            _bitArray.Set(26, _bankBMode[1]);
            _bitArray.Set(27, _bankBMode[0]);

            /* Sistema de Ângulo/Frequência */
            BitArray _mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            // The angle mode uses two bits at 28 and 29. Bits 30 and 31 are written as false on
            // purpose, so the first 32-bit half is fully defined.
            _bitArray.Set(28, _mode[1]);
            _bitArray.Set(29, _mode[0]);
            _bitArray.Set(30, false);
            _bitArray.Set(31, false);

            /* Startup A - Ativado */
            _bitArray.Set(32, Ajuste.Config.EngineFlags.StartUpA);

            /* Startup B - Ativado */
            _bitArray.Set(33, Ajuste.Config.EngineFlags.StartUpB);

            /* Primeiro Pulso A - Ativado */
            _bitArray.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);

            /* Primeiro Pulso B - Ativado */
            _bitArray.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            /* Modo de Leitura do combinado de sensores */
            BitArray _wheelcamConditioner = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            // Convert.ToByte throws OverflowException if the enum value is above 255 or negative.
            // Only the two low bits are kept, so values from 4 to 255 are cut silently.
            _bitArray.Set(36, _wheelcamConditioner[1]);
            _bitArray.Set(37, _wheelcamConditioner[0]);

            /* Correção por Cilindro (+MAP) - Ativado */
            _bitArray.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            /* Tipo de Roda Dentada */
            BitArray _wheelType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            // The wheel type takes three bits, high bit first. For example, 3 (binary 011) gives
            // bits 39, 40, 41 = false, true, true.
            _bitArray.Set(39, _wheelType[2]);
            _bitArray.Set(40, _wheelType[1]);
            _bitArray.Set(41, _wheelType[0]);

            /* Corte por RPM - Ativado */
            _bitArray.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            /* Corte por RPM - Tipo de Ação */
            BitArray _hardCutMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            _bitArray.Set(43, _hardCutMode[1]);
            _bitArray.Set(44, _hardCutMode[0]);

            /* Corte Geral  - Ativado */
            _bitArray.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);

            /* Máximo Avanço da Ignição - Ativado */
            _bitArray.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);

            /* Mínimo Avanço da Ignição - Ativado */
            _bitArray.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);

            /* Corte MSD - Ativado */
            _bitArray.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            /* Corte MSD - Modo de Ação */
            BitArray _msdCutType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            _bitArray.Set(49, _msdCutType[1]);
            _bitArray.Set(50, _msdCutType[0]);

            /* Ajuste Fino por Cilindro(FFiC/VE) - Ativado */
            _bitArray.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);

            /* Ajuste Fino por Cilindro(FFiC Ign.) - Ativado */
            _bitArray.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);

            /* Saídas de Pino - Ativado (2.0) */            
            _bitArray.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            /* Modo Dwell */
            BitArray _dwellMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            _bitArray.Set(54, _dwellMode[1]);
            _bitArray.Set(55, _dwellMode[0]);

            /* Ajuste Fino por Cilindro Mapa Independente A - Ativado */
            _bitArray.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);

            /* Ajuste Fino por Cilindro Mapa Independente B - Ativado */
            _bitArray.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);

            /* VeldeNix - Ativado via CAN se aplicacável - EN */
            _bitArray.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);

            /* VeldeNix - Ativado */
            _bitArray.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            /* Modo valor para corte POR RPM */
            BitArray _hardCut_ValueMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            // These two bits, 60 and 61, are the last multi-bit field. Bits 62 and 63 finish the
            // 64-bit set.
            _bitArray.Set(60, _hardCut_ValueMode[1]);
            _bitArray.Set(61, _hardCut_ValueMode[0]);

            /* Somente Sincronia - Sensor de Cames - Ativado */
            _bitArray.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);

            /* Sensor de cames - Modo Principal Multiplos */
            _bitArray.Set(63, Ajuste.Config.EngineFlags.CamSensor_DecoderMode == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CamSensorDecoderModeEnum.Multiplos);

            /* Adicionando o buffer */
            byte[] _ba = FTManager_Bll.Util.BitMisc.FromReverseBitArray(_bitArray);
            // The BitArray is turned into bytes by BitMisc.FromReverseBitArray, and only those
            // bytes go into the buffer. Any change to the array size changes how many bytes the
            // device receives.
            b.Add(_ba);

            /* Retorno do valor convertido para buffer */
            return b;
        }

        /// <summary>
        /// Second engine flag word, 16 bits. Only bits 0 to 6 are used. Bits 7 to 15 stay false
        /// from the constructor and are still sent.
        /// </summary>
        private FTManager_Bll.Util.ByteArray EngineFlags2_GetBuffer()
        {
            /* Montando os flags */
            FTManager_Bll.Util.ByteArray b = new FTManager_Bll.Util.ByteArray();
            BitArray _bitArray = new BitArray(2 * 8, false);

            /* Injetor Rápido - Bancada A - Ativado */
            _bitArray.Set(0, Ajuste.Config.EngineFlags2.BankAFastInj_EN);

            /* Injetor Rápido - Bancada B - Ativado */
            _bitArray.Set(1, Ajuste.Config.EngineFlags2.BankBFastInj_EN);
            
            /* Corte por Rotação - Usar RPM de Alta Resolução */
            _bitArray.Set(2, Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM);

            /* Corte por Rotação - Modo de Ignição Customizada */
            BitArray _hardCutCustomIgnMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode) });
            // The custom ignition mode for the RPM cut takes two bits, high bit first, at 3 and 4.
            _bitArray.Set(3, _hardCutCustomIgnMode[1]);
            _bitArray.Set(4, _hardCutCustomIgnMode[0]);

            /* Corte por Rotação - RPM Select */
            BitArray _hardCutRpmOption = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags2.HardCut_RPMOption) });
            // The RPM source option takes two bits, high bit first, at 5 and 6. For example, 1
            // gives bit 5 = false and bit 6 = true.
            _bitArray.Set(5, _hardCutRpmOption[1]);
            _bitArray.Set(6, _hardCutRpmOption[0]);

            /* Adicionando o buffer */
            byte[] _ba = FTManager_Bll.Util.BitMisc.FromReverseBitArray(_bitArray);
            b.Add(_ba);
            /* Retorno do valor convertido para buffer */
            return b;
        }

        /// <summary>
        /// Auxiliary output flags, 64 bits. Bit 31 is never set, and bits 36 to 63 are never set,
        /// so they stay false but are still part of the buffer.
        /// </summary>
        private FTManager_Bll.Util.ByteArray AuxOutFlags7_GetBuffer()
        {
            /* Montando os flags */
            FTManager_Bll.Util.ByteArray b = new FTManager_Bll.Util.ByteArray();
            BitArray _BitArray = new BitArray(8 * 8, false);

            /* Saída nitro 1 - Modo */
            BitArray _outputNitro1Mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Nitro1_Mode) });
            // The Nitro 1 mode takes four bits, high bit first. For example, 9 (binary 1001) gives
            // bits 0 to 3 = true, false, false, true. Values above 15 lose their upper bits.
            _BitArray.Set(0, _outputNitro1Mode[3]);
            _BitArray.Set(1, _outputNitro1Mode[2]);
            _BitArray.Set(2, _outputNitro1Mode[1]);
            _BitArray.Set(3, _outputNitro1Mode[0]);

            /* Cálculo Fluxo de Combustível - Ignorar Retorno A - Ativado */
            _BitArray.Set(4, Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc);

            /* Cálculo Fluxo de Combustível - Ignorar Retorno B - Ativado */
            _BitArray.Set(5, Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc);

            /* Saída Pre-Staging - Ativado */
            _BitArray.Set(6, Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN);

            /* Saída Pre-Staging - Modo */
            BitArray preStagingOutMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode) });
            // Only bit 0 of the pre-staging output mode is written, so only its parity reaches the
            // device. For example, both 1 and 3 give true.
            _BitArray.Set(7, preStagingOutMode[0]);

            /* Saída Pre-Staging - Modo de Ativação */
            BitArray preStagingEnaMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode) });
            // The pre-staging enable mode takes three bits, high bit first, at 8 to 10.
            _BitArray.Set(8, preStagingEnaMode[2]);
            _BitArray.Set(9, preStagingEnaMode[1]);
            _BitArray.Set(10, preStagingEnaMode[0]);

            /* Pre-Staging Botão Inverter */
            _BitArray.Set(11, Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv);

            /* DialBoard - Ativado */
            _BitArray.Set(12, Ajuste.Config.AuxOutFlags7.DialBoard_EN);

            /* Parar Aceleração — Tipo do cronômetro */
            _BitArray.Set(13, Ajuste.Config.AuxOutFlags7.ThrottleStop_TimerRunMode);

            /* Parar Aceleração — Tipo configuração */
            _BitArray.Set(14, Ajuste.Config.AuxOutFlags7.ThrottleStop_OutConfig);

            /* Parar Aceleração — Inverter acionamento */
            _BitArray.Set(15, Ajuste.Config.AuxOutFlags7.ThrottleStop_Out_Inv);

            /* Parar Aceleração — Inverter botão subir */
            _BitArray.Set(16, Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpUp_Inv);

            /* Parar Aceleração — Inverter botão Descer */
            _BitArray.Set(17, Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpDown_Inv);

            /* Parar Aceleração — Inverter botão Super */
            _BitArray.Set(18, Ajuste.Config.AuxOutFlags7.ThrottleStop_SuperBump_Inv);

            /* Parar Aceleração - Ativado */
            _BitArray.Set(19, Ajuste.Config.AuxOutFlags7.ThrottleStop_EN);

            /* Cálculo de Combustível - Consumo - Ativado */
            _BitArray.Set(20, Ajuste.Config.AuxOutFlags7.FuelCalc_Cons_EN);

            /* Cálculo de Combustível - Reset Somente Quandor parado - Ativado */
            _BitArray.Set(21, Ajuste.Config.AuxOutFlags7.FuelCalc_RstOnlyStopped);

            /* Cálculo de Combustível - Densidade Personalizada - Ativado */
            _BitArray.Set(22, Ajuste.Config.AuxOutFlags7.FuelCalc_DensiCustom);

            /* Cálculo de Combustível - Ativado */
            _BitArray.Set(23, Ajuste.Config.AuxOutFlags7.FuelCalc_EN);

            /* Detecta Marcha — Fonte Velocidade */
            BitArray gearDetectMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc) });
            // Only bit 0 of the speed source is kept, which gives one bit for the gear detect
            // source.
            _BitArray.Set(24, gearDetectMode[0]);

            /* Saída Auxiliar PWM  - Launch ok - Em uso */
            _BitArray.Set(25, Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN);

            /* Marchas Intermediárias - Ativado */
            _BitArray.Set(26, Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN);

            /* Controle de Marchas por GCM - Ativado */
            _BitArray.Set(27, Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN);

            /* Convertidor de Velocidade - Invertido */
            _BitArray.Set(28, Ajuste.Config.AuxOutFlags7.Sm_CalibInv);

            /* Lockup ON Invertido */
            _BitArray.Set(29, Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv);

            /* Lockup Off Invertido */
            _BitArray.Set(30, Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv);

            /* Lockup On  - Modo de ativação */
            BitArray _lockup_On = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode) });
            // The lockup ON mode takes two bits at 32 and 33, and lockup OFF takes 34 and 35. Both
            // are high bit first.
            _BitArray.Set(32, _lockup_On[1]);
            _BitArray.Set(33, _lockup_On[0]);

            /* Lockup Off  - Modo de ativação */
            BitArray _lockup_Off = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode) });
            _BitArray.Set(34, _lockup_Off[1]);
            _BitArray.Set(35, _lockup_Off[0]);

            /* Adicionando o buffer */
            byte[] _ba = FTManager_Bll.Util.BitMisc.FromReverseBitArray(_BitArray);
            b.Add(_ba);

            /* Retorno do valor convertido para buffer */
            return b;
        }

        /// <summary>
        /// Each injection angle row is written as three UInt16 values: output, bank, then angle
        /// times 10. For example, an angle of 12.5 is sent as 125. The rows follow the enumeration
        /// order of the dictionary keys. The table is then filled up to INJANGLETABLECAPACITY rows,
        /// so the buffer size is fixed whatever the row count.
        /// </summary>
        private FTManager_Bll.Util.ByteArray InjAngleTable_GetBuffer()
        {
            /* Montando o objeto Tabela de Ângulo */
            FTManager_Bll.Util.ByteArray b = new FTManager_Bll.Util.ByteArray();
            // Holds the last row read. The fill loop below repeats this row to reach the fixed
            // size.
            FTManager_Bll.FTAdjust.Configuration.Injection.InjectionAngleItem _itmInj = null;
            foreach (int key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                _itmInj = Ajuste.Config.InjAngleTable.Table[key];

                // Convert.ToUInt16 rounds a fractional value to the nearest even integer, so 12.55
                // * 10 = 125.5 becomes 126. It throws OverflowException for negative values or
                // values above 65535, so negative angles cannot be sent.
                b.Add(Convert.ToUInt16(_itmInj.Saida));
                b.Add(Convert.ToUInt16(_itmInj.Bancada));
                b.Add(Convert.ToUInt16(_itmInj.Angulo * 10));
            }
            /* Loop para atender o tamanho especificado */
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Injection.InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                // Each filler row is a copy of the last real row, or zeros when the table is empty.
                // For example, with capacity 8 and
                // 5 rows, row 5 is written three more times. If the count is already at or above
                // capacity, the loop does not run and the buffer grows past the fixed size.
                b.Add(Convert.ToUInt16(_itmInj == null ? 0 : _itmInj.Saida));
                b.Add(Convert.ToUInt16(_itmInj == null ? 0 : _itmInj.Bancada));
                b.Add(Convert.ToUInt16(_itmInj == null ? 0 : _itmInj.Angulo * 10));
            };
            /* Retorno do valor convertido para buffer */
            return b;
        }

        /// <summary>
        /// Each ignition angle row is two UInt16 values: output, then angle times 10. The table is
        /// filled up to IGNANGLETABLECAPACITY rows by repeating the last row.
        /// </summary>
        private FTManager_Bll.Util.ByteArray IgnAngleTable_GetBuffer()
        {
            /* Montando o objeto Tabela de Ângulo */
            FTManager_Bll.Util.ByteArray b = new FTManager_Bll.Util.ByteArray();
            // Holds the last row read, for the fill loop below.
            FTManager_Bll.FTAdjust.Configuration.Ignition.IgnitionAngleItem _itmIgn = null;
            foreach (int key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                _itmIgn = Ajuste.Config.IgnAngleTable.Table[key];

                b.Add(Convert.ToUInt16(_itmIgn.Saida));
                // The angle is scaled by 10 with the same rounding and overflow rules as the
                // injection table. For example, 20.3 becomes 203.
                b.Add(Convert.ToUInt16(_itmIgn.Angulo * 10));
            }
            /* Loop para atender o tamanho especificado */
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Ignition.IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                // Filler rows repeat the last real row, or are zeros when the table is empty, so the
                // buffer keeps its fixed length.
                b.Add(Convert.ToUInt16(_itmIgn == null ? 0 : _itmIgn.Saida));
                b.Add(Convert.ToUInt16(_itmIgn == null ? 0 : _itmIgn.Angulo * 10));
            };

            /* Retorno do valor convertido para buffer */
            return b;
        }

        /// <summary>
        /// Each wheel gap row is three UInt16 values: the gap teeth, the teeth to the next gap, and
        /// the threshold times 1000. For example, a threshold of 0.75 is sent as 750. The table is
        /// filled up to WHEELGAPSETUPTABLECAPACITY rows.
        /// </summary>
        private FTManager_Bll.Util.ByteArray WheelGapTable_GetBuffer()
        {
            /* Montando o objeto Tabela Configuração de Falha de Dente */
            FTManager_Bll.Util.ByteArray b = new FTManager_Bll.Util.ByteArray();
            // Holds the last row read, for the fill loop below.
            FTManager_Bll.FTAdjust.Configuration.WheelGapSetupItem _wheelgapsetupItem = null;
            foreach (int key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                _wheelgapsetupItem = Ajuste.Config.WheelGapTable.Table[key];
                b.Add(Convert.ToUInt16(_wheelgapsetupItem.GapTeeth));
                b.Add(Convert.ToUInt16(_wheelgapsetupItem.TeethNextGap));
                // The threshold must stay between 0 and 65.535, or Convert.ToUInt16 throws
                // OverflowException once the value is scaled by 1000.
                b.Add(Convert.ToUInt16(_wheelgapsetupItem.Threshold * 1000));
            }
            /* Loop para atender o tamanho especificado */
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                // Filler rows repeat the last real row, or are zeros when the table is empty, so the
                // buffer keeps its fixed length.
                b.Add(Convert.ToUInt16(_wheelgapsetupItem == null ? 0 : _wheelgapsetupItem.GapTeeth));
                b.Add(Convert.ToUInt16(_wheelgapsetupItem == null ? 0 : _wheelgapsetupItem.TeethNextGap));
                b.Add(Convert.ToUInt16(_wheelgapsetupItem == null ? 0 : _wheelgapsetupItem.Threshold * 1000));
            };

            /* Retorno do valor convertido para buffer */
            return b;
        }

        /// <summary>
        /// Edit mode flags, 16 bits. Bits 0 to 15 are all set below, one per screen, in a fixed
        /// order. For each bit, the Simples or Auto value gives false and any other value gives
        /// true.
        /// </summary>
        private FTManager_Bll.Util.ByteArray EditionModeFlags_GetBuffer()
        {
            /* Montando os flags */
            FTManager_Bll.Util.ByteArray b = new FTManager_Bll.Util.ByteArray();
            // All 16 bits are assigned, so none keeps its default.
            BitArray _bitArray = new BitArray(2 * 8, false);

            /* Modo edição tabela de injeção */
            if (Ajuste.Config.EditionModeFlags.InjTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                _bitArray.Set(0, false);
            else
                _bitArray.Set(0, true);

            /* Modo edição tabela de ignição */
            if (Ajuste.Config.EditionModeFlags.IgnTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                _bitArray.Set(1, false);
            else
                _bitArray.Set(1, true);

            /* Modo edição Injeção rápida */
            if (Ajuste.Config.EditionModeFlags.InjFastInject == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                _bitArray.Set(2, false);
            else
                _bitArray.Set(2, true);

            /* Modo edição tabela de angulo injeção */
            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                _bitArray.Set(3, false);
            else
                _bitArray.Set(3, true);

            /* Modo edição tabela de angulo ignição */
            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                _bitArray.Set(4, false);
            else
                _bitArray.Set(4, true);

            /* Modo edição tipo de roda */
            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                _bitArray.Set(5, false);
            else
                _bitArray.Set(5, true);

            /* Modo edição tipo de datalogger */
            if (Ajuste.Config.EditionModeFlags.DataloggerMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                _bitArray.Set(6, false);
            else
                _bitArray.Set(6, true);

            /* Modo edição pinagem injeção */
            if (Ajuste.Config.EditionModeFlags.InjPinMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto)
                _bitArray.Set(7, false);
            else
                _bitArray.Set(7, true);

            /* Modo edição pinagem ignição */
            if (Ajuste.Config.EditionModeFlags.IgnPinMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto)
                _bitArray.Set(8, false);
            else
                _bitArray.Set(8, true);

            /* Modo edição rotação marcha lenta*/
            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                _bitArray.Set(9, false);
            else
                _bitArray.Set(9, true);

            /* Modo Edição Lambda em Malha Fechada PID*/
            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                _bitArray.Set(10, false);
            else
                _bitArray.Set(10, true);

            /* Modo Edição Configurações de Rotação*/
            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                _bitArray.Set(11, false);
            else
                _bitArray.Set(11, true);

            /* Controle Westgate - Modo edição */
            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                _bitArray.Set(12, false);
            else
                _bitArray.Set(12, true);

            /* Controle Tração - Modo edição */
            if (Ajuste.Config.EditionModeFlags.TractionControlMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                _bitArray.Set(13, false);
            else
                _bitArray.Set(13, true);

            /* Controle Westgate 2 - Modo edição */
            if (Ajuste.Config.EditionModeFlags.WestgateControl2Mode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                _bitArray.Set(14, false);
            else
                _bitArray.Set(14, true);

            /* Controle E-Gate - Modo edição */
            if (Ajuste.Config.EditionModeFlags.EGate_ControlMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                _bitArray.Set(15, false);
            else
                _bitArray.Set(15, true);

            /* Adicionando o buffer */
            byte[] _ba = FTManager_Bll.Util.BitMisc.FromReverseBitArray(_bitArray);
            // The result is the two bytes made by FromReverseBitArray.
            b.Add(_ba);

            /* Retorno do valor convertido para buffer */
            return b;
        }

        /// <summary>
        /// Launch control flags, 16 bits, all indices 0 to 15 set. Where a field is compared to an
        /// enum, only that named value gives true and every other value gives false.
        /// </summary>
        private FTManager_Bll.Util.ByteArray LaunchControlFlags_GetBuffer()
        {
            /* Montando os flags */
            FTManager_Bll.Util.ByteArray b = new FTManager_Bll.Util.ByteArray();
            BitArray _bitArray = new BitArray(2 * 8, false);

            /* Estágio do Controlo de Partida 1 - Destravamento - TwoStepEnabled */            
            _bitArray.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
            // Bits 1 to 5 are plain boolean options in a fixed order that the device depends on.
            _bitArray.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
            _bitArray.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
            _bitArray.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
            _bitArray.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
            _bitArray.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);

            /* Estágio do Controlo de Partida 1 - Retardo Avançado - TwoStepRetardAdvancedMode */
            _bitArray.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);

            /* Estágio do Controlo de Partida 1 - Dois Sensores Referência - TwoSensorRef */
            _bitArray.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);

            /* Estágio do Controlo de Partida 1 - Referência de Velocidade - TwoStepSpeedReference */
            _bitArray.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);

            /* Estágio do Controlo de Partida 2 - Retardo Avançado - ThreeStepRetardAdvancedMode */
            _bitArray.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);

            /* Estágio do Controlo de Partida 2 - Modo de Entrada - ThreeStepInputMode */
            _bitArray.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.ThreeInputModeEnum.Automatico);

            /* Estágio do Controlo de Partida 2 - Usa Controle pelo Pedal - ThreeStepUseTPS */
            _bitArray.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);

            /* Burnout Configurações - Modo de Retardo Avançado - BurnoutRetardAdvancedMode */
            _bitArray.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);

            /* Estágio do Controlo de Partida 1 - Tipo de Entrada - TwoStepInputMode */
            BitArray _TwoStepInputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
            // The two-step input mode takes two bits, high bit first, at 13 and 14.
            _bitArray.Set(13, _TwoStepInputMode[1]);
            _bitArray.Set(14, _TwoStepInputMode[0]);

            /* Estágio do Controlo de Partida 1 - Tempo de Bloqueamento - TwoStepLockTimeEN */
            _bitArray.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);



            /* Adicionando o buffer */
            byte[] _ba = FTManager_Bll.Util.BitMisc.FromReverseBitArray(_bitArray);
            // The result is the two bytes made by FromReverseBitArray.
            b.Add(_ba);

            /* Retorno do valor convertido para buffer */
            return b;
        }

        /// <summary>
        /// Throttle flags, 32 bits. Bits 23 to 31 are never set and stay false.
        /// </summary>
        private FTManager_Bll.Util.ByteArray ThrottleEtcFlags_GetBuffer()
        {
            /* Montando os flags */
            FTManager_Bll.Util.ByteArray b = new FTManager_Bll.Util.ByteArray();
            BitArray _bitArray = new BitArray(4 * 8, false);

            /* Tipo de TPS */
            BitArray _tpsType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
            // The TPS type takes two bits, high bit first, at 0 and 1.
            _bitArray.Set(0, _tpsType[1]);
            _bitArray.Set(1, _tpsType[0]);
            
            /* Velocidade do TPS */
            BitArray _tpsSpeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
            // The throttle speed takes three bits, high bit first, at 2 to 4.
            _bitArray.Set(2, _tpsSpeed[2]);
            _bitArray.Set(3, _tpsSpeed[1]);
            _bitArray.Set(4, _tpsSpeed[0]);

            /* OctaneEtcProcess */
            _bitArray.Set(5, false);

            /* BootEnabled */
            _bitArray.Set(6, false);

            /* Pedal Calibrado */
            _bitArray.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

            /* Tipo de Pedal */
            BitArray _pedalType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
            // The pedal type takes two bits, high bit first, at 8 and 9.
            _bitArray.Set(8, _pedalType[1]);
            _bitArray.Set(9, _pedalType[0]);

            /* Tipo de Borboleta 1 */
            BitArray _throttle1Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
            // The throttle 1 type takes three bits at 10 to 12. Throttle 2 below uses the same
            // layout at 17 to 19.
            _bitArray.Set(10, _throttle1Type[2]);
            _bitArray.Set(11, _throttle1Type[1]);
            _bitArray.Set(12, _throttle1Type[0]);

            /* Borboleta 1 Calibrada */
            _bitArray.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);

            /* Borboleta 2 Calibrada */
            _bitArray.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);

            /* Fio do Motor 1 Invertido */
            _bitArray.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);

            /* Fio do Motor 2 Invertido */
            _bitArray.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);

            /* Tipo de Borboleta 2 */
            BitArray _throttle2Type = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
            // Throttle 2 type, three bits, high bit first.
            _bitArray.Set(17, _throttle2Type[2]);
            _bitArray.Set(18, _throttle2Type[1]);
            _bitArray.Set(19, _throttle2Type[0]);

            /* Modo do Pedal */
            BitArray _pedalMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
            // The pedal mode takes three bits, high bit first, at 20 to 22. This is the last field
            // written.
            _bitArray.Set(20, _pedalMode[2]);
            _bitArray.Set(21, _pedalMode[1]);
            _bitArray.Set(22, _pedalMode[0]);

            /* Adicionando o buffer */
            byte[] _ba = FTManager_Bll.Util.BitMisc.FromReverseBitArray(_bitArray);
            // The result is the four bytes made by FromReverseBitArray.
            b.Add(_ba);

            /* Retorno do valor convertido para buffer */
            return b;
        }

        /// <summary>
        /// Idle flags, 16 bits. Bits 0 to 14 are set, and bit 15 stays false.
        /// </summary>
        private FTManager_Bll.Util.ByteArray IdleFlags_GetBuffer()
        {
            /* Montando os flags */
            FTManager_Bll.Util.ByteArray b = new FTManager_Bll.Util.ByteArray();
            BitArray _bitArray = new BitArray(2 * 8, false);

            /* Marcha Lenta Ativado */
            _bitArray.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

            /* Atuador tipo de controle */
            BitArray _actuatorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
            // The actuator type takes three bits, high bit first, at 1 to 3.
            _bitArray.Set(1, _actuatorType[2]);
            _bitArray.Set(2, _actuatorType[1]);
            _bitArray.Set(3, _actuatorType[0]);

            /* Atuador detecção automática */
            _bitArray.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

            /* Tipo step motor */
            BitArray _stepMotorType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
            // The step motor type takes three bits, high bit first, at 5 to 7.
            _bitArray.Set(5, _stepMotorType[2]);
            _bitArray.Set(6, _stepMotorType[1]);
            _bitArray.Set(7, _stepMotorType[0]);

            /* Correção PID de puxada TPS em Marcha Lenta Ativa */
            _bitArray.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);

            /* Correção s/ PID: Eletroventilador Ligado/Relé Ligado */
            _bitArray.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);

            /* Correção s/ PID: Eletroventilador Desligado/Relé Desligado */
            _bitArray.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);

            /* Correção s/ PID: A/C ligado */
            _bitArray.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);

            /* Marcha Lenta Retorno Suave */
            _bitArray.Set(12, Ajuste.Config.IdleFlags.IgnitionExitRamp);

            /* Correção de Embreagem */
            _bitArray.Set(13, Ajuste.Config.IdleFlags.AutoGearbox_Corr_En);

            /* Invertido Saída - Marcha Lenta Atuador*/
            _bitArray.Set(14, Ajuste.Config.IdleFlags.IdleActuatorInvertOutput);

            /* Adicionando o buffer */
            byte[] _ba = FTManager_Bll.Util.BitMisc.FromReverseBitArray(_bitArray);
            // The result is the two bytes made by FromReverseBitArray.
            b.Add(_ba);

            /* Retorno do valor convertido para buffer */
            return b;
        }

        #endregion

    }
}
