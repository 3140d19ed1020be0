/*
 * Serializes sections of the shared Ajuste configuration (traction control, generic outputs, input
 * and output sensors, interface and dash items, CAN, sensor layout and datalogger) into ByteArray
 * buffers, one field after another in a fixed order. Each flag group is built in a BitArray:
 * booleans take single positions, and small enum values are split across two or three consecutive
 * positions with their highest bit at the lowest index. The finished word is then turned into
 * bytes by BitMisc.FromReverseBitArray. Composite sections are built by concatenating the buffers
 * of helper methods, and tables and channel lists are padded to fixed capacities. Because the
 * target reads fields by position, changing the order or width of any Add call shifts every later
 * field.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Datalogger;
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
    public partial class Converter_147 : IConverter
    {
        /// <summary>
        /// Packs the traction-control settings into one 64-bit flag word. Booleans and enum fields
        /// share consecutive positions 0 through 27, and positions 28 to 63 stay false.
        /// </summary>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            BitArray flags = new BitArray(64, false);
            flags.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);
            // Building a BitArray from an int gives 32 bits with bit 0 as the least significant,
            // and only the low three are copied, highest first. For example, Activation_Mode 5
            // (binary 101) sets positions 1 and 3 and clears 2. A value of 9 (1001) is written as
            // 001 because its higher bits are dropped.
            BitArray _00001110 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
            flags.Set(1, _00001110[2]);
            flags.Set(2, _00001110[1]);
            flags.Set(3, _00001110[0]);
            flags.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
            flags.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            flags.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            flags.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);
            // A two-bit field: Initialization_Mode 2 (binary 10) sets position 8 and clears
            // position 9.
            BitArray _00011000 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
            flags.Set(8, _00011000[1]);
            flags.Set(9, _00011000[0]);
            BitArray _11100000_0000 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
            flags.Set(10, _11100000_0000[2]);
            flags.Set(11, _11100000_0000[1]);
            flags.Set(12, _11100000_0000[0]);
            flags.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            flags.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            flags.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            flags.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            flags.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            flags.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            flags.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            flags.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);
            BitArray _11100000_0001 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode) });
            flags.Set(21, _11100000_0001[2]);
            flags.Set(22, _11100000_0001[1]);
            flags.Set(23, _11100000_0001[0]);
            flags.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            flags.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            flags.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            flags.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);

            Buffer.Add(BitMisc.FromReverseBitArray(flags));

            return Buffer;
        }
        /// <summary>
        /// Packs one generic output into a 16-bit word: Enabled at 0, three-bit ActivationMode at 1
        /// to 3, three-bit InputSource at 4 to 6, InputInverted at 7, three-bit OutputMode at 8 to
        /// 10 and OutputInverted at 11. Positions 12 to 15 stay false.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(GenericOutputFlagsType genericOutput)
        {
            ByteArray Buffer = new ByteArray();

            BitArray flags = new BitArray(16, false);
            flags.Set(0, genericOutput.Enabled);

            BitArray _00001110 = new BitArray(new int[] { Convert.ToInt16(genericOutput.ActivationMode) });
            flags.Set(1, _00001110[2]);
            flags.Set(2, _00001110[1]);
            flags.Set(3, _00001110[0]);

            // InputSource 3 (binary 011) clears position 4 and sets positions 5 and 6.
            BitArray _01110000 = new BitArray(new int[] { Convert.ToInt16(genericOutput.InputSource) });
            flags.Set(4, _01110000[2]);
            flags.Set(5, _01110000[1]);
            flags.Set(6, _01110000[0]);
            flags.Set(7, genericOutput.InputInverted);

            BitArray _11100100_0000 = new BitArray(new int[] { Convert.ToInt16(genericOutput.OutputMode) });
            flags.Set(8, _11100100_0000[2]);
            flags.Set(9, _11100100_0000[1]);
            flags.Set(10, _11100100_0000[0]);
            flags.Set(11, genericOutput.OutputInverted);

            Buffer.Add(BitMisc.FromReverseBitArray(flags));

            return Buffer;
        }
        /// <summary>
        /// Writes an output sensor as its function and mode, each converted to an unsigned 16-bit
        /// value, followed by PWMTimeBase in whatever width ByteArray.Add uses for that property's
        /// type.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            ByteArray Buffer = new ByteArray();

            Buffer.Add(Convert.ToUInt16(outSensor.OutputFunction));
            Buffer.Add(Convert.ToUInt16(outSensor.OutputMode));
            Buffer.Add(outSensor.PWMTimeBase);

            return Buffer;
        }
        /// <summary>
        /// Writes one input sensor record. The channel-config word and the linearization table are
        /// inserted at fixed positions among the scalar fields, and each text field takes a fixed
        /// width. The Convert calls throw on values outside the target type's range, for example a
        /// negative value passed to ToUInt16.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray Buffer = new ByteArray();

            // A size of zero is replaced by 1 on the passed sensor object itself, so the caller's
            // data changes too, not only the bytes written.
            if (inSensor.LineaTableSize == 0)
                inSensor.LineaTableSize = 1;

            Buffer.Add(Convert.ToUInt16(inSensor.SensorType));
            Buffer.Add(Convert.ToUInt16(inSensor.MeasureType));
            Buffer.Add(Convert.ToInt16(inSensor.OffSet));
            Buffer.Add(ChConfig_GetBuffer(inSensor));
            Buffer.Add(Convert.ToInt16(inSensor.Maximum));
            Buffer.Add(Convert.ToInt16(inSensor.Minimum));
            // The padded table comes before its size field. The size field reflects the value
            // after the zero-to-one correction above.
            Buffer.Add(LineaTable_GetBuffer(inSensor));
            Buffer.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            Buffer.Add(Convert.ToByte(inSensor.AvrgPoints));
            Buffer.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            Buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            Buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            Buffer.Add(Convert.ToUInt32(inSensor.DigitalFrequency));
            Buffer.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // Unit, description and short description are requested at widths of 3, 21 and 8
            // bytes, so the record layout does not depend on the string lengths.
            Buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            Buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            Buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            Buffer.Add(Convert.ToUInt16(inSensor.SensorDivider));
            Buffer.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // Q is stored in hundredths: 1.5 / 0.01 gives 150. Convert.ToInt16 rounds rather than
            // truncates, so a quotient that lands just under a whole number through floating-point
            // error still gives that whole number.
            Buffer.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            Buffer.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            Buffer.Add(inSensor.Vago_01);

            return Buffer;
        }
        /// <summary>
        /// Packs the input channel options into a 16-bit word. The two-bit ChMode goes at 0 and 1,
        /// LineaTableEnabled at 2, the two-bit ChOffSet at 3 and 4, and single flags at 5 to 10.
        /// Positions 11 to 15 stay false.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray Buffer = new ByteArray();

            BitArray flags = new BitArray(16, false);

            // A byte-based BitArray holds 8 bits, of which only the low two are used. ChMode 1
            // (binary 01) clears position 0 and sets position 1. Convert.ToByte throws for values
            // outside 0 to 255.
            BitArray _00000011 = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            flags.Set(0, _00000011[1]);
            flags.Set(1, _00000011[0]);
            flags.Set(2, inSensor.ChConfig.LineaTableEnabled);

            BitArray _00011000 = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            flags.Set(3, _00011000[1]);
            flags.Set(4, _00011000[0]);

            flags.Set(5, inSensor.ChConfig.MaxMinEnabled);
            flags.Set(6, inSensor.ChConfig.PercentMode);
            flags.Set(7, inSensor.ChConfig.PuSel);
            flags.Set(8, inSensor.ChConfig.DigitalInverted);
            flags.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            flags.Set(10, inSensor.ChConfig.Calibrated);

            Buffer.Add(BitMisc.FromReverseBitArray(flags));

            return Buffer;
        }
        /// <summary>
        /// Writes the linearization table as two parallel arrays, tensions as unsigned and values
        /// as signed 16-bit numbers. Each array has exactly IN_SENSOR_SIZE entries, whatever the
        /// number of points in Tabela.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray Buffer = new ByteArray();

            ushort[] tension = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            short[] value = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Array.Resize pads missing entries with zero and cuts off extra ones. With 3 points,
            // the last IN_SENSOR_SIZE minus 3 entries of each array are zero, and points beyond
            // the capacity are lost without error.
            Array.Resize(ref tension, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref value, InSensorLineaTable.IN_SENSOR_SIZE);

            // All tensions are written before all values, not as interleaved pairs.
            Buffer.Add(tension);
            Buffer.Add(value);

            return Buffer;
        }
        /// <summary>
        /// Writes the interface section: the flag word, ten signed 16-bit settings, every main dash
        /// item, then DemoTime, a 4-byte fuel-flow unit and Dash_Qtty.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            Buffer.Add(InterfaceFlags_GetBuffer());
            Buffer.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
            Buffer.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
            Buffer.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
            Buffer.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
            Buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
            Buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
            Buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
            Buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
            Buffer.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
            Buffer.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));
            // The number of dash item records written follows DashItems.Length, so the section's
            // size changes with the array's length.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                Buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));
            Buffer.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
            Buffer.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            // Dash_Qtty is written as stored and is not compared with the number of items written
            // above.
            Buffer.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));

            return Buffer;
        }
        /// <summary>
        /// Packs interface options into a 32-bit word. The two-bit BuzzerMode goes at 0 and 1,
        /// booleans at 4 to 8 and 12 to 13, and the three-bit BackLightMode at 9 to 11. Positions
        /// 2, 3 and 14 to 31 stay false.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            BitArray flags = new BitArray(32, false);

            BitArray _00000011 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            flags.Set(0, _00000011[1]);
            flags.Set(1, _00000011[0]);
            flags.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            flags.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            flags.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            flags.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            flags.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);
            // BackLightMode 4 (binary 100) sets position 9 and clears positions 10 and 11.
            BitArray _11100000 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            flags.Set(9, _11100000[2]);
            flags.Set(10, _11100000[1]);
            flags.Set(11, _11100000[0]);
            flags.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            flags.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

            Buffer.Add(BitMisc.FromReverseBitArray(flags));

            return Buffer;
        }
        /// <summary>
        /// Writes one dash item as eleven 16-bit values, in this order: row, column, component
        /// type, item, a zero, display range, alarm type, alarm range and caution value.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray Buffer = new ByteArray();

            Buffer.Add(Convert.ToInt16(interfaceDashItem.Row));
            Buffer.Add(Convert.ToInt16(interfaceDashItem.Column));
            Buffer.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            Buffer.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // A fixed zero fills the fifth slot. Removing it would shift ExibMin and every field
            // after it.
            Buffer.Add(Convert.ToUInt16(0));
            Buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            Buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            Buffer.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            Buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            Buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            Buffer.Add(Convert.ToInt16(interfaceDashItem.CautionValue));


            return Buffer;
        }

        /// <summary>
        /// Concatenates the records of the first secondary dash in array order. Any exception
        /// thrown while converting an item is passed on to the caller, and no partial buffer is
        /// returned.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            try
            {
                for (var i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    Buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));

            }
            catch (Exception ex) { throw ex; }
            return Buffer;
        }
        /// <summary>
        /// Same as the first secondary dash, using the second secondary dash's item array.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            try
            {
                for (var i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    Buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));

            }
            catch (Exception ex) { throw ex; }
            return Buffer;
        }
        /// <summary>
        /// Same as the first secondary dash, using the third secondary dash's item array.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            try
            {
                for (var i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    Buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));

            }
            catch (Exception ex) { throw ex; }
            return Buffer;
        }
        /// <summary>
        /// Builds the CAN section in this order: flags, alarm flags, data-ID enable bits, EGT A
        /// channels, EGT B channels, keypad channels, GMLan enable bits and the OEM vehicle as an
        /// unsigned 16-bit value.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            Buffer.Add(CanFlags_GetBuffer());
            Buffer.Add(CanAlarmFlags_GetBuffer());
            Buffer.Add(CanDataID_EN_GetBuffer());
            Buffer.Add(CanEgt_A_Channels_GetBuffer());
            Buffer.Add(CanEgt_B_Channels_GetBuffer());
            Buffer.Add(CanKeyPadChannels_GetBuffer());
            Buffer.Add(CanGMLan_EN_GetBuffer());
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));

            return Buffer;
        }
        /// <summary>
        /// Packs both CAN buses into one 16-bit word. Bus B uses positions 3 to 7 and bus A uses 11
        /// to 15, each as broadcast enable, bus enable and a three-bit mode. Positions 0 to 2 and 8
        /// to 10 are written as false.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            BitArray flags = new BitArray(16, false);

            flags.Set(0, false);
            flags.Set(1, false);
            flags.Set(2, false);
            flags.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            flags.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);

            // CAN_B_Mode 2 (binary 010) clears positions 5 and 7 and sets position 6. Only the low
            // three bits of the mode are kept.
            BitArray _000000011 = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });

            flags.Set(5, _000000011[2]);
            flags.Set(6, _000000011[1]);
            flags.Set(7, _000000011[0]);

            flags.Set(8, false);
            flags.Set(9, false);
            flags.Set(10, false);

            flags.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            flags.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);

            BitArray _000000001 = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });

            flags.Set(13, _000000001[2]);
            flags.Set(14, _000000001[1]);
            flags.Set(15, _000000001[0]);

            Buffer.Add(BitMisc.FromReverseBitArray(flags));

            return Buffer;
        }
  
        /// <summary>
        /// Copies the first CANDATAID_EN_SIZE data-ID enable entries into a bit set and packs it
        /// with BitArray.CopyTo. CopyTo puts entry 0 in the least significant bit of the first
        /// byte, entry 8 in the next byte and so on, with no reversal through BitMisc. The source
        /// must hold at least CANDATAID_EN_SIZE entries, or the indexing throws.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            BitArray CANDATAID_EN = new BitArray(CanSettings.CANDATAID_EN_SIZE,false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                CANDATAID_EN[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            // Integer division means the byte array only fits the bits when CANDATAID_EN_SIZE is a
            // multiple of 8. Otherwise CopyTo throws because the destination is too short.
            byte[] Bytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            CANDATAID_EN.CopyTo(Bytes, 0);

            Buffer.Add(Bytes);

            return Buffer;
        }
        /// <summary>
        /// Packs the GMLan enable entries the same way as the data-ID bits. It is sized by the same
        /// CANDATAID_EN_SIZE constant, so both fields have the same length and the same bit order.
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            BitArray CANDATAID_EN = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                CANDATAID_EN[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }

            byte[] Bytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            CANDATAID_EN.CopyTo(Bytes, 0);

            Buffer.Add(Bytes);

            return Buffer;
        }
        /// <summary>
        /// Writes the eight EGT A channel assignments as unsigned 16-bit values, channel 1 first.
        /// </summary>
        private ByteArray CanEgt_A_Channels_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

            return Buffer;
        }
        /// <summary>
        /// Writes the eight EGT B channel assignments in the same format and order as the A
        /// channels.
        /// </summary>
        private ByteArray CanEgt_B_Channels_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return Buffer;
        }
        /// <summary>
        /// Writes the eight keypad channel assignments as unsigned 16-bit values, channel 1 first.
        /// </summary>
        private ByteArray CanKeyPadChannels_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));

            return Buffer;
        }
        /// <summary>
        /// Packs the CAN alarm sources into positions 0 to 4 of a 16-bit word. The remaining
        /// positions stay false.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            BitArray flags = new BitArray(16, false);

            flags.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            flags.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            flags.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            flags.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            flags.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            Buffer.Add(BitMisc.FromReverseBitArray(flags));

            return Buffer;
        }
        /// <summary>
        /// Writes the sensor layout as two flag words, lambda first and then EGT.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray Buffer = new ByteArray();
            Buffer.Add(SensorLambdaFlags_GetBuffer());
            Buffer.Add(SensorEgtFlags_GetBuffer());
            return Buffer;
        }
        /// <summary>
        /// Lambda sensor placement: cylinder at position 0, side at 1 and exhaust at 2, in a 16-bit
        /// word.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            BitArray flags = new BitArray(16, false);
            flags.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            flags.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            flags.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            Buffer.Add(BitMisc.FromReverseBitArray(flags));

            return Buffer;
        }
        /// <summary>
        /// EGT sensor placement, using the same positions as the lambda word.
        /// </summary>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            BitArray flags = new BitArray(16, false);
            flags.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            flags.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            flags.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            Buffer.Add(BitMisc.FromReverseBitArray(flags));

            return Buffer;
        }
        /// <summary>
        /// Writes the datalogger section: flags, start thresholds, sample rate, finish timeout, a
        /// zero, the channel count, and then exactly one ID and clock-divider pair per slot up to
        /// the fixed capacity.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray Buffer = new ByteArray();
            Buffer.Add(DataloggerFlags_GetBuffer());
            Buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            Buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            Buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // The timeout is stored in hundredths and rounded: 2.5 / 0.01 gives 250.
            Buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
            Buffer.Add(Convert.ToUInt16(0));
            // The header count comes from ChannelCount, but the loops below are driven by
            // Channels.Count, and the two are not checked against each other.
            Buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));
            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                Buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                Buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }

            // Pads the list to DATALOGGER_CHANNELS_CAPACITY_128 entries. For example, 10
            // configured channels against a capacity of 128 add 118 default pairs. If
            // Channels.Count exceeds the capacity, the bound is negative, no padding is written
            // and every configured channel is still emitted.
            for (int i = 0; i < (DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_128 - Ajuste.Datalogger.Channels.Count); i++)
            {
                // Each padding field takes its value from a newly constructed
                // DataloggerChannelItem, so the padding matches whatever that constructor sets as
                // defaults.
                Buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                Buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }

            return Buffer;
        }
        /// <summary>
        /// Packs the datalogger options into a 16-bit word. Single flags go at 0 to 4 and 7 to 9,
        /// and the two-bit StartMode at 5 and 6. Positions 10 to 15 stay false.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();


            BitArray flags = new BitArray(16, false);
            flags.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            flags.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            flags.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            flags.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            // Position 4 is set only when the start reference is Speed. Any other reference value
            // leaves it false.
            flags.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);
            // StartMode 1 (binary 01) clears position 5 and sets position 6.
            BitArray _000000011 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            flags.Set(5, _000000011[1]);
            flags.Set(6, _000000011[0]);
            flags.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            flags.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
            flags.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

            Buffer.Add(BitMisc.FromReverseBitArray(flags));

            return Buffer;
        }
    }
}
