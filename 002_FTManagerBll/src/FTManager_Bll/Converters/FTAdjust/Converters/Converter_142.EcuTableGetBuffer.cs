/*
 * Serializes an EcuTable into a fixed-size ByteArray: two count bytes, then a column-header line,
 * then one line per row holding the row header followed by its cell values. Each value is scaled
 * by its type's factor and written as a 16-bit integer, and missing positions are padded with
 * zero.
 */
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_142 : IConverter
    {
        private static readonly int VERSION = 142;

        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray byteArray = new ByteArray();
            // The rows and cols parameters count the header line and column too, so the data grid
            // is one smaller each way; rows=3, cols=4 gives 3 column headers and 2 rows of 1+3
            // values.
            rows--;
            cols--;
            double rowConvFactor = EcuTable.FatorConversao(rowType);
            double colConvFactor = EcuTable.FatorConversao(colType);
            double valConvFactor = EcuTable.FatorConversao(valType);
            // These bytes hold the table's actual counts, not the padded sizes, and Convert.ToByte
            // throws above 255.
            byteArray.Add(Convert.ToByte(ecuTable.Linhas.Count));
            byteArray.Add(Convert.ToByte(ecuTable.Colunas.Count));
            for (int c = 0; c < cols; c++)
            {
                double t;
                if (c < ecuTable.Colunas.Count)
                    t = ecuTable.Colunas[c];
                else
                    t = 0;
                // Convert.ToInt16 rounds to the nearest integer and throws outside the short
                // range; columns past cols-1 are dropped.
                byteArray.Add(Convert.ToInt16(t * colConvFactor));
            }
            for (int r = 0; r < rows; r++)
            {
                double lin;
                if (r < ecuTable.Linhas.Count)
                {
                    lin = ecuTable.Linhas[r];
                    byteArray.Add(Convert.ToInt16(lin * rowConvFactor));

                    for (int c = 0; c < cols; c++)
                    {
                        double val;
                        if (c < ecuTable.Colunas.Count)
                            val = ecuTable.Tabela[lin][ecuTable.Colunas[c]];
                        else
                            val = 0;
                        byteArray.Add(Convert.ToInt16(val * valConvFactor));
                    }
                }
                else
                {
                    // Padding rows get a zero header and all-zero cells, which keeps the layout
                    // the same length whatever the table size.
                    lin = 0;
                    byteArray.Add(Convert.ToInt16(lin * rowConvFactor));
                    for (int c = 0; c < cols; c++)
                    {
                        double val = 0;
                        byteArray.Add(Convert.ToInt16(val * valConvFactor));
                    }
                }
            }
			return byteArray;
        }
	}
}
