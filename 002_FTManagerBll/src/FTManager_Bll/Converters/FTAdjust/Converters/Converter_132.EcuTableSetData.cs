/*
 * Decodes a buffer holding a grid of raw numbers into an EcuTable's column axis, row axis and
 * value table. BufferToMatriz uses the first two buffer entries as row and column counts and
 * builds a matrix. In that matrix, the first row carries the column axis values and the first
 * column carries the row axis values. EcuTableSetData then scales each axis value and each cell by
 * the conversion factor for its value type and stores the results on the table.
 */
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_132 : IConverter
    {
        protected void EcuTableSetData(EcuTable ecuTable, string name, ByteArray buffer,
            EcuTable.ValueTypeEnum rowType,
            EcuTable.ValueTypeEnum colType,
            EcuTable.ValueTypeEnum valType)
        {
            try
            {
                // Each axis and the cells get their own divisor from their value type, so raw
                // integers become scaled values; for example, a raw 1500 with a factor of 10
                // becomes 150.
                double rowFactor = EcuTable.FatorConversao(rowType);

                double colFactor = EcuTable.FatorConversao(colType);
                double valFactor = EcuTable.FatorConversao(valType);

                double[][] matriz = BufferToMatriz(buffer);

                #region Colunas

                List<double> colunas = new List<double>();
                // Starts at 1 because matriz[0][0] is the corner shared by both axes and holds no
                // axis value. Duplicate axis values are dropped, keeping the order in which they
                // first appear.
                for (int j = 1; j < matriz[0].Length; j++)
                {
                    double col = matriz[0][j] / colFactor;
                    if (!colunas.Contains(col))
                        colunas.Add(col);
                }
                ecuTable.Colunas = colunas;

                #endregion Colunas

                #region Linhas

                List<double> linhas = new List<double>();
                // Row axis values come from column 0 of each data row and are deduplicated the
                // same way as the columns.
                for (int i = 1; i < matriz.Length; i++)
                {
                    double row = matriz[i][0] / rowFactor;
                    if (!linhas.Contains(row))
                        linhas.Add(row);
                }
                ecuTable.Linhas = linhas;

                #endregion Linhas

                #region Tabela

                SerializableDictionary<double, SerializableDictionary<double, double>> tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int i = 1; i < matriz.Length; i++)
                {
                    SerializableDictionary<double, double> linha = new SerializableDictionary<double, double>();
                    for (int j = 1; j < matriz[i].Length; j++)
                    {
                        // Values are keyed by their own column axis value; when two columns
                        // share a value, only the first is kept.
                        double col = matriz[0][j] / colFactor;
                        if (!linha.ContainsKey(col))
                            linha.Add(col, matriz[i][j] / valFactor);
                    }
                    double row = matriz[i][0] / rowFactor;
                    // When two rows share an axis value, the first row's cells are kept and later
                    // rows are discarded.
                    if (!tabela.ContainsKey(row))
                        tabela.Add(row, linha);
                }
                ecuTable.Tabela = tabela;

                #endregion Tabela
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            // The matrix is one larger than these counts in each dimension to hold the header row
            // and header column of axis values.
            int rows = buffer[0];
            int colunas = buffer[1];

            int idx = 0;

            double[][] matriz = new double[rows + 1][];
            for (int i = 0; i < rows + 1; i++)
            {
                matriz[i] = new double[colunas + 1];
                for (int j = 0; j < colunas + 1; j++)
                {
                    // Values are read as shorts in row-major order through the shared idx, so
                    // (rows + 1) * (colunas + 1) of them are consumed.
                    double data = buffer.ToShort(ref idx);
                    if (j < colunas + 1)
                        matriz[i][j] = data;
                }
            }
            return matriz;
        }
    }
}
