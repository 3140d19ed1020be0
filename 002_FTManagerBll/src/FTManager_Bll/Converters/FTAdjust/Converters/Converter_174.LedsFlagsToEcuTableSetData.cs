/*
 * Decodes raw configuration buffers, presumably read from the ECU, into the `Ajuste` model: LED
 * bar flags, per-side LED settings, security settings and generic 2D ECU tables. Composite
 * decoders walk one buffer with a shared `ref` offset and hand fixed-size slices to the leaf
 * decoders. Bit-field decoders check the buffer's bit count first and throw when it is too short.
 * `EcuTableSetData` first turns a table buffer into a matrix with `BufferToMatriz`, then splits
 * that matrix into axes and cells.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_174 : IConverter
    {
        private void LedsFlags_SetData(ByteArray buffer)
        {
            // The bits come from `BitMisc.ToReverseBitArray`, so the indices below follow that
            // helper's order and not the plain `BitArray` order used for security items.
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = ba[0];
            byte[] aux0;
            aux0 = new byte[1];
            // `CopyTo` puts the first bool in the low bit, so the mode is `ba[2] + 2*ba[1]`. For
            // example, `ba[1]`=true and `ba[2]`=false give 2. The current mode is passed as the
            // second argument to `TryParseEnum`.
            new BitArray(new bool[] {ba.Get(2),ba.Get(1) }).CopyTo(aux0, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = Extensions.TryParseEnum<LedsFlagsType.LedBarRpmModeEnum>(aux0[0], Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);
            byte[] aux1;
            aux1 = new byte[1];
            new BitArray(new bool[] {ba.Get(4),ba.Get(3) }).CopyTo(aux1, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = Extensions.TryParseEnum<LedsFlagsType.LedBarRpmAlertModeEnum>(aux1[0], Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            // `aux0` is a cursor that every read advances, so the order of the reads fixes the
            // layout: colour (2 bytes), flags (2), then three 10-byte conditions, 34 bytes in all.
            int aux0 = 0;
            ledSideConfig.Color = buffer.ToUShort(ref aux0);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref aux0, 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref aux0, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref aux0, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref aux0, 10));
        }
        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            byte[] aux0;
            aux0 = new byte[1];
            // The colour mode is packed the same way as the bar mode, from bits 1 and 0: `ba[1]`
            // is the low bit and `ba[0]` the high bit.
            new BitArray(new bool[] {ba.Get(1),ba.Get(0) }).CopyTo(aux0, 0);
            ledSideFlags.ColorMode = Extensions.TryParseEnum<LedsSideFlagsType.ColorModeEnum>(aux0[0], ledSideFlags.ColorMode);
            ledSideFlags.Enabled = ba[2];
        }
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            // Five 16-bit fields: three unsigned enum codes, then the signed lower and upper
            // limits. At two bytes each this matches the 10-byte slices cut by
            // `LedsSideConfig_SetData`.
            int aux0 = 0;
            ledCondition.Operation = Extensions.TryParseEnum<LedsSideCondition.OperationEnum>(buffer.ToUShort(ref aux0), ledCondition.Operation);
            ledCondition.Activation = Extensions.TryParseEnum<LedsSideCondition.ActivationEnum>(buffer.ToUShort(ref aux0), ledCondition.Activation);
            ledCondition.DashItem = Extensions.TryParseEnum<InterfaceDashItem.DashItemsEnum>(buffer.ToUShort(ref aux0), ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref aux0);
            ledCondition.ValueSup = buffer.ToShort(ref aux0);
        }
        private void SecurityConfigSetData(ByteArray buffer)
        {
            // The layout is flags (4 bytes), password (6 bytes), then the item bitmap (64 bytes),
            // 74 bytes in all, read in this order through one cursor.
            int aux0 = 0;
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref aux0, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref aux0, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref aux0, 64));
        }
        private void SecurityFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = ba[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = ba[1];
        }
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string _pass = string.Empty;

            // Reads one character per byte and stops at the first zero byte, so a full 6-byte
            // password has no terminator. If the first byte is zero, the result is empty.
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0x00)
                    break;
                _pass += Convert.ToChar(buffer[i]).ToString();
            }

            // A non-empty password is stored only in the form returned by `AES256.Encrypt`. An
            // empty one is stored as an empty string.
            if (!string.IsNullOrEmpty(_pass))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(_pass);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }
        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // Unlike the flag fields, the bitmap is not reversed, so bit i is bit i of the plain
            // `BitArray`. A 64-byte slice gives 512 bits.
            BitArray ba = new BitArray(buffer.ToArray());
            if (ba.Count < SecurityItemMenuList.ITEMS_MAX_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            // Each call replaces the whole list. Only bit indices that are defined values of
            // `SecurityItemEnum` become items, so undefined indices are skipped.
            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
            for (int i = 0; i < ba.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum eItem = (SecurityItemMenu.SecurityItemEnum)i;
                    SecurityItemMenu.SecurityTypeEnum sType = SecurityItemMenuList.GetSecurityType(eItem);
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(sType, eItem, ba[i]));
                }
            }
        }
        /// <summary>
        /// In the matrix, row 0 from index 1 holds the column axis and column 0 from index 1 holds
        /// the row axis; the cells are `[i][j]`. Each value is divided by its type's factor: with a
        /// factor of 10, a raw 1500 becomes 150.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                double rowConvFactor = EcuTable.FatorConversao(rowType);
                double colConvFactor = EcuTable.FatorConversao(colType);
                double valConvFactor = EcuTable.FatorConversao(valType);
                double[][] mtrx = BufferToMatriz(buffer);
                List<double> cols, rows;
                SerializableDictionary<double, SerializableDictionary<double, double>> tbl;
                #region Cols
                cols = new List<double>();
                for (int i = 1; i < mtrx[0].Length; i++)
                {
                    var colVal = mtrx[0][i] / colConvFactor;
                    // A repeated axis value is listed once, in first-seen order.
                    if (!cols.Contains(colVal))
                        cols.Add(colVal);
                }
                ecuTable.Colunas = cols;
                #endregion
                #region Rows
                rows = new List<double>();
                for (int i = 1; i < mtrx.Length; i++)
                {
                    var rowVal = mtrx[i][0] / rowConvFactor;
                    if (!rows.Contains(rowVal))
                        rows.Add(rowVal);
                }
                ecuTable.Linhas = rows;
                #endregion
                #region Rows x Cols
                tbl = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int i = 1; i < mtrx.Length; i++)
                {
                    SerializableDictionary<double, double> aux = new SerializableDictionary<double, double>();
                    for (int j = 1; j < mtrx[i].Length; j++)
                    {
                        // Cells are keyed by their own axis value.
                        double colKey = mtrx[0][j] / colConvFactor;
                        // When two columns share an axis value, the first cell is kept. Likewise,
                        // a repeated row key keeps its first row.
                        if (!aux.ContainsKey(colKey))
                            aux.Add(colKey, mtrx[i][j] / valConvFactor);
                    }

                    double rowKey = mtrx[i][0] / rowConvFactor;
                    if (!tbl.ContainsKey(rowKey))
                        tbl.Add(rowKey, aux);
                }
                ecuTable.Tabela = tbl;
                #endregion
            }
            catch (Exception ex)
            {
                // Properties set before the failure stay set, since `Colunas` and `Linhas` are
                // assigned as soon as each is built.
                ecuTable = new EcuTable();
                // `Cancel` starts as true. With no subscriber, or one that leaves it true, the
                // exception is rethrown. A handler must set it to false to continue.
                EcuTableSetDataErrorEventArgs e = new EcuTableSetDataErrorEventArgs(table, ex, true);
                if (OnEcuTableSetDataError != null)
                    OnEcuTableSetDataError(this, e);
                if (e.Cancel)
                    throw ex;
            }
        }
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            // Header: byte 0 is the row count and byte 1 the column count, without the axis row
            // and axis column. For example, 2 and 3 give a 3x4 matrix of 12 signed 16-bit values.
            int row = buffer[0], col = buffer[1];
            int idx = 0;
            double[][] mtrx = new double[row + 1][];
            for (int i = 0; i < row + 1; i++)
            {
                mtrx[i] = new double[col + 1];
                for (int j = 0; j < col + 1; j++)
                {
                    // `idx` starts at 0, so the first read covers the two header bytes themselves.
                    // That value lands in the corner cell `[0][0]`, which `EcuTableSetData` never
                    // reads.
                    double val = buffer.ToShort(ref idx);
                    if (j < col + 1)
                        mtrx[i][j] = val;
                }
            }
            return mtrx;
        }
    }
}
