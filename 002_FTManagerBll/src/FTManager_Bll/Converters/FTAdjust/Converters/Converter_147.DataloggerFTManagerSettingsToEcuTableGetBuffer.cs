/*
 * Serializes parts of the `Ajuste` tune object into byte buffers for converter version 147:
 * datalogger channel settings, LED configuration, security settings and generic ECU tables. Each
 * method builds a new ByteArray and appends fields in a fixed order. The composite methods join
 * buffers from their helpers, so the byte layout follows the order of those calls. Flag groups are
 * packed into BitArrays before being appended. The datalogger method removes entries from
 * `Ajuste.Datalogger.FTManagerChannels`, so calling it changes that shared list.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;

using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_147 : IConverter
    {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue so channel scaling follows this converter's
        /// version.
        /// </summary>
        private static readonly int VERSION = 147;

        /// <summary>
        /// Writes a UInt16 channel count, then for each channel a UInt16 ID, the flag bytes, R, G,
        /// B, smooth, group and order bytes, and Int16 min and max, and copies the result into a
        /// fixed-size buffer. The removals and trimming act on Ajuste's own list, so the shortened
        /// list remains after the call.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            //Remove Ignition
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);

            //Remove Digitais
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel4Index);

            //Remove todos os canais que extrapolar a capacidade do ECU
            if (Ajuste.Datalogger.FTManagerChannels.Count 
                > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                Ajuste.Datalogger.FTManagerChannels.RemoveRange(
                DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1, 
                Ajuste.Datalogger.FTManagerChannels.Count 
                - DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1);

            //Channel Count
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.FTManagerChannels.Count));

            //CHANNELS MEASUREMENTS
            for (int i = 0; i < Ajuste.Datalogger.FTManagerChannels.Count; i++)
            {
                // Channels are written in list order, after the removals and trimming above.
                FTManagerChannelConfig c = Ajuste.Datalogger.FTManagerChannels[i];
                buffer.Add(Convert.ToUInt16(c.ChannelID));
                // Only bits 0 to 5 are used; bits 6 and 7 stay false.
                BitArray flags = new BitArray(8, false);
                flags.Set(0, c.Enable);
                flags.Set(1, c.Visible);
                flags.Set(2, c.FixScale);
                flags.Set(3, c.MinAuto);
                flags.Set(4, c.MaxAuto);
                flags.Set(5, c.TimeBased);

                byte[] bytes = BitMisc.FromReverseBitArray(flags);
                buffer.Add(bytes);

                // Convert.ToByte throws OverflowException if a colour, smooth, group or order
                // value falls outside 0 to 255.
                buffer.Add(Convert.ToByte(c.ColorR));
                buffer.Add(Convert.ToByte(c.ColorG));
                buffer.Add(Convert.ToByte(c.ColorB));

                buffer.Add(Convert.ToByte(c.Smooth));
                buffer.Add(Convert.ToByte(c.Group));
                buffer.Add(Convert.ToByte(c.Order));

                //MIN AND MAX VALUE
                double measureValue = MeasureValueUtils.GetMeasureValue(
                    c.ChannelID, 1, Ajuste, VERSION);

                // measureValue is the scaled value of one raw unit, so dividing turns the limit
                // into raw counts; for example, MinValue 50 with measureValue 0.5 gives 100. If
                // measureValue is 0, 0/0 gives NaN, which becomes 0, and a nonzero limit gives an
                // infinity, which the clamps below turn into a short limit.
                double minValue = (c.MinValue / measureValue);
                double maxValue = (c.MaxValue / measureValue);

                if (double.IsNaN(minValue)) minValue = 0;
                if (double.IsNaN(maxValue)) maxValue = 0;
                if (minValue < short.MinValue) minValue = short.MinValue;
                if (minValue > short.MaxValue) minValue = short.MaxValue;

                if (maxValue < short.MinValue) maxValue = short.MinValue;
                if (maxValue > short.MaxValue) maxValue = short.MaxValue;

                // The clamping above keeps Convert.ToInt16 from throwing; it rounds half to even,
                // so 2.5 becomes 2.
                buffer.Add(Convert.ToInt16(minValue));
                buffer.Add(Convert.ToInt16(maxValue));
            }

            //COMPLETE BUFFER TO SIZE
            ByteArray completeBuffer = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_V1]);

            // completeBuffer is zero-filled at FTMANAGER_SETTINGS_BUFFER_SIZE_V1 bytes, so bytes
            // beyond that size are dropped and shorter content leaves trailing zeros.
            for (int i = 0; i < buffer.Count; i++)
            {
                if (i < completeBuffer.Count) completeBuffer[i] = buffer[i];
            }

            return completeBuffer;
        }

        /// <summary>
        /// Layout: the flag word, Int16 day and night brightness, then the four side LED blocks in
        /// order 1 to 4.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            //FLAGS
            buffer.Add(LedsFlags_GetBuffer());

            //BRIGHTNESS
            buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));

            //LEDS SIDE CONFIG
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return buffer;
        }

        /// <summary>
        /// Packs a 32-bit flag word. Bit 0 is the enable flag, bits 1 and 2 hold the RPM bar mode
        /// and bits 3 and 4 hold the alert mode. Only the low two bits of each mode are kept, and
        /// Convert.ToByte throws if a mode exceeds 255.
        /// </summary>
        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(32, false);

            //LED BAR RPM
            flags.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

            // A BitArray built from a byte puts its least significant bit at index 0. Mode 2
            // (binary 10) therefore sets flag bit 1 and clears flag bit 2, which puts the mode's
            // high bit first.
            BitArray ledBarMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            flags.Set(1, ledBarMode[1]);
            flags.Set(2, ledBarMode[0]);

            //LED BAR ALERT MODE
            BitArray ledBarAlertMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            flags.Set(3, ledBarAlertMode[1]);
            flags.Set(4, ledBarAlertMode[0]);

            byte[] bytes = BitMisc.FromReverseBitArray(flags);
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Layout: Int16 colour, the 16-bit flag block, then three conditions of five 16-bit fields
        /// each, in order 1 to 3.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            ByteArray buffer = new ByteArray();

            //RGB_COLOR
            buffer.Add(Convert.ToInt16(ledSideConfig.Color));

            //FLAGS
            buffer.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));

            //CONDITIONS
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return buffer;
        }

        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(16, false);

            //COLOR MODE
            BitArray colorMode = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            // Same swap as the LED bar modes: colour mode 1 clears bit 0 and sets bit 1.
            flags.Set(0, colorMode[1]);
            flags.Set(1, colorMode[0]);

            //ENABLED
            flags.Set(2, ledSideFlags.Enabled);

            buffer.Add(BitMisc.FromReverseBitArray(flags));

            return buffer;
        }

        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray buffer = new ByteArray();

            // Operation, activation and dash item are written unsigned, so Convert.ToUInt16 throws
            // on negative values. The two limits are signed.
            buffer.Add(Convert.ToUInt16(ledCondition.Operation));
            buffer.Add(Convert.ToUInt16(ledCondition.Activation));
            buffer.Add(Convert.ToUInt16(ledCondition.DashItem));
            buffer.Add(Convert.ToInt16(ledCondition.ValueInf));
            buffer.Add(Convert.ToInt16(ledCondition.ValueSup));

            return buffer;
        }

        /// <summary>
        /// Layout: the 32-bit security flag word, the fixed-length tuner password, then the tuner
        /// item lock mask.
        /// </summary>
        private ByteArray SecurityConfigGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            //SECURITY FLAGS
            buffer.Add(SecurityFlags_GetBuffer());

            //SECURITY TUNER PASSWORD
            buffer.Add(Security_Tuner_Password_GetBuffer());

            //SECURITY TUNER ITEMS
            buffer.Add(Security_Tuner_Items_GetBuffer());

            return buffer;
        }

        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(32, false);

            //SERIAL_NR_LOCK
            flags.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);

            //TUNER_ENABLED
            flags.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            buffer.Add(BitMisc.FromReverseBitArray(flags));

            return buffer;
        }

        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            string text = "";
            // The stored password is encrypted, and the decrypted text is what gets written. A
            // null or empty value leaves text empty, so only zeros are written.
            if (!string.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                text = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            // Always adds exactly PASSWORD_MAX_SIZE entries, one per character. Longer passwords
            // are cut off and shorter ones are padded with zero bytes.
            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (text.Length > i) buffer.Add(text[i]);
                else buffer.Add((byte)0);
            }

            return buffer;
        }

        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Every bit starts set, so indexes not defined in SecurityItemEnum, or with no
            // matching list entry, are written as set.
            BitArray flags = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);

            for (int i = 0; i < flags.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    var menu = (SecurityItemMenu.SecurityItemEnum)i;

                    // Find returns the first match or null. With no match, the bit keeps its
                    // default of true.
                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
                    {
                        flags.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
                    }
                }
            }

            // The byte count uses integer division, so ITEMS_MAX_SIZE must be a multiple of 8 for
            // CopyTo to have room. CopyTo packs bit 0 into the lowest bit of byte 0, without the
            // BitMisc.FromReverseBitArray step used for the other flags.
            byte[] bytes = new byte[flags.Count / 8];
            flags.CopyTo(bytes, 0);

            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Passes the table's own counts plus one for the header row and column. The overload
        /// subtracts these again, so the table is written at its exact size with no padding.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        /// <summary>
        /// Layout: byte row count and byte column count (the real counts, not the padded ones),
        /// cols Int16 column axis values, then for each row an Int16 axis value followed by cols
        /// Int16 cells. For example, a 2×3 table with rows = cols = 5 pads to 4×4 and gives 2 +
        /// 2×(4 + 4×5) = 50 bytes.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray buffer = new ByteArray();

            rows -= 1; // descontar o header
            cols -= 1; // descontar o header

            // Each factor scales real values to raw integers. Convert.ToInt16 rounds the product
            // and throws if it falls outside the short range, and Convert.ToByte on a count above
            // 255 throws as well.
            double rowFactor = EcuTable.FatorConversao(rowType);
            double colFactor = EcuTable.FatorConversao(colType);
            double valFactor = EcuTable.FatorConversao(valType);

            //GET LENGTHS
            buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
            buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));

            //GET COLUMNS
            double colVal = 0;
            for (int c = 0; c < cols; c++)
            {
                if (c < ecuTable.Colunas.Count) colVal = ecuTable.Colunas[c];
                else colVal = 0;

                buffer.Add(Convert.ToInt16(colVal * colFactor));
            }

            //GET ROWS
            double rowVal = 0;
            for (int r = 0; r < rows; r++)
            {
                if (r < ecuTable.Linhas.Count)
                {
                    rowVal = ecuTable.Linhas[r];
                    buffer.Add(Convert.ToInt16(rowVal * rowFactor));

                    double cellVal = 0;
                    for (int c = 0; c < cols; c++)
                    {
                        // Cells are looked up by the row's axis value and then the column's axis
                        // value, not by position.
                        if (c < ecuTable.Colunas.Count) cellVal = ecuTable.Tabela[rowVal][ecuTable.Colunas[c]];
                        else cellVal = 0;

                        buffer.Add(Convert.ToInt16(cellVal * valFactor));
                    }
                }
                else
                {
                    // Padding rows write a zero axis value and cols zero cells.
                    rowVal = 0;
                    buffer.Add(Convert.ToInt16(rowVal * rowFactor));

                    double cellVal = 0;
                    for (int c = 0; c < cols; c++)
                    {
                        buffer.Add(Convert.ToInt16(cellVal * valFactor));
                    }
                }
            }

            return buffer;
        }
    }
}
