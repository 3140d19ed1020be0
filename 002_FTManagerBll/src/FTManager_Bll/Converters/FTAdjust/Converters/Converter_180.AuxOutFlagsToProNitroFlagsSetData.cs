/*
 * Decodes packed configuration blocks, each received as a ByteArray, into the shared Ajuste.Config
 * model: auxiliary-output flags, alert enables, actions, outputs and thresholds, wheel flags, the
 * gear ramp table and ProNitro flags. Each method turns its buffer into a BitArray with
 * BitMisc.ToReverseBitArray and reads fields at fixed bit positions, so those positions are the
 * wire layout. Fields wider than one bit are rebuilt with the lowest bit position as the most
 * significant bit. The methods share no state except the Ajuste.Config sections they overwrite,
 * and none of them reads what another one wrote.
 */
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;
using System;
using System.Collections;
using Configuration = FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_180 : IConverter
    {

        /// <summary>
        /// Reads bit positions 0 through 63, each used by exactly one field, with no gaps. Any
        /// entries past 63 are ignored. Moving or inserting a field shifts every field after it, so
        /// the whole mapping has to stay in step with the sender's layout.
        /// </summary>
        private void AuxOutFlags_SetData(ByteArray buffer)
        {
            //Transforma o buffer em um bitarray
            BitArray _bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Precondition: the decoded array needs at least 64 entries, or the indexer reads
            // below would go out of range. A short buffer fails here with this message instead of
            // part-way through the assignments.
            if (_bitArray.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // One-byte scratch buffer reused by every multi-bit field. The widest field is 3 bits,
            // so its largest value, 7, fits in byte 0.
            byte[] _tempByteArrBits = new byte[1];
            BitArray _tempBitArray;

            // 2 bits => Modo de operação eletroventilador 1
            _tempBitArray = new BitArray(new bool[] { _bitArray.Get(1), _bitArray.Get(0) });
            // BitArray.CopyTo into a byte[] puts BitArray index 0 into the lowest bit of byte 0.
            // Because the bools are listed as {bit1, bit0}, bit 0 becomes the high bit. Example:
            // bit0 = 1 and bit1 = 0 give {false, true}, which is byte value 2.
            _tempBitArray.CopyTo(_tempByteArrBits, 0);
            // The byte is widened to int for TryParseEnum, and the property's current value is
            // passed as the second argument.
            Ajuste.Config.AuxOutFlags.EletroMode_1 = Extensions.TryParseEnum((int)_tempByteArrBits[0], Ajuste.Config.AuxOutFlags.EletroMode_1);

            // 1 bit => Acionamento do eletroventilador 1 apenas quando ar-condicionado estiver ligado
            Ajuste.Config.AuxOutFlags.EletroAcEN_1 = _bitArray[2];

            // 1 bit => Aciona o eletroventilador 1 somente quando ultrapassar uma determinada temperatura do motor.
            Ajuste.Config.AuxOutFlags.EletroTempEN_1 = _bitArray[3];

            // 2 bits => Modo de operação eletroventilador 2
            _tempBitArray = new BitArray(new bool[] { _bitArray.Get(5), _bitArray.Get(4) });
            _tempBitArray.CopyTo(_tempByteArrBits, 0);
            Ajuste.Config.AuxOutFlags.EletroMode_2 = Extensions.TryParseEnum((int)_tempByteArrBits[0], Ajuste.Config.AuxOutFlags.EletroMode_2);
            
            // 1 bit => Acionamento do eletroventilador 2 apenas quando ar-condicionado estiver ligado
            Ajuste.Config.AuxOutFlags.EletroAcEN_2 = _bitArray[6];

            // 1 bit => Aciona o eletroventilador 2 somente quando ultrapassar uma determinada temperatura do motor.
            Ajuste.Config.AuxOutFlags.EletroTempEN_2 = _bitArray[7];

            // 2 bits => Modo de operação bomba de combustível
            _tempBitArray = new BitArray(new bool[] { _bitArray.Get(9), _bitArray.Get(8) });
            _tempBitArray.CopyTo(_tempByteArrBits, 0);
            Ajuste.Config.AuxOutFlags.FuelPumpMode = Extensions.TryParseEnum((int)_tempByteArrBits[0], Ajuste.Config.AuxOutFlags.FuelPumpMode);

            // 1 bit => Saída para comando do câmbio eletrônico
            Ajuste.Config.AuxOutFlags.ShiftOutputEN = _bitArray[10];

            // 2 bits => Modo de operação Ar-Condicionado
            _tempBitArray = new BitArray(new bool[] { _bitArray.Get(12), _bitArray.Get(11) });
            _tempBitArray.CopyTo(_tempByteArrBits, 0);
            Ajuste.Config.AuxOutFlags.AC_Actuation = Extensions.TryParseEnum((int)_tempByteArrBits[0], Ajuste.Config.AuxOutFlags.AC_Actuation);

            // 1 bit => Habilitar o desligamento do ar-condicionado em baixas rotações
            Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = _bitArray[13];

            // 1 bit => Habilitar o desligamento do ar-condicionado em altas rotações
            Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = _bitArray[14];

            // 1 bit => Habilitar o desligamento do ar-condicionado com TPS acima de 80%
            Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = _bitArray[15];

            // 1 bit => Habilitar o drive do sinal VTEC abaixo de uma determinada rotação configurada para o VTEC OFF
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = _bitArray[16];

            // 1 bit => Habilitar o drive do sinal VTEC acima de uma determinada rotação configurada para o VTEC ON
            Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = _bitArray[17];

            // 3 bits => Modo de operação BOOST
            _tempBitArray = new BitArray(new bool[] { _bitArray.Get(20), _bitArray.Get(19), _bitArray.Get(18) });
            // Same packing with three bits, where bit 18 is the most significant. Example: bits
            // 18, 19, 20 = 1, 1, 0 give {false, true, true}, which is 0 + 2 + 4 = 6.
            _tempBitArray.CopyTo(_tempByteArrBits, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = Extensions.TryParseEnum((int)_tempByteArrBits[0], Ajuste.Config.AuxOutFlags.BOOST_Mode);

            // 1 bit => Saída do BOOST será progressiva com o aumento do BOOST. Caso esteja desativado o BOOST será on/off.
            Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = _bitArray[21];
            
            // 1 bit => Sinal da saída do BOOST
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(_bitArray[22] ? 1 : 0);

            // 1 bit => Se ativo a FTAdjust gerenciará o limitador de giros de lançamento
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = _bitArray[23];

            // 1 bit => Modo de operação do limitador de giros de lançamento
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (Configuration.FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum)(_bitArray[24] ? 1 : 0);

            // 3 bits => Modo de operação NITRO
            _tempBitArray = new BitArray(new bool[] { _bitArray.Get(27), _bitArray.Get(26), _bitArray.Get(25) });
            _tempBitArray.CopyTo(_tempByteArrBits, 0);
            Ajuste.Config.AuxOutFlags.NITRO_Mode = Extensions.TryParseEnum((int)_tempByteArrBits[0], Ajuste.Config.AuxOutFlags.NITRO_Mode);

            // 1 bit => Saída do NITRO será progressiva com o aumento do NITRO Caso esteja desativado o NITRO será on/off.
            Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = _bitArray[28];
            
            // 1 bit => Sinal da saída do NITRO
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(_bitArray[29] ? 1 : 0);

            // 1 bit => Habilitar o NITRO acima de uma determinada temperatura
            Ajuste.Config.AuxOutFlags.NITRO_TempEN = _bitArray[30];

            #region Bits para uso interno, não disponível para usuário

            // 1 bit => Nova opção de saída no map 0
            Ajuste.Config.AuxOutFlags.MapOut_EN = _bitArray[31];

            // 1 bit => Marcha Lenta na partida
            Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = _bitArray[32];

            // 1 bit => Marcha Lenta Temperatura (Aumento de marcha lenta por temperatura)
            Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = _bitArray[33];

            // 1 bit =>  Marcha Lenta 2000 (Aumento de marcha lenta por RPM em 2.000)
            Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = _bitArray[34];

            // 1 bit =>  (N/U - Não utilizado)
            Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = _bitArray[35];

            // 1 bit => Retardo baseado no tempo
            Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = _bitArray[36];
            // Bits 37 to 39 are single enable flags, each copied straight from its position.
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = _bitArray[37];
            Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = _bitArray[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = _bitArray[39];

            // 3 bits => Modo de detecção da marcha
            _tempBitArray = new BitArray(new bool[] { _bitArray.Get(42), _bitArray.Get(41), _bitArray.Get(40) });
            _tempBitArray.CopyTo(_tempByteArrBits, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = Extensions.TryParseEnum((int)_tempByteArrBits[0], Ajuste.Config.AuxOutFlags.GearDetectionMode);

            // Bit 43 is a single flag that sits between the 3-bit gear detection mode (40 to 42)
            // and the two driveshaft flags (44, 45).
            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = _bitArray[43];

            // 1 bit => Utilizar o Driveshaft
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = _bitArray[44];

            // 1 bit => Utilizar o Driveshaft
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = _bitArray[45];

            // 2-bit mode in bits 46 and 47, with bit 46 as the high bit. Example: 46 = 1 and 47 =
            // 1 give 3.
            _tempBitArray = new BitArray(new bool[] { _bitArray.Get(47), _bitArray.Get(46) });
            _tempBitArray.CopyTo(_tempByteArrBits, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = Extensions.TryParseEnum((int)_tempByteArrBits[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

            // 2-bit mode in bits 48 and 49, packed the same way, with bit 48 as the high bit.
            _tempBitArray = new BitArray(new bool[] { _bitArray.Get(49), _bitArray.Get(48) });
            _tempBitArray.CopyTo(_tempByteArrBits, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = Extensions.TryParseEnum((int)_tempByteArrBits[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

            // Bit 50 is a single flag that follows the two driveshaft mode fields.
            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = _bitArray[50];

            // 1 bit => Modo de detecção da marcha (onda contínua/pulsado)
            Ajuste.Config.AuxOutFlags.GearDetection_EN = _bitArray[51];

            // 1 bit =>  Aviso de troca de marchas
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum)(_bitArray[52] ? 1 : 0);

            // Bits 53 and 54 are single flags, copied one-to-one.
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = _bitArray[53];

            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = _bitArray[54];

            // Bits 55 to 57 are three independent closed-loop enable flags.
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = _bitArray[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = _bitArray[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = _bitArray[57];

            // Bits 58 to 61 form the shift-alert group. Bit 59 is cast to the same
            // ShiftAlertModeEnum used for bit 52, with 0 or 1 as the underlying value.
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = _bitArray[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum)(_bitArray[59] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = _bitArray[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = _bitArray[61];

            // Bit 62 is a single flag.
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = _bitArray[62];

            // Bit 63 is the last position the length check guarantees. It is cast straight to the
            // enum as 0 or 1.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (Configuration.FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum)(_bitArray[63] ? 1 : 0);

            #endregion
        }

        /// <summary>
        /// Reads the buffer as consecutive parts: an enable-flag block, an action-flag block, then
        /// twelve 16-bit thresholds. The one index passed by ref ties the reads together, so the
        /// order of the calls below fixes the byte layout. No length check is made before reading.
        /// </summary>
        private void AlertasFlags_SetData(ByteArray buffer)
        {
            // Shared read cursor. Every SubArrayFromRefIdx and ToShort call takes it by ref, so
            // each read continues where the previous one stopped.
            int index = 0;

            BitArray _bitArray;
            // The first slice is AlertEnabledFlagsType.SIZE_BYTES long. Bits 0 to 22 become one
            // enable flag per alert, in the same alert order used by the action block and by
            // AlertOutputFlags_SetData.
            _bitArray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref index, AlertEnabledFlagsType.SIZE_BYTES).ToArray());

            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = _bitArray[0];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = _bitArray[1];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = _bitArray[2];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = _bitArray[3];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = _bitArray[4];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = _bitArray[5];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = _bitArray[6];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = _bitArray[7];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = _bitArray[8];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = _bitArray[9];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = _bitArray[10];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = _bitArray[11];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit= _bitArray[12];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = _bitArray[13];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = _bitArray[14];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError = _bitArray[15];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed = _bitArray[16];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost = _bitArray[17];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat = _bitArray[18];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature = _bitArray[19];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver = _bitArray[20];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.WMI_LevelAlertEn = _bitArray[21];
            Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOverload = _bitArray[22];

            // The second slice holds one 3-bit action per alert. Ten actions fill each group of 32
            // bits: bits 30 and 31 and bits 62 and 63 are not read, so the next groups start at 32
            // and 64.
            _bitArray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref index, AlertActionsFlagsType.SIZE_BYTES).ToArray());
            // Each bool array lists the highest position first, matching the ordering the other
            // multi-bit fields in this class use, so the lowest position of each triple is passed
            // last.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { _bitArray.Get(2), _bitArray.Get(1), _bitArray.Get(0) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { _bitArray.Get(5), _bitArray.Get(4), _bitArray.Get(3) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { _bitArray.Get(8), _bitArray.Get(7), _bitArray.Get(6) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { _bitArray.Get(11), _bitArray.Get(10), _bitArray.Get(9) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { _bitArray.Get(14), _bitArray.Get(13), _bitArray.Get(12) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { _bitArray.Get(17), _bitArray.Get(16), _bitArray.Get(15) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { _bitArray.Get(20), _bitArray.Get(19), _bitArray.Get(18) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { _bitArray.Get(23), _bitArray.Get(22), _bitArray.Get(21) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { _bitArray.Get(26), _bitArray.Get(25), _bitArray.Get(24) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { _bitArray.Get(29), _bitArray.Get(28), _bitArray.Get(27) });
            // The second group of ten starts at bit 32, skipping bits 30 and 31.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { _bitArray.Get(34), _bitArray.Get(33), _bitArray.Get(32) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { _bitArray.Get(37), _bitArray.Get(36), _bitArray.Get(35) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { _bitArray.Get(40), _bitArray.Get(39), _bitArray.Get(38) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { _bitArray.Get(43), _bitArray.Get(42), _bitArray.Get(41) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { _bitArray.Get(46), _bitArray.Get(45), _bitArray.Get(44) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { _bitArray.Get(49), _bitArray.Get(48), _bitArray.Get(47) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { _bitArray.Get(52), _bitArray.Get(51), _bitArray.Get(50) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { _bitArray.Get(55), _bitArray.Get(54), _bitArray.Get(53) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { _bitArray.Get(58), _bitArray.Get(57), _bitArray.Get(56) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { _bitArray.Get(61), _bitArray.Get(60), _bitArray.Get(59) });
            // The third group starts at bit 64, skipping bits 62 and 63. Its last triple ends at
            // bit 72, so this slice needs at least 73 bits.
            Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { _bitArray.Get(66), _bitArray.Get(65), _bitArray.Get(64) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.WMI_LevelAlertAction = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { _bitArray.Get(69), _bitArray.Get(68), _bitArray.Get(67) });
            Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOverloadAction = Extensions.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>(new bool[] { _bitArray.Get(72), _bitArray.Get(71), _bitArray.Get(70) });

            // From here on, values are read with ToShort in this exact order. ExcessRPM is taken
            // without scaling.
            Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref index);
            Ajuste.Config.AlertasFlags.InjectorOpenPrecent = (Convert.ToDouble(buffer.ToShort(ref index)) * 0.1);
            // Pressures are stored in thousandths: a raw 3500 becomes 3.5. The same factor applies
            // to each *0.001 field below.
            Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = (Convert.ToDouble(buffer.ToShort(ref index)) * 0.001);
            Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref index);
            Ajuste.Config.AlertasFlags.ExcessMapPress = (Convert.ToDouble(buffer.ToShort(ref index)) * 0.001);
            Ajuste.Config.AlertasFlags.HighOilPress = (Convert.ToDouble(buffer.ToShort(ref index)) * 0.001);
            Ajuste.Config.AlertasFlags.LowOilPress = (Convert.ToDouble(buffer.ToShort(ref index)) * 0.001);
            Ajuste.Config.AlertasFlags.LowFuelPress = (Convert.ToDouble(buffer.ToShort(ref index)) * 0.001);
            // Temperature is stored in tenths: a raw 1050 becomes 105.0.
            Ajuste.Config.AlertasFlags.HighEngineTemp = (Convert.ToDouble(buffer.ToShort(ref index)) * 0.1);
            Ajuste.Config.AlertasFlags.DifFuelPress_Press = (Convert.ToDouble(buffer.ToShort(ref index)) * 0.001);
            Ajuste.Config.AlertasFlags.DifFuelPress_Error = (Convert.ToDouble(buffer.ToShort(ref index)) * 0.001);
            // The raw value is scaled up by 1000 in integer arithmetic, with no double conversion:
            // a raw 120 becomes 120000.
            Ajuste.Config.AlertasFlags.TurboOverspeed = (buffer.ToShort(ref index) * 1000);
        }

        /// <summary>
        /// Reads only the first AlertOutputEnableFlagsType.SIZE_BYTES of the buffer. The index is
        /// used for that single slice, and any later bytes are not read.
        /// </summary>
        private void AlertOutputFlags_SetData(ByteArray buffer)
        {
            int index = 0;

            BitArray _bitArray;
            // Bits 0 to 22 follow the same alert order as the enable flags in
            // AlertasFlags_SetData, so the same position refers to the same alert in both blocks.
            _bitArray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref index, AlertOutputEnableFlagsType.SIZE_BYTES).ToArray());

            Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM = _bitArray[0];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen = _bitArray[1];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM = _bitArray[2];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP = _bitArray[3];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress = _bitArray[4];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress = _bitArray[5];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress = _bitArray[6];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp = _bitArray[7];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress = _bitArray[8];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail = _bitArray[9];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI = _bitArray[10];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO = _bitArray[11];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit = _bitArray[12];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress = _bitArray[13];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor = _bitArray[14];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError = _bitArray[15];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed = _bitArray[16];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost = _bitArray[17];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat = _bitArray[18];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature = _bitArray[19];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver = _bitArray[20];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.WMI_LevelAlertOut = _bitArray[21];
            Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOverloadOut = _bitArray[22];
        }

        /// <summary>
        /// Decodes wheel and speed-source settings from the first 14 bit positions. Bits 6, 7, 14
        /// and 15 are not read.
        /// </summary>
        private void WheelFlags_SetData(ByteArray buffer)
        {
            BitArray _bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Precondition: at least 16 entries, which covers the highest position read here (13).
            if (_bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] _tempByteArrBits = new byte[1];
            BitArray _tempBitArray;

            // 1 = Usar cálculo da vel. de roda diantieira no cálculo da velocidade do veículopara apresentação e uso geral
            Ajuste.Config.WheelFlags.FrontWheelType = (Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum)(_bitArray[0] ? 1 : 0);

            // 1 = Usar cálculo da vel. de roda traseira no cálculo da velocidade do veículopara apresentação e uso geral
            Ajuste.Config.WheelFlags.RearWheelType = (Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum)(_bitArray[1] ? 1 : 0);

            // 2 bits => Tipo de tração
            _tempBitArray = new BitArray(new bool[] { _bitArray.Get(3), _bitArray.Get(2) });
            _tempBitArray.CopyTo(_tempByteArrBits, 0);
            // Traction type is a 2-bit value with bit 2 as the high bit. Example: bit 2 = 1 and
            // bit 3 = 0 give 2. It is packed through the scratch byte like the fields in
            // AuxOutFlags_SetData.
            Ajuste.Config.WheelFlags.TractionType = Extensions.TryParseEnum((int)_tempByteArrBits[0], Ajuste.Config.WheelFlags.TractionType);

            // 1 = Habilitar o driveshaft para cálculo da velocidade
            Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = _bitArray[4];

            // 1 = Roda do veículo usada no cálculo da velocidade do driveshaft
            Ajuste.Config.WheelFlags.DriveshaftWheelType = (Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum)(_bitArray[5] ? 1 : 0);

            // 3 bit = Fonte de dados da velocidade da roda dianteira
            Ajuste.Config.WheelFlags.FrontDataSource = Extensions.TryParseEnum(BitMisc.BitsToInt(new bool[] { _bitArray.Get(10), _bitArray.Get(9), _bitArray.Get(8) }), Ajuste.Config.WheelFlags.FrontDataSource);

            // 3 bit = Fonte de dados da velocidade da roda traseira
            Ajuste.Config.WheelFlags.RearDataSource = Extensions.TryParseEnum(BitMisc.BitsToInt(new bool[] { _bitArray.Get(13), _bitArray.Get(12), _bitArray.Get(11) }), Ajuste.Config.WheelFlags.RearDataSource);
        }

        /// <summary>
        /// Rebuilds the gear ramp table from consecutive pairs of 16-bit values, delay then time,
        /// one pair per slot. The buffer therefore needs two values for each of the
        /// GEARRAMPTABLECAPACITY slots.
        /// </summary>
        private void GearRamps_SetData(ByteArray buffer)
        {
            int index = 0;

            // Clearing first means the keys 0 to capacity-1 added below go into an empty table,
            // and no entries from an earlier load remain.
            Ajuste.Config.GearRamps.Table.Clear();
            // The number of entries is fixed by GEARRAMPTABLECAPACITY, not by the buffer length.
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
            {
                GearRampItem _gearRampItem = new GearRampItem();
                _gearRampItem.Atraso = Convert.ToDouble(buffer.ToShort(ref index)) / 10;
                // Time is stored in hundredths: a raw 150 becomes 1.5. Each pair is read delay
                // first, then time, so swapping these lines would swap the fields.
                _gearRampItem.Tempo = Convert.ToDouble(buffer.ToShort(ref index)) / 100;
                // The loop counter is the key, so entries are numbered from 0 in buffer order.
                Ajuste.Config.GearRamps.Table.Add(i, _gearRampItem);
            }
        }

        /// <summary>
        /// Only bit positions 0 to 3 are read: an enable flag, a 2-bit start mode and a 1-bit
        /// output mode.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer)
        {
            BitArray _bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check asks for 16 entries, even though the highest position read is 3.
            if (_bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] _tempByteArrBits = new byte[1];
            BitArray _tempBitArray;

            // 1 bit = Habilitar o ProNitro para automação dos bicos
            Ajuste.Config.ProNitroFlags.Enabled = _bitArray[0];

            // 2 bits => Modo de partida do ProNitro
            _tempBitArray = new BitArray(new bool[] { _bitArray.Get(2), _bitArray.Get(1) });
            _tempBitArray.CopyTo(_tempByteArrBits, 0);
            // Start mode comes from bits 1 and 2, with bit 1 as the high bit. Example: bit 1 = 0
            // and bit 2 = 1 give 1.
            Ajuste.Config.ProNitroFlags.StartMode = Extensions.TryParseEnum((int)_tempByteArrBits[0], Ajuste.Config.ProNitroFlags.StartMode);

            // 1 bit => Modo de saída do ProNitro
            Ajuste.Config.ProNitroFlags.OutputMode = (Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum)(_bitArray[3] ? 1 : 0);
        }
    }
}
