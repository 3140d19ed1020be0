/*
 * Serializes parts of the adjustment held in Ajuste into ByteArray buffers laid out for the ECU:
 * datalogger channel settings, LED configuration, security configuration and generic tables. Each
 * builder appends fields in a fixed order, so the sequence of Add calls is the layout the ECU
 * reads. Boolean options are packed into BitArrays, and numbers are written as 8-bit or 16-bit
 * values. The LED and security builders concatenate the output of smaller per-section helpers in
 * sequence. The datalogger builder changes Ajuste.Datalogger.FTManagerChannels before writing and
 * fits its result to a fixed total size, while EcuTableGetBuffer scales a table's axes and cells
 * and can pad them with zeros.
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

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Versão 1.72.
    /// </summary>
    public partial class Converter_172 : IConverter
    {

        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue so that the scaling factor matches this
        /// converter's version.
        /// </summary>
        private static readonly int VERSION = 172;

        #region DataloggerFTManagerSettingsGetBuffer

        /// <summary>
        /// Os canais próprios do ECU:
        ///
        /// * IgnCut Index
        /// * Digital Channel Index
        /// * Digital Channel 2-8 Index
        /// * AdvancedDiag Channel
        /// * ExtIgn Flags
        /// * ExtIgnB Flags
        ///
        /// Estas não devem sobrepor.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            // b grows with the variable-length content; at the end it is copied into a buffer of
            // fixed size.
            ByteArray b = new ByteArray();

            //--------------------------------------------------
            // Remove valores que não podem sobrepor na configuração do ECU.
            //
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            // RemoveAll edits the shared channel list itself, so these channels are also gone from
            // Ajuste after the call, not just from the buffer.
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel4Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel5Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel6Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel7Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel8Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex);
            //
            //--------------------------------------------------

            int NN = Ajuste.Datalogger.FTManagerChannels.Count;
            // Channels past the capacity are not written, and the count field holds the capped
            // number so that it matches the records that follow.
            if (NN > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
                NN = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;

            // The header is the settings version followed by the channel count; one record per
            // channel follows.
            b.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);
            b.Add(Convert.ToUInt16(NN));

            for (int n = 0; n < NN; n++)
            {
                FTManagerChannelConfig item = Ajuste.Datalogger.FTManagerChannels[n];

                // Record layout: channel ID, flag byte(s), R, G, B, smoothing, group, order, then
                // min and max as Int16.
                b.Add(Convert.ToUInt16(item.ChannelID));

                // The six options take bits 0–5 of an 8-bit array and bits 6–7 stay false;
                // BitMisc.FromReverseBitArray turns the array into the bytes written.
                var FlagsBitArray = new BitArray(8, false);
                FlagsBitArray.Set(0, item.Enable);
                FlagsBitArray.Set(1, item.Visible);
                FlagsBitArray.Set(2, item.FixScale);
                FlagsBitArray.Set(3, item.MinAuto);
                FlagsBitArray.Set(4, item.MaxAuto);
                FlagsBitArray.Set(5, item.TimeBased);

                byte[] flags = BitMisc.FromReverseBitArray(FlagsBitArray);

                b.Add(flags);

                // Convert.ToByte throws OverflowException for values outside 0–255, here and for
                // Smooth, Group and Order.
                b.Add(Convert.ToByte(item.ColorR));
                b.Add(Convert.ToByte(item.ColorG));
                b.Add(Convert.ToByte(item.ColorB));

                // A suavização aqui não tem escala.
                b.Add(Convert.ToByte(item.Smooth));

                b.Add(Convert.ToByte(item.Group));
                b.Add(Convert.ToByte(item.Order));

                // The factor returned for a raw value of 1 converts the display limits back to raw
                // units: with a factor of 0.1, a MinValue of 25.0 is written as 250.
                double DefaultFact = MeasureValueUtils.GetMeasureValue(item.ChannelID, 1, Ajuste, VERSION);

                double MinValue = item.MinValue / DefaultFact;
                double MaxValue = item.MaxValue / DefaultFact;

                // A factor of zero makes 0/0 give NaN, which is written as 0; a non-zero limit
                // over zero gives an infinity, which the clamps below pull to the Int16 bounds.
                if (double.IsNaN(MinValue))
                    MinValue = 0;
                if (double.IsNaN(MaxValue))
                    MaxValue = 0;
                // The clamps keep Convert.ToInt16 from throwing: a raw value of 40000 is written
                // as 32767.
                if (MinValue < short.MinValue)
                    MinValue = short.MinValue;

                if (MinValue > short.MaxValue)
                    MinValue = short.MaxValue;

                if (MaxValue < short.MinValue)
                    MaxValue = short.MinValue;

                if (MaxValue > short.MaxValue)
                    MaxValue = short.MaxValue;

                // Convert.ToInt16 rounds to the nearest integer, with halves going to even, so 2.5
                // becomes 2.
                b.Add(Convert.ToInt16(MinValue));
                b.Add(Convert.ToInt16(MaxValue));
            }

            //--------------------------------------------------
            // Ajusta os tamanhos para que fique do mesmo tamanho exato que a estrutura do ECU.
            //
            ByteArray FTMSBufferTotal = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);

            // Bytes past FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL are dropped, and a shorter b leaves
            // the rest of the buffer as zeros, so the size is always exact.
            for (int i = 0; i < b.Count; i++)
            {
                if (i < FTMSBufferTotal.Count)
                    FTMSBufferTotal[i] = b[i];
            }
            //
            //--------------------------------------------------

            return FTMSBufferTotal;
        }

        #endregion DataloggerFTManagerSettingsGetBuffer

        #region LedsConfigGetBuffer

        /// <summary>
        /// Layout: 32-bit flag block, day and night brightness as Int16, then four side-LED blocks
        /// in order 1 to 4.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray b = new ByteArray();

            b.Add(LedsFlags_GetBuffer());
            b.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            b.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));
            b.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            b.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            b.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            b.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return b;
        }

        private ByteArray LedsFlags_GetBuffer()
        {
            var b = new ByteArray();

            var FlagsBitArray = new BitArray(32, false);
            FlagsBitArray.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);
            // Only the two low bits of each mode are packed, in swapped order: bit 1 of the mode
            // goes to position 1 and bit 0 to position 2, so mode 2 (binary 10) sets position 1
            // only. Convert.ToByte throws for a mode above 255.
            var bmode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            FlagsBitArray.Set(1, bmode[1]);
            FlagsBitArray.Set(2, bmode[0]);
            var balert_mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            FlagsBitArray.Set(3, balert_mode[1]);
            FlagsBitArray.Set(4, balert_mode[0]);

            byte[] flags = BitMisc.FromReverseBitArray(FlagsBitArray);

            b.Add(flags);

            return b;
        }

        /// <summary>
        /// Side-LED block: color, a 16-bit flag block, then three condition blocks of five 16-bit
        /// values each.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            var b = new ByteArray();

            b.Add(Convert.ToInt16(ledSideConfig.Color));
            b.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            b.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            b.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            b.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return b;
        }

        /// <summary>
        /// ColorMode uses the same swapped two-bit packing as the RPM bar modes, and Enabled goes
        /// in position 2.
        /// </summary>
        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            var b = new ByteArray();

            var FlagsBitArray = new BitArray(16, false);
            var bcolormode = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            FlagsBitArray.Set(0, bcolormode[1]);
            FlagsBitArray.Set(1, bcolormode[0]);
            FlagsBitArray.Set(2, ledSideFlags.Enabled);

            byte[] flags = BitMisc.FromReverseBitArray(FlagsBitArray);

            b.Add(flags);

            return b;
        }

        /// <summary>
        /// Operation, Activation and DashItem are unsigned and throw OverflowException if negative;
        /// the lower and upper thresholds are signed.
        /// </summary>
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            var b = new ByteArray();

            b.Add(Convert.ToUInt16(ledCondition.Operation));
            b.Add(Convert.ToUInt16(ledCondition.Activation));
            b.Add(Convert.ToUInt16(ledCondition.DashItem));
            b.Add(Convert.ToInt16(ledCondition.ValueInf));
            b.Add(Convert.ToInt16(ledCondition.ValueSup));

            return b;
        }

        #endregion LedsConfigGetBuffer

        #region SecurityConfigGetBuffer

        /// <summary>
        /// Layout: 32-bit flag block, fixed-length password, then the item bitmap.
        /// </summary>
        private ByteArray SecurityConfigGetBuffer()
        {
            var b = new ByteArray();

            b.Add(SecurityFlags_GetBuffer());
            b.Add(Security_Tuner_Password_GetBuffer());
            b.Add(Security_Tuner_Items_GetBuffer());

            return b;
        }

        private ByteArray SecurityFlags_GetBuffer()
        {
            var b = new ByteArray();

            var FlagsBitArray = new BitArray(32, false);
            FlagsBitArray.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            FlagsBitArray.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            byte[] flags = BitMisc.FromReverseBitArray(FlagsBitArray);

            b.Add(flags);

            return b;
        }

        /// <summary>
        /// The stored password is AES256-encrypted; it is decrypted here so that its characters go
        /// into the buffer.
        /// </summary>
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            var b = new ByteArray();

            string password = string.Empty;

            if (!string.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                password = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            // The loop runs exactly PASSWORD_MAX_SIZE times. Characters past that length are not
            // written, and missing positions get 0x00, so a null or empty stored password gives
            // only padding.
            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (password.Length > i)
                    b.Add(password[i]);
                else
                    b.Add(Convert.ToByte(0x00));
            }

            return b;
        }

        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            var b = new ByteArray();

            // Every bit starts true, so indices without a list entry, or not defined in the enum,
            // are written as true.
            var BitArrayItems = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);

            for (int i = 0; i < BitArrayItems.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    // Existem valores 'i' que não existem no 'enum'. Pois o 'i' parte do array BitArray.

                    SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;

                    // List.Find returns the first match, so if an item appears twice only its
                    // first entry's Locked value is used.
                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
                    {
                        // Se não tem na lista, assume true como está no defaultvalue 'new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);'. 

                        BitArrayItems.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
                    }
                }
            }

            // The byte count is ITEMS_MAX_SIZE / 8 with integer division; for example, 64 items
            // give 8 bytes.
            byte[] result = new byte[BitArrayItems.Count / 8];
            // BitArray.CopyTo puts bit 0 in the least significant bit of byte 0, unlike the other
            // flag blocks, which go through BitMisc.FromReverseBitArray.
            BitArrayItems.CopyTo(result, 0);
            b.Add(result);

            return b;
        }

        #endregion SecurityConfigGetBuffer

        /// <summary>
        /// Passes each count plus one, so after the decrement in the overload below the written
        /// size equals the table's own size and nothing is padded.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        /// <summary>
        /// rows and cols arrive one larger than the number of values to write: rows 17 and cols 17
        /// write a 16×16 grid. The two header bytes hold the table's real counts, not the padded
        /// size.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray b = new ByteArray();

            rows -= 1;
            cols -= 1;

            var fatRow = EcuTable.FatorConversao(rowType);
            var fatCol = EcuTable.FatorConversao(colType);
            var fatVal = EcuTable.FatorConversao(valType);

            // Convert.ToByte throws if the table has more than 255 rows or columns.
            b.Add(Convert.ToByte(ecuTable.Linhas.Count));
            b.Add(Convert.ToByte(ecuTable.Colunas.Count));

            double col = 0;

            // The column axis is written first; positions past the table's columns are written as
            // 0.
            for (int k = 0; k < cols; k++)
            {
                if (k < ecuTable.Colunas.Count)
                    col = ecuTable.Colunas[k];
                else
                    col = 0;

                b.Add(Convert.ToInt16(col * fatCol));
            }

            double row = 0;

            // Each row writes its axis value and then cols cells; rows past the table's own rows
            // are padded with zeros in the else branch.
            for (int i = 0; i < rows; i++)
            {
                if (i < ecuTable.Linhas.Count)
                {
                    row = ecuTable.Linhas[i];

                    b.Add(Convert.ToInt16(row * fatRow));

                    double Value = 0;

                    for (int j = 0; j < cols; j++)
                    {
                        if (j < ecuTable.Colunas.Count)
                        {
                            // Tabela is keyed by row value and then by column value; when an exact
                            // key is missing, the lookup retries with the value passed through
                            // MathUtils.TruncTo(..., 2).
                            double TPS = row;
                            double RPM = ecuTable.Colunas[j];

                            if (!ecuTable.Tabela.ContainsKey(TPS))
                                TPS = MathUtils.TruncTo(row, 2);

                            // The column retry runs only when the row key exists. If neither the
                            // exact row nor its truncated form is a key, the cell falls back to
                            // zero below.
                            if (ecuTable.Tabela.ContainsKey(TPS) && !ecuTable.Tabela[TPS].ContainsKey(RPM))
                                RPM = MathUtils.TruncTo(ecuTable.Colunas[j], 2);

                            if (ecuTable.Tabela.ContainsKey(TPS) && ecuTable.Tabela[TPS].ContainsKey(RPM))
                                Value = ecuTable.Tabela[TPS][RPM];
                            else
                                Value = 0;
                        }
                        else
                        {
                            Value = 0;
                        }

                        // Each cell is scaled by its type's factor and must fit Int16, or
                        // Convert.ToInt16 throws.
                        b.Add(Convert.ToInt16(Value * fatVal));
                    }
                }
                else
                {
                    // Example: a table with 10 rows and rows passed as 13 writes 12 rows, where
                    // the last 2 have axis 0 and all cells 0.
                    row = 0;

                    b.Add(Convert.ToInt16(row * fatRow));

                    double Value = 0;

                    for (int j = 0; j < cols; j++)
                    {
                        b.Add(Convert.ToInt16(Value * fatVal));
                    }
                }
            }

            return b;
        }
    }
}
