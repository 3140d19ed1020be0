/*
 * Decodes raw byte buffers into the settings held by Ajuste and into EcuTable objects: LED bar
 * flags, side LED colour and conditions, security flags, password and menu items, and 2D tables.
 * Composite decoders keep a running bufferIdx and cut fixed-size sub-buffers in sequence, so each
 * field's offset depends on the sizes read before it. Bit-field decoders turn the bytes into a
 * BitArray, reject buffers with too few bits, and rebuild small enum values from pairs of bits.
 * Tables are first unpacked into a short matrix by BufferToMatriz and then split into axes and
 * cells by EcuTableSetData.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static FTManager_Bll.FTAdjust.Adjust;
using static FTManager_Bll.FTAdjust.Interface.InterfaceDashItem;
using static FTManager_Bll.FTAdjust.Leds.LedsFlagsType;
using static FTManager_Bll.FTAdjust.Leds.LedsSideCondition;
using static FTManager_Bll.FTAdjust.Leds.LedsSideFlagsType;
using static FTManager_Bll.FTAdjust.Security.SecurityItemMenu;
using static FTManager_Bll.FTAdjust.Tables.Generic.EcuTable;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_173 : IConverter
    {

        private void LedsFlags_SetData(ByteArray buffer)
        {
            // Every flag index below refers to the BitArray returned by ToReverseBitArray; at
            // least 32 bits are required, so the buffer must hold four or more bytes.
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (flags.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = flags[0];

            var byteSize = 1;
            var led_bar_rpm_mode = new byte[byteSize];
            // The first array element becomes bit 0 of the byte, so the mode is flags[2] + 2 ×
            // flags[1]; for example, flags[1] true and flags[2] false gives 2.
            new BitArray(new[] { flags.Get(2), flags.Get(1) }).CopyTo(led_bar_rpm_mode, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)led_bar_rpm_mode[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);
            var led_bar_rpm_alert_mode = new byte[byteSize];
            // Same two-bit packing: the alert mode is flags[4] + 2 × flags[3].
            new BitArray(new[] { flags.Get(4), flags.Get(3) }).CopyTo(led_bar_rpm_alert_mode, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)led_bar_rpm_alert_mode[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            // The layout is a colour word, a 2-byte flag block, then three 10-byte conditions.
            // Because bufferIdx is shared, reordering these reads shifts every later field.
            var bufferIdx = 0;
            ledSideConfig.Color = buffer.ToUShort(ref bufferIdx);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref bufferIdx, 0x02));
            // Each condition takes 10 bytes, matching the five 16-bit fields that
            // LedsSideCondition_SetData reads.
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref bufferIdx, 2 + 4 + 2 + 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref bufferIdx, 2 + 4 + 2 + 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref bufferIdx, 2 + 4 + 2 + 2));
        }

        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {

            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (flags.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            var byteSize = 1;
            var colorMode = new byte[byteSize];
            // Colour mode is flags[1] + 2 × flags[0], so flags[0] true and flags[1] false gives 2.
            new BitArray(new[] { flags.Get(1), flags.Get(0) }).CopyTo(colorMode, 0);
            ledSideFlags.ColorMode = ((int)colorMode[0]).TryParseEnum(ledSideFlags.ColorMode);
            ledSideFlags.Enabled = flags[2];
        }

        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            var bufferIdx = 0;
            // Fields are read in order, as three unsigned enum codes followed by the signed lower
            // and upper values.
            ledCondition.Operation = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(ledCondition.Activation);
            ledCondition.DashItem = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref bufferIdx);
            ledCondition.ValueSup = buffer.ToShort(ref bufferIdx);
        }

        private void SecurityConfigSetData(ByteArray buffer)
        {
            // The layout is 4 bytes of flags, 6 bytes of password and 0x40 (64) bytes of menu-item
            // bits, read in that order through the shared index.
            var bufferIdx = 0;
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 0x04));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 0x06));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 0x40));
        }

        private void SecurityFlags_SetData(ByteArray buffer)
        {
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (flags.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = flags[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = flags[1];
        }

        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string str = string.Empty;
            // Each byte becomes the char with that code, and the first zero byte ends the text.
            // With 6 bytes and no zero, all six characters are kept.
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0x00) break;
                str += Convert.ToChar(buffer[i]);
            }
            // A non-empty password is stored only in its AES256.Encrypt form; an empty one is
            // stored as string.Empty.
            if (!string.IsNullOrEmpty(str)) Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(str);
            else Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // A BitArray built from bytes takes bit 0 from the lowest bit of byte 0, so byte 0 =
            // 0x08 sets only index 3. Sixty-four bytes give 512 bits.
            var items = new BitArray(buffer.ToArray());
            if (items.Count < SecurityItemMenuList.ITEMS_MAX_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");
            // The previous list is replaced, not merged.
            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
            for (int i = 0; i < items.Count; i++)
            {
                // Only indexes that are defined SecurityItemEnum values produce an entry; any
                // other bits are ignored.
                if (System.Enum.IsDefined(typeof(SecurityItemEnum), i))
                {
                    var item = (SecurityItemEnum)i;
                    var type = SecurityItemMenuList.GetSecurityType(item);
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new FTManager_Bll.FTAdjust.Security.SecurityItemMenu(type, item, items.Get(i)));
                }
            }
        }

        protected void EcuTableSetData(EcuTable ecuTable, RamParameterType table, ByteArray buffer, ValueTypeEnum rowType, ValueTypeEnum colType, ValueTypeEnum valType)
        {
            try
            {
                var rowFator = EcuTable.FatorConversao(rowType);
                var colFator = EcuTable.FatorConversao(colType);
                var valFator = EcuTable.FatorConversao(valType);

                // Row 0 from index 1 holds the column axis, column 0 from index 1 holds the row
                // axis, and the remaining cells are values.
                var data = BufferToMatriz(buffer);

                var colunas = new List<double>();
                for (int j = 1; j < data[0].Length; j++)
                {
                    // Raw axis values are divided by their conversion factor. For example, raw 100
                    // and 200 with factor 10 give columns 10 and 20.
                    var value = data[0][j] / colFator;
                    if (!colunas.Contains(value)) colunas.Add(value);
                }
                ecuTable.Colunas = colunas;

                var linhas = new List<double>();
                for (int i = 1; i < data.Length; i++)
                {
                    var value = data[i][0] / rowFator;
                    // Repeated axis values are listed once, in order of first appearance.
                    if (!linhas.Contains(value)) linhas.Add(value);
                }
                ecuTable.Linhas = linhas;

                var map = new SerializableDictionary<double, SerializableDictionary<double, double>>();

                for (int i = 1; i < data.Length; i++)
                {
                    var array = new SerializableDictionary<double, double>();
                    for (int j = 1; j < data[i].Length; j++)
                    {
                        // Each cell is keyed by its own axis value; the first cell for a repeated
                        // axis value wins.
                        if (!array.ContainsKey(data[0][j] / colFator))
                            array.Add(data[0][j] / colFator, data[i][j] / valFator);
                    }

                    // Only the first row for a repeated row-axis value is kept.
                    if (!map.ContainsKey(data[i][0] / rowFator))
                        map.Add(data[i][0] / rowFator, array);
                }

                ecuTable.Tabela = map;
            }
            catch (Exception ex)
            {
                // If eventArgs.Cancel is true after the handlers run, the exception is rethrown;
                // otherwise decoding stops without an error reaching the caller.
                ecuTable = new EcuTable();
                var eventArgs = new EcuTableSetDataErrorEventArgs(table, ex, true);
                OnEcuTableSetDataError?.Invoke(this, eventArgs);
                if (eventArgs.Cancel) throw ex;
            }
        }

        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            // Both counts come from the first two bytes, but reading also starts at index 0, so
            // those same bytes form the first short and land in data[0][0], a cell EcuTableSetData
            // never uses.
            int tabelaRowDataCount = buffer[0];
            int tabelaColDataCount = buffer[1];

            var bufferIdx = 0;

            // The matrix has one extra row and column for the axes. With 2 rows and 3 columns, it
            // holds 3 × 4 = 12 shorts read in row-major order.
            var data = new double[tabelaRowDataCount + 1][];
            for (int i = 0; i < tabelaRowDataCount + 1; i++)
            {
                data[i] = new double[tabelaColDataCount + 1];
                for (int j = 0; j < tabelaColDataCount + 1; j++)
                {
                    var value = buffer.ToShort(ref bufferIdx);
                    if (j < tabelaColDataCount + 1) data[i][j] = value;
                }
            }

            return data;
        }
    }



}
