using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using static FTManager_Bll.FTAdjust.Tables.Generic.EcuTable;
using Security = FTManager_Bll.FTAdjust.Security;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Adjust file converter
    /// </summary>
    public partial class Converter_170 : IConverter
    {
        #region Static Stuff

        /// <summary>
        /// Version of map
        /// </summary>
        private static readonly int VERSION = 170;

        #endregion

        #region Public Properties

        #endregion

        #region Private Methods

        /// <summary>
        /// Convert current map security to byte array
        /// </summary>
        private ByteArray SecurityConfigGetBuffer()
        {
            // The device expects the sections in this order: flags, then password, then menu
            // items. Reordering them shifts every later offset.
            ByteArray buffer = new ByteArray();
            buffer.Add(SecurityFlags_GetBuffer());
            buffer.Add(Security_Tuner_Password_GetBuffer());
            buffer.Add(Security_Tuner_Items_GetBuffer());
            return buffer;
        }

        /// <summary>
        /// Convert security flags to byte array
        /// </summary>
        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Bit 0 holds the serial number lock and bit 1 enables the tuner. The remaining bits
            // of the 32 are always cleared.
            BitArray bits = new BitArray(32, false);
            bits.Set(0, this.Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            bits.Set(1, this.Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);
            byte[] bitarray = bits.FromReverseBitArray();
            buffer.Add(bitarray);
            return buffer;
        }

        /// <summary>
        /// Convert tuner password to buffer
        /// </summary>
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            string temp = "";
            // An empty or null password skips decryption and is sent as all zero bytes.
            if (!String.IsNullOrEmpty(this.Ajuste.SecurityConfig.Security_Tuner_Password))
                temp = Util.AES256.Decrypt(this.Ajuste.SecurityConfig.Security_Tuner_Password);
            // The output is always PASSWORD_MAX_SIZE bytes. Longer passwords are cut off and
            // shorter ones are zero-padded.
            for (int i = 0; i < Security.SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (temp.Length > i)
                {
                    buffer.Add(temp[i]);
                }
                else
                {
                    buffer.Add((byte)0x00);
                }
            }
            return buffer;
        }

        /// <summary>
        /// Convert tuner menu items to buffer
        /// </summary>
        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Every bit starts set, so menu items with no entry in the list, and positions with no
            // enum value, are sent as locked.
            BitArray bits = new BitArray(Security.SecurityItemMenuList.ITEMS_MAX_SIZE, true);
            for (int i = 0; i < bits.Count; i++)
            {
                if (Enum.IsDefined(typeof(Security.SecurityItemMenu.SecurityItemEnum), i))
                {
                    var item = (Security.SecurityItemMenu.SecurityItemEnum)i;
                    // The first entry matching an item decides its lock state. Duplicate entries
                    // after it are ignored.
                    if (this.Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == item) != null)
                    {
                        bits.Set(i, this.Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == item).Locked);
                    }
                }
            }
            // CopyTo fills each byte from its lowest bit, so item i lands in byte i/8, bit i%8.
            // ITEMS_MAX_SIZE must be a multiple of 8 or the array is too small for the copy.
            var temp = new byte[bits.Count / 8];
            bits.CopyTo(temp, 0);
            buffer.Add(temp);
            return buffer;
        }

        /// <summary>
        /// Convert a map to a byte array with the specified format data
        /// </summary>
        /// <param name="ecuTable">Current Map</param>
        /// <param name="name">Name to assign to this new map</param>
        /// <param name="rowType">X Format Data</param>
        /// <param name="colType">Y Format Data</param>
        /// <param name="valType">Z Format Data</param>
        /// <returns>Byte Array result</returns>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        /// <summary>
        /// Convert a map to a byte array with the specified format data, and limiting the number of columns and rows
        /// </summary>
        /// <param name="ecuTable">Current Map</param>
        /// <param name="name">Name to assign to this new map</param>
        /// <param name="rowType">X Format Data</param>
        /// <param name="colType">Y Format Data</param>
        /// <param name="valType">Z Format Data</param>
        /// <param name="rows">Max rows map</param>
        /// <param name="cols">Max cols map</param>
        /// <returns>Byte Array result</returns>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray buffer = new ByteArray();
            // The limits arrive as counts plus one, so the default overload writes exactly
            // Linhas.Count rows and Colunas.Count columns after this step. Passing larger limits
            // pads the layout with zeros.
            rows--;
            cols--;

            var factorRow = EcuTable.FatorConversao(rowType);
            var factorCol = EcuTable.FatorConversao(colType);
            var factorValue = EcuTable.FatorConversao(valType);

            //lines
            buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
            // columns
            buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));
            var value = 0d;
            // The column axis is written once, before any row: one Int16 per padded column, with
            // padded columns written as 0.
            for (int c = 0; c < cols; c++)
            {
                if (c < ecuTable.Colunas.Count)
                    value = ecuTable.Colunas[c];
                else
                    value = 0;
                // Convert.ToInt16 rounds to the nearest integer and throws outside -32768..32767.
                // For example, 12.5 with a factor of 10 gives 125.
                buffer.Add(Convert.ToInt16(value * factorCol));
            }
            var rpm_value = 0d;
            // Each row is written as its axis value followed by cols cell values, so every row has
            // the same length.
            for (int r = 0; r < rows; r++)
            {
                if (r < ecuTable.Linhas.Count)
                {
                    rpm_value = ecuTable.Linhas[r];
                    buffer.Add(Convert.ToInt16(rpm_value * factorRow));
                    for (int c = 0; c < cols; c++)
                    {
                        if (c < ecuTable.Colunas.Count)
                        {
                            double key1 = rpm_value;
                            double key2 = ecuTable.Colunas[c];
                            // The stored keys can differ from the axis values by floating-point
                            // noise, so a lookup that misses is retried with the key truncated to
                            // two decimals.
                            if (!ecuTable.Tabela.ContainsKey(key1))
                                key1 = MathUtils.TruncTo(rpm_value, 2);
                            if (ecuTable.Tabela.ContainsKey(key1) && !ecuTable.Tabela[key1].ContainsKey(key2))
                                key2 = MathUtils.TruncTo(ecuTable.Colunas[c], 2);

                            // A cell still missing after the retry is written as 0 instead of
                            // failing.
                            if (ecuTable.Tabela.ContainsKey(key1) && ecuTable.Tabela[key1].ContainsKey(key2))
                                value = ecuTable.Tabela[key1][key2];
                            else
                                value = 0;
                        }
                        else
                        {
                            value = 0;
                        }
                        buffer.Add(Convert.ToInt16(value * factorValue));
                    }
                }
                else
                {
                    // Padding rows write a zero axis value and zero cells, keeping the layout at
                    // the fixed size.
                    rpm_value = 0;
                    value = 0;
                    buffer.Add(Convert.ToInt16(rpm_value * factorRow));
                    for (int c = 0; c < cols; c++)
                    {
                        buffer.Add(Convert.ToInt16(value * factorValue));
                    }
                }
            }
            return buffer;
        }

        #endregion
    }
}
