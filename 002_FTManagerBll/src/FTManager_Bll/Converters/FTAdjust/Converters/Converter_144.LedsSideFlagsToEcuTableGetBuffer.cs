/*
 * Serializes parts of an adjustment into byte buffers: side-LED flags and conditions, the security
 * configuration, and two-dimensional tables with their axes. Each helper builds and returns a new
 * ByteArray. SecurityConfigGetBuffer joins the three security helpers in a fixed order: flags,
 * then password, then item locks. Those helpers read shared state from Ajuste.SecurityConfig.
 * Tables are written as their two counts, the column axis, and then each row's axis value followed
 * by that row's values, all scaled and stored as Int16.
 */
using System;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.FTAdjust.Security;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_144 : IConverter
    {
        private static readonly int VERSION = 144;

        private ByteArray LedsSideFlags_GetBuffer(FTManager_Bll.FTAdjust.Leds.LedsSideFlagsType ledSideFlags)
        {
            ByteArray buffer = new ByteArray();

            // Sixteen bits, of which only bits 0 to 2 are set; the rest stay false.
            BitArray bitArray = new BitArray(16, false);
            BitArray modeBits = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            // The two low bits of ColorMode go in swapped order, so ColorMode 1 (modeBits[0] true)
            // sets bit 1, and ColorMode 2 sets bit 0. Higher bits of ColorMode are dropped.
            bitArray.Set(0, modeBits[1]);
            bitArray.Set(1, modeBits[0]);
            bitArray.Set(2, ledSideFlags.Enabled);

            byte[] bits = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bits);

            return buffer;
        }

        private ByteArray LedsSideCondition_GetBuffer(FTManager_Bll.FTAdjust.Leds.LedsSideCondition ledCondition)
        {
            ByteArray buffer = new ByteArray();

            // Three unsigned and two signed 16-bit fields, in this order; Convert throws
            // OverflowException for values outside each type's range.
            buffer.Add(Convert.ToUInt16(ledCondition.Operation));
            buffer.Add(Convert.ToUInt16(ledCondition.Activation));
            buffer.Add(Convert.ToUInt16(ledCondition.DashItem));
            buffer.Add(Convert.ToInt16(ledCondition.ValueInf));
            buffer.Add(Convert.ToInt16(ledCondition.ValueSup));

            return buffer;
        }

        private ByteArray SecurityConfigGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(SecurityFlags_GetBuffer());
            buffer.Add(Security_Tuner_Password_GetBuffer());
            buffer.Add(Security_Tuner_Items_GetBuffer());

            return buffer;
        }

        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Thirty-two bits are reserved, but only bits 0 and 1 carry flags.
            BitArray bitSecurityFlags = new BitArray(32, false);
            bitSecurityFlags.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            bitSecurityFlags.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            byte[] bits = BitMisc.FromReverseBitArray(bitSecurityFlags);
            buffer.Add(bits);

            return buffer;
        }

        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            string password = "";
            // A null or empty stored password leaves the field as all zero bytes; otherwise the
            // stored value is decrypted before writing.
            if (!string.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                password = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            // The field is always PASSWORD_MAX_SIZE entries wide: longer passwords are cut off and
            // shorter ones padded with zeros.
            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (password.Length > i)
                    buffer.Add(password[i]);
                else
                    buffer.Add((byte)0);
            }

            return buffer;
        }

        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Positions with no enum member, or with no entry in the list, keep the initial true.
            BitArray bitArray = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);
            for (int i = 0; i < bitArray.Count; i++)
            {
                // valida se a posicao existe no Enum
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    // representa o item property (Ex Mapa)
                    SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;

                    // busca o item na lista
                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
                    {
                        // altera valor (setado como true), por default todos começam com locked
                        bitArray.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
                    }
                }
            }

            // Unlike the other flag helpers, this packs bits with BitArray.CopyTo, so bit i lands
            // in byte i/8 with the least significant bit first.
            byte[] bits = new byte[bitArray.Count / 8];
            bitArray.CopyTo(bits, 0);
            buffer.Add(bits);

            return buffer;
        }

        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            // Passing the real counts plus one means that, after the decrement in the overload,
            // exactly the table's own rows and columns are written with no padding.
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray buffer = new ByteArray();

            // The rows and cols arguments are one above the number of slots written. For example,
            // a 3x4 table with rows=cols=11 writes counts 3 and 4, then 10 column axis values (4
            // real, 6 zeros), then 10 rows of one axis value plus 10 values each.
            rows--;
            cols--;

            double rowConvert = EcuTable.FatorConversao(rowType);
            double colConvert = EcuTable.FatorConversao(colType);
            double valConvert = EcuTable.FatorConversao(valType);

            // The header holds the real counts even when rows or cols pad or cut the table.
            // Convert.ToByte throws if a count exceeds 255.
            buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
            buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));

            double colAxis = 0;
            for (int colIx = 0; colIx < cols; colIx++)
            {
                if (colIx < ecuTable.Colunas.Count)
                    colAxis = ecuTable.Colunas[colIx];
                else
                    colAxis = 0;

                // Convert.ToInt16 on a double rounds to nearest, with ties to even (2.5 becomes
                // 2), and throws OverflowException outside the Int16 range.
                buffer.Add(Convert.ToInt16(colAxis * colConvert));
            }

            double rowAxis;
            for (int rowIx = 0; rowIx < rows; rowIx++)
            {
                if (rowIx < ecuTable.Linhas.Count)
                {
                    rowAxis = ecuTable.Linhas[rowIx];
                    buffer.Add(Convert.ToInt16(rowAxis * rowConvert));

                    double value = 0;
                    for (int colIx = 0; colIx < cols; colIx++)
                    {
                        if (colIx < ecuTable.Colunas.Count)
                            value = ecuTable.Tabela[rowAxis][ecuTable.Colunas[colIx]];
                        else
                            value = 0;

                        buffer.Add(Convert.ToInt16(value * valConvert));
                    }
                }
                else
                {
                    // Padding rows are written as a zero axis value followed by cols zero values.
                    rowAxis = 0;
                    buffer.Add(Convert.ToInt16(rowAxis * rowConvert));
                    double value = 0;
                    for (int colIx = 0; colIx < cols; colIx++)
                    {
                        buffer.Add(Convert.ToInt16(value * valConvert));
                    }
                }
            }

            return buffer;
        }
    }
}
