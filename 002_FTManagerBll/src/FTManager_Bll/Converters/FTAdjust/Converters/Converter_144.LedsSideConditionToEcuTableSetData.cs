/*
 * Unpacks raw device byte buffers into the Ajuste model: LED side conditions, the security
 * configuration and lookup tables. Each routine walks its buffer with a local index passed by ref
 * to ByteArray readers, which move it past what they read. SecurityConfigSetData cuts one buffer
 * into three consecutive slices and hands each to its own parser. EcuTableSetData builds a matrix
 * with BufferToMatriz, scales headers and cells by per-type factors, and on failure raises
 * OnEcuTableSetDataError, rethrowing only when the event args end with Cancel set.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_144 : IConverter
    {


        #region LedsSideCondition

        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            #region Converter

            // int = 2
            int refBufferIdx = 0;
            // Reads five 16-bit fields in a fixed order, 10 bytes in all. Each enum read passes
            // the field's current value to TryParseEnum as its fallback argument.
            ledCondition.Operation = Extensions.TryParseEnum<LedsSideCondition.OperationEnum>(buffer.ToUShort(ref refBufferIdx), ledCondition.Operation);

            // int = 2
            ledCondition.Activation = Extensions.TryParseEnum<LedsSideCondition.ActivationEnum>(buffer.ToUShort(ref refBufferIdx), ledCondition.Activation);
            // int = 2
            ledCondition.DashItem = Extensions.TryParseEnum<InterfaceDashItem.DashItemsEnum>(buffer.ToUShort(ref refBufferIdx), ledCondition.DashItem);
            // int = 2
            ledCondition.ValueInf = buffer.ToShort(ref refBufferIdx);
            // int = 2
            ledCondition.ValueSup = buffer.ToShort(ref refBufferIdx);

            #endregion
        }

        #endregion


        #region SecurityConfig

        private void SecurityConfigSetData(ByteArray buffer)
        {
            // Each SubArrayFromRefIdx call moves the index past its slice, so the slices are bytes
            // 0–3, 4–9 and 10–73, and the call order must match that layout.
            int refBufferIdx = 0;

            //SecurityFlags    
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref refBufferIdx, 4));

            //Security_Tuner_Password
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref refBufferIdx, 6));

            //Security_Tuner_Items
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref refBufferIdx, 64));
        }

        private void SecurityFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();
            // Four bytes give 32 bits, so a shorter slice is rejected. Only the first two bits of
            // the reversed array are used.
            if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = bitArray[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = bitArray[1];
        }

        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string _pass = string.Empty;
            for (int i = 0; i < buffer.Count; i++)
            {
                // The password ends at the first zero byte or at the end of the 6-byte slice. Each
                // byte becomes one char.
                if (buffer[i] == 0) { break; }
                _pass += (char)buffer[i];
            }
            // An empty password is stored as an empty string rather than being passed to
            // AES256.Encrypt.
            Ajuste.SecurityConfig.Security_Tuner_Password = _pass != string.Empty ? AES256.Encrypt(_pass) : string.Empty;
        }

        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // BitArray(byte[]) puts bit 0 of byte 0 at index 0. A 64-byte slice therefore yields
            // 512 flags.
            var bitArray = new BitArray(buffer.ToArray());
            if (bitArray.Count < SecurityItemMenuList.ITEMS_MAX_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Replaces any previous list. Only indexes that are defined SecurityItemEnum values
            // add an item, and each item takes its bit as the flag.
            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
            for (int i = 0; i < bitArray.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    var _securityItem = ((SecurityItemMenu.SecurityItemEnum)i);
                    var _securityType = SecurityItemMenuList.GetSecurityType(_securityItem);
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(_securityType, _securityItem, bitArray.Get(i)));
                }
            }
        }

        #endregion


        #region Tables

        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            #region Converter

            try
            {
                // Raw values are divided by these factors. For example, a raw header of 250 with a
                // factor of 10 becomes 25.
                double factorRow = EcuTable.FatorConversao(rowType);
                double factorCol = EcuTable.FatorConversao(colType);
                double factorVal = EcuTable.FatorConversao(valType);

                double[][] matriz = BufferToMatriz(buffer);

                List<double> columns = new List<double>();
                // Row 0 holds the column headers from index 1 on, and the corner cell [0][0] is
                // skipped. When header values repeat after scaling, only the first occurrence is
                // kept.
                for (int c = 1; c < matriz[0].Length; c++)
                {
                    double key = matriz[0][c] / factorCol;
                    if (!columns.Contains(key)) columns.Add(key);
                }
                ecuTable.Colunas = columns;

                List<double> rows = new List<double>();
                for (int r = 1; r < matriz.Length; r++)
                {
                    double key = matriz[r][0] / factorRow;
                    if (!rows.Contains(key)) rows.Add(key);
                }
                ecuTable.Linhas = rows;



                SerializableDictionary<double, SerializableDictionary<double, double>> listaDosListaValores = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int r = 1; r < matriz.Length; r++)
                {
                    SerializableDictionary<double, double> listaValores = new SerializableDictionary<double, double>();
                    for (int c = 1; c < matriz[r].Length; c++)
                    {
                        // When a scaled key repeats, the first column or row with that key keeps
                        // its cells and later ones are dropped.
                        if (!listaValores.ContainsKey(matriz[0][c] / factorCol)) listaValores.Add(matriz[0][c] / factorCol, matriz[r][c] / factorVal);
                    }

                    if (!listaDosListaValores.ContainsKey(matriz[r][0] / factorRow)) listaDosListaValores.Add(matriz[r][0] / factorRow, listaValores);
                }
                ecuTable.Tabela = listaDosListaValores;
            }
            #endregion
            #region catch

            catch (Exception e)
            {
                ecuTable = new EcuTable();

                // The table argument tells the event handler which parameter failed to convert.
                EcuTableSetDataErrorEventArgs args = new EcuTableSetDataErrorEventArgs(table, e, true);
                if (OnEcuTableSetDataError != null) OnEcuTableSetDataError(this, args);
                if (args.Cancel) throw e;
            }
            #endregion
        }

        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            // The first two bytes are the row and column counts. They are also consumed by the
            // first 16-bit read, so they land in [0][0], which EcuTableSetData ignores.
            int rowCount = buffer[0];
            int colCount = buffer[1];

            int refBufferIdx = 0;
            // One extra row and column hold the headers. For example, counts of 2 and 3 give a 3×4
            // matrix read from 12 shorts, or 24 bytes.
            double[][] matriz = new double[rowCount + 1][];

            for (int r = 0; r < rowCount + 1; r++)
            {
                matriz[r] = new double[colCount + 1];
                for (int c = 0; c < colCount + 1; c++)
                {
                    var val = (double)buffer.ToShort(ref refBufferIdx);
                    if (c < colCount + 1) matriz[r][c] = val;
                }
            }
            return matriz;
        }

        #endregion
    }
}
