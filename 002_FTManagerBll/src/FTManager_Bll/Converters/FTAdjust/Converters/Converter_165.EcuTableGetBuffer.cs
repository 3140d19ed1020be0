/*
 * Packs an EcuTable into a flat ByteArray. It writes two count bytes, then a header row of column
 * axis values, then each row's axis value followed by its cells. Every number is multiplied by the
 * EcuTable.FatorConversao factor for its value type and stored as a 16-bit integer. The long
 * overload can ask for a larger grid, which is padded with zeros.
 */
using System;
using System.Linq;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_165 : IConverter
    {
        private static readonly int VERSION = 165;
        //*************************************************************
        //                  USER FUNCTIONS
        //*************************************************************
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, String name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            // Adds one to each count because the other overload subtracts one, so the grid matches
            // the table exactly.
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, String name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            
            ByteArray buffer = new ByteArray();
            // calcula o numero de linhas/colunas
            rows -= 1;
            cols -= 1;

            // calcula o fatorconveso (fatores de consersão)
            double rowsFC = EcuTable.FatorConversao(rowType);
            double colsFC = EcuTable.FatorConversao(colType);
            double valsFC = EcuTable.FatorConversao(valType);


            // pega o numero de colunas e linhas lidos
            buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
            buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));

            // pega os valores da primeira linha (eixo horizontal)
            double colValue = 0;
            for (int col = 0; col < cols; col++)
            {
                if (col < ecuTable.Colunas.Count)
                    colValue = ecuTable.Colunas[col];
                else
                    colValue = 0;
                // Convert.ToInt16 rounds halves to even and throws OverflowException outside
                // -32768..32767.
                buffer.Add(Convert.ToInt16(colValue * colsFC));
            }

            // agora preenche as outras linhas
            double rowValue = 0;
            for (int row = 0; row < rows; row++)
            {
                if (row < ecuTable.Linhas.Count)
                {
                    rowValue = ecuTable.Linhas[row];
                    buffer.Add(Convert.ToInt16(rowValue * rowsFC));

                    double valor = 0;
                    for (int col = 0; col < cols; col++)
                    {
                        if (col < ecuTable.Colunas.Count)
                        {
                            double r = rowValue;
                            double c = ecuTable.Colunas[col];
                            // A missing row key is retried through MathUtils.TruncTo(…, 2). The
                            // column key gets that retry only once the row is found. Cells that
                            // are still not found are written as 0.
                            if (!ecuTable.Tabela.ContainsKey(r))
                                r = MathUtils.TruncTo(rowValue, 2);
                            if (ecuTable.Tabela.ContainsKey(r) && !ecuTable.Tabela[r].ContainsKey(c))
                                c = MathUtils.TruncTo(ecuTable.Colunas[col], 2);
                            if (ecuTable.Tabela.ContainsKey(r) && ecuTable.Tabela[r].ContainsKey(c))
                                valor = ecuTable.Tabela[r][c];
                            else
                                valor = 0;
                        }
                        else
                        {
                            valor = 0;
                        }
                        buffer.Add(Convert.ToInt16(valor * valsFC));
                    }
                }
                else
                {
                    // Padding rows keep every row at cols cells.
                    rowValue = 0;
                    buffer.Add(Convert.ToInt16(rowValue * rowsFC));

                    double valor = 0;
                    for (int col = 0; col < cols; col++)
                    {
                        buffer.Add(Convert.ToInt16(valor * valsFC));
                    }
                }
            }
            return buffer;
        }


    }
}
