/*
 * Serializes LED side settings, the security configuration and generic ECU tables into ByteArray
 * buffers for this converter. The security buffer joins three parts in a fixed order (flags,
 * password, item locks), and each part reads the shared Ajuste adjust object. A table is written
 * as its real row and column counts, then the column axis, then each row's axis value followed by
 * its cells. Padding zeros fill it up to the requested size, and every axis value and cell is
 * scaled by its type factor and written as Int16.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Reflection;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>Class to convert adjust to buffer</summary>
    public partial class Converter_143 : IConverter
    {

        #region Leds

        /// <summary>Method to get the buffer from LedsSideFlags</summary>
        /// <param name="ledSideFlags">LedsSideFlagsType</param>
        /// <returns>ByteArray</returns>
        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray buffer = new ByteArray();

            BitArray ledSideFlagsBit = new BitArray(16, false);

            // A BitArray built from bytes puts the least significant bit at index 0, so only the
            // two low bits of ColorMode are kept, and they are swapped. For example, ColorMode 1
            // sets flag bit 1, and ColorMode 2 sets flag bit 0. Convert.ToByte throws
            // OverflowException above 255.
            BitArray tempBit = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });

            //used as uint8_t
            ledSideFlagsBit.Set(0, tempBit[1]);
            ledSideFlagsBit.Set(1, tempBit[0]);
            ledSideFlagsBit.Set(2, ledSideFlags.Enabled);

            buffer.Add(BitMisc.FromReverseBitArray(ledSideFlagsBit));

            return buffer;
        }

        /// <summary>Method to get the buffer from LedsSideCondition</summary>
        /// <param name="ledCondition">LedsSideCondition</param>
        /// <returns>ByteArray</returns>
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray buffer = new ByteArray();

            // Operation, Activation and DashItem are written as unsigned 16-bit values and the two
            // limits as signed 16-bit values. Convert throws OverflowException for any value
            // outside these ranges.
            buffer.Add(Convert.ToUInt16(ledCondition.Operation));
            buffer.Add(Convert.ToUInt16(ledCondition.Activation));
            buffer.Add(Convert.ToUInt16(ledCondition.DashItem));

            buffer.Add(Convert.ToInt16(ledCondition.ValueInf));
            buffer.Add(Convert.ToInt16(ledCondition.ValueSup));

            return buffer;
        }

        #endregion

        #region Security

        /// <summary>Method to get the buffer of the SecurityConfig</summary>
        /// <returns>ByteArray</returns>
        private ByteArray SecurityConfigGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The order of the three parts is fixed, so reordering these calls changes the layout
            // that is read back.
            buffer.Add(SecurityFlags_GetBuffer());
            buffer.Add(Security_Tuner_Password_GetBuffer());
            buffer.Add(Security_Tuner_Items_GetBuffer());

            return buffer;
        }

        /// <summary>Method to convert SecurityFlags in ByteArray</summary>
        /// <returns>ByteArray</returns>
        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Only bit 0 (serial lock) and bit 1 (tuner enabled) are set; the other 30 bits stay
            // false.
            BitArray securityConfigBit = new BitArray(32, false);

            securityConfigBit.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            securityConfigBit.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            buffer.Add(BitMisc.FromReverseBitArray(securityConfigBit));

            return buffer;
        }

        /// <summary>Method to convert the Security_Tuner_Password to buffer</summary>
        /// <returns>ByteArray</returns>
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The stored password is encrypted and is decrypted only when non-empty, so a null or
            // empty value produces a field of zero bytes only.
            string tempPassword = "";
            if (!string.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                tempPassword = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            // Exactly PASSWORD_MAX_SIZE entries are written: the characters first, then zero
            // bytes, and longer passwords are cut off. With a size of 4, "ab" gives 'a', 'b', 0,
            // 0.
            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (tempPassword.Length > i)
                    buffer.Add(tempPassword[i]);
                else
                    buffer.Add((byte)0x00);
            }

            return buffer;
        }

        /// <summary>Method to convert the Security_Tuner_Items to buffer</summary>
        /// <returns>ByteArray</returns>
        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // All bits start true, so an index that is not defined in the enum, or not present in
            // the list, is written as locked. Only a defined item found in the list takes its own
            // Locked value.
            BitArray securityBit = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);

            for (int i = 0; i < securityBit.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;

                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
                    {
                        securityBit.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
                    }
                }
            }

            // CopyTo packs 8 bits per byte, least significant first, so item i lands in byte i/8
            // at bit i%8.
            byte[] temp = new byte[securityBit.Count / 8];
            securityBit.CopyTo(temp, 0);
            buffer.Add(temp);

            return buffer;
        }

        #endregion

        #region Common

        /// <summary>Method to get tables buffer</summary>
        /// <param name="ecuTable">EcuTable</param>
        /// <param name="name">string</param>
        /// <param name="rowType">ValueTypeEnum</param>
        /// <param name="colType">ValueTypeEnum</param>
        /// <param name="valType">ValueTypeEnum</param>
        /// <returns>ByteArray</returns>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            // Passing counts plus one cancels the decrement in the overload, so the table is
            // written at its exact size with no padding.
            return (EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1));
        }

        /// <summary>Method to get tables buffer</summary>
        /// <param name="ecuTable">EcuTable</param>
        /// <param name="name">string</param>
        /// <param name="rowType">ValueTypeEnum</param>
        /// <param name="colType">ValueTypeEnum</param>
        /// <param name="valType">ValueTypeEnum</param>
        /// <param name="rows">int</param>
        /// <param name="cols">int</param>
        /// <returns>ByteArray</returns>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray buffer = new ByteArray();

            //Change the 1 row with 1 colunia, because 8 bit protocol 255 limit value
            rows--;
            // Callers pass sizes plus one, so the value in use is one less. A 3x4 table sent
            // through the short overload gives rows=4, cols=5, which become 3 and 4 here.
            cols--;

            double rowFactor = EcuTable.FatorConversao(rowType);
            double colFactor = EcuTable.FatorConversao(colType);
            // Each axis value or cell is multiplied by its factor before Convert.ToInt16, which
            // rounds to even on .5 and throws OverflowException outside -32768..32767. The header
            // below holds the real counts rather than the padded sizes, so a reader can tell where
            // padding begins.
            double valFactor = EcuTable.FatorConversao(valType);

            //numero de linhas da tabela
            buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));

            //numero de colunas da tabela
            buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));

            double temp = 0;
            // Column axis: cols values, with zeros written past the real columns.
            for (int i = 0; i < cols; i++)
            {
                //coluna
                if (i < ecuTable.Colunas.Count)
                    temp = ecuTable.Colunas[i];
                else
                    temp = 0;

                buffer.Add(Convert.ToInt16(temp * colFactor));
            }

            double numLinha = 0;
            // Each row is its axis value followed by cols cells. A 2x2 table with rows=cols=4
            // becomes 3 by 3: both real rows end in a zero cell, and the third row is all zeros.
            for (int linha = 0; linha < rows; linha++)
            {
                if (linha < ecuTable.Linhas.Count)
                {
                    // Cells are looked up by the row axis value and then the column axis value,
                    // not by position.
                    numLinha = ecuTable.Linhas[linha];

                    buffer.Add(Convert.ToInt16(numLinha * rowFactor));

                    //celula
                    temp = 0;
                    for (int c = 0; c < cols; c++)
                    {
                        if (c < ecuTable.Colunas.Count)
                            temp = ecuTable.Tabela[numLinha][ecuTable.Colunas[c]];
                        else
                            temp = 0;

                        buffer.Add(Convert.ToInt16(temp * valFactor));
                    }
                }
                else
                {
                    // A padding row writes axis 0 and all-zero cells.
                    numLinha = 0;

                    buffer.Add(Convert.ToInt16(numLinha * rowFactor));

                    //celula
                    temp = 0;
                    for (int c = 0; c < cols; c++)
                    {
                        buffer.Add(Convert.ToInt16(temp * valFactor));
                    }
                }
            }

            return buffer;
        }

        #endregion

        #region Constants

        /// <summary>Version for the current converter</summary>
        private static readonly int VERSION = 143;

        #endregion
    }
}
