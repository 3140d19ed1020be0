/*
 * Decodes raw configuration buffers into the shared Ajuste model: interface and LED flags,
 * secondary dashboards, CAN, sensors, datalogger, security settings and two-dimensional ECU
 * tables. Each top-level SetData method walks its buffer with a running index, iBytes, which
 * SubArrayFromRefIdx, ToUShort and ToShort advance by reference. The order of reads therefore
 * fixes the byte layout, and changing any slice length shifts every later field. Flag decoders
 * expand bytes into a BitArray, reject buffers shorter than the expected bit count, then copy
 * single bits into booleans and pack groups of bits into small numbers mapped onto enums. Results
 * go into Ajuste or the objects passed in; only BufferToMatriz returns a value, which it hands
 * back to EcuTableSetData.
 */
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_140 : IConverter
    {

        #region[ Métodos ]

        /// <summary>
        /// Recebe os dados da interface.
        /// </summary>
        /// <param name="buffer"></param>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            // The interface flag bytes are expanded in the bit order ToReverseBitArray produces,
            // and every index below refers to that order.
            System.Collections.BitArray bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least 32 bits (four bytes) are required. Shorter input throws before any
            // InterfaceFlags field is written, so the previous values stay intact.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            var mode = new byte[1];
            // BitArray.CopyTo puts element 0 in the least significant bit, so listing bit 1 first
            // gives mode = bits[1] + 2 * bits[0]. For example, bits[0] set and bits[1] clear gives
            // 2.
            new System.Collections.BitArray(new[] { bits.Get(1), bits.Get(0) }).CopyTo(mode, 0);
            // The current BuzzerMode is passed along with the packed number; every enum field in
            // this class is set with the same pattern.
            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)mode[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BuzzerMode);
            // Bits 4 to 8 are plain boolean flags, one per field.
            Ajuste.Interface.InterfaceFlags.WizardExec = bits[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bits[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = bits[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bits[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bits[8];

            var modeBackLight = new byte[1];
            // Three bits are packed the same way: bit 11 weighs 1, bit 10 weighs 2 and bit 9
            // weighs 4. Only bit 9 set gives 4, and bits 9 and 11 set give 5.
            new System.Collections.BitArray(new[] { bits.Get(11), bits.Get(10), bits.Get(9) }).CopyTo(modeBackLight, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)modeBackLight[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BackLightMode);
            // Bits 12 and 13 hold the two switch inversion flags.
            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bits[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bits[13];

        }

        /// <summary>
        /// Recupera os dados de medida da dashboard secundária 1.
        /// </summary>
        /// <param name="buffer"></param>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                // SubArrayFromRefIdx advances iBytes, so item i is read from offset i *
                // InterfaceDashItem.SIZE_BYTES. The buffer must hold that many bytes for each
                // entry of DashItems_Secondary_1, and each existing item object is handed to
                // DashItem_SetData.
                int iBytes = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref iBytes, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Recupera os dados de medida da dashboard secundária 2.
        /// </summary>
        /// <param name="buffer"></param>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                // Same fixed-stride walk as the first secondary dashboard, filling
                // DashItems_Secondary_2.
                int iBytes = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref iBytes, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Recupera os dados de medida da dashboard secundária 3.
        /// </summary>
        /// <param name="buffer"></param>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                // Same fixed-stride walk, filling DashItems_Secondary_3.
                int iBytes = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref iBytes, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Recebe os dados de configuração do CAN.
        /// </summary>
        /// <param name="buffer"></param>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                // The CAN block is 2 bytes of CAN flags, 2 of alarm flags, 128 of ID enables and
                // 16 for each EGT channel set, 164 bytes in all. The slices are taken in that
                // order, and each child decodes its own slice from offset 0.
                int iBytes = 0;
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref iBytes, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref iBytes, 2));
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref iBytes, 128));
                CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref iBytes, 16));
                CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref iBytes, 16));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Recebe os dados opções do CAN.
        /// </summary>
        /// <param name="buffer"></param>
        private void CanFlags_SetData(ByteArray buffer)
        {
            // The two CAN flag bytes become 16 bits. CAN B uses bits 3 to 7 and CAN A uses bits 11
            // to 15, with the same arrangement in each half.
            System.Collections.BitArray bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bits[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = bits[4];
            var mode = new byte[1];
            // CAN B mode packs bit 7 as weight 1, bit 6 as weight 2 and bit 5 as weight 4, so bits
            // 5 and 7 set give 5.
            new System.Collections.BitArray(new[] { bits.Get(7), bits.Get(6), bits.Get(5) }).CopyTo(mode, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)mode[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_B_Mode);
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bits[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = bits[12];
            var mode1 = new byte[1];
            // CAN A mode uses the same weights shifted by eight: bit 15 is 1, bit 14 is 2 and bit
            // 13 is 4.
            new System.Collections.BitArray(new[] { bits.Get(15), bits.Get(14), bits.Get(13) }).CopyTo(mode1, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)mode1[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        /// <summary>
        /// Recebe o dados dos IDs do CAN.
        /// </summary>
        /// <param name="buffer"></param>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            // Unlike the flag decoders, the ID enables use the plain BitArray constructor. There,
            // bit i comes from byte i / 8 at position i % 8, counted from the least significant
            // bit, and the 128-byte slice gives 1024 bits.
            System.Collections.BitArray bits = new System.Collections.BitArray(buffer.ToArray());
            // The buffer must supply at least CanSettings.CANDATAID_EN_SIZE bits.
            if (bits.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The loop bound is the decoded bit count, 1024 for the slice CanSettingsSetData
            // passes, and each bit is copied to the same index of CanDataID_EN.
            for (int i = 0; i < bits.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = bits[i];
            }
        }

        /// <summary>
        /// Recebe os dados das opções do CAN.
        /// </summary>
        /// <param name="buffer"></param>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            // Only bits 0 to 4 of the 16 alarm bits are read, one flag per alarm source.
            System.Collections.BitArray bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bits[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = bits[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bits[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bits[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bits[4];

        }

        /// <summary>
        /// Recebe os dados dos canais EGT do CAN A.
        /// </summary>
        /// <param name="buffer"></param>
        private void CanEgt_A_Channels_SetData(ByteArray buffer)
        {
            // Eight consecutive 16-bit values fill channels 1 to 8 and use exactly the 16-byte
            // slice, so channel n is read from offset 2 * (n - 1).
            int iBytes = 0;
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref iBytes)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref iBytes)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref iBytes)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref iBytes)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref iBytes)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref iBytes)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref iBytes)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref iBytes)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Recebe os dados dos canais EGT do CAN B.
        /// </summary>
        /// <param name="buffer"></param>
        private void CanEgt_B_Channels_SetData(ByteArray buffer)
        {
            // Same layout as the CAN A channels, stored into CanEgt_B_Channels.
            int iBytes = 0;
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref iBytes)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref iBytes)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref iBytes)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref iBytes)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref iBytes)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref iBytes)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref iBytes)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref iBytes)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// Recebe os dados dos sensores.
        /// </summary>
        /// <param name="buffer"></param>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                // Two 2-byte slices, lambda flags first and then EGT flags; both decoders read the
                // same three bit positions.
                int iBytes = 0;
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref iBytes, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref iBytes, 2));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Recebe os dados dos sensores lambda.
        /// </summary>
        /// <param name="buffer"></param>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            // Needs 16 bits. Bits 0, 1 and 2 map to the cylinder, side and exhaust fields in that
            // order.
            System.Collections.BitArray bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bits[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bits[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bits[2];

        }

        /// <summary>
        /// Recebe os dados dos sensores EGT.
        /// </summary>
        /// <param name="buffer"></param>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            // Same bit layout as the lambda flags, stored into SensorEgtFlags.
            System.Collections.BitArray bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bits[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bits[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bits[2];

        }

        /// <summary>
        /// Recebe os dados do datalogger.
        /// </summary>
        /// <param name="buffer"></param>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                // Layout: flags at bytes 0-1, then 16-bit fields for start RPM, sample rate, start
                // speed, finish timeout, a size word and the channel count at bytes 2-13. Four
                // bytes per channel follow from byte 14.
                int iBytes = 0;
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref iBytes, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref iBytes);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref iBytes)).TryParseEnum(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref iBytes);
                // The raw timeout is scaled by 0.01, so a stored 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref iBytes) * 0.01;

                //Lê sizebytes do canais do datalogger
                int sizes = buffer.ToUShort(ref iBytes);

                // ChannelCount comes straight from the buffer and sets how many 4-byte items are
                // read. The buffer must therefore hold 14 + 4 * ChannelCount bytes; with 3
                // channels that is 26.
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref iBytes);
                // Channels is cleared before refilling so repeated calls do not pile up entries.
                // If a read fails part way, the list keeps the items added so far.
                Ajuste.Datalogger.Channels.Clear();
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    DataloggerChannelItem item = new DataloggerChannelItem();
                    // Each channel item is a 16-bit channel ID followed by a 16-bit clock divider.
                    item.ChannelID = ((int)buffer.ToUShort(ref iBytes)).TryParseEnum(item.ChannelID);
                    item.ChannelDivClock = buffer.ToUShort(ref iBytes);
                    Ajuste.Datalogger.Channels.Add(item);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Recebe os dados das opções do datalogger.
        /// </summary>
        /// <param name="buffer"></param>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            // The datalogger flag word is two bytes, and the 16-bit minimum is checked before any
            // flag changes.
            System.Collections.BitArray bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = bits[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bits[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bits[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bits[3];
            // Bit 4 is cast straight to the start-reference enum as 0 or 1, without going through
            // TryParseEnum.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum)(bits[4] ? 1 : 0);
            var mode = new byte[1];
            // StartMode packs bit 6 as weight 1 and bit 5 as weight 2, so only bit 5 set gives 2.
            new System.Collections.BitArray(new[] { bits.Get(6), bits.Get(5) }).CopyTo(mode, 0);

            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)mode[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);
            // Bit 7 is the last flag read; bits 8 to 15 are not used here.
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bits[7];
        }

        /// <summary>
        /// Rebuilds the FTManager channel list from a 16-bit count followed by 13-byte records.
        /// Each record holds a 16-bit channel ID, one flag byte, six single-byte fields and two
        /// signed 16-bit limits. Unlike the other block decoders, there is no try block and no
        /// minimum-length check.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            // A new list replaces the old one before any record is read, so a read that fails part
            // way leaves only the records decoded so far.
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();

            //Channel count
            int iBytes = 0;
            int canaisConfig = buffer.ToUShort(ref iBytes);
            // The count is capped at FTMANAGER_SETTINGS_CAPACITY_V1, and records beyond the cap
            // are never read. A count of zero leaves the new list empty.
            if (canaisConfig > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                canaisConfig = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1;
            for (int i = 0; i < canaisConfig; i++)
            {
                FTManagerChannelConfig item = new FTManagerChannelConfig();
                item.ChannelID = ((int)buffer.ToUShort(ref iBytes)).TryParseEnum(item.ChannelID);
                // The single flag byte is expanded with ToReverseBitArray, and bits 0 to 5 fill
                // the six booleans; bits 6 and 7 are not read.
                var flags = Util.BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref iBytes, 1).ToArray());
                item.Enable = flags[0];
                item.Visible = flags[1];
                item.FixScale = flags[2];
                item.MinAuto = flags[3];
                item.MaxAuto = flags[4];
                item.TimeBased = flags[5];
                // Post-increment reads one byte per field: three colour components, then smooth,
                // group and order, moving iBytes forward by six.
                item.ColorR = buffer[iBytes++];
                item.ColorG = buffer[iBytes++];
                item.ColorB = buffer[iBytes++];
                item.Smooth = buffer[iBytes++];
                item.Group = buffer[iBytes++];
                item.Order = buffer[iBytes++];
                // The limits are converted using the channel ID parsed above together with Ajuste
                // and VERSION, so the ID must be decoded first. Each raw limit is a signed 16-bit
                // value.
                item.MinValue = Util.MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref iBytes), Ajuste, VERSION);
                item.MaxValue = Util.MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref iBytes), Ajuste, VERSION);
                Ajuste.Datalogger.FTManagerChannels.Add(item);
            }
        }

        /// <summary>
        /// Recebe os dados dos LEDs.
        /// </summary>
        /// <param name="buffer"></param>
        private void LedsConfigSetData(ByteArray buffer)
        {
            // LED block: 4 bytes of flags, two signed 16-bit brightness values, then four 34-byte
            // side records, 144 bytes in all.
            int iBytes = 0;
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref iBytes, 4));
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref iBytes));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref iBytes));
            // Each side record is decoded into the existing SideLed object rather than a new one.
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref iBytes, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref iBytes, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref iBytes, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref iBytes, 34));

        }

        /// <summary>
        /// Recebe os dados das opções LEDs.
        /// </summary>
        /// <param name="buffer"></param>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            // Four flag bytes are required even though only bits 0 to 4 are read.
            System.Collections.BitArray bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bits[0];
            var mode = new byte[1];
            // Bar mode packs bit 2 as weight 1 and bit 1 as weight 2. The alert mode below uses
            // bits 4 and 3 the same way, so bits 3 and 4 both set give 3.
            new System.Collections.BitArray(new[] { bits.Get(2), bits.Get(1) }).CopyTo(mode, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)mode[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);
            var alert_mode = new byte[1];
            new System.Collections.BitArray(new[] { bits.Get(4), bits.Get(3) }).CopyTo(alert_mode, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)alert_mode[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// Recebe os dados do lado do LED.
        /// </summary>
        /// <param name="ledSideConfig"></param>
        /// <param name="buffer"></param>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            // A side record is 2 bytes of colour, 2 of flags and three 10-byte conditions, the 34
            // bytes LedsConfigSetData slices.
            int iBytes = 0;
            ledSideConfig.Color = buffer.ToUShort(ref iBytes);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref iBytes, 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref iBytes, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref iBytes, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref iBytes, 10));
        }

        /// <summary>
        /// Recupera os dados das opções de cada Lado dos LED.
        /// </summary>
        /// <param name="ledSideFlags"></param>
        /// <param name="buffer"></param>
        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            // The caller passes a 2-byte slice, which gives exactly the 16 bits checked here.
            System.Collections.BitArray bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            var mode = new byte[1];
            // ColorMode packs bit 1 as weight 1 and bit 0 as weight 2; bit 2 is the enable flag.
            new System.Collections.BitArray(new[] { bits.Get(1), bits.Get(0) }).CopyTo(mode, 0);
            ledSideFlags.ColorMode = ((int)mode[0]).TryParseEnum(ledSideFlags.ColorMode);
            ledSideFlags.Enabled = bits[2];
        }

        /// <summary>
        /// Recebe os dados da condição do LED de cada lado da barra.
        /// </summary>
        /// <param name="ledCondition"></param>
        /// <param name="buffer"></param>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            // Ten bytes: three unsigned 16-bit enum codes, then the lower and upper limits as
            // signed 16-bit values, so negative thresholds are kept.
            int iBytes = 0;
            ledCondition.Operation = ((int)buffer.ToUShort(ref iBytes)).TryParseEnum(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref iBytes)).TryParseEnum(ledCondition.Activation);
            ledCondition.DashItem = ((int)buffer.ToUShort(ref iBytes)).TryParseEnum(ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref iBytes);
            ledCondition.ValueSup = buffer.ToShort(ref iBytes);
        }

        /// <summary>
        /// Recebe os dados de configuração do sistema de segurança.
        /// </summary>
        /// <param name="buffer"></param>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            // Security block: 4 bytes of flags, 6 bytes of tuner password and 64 bytes of
            // permission bits, 74 bytes in all.
            int iBytes = 0;
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref iBytes, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref iBytes, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref iBytes, 64));
        }

        /// <summary>
        /// Recebe as flags do sistema de segurança.
        /// </summary>
        /// <param name="buffer"></param>
        private void SecurityFlags_SetData(ByteArray buffer)
        {
            // Only bits 0 and 1 of the 32 are read.
            System.Collections.BitArray bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = bits[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = bits[1];
        }

        /// <summary>
        /// Recebe a senha do tuner.
        /// </summary>
        /// <param name="buffer"></param>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            // The password is read as a zero-terminated string of at most six characters, and each
            // byte becomes the char with the same code. Bytes 65, 66, 0 give "AB", and any bytes
            // after the first zero are ignored.
            string senhaAux = string.Empty;
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0) { break; }
                senhaAux += Convert.ToChar(buffer[i]).ToString();
            }
            // A non-empty password is stored in the form AES256.Encrypt returns. A buffer whose
            // first byte is zero stores an empty string instead.
            if (!string.IsNullOrEmpty(senhaAux))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(senhaAux);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        /// <summary>
        /// Recebe as permissões do tuner.
        /// </summary>
        /// <param name="buffer"></param>
        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // Permission bits use the plain BitArray order: bit i comes from byte i / 8 at
            // position i % 8, counted from the least significant bit. The 64-byte slice gives 512
            // bits.
            System.Collections.BitArray bits = new System.Collections.BitArray(buffer.ToArray());

            if (bits.Count < SecurityItemMenuList.ITEMS_MAX_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The item list is replaced only after the length check passes, so a short buffer
            // leaves the old list in place.
            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
            for (int i = 0; i < bits.Count; i++)
            {
                // Only bit positions that are defined SecurityItemEnum values become items; other
                // positions are skipped. The list therefore holds one entry per defined value from
                // 0 up to the bit count, in ascending order.
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    var itemID = (SecurityItemMenu.SecurityItemEnum)i;
                    var itemType = SecurityItemMenuList.GetSecurityType(itemID);
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(itemType, itemID, bits.Get(i)));
                }
            }
        }

        /// <summary>
        /// Recupera os dados de tabela da ECU.
        /// </summary>
        /// <param name="ecuTable"></param>
        /// <param name="name"></param>
        /// <param name="buffer"></param>
        /// <param name="rowType"></param>
        /// <param name="colType"></param>
        /// <param name="valType"></param>
        protected void EcuTableSetData(EcuTable ecuTable, string name, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                // Each axis and the cell values have their own conversion factor, and raw numbers
                // are divided by it. With a factor of 10, a raw 1000 becomes 100.
                double conversor_linha = EcuTable.FatorConversao(rowType);
                double conversor_coluna = EcuTable.FatorConversao(colType);
                double conversor_valor = EcuTable.FatorConversao(valType);

                // Row 0 from index 1 holds the column axis, column 0 from row 1 holds the row
                // axis, and the rest are cells; matriz[0][0] is never read here.
                double[][] matriz = BufferToMatriz(buffer);

                List<double> colunas = new List<double>();
                // Column values are collected in buffer order after conversion, keeping only the
                // first occurrence of any repeated value.
                for (int i = 1; i < matriz[0].Length; i++)
                {
                    double auxValue = matriz[0][i] / conversor_coluna;
                    if (!colunas.Contains(auxValue))
                        colunas.Add(auxValue);
                }
                ecuTable.Colunas = colunas;

                List<double> linhas = new List<double>();
                // Row values are gathered the same way down column 0.
                for (int i = 1; i < matriz.Length; i++)
                {
                    double auxValue = matriz[i][0] / conversor_linha;
                    if (!linhas.Contains(auxValue))
                        linhas.Add(auxValue);
                }
                ecuTable.Linhas = linhas;

                // Builds a map from each converted row value to a dictionary from converted column
                // value to converted cell value.
                SerializableDictionary<double, SerializableDictionary<double, double>> auxDic = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int i = 1; i < matriz.Length; i++)
                {
                    SerializableDictionary<double, double> colDic = new SerializableDictionary<double, double>();

                    for (int j = 1; j < matriz[i].Length; j++)
                    {
                        // Each cell is keyed by its own column axis value, and the first value
                        // stored for a column key is the one kept.
                        {
                            if (!colDic.ContainsKey(matriz[0][j] / conversor_coluna))
                                colDic.Add(matriz[0][j] / conversor_coluna, matriz[i][j] / conversor_valor);
                        }
                    }

                    {
                        // When two rows share an axis value, only the first row's cells are
                        // stored; later rows with that value are dropped.
                        if (!auxDic.ContainsKey(matriz[i][0] / conversor_linha))
                            auxDic.Add(matriz[i][0] / conversor_linha, colDic);
                    }
                }

                // Tabela is assigned last. An exception before this point keeps the previous
                // table, while Colunas and Linhas may already have been replaced.
                ecuTable.Tabela = auxDic;
            }
            catch (Exception e)
            {
                ecuTable = new EcuTable();
                throw e;
            }
        }

        #endregion

        #region[ funções ]

        /// <summary>
        /// Converte buffer para matriz.
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            // The first two bytes give the row and column counts, each from 0 to 255.
            int qntLinhas = buffer[0];
            int qntColunas = buffer[1];
            // Reading starts at offset 0, so the first 16-bit value is built from the two count
            // bytes themselves and lands in matriz[0][0], the corner the caller ignores.
            int iBytes = 0;

            // The matrix is (rows + 1) by (columns + 1) to hold the axis row and column. Two rows
            // and three columns give 3 by 4, read as 12 signed 16-bit values from 24 bytes.
            double[][] matriz = new double[qntLinhas + 1][];
            for (int i = 0; i < qntLinhas + 1; i++)
            {
                matriz[i] = new double[qntColunas + 1];
                for (int j = 0; j < (qntColunas + 1); j++)
                {
                    // Values fill the matrix row by row, each read moving iBytes forward by two
                    // bytes.
                    double auxData = buffer.ToShort(ref iBytes);
                    if (j < (qntColunas + 1))
                        matriz[i][j] = auxData;
                }
            }

            return matriz;
        }

        #endregion
    }
}
