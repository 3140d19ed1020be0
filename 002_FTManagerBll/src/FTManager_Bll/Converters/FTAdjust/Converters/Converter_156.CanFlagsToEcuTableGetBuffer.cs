/*
 * Turns parts of the adjustment object Ajuste into ByteArray records: CAN bus settings, sensor
 * flags, datalogger and FTManagerChannels settings, LED and security settings, and generic lookup
 * tables. Each method builds a fresh ByteArray, and the composite methods (sensors, datalogger,
 * LEDs, security) append their sub-records in a fixed order, so the call order is the record
 * layout. Flag words are set bit by bit in a BitArray and handed to BitMisc.FromReverseBitArray,
 * while enable and lock lists are packed with BitArray.CopyTo. Numeric fields are appended as
 * 16-bit or 8-bit values. Most methods only read Ajuste, but DataloggerFTManagerSettingsGetBuffer
 * removes entries from Ajuste.Datalogger.FTManagerChannels as it runs.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_156 : IConverter
    {

        /// <summary>
        /// Layout number passed to MeasureValueUtils.GetMeasureValue when channel limits are scaled
        /// in DataloggerFTManagerSettingsGetBuffer.
        /// </summary>
        private static readonly int VERSION = 156;

        #region Ecu configuration

            /// <summary>
            /// Builds one 16-bit flag word for both CAN buses. Bus B uses bits 3 to 7 and bus A
            /// uses bits 11 to 15, and bits 0-2 and 8-10 stay clear. Each three-bit mode is written
            /// most significant bit first, so CAN_B_Mode 6 (binary 110) gives bit 5 = 1, bit 6 = 1
            /// and bit 7 = 0. Mode bits above the lowest three are dropped.
            /// </summary>
            private ByteArray CanFlags_GetBuffer()
            {
                ByteArray can = new ByteArray();
                BitArray canCfg = new BitArray(16, false);
                canCfg.Set(0, false);               //Not used
                canCfg.Set(1, false);               //Not used
                canCfg.Set(2, false);               //Not used
                canCfg.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
                canCfg.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);
                // Convert.ToInt16 throws if the mode is outside the Int16 range. The int[]
                // constructor gives 32 bits, with index 0 as the least significant bit.
                BitArray cnbmode = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
                canCfg.Set(5, cnbmode[2]);
                canCfg.Set(6, cnbmode[1]);
                canCfg.Set(7, cnbmode[0]);

                canCfg.Set(8, false);               //Not used
                canCfg.Set(9, false);               //Not used
                canCfg.Set(10, false);              //Not used
                canCfg.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
                canCfg.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);
                BitArray canamode = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
                canCfg.Set(13, canamode[2]);
                canCfg.Set(14, canamode[1]);
                canCfg.Set(15, canamode[0]);

                // The finished word goes through BitMisc.FromReverseBitArray, as the other flag
                // words here do, so they share one bit-to-byte order.
                byte[] data = BitMisc.FromReverseBitArray(canCfg);
                can.Add(data);

                return can;
            }

            /// <summary>
            /// Packs CANDATAID_EN_SIZE booleans from CanDataID_EN with BitArray.CopyTo. CopyTo puts
            /// entry i into byte i / 8 at bit i % 8, counting from the least significant bit, which
            /// differs from the flag words that go through BitMisc. CanDataID_EN must hold at least
            /// CANDATAID_EN_SIZE entries.
            /// </summary>
            private ByteArray CanDataID_EN_GetBuffer()
            {
                ByteArray can = new ByteArray();
                BitArray canCfg = new BitArray(FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE, false);
                for (int i = 0; i < FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE; i++)
                {
                    canCfg[i] = Ajuste.CanConfig.CanDataID_EN[i];
                }
                // The byte count uses integer division, so CANDATAID_EN_SIZE must be a multiple of
                // 8. Otherwise the array is one byte short and CopyTo throws ArgumentException.
                byte[] data = new byte[FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE / 8];
                canCfg.CopyTo(data, 0);
                can.Add(data);
                return can;
            }

            /// <summary>
            /// Uses the same packing as CanDataID_EN_GetBuffer, applied to CanGMLan_EN. Both the
            /// bit count and the byte count come from CANDATAID_EN_SIZE, so CanGMLan_EN needs at
            /// least that many entries.
            /// </summary>
            private ByteArray CanGMLan_EN_GetBuffer()
            {
                ByteArray can = new ByteArray();
                BitArray canCfg = new BitArray(FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE, false);
                for (int i = 0; i < FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE; i++)
                {
                    canCfg[i] = Ajuste.CanConfig.CanGMLan_EN[i];
                }
                byte[] data = new byte[FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE / 8];
                canCfg.CopyTo(data, 0);
                can.Add(data);
                return can;
            }

            /// <summary>
            /// Writes the eight bus-A EGT channel settings in order, Channel_1 to Channel_8, each
            /// as an unsigned 16-bit value. Convert.ToUInt16 throws OverflowException for a
            /// negative value or one above 65535, so one bad channel stops the whole record.
            /// </summary>
            private ByteArray CanEgt_A_Channels_GetBuffer()
            {
                ByteArray can = new ByteArray();
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));
                return can;
            }

            /// <summary>
            /// Uses the same eight-value layout as the bus-A method, read from CanEgt_B_Channels.
            /// </summary>
            private ByteArray CanEgt_B_Channels_GetBuffer()
            {
                ByteArray can = new ByteArray();
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));
                return can;
            }

            /// <summary>
            /// Writes eight unsigned 16-bit values from CanKeyPad_8_Channels, in channel order.
            /// </summary>
            private ByteArray CanKeyPad_8_Channels_GetBuffer()
            {
                ByteArray can = new ByteArray();
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));
                return can;
            }

            /// <summary>
            /// Uses the same layout as the 8-channel keypad record, read from
            /// CanKeyPad_8M_Channels.
            /// </summary>
            private ByteArray CanKeyPad_8M_Channels_GetBuffer()
            {
                ByteArray can = new ByteArray();
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8));
                return can;
            }

            /// <summary>
            /// Writes only five values, so this record holds three fewer values than the
            /// eight-channel ones.
            /// </summary>
            private ByteArray CanKeyPad_5_Channels_GetBuffer()
            {
                ByteArray can = new ByteArray();
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5));
                return can;
            }

            /// <summary>
            /// Writes four unsigned 16-bit values, Channel_1 to Channel_4.
            /// </summary>
            private ByteArray CanKeyPad_4_Channels_GetBuffer()
            {
                ByteArray can = new ByteArray();
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3));
                can.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4));
                return can;
            }

            /// <summary>
            /// The alarm enables fill bits 0 to 4 of a 16-bit word, and bits 5 to 15 stay clear.
            /// </summary>
            private ByteArray CanAlarmFlags_GetBuffer()
            {
                ByteArray can = new ByteArray();
                BitArray canCfg = new BitArray(16, false);
                canCfg.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
                canCfg.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
                canCfg.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
                canCfg.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
                canCfg.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);
                byte[] data = BitMisc.FromReverseBitArray(canCfg);
                can.Add(data);
                return can;
            }

            /// <summary>
            /// The lambda flag word comes first and the EGT flag word second. Swapping the calls
            /// swaps the two words in the record.
            /// </summary>
            private ByteArray SensorsSettingsGetBuffer()
            {
                ByteArray can = new ByteArray();
                can.Add(SensorLambdaFlags_GetBuffer());
                can.Add(SensorEgtFlags_GetBuffer());
                return can;
            }

            /// <summary>
            /// Bits 0, 1 and 2 mark cylinder, side and exhaust sensors, and the other 13 bits of
            /// the word stay clear.
            /// </summary>
            private ByteArray SensorLambdaFlags_GetBuffer()
            {
                ByteArray sensorFlags = new ByteArray();
                BitArray sensorCfg = new BitArray(16, false);
                sensorCfg.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
                sensorCfg.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
                sensorCfg.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);
                byte[] data = BitMisc.FromReverseBitArray(sensorCfg);
                sensorFlags.Add(data);
                return sensorFlags;
            }
            /// <summary>
            /// Uses the same bit layout as the lambda word, read from SensorEgtFlags.
            /// </summary>
            private ByteArray SensorEgtFlags_GetBuffer()
            {
                ByteArray sensorFlags = new ByteArray();
                BitArray sensorCfg = new BitArray(16, false);
                sensorCfg.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
                sensorCfg.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
                sensorCfg.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);
                byte[] data = BitMisc.FromReverseBitArray(sensorCfg);
                sensorFlags.Add(data);
                return sensorFlags;
            }

            /// <summary>
            /// Layout: flag word, RPM_Start, SampleRate, Speed_Start, scaled TimeOut_Finish, a zero
            /// word, ChannelCount, then one (ChannelID, ChannelDivClock) pair per slot up to
            /// DATALOGGER_CHANNELS_CAPACITY_256 slots. Configured channels fill the first slots and
            /// default items fill the rest. This keeps the length fixed while Channels.Count does
            /// not exceed the capacity.
            /// </summary>
            private ByteArray DataloggerGetBuffer()
            {
                ByteArray datalogger = new ByteArray();
                datalogger.Add(DataloggerFlags_GetBuffer());
                datalogger.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
                datalogger.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
                datalogger.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
                // TimeOut_Finish is stored in hundredths, so 2.5 becomes 250. Convert.ToUInt16
                // rounds the quotient to the nearest integer and throws if it is negative or above
                // 65535.
                datalogger.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
                // A zero word holds a fixed slot between the timeout and ChannelCount.
                datalogger.Add(Convert.ToUInt16(0));
                // ChannelCount is written as stored; it is not recomputed from Channels.Count.
                datalogger.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));
                for (int row = 0; row < Ajuste.Datalogger.Channels.Count; row++)
                {
                    datalogger.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[row].ChannelID));
                    datalogger.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[row].ChannelDivClock));
                }
                // Pads with default DataloggerChannelItem values until the capacity is reached. If
                // Channels.Count is already at or above the capacity, the loop does not run and
                // the record grows with the list.
                for (int row = 0; row < (FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - (Ajuste.Datalogger.Channels.Count)); row++)
                {
                    datalogger.Add(Convert.ToUInt16(new FTManager_Bll.FTAdjust.Datalogger.DataloggerChannelItem().ChannelID));
                    datalogger.Add(Convert.ToUInt16(new FTManager_Bll.FTAdjust.Datalogger.DataloggerChannelItem().ChannelDivClock));
                }
                return datalogger;
            }

            /// <summary>
            /// In this flag word, bits 0-3 are Enabled, Auto_Start, Dash_Button and Auto_Finish.
            /// Bit 4 is set only when Auto_Reference is Speed, and bits 5-6 hold StartMode most
            /// significant bit first. Bits 7-9 hold ExportMap_EN, SwitchInv and AutoErase_EN.
            /// </summary>
            private ByteArray DataloggerFlags_GetBuffer()
            {
                ByteArray datalogger = new ByteArray();
                BitArray dtl = new BitArray(16, false);
                dtl.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
                dtl.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
                dtl.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
                dtl.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
                dtl.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == FTManager_Bll.FTAdjust.Datalogger.DataloggerFlagsType.DataloggerStartRefEnum.Speed);
                // Only the two low bits of StartMode are kept, so StartMode 2 (binary 10) gives
                // bit 5 = 1 and bit 6 = 0.
                BitArray trgMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
                dtl.Set(5, trgMode[1]);
                dtl.Set(6, trgMode[0]);
                dtl.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
                dtl.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
                dtl.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);
                byte[] data = BitMisc.FromReverseBitArray(dtl);
                datalogger.Add(data);
                return datalogger;
            }

            /// <summary>
            /// Builds a settings version, the channel count as UInt16, then one entry per channel.
            /// Each entry holds the ID, a flag byte, six bytes (ColorR, ColorG, ColorB, Smooth,
            /// Group, Order) and the minimum and maximum as Int16. The list is filtered first and
            /// capped at FTMANAGER_SETTINGS_CAPACITY_V2 entries. The bytes are then copied into a
            /// buffer of FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL bytes.
            /// </summary>
            private ByteArray DataloggerFTManagerSettingsGetBuffer()
            {
                ByteArray ftmanager = new ByteArray();

                //Removes unnecessary inputs
                Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.IgnCutIndex);
                // RemoveAll changes Ajuste.Datalogger.FTManagerChannels itself, so the listed
                // channel IDs are gone from the configuration after this call, not just from the
                // output.
                Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannelIndex);
                Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel2Index);
                Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel3Index);
                Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel4Index);
                Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel5Index);
                Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel6Index);
                Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex);

                // When more channels remain than the capacity, only the first
                // FTMANAGER_SETTINGS_CAPACITY_V2 are written, and the count field holds the capped
                // number.
                int numItens = Ajuste.Datalogger.FTManagerChannels.Count;
                if (numItens > FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
                {
                    numItens = FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
                }

                ftmanager.Add(FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_VERSION); //Version
                ftmanager.Add(Convert.ToUInt16(numItens));

                for (int channel = 0; channel < numItens; channel++)
                {
                    FTManager_Bll.FTAdjust.Datalogger.FTManagerChannelConfig item = Ajuste.Datalogger.FTManagerChannels[channel];
                    ftmanager.Add(Convert.ToUInt16(item.ChannelID));
                    // The flag byte uses bits 0-5 for Enable, Visible, FixScale, MinAuto, MaxAuto
                    // and TimeBased, and bits 6-7 stay clear.
                    BitArray flags = new BitArray(8, false);
                    flags.Set(0, item.Enable);
                    flags.Set(1, item.Visible);
                    flags.Set(2, item.FixScale);
                    flags.Set(3, item.MinAuto);
                    flags.Set(4, item.MaxAuto);
                    flags.Set(5, item.TimeBased);
                    byte[] data = BitMisc.FromReverseBitArray(flags);
                    ftmanager.Add(data);
                    // Convert.ToByte throws OverflowException if a colour, Smooth, Group or Order
                    // value is outside 0 to 255.
                    ftmanager.Add(Convert.ToByte(item.ColorR));
                    ftmanager.Add(Convert.ToByte(item.ColorG));
                    ftmanager.Add(Convert.ToByte(item.ColorB));
                    ftmanager.Add(Convert.ToByte(item.Smooth));
                    ftmanager.Add(Convert.ToByte(item.Group));
                    ftmanager.Add(Convert.ToByte(item.Order));

                    // MeasureValueUtils returns a factor for this channel when called with
                    // argument 1, and both limits are divided by it. MinValue 10 with a factor of
                    // 0.1 is stored as 100.
                    double measureValue = FTManager_Bll.Util.MeasureValueUtils.GetMeasureValue(item.ChannelID, 1, Ajuste, VERSION);
                    double tempValue;
                    tempValue = item.MinValue / measureValue;
                    // 0/0 gives NaN, which is written as 0. A non-zero limit divided by a zero
                    // factor gives an infinity, which the clamp turns into -32768 or 32767.
                    if (double.IsNaN(tempValue)) tempValue = 0;
                    if (tempValue < -32768) tempValue = -32768; if (tempValue > 32767) tempValue = 32767;
                    // The clamp keeps Convert.ToInt16 from overflowing. Convert.ToInt16 rounds
                    // halves to even, so 2.5 is written as 2.
                    ftmanager.Add(Convert.ToInt16(tempValue));
                    tempValue = item.MaxValue / measureValue;
                    if (double.IsNaN(tempValue)) tempValue = 0;
                    if (tempValue < -32768) tempValue = -32768; if (tempValue > 32767) tempValue = 32767;
                    ftmanager.Add(Convert.ToInt16(tempValue));
                }
                // The output starts from a zeroed array of the total size. Bytes past the built
                // data stay 0, and built bytes beyond the total are dropped, so the block length
                // does not depend on the channel count.
                ByteArray ftManagerBuffer = new ByteArray(new byte[FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);
                for (int i = 0; i < ftmanager.Count; i++)
                {
                    if (i < ftManagerBuffer.Count) ftManagerBuffer[i] = ftmanager[i];
                }
                return ftManagerBuffer;
            }

            #region Leds Config

                /// <summary>
                /// Builds the global flag word, day and night brightness as Int16, then the four
                /// side LED blocks in order, SideLed_1 to SideLed_4.
                /// </summary>
                private ByteArray LedsConfigGetBuffer()
                {
                    ByteArray ledData = new ByteArray();
                    ledData.Add(LedsFlags_GetBuffer());
                    ledData.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
                    ledData.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));
                    ledData.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
                    ledData.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
                    ledData.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
                    ledData.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));
                    return ledData;
                }
                /// <summary>
                /// In this 32-bit word, bit 0 enables the RPM bar. Bits 1-2 hold LedBarRPM_Mode and
                /// bits 3-4 hold LedBarRPM_Alert_Mode, each most significant bit first, and the
                /// other bits stay clear.
                /// </summary>
                private ByteArray LedsFlags_GetBuffer()
                {
                    ByteArray ledData = new ByteArray();
                    BitArray ledFlags = new BitArray(32, false);
                    ledFlags.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);
                    // Convert.ToByte throws above 255. Only the two low bits are used, so mode 1
                    // (binary 01) gives bit 1 = 0 and bit 2 = 1.
                    BitArray rpmMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
                    ledFlags.Set(1, rpmMode[1]);
                    ledFlags.Set(2, rpmMode[0]);
                    BitArray rpmAlertMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
                    ledFlags.Set(3, rpmAlertMode[1]);
                    ledFlags.Set(4, rpmAlertMode[0]);
                    byte[] data = BitMisc.FromReverseBitArray(ledFlags);
                    ledData.Add(data);
                    return ledData;
                }
                /// <summary>
                /// Builds Color as Int16, the side flag word, then Condition_1 to Condition_3 in
                /// order.
                /// </summary>
                private ByteArray LedsSideConfig_GetBuffer(FTManager_Bll.FTAdjust.Leds.LedsSide ledSideConfig)
                {
                    ByteArray ledData = new ByteArray();
                    ledData.Add(Convert.ToInt16(ledSideConfig.Color));
                    ledData.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
                    ledData.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
                    ledData.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
                    ledData.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));
                    return ledData;
                }
                /// <summary>
                /// The two low bits of ColorMode go to bits 0 and 1, most significant first, and
                /// Enabled goes to bit 2 of a 16-bit word.
                /// </summary>
                private ByteArray LedsSideFlags_GetBuffer(FTManager_Bll.FTAdjust.Leds.LedsSideFlagsType ledSideFlags)
                {
                    ByteArray ledFlags = new ByteArray();
                    BitArray flags = new BitArray(16, false);
                    BitArray colMode = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
                    flags.Set(0, colMode[1]);
                    flags.Set(1, colMode[0]);
                    flags.Set(2, ledSideFlags.Enabled);
                    byte[] data = BitMisc.FromReverseBitArray(flags);
                    ledFlags.Add(data);
                    return ledFlags;
                }
                /// <summary>
                /// Operation, Activation and DashItem are written unsigned. The thresholds ValueInf
                /// and ValueSup are signed Int16, so negative limits fit. Each conversion throws on
                /// a value outside its type's range.
                /// </summary>
                private ByteArray LedsSideCondition_GetBuffer(FTManager_Bll.FTAdjust.Leds.LedsSideCondition ledCondition)
                {
                    ByteArray ledData = new ByteArray();
                    ledData.Add(Convert.ToUInt16(ledCondition.Operation));
                    ledData.Add(Convert.ToUInt16(ledCondition.Activation));
                    ledData.Add(Convert.ToUInt16(ledCondition.DashItem));
                    ledData.Add(Convert.ToInt16(ledCondition.ValueInf));
                    ledData.Add(Convert.ToInt16(ledCondition.ValueSup));
                    return ledData;
                }

            #endregion
            #region Security Config

                /// <summary>
                /// Builds the flag word, the fixed-length tuner password, then the packed tuner
                /// item lock bits.
                /// </summary>
                private ByteArray SecurityConfigGetBuffer()
                {
                    ByteArray secData = new ByteArray();
                    secData.Add(SecurityFlags_GetBuffer());
                    secData.Add(Security_Tuner_Password_GetBuffer());
                    secData.Add(Security_Tuner_Items_GetBuffer());
                    return secData;
                }
                /// <summary>
                /// Builds a 32-bit word with SerialNr_Lock in bit 0 and Tuner_Enabled in bit 1.
                /// </summary>
                private ByteArray SecurityFlags_GetBuffer()
                {
                    ByteArray secFlags = new ByteArray();
                    BitArray flags = new BitArray(32, false);
                    flags.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
                    flags.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);
                    byte[] data = BitMisc.FromReverseBitArray(flags);
                    secFlags.Add(data);
                    return secFlags;
                }
                /// <summary>
                /// Writes exactly PASSWORD_MAX_SIZE slots. A non-empty stored password is decrypted
                /// with AES256.Decrypt, its characters fill the first slots, and zero bytes fill
                /// the rest. A password 'abc' with a size of 8 gives a, b, c and five zeros, and
                /// longer passwords are cut at the size.
                /// </summary>
                private ByteArray Security_Tuner_Password_GetBuffer()
                {
                    ByteArray secPass = new ByteArray();
                    string orgPass = "";

                    if (!String.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password)) orgPass = FTManager_Bll.Util.AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

                    for (int i = 0; i < FTManager_Bll.FTAdjust.Security.SecurityConfig.PASSWORD_MAX_SIZE; i++)
                    {
                        // The character itself is handed to ByteArray.Add, while padding uses an
                        // explicit zero byte.
                        if (orgPass.Length > i) secPass.Add(orgPass[i]);
                        else secPass.Add((byte)0);
                    }

                    return secPass;
                }
                /// <summary>
                /// Packs one lock bit per item index, ITEMS_MAX_SIZE bits in all, with
                /// BitArray.CopyTo (index i goes to byte i / 8, least significant bit first). Every
                /// bit starts set. A bit takes the item's Locked value only when its index is a
                /// defined SecurityItemEnum value and the list holds an item for it, so other
                /// indexes stay set.
                /// </summary>
                private ByteArray Security_Tuner_Items_GetBuffer()
                {
                    ByteArray secItems = new ByteArray();

                    BitArray secItem = new BitArray(FTManager_Bll.FTAdjust.Security.SecurityItemMenuList.ITEMS_MAX_SIZE, true);
                    for (int i = 0; i < secItem.Count; i++)
                    {
                        if (Enum.IsDefined(typeof(FTManager_Bll.FTAdjust.Security.SecurityItemMenu.SecurityItemEnum), i))
                        {
                            FTManager_Bll.FTAdjust.Security.SecurityItemMenu.SecurityItemEnum securityMenu = (FTManager_Bll.FTAdjust.Security.SecurityItemMenu.SecurityItemEnum)i;
                            // Find returns the first match, so if the list holds several entries
                            // for one item, only the first one's Locked value is used.
                            if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == securityMenu) != null)
                            {
                                secItem.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == securityMenu).Locked);
                            }
                        }
                    }

                    // The byte count uses integer division, so ITEMS_MAX_SIZE must be a multiple
                    // of 8, or CopyTo throws because the array is too short.
                    byte[] data = new byte[secItem.Count / 8];
                    secItem.CopyTo(data, 0);
                    secItems.Add(data);

                    return secItems;
                }

            #endregion

        #endregion
        #region Misc simple code

            /// <summary>
            /// Passes the counts plus one, so after the other overload subtracts one, the output
            /// has exactly the table's own rows and columns with no padding.
            /// </summary>
            protected ByteArray EcuTableGetBuffer(FTManager_Bll.FTAdjust.Tables.Generic.EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
            {
                return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
            }
            /// <summary>
            /// rows and cols are the padded sizes plus one. The header holds the row and column
            /// counts as bytes, followed by cols column keys. Then come rows records, each a row
            /// key followed by cols values, all as Int16 after multiplying by the factor
            /// EcuTable.FatorConversao gives for their type. Missing keys and values are written as
            /// 0.
            /// </summary>
            protected ByteArray EcuTableGetBuffer(FTManager_Bll.FTAdjust.Tables.Generic.EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
            {
                ByteArray ecuTBLData = new ByteArray();

                // Example: a 2 x 3 table with rows 5 and cols 5 becomes 4 x 4 slots. That gives
                // header 2, 3, four column keys (three real, one 0), then four rows of one key and
                // four values, with the last two rows all zeros.
                rows = rows - 1;
                cols = cols - 1;

                double rowFatorConv = FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.FatorConversao(rowType);
                double colFatorConv = FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.FatorConversao(colType);
                double valFatorConv = FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.FatorConversao(valType);

                // The header holds the table's real counts, not the padded ones, and
                // Convert.ToByte throws above 255.
                ecuTBLData.Add(Convert.ToByte(ecuTable.Linhas.Count));
                ecuTBLData.Add(Convert.ToByte(ecuTable.Colunas.Count));

                double colKey = 0;

                for (int col = 0; col < cols; col++)
                {
                    if (col < ecuTable.Colunas.Count) colKey = ecuTable.Colunas[col]; else colKey = 0;
                    // If cols is smaller than the real column count, the extra columns are left
                    // out of both the keys and each row. Convert.ToInt16 throws on overflow here
                    // instead of clamping.
                    ecuTBLData.Add(Convert.ToInt16(colKey * colFatorConv));
                }

                double rowKey = 0;

                for (int row = 0; row < rows; row++)
                {
                    if (row < ecuTable.Linhas.Count)
                    {
                        rowKey = ecuTable.Linhas[row];
                        ecuTBLData.Add(Convert.ToInt16(rowKey * rowFatorConv));
                        double value = 0;
                        for (int col = 0; col < cols; col++)
                        {
                            // Each value is looked up by its row key and then its column key, not
                            // by position.
                            if(col < ecuTable.Colunas.Count) value = ecuTable.Tabela[rowKey][ecuTable.Colunas[col]]; else value = 0;
                            ecuTBLData.Add(Convert.ToInt16(value * valFatorConv));
                        }
                    }
                    else
                    {
                        // Padding rows past the real table get key 0 and all-zero values.
                        rowKey = 0;
                        ecuTBLData.Add(Convert.ToInt16(rowKey * rowFatorConv));
                        double value = 0;
                        for (int col = 0; col < cols; col++)
                        {
                            ecuTBLData.Add(Convert.ToInt16(value * valFatorConv));
                        }
                    }
                }

                return ecuTBLData;

            }

        #endregion

    }
}
