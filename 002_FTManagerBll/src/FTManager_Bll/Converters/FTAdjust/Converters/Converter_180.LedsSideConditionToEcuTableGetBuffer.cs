/*
 * Serializes adjustment settings into byte buffers for converter version 180. It covers a LED side
 * condition as five 16-bit fields, the security configuration as flags, tuner password and tuner
 * item lock bits, and ECU tables as a header, axis values and cells. Each method builds a fresh
 * ByteArray and appends in a fixed order, so the output layout is the order of the Add calls.
 * SecurityConfigGetBuffer chains the three security helpers, each reading
 * this.Ajuste.SecurityConfig. The seven-argument EcuTableGetBuffer pads axes and cells with zeros
 * up to a requested size, and the five-argument overload requests exactly the table's own size.
 */
using FTManager_Bll.FTAdjust.Security;
using System;
using FTManager_Bll.FTAdjust.Leds;
using System.Collections;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_180 : IConverter
    {
        private static readonly int VERSION = 180;

        //LEDS CONDITIONS
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray data = new ByteArray();

            // Operation, Activation and DashItem are written unsigned while the two limits are
            // signed; Convert throws OverflowException for any value outside the 16-bit range.
            data.Add(Convert.ToUInt16(ledCondition.Operation));
            data.Add(Convert.ToUInt16(ledCondition.Activation));
            data.Add(Convert.ToUInt16(ledCondition.DashItem));
            data.Add(Convert.ToInt16(ledCondition.ValueInf));
            data.Add(Convert.ToInt16(ledCondition.ValueSup));

            return data;
        }


        private ByteArray SecurityConfigGetBuffer()
        {
            ByteArray data = new ByteArray();

            // Order matters: flags, then password, then item lock bits.
            data.Add(this.SecurityFlags_GetBuffer());

            data.Add(this.Security_Tuner_Password_GetBuffer());

            data.Add(this.Security_Tuner_Items_GetBuffer());

            return data;
        }

        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray data = new ByteArray();

            BitArray bits = new BitArray(32);
            // Only the two bit positions given by the enum values are set; every other bit of the
            // 32 stays false.
            bits.Set((int)SecurityConfig.SecurityEnum_Flags.SerialNr_Lock, this.Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            bits.Set((int)SecurityConfig.SecurityEnum_Flags.Tuner_Enabled, this.Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            byte[] ansi = BitMisc.FromReverseBitArray(bits);
            data.Add(ansi);

            return data;
        }

        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray data = new ByteArray();

            // A null or empty stored password leaves this empty, so the buffer is
            // PASSWORD_MAX_SIZE zeros.
            string passOriginal = "";
            if (!String.IsNullOrEmpty(this.Ajuste.SecurityConfig.Security_Tuner_Password))
            {
                // The password is stored encrypted and decrypted here so its plain characters are
                // written.
                passOriginal = FTManager_Bll.Util.AES256.Decrypt(this.Ajuste.SecurityConfig.Security_Tuner_Password);
            }

            // The password is cut or zero-padded to exactly PASSWORD_MAX_SIZE entries; with a size
            // of 8 and "abc", the entries are a, b, c and then five zeros.
            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (passOriginal.Length > i)
                    data.Add(passOriginal[i]);
                else
                    data.Add((byte)0);
            }

            return data;
        }

        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray data = new ByteArray();
            // All bits start true, so positions without a defined enum value or without a list
            // entry are written as locked.
            BitArray bits = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);

            for (int i = 0; i < bits.Count; i++)
            {
                if(Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;

                    if(this.Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
                    {
                        bits.Set(i, this.Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
                    }


                }
            }

            // Bits.Count / 8 gives the byte count, which fits only when ITEMS_MAX_SIZE is a
            // multiple of 8; CopyTo puts bit 0 in the lowest bit of the first byte.
            byte[] ansi = new byte[bits.Count / 8];
            bits.CopyTo(ansi, 0);
            data.Add(ansi);

            return data;
        }



        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            // Counts plus one are passed because the other overload decrements rows and cols
            // first.
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        //TABELAS
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray data = new ByteArray();
            // After this, rows and cols are the numbers of axis values written; a 3x4 table with
            // rows=6 and cols=6 yields 5 of each, with the extras zero.
            rows--;
            cols--;
            double rowFator = EcuTable.FatorConversao(rowType);
            double colFator = EcuTable.FatorConversao(colType);
            double valFator = EcuTable.FatorConversao(valType);

            // The header holds the table's real axis counts, not the padded size; Convert.ToByte
            // throws above 255.
            data.Add(Convert.ToByte(ecuTable.Linhas.Count));
            data.Add(Convert.ToByte(ecuTable.Colunas.Count));

            double colValue = 0;
            for (int c = 0; c < cols; c++)
            {
                if (c < ecuTable.Colunas.Count)
                    colValue = ecuTable.Colunas[c];
                else
                    colValue = 0;

                // Convert.ToInt16 rounds the scaled value to nearest, ties to even; 12.5 with a
                // factor of 10 becomes 125.
                data.Add(Convert.ToInt16(colValue * colFator));
            }

            double rowValue = 0;
            // Each row is written as its axis value followed by cols cells.
            for (int r = 0; r < rows; r++)
            {
                if (r < ecuTable.Linhas.Count)
                {
                    rowValue = ecuTable.Linhas[r];
                    data.Add(Convert.ToInt16(rowValue * rowFator));

                    double val = 0;
                    for (int c = 0; c < cols; c++)
                    {
                        if (c < ecuTable.Colunas.Count)
                        {
                            double linha2Dig = rowValue;
                            double coluna2Dig = ecuTable.Colunas[c];

                            //Por resoluções matemáticas de float 
                            //Caso as chaves da tabela não tenham sido encontradas
                            //Tenta ajuster as casas de decimais
                            if (!ecuTable.Tabela.ContainsKey(linha2Dig))
                                linha2Dig = MathUtils.TruncTo(rowValue, 2);
                            // The row key is resolved first, exact or truncated to two decimals,
                            // and the column retry uses that resolved row; a key still missing
                            // gives 0.
                            if (ecuTable.Tabela.ContainsKey(linha2Dig) && !ecuTable.Tabela[linha2Dig].ContainsKey(coluna2Dig))
                                coluna2Dig = MathUtils.TruncTo(ecuTable.Colunas[c], 2);

                            if (ecuTable.Tabela.ContainsKey(linha2Dig) && ecuTable.Tabela[linha2Dig].ContainsKey(coluna2Dig))
                                val = ecuTable.Tabela[linha2Dig][coluna2Dig];
                            else
                                val = 0;
                        }
                        else
                        {
                            val = 0;
                        }

                        data.Add(Convert.ToInt16(val * valFator));
                    }

                }
                else
                {
                    // Padding rows beyond the table get a zero axis value and cols zero cells.
                    rowValue = 0;
                    data.Add(Convert.ToInt16(rowValue * rowFator));

                    double val = 0;
                    for (int c = 0; c < cols; c++)
                    {
                        data.Add(Convert.ToInt16(val * valFator));
                    }
                }
            }

            return data;
        }

    }
}
