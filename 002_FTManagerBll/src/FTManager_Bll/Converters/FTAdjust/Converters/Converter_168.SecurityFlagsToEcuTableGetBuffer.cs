/*
 * Serializes the adjustment's security settings and ECU lookup tables into ByteArray buffers.
 * Three security helpers each read Ajuste.SecurityConfig and return their own buffer: the flag
 * bits, the decrypted tuner password padded to a fixed length, and a per-menu lock bitmap.
 * EcuTableGetBuffer writes a table as a header, scaled column indices, then one row index followed
 * by that row's scaled values per row, zero-filling any space beyond the table's own size.
 */
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Tables.Generic;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust.Security;

using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_168 : IConverter
    {
        private static readonly int VERSION = 168;


        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Only bits 0 and 1 are set below; the other 30 of the 32 bits stay false before the
            // array goes to BitMisc.FromReverseBitArray.
            BitArray flags = new BitArray(32, false);
            flags.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            flags.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);
            byte[] bits = BitMisc.FromReverseBitArray(flags);
            buffer.Add(bits);
            return buffer;
        }

        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            string tmp = "";
            // A null or empty stored password leaves tmp empty, so the loop writes
            // PASSWORD_MAX_SIZE zero bytes.
            if (!String.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                tmp = Util.AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);
            // Always writes exactly PASSWORD_MAX_SIZE entries: characters beyond that length are
            // dropped and shorter passwords are zero-padded, so "abc" gives 'a', 'b', 'c' and then
            // zeros.
            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (tmp.Length > i)
                    buffer.Add(tmp[i]);
                else
                    buffer.Add((byte)0);
            }
            return buffer;
        }

        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Every bit starts true, so an index with no enum member, or a member with no entry in
            // Lista, keeps its bit set.
            BitArray bits = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);
            for (int i = 0; i < bits.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;
                    // Find returns the first matching item, so if several entries share a
                    // SecurityItem only the first one's Locked value is used.
                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(item => item.SecurityItem == menu) != null)
                    {
                        bits.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(item => item.SecurityItem == menu).Locked);
                    }
                }
            }

            byte[] bs = new byte[bits.Count / 8];
            // BitArray.CopyTo packs bit i into byte i/8 at position i%8, least significant bit
            // first.
            bits.CopyTo(bs, 0);
            buffer.Add(bs);
            return buffer;
        }

        /// <summary>
        /// Obtém o array de bytes de acordo com as configurações da tabela
        /// </summary>
        /// <param name="ecuTable"></param>
        /// <param name="name"></param>
        /// <param name="rowType"></param>
        /// <param name="colType"></param>
        /// <param name="valType"></param>
        /// <returns></returns>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, String name,
          EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            // Passes counts plus one because the other overload subtracts one from rows and cols,
            // so the written sizes equal the table's own counts.
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        /// <summary>
        /// Obtém o array de bytes de acordo com as configurações da tabela
        /// </summary>
        /// <param name="ecuTable"></param>
        /// <param name="name"></param>
        /// <param name="rowType"></param>
        /// <param name="colType"></param>
        /// <param name="valType"></param>
        /// <param name="rows"></param>
        /// <param name="cols"></param>
        /// <returns></returns>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, String name,
                    EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType,
                      int rows, int cols)
        {
            ByteArray buffer = new ByteArray();

            // After this decrement, rows and cols are the number of row blocks and column entries
            // written; passing more than the table holds pads with zeros.
            rows = rows - 1;
            cols = cols - 1;

            //Obtém os fatores de conversão
            double fatorRow = EcuTable.FatorConversao(rowType);
            double fatorCol = EcuTable.FatorConversao(colType);
            double fatorVal = EcuTable.FatorConversao(valType);

            //Linhas, Colunas
            buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
            // The header always holds the real counts, not the padded sizes; Convert.ToByte throws
            // OverflowException above 255.
            buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));

            //Escreve os indices das colunas
            double col = 0;
            for (int c = 0; c < cols; c++)
            {
                if (c < ecuTable.Colunas.Count)
                    col = ecuTable.Colunas[c];
                else
                    col = 0;
                // Convert.ToInt16 rounds the scaled value to the nearest integer (ties to even)
                // and throws OverflowException outside -32768..32767.
                buffer.Add(Convert.ToInt16(col * fatorCol));
            }

            //Escreve os indices das linhas e os dados
            double row = 0;
            // Example: a 2x3 table with rows=5, cols=5 gives header 2,3, then four column entries
            // (last is 0), then four row blocks of 1+4 entries, the last two all zero.
            for (int l = 0; l < rows; l++)
            {
                if (l < ecuTable.Linhas.Count)
                {
                    row = ecuTable.Linhas[l];
                    buffer.Add(Convert.ToInt16(row * fatorRow));

                    double val = 0;
                    for (int c = 0; c < cols; c++)
                    {
                        if (c < ecuTable.Colunas.Count)
                        {
                            double rowKey = row;
                            double colKey = ecuTable.Colunas[c];
                            // Looks the value up by the exact key first, then by the
                            // MathUtils.TruncTo(...,2) form of the row and column keys; if neither
                            // matches, 0 is written.
                            if (!ecuTable.Tabela.ContainsKey(rowKey))
                                rowKey = MathUtils.TruncTo(row, 2);
                            if (ecuTable.Tabela.ContainsKey(rowKey) && !ecuTable.Tabela[rowKey].ContainsKey(colKey))
                                colKey = MathUtils.TruncTo(ecuTable.Colunas[c], 2);
                            if (ecuTable.Tabela.ContainsKey(rowKey) && ecuTable.Tabela[rowKey].ContainsKey(colKey))
                                val = ecuTable.Tabela[rowKey][colKey];
                            else
                                val = 0;
                        }
                        else
                        {
                            val = 0;
                        }
                        buffer.Add(Convert.ToInt16(val * fatorVal));
                    }
                }
                else
                {
                    // Padding rows write a zero index and cols zero values, keeping each block the
                    // same length as real rows.
                    row = 0;
                    buffer.Add(Convert.ToInt16(row * fatorRow));

                    double val = 0;
                    for (int c = 0; c < cols; c++)
                    {
                        buffer.Add(Convert.ToInt16(val * fatorVal));
                    }
                }
            }

            return buffer;
        }
    }
}
