/*
 * Serializes the tuning configuration held in Ajuste into byte buffers: CAN channel maps, alarm
 * and sensor flags, datalogger and FTManager display settings, LED and security settings, and
 * generic ECU tables. Each method builds a new ByteArray from one section and returns it.
 * Aggregate methods such as SensorsSettingsGetBuffer, DataloggerGetBuffer, LedsConfigGetBuffer and
 * SecurityConfigGetBuffer call the smaller ones in a fixed order, so the append order is the
 * output layout. Boolean options are packed into BitArray words at fixed bit positions, while
 * numbers go through Convert.ToUInt16, ToInt16 or ToByte, which throw OverflowException on
 * out-of-range input. DataloggerFTManagerSettingsGetBuffer also removes entries from the shared
 * Ajuste channel list.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.IOSensors.IN;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_176 : IConverter
    {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue so that the channel conversion factors used
        /// for the FTManager range fields are the ones for version 176.
        /// </summary>
        private static readonly int VERSION = 176;

        /// <summary>
        /// Writes the four CAN EGT channel assignments in channel order, one UInt16 each, with no
        /// count prefix; Convert.ToUInt16 throws OverflowException for a negative or too-large
        /// value rather than wrapping.
        /// </summary>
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
        /// The eight-channel keypad writes channels 1 to 8 in order, one UInt16 each, so the reader
        /// depends on the fixed channel count.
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

        /// <summary>
        /// Same layout as the eight-channel keypad; only the source object differs.
        /// </summary>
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

        /// <summary>
        /// Writes the five-channel keypad, channels 1 to 5 in order, as UInt16 values.
        /// </summary>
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

        /// <summary>
        /// Writes the four-channel keypad, channels 1 to 4 in order, as UInt16 values.
        /// </summary>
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
        /// Packs five CAN alarm switches into bits 0 to 4 of a 16-bit flag word; bits 5 to 15 stay
        /// false because the array starts cleared.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flagsArray = new BitArray(16, false);

            flagsArray.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            flagsArray.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            flagsArray.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            flagsArray.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            flagsArray.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            // Every flag word in this class is turned into bytes by BitMisc.FromReverseBitArray,
            // so changing it changes the bit layout of all of them.
            byte[] buff = BitMisc.FromReverseBitArray(flagsArray);

            buffer.Add(buff);

            return buffer;
        }
        /// <summary>
        /// Sensor settings are the lambda flag word followed by the EGT flag word; both use the
        /// same positions for the cylinder, side and exhaust options.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(SensorLambdaFlags_GetBuffer());
            buffer.Add(SensorEgtFlags_GetBuffer());

            return buffer;
        }

        /// <summary>
        /// Bits 0, 1 and 2 of a 16-bit word hold the cylinder, side and exhaust lambda sensor
        /// options.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flagsArray = new BitArray(16, false);

            flagsArray.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            flagsArray.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            flagsArray.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            byte[] buff = BitMisc.FromReverseBitArray(flagsArray);

            buffer.Add(buff);

            return buffer;
        }

        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flagsArray = new BitArray(16, false);

            flagsArray.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            flagsArray.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            flagsArray.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            byte[] buff = BitMisc.FromReverseBitArray(flagsArray);

            buffer.Add(buff);

            return buffer;
        }

        /// <summary>
        /// Datalogger block: flag word, start RPM, sample rate, start speed, finish timeout, a
        /// reserved zero and the channel count, then ID and clock-divider pairs for the configured
        /// channels, followed by default pairs up to DATALOGGER_CHANNELS_CAPACITY_256 slots.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(DataloggerFlags_GetBuffer());
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // The timeout is stored in hundredths, so 2.5 becomes 2.5 / 0.01 = 250.
            // Convert.ToUInt16 rounds any floating-point remainder to the nearest integer.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));

            //reserved
            buffer.Add(Convert.ToUInt16(0));

            // The count comes from the ChannelCount property, while the loops below iterate over
            // Channels.Count.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }

            // Pads the table with pairs from a newly constructed DataloggerChannelItem so it fills
            // the capacity. For example, 10 channels with a capacity of 256 give 246 default
            // pairs. If the list exceeds the capacity, the condition is false at once and no
            // padding is written.
            for (int i = 0; i < (DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count); i++)
            {
                buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }

            return buffer;
        }

        /// <summary>
        /// Packs the datalogger options into a 16-bit word. Bits 0 to 3 are plain switches, and bit
        /// 4 is true only when the auto reference is Speed. Bits 5 and 6 hold the start mode, and
        /// bits 7 to 9 hold the export, switch-inversion and auto-erase options.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flagsArray = new BitArray(16, false);

            flagsArray.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            flagsArray.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            flagsArray.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            flagsArray.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);

            flagsArray.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);

            // The start mode is split into its two low bits through an int-backed BitArray, where
            // index 0 is the least significant bit. The higher bit goes to position 5 and the
            // lower to 6, so mode 2 sets bit 5 and clears bit 6; any higher bits are not written.
            BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });

            flagsArray.Set(5, tmp[1]);
            flagsArray.Set(6, tmp[0]);

            flagsArray.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            flagsArray.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
            flagsArray.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

            byte[] buff = BitMisc.FromReverseBitArray(flagsArray);

            buffer.Add(buff);

            return buffer;
        }

        /// <summary>
        /// Builds the FTManager channel display block: a version value, the number of channels
        /// written, then per channel its ID, a flag byte, the color, smoothing, group and order
        /// bytes, and the minimum and maximum range as Int16 values. The result is copied into a
        /// zero-filled buffer of FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL bytes.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            //Remove these invalid channels
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => (x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex));
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => (x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex));
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => (x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index));
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => (x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index));
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => (x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel4Index));
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => (x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel5Index));
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => (x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel6Index));
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => (x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel7Index));
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => (x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel8Index));
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => (x.ChannelID == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex));
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => (x.ChannelID == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex));
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => (x.ChannelID == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex));

            int listCount = Ajuste.Datalogger.FTManagerChannels.Count;

            // Only the first FTMANAGER_SETTINGS_CAPACITY_V2 channels are written, and the count
            // field records that capped number rather than the list length.
            if (listCount > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
            {
                listCount = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            }

            buffer.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);
            buffer.Add(Convert.ToUInt16(listCount));

            for (int i = 0; i < listCount; i++)
            {
                FTManagerChannelConfig ftmanagerChannelConfig = Ajuste.Datalogger.FTManagerChannels[i];

                buffer.Add(Convert.ToUInt16(ftmanagerChannelConfig.ChannelID));

                // An 8-bit array yields one flag byte per channel. Bits 0 to 5 are enable,
                // visible, fixed scale, auto minimum, auto maximum and time-based.
                BitArray flagsArray = new BitArray(8, false);

                flagsArray.Set(0, ftmanagerChannelConfig.Enable);
                flagsArray.Set(1, ftmanagerChannelConfig.Visible);
                flagsArray.Set(2, ftmanagerChannelConfig.FixScale);
                flagsArray.Set(3, ftmanagerChannelConfig.MinAuto);
                flagsArray.Set(4, ftmanagerChannelConfig.MaxAuto);
                flagsArray.Set(5, ftmanagerChannelConfig.TimeBased);

                byte[] buff = BitMisc.FromReverseBitArray(flagsArray);

                buffer.Add(buff);

                // Convert.ToByte throws OverflowException outside 0 to 255, so the color,
                // smoothing, group and order values must each fit in one byte.
                buffer.Add(Convert.ToByte(ftmanagerChannelConfig.ColorR));
                buffer.Add(Convert.ToByte(ftmanagerChannelConfig.ColorG));
                buffer.Add(Convert.ToByte(ftmanagerChannelConfig.ColorB));
                buffer.Add(Convert.ToByte(ftmanagerChannelConfig.Smooth));
                buffer.Add(Convert.ToByte(ftmanagerChannelConfig.Group));
                buffer.Add(Convert.ToByte(ftmanagerChannelConfig.Order));

                // CF is the measured value that a raw reading of 1 maps to for this channel.
                // Dividing the display limits by it gives raw units; for example, a MaxValue of
                // 100 with a CF of 0.1 gives 1000.
                double CF = MeasureValueUtils.GetMeasureValue(ftmanagerChannelConfig.ChannelID, 1, Ajuste, Converter_176.VERSION);

                double MinRange = ftmanagerChannelConfig.MinValue / CF;
                double MaxRange = ftmanagerChannelConfig.MaxValue / CF;

                // A zero CF turns 0/0 into NaN, which becomes 0, and turns other values into
                // infinity, which the clamps below pull to the Int16 limits. Without these checks
                // Convert.ToInt16 would throw.
                if (double.IsNaN(MinRange)) MinRange = 0;
                if (double.IsNaN(MaxRange)) MaxRange = 0;
                if (MinRange < Int16.MinValue) MinRange = Int16.MinValue;
                if (MinRange > Int16.MaxValue) MinRange = Int16.MaxValue;
                if (MaxRange < Int16.MinValue) MaxRange = Int16.MinValue;
                if (MaxRange > Int16.MaxValue) MaxRange = Int16.MaxValue;

                buffer.Add(Convert.ToInt16(MinRange));
                buffer.Add(Convert.ToInt16(MaxRange));
            }

            // Bytes beyond the fixed total are dropped and unused space stays zero, so the block
            // has the same length whatever the channel count.
            ByteArray returnBuffer = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);
            for (int i = 0; i < buffer.Count; i++)
            {
                if (i < returnBuffer.Count) returnBuffer[i] = buffer[i];
            }

            return returnBuffer;
        }

        /// <summary>
        /// LED block: a 32-bit flag word, day and night brightness as Int16, then side LEDs 1 to 4
        /// in order.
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

        /// <summary>
        /// Bit 0 enables the RPM bar, and its mode and alert mode each take two bits, higher bit
        /// first, at positions 1–2 and 3–4. In a byte-backed BitArray, index 0 is the least
        /// significant bit, so mode 3 sets bits 1 and 2 and mode 1 sets only bit 2. Convert.ToByte
        /// throws if a mode exceeds 255.
        /// </summary>
        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flagsArray = new BitArray(32, false);

            flagsArray.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

            BitArray tmp = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });

            flagsArray.Set(1, tmp[1]);
            flagsArray.Set(2, tmp[0]);

            BitArray tmpAlert = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });

            flagsArray.Set(3, tmpAlert[1]);
            flagsArray.Set(4, tmpAlert[0]);

            byte[] buff = BitMisc.FromReverseBitArray(flagsArray);

            buffer.Add(buff);


            return buffer;
        }

        /// <summary>
        /// Each side LED is written as its color as Int16, its flag word, and always all three
        /// condition records in order 1 to 3.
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
        /// In a 16-bit word, the color mode fills bits 0 and 1 with its higher bit first, and bit 2
        /// holds the enabled switch.
        /// </summary>
        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray buffer = new ByteArray();
            BitArray flagsArray = new BitArray(16, false);

            BitArray tmp = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });

            flagsArray.Set(0, tmp[1]);
            flagsArray.Set(1, tmp[0]);
            flagsArray.Set(2, ledSideFlags.Enabled);

            byte[] buff = BitMisc.FromReverseBitArray(flagsArray);

            buffer.Add(buff);

            return buffer;
        }

        /// <summary>
        /// A condition is five 16-bit values. Operation, activation and dash item are unsigned, and
        /// the lower and upper thresholds are signed, so thresholds may be negative but must fit
        /// Int16.
        /// </summary>
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(ledCondition.Operation));
            buffer.Add(Convert.ToUInt16(ledCondition.Activation));
            buffer.Add(Convert.ToUInt16(ledCondition.DashItem));
            buffer.Add(Convert.ToInt16(ledCondition.ValueInf));
            buffer.Add(Convert.ToInt16(ledCondition.ValueSup));

            return buffer;
        }

        /// <summary>
        /// Security block: the 32-bit flag word, the fixed-length tuner password, then the
        /// locked-item bitmap.
        /// </summary>
        private ByteArray SecurityConfigGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(SecurityFlags_GetBuffer());
            buffer.Add(Security_Tuner_Password_GetBuffer());
            buffer.Add(Security_Tuner_Items_GetBuffer());

            return buffer;
        }

        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flagsArray = new BitArray(32, false);

            flagsArray.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            flagsArray.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            byte[] buff = BitMisc.FromReverseBitArray(flagsArray);

            buffer.Add(buff);

            return buffer;
        }

        /// <summary>
        /// The stored password is decrypted with AES256.Decrypt and each character is appended,
        /// then zero bytes up to PASSWORD_MAX_SIZE. A null or empty stored value yields all zeros,
        /// and characters past the limit are not written.
        /// </summary>
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            string password = "";

            if (!string.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                password = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (password.Length > i) buffer.Add(password[i]); else buffer.Add(Convert.ToByte(0));
            }

            return buffer;
        }

        /// <summary>
        /// Builds a bitmap with one bit per possible menu item, all true to start. A bit changes
        /// only when its index is a defined SecurityItemEnum value with an entry in the tuner item
        /// list, and then it takes that entry's Locked value. Undefined indices and unlisted items
        /// stay true.
        /// </summary>
        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray securityItemList = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);

            for (int i = 0; i < securityItemList.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;

                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
                    {
                        securityItemList.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
                    }
                }
            }

            // BitArray.CopyTo puts index 0 in the least significant bit of the first byte. The
            // target holds Count / 8 bytes, so ITEMS_MAX_SIZE must be a multiple of 8 for CopyTo
            // to have room.
            byte[] buff = new byte[securityItemList.Count / 8];

            securityItemList.CopyTo(buff, 0);

            buffer.Add(buff);

            return buffer;
        }

        /// <summary>
        /// Writes a table at exactly its own size. The counts are passed plus one because the other
        /// overload subtracts one from each.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        /// <summary>
        /// The rows and cols arguments are slot counts plus one. The method writes that many column
        /// values and row blocks, zero-padding past the table and cutting off any excess. The
        /// header keeps the real counts, so a 3×4 table with rows 9 and cols 17 gives header 3, 4,
        /// then sixteen column values (twelve zero), then eight row blocks of seventeen values, the
        /// last five all zero.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray buffer = new ByteArray();

            rows--;
            cols--;

            // Axis values and cells are multiplied by the factor for their value type before
            // Convert.ToInt16 rounds them. A result outside the Int16 range throws
            // OverflowException.
            double rowConv = EcuTable.FatorConversao(rowType);
            double colConv = EcuTable.FatorConversao(colType);
            double valConv = EcuTable.FatorConversao(valType);

            // Convert.ToByte throws when a table has more than 255 rows or columns.
            buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
            buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));

            double curColValue = 0;

            for (int x = 0; x < cols; x++)
            {
                if (x < ecuTable.Colunas.Count) curColValue = ecuTable.Colunas[x]; else curColValue = 0;
                buffer.Add(Convert.ToInt16(curColValue * colConv));
            }

            double curRowValue;

            for (int y = 0; y < rows; y++)
            {
                if (y < ecuTable.Linhas.Count)
                {
                    curRowValue = ecuTable.Linhas[y];
                    // Each row block starts with its scaled axis value, followed by its cells.
                    buffer.Add(Convert.ToInt16(curRowValue * rowConv));

                    double curValValue = 0;

                    for (int x = 0; x < cols; x++)
                    {
                        if (x < ecuTable.Colunas.Count)
                        {
                            double curY = curRowValue;
                            double curX = ecuTable.Colunas[x];

                            // When the exact axis value is not a key, the lookup retries with
                            // MathUtils.TruncTo(value, 2). The column fallback is tried only once
                            // a row key is found, and a cell still missing is written as 0.
                            if (!ecuTable.Tabela.ContainsKey(curY)) curY = MathUtils.TruncTo(curRowValue, 2);
                            if (ecuTable.Tabela.ContainsKey(curY) && !ecuTable.Tabela[curY].ContainsKey(curX)) curX = MathUtils.TruncTo(ecuTable.Colunas[x], 2);

                            if (ecuTable.Tabela.ContainsKey(curY) && ecuTable.Tabela[curY].ContainsKey(curX))
                                curValValue = ecuTable.Tabela[curY][curX];
                            else
                                curValValue = 0;
                        }
                        else
                        {
                            curValValue = 0;
                        }
                        buffer.Add(Convert.ToInt16(curValValue * valConv));
                    }
                }
                else
                {
                    // Padding rows have a zero axis value and zero cells, so their length matches
                    // a real row block.
                    curRowValue = 0;
                    buffer.Add(Convert.ToInt16(curRowValue * rowConv));

                    double curValValue = 0;

                    for (int x = 0; x < cols; x++)
                    {
                        buffer.Add(Convert.ToInt16((curValValue * valConv)));
                    }
                }
            }

            return buffer;
        }
    }
}
