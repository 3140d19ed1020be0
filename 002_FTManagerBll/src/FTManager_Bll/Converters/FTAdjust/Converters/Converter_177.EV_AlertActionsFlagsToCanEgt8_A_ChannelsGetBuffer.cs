/*
 * Packs parts of the adjustment configuration held in Ajuste into ByteArray blocks, one GetBuffer
 * method per block. Each method appends fields in a fixed order, and the larger ones
 * (InSensorGetBuffer, InterfaceGetBuffer, CanSettingsGetBuffer) append the smaller blocks inline,
 * so the byte layout follows the order of the calls. Flag words are built as BitArrays in which
 * multi-bit enum fields are placed highest bit first, then turned into bytes by
 * BitMisc.FromReverseBitArray. The two CAN enable masks are packed with BitArray.CopyTo instead.
 * All methods read the shared Ajuste state, and InSensorGetBuffer also writes back to the sensor
 * it is given.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_177 : IConverter
    {
        #region Properties
        #endregion

        #region Methods

        /// <summary>
        /// Packs each EV alert action into a 3-bit field of one bit string of
        /// EV_AlertActionsFlagsType.SIZE_BITS bits. Field positions are fixed and not contiguous:
        /// indices 6–11, 30–31, 56–58 and 62–63 are never set, so they stay false from the
        /// constructor. The highest index written is 84, so SIZE_BITS must be at least 85 or
        /// BitArray.Set throws ArgumentOutOfRangeException.
        /// </summary>
        private ByteArray EV_AlertActionsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitTmp;

            // Every bit starts false, so any position not assigned below is sent as zero.
            BitArray bitBuffer = new BitArray(EV_AlertActionsFlagsType.SIZE_BITS, false);

            BitArray bitField;

            // Wrapping the value in an int[] gives a 32-bit BitArray whose index i holds bit i of
            // the value. Only indices 2, 1 and 0 are copied, in that order, so the field lands
            // highest bit first. For example, a value of 5 (binary 101) sets positions 0, 1 and 2
            // to true, false, true. Any bits above bit 2 are dropped.
            bitField = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostHiPress) });
            bitBuffer.Set(0, bitField[2]);
            bitBuffer.Set(1, bitField[1]);
            bitBuffer.Set(2, bitField[0]);

            bitField = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostCompressorFault) });
            bitBuffer.Set(3, bitField[2]);
            bitBuffer.Set(4, bitField[1]);
            bitBuffer.Set(5, bitField[0]);

            bitField = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_PackTooHot) });
            bitBuffer.Set(12, bitField[2]);
            bitBuffer.Set(13, bitField[1]);
            bitBuffer.Set(14, bitField[0]);

            bitField = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellOverVoltage) });
            bitBuffer.Set(15, bitField[2]);
            bitBuffer.Set(16, bitField[1]);
            bitBuffer.Set(17, bitField[0]);

            bitField = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellUnderVoltage) });
            bitBuffer.Set(18, bitField[2]);
            bitBuffer.Set(19, bitField[1]);
            bitBuffer.Set(20, bitField[0]);

            bitField = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentCCL) });
            bitBuffer.Set(21, bitField[2]);
            bitBuffer.Set(22, bitField[1]);
            bitBuffer.Set(23, bitField[0]);

            bitField = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentDCL) });
            bitBuffer.Set(24, bitField[2]);
            bitBuffer.Set(25, bitField[1]);
            bitBuffer.Set(26, bitField[0]);

            bitField = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Comunication) });
            bitBuffer.Set(27, bitField[2]);
            bitBuffer.Set(28, bitField[1]);
            bitBuffer.Set(29, bitField[0]);

            // Positions 30 and 31 are skipped, so the BMS fields continue at 32.
            bitField = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Isolation) });
            bitBuffer.Set(32, bitField[2]);
            bitBuffer.Set(33, bitField[1]);
            bitBuffer.Set(34, bitField[0]);

            bitField = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellHighResistence) });
            bitBuffer.Set(35, bitField[2]);
            bitBuffer.Set(36, bitField[1]);
            bitBuffer.Set(37, bitField[0]);

            bitField = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Interlock) });
            bitBuffer.Set(38, bitField[2]);
            bitBuffer.Set(39, bitField[1]);
            bitBuffer.Set(40, bitField[0]);

            bitField = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_PackTooHot) });
            bitBuffer.Set(41, bitField[2]);
            bitBuffer.Set(42, bitField[1]);
            bitBuffer.Set(43, bitField[0]);

            bitField = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InVoltageError) });
            bitBuffer.Set(44, bitField[2]);
            bitBuffer.Set(45, bitField[1]);
            bitBuffer.Set(46, bitField[0]);

            bitField = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_Comunication) });
            bitBuffer.Set(47, bitField[2]);
            bitBuffer.Set(48, bitField[1]);
            bitBuffer.Set(49, bitField[0]);

            bitField = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_HardwareError) });
            bitBuffer.Set(50, bitField[2]);
            bitBuffer.Set(51, bitField[1]);
            bitBuffer.Set(52, bitField[0]);

            bitField = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InitState) });
            bitBuffer.Set(53, bitField[2]);
            bitBuffer.Set(54, bitField[1]);
            bitBuffer.Set(55, bitField[0]);

            // Positions 56–58 are left zero before this field, and 62–63 are left zero after it.
            bitField = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_MotorOverTemp) });
            bitBuffer.Set(59, bitField[2]);
            bitBuffer.Set(60, bitField[1]);
            bitBuffer.Set(61, bitField[0]);

            bitField = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverTemp) });
            bitBuffer.Set(64, bitField[2]);
            bitBuffer.Set(65, bitField[1]);
            bitBuffer.Set(66, bitField[0]);

            bitField = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverVoltage) });
            bitBuffer.Set(67, bitField[2]);
            bitBuffer.Set(68, bitField[1]);
            bitBuffer.Set(69, bitField[0]);

            bitField = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_UnderVoltage) });
            bitBuffer.Set(70, bitField[2]);
            bitBuffer.Set(71, bitField[1]);
            bitBuffer.Set(72, bitField[0]);

            bitField = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverCurrent) });
            bitBuffer.Set(73, bitField[2]);
            bitBuffer.Set(74, bitField[1]);
            bitBuffer.Set(75, bitField[0]);

            bitField = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_EncoderFault) });
            bitBuffer.Set(76, bitField[2]);
            bitBuffer.Set(77, bitField[1]);
            bitBuffer.Set(78, bitField[0]);

            bitField = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Comunication) });
            bitBuffer.Set(79, bitField[2]);
            bitBuffer.Set(80, bitField[1]);
            bitBuffer.Set(81, bitField[0]);

            bitField = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Derate) });
            bitBuffer.Set(82, bitField[2]);
            bitBuffer.Set(83, bitField[1]);
            bitBuffer.Set(84, bitField[0]);

            // bitTmp refers to the same BitArray object as bitBuffer; no copy is made.
            bitTmp = bitBuffer;

            byte[] buf = BitMisc.FromReverseBitArray(bitTmp);
            buffer.Add(buf);
            return buffer;
        }

        /// <summary>
        /// Builds a 32-bit mask with one boolean per alert, saying whether that alert drives the
        /// output. The alerts appear in the same order as in EV_AlertActionsFlags_GetBuffer, but
        /// each one takes one bit here instead of three.
        /// </summary>
        private ByteArray EV_AlertOutput_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitBuffer = new BitArray(32, false);

            // Bits 2–5 are not assigned and stay zero, so the BMS group starts at 6.
            bitBuffer.Set(0, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostHiPress);
            bitBuffer.Set(1, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostCompressorFault);

            bitBuffer.Set(6, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_PackTooHot);
            bitBuffer.Set(7, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellOverVoltage);
            bitBuffer.Set(8, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellUnderVoltage);
            bitBuffer.Set(9, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentCCL);
            bitBuffer.Set(10, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentDCL);
            bitBuffer.Set(11, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Comunication);
            bitBuffer.Set(12, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Isolation);
            bitBuffer.Set(13, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellHighResistence);
            bitBuffer.Set(14, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Interlock);

            bitBuffer.Set(15, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_PackTooHot);
            bitBuffer.Set(16, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InVoltageError);
            bitBuffer.Set(17, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_Comunication);
            bitBuffer.Set(18, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_HardwareError);
            bitBuffer.Set(19, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InitState);

            // Bit 20 is skipped between the OBC and inverter groups, and bits 29–31 stay zero
            // after the last inverter flag.
            bitBuffer.Set(21, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_MotorOverTemp);
            bitBuffer.Set(22, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverTemp);
            bitBuffer.Set(23, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverVoltage);
            bitBuffer.Set(24, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_UnderVoltage);
            bitBuffer.Set(25, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverCurrent);
            bitBuffer.Set(26, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_EncoderFault);
            bitBuffer.Set(27, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Comunication);
            bitBuffer.Set(28, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Derate);

            byte[] bits = BitMisc.FromReverseBitArray(bitBuffer);
            buffer.Add(bits);
            return buffer;
        }

        /// <summary>
        /// Writes three values for an output: the function and mode enums as 16-bit unsigned
        /// values, then PWMTimeBase, which is appended through whatever ByteArray.Add overload
        /// matches its own type.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(outSensor.OutputFunction));
            buffer.Add(Convert.ToUInt16(outSensor.OutputMode));
            buffer.Add(outSensor.PWMTimeBase);

            return buffer;
        }

        /// <summary>
        /// Serializes one input sensor as a single record. The field order, the fixed string widths
        /// and the scaling below are the record layout, so reordering any Add call changes the
        /// bytes the receiver sees.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray buffer = new ByteArray();

            // A zero table size is replaced with 1 on the caller's InSensor object itself, not
            // only in the output, so this call changes the sensor's state.
            if (inSensor.LineaTableSize == 0) inSensor.LineaTableSize = 1;

            buffer.Add(Convert.ToUInt16(inSensor.SensorType));
            buffer.Add(Convert.ToUInt16(inSensor.MeasureType));
            buffer.Add(Convert.ToInt16(inSensor.OffSet));
            // The channel config word and the linearisation table sit in the middle of the record,
            // between the offset and the maximum, and between the minimum and the size
            // respectively.
            buffer.Add(ChConfig_GetBuffer(inSensor));
            buffer.Add(Convert.ToInt16(inSensor.Maximum));
            buffer.Add(Convert.ToInt16(inSensor.Minimum));
            buffer.Add(LineaTable_GetBuffer(inSensor));
            buffer.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            buffer.Add(Convert.ToByte(inSensor.AvrgPoints));
            buffer.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            buffer.Add(Convert.ToUInt16(inSensor.FreqMult));
            buffer.Add(Convert.ToUInt16(inSensor.FreqDiv));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalConfig));

            // The three texts are written at fixed widths of 3, 21 and 8 bytes, in that order, so
            // record length does not depend on string length.
            buffer.Add(inSensor.SensorUnit.ToFixedArrayBytes(3));
            buffer.Add(inSensor.SensorDescription.ToFixedArrayBytes(21));
            buffer.Add(inSensor.SensorShortDesc.ToFixedArrayBytes(8));

            buffer.Add(Convert.ToUInt16(inSensor.SensorDivider));

            buffer.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // Q is sent in hundredths. Convert.ToInt16(double) rounds to the nearest integer, with
            // ties to even, so floating-point error is absorbed: 0.29 / .01 is 28.999999999999996
            // and is sent as 29. A quotient outside the Int16 range throws OverflowException.
            buffer.Add(Convert.ToInt16((inSensor.DigFilterQ / .01)));
            buffer.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            buffer.Add(inSensor.Vago_01);

            return buffer;
        }

        /// <summary>
        /// Builds a 16-bit channel configuration word. The 2-bit ChMode and ChOffSet fields are
        /// stored highest bit first at 0–1 and 3–4, boolean flags fill bits 2 and 5–10, and bits
        /// 11–15 stay zero.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray buffer = new ByteArray();
            BitArray bitBuffer = new BitArray(16, false);

            // Convert.ToByte throws OverflowException for values above 255. Only bits 1 and 0 are
            // kept, so a ChMode of 2 (binary 10) gives position 0 true and position 1 false.
            BitArray ChMode = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            bitBuffer.Set(0, ChMode[1]);
            bitBuffer.Set(1, ChMode[0]);
            bitBuffer.Set(2, inSensor.ChConfig.LineaTableEnabled);

            BitArray ChOffSet = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            bitBuffer.Set(3, ChOffSet[1]);
            bitBuffer.Set(4, ChOffSet[0]);

            bitBuffer.Set(5, inSensor.ChConfig.MaxMinEnabled);
            bitBuffer.Set(6, inSensor.ChConfig.PercentMode);
            bitBuffer.Set(7, inSensor.ChConfig.PuSel);
            bitBuffer.Set(8, inSensor.ChConfig.DigitalInverted);
            bitBuffer.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            bitBuffer.Set(10, inSensor.ChConfig.Calibrated);
            // The 16 bits become two bytes, which are appended to the sensor record at the place
            // where InSensorGetBuffer calls this method.
            byte[] bits = BitMisc.FromReverseBitArray(bitBuffer);
            buffer.Add(bits);
            return buffer;
        }

        /// <summary>
        /// Writes the linearisation table as two parallel arrays: all tensions first, then all
        /// values, rather than interleaved pairs. Both arrays always span IN_SENSOR_SIZE entries,
        /// whatever the table holds.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray buffer = new ByteArray();

            // Each tension is converted to UInt16 and each value to Int16. A negative tension, or
            // any value out of range, throws OverflowException.
            ushort[] tension = (from v in inSensor.LineaTable.Tabela select Convert.ToUInt16(v.Tension)).ToArray();
            short[] value = (from v in inSensor.LineaTable.Tabela select Convert.ToInt16(v.Value)).ToArray();
            // Array.Resize pads with zeros when the table is shorter and drops trailing entries
            // when it is longer. For example, 3 entries and a size of 10 give 3 tensions followed
            // by 7 zeros, then 3 values followed by 7 zeros.
            Array.Resize<ushort>(ref tension, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize<short>(ref value, InSensorLineaTable.IN_SENSOR_SIZE);
            buffer.Add(tension);
            buffer.Add(value);
            return buffer;
        }

        /// <summary>
        /// Serializes the display interface settings as one block: the flags word, 16-bit settings,
        /// every dash item, then further unit settings. The Add order is the wire order.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(InterfaceFlags_GetBuffer());

            buffer.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));
            // The number of dash items written is DashItems.Length, not Dash_Qtty. Dash_Qtty is
            // sent separately further down as a plain value.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
            // The fuel flow unit text is written at a fixed width of 4 bytes.
            buffer.Add(Ajuste.Interface.FuelFlowUnit.ToFixedArrayBytes(4));

            buffer.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));

            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitCapacity));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitPower));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitTorque));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitConsumption));

            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitDensity));

            return buffer;
        }

        /// <summary>
        /// Builds the 32-bit interface flags word. Multi-bit fields are placed highest bit first:
        /// BuzzerMode in 0–1, BackLightMode in 9–11, DragGame_Mode in 14–16 and
        /// Dash_ScrOnRechargeIdx in 20–21. Bits 2–3 and 23–31 stay zero.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitBuffer = new BitArray(32, false);

            // Only the low two bits of BuzzerMode are kept, so a value of 1 gives position 0 false
            // and position 1 true.
            BitArray BuzzerMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            bitBuffer.Set(0, BuzzerMode[1]);
            bitBuffer.Set(1, BuzzerMode[0]);

            bitBuffer.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            bitBuffer.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            bitBuffer.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            bitBuffer.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            bitBuffer.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            // Keeps the low three bits of BackLightMode, for example 6 (binary 110) gives
            // positions 9, 10 and 11 as true, true, false.
            BitArray BackLightMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            bitBuffer.Set(9, BackLightMode[2]);
            bitBuffer.Set(10, BackLightMode[1]);
            bitBuffer.Set(11, BackLightMode[0]);

            bitBuffer.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            bitBuffer.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

            // DragGame_Mode is read through GetBit from bit 2 down to 0, which gives the same
            // highest-bit-first placement as the BitArray fields above.
            bitBuffer.Set(14, Ajuste.Interface.InterfaceFlags.DragGame_Mode.GetBit(2));
            bitBuffer.Set(15, Ajuste.Interface.InterfaceFlags.DragGame_Mode.GetBit(1));
            bitBuffer.Set(16, Ajuste.Interface.InterfaceFlags.DragGame_Mode.GetBit(0));

            bitBuffer.Set(17, Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep);
            bitBuffer.Set(18, Ajuste.Interface.InterfaceFlags.Dash_MainBar);
            bitBuffer.Set(19, Ajuste.Interface.InterfaceFlags.Dash_ScrOnRecharge);
            bitBuffer.Set(20, Ajuste.Interface.InterfaceFlags.Dash_ScrOnRechargeIdx.GetBit(1));
            bitBuffer.Set(21, Ajuste.Interface.InterfaceFlags.Dash_ScrOnRechargeIdx.GetBit(0));
            bitBuffer.Set(22, Ajuste.Interface.InterfaceFlags.Dash_LockOnCharge);
            byte[] bits = BitMisc.FromReverseBitArray(bitBuffer);
            buffer.Add(bits);
            return buffer;
        }

        /// <summary>
        /// Writes one dash item as eleven 16-bit values. Row, column, display limits, alarm limits
        /// and caution value are signed. Component type, item and alarm type are unsigned.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToInt16(interfaceDashItem.Row));
            buffer.Add(Convert.ToInt16(interfaceDashItem.Column));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // The fifth value is always a constant zero, so every item keeps the same length and
            // field offsets.
            buffer.Add(Convert.ToUInt16(0));
            buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            buffer.Add(Convert.ToInt16(interfaceDashItem.CautionValue));
            return buffer;
        }

        /// <summary>
        /// Appends the first secondary dash screen's items back to back, using the same per-item
        /// layout as the main dash. No count is written, so the receiver must know how many items
        /// to expect.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch (Exception ex)
            { throw ex; }
            return buffer;
        }

        /// <summary>
        /// Same layout as DashSecondary_1_GetBuffer, taken from DashItems_Secondary_2.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
            }
            catch (Exception ex)
            { throw ex; }
            return buffer;
        }

        /// <summary>
        /// Same layout as DashSecondary_1_GetBuffer, taken from DashItems_Secondary_3.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
            }
            catch (Exception ex)
            { throw ex; }
            return buffer;
        }

        /// <summary>
        /// Concatenates the CAN configuration blocks in a fixed order. Scalar fields are placed
        /// among the sub-blocks: the OEM vehicle value comes after the GMLan mask, and the two EV
        /// baudrates close the block.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(CanFlags_GetBuffer());
            buffer.Add(CanAlarmFlags_GetBuffer());
            buffer.Add(CanDataID_EN_GetBuffer());
            buffer.Add(CanEgt8_A_Channels_GetBuffer());
            buffer.Add(CanEgt8_B_Channels_GetBuffer());
            buffer.Add(CanKeyPad_8_Channels_GetBuffer());
            buffer.Add(CanGMLan_EN_GetBuffer());
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));
            buffer.Add(CanKeyPad_4_Channels_GetBuffer());
            buffer.Add(CanKeyPad_5_Channels_GetBuffer());
            buffer.Add(CanKeyPad_8M_Channels_GetBuffer());
            buffer.Add(CanEgt4_A_Channels_GetBuffer());
            buffer.Add(CanEgt4_B_Channels_GetBuffer());
            buffer.Add(CanEgt4_C_Channels_GetBuffer());
            buffer.Add(CanEgt4_D_Channels_GetBuffer());
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CAN_A_EV_Baudrate));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CAN_B_EV_Baudrate));
            return buffer;
        }

        /// <summary>
        /// Builds the 16-bit CAN flags word. CAN B's fields take bits 1–7 and CAN A's the same
        /// pattern in bits 9–15. Bits 0 and 8 are always written as false, and each 3-bit mode is
        /// placed highest bit first.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitBuffer = new BitArray(16, false);

            bitBuffer.Set(0, false);
            bitBuffer.Set(1, Ajuste.CanConfig.CanFlags.CAN_B_EV_Broadcast_EN);
            bitBuffer.Set(2, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);
            bitBuffer.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            bitBuffer.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);

            // Only the low three bits of the mode are used. A CAN_B_Mode of 3 (binary 011) gives
            // positions 5, 6 and 7 as false, true, true.
            BitArray CanModeArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            bitBuffer.Set(5, CanModeArray[2]);
            bitBuffer.Set(6, CanModeArray[1]);
            bitBuffer.Set(7, CanModeArray[0]);

            bitBuffer.Set(8, false);
            bitBuffer.Set(9, Ajuste.CanConfig.CanFlags.CAN_A_EV_Broadcast_EN);
            bitBuffer.Set(10, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);
            bitBuffer.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            bitBuffer.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);

            BitArray CAN_A_Mode_Array = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            bitBuffer.Set(13, CAN_A_Mode_Array[2]);
            bitBuffer.Set(14, CAN_A_Mode_Array[1]);
            bitBuffer.Set(15, CAN_A_Mode_Array[0]);
            byte[] bits = BitMisc.FromReverseBitArray(bitBuffer);
            buffer.Add(bits);
            return buffer;
        }

        /// <summary>
        /// Packs the per-ID enable flags into a bit mask of CANDATAID_EN_SIZE bits. CanDataID_EN
        /// must hold at least that many entries, or indexing it throws.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitBuffer = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bitBuffer[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }
            // The integer division gives one byte per 8 flags. If the size is not a multiple of 8,
            // the array is one byte too short and CopyTo throws ArgumentException.
            byte[] bytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            // Unlike the other flag words, BitArray.CopyTo packs index 0 into the lowest bit of
            // byte 0. For example, only flag 9 set gives byte 1 a value of 0x02.
            bitBuffer.CopyTo(bytes, 0);
            buffer.Add(bytes);
            return buffer;
        }

        /// <summary>
        /// Same packing as CanDataID_EN_GetBuffer, applied to CanGMLan_EN and sized by the same
        /// CANDATAID_EN_SIZE constant. CanGMLan_EN therefore needs at least that many entries, and
        /// the mask has the same byte length.
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitBuffer = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bitBuffer[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }
            byte[] bytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bitBuffer.CopyTo(bytes, 0);
            buffer.Add(bytes);
            return buffer;
        }

        /// <summary>
        /// Writes the eight EGT channel settings of group A as 16-bit unsigned values, channel 1
        /// first. Each value must fit in a UInt16, or Convert throws OverflowException.
        /// </summary>
        private ByteArray CanEgt8_A_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));
            return buffer;
        }



        #endregion
    }
}
