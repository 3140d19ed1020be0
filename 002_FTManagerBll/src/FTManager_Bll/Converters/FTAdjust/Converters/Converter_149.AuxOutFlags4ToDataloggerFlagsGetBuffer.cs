/*
 * Converts the configuration held in Ajuste and in the sensor objects passed in into ByteArray
 * buffers. Each method starts a fresh ByteArray and appends fields in a fixed order, and that
 * order is the layout of the result. Groups of booleans and small enum values are packed into a
 * BitArray, which is passed to BitMisc.FromReverseBitArray. Scalar settings are converted to 16-
 * or 32-bit integers. The composite builders (InSensorGetBuffer, InterfaceGetBuffer,
 * CanSettingsGetBuffer, SensorsSettingsGetBuffer, DataloggerGetBuffer) call the flag and item
 * helpers and concatenate what they return. None of the methods writes to Ajuste.
 */
using System.Linq;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;
using IN = FTManager_Bll.FTAdjust.IOSensors.IN;
using OUT = FTManager_Bll.FTAdjust.IOSensors.OUT;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_149 : IConverter
    {

        /// <summary>
        /// Packs the AuxOutFlags4 settings into a 64-bit BitArray. Positions 18 to 63 are never set
        /// and stay false. The result of BitMisc.FromReverseBitArray is the only thing appended.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            var xArrayByte = new ByteArray();
            var bits = new BitArray(64, false);
            // Wrapping the enum in an int array gives a 32-bit BitArray where index 0 is the
            // value's least significant bit. Only indexes 0 and 1 are read, so only the low two
            // bits of the mode reach the buffer. For example, a value of 5 (binary 101) is written
            // the same way as 1. Convert.ToInt16 throws OverflowException for enum values outside
            // the Int16 range.
            var buffer = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            
            // The higher bit of the two-bit mode goes to the lower position. Mode 2 (binary 10)
            // sets position 0 true and position 1 false.
            bits.Set(0, buffer[1]);
            bits.Set(1, buffer[0]);
            bits.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);
            bits.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            bits.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            bits.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            bits.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            bits.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            bits.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            bits.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);
            bits.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            bits.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            bits.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            bits.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);
            bits.Set(14, Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);            
            bits.Set(15, Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);
            bits.Set(16, Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            // This bit is true only for the ON member. Every other Burnout_Initialization_Mode
            // value is written as false.
            bits.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);

            var flags3_B = BitMisc.FromReverseBitArray(bits);
            xArrayByte.Add(flags3_B);

            return xArrayByte;
        }

        /// <summary>
        /// Packs traction control settings into a 64-bit BitArray covering positions 0 to 27. Each
        /// multi-bit enum is written with its most significant bit at the lowest position of its
        /// field. Positions 28 to 63 remain false.
        /// </summary>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            var xArrayByte = new ByteArray();
            var bits = new BitArray(64, false);

            bits.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);

            // Only the low three bits of Activation_Mode are used. For example, mode 3 (binary
            // 011) writes false, true, true into positions 1, 2 and 3.
            var bufferBit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
            bits.Set(1, bufferBit[2]);
            bits.Set(2, bufferBit[1]);
            bits.Set(3, bufferBit[0]);

            bits.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);

            bits.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            bits.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            bits.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);            

            // Initialization_Mode takes two bits, in positions 8 and 9. Any higher bits of the
            // value are dropped.
            var bufferBit2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
            bits.Set(8, bufferBit2[1]);
            bits.Set(9, bufferBit2[0]);

            // Selection_Mode takes three bits, in positions 10 to 12. The layout matches
            // Activation_Mode: bit 2 of the value goes to the lowest position.
            var bufferBit3 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
            bits.Set(10, bufferBit3[2]);
            bits.Set(11, bufferBit3[1]);
            bits.Set(12, bufferBit3[0]);

            bits.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            bits.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            bits.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            bits.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            bits.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            bits.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            bits.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            bits.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);

            // Control_Mode fills positions 21 to 23, just before the four actuator and output
            // bits.
            var bufferBit4 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode) });
            bits.Set(21, bufferBit4[2]);
            bits.Set(22, bufferBit4[1]);
            bits.Set(23, bufferBit4[0]);


            bits.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            bits.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            bits.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            bits.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);

            var flags3_B = BitMisc.FromReverseBitArray(bits);
            xArrayByte.Add(flags3_B);

            return xArrayByte;
        }

        /// <summary>
        /// Encodes one generic output in a 16-bit BitArray. Position 0 holds the enable flag.
        /// ActivationMode, InputSource and OutputMode are three-bit fields, each written highest
        /// bit first. Positions 12 to 15 stay false.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(GenericOutputFlagsType genericOutput)
        {
            var xArrayByte = new ByteArray();
            var bits = new BitArray(16, false);

            bits.Set(0, genericOutput.Enabled);

            // Only bits 0 to 2 of ActivationMode are read, so values above 7 lose their upper
            // bits.
            var bufferBit = new BitArray(new int[] { Convert.ToInt16(genericOutput.ActivationMode) });
            bits.Set(1, bufferBit[2]);
            bits.Set(2, bufferBit[1]);
            bits.Set(3, bufferBit[0]);

            var bufferBit2 = new BitArray(new int[] { Convert.ToInt16(genericOutput.InputSource) });
            bits.Set(4, bufferBit2[2]);
            bits.Set(5, bufferBit2[1]);
            bits.Set(6, bufferBit2[0]);

            // The input-inverted flag sits between the InputSource and OutputMode fields, at
            // position 7.
            bits.Set(7, genericOutput.InputInverted);
            var bufferBit3 = new BitArray(new int[] { Convert.ToInt16(genericOutput.OutputMode) });
            bits.Set(8, bufferBit3[2]);
            bits.Set(9, bufferBit3[1]);
            bits.Set(10, bufferBit3[0]);

            bits.Set(11, genericOutput.OutputInverted);

            var flags3_B = BitMisc.FromReverseBitArray(bits);
            xArrayByte.Add(flags3_B);

            return xArrayByte;
        }

        /// <summary>
        /// Writes three values per output sensor: the function and mode as UInt16, then PWMTimeBase
        /// through whichever ByteArray.Add overload matches its type. Convert.ToUInt16 throws for
        /// negative values or values above 65535.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OUT.OutSensor outSensor, string name)
        {
            var xArrayByte = new ByteArray();

            xArrayByte.Add(Convert.ToUInt16(outSensor.OutputFunction));
            xArrayByte.Add(Convert.ToUInt16(outSensor.OutputMode));
            xArrayByte.Add(outSensor.PWMTimeBase);

            return xArrayByte;
        }

        /// <summary>
        /// Serializes one input sensor. The fields go in this order: type, measure type, offset,
        /// packed channel config, limits, linearization table, table size, filtering and trigger
        /// settings, fixed-length text fields, then calibration values.
        /// </summary>
        private ByteArray InSensorGetBuffer(IN.InSensor inSensor, string name)
        {
            var xArrayByte = new ByteArray();

            // A table size of 0 is replaced by 1 on the sensor object before anything is written.
            // As a result, the serialized size is never 0.
            if (inSensor.LineaTableSize == 0)
                inSensor.LineaTableSize = 1;

            xArrayByte.Add(Convert.ToUInt16(inSensor.SensorType));
            xArrayByte.Add(Convert.ToUInt16(inSensor.MeasureType));
            // OffSet, Maximum and Minimum are written signed, while SensorType and MeasureType are
            // written unsigned. A negative type value therefore throws OverflowException.
            xArrayByte.Add(Convert.ToInt16(inSensor.OffSet));

            // The channel config bits come after the offset and before the limits, not together
            // with the other flag-like fields.
            xArrayByte.Add(ChConfig_GetBuffer(inSensor));

            xArrayByte.Add(Convert.ToInt16(inSensor.Maximum));
            xArrayByte.Add(Convert.ToInt16(inSensor.Minimum));

            // The table data is written before its size field. The table's own length is always
            // padded or cut to InSensorLineaTable.IN_SENSOR_SIZE, whatever LineaTableSize says.
            xArrayByte.Add(LineaTable_GetBuffer(inSensor));
            xArrayByte.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            // AvrgPoints and DeltaPercentSamples are narrowed to a single byte each. Values
            // outside 0 to 255 make Convert.ToByte throw.
            xArrayByte.Add(Convert.ToByte(inSensor.AvrgPoints));
            xArrayByte.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            xArrayByte.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            xArrayByte.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            // DigitalFrequency is the only 32-bit field in the sensor record.
            xArrayByte.Add(Convert.ToUInt32(inSensor.DigitalFrequency));
            xArrayByte.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // The three text fields use fixed lengths of 3, 21 and 8, so the record length does
            // not depend on the string lengths.
            xArrayByte.Add(inSensor.SensorUnit.ToFixedArrayBytes(3));
            xArrayByte.Add(inSensor.SensorDescription.ToFixedArrayBytes(21));
            xArrayByte.Add(inSensor.SensorShortDesc.ToFixedArrayBytes(8));
            xArrayByte.Add(Convert.ToUInt16(inSensor.SensorDivider));
            xArrayByte.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // The Q factor is scaled by 100. For example, 0.7 / 0.01 evaluates to about
            // 69.99999999999999, and Convert.ToInt16 rounds it to 70. Results beyond the Int16
            // range, such as a Q above 327.67, throw OverflowException.
            xArrayByte.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            xArrayByte.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            xArrayByte.Add(inSensor.Vago_01);

            return xArrayByte;
        }

        /// <summary>
        /// Packs the channel configuration into a 16-bit BitArray, using positions 0 to 10. ChMode
        /// and ChOffSet are two-bit fields, each written highest bit first.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(IN.InSensor inSensor)
        {
            var xArrayByte = new ByteArray();
            var bits = new BitArray(16, false);

            // Here the enum is wrapped in a byte array, giving 8 bits. Convert.ToByte throws if
            // ChMode is negative or above 255, and only bits 0 and 1 are used.
            var bufferBit = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            bits.Set(0, bufferBit[1]);
            bits.Set(1, bufferBit[0]);

            bits.Set(2, inSensor.ChConfig.LineaTableEnabled);
            // ChOffSet is encoded the same way as ChMode, into positions 3 and 4. The
            // LineaTableEnabled flag sits between the two fields.
            var bufferBit2 = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            bits.Set(3, bufferBit2[1]);
            bits.Set(4, bufferBit2[0]);

            bits.Set(5, inSensor.ChConfig.MaxMinEnabled);
            bits.Set(6, inSensor.ChConfig.PercentMode);
            bits.Set(7, inSensor.ChConfig.PuSel);
            bits.Set(8, inSensor.ChConfig.DigitalInverted);
            bits.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            bits.Set(10, inSensor.ChConfig.Calibrated);

            var flags3_B = BitMisc.FromReverseBitArray(bits);
            xArrayByte.Add(flags3_B);

            return xArrayByte;
        }

        /// <summary>
        /// Writes every tension value first and then every value, not in interleaved pairs.
        /// Tensions are unsigned and values are signed, so a negative tension throws
        /// OverflowException.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(IN.InSensor inSensor)
        {
            var xArrayByte = new ByteArray();
            var v = inSensor.LineaTable.Tabela.Select(item => Convert.ToUInt16(item.Tension)).ToArray();
            var x = inSensor.LineaTable.Tabela.Select(item => Convert.ToInt16(item.Value)).ToArray();

            // Array.Resize pads with zeros or truncates, so both arrays always hold exactly
            // IN_SENSOR_SIZE entries. A table with 3 points is followed by zero entries up to that
            // size, and extra points are dropped.
            Array.Resize(ref v, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref x, InSensorLineaTable.IN_SENSOR_SIZE);

            xArrayByte.Add(v);
            xArrayByte.Add(x);

            return xArrayByte;
        }

        /// <summary>
        /// Builds the interface block: the packed flags, ten display settings as Int16, every
        /// primary dash item, then DemoTime, the four-byte fuel flow unit and Dash_Qtty.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            var xArrayByte = new ByteArray();
            xArrayByte.Add(InterfaceFlags_GetBuffer());
            xArrayByte.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
            xArrayByte.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
            xArrayByte.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
            xArrayByte.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
            xArrayByte.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
            xArrayByte.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
            xArrayByte.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
            xArrayByte.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
            xArrayByte.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
            xArrayByte.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));

            // The loop runs over the actual DashItems array length, so the block length depends on
            // that length. Dash_Qtty is written separately and is not used to limit the loop.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                xArrayByte.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

            xArrayByte.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
            xArrayByte.Add(Ajuste.Interface.FuelFlowUnit.ToFixedArrayBytes(4));
            xArrayByte.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));

            return xArrayByte;
        }

        /// <summary>
        /// Packs the interface flags into a 32-bit BitArray. BuzzerMode takes positions 0 and 1.
        /// Positions 2 and 3 are skipped and stay false. BackLightMode takes positions 9 to 11.
        /// Positions from 14 up stay false.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            var xArrayByte = new ByteArray();
            var bits = new BitArray(32, false);

            // Only the low two bits of BuzzerMode are kept, and its higher bit goes to position 0.
            var bufferBit2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            bits.Set(0, bufferBit2[1]);
            bits.Set(1, bufferBit2[0]);

            bits.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            bits.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            bits.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            bits.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            bits.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            // BackLightMode is a three-bit field. For example, value 4 (binary 100) sets position
            // 9 true and positions 10 and 11 false.
            var bufferBit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            bits.Set(9, bufferBit[2]);
            bits.Set(10, bufferBit[1]);
            bits.Set(11, bufferBit[0]);

            bits.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            bits.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);            

            var flags1_B = BitMisc.FromReverseBitArray(bits);
            xArrayByte.Add(flags1_B);

            return xArrayByte;
        }

        /// <summary>
        /// Writes one dash item as eleven 16-bit values. Row, column, display range and alarm
        /// limits are signed, while component type, item and alarm type are unsigned.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            var xArrayByte = new ByteArray();
            xArrayByte.Add(Convert.ToInt16(interfaceDashItem.Row));
            xArrayByte.Add(Convert.ToInt16(interfaceDashItem.Column));
            xArrayByte.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            xArrayByte.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // A constant zero fills the fifth slot, between the DashItem id and ExibMin. Every
            // item keeps the same field count regardless of content.
            xArrayByte.Add(Convert.ToUInt16(0));
            xArrayByte.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            xArrayByte.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            xArrayByte.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            xArrayByte.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            xArrayByte.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            xArrayByte.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return xArrayByte;
        }

        /// <summary>
        /// Concatenates the first secondary dash page using the same per-item encoding as the
        /// primary page. The output length follows the array length, and an empty array gives an
        /// empty buffer.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray xArrayByte;
            try
            {
                xArrayByte = new ByteArray();
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    xArrayByte.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return xArrayByte;
        }

        /// <summary>
        /// Builds the second secondary dash page the same way as the first, from
        /// DashItems_Secondary_2.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            ByteArray xArrayByte;
            try
            {
                xArrayByte = new ByteArray();
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    xArrayByte.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return xArrayByte;
        }

        /// <summary>
        /// Builds the third secondary dash page the same way as the first, from
        /// DashItems_Secondary_3.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            ByteArray xArrayByte;
            try
            {
                xArrayByte = new ByteArray();
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    xArrayByte.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return xArrayByte;

        }

        /// <summary>
        /// Builds the CAN block from seven sub-blocks in a fixed order: flags, alarm flags, data id
        /// enables, the two sets of EGT channels, keypad channels and GMLan enables. CanOemVehicle
        /// is appended last as UInt16.
        /// </summary>
        private ByteArray CanSettingsGetBuffer() 
        {
            var xArrayByte = new ByteArray();
            xArrayByte.Add(CanFlags_GetBuffer());
            xArrayByte.Add(CanAlarmFlags_GetBuffer());
            xArrayByte.Add(CanDataID_EN_GetBuffer());
            xArrayByte.Add(CanEgt_A_Channels_GetBuffer());
            xArrayByte.Add(CanEgt_B_Channels_GetBuffer());
            xArrayByte.Add(CanKeyPadChannels_GetBuffer());
            xArrayByte.Add(CanGMLan_EN_GetBuffer());
            xArrayByte.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));

            return xArrayByte;
        }

        /// <summary>
        /// Packs both CAN buses into one 16-bit BitArray. Bus B occupies positions 0 to 7 and bus A
        /// positions 8 to 15. Each half has three false positions, then a broadcast flag, an enable
        /// flag and a three-bit mode.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            var xArrayByte = new ByteArray();
            var bits = new BitArray(16, false);
            // These three positions are set to false explicitly, though the array already starts
            // all false. Positions 8 to 10 are handled the same way for bus A.
            bits.Set(0, false);
            bits.Set(1, false);
            bits.Set(2, false);
            bits.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            bits.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);

            // CAN_B_Mode is written highest bit first into positions 5 to 7. For example, mode 1
            // sets only position 7.
            var b7b6b5 = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            bits.Set(5, b7b6b5[2]);
            bits.Set(6, b7b6b5[1]);
            bits.Set(7, b7b6b5[0]);
            
            bits.Set(8, false);
            bits.Set(9, false);
            bits.Set(10, false);
            bits.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            bits.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);

            // CAN_A_Mode uses the same three-bit layout in positions 13 to 15.
            var b15b14b13 = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            bits.Set(13, b15b14b13[2]);
            bits.Set(14, b15b14b13[1]);
            bits.Set(15, b15b14b13[0]);
            
            var flags3_B = BitMisc.FromReverseBitArray(bits);
            xArrayByte.Add(flags3_B);

            return xArrayByte;
        }

        /// <summary>
        /// Copies the first CANDATAID_EN_SIZE entries of CanDataID_EN into a BitArray. The source
        /// must hold at least that many entries, or the loop throws IndexOutOfRangeException.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            var xArrayByte = new ByteArray();
            var bits = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bits[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            // BitArray.CopyTo places bit i into byte i / 8 at bit i % 8, least significant bit
            // first. It does not go through BitMisc.FromReverseBitArray. The integer division
            // means the size must be a multiple of 8; otherwise the destination array is too short
            // and CopyTo throws ArgumentException.
            var data = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bits.CopyTo(data, 0);

            xArrayByte.Add(data);

            return xArrayByte;
        }

        /// <summary>
        /// Encodes the GMLan enables the same way as the data id enables, with the same size
        /// constant. Both blocks therefore have the same length, and CanGMLan_EN must hold at least
        /// CANDATAID_EN_SIZE entries.
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            var xArrayByte = new ByteArray();
            var bits = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bits[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }

            var data = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bits.CopyTo(data, 0);

            xArrayByte.Add(data);

            return xArrayByte;
        }

        /// <summary>
        /// Writes the eight channel assignments of EGT set A as UInt16, from channel 1 to channel
        /// 8. Negative values or values above 65535 throw OverflowException.
        /// </summary>
        private ByteArray CanEgt_A_Channels_GetBuffer()
        {
            var xArrayByte = new ByteArray();

            xArrayByte.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            xArrayByte.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            xArrayByte.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            xArrayByte.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            xArrayByte.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            xArrayByte.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            xArrayByte.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            xArrayByte.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));
            
            return xArrayByte;
        }

        /// <summary>
        /// Writes the eight channel assignments of EGT set B the same way as set A.
        /// </summary>
        private ByteArray CanEgt_B_Channels_GetBuffer()
        {
            var xArrayByte = new ByteArray();

            xArrayByte.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            xArrayByte.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            xArrayByte.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            xArrayByte.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            xArrayByte.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            xArrayByte.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            xArrayByte.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            xArrayByte.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return xArrayByte;
        }

        /// <summary>
        /// Writes the eight keypad channel assignments as UInt16, in the same order as the EGT
        /// sets.
        /// </summary>
        private ByteArray CanKeyPadChannels_GetBuffer()
        {
            var xArrayByte = new ByteArray();

            xArrayByte.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            xArrayByte.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            xArrayByte.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            xArrayByte.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            xArrayByte.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            xArrayByte.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            xArrayByte.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            xArrayByte.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));

            return xArrayByte;
        }

        /// <summary>
        /// Packs five alarm enables into positions 0 to 4 of a 16-bit BitArray. The remaining
        /// positions stay false.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer() 
        {
            var xArrayByte = new ByteArray();

            var bits = new BitArray(16, false);
            bits.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            bits.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            bits.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            bits.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            bits.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);
            var flags3_B = BitMisc.FromReverseBitArray(bits);
            xArrayByte.Add(flags3_B);

            return xArrayByte;
        }

        /// <summary>
        /// Concatenates the lambda flag block and the EGT flag block, in that order.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            var xArrayByte = new ByteArray();
            xArrayByte.Add(SensorLambdaFlags_GetBuffer());
            xArrayByte.Add(SensorEgtFlags_GetBuffer());

            return xArrayByte;
        }

        /// <summary>
        /// Places the cylinder, side and exhaust sensor flags at positions 0, 1 and 2 of a 16-bit
        /// BitArray.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            var xArrayByte = new ByteArray();

            var bits = new BitArray(16, false);
            bits.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bits.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bits.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            var flags3_B = BitMisc.FromReverseBitArray(bits);
            xArrayByte.Add(flags3_B);

            return xArrayByte;
        }

        /// <summary>
        /// Uses the same three-position layout as the lambda flags, but reads the EGT settings.
        /// </summary>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            var xArrayByte = new ByteArray();

            var bits = new BitArray(16, false);
            bits.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            bits.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            bits.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            var flags3_B = BitMisc.FromReverseBitArray(bits);
            xArrayByte.Add(flags3_B);

            return xArrayByte;
        }

        /// <summary>
        /// Builds the datalogger block: the flags, four start and timing settings, a zero
        /// placeholder, ChannelCount, then a channel table. The table holds one ID and clock
        /// divider pair per configured channel, followed by default pairs.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            var xArrayByte = new ByteArray();

            xArrayByte.Add(DataloggerFlags_GetBuffer());
            xArrayByte.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            xArrayByte.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            xArrayByte.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // TimeOut_Finish is scaled by 100 and written unsigned. For example, 1.5 becomes 150.
            // A negative timeout, or one above 655.35, throws OverflowException.
            xArrayByte.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
            xArrayByte.Add(Convert.ToUInt16(0)); //VAGO
            // ChannelCount is written as stored, and it is not checked against Channels.Count,
            // which drives the loop below.
            xArrayByte.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                xArrayByte.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                xArrayByte.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }
            // Pads the table with default DataloggerChannelItem pairs up to
            // DATALOGGER_CHANNELS_CAPACITY_128 entries. For example, 10 configured channels get
            // capacity minus 10 padding pairs. If Channels.Count exceeds the capacity, the limit
            // is negative, no padding is written and the table is longer than the capacity.
            for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_128 - Ajuste.Datalogger.Channels.Count; i++)
            {
                xArrayByte.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                xArrayByte.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }

            return xArrayByte;
        }

        /// <summary>
        /// Packs the datalogger flags into positions 0 to 9 of a 16-bit BitArray. StartMode takes
        /// two bits at positions 5 and 6, highest bit first.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            var xArrayByte = new ByteArray();

            var bits = new BitArray(16, false);
            bits.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            bits.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bits.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bits.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            // This bit is true only when the start reference is Speed. Any other reference value
            // writes false.
            bits.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);
            var b6b5 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            bits.Set(5, b6b5[1]);
            bits.Set(6, b6b5[0]);
            bits.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            bits.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
            bits.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

            var flags3_B = BitMisc.FromReverseBitArray(bits);
            xArrayByte.Add(flags3_B);

            return xArrayByte;
        }
    }
}
