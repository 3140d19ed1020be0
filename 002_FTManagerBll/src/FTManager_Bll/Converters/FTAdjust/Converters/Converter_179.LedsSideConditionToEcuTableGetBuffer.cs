/*
 * Serializes configuration into ByteArray buffers for version 179: an LED side condition as five
 * 16-bit fields, the security block, and generic ECU tables as counts, axis values and cells. Each
 * GetBuffer method builds and returns a new ByteArray. SecurityConfigGetBuffer appends the flag,
 * password and item buffers in a fixed order. The security methods read the shared Ajuste object,
 * while EcuTableGetBuffer scales each double by a per-type factor and pads to the requested size
 * with zeros.
 */
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_179 : IConverter
    {
        private static readonly int VERSION = 179;

        private ByteArray LedsSideCondition_GetBuffer(FTManager_Bll.FTAdjust.Leds.LedsSideCondition ledCondition)
        {
            ByteArray ret = new ByteArray();

            // Operation, Activation and DashItem are written unsigned and the two limits signed;
            // Convert throws OverflowException for values outside the 16-bit range.
            ret.Add(Convert.ToUInt16(ledCondition.Operation));
            ret.Add(Convert.ToUInt16(ledCondition.Activation));
            ret.Add(Convert.ToUInt16(ledCondition.DashItem));
            ret.Add(Convert.ToInt16(ledCondition.ValueInf));
            ret.Add(Convert.ToInt16(ledCondition.ValueSup));

            return ret;
        }

        private ByteArray SecurityConfigGetBuffer()
        {
            ByteArray ret = new ByteArray();

            // The three parts are laid out back to back, so reordering them shifts every following
            // offset.
            ret.Add(SecurityFlags_GetBuffer());
            ret.Add(Security_Tuner_Password_GetBuffer());
            ret.Add(Security_Tuner_Items_GetBuffer());

            return ret;
        }

        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            // A fixed 32-bit field holds SerialNr_Lock at bit 0 and Tuner_Enabled at bit 1; the
            // other bits stay false.
            BitArray bitSecFlags = new BitArray(32, false);
            bitSecFlags.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            bitSecFlags.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            byte[] byteBits = BitMisc.FromReverseBitArray(bitSecFlags);

            ret.Add(byteBits);

            return ret;
        }

        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            // The stored password is decrypted before writing; with none stored, every position
            // becomes a zero byte.
            string strPass = "";

            if (!string.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                strPass = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            // Output is always PASSWORD_MAX_SIZE entries: characters first, then zero padding, and
            // anything longer is cut off. For a size of 8, "abc" gives a, b, c and five zeros.
            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (strPass.Length > i)
                    ret.Add(strPass[i]);
                else
                    ret.Add((byte)0);
            }

            return ret;

        }

        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            // Every bit starts true, so indexes with no defined enum value or no list entry are
            // written as locked.
            BitArray bitSecItems = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);

            for (int i = 0; i < bitSecItems.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;

                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
                    {
                        // Takes Locked from the first list entry for this menu item.
                        bitSecItems.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
                    }
                }
            }

            // BitArray.CopyTo packs eight bits per byte, lowest bit first, so item i lands in byte
            // i/8 at bit i%8.
            byte[] byteBits = new byte[bitSecItems.Count / 8];
            bitSecItems.CopyTo(byteBits, 0);

            ret.Add(byteBits);

            return ret;
        }

        protected ByteArray EcuTableGetBuffer(FTManager_Bll.FTAdjust.Tables.Generic.EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            // Adds one to each count because the other overload decrements both, so the output
            // matches the table's own dimensions.
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        protected ByteArray EcuTableGetBuffer(FTManager_Bll.FTAdjust.Tables.Generic.EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray ret = new ByteArray();
            // Callers pass one more than the data dimensions; for example, rows=9 writes 8 data
            // rows.
            rows--;
            cols--;

            double rowFactor = EcuTable.FatorConversao(rowType);
            double colFactor = EcuTable.FatorConversao(colType);
            double valFactor = EcuTable.FatorConversao(valType);





            // The header holds the real counts, not the padded ones; Convert.ToByte throws above
            // 255.
            ret.Add(Convert.ToByte(ecuTable.Linhas.Count));
            ret.Add(Convert.ToByte(ecuTable.Colunas.Count));

            double colValue = 0;
            // Writes the column axis, scaled and rounded to Int16, with zeros past the real
            // columns. For example, 12.5 with a factor of 10 becomes 125.
            for (int col = 0; col < cols; col++)
            {
                if (col < ecuTable.Colunas.Count)
                    colValue = ecuTable.Colunas[col];
                else
                    colValue = 0;

                ret.Add(Convert.ToInt16(colValue * colFactor));
            }





            double rowValue = 0;
            // Each row is its scaled axis value followed by cols cells.
            for (int row = 0; row < rows; row++)
            {
                if (row < ecuTable.Linhas.Count)
                {
                    rowValue = ecuTable.Linhas[row];
                    ret.Add(Convert.ToInt16(rowValue * rowFactor));

                    double cellValue = 0;
                    for (int col = 0; col < cols; col++)
                    {
                        if (col < ecuTable.Colunas.Count)
                        {
                            double rowVal = rowValue;
                            double colValue2 = ecuTable.Colunas[col];

                            // If the exact key is missing, the lookup retries with the value
                            // passed through MathUtils.TruncTo at 2 places. Cells still not found
                            // are written as 0.
                            if (!ecuTable.Tabela.ContainsKey(rowVal))
                                rowVal = MathUtils.TruncTo(rowValue, 2);

                            if (ecuTable.Tabela.ContainsKey(rowVal) && !ecuTable.Tabela[rowVal].ContainsKey(colValue2))
                                colValue2 = MathUtils.TruncTo(ecuTable.Colunas[col], 2);

                            if (ecuTable.Tabela.ContainsKey(rowVal) && ecuTable.Tabela[rowVal].ContainsKey(colValue2))
                                cellValue = ecuTable.Tabela[rowVal][colValue2];
                            else
                                cellValue = 0;
                        }
                        else
                        {
                            cellValue = 0;
                        }

                        ret.Add(Convert.ToInt16(cellValue * valFactor));
                        
                    }
                }
                else
                {
                    // Padding rows have a zero axis value and all-zero cells.
                    rowValue = 0;
                    ret.Add(Convert.ToInt16(rowValue * rowFactor));

                    double cellValue = 0;
                    for (int col = 0; col < cols; col++)
                    {
                        ret.Add(Convert.ToInt16(cellValue * valFactor));
                    }
                }
            }

            return ret;
        }


    }
}
