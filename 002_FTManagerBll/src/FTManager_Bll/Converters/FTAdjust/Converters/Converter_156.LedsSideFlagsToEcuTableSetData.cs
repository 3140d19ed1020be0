/*
 * Fills LED side settings, security settings and ECU tables of the adjust model from raw buffers
 * that the ECU sends. Each SetData method reads its buffer in a fixed order, as bits or as 16-bit
 * values read at an advancing position, and writes the decoded values onto the target object or
 * onto Ajuste.SecurityConfig. SecurityConfigSetData cuts one buffer into three fixed-length slices
 * and passes each slice to its own decoder. EcuTableSetData uses BufferToMatriz to get a grid of
 * raw values, then splits it into axes and cells.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using static FTManager_Bll.Util.Extensions;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_156 : IConverter
    {
        #region Propriedades
        #endregion

        #region LedsSideFlags

        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            // The length check runs on the converted bit array, so 16 bits means at least two
            // bytes of input.
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (ba.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] bytes = new byte[1];

            // Bit 1 goes in first, and BitArray.CopyTo puts the first element in the lowest bit of
            // the byte, so ColorMode = ba[1] + 2·ba[0]. For example, ba[0]=true and ba[1]=false
            // give 2.
            BitArray bits = new BitArray(new[] { ba.Get(1), ba.Get(0) });

            bits.CopyTo(bytes, 0);

            ledSideFlags.ColorMode = Util.Extensions.TryParseEnum(bytes[0], ledSideFlags.ColorMode);

            ledSideFlags.Enabled = ba[2];
        }

        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            // The three enums and the two bounds are read one after another at the shared pos, so
            // their order must match the buffer layout.
            int pos = 0;

            ledCondition.Operation = Util.Extensions.TryParseEnum(buffer.ToUShort(ref pos), ledCondition.Operation);
            ledCondition.Activation = Util.Extensions.TryParseEnum(buffer.ToUShort(ref pos), ledCondition.Activation);
            ledCondition.DashItem = Util.Extensions.TryParseEnum(buffer.ToUShort(ref pos), ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref pos);
            ledCondition.ValueSup = buffer.ToShort(ref pos);
        }

        #endregion

        #region Segurança

        private void SecurityConfigSetData(ByteArray buffer)
        {
            // The 4, 6 and 64 byte slices are taken back to back from pos, so the whole buffer
            // must hold at least 74 bytes in this order.
            int pos = 0;
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref pos, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref pos, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref pos, 64));
        }

        private void SecurityFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());

            // 32 bits is the full 4-byte slice, even though only bits 0 and 1 are used.
            if (ba.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = ba[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = ba[1];
        }

        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string str = string.Empty;
            // Reads one character per byte and stops at the first zero byte or at the end of the
            // 6-byte slice.
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0)
                    break;
                
                str += Convert.ToChar(buffer[i]).ToString();
            }
            // A non-empty password is stored only in its AES256.Encrypt form, and an empty one is
            // stored as an empty string.
            if (!string.IsNullOrEmpty(str))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(str);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // No bit reversal here: bit i comes from byte i/8, taking the lowest bit first, so 64
            // bytes give 512 bits.
            BitArray ba = new BitArray(buffer.ToArray());

            if (ba.Count < SecurityItemMenuList.ITEMS_MAX_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The list is replaced, not merged, so items from an earlier load are dropped.
            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();

            for (int i = 0; i < ba.Count; i++)
            {
                // Only bit indexes that are defined values of SecurityItemEnum become items, and
                // all other bits are ignored.
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum item = (SecurityItemMenu.SecurityItemEnum) i;
                    SecurityItemMenu.SecurityTypeEnum secType = SecurityItemMenuList.GetSecurityType(item);

                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(secType, item, ba.Get(i)));
                }
            }
        }

        #endregion
        
        #region Tabelas
        #region EcuTable

        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                double rowFator = EcuTable.FatorConversao(rowType);
                double colFator = EcuTable.FatorConversao(colType);
                double valFator = EcuTable.FatorConversao(valType);

                // Row 0 holds the column axis and column 0 holds the row axis, while the corner
                // cell is ignored.
                double[][] matriz = BufferToMatriz(buffer);

                List<double> colunas = new List<double>();
                for (int w = 1; w < matriz[0].Length; w++)
                {
                    // Raw values are divided by the type's factor: with colFator 10, a raw 250
                    // becomes 25.
                    double v = matriz[0][w] / colFator;
                    // Repeated axis values keep only their first occurrence.
                    if (!colunas.Contains(v))
                        colunas.Add(v);
                }
                ecuTable.Colunas = colunas;

                List<double> linhas = new List<double>();
                for (int h = 1; h < matriz.Length; h++)
                {
                    double v = matriz[h][0] / rowFator;
                    if (!linhas.Contains(v))
                        linhas.Add(v);
                }
                ecuTable.Linhas = linhas;

                SerializableDictionary<double, SerializableDictionary<double, double>> tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int h = 1; h < matriz.Length; h++)
                {
                    SerializableDictionary<double, double> dict = new SerializableDictionary<double, double>();
                    for (int w = 1; w < matriz[h].Length; w++)
                    {
                        // Cells are keyed by the column axis value read for their own position.
                        double colKey = matriz[0][w] / colFator;
                        if (!dict.ContainsKey(colKey))
                            dict.Add(colKey, matriz[h][w] / valFator);
                    }
                    double rowKey = matriz[h][0] / rowFator;
                    // If two rows share a row key, only the first row's cells are kept.
                    if (!tabela.ContainsKey(rowKey))
                        tabela.Add(rowKey, dict);
                }
                ecuTable.Tabela = tabela;
            }
            catch (Exception ex)
            {
                ecuTable = new EcuTable();
                // The event lets a handler respond to the failure, and the exception is rethrown
                // only when args.Cancel is still true after the handlers run.
                EcuTableSetDataErrorEventArgs args = new EcuTableSetDataErrorEventArgs(table, ex, true);
                if (OnEcuTableSetDataError != null)
                    OnEcuTableSetDataError(this, args);
                if (args.Cancel)
                    throw ex;
            }
        }

        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            // The first two bytes give the data size without the axes, so the grid is
            // (rows+1)×(cols+1). For example, rows=2 and cols=3 give a 3×4 grid of 12 values.
            int rows = buffer[0];
            int cols = buffer[1];

            // Reading starts at 0, so the corner cell is built from the two size bytes themselves,
            // and EcuTableSetData never reads that cell.
            int pos = 0;
            double[][] matriz = new double[rows + 1][];
            for (int r = 0; r < rows + 1; r++)
            {
                matriz[r] = new double[cols + 1];
                for (int c = 0; c < (cols + 1); c++)
                {
                    double val = buffer.ToShort(ref pos);
                    if (c < (cols + 1))
                        matriz[r][c] = val;
                }
            }
            return matriz;
        }

        #endregion
        #endregion
    }
}
