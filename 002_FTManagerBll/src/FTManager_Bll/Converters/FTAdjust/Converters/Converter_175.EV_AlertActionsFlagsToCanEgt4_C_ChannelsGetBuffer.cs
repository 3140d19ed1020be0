/*
 * Serializes parts of the adjustment configuration held in Ajuste into ByteArray buffers, one
 * method per record, each appending fields in a fixed order that forms the binary layout.
 * Multi-bit enum or mode values are packed into flag words by reading bits from a BitArray built
 * from the value and storing them most significant bit first at ascending positions. The whole
 * flag array is then handed to BitMisc.FromReverseBitArray for the bytes. Larger records append
 * the buffers of smaller helpers: InSensorGetBuffer nests the channel-config and linearization
 * helpers, InterfaceGetBuffer the flag and dash-item helpers, and CanSettingsGetBuffer chains the
 * CAN helpers, so reordering any Add call shifts every later field.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_175 : IConverter
    {

        /// <summary>
        /// Packs the per-alert action codes into one flag field of
        /// EV_AlertActionsFlagsType.SIZE_BITS bits. That size must be at least 85, because the
        /// highest position written is 84 and BitArray.Set throws for an index past the end. The
        /// first five alerts get two bits each and the rest three bits each. Positions never set
        /// (10–11, 30–31, 56–58 and 62–63) keep the false they were created with.
        /// </summary>
        private ByteArray EV_AlertActionsFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            BitArray FLAGbitArray_1 = new BitArray(EV_AlertActionsFlagsType.SIZE_BITS, false);


            // Convert.ToInt16 throws OverflowException outside the Int16 range, and the int[]
            // constructor yields 32 bits with index 0 as least significant. Only bits 1 and 0 are
            // read, so a value of 4 or more loses its higher bits silently. Example: value 2 gives
            // [1]=true and [0]=false, so position 0 becomes true and position 1 false.
            BitArray BitMapActions_Drive_Creeping = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Msg_Drive_Creeping) });
            // The higher bit goes to the lower position; every field below keeps this
            // most-significant-first order.
            FLAGbitArray_1.Set(0, BitMapActions_Drive_Creeping[1]);
            FLAGbitArray_1.Set(1, BitMapActions_Drive_Creeping[0]);

            BitArray BitMapActions_CreepingOverRun = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Msg_CreepingOverRun) });
            FLAGbitArray_1.Set(2, BitMapActions_CreepingOverRun[1]);
            FLAGbitArray_1.Set(3, BitMapActions_CreepingOverRun[0]);

            BitArray BitMapActions_ChangedMotorDirection = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Msg_ChangedMotorDirection) });
            FLAGbitArray_1.Set(4, BitMapActions_ChangedMotorDirection[1]);
            FLAGbitArray_1.Set(5, BitMapActions_ChangedMotorDirection[0]);

            BitArray BitMapActions_RechargePosKey = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Msg_RechargePosKey) });
            FLAGbitArray_1.Set(6, BitMapActions_RechargePosKey[1]);
            FLAGbitArray_1.Set(7, BitMapActions_RechargePosKey[0]);

            BitArray BitMapActions_VehicleStatus = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Msg_VehicleStatus) });
            FLAGbitArray_1.Set(8, BitMapActions_VehicleStatus[1]);
            FLAGbitArray_1.Set(9, BitMapActions_VehicleStatus[0]);

            // From here each field is three bits wide, with [2] going to the lowest position. For
            // example, value 5 (binary 101) sets positions 12 and 14 and clears 13, and values
            // above 7 lose their upper bits.
            BitArray BitMapActions_BMS_PackTooHot = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_PackTooHot) });
            FLAGbitArray_1.Set(12, BitMapActions_BMS_PackTooHot[2]);
            FLAGbitArray_1.Set(13, BitMapActions_BMS_PackTooHot[1]);
            FLAGbitArray_1.Set(14, BitMapActions_BMS_PackTooHot[0]);

            BitArray BitMapActions_BMS_CellOverVoltage = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellOverVoltage) });
            FLAGbitArray_1.Set(15, BitMapActions_BMS_CellOverVoltage[2]);
            FLAGbitArray_1.Set(16, BitMapActions_BMS_CellOverVoltage[1]);
            FLAGbitArray_1.Set(17, BitMapActions_BMS_CellOverVoltage[0]);

            BitArray BitMapActions_BMS_CellUnderVoltage = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellUnderVoltage) });
            FLAGbitArray_1.Set(18, BitMapActions_BMS_CellUnderVoltage[2]);
            FLAGbitArray_1.Set(19, BitMapActions_BMS_CellUnderVoltage[1]);
            FLAGbitArray_1.Set(20, BitMapActions_BMS_CellUnderVoltage[0]);

            BitArray BitMapActions_BMS_HighCurrentCCL = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentCCL) });
            FLAGbitArray_1.Set(21, BitMapActions_BMS_HighCurrentCCL[2]);
            FLAGbitArray_1.Set(22, BitMapActions_BMS_HighCurrentCCL[1]);
            FLAGbitArray_1.Set(23, BitMapActions_BMS_HighCurrentCCL[0]);

            BitArray BitMapActions_BMS_HighCurrentDCL = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentDCL) });
            FLAGbitArray_1.Set(24, BitMapActions_BMS_HighCurrentDCL[2]);
            FLAGbitArray_1.Set(25, BitMapActions_BMS_HighCurrentDCL[1]);
            FLAGbitArray_1.Set(26, BitMapActions_BMS_HighCurrentDCL[0]);

            BitArray BitMapActions_BMS_Comunication = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Comunication) });
            FLAGbitArray_1.Set(27, BitMapActions_BMS_Comunication[2]);
            FLAGbitArray_1.Set(28, BitMapActions_BMS_Comunication[1]);
            FLAGbitArray_1.Set(29, BitMapActions_BMS_Comunication[0]);


            BitArray BitMapActions_BMS_Isolation = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Isolation) });
            FLAGbitArray_1.Set(32, BitMapActions_BMS_Isolation[2]);
            FLAGbitArray_1.Set(33, BitMapActions_BMS_Isolation[1]);
            FLAGbitArray_1.Set(34, BitMapActions_BMS_Isolation[0]);


            BitArray BitMapActions_BMS_CellHighResistence = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellHighResistence) });
            FLAGbitArray_1.Set(35, BitMapActions_BMS_CellHighResistence[2]);
            FLAGbitArray_1.Set(36, BitMapActions_BMS_CellHighResistence[1]);
            FLAGbitArray_1.Set(37, BitMapActions_BMS_CellHighResistence[0]);


            BitArray BitMapActions_BMS_Interlock = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Interlock) });
            FLAGbitArray_1.Set(38, BitMapActions_BMS_Interlock[2]);
            FLAGbitArray_1.Set(39, BitMapActions_BMS_Interlock[1]);
            FLAGbitArray_1.Set(40, BitMapActions_BMS_Interlock[0]);




            BitArray BitMapActions_OBC_PackTooHot = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_PackTooHot) });
            FLAGbitArray_1.Set(41, BitMapActions_OBC_PackTooHot[2]);
            FLAGbitArray_1.Set(42, BitMapActions_OBC_PackTooHot[1]);
            FLAGbitArray_1.Set(43, BitMapActions_OBC_PackTooHot[0]);


            BitArray BitMapActions_OBC_InVoltageError = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InVoltageError) });
            FLAGbitArray_1.Set(44, BitMapActions_OBC_InVoltageError[2]);
            FLAGbitArray_1.Set(45, BitMapActions_OBC_InVoltageError[1]);
            FLAGbitArray_1.Set(46, BitMapActions_OBC_InVoltageError[0]);


            BitArray BitMapActions_OBC_Comunication = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_Comunication) });
            FLAGbitArray_1.Set(47, BitMapActions_OBC_Comunication[2]);
            FLAGbitArray_1.Set(48, BitMapActions_OBC_Comunication[1]);
            FLAGbitArray_1.Set(49, BitMapActions_OBC_Comunication[0]);


            BitArray BitMapActions_OBC_HardwareError = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_HardwareError) });
            FLAGbitArray_1.Set(50, BitMapActions_OBC_HardwareError[2]);
            FLAGbitArray_1.Set(51, BitMapActions_OBC_HardwareError[1]);
            FLAGbitArray_1.Set(52, BitMapActions_OBC_HardwareError[0]);


            BitArray BitMapActions_OBC_InitState = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InitState) });
            FLAGbitArray_1.Set(53, BitMapActions_OBC_InitState[2]);
            FLAGbitArray_1.Set(54, BitMapActions_OBC_InitState[1]);
            FLAGbitArray_1.Set(55, BitMapActions_OBC_InitState[0]);





            BitArray BitMapActions_Inverter_MotorOverTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_MotorOverTemp) });
            FLAGbitArray_1.Set(59, BitMapActions_Inverter_MotorOverTemp[2]);
            FLAGbitArray_1.Set(60, BitMapActions_Inverter_MotorOverTemp[1]);
            FLAGbitArray_1.Set(61, BitMapActions_Inverter_MotorOverTemp[0]);


            BitArray BitMapActions_Inverter_OverTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverTemp) });
            FLAGbitArray_1.Set(64, BitMapActions_Inverter_OverTemp[2]);
            FLAGbitArray_1.Set(65, BitMapActions_Inverter_OverTemp[1]);
            FLAGbitArray_1.Set(66, BitMapActions_Inverter_OverTemp[0]);


            BitArray BitMapActions_Inverter_OverVoltage = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverVoltage) });
            FLAGbitArray_1.Set(67, BitMapActions_Inverter_OverVoltage[2]);
            FLAGbitArray_1.Set(68, BitMapActions_Inverter_OverVoltage[1]);
            FLAGbitArray_1.Set(69, BitMapActions_Inverter_OverVoltage[0]);


            BitArray BitMapActions_Inverter_UnderVoltage = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_UnderVoltage) });
            FLAGbitArray_1.Set(70, BitMapActions_Inverter_UnderVoltage[2]);
            FLAGbitArray_1.Set(71, BitMapActions_Inverter_UnderVoltage[1]);
            FLAGbitArray_1.Set(72, BitMapActions_Inverter_UnderVoltage[0]);


            BitArray BitMapActions_Inverter_OverCurrent = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverCurrent) });
            FLAGbitArray_1.Set(73, BitMapActions_Inverter_OverCurrent[2]);
            FLAGbitArray_1.Set(74, BitMapActions_Inverter_OverCurrent[1]);
            FLAGbitArray_1.Set(75, BitMapActions_Inverter_OverCurrent[0]);


            BitArray BitMapActions_Inverter_EncoderFault = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_EncoderFault) });
            FLAGbitArray_1.Set(76, BitMapActions_Inverter_EncoderFault[2]);
            FLAGbitArray_1.Set(77, BitMapActions_Inverter_EncoderFault[1]);
            FLAGbitArray_1.Set(78, BitMapActions_Inverter_EncoderFault[0]);


            BitArray BitMapActions_Inverter_Comunication = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Comunication) });
            FLAGbitArray_1.Set(79, BitMapActions_Inverter_Comunication[2]);
            FLAGbitArray_1.Set(80, BitMapActions_Inverter_Comunication[1]);
            FLAGbitArray_1.Set(81, BitMapActions_Inverter_Comunication[0]);


            BitArray BitMapActions_Inverter_Derate = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Derate) });
            FLAGbitArray_1.Set(82, BitMapActions_Inverter_Derate[2]);
            FLAGbitArray_1.Set(83, BitMapActions_Inverter_Derate[1]);
            FLAGbitArray_1.Set(84, BitMapActions_Inverter_Derate[0]);


            // FromReverseBitArray turns the whole flag array into bytes; the other flag methods
            // here use the same helper, so all those flag words share its bit and byte ordering.
            Byte[] FlagsAlarms = FTManager_Bll.Util.BitMisc.FromReverseBitArray(FLAGbitArray_1);
            byteArray.Add(FlagsAlarms);

            return byteArray;
        }


        /// <summary>
        /// Writes the output-sensor record: function and mode as unsigned 16-bit values, then
        /// PWMTimeBase in whatever width the ByteArray.Add overload for its type writes.
        /// Convert.ToUInt16 throws if the function or mode value is negative or above 65535.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            ByteArray byteArray = new ByteArray();

            byteArray.Add(Convert.ToUInt16(outSensor.OutputFunction));
            byteArray.Add(Convert.ToUInt16(outSensor.OutputMode));
            byteArray.Add(outSensor.PWMTimeBase);

            return byteArray;
        }

        /// <summary>
        /// Writes one input-sensor record in a fixed field order, with the packed channel-config
        /// word after OffSet and the padded linearization table before its size. Integer
        /// conversions throw OverflowException for out-of-range values instead of clamping, so one
        /// bad field aborts the whole record.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray byteArray = new ByteArray();

            // A zero table size is replaced with 1 on the sensor object itself. The caller's
            // configuration changes as a side effect, and the record never carries a size of zero.
            if (inSensor.LineaTableSize == 0)
                inSensor.LineaTableSize = 1;

            // SensorType and MeasureType are unsigned, while OffSet, Maximum and Minimum are
            // signed, so a negative offset or limit is allowed but a negative type value throws.
            byteArray.Add(Convert.ToUInt16(inSensor.SensorType));
            byteArray.Add(Convert.ToUInt16(inSensor.MeasureType));
            byteArray.Add(Convert.ToInt16(inSensor.OffSet));
            byteArray.Add(this.ChConfig_GetBuffer(inSensor));
            byteArray.Add(Convert.ToInt16(inSensor.Maximum));
            byteArray.Add(Convert.ToInt16(inSensor.Minimum));
            // The table always takes IN_SENSOR_SIZE entries per array, whatever its point count,
            // and is written just before LineaTableSize.
            byteArray.Add(this.LineaTable_GetBuffer(inSensor));
            byteArray.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            // AvrgPoints and DeltaPercentSamples are single bytes, so values above 255 or below
            // zero throw.
            byteArray.Add(Convert.ToByte(inSensor.AvrgPoints));
            byteArray.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            byteArray.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            byteArray.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            byteArray.Add(Convert.ToUInt16(inSensor.FreqMult));
            byteArray.Add(Convert.ToUInt16(inSensor.FreqDiv));
            byteArray.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // The text fields are requested from ToFixedArrayBytes at widths 3, 21 and 8, so their
            // slots do not depend on the string lengths as the code passes them.
            byteArray.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            byteArray.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            byteArray.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            byteArray.Add(Convert.ToUInt16(inSensor.SensorDivider));
            byteArray.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // Q is scaled by 100 into an integer, e.g. 0.7 becomes 70. Convert.ToInt16 rounds the
            // double to the nearest integer, halves to even, and throws once the scaled value
            // leaves the Int16 range, i.e. for Q above about 327.67.
            byteArray.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            byteArray.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            // Vago_01 is appended as it is, its width set by the Add overload for its type.
            byteArray.Add(inSensor.Vago_01);

            return byteArray;
        }

        /// <summary>
        /// Packs channel settings into a 16-bit flag word: ChMode in positions 0–1,
        /// LineaTableEnabled in 2, ChOffSet in 3–4 and six booleans in 5–10. Positions 11–15 stay
        /// false.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray byteArray = new ByteArray();

            BitArray FLAGbitArray_1 = new BitArray(16, false);

            // Convert.ToByte throws for values outside 0–255, and only bits 0 and 1 of the byte
            // are read, so ChMode above 3 loses its upper bits. Example: ChMode 1 sets position 1
            // and clears position 0.
            BitArray BitMap_ChMode = new BitArray(new Byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });

            FLAGbitArray_1.Set(0, BitMap_ChMode[1]);
            FLAGbitArray_1.Set(1, BitMap_ChMode[0]);


            FLAGbitArray_1.Set(2, inSensor.ChConfig.LineaTableEnabled);

            // Same two-bit, most-significant-first layout as ChMode, landing in positions 3–4.
            BitArray BitMap_ChOffSet = new BitArray(new Byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });

            FLAGbitArray_1.Set(3, BitMap_ChOffSet[1]);
            FLAGbitArray_1.Set(4, BitMap_ChOffSet[0]);

            FLAGbitArray_1.Set(5, inSensor.ChConfig.MaxMinEnabled);
            FLAGbitArray_1.Set(6, inSensor.ChConfig.PercentMode);
            FLAGbitArray_1.Set(7, inSensor.ChConfig.PuSel);
            FLAGbitArray_1.Set(8, inSensor.ChConfig.DigitalInverted);
            FLAGbitArray_1.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            FLAGbitArray_1.Set(10, inSensor.ChConfig.Calibrated);

            Byte[] FlagsAlarms = FTManager_Bll.Util.BitMisc.FromReverseBitArray(FLAGbitArray_1);
            byteArray.Add(FlagsAlarms);

            return byteArray;
        }


        /// <summary>
        /// Emits the linearization table as two parallel arrays, all Tension entries first and then
        /// all Value entries, not as interleaved pairs.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray byteArray = new ByteArray();
            // Tensions are unsigned and values signed, so a negative Tension or a Value outside
            // the Int16 range makes Convert throw.
            ushort[] tempA = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            short[] tempB = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Array.Resize pads with zeros when the table has fewer than IN_SENSOR_SIZE points and
            // drops the extra points when it has more, so both arrays have exactly IN_SENSOR_SIZE
            // entries. Example: 3 points with a size of 16 gives three real entries followed by 13
            // zeros in each array.
            Array.Resize<ushort>(ref tempA, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize<short>(ref tempB, InSensorLineaTable.IN_SENSOR_SIZE);

            byteArray.Add(tempA);
            byteArray.Add(tempB);

            return byteArray;
        }

        /// <summary>
        /// Writes the display-interface record in this order: a 32-bit flag word, buzzer,
        /// backlight, unit and start-screen settings as Int16 values, one dash-item block per
        /// primary dash item, and then the demo time, fuel-flow unit text and the remaining units.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            byteArray.Add(this.InterfaceFlags_GetBuffer());
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.BuzzerVolume_Interface));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.BuzzerVolume_Alertas));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.BackLight_Day));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.BackLight_Night));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.UnitPress));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.UnitTemp));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.UnitLambda));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.UnitSpeed));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.StartScreen));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.DashRPM_BarLimit));
            // The number of dash-item blocks follows DashItems.Length, so the record length and
            // the offset of every field after the loop depend on that array's size.
            for (int i = 0; i < this.Ajuste.Interface.DashItems.Length; i++)
            {
                byteArray.Add(this.DashItem_GetBuffer(this.Ajuste.Interface.DashItems[i]));
            }
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.DemoTime));
            // The fuel-flow unit text is requested at a width of 4.
            byteArray.Add(Strings.ToFixedArrayBytes(this.Ajuste.Interface.FuelFlowUnit, 4));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.Dash_Qtty));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.UnitFlow));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.UnitCapacity));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.UnitPower));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.UnitTorque));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.UnitConsumption));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.UnitDensity));
            return byteArray;
        }

        /// <summary>
        /// Packs interface flags into 32 bits: BuzzerMode in 0–1, booleans in 4–8, BackLightMode in
        /// 9–11, two switch inversions in 12–13, DragGame_Mode in 14–16 and two dash flags in
        /// 17–18. Positions 2–3 and 19–31 stay false.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            BitArray InterfaceFlagBitArray = new BitArray(32, false);
            BitArray InterfaceFlag_BuzzerMode_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            InterfaceFlagBitArray.Set(0, InterfaceFlag_BuzzerMode_BitArray[1]);
            InterfaceFlagBitArray.Set(1, InterfaceFlag_BuzzerMode_BitArray[0]);

            InterfaceFlagBitArray.Set(4, this.Ajuste.Interface.InterfaceFlags.WizardExec);
            InterfaceFlagBitArray.Set(5, this.Ajuste.Interface.InterfaceFlags.TpsCalExec);
            InterfaceFlagBitArray.Set(6, this.Ajuste.Interface.InterfaceFlags.Demo_EN);
            InterfaceFlagBitArray.Set(7, this.Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            InterfaceFlagBitArray.Set(8, this.Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            BitArray InterfaceFlag_BackLightMode_BitArray = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Interface.InterfaceFlags.BackLightMode) });
            // BackLightMode is three bits wide, most significant first, so values above 7 lose
            // their upper bits.
            InterfaceFlagBitArray.Set(9, InterfaceFlag_BackLightMode_BitArray[2]);
            InterfaceFlagBitArray.Set(10, InterfaceFlag_BackLightMode_BitArray[1]);
            InterfaceFlagBitArray.Set(11, InterfaceFlag_BackLightMode_BitArray[0]);

            InterfaceFlagBitArray.Set(12, this.Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            InterfaceFlagBitArray.Set(13, this.Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

            // BitMisc.GetBit reads bits 2, 1 and 0 of DragGame_Mode in that order, giving the same
            // most-significant-first layout as the BitArray-based fields.
            InterfaceFlagBitArray.Set(14, BitMisc.GetBit(this.Ajuste.Interface.InterfaceFlags.DragGame_Mode, 2));
            InterfaceFlagBitArray.Set(15, BitMisc.GetBit(this.Ajuste.Interface.InterfaceFlags.DragGame_Mode, 1));
            InterfaceFlagBitArray.Set(16, BitMisc.GetBit(this.Ajuste.Interface.InterfaceFlags.DragGame_Mode, 0));

            InterfaceFlagBitArray.Set(17, this.Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep);
            InterfaceFlagBitArray.Set(18, this.Ajuste.Interface.InterfaceFlags.Dash_MainBar);

            Byte[] InterfaceFlags = FTManager_Bll.Util.BitMisc.FromReverseBitArray(InterfaceFlagBitArray);
            byteArray.Add(InterfaceFlags);
            return byteArray;
        }

        /// <summary>
        /// Writes one dash item as eleven Int16 or UInt16 values. They are row and column,
        /// component type and item, a placeholder value, display minimum and maximum, alarm type,
        /// alarm minimum and maximum, and caution value. Row, column and the ranges are signed,
        /// while the type fields are unsigned.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray byteArray = new ByteArray();
            byteArray.Add(Convert.ToInt16(interfaceDashItem.Row));
            byteArray.Add(Convert.ToInt16(interfaceDashItem.Column));
            byteArray.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            byteArray.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // The value slot is always written as zero; only its place in the layout is filled.
            byteArray.Add(Convert.ToUInt16(0));//value
            byteArray.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            byteArray.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            byteArray.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            byteArray.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            byteArray.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            byteArray.Add(Convert.ToInt16(interfaceDashItem.CautionValue));
            return byteArray;
        }


        /// <summary>
        /// Organiza os itens dos dash, 
        /// na linguagem BIN, necessário para enviar para a ECU
        /// </summary>
        /// <returns>Bytes na forma de array</returns>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            // Concatenates the dash-item blocks of the first secondary dash in array order, using
            // the same per-item layout as the primary dash. An empty array yields an empty buffer.
            ByteArray byteArray = new ByteArray();

            //Obtem os itens do primeiro dash secundário
            try
            {
                for (int i = 0; i < this.Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                {
                    byteArray.Add(DashItem_GetBuffer(this.Ajuste.Interface.DashItems_Secondary_1[i]));
                }
            }
            catch (Exception e)
            {
                // A failing item rethrows here, so the partly built buffer is discarded and no
                // items are skipped.
                throw e;
            }
            return byteArray;
        }

        /// <summary>
        /// Organiza os itens dos dash, 
        /// na linguagem BIN, necessário para enviar para a ECU
        /// </summary>
        /// <returns>Bytes na forma de array</returns>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            // Same per-item concatenation for the second secondary dash, with the block count set
            // by DashItems_Secondary_2.Length.
            ByteArray byteArray = new ByteArray();

            try
            {
                //Obtem os itens do segundo dash secundário
                for (int i = 0; i < this.Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                {
                    byteArray.Add(DashItem_GetBuffer(this.Ajuste.Interface.DashItems_Secondary_2[i]));
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return byteArray;
        }

        /// <summary>
        /// Organiza os itens dos dash, 
        /// na linguagem BIN, necessário para enviar para a ECU
        /// </summary>
        /// <returns>Bytes na forma de array</returns>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            // Same per-item concatenation for the third secondary dash, with the block count set
            // by DashItems_Secondary_3.Length.
            ByteArray byteArray = new ByteArray();

            try
            {
                //Obtem os itens do terceiro dash secundário
                for (int i = 0; i < this.Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                {
                    byteArray.Add(DashItem_GetBuffer(this.Ajuste.Interface.DashItems_Secondary_3[i]));
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return byteArray;
        }

        /// <summary>
        /// Organiza as configurações CAN, 
        /// na linguagem BIN, necessário para enviar para a ECU
        /// </summary>
        /// <returns>Bytes na forma de array</returns>
        private ByteArray CanSettingsGetBuffer()
        {
            // Assembles the CAN record by appending sub-buffers in a fixed sequence. The sequence
            // is flags, alarm flags, data-ID enables, the two eight-channel EGT maps, a keypad
            // map, GMLAN enables, the OEM vehicle code, three more keypad maps, four four-channel
            // EGT maps and the two baudrates. Each sub-buffer's length shifts the offset of every
            // later item.
            ByteArray byteArray = new ByteArray();

            byteArray.Add(this.CanFlags_GetBuffer());
            byteArray.Add(this.CanAlarmFlags_GetBuffer());
            byteArray.Add(this.CanDataID_EN_GetBuffer());

            byteArray.Add(this.CanEgt8_A_Channels_GetBuffer());//can_egt_a_mapping
            byteArray.Add(this.CanEgt8_B_Channels_GetBuffer());//can_egt_b_mapping

            byteArray.Add(this.CanKeyPad_8_Channels_GetBuffer());//can_keypad

            byteArray.Add(this.CanGMLan_EN_GetBuffer());

            // The OEM vehicle code is one unsigned 16-bit value between the GMLAN enables and the
            // second group of keypad maps.
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));

            byteArray.Add(this.CanKeyPad_4_Channels_GetBuffer());
            byteArray.Add(this.CanKeyPad_5_Channels_GetBuffer());
            byteArray.Add(this.CanKeyPad_8M_Channels_GetBuffer());

            byteArray.Add(CanEgt4_A_Channels_GetBuffer());//can_egt_a_mapping
            byteArray.Add(CanEgt4_B_Channels_GetBuffer());//can_egt_b_mapping
            byteArray.Add(CanEgt4_C_Channels_GetBuffer());//can_egt_c_mapping
            byteArray.Add(CanEgt4_D_Channels_GetBuffer());//can_egt_d_mapping

            // Baudrates are written as unsigned 16-bit numbers, so Convert throws for values
            // outside 0–65535.
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CAN_A_EV_Baudrate));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CAN_B_EV_Baudrate));

            return byteArray;
        }

        /// <summary>
        /// Organiza as flags da CAN, 
        /// na linguagem BIN, necessário para enviar para a ECU
        /// </summary>
        /// <returns>Bytes na forma de array</returns>
        private ByteArray CanFlags_GetBuffer()
        {
            // Builds a 16-bit word with CAN B settings in positions 1–7 and CAN A settings in
            // 9–15. Each block holds three broadcast flags, then the enable flag, then a three-bit
            // mode. Positions 0 and 8 are written false explicitly.
            ByteArray byteArray = new ByteArray();

            BitArray FLAGbitArray_1 = new BitArray(16, false);
            FLAGbitArray_1.Set(0, false);
            FLAGbitArray_1.Set(1, Ajuste.CanConfig.CanFlags.CAN_B_EV_Broadcast_EN);
            FLAGbitArray_1.Set(2, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);
            FLAGbitArray_1.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            FLAGbitArray_1.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);

            // CAN_B_Mode takes positions 5–7, most significant first; e.g. mode 3 (binary 011)
            // clears 5 and sets 6 and 7.
            BitArray CanFlag_CAN_B_Mode_BitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            FLAGbitArray_1.Set(5, CanFlag_CAN_B_Mode_BitArray[2]);
            FLAGbitArray_1.Set(6, CanFlag_CAN_B_Mode_BitArray[1]);
            FLAGbitArray_1.Set(7, CanFlag_CAN_B_Mode_BitArray[0]);


            FLAGbitArray_1.Set(8, false);
            FLAGbitArray_1.Set(9, Ajuste.CanConfig.CanFlags.CAN_A_EV_Broadcast_EN);
            FLAGbitArray_1.Set(10, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);
            FLAGbitArray_1.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            FLAGbitArray_1.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);

            // CAN_A_Mode uses the same three-bit layout, landing in positions 13–15.
            BitArray CanFlag_CAN_A_Mode_BitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            FLAGbitArray_1.Set(13, CanFlag_CAN_A_Mode_BitArray[2]);
            FLAGbitArray_1.Set(14, CanFlag_CAN_A_Mode_BitArray[1]);
            FLAGbitArray_1.Set(15, CanFlag_CAN_A_Mode_BitArray[0]);


            Byte[] FlagsCAN = FTManager_Bll.Util.BitMisc.FromReverseBitArray(FLAGbitArray_1);
            byteArray.Add(FlagsCAN);

            return byteArray;
        }

        /// <summary>
        /// Copies CANDATAID_EN_SIZE enable booleans into a bit array and packs them with
        /// BitArray.CopyTo rather than FromReverseBitArray. Bit i therefore lands in byte i / 8 at
        /// bit i % 8, counted from the least significant bit. Example: index 10 becomes bit 2 (mask
        /// 0x04) of byte 1.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            BitArray bitArray = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                // CanDataID_EN must hold at least CANDATAID_EN_SIZE entries, or the indexer
                // throws.
                bitArray[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            // The integer division drops any remainder, so when CANDATAID_EN_SIZE is not a
            // multiple of 8 the array is one byte short and CopyTo throws ArgumentException.
            Byte[] autoConfFlags = new Byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bitArray.CopyTo(autoConfFlags, 0);

            byteArray.Add(autoConfFlags);

            return byteArray;
        }

        /// <summary>
        /// Packs the GMLAN enable booleans the same way and with the same CANDATAID_EN_SIZE count,
        /// so CanGMLan_EN needs at least that many entries.
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            BitArray bitArray = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bitArray[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }

            Byte[] autoConfFlags = new Byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bitArray.CopyTo(autoConfFlags, 0);

            byteArray.Add(autoConfFlags);

            return byteArray;
        }

        /// <summary>
        /// Writes the eight EGT A channel assignments as unsigned 16-bit values, Channel_1 first;
        /// values outside 0–65535 make Convert throw.
        /// </summary>
        private ByteArray CanEgt8_A_Channels_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

            return byteArray;
        }
        /// <summary>
        /// Writes the eight EGT B channel assignments in the same order and format as the A map.
        /// </summary>
        private ByteArray CanEgt8_B_Channels_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return byteArray;
        }
        /// <summary>
        /// Writes the four channel assignments of the first four-channel EGT map as unsigned 16-bit
        /// values, Channel_1 first.
        /// </summary>
        private ByteArray CanEgt4_A_Channels_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4));

            return byteArray;
        }
        /// <summary>
        /// Writes the second four-channel EGT map in the same order and format.
        /// </summary>
        private ByteArray CanEgt4_B_Channels_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4));

            return byteArray;
        }
        /// <summary>
        /// Writes the third four-channel EGT map in the same order and format.
        /// </summary>
        private ByteArray CanEgt4_C_Channels_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4));

            return byteArray;
        }
    }
}
