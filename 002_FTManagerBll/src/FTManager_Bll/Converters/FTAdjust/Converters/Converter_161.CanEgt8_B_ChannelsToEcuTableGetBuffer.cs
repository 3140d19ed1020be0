/*
 * Builds the byte payloads for several sections of the settings held in Ajuste: CAN channel
 * assignments, CAN alarm flags, sensor flags, datalogger settings, per-channel chart settings, LED
 * configuration and security options. Most builders create a new ByteArray, append values from
 * Ajuste in a fixed sequence and return it, so the order of the Add calls is the layout. Composite
 * sections such as the sensors, LED and security builders call the smaller builders and append
 * their results in turn. Boolean options are placed at fixed indexes of a BitArray and packed by
 * BitMisc.FromReverseBitArray. Most builders only read Ajuste, but
 * DataloggerFTManagerSettingsGetBuffer also removes entries from the model's channel list before
 * encoding.
 */
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_161 : IConverter
    {
        /// <summary>
        /// Appends the eight channel assignments of the B group in channel order, one UInt16 each;
        /// a value outside 0 to 65535 makes Convert.ToUInt16 throw OverflowException instead of
        /// wrapping.
        /// </summary>
        private ByteArray CanEgt8_B_Channels_GetBuffer()
        {
            var b = new ByteArray();

            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return b;
        }

        /// <summary>
        /// The four CanEgt4 builders share one pattern: channels 1 to 4 of their group, each
        /// converted to UInt16, in ascending channel order.
        /// </summary>
        private ByteArray CanEgt4_A_Channels_GetBuffer()
        {
            var b = new ByteArray();

            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4));

            return b;
        }

        private ByteArray CanEgt4_B_Channels_GetBuffer()
        {
            var b = new ByteArray();

            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4));

            return b;
        }

        private ByteArray CanEgt4_C_Channels_GetBuffer()
        {
            var b = new ByteArray();

            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4));

            return b;
        }

        private ByteArray CanEgt4_D_Channels_GetBuffer()
        {
            var b = new ByteArray();

            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4));

            return b;
        }

        /// <summary>
        /// The keypad builders differ only in how many channels they append (8, 8, 5 and 4), so the
        /// payload length follows the group.
        /// </summary>
        private ByteArray CanKeyPad_8_Channels_GetBuffer()
        {
            var b = new ByteArray();

            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));

            return b;
        }

        private ByteArray CanKeyPad_8M_Channels_GetBuffer()
        {
            var b = new ByteArray();

            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8));

            return b;
        }

        private ByteArray CanKeyPad_5_Channels_GetBuffer()
        {
            var b = new ByteArray();

            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5));

            return b;
        }

        private ByteArray CanKeyPad_4_Channels_GetBuffer()
        {
            var b = new ByteArray();

            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4));

            return b;
        }

        /// <summary>
        /// Only indexes 0 to 4 of the 16-bit array are set; indexes 5 to 15 stay false, so their
        /// bits come out cleared.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            var b = new ByteArray();
            var flags = new BitArray(16, false);

            flags.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            flags.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            flags.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            flags.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            flags.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            // The packed value is appended as the single item of this section.
            var result = BitMisc.FromReverseBitArray(flags);
            b.Add(result);

            return b;
        }

        /// <summary>
        /// Lambda flags come first and EGT flags second; swapping these calls would swap the two
        /// words in the payload.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            var b = new ByteArray();

            b.Add(SensorLambdaFlags_GetBuffer());
            b.Add(SensorEgtFlags_GetBuffer());
            return b;
        }

        /// <summary>
        /// Indexes 0 to 2 hold the cylinder, side and exhaust options; the remaining 13 bits stay
        /// false.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            var b = new ByteArray();
            var flags = new BitArray(16, false);

            flags.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            flags.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            flags.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            var result = BitMisc.FromReverseBitArray(flags);
            b.Add(result);

            return b;
        }

        /// <summary>
        /// Uses the same bit positions as the lambda flags so that both words share one layout.
        /// </summary>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            var b = new ByteArray();
            var flags = new BitArray(16, false);

            flags.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            flags.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            flags.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            var result = BitMisc.FromReverseBitArray(flags);
            b.Add(result);

            return b;
        }

        /// <summary>
        /// The layout is: flags, RPM start, sample rate, speed start, timeout, a constant zero,
        /// channel count, then one ID and clock-divider pair for each of
        /// DATALOGGER_CHANNELS_CAPACITY_256 slots.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            var b = new ByteArray();

            b.Add(DataloggerFlags_GetBuffer());
            b.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            b.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            b.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // Convert.ToUInt16 rounds to the nearest integer, so a small floating-point error
            // after the division is absorbed; for example 2.5 gives about 250.00000000000003,
            // which is stored as 250.
            b.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01)); // Multiply by 100 = Divide by 0.01
            // This word is always zero and keeps the channel count at its fixed position.
            b.Add(Convert.ToUInt16(0));
            // The count written here comes from ChannelCount, not from Channels.Count, which is
            // what sizes the loops below.
            b.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

            // Writes one ID and clock-divider pair for each configured channel, in list order.
            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                b.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                b.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }

            // Pads the table with default-constructed items until it reaches the capacity; for
            // example, with 10 channels it adds capacity minus 10 default pairs. If the list is
            // already at or above the capacity, this loop does not run.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count; i++)
            {
                b.Add(Convert.ToUInt16(new FTManager_Bll.FTAdjust.Datalogger.DataloggerChannelItem().ChannelID));
                b.Add(Convert.ToUInt16(new FTManager_Bll.FTAdjust.Datalogger.DataloggerChannelItem().ChannelDivClock));
            }

            return b;
        }

        /// <summary>
        /// Bits 0 to 9 are used and bits 10 to 15 stay false.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            var b = new ByteArray();
            var flags = new BitArray(16, false);

            flags.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            flags.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            flags.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            flags.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            // A single bit holds the start reference: true when it is Speed and false for any
            // other value.
            flags.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == FTManager_Bll.FTAdjust.Datalogger.DataloggerFlagsType.DataloggerStartRefEnum.Speed);

            // A BitArray built from an int array puts the least significant bit at index 0. Index
            // 1 goes to bit 5 and index 0 to bit 6, so the higher bit comes first. For example, a
            // StartMode of 2 (binary 10) sets bit 5 and clears bit 6. Any bits above the lowest
            // two are dropped.
            var startMode = new BitArray((new Int32[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) }));
            flags.Set(5, startMode[1]);
            flags.Set(6, startMode[0]);

            flags.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            flags.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
            flags.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

            var result = BitMisc.FromReverseBitArray(flags);
            b.Add(result);

            return b;
        }

        /// <summary>
        /// The output always has FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL bytes: a version, a count,
        /// then one fixed-format record per channel, with zero bytes after the last record.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            var b = new ByteArray();

            // RemoveAll changes Ajuste's own list, so the removed channel types are gone from the
            // model after this call, not just from the payload. Running the method again removes
            // nothing more.
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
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

            int count = Ajuste.Datalogger.FTManagerChannels.Count;

            // Caps the number of encoded records at FTMANAGER_SETTINGS_CAPACITY_V2. Channels past
            // the cap stay in the list but are not written.
            if (count > FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
            {
                count = FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2; // Evita overflow
            }

            // The version constant goes before the count; the per-channel records follow in list
            // order.
            b.Add(FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_VERSION);
            b.Add(Convert.ToUInt16(count));

            for (int i = 0; i < count; i++)
            {
                FTManager_Bll.FTAdjust.Datalogger.FTManagerChannelConfig channel =
                    Ajuste.Datalogger.FTManagerChannels[i];

                b.Add(Convert.ToUInt16(channel.ChannelID));

                // Six options go in bits 0 to 5 of an 8-bit array, and bits 6 and 7 stay false.
                BitArray bits = new BitArray(8, false);

                bits.Set(0, channel.Enable);
                bits.Set(1, channel.Visible);
                bits.Set(2, channel.FixScale);
                bits.Set(3, channel.MinAuto);
                bits.Set(4, channel.MaxAuto);
                bits.Set(5, channel.TimeBased);

                var result = BitMisc.FromReverseBitArray(bits);
                b.Add(result);
                // Color, smoothing, group and order are each written as one byte; a value outside
                // 0 to 255 makes Convert.ToByte throw OverflowException.
                b.Add(Convert.ToByte(channel.ColorR));
                b.Add(Convert.ToByte(channel.ColorG));
                b.Add(Convert.ToByte(channel.ColorB));
                b.Add(Convert.ToByte(channel.Smooth));
                b.Add(Convert.ToByte(channel.Group));
                b.Add(Convert.ToByte(channel.Order));

                // Gets the channel's measure value for a raw input of 1 and divides the stored
                // limits by it. For example, with a factor of 0.1, a MinValue of 12.5 gives 125.
                double valueFactor =
                    MeasureValueUtils.GetMeasureValue(channel.ChannelID, 1, Ajuste, VERSION);

                double minVal = channel.MinValue / valueFactor;
                double maxVal = channel.MaxValue / valueFactor;

                // A zero factor with a zero limit gives NaN, which is written as 0. A zero factor
                // with a non-zero limit gives an infinity, which the clamps below reduce to the
                // Int16 range.
                if (double.IsNaN(minVal)) minVal = 0;
                if (double.IsNaN(maxVal)) maxVal = 0;
                // Clamping to -32768 to 32767 keeps Convert.ToInt16 from throwing
                // OverflowException for out-of-range limits.
                if (minVal < -32768) minVal = -32768;
                if (minVal > 32767) minVal = 32767;
                if (maxVal < -32768) maxVal = -32768;
                if (maxVal > 32767) maxVal = 32767;

                // Convert.ToInt16 rounds halves to even, so 12.5 is stored as 12 and 13.5 as 14.
                b.Add(Convert.ToInt16(minVal));
                b.Add(Convert.ToInt16(maxVal));
            }

            // The new array starts as all zero bytes, and whatever the records leave unused stays
            // zero.
            var buffer = new ByteArray(
                new Byte[FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);

            // Bytes past the fixed size are dropped, so a payload longer than the total is cut off
            // at the buffer's length rather than causing an error.
            for (int i = 0; i < b.Count; i++)
            {
                if (i < buffer.Count) buffer[i] = b[i];
            }

            return buffer;
        }

        /// <summary>
        /// The layout is the flags word, day and night brightness as Int16, then four side-LED
        /// blocks in order 1 to 4.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            var b = new ByteArray();

            b.Add(LedsFlags_GetBuffer());
            b.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            b.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));

            b.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            b.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            b.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            b.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return b;
        }

        /// <summary>
        /// This is a 32-bit flag set. Only bits 0 to 4 are set, and the remaining 27 bits stay
        /// false.
        /// </summary>
        private ByteArray LedsFlags_GetBuffer()
        {
            var b = new ByteArray();
            var flags = new BitArray(32, false);


            flags.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

            // A byte-built BitArray has the least significant bit at index 0, and index 1 is
            // written first. For example, a mode of 1 clears bit 1 and sets bit 2. Convert.ToByte
            // throws if the mode's value is above 255.
            var mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            flags.Set(1, mode[1]);
            flags.Set(2, mode[0]);

            // The alert mode uses the same two-bit, higher-bit-first encoding in bits 3 and 4.
            var alertMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            flags.Set(3, alertMode[1]);
            flags.Set(4, alertMode[0]);

            var result = BitMisc.FromReverseBitArray(flags);
            b.Add(result);

            return b;
        }

        /// <summary>
        /// Each side-LED block holds its color, its flags and three conditions in order 1 to 3. The
        /// block size depends only on the fixed widths of these parts.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(FTManager_Bll.FTAdjust.Leds.LedsSide ledSideConfig)
        {
            var b = new ByteArray();

            b.Add(Convert.ToInt16(ledSideConfig.Color));
            b.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            b.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            b.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            b.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return b;
        }

        /// <summary>
        /// Bits 0 and 1 hold the two low bits of ColorMode, higher bit first, and bit 2 holds
        /// Enabled.
        /// </summary>
        private ByteArray LedsSideFlags_GetBuffer(FTManager_Bll.FTAdjust.Leds.LedsSideFlagsType ledSideFlags)
        {
            var b = new ByteArray();
            var flags = new BitArray(16, false);

            var colorMode = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            flags.Set(0, colorMode[1]);
            flags.Set(1, colorMode[0]);
            flags.Set(2, ledSideFlags.Enabled);

            var result = BitMisc.FromReverseBitArray(flags);
            b.Add(result);

            return b;
        }

        /// <summary>
        /// Operation, activation and dash item are written unsigned, and the lower and upper limits
        /// signed. A negative value in the first three makes Convert.ToUInt16 throw.
        /// </summary>
        private ByteArray LedsSideCondition_GetBuffer(FTManager_Bll.FTAdjust.Leds.LedsSideCondition ledCondition)
        {
            var b = new ByteArray();

            b.Add(Convert.ToUInt16(ledCondition.Operation));
            b.Add(Convert.ToUInt16(ledCondition.Activation));
            b.Add(Convert.ToUInt16(ledCondition.DashItem));
            b.Add(Convert.ToInt16(ledCondition.ValueInf));
            b.Add(Convert.ToInt16(ledCondition.ValueSup));

            return b;
        }

        /// <summary>
        /// The layout is the flags, then the fixed-length tuner password, then the packed item-lock
        /// bits.
        /// </summary>
        private ByteArray SecurityConfigGetBuffer()
        {
            var b = new ByteArray();

            b.Add(SecurityFlags_GetBuffer());
            b.Add(Security_Tuner_Password_GetBuffer());
            b.Add(Security_Tuner_Items_GetBuffer());

            return b;
        }

        /// <summary>
        /// Only bits 0 and 1 of this 32-bit array are used.
        /// </summary>
        private ByteArray SecurityFlags_GetBuffer()
        {
            var b = new ByteArray();
            var flags = new BitArray(32, false);

            flags.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            flags.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            var result = BitMisc.FromReverseBitArray(flags);
            b.Add(result);

            return b;
        }

        /// <summary>
        /// The stored value is decrypted with AES256.Decrypt before encoding. A null or empty
        /// stored value skips decryption, and the whole field is then zero padding.
        /// </summary>
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            var b = new ByteArray();
            var security_Tuner_Password = "";

            if (!string.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                security_Tuner_Password = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            // Always writes PASSWORD_MAX_SIZE entries: one per character while the text lasts, and
            // a zero byte for each remaining position. Characters past the maximum size are
            // dropped.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Security.SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (security_Tuner_Password.Length > i)
                    b.Add(security_Tuner_Password[i]);
                else
                    b.Add((byte)0x00);
            }

            return b;
        }

        /// <summary>
        /// Every item bit starts as true (locked). A bit changes only when its index is a defined
        /// SecurityItemEnum value and the list has an entry for that item, and it then takes that
        /// entry's Locked value.
        /// </summary>
        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            var b = new ByteArray();
            var security_Tuner_Items = new BitArray(FTManager_Bll.FTAdjust.Security.SecurityItemMenuList.ITEMS_MAX_SIZE, true);

            for (int i = 0; i < security_Tuner_Items.Count; i++)
            {
                // Indexes with no matching enum value are skipped and keep their default of true.
                if (Enum.IsDefined(typeof(FTManager_Bll.FTAdjust.Security.SecurityItemMenu.SecurityItemEnum), i))
                {
                    FTManager_Bll.FTAdjust.Security.SecurityItemMenu.SecurityItemEnum securityItem =
                        (FTManager_Bll.FTAdjust.Security.SecurityItemMenu.SecurityItemEnum)i;

                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == securityItem) != null)
                    {
                        security_Tuner_Items.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == securityItem).Locked);
                    }
                }
            }

            // BitArray.CopyTo packs index 0 into the least significant bit of the first byte. The
            // array has Count / 8 bytes, so ITEMS_MAX_SIZE must be a multiple of 8, or CopyTo
            // throws ArgumentException.
            byte[] result = new byte[security_Tuner_Items.Count / 8];
            security_Tuner_Items.CopyTo(result, 0);
            b.Add(result);

            return b;
        }

        /// <summary>
        /// Forwards to the full overload with one more than the row and column counts. For example,
        /// a table with 16 rows and 20 columns is passed as 17 and 21.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(FTManager_Bll.FTAdjust.Tables.Generic.EcuTable ecuTable, string name, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum rowType, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum colType, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum valType)
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, (ecuTable.Linhas.Count + 1), (ecuTable.Colunas.Count + 1));
        }
    }
}
