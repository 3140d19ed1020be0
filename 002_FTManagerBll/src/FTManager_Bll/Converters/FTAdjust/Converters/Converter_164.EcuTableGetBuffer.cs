/*
 * Serializes an EcuTable into a ByteArray: two count bytes, one Int16 per column axis value, then
 * for each row its Int16 axis value followed by one Int16 per cell. Each value is multiplied by
 * the factor EcuTable.FatorConversao gives for its type before conversion. The sized overload pads
 * the grid with zeros.
 */
using FTManager_Bll.Util;
using System;
using FTManager_Bll.FTAdjust.Tables.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_164 : IConverter
    {
        private static readonly int VERSION = 164;

        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, String name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType,
            EcuTable.ValueTypeEnum valType)
        {
            // Adds one to each count because the other overload subtracts one, so exactly the
            // table's own rows and columns are written.
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, String name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType,
            EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray buffer = new ByteArray();
            // Requested sizes are one more than the slots written; for example rows 5 and cols 3
            // give four row records of three cells each.
            rows--;
            cols--;
            double rowFc = EcuTable.FatorConversao(rowType);
            double colFc = EcuTable.FatorConversao(colType);
            double valFc = EcuTable.FatorConversao(valType);
            // The header holds the table's real counts, not the padded sizes; Convert.ToByte
            // throws OverflowException above 255.
            buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
            buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));
            double col = 0;
            for (int x = 0; x < cols; x++)
            {
                if (x < ecuTable.Colunas.Count)
                    col = ecuTable.Colunas[x];
                else
                    col = 0;
                // Convert.ToInt16 rounds the product, so column 12.5 with factor 10 becomes 125,
                // and it throws when the product leaves Int16 range.
                buffer.Add(Convert.ToInt16(col * colFc));
            }
            double lin = 0;
            for (int y = 0; y < rows; y++)
            {
                if (y < ecuTable.Linhas.Count)
                {
                    lin = ecuTable.Linhas[y];
                    buffer.Add(Convert.ToInt16(lin * rowFc));
                    double val = 0;
                    for (int x = 0; x < cols; x++)
                    {

                        if (x < ecuTable.Colunas.Count)
                        {
                            double auxLin = lin, auxCol = ecuTable.Colunas[x];
                            // An exact double key can miss, so the row and then the column are
                            // retried truncated to two decimals; a cell still not found is written
                            // as 0.
                            if (ecuTable.Tabela.ContainsKey(auxLin) == false)
                                auxLin = MathUtils.TruncTo(lin, 2);
                            if (ecuTable.Tabela.ContainsKey(auxLin) && ecuTable.Tabela[auxLin].ContainsKey(auxCol) == false)
                                auxCol = MathUtils.TruncTo(ecuTable.Colunas[x], 2);
                            if (ecuTable.Tabela.ContainsKey(auxLin) && ecuTable.Tabela[auxLin].ContainsKey(auxCol))
                                val = ecuTable.Tabela[auxLin][auxCol];
                            else
                                val = 0;
                        }
                        else
                        {
                            val = 0;
                        }

                        buffer.Add(Convert.ToInt16(val * valFc));
                    }
                }
                else
                {
                    // Rows past the table's end are padding: a zero axis value followed by cols
                    // zero cells.
                    lin = 0;
                    buffer.Add(Convert.ToInt16(lin * rowFc));
                    double val = 0;
                    for (int x = 0; x < cols; x++)
                    {
                        buffer.Add(Convert.ToInt16(val * valFc));
                    }
                }
            }
            return buffer;
        }
    }
}
