/*
 * Serializes LED side conditions, the security configuration and ECU lookup tables of the current
 * adjustment (Ajuste) into ByteArray buffers for format version 181. The security buffer is built
 * by chaining section builders in a fixed order: flags, tuner password, tuner item locks, then the
 * test block. Each table is written as two count bytes, then its scaled column axis, then one
 * scaled row-axis value per row followed by that row's scaled cells. Padding rows and columns are
 * filled with zeros up to a requested size.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static FTManager_Bll.FTAdjust.Tables.Generic.EcuTable;
using FTManager_Bll.FTAdjust.Security;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_181 : IConverter
    {
        private static readonly int VERSION = 181;
        /// <summary>
        /// Emits the five condition fields in order, each passed through a 16-bit conversion;
        /// Convert throws OverflowException for values outside the 16-bit range.
        /// </summary>
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray bBuffer = new ByteArray();
            bBuffer.Add(Convert.ToUInt16(ledCondition.Operation));
            bBuffer.Add(Convert.ToUInt16(ledCondition.Activation));
            bBuffer.Add(Convert.ToUInt16(ledCondition.DashItem));
            bBuffer.Add(Convert.ToInt16(ledCondition.ValueInf));
            bBuffer.Add(Convert.ToInt16(ledCondition.ValueSup));

            return bBuffer;
        }

        /// <summary>
        /// The section order here defines the layout a reader expects, and it differs from the
        /// order the helper methods are declared in.
        /// </summary>
        private ByteArray SecurityConfigGetBuffer()
        {
            ByteArray bBuffer = new ByteArray();

            bBuffer.Add(SecurityFlags_GetBuffer());
            bBuffer.Add(Security_Tuner_Password_GetBuffer());
            bBuffer.Add(Security_Tuner_Items_GetBuffer());
            bBuffer.Add(Security_Test_Block_GetBuffer());

            return bBuffer;
        }

        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray bBuffer = new ByteArray();
            BitArray flagsBitArray = new BitArray(32, false);

            // Only bits 0 and 1 are assigned; the other 30 bits of the 32-bit flag word stay
            // false.
            flagsBitArray.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            flagsBitArray.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            var buff = BitMisc.FromReverseBitArray(flagsBitArray);
            bBuffer.Add(buff);

            return bBuffer;
        }
        /// <summary>
        /// The stored password is decrypted first; a null or empty stored value leaves an empty
        /// string, so the section becomes all zeros.
        /// </summary>
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray bBuffer = new ByteArray();
            string decryptedPassword = "";
            if (!string.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                decryptedPassword = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);
            // Writes exactly PASSWORD_MAX_SIZE entries: characters beyond that size are dropped,
            // and shorter passwords are padded with zero bytes.
            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (decryptedPassword.Length > i)
                    bBuffer.Add(decryptedPassword[i]);
                else
                    bBuffer.Add((byte)0);
            }
            return bBuffer;
        }
        private ByteArray Security_Test_Block_GetBuffer()
        {
            ByteArray bBuffer = new ByteArray();
            // Copied at whatever length the block has, with no padding, so this last section's
            // size depends on the stored data.
            for (int i = 0; i < Ajuste.SecurityConfig.Security_Test_Block.Length; i++)
                bBuffer.Add(Ajuste.SecurityConfig.Security_Test_Block[i]);
            return bBuffer;
        }
        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray bBuffer = new ByteArray();
            // Bits start true, so indexes with no enum member, or with no matching list entry, are
            // written as set.
            BitArray bitArray = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);
            for (int i = 0; i < bitArray.Count; i++)
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;
                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
                        bitArray.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
                }

            var buff = new byte[bitArray.Count / 8];
            // BitArray.CopyTo packs bit 0 into the lowest bit of the first byte.
            bitArray.CopyTo(buff, 0);
            bBuffer.Add(buff);

            return bBuffer;
        }
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, ValueTypeEnum rowType, ValueTypeEnum colType, ValueTypeEnum valType)
        {
            // Adds one to each count because the overload decrements both sizes, so no padding
            // results; for a 3x4 table it passes 4 and 5, which become 3 and 4.
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, ValueTypeEnum rowType, ValueTypeEnum colType, ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray bBuffer = new ByteArray();

            rows--;
            cols--;

            double rowFactor = EcuTable.FatorConversao(rowType);
            double colFactor = EcuTable.FatorConversao(colType);
            double valFactor = EcuTable.FatorConversao(valType);

            // These header bytes hold the real axis counts, not the padded sizes; counts above 255
            // make Convert.ToByte throw.
            bBuffer.Add(Convert.ToByte(ecuTable.Linhas.Count));            /// Linha para paginar 
            bBuffer.Add(Convert.ToByte(ecuTable.Colunas.Count));           /// Coluna para paginar 

            double v = 0;
            for (int i = 0; i < cols; i++)
            {
                if (i < ecuTable.Colunas.Count)
                    v = ecuTable.Colunas[i];
                else
                    v = 0;
                // Each value is multiplied by the type's factor and rounded by Convert.ToInt16;
                // the result must fit 16 bits or an exception is thrown.
                bBuffer.Add(Convert.ToInt16(v * colFactor));
            }


            double r = 0;
            for (int i = 0; i < rows; i++)
            {
                if (i < ecuTable.Linhas.Count)
                {
                    r = ecuTable.Linhas[i];
                    bBuffer.Add(Convert.ToInt16(r * rowFactor));
                    double d = 0;
                    for (int j = 0; j < cols; j++)
                    {
                        if (j < ecuTable.Colunas.Count)
                        {
                            double rKey = r;
                            double cKey = ecuTable.Colunas[j];

                            // A row axis value that is not a key is retried after
                            // MathUtils.TruncTo with 2, so small differences between axis values
                            // and table keys can still match.
                            if (!ecuTable.Tabela.ContainsKey(rKey))
                                rKey = MathUtils.TruncTo(r, 2);
                            // The column key is retried the same way, but only once the row key
                            // has been found.
                            if (ecuTable.Tabela.ContainsKey(rKey) && !ecuTable.Tabela[rKey].ContainsKey(cKey))
                                cKey = MathUtils.TruncTo(ecuTable.Colunas[j], 2);

                            if (ecuTable.Tabela.ContainsKey(rKey) && ecuTable.Tabela[rKey].ContainsKey(cKey))
                                d = ecuTable.Tabela[rKey][cKey];
                            else
                                d = 0;
                        }
                        else
                        {
                            d = 0;
                        }
                        bBuffer.Add(Convert.ToInt16(d * valFactor));
                    }
                }
                else
                {
                    // Padding rows write a zero axis value followed by cols zero cells, which
                    // keeps every row the same width.
                    r = 0;
                    bBuffer.Add(Convert.ToInt16(r * rowFactor));
                    double d = 0;
                    for (int j = 0; j < cols; j++)
                    {
                        bBuffer.Add(Convert.ToInt16(d * valFactor));
                    }
                }
            }

            return bBuffer;
        }
    }
}
