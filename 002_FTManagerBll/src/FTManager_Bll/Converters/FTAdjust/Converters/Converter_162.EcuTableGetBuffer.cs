/*
 * Serializes an ECU lookup table into a byte buffer: a header with the table's actual row and
 * column counts, a column-axis block, then one block per row holding its axis value and its cells.
 * Values are scaled by per-type factors and written as 16-bit integers, with zeros padding
 * positions past the table's data.
 */
namespace FTManager_Bll.Converters.FTAdjust.Converters {
    using FTManager_Bll.FTAdjust.Tables.Generic;
    using FTManager_Bll.Util;
    using System;
    using System.Linq;
    
    public partial class Converter_162 : IConverter {
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType,
            EcuTable.ValueTypeEnum valType, int rows, int cols) {

            ByteArray buffer = new ByteArray();

            // The given sizes are reduced by one, so rows 17 and cols 17 produce 16 column-axis
            // entries and 16 row blocks of 16 cells each.
            rows--;
            cols--;

            double rowFator = EcuTable.FatorConversao(rowType);
            double colFator = EcuTable.FatorConversao(colType);
            double valFator = EcuTable.FatorConversao(valType);

            // The header holds the table's real counts, not the padded sizes; Convert.ToByte
            // throws OverflowException above 255.
            buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
            buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));

            double col = 0;
            for (int c = 0; c < cols; c++) {
                if (c < ecuTable.Colunas.Count) {
                    col = ecuTable.Colunas[c];
                } else {
                    col = 0;
                }
                // Convert.ToInt16 rounds to nearest, ties to even: with a factor of 100, 12.345
                // gives 1234.5 and is stored as 1234; results outside the Int16 range throw
                // OverflowException.
                buffer.Add(Convert.ToInt16(col * colFator));
            }

            double row = 0d;
            for (int r = 0; r < rows; r++) {
                if (r < ecuTable.Linhas.Count) {
                    row = ecuTable.Linhas[r];
                    buffer.Add(Convert.ToInt16(row * rowFator));
                    double val = 0;
                    for (int c = 0; c < cols; c++) {
                        if (c < ecuTable.Colunas.Count) {
                            double rowKey = row;
                            double colKey = ecuTable.Colunas[c];
                            // Lookup tries the exact keys first, then each key truncated to two
                            // decimals; a cell found under neither is written as 0.
                            if (!ecuTable.Tabela.ContainsKey(rowKey))
                                rowKey = MathUtils.TruncTo(row, 2);
                            if (ecuTable.Tabela.ContainsKey(rowKey) && !ecuTable.Tabela[rowKey].ContainsKey(colKey))
                                colKey = MathUtils.TruncTo(ecuTable.Colunas[c], 2);
                            if (ecuTable.Tabela.ContainsKey(rowKey) && ecuTable.Tabela[rowKey].ContainsKey(colKey))
                                val = ecuTable.Tabela[rowKey][colKey];
                            else
                                val = 0;

                        } else {
                            val = 0;
                        }
                        buffer.Add(Convert.ToInt16(val * valFator));
                    }
                } else {
                    // Rows past the table's data get a zero axis value and zero cells, so every
                    // row block has the same length.
                    row = 0d;
                    buffer.Add(Convert.ToInt16(row * rowFator));
                    double val = 0;
                    for (int c = 0; c < cols; c++) {
                        buffer.Add(Convert.ToInt16(val * valFator));
                    }
                }
            }
            return buffer;
        }

        private static readonly int VERSION = 162;
    }
}
