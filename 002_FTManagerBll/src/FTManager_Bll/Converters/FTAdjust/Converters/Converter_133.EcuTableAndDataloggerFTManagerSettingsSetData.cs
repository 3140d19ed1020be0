/*
 * Unpacks binary settings blocks into the adjustment model. BufferToMatriz turns a grid of 16-bit
 * values into a jagged array whose first row and first column hold the axes. EcuTableSetData
 * divides those axes and the cells by per-type conversion factors and stores them in an EcuTable
 * as axis lists plus a nested row-to-column lookup. DataloggerFTManagerSettingsSetData walks a
 * list of fixed-layout channel records with one shared cursor, so its field reads must stay in
 * buffer order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_133:IConverter

    {
        /// <summary>
        /// Sets the axes and cells of ecuTable from a grid buffer. Example: with cc = 10 and a
        /// header row of 0, 100, 200, 200, the columns become 10 and 20. Axis lists keep read order
        /// and hold no duplicates.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, string name, ByteArray buffer,
            EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)

        {
            try
            {
                var rc = EcuTable.FatorConversao(rowType);
                var cc = EcuTable.FatorConversao(colType);
                var vc = EcuTable.FatorConversao(valType);
                var valores = BufferToMatriz(buffer);

                var colunas = new List<double>();
                // Index 0 is the corner cell, which is neither a column nor a row axis value.
                for (var j = 1; j < valores[0].Length; j++)
                {
                    var v = valores[0][j] / cc;
                    if (!colunas.Contains(v))
                        colunas.Add(v);
                }

                ecuTable.Colunas = colunas;

                var linhas = new List<double>();
                for (var i = 1; i < valores.Length; i++)
                {
                    var v = valores[i][0] / rc;
                    if (!linhas.Contains(v))
                        linhas.Add(v);
                }

                ecuTable.Linhas = linhas;

                var tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (var i = 1; i < valores.Length; i++)
                {
                    var colX = new SerializableDictionary<double, double>();
                    for (var j = 1; j < valores[i].Length; j++)
                    {
                        // Each cell is keyed by its own axis value. Cells that map to an already
                        // used axis value keep the first value that was read.
                        if (!colX.ContainsKey(valores[0][j] / cc))
                            colX.Add(valores[0][j] / cc, valores[i][j] / vc);
                    }

                    // A row whose scaled axis value repeats an earlier one is dropped whole, so
                    // the first such row wins.
                    if (!tabela.ContainsKey(valores[i][0] / rc))
                        tabela.Add(valores[i][0] / rc, colX);
                }

                ecuTable.Tabela = tabela;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The result is (nl + 1) by (nc + 1): row 0 is the column axis, column 0 is the row axis.
        /// Example: nl = 2 and nc = 3 give 3 by 4, or 12 values.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            int nl = buffer[0];
            int nc = buffer[1];
            var j = 0;
            var valores = new double[nl + 1][];
            for (var i = 0; i < nl + 1; i++)
            {
                valores[i] = new double[nc + 1];
                for (var j2 = 0; j2 < nc + 1; j2++)
                {
                    // The cursor starts at offset 0, so the first value read covers the two count
                    // bytes and lands in the corner cell, which EcuTableSetData ignores.
                    double val = buffer.ToShort(ref j);
                    if (j2 < nc + 1) valores[i][j2] = val;
                }
            }

            return valores;
        }
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            // Replaces any earlier channel list, so only this buffer's records remain.
            this.Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();
            var i = 0;
            var cap = buffer.ToUShort(ref i);
            // Records beyond the capacity are never read.
            if (cap > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                cap = (ushort)DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1;

            for (var x = 0; x < cap; x++)
            {
                var chCfg = new FTManagerChannelConfig();
                chCfg.ChannelID =
                    ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(chCfg.ChannelID);
                // One flags byte; bits 0 to 5 after reversal map to the six switches below.
                var bits = buffer.SubArrayFromRefIdx(ref i, 1).ToArray().ToReverseBitArray();
                chCfg.Enable = bits[0];
                chCfg.Visible = bits[1];
                chCfg.FixScale = bits[2];
                chCfg.MinAuto = bits[3];
                chCfg.MaxAuto = bits[4];
                chCfg.TimeBased = bits[5];
                chCfg.ColorR = buffer[i++];
                chCfg.ColorG = buffer[i++];
                chCfg.ColorB = buffer[i++];
                chCfg.Smooth = buffer[i++];
                chCfg.Group = buffer[i++];
                chCfg.Order = buffer[i++];
                // Min and max are raw 16-bit values converted per channel type.
                chCfg.MinValue = MeasureValueUtils.GetMeasureValue(chCfg.ChannelID, buffer.ToShort(ref i), Ajuste,
                    VERSION);
                chCfg.MaxValue = MeasureValueUtils.GetMeasureValue(chCfg.ChannelID, buffer.ToShort(ref i), Ajuste,
                    VERSION);
                this.Ajuste.Datalogger.FTManagerChannels.Add(chCfg);
            }
        }
    }
}
