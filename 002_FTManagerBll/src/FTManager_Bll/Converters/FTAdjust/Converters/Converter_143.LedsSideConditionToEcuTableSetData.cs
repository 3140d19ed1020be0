/*
 * Decodes raw ECU byte buffers into the adjustment model: a LED side condition, the security
 * settings held in Ajuste.SecurityConfig, and generic ECU tables. SecurityConfigSetData splits one
 * buffer into consecutive slices and hands each to its own parser. EcuTableSetData first lays a
 * table buffer out as a grid of signed shorts through BufferToMatriz, then scales and keys that
 * grid into the EcuTable. Every parser reads fields in a fixed order from index 0, so the byte
 * layout is set by the order of the reads.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using static FTManager_Bll.FTAdjust.Interface.InterfaceDashItem;
using static FTManager_Bll.FTAdjust.Leds.LedsSideCondition;
using static FTManager_Bll.FTAdjust.Security.SecurityItemMenu;
using static FTManager_Bll.FTAdjust.Tables.Generic.EcuTable;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_143 : IConverter
    {

        #region Public Properties
        #endregion

        #region Public Methods
        #endregion

        #region Private Methods


        #region Conversao para o objeto

        /// <param name="ledCondition"></param>
        /// <param name="buffer"></param>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            int idx = 0;
            // The layout is three unsigned shorts for the enum fields, then two signed shorts for
            // the limits; each TryParseEnum call also receives the property's current value.
            ledCondition.Operation = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ledCondition.Activation);
            ledCondition.DashItem = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref idx);
            ledCondition.ValueSup = buffer.ToShort(ref idx);
        }

        /// <param name="buffer"></param>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            int idx = 0;
            // The slices are 4, 6 and 64 bytes, taken in that order through the shared idx, so 74
            // bytes are consumed in all.
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref idx, 6)); //  -   criptografia AES

            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
        }


        /// <param name="buffer"></param>
        private void SecurityFlags_SetData(ByteArray buffer)
        {
            BitArray bArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Four bytes give exactly 32 bits, so a shorter slice is rejected before any flag is
            // written.
            if (bArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Only bits 0 and 1 of the reversed bit order are used.
            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = bArray[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = bArray[1];
        }



        /// <param name="buffer"></param>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string security_Tuner_Password = string.Empty;

            // Reading stops at the first zero byte or after all six bytes, and each byte becomes
            // one character.
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0)
                {
                    break;
                }

                security_Tuner_Password += Convert.ToChar(buffer[i]).ToString();
            }

            // A non-empty password is passed through AES256.Encrypt before it is stored, while an
            // empty one is stored as an empty string.
            if (!string.IsNullOrEmpty(security_Tuner_Password))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(security_Tuner_Password);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }


        /// <param name="buffer"></param>
        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // A 64-byte slice yields 512 bits, and bit i stands for the menu item whose
            // SecurityItemEnum value is i.
            BitArray bArray = new BitArray(buffer.ToArray());
            if (bArray.Count < SecurityItemMenuList.ITEMS_MAX_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The list is rebuilt from scratch, so items from an earlier load are not kept.
            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
            for (int i = 0; i < bArray.Count; i++)
            {

                // Bit positions with no matching enum value are skipped, so the list only holds
                // defined items.
                if (Enum.IsDefined(typeof(SecurityItemEnum), i))
                {
                    SecurityItemEnum type = (SecurityItemEnum)i;
                    SecurityTypeEnum secType = SecurityItemMenuList.GetSecurityType(type);

                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(secType, type, bArray.Get(i)));
                }

            }
        }

        /// <param name="ecuTable"></param>
        /// <param name="name"></param>
        /// <param name="buffer"></param>
        /// <param name="rowType"></param>
        /// <param name="colType"></param>
        /// <param name="valType"></param>
        protected void EcuTableSetData(EcuTable ecuTable, string name, ByteArray buffer, ValueTypeEnum rowType, ValueTypeEnum colType, ValueTypeEnum valType)
        {
            try
            {
                // Raw values are divided by these factors, so a column value of 1500 with a factor
                // of 10 becomes 150.
                Double fRow = FatorConversao(rowType);
                Double fCol = FatorConversao(colType);
                Double fVal = FatorConversao(valType);

                var matriz = BufferToMatriz(buffer);

                var lstColumns = new List<double>();
                // Row 0 from index 1 holds the column breakpoints and column 0 from row 1 holds
                // the row breakpoints; cell [0][0] is never read.
                for (int i = 1; i < matriz[0].Length; i++)
                {
                    double value = matriz[0][i] / fCol;
                    // A repeated breakpoint is listed only once, which keeps Colunas free of
                    // duplicates.
                    if (!lstColumns.Contains(value))
                        lstColumns.Add(value);
                }
                ecuTable.Colunas = lstColumns;

                var lstRows = new List<double>();
                for (int i = 1; i < matriz.Length; i++)
                {
                    double value = matriz[i][0] / fRow;
                    if (!lstRows.Contains(value))
                        lstRows.Add(value);
                }
                ecuTable.Linhas = lstRows;

                var objTabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();

                for (int i = 1; i < matriz.Length; i++)
                {
                    var objDinamico = new SerializableDictionary<double, double>();

                    for (int j = 1; j < matriz[i].Length; j++)
                    {
                        // Each cell is keyed by its own column breakpoint, so duplicate column
                        // values keep the first cell.
                        if (!objDinamico.ContainsKey(matriz[0][j] / fCol))
                            objDinamico.Add(matriz[0][j] / fCol, matriz[i][j] / fVal);
                    }

                    // Rows are keyed by their own row breakpoint in the same way, and a row whose
                    // key already exists is dropped.
                    if (!objTabela.ContainsKey(matriz[i][0] / fRow))
                        objTabela.Add(matriz[i][0] / fRow, objDinamico);
                }

                ecuTable.Tabela = objTabela;

            }
            catch (Exception e)
            {
                ecuTable = new EcuTable();
                throw e;
            }
        }


        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            // The first two bytes give the counts, and the grid gets one extra row and column for
            // the breakpoints.
            int rowCount = buffer[0];
            int colCount = buffer[1];
            int idx = 0;

            double[][] matriz = new double[rowCount + 1][];

            // For 2 rows and 3 columns the grid is 3 by 4, so 12 shorts are read in row order
            // through idx.
            for (int i = 0; i < rowCount + 1; i++)
            {
                matriz[i] = new double[colCount + 1];
                for (int j = 0; j < colCount + 1; j++)
                {
                    var val = buffer.ToShort(ref idx);

                    if (j < (colCount + 1))
                        matriz[i][j] = val;
                }
            }

            return matriz;
        }

        #endregion

        #endregion

    }


}
