/*
 * Decodes raw configuration byte buffers into the settings model held in `Ajuste`: CAN keypad
 * channels, sensor flags, datalogger settings, LED bars, security options and generic 2-D ECU
 * tables. Each decoder keeps one index variable and passes it by `ref` to every read and every
 * `SubArrayFromRefIdx` slice, so the fields must sit in the buffer in exactly the order they are
 * read. Packed flag words are expanded with `ToReverseBitArray` and read bit by bit. Two-bit
 * fields are rebuilt into an integer before enum conversion. Table decoding reports failures
 * through `OnEcuTableSetDataError` instead of always throwing.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_181 : IConverter
    {
        #region IConverter Members

        #endregion

        #region CanKeyPad_4_Channels

        /// <summary>
        /// Reads four consecutive 16-bit values, one per keypad channel in order 1 to 4, so the
        /// block takes 8 bytes.
        /// </summary>
        private void CanKeyPad_4_Channels_SetData(ByteArray buffer)
        {
            var it = 0;
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = ((int)buffer.ToUShort(ref it)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = ((int)buffer.ToUShort(ref it)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = ((int)buffer.ToUShort(ref it)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = ((int)buffer.ToUShort(ref it)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
        }

        #endregion

        #region SensorsSettings

        /// <summary>
        /// The buffer holds two 2-byte flag words, lambda first and then EGT, each sliced off the
        /// shared index in that order.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                var startidx = 0;
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref startidx, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref startidx, 2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Requires at least 16 bits, which is a full 2-byte word. Only bits 0 to 2 are mapped, to
        /// cylinder, side and exhaust sensors; the other bits are ignored.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            var bit_array = buffer.ToArray().ToReverseBitArray();
            if (bit_array.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bit_array[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bit_array[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bit_array[2];
        }

        /// <summary>
        /// Uses the same bit layout and size check as the lambda flags, applied to the second word.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            var bit_array = buffer.ToArray().ToReverseBitArray();
            if (bit_array.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bit_array[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bit_array[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bit_array[2];
        }

        #endregion

        #region Datalogger

        /// <summary>
        /// Layout: a 2-byte flag word, then 16-bit fields for RPM start, sample rate, speed start,
        /// timeout and auto reference, then the channel count and 4 bytes per channel.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                var startidx = 0;
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref startidx, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref startidx);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref startidx)).TryParseEnum(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref startidx);
                // The raw value is in hundredths. For example, a raw 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref startidx) * 0.01;
                // This word is read only to move the index past it, so that the channel count that
                // follows lines up.
                var auto_refernce = buffer.ToUShort(ref startidx);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref startidx);
                // Clearing first means that decoding again replaces the channel list instead of
                // appending to it.
                Ajuste.Datalogger.Channels.Clear();
                // Each channel takes two 16-bit reads, the ID and then the clock divider, so N
                // channels consume 4·N bytes after the count.
                for (var i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    var item = new FTManager_Bll.FTAdjust.Datalogger.DataloggerChannelItem();
                    item.ChannelID = ((int)buffer.ToUShort(ref startidx)).TryParseEnum(item.ChannelID);
                    item.ChannelDivClock = buffer.ToUShort(ref startidx);
                    Ajuste.Datalogger.Channels.Add(item);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Bits 0 to 3 are plain booleans. Bit 4 selects the auto-reference enum value 0 or 1. Bits
        /// 5 and 6 form the start mode. Bits 7 to 9 are the remaining switches.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            var bit_array = buffer.ToArray().ToReverseBitArray();
            if (bit_array.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = bit_array[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bit_array[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bit_array[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bit_array[3];
            // The value is cast directly, so only enum values 0 and 1 can result from this bit.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (FTManager_Bll.FTAdjust.Datalogger.DataloggerFlagsType.DataloggerStartRefEnum)(bit_array[4] ? 1 : 0);

            Byte[] v2_bytearray = new Byte[1];
            // Bit 6 goes into position 0 and bit 5 into position 1, so after `CopyTo` the byte
            // equals bit6 + 2·bit5. For example, bit 5 set and bit 6 clear gives 2.
            BitArray startModeBits = new BitArray(new[] { bit_array.Get(6), bit_array.Get(5) });
            startModeBits.CopyTo(v2_bytearray, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)v2_bytearray[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);

            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bit_array[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = bit_array[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = bit_array[9];
        }

        /// <summary>
        /// A new list is assigned up front, so the result holds only entries from this buffer. Each
        /// entry takes 13 bytes: ID (2), flags (1), six single bytes, and min and max (2 each).
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            Ajuste.Datalogger.FTManagerChannels = new System.Collections.Generic.List<FTManager_Bll.FTAdjust.Datalogger.FTManagerChannelConfig>();

            int startidx = 0;
            // The first word is consumed so that the count can be read at the next position.
            var datalogger_ramaddr = buffer.ToUShort(ref startidx);
            var datalogger_count = buffer.ToUShort(ref startidx);
            // Counts above the capacity are cut down to it. Any entries beyond the capacity are
            // left unread.
            if (datalogger_count > FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
            {
                datalogger_count = (ushort)FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            }

            for (int i = 0; i < datalogger_count; i++)
            {
                var item = new FTManager_Bll.FTAdjust.Datalogger.FTManagerChannelConfig();
                item.ChannelID = ((int)buffer.ToUShort(ref startidx)).TryParseEnum(item.ChannelID);

                // A single flags byte gives 8 bits, of which bits 0 to 5 are used.
                var flags_bitarray = buffer.SubArrayFromRefIdx(ref startidx, 1).ToArray().ToReverseBitArray();
                item.Enable = flags_bitarray[0];
                item.Visible = flags_bitarray[1];
                item.FixScale = flags_bitarray[2];
                item.MinAuto = flags_bitarray[3];
                item.MaxAuto = flags_bitarray[4];
                item.TimeBased = flags_bitarray[5];

                // Each of the six one-byte fields moves the index forward by exactly one through
                // the post-increment.
                item.ColorR = buffer[startidx++];
                item.ColorG = buffer[startidx++];
                item.ColorB = buffer[startidx++];
                item.Smooth = buffer[startidx++];
                item.Group = buffer[startidx++];
                item.Order = buffer[startidx++];
                // `ChannelID` has to be assigned before this point because the measure conversion
                // depends on it. The raw limits are signed 16-bit values.
                item.MinValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref startidx), Ajuste, VERSION);
                item.MaxValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref startidx), Ajuste, VERSION);

                Ajuste.Datalogger.FTManagerChannels.Add(item);
            }
        }

        #endregion

        #region LedsConfig

        /// <summary>
        /// Layout: 4 flag bytes, day and night brightness (2 bytes each), then four 34-byte side
        /// blocks, 144 bytes in all.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int startidx = 0;

            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref startidx, 4));
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref startidx));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref startidx));

            // Each side block fills the `LedsSide` object that already exists in the model, rather
            // than a new instance.
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref startidx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref startidx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref startidx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref startidx, 34));
        }

        private void LedsFlags_SetData(ByteArray buffer)
        {
            var bit_array = buffer.ToArray().ToReverseBitArray();
            if (bit_array.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bit_array[0];

            Byte[] rpmModeByteBuffer = new Byte[1];
            BitArray rpmModeBits = new BitArray(new[] { bit_array.Get(2), bit_array.Get(1) });
            rpmModeBits.CopyTo(rpmModeByteBuffer, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)rpmModeByteBuffer[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            Byte[] rpmAlertModeByteBuffer = new Byte[1];
            BitArray rpmAlertModeBits = new BitArray(new[] { bit_array.Get(4), bit_array.Get(3) });
            rpmAlertModeBits.CopyTo(rpmAlertModeByteBuffer, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)rpmAlertModeByteBuffer[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// A 34-byte block: color (2 bytes), flags (2 bytes), then three 10-byte conditions, so 2 +
        /// 2 + 3·10 = 34.
        /// </summary>
        private void LedsSideConfig_SetData(FTManager_Bll.FTAdjust.Leds.LedsSide ledSideConfig, ByteArray buffer)
        {
            int startidx = 0;

            ledSideConfig.Color = buffer.ToUShort(ref startidx);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref startidx, 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref startidx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref startidx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref startidx, 10));
        }

        /// <summary>
        /// Requires 16 bits. Bits 0 and 1 form the color mode and bit 2 is the enable flag.
        /// </summary>
        private void LedsSideFlags_SetData(FTManager_Bll.FTAdjust.Leds.LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            var bit_array = buffer.ToArray().ToReverseBitArray();

            if (bit_array.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Byte[] colorModeByteBuffer = new Byte[1];
            // Bit 1 becomes the low bit and bit 0 the high bit. For example, bit 0 set and bit 1
            // clear gives color mode 2.
            BitArray colorModeBits = new BitArray(new[] { bit_array.Get(1), bit_array.Get(0) });
            colorModeBits.CopyTo(colorModeByteBuffer, 0);
            ledSideFlags.ColorMode = ((int)colorModeByteBuffer[0]).TryParseEnum(ledSideFlags.ColorMode);
            ledSideFlags.Enabled = bit_array[2];
        }

        /// <summary>
        /// Three 16-bit enum codes followed by signed lower and upper bounds, 10 bytes in total,
        /// read in this fixed order.
        /// </summary>
        private void LedsSideCondition_SetData(FTManager_Bll.FTAdjust.Leds.LedsSideCondition ledCondition, ByteArray buffer)
        {
            int startidx = 0;

            ledCondition.Operation = ((int)buffer.ToUShort(ref startidx)).TryParseEnum(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref startidx)).TryParseEnum(ledCondition.Activation);
            ledCondition.DashItem = ((int)buffer.ToUShort(ref startidx)).TryParseEnum(ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref startidx);
            ledCondition.ValueSup = buffer.ToShort(ref startidx);
        }

        #endregion

        #region SecurityConfig

        /// <summary>
        /// Layout: 4 flag bytes, a 6-byte password, 64 bytes of menu-item bits and a 16-byte test
        /// block, 90 bytes in all.
        /// </summary>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            var startidx = 0;

            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref startidx, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref startidx, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref startidx, 64));
            Security_Test_Block_SetData(buffer.SubArrayFromRefIdx(ref startidx, 16));
        }

        private void SecurityFlags_SetData(ByteArray buffer)
        {
            var bit_array = buffer.ToArray().ToReverseBitArray();

            if (bit_array.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = bit_array[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = bit_array[1];
        }

        /// <summary>
        /// Decodes at most the 6 password bytes as characters, one character per byte through
        /// `Convert.ToChar`.
        /// </summary>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string xpw = String.Empty;

            for (int i = 0; i < buffer.Count; i++)
            {
                // A zero byte ends the password, so any bytes after it are not used.
                if (buffer[i] == 0) break;
                xpw += Convert.ToChar(buffer[i]).ToString();
            }

            // A non-empty password is stored in encrypted form. An empty one is stored as an empty
            // string.
            if (!String.IsNullOrEmpty(xpw))
                Ajuste.SecurityConfig.Security_Tuner_Password = Util.AES256.Encrypt(xpw);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = String.Empty;
        }

        /// <summary>
        /// How many bytes are copied depends on the length of the existing array, not on the buffer
        /// size.
        /// </summary>
        private void Security_Test_Block_SetData(ByteArray buffer)
        {
            for (int i = 0; i < Ajuste.SecurityConfig.Security_Test_Block.Length; i++)
                Ajuste.SecurityConfig.Security_Test_Block[i] = buffer[i];
        }

        /// <summary>
        /// The 64 bytes give 512 bits. Bit i reports whether menu item i is set.
        /// </summary>
        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // A plain `BitArray` over bytes places bit 0 of byte 0 at index 0, bit 0 of byte 1 at
            // index 8, and so on. No reversal is applied here, unlike the other flag words.
            var bit_array = new BitArray(buffer.ToArray());

            if (bit_array.Count < FTManager_Bll.FTAdjust.Security.SecurityItemMenuList.ITEMS_MAX_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.Security_Tuner_Items = new FTManager_Bll.FTAdjust.Security.SecurityItemMenuList();

            for (int i = 0; i < bit_array.Count; i++)
            {
                // Only indices that match a defined enum value produce a menu item. The remaining
                // bits are skipped.
                if (Enum.IsDefined(typeof(FTManager_Bll.FTAdjust.Security.SecurityItemMenu.SecurityItemEnum), i))
                {
                    var sitem = (FTManager_Bll.FTAdjust.Security.SecurityItemMenu.SecurityItemEnum)i;
                    var stype = FTManager_Bll.FTAdjust.Security.SecurityItemMenuList.GetSecurityType(sitem);
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new FTManager_Bll.FTAdjust.Security.SecurityItemMenu(
                        stype, sitem, bit_array.Get(i)));
                }

            }
        }

        #endregion

        #region EcuTable

        /// <summary>
        /// Converts a raw matrix into the table's axes and cells. Row 0 holds the column axis
        /// values and column 0 holds the row axis values, with each value divided by its type's
        /// factor. Cells are keyed first by row value and then by column value.
        /// </summary>
        protected void EcuTableSetData(FTManager_Bll.FTAdjust.Tables.Generic.EcuTable ecuTable, FTManager_Bll.FTAdjust.Adjust.RamParameterType table,
            ByteArray buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum rowType, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum colType,
            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum valType)
        {
            try
            {
                // Set before any parsing, so it names the table being decoded even when a later
                // step throws.
                lastTable = ecuTable.ToString();
                // Every raw value is divided by these factors. For example, a factor of 10 turns a
                // raw 1000 into 100.
                var rowfator = FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.FatorConversao(rowType);
                var colfator = FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.FatorConversao(colType);
                var valfator = FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.FatorConversao(valType);

                var matriz = this.BufferToMatriz(buffer);

                var colunas = new System.Collections.Generic.List<double>();

                // The loop starts at 1 because the corner cell [0][0] is not an axis value. Axis
                // values that repeat are kept only once.
                for (int c = 1; c < matriz[0].Length; c++)
                {
                    var cval = matriz[0][c] / colfator;
                    if (!colunas.Contains(cval)) colunas.Add(cval);
                }

                ecuTable.Colunas = colunas;

                var linhas = new System.Collections.Generic.List<double>();

                // Row axis values come from column 0 of each data row, and repeats are again
                // dropped.
                for (int l = 1; l < matriz.Length; l++)
                {
                    var lval = matriz[l][0] / rowfator;
                    if (!linhas.Contains(lval)) linhas.Add(lval);
                }

                ecuTable.Linhas = linhas;

                var newLinhaCelula = new SerializableDictionary<double, SerializableDictionary<double, double>>();

                for (int l = 1; l < matriz.Length; l++)
                {
                    var newColunaCelula = new SerializableDictionary<double, double>();
                    for (int c = 1; c < matriz[l].Length; c++)
                    {
                        // Each cell is keyed by its own axis value; the guard keeps every key
                        // unique.
                        if (!newColunaCelula.ContainsKey(matriz[0][c] / colfator))
                            newColunaCelula.Add(matriz[0][c] / colfator, matriz[l][c] / valfator);
                    }

                    // When two rows share the same axis value, only the first row's cells are
                    // kept. The same applies to repeated column values within a row.
                    if (!newLinhaCelula.ContainsKey(matriz[l][0] / rowfator)) newLinhaCelula.Add(matriz[l][0] / rowfator, newColunaCelula);
                }

                ecuTable.Tabela = newLinhaCelula;
            }
            catch (Exception ex)
            {
                // `Colunas` and `Linhas` may already have been assigned when a failure occurs
                // here. Handlers receive the table type and the exception, and the rethrow happens
                // only if `Cancel` is still set once they return.
                ecuTable = new FTManager_Bll.FTAdjust.Tables.Generic.EcuTable();

                var ev_args = new EcuTableSetDataErrorEventArgs(table, ex, true);
                OnEcuTableSetDataError?.Invoke(this, ev_args);
                if (ev_args.Cancel) throw ex;
            }
        }

        /// <summary>
        /// Bytes 0 and 1 give the number of rows and columns. Because reading starts at index 0,
        /// those two bytes also become the signed value at [0][0].
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            byte it_linhas = buffer[0];
            byte it_colunas = buffer[1];
            int startidx = 0;
            // For 2 rows and 3 columns this builds a 3×4 matrix, which reads 12 shorts or 24
            // bytes.
            double[][] matriz = new double[it_linhas + 1][];
            for (int i = 0; i < it_linhas + 1; i++)
            {
                matriz[i] = new double[it_colunas + 1];
                for (int j = 0; j < it_colunas + 1; j++)
                {
                    // Every cell is read as a signed 16-bit value, in row-major order.
                    var val = buffer.ToShort(ref startidx);
                    if (j < (it_colunas + 1)) matriz[i][j] = val;
                }
            }

            return matriz;
        }

        #endregion
    }
}
