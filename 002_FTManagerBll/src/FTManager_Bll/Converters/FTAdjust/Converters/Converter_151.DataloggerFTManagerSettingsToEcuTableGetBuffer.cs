/*
 * Serializes parts of the loaded adjustment (Ajuste) into byte buffers for format version 151:
 * datalogger channel settings, LED settings, security settings and generic ECU tables. Each method
 * appends fields to a ByteArray in a fixed order, and each nested helper returns a sub-buffer that
 * its parent appends whole. Groups of boolean settings are packed into BitArrays before they are
 * appended. The datalogger method also edits the shared Ajuste channel list before writing it.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_151 : IConverter
    {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue so each channel's scale factor is looked up
        /// for this format version.
        /// </summary>
        private static readonly int VERSION = 151;

        /// <summary>
        /// Changes Ajuste.Datalogger.FTManagerChannels in place, so the caller's list loses the
        /// internal channels and any entries past capacity. The result always has
        /// FTMANAGER_SETTINGS_BUFFER_SIZE_V1 bytes.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray xbuffer = new ByteArray();

            // remove as configuracoes internas
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            // RemoveAll drops every entry with a matching ID, so duplicate internal channels are
            // removed as well.
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel4Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel5Index);
            // Keeps the first entries in list order. For example, with a capacity of 3 and 5
            // channels, RemoveRange(3, 2) drops the last two. The count written next therefore
            // matches the entries written.
            if (Ajuste.Datalogger.FTManagerChannels.Count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                Ajuste.Datalogger.FTManagerChannels.RemoveRange(DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1, Ajuste.Datalogger.FTManagerChannels.Count - DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1);

            // numero de canais
            xbuffer.Add(Convert.ToUInt16(Ajuste.Datalogger.FTManagerChannels.Count));

            for (int i = 0; i < Ajuste.Datalogger.FTManagerChannels.Count; i++)
            {
                var ftchannel = Ajuste.Datalogger.FTManagerChannels[i];

                xbuffer.Add(Convert.ToUInt16(ftchannel.ChannelID));

                // Only bits 0 to 5 carry settings. Bits 6 and 7 stay false, which gives one byte
                // of flags.
                var flags = new BitArray(8, false);
                flags.Set(0, ftchannel.Enable);
                flags.Set(1, ftchannel.Visible);
                flags.Set(2, ftchannel.FixScale);
                flags.Set(3, ftchannel.MinAuto);
                flags.Set(4, ftchannel.MaxAuto);
                flags.Set(5, ftchannel.TimeBased);

                var buffer = flags.FromReverseBitArray();
                xbuffer.Add(buffer);

                // Convert.ToByte throws OverflowException for values outside 0..255, and these
                // fields are not clamped.
                xbuffer.Add(Convert.ToByte(ftchannel.ColorR));
                xbuffer.Add(Convert.ToByte(ftchannel.ColorG));
                xbuffer.Add(Convert.ToByte(ftchannel.ColorB));
                xbuffer.Add(Convert.ToByte(ftchannel.Smooth));
                xbuffer.Add(Convert.ToByte(ftchannel.Group));
                xbuffer.Add(Convert.ToByte(ftchannel.Order));

                // conversao de valores para fatores
                double f = MeasureValueUtils.GetMeasureValue(ftchannel.ChannelID, 1, Ajuste, VERSION);

                // f is the measured value of one raw unit, so dividing turns displayed limits into
                // raw units. For example, f = 0.1 and MinValue 12.5 give 125.
                double mind = ((double)ftchannel.MinValue / f);
                double maxd = ((double)ftchannel.MaxValue / f);

                // 0/0 gives NaN, which is written as 0. A nonzero value divided by zero gives an
                // infinity, which the clamps below reduce to the Int16 limits.
                if (double.IsNaN(mind)) mind = 0;
                if (double.IsNaN(maxd)) maxd = 0;
                // The clamps keep Convert.ToInt16 from throwing. It rounds halves to even, so
                // 124.5 becomes 124 and 125.5 becomes 126.
                if (mind < -32768) mind = -32768;
                if (mind > 32767) mind = 32767;

                if (maxd < -32768) maxd = -32768;
                if (maxd > 32767) maxd = 32767;

                xbuffer.Add(Convert.ToInt16(mind));
                xbuffer.Add(Convert.ToInt16(maxd));
            }
            // The buffer starts as zeros, so unused space is zero-padded. Bytes past the fixed
            // size are dropped by the guard in the copy loop.
            var buffer_final = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_V1]);
            for (int i = 0; i < xbuffer.Count; i++)
            {
                if (i < buffer_final.Count)
                    buffer_final[i] = xbuffer[i];
            }
            return buffer_final;
        }

        /// <summary>
        /// Writes the flags first, then day and night brightness as Int16, then side LEDs 1 to 4 in
        /// that order.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray xbuffer = new ByteArray();

            xbuffer.Add(LedsFlags_GetBuffer());

            xbuffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            xbuffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));
            xbuffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            xbuffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            xbuffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            xbuffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return xbuffer;
        }

        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray xbuffer = new ByteArray();

            // Thirty-two flag bits are reserved, and only bits 0 to 4 are set.
            var flags = new BitArray(32, false);

            flags.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

            // Only the two low bits of the mode are kept, and they are stored in reversed order:
            // bit 1 goes to flag 1 and bit 0 goes to flag 2. For example, mode 2 (binary 10) sets
            // flag 1 and clears flag 2. Convert.ToByte throws if the mode is outside 0..255.
            var ba = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            flags.Set(1, ba[1]);
            flags.Set(2, ba[0]);

            // The alert mode uses the same two-bit reversed packing, in flags 3 and 4.
            ba = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            flags.Set(3, ba[1]);
            flags.Set(4, ba[0]);

            var buffer = flags.FromReverseBitArray();
            xbuffer.Add(buffer);

            return xbuffer;
        }

        /// <summary>
        /// Each side LED is written as its color (Int16), then its flags, then conditions 1 to 3 in
        /// fixed order.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            ByteArray xbuffer = new ByteArray();

            xbuffer.Add(Convert.ToInt16(ledSideConfig.Color));

            xbuffer.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));

            xbuffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            xbuffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            xbuffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return xbuffer;
        }

        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray xbuffer = new ByteArray();

            // Sixteen flag bits are reserved. The color mode goes into bits 0 and 1 in the same
            // reversed order as the bar modes, and Enabled goes into bit 2.
            var flags = new BitArray(16, false);

            var ba = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            flags.Set(0, ba[1]);
            flags.Set(1, ba[0]);

            flags.Set(2, ledSideFlags.Enabled);

            var buffer = flags.FromReverseBitArray();
            xbuffer.Add(buffer);

            return xbuffer;
        }

        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray xbuffer = new ByteArray();

            // Operation, activation and dash item are written unsigned, and the two limits signed.
            // Unlike the datalogger limits, these are not clamped, so out-of-range values make
            // Convert throw.
            xbuffer.Add(Convert.ToUInt16(ledCondition.Operation));
            xbuffer.Add(Convert.ToUInt16(ledCondition.Activation));
            xbuffer.Add(Convert.ToUInt16(ledCondition.DashItem));
            xbuffer.Add(Convert.ToInt16(ledCondition.ValueInf));
            xbuffer.Add(Convert.ToInt16(ledCondition.ValueSup));

            return xbuffer;
        }

        /// <summary>
        /// Fixed order: flags, then the password field, then the locked-item bitmap.
        /// </summary>
        private ByteArray SecurityConfigGetBuffer()
        {
            ByteArray xbuffer = new ByteArray();

            //flags
            xbuffer.Add(SecurityFlags_GetBuffer());

            //senha
            xbuffer.Add(Security_Tuner_Password_GetBuffer());

            //items
            xbuffer.Add(Security_Tuner_Items_GetBuffer());

            return xbuffer;
        }

        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray xbuffer = new ByteArray();

            var flags = new BitArray(32, false);

            // Bit 0 holds the serial-number lock and bit 1 holds the tuner switch. The other 30
            // bits stay false.
            flags.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);

            flags.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            var buffer = flags.FromReverseBitArray();
            xbuffer.Add(buffer);

            return xbuffer;
        }

        /// <summary>
        /// The stored password is decrypted only when it is non-empty. The plain text is then cut
        /// or zero-padded to exactly PASSWORD_MAX_SIZE entries, and a null or empty password gives
        /// all zeros.
        /// </summary>
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray xbuffer = new ByteArray();

            string psw_uncrypted = "";

            if (!string.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                psw_uncrypted = Util.AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (psw_uncrypted.Length > i)
                    xbuffer.Add(psw_uncrypted[i]);
                else
                    xbuffer.Add((byte)0);
            }

            return xbuffer;
        }

        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray xbuffer = new ByteArray();

            // Every bit starts true. Indexes with no enum value, or with no entry in the list, are
            // therefore written as set.
            var flags = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);

            // verifica todos os itens da lista
            for (int i = 0; i < flags.Count; i++)
            {
                // An index is considered only if it is a defined enum value, so gaps in the enum
                // keep their default bit.
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;
                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
                    {
                        // Uses the Locked value of the first list entry that matches the menu
                        // item.
                        flags.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
                    }
                }
            }

            // Uses BitArray.CopyTo rather than the reversed packing, so bit i goes to byte i/8 at
            // bit position i%8, counting from the least significant bit.
            var buffer = new byte[flags.Count / 8];
            flags.CopyTo(buffer, 0);
            xbuffer.Add(buffer);

            return xbuffer;
        }

        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            // Passes each count plus one, so after the decrement in the main overload the table's
            // own size is written with no padding.
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        /// <summary>
        /// rows and cols include one header slot, for example 8 or 16. After the decrement, the
        /// header bytes hold the real counts and then the column axis is written. Each row is
        /// written as its axis value followed by its cells, and missing slots are padded with
        /// zeros. For example, a 5×6 table with rows = cols = 8 writes 5 and 6, then 7 column
        /// values (the last is 0), then 7 rows of 8 values each, with rows 6 and 7 all zero.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray xbuffer = new ByteArray();

            // como as tabelas sao usadas para 8x8 e 16x16, temos que retirar 1 para formar 7x7 e 15x15
            // calculos para salvar as tabelas no tamanho fixo do fire
            rows--;
            cols--;

            // Each factor scales real values into integer units before Convert.ToInt16, which
            // rounds and throws on overflow.
            double rprecision = EcuTable.FatorConversao(rowType);
            double cprecision = EcuTable.FatorConversao(colType);
            double tprecision = EcuTable.FatorConversao(valType);

            // legth
            xbuffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
            xbuffer.Add(Convert.ToByte(ecuTable.Colunas.Count));

            // Colunas row
            double cval = 0;
            for (int c = 0; c < cols; c++)
            {
                if (c < ecuTable.Colunas.Count)
                    cval = ecuTable.Colunas[c];
                else
                    cval = 0;

                xbuffer.Add(Convert.ToInt16(cval * cprecision));
            }

            double rval = 0;
            for (int r = 0; r < rows; r++)
            {
                if (r < ecuTable.Linhas.Count)
                {
                    rval = ecuTable.Linhas[r];

                    xbuffer.Add(Convert.ToInt16(rval * rprecision));

                    double tval = 0;
                    for (int c = 0; c < cols; c++)
                    {
                        if (c < ecuTable.Colunas.Count)
                        {
                            // Cells are looked up by the row and column axis values, not by
                            // position, so the two axes must match the keys of Tabela.
                            tval = ecuTable.Tabela[rval][ecuTable.Colunas[c]];
                        }
                        else
                            tval = 0;

                        xbuffer.Add(Convert.ToInt16(tval * tprecision));
                    }
                }
                else
                {
                    // Padding rows write a zero axis value and cols zero cells, which keeps the
                    // layout at a fixed size.
                    rval = 0;

                    xbuffer.Add(Convert.ToInt16(rval * rprecision));

                    double tval = 0;
                    for (int c = 0; c < cols; c++)
                    {
                        xbuffer.Add(Convert.ToInt16(tval * tprecision));
                    }
                }
            }

            return xbuffer;
        }
    }
}
