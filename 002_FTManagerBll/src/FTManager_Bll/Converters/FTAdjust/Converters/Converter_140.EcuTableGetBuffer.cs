/*
 * Serializes an ECU lookup table into a fixed-size byte block, scaling each value by the factor
 * for its value type. The block holds the table's real row and column counts as bytes, then the
 * column axis, then each row's axis value followed by its cells, all as Int16. Missing columns and
 * rows are padded with zeros.
 */
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_140 : IConverter
    {
        private static readonly int VERSION = 140;

        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray buffer = new ByteArray();
            // The grid written is rows-1 by cols-1; e.g. rows=3, cols=4 writes 3 column headers,
            // then 2 rows of 1 header plus 3 values.
            rows--;
            cols--;
            double rowFator = EcuTable.FatorConversao(rowType);
            double colFator = EcuTable.FatorConversao(colType);
            double valFator = EcuTable.FatorConversao(valType);
            // These counts come from the table itself, not from the padded size, and
            // Convert.ToByte throws above 255.
            buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
            buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));
            for (int c = 0; c < cols; c++)
            {
                double column;
                if (c < ecuTable.Colunas.Count) column = ecuTable.Colunas[c];
                else column = 0;
                // Convert.ToInt16 rounds to nearest even and throws if the scaled value leaves the
                // Int16 range.
                buffer.Add(Convert.ToInt16(column * colFator));
            }
            for (int r = 0; r < rows; r++)
            {
                double row;
                if (r < ecuTable.Linhas.Count)
                {
                    row = ecuTable.Linhas[r];
                    buffer.Add(Convert.ToInt16(row * rowFator));
                    double valor;
                    for (int c = 0; c < cols; c++)
                    {
                        // Cells are found by the row and column axis values, not by index.
                        if (c < ecuTable.Colunas.Count) valor = ecuTable.Tabela[row][ecuTable.Colunas[c]];
                        else valor = 0;
                        buffer.Add(Convert.ToInt16(valor * valFator));
                    }
                }
                else
                {
                    // Rows past the table's end become all-zero filler, so the block length
                    // depends only on rows and cols.
                    row = 0;
                    buffer.Add(Convert.ToInt16(row * rowFator));
                    double valor = 0;
                    for (int c = 0; c < cols; c++)
                    {
                        buffer.Add(Convert.ToInt16(valor * valFator));
                    }
                }
            }
            return buffer;
        }
    }
}
