/*
 * Serializes an EcuTable into a byte buffer. The buffer holds one byte for the row count and one
 * for the column count, then the column axis, then each row's axis value followed by its cells,
 * with every value scaled by its type's factor and stored as Int16. The short overload sizes the
 * grid to the table itself. The long one lets a caller fix a larger grid, which is padded with
 * zeros.
 */
using System;
using System.Linq;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_166 : IConverter
    {
        static readonly int VERSION = 166;

        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            // Both counts get one added because the long overload decrements them first, so the
            // grid matches the table exactly.
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count+1, ecuTable.Colunas.Count+1);
        }

        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {

            ByteArray result = new ByteArray();

            rows--;
            cols--;

            double rf = EcuTable.FatorConversao(rowType);
            double cf = EcuTable.FatorConversao(colType);
            double vf = EcuTable.FatorConversao(valType);


            // The header always holds the table's real counts, not the padded grid size, and
            // Convert.ToByte throws above 255.
            result.Add(Convert.ToByte(ecuTable.Linhas.Count));
            result.Add(Convert.ToByte(ecuTable.Colunas.Count));

            double column = 0;
            for (int c = 0; c < cols; c++)
            {
                if (c < ecuTable.Colunas.Count)
                    column = ecuTable.Colunas[c];
                else
                    column = 0;

                // Convert.ToInt16 rounds to the nearest integer and throws outside -32768..32767;
                // for example, 2.5 with a factor of 10 is stored as 25.
                result.Add(Convert.ToInt16(column * cf));
            }

            double row = 0;
            for (int r = 0; r < rows; r++)
            {
                if (r < ecuTable.Linhas.Count)
                {
                    row = ecuTable.Linhas[r];
                    result.Add(Convert.ToInt16(row * rf));

                    double value = 0;

                    for (int c = 0; c < cols; c++)
                    {
                        if (c < ecuTable.Colunas.Count)
                        {
                            // Here c2 is the row key and r2 the column key, matching Tabela's
                            // row-then-column nesting. A missing key is retried after
                            // MathUtils.TruncTo to two places, and a cell still not found is
                            // written as 0.
                            double c2 = row;
                            double r2 = ecuTable.Colunas[c];

                            if (!ecuTable.Tabela.ContainsKey(c2))
                                c2 = MathUtils.TruncTo(row, 2);

                            if(ecuTable.Tabela.ContainsKey(c2) && !ecuTable.Tabela[c2].ContainsKey(r2))
                                r2 = MathUtils.TruncTo(ecuTable.Colunas[c], 2);

                            if (ecuTable.Tabela.ContainsKey(c2) && ecuTable.Tabela[c2].ContainsKey(r2))
                                  value = ecuTable.Tabela[c2][r2];
                            else
                                value = 0;
                        }
                        else
                        {
                            value = 0;
                        }

                        result.Add(Convert.ToInt16(value * vf));
                    }
                }
                else
                {
                    // Padding rows past the table write a zero axis value and cols zero cells,
                    // which keeps every row the same length.
                    row = 0;
                    result.Add(Convert.ToInt16(row * rf));

                    double value = 0;
                    for (int c = 0; c < cols; c++)
                    {
                        result.Add(Convert.ToInt16(value * vf));                
                    }
                }


            }

            return result;
        }
    }
}
