/*
 * Serializes parts of the in-memory settings object `Ajuste` into byte buffers: EGT sensor flags,
 * datalogger settings and channel list, per-channel FTManager display settings, LED configuration,
 * security settings and generic ECU tables. Each top-level method builds a `ByteArray` by
 * appending the output of smaller helpers in a fixed order. Boolean options are packed into
 * `BitArray`s before they are appended. Several sections are padded or cut to a fixed capacity, so
 * their size does not depend on how many items are configured.
 * `DataloggerFTManagerSettingsGetBuffer` also removes some channels from the shared
 * `FTManagerChannels` list, and that change stays in `Ajuste` after the call.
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
    public partial class Converter_155 : IConverter
    {

        /// <summary>
        /// Version number passed to `MeasureValueUtils.GetMeasureValue`, so that the unit
        /// conversion factors match this converter.
        /// </summary>
        private static readonly int VERSION = 155;

        /// <summary>
        /// Packs the three EGT sensor options into bits 0 to 2 of a 16-bit field; the other bits
        /// stay false.
        /// </summary>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(16, false);
            bits.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            bits.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            bits.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);
            buffer.Add(BitMisc.FromReverseBitArray(bits));
            return buffer;
        }
        /// <summary>
        /// Field order: flags, RPM start, sample rate, speed start, finish timeout, a zero word,
        /// channel count, then ID and clock-divider pairs padded to
        /// `DATALOGGER_CHANNELS_CAPACITY_256` entries.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(DataloggerFlags_GetBuffer());
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // The timeout is stored in hundredths, so 2.5 becomes 250; `Convert.ToUInt16` rounds
            // to the nearest value and throws if the result is negative or above 65535.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
            buffer.Add(Convert.ToUInt16(0));
            // The `ChannelCount` property is written here, while both loops below use
            // `Channels.Count`.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));
            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }
            // Fills the remaining slots with a default `DataloggerChannelItem`'s ID and divider;
            // if `Channels.Count` is already at or above capacity, the loop does not run.
            for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count; i++)
            {
                buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }
            return buffer;
        }
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(16, false);
            bits.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            bits.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bits.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bits.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            bits.Set(4, (Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed));
            // `StartMode` is loaded into a `BitArray` so its two low bits can be read separately;
            // they are written in swapped order, so StartMode 2 (binary 10) sets bit 5 and clears
            // bit 6.
            BitArray startmode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            bits.Set(5, startmode[1]);
            bits.Set(6, startmode[0]);
            bits.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            bits.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
            bits.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);
            buffer.Add(BitMisc.FromReverseBitArray(bits));
            return buffer;
        }
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            // These channel IDs are removed from the shared list itself before serializing, so
            // they are also gone from `Ajuste` afterwards.
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel4Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel5Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex);

            int ftm_count = Ajuste.Datalogger.FTManagerChannels.Count;
            // Keeps at most `FTMANAGER_SETTINGS_CAPACITY_V2` channels; the count that is written
            // matches the number of records that follow.
            if (ftm_count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
            {
                ftm_count = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            }
            ByteArray buffer = new ByteArray();
            buffer.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);
            buffer.Add(Convert.ToUInt16(ftm_count));
            for (int i = 0; i < ftm_count; i++)
            {
                FTManagerChannelConfig cfg = Ajuste.Datalogger.FTManagerChannels[i];
                buffer.Add(Convert.ToUInt16(cfg.ChannelID));
                // Six display options fill bits 0 to 5 of a single 8-bit field.
                BitArray bits = new BitArray(8, false);
                bits.Set(0, cfg.Enable);
                bits.Set(1, cfg.Visible);
                bits.Set(2, cfg.FixScale);
                bits.Set(3, cfg.MinAuto);
                bits.Set(4, cfg.MaxAuto);
                bits.Set(5, cfg.TimeBased);
                buffer.Add(BitMisc.FromReverseBitArray(bits));
                buffer.Add(Convert.ToByte(cfg.ColorR));
                buffer.Add(Convert.ToByte(cfg.ColorG));
                buffer.Add(Convert.ToByte(cfg.ColorB));
                buffer.Add(Convert.ToByte(cfg.Smooth));
                buffer.Add(Convert.ToByte(cfg.Group));
                buffer.Add(Convert.ToByte(cfg.Order));
                // Converting a raw value of 1 gives the scale factor for this channel; dividing
                // the user-unit min and max by it turns them back into raw units.
                double convert_factor = MeasureValueUtils.GetMeasureValue(cfg.ChannelID, 1, Ajuste, VERSION);

                double datalogger_min = (cfg.MinValue) / convert_factor;
                double datalogger_max = (cfg.MaxValue) / convert_factor;

                // A factor of 0 turns a min or max of 0 into NaN, which is replaced by 0; a
                // nonzero value over 0 gives an infinity, which the clamps below reduce to -32768
                // or 32767.
                if (double.IsNaN(datalogger_min))
                    datalogger_min = 0d;
                if (double.IsNaN(datalogger_max))
                    datalogger_max = 0d;
                // Clamping keeps `Convert.ToInt16` from throwing an `OverflowException` for values
                // outside the 16-bit signed range.
                if (datalogger_min < -32768d)
                    datalogger_min = -32768d;
                if (datalogger_min > 32767d)
                    datalogger_min = 32767d;
                if (datalogger_max < -32768d)
                    datalogger_max = -32768d;
                if (datalogger_max > 32767d)
                    datalogger_max = 32767d;

                buffer.Add(Convert.ToInt16(datalogger_min));
                buffer.Add(Convert.ToInt16(datalogger_max));
            }
            // Copies into a zero-filled block of `FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL` bytes;
            // bytes past that size are dropped, and unused bytes at the end stay zero.
            ByteArray buffer_bytes = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);
            for (int i = 0; i < buffer.Count; i++)
            {
                if (i < buffer_bytes.Count)
                    buffer_bytes[i] = buffer[i];
            }
            return buffer_bytes;
        }
        private ByteArray LedsConfigGetBuffer()
        {
            //typedef struct {
            //    uint32_t flags;
            //    uint16_t bright_high;
            //    uint16_t bright_low;
            //    struct {
            //        uint16_t color;
            //        struct {
            //            uint16_t flags; //#define LED_BAR_TRIGGER_FLAGS_COLOR_MODE_FIXED (1 << 0)
            //                    //define LED_BAR_TRIGGER_FLAGS_COLOR_MODE_RAINBOW  (1 << 1)
            //                    //define LED_BAR_TRIGGER_FLAGS_ENABLED             (1 << 2)
            //            struct {
            //                uint16_t operation;            //must be LED_TRIGGER_ITEM_OP_x
            //                uint16_t aux_a;                //must be LED_TRIGGER_ITEM_ACTITEM_x
            //                uint16_t aux_b;                //must be LED_TRIGGER_ITEM_ACTITEM_DASH_x
            //                int16_t  val_inf;
            //                int16_t  val_sup;
            //            } t[3];
            //        } trigger;
            //    } item[4];
            //} set_leds_t;
            ByteArray buffer = new ByteArray();
            // The order here (32-bit flags, day brightness, night brightness, then four side
            // items) follows the `set_leds_t` layout in the comment above.
            buffer.Add(LedsFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));

            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return buffer;
        }
        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(32, false);
            bits.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);
            // `Convert.ToByte` throws for a mode value above 255; only bits 0 and 1 are used, and
            // they are written swapped, so mode 1 sets bit 2 and clears bit 1.
            BitArray barMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            bits.Set(1, barMode[1]);
            bits.Set(2, barMode[0]);
            // The alert mode is split the same way into bits 3 and 4.
            BitArray barAlertMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            bits.Set(3, barAlertMode[1]);
            bits.Set(4, barAlertMode[0]);
            buffer.Add(BitMisc.FromReverseBitArray(bits));
            return buffer;
        }
        /// <summary>
        /// Writes one `item` entry: the color word, the trigger flags, then the three trigger
        /// conditions in order.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToInt16(ledSideConfig.Color));
            buffer.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));
            return buffer;
        }
        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(16, false);
            // Color-mode bits 1 and 0 go to bits 0 and 1, and `Enabled` goes to bit 2; this
            // matches the fixed, rainbow and enabled masks in the struct comment.
            BitArray mode = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            bits.Set(0, mode[1]);
            bits.Set(1, mode[0]);
            bits.Set(2, ledSideFlags.Enabled);
            buffer.Add(BitMisc.FromReverseBitArray(bits));
            return buffer;
        }
        /// <summary>
        /// Five 16-bit words per condition: operation, activation and dash item as unsigned values,
        /// and the lower and upper limits as signed values.
        /// </summary>
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(ledCondition.Operation));
            buffer.Add(Convert.ToUInt16(ledCondition.Activation));
            buffer.Add(Convert.ToUInt16(ledCondition.DashItem));
            buffer.Add(Convert.ToInt16(ledCondition.ValueInf));
            buffer.Add(Convert.ToInt16(ledCondition.ValueSup));
            return buffer;
        }
        private ByteArray SecurityConfigGetBuffer()
        {
            //typedef struct PACKED {
            //    uint32_t flags;
            //    char tuner_pw[SECURITY_PW_MAX_SIZE];
            //    uint8_t tuner_items_enabled[SECURITY_ITEM_MENUS_MAX_SIZE/8];
            //} settings_security_t;

            ByteArray buffer = new ByteArray();
            // Appends flags, the password and the item bitmap in the order of
            // `settings_security_t`.
            buffer.Add(SecurityFlags_GetBuffer());
            buffer.Add(Security_Tuner_Password_GetBuffer());
            buffer.Add(Security_Tuner_Items_GetBuffer());
            return buffer;

        }
        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Only bits 0 and 1 of the 32-bit flag field are set.
            BitArray bits = new BitArray(32, false);
            bits.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            bits.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);
            buffer.Add(BitMisc.FromReverseBitArray(bits));
            return buffer;
        }
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // If no password is stored, `Decrypt` is skipped and the whole field is filled with
            // zeros.
            string pass = "";
            if (!string.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                pass = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);
            // Always writes exactly `PASSWORD_MAX_SIZE` entries: longer passwords are cut off and
            // shorter ones are padded with zero bytes.
            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (pass.Length > i)
                    buffer.Add(pass[i]);
                else
                    buffer.Add((byte)0x00);
            }
            return buffer;
        }
        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true); //preenche tudo com 1 (ON) pra caso esteja menor que o array ja seja tudo lido
            // Each index that is a defined `SecurityItemEnum` value and appears in the list takes
            // that item's `Locked` state; every other bit keeps its initial true value.
            for (int i = 0; i < bits.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;
                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
                    {
                        bits.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
                    }
                }
            }
            // Unlike the other flag fields, this one is packed with `BitArray.CopyTo`, which puts
            // bit 0 in the lowest bit of the first byte.
            byte[] b = new byte[bits.Count / 8];
            bits.CopyTo(b, 0);
            buffer.Add(b);
            return buffer;
        }
        /// <summary>
        /// Passes each count plus one, because the overload below subtracts one, so the output
        /// covers the table's real size with no padding.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }
        /// <summary>
        /// Layout: row count byte, column count byte, `cols` scaled column axis values, then for
        /// each of `rows` rows its scaled axis value followed by `cols` scaled cells. For example,
        /// a 2x3 table with rows=5 and cols=5 gives header bytes 2 and 3, four column values (the
        /// last one 0), and four rows of five words, the last two rows all zero.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray buffer = new ByteArray();

            // `rows` and `cols` arrive one larger than the number of slots to write.
            rows--;
            cols--;

            double rf = EcuTable.FatorConversao(rowType);
            double cf = EcuTable.FatorConversao(colType);
            double vf = EcuTable.FatorConversao(valType);

            // The header always gives the table's real counts, even when `rows` or `cols` pads or
            // cuts the data; `Convert.ToByte` throws for counts above 255.
            buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
            buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));

            double val = 0;
            
            for (int c = 0; c < cols; c++)
            {
                if (c < ecuTable.Colunas.Count) val = ecuTable.Colunas[c];
                else val = 0;
                // Each axis value and cell is multiplied by the factor for its type and rounded by
                // `Convert.ToInt16`, which throws if the scaled value is outside the 16-bit signed
                // range.
                buffer.Add(Convert.ToInt16(val * cf));
            }

            double row = 0;
            for (int r = 0; r < rows; r++)
            {
                if (r < ecuTable.Linhas.Count)
                {
                    row = ecuTable.Linhas[r];
                    buffer.Add(Convert.ToInt16(row * rf));
                    for (int c = 0; c < cols; c++)
                    {
                        // Cells are looked up by the row and column axis values, not by position.
                        if (c < ecuTable.Colunas.Count) val = ecuTable.Tabela[row][ecuTable.Colunas[c]];
                        else val = 0;
                        buffer.Add(Convert.ToInt16(val * vf));
                    }
                }
                else
                {
                    // Padding rows write a zero axis value and `cols` zero cells, so every row has
                    // the same length.
                    row = 0;
                    buffer.Add(Convert.ToInt16(row * rf));
                    val = 0;
                    for (int c = 0; c < cols; c++)
                    {
                        buffer.Add(Convert.ToInt16(val * vf));
                    }
                }
            }

            return buffer;
        }
    }
}
