/*
 * Decodes raw byte buffers into the adjustment model held in Ajuste: LED bar flags, side-LED
 * colour, flags and conditions, security flags, tuner password and menu item permissions, plus 2D
 * ECU tables. Each decoder walks its buffer with a running startIdx, cutting fixed-size slices for
 * nested decoders. Bit fields are read through BitMisc.ToReverseBitArray, except the security
 * items, which use the plain BitArray order. Enum fields go through TryParseEnum with the
 * property's current value as fallback, so an out-of-range code leaves that property as it was.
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
    public partial class Converter_172 : IConverter
    {

        #region "Leds"
        private void LedsFlags_SetData(ByteArray buffer)
        {
            // At least 4 bytes (32 bits) are required. Bit 0 is the bar enable.
            var arr = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (arr.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = arr[0];

            var barMode = new byte[1];
            // BitArray.CopyTo puts element 0 in the least significant bit, so the mode is arr[2] +
            // 2*arr[1]; for example arr[1]=1 and arr[2]=0 gives 2.
            var bitmk = new BitArray(new bool[] { arr.Get(2), arr.Get(1) });
            bitmk.CopyTo(barMode, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = Extensions.TryParseEnum<LedsFlagsType.LedBarRpmModeEnum>(barMode[0], Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            var barModeAlert = new byte[1];
            // The alert mode is built the same way from bits 4 and 3.
            var bitmkAlert = new BitArray(new bool[] { arr.Get(4), arr.Get(3) });
            bitmkAlert.CopyTo(barModeAlert, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = Extensions.TryParseEnum<LedsFlagsType.LedBarRpmAlertModeEnum>(barModeAlert[0], Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// The layout is a 2-byte colour, 2 flag bytes and three 10-byte conditions, 34 bytes in
        /// all.
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            int startIdx = 0;
            ledSideConfig.Color = buffer.ToUShort(ref startIdx);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref startIdx, 2));

            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref startIdx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref startIdx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref startIdx, 10));
        }

        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            var arr = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (arr.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            var colorMode = new byte[1];
            // The colour mode is arr[1] + 2*arr[0], so bits 0 and 1 give values 0 to 3.
            var bitmk = new BitArray(new bool[] { arr.Get(1), arr.Get(0) });
            bitmk.CopyTo(colorMode, 0);
            ledSideFlags.ColorMode = Extensions.TryParseEnum<LedsSideFlagsType.ColorModeEnum>(colorMode[0], ledSideFlags.ColorMode);

            ledSideFlags.Enabled = arr[2];
        }

        /// <summary>
        /// Five 16-bit fields fill the 10-byte slice: three unsigned enum codes, then the signed
        /// lower and upper limits.
        /// </summary>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            var startIdx = 0;
            ledCondition.Operation = Extensions.TryParseEnum<LedsSideCondition.OperationEnum>(buffer.ToUShort(ref startIdx), ledCondition.Operation);
            ledCondition.Activation = Extensions.TryParseEnum<LedsSideCondition.ActivationEnum>(buffer.ToUShort(ref startIdx), ledCondition.Activation);
            ledCondition.DashItem = Extensions.TryParseEnum<InterfaceDashItem.DashItemsEnum>(buffer.ToUShort(ref startIdx), ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref startIdx);
            ledCondition.ValueSup = buffer.ToShort(ref startIdx);
        }
        #endregion

        #region "Security"
        /// <summary>
        /// The layout is 4 flag bytes, a 6-byte password and 64 bytes of item bits, 74 bytes in
        /// all.
        /// </summary>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            var startIdx = 0;
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref startIdx, 4));

            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref startIdx, 6));

            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref startIdx, 64));
        }

        private void SecurityFlags_SetData(ByteArray buffer)
        {
            var arr = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (arr.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = arr[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = arr[1];
        }

        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            var txt = string.Empty;
            // The text stops at the first zero byte, and each byte maps to one char; bytes
            // 'A','B',0,... give "AB".
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0x00) break;
                txt += Convert.ToChar(buffer[i]).ToString();
            }

            // Only a non-empty password is stored, and it is stored encrypted; an empty one is
            // kept as an empty string.
            if (!String.IsNullOrEmpty(txt))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(txt);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // The bits are not reversed here, so bit i is bit (i mod 8) of byte i/8, counted from
            // the least significant bit. 64 bytes give 512 bits.
            var arr = new BitArray(buffer.ToArray());
            if (arr.Count < SecurityItemMenuList.ITEMS_MAX_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The list is replaced, not merged. Only bit positions that are defined
            // SecurityItemEnum values become items, each taking that bit as its state.
            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
            for (int i = 0; i < arr.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    var item = (SecurityItemMenu.SecurityItemEnum)i;
                    var type = SecurityItemMenuList.GetSecurityType(item);
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(type, item, arr.Get(i)));
                }
            }
        }
        #endregion

        #region "EcuTable"
        /// <summary>
        /// Row 0 of the matrix carries the column axis and column 0 carries the row axis. Every
        /// axis value and cell is divided by its type's conversion factor. Cell [0][0] is skipped.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                var rowConv = EcuTable.FatorConversao(rowType);
                var colConv = EcuTable.FatorConversao(colType);
                var valConv = EcuTable.FatorConversao(valType);

                var matriz = BufferToMatriz(buffer);

                var colunas = new List<double>();
                for (int i = 1; i < matriz[0].Length; i++)
                {
                    var val = matriz[0][i] / colConv;
                    // Repeated axis values are kept once, so Colunas can be shorter than the
                    // matrix width.
                    if (!colunas.Contains(val)) colunas.Add(val);
                }

                ecuTable.Colunas = colunas;

                var linhas = new List<double>();
                for (int i = 1; i < matriz.Length; i++)
                {
                    var val = matriz[i][0] / rowConv;
                    if (!linhas.Contains(val)) linhas.Add(val);
                }
                ecuTable.Linhas = linhas;

                var tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int row = 1; row < matriz.Length; row++)
                {
                    var sOnly = new SerializableDictionary<double, double>();
                    for (int col = 1; col < matriz[row].Length; col++)
                    {
                        // The column key is taken from the axis value in row 0, and only
                        // the first cell per key is stored.
                        var colKey = matriz[0][col] / colConv;
                        if (!sOnly.ContainsKey(colKey))
                            sOnly.Add(colKey, matriz[row][col] / valConv);
                    }

                    var rowKey = matriz[row][0] / rowConv;
                    // A repeated row key keeps the first row.
                    if (!tabela.ContainsKey(rowKey))
                        tabela.Add(rowKey, sOnly);
                }

                ecuTable.Tabela = tabela;
            }
            catch (Exception ex)
            {
                ecuTable = new EcuTable();
                var args = new EcuTableSetDataErrorEventArgs(table, ex, true);
                // The exception is rethrown only if args.Cancel is set once the handlers return.
                // Otherwise it is swallowed, and the table keeps whatever properties were assigned
                // before the failure.
                OnEcuTableSetDataError?.Invoke(this, args);
                if (args.Cancel) throw ex;
            }
        }

        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            // The first two bytes are the row and column counts, without the axis row and column.
            // The matrix is therefore (rows+1) x (cols+1).
            var rows = buffer[0];
            var cols = buffer[1];

            // Reading starts at offset 0, so cell [0][0] holds the two count bytes. For rows=2 and
            // cols=3, 12 shorts (24 bytes) are read.
            var startIdx = 0;

            var matriz = new double[rows + 1][];
            for (int i = 0; i < rows + 1; i++)
            {
                matriz[i] = new double[cols + 1];
                for (int j = 0; j < cols + 1; j++)
                {
                    var val = buffer.ToShort(ref startIdx);
                    if (j < cols + 1) matriz[i][j] = Convert.ToDouble(val);
                }
            }

            return matriz;
        }
        #endregion
    }
}
