/*
 * Serializes LED side flags and conditions, the security configuration read from
 * Ajuste.SecurityConfig, and generic ECU tables into ByteArray buffers. SecurityConfigGetBuffer
 * chains the three security pieces in a fixed order: flags, then password, then item locks. The
 * table writers emit a two-byte size header, then a column axis row, then each row axis value
 * followed by its cells. Numbers are scaled and written as 16-bit integers, and tables are
 * zero-padded up to a requested size.
 */
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_145 : IConverter
    {
        private static readonly int VERSION = 145;

        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray buf = new ByteArray();
            BitArray bitArray = new BitArray(16, false);

            // Only the two lowest bits of ColorMode are used, and they are written swapped. For
            // example, ColorMode 1 gives bit 0 false and bit 1 true. Convert.ToByte throws if
            // ColorMode exceeds 255.
            var flagBytes = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });

            bitArray.Set(0, flagBytes[1]);
            bitArray.Set(1, flagBytes[0]);
            bitArray.Set(2, ledSideFlags.Enabled);

            buf.Add(BitMisc.FromReverseBitArray(bitArray));

            return buf;
        }

        /// <summary>
        /// Writes five 16-bit fields in a fixed order: three unsigned, then the signed lower and
        /// upper limits. Each Convert call throws OverflowException if its value is out of range.
        /// </summary>
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray buf = new ByteArray();

            buf.Add(Convert.ToUInt16(ledCondition.Operation));
            buf.Add(Convert.ToUInt16(ledCondition.Activation));
            buf.Add(Convert.ToUInt16(ledCondition.DashItem));
            buf.Add(Convert.ToInt16(ledCondition.ValueInf));
            buf.Add(Convert.ToInt16(ledCondition.ValueSup));

            return buf;
        }

        private ByteArray SecurityConfigGetBuffer()
        {
            ByteArray buf = new ByteArray();

            buf.Add(SecurityFlags_GetBuffer());
            buf.Add(Security_Tuner_Password_GetBuffer());
            buf.Add(Security_Tuner_Items_GetBuffer());

            return buf;
        }

        /// <summary>
        /// Builds 32 flag bits, of which only bits 0 and 1 carry data and the rest stay false.
        /// </summary>
        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray buf = new ByteArray();

            BitArray bitArray = new BitArray(32, false);

            bitArray.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            bitArray.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            buf.Add(BitMisc.FromReverseBitArray(bitArray));

            return buf;
        }

        /// <summary>
        /// Always writes exactly PASSWORD_MAX_SIZE entries. A longer decrypted password is
        /// truncated, and a shorter or empty one is padded with zero bytes.
        /// </summary>
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray buf = new ByteArray();

            string pass = "";
            if (!string.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                pass = Util.AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++) {
                if (pass.Length > i) buf.Add(pass[i]);
                else buf.Add((byte)0);
            }

            return buf;
        }

        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray buf = new ByteArray();

            // Every bit starts at 1 (locked), so enum indexes that are not defined, and items
            // absent from the list, are written as locked.
            BitArray bitArray = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);

            // Legenda:
            // 0 = Destrancado (Desprotegido)
            // 1 = Trancado (Protegido)

            // identifica e seta trancado (bits com protecao)
            for (int i = 0; i < bitArray.Count; i++)
            {
                // Only indexes that map to a defined SecurityItemEnum value can be unlocked, and
                // only by the matching list entry's Locked value.
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    var menu = (SecurityItemMenu.SecurityItemEnum)i;
                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
                    {
                        bitArray.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
                    }
                }
            }

            // BitArray.CopyTo packs bit i into byte i/8 at position i%8, least significant bit
            // first. This differs from the FromReverseBitArray path used by the flag writers.
            byte[] bytes = new byte[bitArray.Count / 8];
            bitArray.CopyTo(bytes, 0);
            buf.Add(bytes);

            return buf;
        }

        /// <summary>
        /// Passing count+1 for rows and columns makes the general overload write the table at its
        /// exact size, with no padding.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(FTManager_Bll.FTAdjust.Tables.Generic.EcuTable ecuTable, string name, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum rowType, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum colType, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum valType)
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        protected ByteArray EcuTableGetBuffer(FTManager_Bll.FTAdjust.Tables.Generic.EcuTable ecuTable, string name, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum rowType, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum colType, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            //
            // Conversor do formato FTA para formato binario
            //

            ByteArray buf = new ByteArray();

            // The rows and cols arguments count the header row and column, so one is removed from
            // each to get the number of data rows and columns. For example, 5 and 5 become 4 and
            // 4.
            rows--;
            cols--;

            double fatorConvLin = FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.FatorConversao(rowType);
            double fatorConvCol = FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.FatorConversao(colType);
            double fatorConvVal = FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.FatorConversao(valType);

            // The header holds the real axis counts, not the padded size, and Convert.ToByte
            // throws if either count exceeds 255.
            buf.Add(Convert.ToByte(ecuTable.Linhas.Count));
            buf.Add(Convert.ToByte(ecuTable.Colunas.Count));

            // colunas
            double coluna = 0;
            // Column axis entries past the real columns are written as zero. A 3-column table with
            // cols 4 writes three scaled values and then one 0.
            for (int j = 0; j < cols; j++)
            {
                if (j < ecuTable.Colunas.Count) coluna = ecuTable.Colunas[j];
                else coluna = 0;

                buf.Add(Convert.ToInt16(coluna * fatorConvCol));
            }

            double linha = 0;
            // Each row is written as its axis value followed by cols cells. A 2x3 table padded to
            // 4x4 writes two real rows and then two all-zero rows.
            for (int i = 0; i < rows; i++)
            {
                //  linhas
                if (i < ecuTable.Linhas.Count)
                {
                    linha = ecuTable.Linhas[i];
                    buf.Add(Convert.ToInt16(linha * fatorConvLin));    // converter de float para int

                    //  valores
                    double valor = 0;
                    for (int j = 0; j < cols; j++)
                    {
                        // Cells are looked up by the row axis value and then by the column axis
                        // value, not by index. Convert.ToInt16 rounds the scaled double to the
                        // nearest integer and throws OverflowException if it is outside the Int16
                        // range.
                        if (j < ecuTable.Colunas.Count) valor = ecuTable.Tabela[linha][ecuTable.Colunas[j]];
                        else valor = 0;

                        buf.Add(Convert.ToInt16(valor * fatorConvVal));     // converter de float para int
                    }
                }
                else
                {
                    // Padding rows get a zero axis value and zero cells, so the output always has
                    // rows*(cols+1) cell values after the column axis.
                    linha = 0;
                    buf.Add(Convert.ToInt16(linha * fatorConvLin));    // converter de float para int

                    //  valores
                    double valor = 0;
                    for (int j = 0; j < cols; j++)
                    {
                        buf.Add(Convert.ToInt16(valor * fatorConvVal));     // converter de float para int
                    }
                }
            }

            return buf;
        }

    }
    

}
