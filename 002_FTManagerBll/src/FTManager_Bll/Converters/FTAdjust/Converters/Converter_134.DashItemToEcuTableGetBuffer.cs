/*
 * Flattens the adjustment settings held in Ajuste into byte buffers: CAN, sensor, datalogger,
 * FTManager channel, LED, dash item and ECU table sections. Each builder makes a new ByteArray and
 * appends values in a fixed order, and that order is the layout. Sub-builders return their own
 * ByteArray, which the parent appends, so nesting changes nothing in the sequence. Flag groups are
 * set into a BitArray by index and packed with BitMisc.FromReverseBitArray. Lists with a fixed
 * capacity are padded with default items or zeros. The FTManager channel builder also edits the
 * shared Ajuste channel list before writing it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_134 : IConverter
    {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue, so unit scaling for FTManager channel
        /// limits follows the rules for this converter's version.
        /// </summary>
        private static readonly int VERSION = 134;


        #region CAN SETTINGS

        /// <summary>
        /// Writes eleven 16-bit fields in a fixed order. Position, display range, alarm limits and
        /// caution value use signed conversion, and the type fields use unsigned. Convert.ToInt16
        /// and Convert.ToUInt16 throw OverflowException when a value does not fit its type, so an
        /// out-of-range field fails the whole buffer.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray outBuffer = new ByteArray();
                outBuffer.Add(Convert.ToInt16(interfaceDashItem.Row));
                outBuffer.Add(Convert.ToInt16(interfaceDashItem.Column));
                outBuffer.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
                outBuffer.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
                // Keeps a 16-bit slot between DashItem and ExibMin, so every later field stays at
                // its offset.
                outBuffer.Add(Convert.ToUInt16(0)); /* 0x00 space for unused */
                outBuffer.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
                outBuffer.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
                outBuffer.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
                outBuffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
                outBuffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
                outBuffer.Add(Convert.ToInt16(interfaceDashItem.CautionValue));
            return outBuffer;
        }

        /// <summary>
        /// Section order is CAN A mode, alarm flags, data ID enable bits, then the eight EGT A and
        /// eight EGT B channel values.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray outBuffer = new ByteArray();
            try
            {
                outBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode));
                outBuffer.Add(CanAlarmFlags_GetBuffer());
                outBuffer.Add(CanDataID_EN_GetBuffer());
                outBuffer.Add(CanEgt_A_Channels_GetBuffer());
                outBuffer.Add(CanEgt_B_Channels_GetBuffer());
            }
            catch (Exception Err)
            {
                throw Err;
            }
            return outBuffer;
        }

        /// <summary>
        /// Packs the CanDataID_EN booleans one per bit. BitArray.CopyTo into a byte array puts
        /// index 0 in the least significant bit of byte 0, index 8 in bit 0 of byte 1, and so on.
        /// Example: a size of 16 gives 2 output bytes.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray outBuffer = new ByteArray();
            BitArray ba = new BitArray(CanSettings.CANDATAID_EN_SIZE);
            byte[] output;

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++) { ba[i] = Ajuste.CanConfig.CanDataID_EN[i]; }

            output = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            ba.CopyTo(output, 0);
            outBuffer.Add(output);
             
            return outBuffer;
        }

        /// <summary>
        /// Eight unsigned 16-bit values for EGT A channels 1 to 8, in channel order.
        /// </summary>
        private ByteArray CanEgt_A_Channels_GetBuffer()
        {
            ByteArray outBuffer = new ByteArray();

            outBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            outBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            outBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            outBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            outBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            outBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            outBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            outBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

            return outBuffer;
        }

        /// <summary>
        /// Same layout as the EGT A block, filled from the B channel set.
        /// </summary>
        private ByteArray CanEgt_B_Channels_GetBuffer()
        {
            ByteArray outBuffer = new ByteArray();

            outBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            outBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            outBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            outBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            outBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            outBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            outBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            outBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return outBuffer;
        }

        /// <summary>
        /// Only indexes 0 to 4 of the 16-bit field are used. The rest stay false from the
        /// constructor.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray outBuffer = new ByteArray();
            BitArray bitArray = new BitArray(16, false);

            bitArray.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            bitArray.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            bitArray.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            bitArray.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            bitArray.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            outBuffer.Add(BitMisc.FromReverseBitArray(bitArray));

            return outBuffer;
        }

        #endregion
        
        #region SENSOR SETTINGS

        /// <summary>
        /// Lambda sensor flags first, then EGT sensor flags. Each is one 16-bit flag field with the
        /// same three index positions.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray outBuffer = new ByteArray();
            try
            {
                outBuffer.Add(SensorLambdaFlags_GetBuffer());
                outBuffer.Add(SensorEgtFlags_GetBuffer());
            }
            catch (Exception Err)
            {
                throw Err;
            }
            return outBuffer;
        }

        /// <summary>
        /// Index 0 holds cylinder sensors, 1 side sensors, 2 the exhaust sensor. The other bits
        /// stay false.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray outBuffer = new ByteArray();
            BitArray bitArray = new BitArray(16, false);

            bitArray.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bitArray.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bitArray.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            outBuffer.Add(BitMisc.FromReverseBitArray(bitArray));

            return outBuffer;
        }

        /// <summary>
        /// Same bit positions as the lambda flags, taken from the EGT flag set.
        /// </summary>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray outBuffer = new ByteArray();
            BitArray bitArray = new BitArray(16, false);

            bitArray.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            bitArray.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            bitArray.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            outBuffer.Add(BitMisc.FromReverseBitArray(bitArray));

            return outBuffer;
        }

        #endregion

        #region DATALOGGER

        /// <summary>
        /// The layout is flags, RPM start, sample rate, speed start, finish timeout, a zero word
        /// and ChannelCount. After that come ID and clock-divider pairs for exactly
        /// DATALOGGER_CHANNELS_CAPACITY_128 slots.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray outBuffer = new ByteArray();

            try
            {
                outBuffer.Add(DataloggerFlags_GetBuffer());
                outBuffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
                outBuffer.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
                outBuffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
                // Stores the timeout in hundredths. Example: 1.5 gives 150. Convert.ToUInt16
                // rounds to the nearest integer, which absorbs small floating-point error from the
                // division.
                outBuffer.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
                // Zero word written only to keep the following fields aligned.
                outBuffer.Add(Convert.ToUInt16(0)); // SPACE FOR BYTE ALIGN 
                // ChannelCount is written as stored. It is not recomputed from the Channels list
                // that follows.
                outBuffer.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));
                for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
                {
                    outBuffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                    outBuffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
                }
                // Fills the remaining capacity with the ID and divider of a freshly constructed
                // DataloggerChannelItem. Example: 5 real channels give 123 filler pairs. If the
                // list already meets or exceeds capacity, the bound is zero or negative and
                // nothing is added.
                for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_128 - Ajuste.Datalogger.Channels.Count; i++)
                {
                    outBuffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                    outBuffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
                }
            }
            catch (Exception Err)
            {
                throw Err;
            }
            return outBuffer;
        }

        /// <summary>
        /// Bits 0 to 3 copy booleans. Bit 4 is set only when the auto reference is Speed. Bits 5
        /// and 6 carry the two-bit start mode. Bit 7 is the map export enable.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray outBuffer = new ByteArray();
            BitArray bitArray = new BitArray(16, false);

            bitArray.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            bitArray.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bitArray.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bitArray.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            bitArray.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);

            // BitArray built from an int maps bit 0 to the least significant bit. The mode's high
            // bit goes to index 5 and its low bit to index 6. Example: a mode value of 2 (binary
            // 10) sets index 5 and clears index 6.
            BitArray startModeBA = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) }); // bit 1 and bit 0 
            bitArray.Set(5, startModeBA[1]);
            bitArray.Set(6, startModeBA[0]);

            bitArray.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);

            outBuffer.Add(BitMisc.FromReverseBitArray(bitArray));

            return outBuffer;
        }

        #endregion

        #region DATALOGGER FTMANAGER SETTINGS

        /// <summary>
        /// Changes Ajuste.Datalogger.FTManagerChannels in place. The removals and truncation below
        /// stay in the adjustment after this call returns, so callers see the trimmed list.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray outBuffer = new ByteArray();

            // Drops every entry with any of these four channel IDs before counting, so they never
            // reach the buffer.
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(new Predicate<FTManagerChannelConfig>(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex));
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(new Predicate<FTManagerChannelConfig>(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex));
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(new Predicate<FTManagerChannelConfig>(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index));
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(new Predicate<FTManagerChannelConfig>(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index));

            // Keeps only the first FTMANAGER_SETTINGS_CAPACITY_V1 entries and discards the tail.
            if (Ajuste.Datalogger.FTManagerChannels.Count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                Ajuste.Datalogger.FTManagerChannels.RemoveRange(DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1, Ajuste.Datalogger.FTManagerChannels.Count - DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1);

            // The count is written after filtering and truncation, so it matches the number of
            // entries that follow.
            outBuffer.Add(Convert.ToUInt16(Ajuste.Datalogger.FTManagerChannels.Count));

            for (int i = 0; i < Ajuste.Datalogger.FTManagerChannels.Count; i++)
            {
                FTManagerChannelConfig channelItem = Ajuste.Datalogger.FTManagerChannels[i];
                outBuffer.Add(Convert.ToUInt16(channelItem.ChannelID));

                // Six flags packed into one 8-bit field: enable, visible, fixed scale, auto min,
                // auto max and time based. Bits 6 and 7 stay false.
                BitArray bitArray = new BitArray(8, false);
                bitArray.Set(0, channelItem.Enable);
                bitArray.Set(1, channelItem.Visible);
                bitArray.Set(2, channelItem.FixScale);
                bitArray.Set(3, channelItem.MinAuto);
                bitArray.Set(4, channelItem.MaxAuto);
                bitArray.Set(5, channelItem.TimeBased);
                outBuffer.Add(BitMisc.FromReverseBitArray(bitArray));

                // Colour components, smoothing, group and order are single bytes. Convert.ToByte
                // throws for values outside 0 to 255.
                outBuffer.Add(Convert.ToByte(channelItem.ColorR));
                outBuffer.Add(Convert.ToByte(channelItem.ColorG));
                outBuffer.Add(Convert.ToByte(channelItem.ColorB));
                outBuffer.Add(Convert.ToByte(channelItem.Smooth));
                outBuffer.Add(Convert.ToByte(channelItem.Group));
                outBuffer.Add(Convert.ToByte(channelItem.Order));

                // minValue and maxValue, need to cast to short (16bit), if not fit short range, it will be clamped  
                double measureConvertion = MeasureValueUtils.GetMeasureValue(channelItem.ChannelID, 1, Ajuste, VERSION);
                // Converts the limits from display units back to stored units. Example: MaxValue
                // 100 with a factor of 0.1 gives 1000. A zero factor gives NaN for 0/0, which is
                // then zeroed, or an infinity, which is clamped to the short range.
                double min = channelItem.MinValue / measureConvertion;
                double max = channelItem.MaxValue / measureConvertion;

                if (double.IsNaN(min)) min = 0;
                if (double.IsNaN(max)) max = 0;
                if (min < short.MinValue) min = short.MinValue;
                if (min > short.MaxValue) min = short.MaxValue;
                if (max < short.MinValue) max = short.MinValue;
                if (max > short.MaxValue) max = short.MaxValue;

                outBuffer.Add(Convert.ToInt16(min));
                outBuffer.Add(Convert.ToInt16(max));
            }

            //Byte align : FTMANAGER_SETTINGS_BUFFER_SIZE_V1
            ByteArray settings = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_V1]);
            // Copies into a zero-filled buffer of FTMANAGER_SETTINGS_BUFFER_SIZE_V1 bytes. A
            // shorter result is padded with zeros, and bytes beyond that size are dropped, so the
            // returned length is always fixed.
            for (int i = 0; i < outBuffer.Count; i++)
            {
                if (i < settings.Count)
                    settings[i] = outBuffer[i];
            }

            return settings;
        }

        #endregion

        #region LEDS CONFIG

        /// <summary>
        /// Layout is LED flags, day and night brightness, then four side LED blocks in order 1 to
        /// 4.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray outBuffer = new ByteArray();

            outBuffer.Add(LedsFlags_GetBuffer());
            outBuffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            outBuffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));
            outBuffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            outBuffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            outBuffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            outBuffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return outBuffer;
        }

        /// <summary>
        /// Uses a 32-bit field. Index 0 is the RPM bar enable, and indexes 1 to 4 hold two two-bit
        /// modes with each mode's high bit first. Example: a bar mode of 1 clears index 1 and sets
        /// index 2.
        /// </summary>
        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray outBuffer = new ByteArray();
            BitArray bitArray = new BitArray(32, false);

            bitArray.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

            // Convert.ToByte throws if the mode value exceeds 255. Only bits 0 and 1 of the byte
            // are used.
            BitArray barRpmMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) }); // bit 1 and bit 0 
            bitArray.Set(1, barRpmMode[1]);
            bitArray.Set(2, barRpmMode[0]);

            BitArray alertMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) }); // bit 1 and bit 0 
            bitArray.Set(3, alertMode[1]);
            bitArray.Set(4, alertMode[0]);

            outBuffer.Add(BitMisc.FromReverseBitArray(bitArray));

            return outBuffer;
        }

        /// <summary>
        /// Each side LED is its colour, its flag field and three condition blocks, always in that
        /// order.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            ByteArray outBuffer = new ByteArray();

            outBuffer.Add(Convert.ToInt16(ledSideConfig.Color));
            outBuffer.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            outBuffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            outBuffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            outBuffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return outBuffer;
        }

        /// <summary>
        /// Index 0 gets bit 1 of the colour mode and index 1 gets bit 0, the same high-bit-first
        /// order used for the other two-bit modes. Index 2 is the enable flag.
        /// </summary>
        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray outBuffer = new ByteArray();
            BitArray bitArray = new BitArray(16, false);

            BitArray colorMode = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) }); // bit 1 and bit 0 
            bitArray.Set(0, colorMode[1]);
            bitArray.Set(1, colorMode[0]);

            bitArray.Set(2, ledSideFlags.Enabled);

            outBuffer.Add(BitMisc.FromReverseBitArray(bitArray));

            return outBuffer;
        }

        /// <summary>
        /// Operation, activation and dash item are unsigned 16-bit values. The lower and upper
        /// bounds are signed 16-bit values.
        /// </summary>
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray outBuffer = new ByteArray();

            outBuffer.Add(Convert.ToUInt16(ledCondition.Operation));
            outBuffer.Add(Convert.ToUInt16(ledCondition.Activation));
            outBuffer.Add(Convert.ToUInt16(ledCondition.DashItem));
            outBuffer.Add(Convert.ToInt16(ledCondition.ValueInf));
            outBuffer.Add(Convert.ToInt16(ledCondition.ValueSup));

            return outBuffer;
        }


        #endregion
        
        #region TABLE   
        /// <summary>
        /// Passes the table's own sizes plus one. The other overload subtracts one, so exactly the
        /// real rows and columns are written with no padding.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            return this.EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        /// <summary>
        /// Writes the real row and column counts as two bytes, then cols column-axis values. Each
        /// of rows rows follows as its axis value plus cols cells. Example: a 3x4 table with
        /// rows=17 and cols=17 writes header bytes 3 and 4, then 16 column values (4 real, 12
        /// zero), then 16 rows of 17 values, the last 13 all zero.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray outBuffer = new ByteArray();

            try
            {
                // rows and cols count the slots to write plus one, so the decrement gives the
                // actual slot count.
                rows = rows - 1;
                cols = cols - 1;

                // Each axis and the cell values get their own conversion factor, chosen by value
                // type, before truncation to 16 bits.
                double k_eixoY = EcuTable.FatorConversao(rowType);
                double k_eixoX = EcuTable.FatorConversao(colType);
                double k_valor = EcuTable.FatorConversao(valType);

                // The header stores real counts, not padded slot counts. Convert.ToByte throws if
                // a table has more than 255 rows or columns.
                outBuffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
                outBuffer.Add(Convert.ToByte(ecuTable.Colunas.Count));

                //  eixo x : colunas
                double x;
                for (int i_c = 0; i_c < cols; i_c++)
                {
                    // Columns past the table's own count are written as zero axis values.
                    if (i_c < ecuTable.Colunas.Count)
                        x = ecuTable.Colunas[i_c];
                    else
                        x = 0;

                    // Convert.ToInt16 rounds the scaled value and throws OverflowException when it
                    // falls outside the short range.
                    outBuffer.Add(Convert.ToInt16(x * k_eixoX));
                }

                // eixo y : linhas
                double y = 0;
                for (int i_l = 0; i_l < rows; i_l++)
                {
                    if (i_l < ecuTable.Linhas.Count)
                    {
                        // Cells are looked up by row and column axis values, not by position,
                        // through Tabela[y][column value].
                        y = ecuTable.Linhas[i_l];
                        outBuffer.Add(Convert.ToInt16(y * k_eixoY));

                        double val = 0;
                        for (int i_c = 0; i_c < cols; i_c++)
                        {
                            if (i_c < ecuTable.Colunas.Count)
                                val = ecuTable.Tabela[y][ecuTable.Colunas[i_c]];
                            else
                                val = 0;

                            outBuffer.Add(Convert.ToInt16(val * k_valor));
                        }
                    }
                    else // empty row
                    {
                        // Padding rows write a zero axis value followed by cols zero cells, so
                        // every row block has the same length.
                        y = 0;
                        outBuffer.Add(Convert.ToInt16(y * k_eixoY));

                        double val = 0;
                        for (int i_c = 0; i_c < cols; i_c++)
                        {
                            outBuffer.Add(Convert.ToInt16(val * k_valor));
                        }
                    }
                }

            }
            catch (Exception Err)
            {
                throw Err;
            }
            return outBuffer;
        }

        #endregion
    }
}
