/*
 * Decodes fixed-layout byte buffers into the adjustment model held in Ajuste: vehicle output and
 * alert flag words, input and output sensor records, and the dashboard interface block. The flag
 * methods expand their bytes with BitMisc.ToReverseBitArray and reject buffers shorter than the
 * word they expect before writing anything. The record methods walk their buffer with a running
 * index that the ByteArray readers advance by reference, so the order of reads is the layout
 * itself and moving or removing one read shifts every field after it. InSensorSetData hands fixed
 * slices to ChConfig_SetData and LineaTable_SetData, and InterfaceSetData hands each dashboard
 * slot to DashItem_SetData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{

    public partial class Converter_182 : IConverter
    {

        /// <summary>
        /// Requires at least 64 bits (8 bytes) but reads only positions 0 to 27. Positions 0-24 and
        /// 27 map one-to-one onto boolean flags, and 25-26 form one two-bit field. Positions are
        /// those produced by ToReverseBitArray, so an index here must follow that helper's
        /// ordering.
        /// </summary>
        private void EV_AuxOutFlags1_SetData(ByteArray buffer)
        {
            BitArray aBa = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The length check runs before any property is written, so a short buffer throws
            // without leaving the configuration partly updated.
            if (aBa.Count < 64)
                throw new InvalidOperationException(@"Buffer de tamanho inválido.");

            Ajuste.Config.EV_AuxOutFlags1.EV_ParkBrakeOutput = aBa[0];
            Ajuste.Config.EV_AuxOutFlags1.EV_TorquePer_PWM_Output = aBa[1];
            Ajuste.Config.EV_AuxOutFlags1.EV_InverterPowerUpInvertOutput = aBa[2];
            Ajuste.Config.EV_AuxOutFlags1.EV_EnableAllInvertOutput = aBa[3];
            Ajuste.Config.EV_AuxOutFlags1.EV_EnableDCDCInvertOutput = aBa[4];
            Ajuste.Config.EV_AuxOutFlags1.ServoBrakeInvertOutput = aBa[5];
            Ajuste.Config.EV_AuxOutFlags1.TailLightInvertOutput = aBa[6];
            Ajuste.Config.EV_AuxOutFlags1.BreakLightInvertOutput = aBa[7];
            Ajuste.Config.EV_AuxOutFlags1.WaterPumpInvertOutput = aBa[8];
            Ajuste.Config.EV_AuxOutFlags1.EV_EnableChargeInvertOutput = aBa[9];
            Ajuste.Config.EV_AuxOutFlags1.Eletro2_Source_By_Water_Pump = aBa[10];
            Ajuste.Config.EV_AuxOutFlags1.WaterPump1_EN = aBa[11];
            Ajuste.Config.EV_AuxOutFlags1.Signalization_EN = aBa[12];
            Ajuste.Config.EV_AuxOutFlags1.ServoBrake_EN = aBa[13];
            Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_POS = aBa[14];
            Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_NEG = aBa[15];
            Ajuste.Config.EV_AuxOutFlags1.EV_MotorBrakeOutput = aBa[16];
            Ajuste.Config.EV_AuxOutFlags1.EV_MotorForwardOutput = aBa[17];
            Ajuste.Config.EV_AuxOutFlags1.EV_MotorReverseOutput = aBa[18];
            Ajuste.Config.EV_AuxOutFlags1.EV_StateControl_EN = aBa[19];
            Ajuste.Config.EV_AuxOutFlags1.EV_PowerTrainCtrl_EN = aBa[20];
            Ajuste.Config.EV_AuxOutFlags1.EV_BatteryCtrl_EN = aBa[21];
            Ajuste.Config.EV_AuxOutFlags1.EV_DrivingCtrl_EN = aBa[22];
            Ajuste.Config.EV_AuxOutFlags1.EV_ChargeCtrl_EN = aBa[23];
            Ajuste.Config.EV_AuxOutFlags1.EV_HybridCtrl_EN = aBa[24];
            // The inverter mode is a two-bit field. Bits 26 and 25 are passed to BitsToInt in that
            // order, higher index first, which is the same descending order used for every
            // multi-bit field in this file.
            Ajuste.Config.EV_AuxOutFlags1.EV_InverterOnMode = BitMisc.BitsToInt(new[] { aBa[26], aBa[25] });
            Ajuste.Config.EV_AuxOutFlags1.EV_ChargeLockOutput_Inv = aBa[27];

        }

        /// <summary>
        /// Alert enable word: 32 bits are required and each mapped position is one boolean per
        /// alert. Positions 2-5, 20 and 29-31 are not read. EV_AlertOutputEnable_SetData uses the
        /// same position map.
        /// </summary>
        private void EV_AlertEnable_SetData(ByteArray buffer)
        {
            BitArray aBa = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (aBa.Count < 32)
                throw new InvalidOperationException(@"Buffer de tamanho inválido.");

            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostHiPress = aBa[0];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostCompressorFault = aBa[1];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_PackTooHot = aBa[6];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellOverVoltage = aBa[7];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellUnderVoltage = aBa[8];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentCCL = aBa[9];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentDCL = aBa[10];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Comunication = aBa[11];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Isolation = aBa[12];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellHighResistence = aBa[13];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Interlock = aBa[14];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_PackTooHot = aBa[15];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InVoltageError = aBa[16];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_Comunication = aBa[17];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_HardwareError = aBa[18];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InitState = aBa[19];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_MotorOverTemp = aBa[21];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverTemp = aBa[22];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverVoltage = aBa[23];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_UnderVoltage = aBa[24];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverCurrent = aBa[25];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_EncoderFault = aBa[26];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Comunication = aBa[27];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Derate = aBa[28];
        }

        /// <summary>
        /// Each alert action is a three-bit code. Only the first AlertActionsFlagsType.SIZE_BYTES
        /// bytes are taken from the buffer, and that slice must expand to at least 96 bits (12
        /// bytes) or the method throws before assigning anything.
        /// </summary>
        private void EV_AlertAction_SetData(ByteArray buffer)
        {
            int idx = 0;
            BitArray aBa = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.SIZE_BYTES).ToArray());

            if (aBa.Count < 96)
                throw new InvalidOperationException(@"Buffer de tamanho inválido.");

            // Each triple is listed highest bit index first and parsed as one enum code. Slots run
            // in consecutive threes, 0-2 and 3-5, then resume at 12-14. Positions 6-11, 30-31,
            // 56-58 and 62-63 are not read.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostHiPress = (new[] { aBa.Get(2), aBa.Get(1), aBa.Get(0) }).TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostCompressorFault = (new[] { aBa.Get(5), aBa.Get(4), aBa.Get(3) }).TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_PackTooHot = (new[] { aBa.Get(14), aBa.Get(13), aBa.Get(12) }).TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellOverVoltage = (new[] { aBa.Get(17), aBa.Get(16), aBa.Get(15) }).TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellUnderVoltage = (new[] { aBa.Get(20), aBa.Get(19), aBa.Get(18) }).TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentCCL = (new[] { aBa.Get(23), aBa.Get(22), aBa.Get(21) }).TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentDCL = (new[] { aBa.Get(26), aBa.Get(25), aBa.Get(24) }).TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Comunication = (new[] { aBa.Get(29), aBa.Get(28), aBa.Get(27) }).TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Isolation = (new[] { aBa.Get(34), aBa.Get(33), aBa.Get(32) }).TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellHighResistence = (new[] { aBa.Get(37), aBa.Get(36), aBa.Get(35) }).TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Interlock = (new[] { aBa.Get(40), aBa.Get(39), aBa.Get(38) }).TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_PackTooHot = (new[] { aBa.Get(43), aBa.Get(42), aBa.Get(41) }).TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InVoltageError = (new[] { aBa.Get(46), aBa.Get(45), aBa.Get(44) }).TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_Comunication = (new[] { aBa.Get(49), aBa.Get(48), aBa.Get(47) }).TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_HardwareError = (new[] { aBa.Get(52), aBa.Get(51), aBa.Get(50) }).TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InitState = (new[] { aBa.Get(55), aBa.Get(54), aBa.Get(53) }).TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            // The map skips 62-63 after this slot, so Inverter_OverTemp starts at 64, the first
            // bit of the ninth byte. The highest position read in this method is 84.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_MotorOverTemp = (new[] { aBa.Get(61), aBa.Get(60), aBa.Get(59) }).TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverTemp = (new[] { aBa.Get(66), aBa.Get(65), aBa.Get(64) }).TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverVoltage = (new[] { aBa.Get(69), aBa.Get(68), aBa.Get(67) }).TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_UnderVoltage = (new[] { aBa.Get(72), aBa.Get(71), aBa.Get(70) }).TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverCurrent = (new[] { aBa.Get(75), aBa.Get(74), aBa.Get(73) }).TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_EncoderFault = (new[] { aBa.Get(78), aBa.Get(77), aBa.Get(76) }).TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Comunication = (new[] { aBa.Get(81), aBa.Get(80), aBa.Get(79) }).TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Derate = (new[] { aBa.Get(84), aBa.Get(83), aBa.Get(82) }).TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

        }

        /// <summary>
        /// Same bit positions and 32-bit minimum as EV_AlertEnable_SetData, but the flags land in
        /// EV_AlertOutputFlags instead of the enable flags.
        /// </summary>
        private void EV_AlertOutputEnable_SetData(ByteArray buffer)
        {
            BitArray aBa = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (aBa.Count < 32)
                throw new InvalidOperationException(@"Buffer de tamanho inválido.");

            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostHiPress = aBa[0];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostCompressorFault = aBa[1];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_PackTooHot = aBa[6];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellOverVoltage = aBa[7];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellUnderVoltage = aBa[8];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentCCL = aBa[9];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentDCL = aBa[10];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Comunication = aBa[11];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Isolation = aBa[12];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellHighResistence = aBa[13];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Interlock = aBa[14];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_PackTooHot = aBa[15];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InVoltageError = aBa[16];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_Comunication = aBa[17];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_HardwareError = aBa[18];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InitState = aBa[19];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_MotorOverTemp = aBa[21];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverTemp = aBa[22];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverVoltage = aBa[23];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_UnderVoltage = aBa[24];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverCurrent = aBa[25];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_EncoderFault = aBa[26];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Comunication = aBa[27];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Derate = aBa[28];
        }

        /// <summary>
        /// Output sensor record, eight bytes read in order: the function code at byte 0, the mode
        /// code at byte 2, both 16-bit, then a 32-bit PWM time base at byte 4.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                var idx = 0;
                // The ushort is widened to int before TryParseEnum, which also receives the
                // property's current value.
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref idx)).TryParseEnum(outSensor.OutputFunction);
                outSensor.OutputMode = ((int)buffer.ToUShort(ref idx)).TryParseEnum(outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref idx);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Input sensor record, 196 bytes in this order. Enum codes sit at 0 and 2, the offset at
        /// 4, channel config at 6-7, maximum and minimum at 8 and 10, and LineaTable at 12-139. The
        /// table size is at 140, two single bytes at 142-143, trigger and frequency words at
        /// 144-151 and digital config at 152. Text fields start at 154, 157 and 178, followed by
        /// divider, filter and calibration words at 186-193 and a final word at 194.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                var idx = 0;
                inSensor.SensorType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref idx);
                // The channel config gets exactly two bytes, which meets the 16-bit minimum in
                // ChConfig_SetData. SubArrayFromRefIdx moves idx past them, so Maximum is read
                // from byte 8.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 2));
                inSensor.Maximum = buffer.ToShort(ref idx);
                inSensor.Minimum = buffer.ToShort(ref idx);
                // These 128 bytes hold the LineaTable x and y arrays back to back, and idx
                // continues at byte 140 afterwards.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref idx);
                // Single-byte fields are indexed directly, so idx has to be stepped by hand here
                // rather than by a reader.
                inSensor.AvrgPoints = buffer[idx++];
                inSensor.DeltaPercentSamples = buffer[idx++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref idx);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref idx);
                inSensor.FreqMult = buffer.ToUShort(ref idx);
                inSensor.FreqDiv = buffer.ToUShort(ref idx);
                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref idx)).TryParseEnum(inSensor.DigitalConfig);
                // Fixed-width text fields of 3, 21 and 8 bytes. NUL padding is stripped, so a unit
                // stored as "V" followed by two zero bytes comes out as "V".
                inSensor.SensorUnit = buffer.SubArrayFromRefIdx(ref idx, 3).ToArray().GetString().Replace("\0", "");
                inSensor.SensorDescription = buffer.SubArrayFromRefIdx(ref idx, 21).ToArray().GetString().Replace("\0", "");
                inSensor.SensorShortDesc = buffer.SubArrayFromRefIdx(ref idx, 8).ToArray().GetString().Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref idx);
                // The filter Fc and the calibration constant keep the raw integer value. Q is
                // stored in hundredths, so a raw 250 becomes 2.5.
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref idx));
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref idx));
                inSensor.Vago_01 = buffer.ToUShort(ref idx);

                // A stored zero divider is replaced by 1 after every field has been read, so
                // SensorDivider is nonzero whenever this method returns normally.
                if (inSensor.SensorDivider == 0)
                    inSensor.SensorDivider = 1;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Two-byte channel configuration. Positions 0-10 are read and 11-15 are ignored.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            var aBa = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (aBa.Count < 16)
                throw new InvalidOperationException(@"Buffer de tamanho inválido.");

            var data = new byte[1];
            // Two-bit fields are rebuilt by copying a BitArray into a byte, where BitArray element
            // 0 becomes the byte's lowest bit. With aBa[0]=true and aBa[1]=false, the array
            // {false,true} gives data[0]=2, which makes aBa[0] the high bit of ChMode.
            var ba = new BitArray(new[] { aBa.Get(1), aBa.Get(0) });
            ba.CopyTo(data, 0);
            inSensor.ChConfig.ChMode = ((int)data[0]).TryParseEnum(inSensor.ChConfig.ChMode);
            inSensor.ChConfig.LineaTableEnabled = aBa[2];
            var data2 = new byte[1];
            // ChOffSet is built the same way from positions 4 and 3, with position 3 as the high
            // bit.
            var ba2 = new BitArray(new[] { aBa.Get(4), aBa.Get(3) });
            ba2.CopyTo(data2, 0);
            inSensor.ChConfig.ChOffSet = ((int)data2[0]).TryParseEnum(inSensor.ChConfig.ChOffSet);
            inSensor.ChConfig.MaxMinEnabled = aBa[5];
            inSensor.ChConfig.PercentMode = aBa[6];
            inSensor.ChConfig.PuSel = aBa[7];
            inSensor.ChConfig.DigitalInverted = aBa[8];
            inSensor.ChConfig.DigitalFilter_EN = aBa[9];
            inSensor.ChConfig.Calibrated = aBa[10];
        }

        /// <summary>
        /// Rebuilds the sensor's table from scratch. Clearing first keeps a repeated parse from
        /// appending to earlier points. The buffer holds IN_SENSOR_SIZE unsigned x values followed
        /// by IN_SENSOR_SIZE signed y values, so every x value is collected before any pair can be
        /// formed. The 128 bytes supplied by InSensorSetData match this layout exactly when
        /// IN_SENSOR_SIZE is 32.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            inSensor.LineaTable.Tabela.Clear();
            var idx = 0;
            var points = new List<double>();
            for (var i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                points.Add(Convert.ToDouble(buffer.ToUShort(ref idx)));
            }

            for (var i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // Pair i joins the i-th unsigned value from the first half with the i-th signed
                // value read now from the second half.
                var item = new InSensorLineaItem(points[i], buffer.ToShort(ref idx));
                inSensor.LineaTable.Tabela.Add(item);
            }
        }

        /// <summary>
        /// Interface block layout: four flag bytes, ten 16-bit settings at bytes 4-23, and
        /// dashboard slots from byte 24. After the slots come the demo time, a 4-byte fuel flow
        /// unit string and seven unit words.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                var idx = 0;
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

                // The number of slots read comes from the length of Ajuste.Interface.DashItems, so
                // that array must already match the count the buffer was written with. Each slot
                // consumes InterfaceDashItem.SIZE_BYTES bytes and is filled in place. With N
                // slots, DemoTime is read at byte 24 + N × SIZE_BYTES.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref idx);
                // The 4-byte unit string is NUL-stripped the same way as the sensor text fields.
                Ajuste.Interface.FuelFlowUnit = buffer.SubArrayFromRefIdx(ref idx, 4).ToArray().GetString().Replace("\0", "");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitFlow = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitCapacity = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitPower = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitTorque = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitConsumption = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitDensity = buffer.ToShort(ref idx);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Fills one dashboard slot in place from 2-byte fields, 22 bytes in total. Row and column
        /// are at 0 and 2, the component type and item enums at 4 and 6, and the display limits at
        /// 10 and 12. The alarm type is at 14, the alarm limits at 16 and 18, and the caution value
        /// at 20.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            var idx = 0;
            interfaceDashItem.Row = buffer.ToShort(ref idx);
            interfaceDashItem.Column = buffer.ToShort(ref idx);
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.DashItem);
            var maxValue = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMin = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref idx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref idx);
        }
    }

}
