/*
 * Serializes an EcuTable into a fixed-size ByteArray made of two count bytes, a column axis, and
 * then each row's axis value followed by its cells. Axis and cell values are multiplied by the
 * factor EcuTable.FatorConversao gives for their type and written as Int16, with zero padding
 * wherever the grid is larger than the table.
 */
using System;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_178 : IConverter
    {

        private static readonly int VERSION = 178;

        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, 
            EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray result = new ByteArray();
            // The grid written is (rows - 1) by (cols - 1); for example, rows 5 and cols 4 give
            // four data rows of three cells each.
            rows--;
            cols--;
            
            double rowFacts = EcuTable.FatorConversao(rowType);
            double colFacts = EcuTable.FatorConversao(colType);
            double valueFacts = EcuTable.FatorConversao(valType);

            // The count bytes hold the table's real axis sizes, not the padded grid size, and
            // Convert.ToByte throws OverflowException above 255.
            result.Add(Convert.ToByte(ecuTable.Linhas.Count));
            result.Add(Convert.ToByte(ecuTable.Colunas.Count));

            double col = 0;
            for (int c = 0; c < cols; c++)
            {
                if (c < ecuTable.Colunas.Count)
                {
                    col = ecuTable.Colunas[c];
                }
                else
                {
                    col = 0;
                }
                // Convert.ToInt16 rounds to the nearest integer, with halves going to even, and
                // throws OverflowException when the scaled value falls outside the Int16 range.
                result.Add(Convert.ToInt16(col * colFacts));
            }

            double row = 0;
            for (int r = 0; r < rows; r++)
            {
                if (r < ecuTable.Linhas.Count)
                {
                    row = ecuTable.Linhas[r];
                    result.Add(Convert.ToInt16(row * rowFacts));

                    double val = 0;
                    for (int c = 0; c < cols; c++)
                    {
                        if (c < ecuTable.Colunas.Count)
                        {
                            double _row = row;
                            double _col = ecuTable.Colunas[c];
                            // Keys may be stored truncated to two decimals, so a failed exact
                            // lookup retries with the truncated row and then the truncated column;
                            // a cell still missing is written as 0.
                            if (!ecuTable.Tabela.ContainsKey(_row)) _row = MathUtils.TruncTo(row,2);
                            if (ecuTable.Tabela.ContainsKey(_row) && !ecuTable.Tabela[_row].ContainsKey(_col)) _col = MathUtils.TruncTo(ecuTable.Colunas[c], 2);
                            if (ecuTable.Tabela.ContainsKey(_row) && ecuTable.Tabela[_row].ContainsKey(_col))
                                val = ecuTable.Tabela[_row][_col];
                            else val = 0;
                        }
                        else
                        {
                            val = 0;
                        }
                        result.Add(Convert.ToInt16(val * valueFacts));
                    }
                }
                else
                {
                    // Rows past the table's end are padded with a zero axis value and zero cells,
                    // since zero times any factor stays zero.
                    row = 0;
                    result.Add(Convert.ToInt16(row * rowFacts));

                    double val = 0;
                    for (int c = 0; c < cols; c++)
                    {
                        result.Add(Convert.ToInt16(val * valueFacts));
                    }
                }
            }
            return result;
        }
    }
}
