/*
 * Decodes binary configuration buffers into the Ajuste model. Flag words are turned into bit
 * arrays and spread over boolean, two-bit and three-bit fields. Sensor and interface records are
 * read field by field with one offset, which each ToShort, ToUShort, ToInt32 and
 * SubArrayFromRefIdx call advances. Record decoders hand fixed-size slices to helpers:
 * InSensorSetData calls ChConfig_SetData and LineaTable_SetData, and InterfaceSetData calls
 * DashItem_SetData for every dash item. In the record decoders each read starts where the previous
 * one stopped, so the statement order is the wire layout; reordering, adding or dropping a read
 * shifts every later field.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_183 : IConverter
    {
        #region "Propriedades"

        #endregion
        #region "Formata dados para Enviar"

        /// <summary>
        /// Requires at least 64 bits but reads only bits 0 through 27. Bits 0–24 and 27 are each
        /// copied to one boolean flag, so each index is the flag's position in the word.
        /// </summary>
        private void EV_AuxOutFlags1_SetData(ByteArray buffer)
        {
            // ToReverseBitArray decides which bit number maps to which byte position, and every
            // index below depends on that ordering.
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_AuxOutFlags1.EV_ParkBrakeOutput = bits[0];
            Ajuste.Config.EV_AuxOutFlags1.EV_TorquePer_PWM_Output = bits[1];
            Ajuste.Config.EV_AuxOutFlags1.EV_InverterPowerUpInvertOutput = bits[2];
            Ajuste.Config.EV_AuxOutFlags1.EV_EnableAllInvertOutput = bits[3];
            Ajuste.Config.EV_AuxOutFlags1.EV_EnableDCDCInvertOutput = bits[4];
            Ajuste.Config.EV_AuxOutFlags1.ServoBrakeInvertOutput = bits[5];
            Ajuste.Config.EV_AuxOutFlags1.TailLightInvertOutput = bits[6];
            Ajuste.Config.EV_AuxOutFlags1.BreakLightInvertOutput = bits[7];
            Ajuste.Config.EV_AuxOutFlags1.WaterPumpInvertOutput = bits[8];
            Ajuste.Config.EV_AuxOutFlags1.EV_EnableChargeInvertOutput = bits[9];
            Ajuste.Config.EV_AuxOutFlags1.Eletro2_Source_By_Water_Pump = bits[10];
            Ajuste.Config.EV_AuxOutFlags1.WaterPump1_EN = bits[11];
            Ajuste.Config.EV_AuxOutFlags1.Signalization_EN = bits[12];
            Ajuste.Config.EV_AuxOutFlags1.ServoBrake_EN = bits[13];
            Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_POS = bits[14];
            Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_NEG = bits[15];
            Ajuste.Config.EV_AuxOutFlags1.EV_MotorBrakeOutput = bits[16];
            Ajuste.Config.EV_AuxOutFlags1.EV_MotorForwardOutput = bits[17];
            Ajuste.Config.EV_AuxOutFlags1.EV_MotorReverseOutput = bits[18];
            Ajuste.Config.EV_AuxOutFlags1.EV_StateControl_EN = bits[19];
            Ajuste.Config.EV_AuxOutFlags1.EV_PowerTrainCtrl_EN = bits[20];
            Ajuste.Config.EV_AuxOutFlags1.EV_BatteryCtrl_EN = bits[21];
            Ajuste.Config.EV_AuxOutFlags1.EV_DrivingCtrl_EN = bits[22];
            Ajuste.Config.EV_AuxOutFlags1.EV_ChargeCtrl_EN = bits[23];
            Ajuste.Config.EV_AuxOutFlags1.EV_HybridCtrl_EN = bits[24];
            // EV_InverterOnMode is the only multi-bit field here. Bits 26 and 25 are passed in
            // that order, the same higher-index-first order the three-bit alert actions use, so
            // swapping them changes the mode value.
            Ajuste.Config.EV_AuxOutFlags1.EV_InverterOnMode = BitMisc.BitsToInt(new bool[] { bits[26], bits[25] });
            Ajuste.Config.EV_AuxOutFlags1.EV_ChargeLockOutput_Inv = bits[27];
        }
        /// <summary>
        /// Needs at least 32 bits. Bits 2–5 and 20 are not read, which leaves gaps between the
        /// brake-boost, BMS, OBC and inverter groups. The positions match
        /// EV_AlertOutputEnable_SetData, so a flag moved in one should be checked in the other.
        /// </summary>
        private void EV_AlertEnable_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostHiPress = bits[0];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostCompressorFault = bits[1];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_PackTooHot = bits[6];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellOverVoltage = bits[7];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellUnderVoltage = bits[8];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentCCL = bits[9];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentDCL = bits[10];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Comunication = bits[11];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Isolation = bits[12];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellHighResistence = bits[13];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Interlock = bits[14];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_PackTooHot = bits[15];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InVoltageError = bits[16];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_Comunication = bits[17];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_HardwareError = bits[18];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InitState = bits[19];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_MotorOverTemp = bits[21];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverTemp = bits[22];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverVoltage = bits[23];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_UnderVoltage = bits[24];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverCurrent = bits[25];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_EncoderFault = bits[26];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Comunication = bits[27];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Derate = bits[28];
        }
        /// <summary>
        /// Each alert's action is a three-bit code. It is taken from three consecutive bits, passed
        /// highest index first, and parsed into EV_AlertTypeEnum. Only the first
        /// AlertActionsFlagsType.SIZE_BYTES bytes of the buffer are used, and they must produce at
        /// least 96 bits.
        /// </summary>
        private void EV_AlertAction_SetData(ByteArray buffer)
        {
            // idx starts at zero, so the slice begins at the start of the buffer. idx is not used
            // again after the slice is taken.
            int idx = 0;
            BitArray bits = buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
            if (bits.Count < 96)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            // Example: for BrakeBoostHiPress the group is bits 2, 1, 0 in that order, and the next
            // alert starts at bit 3.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostHiPress = new bool[] { bits.Get(2), bits.Get(1), bits.Get(0) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostCompressorFault = new bool[] { bits.Get(5), bits.Get(4), bits.Get(3) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            // Bits 6 to 11, room for two more groups, are skipped between the brake-boost and BMS
            // alerts.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_PackTooHot = new bool[] { bits.Get(14), bits.Get(13), bits.Get(12) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellOverVoltage = new bool[] { bits.Get(17), bits.Get(16), bits.Get(15) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellUnderVoltage = new bool[] { bits.Get(20), bits.Get(19), bits.Get(18) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentCCL = new bool[] { bits.Get(23), bits.Get(22), bits.Get(21) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentDCL = new bool[] { bits.Get(26), bits.Get(25), bits.Get(24) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Comunication = new bool[] { bits.Get(29), bits.Get(28), bits.Get(27) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            // Bits 30 and 31 are not read, so this group begins at bit 32 and no group spans bits
            // 31 and 32.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Isolation = new bool[] { bits.Get(34), bits.Get(33), bits.Get(32) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellHighResistence = new bool[] { bits.Get(37), bits.Get(36), bits.Get(35) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Interlock = new bool[] { bits.Get(40), bits.Get(39), bits.Get(38) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_PackTooHot = new bool[] { bits.Get(43), bits.Get(42), bits.Get(41) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InVoltageError = new bool[] { bits.Get(46), bits.Get(45), bits.Get(44) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_Comunication = new bool[] { bits.Get(49), bits.Get(48), bits.Get(47) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_HardwareError = new bool[] { bits.Get(52), bits.Get(51), bits.Get(50) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InitState = new bool[] { bits.Get(55), bits.Get(54), bits.Get(53) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            // Bits 56 to 58 are skipped before this group.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_MotorOverTemp = new bool[] { bits.Get(61), bits.Get(60), bits.Get(59) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            // Bits 62 and 63 are not read, so this group starts at bit 64 and no group spans bits
            // 63 and 64. The last group ends at bit 84, inside the 96 required.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverTemp = new bool[] { bits.Get(66), bits.Get(65), bits.Get(64) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverVoltage = new bool[] { bits.Get(69), bits.Get(68), bits.Get(67) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_UnderVoltage = new bool[] { bits.Get(72), bits.Get(71), bits.Get(70) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverCurrent = new bool[] { bits.Get(75), bits.Get(74), bits.Get(73) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_EncoderFault = new bool[] { bits.Get(78), bits.Get(77), bits.Get(76) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Comunication = new bool[] { bits.Get(81), bits.Get(80), bits.Get(79) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Derate = new bool[] { bits.Get(84), bits.Get(83), bits.Get(82) }.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        }
        /// <summary>
        /// Uses the same 32-bit minimum and the same bit positions as EV_AlertEnable_SetData,
        /// including the unread bits 2–5 and 20, but writes the values into EV_AlertOutputFlags.
        /// </summary>
        private void EV_AlertOutputEnable_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostHiPress = bits[0];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostCompressorFault = bits[1];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_PackTooHot = bits[6];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellOverVoltage = bits[7];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellUnderVoltage = bits[8];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentCCL = bits[9];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentDCL = bits[10];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Comunication = bits[11];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Isolation = bits[12];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellHighResistence = bits[13];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Interlock = bits[14];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_PackTooHot = bits[15];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InVoltageError = bits[16];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_Comunication = bits[17];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_HardwareError = bits[18];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InitState = bits[19];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_MotorOverTemp = bits[21];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverTemp = bits[22];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverVoltage = bits[23];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_UnderVoltage = bits[24];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverCurrent = bits[25];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_EncoderFault = bits[26];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Comunication = bits[27];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Derate = bits[28];
        }
        /// <summary>
        /// Decodes an output-sensor record of 8 bytes: two unsigned 16-bit codes for the function
        /// and mode enums, then a 32-bit PWM time base.
        /// </summary>
        private void OutSensorSetData(FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                // One offset runs through all reads, and each call moves it past the bytes it
                // consumed.
                int idx = 0;
                // Each enum field passes its own current value to TryParseEnum together with the
                // raw code.
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref idx)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor.OutputFunctionEnum>(outSensor.OutputFunction);
                outSensor.OutputMode = ((int)buffer.ToUShort(ref idx)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor.OutputModeEnum>(outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref idx);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Decodes an input-sensor record of 196 bytes, in this order: type and measure codes;
        /// offset; a 2-byte channel-config slice; maximum and minimum; a 128-byte
        /// linearization-table slice; table size; two single-byte counts; trigger and frequency
        /// words; digital config; three fixed-width text fields of 3, 21 and 8 bytes; then divider,
        /// filter, calibration and a spare word.
        /// </summary>
        private void InSensorSetData(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int idx = 0;
                inSensor.SensorType = ((int)buffer.ToUShort(ref idx)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.SensorTypeEnum>(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref idx)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref idx);
                // The channel-config word at offset 6 is cut out as its own 2-byte slice and
                // decoded bit by bit in ChConfig_SetData. SubArrayFromRefIdx moves idx past it.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 2));
                inSensor.Maximum = buffer.ToShort(ref idx);
                inSensor.Minimum = buffer.ToShort(ref idx);
                // The 128-byte slice starting at offset 12 goes to LineaTable_SetData.
                // LineaTableSize is read afterwards at offset 140 and does not limit how many
                // entries that method builds.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref idx);
                // AvrgPoints and DeltaPercentSamples are single bytes at offsets 142 and 143, read
                // with a post-increment instead of a 2-byte helper.
                inSensor.AvrgPoints = buffer[idx++];
                inSensor.DeltaPercentSamples = buffer[idx++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref idx);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref idx);
                inSensor.FreqMult = buffer.ToUShort(ref idx);
                inSensor.FreqDiv = buffer.ToUShort(ref idx);
                inSensor.DigitalConfig =
                     ((int)buffer.ToUShort(ref idx)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.DigitalConfigEnum>(inSensor.DigitalConfig);
                // Text fields are fixed width and padded with NULs, and every NUL character is
                // removed after decoding. A 3-byte unit holding one letter and two zero bytes
                // becomes a one-character string.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref idx);
                inSensor.DigFilterFc = buffer.ToShort(ref idx);
                // The filter Q is stored in hundredths: a raw 70 becomes 0.70.
                inSensor.DigFilterQ = buffer.ToShort(ref idx) * 0.01;
                inSensor.CalibrationConstant = buffer.ToShort(ref idx);
                // The spare word is kept in Vago_01. Reading it also brings idx to the end of the
                // record at offset 196.
                inSensor.Vago_01 = buffer.ToUShort(ref idx);
                // This runs after all reads, so a zero divider in the buffer is stored as 1 and
                // SensorDivider never ends up zero.
                if (inSensor.SensorDivider == 0)
                    inSensor.SensorDivider = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Decodes the 2-byte channel-config word and requires at least 16 bits. Bits 0–10 are used
        /// and bits 11–15 are ignored. The two two-bit fields are packed with BitArray.CopyTo,
        /// which writes the first array element into the lowest bit of the byte.
        /// </summary>
        private void ChConfig_SetData(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor, ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            byte[] bytes = new byte[1];
            // Worked example: with bits[0] true and bits[1] false the array is {false, true},
            // giving byte value 2. With bits[1] true and bits[0] false the value is 1.
            new BitArray(new bool[] { bits.Get(1), bits.Get(0) }).CopyTo(bytes, 0);
            inSensor.ChConfig.ChMode = ((int)bytes[0]).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.ChConfigFlagsType.ChModeEnum>(inSensor.ChConfig.ChMode);
            inSensor.ChConfig.LineaTableEnabled = bits[2];
            // A fresh byte holds the second two-bit field, built the same way from bits 4 and 3.
            bytes = new byte[1];
            new BitArray(new bool[] { bits.Get(4), bits.Get(3) }).CopyTo(bytes, 0);
            inSensor.ChConfig.ChOffSet = ((int)bytes[0]).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.ChConfigFlagsType.ChOffSetEnum>(inSensor.ChConfig.ChOffSet);
            inSensor.ChConfig.MaxMinEnabled = bits[5];
            inSensor.ChConfig.PercentMode = bits[6];
            inSensor.ChConfig.PuSel = bits[7];
            inSensor.ChConfig.DigitalInverted = bits[8];
            inSensor.ChConfig.DigitalFilter_EN = bits[9];
            inSensor.ChConfig.Calibrated = bits[10];
        }
        /// <summary>
        /// Rebuilds the linearization table: first IN_SENSOR_SIZE unsigned 16-bit voltages, then
        /// IN_SENSOR_SIZE signed 16-bit values, pairing the i-th voltage with the i-th value. The
        /// 128-byte slice from InSensorSetData fits this layout exactly when IN_SENSOR_SIZE is 32.
        /// </summary>
        private void LineaTable_SetData(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor, ByteArray buffer)
        {
            // Clearing first means that decoding again replaces the entries instead of appending
            // IN_SENSOR_SIZE more.
            inSensor.LineaTable.Tabela.Clear();
            int idx = 0;
            List<double> voltagem = new List<double>();
            for (int i = 0; i < FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // Voltages are kept as raw counts converted to double, with no scaling.
                voltagem.Add(Convert.ToDouble(buffer.ToUShort(ref idx)));
            }
            // The second loop continues from where the voltage loop left idx, so all voltages must
            // come before all values in the buffer.
            for (int i = 0; i < FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaItem lineaItem =
                    new FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaItem(voltagem[i], buffer.ToShort(ref idx));
                inSensor.LineaTable.Tabela.Add(lineaItem);
            }
        }
        /// <summary>
        /// Decodes the interface block in this order: a 4-byte flags slice, ten 16-bit settings,
        /// one record per dash item, the demo time, a 4-byte fuel-flow unit text, and seven more
        /// unit settings.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                // Flags occupy offsets 0–3, and the ten settings that follow run from offset 4 to
                // 23.
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref idx);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref idx);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref idx);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref idx);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref idx);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref idx);

                // The number of dash records read equals the length of the already allocated
                // DashItems array, and each record consumes InterfaceDashItem.SIZE_BYTES. A
                // different array length shifts every field read after the loop.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.SIZE_BYTES));
                }
                Ajuste.Interface.DemoTime = buffer.ToShort(ref idx);
                // As with the sensor texts, every NUL is removed from the 4-byte unit field.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 4).ToArray()).Replace("\0", "");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitFlow = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitCapacity = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitPower = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitTorque = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitConsumption = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitDensity = buffer.ToShort(ref idx);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Reads eleven 16-bit fields, 22 bytes, from the start of the dash-item slice. Any bytes
        /// beyond that in the slice are ignored.
        /// </summary>
        private void DashItem_SetData(FTManager_Bll.FTAdjust.Interface.InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int idx = 0;
            interfaceDashItem.Row = buffer.ToShort(ref idx);
            interfaceDashItem.Column = buffer.ToShort(ref idx);
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref idx)).TryParseEnum<FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.ComponentTypeEnum>(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref idx)).TryParseEnum<FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.DashItemsEnum>(interfaceDashItem.DashItem);
            // The spare word at offset 8 is thrown away, but the read is still needed to move idx
            // so that ExibMin is read from offset 10.
            int vago = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMin = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref idx);
            // AlarmType at offset 14 is an unsigned code parsed like the other enums. The alarm
            // limits and caution value after it are signed.
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref idx)).TryParseEnum<FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.AlarmTypeEnum>(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref idx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref idx);
        }

        #endregion
    }
}
