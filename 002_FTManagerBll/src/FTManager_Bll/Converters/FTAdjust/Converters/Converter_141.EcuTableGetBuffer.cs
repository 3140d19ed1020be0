/*
 * Serializes an ECU table into a byte buffer: two header bytes with the table's real row and
 * column counts, then the column axis, then each row's axis value followed by its cells. Values
 * are scaled by their type's factor and added as 16-bit integers, with zeros padding positions the
 * table lacks.
 */
using System;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_141 : IConverter
    {
        private static readonly int VERSION = 141;
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray arrBytes = new ByteArray();

            // With rows=3 and cols=3, two columns and two rows are written, so a one-row table
            // gets an all-zero second row.
            rows--;     // 1 row=0 size
            cols--;     // 1 col=0 size

            double fr = EcuTable.FatorConversao(rowType);
            double fc = EcuTable.FatorConversao(colType);
            double fv = EcuTable.FatorConversao(valType);

            // Convert.ToByte throws OverflowException above 255.
            arrBytes.Add(Convert.ToByte(ecuTable.Linhas.Count));                             // heder: rows size
            arrBytes.Add(Convert.ToByte(ecuTable.Colunas.Count));                            // header: cols size

            double c = 0;
            for (int j = 0; j < cols; j++)
            {
                if (j < ecuTable.Colunas.Count) c = ecuTable.Colunas[j]; else c = 0;         // colunas
                // Convert.ToInt16 rounds and throws OverflowException outside -32768..32767.
                arrBytes.Add(Convert.ToInt16(c * fc));
            }

            double r = 0;
            for (int i = 0; i < rows; i++)
            {
                if (i < ecuTable.Linhas.Count)
                {
                    r = ecuTable.Linhas[i];                                                  // Linha
                    arrBytes.Add(Convert.ToInt16(r * fr));
                    double s = 0;
                    for (int j = 0; j < cols; j++)
                    {
                        // Cells are looked up by axis values, not indexes.
                        if (j < ecuTable.Colunas.Count) s = ecuTable.Tabela[r][ecuTable.Colunas[j]]; else s = 0;  // colunas
                        arrBytes.Add(Convert.ToInt16(s * fv));
                    }
                }
                else
                {
                    r = 0;
                    arrBytes.Add(Convert.ToInt16(r * fr));
                    double s = 0;
                    for (int j = 0; j < cols; j++)
                    {
                        arrBytes.Add(Convert.ToInt16(s * fv));
                    }
                }
            }
            return arrBytes;
        }
    }
}
