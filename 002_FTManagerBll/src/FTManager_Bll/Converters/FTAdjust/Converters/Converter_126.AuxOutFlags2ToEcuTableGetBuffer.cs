/*
 * Serializes ECU adjust settings into ByteArray buffers. Boolean and small enum options are packed
 * into bit fields, and numeric settings into mostly 16-bit fields in a fixed order. Sections such
 * as aux output flags, input and output sensors, the interface with its dash items, the datalogger
 * and generic ECU tables are each built by one method. Each method reads either the shared Ajuste
 * configuration or a passed object, and composite sections call the smaller builders and append
 * their buffers in sequence. Field order defines the buffer layout, so moving any Add call shifts
 * every later field. Builders with a try block rethrow any conversion failure as a new Exception
 * whose message names the section, keeping the original as the inner exception.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;
using System.Text;
using static FTManager_Bll.FTAdjust.Adjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_126 : IConverter
    {
        #region IConverter Members


        #endregion IConverter Members

        #region private ByteArray AuxOutFlags2_GetBuffer()
        /// <summary>
        /// Packs AuxOutFlags2 into a 64-bit flag set. Booleans take one bit each, and enum options
        /// take two or three bits written most significant bit first. The set is then turned into
        /// bytes by BitMisc.FromReverseBitArray.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flags = new BitArray(64, false);

            flags.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);
            // new BitArray(int[]) exposes the enum value's bits with index 0 as the least
            // significant bit. Copying index 2, 1, 0 into flags 1 to 3 stores the value MSB first,
            // so AuxLambdaType 6 (binary 110) sets flags 1 and 2 and clears flag 3. Only three
            // bits are read, so values above 7 lose their high bits.
            BitArray Bits17_19 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            flags.Set(1, Bits17_19[2]);
            flags.Set(2, Bits17_19[1]);
            flags.Set(3, Bits17_19[0]);
            flags.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            flags.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);
            // Two-bit field, MSB first: TimeBasedOutputActivationMode 2 (binary 10) sets flag 6
            // and clears flag 7. Values above 3 keep only their low two bits, and the same holds
            // for every two-bit field below.
            BitArray Bits23_24 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            flags.Set(6, Bits23_24[1]);
            flags.Set(7, Bits23_24[0]);
            flags.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            flags.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            flags.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            flags.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);
            BitArray Bits28_29 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            flags.Set(12, Bits28_29[1]);
            flags.Set(13, Bits28_29[0]);
            flags.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            flags.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            flags.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            flags.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);
            BitArray Bits34_35 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            flags.Set(18, Bits34_35[1]);
            flags.Set(19, Bits34_35[0]);
            flags.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            flags.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);

            flags.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            flags.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            flags.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            flags.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            flags.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            flags.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            flags.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            flags.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);
            BitArray Bits39_40 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            flags.Set(30, Bits39_40[1]);
            flags.Set(31, Bits39_40[0]);

            // LambdaClosedLoopOnCutMode lands in flags 32 and 33, the first positions past the low
            // 32 bits.
            BitArray Bits41_42 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            flags.Set(32, Bits41_42[1]);
            flags.Set(33, Bits41_42[0]);

            // Flag 34 is never assigned and stays false. BurnoutSwitchMode goes to flags 35 and
            // 36, and bits 37 to 63 also stay false.
            BitArray Bits36_37 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });

            flags.Set(35, Bits36_37[1]);
            flags.Set(36, Bits36_37[0]);

            // How flag indices map to byte and bit positions is decided inside
            // BitMisc.FromReverseBitArray, which every flag builder in this class relies on.
            byte[] Bytes_33_64_Little_Endian = BitMisc.FromReverseBitArray(flags);

            buffer.Add(Bytes_33_64_Little_Endian);

            return buffer;
        }
        #endregion private ByteArray AuxOutFlags2_GetBuffer()

        #region private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        /// <summary>
        /// Writes three fields of an output sensor in order: function, mode and PWM time base. name
        /// only labels the exception thrown when a conversion fails.
        /// </summary>
        private ByteArray OutSensorGetBuffer(FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor outSensor, string name)
        {
            ByteArray buffer = new ByteArray();

            try
            {
                // Convert.ToUInt16 on an enum throws OverflowException for a negative or too large
                // underlying value, which the catch below wraps.
                buffer.Add(Convert.ToUInt16(outSensor.OutputFunction));
                buffer.Add(Convert.ToUInt16(outSensor.OutputMode));
                buffer.Add(outSensor.PWMTimeBase);
            }
            catch (Exception ex)
            {
                // The new message holds just the section name and a separator line; the original
                // message and stack stay reachable through InnerException.
                StringBuilder content = new StringBuilder();

                content.Append(string.Format("{0}{1}", name, System.Environment.NewLine));
                content.Append(string.Format("#-----------------------------------#-{0}", System.Environment.NewLine));

                throw new Exception(content.ToString(), ex);
            }

            return buffer;
        }
        #endregion private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)

        #region private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        /// <summary>
        /// Serializes one input sensor as a fixed sequence: type fields and offset, channel config
        /// bits, limits, the linearization table and its size, averaging and digital trigger
        /// settings, three text fields, then divider, filter and calibration values.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray buffer = new ByteArray();

            try
            {
                // A zero table size is written back as 1 on the caller's sensor object itself.
                // Serializing therefore changes the sensor as a side effect, and the size field
                // written below is never 0.
                if (inSensor.LineaTableSize == 0)
                    inSensor.LineaTableSize = 1;

                buffer.Add(Convert.ToUInt16(inSensor.SensorType));
                buffer.Add(Convert.ToUInt16(inSensor.MeasureType));
                buffer.Add(Convert.ToInt16(inSensor.OffSet));
                // Nested builders are appended inline at this point, so the channel config word
                // and the whole table sit between the offset and the limits.
                buffer.Add(ChConfig_GetBuffer(inSensor));
                buffer.Add(Convert.ToInt16(inSensor.Maximum));
                buffer.Add(Convert.ToInt16(inSensor.Minimum));
                buffer.Add(LineaTable_GetBuffer(inSensor));
                buffer.Add(Convert.ToUInt16(inSensor.LineaTableSize));
                buffer.Add(Convert.ToByte(inSensor.AvrgPoints));
                buffer.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
                buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
                buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
                buffer.Add(Convert.ToUInt32(inSensor.DigitalFrequency));
                buffer.Add(Convert.ToUInt16(inSensor.DigitalConfig));
                // Unit, description and short description are passed to Strings.ToFixedArrayBytes
                // with widths 3, 21 and 8.
                buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
                buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
                buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
                buffer.Add(Convert.ToUInt16(inSensor.SensorDivider));
                buffer.Add(Convert.ToInt16(inSensor.DigFilterFc));
                // DigFilterQ is stored in hundredths. 0.71 / 0.01 gives roughly 71.0 with
                // floating-point error, and Convert.ToInt16 rounds to the nearest integer, so it
                // becomes 71 rather than 70. Values beyond about ±327.67 overflow Int16 and throw.
                buffer.Add(Convert.ToInt16((inSensor.DigFilterQ) / 0.01));
                buffer.Add(Convert.ToInt16(inSensor.CalibrationConstant));

            }
            catch (Exception ex)
            {
                StringBuilder content = new StringBuilder();

                content.Append(string.Format("{0}{1}", name, System.Environment.NewLine));
                content.Append(string.Format("#-----------------------------------#-{0}", System.Environment.NewLine));

                throw new Exception(content.ToString(), ex);
            }

            return buffer;
        }
        #endregion private ByteArray InSensorGetBuffer(InSensor inSensor, string name)

        #region private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        /// <summary>
        /// Builds the 16-bit channel config word. ChMode goes into bits 0 and 1 and ChOffSet into
        /// bits 3 and 4, both MSB first. Six booleans go into bit 2 and bits 5 to 10, and bits 11
        /// to 15 stay false.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(16, false);

            // new BitArray(byte[]) yields 8 bits with index 0 least significant, and
            // Convert.ToByte throws if the enum value is outside 0 to 255. ChMode 1 (binary 01)
            // clears flag 0 and sets flag 1.
            BitArray config_Bits0_1 = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            flags.Set(0, config_Bits0_1[1]);
            flags.Set(1, config_Bits0_1[0]);

            flags.Set(2, inSensor.ChConfig.LineaTableEnabled);

            BitArray config_Bits3_4 = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            flags.Set(3, config_Bits3_4[1]);
            flags.Set(4, config_Bits3_4[0]);

            flags.Set(5, inSensor.ChConfig.MaxMinEnabled);
            flags.Set(6, inSensor.ChConfig.PercentMode);
            flags.Set(7, inSensor.ChConfig.PuSel);
            flags.Set(8, inSensor.ChConfig.DigitalInverted);
            flags.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            flags.Set(10, inSensor.ChConfig.Calibrated);

            byte[] Bytes_7_12_Little_Endian = BitMisc.FromReverseBitArray(flags);

            buffer.Add(Bytes_7_12_Little_Endian);

            return buffer;
        }
        #endregion private ByteArray ChConfig_GetBuffer(InSensor inSensor)

        #region private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        /// <summary>
        /// Writes the linearization table as two parallel arrays, all tensions first and then all
        /// values, rather than as interleaved pairs.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray buffer = new ByteArray();

            // Tension is converted as unsigned and value as signed 16-bit. A negative tension or
            // out-of-range value throws OverflowException, which InSensorGetBuffer's handler wraps
            // because this runs inside its try.
            ushort[] tension = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            short[] value = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Array.Resize pads with zeros or truncates, so both arrays always have IN_SENSOR_SIZE
            // entries. With 3 points, IN_SENSOR_SIZE - 3 zero entries follow the real ones, and
            // any points past that size are dropped.
            Array.Resize(ref tension, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref value, InSensorLineaTable.IN_SENSOR_SIZE);

            buffer.Add(tension);
            buffer.Add(value);

            return buffer;
        }
        #endregion private ByteArray LineaTable_GetBuffer(InSensor inSensor)

        #region private ByteArray InterfaceGetBuffer()
        /// <summary>
        /// Serializes the interface section: the 32-bit flag word, ten 16-bit settings at the byte
        /// offsets noted alongside, then one block per dash item.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            try
            {
                buffer.Add(InterfaceFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));   //   04
                buffer.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));   //   06
                buffer.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));       //   08
                buffer.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));     //   10
                buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));           //   12
                buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));            //   14
                buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));          //   16
                buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));           //   18
                buffer.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));         //   20
                buffer.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));    //   22

                // Every element of DashItems is written in array order with no count prefix, so
                // the section length follows the array length.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i])); //   24
            }
            catch (Exception ex)
            {
                StringBuilder content = new StringBuilder();

                content.Append(string.Format("{0}{1}", "Interface", System.Environment.NewLine));
                content.Append(string.Format("#-----------------------------------#-{0}", System.Environment.NewLine));

                throw new Exception(content.ToString(), ex);
            }

            return buffer;
        }
        #endregion private ByteArray InterfaceGetBuffer()

        #region private ByteArray InterfaceFlags_GetBuffer()
        /// <summary>
        /// Builds the 32-bit interface flag word. Only bits 0 to 2 and 4 to 8 are assigned; bit 3
        /// and bits 9 to 31 stay false.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(32, false);

            // BuzzerMode takes two bits MSB first: value 1 clears bit 0 and sets bit 1.
            BitArray buzzerMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            flags.Set(0, buzzerMode[1]);
            flags.Set(1, buzzerMode[0]);

            // Bit 2 is true only for the Night backlight mode; every other mode writes false.
            flags.Set(2, (Ajuste.Interface.InterfaceFlags.BackLightMode == FTManager_Bll.FTAdjust.Interface.InterfaceFlagsType.BackLightModeEnum.Night ? true : false));

            flags.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            flags.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            flags.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            flags.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            flags.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            byte[] Bytes_1_4_Little_Endian = BitMisc.FromReverseBitArray(flags);

            buffer.Add(Bytes_1_4_Little_Endian);

            return buffer;
        }
        #endregion private ByteArray InterfaceFlags_GetBuffer()

        #region private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        /// <summary>
        /// Writes one dash item as eleven 16-bit fields, with a zero reserved slot in fifth
        /// position. There is no handler here, so failures surface through InterfaceGetBuffer's
        /// catch labelled Interface.
        /// </summary>
        private ByteArray DashItem_GetBuffer(FTManager_Bll.FTAdjust.Interface.InterfaceDashItem interfaceDashItem)
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(Convert.ToInt16(interfaceDashItem.Row));                                         //    2
            buffer.Add(Convert.ToInt16(interfaceDashItem.Column));                                      //    2
            // Type, identifier and alarm type are unsigned, so a negative value in any of them
            // throws OverflowException.
            buffer.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));                              //    2
            buffer.Add(Convert.ToUInt16(interfaceDashItem.DashItem));                                   //    2
            buffer.Add(Convert.ToUInt16(0));                                                            //    2 - Reserva
            buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMin));                                     //    2
            buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMax));                                     //    2
            buffer.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));                                  //    2
            buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));                                    //    2
            buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));                                    //    2
            buffer.Add(Convert.ToInt16(interfaceDashItem.CautionValue));                                //    2

            return buffer;
        }
        #endregion private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)

        #region private ByteArray DataloggerGetBuffer
        /// <summary>
        /// Serializes the datalogger section: the flag word, start and timing settings,
        /// ChannelCount, then ID and clock divider for each configured channel. The list is padded
        /// with default channel items up to DATALOGGER_CHANNELS_CAPACITY_64 entries.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            try
            {
                buffer.Add(DataloggerFlags_GetBuffer());
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));                          // 2
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));                         // 2
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));                        // 2
                // TimeOut_Finish is stored in hundredths, so 1.5 becomes 150; values above 655.35
                // overflow UInt16 and throw.
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / (0.01)));            // 2
                buffer.Add(Convert.ToUInt16(0));                                                    // 2 - Reserved
                // ChannelCount comes from its own property, separately from Channels.Count, which
                // drives the loops below.
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));                       // 2

                for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
                {
                    buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));          // 2
                    buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));    // 2
                }

                // With 10 configured channels and capacity C, C - 10 default pairs follow, so the
                // list spans exactly C entries whenever Channels.Count is at most C. With more
                // channels than C, this loop does not run.
                for (int i = 0; i < FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_64 - Ajuste.Datalogger.Channels.Count; i++)
                {
                    // A fresh DataloggerChannelItem is built for each field, so the padding
                    // carries that type's default ID and divider.
                    buffer.Add(Convert.ToUInt16(new FTManager_Bll.FTAdjust.Datalogger.DataloggerChannelItem().ChannelID));        // 2
                    buffer.Add(Convert.ToUInt16(new FTManager_Bll.FTAdjust.Datalogger.DataloggerChannelItem().ChannelDivClock));  // 2
                }

            }
            catch (Exception ex)
            {
                StringBuilder content = new StringBuilder();
                // A StackTrace built from one new StackFrame holds only that frame, so the file,
                // line and column printed describe this catch block. They are filled only when
                // debug symbols are present; the failure's own stack remains in the inner
                // exception.
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true));

                content.Append(string.Format(" Stack trace with frame: {0}{1}", "Datalogger", System.Environment.NewLine));

                for (int i = 0; i < st.FrameCount; i++)
                {
                    System.Diagnostics.StackFrame sf = st.GetFrame(i);

                    content.Append(string.Format(" File: {0}{1}", sf.GetFileName(), System.Environment.NewLine));
                    content.Append(string.Format(" Line Number: {0}{1}", sf.GetFileLineNumber(), System.Environment.NewLine));
                    content.Append(string.Format(" Column Number: {0}{1}", sf.GetFileColumnNumber(), System.Environment.NewLine));
                }

                content.Append(string.Format("{0}", System.Environment.NewLine));
                content.Append(string.Format("   ... throwing exception to next level ...{0}", System.Environment.NewLine));
                content.Append(string.Format("-------------------------------------------------", System.Environment.NewLine));

                throw new Exception(content.ToString(), ex);
            }

            return buffer;
        }
        #endregion private ByteArray DataloggerGetBuffer

        #region private ByteArray DataloggerFlags_GetBuffer()
        /// <summary>
        /// Builds the 16-bit datalogger flag word with four booleans in bits 0 to 3; bits 5 to 15
        /// stay false.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(16, false);

            flags.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            flags.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            flags.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            flags.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            // Bit 4 is true only when Auto_Reference is Speed; any other start reference writes
            // false.
            flags.Set(4, (Ajuste.Datalogger.DataloggerFlags.Auto_Reference == FTManager_Bll.FTAdjust.Datalogger.DataloggerFlagsType.DataloggerStartRefEnum.Speed ? true : false));

            byte[] Bytes_1_2_Little_Endian = BitMisc.FromReverseBitArray(flags);

            buffer.Add(Bytes_1_2_Little_Endian);

            return buffer;
        }
        #endregion private ByteArray DataloggerFlags_GetBuffer()

        #region Returns buffer with ecu table formated by enumerators rowType, colType and valType
        /// <summary>
        /// Sizes the output to the table itself by passing count + 1 for rows and columns, since
        /// the full overload subtracts one from each. A 4-row, 6-column table yields exactly 4 rows
        /// and 6 columns with no padding.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, (ecuTable.Linhas.Count + 1), (ecuTable.Colunas.Count + 1));
        }
        #endregion Returns buffer with ecu table formated by enumerators rowType, colType and valType

        #region Returns buffer with ecu table formated by enumerators rowType, colType and valType and size constraints
        /// <summary>
        /// Writes a table as a row count byte, a column count byte, the column axis, then for each
        /// row its axis value followed by one cell per column. rows and cols are one more than the
        /// entries to write. Where they exceed the table, zeros fill the gaps; where they fall
        /// short, later entries are left out while the header still reports the table's real
        /// counts.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray buffer = new ByteArray();

            try
            {
                // Removes the +1 so rows and cols become entry counts for the loops below.
                rows--;
                cols--;

                // Each axis and the cells get their own scale factor from EcuTable.FatorConversao,
                // applied as value * factor before conversion.
                double rt = EcuTable.FatorConversao(rowType);
                double ct = EcuTable.FatorConversao(colType);
                double vt = EcuTable.FatorConversao(valType);

                // Convert.ToByte throws for more than 255 rows or columns, and the catch below
                // wraps it.
                buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));      // Number of rows
                buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));     // Number of columns

                double cV = 0;
                // Column axis padded with zeros to cols entries: a 3-column table written with
                // cols 5 emits 3 scaled values and then two zeros.
                for (int i = 0; i < cols; i++)
                {
                    if (i < ecuTable.Colunas.Count)
                        cV = ecuTable.Colunas[i];
                    else
                        cV = 0;

                    // Convert.ToInt16 rounds the scaled value to the nearest integer and throws
                    // OverflowException outside -32768 to 32767.
                    buffer.Add(Convert.ToInt16((cV * ct)));             // Columns Values
                }

                double rV = 0;
                // Each row block is 1 + cols Int16 values. A 2x3 table written with rows 4 and
                // cols 5 gives 2 header bytes, then 5 + 4 × 6 = 29 Int16 values.
                for (int i = 0; i < rows; i++)
                {
                    if (i < ecuTable.Linhas.Count)
                    {
                        rV = ecuTable.Linhas[i];

                        buffer.Add(Convert.ToInt16(rV * rt));          // Row Value

                        double tableValue = 0;
                        for (int j = 0; j < cols; j++)
                        {
                            // Cells are read by axis values rather than positions: Tabela is
                            // indexed with the row's value, then with the column's value.
                            if (j < ecuTable.Colunas.Count)
                                tableValue = ecuTable.Tabela[rV][ecuTable.Colunas[j]];
                            else
                                tableValue = 0;

                            buffer.Add(Convert.ToInt16(tableValue * vt));
                        }
                    }
                    else
                    {
                        // Rows past the table's own count become a zero axis value and cols zero
                        // cells, so a 2-row table written with rows 4 ends in two all-zero blocks.
                        rV = 0;
                        buffer.Add(Convert.ToInt16(rV * rt));          // Row Value

                        double tableValue = 0;
                        for (int j = 0; j < cols; j++)
                        {
                            buffer.Add(Convert.ToInt16(tableValue * vt));
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                StringBuilder content = new StringBuilder();
                // As in DataloggerGetBuffer, the single-frame trace points at this handler; name
                // identifies which table failed.
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true));

                content.AppendLine(string.Format(" Stack trace with frame: {0}", name));

                for (int i = 0; i < st.FrameCount; i++)
                {
                    System.Diagnostics.StackFrame sf = st.GetFrame(i);

                    content.AppendLine(string.Format(" File: {0}", sf.GetFileName()));
                    content.AppendLine(string.Format(" Line Number: {0}", sf.GetFileLineNumber()));
                    content.AppendLine(string.Format(" Column Number: {0}", sf.GetFileColumnNumber()));
                }

                content.AppendLine();
                content.AppendLine("   ... throwing exception to next level ...{0}");
                content.AppendLine("-------------------------------------------------");

                throw new Exception(content.ToString(), ex);
            }

            return buffer;
        }
        #endregion Returns buffer with ecu table formated by enumerators rowType, colType and valType and size constraints

        #region Local Constants
        /// <summary>
        /// Being static readonly, the one value 126 is shared by every Converter_126 instance.
        /// </summary>
        private static readonly int VERSION = 126;
        #endregion Local Constants
    }

}
