/*
 * Decodes byte buffers into the LEDs, security and ECU table settings of this converter. Several
 * settings go into the shared Ajuste object, while LED side settings and ECU tables are written
 * onto the objects passed in. Each decoder reads fixed-size slices in a set order.
 * SubArrayFromRefIdx advances a shared index, so the slice lengths must match the layout. The flag
 * decoders throw if too few bits arrive. Table decoding reports failures through
 * OnEcuTableSetDataError and rethrows only when the handler sets Cancel.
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
    public partial class Converter_171 : IConverter
    {
        #region functions

        ////==============================================================================
        //// Leds
        ////==============================================================================

        private void LedsFlags_SetData(ByteArray buffer)
        {
            // At least 32 bits (4 bytes) are required.
            var buffBits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (buffBits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = buffBits[0];

            var b3b1 = new byte[1];
            // BitArray.CopyTo puts element 0 in the lowest bit, so bit 2 is the low bit and bit 1
            // the high bit. With bit 1 = 1 and bit 2 = 0, the value is 2.
            var maskb3b1 = new BitArray(new[] { buffBits.Get(2), buffBits.Get(1) });
            maskb3b1.CopyTo(b3b1, 0);
            // The current LedBarRPM_Mode is passed to TryParseEnum along with the decoded number.
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)b3b1[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            var b4b3 = new byte[1];
            var maskb4b3 = new BitArray(new[] { buffBits.Get(4), buffBits.Get(3) });
            maskb4b3.CopyTo(b4b3, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)b4b3[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// Consumes 34 bytes in order: a 2-byte colour, 2 bytes of flags, then three 10-byte
        /// conditions.
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            var idx = 0;
            ledSideConfig.Color = buffer.ToUShort(ref idx);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref idx, 2));

            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref idx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref idx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref idx, 10));
        }

        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            // At least 16 bits (2 bytes) are required.
            var buffBits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (buffBits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            var b1b0 = new byte[1];
            // Here bit 1 becomes the low bit and bit 0 the high bit. With bit 0 = 1 and bit 1 = 1,
            // ColorMode is 3.
            var maskb1b0 = new BitArray(new[] { buffBits.Get(1), buffBits.Get(0) });
            maskb1b0.CopyTo(b1b0, 0);
            ledSideFlags.ColorMode = ((int)b1b0[0]).TryParseEnum(ledSideFlags.ColorMode);

            ledSideFlags.Enabled = buffBits[2];
        }

        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            // Reads five 2-byte fields, 10 bytes in total: three unsigned enum codes followed by
            // two signed limits.
            var idx = 0;
            ledCondition.Operation = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ledCondition.Activation);
            ledCondition.DashItem = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref idx);
            ledCondition.ValueSup = buffer.ToShort(ref idx);
        }

        ////==============================================================================
        //// Security
        ////==============================================================================

        private void SecurityConfigSetData(ByteArray buffer)
        {
            // Slices 74 bytes: 4 for flags, 6 for the password and 64 for the item bitmap.
            var idx = 0;
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref idx, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
        }

        private void SecurityFlags_SetData(ByteArray buffer)
        {
            var buffBits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (buffBits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = buffBits[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = buffBits[1];
        }

        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            // Takes bytes up to the first zero byte or the end of the slice, turning each byte
            // into the character with the same code.
            var temp = string.Empty;
            for (var i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0) { break; }
                temp += Convert.ToChar(buffer[i]).ToString();
            }
            // Only a non-empty password is encrypted; an empty one is stored as an empty string.
            Ajuste.SecurityConfig.Security_Tuner_Password = !string.IsNullOrEmpty(temp) ? AES256.Encrypt(temp) : string.Empty;
        }

        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // This uses a plain BitArray without reversal, so bit i is bit (i mod 8) of byte i/8,
            // counting from the least significant bit. The 64 bytes give 512 bits.
            var buffBits = new BitArray(buffer.ToArray());
            if (buffBits.Count < SecurityItemMenuList.ITEMS_MAX_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Replaces any previous list. Only bit positions that are defined values of
            // SecurityItemEnum produce an item.
            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
            for (var i = 0; i < buffBits.Count; i++)
            {
                if (!Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i)) continue;

                var itemType = (SecurityItemMenu.SecurityItemEnum)i;
                var Type = SecurityItemMenuList.GetSecurityType(itemType);
                var Item = new SecurityItemMenu(Type, itemType, buffBits.Get(i));

                Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(Item);
            }
        }

        ////==============================================================================
        //// Tables
        ////==============================================================================

        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer,
            EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                // rowType scales the row headers (column 0 of the matrix), colType scales the
                // column headers (row 0), and valType scales the cells. Each raw value is divided
                // by its factor.
                var xConv = EcuTable.FatorConversao(rowType);
                var yConv = EcuTable.FatorConversao(colType);
                var zConv = EcuTable.FatorConversao(valType);

                var matriz = BufferToMatriz(buffer);

                var colunas = new List<double>();
                for (var x = 1; x < matriz[0].Length; x++)
                {
                    var tempX = matriz[0][x] / yConv;
                    // Repeated headers are kept only once, in first-seen order.
                    if (!colunas.Contains(tempX)) colunas.Add(tempX);
                }
                ecuTable.Colunas = colunas;

                var linhas = new List<double>();
                for (var x = 1; x < matriz.Length; x++)
                {
                    var tempX = matriz[x][0] / xConv;
                    if (!linhas.Contains(tempX)) linhas.Add(tempX);
                }
                ecuTable.Linhas = linhas;

                var tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (var x = 1; x < matriz.Length; x++)
                {
                    var coluna = new SerializableDictionary<double, double>();
                    for (var y = 1; y < matriz[x].Length; y++)
                    {
                        // Each cell is keyed by its own column header, and only the first cell
                        // for a repeated key is kept.
                        var chaveY = matriz[0][y] / yConv;
                        if (!coluna.ContainsKey(chaveY)) coluna.Add(chaveY, matriz[x][y] / zConv);
                    }
                    var chaveX = matriz[x][0] / xConv;
                    // If two rows share a header, only the first row's cells are kept.
                    if (!tabela.ContainsKey(chaveX)) tabela.Add(chaveX, coluna);
                }
                ecuTable.Tabela = tabela;
            }
            catch (Exception ex)
            {
                ecuTable = new EcuTable();
                // Handlers see the table and the exception, and the exception is rethrown only if
                // Cancel is true after the event. Properties assigned before the failure keep
                // their new values.
                var args = new EcuTableSetDataErrorEventArgs(table, ex, true);
                OnEcuTableSetDataError?.Invoke(this, args);
                if (args.Cancel) throw ex;
            }
        }

        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            // The first two bytes give the row and column counts. The matrix has one extra row and
            // column for headers. For example, 2 rows and 3 columns give a 3×4 matrix filled from
            // 12 shorts, which is 24 bytes.
            var rowSize = buffer[0];
            var colSize = buffer[1];
            // Reading starts at index 0, so the first short spans the two count bytes and lands in
            // cell [0][0]. The table decoder never reads that cell.
            var idx = 0;

            var matriz = new double[rowSize + 1][];
            for (var x = 0; x < rowSize + 1; x++)
            {
                matriz[x] = new double[colSize + 1];
                for (var y = 0; y < colSize + 1; y++)
                {
                    var valor = (double)buffer.ToShort(ref idx);

                    if (y < colSize + 1) matriz[x][y] = valor;
                }
            }

            return matriz;
        }

        #endregion
    }
}
