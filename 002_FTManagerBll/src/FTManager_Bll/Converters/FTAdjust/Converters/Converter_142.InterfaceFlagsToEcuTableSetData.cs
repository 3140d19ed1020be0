/*
 * Decodes the firmware 1.4.2 settings buffers into the `Ajuste` model. These cover the interface,
 * CAN, sensor, datalogger, LED and security sections, plus generic ECU tables. Section-level
 * methods cut their buffer into fixed-size slices using a shared cursor and pass each slice to a
 * field-level method. Field-level methods either test single bits of a flag word or read 16-bit
 * values in sequence. Most fields are written in place on objects already held by `Ajuste`. The
 * datalogger channel lists and the tuner security items are instead cleared or replaced and
 * rebuilt from the buffer. Because the slices are taken in a fixed order, that order defines the
 * byte layout each section expects.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Interpretador de <Ajuste> do firmware 1.4.2
    /// </summary>
    public partial class Converter_142 : IConverter
    {

        #region Interface
        /// <summary>
        /// Reads a 32-bit flag word in which bits 0-1 hold the buzzer mode, bits 4-8 hold single
        /// flags, bits 9-11 hold the backlight mode and bits 12-13 hold the switch inversions. Bits
        /// 2-3 and 14 onward are not read.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray ba = buffer.ToArray().ToReverseBitArray();
            // The size check runs before any field is assigned, so a buffer shorter than 4 bytes
            // throws and leaves `InterfaceFlags` untouched.
            if (ba.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //BuzzerMode
            byte[] bm_ba = new byte[1];
            // A `BitArray` built from a bool array copies its first element to the lowest bit of
            // the byte. Here `ba[1]` is worth 1 and `ba[0]` is worth 2, so `ba[0]` set with
            // `ba[1]` clear gives 2.
            BitArray bm_tmp = new BitArray(new[] { ba.Get(1), ba.Get(0) });
            bm_tmp.CopyTo(bm_ba, 0);
            // The current buzzer mode is passed as the second argument of `TryParseEnum`, together
            // with the 0-3 code.
            Ajuste.Interface.InterfaceFlags.BuzzerMode = Extensions.TryParseEnum<InterfaceFlagsType.BuzzerModeEnum>((int)bm_ba[0], Ajuste.Interface.InterfaceFlags.BuzzerMode);

            Ajuste.Interface.InterfaceFlags.WizardExec = ba[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = ba[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = ba[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = ba[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = ba[8];

            //BackLightMode
            byte[] blm_ba = new byte[1];
            // Three bits are assembled the same way: `ba[11]` is worth 1, `ba[10]` is worth 2 and
            // `ba[9]` is worth 4. With bits 9 and 11 set and bit 10 clear, the code is 5.
            BitArray blm_tmp = new BitArray(new[] { ba.Get(11), ba.Get(10), ba.Get(9) });
            blm_tmp.CopyTo(blm_ba, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = Extensions.TryParseEnum<InterfaceFlagsType.BackLightModeEnum>((int)blm_ba[0], Ajuste.Interface.InterfaceFlags.BackLightMode);

            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = ba[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = ba[13];
        }

        /// <summary>
        /// The number of items comes from the existing `DashItems_Secondary_1` array, not from the
        /// buffer. The buffer therefore needs at least Length × `SIZE_BYTES` bytes, and each item
        /// is updated in place by `DashItem_SetData`.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                {
                    // `idx` is passed by reference, so each slice starts where the previous one
                    // ended and items follow each other with no gap.
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
                }
            }
            catch (Exception exc) { throw exc; }
        }

        /// <summary>
        /// Uses the same per-item layout as the first secondary dash, applied to the second array.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
                }
            }
            catch (Exception exc) { throw exc; }
        }

        /// <summary>
        /// Uses the same per-item layout again, applied to the third array.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
                }
            }
            catch (Exception exc) { throw exc; }
        }

        #endregion

        #region CAN

        /// <summary>
        /// The CAN section is 2 + 2 + 128 + 16 + 16 = 164 bytes, consumed in this exact order.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                // Every slice advances the shared cursor, so reordering these calls would shift
                // the offset of every later block.
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref idx, 128));
                CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
            }
            catch (Exception exc) { throw exc; }
        }

        /// <summary>
        /// Reads a 16-bit word: CAN_B uses bits 3-7 and CAN_A uses bits 11-15, the same pattern
        /// offset by eight bits.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            BitArray ba = buffer.ToArray().ToReverseBitArray();
            if (ba.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //CAN_B
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = ba[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = ba[4];
            byte[] b_ba = new byte[1];
            // `ba[7]` is the lowest bit of the mode code and `ba[5]` the highest. With `ba[5]` and
            // `ba[7]` set and `ba[6]` clear, the code is 5.
            BitArray b_tmp = new BitArray(new[] { ba.Get(7), ba.Get(6), ba.Get(5) });
            b_tmp.CopyTo(b_ba, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = Extensions.TryParseEnum<CanSettings.CanOperationModeEnum>((int)b_ba[0], Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            //CAN_A
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = ba[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = ba[12];
            byte[] a_ba = new byte[1];
            // Same three-bit assembly for CAN_A, with `ba[15]` lowest and `ba[13]` highest.
            BitArray a_tmp = new BitArray(new[] { ba.Get(15), ba.Get(14), ba.Get(13) });
            a_tmp.CopyTo(a_ba, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = Extensions.TryParseEnum<CanSettings.CanOperationModeEnum>((int)a_ba[0], Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        /// <summary>
        /// Uses the plain `BitArray` constructor instead of `ToReverseBitArray`. Bit i is therefore
        /// bit (i mod 8) of byte i/8, counted from the least significant bit, and 128 bytes give
        /// 1024 flags.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            BitArray ba = new BitArray(buffer.ToArray());
            if (ba.Count < CanSettings.CANDATAID_EN_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");
            // The loop covers every bit of the buffer, not just `CANDATAID_EN_SIZE`, so
            // `CanDataID_EN` must hold at least as many entries as the buffer has bits.
            for (int i = 0;i < ba.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = ba[i];
            }
        }

        /// <summary>
        /// Only bits 0-4 of the 16-bit word are mapped, one alarm flag each.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray ba = buffer.ToArray().ToReverseBitArray();
            if (ba.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //CanAlarmFlagsType
            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = ba[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = ba[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = ba[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = ba[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = ba[4];
        }

        /// <summary>
        /// Reads eight consecutive 16-bit measure codes for Channel_1 to Channel_8. Each read moves
        /// the cursor by two bytes, which accounts for the 16-byte slice.
        /// </summary>
        private void CanEgt_A_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same 16-byte, eight-code layout as the A channels.
        /// </summary>
        private void CanEgt_B_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        #endregion

        #region Sensors

        /// <summary>
        /// The sensor section is two 2-byte flag words, lambda first and EGT second.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
            }
            catch (Exception exc) { throw exc; }
        }

        /// <summary>
        /// Bits 0-2 select cylinder, side and exhaust lambda sensors; the rest of the word is not
        /// read.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            BitArray ba = buffer.ToArray().ToReverseBitArray();
            if (ba.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //SensorLambdaFlagsType
            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = ba[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = ba[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = ba[2];
        }

        /// <summary>
        /// Uses the same bit positions as the lambda flags, applied to the EGT flags.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            BitArray ba = buffer.ToArray().ToReverseBitArray();
            if (ba.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //SensorEgtFlagsType
            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = ba[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = ba[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = ba[2];
        }

        #endregion

        #region Datalogger

        /// <summary>
        /// The layout is a 2-byte flag word followed by six 16-bit words (14 bytes so far), then
        /// four bytes per channel. For example, 3 channels need 14 + 12 = 26 bytes.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.SampleRate = Extensions.TryParseEnum<DataloggerSettings.SampleRateEnum>(buffer.ToUShort(ref idx), Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref idx);
                // The raw value is in hundredths, so 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref idx) * 0.01;
                // This word sits between `TimeOut_Finish` and `ChannelCount`. Reading it moves the
                // cursor so that `ChannelCount` is taken from the correct offset.
                int chMaxCount = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref idx);
                // The list is emptied first, so only channels present in this buffer remain. The
                // loop count is `ChannelCount` as just read from the buffer.
                Ajuste.Datalogger.Channels.Clear();
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    var item = new DataloggerChannelItem();
                    // Each new item's default `ChannelID` goes with the code into `TryParseEnum`.
                    item.ChannelID = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), item.ChannelID);
                    item.ChannelDivClock = buffer.ToUShort(ref idx);
                    Ajuste.Datalogger.Channels.Add(item);
                }
            }
            catch (Exception exc) { throw exc; }
        }

        /// <summary>
        /// Bits 0-3 are plain flags and bit 4 picks the start reference. Bits 5-6 hold the start
        /// mode and bit 7 enables map export.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray ba = buffer.ToArray().ToReverseBitArray();
            if (ba.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //Datalogger_Flags
            Ajuste.Datalogger.DataloggerFlags.Enabled = ba[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = ba[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = ba[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = ba[3];
            // One bit selects between two values without parsing: set gives Speed and clear gives
            // RPM.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = ba[4] ? DataloggerFlagsType.DataloggerStartRefEnum.Speed 
                                                                     : DataloggerFlagsType.DataloggerStartRefEnum.RPM;

            byte[] b_ba = new byte[1];
            // `ba[6]` is the low bit and `ba[5]` the high bit, so only bit 5 set gives start-mode
            // code 2.
            BitArray b_tmp = new BitArray(new[] { ba.Get(6), ba.Get(5) });
            b_tmp.CopyTo(b_ba, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = Extensions.TryParseEnum<DataloggerFlagsType.DataloggerStartModeEnum>((int)b_ba[0], Ajuste.Datalogger.DataloggerFlags.StartMode);

            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = ba[7];
        }

        /// <summary>
        /// The list is replaced before reading. A 2-byte count is followed by 13-byte records: a
        /// 2-byte ID, 1 flag byte, 6 single bytes and two 2-byte limits. For example, 4 records
        /// need 2 + 52 = 54 bytes.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();
            int idx = 0;
            // A count above `FTMANAGER_SETTINGS_CAPACITY_V1` is clamped to it, so only that many
            // records are read and any bytes beyond them are left alone.
            int capacity = buffer.ToUShort(ref idx);
            if(capacity > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                capacity = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1;

            for (int i = 0; i < capacity; i++)
            {
                var fTManagerChannelConfig = new FTManagerChannelConfig();
                fTManagerChannelConfig.ChannelID = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), fTManagerChannelConfig.ChannelID);
                // A single flag byte is expanded to 8 bits, of which bits 0-5 are used.
                var ba2 = buffer.SubArrayFromRefIdx(ref idx, 1).ToArray().ToReverseBitArray();
                fTManagerChannelConfig.Enable = ba2[0];
                fTManagerChannelConfig.Visible = ba2[1];
                fTManagerChannelConfig.FixScale = ba2[2];
                fTManagerChannelConfig.MinAuto = ba2[3];
                fTManagerChannelConfig.MaxAuto = ba2[4];
                fTManagerChannelConfig.TimeBased = ba2[5];
                
                // Each of these six fields is one raw byte, and the post-increment moves the
                // cursor by exactly one.
                fTManagerChannelConfig.ColorR = buffer[idx++];
                fTManagerChannelConfig.ColorG = buffer[idx++];
                fTManagerChannelConfig.ColorB = buffer[idx++];
                fTManagerChannelConfig.Smooth = buffer[idx++];
                fTManagerChannelConfig.Group = buffer[idx++];
                fTManagerChannelConfig.Order = buffer[idx++];

                // `ChannelID` must already be parsed because the limit conversion is keyed on it,
                // along with `Ajuste` and `VERSION`. The raw limits are signed 16-bit values.
                fTManagerChannelConfig.MinValue = MeasureValueUtils.GetMeasureValue(fTManagerChannelConfig.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);
                fTManagerChannelConfig.MaxValue = MeasureValueUtils.GetMeasureValue(fTManagerChannelConfig.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);

                Ajuste.Datalogger.FTManagerChannels.Add(fTManagerChannelConfig);
            }
        }

        #endregion

        #region LedsConfig

        /// <summary>
        /// The LED section is 4 flag bytes, two 2-byte brightness values and four 34-byte side
        /// blocks, 144 bytes in total.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int idx = 0;

            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

            // Brightness is read as a signed 16-bit value and widened to `int`, so a raw negative
            // value stays negative.
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref idx));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref idx));

            // The four side LED objects already held by `LedsConfig` are filled in place, in order
            // 1 to 4.
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref idx, 34));
        }

        /// <summary>
        /// Reads a 32-bit word: bit 0 enables the RPM bar, bits 1-2 hold its mode and bits 3-4 hold
        /// its alert mode.
        /// </summary>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray ba = buffer.ToArray().ToReverseBitArray();
            if (ba.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //LedsFlags
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = ba[0];

            byte[] b_ba = new byte[1];
            // `ba[2]` is the low bit and `ba[1]` the high bit of the two-bit mode code.
            BitArray b_tmp = new BitArray(new[]{ba.Get(2), ba.Get(1)});
            b_tmp.CopyTo(b_ba, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = Extensions.TryParseEnum<LedsFlagsType.LedBarRpmModeEnum>((int)b_ba[0], Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            byte[] b_alert = new byte[1];
            // `ba[4]` is the low bit and `ba[3]` the high bit of the alert mode code.
            BitArray b_alert_tmp = new BitArray(new[] { ba.Get(4), ba.Get(3) });
            b_alert_tmp.CopyTo(b_alert, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = Extensions.TryParseEnum<LedsFlagsType.LedBarRpmAlertModeEnum>((int)b_alert[0], Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// The 34 bytes are a 2-byte colour, a 2-byte flag word and three 10-byte conditions, read
        /// in that order.
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            int idx = 0;
            ledSideConfig.Color = buffer.ToUShort(ref idx);

            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref idx, 2));

            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref idx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref idx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref idx, 10));
        }

        /// <summary>
        /// The colour mode comes from bits 0-1, with `ba[1]` as the low bit, and bit 2 is the
        /// enable flag.
        /// </summary>
        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray ba = buffer.ToArray().ToReverseBitArray();
            if (ba.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //LedsSideFlagsType
            byte[] b_ba = new byte[1];
            BitArray b_tmp = new BitArray(new[] { ba.Get(1), ba.Get(0) });
            b_tmp.CopyTo(b_ba, 0);
            ledSideFlags.ColorMode = Extensions.TryParseEnum<LedsSideFlagsType.ColorModeEnum>((int)b_ba[0], ledSideFlags.ColorMode);
           
            ledSideFlags.Enabled = ba[2];
        }

        /// <summary>
        /// Each condition is 10 bytes: three unsigned 16-bit enum codes followed by two signed
        /// 16-bit bounds.
        /// </summary>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            int idx = 0;

            //LedsSideCondition
            ledCondition.Operation = Extensions.TryParseEnum<LedsSideCondition.OperationEnum>(buffer.ToUShort(ref idx), ledCondition.Operation);
            ledCondition.Activation = Extensions.TryParseEnum<LedsSideCondition.ActivationEnum>(buffer.ToUShort(ref idx), ledCondition.Activation);
            ledCondition.DashItem = Extensions.TryParseEnum<InterfaceDashItem.DashItemsEnum>(buffer.ToUShort(ref idx), ledCondition.DashItem);
            // Signed reads keep bounds below zero, so raw 0xFFFF becomes -1 rather than 65535.
            ledCondition.ValueInf = buffer.ToShort(ref idx); 
            ledCondition.ValueSup = buffer.ToShort(ref idx); 
        }

        #endregion

        #region Security

        /// <summary>
        /// The security section is 4 flag bytes, a 6-byte password field and 64 bytes of item bits,
        /// 74 bytes in total.
        /// </summary>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            int idx = 0;
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref idx, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
        }

        /// <summary>
        /// Only bits 0 and 1 of the 32-bit word are mapped.
        /// </summary>
        private void SecurityFlags_SetData(ByteArray buffer)
        {
            BitArray ba = buffer.ToArray().ToReverseBitArray();
            if(ba.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //SecurityFlagsType
            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = ba[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = ba[1];
        }

        /// <summary>
        /// Builds text from at most 6 bytes, stopping at the first zero byte. Each byte becomes the
        /// character with the same code, so 0x41 gives 'A'. A non-empty result is stored in the
        /// form returned by `AES256.Encrypt`; an empty one is stored as an empty string.
        /// </summary>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string senha = string.Empty;
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0) break;
                senha += Convert.ToChar(buffer[i]).ToString();
            }

            if(!string.IsNullOrEmpty(senha))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(senha);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        /// <summary>
        /// Uses the plain `BitArray` constructor, so 64 bytes give 512 bits with the least
        /// significant bit of each byte first. The item list is replaced rather than merged.
        /// </summary>
        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            BitArray ba = new BitArray(buffer.ToArray());
            if (ba.Count < SecurityItemMenuList.ITEMS_MAX_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
            for (int i = 0; i < ba.Count; i++)
            {
                // Only bit positions that are defined enum values produce an item, added in
                // ascending bit order. If the enum defined only 0, 1 and 5, bits 2-4 would be
                // skipped.
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    var secItem = (SecurityItemMenu.SecurityItemEnum) i;
                    var securityType = SecurityItemMenuList.GetSecurityType(secItem);
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(securityType, secItem, ba.Get(i)));
                }
            }
            
        }

        #endregion

        #region Tables

        /// <summary>
        /// Builds the column axis from matrix row 0 and the row axis from matrix column 0, dividing
        /// each by its own factor from `FatorConversao`. It then fills a nested dictionary keyed
        /// first by row value, then by column value.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, String name, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                // Raw values are divided by these factors, so raw 250 with a factor of 10 becomes
                // 25.
                double rF = EcuTable.FatorConversao(rowType);
                double cF = EcuTable.FatorConversao(colType);
                double vF = EcuTable.FatorConversao(valType);

                var matriz = BufferToMatriz(buffer);

                List<double> lstCol = new List<double>();
                // Starts at index 1 because `matriz[0][0]` is the corner cell, which holds no axis
                // value.
                for (int col = 1; col < matriz[0].Length; col++)
                {
                    double cN = matriz[0][col] / cF;//conversor
                    // `Contains` keeps each column value once, in order of first appearance, so a
                    // repeated axis value does not add a second column.
                    if (!lstCol.Contains(cN)) lstCol.Add(cN);
                }
                ecuTable.Colunas = lstCol;

                List<double> lstRow = new List<double>();
                for (int row = 1; row < matriz.Length; row++)
                {
                    double rN = matriz[row][0] / rF;
                    if (!lstRow.Contains(rN)) lstRow.Add(rN);
                }
                ecuTable.Linhas = lstRow;

                SerializableDictionary<double, SerializableDictionary<double, double>> tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int row = 1; row < matriz.Length; row++)
                {
                    SerializableDictionary<double, double> tabela_temp = new SerializableDictionary<double, double>();
                    for (int col = 1; col < matriz[row].Length; col++)
                    {
                        // Cells are matched to axis keys by their own axis value. A key already
                        // present keeps its first value.
                        if (!tabela_temp.ContainsKey(matriz[0][col] / cF)) tabela_temp.Add(matriz[0][col] / cF, matriz[row][col] / vF);//conversor
                    }

                    // If two rows share an axis value, the first row's cells are kept and the
                    // later row is dropped.
                    if (!tabela.ContainsKey(matriz[row][0] / rF)) tabela.Add(matriz[row][0] / rF, tabela_temp);
                }
                ecuTable.Tabela = tabela;
            }
            catch (Exception exc)
            {
                ecuTable = new EcuTable();
                throw exc;
            }
        }

        /// <summary>
        /// Builds a (rowCount + 1) × (colCount + 1) grid of signed 16-bit values. Row 0 and column
        /// 0 hold the axes.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            // Each count is a single byte, so each axis has 0-255 entries.
            int rowCount = buffer[0];
            int colCount = buffer[1];
            // The cursor starts at 0, so the first 16-bit read covers the two count bytes
            // themselves and lands in `matriz[0][0]`, the corner cell the table builder skips.
            int idx = 0;

            // With 2 rows and 3 columns, the grid is 3 × 4 = 12 values, which takes 24 bytes
            // including the header.
            double[][] matriz = new double[rowCount + 1][];
            for (int row = 0; row < rowCount + 1; row++)
            {
                matriz[row] = new double[colCount + 1];
                for (int col = 0; col < colCount + 1; col++)
                {
                    // Each value is read as signed 16-bit and widened to `double`, so negative
                    // axis or cell values are preserved.
                    double val = buffer.ToShort(ref idx);//tratamento de signed
                    if (col < colCount + 1)
                        matriz[row][col] = val;
                }
            }
            return matriz;
        }

        #endregion

    }
}
