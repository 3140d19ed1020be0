/*
 * Decodes fixed-layout byte buffers into configuration objects: EV flag groups, alert enables and
 * actions, input and output sensor records, and display interface settings. Each flag method turns
 * its buffer into a BitArray through BitMisc.ToReverseBitArray, checks a minimum bit count, then
 * copies chosen bit indices into the matching group under Ajuste.Config. Each record method walks
 * its buffer with an int cursor passed by ref, so the order of the reads defines the byte layout.
 * Nested parts are cut out with SubArrayFromRefIdx and handed to helpers such as ChConfig_SetData,
 * LineaTable_SetData and DashItem_SetData, which start their own cursor at zero. Nothing is
 * returned; results are written into the objects passed in or into those reached through Ajuste.
 */
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_176 : IConverter
    {

        #region Bit Flags

        /// <summary>
        /// Copies bits 0 to 2 into the creeping settings. The length check runs before any
        /// assignment, so a buffer under 16 bits throws and leaves all three settings unchanged.
        /// Bits 3 and up are not read.
        /// </summary>
        private void EV_Creeping_Flags_SetData(ByteArray buffer)
        {
            // Index 0 is treated as the first flag in whatever bit order BitMisc.ToReverseBitArray
            // produces; every flag method in this group relies on that same ordering.
            BitArray bit_array = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bit_array.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_CreepingFlags.EV_EnableCreepingMode = bit_array[0];
            Ajuste.Config.EV_CreepingFlags.EV_CreepingSourceRef = bit_array[1];
            Ajuste.Config.EV_CreepingFlags.EV_CreepingRampupMode = bit_array[2];
        }

        /// <summary>
        /// Uses the same pattern as the creeping flags: bits 0 to 2 go to the reverse-control
        /// group, and a buffer under 16 bits throws before anything is written.
        /// </summary>
        private void EV_Reverse_Flags_SetData(ByteArray buffer)
        {
            BitArray bit_array = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bit_array.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableReverseCtrl = bit_array[0];
            Ajuste.Config.EV_ReverseCtrlFlags.EV_ReverseSourceRef = bit_array[1];
            Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableSpeedToAllowDirectionChange = bit_array[2];
        }

        /// <summary>
        /// Reads only bits 0 and 1 into the servo brake group. The 16-bit minimum still applies
        /// even though only two bits are used.
        /// </summary>
        private void ServoBrakeFlags_SetData(ByteArray buffer)
        {
            BitArray bit_array = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bit_array.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeByPress = bit_array[0];
            Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeForceActiveWhenPedalPress = bit_array[1];
        }

        /// <summary>
        /// Reads only bits 0 and 1 into the brake light group. The same 16-bit minimum and
        /// throw-before-write order apply.
        /// </summary>
        private void BreakLightFlags_SetData(ByteArray buffer)
        {
            BitArray bit_array = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bit_array.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByPedal = bit_array[0];
            Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByEvRegen = bit_array[1];
        }

        /// <summary>
        /// Only bit 0 is meaningful here, but a buffer under 16 bits still throws, so callers must
        /// pass the full flag word.
        /// </summary>
        private void TailLightFlags_SetData(ByteArray buffer)
        {
            BitArray bit_array = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bit_array.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_TailLightFlags.TailLightControl = bit_array[0];
        }

        /// <summary>
        /// Copies bits 0 to 3 into the general EV flags. Bits 4 and up are ignored.
        /// </summary>
        private void EV_Flags_SetData(ByteArray buffer)
        {
            BitArray bit_array = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bit_array.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_Flags.EV_PowerShift_Enable = bit_array[0];
            Ajuste.Config.EV_Flags.EV_CalcMetrics = bit_array[1];
            Ajuste.Config.EV_Flags.EV_CVW500_TorqueMode_En = bit_array[2];
            Ajuste.Config.EV_Flags.EV_TorqueReverseSignal = bit_array[3];
        }

        /// <summary>
        /// Maps 25 consecutive bits, indices 0 to 24, onto the auxiliary output settings. The check
        /// demands at least 64 bits, so the flag word is wider than the bits read; bits 25 to 63
        /// are ignored.
        /// </summary>
        private void EV_AuxOutFlags1_SetData(ByteArray buffer)
        {
            BitArray bit_array = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bit_array.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_AuxOutFlags1.EV_ParkBrakeOutput = bit_array[0];              // 0x0001;  0 - OUT 9;  Ativa a saída do freio do estacionamento.
            Ajuste.Config.EV_AuxOutFlags1.EV_TorquePer_PWM_Output = bit_array[1];         // 0x0002;  1 - OUT10;  ignorar
            Ajuste.Config.EV_AuxOutFlags1.EV_InverterPowerUpInvertOutput = bit_array[2];  // 0x0004;  2 - OUT 6;  Inverte sinal da saída de partida do inversor.
            Ajuste.Config.EV_AuxOutFlags1.EV_EnableAllInvertOutput = bit_array[3];        // 0x0008;  3 - OUT10;
            Ajuste.Config.EV_AuxOutFlags1.EV_EnableDCDCInvertOutput = bit_array[4];       // 0x0010;  4 - OUT 4;  ignorar
            Ajuste.Config.EV_AuxOutFlags1.ServoBrakeInvertOutput = bit_array[5];          // 0x0020;  5 - OUT 3;  Inverte sinal da saída do atuador do ABS/TCS.
            Ajuste.Config.EV_AuxOutFlags1.TailLightInvertOutput = bit_array[6];           // 0x0040;  6 - OUT 2;  Inverte sinal da saída da lanterna traseira.
            Ajuste.Config.EV_AuxOutFlags1.BreakLightInvertOutput = bit_array[7];          // 0x0080;  7 - OUT 9;  Inverte sinal da saída do pisca.
            Ajuste.Config.EV_AuxOutFlags1.WaterPumpInvertOutput = bit_array[8];           // 0x0100;  8 - OUT 8;  Inverte sinal da saída da bomba de água do radiador das baterias.
            Ajuste.Config.EV_AuxOutFlags1.EV_EnableChargeInvertOutput = bit_array[9];     // 0x0200;  9 - OUT10;  Inverte sinal de habilitação do carregador.
            Ajuste.Config.EV_AuxOutFlags1.Eletro2_Source_By_Water_Pump = bit_array[10];   // 0x0400; 10 - OUT 7;  Habilita a saída do eletroventilador como segunda saída da bomba de água.
            Ajuste.Config.EV_AuxOutFlags1.WaterPump1_EN = bit_array[11];                  // 0x0800; 11 - OUT 1;  Habilita a bomba de água do radiador das baterias.
            Ajuste.Config.EV_AuxOutFlags1.Signalization_EN = bit_array[12];               // 0x1000; 12 - OUT 5;  Habilita a buzina.
            Ajuste.Config.EV_AuxOutFlags1.ServoBrake_EN = bit_array[13];                  // 0x2000; 13 - OUT 3;  Habilita a saída do atuador do ABS/TCS.
            Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_POS = bit_array[14];          // 0x4000; 14 - OUT 1;  Habilita AV_PowerContactor_POS - Bateria Positivo.
            Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_NEG = bit_array[15];          // 0x8000; 15 - OUT 2;  Habilita AV_PowerContactor_NEG - Bateria Negativo.
            // From here on the bits lie past the first 16, so a value read with only a 16-bit word
            // would hit the length check rather than an index error.
            Ajuste.Config.EV_AuxOutFlags1.EV_MotorBrakeOutput = bit_array[16];            // Ativa a saída do freio do motor quando acelerador < 2% ou aperta o pedal de freio.
            Ajuste.Config.EV_AuxOutFlags1.EV_MotorForwardOutput = bit_array[17];          // Ativa a saída de acionamento para frente em ev:
            Ajuste.Config.EV_AuxOutFlags1.EV_MotorReverseOutput = bit_array[18];          // Ativa a saída de acionamento da ré em ev:
            Ajuste.Config.EV_AuxOutFlags1.EV_StateControl_EN = bit_array[19];             // Habilita controle de estado do evDriving
            Ajuste.Config.EV_AuxOutFlags1.EV_PowerTrainCtrl_EN = bit_array[20];           // Habilita controle de cortes e derates do ev:
            Ajuste.Config.EV_AuxOutFlags1.EV_BatteryCtrl_EN = bit_array[21];              // Habilita controle e segurança da bateria.
            Ajuste.Config.EV_AuxOutFlags1.EV_DrivingCtrl_EN = bit_array[22];              // Habilita controle de direção do Modo Path do ev:.
            Ajuste.Config.EV_AuxOutFlags1.EV_ChargeCtrl_EN = bit_array[23];               // Habilita controle do carregador no Modo Smart do ev:.
            Ajuste.Config.EV_AuxOutFlags1.EV_HybridCtrl_EN = bit_array[24];               // Habilita algoritmo do Core Hybrid.
        }

        /// <summary>
        /// Copies alert-enable bits into EV_AlertEnabledFlags after requiring at least 32 bits.
        /// Each alert keeps the bit index shown in its mask comment, so the indices are not
        /// consecutive.
        /// </summary>
        private void EV_AlertEnable_SetData(ByteArray buffer)
        {
            int position = 0;

            BitArray bit_array = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bit_array.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Msg_Drive_Creeping = bit_array[0];                                                   // 0x00000001 - Engaja Rastejo
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Msg_CreepingOverRun = bit_array[1];                                                  // 0x00000002 - Sinal de movimento no Rastejo
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Msg_ChangedMotorDirection = bit_array[2];                                            // 0x00000004 - Tentativa de mudança no sentido de caminhada
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Msg_RechargePosKey = bit_array[3];                                                   // 0x00000008 - Tentativa de mudança de corrente de recarga na Chave Positiva
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Msg_VehicleStatus = bit_array[4];                                                    // 0x00000010 - Mudança de modo de operação do veículo

            // Bit 5 is not mapped to any alert, so the BMS group starts at bit 6 (mask 0x00000040)
            // rather than continuing from bit 4.
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_PackTooHot = bit_array[6];                                                       // 0x00000040
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellOverVoltage = bit_array[7];                                                  // 0x00000080
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellUnderVoltage = bit_array[8];                                                 // 0x00000100
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentCCL = bit_array[9];                                                   // 0x00000200
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentDCL = bit_array[10];                                                  // 0x00000400
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Comunication = bit_array[11];                                                    // 0x00000800
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Isolation = bit_array[12];                                                       // 0x00001000
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellHighResistence = bit_array[13];                                              // 0x00002000
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Interlock = bit_array[14];                                                       // 0x00004000

            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_PackTooHot = bit_array[15];                                                      // 0x00008000
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InVoltageError = bit_array[16];                                                  // 0x00010000
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_Comunication = bit_array[17];                                                    // 0x00020000
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_HardwareError = bit_array[18];                                                   // 0x00040000
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InitState = bit_array[19];                                                       // 0x00080000

            // Bit 20 is not mapped either, so the inverter group starts at bit 21 (mask
            // 0x00200000).
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_MotorOverTemp = bit_array[21];                                              // 0x00200000
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverTemp = bit_array[22];                                                   // 0x00400000
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverVoltage = bit_array[23];                                                // 0x00800000
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_UnderVoltage = bit_array[24];                                               // 0x01000000
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverCurrent = bit_array[25];                                                // 0x02000000
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_EncoderFault = bit_array[26];                                               // 0x04000000
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Comunication = bit_array[27];                                               // 0x08000000
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Derate = bit_array[28];                                                     // 0x10000000
        }

        /// <summary>
        /// Decodes one action code per alert from multi-bit fields. The five message alerts use
        /// 2-bit fields in bits 0 to 9; the BMS, OBC and inverter alerts use 3-bit fields from bit
        /// 12 on. Each field is handed to TryParseEnum as a bool array ordered from its highest bit
        /// down to its lowest.
        /// </summary>
        private void EV_AlertAction_SetData(ByteArray buffer)
        {
            int position = 0;

            // Only the first AlertActionsFlagsType.SIZE_BYTES bytes are converted, so any extra
            // bytes in the buffer do not affect the bit count or the indices.
            BitArray bit_array = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref position, AlertActionsFlagsType.SIZE_BYTES).ToArray());
            // The length check is applied to the sliced array. If SIZE_BYTES yields fewer than 96
            // bits, this throws before any action is written.
            if (bit_array.Count < 96) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // For example, EV_Msg_Drive_Creeping passes bit 1 first and bit 0 second. The earlier
            // bit index is therefore the later array element.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Msg_Drive_Creeping = new bool[] { bit_array.Get(1), bit_array.Get(0) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();       // Engaja Rastejo
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Msg_CreepingOverRun = new bool[] { bit_array.Get(3), bit_array.Get(2) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();     // Sinal de movimento no Rastejo
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Msg_ChangedMotorDirection = new bool[] { bit_array.Get(5), bit_array.Get(4) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>(); // Tentativa de mudança no sentido de caminhada
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Msg_RechargePosKey = new bool[] { bit_array.Get(7), bit_array.Get(6) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();        // Tentativa de mudança de corrente de recarga na Chave Positiva
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Msg_VehicleStatus = new bool[] { bit_array.Get(9), bit_array.Get(8) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();         // Mudança de modo de operação do veículo

            // The 3-bit fields begin at bit 12, so bits 10 and 11 are not read. For example,
            // EV_BMS_PackTooHot passes bits 14, 13 and 12 in that order.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_PackTooHot = new bool[] { bit_array.Get(14), bit_array.Get(13), bit_array.Get(12) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellOverVoltage = new bool[] { bit_array.Get(17), bit_array.Get(16), bit_array.Get(15) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellUnderVoltage = new bool[] { bit_array.Get(20), bit_array.Get(19), bit_array.Get(18) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentCCL = new bool[] { bit_array.Get(23), bit_array.Get(22), bit_array.Get(21) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentDCL = new bool[] { bit_array.Get(26), bit_array.Get(25), bit_array.Get(24) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Comunication = new bool[] { bit_array.Get(29), bit_array.Get(28), bit_array.Get(27) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            // The field start jumps from bit 29 to bit 32, leaving bits 30 and 31 unread. Keep
            // each index as written rather than deriving it from a fixed stride.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Isolation = new bool[] { bit_array.Get(34), bit_array.Get(33), bit_array.Get(32) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellHighResistence = new bool[] { bit_array.Get(37), bit_array.Get(36), bit_array.Get(35) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Interlock = new bool[] { bit_array.Get(40), bit_array.Get(39), bit_array.Get(38) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_PackTooHot = new bool[] { bit_array.Get(43), bit_array.Get(42), bit_array.Get(41) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InVoltageError = new bool[] { bit_array.Get(46), bit_array.Get(45), bit_array.Get(44) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_Comunication = new bool[] { bit_array.Get(49), bit_array.Get(48), bit_array.Get(47) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_HardwareError = new bool[] { bit_array.Get(52), bit_array.Get(51), bit_array.Get(50) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InitState = new bool[] { bit_array.Get(55), bit_array.Get(54), bit_array.Get(53) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            // The field start jumps again, from bit 55 to bit 59, so bits 56 to 58 are not read.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_MotorOverTemp = new bool[] { bit_array.Get(61), bit_array.Get(60), bit_array.Get(59) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            // One more jump, from bit 61 to bit 64, leaves bits 62 and 63 unread.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverTemp = new bool[] { bit_array.Get(66), bit_array.Get(65), bit_array.Get(64) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverVoltage = new bool[] { bit_array.Get(69), bit_array.Get(68), bit_array.Get(67) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_UnderVoltage = new bool[] { bit_array.Get(72), bit_array.Get(71), bit_array.Get(70) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverCurrent = new bool[] { bit_array.Get(75), bit_array.Get(74), bit_array.Get(73) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_EncoderFault = new bool[] { bit_array.Get(78), bit_array.Get(77), bit_array.Get(76) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Comunication = new bool[] { bit_array.Get(81), bit_array.Get(80), bit_array.Get(79) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            // This last field ends at bit 84, so bits 85 to 95 of the 96 required are not read.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Derate = new bool[] { bit_array.Get(84), bit_array.Get(83), bit_array.Get(82) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        }

        /// <summary>
        /// Reads an output sensor record in fixed order: a ushort output function, a ushort output
        /// mode, then a 32-bit PWM time base. That is 8 bytes, read from offset 0 of the buffer
        /// given.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                int pos = 0;

                // Each ushort is widened to int for TryParseEnum. The property's current value is
                // passed in, which also fixes the enum type that is parsed.
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref pos)).TryParseEnum(outSensor.OutputFunction);
                outSensor.OutputMode = ((int)buffer.ToUShort(ref pos)).TryParseEnum(outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref pos);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Reads an input sensor record field by field with one cursor. The offsets below count
        /// shorts and ushorts as 2 bytes, and each SubArrayFromRefIdx call moves the cursor past
        /// its slice. The record then spans 196 bytes in total.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int pos = 0;

                inSensor.SensorType = ((int)buffer.ToUShort(ref pos)).TryParseEnum(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref pos)).TryParseEnum(inSensor.MeasureType);
                // OffSet is signed, whereas the two enum fields before it are read as unsigned.
                inSensor.OffSet = buffer.ToShort(ref pos);

                // The 2-byte channel configuration starts at offset 6 and is decoded bit by bit in
                // ChConfig_SetData.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref pos, 2));

                inSensor.Maximum = buffer.ToShort(ref pos);
                inSensor.Minimum = buffer.ToShort(ref pos);

                // The 128-byte linearization table starts at offset 12 and ends at 139.
                // LineaTableSize follows it at offset 140.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref pos, 128));

                inSensor.LineaTableSize = buffer.ToShort(ref pos);
                // AvrgPoints and DeltaPercentSamples are one byte each, at offsets 142 and 143.
                // They are read by direct indexing with a post-increment rather than through a
                // helper.
                inSensor.AvrgPoints = buffer[pos++];
                inSensor.DeltaPercentSamples = buffer[pos++];

                inSensor.DigitalTriggerHi = buffer.ToUShort(ref pos);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref pos);

                inSensor.FreqMult = buffer.ToUShort(ref pos);
                inSensor.FreqDiv = buffer.ToUShort(ref pos);

                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref pos)).TryParseEnum(inSensor.DigitalConfig);
                // The three text fields are fixed-width at 3, 21 and 8 bytes, starting at offset
                // 154. Every NUL character is removed, not just trailing padding, so a shorter
                // text comes back without its fill bytes.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref pos, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref pos, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref pos, 8).ToArray()).Replace("\0", "");

                inSensor.SensorDivider = buffer.ToUShort(ref pos);
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref pos));
                // The stored Q value is scaled by hundredths. For example, a raw 150 becomes 1.5
                // and a raw -20 becomes -0.2.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref pos));
                inSensor.Vago_01 = buffer.ToUShort(ref pos);

                // This runs after every field has been read, so it changes no offsets. A stored
                // divider of 0 is replaced by 1, which means a zero divider is never kept on the
                // sensor.
                if (inSensor.SensorDivider == 0) inSensor.SensorDivider = 1;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Unpacks the 16-bit channel configuration. Bits 0 to 1 and 3 to 4 form two 2-bit enum
        /// fields, and bits 2 and 5 to 10 are single switches. Bits 11 to 15 are not read.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            BitArray bit_array = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bit_array.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] chModeValue = new byte[1];
            // BitArray.CopyTo packs element 0 into the least significant bit, so the value is bit1
            // + 2 × bit0. For example, bit 1 set with bit 0 clear gives 1, and bit 0 set with bit
            // 1 clear gives 2.
            new BitArray(new bool[] { bit_array.Get(1), bit_array.Get(0) }).CopyTo(chModeValue, 0);
            inSensor.ChConfig.ChMode = ((int)chModeValue[0]).TryParseEnum(inSensor.ChConfig.ChMode);
            inSensor.ChConfig.LineaTableEnabled = bit_array[2];

            byte[] chOffSetValue = new byte[1];
            // Uses the same packing as ChMode: the value is bit4 + 2 × bit3, so bit 3 alone gives
            // 2 and both bits set give 3.
            new BitArray(new bool[] { bit_array.Get(4), bit_array.Get(3) }).CopyTo(chOffSetValue, 0);
            inSensor.ChConfig.ChOffSet = ((int)chOffSetValue[0]).TryParseEnum(inSensor.ChConfig.ChOffSet);
            inSensor.ChConfig.MaxMinEnabled = bit_array[5];
            inSensor.ChConfig.PercentMode = bit_array[6];
            inSensor.ChConfig.PuSel = bit_array[7];
            inSensor.ChConfig.DigitalInverted = bit_array[8];

            // Bits 9 and 10 are the last ones used, which leaves the upper five bits of the word
            // ignored.
            inSensor.ChConfig.DigitalFilter_EN = bit_array[9];
            inSensor.ChConfig.Calibrated = bit_array[10];
        }

        /// <summary>
        /// Rebuilds the linearization table from the 128-byte slice. All X values come first as
        /// unsigned 16-bit numbers, then all Y values as signed ones, and each Y is paired with the
        /// X at the same index. The slice must hold 2 × IN_SENSOR_SIZE such values.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // The table is cleared first, so loading the same sensor twice replaces its points
            // instead of appending a second set.
            inSensor.LineaTable.Tabela.Clear();

            int position = 0;

            System.Collections.Generic.List<double> listX = new System.Collections.Generic.List<double>();

            // The X values are read as one block rather than interleaved with Y. The cursor is
            // after the last X when the second loop starts.
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                listX.Add(Convert.ToDouble(buffer.ToUShort(ref position)));
            }

            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // The second loop continues from the shared position, so the i-th short read here
                // becomes the Y for listX[i].
                InSensorLineaItem linea_item = new InSensorLineaItem(listX[i], buffer.ToShort(ref position));
                inSensor.LineaTable.Tabela.Add(linea_item);
            }
        }

        /// <summary>
        /// Reads the display interface block: a 4-byte flags word, ten short settings, one
        /// fixed-size record per existing dash item, a short demo time, a 4-byte unit string, and
        /// seven more short unit settings.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int position = 0;

                // The flags take the first 4 bytes and are decoded by InterfaceFlags_SetData. The
                // short settings start at offset 4.
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref position, 4));
                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref position);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref position);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref position);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref position);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref position);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref position);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref position);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref position);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref position);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref position);

                // The number of dash records read comes from the length of the existing DashItems
                // array, not from the data. The array must already match the record count, or
                // every field after the loop is read from the wrong offset.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    // Each item gets its own InterfaceDashItem.SIZE_BYTES slice, so the cursor
                    // always advances by that size whatever DashItem_SetData actually reads.
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref position, InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref position);
                // The fuel flow unit is a fixed 4-byte text with every NUL removed, the same way
                // the sensor text fields are handled.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref position, 4).ToArray()).Replace("\0", "");
                // Dash_Qtty is read only after the dash loop has run, so it plays no part in how
                // many items were decoded.
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref position);
                Ajuste.Interface.UnitFlow = buffer.ToShort(ref position);
                Ajuste.Interface.UnitCapacity = buffer.ToShort(ref position);
                Ajuste.Interface.UnitPower = buffer.ToShort(ref position);
                Ajuste.Interface.UnitTorque = buffer.ToShort(ref position);
                Ajuste.Interface.UnitConsumption = buffer.ToShort(ref position);
                Ajuste.Interface.UnitDensity = buffer.ToShort(ref position);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Decodes one dash item from its own slice: eleven 16-bit fields in order, 22 bytes. Row,
        /// Column, the limits and the alarm values are signed, while the three enum fields are read
        /// as unsigned.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int position = 0;

            interfaceDashItem.Row = buffer.ToShort(ref position);
            interfaceDashItem.Column = buffer.ToShort(ref position);
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref position)).TryParseEnum(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref position)).TryParseEnum(interfaceDashItem.DashItem);

            // This slot is read into a local only. Reading it moves the cursor past its two bytes,
            // so ExibMin and the fields after it land on the right offsets.
            int Linear = buffer.ToShort(ref position);

            interfaceDashItem.ExibMin = buffer.ToShort(ref position);
            interfaceDashItem.ExibMax = buffer.ToShort(ref position);
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref position)).TryParseEnum(interfaceDashItem.AlarmType);

            interfaceDashItem.AlarmMin = buffer.ToShort(ref position);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref position);
            // CautionValue ends at byte 22. Any remaining bytes in a larger SIZE_BYTES slice are
            // left unread.
            interfaceDashItem.CautionValue = buffer.ToShort(ref position);
        }

        #endregion Bit Flags
    }
}
