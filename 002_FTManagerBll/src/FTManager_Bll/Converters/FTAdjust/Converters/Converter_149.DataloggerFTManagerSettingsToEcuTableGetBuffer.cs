/*
 * Serializes parts of the tuning settings held in Ajuste into byte buffers laid out for format
 * version 149: datalogger channel settings, LED settings, security settings and lookup tables.
 * Each method appends fields in a fixed order to a new ByteArray, and the composite methods
 * concatenate the buffers returned by smaller helpers, so the field order is the layout. The
 * datalogger method also edits the shared channel list in Ajuste before writing it, so later
 * readers of that list see the filtered and truncated version.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Datalogger;
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Leds;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_149 : IConverter
    {
        /// <summary>
        /// Passed to MeasureValueUtils so channel scaling is looked up for this format version.
        /// </summary>
        private static readonly int VERSION = 149;

        #region ConfigFields Methods
        /// <summary>
        /// Produces a block of exactly FTMANAGER_SETTINGS_BUFFER_SIZE_V1 bytes: a UInt16 channel
        /// count, then one record per channel, then zero padding.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray bufferCfg = new ByteArray();

            // Locate and Remove Measures.
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            // These removals change Ajuste itself, not a copy, so the excluded channel types
            // disappear from the settings for every later caller.
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel4Index);

            // Sets a limit to the number of channels
            if (Ajuste.Datalogger.FTManagerChannels.Count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                Ajuste.Datalogger.FTManagerChannels.RemoveRange(DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1, Ajuste.Datalogger.FTManagerChannels.Count - DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1);

            // Written after filtering and truncation, so the count matches the number of records
            // that follow.
            bufferCfg.Add(Convert.ToUInt16(Ajuste.Datalogger.FTManagerChannels.Count));  // Number of configured measures.

            for (int i = 0; i < Ajuste.Datalogger.FTManagerChannels.Count; i++)
            {
                FTManagerChannelConfig channelConfig = Ajuste.Datalogger.FTManagerChannels[i];

                bufferCfg.Add(Convert.ToUInt16(channelConfig.ChannelID));

                // Atributes Boolean Values.
                BitArray flags = new BitArray(8, false);
                flags.Set(0, channelConfig.Enable);
                flags.Set(1, channelConfig.Visible);
                flags.Set(2, channelConfig.FixScale);
                flags.Set(3, channelConfig.MinAuto);
                flags.Set(4, channelConfig.MaxAuto);
                flags.Set(5, channelConfig.TimeBased);
                // Only bits 0 to 5 are set; bits 6 and 7 stay false.
                byte[] flags2 = BitMisc.FromReverseBitArray(flags);
                bufferCfg.Add(flags2);

                // Colors
                bufferCfg.Add(Convert.ToByte(channelConfig.ColorR));
                // Convert.ToByte throws OverflowException for values outside 0 to 255, so an
                // out-of-range color component aborts the whole buffer.
                bufferCfg.Add(Convert.ToByte(channelConfig.ColorG));
                bufferCfg.Add(Convert.ToByte(channelConfig.ColorB));

                // Factors
                bufferCfg.Add(Convert.ToByte(channelConfig.Smooth));
                bufferCfg.Add(Convert.ToByte(channelConfig.Group));
                bufferCfg.Add(Convert.ToByte(channelConfig.Order));

                // The scale for this channel is the result the helper returns for a raw value of
                // 1; the limits are divided by it to get the stored raw numbers.
                double factor = MeasureValueUtils.GetMeasureValue(channelConfig.ChannelID, 1, Ajuste, VERSION);


                // Example: MinValue 100 with factor 0.1 gives 1000. A factor of 0 gives an
                // infinity for a nonzero limit and NaN for a zero limit.
                double value1 = channelConfig.MinValue / factor;
                double value2 = channelConfig.MaxValue / factor;

                // NaN would make Convert.ToInt16 throw, so it becomes 0; infinities are not NaN
                // and are handled by the clamps below.
                if (double.IsNaN(value1)) value1 = 0;
                if (double.IsNaN(value2)) value2 = 0;
                // Clamping to the Int16 range keeps Convert.ToInt16 from overflowing; a +Infinity
                // limit is stored as 32767.
                if (value1 < -32768) value1 = -32768;
                if (value1 > 32767) value1 = 32767;

                if (value2 < -32768) value2 = -32768;
                if (value2 > 32767) value2 = 32767;

                // Values.
                bufferCfg.Add(Convert.ToInt16(value1));
                bufferCfg.Add(Convert.ToInt16(value2));
            }

            // The target starts zero-filled, so unused space after the last record stays zero.
            ByteArray bufferCfgFull = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_V1]);
            for (int i = 0; i < bufferCfg.Count; i++)
            {
                // Bytes beyond the fixed size are dropped, which can cut off the last records
                // while the count still reports them.
                if (i < bufferCfgFull.Count)
                    bufferCfgFull[i] = bufferCfg[i];
            }

            return bufferCfgFull;
        }

        /// <summary>
        /// Layout: the global LED flag word, day and night brightness as Int16, then four side-LED
        /// blocks in order 1 to 4.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray bufferCfg = new ByteArray();

            bufferCfg.Add(LedsFlags_GetBuffer());

            bufferCfg.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            bufferCfg.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));

            bufferCfg.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            bufferCfg.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            bufferCfg.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            bufferCfg.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));
            return bufferCfg;
        }

        /// <summary>
        /// Packs a 32-bit flag word: bit 0 is the enable flag, bits 1 and 2 hold the bar mode, bits
        /// 3 and 4 the alert mode.
        /// </summary>
        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray bufferCfg = new ByteArray();

            BitArray flags = new BitArray(32, false);
            flags.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

            // Convert.ToByte throws above 255; of the resulting byte only its two lowest bits are
            // copied.
            BitArray mode = new BitArray(new byte[]{ Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            // The two-bit mode is stored high bit first: mode 2 (binary 10) sets flag 1 and clears
            // flag 2.
            flags.Set(1, mode[1]);
            flags.Set(2, mode[0]);

            BitArray mode_Alert = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            flags.Set(3, mode_Alert[1]);
            flags.Set(4, mode_Alert[0]);

            byte[] flags2 = BitMisc.FromReverseBitArray(flags);
            bufferCfg.Add(flags2);
            return bufferCfg;
        }

        /// <summary>
        /// Layout: the color as Int16, a 16-bit flag word, then three condition blocks in order 1
        /// to 3.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            ByteArray bufferCfg = new ByteArray();

            bufferCfg.Add(Convert.ToInt16(ledSideConfig.Color));

            bufferCfg.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));

            bufferCfg.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));

            bufferCfg.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            bufferCfg.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));
            return bufferCfg;
        }

        /// <summary>
        /// Bits 0 and 1 carry the two-bit color mode, high bit first as in LedsFlags_GetBuffer; bit
        /// 2 is the enable flag.
        /// </summary>
        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray bufferCfg = new ByteArray();

            BitArray flags = new BitArray(16, false);

            BitArray mode = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            flags.Set(0, mode[1]);
            flags.Set(1, mode[0]);

            flags.Set(2, ledSideFlags.Enabled);


            byte[] flags2 = BitMisc.FromReverseBitArray(flags);
            bufferCfg.Add(flags2);
            return bufferCfg;
        }

        /// <summary>
        /// Five 16-bit fields per condition; Convert throws if a value does not fit its signed or
        /// unsigned 16-bit type.
        /// </summary>
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray bufferCfg = new ByteArray();

            bufferCfg.Add(Convert.ToUInt16(ledCondition.Operation));
            bufferCfg.Add(Convert.ToUInt16(ledCondition.Activation));
            bufferCfg.Add(Convert.ToUInt16(ledCondition.DashItem));
            bufferCfg.Add(Convert.ToInt16(ledCondition.ValueInf));
            bufferCfg.Add(Convert.ToInt16(ledCondition.ValueSup));
            return bufferCfg;
        }

        /// <summary>
        /// Concatenates the security flag word, the fixed-length tuner password and the
        /// locked-items bit map, in that order.
        /// </summary>
        private ByteArray SecurityConfigGetBuffer()
        {
            ByteArray bufferCfg = new ByteArray();

            bufferCfg.Add(SecurityFlags_GetBuffer());

            bufferCfg.Add(Security_Tuner_Password_GetBuffer());

            bufferCfg.Add(Security_Tuner_Items_GetBuffer());
            return bufferCfg;
        }

        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray bufferCfg = new ByteArray();
            BitArray flags = new BitArray(32, false);

            flags.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            flags.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            byte[] flags2 = BitMisc.FromReverseBitArray(flags);
            bufferCfg.Add(flags2);

            return bufferCfg;
        }

        /// <summary>
        /// Decrypts the stored password and writes exactly PASSWORD_MAX_SIZE entries, one per
        /// character.
        /// </summary>
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray bufferCfg = new ByteArray();

            string pass = "";
            if (!String.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                pass = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                // Characters past PASSWORD_MAX_SIZE are dropped, and positions past the password's
                // end are filled with zero bytes.
                if (pass.Length > i)
                    bufferCfg.Add(pass[i]);
                else
                    bufferCfg.Add((byte)0);
            }

            return bufferCfg;
        }

        /// <summary>
        /// Builds a lock bit map of ITEMS_MAX_SIZE bits in which bit i belongs to the menu item
        /// whose enum value is i.
        /// </summary>
        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray bufferCfg = new ByteArray();
            // Every bit starts true, so an item with no entry in the list, or an index with no
            // enum member, is written as locked.
            BitArray flags = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);

            for (int i = 0; i < flags.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {

                    SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;

                    // When the list holds several entries for the same item, Find returns the
                    // first, and that entry decides the bit.
                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
                    {
                        flags.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
                    }
                }
            }

            // BitArray.CopyTo places bit 0 in the lowest bit of the first byte, unlike the
            // reversed packing used for the other flag words.
            byte[] data = new byte[flags.Count / 8];
            flags.CopyTo(data, 0);
            bufferCfg.Add(data);

            return bufferCfg;
        }
        #endregion

        #region Tables Methods
        /// <summary>
        /// Passes the actual counts plus one; the other overload subtracts one, so the padded size
        /// equals the table's own size and no padding is added.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, String name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        /// <summary>
        /// Writes the row and column counts as bytes, then the column axis, then each row as its
        /// axis value followed by its cell values, all scaled and stored as Int16. Example: a 2 by
        /// 3 table with rows = cols = 5 gives 4 column entries (the last is 0) and 4 rows of 5
        /// values, the last two rows all zero.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, String name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray tableCfg = new ByteArray();
            // The rows and cols arguments count one more than the number of slots written.
            rows--; cols--;
            double rowFactor = EcuTable.FatorConversao(rowType);
            double colFactor = EcuTable.FatorConversao(colType);
            double valFactor = EcuTable.FatorConversao(valType);

            // The header stores the real counts, not the padded ones, and Convert.ToByte throws
            // above 255.
            tableCfg.Add(Convert.ToByte(ecuTable.Linhas.Count));
            tableCfg.Add(Convert.ToByte(ecuTable.Colunas.Count));

            double colValue = 0;
            for (int c = 0; c < cols; c++)
            {
                if (c < ecuTable.Colunas.Count)
                    colValue = ecuTable.Colunas[c];
                else
                    colValue = 0;

                // Example: an axis value of 2.5 with a factor of 10 is stored as 25.
                tableCfg.Add(Convert.ToInt16(colValue * colFactor));
            }
            double rowValue = 0;
            for (int r = 0; r < rows; r++)
            {
                if (r < ecuTable.Linhas.Count)
                {
                    rowValue = ecuTable.Linhas[r];
                    tableCfg.Add(Convert.ToInt16(rowValue * rowFactor));

                    double valLin = 0;

                    for (int vc = 0; vc < cols; vc++)
                    {
                        if (vc < ecuTable.Colunas.Count)
                            valLin = ecuTable.Tabela[rowValue][ecuTable.Colunas[vc]];
                        else
                            valLin = 0;

                        tableCfg.Add(Convert.ToInt16(valLin * valFactor));
                    }
                }
                else
                {
                    // Rows beyond the table's own rows are written as a zero axis value followed
                    // by zero cells, keeping the block at the padded size.
                    rowValue = 0;
                    tableCfg.Add(Convert.ToInt16(rowValue * rowFactor));

                    double valLin = 0;

                    for (int vc = 0; vc < cols; vc++)
                    {
                        tableCfg.Add(Convert.ToInt16(valLin * valFactor));
                    }
                }
            }
            return tableCfg;
        }
        #endregion
    }
}
