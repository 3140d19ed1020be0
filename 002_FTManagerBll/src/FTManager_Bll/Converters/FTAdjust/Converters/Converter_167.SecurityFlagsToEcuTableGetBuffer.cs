/*
 * Serializes settings into byte buffers for converter version 167. It packs the security flags
 * into a 32-bit word, pads the tuner password to a fixed size with zero bytes, builds a lock
 * bitmap for the tuner menu items, and writes a generic two-axis table. The security builders read
 * from Ajuste.SecurityConfig, while the table builders take the table as an argument. Each method
 * returns a new ByteArray and keeps no state between calls.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;

using FTManager_Bll.FTAdjust.Security;

using System.Collections.Generic;
using FTManager_Bll.FTAdjust.Tables.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_167 : IConverter
    {
        private static readonly int VERSION = 167;

        #region SecurityFlags

        /// <summary>
        /// Bit of each security flag in the flag word.
        /// </summary>
        private enum Flags { SerialNr_Lock = 0, Tuner_Enabled = 1 }

        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Only bits 0 and 1 can be set here, so the other thirty bits of the word stay
            // cleared.
            BitArray bits = new BitArray(32, false);
            bits.Set((int)Flags.SerialNr_Lock, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            bits.Set((int)Flags.Tuner_Enabled, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);
            byte[] bytes = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytes);
            return buffer;
        }
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // With no stored password the string stays empty and the loop below writes
            // PASSWORD_MAX_SIZE zero bytes.
            string password = "";
            if (!string.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                password = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);
            // A three-character password writes its three characters and then zeros up to
            // PASSWORD_MAX_SIZE; characters past that size are dropped.
            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
                if (password.Length > i) buffer.Add(password[i]);
                else buffer.Add((byte)0);
            return buffer;
        }
        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // All bits start set, so an index that is not a defined item, or an item missing from
            // the list, is written as 1.
            BitArray bits = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);
            for (int i = 0; i < bits.Count; i++)
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum item = (SecurityItemMenu.SecurityItemEnum)i;
                    // The first list entry for the item decides its bit through its Locked value.
                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == item) != null)
                        bits.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == item).Locked);
                }
            byte[] bytes = new byte[bits.Count / 8];
            // BitArray.CopyTo packs bit 0 into the lowest bit of the first byte, eight bits per
            // byte.
            bits.CopyTo(bytes, 0);
            buffer.Add(bytes);
            return buffer;
        }

        #endregion SecurityFlags

        #region Tabela generica

        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name,
            EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            // The +1 on each count cancels the decrement in the overload, so exactly the table's
            // own rows and columns are written.
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name,
            EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType,
            int rows, int cols)
        {
            ByteArray buffer = new ByteArray();
            // Output layout: row count byte, column count byte, cols column values, then for each
            // row its row value and cols cell values, all as Int16. For example, rows=9 and cols=9
            // write 8 rows of 8 cells, with zeros filling whatever the table lacks.
            rows--; cols--;
            double rowFactor = EcuTable.FatorConversao(rowType);
            double colFactor = EcuTable.FatorConversao(colType);
            double valFactor = EcuTable.FatorConversao(valType);

            // The header holds the table's real counts, not the padded size; Convert.ToByte throws
            // OverflowException for counts above 255.
            buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
            buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));

            double cur_col = 0;
            for (int _c = 0; _c < cols; _c++)
            {
                if (_c < ecuTable.Colunas.Count)
                    cur_col = ecuTable.Colunas[_c];
                else
                    cur_col = 0;

                // Axis values are scaled before conversion, so 2.5 with a factor of 10 becomes 25;
                // Convert.ToInt16 throws OverflowException outside the Int16 range.
                buffer.Add(Convert.ToInt16(cur_col * colFactor));
            }
            double cur_row = 0;
            for (int _r = 0; _r < rows; _r++)
            {
                if (_r < ecuTable.Linhas.Count)
                {
                    cur_row = ecuTable.Linhas[_r];
                    buffer.Add(Convert.ToInt16(cur_row * rowFactor));//adicionar valor da linha
                    double val = 0;
                    for (int _c = 0; _c < cols; _c++)
                    {
                        if (_c < ecuTable.Colunas.Count)
                        {
                            double rowIndex = cur_row;
                            double colIndex = ecuTable.Colunas[_c];
                            // If the exact key is missing, the lookup retries with the value
                            // truncated to two decimals. The column retry only happens when a row
                            // entry was found, and a cell still not found is written as 0.
                            if (!ecuTable.Tabela.ContainsKey(rowIndex))
                                rowIndex = MathUtils.TruncTo(cur_row, 2);
                            if (ecuTable.Tabela.ContainsKey(rowIndex) &&
                                !ecuTable.Tabela[rowIndex].ContainsKey(colIndex))
                                colIndex = MathUtils.TruncTo(ecuTable.Colunas[_c], 2);
                            if (ecuTable.Tabela.ContainsKey(rowIndex) &&
                                ecuTable.Tabela[rowIndex].ContainsKey(colIndex))
                                val = ecuTable.Tabela[rowIndex][colIndex];
                            else
                                val = 0;
                        }
                        else
                        {
                            val = 0;
                        }
                        buffer.Add(Convert.ToInt16(val * valFactor));
                    }
                }
                else
                {
                    // A padding row writes a zero row value followed by cols zero cells.
                    cur_row = 0;
                    buffer.Add(Convert.ToInt16(cur_row * rowFactor));//adicionar valor da linha
                    double val = 0;
                    for (int _c = 0; _c < cols; _c++)
                    {
                        buffer.Add(Convert.ToInt16(val * valFactor));
                    }
                }
            }
            return buffer;
        }
        #endregion
    }
}
