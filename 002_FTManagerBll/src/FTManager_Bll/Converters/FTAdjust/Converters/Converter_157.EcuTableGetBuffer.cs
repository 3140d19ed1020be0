/*
 * Serializes an EcuTable into a flat ByteArray. The output starts with two count bytes and a line
 * of scaled column headers, followed by one scaled row header and that row's scaled cells for each
 * row. Positions beyond the table's own rows or columns are filled with zeros, so the output size
 * depends only on the rows and cols arguments.
 */
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_157 : IConverter
    {
        private static readonly int VERSION = 157;

        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray buf = new ByteArray();

            // From here on, rows and cols are loop bounds one below the values passed in; for
            // example, rows=16 and cols=16 emit 15 column headers and 15 rows of 1 header plus 15
            // cells.
            --rows;
            --cols;

            // Row headers, column headers and cell values each get their own scale factor from
            // FatorConversao, applied before the Int16 conversion.
            double factor1 = EcuTable.FatorConversao(rowType);
            double factor2 = EcuTable.FatorConversao(colType);
            double factor3 = EcuTable.FatorConversao(valType);

            // These bytes hold the table's real counts, not the padded sizes; Convert.ToByte
            // throws above 255.
            buf.Add(Convert.ToByte(ecuTable.Linhas.Count));
            buf.Add(Convert.ToByte(ecuTable.Colunas.Count));

            double value;
            double coluna = 0d;

            for (int x = 0; x < cols; ++x)
            {
                if (x < ecuTable.Colunas.Count)
                    coluna = ecuTable.Colunas[x];
                else
                    coluna = 0;

                buf.Add(Convert.ToInt16(coluna * factor2));
            }

            double linha = 0d;

            for (int y = 0; y < rows; ++y)
            {
                if (y < ecuTable.Linhas.Count)
                {
                    linha = ecuTable.Linhas[y];  
                    buf.Add(Convert.ToInt16(linha * factor1));

                    for (int x = 0; x < cols; ++x)
                    {
                        if (x < ecuTable.Colunas.Count)
                        {
                            double dbLin = linha;
                            double dbCol = ecuTable.Colunas[x];

                            // If a key has no exact match, it is retried truncated to two
                            // decimals: first the row key, then the column key once the row
                            // matches. A cell that still has no match becomes 0.
                            if (!ecuTable.Tabela.ContainsKey(dbLin))
                                dbLin = MathUtils.TruncTo(linha, 2);

                            if (ecuTable.Tabela.ContainsKey(dbLin) && !ecuTable.Tabela[dbLin].ContainsKey(dbCol))
                                dbCol = MathUtils.TruncTo(ecuTable.Colunas[x], 2);

                            if (ecuTable.Tabela.ContainsKey(dbLin) && ecuTable.Tabela[dbLin].ContainsKey(dbCol))
                                value = ecuTable.Tabela[dbLin][dbCol];
                            else
                                value = 0;
                        }
                        else
                        {
                            value = 0;
                        }

                        // Convert.ToInt16 rounds the scaled value and throws OverflowException
                        // outside -32768..32767.
                        buf.Add(Convert.ToInt16(value * factor3));
                    }
                }
                else
                {
                    // Padding rows beyond the table write a zero header and zero cells.
                    linha = 0;

                    buf.Add(Convert.ToInt16(linha * factor1));

                    value = 0;

                    for (int x = 0; x < cols; ++x)
                    {
                        buf.Add(Convert.ToInt16(value * factor3));
                    }
                }
            }

            return buf;
        }
    }
}
