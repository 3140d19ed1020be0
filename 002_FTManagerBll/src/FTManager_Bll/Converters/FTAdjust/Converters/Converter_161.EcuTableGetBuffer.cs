/*
 * Serializes an EcuTable into a ByteArray for format version 161: two count entries, a padded line
 * of column axis values, then one line per row holding the row axis value followed by its cells.
 * Axis values and cells are each multiplied by EcuTable.FatorConversao for their value type and
 * converted to Int16. Positions beyond the table's own rows or columns are filled with zeros, so
 * the output length depends only on rows and cols.
 */
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    using FTManager_Bll.FTAdjust.Tables.Generic;
    using FTManager_Bll.Util;
    using System;

    public partial class Converter_161 : IConverter
    {
        private static readonly int VERSION = 161;

        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            double rowValue;
            ByteArray array = new ByteArray();
            // The layout holds rows-1 data rows and cols-1 columns; for example rows=3 and cols=4
            // give 3 column values plus 2 lines of 1+3 entries, 11 Int16 entries after the two
            // counts.
            int rowCount = rows - 1;
            int colCount = cols - 1;
            double rowFactor = EcuTable.FatorConversao(rowType);
            double colFactor = EcuTable.FatorConversao(colType);
            double valueFactor = EcuTable.FatorConversao(valType);
            // The header records the table's actual sizes, not the padded ones, and Convert.ToByte
            // throws OverflowException for a count above 255.
            array.Add(Convert.ToByte(ecuTable.Linhas.Count));
            array.Add(Convert.ToByte(ecuTable.Colunas.Count));
            double colValue = 0.0;
            for (int i = 0; i < colCount; i++)
            {
                if (i < ecuTable.Colunas.Count)
                {
                    colValue = ecuTable.Colunas[i];
                }
                else
                {
                    colValue = 0.0;
                }
                // Convert.ToInt16 rounds the scaled double to the nearest integer and throws
                // OverflowException outside the Int16 range.
                array.Add(Convert.ToInt16((double)(colValue * colFactor)));
            }
            rowValue = 0.0;
            for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
            {
                if (rowIndex < ecuTable.Linhas.Count)
                {
                    rowValue = ecuTable.Linhas[rowIndex];
                    array.Add(Convert.ToInt16((double)(rowValue * rowFactor)));
                    double value = 0.0;
                    for (int j = 0; j < colCount; j++)
                    {
                        if (j < ecuTable.Colunas.Count)
                        {
                            double col = rowValue;
                            double row = ecuTable.Colunas[j];
                            // Tabela is keyed first by the row axis value, then by the column axis
                            // value; when an exact key is missing, the value truncated to two
                            // decimals is tried instead.
                            if (!ecuTable.Tabela.ContainsKey(col))
                            {
                                col = MathUtils.TruncTo(rowValue, 2);
                            }
                            if (ecuTable.Tabela.ContainsKey(col) && !ecuTable.Tabela[col].ContainsKey(row))
                            {
                                row = MathUtils.TruncTo(ecuTable.Colunas[j], 2);
                            }
                            // A cell found under neither the exact nor the truncated keys is
                            // written as zero.
                            if (ecuTable.Tabela.ContainsKey(col) && ecuTable.Tabela[col].ContainsKey(row))
                            {
                                value = ecuTable.Tabela[col][row];
                            }
                            else
                            {
                                value = 0.0;
                            }
                        }
                        else
                        {
                            value = 0.0;
                        }
                        array.Add(Convert.ToInt16((double)(value * valueFactor)));
                    }
                }
                else
                {
                    // Padding rows emit a zero axis value and colCount zero cells, so each line
                    // has the same length as a real one.
                    rowValue = 0.0;
                    array.Add(Convert.ToInt16((double)(rowValue * rowFactor)));
                    double emptyValue = 0.0;
                    for (int k = 0; k < colCount; k++)
                    {
                        array.Add(Convert.ToInt16((double)(emptyValue * valueFactor)));
                    }
                }
            }
            return array;
        }
    }
}
