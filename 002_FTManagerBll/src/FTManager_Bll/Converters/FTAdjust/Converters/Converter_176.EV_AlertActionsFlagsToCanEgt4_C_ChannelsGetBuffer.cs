/*
 * Turns the adjustment settings held in Ajuste into ByteArray blocks for the partial Converter_176
 * class, with one private builder per section. Each builder starts a new ByteArray, adds fields in
 * a fixed order and returns it, so the sequence of Add calls is the field layout. Larger builders
 * such as InSensorGetBuffer, InterfaceGetBuffer and CanSettingsGetBuffer add the output of smaller
 * builders in place. Flag words are built in a BitArray whose unset positions stay false, with
 * multi-bit fields written most-significant bit first at the lower index, then passed to
 * FromReverseBitArray. The two CAN enable masks instead use BitArray.CopyTo, and scalars are
 * narrowed with Convert, which throws OverflowException when a value is out of range.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_176 : IConverter
    {

        /// <summary>
        /// Packs the EV alert action settings into one bit field of
        /// EV_AlertActionsFlagsType.SIZE_BITS bits. Five message settings take 2 bits each at
        /// indexes 0–9. The BMS, OBC and inverter settings take 3 bits each, starting at index 12.
        /// Every field is read from Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags, and the
        /// finished bit array is turned into bytes with FromReverseBitArray.
        /// </summary>
        private ByteArray EV_AlertActionsFlags_GetBuffer()
        {
            // Collects the bytes of this section. The method returns only this block, and the
            // caller places it in the larger buffer.
            ByteArray lRetorno = new ByteArray();
            // Starts with every bit false, so any index the code below never sets goes out as
            // zero. The highest index written is 84, so SIZE_BITS must be at least 85; a smaller
            // size makes Set throw ArgumentOutOfRangeException.
            BitArray bitArrayAlertActionsFlags = new BitArray(EV_AlertActionsFlagsType.SIZE_BITS, false);

            // Converts the setting to Int16 and widens it into a one-element int array, which
            // gives a 32-bit BitArray where index i is bit i of the value. Only bits 1 and 0 are
            // used, so a 2-bit field keeps the value modulo 4.
            BitArray ba_EV_Msg_Drive_Creeping = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Msg_Drive_Creeping) });
            // Writes the high bit at the lower index. For example, value 2 (binary 10) sets index
            // 0 true and index 1 false; value 1 sets index 0 false and index 1 true.
            bitArrayAlertActionsFlags.Set(0, ba_EV_Msg_Drive_Creeping[1]);
            bitArrayAlertActionsFlags.Set(1, ba_EV_Msg_Drive_Creeping[0]);

            BitArray ba_EV_Msg_CreepingOverRun = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Msg_CreepingOverRun) });
            bitArrayAlertActionsFlags.Set(2, ba_EV_Msg_CreepingOverRun[1]);
            bitArrayAlertActionsFlags.Set(3, ba_EV_Msg_CreepingOverRun[0]);

            BitArray ba_EV_Msg_ChangedMotorDirection = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Msg_ChangedMotorDirection) });
            bitArrayAlertActionsFlags.Set(4, ba_EV_Msg_ChangedMotorDirection[1]);
            bitArrayAlertActionsFlags.Set(5, ba_EV_Msg_ChangedMotorDirection[0]);

            // Same 2-bit pattern for the last two message settings, at indexes 6–7 and 8–9.
            // Indexes 10 and 11 are never set and stay false.
            BitArray ba_EV_Msg_RechargePosKey = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Msg_RechargePosKey) });
            bitArrayAlertActionsFlags.Set(6, ba_EV_Msg_RechargePosKey[1]);
            bitArrayAlertActionsFlags.Set(7, ba_EV_Msg_RechargePosKey[0]);

            BitArray ba_EV_Msg_VehicleStatus = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Msg_VehicleStatus) });
            bitArrayAlertActionsFlags.Set(8, ba_EV_Msg_VehicleStatus[1]);
            bitArrayAlertActionsFlags.Set(9, ba_EV_Msg_VehicleStatus[0]);

            // The 3-bit fields start here. Bits 2, 1 and 0 of the value go to three ascending
            // indexes, so bits above 2 are dropped.
            BitArray ba_EV_BMS_PackTooHot = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_PackTooHot) });
            // Worked example: value 5 (binary 101) writes true, false, true at indexes 12, 13 and
            // 14.
            bitArrayAlertActionsFlags.Set(12, ba_EV_BMS_PackTooHot[2]);
            bitArrayAlertActionsFlags.Set(13, ba_EV_BMS_PackTooHot[1]);
            bitArrayAlertActionsFlags.Set(14, ba_EV_BMS_PackTooHot[0]);

            BitArray ba_EV_BMS_CellOverVoltage = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellOverVoltage) });
            bitArrayAlertActionsFlags.Set(15, ba_EV_BMS_CellOverVoltage[2]);
            bitArrayAlertActionsFlags.Set(16, ba_EV_BMS_CellOverVoltage[1]);
            bitArrayAlertActionsFlags.Set(17, ba_EV_BMS_CellOverVoltage[0]);

            BitArray ba_EV_BMS_CellUnderVoltage = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellUnderVoltage) });
            bitArrayAlertActionsFlags.Set(18, ba_EV_BMS_CellUnderVoltage[2]);
            bitArrayAlertActionsFlags.Set(19, ba_EV_BMS_CellUnderVoltage[1]);
            bitArrayAlertActionsFlags.Set(20, ba_EV_BMS_CellUnderVoltage[0]);

            BitArray ba_EV_BMS_HighCurrentCCL = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentCCL) });
            bitArrayAlertActionsFlags.Set(21, ba_EV_BMS_HighCurrentCCL[2]);
            bitArrayAlertActionsFlags.Set(22, ba_EV_BMS_HighCurrentCCL[1]);
            bitArrayAlertActionsFlags.Set(23, ba_EV_BMS_HighCurrentCCL[0]);

            BitArray ba_EV_BMS_HighCurrentDCL = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentDCL) });
            bitArrayAlertActionsFlags.Set(24, ba_EV_BMS_HighCurrentDCL[2]);
            bitArrayAlertActionsFlags.Set(25, ba_EV_BMS_HighCurrentDCL[1]);
            bitArrayAlertActionsFlags.Set(26, ba_EV_BMS_HighCurrentDCL[0]);

            // This field ends at index 29. Indexes 30 and 31 stay false, and the next field starts
            // at 32.
            BitArray ba_EV_BMS_Comunication = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Comunication) });
            bitArrayAlertActionsFlags.Set(27, ba_EV_BMS_Comunication[2]);
            bitArrayAlertActionsFlags.Set(28, ba_EV_BMS_Comunication[1]);
            bitArrayAlertActionsFlags.Set(29, ba_EV_BMS_Comunication[0]);

            // Starts the second run of BMS fields at index 32, on a 32-bit boundary of the bit
            // array.
            BitArray ba_EV_BMS_Isolation = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Isolation) });
            bitArrayAlertActionsFlags.Set(32, ba_EV_BMS_Isolation[2]);
            bitArrayAlertActionsFlags.Set(33, ba_EV_BMS_Isolation[1]);
            bitArrayAlertActionsFlags.Set(34, ba_EV_BMS_Isolation[0]);

            BitArray ba_EV_BMS_CellHighResistence = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellHighResistence) });
            bitArrayAlertActionsFlags.Set(35, ba_EV_BMS_CellHighResistence[2]);
            bitArrayAlertActionsFlags.Set(36, ba_EV_BMS_CellHighResistence[1]);
            bitArrayAlertActionsFlags.Set(37, ba_EV_BMS_CellHighResistence[0]);

            BitArray ba_EV_BMS_Interlock = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Interlock) });
            bitArrayAlertActionsFlags.Set(38, ba_EV_BMS_Interlock[2]);
            bitArrayAlertActionsFlags.Set(39, ba_EV_BMS_Interlock[1]);
            bitArrayAlertActionsFlags.Set(40, ba_EV_BMS_Interlock[0]);

            // The OBC fields follow the BMS fields with no gap, from index 41 to 55.
            BitArray ba_EV_OBC_PackTooHot = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_PackTooHot) });
            bitArrayAlertActionsFlags.Set(41, ba_EV_OBC_PackTooHot[2]);
            bitArrayAlertActionsFlags.Set(42, ba_EV_OBC_PackTooHot[1]);
            bitArrayAlertActionsFlags.Set(43, ba_EV_OBC_PackTooHot[0]);

            BitArray ba_EV_OBC_InVoltageError = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InVoltageError) });
            bitArrayAlertActionsFlags.Set(44, ba_EV_OBC_InVoltageError[2]);
            bitArrayAlertActionsFlags.Set(45, ba_EV_OBC_InVoltageError[1]);
            bitArrayAlertActionsFlags.Set(46, ba_EV_OBC_InVoltageError[0]);

            BitArray ba_EV_OBC_Comunication = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_Comunication) });
            bitArrayAlertActionsFlags.Set(47, ba_EV_OBC_Comunication[2]);
            bitArrayAlertActionsFlags.Set(48, ba_EV_OBC_Comunication[1]);
            bitArrayAlertActionsFlags.Set(49, ba_EV_OBC_Comunication[0]);

            BitArray ba_EV_OBC_HardwareError = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_HardwareError) });
            bitArrayAlertActionsFlags.Set(50, ba_EV_OBC_HardwareError[2]);
            bitArrayAlertActionsFlags.Set(51, ba_EV_OBC_HardwareError[1]);
            bitArrayAlertActionsFlags.Set(52, ba_EV_OBC_HardwareError[0]);

            // After this field ends at index 55, indexes 56–58 stay false before the inverter
            // fields.
            BitArray ba_EV_OBC_InitState = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InitState) });
            bitArrayAlertActionsFlags.Set(53, ba_EV_OBC_InitState[2]);
            bitArrayAlertActionsFlags.Set(54, ba_EV_OBC_InitState[1]);
            bitArrayAlertActionsFlags.Set(55, ba_EV_OBC_InitState[0]);

            // The first inverter field takes indexes 59–61. Indexes 62 and 63 stay false, and the
            // next field starts at 64.
            BitArray ba_EV_Inverter_MotorOverTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_MotorOverTemp) });
            bitArrayAlertActionsFlags.Set(59, ba_EV_Inverter_MotorOverTemp[2]);
            bitArrayAlertActionsFlags.Set(60, ba_EV_Inverter_MotorOverTemp[1]);
            bitArrayAlertActionsFlags.Set(61, ba_EV_Inverter_MotorOverTemp[0]);

            // Starts a continuous run of 3-bit inverter fields from index 64 up to index 84.
            BitArray ba_EV_Inverter_OverTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverTemp) });
            bitArrayAlertActionsFlags.Set(64, ba_EV_Inverter_OverTemp[2]);
            bitArrayAlertActionsFlags.Set(65, ba_EV_Inverter_OverTemp[1]);
            bitArrayAlertActionsFlags.Set(66, ba_EV_Inverter_OverTemp[0]);

            BitArray ba_EV_Inverter_OverVoltage = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverVoltage) });
            bitArrayAlertActionsFlags.Set(67, ba_EV_Inverter_OverVoltage[2]);
            bitArrayAlertActionsFlags.Set(68, ba_EV_Inverter_OverVoltage[1]);
            bitArrayAlertActionsFlags.Set(69, ba_EV_Inverter_OverVoltage[0]);

            BitArray ba_EV_Inverter_UnderVoltage = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_UnderVoltage) });
            bitArrayAlertActionsFlags.Set(70, ba_EV_Inverter_UnderVoltage[2]);
            bitArrayAlertActionsFlags.Set(71, ba_EV_Inverter_UnderVoltage[1]);
            bitArrayAlertActionsFlags.Set(72, ba_EV_Inverter_UnderVoltage[0]);

            BitArray ba_EV_Inverter_OverCurrent = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverCurrent) });
            bitArrayAlertActionsFlags.Set(73, ba_EV_Inverter_OverCurrent[2]);
            bitArrayAlertActionsFlags.Set(74, ba_EV_Inverter_OverCurrent[1]);
            bitArrayAlertActionsFlags.Set(75, ba_EV_Inverter_OverCurrent[0]);

            BitArray ba_EV_Inverter_EncoderFault = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_EncoderFault) });
            bitArrayAlertActionsFlags.Set(76, ba_EV_Inverter_EncoderFault[2]);
            bitArrayAlertActionsFlags.Set(77, ba_EV_Inverter_EncoderFault[1]);
            bitArrayAlertActionsFlags.Set(78, ba_EV_Inverter_EncoderFault[0]);

            BitArray ba_EV_Inverter_Comunication = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Comunication) });
            bitArrayAlertActionsFlags.Set(79, ba_EV_Inverter_Comunication[2]);
            bitArrayAlertActionsFlags.Set(80, ba_EV_Inverter_Comunication[1]);
            bitArrayAlertActionsFlags.Set(81, ba_EV_Inverter_Comunication[0]);

            // This is the last field written. Any bits from index 85 up to SIZE_BITS - 1 stay
            // false.
            BitArray ba_EV_Inverter_Derate = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Derate) });
            bitArrayAlertActionsFlags.Set(82, ba_EV_Inverter_Derate[2]);
            bitArrayAlertActionsFlags.Set(83, ba_EV_Inverter_Derate[1]);
            bitArrayAlertActionsFlags.Set(84, ba_EV_Inverter_Derate[0]);

            Byte[] bytesEV_AlertActionsFlagsType;
            // FromReverseBitArray turns the whole bit array into bytes, and those bytes are the
            // only content of the returned block.
            bytesEV_AlertActionsFlagsType = bitArrayAlertActionsFlags.FromReverseBitArray();
            lRetorno.Add(bytesEV_AlertActionsFlagsType);


            return lRetorno;
        }

        /// <summary>
        /// Writes an output sensor as three values, in order: the function and the mode, each
        /// narrowed to UInt16, then PWMTimeBase as it is stored. A negative or too-large function
        /// or mode makes Convert throw OverflowException. The name argument is not read.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            ByteArray lRetorno = new ByteArray();

            lRetorno.Add(Convert.ToUInt16(outSensor.OutputFunction));
            lRetorno.Add(Convert.ToUInt16(outSensor.OutputMode));
            lRetorno.Add(outSensor.PWMTimeBase);

            return lRetorno;
        }

        /// <summary>
        /// Writes one input sensor record. The order is: type and measure type, offset, the packed
        /// channel config, maximum and minimum, the linearization table, the table size, averaging
        /// and delta settings, digital triggers, frequency scaling, digital config, three
        /// fixed-width text fields, divider, filter values, calibration constant, and Vago_01.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray lRetorno = new ByteArray();

            // This changes the caller's InSensor object, not only the output. A table size of 0 is
            // stored as 1 and stays 1 on that object after this call.
            if (inSensor.LineaTableSize == 0)
                inSensor.LineaTableSize = 1;

            lRetorno.Add(Convert.ToUInt16(inSensor.SensorType));
            lRetorno.Add(Convert.ToUInt16(inSensor.MeasureType));
            // Offset, maximum and minimum are signed 16-bit values. The type and trigger fields
            // around them are unsigned, so a negative value in any of those fails in
            // Convert.ToUInt16.
            lRetorno.Add(Convert.ToInt16(inSensor.OffSet));
            // Inserts the 16-bit channel config block from ChConfig_GetBuffer at this point in the
            // record.
            lRetorno.Add(ChConfig_GetBuffer(inSensor));
            lRetorno.Add(Convert.ToInt16(inSensor.Maximum));
            lRetorno.Add(Convert.ToInt16(inSensor.Minimum));
            // Inserts the whole table block before the table size. The table block always has
            // IN_SENSOR_SIZE tension and value entries, whatever the size field says.
            lRetorno.Add(LineaTable_GetBuffer(inSensor));
            lRetorno.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            // Each averaging and delta value takes a single byte, so it must be between 0 and 255
            // or Convert.ToByte throws.
            lRetorno.Add(Convert.ToByte(inSensor.AvrgPoints));
            lRetorno.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            lRetorno.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            lRetorno.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            lRetorno.Add(Convert.ToUInt16(inSensor.FreqMult));
            lRetorno.Add(Convert.ToUInt16(inSensor.FreqDiv));
            lRetorno.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // The three text fields get fixed widths of 3, 21 and 8 from ToFixedArrayBytes, which
            // keeps the record length the same for texts of any length.
            lRetorno.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            lRetorno.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            lRetorno.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            lRetorno.Add(Convert.ToUInt16(inSensor.SensorDivider));
            lRetorno.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // Stores the filter Q in hundredths. For example, Q = 0.707 gives 70.7, and
            // Convert.ToInt16 rounds that to 71. A midpoint such as 0.125 gives 12.5, which rounds
            // to the even value 12.
            lRetorno.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            lRetorno.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            lRetorno.Add(inSensor.Vago_01);

            return lRetorno;
        }

        /// <summary>
        /// Packs the channel config into 16 bits. ChMode and ChOffSet are 2-bit fields written high
        /// bit first at indexes 0–1 and 3–4. Eight boolean flags fill indexes 2 and 5–10, and
        /// indexes 11–15 stay false.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray lRetorno = new ByteArray();

            var bitChConfig = new BitArray(16, false);

            // Builds an 8-bit BitArray from the mode byte. Only bits 1 and 0 are copied, so a mode
            // of 4 or more loses its upper bits, and a value above 255 makes Convert.ToByte throw.
            BitArray ba_ChMode = new BitArray(new Byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            bitChConfig.Set(0, ba_ChMode[1]);
            bitChConfig.Set(1, ba_ChMode[0]);
            bitChConfig.Set(2, inSensor.ChConfig.LineaTableEnabled);

            // ChOffSet is packed the same way as ChMode. For example, value 3 sets both index 3
            // and index 4 true.
            BitArray ba_ChOffSet = new BitArray(new Byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            bitChConfig.Set(3, ba_ChOffSet[1]);
            bitChConfig.Set(4, ba_ChOffSet[0]);
            bitChConfig.Set(5, inSensor.ChConfig.MaxMinEnabled);
            bitChConfig.Set(6, inSensor.ChConfig.PercentMode);
            bitChConfig.Set(7, inSensor.ChConfig.PuSel);
            bitChConfig.Set(8, inSensor.ChConfig.DigitalInverted);
            bitChConfig.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            bitChConfig.Set(10, inSensor.ChConfig.Calibrated);

            Byte[] bytesChConfig;
            bytesChConfig = bitChConfig.FromReverseBitArray();
            lRetorno.Add(bytesChConfig);

            return lRetorno;
        }

        /// <summary>
        /// Writes the linearization table as two arrays in a row, all tensions as UInt16 and then
        /// all values as Int16. The pairs are not interleaved.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray lRetorno = new ByteArray();

            var lTension = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            var lValue = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Array.Resize pads with zeros or cuts off the end, so both arrays always have
            // IN_SENSOR_SIZE entries. For example, with a size of 4 and three points, the tensions
            // come out as t1, t2, t3, 0. Any points past the size are dropped.
            Array.Resize(ref lTension, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref lValue, InSensorLineaTable.IN_SENSOR_SIZE);

            lRetorno.Add(lTension);
            lRetorno.Add(lValue);

            return lRetorno;
        }

        /// <summary>
        /// Writes the interface section, in order: the 32-bit flag block, buzzer, backlight and
        /// unit settings, the start screen and RPM bar limit, one record per main dash item, the
        /// demo time, the 4-byte fuel-flow unit text, the dash quantity, and the remaining unit
        /// codes.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray lRetorno = new ByteArray();

            lRetorno.Add(InterfaceFlags_GetBuffer());
            lRetorno.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
            lRetorno.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
            lRetorno.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
            lRetorno.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
            lRetorno.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
            lRetorno.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
            lRetorno.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
            lRetorno.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
            lRetorno.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
            lRetorno.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));

            // The number of dash records comes from DashItems.Length, not from Dash_Qtty.
            // Dash_Qtty is written separately after these records, so the two can differ.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                lRetorno.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

            lRetorno.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));

            // FuelFlowUnit is always written as exactly 4 bytes, whatever the length of its text.
            lRetorno.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            lRetorno.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            lRetorno.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));
            lRetorno.Add(Convert.ToInt16(Ajuste.Interface.UnitCapacity));

            lRetorno.Add(Convert.ToInt16(Ajuste.Interface.UnitPower));
            lRetorno.Add(Convert.ToInt16(Ajuste.Interface.UnitTorque));
            lRetorno.Add(Convert.ToInt16(Ajuste.Interface.UnitConsumption));
            lRetorno.Add(Convert.ToInt16(Ajuste.Interface.UnitDensity));

            return lRetorno;
        }

        /// <summary>
        /// Packs the interface flags into 32 bits. The buzzer mode uses 2 bits at indexes 0–1, the
        /// backlight mode 3 bits at 9–11 and the drag game mode 3 bits at 14–16, each high bit
        /// first. Single booleans fill the other listed indexes. Indexes 2–3 and 19–31 stay false.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray lRetorno = new ByteArray();

            var bitArrayInterfaceFlags_Struct = new BitArray(32, false);

            // The buzzer mode becomes a 32-bit BitArray, and only bits 1 and 0 are copied, to
            // indexes 0 and 1.
            BitArray ba_LAP_Buzzer_Mode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            bitArrayInterfaceFlags_Struct.Set(0, ba_LAP_Buzzer_Mode[1]);
            bitArrayInterfaceFlags_Struct.Set(1, ba_LAP_Buzzer_Mode[0]);
            bitArrayInterfaceFlags_Struct.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            bitArrayInterfaceFlags_Struct.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            bitArrayInterfaceFlags_Struct.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            bitArrayInterfaceFlags_Struct.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            bitArrayInterfaceFlags_Struct.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            // Worked example: backlight mode 6 (binary 110) writes true, true, false at indexes 9,
            // 10 and 11.
            BitArray ba_LCD_BackLight_Struct = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            bitArrayInterfaceFlags_Struct.Set(9, ba_LCD_BackLight_Struct[2]);
            bitArrayInterfaceFlags_Struct.Set(10, ba_LCD_BackLight_Struct[1]);
            bitArrayInterfaceFlags_Struct.Set(11, ba_LCD_BackLight_Struct[0]);

            bitArrayInterfaceFlags_Struct.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            bitArrayInterfaceFlags_Struct.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);


            // The drag game mode is read through GetBit with 2, 1 and 0, the same descending order
            // the other multi-bit fields use.
            bitArrayInterfaceFlags_Struct.Set(14, Ajuste.Interface.InterfaceFlags.DragGame_Mode.GetBit(2));
            bitArrayInterfaceFlags_Struct.Set(15, Ajuste.Interface.InterfaceFlags.DragGame_Mode.GetBit(1));
            bitArrayInterfaceFlags_Struct.Set(16, Ajuste.Interface.InterfaceFlags.DragGame_Mode.GetBit(0));

            bitArrayInterfaceFlags_Struct.Set(17, Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep);

            bitArrayInterfaceFlags_Struct.Set(18, Ajuste.Interface.InterfaceFlags.Dash_MainBar);

            Byte[] bytesLapStatus_Struct;

            bytesLapStatus_Struct = bitArrayInterfaceFlags_Struct.FromReverseBitArray();
            lRetorno.Add(bytesLapStatus_Struct);

            return lRetorno;
        }

        /// <summary>
        /// Writes one dash item as eleven 16-bit values, in order: row, column, component type,
        /// dash item, a constant zero, display minimum and maximum, alarm type, alarm minimum and
        /// maximum, and caution value. Component type, dash item and alarm type are unsigned, and
        /// the rest are signed.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray lRetorno = new ByteArray();

            lRetorno.Add(Convert.ToInt16(interfaceDashItem.Row));
            lRetorno.Add(Convert.ToInt16(interfaceDashItem.Column));
            lRetorno.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            lRetorno.Add(Convert.ToUInt16(interfaceDashItem.DashItem));                //forca enum direto, nao depende do index
            // The fifth value is always written as zero, so every item record has the same length.
            lRetorno.Add(Convert.ToUInt16(0));
            lRetorno.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            lRetorno.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            lRetorno.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            lRetorno.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            lRetorno.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            lRetorno.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return lRetorno;
        }

        /// <summary>
        /// Writes one record for each item in DashItems_Secondary_1, in array order, with
        /// DashItem_GetBuffer. If any item fails, the exception goes to the caller and no buffer is
        /// returned.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray lRetorno = new ByteArray();

            try
            {

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    lRetorno.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));

            }
            catch (Exception ex)
            {

                throw ex;
            }
            return lRetorno;
        }

        /// <summary>
        /// Same as the first secondary dash builder, but for DashItems_Secondary_2.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            ByteArray lRetorno = new ByteArray();

            try
            {

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    lRetorno.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));

            }
            catch (Exception ex)
            {

                throw ex;
            }
            return lRetorno;
        }

        /// <summary>
        /// Same as the first secondary dash builder, but for DashItems_Secondary_3.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            ByteArray lRetorno = new ByteArray();

            try
            {

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    lRetorno.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));

            }
            catch (Exception ex)
            {

                throw ex;
            }
            return lRetorno;
        }

        /// <summary>
        /// Writes the whole CAN section. Later fields are read at fixed positions, so moving any
        /// Add changes where those fields end up.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray lRetorno = new ByteArray();

            // The order is: CAN flags, alarm flags, data ID enable mask, EGT-8 A and B channels,
            // keypad-8 channels, GMLan enable mask, OEM vehicle code, keypad-4, keypad-5 and
            // keypad-8M channels, the four EGT-4 channel groups, and then the baud rates.
            lRetorno.Add(CanFlags_GetBuffer());
            lRetorno.Add(CanAlarmFlags_GetBuffer());
            lRetorno.Add(CanDataID_EN_GetBuffer());

            #region EGT_8_CHANNELS
            // Egt A channels
            lRetorno.Add(CanEgt8_A_Channels_GetBuffer());

            // Egt B channels
            lRetorno.Add(CanEgt8_B_Channels_GetBuffer());
            #endregion

            #region KEYPAD_8
            // Keypads 8 channels
            lRetorno.Add(CanKeyPad_8_Channels_GetBuffer());
            #endregion

            #region GM_LZ02
            //Gm Lz02
            lRetorno.Add(CanGMLan_EN_GetBuffer());
            #endregion

            // Modelo do veiculo OEM
            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));

            #region KEYPAD_4
            //Keypads 4 Channels
            lRetorno.Add(CanKeyPad_4_Channels_GetBuffer());
            #endregion

            #region KEYPAD_5
            //Keypads 5 Channels
            lRetorno.Add(CanKeyPad_5_Channels_GetBuffer());
            #endregion
            #region KEYPAD_8M
            //Keypads 8M Channels
            lRetorno.Add(CanKeyPad_8M_Channels_GetBuffer());
            #endregion

            //Egt 4a channels
            lRetorno.Add(CanEgt4_A_Channels_GetBuffer());

            //Egt 4b channels
            lRetorno.Add(CanEgt4_B_Channels_GetBuffer());

            //Egt 4c channels
            lRetorno.Add(CanEgt4_C_Channels_GetBuffer());

            //Egt 4d channels
            lRetorno.Add(CanEgt4_D_Channels_GetBuffer());

            //Baudrate
            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CAN_A_EV_Baudrate));
            // The two EV baud rates are the last fields, bus A first and then bus B, each narrowed
            // to UInt16.
            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CAN_B_EV_Baudrate));


            return lRetorno;
        }

        /// <summary>
        /// Packs the CAN flags into 16 bits. Bus B uses indexes 0–7 and bus A uses indexes 8–15,
        /// with the same layout in each half: a forced-false bit, four enable flags, then a 3-bit
        /// mode written high bit first.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray lRetorno = new ByteArray();

            var bitArrayCanSettings_Struct = new BitArray(16, false);

            // Index 0 is always written false, and index 8 is too. These writes repeat what the
            // false-initialized array already holds, but they show the layout of each half.
            bitArrayCanSettings_Struct.Set(0, false);
            bitArrayCanSettings_Struct.Set(1, Ajuste.CanConfig.CanFlags.CAN_B_EV_Broadcast_EN);
            bitArrayCanSettings_Struct.Set(2, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);
            bitArrayCanSettings_Struct.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            bitArrayCanSettings_Struct.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);

            // Only bits 2–0 of CAN_B_Mode are used. For example, mode 3 (binary 011) writes false,
            // true, true at indexes 5, 6 and 7.
            BitArray ba_CAN_Mode_B = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            bitArrayCanSettings_Struct.Set(5, ba_CAN_Mode_B[2]);
            bitArrayCanSettings_Struct.Set(6, ba_CAN_Mode_B[1]);
            bitArrayCanSettings_Struct.Set(7, ba_CAN_Mode_B[0]);

            bitArrayCanSettings_Struct.Set(8, false);
            bitArrayCanSettings_Struct.Set(9, Ajuste.CanConfig.CanFlags.CAN_A_EV_Broadcast_EN);
            bitArrayCanSettings_Struct.Set(10, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);
            bitArrayCanSettings_Struct.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            bitArrayCanSettings_Struct.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);

            // Bus A's mode goes to indexes 13–15 in the same bit order as bus B's mode.
            BitArray ba_CAN_Mode_A = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            bitArrayCanSettings_Struct.Set(13, ba_CAN_Mode_A[2]);
            bitArrayCanSettings_Struct.Set(14, ba_CAN_Mode_A[1]);
            bitArrayCanSettings_Struct.Set(15, ba_CAN_Mode_A[0]);

            Byte[] bytesLapStatus_Struct;

            bytesLapStatus_Struct = bitArrayCanSettings_Struct.FromReverseBitArray();
            lRetorno.Add(bytesLapStatus_Struct);

            return lRetorno;
        }

        /// <summary>
        /// Copies CANDATAID_EN_SIZE enable booleans into a BitArray and packs them with
        /// BitArray.CopyTo. Unlike the flag words above, this does not reverse anything: index i
        /// goes to byte i/8, bit i%8, counting from the low bit. For example, if only entries 0 and
        /// 9 are true, the first two bytes are 0x01 and 0x02.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray lRetorno = new ByteArray();

            BitArray dataId_En = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; ++i)
            {
                // CanDataID_EN must have at least CANDATAID_EN_SIZE entries, or the read fails
                // with an index error.
                dataId_En[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            // The byte count uses integer division, so CANDATAID_EN_SIZE must be a multiple of 8.
            // Otherwise the array is one byte too short and CopyTo throws ArgumentException.
            var arrayByte = new Byte[CanSettings.CANDATAID_EN_SIZE / 8];
            dataId_En.CopyTo(arrayByte, 0);
            lRetorno.Add(arrayByte);

            return lRetorno;
        }

        /// <summary>
        /// Packs the GMLan enable mask in the same way as the data ID mask. It reuses the
        /// CANDATAID_EN_SIZE constant, so both masks have the same bit count and byte length.
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray lRetorno = new ByteArray();

            BitArray dataId_En = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; ++i)
            {
                dataId_En[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }

            // The byte count uses the same integer division, so CANDATAID_EN_SIZE must also be a
            // multiple of 8 here.
            var arrayByte = new Byte[CanSettings.CANDATAID_EN_SIZE / 8];
            dataId_En.CopyTo(arrayByte, 0);
            lRetorno.Add(arrayByte);

            return lRetorno;
        }

        /// <summary>
        /// Writes the eight EGT-8 group A channel settings as UInt16 values, from Channel_1 to
        /// Channel_8.
        /// </summary>
        private ByteArray CanEgt8_A_Channels_GetBuffer()
        {
            ByteArray lRetorno = new ByteArray();

            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

            return lRetorno;
        }

        /// <summary>
        /// Writes the eight EGT-8 group B channel settings in the same order as group A.
        /// </summary>
        private ByteArray CanEgt8_B_Channels_GetBuffer()
        {
            ByteArray lRetorno = new ByteArray();

            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return lRetorno;
        }

        /// <summary>
        /// Writes the four EGT-4 group A channel settings as UInt16 values, from Channel_1 to
        /// Channel_4.
        /// </summary>
        private ByteArray CanEgt4_A_Channels_GetBuffer()
        {
            ByteArray lRetorno = new ByteArray();

            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1));
            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2));
            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3));
            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4));

            return lRetorno;
        }

        /// <summary>
        /// Writes the four EGT-4 group B channel settings in the same order as group A.
        /// </summary>
        private ByteArray CanEgt4_B_Channels_GetBuffer()
        {
            ByteArray lRetorno = new ByteArray();

            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1));
            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2));
            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3));
            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4));

            return lRetorno;
        }

        /// <summary>
        /// Writes the four EGT-4 group C channel settings in the same order as group A. Each value
        /// must fit in UInt16, or Convert throws OverflowException.
        /// </summary>
        private ByteArray CanEgt4_C_Channels_GetBuffer()
        {
            ByteArray lRetorno = new ByteArray();

            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1));
            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2));
            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3));
            lRetorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4));

            return lRetorno;
        }

    }
}
