/*
 * Serializes an EcuTable into a buffer whose size depends only on the rows and cols arguments. The
 * buffer holds two header bytes with the table's actual row and column counts, then the column
 * axis values, then one line per row: the row axis value followed by that row's cells. Each value
 * is scaled by the factor for its value type and written as a 16-bit integer. Positions beyond the
 * table's own rows or columns are filled with zeros.
 */
using System;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Tables.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_163 : IConverter
    {
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray bArr = new ByteArray();
            // Both requested sizes are reduced by one before use. For example, rows = 17 and cols
            // = 17 writes 16 column values and 16 rows of 1 + 16 shorts.
            rows--;
            cols--;
            double rowFator = EcuTable.FatorConversao(rowType);
            double colFator = EcuTable.FatorConversao(colType);
            double valFator = EcuTable.FatorConversao(valType);

            // Convert.ToByte throws OverflowException if a count exceeds 255. These header bytes
            // hold the real counts, not the padded sizes.
            bArr.Add(Convert.ToByte(ecuTable.Linhas.Count));
            bArr.Add(Convert.ToByte(ecuTable.Colunas.Count));

            double col;

            for (int c = 0; c < cols; c++)
            {
                if (c < ecuTable.Colunas.Count)
                {
                    col = ecuTable.Colunas[c];
                }
                else
                {
                    col = 0.0;
                }

                // Convert.ToInt16 rounds to the nearest integer, with ties going to even, and
                // throws if the scaled value falls outside the Int16 range.
                bArr.Add(Convert.ToInt16(col * colFator));
            }

            double row = 0.0;


            for (int r = 0; r < rows; r++)
            {
                if (r < ecuTable.Linhas.Count)
                {
                    row = ecuTable.Linhas[r];

                    bArr.Add(Convert.ToInt16(row * rowFator));

                    double val = 0.0;

                    for (int c = 0; c < cols; c++)
                    {
                        if (c < ecuTable.Colunas.Count)
                        {
                            double key1;
                            double key2;
                            key1 = row;
                            key2 = ecuTable.Colunas[c];

                            // If the exact axis value is not a key, the lookup tries the value
                            // truncated to two decimals. The column fallback is tried only after
                            // the row key has been found.
                            if (!ecuTable.Tabela.ContainsKey(key1))
                            {
                                key1 = MathUtils.TruncTo(row, 2);
                            }
                            if (ecuTable.Tabela.ContainsKey(key1) && !ecuTable.Tabela[key1].ContainsKey(key2))
                            {
                                key2 = MathUtils.TruncTo(ecuTable.Colunas[c], 2);
                            }

                            if (ecuTable.Tabela.ContainsKey(key1) && ecuTable.Tabela[key1].ContainsKey(key2))
                            {
                                val = ecuTable.Tabela[key1][key2];
                            }
                            else
                            {
                                // A cell that is missing under both keys is written as zero.
                                val = 0.0;
                            }
                        }
                        else
                        {
                            val = 0.0;
                        }

                        bArr.Add(Convert.ToInt16(val * valFator));
                    }
                }
                else
                {
                    // Rows past the table's own rows are padding: a zero row header followed by
                    // zero cells.
                    row = 0.0;

                    bArr.Add(Convert.ToInt16(row * rowFator));

                    double val = 0.0;

                    for (int c = 0; c < cols; c++)
                    {
                        bArr.Add(Convert.ToInt16(val * valFator));
                    }
                }
            }

            return bArr;
        }
    }
}
