/*
 * Serializes an ECU table into a ByteArray, and returns it: two count bytes, then a header of
 * scaled column keys, then each row as a scaled row key followed by its scaled cells. The written
 * grid is zero-padded to the requested size, and table entries beyond that size are not written.
 * Every number is multiplied by its type's conversion factor and stored as a 16-bit integer.
 */
using System;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using ECUGeneric = FTManager_Bll.FTAdjust.Tables.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_177 : IConverter
    {
        private static readonly int VERSION = 177;

        protected ByteArray EcuTableGetBuffer(ECUGeneric.EcuTable ecuTable,
            string name, ECUGeneric.EcuTable.ValueTypeEnum rowType, ECUGeneric.EcuTable.ValueTypeEnum colType,
            ECUGeneric.EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray buffer = new ByteArray();

            // Both sizes shrink by one before use, so rows=4, cols=3 writes 2 header columns and 3
            // rows of 1+2 values each.
            rows--;
            cols--;

            double rowsFactor = ECUGeneric.EcuTable.FatorConversao(rowType);
            double colsFactor = ECUGeneric.EcuTable.FatorConversao(colType);
            double valsFactor = ECUGeneric.EcuTable.FatorConversao(valType);

            // These bytes record the table's real list counts, not the padded grid size, and
            // Convert.ToByte throws OverflowException for counts above 255.
            buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
            buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));

            // colocando colunas do topo
            double value = 0;
            for (int c = 0; c < cols; c++)
            {
                if (c < ecuTable.Colunas.Count)
                    value = ecuTable.Colunas[c];
                else
                    value = 0;

                // Convert.ToInt16 rounds to the nearest integer, ties to even, and throws
                // OverflowException outside the Int16 range; for example, 12.5 with factor 10
                // gives 125.
                buffer.Add(Convert.ToInt16(value * colsFactor));
            }

            // colocando valores
            double row = 0;
            for (int r = 0; r < rows; r++)
            {
                if (r < ecuTable.Linhas.Count)
                {
                    row = ecuTable.Linhas[r];
                    buffer.Add(Convert.ToInt16(row * rowsFactor));

                    for (int c = 0; c < cols; c++)
                    {
                        if (c < ecuTable.Colunas.Count)
                        {
                            double rowKey = row;
                            double colKey = ecuTable.Colunas[c];

                            // When the exact key is absent, the lookup retries with the key
                            // truncated to two decimals.
                            if (!ecuTable.Tabela.ContainsKey(rowKey))
                                rowKey = Util.MathUtils.TruncTo(row, 2);

                            if (ecuTable.Tabela.ContainsKey(rowKey) && !ecuTable.Tabela[rowKey].ContainsKey(colKey))
                                colKey = Util.MathUtils.TruncTo(ecuTable.Colunas[c], 2);

                            // Cells still not found after the fallback are written as 0.
                            if (ecuTable.Tabela.ContainsKey(rowKey) && ecuTable.Tabela[rowKey].ContainsKey(colKey))
                                value = ecuTable.Tabela[rowKey][colKey];
                            else
                                value = 0;
                        }
                        else
                        {
                            value = 0;
                        }

                        buffer.Add(Convert.ToInt16(value * valsFactor));
                    }
                }
                else
                {
                    // Padding rows past the table's real rows get a zero key and all-zero cells.
                    row = 0;
                    buffer.Add(Convert.ToInt16(row * rowsFactor));

                    value = 0;
                    for (int c = 0; c < cols; c++)
                    {
                        buffer.Add(Convert.ToInt16(value * valsFactor));
                    }
                }
            }

            return buffer;
        }
    }
}
