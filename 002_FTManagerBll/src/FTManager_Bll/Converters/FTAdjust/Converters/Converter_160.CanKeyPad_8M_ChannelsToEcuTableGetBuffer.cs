/*
 * Serializes parts of the loaded adjustment in Ajuste into ByteArray blocks for layout version
 * 160: CAN keypad channel lists, CAN alarm and sensor flag words, datalogger settings with a
 * channel table padded to capacity, a fixed-size block of FTManager channel display settings, LED
 * configuration, security data, and ECU tables. Composite builders call the smaller *_GetBuffer
 * methods and append their results in a fixed order, and that order is the byte layout. Flag words
 * are built as BitArrays and turned into bytes by BitMisc.FromReverseBitArray, except the security
 * menu bitmap, which uses BitArray.CopyTo. DataloggerFTManagerSettingsGetBuffer also changes
 * Ajuste by removing entries from Datalogger.FTManagerChannels.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_160 : IConverter
    {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue so that channel scale factors are looked up
        /// for this layout version.
        /// </summary>
        private static readonly int VERSION = 160;

        /// <summary>
        /// Appends channels 1 to 8 in order as unsigned 16-bit words, 8 words in all;
        /// Convert.ToUInt16 throws OverflowException for any channel value below 0 or above 65535.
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
        /// Same scheme as the 8-channel keypad but with 5 words, channels 1 to 5.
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
        /// Same scheme with 4 words, channels 1 to 4.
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
        /// Only bits 0 to 4 of the 16-bit word are set from the alarm flags and the rest stay
        /// false; how bit positions map onto bytes is decided by BitMisc.FromReverseBitArray.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bits = new BitArray(16);
            bits.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            bits.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            bits.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            bits.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            bits.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);
            byte[] bt = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bt);

            return buffer;
        }


        /// <summary>
        /// Lambda flags come before EGT flags, so swapping these calls would swap the two words on
        /// the wire.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(SensorLambdaFlags_GetBuffer());
            buffer.Add(SensorEgtFlags_GetBuffer());

            return buffer;
        }


        /// <summary>
        /// Bits 0 to 2 hold the cylinder, side and exhaust flags in that order; the other 13 bits
        /// stay false.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bits = new BitArray(16);
            bits.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bits.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bits.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);
            byte[] bt = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bt);

            return buffer;
        }

        /// <summary>
        /// Uses the same bit positions as the lambda flags so the two words line up.
        /// </summary>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            var bits = new BitArray(16);
            bits.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            bits.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            bits.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);
            byte[] bt = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bt);

            return buffer;
        }

        /// <summary>
        /// Layout: flag word, RPM_Start, SampleRate, Speed_Start, finish timeout, one zero word,
        /// channel count word, then one ID/clock-divider pair per channel padded out to channel
        /// capacity.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(DataloggerFlags_GetBuffer());
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // The timeout is sent in 0.01 units: 2.5 / 0.01 gives about 250.0, and
            // Convert.ToUInt16 rounds to the nearest integer, so small floating errors such as
            // 7.000000000000001 still give 7.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
            buffer.Add(Convert.ToUInt16(0));
            // The count word comes from ChannelCount, while the pairs below come from the Channels
            // list.
            int CanalCount = Ajuste.Datalogger.ChannelCount;
            buffer.Add(Convert.ToUInt16(CanalCount));

            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                {
                    buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                    buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
                }
            }
            // Fills the table to DATALOGGER_CHANNELS_CAPACITY_256 entries using
            // default-constructed channel items; with 10 channels this adds capacity minus 10
            // filler pairs, and when Channels.Count is at or over capacity the loop adds none.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count; i++)
            {

                var channegNull = new FTManager_Bll.FTAdjust.Datalogger.DataloggerChannelItem();
                {
                    buffer.Add(Convert.ToUInt16(channegNull.ChannelID));
                    buffer.Add(Convert.ToUInt16(channegNull.ChannelDivClock));
                }
            }
            return buffer;
        }


        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bits = new BitArray(16);
            // Bits 0 to 3 copy boolean flags directly; bit 4 is true only when the auto reference
            // is Speed.
            bits.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            bits.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bits.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bits.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            bits.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == FTManager_Bll.FTAdjust.Datalogger.DataloggerFlagsType.DataloggerStartRefEnum.Speed);
            // StartMode goes through Int16 into a 32-bit BitArray, and only its two low bits are
            // used, in swapped order: mode 2 (binary 10) sets bit 5 and clears bit 6, mode 1 does
            // the reverse, and higher bits are dropped.
            BitArray bits_aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            bits.Set(5, bits_aux[1]);
            bits.Set(6, bits_aux[0]);
            // Bits 7 to 9 are plain booleans; bits 10 to 15 stay false.
            bits.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            bits.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
            bits.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

            byte[] bt = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bt);

            return buffer;
        }

        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // não tem canais de ignição cut, outras entradas digitais e advanced no Datalogger
            // vamos agora remover esses itens da lista de Datalogger para mandar para a FTManager
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.IgnCutIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel3Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel4Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel5Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel6Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel7Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel8Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex);

            int FTManagerSettingsCount = Ajuste.Datalogger.FTManagerChannels.Count;
            // Caps the count at FTMANAGER_SETTINGS_CAPACITY_V2, so any channels past that index
            // are not written.
            FTManagerSettingsCount = FTManagerSettingsCount >= FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2 ? FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2 : FTManagerSettingsCount;


            // The settings version goes first, followed by the channel count as an unsigned 16-bit
            // word.
            buffer.Add(FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_VERSION);

            buffer.Add(Convert.ToUInt16(FTManagerSettingsCount));

            for (int i = 0; i < FTManagerSettingsCount; i++)
            {

                var channel = Ajuste.Datalogger.FTManagerChannels[i];

                // Each record is channel ID (16 bits), one flag byte, R, G and B bytes, smooth,
                // group and order bytes, then scaled minimum and maximum as signed 16-bit words.
                buffer.Add(Convert.ToUInt16(channel.ChannelID));

                // An 8-bit BitArray makes the per-channel flags a single byte; bits 6 and 7 stay
                // false.
                BitArray bits = new BitArray(8);
                bits.Set(0, channel.Enable);
                bits.Set(1, channel.Visible);
                bits.Set(2, channel.FixScale);
                bits.Set(3, channel.MinAuto);
                bits.Set(4, channel.MaxAuto);
                bits.Set(5, channel.TimeBased);
                byte[] bt = BitMisc.FromReverseBitArray(bits);
                buffer.Add(bt);

                // Convert.ToByte throws OverflowException for any of these values outside 0 to
                // 255.
                buffer.Add(Convert.ToByte(channel.ColorR));
                buffer.Add(Convert.ToByte(channel.ColorG));
                buffer.Add(Convert.ToByte(channel.ColorB));
                buffer.Add(Convert.ToByte(channel.Smooth));
                buffer.Add(Convert.ToByte(channel.Group));
                buffer.Add(Convert.ToByte(channel.Order));


                // The display value for a raw reading of 1 gives the multiplier, so dividing user
                // limits by it gives raw units: with a multiplier of 0.1, a MinValue of 12.5
                // becomes 125.
                double Valor_Multiplicacao = MeasureValueUtils.GetMeasureValue(channel.ChannelID, 1, this.Ajuste, VERSION);

                double Valor_Min = channel.MinValue / Valor_Multiplicacao;
                double Valor_Max = channel.MaxValue / Valor_Multiplicacao;
                // A zero multiplier gives NaN for 0/0, reset here to 0, or plus or minus infinity
                // for other values, which the clamps below pin to the Int16 limits.
                if (double.IsNaN(Valor_Min)) Valor_Min = 0; if (double.IsNaN(Valor_Max)) Valor_Max = 0;
                // Clamping keeps Convert.ToInt16 from throwing on out-of-range limits; in-range
                // values are rounded to the nearest integer when converted.
                if (Valor_Min < Int16.MinValue) Valor_Min = Int16.MinValue; if (Valor_Min > Int16.MaxValue) Valor_Min = Int16.MaxValue;
                if (Valor_Max < Int16.MinValue) Valor_Max = Int16.MinValue; if (Valor_Max > Int16.MaxValue) Valor_Max = Int16.MaxValue;
                buffer.Add(Convert.ToInt16(Valor_Min));
                buffer.Add(Convert.ToInt16(Valor_Max));
            }

            // Copies the built bytes into a zero-filled array sized
            // FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL: shorter output is padded with zeros and longer
            // output is cut off at that size, so the block has a fixed length.
            var FTRunner_SETTINGS_BUFFER_SIZE_vnull = new ByteArray(new byte[FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);
            for (int i = 0; i < buffer.Count; i++)
            {
                if (i < FTRunner_SETTINGS_BUFFER_SIZE_vnull.Count)
                    FTRunner_SETTINGS_BUFFER_SIZE_vnull[i] = buffer[i];
            }

            return FTRunner_SETTINGS_BUFFER_SIZE_vnull;
        }

        /// <summary>
        /// Layout: 32-bit LED flag word, day and night brightness as signed 16-bit words, then the
        /// four side LED blocks in order 1 to 4.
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

            // Uses a 32-bit word: bit 0 enables the RPM bar, bits 1 and 2 hold the two low bits of
            // the bar mode, and bits 3 and 4 hold the two low bits of the alert mode.
            BitArray bits = new BitArray(32);
            bits.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);
            // As with the datalogger start mode, the two low bits are stored high bit first: mode
            // 3 sets bits 1 and 2, and mode 2 sets only bit 1; Convert.ToByte throws for values
            // above 255.
            BitArray bits_aux = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            bits.Set(1, bits_aux[1]);
            bits.Set(2, bits_aux[0]);
            BitArray bits_aux2 = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            bits.Set(3, bits_aux2[1]);
            bits.Set(4, bits_aux2[0]);
            byte[] bt = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bt);

            return buffer;
        }

        /// <summary>
        /// Each side LED block is its color word, its flag word, and three condition blocks in
        /// order 1 to 3, so all four side blocks have the same length.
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

            // The two low bits of ColorMode go to positions 0 and 1 with bit 1 first, and Enabled
            // goes to bit 2.
            BitArray bits = new BitArray(16);
            BitArray bits_aux = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            bits.Set(0, bits_aux[1]);
            bits.Set(1, bits_aux[0]);
            bits.Set(2, ledSideFlags.Enabled);
            byte[] bt = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bt);

            return buffer;
        }

        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray buffer = new ByteArray();

            // Operation, activation and dash item are unsigned words; the lower and upper
            // thresholds are signed, so they may be negative within -32768 to 32767.
            buffer.Add(Convert.ToUInt16(ledCondition.Operation));
            buffer.Add(Convert.ToUInt16(ledCondition.Activation));
            buffer.Add(Convert.ToUInt16(ledCondition.DashItem));
            buffer.Add(Convert.ToInt16(ledCondition.ValueInf));
            buffer.Add(Convert.ToInt16(ledCondition.ValueSup));

            return buffer;
        }



        /// <summary>
        /// Layout: 32-bit security flag word, fixed-length password field, then the menu lock
        /// bitmap.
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

            BitArray bits = new BitArray(32);
            bits.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            bits.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);
            byte[] bt = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bt);

            return buffer;
        }


        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            string senha = "";
            // The password is stored encrypted and is decrypted here before it is written; a null
            // or empty stored value skips decryption and yields a field of zeros only.
            if (!string.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password)) senha = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            // Always writes PASSWORD_MAX_SIZE entries: password characters through the char
            // overload of Add, then zero bytes; characters past that size are dropped.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Security.SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (senha.Length > i) buffer.Add(senha[i]); else buffer.Add((byte)0);
            }

            return buffer;
        }


        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Every bit starts true, and only indexes that are defined SecurityItemEnum values
            // with a matching item in Lista take that item's Locked value; all other indexes stay
            // true.
            var ss = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);
            for (int i = 0; i < ss.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    var menu = (SecurityItemMenu.SecurityItemEnum)i;
                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
                    {
                        ss.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
                    }
                }
            }
            // BitArray.CopyTo packs bits into bytes with index 0 as the lowest bit of byte 0,
            // unlike the flag words built with FromReverseBitArray; the byte count is ss.Count /
            // 8.
            byte[] outputArray = new byte[ss.Count / 8];
            ss.CopyTo(outputArray, 0);
            buffer.Add(outputArray);


            return buffer;
        }

        /// <summary>
        /// Passes counts one higher than the table's size, so after the decrements in the overload
        /// the loops cover exactly the table's rows and columns with no padding.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, (ecuTable.Linhas.Count + 1), (ecuTable.Colunas.Count + 1));
        }

        /// <summary>
        /// Layout: actual row count byte, actual column count byte, cols column headers, then for
        /// each of rows rows a row header followed by cols values, all signed 16-bit words; slots
        /// past the table are zero.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray buffer = new ByteArray();

            // Callers pass one more than the slot count: for a 2x3 table with rows 5 and cols 5,
            // four column words are written (the last one zero), then four rows of five words
            // each, and rows 3 and 4 are all zeros.
            rows--;
            cols--;

            // Each axis and the cell values have their own factor from FatorConversao, which is
            // multiplied in before the Int16 conversion; a factor of 10 turns 1.5 into 15.
            double fatorRows = EcuTable.FatorConversao(rowType);
            double fatorCols = EcuTable.FatorConversao(colType);
            double fatorVal = EcuTable.FatorConversao(valType);

            // Convert.ToByte throws OverflowException for a table with more than 255 rows or
            // columns.
            buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
            buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));

            double auxColumn = 0;
            for (int c = 0; c < cols; c++)
            {
                if (c < ecuTable.Colunas.Count) auxColumn = ecuTable.Colunas[c];
                else auxColumn = 0;

                // Convert.ToInt16 rounds the scaled header and throws if it lies outside -32768 to
                // 32767; the same holds for row headers and cell values.
                buffer.Add(Convert.ToInt16(auxColumn * fatorCols));
            }

            double auxRow = 0;
            for (int r = 0; r < rows; r++)
            {
                if (r < ecuTable.Linhas.Count)
                {
                    auxRow = ecuTable.Linhas[r];
                    buffer.Add(Convert.ToInt16(auxRow * fatorRows));

                    double auxValue = 0;
                    for (int c = 0; c < cols; c++)
                    {
                        if (c < ecuTable.Colunas.Count)
                        {
                            double key_row = auxRow;
                            double key_col = ecuTable.Colunas[c];

                            // Double keys must match exactly, so when the row value is missing the
                            // lookup retries with the value MathUtils.TruncTo(auxRow, 2) returns.
                            if (ecuTable.Tabela.ContainsKey(key_row) == false)
                                key_row = MathUtils.TruncTo(auxRow, 2);

                            // The column fallback is tried only when some row key was found,
                            // because it indexes into that row's dictionary.
                            if (ecuTable.Tabela.ContainsKey(key_row) && ecuTable.Tabela[key_row].ContainsKey(key_col) == false)
                                key_col = MathUtils.TruncTo(ecuTable.Colunas[c], 2);


                            // A cell still not found after both fallbacks is written as 0.
                            if (ecuTable.Tabela.ContainsKey(key_row) && ecuTable.Tabela[key_row].ContainsKey(key_col))
                                auxValue = ecuTable.Tabela[key_row][key_col];
                            else
                                auxValue = 0;
                        }
                        else
                        {
                            auxValue = 0;
                        }

                        buffer.Add(Convert.ToInt16(auxValue * fatorVal));
                    }

                }
                else
                {
                    // Rows past the table's own rows are written as a zero header followed by cols
                    // zero values, so every row has the same length.
                    auxRow = 0;
                    buffer.Add(Convert.ToInt16(auxRow * fatorRows));

                    double auxValue = 0;
                    for (int c = 0; c < cols; c++)
                    {
                        buffer.Add(Convert.ToInt16(auxValue * fatorVal));
                    }
                }

            }

            return buffer;
        }
    }
}
