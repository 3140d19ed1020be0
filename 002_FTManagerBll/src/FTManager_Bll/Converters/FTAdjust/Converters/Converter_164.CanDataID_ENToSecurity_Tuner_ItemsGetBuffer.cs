/*
 * Turns the in-memory settings on Ajuste (CAN options, sensor and datalogger flags, datalogger and
 * FTManager channel lists, LED and security settings) into ByteArray blocks of bits, bytes and
 * 16-bit words. Each block is built by a private method that reads Ajuste and returns a fresh
 * ByteArray. Some methods combine others in a fixed order, such as DataloggerGetBuffer,
 * LedsConfigGetBuffer and SecurityConfigGetBuffer. Boolean groups become BitArrays, and most are
 * packed with BitMisc.FromReverseBitArray. DataloggerFTManagerSettingsGetBuffer also changes
 * state: it removes entries from Ajuste.Datalogger.FTManagerChannels before writing them.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Adjust buffer converter
    /// </summary>
    public partial class Converter_164 : IConverter
    {
        /// <summary>
        /// Copies CanDataID_EN into a BitArray of CANDATAID_EN_SIZE bits and packs it with
        /// BitArray.CopyTo. Bit i goes to byte i/8 at bit position i%8, lowest bit first, so entry
        /// 9 becomes bit 1 of the second byte.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);
            // The loop reads exactly CANDATAID_EN_SIZE entries, so the source collection must have
            // at least that many or the indexer fails.
            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bits[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }
            // The byte count is the bit count divided by 8. CopyTo needs room for every bit, so
            // the size must be a multiple of 8.
            byte[] bytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bits.CopyTo(bytes, 0);
            buffer.Add(bytes);
            return buffer;
        }

        /// <summary>
        /// Uses the same packing as CanDataID_EN_GetBuffer, but reads CanGMLan_EN and sizes it with
        /// the same CANDATAID_EN_SIZE constant.
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bits[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }
            byte[] bytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bits.CopyTo(bytes, 0);
            buffer.Add(bytes);
            return buffer;
        }

        /// <summary>
        /// Writes the eight EGT channel settings of group A as eight 16-bit words in channel order.
        /// Convert.ToUInt16 throws if a value is negative or above 65535.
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

        private ByteArray CanEgt8_B_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));
            return buffer;
        }

        /// <summary>
        /// The four-channel groups A to D each write four 16-bit words, in channel order, from
        /// their own CanConfig property.
        /// </summary>
        private ByteArray CanEgt4_A_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4));

            return buffer;
        }

        private ByteArray CanEgt4_B_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4));
            return buffer;
        }
        private ByteArray CanEgt4_C_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4));
            return buffer;
        }
        private ByteArray CanEgt4_D_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4));
            return buffer;
        }

        /// <summary>
        /// Writes eight keypad channel settings as consecutive 16-bit words. The 8M, 5 and 4
        /// variants that follow write eight, five and four words.
        /// </summary>
        private ByteArray CanKeyPad_8_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));
            return buffer;
        }

        private ByteArray CanKeyPad_8M_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8));
            return buffer;
        }

        private ByteArray CanKeyPad_5_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5));

            return buffer;
        }

        private ByteArray CanKeyPad_4_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4));

            return buffer;
        }

        /// <summary>
        /// Packs five CAN alarm booleans into bits 0 to 4 of a 16-bit BitArray. Bits 5 to 15 stay
        /// false.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flags = new BitArray(16, false);
            flags.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            flags.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            flags.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            flags.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            flags.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            // The 16 flag bits go through BitMisc.FromReverseBitArray, as do the other flag groups
            // here, unlike the CopyTo packing used for the CAN ID tables.
            byte[] bytesFlag = BitMisc.FromReverseBitArray(flags);
            buffer.Add(bytesFlag);
            return buffer;
        }

        /// <summary>
        /// The sensor settings block is the lambda flags followed by the EGT flags, each built from
        /// a 16-bit BitArray.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(SensorLambdaFlags_GetBuffer());
            buffer.Add(SensorEgtFlags_GetBuffer());

            return buffer;
        }

        /// <summary>
        /// Bits 0 to 2 hold the cylinder, side and exhaust lambda sensor options. The remaining
        /// bits of the 16 stay false.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(16, false);
            bits.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bits.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bits.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            byte[] bytesFlag = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytesFlag);
            return buffer;
        }

        /// <summary>
        /// Uses the same bit layout as the lambda flags, but reads SensorEgtFlags.
        /// </summary>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bits = new BitArray(16, false);
            bits.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            bits.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            bits.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            byte[] bytesFlag = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytesFlag);

            return buffer;
        }

        /// <summary>
        /// Layout: flags, then RPM start, sample rate, speed start, timeout, a zero word, the
        /// channel count, then ID and clock-divider pairs. The pairs are padded out to
        /// DATALOGGER_CHANNELS_CAPACITY_256.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(DataloggerFlags_GetBuffer());
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // The timeout is stored in hundredths, so 1.5 becomes 150. Convert.ToUInt16 rounds a
            // double to the nearest integer and throws outside 0 to 65535.
            buffer.Add(Convert.ToUInt16((Ajuste.Datalogger.TimeOut_Finish / 0.01)));
            buffer.Add(Convert.ToUInt16(0)); //Cyl Cut
            // ChannelCount is written as stored; the loop below writes one pair per entry of
            // Channels.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));
            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }
            // Each padding slot takes its ID and divider from a default-constructed
            // DataloggerChannelItem. With 10 channels, 246 padding pairs follow.
            for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count; i++)
            {
                buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }

            return buffer;
        }

        /// <summary>
        /// Packs ten datalogger options into a 16-bit BitArray. Bit 4 is true only when the auto
        /// reference is Speed.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flags = new BitArray(16, false);
            flags.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            flags.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            flags.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            flags.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            flags.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);
            // BitArray(int[]) expands the StartMode value lowest bit first, so mode[0] is its bit
            // 0 and mode[1] its bit 1.
            BitArray mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            // The two mode bits are stored swapped: mode 2 (binary 10) sets bit 5 and clears bit
            // 6. Only the two lowest bits of StartMode are kept.
            flags.Set(5, mode[1]);
            flags.Set(6, mode[0]);
            flags.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            flags.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
            flags.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);
            byte[] bytesFlag = BitMisc.FromReverseBitArray(flags);
            buffer.Add(bytesFlag);
            return buffer;
        }

        /// <summary>
        /// Writes the FTManager channel display settings as a version, a count and per-channel
        /// records, inside a buffer of FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL bytes.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            //Cleanup unused channels
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            // RemoveAll changes Ajuste.Datalogger.FTManagerChannels itself, so these channel IDs
            // are also gone from the settings after the call, not just from the output.
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel4Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel5Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel6Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel7Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel8Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex);

            // At most FTMANAGER_SETTINGS_CAPACITY_V2 records are written. Extra channels stay in
            // the list but are not sent, and the count word matches what is written.
            int size = Ajuste.Datalogger.FTManagerChannels.Count;
            if (size > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
            {
                size = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            }

            buffer.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);
            buffer.Add(Convert.ToUInt16(size));
            for (int i = 0; i < size; i++)
            {
                var item = Ajuste.Datalogger.FTManagerChannels[i];
                buffer.Add(Convert.ToUInt16(item.ChannelID));

                // Six display booleans fill bits 0 to 5 of one flag byte. Bits 6 and 7 stay false.
                BitArray flags = new BitArray(8, false);
                flags.Set(0, item.Enable);
                flags.Set(1, item.Visible);
                flags.Set(2, item.FixScale);
                flags.Set(3, item.MinAuto);
                flags.Set(4, item.MaxAuto);
                flags.Set(5, item.TimeBased);

                byte[] bytesFlag = BitMisc.FromReverseBitArray(flags);
                buffer.Add(bytesFlag);

                // Color, smoothing, group and order are each one byte. Convert.ToByte throws if
                // any value is outside 0 to 255.
                buffer.Add(Convert.ToByte(item.ColorR));
                buffer.Add(Convert.ToByte(item.ColorG));
                buffer.Add(Convert.ToByte(item.ColorB));

                buffer.Add(Convert.ToByte(item.Smooth));
                buffer.Add(Convert.ToByte(item.Group));

                buffer.Add(Convert.ToByte(item.Order));

                // The measure value for a raw input of 1 serves as the scale, so dividing by it
                // turns display limits into raw units. With a scale of 0.1, a MinValue of 12.5
                // gives 125.
                double measureUnit = MeasureValueUtils.GetMeasureValue(item.ChannelID, 1, Ajuste, VERSION);
                double inf = item.MinValue / measureUnit;
                double sup = item.MaxValue / measureUnit;

                // A 0 divided by 0 gives NaN, which is written as 0.
                if (double.IsNaN(inf))
                    inf = 0;
                if (double.IsNaN(sup))
                    sup = 0;
                // Clamping to the Int16 range also catches the infinities a zero scale produces
                // with a nonzero limit, so Convert.ToInt16 below does not throw.
                if (inf < Int16.MinValue)
                    inf = Int16.MinValue;
                if (inf > Int16.MaxValue)
                    inf = Int16.MaxValue;
                if (sup < Int16.MinValue)
                    sup = Int16.MinValue;
                if (sup > Int16.MaxValue)
                    sup = Int16.MaxValue;

                // Convert.ToInt16 rounds the double to the nearest integer, with halves going to
                // the even neighbor, so 2.5 becomes 2.
                buffer.Add(Convert.ToInt16(inf));
                buffer.Add(Convert.ToInt16(sup));
            }

            // The result starts as a zero-filled array of the fixed total size. Unused space after
            // the last record stays zero.
            ByteArray result = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);

            // Bytes beyond the fixed size are dropped, so the output length is always
            // FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL however many records were built.
            for (int i = 0; i < buffer.Count; i++)
            {
                if (i < result.Count)
                    result[i] = buffer[i];
            }

            return result;
        }

        /// <summary>
        /// Layout: LED flags, day and night brightness as 16-bit words, then four side LED blocks
        /// in order 1 to 4.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(LedsFlags_GetBuffer());
            // Convert.ToInt16 throws if a brightness value falls outside the 16-bit signed range.
            buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));

            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));
            return buffer;
        }

        /// <summary>
        /// Packs the RPM bar enable bit, the bar mode and the alert mode into the low five bits of
        /// a 32-bit BitArray.
        /// </summary>
        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(32, false);
            flags.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);
            // BitArray(byte[]) expands the mode lowest bit first. Bits 1 and 2 take mode bits 1
            // and 0, so mode 1 sets only bit 2.
            BitArray mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            flags.Set(1, mode[1]);
            flags.Set(2, mode[0]);
            // The alert mode goes into bits 3 and 4 the same way. Any mode bits above bit 1 are
            // discarded.
            BitArray modeA = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            flags.Set(3, modeA[1]);
            flags.Set(4, modeA[0]);

            byte[] bytesFlag = BitMisc.FromReverseBitArray(flags);
            buffer.Add(bytesFlag);
            return buffer;
        }

        /// <summary>
        /// Each side LED block is the color as a 16-bit word, then its flags, then three condition
        /// records in order 1 to 3.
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

        /// <summary>
        /// Bits 0 and 1 hold the two low bits of ColorMode, swapped as in the other mode fields,
        /// and bit 2 holds Enabled.
        /// </summary>
        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(16, false);
            // Convert.ToByte throws if ColorMode exceeds 255; only bits 0 and 1 of the value are
            // used.
            BitArray mode = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            flags.Set(0, mode[1]);
            flags.Set(1, mode[0]);
            flags.Set(2, ledSideFlags.Enabled);

            byte[] bytesFlag = BitMisc.FromReverseBitArray(flags);
            buffer.Add(bytesFlag);

            return buffer;
        }

        /// <summary>
        /// Writes each condition as five 16-bit words: operation, activation and dash item
        /// unsigned, then the lower and upper limits signed.
        /// </summary>
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(ledCondition.Operation));
            buffer.Add(Convert.ToUInt16(ledCondition.Activation));
            buffer.Add(Convert.ToUInt16(ledCondition.DashItem));
            // The limits use Convert.ToInt16, which throws if they fall outside -32768 to 32767.
            buffer.Add(Convert.ToInt16(ledCondition.ValueInf));
            buffer.Add(Convert.ToInt16(ledCondition.ValueSup));

            return buffer;
        }

        /// <summary>
        /// Layout: security flags, then the fixed-length tuner password, then the per-item lock
        /// bits.
        /// </summary>
        private ByteArray SecurityConfigGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(SecurityFlags_GetBuffer());
            buffer.Add(Security_Tuner_Password_GetBuffer());
            buffer.Add(Security_Tuner_Items_GetBuffer());

            return buffer;
        }

        /// <summary>
        /// Only bits 0 and 1 of the 32 are set, for the serial number lock and the tuner option.
        /// </summary>
        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(32, false);
            bits.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            bits.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            byte[] bytes = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytes);
            return buffer;
        }

        /// <summary>
        /// Always writes PASSWORD_MAX_SIZE entries. A stored password is decrypted first, then
        /// written one character per entry. Longer text is cut off and shorter text is padded with
        /// zero bytes.
        /// </summary>
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            string passwordPlain = "";
            // A null or empty stored value is not decrypted, so the output is all zero bytes.
            if (!String.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                passwordPlain = Util.AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);
            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (passwordPlain.Length > i)
                    buffer.Add(passwordPlain[i]);
                else
                    buffer.Add((byte)0);
            }
            return buffer;
        }

        /// <summary>
        /// Builds one bit per menu index up to ITEMS_MAX_SIZE, starting with every bit true. A bit
        /// takes the Locked value of the matching list entry only when the index is a defined
        /// SecurityItemEnum value and the list contains that item.
        /// </summary>
        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);
            for(int i = 0; i< bits.Count; i++)
            {
                // Indexes with no enum value, and items missing from the list, keep their initial
                // true bit.
                if(Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;
                    if(Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu)!=null)
                    {
                        bits.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
                    }
                }
            }

            // Packs the bits with CopyTo, lowest bit first, so item 10 is bit 2 of the second
            // byte. ITEMS_MAX_SIZE must be a multiple of 8 to fit.
            byte[] bytes = new byte[bits.Count / 8];
            bits.CopyTo(bytes, 0);
            buffer.Add(bytes);

            return buffer;
        }
    }
    
}
