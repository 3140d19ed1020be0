/*
 * Turns the settings held in Ajuste into byte buffers for format 139. It covers interface and
 * dashboard layout, CAN, sensor, datalogger, FTManager chart channel and LED settings, plus
 * generic ECU tables. Each top-level builder appends fields in a fixed order to a new ByteArray
 * and calls small helpers that pack booleans and multi-bit modes into BitArray words, so changing
 * any order or width shifts every later field. Multi-bit modes are written most significant bit
 * first into consecutive flag positions. DataloggerFTManagerSettingsGetBuffer edits Ajuste's
 * FTManager channel list before writing it, so the list stays changed after a call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Leds;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_139 : IConverter
    {
        /// <summary>
        /// Passed as the version argument to MeasureValueUtils.GetMeasureValue when the FTManager
        /// settings buffer works out each channel's scale factor.
        /// </summary>
        private static readonly int VERSION = 139;


        /// <summary>
        /// Field order is: flag word, the two buzzer volumes, day and night backlight, four units,
        /// start screen, RPM bar limit, one block per main dashboard item, demo time, the fuel-flow
        /// unit text and finally Dash_Qtty.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Any conversion failure, such as an OverflowException from Convert.ToInt16 on an
            // out-of-range value, reaches the caller, and no partial buffer is returned.
            try
            {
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

                // No count comes before the items, so the number of blocks follows the array
                // length. Dash_Qtty, written at the end, comes from its own property and not from
                // this length.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

                buffer.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
                // Strings.ToFixedArrayBytes is given a length of 4 here, and Dash_Qtty is written
                // immediately after this text.
                buffer.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));

                buffer.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            }
            catch (Exception e)
            {
                throw e;
            }
            return buffer;
        }

        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The flag word has 32 bits. Bits 4-8 and 12-13 are plain booleans, bits 0-1 hold the
            // 2-bit buzzer mode and bits 9-11 hold the 3-bit backlight mode. Bits 2, 3 and 14-31
            // stay false.
            BitArray flags = new BitArray(32, false);

            flags.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            flags.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            flags.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);

            flags.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            flags.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            // The mode is widened into a 32-bit BitArray so its low bits can be read. Bit 1 goes
            // to flag 0 and bit 0 to flag 1. Example: BuzzerMode 2 (binary 10) sets flag 0 and
            // clears flag 1. Any higher bits of the mode are dropped.
            BitArray bBuzzer = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            flags.Set(0, bBuzzer[1]);
            flags.Set(1, bBuzzer[0]);

            // This uses the same most-significant-first placement over three bits. Example:
            // BackLightMode 5 (binary 101) sets flags 9 and 11 and clears flag 10. Values above 7
            // lose their upper bits.
            BitArray bBackLight = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            flags.Set(9, bBackLight[2]);
            flags.Set(10, bBackLight[1]);
            flags.Set(11, bBackLight[0]);

            flags.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            flags.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

            // The word is converted with BitMisc.FromReverseBitArray, as is every flag word here
            // except the CAN data-ID mask.
            buffer.Add(BitMisc.FromReverseBitArray(flags));

            return buffer;
        }

        /// <summary>
        /// Writes one dashboard item as eleven 16-bit fields, the fifth of which is always zero.
        /// Row, Column, the display limits, the alarm limits and CautionValue use Convert.ToInt16,
        /// which throws OverflowException outside -32768..32767. The main dashboard and the three
        /// secondary ones all share this layout, so a change here alters all four.
        /// </summary>
        ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(Convert.ToInt16(interfaceDashItem.Row));
            buffer.Add(Convert.ToInt16(interfaceDashItem.Column));
            buffer.Add((UInt16)interfaceDashItem.ComponentType);
            buffer.Add((UInt16)interfaceDashItem.DashItem);
            buffer.Add(Convert.ToUInt16(0));
            buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            buffer.Add((UInt16)interfaceDashItem.AlarmType);
            buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            buffer.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return buffer;
        }

        /// <summary>
        /// Writes the items of the first secondary dashboard back to back in array order, with no
        /// count or padding. The buffer length is therefore the item count times one item block,
        /// and an empty array gives an empty buffer.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch (Exception e)
            {
                throw e;
            }
            return buffer;
        }

        /// <summary>
        /// Works the same way as DashSecondary_1_GetBuffer, but over DashItems_Secondary_2.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
            }
            catch (Exception e)
            {
                throw e;
            }
            return buffer;
        }

        /// <summary>
        /// Works the same way as DashSecondary_1_GetBuffer, but over DashItems_Secondary_3.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
            }
            catch (Exception e)
            {
                throw e;
            }
            return buffer;
        }

        /// <summary>
        /// Buffer order is: CAN flags, alarm flags, the data-ID enable mask, then the eight A
        /// channels and the eight B channels. This differs from the order in which the helpers are
        /// declared.
        /// </summary>
        ByteArray CanSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            try
            {
                buffer.Add(CanFlags_GetBuffer());               
                buffer.Add(CanAlarmFlags_GetBuffer());

                buffer.Add(CanDataID_EN_GetBuffer());

                buffer.Add(CanEgt_A_Channels_GetBuffer());
                buffer.Add(CanEgt_B_Channels_GetBuffer());
            }
            catch (Exception e)
            {
                throw e;
            }
            return buffer;
        }

        ByteArray CanFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The word has 16 bits, and bits 0-2 and 8-10 are always written false. Bits 3-7
            // describe CAN B and bits 11-15 describe CAN A, each as broadcast enable, enable, then
            // a 3-bit mode, most significant bit first.
            BitArray flags = new BitArray(16, false);

            flags.Set(0, false); //GPS2_EN;
            flags.Set(1, false); // SmartyCord_EN;
            flags.Set(2, false); // CAN_C_Broadcast_EN;

            flags.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            flags.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);
            // Example: CAN_B_Mode 6 (binary 110) sets flags 5 and 6 and clears flag 7. CAN_A_Mode
            // below maps the same way onto flags 13-15.
            BitArray bCan_B_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            flags.Set(5, bCan_B_Mode[2]);
            flags.Set(6, bCan_B_Mode[1]);
            flags.Set(7, bCan_B_Mode[0]);

            flags.Set(8, false); // CAN_C_EN;
            flags.Set(9, false);
            flags.Set(10, false);

            flags.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            flags.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);
            BitArray bCan_A_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            flags.Set(13, bCan_A_Mode[2]);
            flags.Set(14, bCan_A_Mode[1]);
            flags.Set(15, bCan_A_Mode[0]);

            buffer.Add(BitMisc.FromReverseBitArray(flags));

            return buffer;
        }

        ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Each of the first CANDATAID_EN_SIZE entries of CanDataID_EN becomes one bit. The
            // source must hold at least that many entries, or indexing throws.
            BitArray newCanDataID_EN = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int j = 0; j < CanSettings.CANDATAID_EN_SIZE; j++)
            {
                newCanDataID_EN[j] = Ajuste.CanConfig.CanDataID_EN[j];
            }

            // BitArray.CopyTo puts bit j into byte j/8 at position j%8, least significant first;
            // for example, bit 10 lands in byte 1, position 2. The array holds SIZE/8 bytes, so
            // CopyTo throws unless CANDATAID_EN_SIZE is a multiple of 8.
            byte[] buffer_1 = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            newCanDataID_EN.CopyTo(buffer_1, 0);
            
            buffer.Add(buffer_1);

            return buffer;
        }

        /// <summary>
        /// Writes the eight A channel values in Channel_1 to Channel_8 order as unsigned 16-bit
        /// fields. CanEgt_B_Channels_GetBuffer below uses the same layout for the B set.
        /// </summary>
        ByteArray CanEgt_A_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add((UInt16)Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            buffer.Add((UInt16)Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            buffer.Add((UInt16)Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            buffer.Add((UInt16)Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            buffer.Add((UInt16)Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            buffer.Add((UInt16)Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            buffer.Add((UInt16)Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            buffer.Add((UInt16)Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);

            return buffer;
        }

        ByteArray CanEgt_B_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add((UInt16)Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            buffer.Add((UInt16)Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            buffer.Add((UInt16)Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            buffer.Add((UInt16)Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            buffer.Add((UInt16)Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            buffer.Add((UInt16)Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            buffer.Add((UInt16)Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            buffer.Add((UInt16)Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
            return buffer;
        }

        ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Only bits 0-4 are used, and bits 5-15 are written false.
            BitArray alarmFlags = new BitArray(16, false);

            alarmFlags.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            alarmFlags.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            alarmFlags.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            alarmFlags.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            alarmFlags.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            byte[] alarmFlagsBuffer = BitMisc.FromReverseBitArray(alarmFlags);
            buffer.Add(alarmFlagsBuffer);

            return buffer;
        }

        /// <summary>
        /// Lambda sensor flags come first, then EGT sensor flags, and both use the same bit layout.
        /// </summary>
        ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();
            try
            {
                buffer.Add(SensorLambdaFlags_GetBuffer());

                buffer.Add(SensorEgtFlags_GetBuffer());
            }
            catch (Exception e)
            {
                throw e;
            }
            return buffer;
        }

        ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Bits 0-2 carry the cylinder, side and exhaust flags, and the other 13 bits are
            // false.
            BitArray alarmFlags = new BitArray(16, false);
            alarmFlags.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            alarmFlags.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            alarmFlags.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            byte[] alarmFlagsBuffer = BitMisc.FromReverseBitArray(alarmFlags);
            buffer.Add(alarmFlagsBuffer);

            return buffer;
        }

        ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Uses the same three-bit layout as the lambda word above, filled from the EGT flags.
            BitArray alarmFlags = new BitArray(16, false);
            alarmFlags.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            alarmFlags.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            alarmFlags.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            byte[] alarmFlagsBuffer = BitMisc.FromReverseBitArray(alarmFlags);
            buffer.Add(alarmFlagsBuffer);

            return buffer;
        }

        /// <summary>
        /// Layout is: flag word, RPM_Start, SampleRate, Speed_Start, finish timeout, a zero word,
        /// ChannelCount, then ID and clock-divider pairs. There are exactly
        /// DATALOGGER_CHANNELS_CAPACITY_128 pairs while the list is within capacity. The numeric
        /// fields are unsigned, so Convert.ToUInt16 throws OverflowException on negative or
        /// too-large values.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray buffer = new ByteArray();
            try
            {
                buffer.Add(DataloggerFlags_GetBuffer());

                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
                buffer.Add((UInt16)Ajuste.Datalogger.SampleRate);
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
                // The timeout is stored in hundredths, so 2.5 becomes 250. Convert.ToUInt16 rounds
                // the quotient to the nearest integer, which absorbs the small floating-point
                // error of dividing by 0.01.
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));

                buffer.Add(Convert.ToUInt16(0));
                // ChannelCount is a separate property and is written as it stands, while the loops
                // below use Channels.Count.
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

                for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
                {
                    buffer.Add((UInt16)Ajuste.Datalogger.Channels[i].ChannelID);
                    buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
                }

                // Fills the remaining slots with the ID and divider of a newly constructed
                // DataloggerChannelItem. Example: 10 channels with a capacity of 128 give 118
                // default pairs. If the list holds more than the capacity, the bound is negative,
                // so nothing is padded and every channel is still written.
                for (int j = 0; j < (DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_128-Ajuste.Datalogger.Channels.Count); j++)
                {
                    buffer.Add((UInt16)new DataloggerChannelItem().ChannelID);
                    buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
                }

            }
            catch (Exception e)
            {
                throw e;
            }
            return buffer;
        }

        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Bits 0-3 are plain booleans, and bit 4 is true only when Auto_Reference is Speed.
            // Bits 5-6 hold the 2-bit StartMode, most significant bit first, and bit 7 is
            // ExportMap_EN. Bits 8-15 stay false.
            BitArray flags = new BitArray(16, false);

            flags.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            flags.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            flags.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);

            flags.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            flags.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);

            // Example: StartMode 1 (binary 01) clears flag 5 and sets flag 6.
            BitArray startMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            flags.Set(5, startMode[1]);
            flags.Set(6, startMode[0]);

            flags.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);

            buffer.Add(BitMisc.FromReverseBitArray(flags));

            return buffer;
        }

        /// <summary>
        /// Writes a channel count followed by one fixed-layout record per chart channel, then
        /// copies the result into a buffer of FTMANAGER_SETTINGS_BUFFER_SIZE_V1 bytes. The channel
        /// list in Ajuste is edited in place first, so the removals and truncation stay in effect
        /// after the call.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Channels with any of these four IDs are removed before counting, so they are never
            // written and the count excludes them.
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.IgnCutIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel3Index);

            // Keeps only the first FTMANAGER_SETTINGS_CAPACITY_V1 channels, and later entries are
            // removed from the list itself.
            if (Ajuste.Datalogger.FTManagerChannels.Count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                Ajuste.Datalogger.FTManagerChannels.RemoveRange(DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1, Ajuste.Datalogger.FTManagerChannels.Count - DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1);

            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.FTManagerChannels.Count));
            for (int i = 0; i < Ajuste.Datalogger.FTManagerChannels.Count; i++)
            {
                FTManagerChannelConfig ftmainfo = Ajuste.Datalogger.FTManagerChannels[i];

                buffer.Add(Convert.ToUInt16(ftmainfo.ChannelID));

                // Each channel has one flag byte: bits 0-5 hold the six options in the order set
                // here, and bits 6-7 are false.
                BitArray flags = new BitArray(8, false);
                flags.Set(0, ftmainfo.Enable);
                flags.Set(1, ftmainfo.Visible);
                flags.Set(2, ftmainfo.FixScale);
                flags.Set(3, ftmainfo.MinAuto);
                flags.Set(4, ftmainfo.MaxAuto);
                flags.Set(5, ftmainfo.TimeBased);
                buffer.Add(BitMisc.FromReverseBitArray(flags));

                // The colour components, Smooth, Group and Order are single bytes, and
                // Convert.ToByte throws OverflowException for any value outside 0-255.
                buffer.Add(Convert.ToByte(ftmainfo.ColorR));
                buffer.Add(Convert.ToByte(ftmainfo.ColorG));
                buffer.Add(Convert.ToByte(ftmainfo.ColorB));
                buffer.Add(Convert.ToByte(ftmainfo.Smooth));
                buffer.Add(Convert.ToByte(ftmainfo.Group));
                buffer.Add(Convert.ToByte(ftmainfo.Order));

                // The value GetMeasureValue returns for an input of 1 is used as the scale factor,
                // and the limits are divided by it. Example: a factor of 0.1 turns a MinValue of
                // 12.3 into about 123.
                double factor = MeasureValueUtils.GetMeasureValue(ftmainfo.ChannelID, 1, Ajuste, VERSION);
                double min = (ftmainfo.MinValue) / factor;
                double max = (ftmainfo.MaxValue) / factor;

                // Limites lógicos é de -32768 à 32767, não pode exceeder este range
                if (double.IsNaN(min)) min = 0;
                if (double.IsNaN(max)) max = 0;
                if (min < Int16.MinValue) min = Int16.MinValue;
                if (min > Int16.MaxValue) min = Int16.MaxValue;
                if (max < Int16.MinValue) max = Int16.MinValue;
                if (max > Int16.MaxValue) max = Int16.MaxValue;

                // After the NaN and range checks above, Convert.ToInt16 only rounds (ties to even,
                // so 12.5 becomes 12) and cannot throw. A zero factor gives NaN for a zero limit,
                // which is stored as 0. Any other limit with a zero factor gives an infinity,
                // stored as -32768 or 32767.
                buffer.Add(Convert.ToInt16(min));
                buffer.Add(Convert.ToInt16(max));
            }

            // Starts from a new array of FTMANAGER_SETTINGS_BUFFER_SIZE_V1 zero bytes, and the
            // loop copies only indices below newBuffer.Count. Bytes past that size are dropped,
            // and unfilled positions keep their zero.
            ByteArray newBuffer = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_V1]);
            for (int i = 0; i < buffer.Count; i++)
            {
                if (i < newBuffer.Count) newBuffer[i] = buffer[i];
            }
            return newBuffer;
        }

        /// <summary>
        /// Writes the flag word, day and night brightness as signed 16-bit values, then the four
        /// side LED blocks in order 1 to 4.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(LedsFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));

            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return buffer;
        }

        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The word has 32 bits: bit 0 is the RPM bar enable, bits 1-2 its mode and bits 3-4
            // its alert mode, both modes most significant bit first. Bits 5-31 are false.
            BitArray flags = new BitArray(32, false);
            flags.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);
            // The mode goes through Convert.ToByte and a byte-based BitArray, so a value above 255
            // throws OverflowException and only bits 0-1 are kept. Example: mode 3 sets both flag
            // 1 and flag 2.
            BitArray bLedBarRPM_Mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            flags.Set(1, bLedBarRPM_Mode[1]);
            flags.Set(2, bLedBarRPM_Mode[0]);
            BitArray bLedBarRPM_Alert_Mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            flags.Set(3, bLedBarRPM_Alert_Mode[1]);
            flags.Set(4, bLedBarRPM_Alert_Mode[0]);

            byte[] flagsBuffer = BitMisc.FromReverseBitArray(flags);

            buffer.Add(flagsBuffer);

            return buffer;
        }

        /// <summary>
        /// Writes one side LED as a signed colour value, its flag word, then three condition blocks
        /// in order.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(Convert.ToInt16(ledSideConfig.Color));
            buffer.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return buffer;
        }

        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray buffer = new ByteArray();

            // Bits 0-1 hold ColorMode, most significant bit first, and bit 2 holds Enabled.
            // Example: ColorMode 2 sets flag 0 only.
            BitArray flags = new BitArray(16, false);
            BitArray bColorMode = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            flags.Set(0, bColorMode[1]);
            flags.Set(1, bColorMode[0]);
            flags.Set(2, ledSideFlags.Enabled);

            buffer.Add(BitMisc.FromReverseBitArray(flags));

            return buffer;
        }

        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            // 10 bytes
            ByteArray buffer = new ByteArray();

            // Operation, Activation and DashItem are cast to UInt16. The two thresholds use
            // Convert.ToInt16 and throw outside -32768..32767.
            buffer.Add((UInt16)ledCondition.Operation);
            buffer.Add((UInt16)ledCondition.Activation);
            buffer.Add((UInt16)ledCondition.DashItem);
            buffer.Add(Convert.ToInt16(ledCondition.ValueInf));
            buffer.Add(Convert.ToInt16(ledCondition.ValueSup));

            return buffer;
        }

        /// <summary>
        /// Sizes the grid from the table itself. Adding 1 here cancels the decrement in the full
        /// overload, so exactly Linhas.Count rows and Colunas.Count columns are written, with no
        /// padding.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(FTManager_Bll.FTAdjust.Tables.Generic.EcuTable ecuTable, string name, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum rowType, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum colType, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum valType)
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        /// <summary>
        /// rows and cols include the axis header, hence the decrement. Each axis value and cell is
        /// multiplied by the factor for its value type and stored as a signed 16-bit value.
        /// Example: a 3 by 4 table with rows 6 and cols 6 writes bytes 3 and 4 and five column
        /// values, the fifth being 0. It then writes five rows of six values each, and the last two
        /// rows are all zero.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(FTManager_Bll.FTAdjust.Tables.Generic.EcuTable ecuTable, string name, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum rowType, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum colType, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray buffer = new ByteArray();

            try
            {
                rows--; cols--;

                Double rowFactor = FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.FatorConversao(rowType);
                Double colFactor = FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.FatorConversao(colType);
                Double valFactor = FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.FatorConversao(valType);
                double col;

                // The header holds the table's real dimensions, not the padded rows and cols, and
                // Convert.ToByte throws above 255. When the table is bigger than the requested
                // grid, the extra rows and columns are left out but still counted here.
                buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
                buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));

                for (int j = 0; j < cols; j++)
                {
                    if (j < ecuTable.Colunas.Count)
                        col = ecuTable.Colunas[j];
                    else
                        col = 0;
                    // Convert.ToInt16 rounds to nearest with ties to even, and throws
                    // OverflowException if the scaled value falls outside -32768..32767.
                    buffer.Add(Convert.ToInt16(col * colFactor));
                }

                double row;
                for (int i = 0; i < rows; i++)
                {
                    if (i < ecuTable.Linhas.Count)
                    {
                        row = ecuTable.Linhas[i];
                        buffer.Add(Convert.ToInt16(row * rowFactor));
                        double value;
                        // Cells are read from Tabela keyed by the row and column axis values, not
                        // by position, so each axis pair must have an entry.
                        for (int j = 0; j < cols; j++)
                        {
                            if (j < ecuTable.Colunas.Count)
                                value = ecuTable.Tabela[row][ecuTable.Colunas[j]];
                            else
                                value = 0;
                            buffer.Add(Convert.ToInt16(value * valFactor));
                        }
                    }
                    else
                    {
                        // A padding row writes a zero axis value followed by cols zero cells.
                        row = 0;
                        buffer.Add(Convert.ToInt16(row * rowFactor));
                        double value = 0;
                        for (int j = 0; j < cols; j++)
                        {
                            buffer.Add(Convert.ToInt16(value * valFactor));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return buffer;
        }

    }
}
