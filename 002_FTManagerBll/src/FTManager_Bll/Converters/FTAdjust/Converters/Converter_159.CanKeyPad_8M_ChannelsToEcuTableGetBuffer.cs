/*
 * Serializes the adjustment settings held in Ajuste into ByteArray blocks: CAN keypad channel
 * maps, CAN alarm flags, sensor flags, datalogger setup, FTManager channel display settings, LED
 * setup, security settings and ECU tables. Each block method builds a fresh ByteArray and appends
 * fields in a fixed order, so the byte layout is set by the order of the Add calls. Composite
 * methods such as SensorsSettingsGetBuffer, DataloggerGetBuffer, LedsConfigGetBuffer and
 * SecurityConfigGetBuffer join the buffers of their helper methods. Boolean options are packed
 * into BitArray flag words. Numbers go through System.Convert, which rounds fractional values to
 * the nearest integer and throws OverflowException when a value does not fit the target type.
 * DataloggerFTManagerSettingsGetBuffer also removes entries from the FTManagerChannels list before
 * writing.
 */
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_159 : IConverter
    {
        /// <summary>
        /// Version number passed to MeasureValueUtils.GetMeasureValue in
        /// DataloggerFTManagerSettingsGetBuffer, so channel scale factors are resolved for this
        /// converter's version.
        /// </summary>
        private static readonly int VERSION = 159;


        #region CAN KeyPad Channels

        /// <summary>
        /// Writes the eight channel assignments of the 8M keypad as consecutive UInt16 values,
        /// channel 1 first; Convert.ToUInt16 throws if a channel value is negative or above 65535.
        /// </summary>
        private ByteArray CanKeyPad_8M_Channels_GetBuffer()
        {
            ByteArray canKeyPad8M_channels_config = new ByteArray();
            canKeyPad8M_channels_config.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1)); //CH1
            canKeyPad8M_channels_config.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2)); //CH2
            canKeyPad8M_channels_config.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3)); //CH3
            canKeyPad8M_channels_config.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4)); //CH4
            canKeyPad8M_channels_config.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5)); //CH5
            canKeyPad8M_channels_config.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6)); //CH6
            canKeyPad8M_channels_config.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7)); //CH7
            canKeyPad8M_channels_config.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8)); //CH8
            return canKeyPad8M_channels_config;
        }

        /// <summary>
        /// Same layout as the 8M block but with five entries, channel 1 to channel 5.
        /// </summary>
        private ByteArray CanKeyPad_5_Channels_GetBuffer()
        {
            ByteArray canKeyPad5_channels_config = new ByteArray();
            canKeyPad5_channels_config.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1)); //CH1
            canKeyPad5_channels_config.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2)); //CH2
            canKeyPad5_channels_config.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3)); //CH3
            canKeyPad5_channels_config.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4)); //CH4
            canKeyPad5_channels_config.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5)); //CH5            
            return canKeyPad5_channels_config;
        }

        /// <summary>
        /// Four-entry variant of the keypad channel block, channel 1 to channel 4.
        /// </summary>
        private ByteArray CanKeyPad_4_Channels_GetBuffer()
        {
            ByteArray canKeyPad4_channels_config = new ByteArray();
            canKeyPad4_channels_config.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1)); //CH1
            canKeyPad4_channels_config.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2)); //CH2
            canKeyPad4_channels_config.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3)); //CH3
            canKeyPad4_channels_config.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4)); //CH4
            return canKeyPad4_channels_config;
        }

        /// <summary>
        /// Packs the five CAN alarm enables into bits 0 to 4 of a 16-bit flag word, and bits 5 to
        /// 15 stay false; FromReverseBitArray turns the BitArray into the bytes that are appended.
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

            byte[] array = flags.FromReverseBitArray();

            buffer.Add(array);

            return buffer;
        }

        #endregion

        #region SENSORS

        /// <summary>
        /// The lambda flag word comes first, then the EGT flag word; swapping the two calls swaps
        /// their positions in the output.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(SensorLambdaFlags_GetBuffer());
            buffer.Add(SensorEgtFlags_GetBuffer());
            return buffer;
        }
        #endregion

        #region SENSORS

        /// <summary>
        /// Bits 0, 1 and 2 hold the cylinder, side and exhaust lambda sensor options; the other 13
        /// bits of the 16-bit word are zero.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flags = new BitArray(16, false);
            flags.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            flags.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            flags.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);
            byte[] array = flags.FromReverseBitArray();
            buffer.Add(array);
            return buffer;
        }

        /// <summary>
        /// Same bit assignment as the lambda flags, read from the EGT sensor options.
        /// </summary>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray flags = new BitArray(16, false);
            flags.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            flags.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            flags.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);
            byte[] array = flags.FromReverseBitArray();
            buffer.Add(array);
            return buffer;
        }

        #endregion

        #region DATALLOGER

        /// <summary>
        /// Layout: flag word, RPM start, sample rate, speed start, finish timeout, a reserved zero,
        /// the channel count, then one ChannelID and ChannelDivClock pair per channel slot.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(DataloggerFlags_GetBuffer());
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // The timeout is written in hundredths: 2.5 / 0.01 gives 250, and any small
            // floating-point error is rounded away by Convert.ToUInt16 instead of truncated.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
            buffer.Add(Convert.ToUInt16(0)); // *RESERVED*
            // ChannelCount is written as stored and is not derived from Channels.Count here, so
            // the two are not checked against each other.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));
            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }

            // Pads with default DataloggerChannelItem pairs up to DATALOGGER_CHANNELS_CAPACITY_256
            // entries, which keeps the block a fixed size while Channels.Count is within capacity.
            // With more channels than that, the bound is negative and no padding is added.
            // Example: with a capacity of 256, 10 channels get 246 default pairs.
            for (int i = 0; i < (DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count); i++)
            {
                DataloggerChannelItem temp = new DataloggerChannelItem();
                buffer.Add(Convert.ToUInt16(temp.ChannelID));
                buffer.Add(Convert.ToUInt16(temp.ChannelDivClock));
            }

            return buffer;
        }

        /// <summary>
        /// Bits 0 to 3 copy the enable, auto start, dash button and auto finish options; bit 4 is
        /// true only when Auto_Reference is Speed and false for any other reference.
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
            // StartMode is a two-bit value split across bits 5 and 6 in reversed order: bit 1 of
            // StartMode goes to flag bit 5 and bit 0 to flag bit 6. Example: StartMode 1 (binary
            // 01) sets bit 6 and clears bit 5, while StartMode 2 sets bit 5 only. Higher bits of
            // StartMode are ignored.
            var flags1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            flags.Set(5, flags1[1]);
            flags.Set(6, flags1[0]);
            // Bits 7, 8 and 9 hold map export, switch inversion and auto erase; bits 10 to 15 stay
            // zero.
            flags.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            flags.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
            flags.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);
            byte[] array = flags.FromReverseBitArray();
            buffer.Add(array);
            return buffer;
        }

        /// <summary>
        /// Builds the FTManager channel display block. It writes a version value and the channel
        /// count, then for each channel its ID, a flag byte, RGB colour, smoothing, group, order
        /// and scaled min and max. The result is copied into a fixed-size zero-filled buffer.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();
            var data = Ajuste.Datalogger;
            //Remove entradas inválidas de digital caso exista
            data.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            data.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
            data.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
            data.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);
            data.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel4Index);
            data.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel5Index);
            data.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel6Index);
            data.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel7Index);
            data.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel8Index);
            data.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex);
            data.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex);

            // Counting after the removals keeps the written count consistent with the filtered
            // list. The count is then capped at FTMANAGER_SETTINGS_CAPACITY_V2, so surplus
            // channels at the end of the list are not written.
            int channelCount = data.FTManagerChannels.Count;
            if (channelCount > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
            {
                channelCount = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            }

            // Header: the settings version constant, then the number of channel entries that
            // follow.
            buffer.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);
            buffer.Add(Convert.ToUInt16(channelCount));
            for (int i = 0; i < channelCount; i++)
            {
                FTManagerChannelConfig temp = data.FTManagerChannels[i];

                buffer.Add(Convert.ToUInt16(temp.ChannelID));
                // Flag byte: bit 0 enable, 1 visible, 2 fixed scale, 3 automatic minimum, 4
                // automatic maximum, 5 time based; bits 6 and 7 are zero.
                BitArray flags = new BitArray(8, false);
                flags.Set(0, temp.Enable);
                flags.Set(1, temp.Visible);
                flags.Set(2, temp.FixScale);
                flags.Set(3, temp.MinAuto);
                flags.Set(4, temp.MaxAuto);
                flags.Set(5, temp.TimeBased);
                byte[] array = flags.FromReverseBitArray();
                buffer.Add(array);
                // Colour components, smoothing, group and order are each written as one byte;
                // Convert.ToByte throws for values outside 0 to 255.
                buffer.Add(Convert.ToByte(temp.ColorR));
                buffer.Add(Convert.ToByte(temp.ColorG));
                buffer.Add(Convert.ToByte(temp.ColorB));
                buffer.Add(Convert.ToByte(temp.Smooth));
                buffer.Add(Convert.ToByte(temp.Group));
                buffer.Add(Convert.ToByte(temp.Order));

                // factor is the measure value GetMeasureValue returns for a raw reading of 1 on
                // this channel, and dividing MinValue and MaxValue by it gives raw units. Example:
                // with a factor of 0.1, a MinValue of 12.5 becomes 125.
                double factor = MeasureValueUtils.GetMeasureValue(temp.ChannelID, 1, Ajuste, VERSION);
                double tempMin = temp.MinValue / factor;
                double tempMax = temp.MaxValue / factor;
                // A factor of 0 turns a zero limit into NaN, which becomes 0, and a non-zero limit
                // into an infinity. The clamps below pin infinities and other large results to the
                // Int16 range, so Convert.ToInt16 does not throw.
                if (double.IsNaN(tempMin))
                    tempMin = 0;
                if (double.IsNaN(tempMax))
                    tempMax = 0;
                if (tempMin < Int16.MinValue)
                    tempMin = Int16.MinValue;
                if (tempMin > Int16.MaxValue)
                    tempMin = Int16.MaxValue;
                if (tempMax < Int16.MinValue)
                    tempMax = Int16.MinValue;
                if (tempMax > Int16.MaxValue)
                    tempMax = Int16.MaxValue;
                buffer.Add(Convert.ToInt16(tempMin));
                buffer.Add(Convert.ToInt16(tempMax));
            }

            // The output is sized to FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL bytes: a shorter payload
            // leaves trailing zeros, and bytes past that size are dropped.
            ByteArray bufferTotal = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);
            for (int i = 0; i < buffer.Count; i++)
            {
                // The bound check stops the copy at the fixed size instead of writing past the end
                // of bufferTotal.
                if (i < bufferTotal.Count)
                    bufferTotal[i] = buffer[i];
            }

            return bufferTotal;
        }


        #endregion

        #region LEDS

        /// <summary>
        /// Layout: LED flag word, day and night brightness as Int16, then the four side LED blocks
        /// in order 1 to 4.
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
            BitArray flags = new BitArray(32, false);
            flags.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);
            // Bit 0 enables the RPM LED bar. The two low bits of LedBarRPM_Mode are stored
            // reversed, with mode bit 1 in flag bit 1 and mode bit 0 in flag bit 2; the alert mode
            // goes to bits 3 and 4 the same way. Example: mode 1 sets only bit 2. Bits 5 to 31
            // stay zero.
            var flags1 = new BitArray(new[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            flags.Set(1, flags1[1]);
            flags.Set(2, flags1[0]);
            var flags2 = new BitArray(new[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            flags.Set(3, flags2[1]);
            flags.Set(4, flags2[0]);
            byte[] array = flags.FromReverseBitArray();
            buffer.Add(array);
            return buffer;
        }

        /// <summary>
        /// Each side LED block is its Color as Int16, its flag word, then three condition blocks,
        /// condition 1 first.
        /// </summary>
        private static ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            ByteArray buffer_A3 = new ByteArray();

            buffer_A3.Add(Convert.ToInt16(ledSideConfig.Color));
            buffer_A3.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            buffer_A3.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            buffer_A3.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            buffer_A3.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return buffer_A3;
        }

        private static ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray buffer = new ByteArray();
            BitArray flags = new BitArray(16, false);
            // ColorMode's two low bits go to flag bits 0 and 1 in reversed order, bit 1 first, and
            // Enabled sits in bit 2; Convert.ToByte throws if ColorMode is above 255.
            var flags1 = new BitArray(new[] { Convert.ToByte(ledSideFlags.ColorMode) });
            flags.Set(0, flags1[1]);
            flags.Set(1, flags1[0]);
            flags.Set(2, ledSideFlags.Enabled);
            byte[] array = flags.FromReverseBitArray();
            buffer.Add(array);
            return buffer;
        }

        /// <summary>
        /// Operation, Activation and DashItem are written unsigned, and the lower and upper
        /// thresholds as signed Int16. Fractional thresholds, if any, are rounded, and out-of-range
        /// ones throw.
        /// </summary>
        private static ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(ledCondition.Operation));
            buffer.Add(Convert.ToUInt16(ledCondition.Activation));
            buffer.Add(Convert.ToUInt16(ledCondition.DashItem));
            buffer.Add(Convert.ToInt16(ledCondition.ValueInf));
            buffer.Add(Convert.ToInt16(ledCondition.ValueSup));

            return buffer;
        }

        #endregion

        #region SECURITY

        /// <summary>
        /// Layout: security flag word, the fixed-length tuner password, then the item lock bits.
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
            // Only bits 0 and 1 of this 32-bit word are set: serial number lock and tuner enabled.
            BitArray flags = new BitArray(32, false);
            flags.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            flags.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);
            byte[] array = flags.FromReverseBitArray();
            buffer.Add(array);
            return buffer;
        }

        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // The stored password is decrypted with AES256.Decrypt before writing; a null or empty
            // stored value is written as an empty password.
            String pswd = "";
            if (!String.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                pswd = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);
            // Exactly PASSWORD_MAX_SIZE characters are written: shorter passwords are padded with
            // zero bytes and longer ones are cut at that length. Example: with a size of 8, "abc"
            // gives a, b, c and five zeros.
            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (pswd.Length > i)
                    buffer.Add(pswd[i]);
                else
                    buffer.Add(System.Convert.ToByte((char)0));
            }
            return buffer;
        }

        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // All bits start true, so an index that is not a defined SecurityItemEnum value, or
            // whose item is missing from Lista, is written as true; only items found in Lista take
            // their Locked value.
            BitArray bits = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);

            for (int i = 0; i < bits.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;
                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
                    {
                        bits.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
                    }
                }
            }

            // Unlike the other flag words, this one uses BitArray.CopyTo, which packs bit i into
            // byte i / 8 at position i % 8, least significant bit first. Because the array has
            // Count / 8 bytes, ITEMS_MAX_SIZE must be a multiple of 8 for CopyTo to fit.
            byte[] barray = new byte[bits.Count / 8];
            bits.CopyTo(barray, 0);

            buffer.Add(barray);

            return buffer;
        }

        #endregion

        #region Tables

        /// <summary>
        /// Convenience overload: passing one more than each list count makes the main overload,
        /// after its decrement, write exactly the table's own rows and columns.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        /// <summary>
        /// Layout: row and column counts as bytes, then cols column axis values, then for each of
        /// rows rows its axis value followed by cols cell values. All values are Int16, scaled by
        /// the factor of their value type. rows and cols are decremented on entry, so callers pass
        /// the wanted size plus one, and slots past the table's own lists are padded with zeros.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, Int32 rows, Int32 cols)
        {
            ByteArray buffer = new ByteArray();
            rows--;
            cols--;

            double factorRow = EcuTable.FatorConversao(rowType);

            double factorCol = EcuTable.FatorConversao(colType);

            #region VALUE
            double factorValue = EcuTable.FatorConversao(valType);

            #endregion
            //Diminui 1 pois nesta versão é utilizado mais um campo para linha e coluna vazia no início da tabela            
            buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
            // The counts are written as single bytes, so Convert.ToByte throws for a table with
            // more than 255 rows or columns.
            buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));

            //Colunas
            double col = 0;
            for (int c = 0; c < cols; c++)
            {
                //Gera automática Coluna
                if (c < ecuTable.Colunas.Count)
                    col = ecuTable.Colunas[c];
                else
                    col = 0;

                // Axis values are scaled before conversion: if FatorConversao returns 10 for
                // colType, a column value of 3.5 is written as 35.
                buffer.Add(Convert.ToInt16((col) * factorCol));
            }

            //Linhas
            double row = 0;
            //Valores
            for (int l = 0; l < rows; l++)
            {
                // Rows inside the table write their axis value and the looked-up cells; rows past
                // Linhas.Count write a zero axis value and cols zero cells.
                if (l < ecuTable.Linhas.Count)
                {
                    row = ecuTable.Linhas[l];
                    buffer.Add(Convert.ToInt16(row * factorRow));

                    double value = 0;
                    for (int c = 0; c < cols; c++)
                    {
                        if (c < ecuTable.Colunas.Count)
                        {
                            // Converte o valor para a casa decimal do buffer
                            double lin = row;
                            // Cells are looked up by exact key first. When the row key is missing,
                            // the lookup retries with MathUtils.TruncTo(row, 2), and likewise for
                            // the column within a found row, so axis values carrying extra
                            // decimals can still match keys in that form. A cell that is still not
                            // found is written as 0.
                            double col_1 = ecuTable.Colunas[c];

                            if (!ecuTable.Tabela.ContainsKey(lin))
                                lin = MathUtils.TruncTo(row, 2);

                            if (ecuTable.Tabela.ContainsKey(lin) && !ecuTable.Tabela[lin].ContainsKey(col_1))
                                col_1 = MathUtils.TruncTo(ecuTable.Colunas[c], 2);

                            if (ecuTable.Tabela.ContainsKey(lin) && ecuTable.Tabela[lin].ContainsKey(col_1))
                                value = ecuTable.Tabela[lin][col_1];
                            else
                                value = 0;
                        }
                        else
                        {
                            value = 0;
                        }

                        buffer.Add(Convert.ToInt16(value * factorValue));
                    }
                }
                else
                {
                    row = 0;
                    buffer.Add(Convert.ToInt16(row * factorRow));

                    double value = 0;

                    for (int c = 0; c < cols; c++)
                    {
                        buffer.Add(Convert.ToInt16(value * factorValue));
                    }
                }
            }

            return buffer;
        }
        #endregion
    }
}
