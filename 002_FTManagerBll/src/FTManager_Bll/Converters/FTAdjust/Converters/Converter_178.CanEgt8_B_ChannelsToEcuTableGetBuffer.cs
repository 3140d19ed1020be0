/*
 * Builds byte buffers for several configuration sections from the Ajuste settings object: CAN
 * channel and alarm settings, sensor flags, datalogger settings, LED settings, security settings,
 * and a table helper. Each *_GetBuffer method creates a new ByteArray, appends values in a fixed
 * order and returns it. The section methods join smaller buffers one after another, so the order
 * of the Add calls is the layout. Most boolean options are packed into BitArray masks and passed
 * through FromReverseBitArray before they are added. Only DataloggerFTManagerSettingsGetBuffer
 * changes Ajuste: it removes entries from a channel list while it builds its buffer.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_178 : IConverter
    {

        // CANBUS CONFIG
        private ByteArray CanEgt8_B_Channels_GetBuffer ()
        {
            // Writes the eight CanEgt_B_Channels values as unsigned 16-bit entries in order,
            // Channel_1 to Channel_8. Convert.ToUInt16 throws OverflowException for a value below
            // 0 or above 65535.
            var buffer = new ByteArray();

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
        /// The four-channel groups A to D, the keypad groups with eight, five and four channels,
        /// and the eight-channel EGT group all follow one pattern: one UInt16 per channel, in
        /// channel-number order, with no header or count.
        /// </summary>
        private ByteArray CanEgt4_A_Channels_GetBuffer()
        {
            var buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4));

            return buffer;
        }

        private ByteArray CanEgt4_B_Channels_GetBuffer()
        {
            var buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4));

            return buffer;
        }

        private ByteArray CanEgt4_C_Channels_GetBuffer()
        {
            var buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4));

            return buffer;
        }

        private ByteArray CanEgt4_D_Channels_GetBuffer()
        {
            var buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4));

            return buffer;
        }

        private ByteArray CanKeyPad_8_Channels_GetBuffer()
        {
            var buffer = new ByteArray();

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
            var buffer = new ByteArray();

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
            var buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5));

            return buffer;
        }

        private ByteArray CanKeyPad_4_Channels_GetBuffer()
        {
            var buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4));

            return buffer;
        }

        private ByteArray CanAlarmFlags_GetBuffer ()
        {
            var buffer = new ByteArray();
            // The mask is 16 bits wide, but only bits 0 to 4 are set from the alarm options, so
            // bits 5 to 15 always stay false.
            var flagBites = new BitArray(16, false);

            flagBites.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            flagBites.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            flagBites.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            flagBites.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            flagBites.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            // The bit order is decided inside FromReverseBitArray. Its result is appended
            // unchanged, so this section is only as long as that result.
            var bytes = flagBites.FromReverseBitArray();
            buffer.Add(bytes);

            return buffer;
        }

        //SENSORS CONFIG
        private ByteArray SensorsSettingsGetBuffer ()
        {
            // The lambda mask comes first and the EGT mask second. Changing the order swaps the
            // two masks in the section.
            var buffer = new ByteArray();
            buffer.Add(SensorLambdaFlags_GetBuffer());
            buffer.Add(SensorEgtFlags_GetBuffer());

            return buffer;
        }

        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            var flagBites = new BitArray(16, false);

            // Bits 0, 1 and 2 hold the cylinder, side and exhaust options. The other 13 bits of
            // the 16-bit mask are false, and the EGT mask below uses the same layout.
            flagBites.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            flagBites.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            flagBites.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            var bytes = flagBites.FromReverseBitArray();
            buffer.Add(bytes);

            return buffer;
        }

        private ByteArray SensorEgtFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            var flagBites = new BitArray(16, false);

            flagBites.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            flagBites.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            flagBites.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            var bytes = flagBites.FromReverseBitArray();
            buffer.Add(bytes);

            return buffer;
        }

        // DATALOGGER CONFIG

        private ByteArray DataloggerGetBuffer()
        {

            var buffer = new ByteArray();

            // Layout: flag mask, then six UInt16 header values, then one ID/divider pair for each
            // channel slot.
            buffer.Add(DataloggerFlags_GetBuffer());

            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // TimeOut_Finish is sent in hundredths. For example, 2.5 / 0.01 gives 250. A
            // fractional result is rounded to the nearest integer, with ties going to the even
            // value. Values above 655.35 or below zero make Convert.ToUInt16 throw.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
            // A zero word is always written here so that the fields after it stay at the same
            // positions.
            buffer.Add(Convert.ToUInt16(0));//Ignored bytes IDS
            // The count written here comes from the ChannelCount property. The loop below writes
            // one pair for each item in the Channels list, so these two numbers can differ.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }

            // Pads the section to DATALOGGER_CHANNELS_CAPACITY_256 pairs. For example, with 10
            // real channels it writes capacity minus 10 default pairs. If the list is longer than
            // the capacity, the limit is negative, nothing is padded, and all real channels are
            // still written.
            for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count; i++)
            {
                // Each default pair reads ChannelID and ChannelDivClock from a newly constructed
                // DataloggerChannelItem, so padding follows whatever that constructor sets.
                buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }

            return buffer;
        }

        private ByteArray DataloggerFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            var flagBites = new BitArray(16, false);
            flagBites.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            flagBites.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            flagBites.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            flagBites.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            // Bit 4 is true only when Auto_Reference is Speed. Any other reference value gives
            // false.
            flagBites.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);

            // BitArray(int[]) puts the least significant bit of StartMode at index 0. Only bits 0
            // and 1 are used, so any higher bits of StartMode are dropped.
            var startModeBytes = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            // The two mode bits go in swapped order: mode bit 1 goes to position 5 and mode bit 0
            // to position 6. StartMode 2 (binary 10) sets bit 5 only, and StartMode 1 sets bit 6
            // only.
            flagBites.Set(5, startModeBytes[1]);
            flagBites.Set(6, startModeBytes[0]);

            flagBites.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            flagBites.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
            // Bits 10 to 15 of the mask are never set and stay false.
            flagBites.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

            var reversedBytesFlags = flagBites.FromReverseBitArray();
            buffer.Add(reversedBytesFlags);

            return buffer;
        }

        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            var buffer = new ByteArray();
            //Remover sensores de controlo
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            // These RemoveAll calls permanently shrink Ajuste.Datalogger.FTManagerChannels, not a
            // copy. Entries with these channel IDs are gone after this call. A repeat call removes
            // nothing more.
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

            // Only the first FTMANAGER_SETTINGS_CAPACITY_V2 remaining channels are written. Any
            // extra channels stay in the list but are left out of the buffer.
            var totalChannels = Ajuste.Datalogger.FTManagerChannels.Count;
            if (totalChannels > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
            {
                totalChannels = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            }
            // Header: settings version, then the number of channel records that follow.
            buffer.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);
            buffer.Add(Convert.ToUInt16(totalChannels));

            for (int i = 0; i < totalChannels; i++)
            {
                var fTManagerChannelConfig = Ajuste.Datalogger.FTManagerChannels[i];
                buffer.Add(Convert.ToUInt16(fTManagerChannelConfig.ChannelID));

                // Per-channel option mask: bits 0 to 5 are Enable, Visible, FixScale, MinAuto,
                // MaxAuto and TimeBased, and bits 6 and 7 stay false.
                var flagBites = new BitArray(8, false);
                flagBites.Set(0, fTManagerChannelConfig.Enable);
                flagBites.Set(1, fTManagerChannelConfig.Visible);
                flagBites.Set(2, fTManagerChannelConfig.FixScale);
                flagBites.Set(3, fTManagerChannelConfig.MinAuto);
                flagBites.Set(4, fTManagerChannelConfig.MaxAuto);
                flagBites.Set(5, fTManagerChannelConfig.TimeBased);
                var reversedBytesFlags = flagBites.FromReverseBitArray();

                buffer.Add(reversedBytesFlags);
                // Colour, Smooth, Group and Order are each written as one byte, so Convert.ToByte
                // throws when any of them is above 255 or below 0.
                buffer.Add(Convert.ToByte(fTManagerChannelConfig.ColorR));
                buffer.Add(Convert.ToByte(fTManagerChannelConfig.ColorG));
                buffer.Add(Convert.ToByte(fTManagerChannelConfig.ColorB));
                buffer.Add(Convert.ToByte(fTManagerChannelConfig.Smooth));
                buffer.Add(Convert.ToByte(fTManagerChannelConfig.Group));
                buffer.Add(Convert.ToByte(fTManagerChannelConfig.Order));

                // MinValue and MaxValue are divided by the channel's measure value for scale 1.
                // This turns display values into raw units, for example 50 with a measure value of
                // 0.5 gives 100.
                var measureValue = MeasureValueUtils.GetMeasureValue(fTManagerChannelConfig.ChannelID, 1, Ajuste, VERSION);
                var minValue = fTManagerChannelConfig.MinValue / measureValue;
                var maxValue = fTManagerChannelConfig.MaxValue / measureValue;
                // NaN appears when both the value and the measure value are zero (0/0). It is
                // written as 0, because Convert.ToInt16 would throw on NaN.
                if (double.IsNaN(minValue))
                    minValue = 0;
                if (double.IsNaN(maxValue))
                    maxValue = 0;
                // The results are clamped to the Int16 range so that Convert.ToInt16 cannot
                // overflow. This also covers a non-zero value divided by a zero measure value:
                // positive infinity becomes 32767 and negative infinity becomes -32768.
                if (minValue < -32768)
                    minValue = -32768;
                if (minValue > 32767)
                    minValue = 32767;
                if (maxValue < -32768)
                    maxValue = -32768;
                if (maxValue > 32767)
                    maxValue = 32767;

                // Fractions are rounded to the nearest integer, with ties going to the even value,
                // so 100.5 becomes 100 and 101.5 becomes 102.
                buffer.Add(Convert.ToInt16(minValue));
                buffer.Add(Convert.ToInt16(maxValue));
            }

            // The returned section always has FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL positions. It
            // starts as all zeros, so unused space at the end stays zero.
            ByteArray bufferTotal = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);

            for (int i = 0; i < buffer.Count; i++)
            {
                // Content longer than the fixed size is cut off at the end, which can split a
                // channel record partway through.
                if (i < bufferTotal.Count)
                    bufferTotal[i] = buffer[i];
            }

            return bufferTotal;
        }

        // LEDS CONFIG
        private ByteArray LedsConfigGetBuffer ()
        {
            var buffer = new ByteArray();

            // Layout: LED flag mask, day brightness and night brightness as signed 16-bit values,
            // then the four side-LED blocks in order 1 to 4.
            buffer.Add(LedsFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return buffer;
        }

        private ByteArray LedsFlags_GetBuffer ()
        {
            var buffer = new ByteArray();
            // This mask is 32 bits wide. Only bits 0 to 4 are used and the rest stay false.
            var flagBites = new BitArray(32, false);

            flagBites.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

            // Convert.ToByte throws if the mode is above 255. Only bits 0 and 1 of the mode are
            // kept.
            var modeBytes = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            // As with the datalogger start mode, the two mode bits are swapped: mode bit 1 goes to
            // position 1 and mode bit 0 to position 2. The alert mode does the same at positions 3
            // and 4.
            flagBites.Set(1, modeBytes[1]);
            flagBites.Set(2, modeBytes[0]);

            var alertModeBytes = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            flagBites.Set(3, alertModeBytes[1]);
            flagBites.Set(4, alertModeBytes[0]);

            var bytes = flagBites.FromReverseBitArray();
            buffer.Add(bytes);
            return buffer;
        }

        private ByteArray LedsSideConfig_GetBuffer (LedsSide ledSideConfig)
        {
            var buffer = new ByteArray();

            // Each side-LED block is Color as Int16, then its flag mask, then three condition
            // records of identical layout.
            buffer.Add(Convert.ToInt16(ledSideConfig.Color));
            buffer.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return buffer;
        }

        private ByteArray LedsSideFlags_GetBuffer (LedsSideFlagsType ledSideFlags )
        {
            var buffer = new ByteArray();
            var flagBites = new BitArray(16, false);

            // ColorMode bit 1 goes to mask position 0 and bit 0 to position 1. For example,
            // ColorMode 1 sets only position 1. Enabled follows at position 2.
            var modeBytes = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            flagBites.Set(0, modeBytes[1]);
            flagBites.Set(1, modeBytes[0]);

            flagBites.Set(2, ledSideFlags.Enabled);

            var bytes = flagBites.FromReverseBitArray();
            buffer.Add(bytes);

            return buffer;
        }

        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            var buffer = new ByteArray();

            // Operation, Activation and DashItem are unsigned 16-bit values. ValueInf and ValueSup
            // below are signed 16-bit values, so negative thresholds are kept, and fractional
            // values are rounded.
            buffer.Add(Convert.ToUInt16(ledCondition.Operation));
            buffer.Add(Convert.ToUInt16(ledCondition.Activation));
            buffer.Add(Convert.ToUInt16(ledCondition.DashItem));
            buffer.Add(Convert.ToInt16(ledCondition.ValueInf));
            buffer.Add(Convert.ToInt16(ledCondition.ValueSup));

            return buffer;
        }

        //SECURITY CONFIG
        private ByteArray SecurityConfigGetBuffer ()
        {
            var buffer = new ByteArray();
            // Order: flag mask, then the fixed-length password field, then the menu-lock bitmap.
            buffer.Add(SecurityFlags_GetBuffer());
            buffer.Add(Security_Tuner_Password_GetBuffer());
            buffer.Add(Security_Tuner_Items_GetBuffer());

            return buffer;
        }

        private ByteArray SecurityFlags_GetBuffer ()
        {
            var buffer = new ByteArray();
            var flagBites = new BitArray(32, false);

            // Only bits 0 and 1 of the 32-bit mask are used.
            flagBites.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            flagBites.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            var bytes = flagBites.FromReverseBitArray();
            buffer.Add(bytes);

            return buffer;
        }

        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            var buffer = new ByteArray();

            var password = "";
            // The stored password is decrypted before it is written. An empty or null stored value
            // gives an all-zero field.
            if (!string.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                password = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            // Exactly PASSWORD_MAX_SIZE entries are written, one per character. A longer password
            // is cut to that length, and a shorter one is padded with zero bytes.
            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (password.Length > i)
                    buffer.Add(password[i]);
                else
                    buffer.Add((byte)0);
            }            

            return buffer;
        }

        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            var buffer = new ByteArray();
            // Every bit starts as true. Indices that are not defined in SecurityItemEnum, or have
            // no matching list entry, keep true. Only items found in the list take their own
            // Locked value.
            var flagBites = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);

            for (int i = 0; i < flagBites.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;
                    // Find returns the first match, so if an item appears twice in the list, only
                    // its first entry counts.
                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
                    {
                        flagBites.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
                    }
                }
            }

            
            // BitArray.CopyTo packs index 0 into the least significant bit of the first byte. This
            // method does not use FromReverseBitArray. ITEMS_MAX_SIZE must be a multiple of 8,
            // otherwise the array is too small and CopyTo throws.
            byte[] ret = new byte[flagBites.Count / 8];
            flagBites.CopyTo(ret, 0);
            buffer.Add(ret);
            return buffer;
        }

        // TABLES CONFIG

        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            // Passes the row and column counts each plus one. For example, a table with 16 rows
            // and 20 columns is passed 17 and 21.
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }
    }
}
