/*
 * Serializes parts of the tune held in Ajuste into ByteArray buffers: an LED side condition, the
 * security configuration and generic ECU tables, each as fields appended in a fixed order. The
 * security buffer joins four sub-buffers (flags, tuner password, locked menu items, test block),
 * each built by its own method. ECU tables are written as a two-byte header, then the scaled
 * column axis, then one block per row holding the row axis value followed by that row's scaled
 * cells.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Classe que gera os buffers para testar e gravar o ajuste do FullTune.
    /// </summary>
    public partial class Converter_182 : IConverter
    {
        private static readonly int VERSION = 182;

        /// <summary>
        /// Writes five 16-bit fields: operation, activation and dash item as unsigned, then the
        /// lower and upper limits as signed; Convert throws OverflowException on values outside
        /// each range.
        /// </summary>
        private ByteArray LedsSideCondition_GetBuffer(FTManager_Bll.FTAdjust.Leds.LedsSideCondition ledCondition)
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(ledCondition.Operation));
            buffer.Add(Convert.ToUInt16(ledCondition.Activation));
            buffer.Add(Convert.ToUInt16(ledCondition.DashItem));
            buffer.Add(Convert.ToInt16(ledCondition.ValueInf));
            buffer.Add(Convert.ToInt16(ledCondition.ValueSup));
            return buffer;
        }

        /// <summary>
        /// The order of the four sections sets the byte layout of the security block.
        /// </summary>
        private ByteArray SecurityConfigGetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(SecurityFlags_GetBuffer());
            buffer.Add(Security_Tuner_Password_GetBuffer());
            buffer.Add(Security_Tuner_Items_GetBuffer());
            buffer.Add(Security_Test_Block_GetBuffer());
            return buffer;
        }

        /// <summary>
        /// Packs two flags into a 32-bit BitArray: bit 0 is the serial number lock and bit 1
        /// enables the tuner; the other 30 bits stay false.
        /// </summary>
        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitArray = new BitArray(32, false);
            bitArray.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            bitArray.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);
            byte[] bitBuffer = FTManager_Bll.Util.BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bitBuffer);
            return buffer;
        }

        /// <summary>
        /// The stored password is decrypted before writing, and an empty or null one is written as
        /// all zeros.
        /// </summary>
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            String decryPass = "";
            
            if (String.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password) == false)
                decryPass = FTManager_Bll.Util.AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            // Writes exactly PASSWORD_MAX_SIZE entries: longer passwords are cut off and shorter
            // ones are padded with zero bytes.
            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (decryPass.Length > i)
                    buffer.Add(decryPass[i]);
                else
                    buffer.Add((byte)0);
            }
            return buffer;
        }

        private ByteArray Security_Test_Block_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            for (int i = 0; i < Ajuste.SecurityConfig.Security_Test_Block.Length; i++)
                buffer.Add(Ajuste.SecurityConfig.Security_Test_Block[i]);
            return buffer;
        }

        /// <summary>
        /// Bits start as true, so any index that is not a defined SecurityItemEnum value, or has no
        /// entry in Lista, is written as locked.
        /// </summary>
        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitArray = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);

            for(int i = 0; i < bitArray.Count; i++)
            {
                if(Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i) == true)
                {
                    SecurityItemMenu.SecurityItemEnum enumItem = (SecurityItemMenu.SecurityItemEnum)i;

                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == enumItem) != null)
                    {
                        bitArray.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == enumItem).Locked);
                    }
                }
            }

            // The bit count is divided by 8 with no rounding up, so this relies on ITEMS_MAX_SIZE
            // being a multiple of 8; CopyTo puts bit 0 into the low bit of the first byte.
            byte[] bitBuffer = new byte[bitArray.Count / 8];
            bitArray.CopyTo(bitBuffer, 0);
            buffer.Add(bitBuffer);
            return buffer;
        }

        #region EcuTables

        /// <summary>
        /// Passes count plus one, which the full overload takes back off, so rows and cols equal
        /// the table's own sizes.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType,
            EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, 
            EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray buffer = new ByteArray();

            // The rows and cols arguments are therefore one more than the number of axis entries
            // to write.
            rows -= 1;
            cols -= 1;

            double dRowFator = EcuTable.FatorConversao(rowType);
            double dColFator = EcuTable.FatorConversao(colType);
            double dValFator = EcuTable.FatorConversao(valType);

            //EcuTable Header.
            buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
            // The header always holds the real counts even when rows or cols pad or trim the
            // written data; Convert.ToByte throws above 255.
            buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));

            //EcuTable Columns.
            double cEixo = 0;
            for (int x = 0; x < cols; x++)
            {
                if (x < ecuTable.Colunas.Count)
                    cEixo = ecuTable.Colunas[x];
                else
                    cEixo = 0;

                // Scaled values are rounded by Convert.ToInt16, so a column of 2.5 with a factor
                // of 10 gives 25. Entries past the real count are padded with 0.
                buffer.Add(Convert.ToInt16(cEixo * dColFator));                
            }

            //EcuTable Rows.
            double rEixo = 0;
            for (int y = 0; y < rows; y++)
            {
                if (y < ecuTable.Linhas.Count)
                {
                    rEixo = ecuTable.Linhas[y];
                    buffer.Add(Convert.ToInt16(rEixo * dRowFator));
                    //EcuTable Data.
                    double cVal = 0;                    
                    for (int x = 0; x < cols; x++)
                    {
                        if (x < ecuTable.Colunas.Count)
                        {
                            double rTemp = rEixo;
                            double cTemp = ecuTable.Colunas[x];
                            // A missing key is tried again after truncating to 2 decimals, so a
                            // row axis of 1.234 is looked up as 1.23; the column key gets the same
                            // fallback once the row is found.
                            if (ecuTable.Tabela.ContainsKey(rTemp) == false)
                                rTemp = MathUtils.TruncTo(rEixo, 2);

                            if (ecuTable.Tabela.ContainsKey(rTemp) && ecuTable.Tabela[rTemp].ContainsKey(cTemp) == false)
                                cTemp = MathUtils.TruncTo(ecuTable.Colunas[x], 2);

                            if (ecuTable.Tabela.ContainsKey(rTemp) && ecuTable.Tabela[rTemp].ContainsKey(cTemp))
                                cVal = ecuTable.Tabela[rTemp][cTemp];
                            else
                                cVal = 0;
                        }
                        else
                        {
                            cVal = 0;
                        }
                        buffer.Add(Convert.ToInt16(cVal * dValFator));
                    }
                }
                else
                {
                    // Padding rows write a zero axis value and cols zero cells, so every row block
                    // has the same length.
                    rEixo = 0;
                    buffer.Add(Convert.ToInt16(rEixo * dRowFator));
                    //EcuTable Data.
                    double cVal = 0;
                    for (int x = 0; x < cols; x++)
                    {                        
                        buffer.Add(Convert.ToInt16(cVal * dValFator));
                    }
                }
            }
            return buffer;
        }
        #endregion

    }
}
