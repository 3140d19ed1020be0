/*
 * Serializes parts of the adjustment held in Ajuste into ByteArray buffers: the EV alert flags,
 * input and output sensors, the display interface with its dash items, and the CAN settings. Each
 * method builds a new ByteArray and appends values in a fixed order, so the order of the Add calls
 * is the record layout, and moving or dropping one call shifts every later field. Flag groups are
 * packed into a BitArray, with multi-bit fields written most significant bit first, and then
 * turned into bytes by FromReverseBitArray. The two CAN enable lists are instead copied with
 * BitArray.CopyTo. InSensorGetBuffer, InterfaceGetBuffer and CanSettingsGetBuffer call the smaller
 * methods and append their buffers in sequence.
 */
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_178 : IConverter
    {

        /// <summary>
        /// Packs every alert action setting into a 3-bit field of one bit array, in a fixed order
        /// of positions, and returns the resulting bytes as a single buffer.
        /// </summary>
        private ByteArray EV_AlertActionsFlags_GetBuffer()
        {
            ByteArray array = new ByteArray();

            // Positions up to 84 are written below, so SIZE_BITS must be at least 85; otherwise
            // BitArray.Set throws ArgumentOutOfRangeException. Positions that no field writes keep
            // the false they start with.
            BitArray BA_01 = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.SIZE_BITS, false); // salva escrevendo ao contrário
            // The setting is converted to a short and widened into an int, so this BitArray holds
            // its 32 bits with index 0 as the least significant bit. Only bits 0 to 2 are copied,
            // high bit first, so any value above 7 loses its higher bits. For example, 6 (binary
            // 110) sets positions 0 and 1 and clears position 2.
            BitArray EV_BrakeBoostHiPress = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostHiPress) });
            BA_01.Set(0, EV_BrakeBoostHiPress[2]);
            BA_01.Set(1, EV_BrakeBoostHiPress[1]);
            BA_01.Set(2, EV_BrakeBoostHiPress[0]);

            BitArray EV_BrakeBoostCompressorFault = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostCompressorFault) });
            BA_01.Set(3, EV_BrakeBoostCompressorFault[2]);
            BA_01.Set(4, EV_BrakeBoostCompressorFault[1]);
            BA_01.Set(5, EV_BrakeBoostCompressorFault[0]);

            // Positions 6 to 11 are skipped, so this field starts at 12 and those six bits stay
            // false.
            BitArray EV_BMS_PackTooHot = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_PackTooHot) });
            BA_01.Set(12, EV_BMS_PackTooHot[2]);
            BA_01.Set(13, EV_BMS_PackTooHot[1]);
            BA_01.Set(14, EV_BMS_PackTooHot[0]);

            BitArray EV_BMS_CellOverVoltage = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellOverVoltage) });
            BA_01.Set(15, EV_BMS_CellOverVoltage[2]);
            BA_01.Set(16, EV_BMS_CellOverVoltage[1]);
            BA_01.Set(17, EV_BMS_CellOverVoltage[0]);

            BitArray EV_BMS_CellUnderVoltage = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellUnderVoltage) });
            BA_01.Set(18, EV_BMS_CellUnderVoltage[2]);
            BA_01.Set(19, EV_BMS_CellUnderVoltage[1]);
            BA_01.Set(20, EV_BMS_CellUnderVoltage[0]);

            BitArray EV_BMS_HighCurrentCCL = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentCCL) });
            BA_01.Set(21, EV_BMS_HighCurrentCCL[2]);
            BA_01.Set(22, EV_BMS_HighCurrentCCL[1]);
            BA_01.Set(23, EV_BMS_HighCurrentCCL[0]);

            BitArray EV_BMS_HighCurrentDCL = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentDCL) });
            BA_01.Set(24, EV_BMS_HighCurrentDCL[2]);
            BA_01.Set(25, EV_BMS_HighCurrentDCL[1]);
            BA_01.Set(26, EV_BMS_HighCurrentDCL[0]);

            BitArray EV_BMS_Comunication = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Comunication) });
            BA_01.Set(27, EV_BMS_Comunication[2]);
            BA_01.Set(28, EV_BMS_Comunication[1]);
            BA_01.Set(29, EV_BMS_Comunication[0]);

            // Positions 30 and 31 are skipped, so this field starts at 32.
            BitArray EV_BMS_Isolation = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Isolation) });
            BA_01.Set(32, EV_BMS_Isolation[2]);
            BA_01.Set(33, EV_BMS_Isolation[1]);
            BA_01.Set(34, EV_BMS_Isolation[0]);

            BitArray EV_BMS_CellHighResistence = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellHighResistence) });
            BA_01.Set(35, EV_BMS_CellHighResistence[2]);
            BA_01.Set(36, EV_BMS_CellHighResistence[1]);
            BA_01.Set(37, EV_BMS_CellHighResistence[0]);

            BitArray EV_BMS_Interlock = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Interlock) });
            BA_01.Set(38, EV_BMS_Interlock[2]);
            BA_01.Set(39, EV_BMS_Interlock[1]);
            BA_01.Set(40, EV_BMS_Interlock[0]);

            BitArray EV_OBC_PackTooHot = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_PackTooHot) });
            BA_01.Set(41, EV_OBC_PackTooHot[2]);
            BA_01.Set(42, EV_OBC_PackTooHot[1]);
            BA_01.Set(43, EV_OBC_PackTooHot[0]);

            BitArray EV_OBC_InVoltageError = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InVoltageError) });
            BA_01.Set(44, EV_OBC_InVoltageError[2]);
            BA_01.Set(45, EV_OBC_InVoltageError[1]);
            BA_01.Set(46, EV_OBC_InVoltageError[0]);

            BitArray EV_OBC_Comunication = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_Comunication) });
            BA_01.Set(47, EV_OBC_Comunication[2]);
            BA_01.Set(48, EV_OBC_Comunication[1]);
            BA_01.Set(49, EV_OBC_Comunication[0]);

            BitArray EV_OBC_HardwareError = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_HardwareError) });
            BA_01.Set(50, EV_OBC_HardwareError[2]);
            BA_01.Set(51, EV_OBC_HardwareError[1]);
            BA_01.Set(52, EV_OBC_HardwareError[0]);

            BitArray EV_OBC_InitState = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InitState) });
            BA_01.Set(53, EV_OBC_InitState[2]);
            BA_01.Set(54, EV_OBC_InitState[1]);
            BA_01.Set(55, EV_OBC_InitState[0]);

            // Positions 56 to 58 stay false before this field.
            BitArray EV_Inverter_MotorOverTemp = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_MotorOverTemp) });
            BA_01.Set(59, EV_Inverter_MotorOverTemp[2]);
            BA_01.Set(60, EV_Inverter_MotorOverTemp[1]);
            BA_01.Set(61, EV_Inverter_MotorOverTemp[0]);

            BitArray EV_Inverter_OverTemp = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverTemp) });
            // Positions 62 and 63 stay false, so this field starts at 64.
            BA_01.Set(64, EV_Inverter_OverTemp[2]);
            BA_01.Set(65, EV_Inverter_OverTemp[1]);
            BA_01.Set(66, EV_Inverter_OverTemp[0]);

            BitArray EV_Inverter_OverVoltage = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverVoltage) });
            BA_01.Set(67, EV_Inverter_OverVoltage[2]);
            BA_01.Set(68, EV_Inverter_OverVoltage[1]);
            BA_01.Set(69, EV_Inverter_OverVoltage[0]);

            BitArray EV_Inverter_UnderVoltage = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_UnderVoltage) });
            BA_01.Set(70, EV_Inverter_UnderVoltage[2]);
            BA_01.Set(71, EV_Inverter_UnderVoltage[1]);
            BA_01.Set(72, EV_Inverter_UnderVoltage[0]);

            BitArray EV_Inverter_OverCurrent = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverCurrent) });
            BA_01.Set(73, EV_Inverter_OverCurrent[2]);
            BA_01.Set(74, EV_Inverter_OverCurrent[1]);
            BA_01.Set(75, EV_Inverter_OverCurrent[0]);

            BitArray EV_Inverter_EncoderFault = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_EncoderFault) });
            BA_01.Set(76, EV_Inverter_EncoderFault[2]);
            BA_01.Set(77, EV_Inverter_EncoderFault[1]);
            BA_01.Set(78, EV_Inverter_EncoderFault[0]);

            BitArray EV_Inverter_Comunication = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Comunication) });
            BA_01.Set(79, EV_Inverter_Comunication[2]);
            BA_01.Set(80, EV_Inverter_Comunication[1]);
            BA_01.Set(81, EV_Inverter_Comunication[0]);

            BitArray EV_Inverter_Derate = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Derate) });
            BA_01.Set(82, EV_Inverter_Derate[2]);
            BA_01.Set(83, EV_Inverter_Derate[1]);
            BA_01.Set(84, EV_Inverter_Derate[0]);

            // The 3-bit fields were laid out high bit first, matching the reversed writing noted
            // where the array is created. FromReverseBitArray turns the whole array into the bytes
            // that are sent.
            byte[] x = BA_01.FromReverseBitArray();
            array.Add(x);

            return array;
        }

        /// <summary>
        /// Writes each alert output flag as a single bit in a 32-bit array, in the same alert order
        /// as the actions buffer. Positions 2 to 5, 20 and 29 to 31 are never set, so they stay
        /// false.
        /// </summary>
        private ByteArray EV_AlertOutput_GetBuffer()
        {
            ByteArray array = new ByteArray();

            BitArray BA_01 = new BitArray(32, false); // salva escrevendo ao contrário
            BA_01.Set(0, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostHiPress);
            BA_01.Set(1, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostCompressorFault);
            BA_01.Set(6, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_PackTooHot);
            BA_01.Set(7, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellOverVoltage);
            BA_01.Set(8, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellUnderVoltage);
            BA_01.Set(9, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentCCL);
            BA_01.Set(10, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentDCL);
            BA_01.Set(11, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Comunication);
            BA_01.Set(12, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Isolation);
            BA_01.Set(13, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellHighResistence);
            BA_01.Set(14, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Interlock);
            BA_01.Set(15, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_PackTooHot);
            BA_01.Set(16, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InVoltageError);
            BA_01.Set(17, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_Comunication);
            BA_01.Set(18, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_HardwareError);
            BA_01.Set(19, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InitState);
            BA_01.Set(21, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_MotorOverTemp);
            BA_01.Set(22, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverTemp);
            BA_01.Set(23, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverVoltage);
            BA_01.Set(24, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_UnderVoltage);
            BA_01.Set(25, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverCurrent);
            BA_01.Set(26, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_EncoderFault);
            BA_01.Set(27, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Comunication);
            BA_01.Set(28, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Derate);

            byte[] x = BA_01.FromReverseBitArray();
            array.Add(x);

            return array;
        }

        /// <summary>
        /// Writes the output function and output mode as unsigned 16-bit values, followed by the
        /// PWM time base. Convert.ToUInt16 throws OverflowException for a negative or too large
        /// function or mode.
        /// </summary>
        private ByteArray OutSensorGetBuffer(FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor outSensor, string name)
        {
            ByteArray array = new ByteArray();
            array.Add(Convert.ToUInt16(outSensor.OutputFunction));
            array.Add(Convert.ToUInt16(outSensor.OutputMode));
            array.Add(outSensor.PWMTimeBase);

            return array;
        }

        /// <summary>
        /// Builds one input sensor record. The order is: type fields, offset, channel configuration
        /// bits, limits, the linearization table, its size, sampling and digital settings, texts,
        /// divider, and filter and calibration values.
        /// </summary>
        private ByteArray InSensorGetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor, string name)
        {
            ByteArray array = new ByteArray();

            // A table size of 0 is written as 1. The change is made on the passed sensor object
            // itself, so it stays on that object after this call.
            if (inSensor.LineaTableSize == 0)
                inSensor.LineaTableSize = 1;

            array.Add(Convert.ToUInt16(inSensor.SensorType));
            array.Add(Convert.ToUInt16(inSensor.MeasureType));
            // The offset, maximum, minimum and filter values are converted as signed shorts, while
            // the type and trigger fields use unsigned conversion. A negative value in an unsigned
            // field throws OverflowException.
            array.Add(Convert.ToInt16(inSensor.OffSet));

            // The 16 channel configuration bits go between the offset and the maximum.
            array.Add(this.ChConfig_GetBuffer(inSensor));

            array.Add(Convert.ToInt16(inSensor.Maximum));
            array.Add(Convert.ToInt16(inSensor.Minimum));

            // Inserts the full, fixed-size tension and value blocks before the size field, so the
            // size written next does not change how many entries precede it.
            array.Add(this.LineaTable_GetBuffer(inSensor));

            array.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            array.Add(Convert.ToByte(inSensor.AvrgPoints));
            array.Add(Convert.ToByte(inSensor.DeltaPercentSamples));

            array.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            array.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            array.Add(Convert.ToUInt16(inSensor.FreqMult));
            array.Add(Convert.ToUInt16(inSensor.FreqDiv));
            array.Add(Convert.ToUInt16(inSensor.DigitalConfig));

            // _____________ Esses campos podem mudar _________________
             
            array.Add(inSensor.SensorUnit.ToFixedArrayBytes(3));
            // Each text goes through ToFixedArrayBytes with its own width: 3 for the unit, 21 for
            // the description and 8 for the short description.
            array.Add(inSensor.SensorDescription.ToFixedArrayBytes(21));
            array.Add(inSensor.SensorShortDesc.ToFixedArrayBytes(8));

            // _________________________________________________________

            array.Add(Convert.ToUInt16(inSensor.SensorDivider));

            // _____________ Esses campos podem mudar _________________

            array.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // Q is stored multiplied by 100 as a signed short. For example, 1.5 becomes 150.
            // Convert.ToInt16 rounds a double to the nearest integer, with ties to even, and
            // throws OverflowException above 32767, that is, when Q is above about 327.67.
            array.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            array.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            // Vago_01 is appended as it stands, with no conversion, so its own type decides how
            // many bytes it adds.
            array.Add(inSensor.Vago_01);

            // _________________________________________________________

            return array;
        }

        /// <summary>
        /// Packs the channel configuration into 16 bits. Two 2-bit fields, ChMode and ChOffSet, are
        /// written high bit first, alongside single-bit flags at positions 2 and 5 to 10. Positions
        /// 11 to 15 stay false.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor)
        {
            ByteArray array = new ByteArray();
            BitArray BA_01 = new BitArray(16, false); // salva escrevendo ao contrário

            // Convert.ToByte throws OverflowException outside 0 to 255, and only bits 1 and 0 are
            // kept. For example, ChMode 2 (binary 10) sets position 0 and clears position 1.
            BitArray ChMode = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            BA_01.Set(0, ChMode[1]);
            BA_01.Set(1, ChMode[0]);
            BA_01.Set(2, inSensor.ChConfig.LineaTableEnabled);

            BitArray ChOffSet = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            BA_01.Set(3, ChOffSet[1]);
            BA_01.Set(4, ChOffSet[0]);
            BA_01.Set(5, inSensor.ChConfig.MaxMinEnabled);
            BA_01.Set(6, inSensor.ChConfig.PercentMode);

            BA_01.Set(7, inSensor.ChConfig.PuSel);
            BA_01.Set(8, inSensor.ChConfig.DigitalInverted);
            BA_01.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            BA_01.Set(10, inSensor.ChConfig.Calibrated);

            // Produces two bytes from the 16 bits.
            byte[] x = BA_01.FromReverseBitArray();
            array.Add(x);

            return array;
        }

        /// <summary>
        /// Writes the linearization table as two separate blocks: all tensions first, then all
        /// values. The entries are not interleaved.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor)
        {
            ByteArray array = new ByteArray();

            // Tensions are converted to unsigned shorts, so a negative tension throws
            // OverflowException. Values are converted to signed shorts.
            ushort[] tension = (from v in inSensor.LineaTable.Tabela select Convert.ToUInt16(v.Tension)).ToArray();
            short[] value = (from v in inSensor.LineaTable.Tabela select Convert.ToInt16(v.Value)).ToArray();

            // Array.Resize makes both blocks exactly IN_SENSOR_SIZE long. A shorter table is
            // padded with zeros, and a longer one is cut off, so the record length does not depend
            // on how many rows the table has.
            Array.Resize(ref tension, FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref value, FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE);

            array.Add(tension);
            array.Add(value);

            return array;
        }

        /// <summary>
        /// Builds the interface record in this order: the flags word, volume, backlight and unit
        /// settings, every main dash item, the demo time, the fuel flow unit text, and then more
        /// unit settings.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray array = new ByteArray();

            // Grupo  InterfaceFlags
            array.Add(this.InterfaceFlags_GetBuffer());

            // __________ Esses campos podem mudar ____________________
            array.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
            // Every setting here is converted to a signed short, so a value outside -32768 to
            // 32767 throws OverflowException.
            array.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
            array.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
            array.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
            array.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
            array.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));

            // One dash item record is appended for each element of DashItems, so the array length
            // decides where DemoTime and every later field land.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                array.Add(this.DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

            // _______________________________________________________________

            array.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));

            // _______________________________________________________________

            array.Add(Ajuste.Interface.FuelFlowUnit.ToFixedArrayBytes(4));

            // FuelFlowUnit is written through ToFixedArrayBytes with width 4. Dash_Qtty and the
            // remaining units follow as signed shorts.
            array.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitCapacity));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitPower));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitTorque));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitConsumption));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitDensity));

            return array;
        }

        /// <summary>
        /// Packs the interface flags into 32 bits. Multi-bit fields are written high bit first,
        /// positions 2 and 3 are left false, and positions 23 to 31 stay false.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray array = new ByteArray();
            BitArray BA_01 = new BitArray(32, false); // salva escrevendo ao contrário

            // Only bits 1 and 0 of BuzzerMode are copied, into positions 0 and 1.
            BitArray BuzzerMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            BA_01.Set(0, BuzzerMode[1]);
            BA_01.Set(1, BuzzerMode[0]);

            BA_01.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            BA_01.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            BA_01.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            BA_01.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            BA_01.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            // BackLightMode occupies positions 9 to 11, with its bit 2 first. For example, 4
            // (binary 100) sets only position 9.
            BitArray BackLightMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            BA_01.Set(9, BackLightMode[2]);
            BA_01.Set(10, BackLightMode[1]);
            BA_01.Set(11, BackLightMode[0]);

            BA_01.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            BA_01.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

            // DragGame_Mode is read through GetBit with indexes 2, 1, 0, in the same
            // high-bit-first order as the BitArray-based fields.
            BA_01.Set(14, Ajuste.Interface.InterfaceFlags.DragGame_Mode.GetBit(2));
            BA_01.Set(15, Ajuste.Interface.InterfaceFlags.DragGame_Mode.GetBit(1));
            BA_01.Set(16, Ajuste.Interface.InterfaceFlags.DragGame_Mode.GetBit(0));

            BA_01.Set(17, this.Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep);
            BA_01.Set(18, this.Ajuste.Interface.InterfaceFlags.Dash_MainBar);
            BA_01.Set(19, this.Ajuste.Interface.InterfaceFlags.Dash_ScrOnRecharge);
            // Dash_ScrOnRechargeIdx contributes only two bits, its bit 1 at position 20 and bit 0
            // at 21.
            BA_01.Set(20, this.Ajuste.Interface.InterfaceFlags.Dash_ScrOnRechargeIdx.GetBit(1));
            BA_01.Set(21, this.Ajuste.Interface.InterfaceFlags.Dash_ScrOnRechargeIdx.GetBit(0));
            BA_01.Set(22, this.Ajuste.Interface.InterfaceFlags.Dash_LockOnCharge);

            byte[] x = BA_01.FromReverseBitArray();
            array.Add(x);

            return array;
        }

        /// <summary>
        /// Writes one dash item as eleven 16-bit values. The component type, item and alarm type
        /// use unsigned conversion. The fifth slot is always zero.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray array = new ByteArray();

            // ________________ // Esse grupo de Campos pode mudar ____________
            array.Add(Convert.ToInt16(interfaceDashItem.Row));
            array.Add(Convert.ToInt16(interfaceDashItem.Column));
            array.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            array.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // This slot keeps the item record at a fixed length and position even though no
            // setting is written to it.
            array.Add(Convert.ToUInt16(0)); // reseved misc
            array.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            array.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            array.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            array.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            array.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            array.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return array;
        }

        /// <summary>
        /// Writes the records for the first secondary dash screen, one DashItem_GetBuffer record
        /// per element in array order. The number of records follows the array length, and a null
        /// array throws.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray array = new ByteArray();
 
            try
            {
                // An exception from any item, such as an overflow in one conversion, stops the
                // loop and leaves the method, so no partial buffer is returned.
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    array.Add(this.DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return array;
        }

        /// <summary>
        /// Works the same way as the first secondary screen, using DashItems_Secondary_2.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            ByteArray array = new ByteArray();
 
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    array.Add(this.DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return array;
        }

        /// <summary>
        /// Works the same way as the first secondary screen, using DashItems_Secondary_3.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            ByteArray array = new ByteArray();
 
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    array.Add(this.DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return array;
        }

        /// <summary>
        /// Builds the CAN settings record by chaining the sub-buffers in a fixed order: flags,
        /// alarm flags, data ID enables, EGT and keypad channels, GMLan enables, the OEM vehicle,
        /// more keypad and EGT channel sets, and the two EV baud rates.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray array = new ByteArray();

            array.Add(this.CanFlags_GetBuffer());
            array.Add(this.CanAlarmFlags_GetBuffer());
            array.Add(this.CanDataID_EN_GetBuffer());

            array.Add(this.CanEgt8_A_Channels_GetBuffer());
            array.Add(this.CanEgt8_B_Channels_GetBuffer());
            array.Add(this.CanKeyPad_8_Channels_GetBuffer());

            array.Add(this.CanGMLan_EN_GetBuffer());

            // The OEM vehicle setting sits between the GMLan enable bits and the second group of
            // keypad channels.
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));

            array.Add(this.CanKeyPad_4_Channels_GetBuffer());
            array.Add(this.CanKeyPad_5_Channels_GetBuffer());
            array.Add(this.CanKeyPad_8M_Channels_GetBuffer());
            array.Add(this.CanEgt4_A_Channels_GetBuffer());
            array.Add(this.CanEgt4_B_Channels_GetBuffer());
            array.Add(this.CanEgt4_C_Channels_GetBuffer());
            array.Add(this.CanEgt4_D_Channels_GetBuffer());

            // The CAN A baud rate is written before the CAN B baud rate, each as an unsigned
            // 16-bit value.
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CAN_A_EV_Baudrate));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CAN_B_EV_Baudrate));

            return array;
        }

        /// <summary>
        /// Packs the flags for both CAN channels into 16 bits. Channel B fills positions 0 to 7 and
        /// channel A fills positions 8 to 15, each as a false bit, four enable bits and a 3-bit
        /// mode written high bit first.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray array = new ByteArray();
            BitArray BA_01 = new BitArray(16, false); // salva escrevendo ao contrário

            // Positions 0 and 8 are always written false, one at the head of each channel's eight
            // bits.
            BA_01.Set(0, false);
            BA_01.Set(1, Ajuste.CanConfig.CanFlags.CAN_B_EV_Broadcast_EN);
            BA_01.Set(2, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);
            BA_01.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            BA_01.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);

            // The mode is widened to 32 bits, and only bits 2 to 0 are copied. For example, mode 3
            // (binary 011) leaves position 5 false and sets positions 6 and 7.
            BitArray CAN_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            BA_01.Set(5, CAN_Mode[2]);
            BA_01.Set(6, CAN_Mode[1]);
            BA_01.Set(7, CAN_Mode[0]);

            // The CAN_Mode variable is reused for channel A below, so the channel B bits must be
            // copied before it is reassigned.
            BA_01.Set(8, false);
            BA_01.Set(9, Ajuste.CanConfig.CanFlags.CAN_A_EV_Broadcast_EN);
            BA_01.Set(10, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);
            BA_01.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            BA_01.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);

            CAN_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            BA_01.Set(13, CAN_Mode[2]);
            BA_01.Set(14, CAN_Mode[1]);
            BA_01.Set(15, CAN_Mode[0]);

            byte[] x = BA_01.FromReverseBitArray();
            array.Add(x);

            return array;
        }

        /// <summary>
        /// Copies CANDATAID_EN_SIZE enable flags into bytes without the reversed writing used
        /// elsewhere. BitArray.CopyTo puts flag i into byte i/8 at bit i%8, least significant
        /// first. For example, with only flags 0 and 9 set, the bytes are 0x01 and 0x02.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray array = new ByteArray();
            BitArray BA_01 = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            // CanDataID_EN must have at least CANDATAID_EN_SIZE entries, because every index up to
            // that size is read.
            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
                BA_01[i] = Ajuste.CanConfig.CanDataID_EN[i];


            // The size is divided by 8 with integer division. If CANDATAID_EN_SIZE is not a
            // multiple of 8, the array is one byte too short and CopyTo throws ArgumentException.
            byte[] x = new byte[CanSettings.CANDATAID_EN_SIZE / 8];

            BA_01.CopyTo(x, 0);

            array.Add(x);

            return array;
        }

        /// <summary>
        /// Packs the GMLan enable flags exactly the way the data ID enables are packed, with
        /// CANDATAID_EN_SIZE as their count and byte size too. CanGMLan_EN therefore needs at least
        /// that many entries.
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray array = new ByteArray();
            BitArray BA_01 = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
                BA_01[i] = Ajuste.CanConfig.CanGMLan_EN[i];


            byte[] x = new byte[CanSettings.CANDATAID_EN_SIZE / 8];

            BA_01.CopyTo(x, 0);

            array.Add(x);

            return array;
        }

        /// <summary>
        /// Writes the eight channel settings of CanEgt_A_Channels in order, channel 1 through
        /// channel 8, each as an unsigned 16-bit value. Convert.ToUInt16 throws OverflowException
        /// on a negative or too large value.
        /// </summary>
        private ByteArray CanEgt8_A_Channels_GetBuffer()
        {
            ByteArray array = new ByteArray();
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

            return array;
        }
    }
}
