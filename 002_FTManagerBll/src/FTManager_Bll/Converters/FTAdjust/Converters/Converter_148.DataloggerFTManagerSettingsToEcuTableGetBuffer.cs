/*
 * Builds byte buffers from the settings held in Ajuste: datalogger channel settings, LED
 * configuration, security settings and generic ECU tables. Each top-level builder appends fields
 * in a fixed order and calls small helpers that return their own ByteArray, which the caller
 * appends. The byte layout therefore follows the order of the calls. Flag groups are packed into
 * BitArrays and converted through BitMisc.FromReverseBitArray. Numbers are narrowed with Convert,
 * which throws OverflowException on out-of-range input except where the code clamps first. The
 * datalogger builder changes Ajuste's channel list in place before writing it.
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
    public partial class Converter_148 : IConverter
    {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue so the datalogger scale is computed for this
        /// converter's version.
        /// </summary>
        private static readonly int VERSION = 148;

        /// <summary>
        /// Writes a channel count followed by one record per channel: id, control bits, RGB,
        /// smooth, group, order, then min and max in raw units. The result is always exactly
        /// FTMANAGER_SETTINGS_BUFFER_SIZE_V1 bytes long.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // REMOVE IGNICUT E DIGITAL PORT
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            // RemoveAll edits the live settings list, so the removed channels are also gone from
            // Ajuste after this call, not just from the buffer.
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel4Index);

            // REMOVE CANAIS DE ACORDO COM A CAPACIDADE
            if (Ajuste.Datalogger.FTManagerChannels.Count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                Ajuste.Datalogger.FTManagerChannels.RemoveRange(DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1, Ajuste.Datalogger.FTManagerChannels.Count - DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1);

            // numero de canais
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.FTManagerChannels.Count));
            // gera dados de cada canal
            for (int i = 0; i < Ajuste.Datalogger.FTManagerChannels.Count; i++)
            {
                // Each later record is appended directly after the previous one with no separator,
                // so field order here defines the layout.
                var item = Ajuste.Datalogger.FTManagerChannels[i];

                // id
                buffer.Add(Convert.ToUInt16(item.ChannelID));

                // enable, visible, fix, auto
                var bits1 = new System.Collections.BitArray(8, false);
                // Bits 6 and 7 stay false. The bit order in the output byte is decided by
                // FromReverseBitArray.
                bits1.Set(0, item.Enable);
                bits1.Set(1, item.Visible);
                bits1.Set(2, item.FixScale);
                bits1.Set(3, item.MinAuto);
                bits1.Set(4, item.MaxAuto);
                bits1.Set(5, item.TimeBased);
                byte[] ctrlB1 = FTManager_Bll.Util.BitMisc.FromReverseBitArray(bits1);
                buffer.Add(ctrlB1);

                // color
                buffer.Add(Convert.ToByte(item.ColorR));
                buffer.Add(Convert.ToByte(item.ColorG));
                buffer.Add(Convert.ToByte(item.ColorB));

                // smooth
                buffer.Add(Convert.ToByte(item.Smooth));

                // extras
                buffer.Add(Convert.ToByte(item.Group));
                // Convert.ToByte throws OverflowException if Order is above 255 or negative.
                buffer.Add(Convert.ToByte(item.Order)); // não trabalhei pra colocar 16bits!!

                // min, max
                // retiramos a conversão!
                double scale = MeasureValueUtils.GetMeasureValue(item.ChannelID, 1, Ajuste, VERSION);
                double min = item.MinValue / scale;
                double max = item.MaxValue / scale;
                // NaN appears when both value and scale are 0 and is written as 0. A zero scale
                // with a nonzero value gives infinity, which the clamps below cap.
                if (double.IsNaN(min)) min = 0;
                if (double.IsNaN(max)) max = 0;
                // The clamps keep min and max inside the Int16 range, so Convert.ToInt16 cannot
                // overflow. Convert.ToInt16 rounds halves to even, e.g. 2.5 becomes 2.
                if (min < -32768) min = -32768;
                if (min > 32767) min = 32767;
                if (max < -32768) max = -32768;
                if (max > 32767) max = 32767;

                buffer.Add(Convert.ToInt16(min));
                buffer.Add(Convert.ToInt16(max));
            }

            // clear buffer to maximum size
            var newBytes = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_V1]);
            // Copies into a zero-filled buffer of fixed size. Unused space stays zero, and bytes
            // beyond the size are dropped silently.
            for (int i = 0; i < buffer.Count; i++)
            {
                if (i < newBytes.Count) newBytes[i] = buffer[i];
            }

            return newBytes;
        }

        /// <summary>
        /// Layout: LED flags, day brightness, night brightness, then four side-LED blocks in order
        /// 1 to 4.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // LED_FLAGS
            buffer.Add(LedsFlags_GetBuffer());

            // BRIGTHESS
            buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));

            // LED_SIDES
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return buffer;
        }

        private ByteArray LedsFlags_GetBuffer()
        {
            var buffer = new ByteArray();

            // led bar flags
            var ledBarFlags = new BitArray(32, false);
            ledBarFlags.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

            // A BitArray built from one byte puts the least significant bit at index 0. Only the
            // two low bits of the mode are kept, and they are placed swapped. For example, mode 2
            // (binary 10) sets flag bit 1 and clears flag bit 2.
            BitArray ledBarMode = new System.Collections.BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            ledBarFlags.Set(1, ledBarMode[1]);
            ledBarFlags.Set(2, ledBarMode[0]);

            // The alert mode uses the same swapped two-bit packing, in flag bits 3 and 4. The
            // remaining bits of the 32-bit flag word stay false.
            BitArray ledBarAlertMode = new System.Collections.BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            ledBarFlags.Set(3, ledBarAlertMode[1]);
            ledBarFlags.Set(4, ledBarAlertMode[0]);

            byte[] ledBarFlagsBytes = FTManager_Bll.Util.BitMisc.FromReverseBitArray(ledBarFlags);
            buffer.Add(ledBarFlagsBytes);

            return buffer;
        }

        /// <summary>
        /// A side block is its color, its flags, then exactly three conditions in fixed order.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            var buffer = new ByteArray();

            buffer.Add(Convert.ToInt16(ledSideConfig.Color));
            buffer.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return buffer;
        }

        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            var buffer = new ByteArray();

            // led side flags
            var ledSideFlagsToSend = new BitArray(16, false);

            // Color mode follows the same swapped low-two-bit packing as the LED bar mode, in bits
            // 0 and 1. Bit 2 carries Enabled.
            BitArray ledSideColorMode = new System.Collections.BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            ledSideFlagsToSend.Set(0, ledSideColorMode[1]);
            ledSideFlagsToSend.Set(1, ledSideColorMode[0]);

            ledSideFlagsToSend.Set(2, ledSideFlags.Enabled);

            byte[] ledSideFlagsBytes = FTManager_Bll.Util.BitMisc.FromReverseBitArray(ledSideFlagsToSend);
            buffer.Add(ledSideFlagsBytes);

            return buffer;
        }

        /// <summary>
        /// The first three fields are written unsigned and the two value limits signed. Negative
        /// Operation, Activation or DashItem values make Convert.ToUInt16 throw.
        /// </summary>
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            var buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(ledCondition.Operation));
            buffer.Add(Convert.ToUInt16(ledCondition.Activation));
            buffer.Add(Convert.ToUInt16(ledCondition.DashItem));
            buffer.Add(Convert.ToInt16(ledCondition.ValueInf));
            buffer.Add(Convert.ToInt16(ledCondition.ValueSup));

            return buffer;
        }

        /// <summary>
        /// Layout: security flags, tuner password field, locked-items bitmap.
        /// </summary>
        private ByteArray SecurityConfigGetBuffer()
        {
            var buffer = new ByteArray();

            // SECURITY_FLAGS
            buffer.Add(SecurityFlags_GetBuffer());

            // SecurityConfig - TUNER_PASSWORD
            buffer.Add(Security_Tuner_Password_GetBuffer());

            // SecurityConfig - TUNER_ITEMS LOCKED
            buffer.Add(Security_Tuner_Items_GetBuffer());

            return buffer;
        }

        private ByteArray SecurityFlags_GetBuffer()
        {
            var buffer = new ByteArray();

            // security flags
            var securityFlags = new BitArray(32, false);
            securityFlags.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            securityFlags.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            byte[] securityFlagsBytes = FTManager_Bll.Util.BitMisc.FromReverseBitArray(securityFlags);
            buffer.Add(securityFlagsBytes);

            return buffer;
        }

        /// <summary>
        /// The stored password is decrypted only when it is non-empty. An empty or null setting
        /// yields a field of zeros.
        /// </summary>
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            var buffer = new ByteArray();
            string tuner_password = "";

            if (!String.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                tuner_password = FTManager_Bll.Util.AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            // The field always has PASSWORD_MAX_SIZE entries. Characters beyond that length are
            // dropped and shorter passwords are padded with zero bytes.
            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (tuner_password.Length > i)
                    buffer.Add(tuner_password[i]);
                else
                    buffer.Add((byte)0);
            }

            return buffer;
        }

        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            var buffer = new ByteArray();

            // Every bit starts true. Indexes that are not SecurityItemEnum values, and enum items
            // with no entry in the list, are therefore sent as locked.
            var bitArrayLockedItems = new System.Collections.BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);

            for (int i = 0; i < bitArrayLockedItems.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;
                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
                    {
                        // When several list entries share an item, Find uses the first one.
                        bitArrayLockedItems.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
                    }
                }
            }

            // BitArray.CopyTo into a byte array puts bit 0 in the least significant bit of the
            // first byte, and so on, eight items per byte.
            byte[] lockedItems = new byte[bitArrayLockedItems.Count / 8];
            bitArrayLockedItems.CopyTo(lockedItems, 0);
            buffer.Add(lockedItems);

            return buffer;
        }

        /// <summary>
        /// Passing Count + 1 makes the decremented sizes in the other overload equal the table's
        /// own row and column counts, so nothing is padded or cut off.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        /// <summary>
        /// rows and cols are one more than the grid size to write. Cells beyond the table's data
        /// are written as zero, and a smaller size truncates. For example, 2 rows and 3 columns
        /// with rows=4, cols=5 write 4 column values (the last one 0), two data rows of 4 values
        /// each, then one all-zero row.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray Buffer = new ByteArray();

            rows--;
            cols--;

            // TAMANHO DO MAPA
            double xFacRow = EcuTable.FatorConversao(rowType);
            double xFacCol = EcuTable.FatorConversao(colType);
            double xFacVal = EcuTable.FatorConversao(valType);

            // The header holds the table's real row and column counts, not the padded grid size.
            // Convert.ToByte throws on counts above 255.
            Buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
            Buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));

            // COLUMNS
            var colUsado = 0.0;
            for (int i = 0; i < cols; i++)
            {
                if (i < ecuTable.Colunas.Count)
                    colUsado = ecuTable.Colunas[i];
                else
                    colUsado = 0;

                // The axis and cell values are multiplied by their type's factor and must fit
                // Int16 after scaling, or Convert.ToInt16 throws.
                Buffer.Add(Convert.ToInt16(colUsado * xFacCol));
            }

            // ROW/VAL
            var rowUsado = 0.0;
            for (int row = 0; row < rows; row++)
            {
                // Each row is written as its axis value followed by one cell per written column.
                if (row < ecuTable.Linhas.Count)
                {
                    rowUsado = ecuTable.Linhas[row];
                    Buffer.Add(Convert.ToInt16(rowUsado * xFacRow));

                    var valUsado = 0.0;
                    for (int col = 0; col < cols; col++)
                    {
                        if (col < ecuTable.Colunas.Count)
                            valUsado = ecuTable.Tabela[rowUsado][ecuTable.Colunas[col]];
                        else
                            valUsado = 0;

                        Buffer.Add(Convert.ToInt16(valUsado * xFacVal));
                    }
                }
                else
                {
                    // A padding row is a zero axis value followed by cols zero cells.
                    rowUsado = 0;
                    Buffer.Add(Convert.ToInt16(rowUsado * xFacRow));

                    var valUsado = 0.0;
                    for (int col = 0; col < cols; col++)
                    {
                        Buffer.Add(Convert.ToInt16(valUsado * xFacVal));
                    }
                }
            }

            return Buffer;
        }
    }
}
