/*
 * Decodes raw byte buffers into the configuration objects held by Ajuste, or into the sensor
 * object passed in, and returns nothing. Each flag decoder first runs the bytes through
 * BitMisc.ToReverseBitArray and checks a minimum bit count. It then copies fixed bit positions
 * into booleans, or packs small groups of bits into enum values. The record decoders walk the
 * buffer with a local refIdx cursor that every read advances, so the order of the reads is the
 * byte layout. Nested records are cut off with SubArrayFromRefIdx and handed to helper decoders,
 * which start their own cursor at zero.
 */
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_175 : IConverter
    {

        /// <summary>
        /// Reads the creeping flags from bits 0 to 2. The guard asks for at least 16 bits, so
        /// callers must pass the whole two-byte word even though only three bits are used.
        /// </summary>
        private void EV_Creeping_Flags_SetData(ByteArray buffer)
        {
            BitArray bitBuffer = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The length check runs before any assignment, so a short buffer throws and leaves
            // every existing flag in Ajuste.Config unchanged; the other flag decoders below follow
            // the same pattern.
            if (bitBuffer.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }
            Ajuste.Config.EV_CreepingFlags.EV_EnableCreepingMode = bitBuffer[0];
            Ajuste.Config.EV_CreepingFlags.EV_CreepingSourceRef = bitBuffer[1];
            Ajuste.Config.EV_CreepingFlags.EV_CreepingRampupMode = bitBuffer[2];
        }

        /// <summary>
        /// Same layout as the creeping flags: a word of at least 16 bits, of which only bits 0 to 2
        /// are read, here for the reverse-control settings.
        /// </summary>
        private void EV_Reverse_Flags_SetData(ByteArray buffer)
        {
            BitArray bitBuffer = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitBuffer.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }
            Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableReverseCtrl = bitBuffer[0];
            Ajuste.Config.EV_ReverseCtrlFlags.EV_ReverseSourceRef = bitBuffer[1];
            Ajuste.Config.EV_ReverseCtrlFlags.EV_EnableSpeedToAllowDirectionChange = bitBuffer[2];
        }

        /// <summary>
        /// Only bits 0 and 1 carry servo brake settings; any further bits in the required 16 are
        /// ignored.
        /// </summary>
        private void ServoBrakeFlags_SetData(ByteArray buffer)
        {
            BitArray bitBuffer = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitBuffer.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }
            Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeByPress = bitBuffer[0];
            Ajuste.Config.EV_ServoBrakeFlags.ServoBrakeForceActiveWhenPedalPress = bitBuffer[1];
        }

        /// <summary>
        /// Bit 0 selects brake light control by pedal and bit 1 control by regeneration; the
        /// remaining bits of the 16-bit minimum are not read.
        /// </summary>
        private void BreakLightFlags_SetData(ByteArray buffer)
        {
            BitArray bitBuffer = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitBuffer.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }
            Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByPedal = bitBuffer[0];
            Ajuste.Config.EV_BrakeLightFlags.BreaklightControlByEvRegen = bitBuffer[1];
        }

        /// <summary>
        /// A single meaningful bit (bit 0) in a buffer that must still provide at least 16 bits.
        /// </summary>
        private void TailLightFlags_SetData(ByteArray buffer)
        {
            BitArray bitBuffer = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitBuffer.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }
            Ajuste.Config.EV_TailLightFlags.TailLightControl = bitBuffer[0];
        }

        /// <summary>
        /// Four general EV flags sit in bits 0 to 3 of a word of at least 16 bits.
        /// </summary>
        private void EV_Flags_SetData(ByteArray buffer)
        {
            BitArray bitBuffer = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitBuffer.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }
            Ajuste.Config.EV_Flags.EV_PowerShift_Enable = bitBuffer[0];
            Ajuste.Config.EV_Flags.EV_CalcMetrics = bitBuffer[1];
            Ajuste.Config.EV_Flags.EV_CVW500_TorqueMode_En = bitBuffer[2];
            Ajuste.Config.EV_Flags.EV_TorqueReverseSignal = bitBuffer[3];
        }

        /// <summary>
        /// The guard demands at least 64 bits, but only bits 0 to 24 are mapped, one flag per index
        /// in ascending order. Reordering these lines would attach bits to the wrong outputs.
        /// </summary>
        private void EV_AuxOutFlags1_SetData(ByteArray buffer)
        {
            BitArray bitBuffer = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitBuffer.Count < 64)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }
            Ajuste.Config.EV_AuxOutFlags1.EV_ParkBrakeOutput = bitBuffer[0];
            Ajuste.Config.EV_AuxOutFlags1.EV_TorquePer_PWM_Output = bitBuffer[1];
            Ajuste.Config.EV_AuxOutFlags1.EV_InverterPowerUpInvertOutput = bitBuffer[2];
            Ajuste.Config.EV_AuxOutFlags1.EV_EnableAllInvertOutput = bitBuffer[3];
            Ajuste.Config.EV_AuxOutFlags1.EV_EnableDCDCInvertOutput = bitBuffer[4];
            Ajuste.Config.EV_AuxOutFlags1.ServoBrakeInvertOutput = bitBuffer[5];
            Ajuste.Config.EV_AuxOutFlags1.TailLightInvertOutput = bitBuffer[6];
            Ajuste.Config.EV_AuxOutFlags1.BreakLightInvertOutput = bitBuffer[7];
            Ajuste.Config.EV_AuxOutFlags1.WaterPumpInvertOutput = bitBuffer[8];
            Ajuste.Config.EV_AuxOutFlags1.EV_EnableChargeInvertOutput = bitBuffer[9];
            Ajuste.Config.EV_AuxOutFlags1.Eletro2_Source_By_Water_Pump = bitBuffer[10];
            Ajuste.Config.EV_AuxOutFlags1.WaterPump1_EN = bitBuffer[11];
            Ajuste.Config.EV_AuxOutFlags1.Signalization_EN = bitBuffer[12];
            Ajuste.Config.EV_AuxOutFlags1.ServoBrake_EN = bitBuffer[13];
            Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_POS = bitBuffer[14];
            Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_NEG = bitBuffer[15];
            Ajuste.Config.EV_AuxOutFlags1.EV_MotorBrakeOutput = bitBuffer[16];
            Ajuste.Config.EV_AuxOutFlags1.EV_MotorForwardOutput = bitBuffer[17];
            Ajuste.Config.EV_AuxOutFlags1.EV_MotorReverseOutput = bitBuffer[18];
            Ajuste.Config.EV_AuxOutFlags1.EV_StateControl_EN = bitBuffer[19];
            Ajuste.Config.EV_AuxOutFlags1.EV_PowerTrainCtrl_EN = bitBuffer[20];
            Ajuste.Config.EV_AuxOutFlags1.EV_BatteryCtrl_EN = bitBuffer[21];
            Ajuste.Config.EV_AuxOutFlags1.EV_DrivingCtrl_EN = bitBuffer[22];
            Ajuste.Config.EV_AuxOutFlags1.EV_ChargeCtrl_EN = bitBuffer[23];
            Ajuste.Config.EV_AuxOutFlags1.EV_HybridCtrl_EN = bitBuffer[24];
        }

        /// <summary>
        /// Maps one enable bit per alert from a buffer of at least 32 bits. Indices 5 and 20 are
        /// not read, so the BMS group starts at bit 6 and the inverter group at bit 21. Any new
        /// alert must use the index the device layout assigns, not the next free line.
        /// </summary>
        private void EV_AlertEnable_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 32)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Msg_Drive_Creeping = bitArray[0];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Msg_CreepingOverRun = bitArray[1];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Msg_ChangedMotorDirection = bitArray[2];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Msg_RechargePosKey = bitArray[3];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Msg_VehicleStatus = bitArray[4];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_PackTooHot = bitArray[6];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellOverVoltage = bitArray[7];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellUnderVoltage = bitArray[8];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentCCL = bitArray[9];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentDCL = bitArray[10];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Comunication = bitArray[11];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Isolation = bitArray[12];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellHighResistence = bitArray[13];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Interlock = bitArray[14];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_PackTooHot = bitArray[15];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InVoltageError = bitArray[16];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_Comunication = bitArray[17];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_HardwareError = bitArray[18];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InitState = bitArray[19];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_MotorOverTemp = bitArray[21];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverTemp = bitArray[22];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverVoltage = bitArray[23];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_UnderVoltage = bitArray[24];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverCurrent = bitArray[25];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_EncoderFault = bitArray[26];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Comunication = bitArray[27];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Derate = bitArray[28];
        }

        /// <summary>
        /// Decodes the action chosen for each alert from packed bit groups. The first five message
        /// alerts use 2-bit groups (bits 0 to 9), and the BMS, OBC and inverter alerts use 3-bit
        /// groups.
        /// </summary>
        private void EV_AlertAction_SetData(ByteArray buffer)
        {
            int refIdx = 0;
            // Only the first AlertActionsFlagsType.SIZE_BYTES bytes are sliced off, starting at
            // offset 0, so any bytes after them are ignored. The slice must still yield at least
            // 96 bits or the method throws.
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref refIdx, AlertActionsFlagsType.SIZE_BYTES).ToArray());
            if (bitArray.Count < 96)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }
            // Each group's bits are listed from its highest index down to its lowest before
            // TryParseEnum runs. For Drive_Creeping the array is {bit 1, bit 0}; keep this
            // ordering when adding entries.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Msg_Drive_Creeping =
                new bool[2] { bitArray.Get(1),
                    bitArray.Get(0) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Msg_CreepingOverRun =
                new bool[2] { bitArray.Get(3),
                    bitArray.Get(2) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Msg_ChangedMotorDirection =
                new bool[2] { bitArray.Get(5),
                    bitArray.Get(4) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Msg_RechargePosKey =
                new bool[2] { bitArray.Get(7),
                    bitArray.Get(6) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Msg_VehicleStatus =
                new bool[2] { bitArray.Get(9),
                    bitArray.Get(8) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            // The 3-bit groups start at bit 12, so bits 10 and 11 are not read. For PackTooHot the
            // array is {bit 14, bit 13, bit 12}.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_PackTooHot =
                new bool[3] { bitArray.Get(14),
                    bitArray.Get(13),
                    bitArray.Get(12)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellOverVoltage =
                new bool[3] { bitArray.Get(17),
                    bitArray.Get(16),
                    bitArray.Get(15)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellUnderVoltage =
                new bool[3] { bitArray.Get(20),
                    bitArray.Get(19),
                    bitArray.Get(18)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentCCL =
                new bool[3] { bitArray.Get(23),
                    bitArray.Get(22),
                    bitArray.Get(21)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentDCL =
                new bool[3] { bitArray.Get(26),
                    bitArray.Get(25),
                    bitArray.Get(24)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Comunication =
                new bool[3] { bitArray.Get(29),
                    bitArray.Get(28),
                    bitArray.Get(27)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            // The groups resume at bit 32 after this jump, so bits 30 and 31 are not read.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Isolation =
                new bool[3] { bitArray.Get(34),
                    bitArray.Get(33),
                    bitArray.Get(32)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellHighResistence =
                new bool[3] { bitArray.Get(37),
                    bitArray.Get(36),
                    bitArray.Get(35)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Interlock =
                new bool[3] { bitArray.Get(40),
                    bitArray.Get(39),
                    bitArray.Get(38)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_PackTooHot =
                new bool[3] { bitArray.Get(43),
                    bitArray.Get(42),
                    bitArray.Get(41)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InVoltageError =
                new bool[3] { bitArray.Get(46),
                    bitArray.Get(45),
                    bitArray.Get(44)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_Comunication =
                new bool[3] { bitArray.Get(49),
                    bitArray.Get(48),
                    bitArray.Get(47)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_HardwareError =
                new bool[3] { bitArray.Get(52),
                    bitArray.Get(51),
                    bitArray.Get(50)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InitState =
                new bool[3] { bitArray.Get(55),
                    bitArray.Get(54),
                    bitArray.Get(53)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            // Bits 56 to 58 are not read, and the inverter group starts at bit 59.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_MotorOverTemp =
                new bool[3] { bitArray.Get(61),
                    bitArray.Get(60),
                    bitArray.Get(59)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            // Bits 62 and 63 are not read, and the remaining inverter groups continue from bit 64
            // up to bit 84.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverTemp =
                new bool[3] { bitArray.Get(66),
                    bitArray.Get(65),
                    bitArray.Get(64)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverVoltage =
                new bool[3] { bitArray.Get(69),
                    bitArray.Get(68),
                    bitArray.Get(67) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_UnderVoltage =
                new bool[3] { bitArray.Get(72),
                    bitArray.Get(71),
                    bitArray.Get(70)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverCurrent =
                new bool[3] { bitArray.Get(75),
                    bitArray.Get(74),
                    bitArray.Get(73)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_EncoderFault =
                new bool[3] { bitArray.Get(78),
                    bitArray.Get(77),
                    bitArray.Get(76)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Comunication =
                new bool[3] { bitArray.Get(81),
                    bitArray.Get(80),
                    bitArray.Get(79)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Derate =
                new bool[3] { bitArray.Get(84),
                    bitArray.Get(83),
                    bitArray.Get(82)}.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        }

        /// <summary>
        /// Reads an output sensor record in wire order: two unsigned values converted to the
        /// function and mode enums, then a 32-bit PWM time base. Fields are assigned as they are
        /// read, so an exception partway leaves the earlier fields updated.
        /// </summary>
        private void OutSensorSetData(FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                int refIdx = 0;
                outSensor.OutputFunction = Convert.ToInt32(buffer.ToUShort(ref refIdx)).TryParseEnum(outSensor.OutputFunction);
                outSensor.OutputMode = Convert.ToInt32(buffer.ToUShort(ref refIdx)).TryParseEnum(outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref refIdx);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes a full input sensor record. The cursor passes scalar fields, a 2-byte
        /// channel-config slice, a 128-byte linearization slice, single-byte fields and fixed-width
        /// text fields, in that order. Inserting, removing or resizing any read shifts every later
        /// field.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int refIdx = 0;
                inSensor.SensorType = Convert.ToInt32(buffer.ToUShort(ref refIdx)).TryParseEnum(inSensor.SensorType);
                inSensor.MeasureType = Convert.ToInt32(buffer.ToUShort(ref refIdx)).TryParseEnum(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref refIdx);
                // Two bytes are exactly the 16 bits that ChConfig_SetData requires; a smaller
                // slice would make it throw.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref refIdx, 2));
                inSensor.Maximum = buffer.ToShort(ref refIdx);
                inSensor.Minimum = buffer.ToShort(ref refIdx);
                // This 128-byte slice must hold IN_SENSOR_SIZE unsigned voltage values followed by
                // IN_SENSOR_SIZE signed values, since LineaTable_SetData reads both runs from it.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref refIdx, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref refIdx);
                // These two fields are single bytes, read by index with post-increment so the
                // cursor moves one byte each.
                inSensor.AvrgPoints = buffer[refIdx++];
                inSensor.DeltaPercentSamples = buffer[refIdx++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref refIdx);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref refIdx);
                inSensor.FreqMult = buffer.ToUShort(ref refIdx);
                inSensor.FreqDiv = buffer.ToUShort(ref refIdx);
                inSensor.DigitalConfig = Convert.ToInt32(buffer.ToUShort(ref refIdx)).TryParseEnum(inSensor.DigitalConfig);
                // Text fields have fixed widths of 3, 21 and 8 bytes. Replace strips every NUL
                // character, including any embedded ones, not only trailing padding.
                inSensor.SensorUnit = Util.Strings.GetString(buffer.SubArrayFromRefIdx(ref refIdx, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Util.Strings.GetString(buffer.SubArrayFromRefIdx(ref refIdx, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Util.Strings.GetString(buffer.SubArrayFromRefIdx(ref refIdx, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref refIdx);
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref refIdx));
                // Only Q is stored scaled by 100; a raw value of 150 becomes 1.5. Fc and
                // CalibrationConstant are taken as whole numbers.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref refIdx));
                inSensor.Vago_01 = buffer.ToUShort(ref refIdx);

                // This runs after all the reads, so a stored divider of 0 is replaced by 1. Code
                // reading SensorDivider afterwards never sees zero from this path.
                if (inSensor.SensorDivider == 0)
                    inSensor.SensorDivider = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unpacks the channel configuration word. Bits 0–1 form ChMode and bits 3–4 form ChOffSet,
        /// and the rest are single flags up to bit 10.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            BitArray bitBuffer = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitBuffer.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            byte[] chModeByte = new byte[1];
            // BitArray.CopyTo puts element 0 into the least significant bit, so the value is bit1
            // + 2*bit0. For example, bit0 = 1 and bit1 = 0 give {false, true}, so the byte is 2.
            new BitArray(new bool[2] { bitBuffer.Get(1), bitBuffer.Get(0) }).CopyTo(chModeByte, 0);
            inSensor.ChConfig.ChMode = Convert.ToInt32(chModeByte[0]).TryParseEnum(inSensor.ChConfig.ChMode);

            inSensor.ChConfig.LineaTableEnabled = bitBuffer[2];

            byte[] chOffSetByte = new byte[1];
            // ChOffSet is packed the same way: its value is bit4 + 2*bit3.
            new BitArray(new bool[2] { bitBuffer.Get(4), bitBuffer.Get(3) }).CopyTo(chOffSetByte, 0);
            inSensor.ChConfig.ChOffSet = Convert.ToInt32(chOffSetByte[0]).TryParseEnum(inSensor.ChConfig.ChOffSet);

            inSensor.ChConfig.MaxMinEnabled = bitBuffer[5];
            inSensor.ChConfig.PercentMode = bitBuffer[6];
            inSensor.ChConfig.PuSel = bitBuffer[7];
            inSensor.ChConfig.DigitalInverted = bitBuffer[8];
            inSensor.ChConfig.DigitalFilter_EN = bitBuffer[9];
            inSensor.ChConfig.Calibrated = bitBuffer[10];
        }

        /// <summary>
        /// Rebuilds the linearization table from scratch. Clearing first means repeated loads
        /// replace the entries instead of appending to them.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            inSensor.LineaTable.Tabela.Clear();
            int refIdx = 0;
            System.Collections.Generic.List<double> voltarray = new System.Collections.Generic.List<double>();
            // The layout is not interleaved. All IN_SENSOR_SIZE voltages come first, and they are
            // buffered here because their paired values follow only after the whole run.
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                voltarray.Add(Convert.ToDouble(buffer.ToUShort(ref refIdx)));
            }

            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // The i-th signed value from the second run is paired with the i-th voltage,
                // giving one table row per index.
                InSensorLineaItem lineaItem = new InSensorLineaItem(voltarray[i], Convert.ToDouble(buffer.ToShort(ref refIdx)));
                inSensor.LineaTable.Tabela.Add(lineaItem);
            }
        }

        /// <summary>
        /// Decodes the interface settings block, starting with a 4-byte flags slice and then signed
        /// display and unit fields.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int refIdx = 0;
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 4));
                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref refIdx);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref refIdx);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref refIdx);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref refIdx);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref refIdx);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref refIdx);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref refIdx);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref refIdx);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref refIdx);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref refIdx);
                // The number of dash items consumed comes from the already-allocated DashItems
                // array, not from the buffer. Its Length times SIZE_BYTES sets where DemoTime and
                // every later field are read. Dash_Qtty is read after this loop and does not drive
                // it.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref refIdx, FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.SIZE_BYTES));
                }
                Ajuste.Interface.DemoTime = buffer.ToShort(ref refIdx);
                // The fuel flow unit is a fixed 4-byte text field with NUL characters stripped.
                Ajuste.Interface.FuelFlowUnit = Util.Strings.GetString(buffer.SubArrayFromRefIdx(ref refIdx, 4).ToArray()).Replace("\0", "");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref refIdx);
                Ajuste.Interface.UnitFlow = buffer.ToShort(ref refIdx);
                Ajuste.Interface.UnitCapacity = buffer.ToShort(ref refIdx);
                Ajuste.Interface.UnitPower = buffer.ToShort(ref refIdx);
                Ajuste.Interface.UnitTorque = buffer.ToShort(ref refIdx);
                Ajuste.Interface.UnitConsumption = buffer.ToShort(ref refIdx);
                Ajuste.Interface.UnitDensity = buffer.ToShort(ref refIdx);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes one dash item from its own SIZE_BYTES slice with a cursor starting at zero, so
        /// an error here cannot shift the fields of the next item.
        /// </summary>
        private void DashItem_SetData(FTManager_Bll.FTAdjust.Interface.InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int refIdx = 0;
            interfaceDashItem.Row = buffer.ToShort(ref refIdx);
            interfaceDashItem.Column = buffer.ToShort(ref refIdx);
            interfaceDashItem.ComponentType = Convert.ToInt32(buffer.ToUShort(ref refIdx)).TryParseEnum(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = Convert.ToInt32(buffer.ToUShort(ref refIdx)).TryParseEnum(interfaceDashItem.DashItem);
            // This reserved field is read and discarded only to advance the cursor. Without it,
            // ExibMin and every later field would be taken from the wrong bytes.
            int reserved = buffer.ToShort(ref refIdx);
            interfaceDashItem.ExibMin = buffer.ToShort(ref refIdx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref refIdx);
            interfaceDashItem.AlarmType = Convert.ToInt32(buffer.ToUShort(ref refIdx)).TryParseEnum(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref refIdx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref refIdx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref refIdx);
        }
    }
}
