/*
 * Turns the tuning settings held in Ajuste into byte buffers for converter version 175. It covers
 * CAN channel maps, CAN alarm and sensor flags, datalogger and FTManager channel settings, LED,
 * security and ECU table data. The composite getters (SensorsSettingsGetBuffer,
 * DataloggerGetBuffer, LedsConfigGetBuffer, SecurityConfigGetBuffer) append smaller buffers in a
 * fixed order, so the order of Add calls is the byte layout and must not be reordered. Most flag
 * words are filled bit by bit in a BitArray and packed through BitMisc.FromReverseBitArray.
 * Fixed-capacity sections are padded with default or zero values.
 * DataloggerFTManagerSettingsGetBuffer also removes entries from Ajuste while it builds its
 * buffer.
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
    public partial class Converter_175 : IConverter
    {

        /// <summary>
        /// Layout version of this converter; it is passed to MeasureValueUtils.GetMeasureValue so
        /// that unit scaling of FTManager channel limits follows this version.
        /// </summary>
        private static readonly int VERSION = 175;

        /// <summary>
        /// Writes the four channel settings as consecutive UInt16 values in channel order.
        /// Convert.ToUInt16 throws OverflowException for a value that is negative or above 65535.
        /// </summary>
        private ByteArray CanEgt4_D_Channels_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4));
            return ret;
        }

        /// <summary>
        /// Same pattern as the four-channel map, with eight UInt16 values written from Channel_1 to
        /// Channel_8.
        /// </summary>
        private ByteArray CanKeyPad_8_Channels_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));
            return ret;
        }

        /// <summary>
        /// Eight UInt16 channel values from the CanKeyPad_8M map, in the same order as the other
        /// keypad maps.
        /// </summary>
        private ByteArray CanKeyPad_8M_Channels_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8));
            return ret;
        }

        /// <summary>
        /// Five UInt16 channel values, Channel_1 first.
        /// </summary>
        private ByteArray CanKeyPad_5_Channels_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5));
            return ret;
        }

        /// <summary>
        /// Four UInt16 channel values, Channel_1 first.
        /// </summary>
        private ByteArray CanKeyPad_4_Channels_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4));
            return ret;
        }

        /// <summary>
        /// Builds a 16-bit flag word in which only indices 0 to 4 are used and the rest stay false.
        /// Each flag's bit index is fixed by its Set call, so a new flag needs a new index rather
        /// than a shifted one.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray bArr = new BitArray(16, false);
            bArr.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);       //< Boost Controller 2
            bArr.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);         //< Gear Controller
            bArr.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);             //< Knock Meter
            bArr.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);              //< Alcohol O2
            bArr.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);
            byte[] arr = BitMisc.FromReverseBitArray(bArr);
            ret.Add(arr);
            return ret;
        }

        /// <summary>
        /// Lambda flags come first and EGT flags second, each as its own 16-bit word.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray ret = new ByteArray();
            ret.Add(SensorLambdaFlags_GetBuffer());
            ret.Add(SensorEgtFlags_GetBuffer());
            return ret;
        }

        /// <summary>
        /// Sensor layout flags use indices 0 to 2 of a 16-bit word, with every other bit cleared.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray bArr = new BitArray(16, false);
            bArr.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bArr.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bArr.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);
            byte[] arr = BitMisc.FromReverseBitArray(bArr);
            ret.Add(arr);
            return ret;
        }

        /// <summary>
        /// Same bit layout as the lambda flags (0 cylinder, 1 side, 2 exhaust), read from the EGT
        /// settings instead.
        /// </summary>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray bArr = new BitArray(16, false);
            bArr.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            bArr.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            bArr.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);
            byte[] arr = BitMisc.FromReverseBitArray(bArr);
            ret.Add(arr);
            return ret;
        }

        /// <summary>
        /// Layout: the flag word, five UInt16 settings, the channel count, then exactly
        /// DATALOGGER_CHANNELS_CAPACITY_256 pairs of (ChannelID, ChannelDivClock).
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray ret = new ByteArray();
            ret.Add(DataloggerFlags_GetBuffer());
            ret.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            ret.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            ret.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // The timeout is stored in hundredths. For example, 2.5 becomes 250. Convert.ToUInt16
            // rounds to the nearest integer and throws on a negative result or one above 65535.
            ret.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
            ret.Add(Convert.ToUInt16(0)); // Antigo LogRPM_RAISE. Agora definido por canal.
            // ChannelCount is written from its own property, not from Channels.Count, so the two
            // values can differ.
            ret.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));
            int qntd = Ajuste.Datalogger.Channels.Count;
            for (int i = 0; i < qntd; ++i)
            {
                ret.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                ret.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }
            // Pads the channel list with default DataloggerChannelItem values up to the fixed
            // capacity. With 10 configured channels, 246 default pairs follow. If Channels.Count
            // is above the capacity, the bound is negative, no padding is written and every
            // configured channel stays in the buffer.
            for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count; ++i)
            {
                ret.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                ret.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }
            return ret;
        }

        /// <summary>
        /// Packs the datalogger options into a 16-bit word using indices 0 to 9.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray bArr = new BitArray(16, false);
            bArr.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            bArr.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bArr.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bArr.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            // The start reference becomes one bit, true only when the reference is Speed; every
            // other enum value clears it.
            bArr.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed ? true : false);
            // StartMode is spread over two bits through a BitArray built from an int, where index
            // 0 is the least significant bit. The higher bit goes to index 5 and the lower bit to
            // index 6. For example, StartMode 2 sets index 5 and clears index 6. Only the two low
            // bits of StartMode are kept.
            BitArray subBArr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            bArr.Set(5, subBArr[1]);
            bArr.Set(6, subBArr[0]);
            bArr.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            bArr.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
            bArr.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);
            byte[] arr = BitMisc.FromReverseBitArray(bArr);
            ret.Add(arr);
            return ret;
        }

        /// <summary>
        /// Builds the FTManager channel display section as a buffer of exactly
        /// FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL bytes. Layout: the version, the count, then one
        /// record per channel. The removals below change Ajuste.Datalogger.FTManagerChannels
        /// itself, so the filtered list remains after the call.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray ret = new ByteArray();
            // Drops every channel whose ID is one of these twelve measure types, so none of them
            // is written.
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

            // The count is capped at FTMANAGER_SETTINGS_CAPACITY_V2. Channels past the cap are
            // left out of the buffer but stay in the list.
            int qntd = Ajuste.Datalogger.FTManagerChannels.Count;
            if (qntd > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
            {
                qntd = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            }
            ret.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);
            ret.Add(Convert.ToUInt16(qntd));
            for (int i = 0; i < qntd; ++i)
            {
                // Each record is a UInt16 ID, a flag byte, six single bytes (R, G, B, Smooth,
                // Group, Order) and two Int16 limits. Convert.ToByte throws if any of the six
                // values is outside 0 to 255.
                FTManagerChannelConfig item = Ajuste.Datalogger.FTManagerChannels[i];
                ret.Add(Convert.ToUInt16(item.ChannelID));
                // Flags
                BitArray bArr = new BitArray(8, false);
                // Flag indices 0 to 5 are used; indices 6 and 7 stay false.
                bArr.Set(0, item.Enable);
                bArr.Set(1, item.Visible);
                bArr.Set(2, item.FixScale);
                bArr.Set(3, item.MinAuto);
                bArr.Set(4, item.MaxAuto);
                bArr.Set(5, item.TimeBased);
                byte[] arr = BitMisc.FromReverseBitArray(bArr);
                ret.Add(arr);
                ret.Add(Convert.ToByte(item.ColorR));
                ret.Add(Convert.ToByte(item.ColorG));
                ret.Add(Convert.ToByte(item.ColorB));
                ret.Add(Convert.ToByte(item.Smooth));
                ret.Add(Convert.ToByte(item.Group));
                ret.Add(Convert.ToByte(item.Order));

                // conversao de unidade
                double valDiv = MeasureValueUtils.GetMeasureValue(item.ChannelID, 1, Ajuste, VERSION);
                double valMin = item.MinValue / valDiv;
                double valMax = item.MaxValue / valDiv;
                // A zero valDiv with a zero limit gives NaN, which is written as 0. A zero valDiv
                // with a nonzero limit gives an infinity, which the clamps below limit to the
                // Int16 range.
                if (double.IsNaN(valMin)) valMin = 0;
                if (double.IsNaN(valMax)) valMax = 0;
                // Clamping both limits to the Int16 range keeps Convert.ToInt16 from throwing
                // OverflowException. For example, a raw limit of 40000 is written as 32767.
                if (valMin < Int16.MinValue) valMin = Int16.MinValue;
                if (valMin > Int16.MaxValue) valMin = Int16.MaxValue;
                if (valMax < Int16.MinValue) valMax = Int16.MinValue;
                if (valMax > Int16.MaxValue) valMax = Int16.MaxValue;
                ret.Add(Convert.ToInt16(valMin));
                ret.Add(Convert.ToInt16(valMax));
            }

            // The serialized records are copied into a zero-filled buffer of fixed size. Bytes
            // past the fixed size are cut off, and unused space stays zero.
            ByteArray result = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);
            for (int i = 0; i < ret.Count; i++)
            {
                if (i < result.Count)
                    result[i] = ret[i];
            }
            return result;
        }

        /// <summary>
        /// Layout: a 32-bit flag word, the day and night brightness as Int16, then four side-LED
        /// blocks in order 1 to 4.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray ret = new ByteArray();
            ret.Add(LedsFlags_GetBuffer());
            ret.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            ret.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));
            ret.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            ret.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            ret.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            ret.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));
            return ret;
        }

        /// <summary>
        /// Uses indices 0 to 4 of a 32-bit flag word.
        /// </summary>
        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray bArr = new BitArray(32, false);
            bArr.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

            // Tipo do bar RPM
            BitArray subBArr = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            bArr.Set(1, subBArr[1]);
            bArr.Set(2, subBArr[0]);

            // LED Bar RPM Alert
            subBArr = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            bArr.Set(3, subBArr[1]);
            bArr.Set(4, subBArr[0]);
            byte[] arr = BitMisc.FromReverseBitArray(bArr);
            ret.Add(arr);
            return ret;
        }

        /// <summary>
        /// Each side-LED block is its color as Int16, a 16-bit flag word and three condition
        /// blocks, always in the order 1, 2, 3.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            ByteArray ret = new ByteArray();
            ret.Add(Convert.ToInt16(ledSideConfig.Color));
            ret.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            ret.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            ret.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            ret.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));
            return ret;
        }

        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray ret = new ByteArray();
            // LED Status Flags
            BitArray bArr = new BitArray(16, false);
            // ColorMode takes two bits, with the higher bit at index 0 and the lower bit at index
            // 1. The Enabled flag follows at index 2.
            BitArray subBArr = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            bArr.Set(0, subBArr[1]);
            bArr.Set(1, subBArr[0]);
            bArr.Set(2, ledSideFlags.Enabled);
            byte[] arr = BitMisc.FromReverseBitArray(bArr);
            ret.Add(arr);
            return ret;
        }

        /// <summary>
        /// Operation, activation and dash item are written unsigned. The two thresholds are written
        /// as signed Int16, so negative limits are allowed; Convert.ToInt16 throws for values
        /// outside -32768 to 32767.
        /// </summary>
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray ret = new ByteArray();
            ret.Add(Convert.ToUInt16(ledCondition.Operation));
            ret.Add(Convert.ToUInt16(ledCondition.Activation));
            ret.Add(Convert.ToUInt16(ledCondition.DashItem));

            ret.Add(Convert.ToInt16(ledCondition.ValueInf));
            ret.Add(Convert.ToInt16(ledCondition.ValueSup));
            return ret;
        }

        /// <summary>
        /// Layout: the flag word, the fixed-length tuner password field, then the locked-item bit
        /// map.
        /// </summary>
        private ByteArray SecurityConfigGetBuffer()
        {
            ByteArray ret = new ByteArray();
            ret.Add(SecurityFlags_GetBuffer());
            ret.Add(Security_Tuner_Password_GetBuffer());
            ret.Add(Security_Tuner_Items_GetBuffer());
            return ret;
        }

        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            // Only indices 0 and 1 of the 32-bit word are used.
            BitArray bArr = new BitArray(32, false);
            bArr.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);     //< Bloqueio funcao SerialNr pelo txt3
            bArr.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);     //< Bloqueia senha
            byte[] arr = BitMisc.FromReverseBitArray(bArr);
            ret.Add(arr);
            return ret;
        }

        /// <summary>
        /// The stored password is held encrypted, so AES256.Decrypt is applied before writing. A
        /// null or empty stored value skips decryption and yields an empty password.
        /// </summary>
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            string tunerPassword = "";
            if (!String.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                tunerPassword = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);
            // Always writes exactly PASSWORD_MAX_SIZE entries: one per password character, then
            // zero bytes as padding. Characters past the maximum size are dropped.
            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; ++i)
            {
                if (tunerPassword.Length > i)
                    ret.Add(tunerPassword[i]);
                else
                    ret.Add((byte)0);
            }
            return ret;
        }

        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            // Gera a bitarray para escrita
            BitArray bArr = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);

            for (int i = 0; i < bArr.Count; ++i)
            {
                // The bit index is the enum's numeric value. Only indices that match a defined
                // SecurityItemEnum value and have a list entry take that entry's Locked value.
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum item = (SecurityItemMenu.SecurityItemEnum)i;
                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == item) != null)
                    {
                        bArr.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == item).Locked);
                    }
                }
            }
            // This map is packed with BitArray.CopyTo rather than BitMisc.FromReverseBitArray.
            // Item i therefore lands in byte i / 8 at bit i % 8, least significant bit first. For
            // example, item 9 is bit 1 of byte 1.
            byte[] arr = new byte[bArr.Count / 8];
            bArr.CopyTo(arr, 0);
            ret.Add(arr);
            return ret;
        }

        /// <summary>
        /// Uses the table's own size: both dimensions get one added here and one removed in the
        /// full overload, so no padding rows or columns are written.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, String name, EcuTable.ValueTypeEnum rowType,
                EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        /// <summary>
        /// rows and cols count one more than the padded grid size. Layout: the real row and column
        /// counts as bytes, cols-1 column axis values, then for each of rows-1 rows its axis value
        /// followed by cols-1 cell values, all as scaled Int16.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, String name, EcuTable.ValueTypeEnum rowType,
                EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray ret = new ByteArray();

            rows--;
            cols--;
            // Each factor scales stored doubles into integer units. With a factor of 10, an axis
            // value of 1.5 is written as 15. Convert.ToInt16 throws if a scaled value leaves the
            // Int16 range.
            Double rowFactor = EcuTable.FatorConversao(rowType);
            Double colFactor = EcuTable.FatorConversao(colType);
            Double valFactor = EcuTable.FatorConversao(valType);

            // The header holds the real counts even when the grid is padded. Convert.ToByte throws
            // for a count above 255.
            ret.Add(Convert.ToByte(ecuTable.Linhas.Count));
            ret.Add(Convert.ToByte(ecuTable.Colunas.Count));

            double temp = 0;
            // Column axis values beyond the table's own columns are written as 0.
            for (int i = 0; i < cols; ++i)
            {
                if (i < ecuTable.Colunas.Count)
                    temp = ecuTable.Colunas[i];
                else
                    temp = 0;
                ret.Add(Convert.ToInt16(temp * colFactor));
            }

            double coluna = 0;
            for (int linha = 0; linha < rows; ++linha)
            {
                if (linha < ecuTable.Linhas.Count)
                {
                    coluna = ecuTable.Linhas[linha];
                    ret.Add(Convert.ToInt16(coluna * rowFactor));

                    double valorPontual = 0;
                    for (int coluna2 = 0; coluna2 < cols; ++coluna2)
                    {
                        if (coluna2 < ecuTable.Colunas.Count)
                        {
                            // Cells are looked up in Tabela by row axis value and then column axis
                            // value. If the exact key is missing, the lookup is retried with the
                            // key passed through MathUtils.TruncTo(…, 2), because axis values and
                            // dictionary keys can differ by small fractions. A cell still not
                            // found is written as 0.
                            double _coluna = coluna;
                            double _coluna2 = ecuTable.Colunas[coluna2];
                            if (!ecuTable.Tabela.ContainsKey(_coluna))
                                _coluna = MathUtils.TruncTo(coluna, 2);
                            if (ecuTable.Tabela.ContainsKey(_coluna) && !ecuTable.Tabela[_coluna].ContainsKey(_coluna2))
                                _coluna2 = MathUtils.TruncTo(ecuTable.Colunas[coluna2], 2);
                            if (ecuTable.Tabela.ContainsKey(_coluna)
                                    && ecuTable.Tabela[_coluna].ContainsKey(_coluna2))
                                valorPontual = ecuTable.Tabela[_coluna][_coluna2];
                            else
                                valorPontual = 0;
                        }
                        else
                        {
                            // Padding columns inside a real row hold 0.
                            valorPontual = 0;
                        }
                        ret.Add(Convert.ToInt16(valorPontual * valFactor));
                    }
                }
                else
                {
                    // A padding row writes a zero axis value followed by cols-1 zero cells. For
                    // example, a 2x3 table written with rows 5 and cols 6 gives 5 column values
                    // and 4 row blocks of 6 values each, and the last two blocks are all zeros.
                    coluna = 0;
                    ret.Add(Convert.ToInt16(coluna * rowFactor));

                    double valorPontual = 0;
                    for (int coluna2 = 0; coluna2 < cols; ++coluna2)
                    {
                        ret.Add(Convert.ToInt16(valorPontual * valFactor));
                    }
                }
            }
            return ret;
        }
    }
}
