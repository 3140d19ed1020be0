/*
 * Serializes the settings held in Ajuste into the byte sections the converter writes: the
 * secondary dash pages, CAN settings, sensor flags, datalogger settings, FTManager channel display
 * settings and LED settings. Each section method creates a fresh ByteArray, appends its fields in
 * a fixed order and returns it. Section builders call smaller builders and append their output
 * whole, so the order of calls inside each method is the byte layout. Flag words are built as
 * BitArray instances and packed through BitMisc.FromReverseBitArray, except the CAN data-ID and
 * GMLan masks, which use BitArray.CopyTo. DataloggerFTManagerSettingsGetBuffer also changes shared
 * state: it removes some channels from Ajuste.Datalogger.FTManagerChannels before writing.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.Util;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{

    public partial class Converter_182 : IConverter
    {


        #region"Variaveis"

        #endregion


        #region"DashSecondary_2&3"

        /// <summary>
        /// Concatenates the buffer of every item in DashItems_Secondary_2, in array order, through
        /// DashItem_GetBuffer. An empty array gives an empty buffer, and an exception from any item
        /// reaches the caller.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            try
            {
                for (int n = 0; n < Ajuste.Interface.DashItems_Secondary_2.Length; n++)
                    Buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[n]));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Buffer;
        }

        /// <summary>
        /// Same walk as DashSecondary_2_GetBuffer, over DashItems_Secondary_3.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            try
            {
                for (int n = 0; n < Ajuste.Interface.DashItems_Secondary_3.Length; n++)
                    Buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[n]));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Buffer;
        }

        #endregion


        #region"CanSettings"

        /// <summary>
        /// Builds the CAN section. The sequence of Add calls is the field order in the output, so
        /// inserting or moving a call shifts every later field. The OEM vehicle and both baud rates
        /// are written as 16-bit values, and Convert.ToUInt16 throws OverflowException if a value
        /// is negative or above 65535.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            Buffer.Add(CanFlags_GetBuffer());
            Buffer.Add(CanAlarmFlags_GetBuffer());
            Buffer.Add(CanDataID_EN_GetBuffer());
            Buffer.Add(CanEgt8_A_Channels_GetBuffer());
            Buffer.Add(CanEgt8_B_Channels_GetBuffer());
            Buffer.Add(CanKeyPad_8_Channels_GetBuffer());
            // The GMLan mask sits between the 8-channel keypad and the OEM vehicle word, not next
            // to the data-ID mask.
            Buffer.Add(CanGMLan_EN_GetBuffer());
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));
            Buffer.Add(CanKeyPad_4_Channels_GetBuffer());
            Buffer.Add(CanKeyPad_5_Channels_GetBuffer());
            Buffer.Add(CanKeyPad_8M_Channels_GetBuffer());
            Buffer.Add(CanEgt4_A_Channels_GetBuffer());
            Buffer.Add(CanEgt4_B_Channels_GetBuffer());
            Buffer.Add(CanEgt4_C_Channels_GetBuffer());
            Buffer.Add(CanEgt4_D_Channels_GetBuffer());
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CAN_A_EV_Baudrate));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CAN_B_EV_Baudrate));

            return Buffer;
        }

        /// <summary>
        /// Packs both CAN buses into one 16-bit flag word. Bus B uses bits 0-7 and bus A uses bits
        /// 8-15, with the same layout in each half; bits 0 and 8 stay cleared.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            BitArray ba = new BitArray(16, false);

            ba.Set(0, false);
            ba.Set(1, Ajuste.CanConfig.CanFlags.CAN_B_EV_Broadcast_EN);
            ba.Set(2, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);
            ba.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            ba.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);
            // A BitArray built over an int puts the value's least significant bit at index 0. Only
            // indices 0-2 are read, so mode values above 7 lose their higher bits.
            BitArray b_CanMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            // The three mode bits are stored reversed: bit 5 takes mode bit 2 and bit 7 takes mode
            // bit 0. For CAN_B_Mode 3 (binary 011), bits 5, 6 and 7 become 0, 1 and 1.
            ba.Set(5, b_CanMode[2]);
            ba.Set(6, b_CanMode[1]);
            ba.Set(7, b_CanMode[0]);
            ba.Set(8, false);
            ba.Set(9, Ajuste.CanConfig.CanFlags.CAN_A_EV_Broadcast_EN);
            ba.Set(10, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);
            ba.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            ba.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);
            // Bus A's mode uses the same reversed three-bit placement, in bits 13-15.
            BitArray a_CanMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            ba.Set(13, a_CanMode[2]);
            ba.Set(14, a_CanMode[1]);
            ba.Set(15, a_CanMode[0]);

            // The finished word goes through BitMisc.FromReverseBitArray, which defines the
            // resulting byte order. Every flag word in this file except the two CopyTo masks is
            // packed this way.
            byte[] tmp = BitMisc.FromReverseBitArray(ba);

            Buffer.Add(tmp);

            return Buffer;
        }

        /// <summary>
        /// Packs the CanDataID_EN booleans into a mask of CANDATAID_EN_SIZE bits. CanDataID_EN must
        /// hold at least that many entries, or the loop throws.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            BitArray ba = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                ba[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            // BitArray.CopyTo into a byte array puts bit i in byte i / 8 at position i % 8, least
            // significant first. So entries 0 and 9 set give bytes 0x01, 0x02. The array holds
            // CANDATAID_EN_SIZE / 8 bytes, so the size must be a multiple of 8; otherwise the
            // array is too short and CopyTo throws.
            byte[] tmp = new byte[CanSettings.CANDATAID_EN_SIZE / 8];

            ba.CopyTo(tmp, 0);
            Buffer.Add(tmp);

            return Buffer;
        }

        /// <summary>
        /// Same packing as CanDataID_EN_GetBuffer, applied to CanGMLan_EN and sized by the same
        /// CANDATAID_EN_SIZE constant, so CanGMLan_EN needs at least that many entries too.
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            BitArray ba = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                ba[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }

            byte[] tmp = new byte[CanSettings.CANDATAID_EN_SIZE / 8];

            ba.CopyTo(tmp, 0);
            Buffer.Add(tmp);

            return Buffer;
        }

        /// <summary>
        /// Writes the eight EGT channel assignments of CanEgt_A_Channels as 16-bit values, channel
        /// 1 first. Each conversion throws if its value falls outside 0-65535.
        /// </summary>
        private ByteArray CanEgt8_A_Channels_GetBuffer()
        {

            ByteArray Buffer = new ByteArray();

            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

            return Buffer;
        }

        /// <summary>
        /// Same eight-value layout, for CanEgt_B_Channels.
        /// </summary>
        private ByteArray CanEgt8_B_Channels_GetBuffer()
        {

            ByteArray Buffer = new ByteArray();

            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return Buffer;
        }

        /// <summary>
        /// Four-channel form of the EGT layout, for CanEgt4_A_Channels. The B, C and D methods
        /// below follow the same pattern with their own channel sets.
        /// </summary>
        private ByteArray CanEgt4_A_Channels_GetBuffer()
        {

            ByteArray Buffer = new ByteArray();

            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4));

            return Buffer;
        }

        private ByteArray CanEgt4_B_Channels_GetBuffer()
        {

            ByteArray Buffer = new ByteArray();

            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4));

            return Buffer;
        }

        private ByteArray CanEgt4_C_Channels_GetBuffer()
        {

            ByteArray Buffer = new ByteArray();

            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4));

            return Buffer;
        }

        private ByteArray CanEgt4_D_Channels_GetBuffer()
        {

            ByteArray Buffer = new ByteArray();
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4));

            return Buffer;
        }

        /// <summary>
        /// Eight 16-bit keypad channel values, channel 1 first. The 8M, 5 and 4 keypad methods
        /// below write their own channel counts in the same way.
        /// </summary>
        private ByteArray CanKeyPad_8_Channels_GetBuffer()
        {

            ByteArray Buffer = new ByteArray();

            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));

            return Buffer;
        }

        private ByteArray CanKeyPad_8M_Channels_GetBuffer()
        {

            ByteArray Buffer = new ByteArray();

            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8));

            return Buffer;
        }

        private ByteArray CanKeyPad_5_Channels_GetBuffer()
        {

            ByteArray Buffer = new ByteArray();
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5));

            return Buffer;
        }

        private ByteArray CanKeyPad_4_Channels_GetBuffer()
        {

            ByteArray Buffer = new ByteArray();
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3));
            Buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4));

            return Buffer;
        }

        /// <summary>
        /// Alarm flags use bits 0-4 of a 16-bit word; bits 5-15 are always zero.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            BitArray ba = new BitArray(16, false);

            ba.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            ba.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            ba.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            ba.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            ba.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            byte[] tmp = BitMisc.FromReverseBitArray(ba);

            Buffer.Add(tmp);

            return Buffer;
        }

        #endregion


        #region"SensorsSettings"

        /// <summary>
        /// The lambda flag word comes before the EGT flag word; each is 16 bits.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            Buffer.Add(SensorLambdaFlags_GetBuffer());
            Buffer.Add(SensorEgtFlags_GetBuffer());
            return Buffer;
        }

        /// <summary>
        /// Three flags fill bits 0-2 of a 16-bit word. SensorEgtFlags_GetBuffer uses the same bit
        /// assignment for the EGT flags.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            BitArray ba = new BitArray(16, false);

            ba.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            ba.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            ba.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            byte[] tmp = BitMisc.FromReverseBitArray(ba);

            Buffer.Add(tmp);

            return Buffer;
        }

        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            BitArray ba = new BitArray(16, false);

            ba.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            ba.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            ba.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            byte[] tmp = BitMisc.FromReverseBitArray(ba);

            Buffer.Add(tmp);

            return Buffer;
        }

        #endregion


        #region"Datalogger"

        /// <summary>
        /// Writes the datalogger header, then a fixed-size table of channel ID and divider pairs,
        /// padded out to DATALOGGER_CHANNELS_CAPACITY_256 entries.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(DataloggerFlags_GetBuffer());
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // The timeout is stored in hundredths. Convert.ToUInt16 rounds to the nearest integer
            // (ties to even) instead of truncating, so a quotient just below a whole number still
            // gives the intended count; 2.5 becomes 250.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
            // A zero 16-bit word occupies this position, between the timeout and the channel
            // count.
            buffer.Add(Convert.ToUInt16(0));
            // The header count comes from ChannelCount, while both table loops below are driven by
            // Channels.Count.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

            // Each configured channel contributes its ID, then its clock divider, both as 16-bit
            // values.
            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }
            //completa array
            for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - (Ajuste.Datalogger.Channels.Count); ++i)
            {
                // Padding entries take the values of a default-constructed DataloggerChannelItem
                // and fill the table up to capacity. When Channels.Count already reaches the
                // capacity, this loop does not run, and every configured channel is still written
                // by the loop above.
                var channel = new DataloggerChannelItem();

                buffer.Add(Convert.ToUInt16(channel.ChannelID));
                buffer.Add(Convert.ToUInt16(channel.ChannelDivClock));
            }//end for

            return buffer;
        }

        /// <summary>
        /// In this flag word, bits 0-3 are plain flags, and bit 4 is set when the auto reference is
        /// Speed. Bits 5-6 hold the start mode and bits 7-9 three more flags; bits 10-15 stay zero.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray ba = new BitArray(16, false);

            ba.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            ba.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            ba.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            ba.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            ba.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);

            // Only the two lowest start-mode bits are used, stored reversed. StartMode 2 (binary
            // 10) sets bit 5 and clears bit 6.
            BitArray StartMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });

            ba.Set(5, StartMode[1]);
            ba.Set(6, StartMode[0]);
            ba.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            ba.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
            ba.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

            byte[] tmp = BitMisc.FromReverseBitArray(ba);

            buffer.Add(tmp);

            return buffer;
        }

        /// <summary>
        /// Writes the FTManager channel display settings as a version, a 16-bit count and one
        /// record per channel. It then fits the result into a block of
        /// FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL bytes.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            var buffer = new ByteArray();
            // RemoveAll edits Ajuste.Datalogger.FTManagerChannels itself, so these channel types
            // are removed from the settings, not only from the output. A second call finds nothing
            // more to remove.
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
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

            Int32 channelCount = Ajuste.Datalogger.FTManagerChannels.Count;
            // Channels beyond FTMANAGER_SETTINGS_CAPACITY_V2 are left out of the output but stay
            // in the list.
            if (channelCount > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
            {
                channelCount = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            }

            buffer.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);

            buffer.Add(Convert.ToUInt16(channelCount));

            for (int i = 0; i < channelCount; ++i)
            {
                FTManagerChannelConfig ftConfig = Ajuste.Datalogger.FTManagerChannels[i];
                buffer.Add(Convert.ToUInt16(ftConfig.ChannelID));
                // Six flags fill bits 0-5 of an 8-bit array, packed into one byte; bits 6-7 stay
                // zero.
                BitArray flags = new BitArray(8, false);
                flags.Set(0, ftConfig.Enable);
                flags.Set(1, ftConfig.Visible);
                flags.Set(2, ftConfig.FixScale);
                flags.Set(3, ftConfig.MinAuto);
                flags.Set(4, ftConfig.MaxAuto);
                flags.Set(5, ftConfig.TimeBased);

                byte[] tmp = BitMisc.FromReverseBitArray(flags);

                buffer.Add(tmp);
                // The colour components, smoothing, group and order are single bytes.
                // Convert.ToByte throws OverflowException for any value outside 0-255.
                buffer.Add(Convert.ToByte(ftConfig.ColorR));
                buffer.Add(Convert.ToByte(ftConfig.ColorG));
                buffer.Add(Convert.ToByte(ftConfig.ColorB));
                buffer.Add(Convert.ToByte(ftConfig.Smooth));
                buffer.Add(Convert.ToByte(ftConfig.Group));
                buffer.Add(Convert.ToByte(ftConfig.Order));

                // val is the measure value that GetMeasureValue returns for input 1 on this
                // channel. The configured min and max are divided by it to get the stored 16-bit
                // values; for example, MinValue 12.5 with val 0.1 stores 125.
                double val = MeasureValueUtils.GetMeasureValue(ftConfig.ChannelID, 1, Ajuste, VERSION);

                double min = ftConfig.MinValue / val;
                double max = ftConfig.MaxValue / val;

                // A 0/0 division gives NaN, which is stored as 0. A nonzero limit divided by a
                // zero val gives an infinity, which the clamps below turn into the matching Int16
                // bound.
                if (double.IsNaN(min))
                {
                    min = 0;
                }
                if (double.IsNaN(max))
                {
                    max = 0;
                }
                // Clamping keeps Convert.ToInt16 from throwing OverflowException: MaxValue 5000
                // with val 0.1 gives 50000, which is stored as 32767. Any remaining fraction is
                // rounded to the nearest integer by the conversion.
                if (min < Int16.MinValue)
                {
                    min = Int16.MinValue;
                }
                if (min > Int16.MaxValue)
                {
                    min = Int16.MaxValue;
                }
                if (max < Int16.MinValue)
                {
                    max = Int16.MinValue;
                }
                if (max > Int16.MaxValue)
                {
                    max = Int16.MaxValue;
                }
                buffer.Add(Convert.ToInt16(min));
                buffer.Add(Convert.ToInt16(max));
            }

            // The output has a fixed size because the bytes are copied into a zero-filled array of
            // FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL bytes. A shorter record list leaves trailing
            // zeros, and bytes at or past fb.Count are dropped.
            ByteArray fb = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);
            for (int i = 0; i < buffer.Count; ++i)
            {
                if (i < fb.Count)
                    fb[i] = buffer[i];
            }

            return fb;
        }

        #endregion


        #region"LedsConfig"


        /// <summary>
        /// Builds the LED section: the flag word, day and night brightness as signed 16-bit values,
        /// then side LEDs 1 to 4 in order, each laid out by LedsSideConfig_GetBuffer.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            Buffer.Add(LedsFlags_GetBuffer());
            Buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            Buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));
            Buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            Buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            Buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            Buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return Buffer;
        }

        /// <summary>
        /// Builds a 32-bit flag word in which only bits 0-4 are used.
        /// </summary>
        private ByteArray LedsFlags_GetBuffer()
        {

            ByteArray Buffer = new ByteArray();

            BitArray ba = new BitArray(32, false);

            ba.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

            // The mode is converted to a byte, which throws if it exceeds 255, and wrapped in a
            // BitArray with its least significant bit at index 0. Its two lowest bits go into bits
            // 1-2 reversed, so mode 1 sets bit 2 and clears bit 1.
            BitArray LedBarRPM_Mode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });

            ba.Set(1, LedBarRPM_Mode[1]);
            ba.Set(2, LedBarRPM_Mode[0]);

            // The alert mode uses the same reversed two-bit placement, in bits 3-4.
            BitArray LedBarRPM_Alert_Mode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });

            ba.Set(3, LedBarRPM_Alert_Mode[1]);
            ba.Set(4, LedBarRPM_Alert_Mode[0]);

            byte[] tmp = BitMisc.FromReverseBitArray(ba);

            Buffer.Add(tmp);

            return Buffer;
        }

        /// <summary>
        /// Lays out one side LED: its colour as a signed 16-bit value, its flag word, then its
        /// three conditions in order 1, 2, 3.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {

            ByteArray Buffer = new ByteArray();

            Buffer.Add(Convert.ToInt16(ledSideConfig.Color));
            Buffer.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            Buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            Buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            Buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return Buffer;
        }

        /// <summary>
        /// Builds a 16-bit flag word with the colour mode's two low bits reversed in bits 0-1 and
        /// Enabled in bit 2. ColorMode 2 sets bit 0 and clears bit 1.
        /// </summary>
        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray Buffer = new ByteArray();

            BitArray ba = new BitArray(16, false);

            BitArray ColorMode = new BitArray(new Byte[] { Convert.ToByte(ledSideFlags.ColorMode) });

            ba.Set(0, ColorMode[1]);
            ba.Set(1, ColorMode[0]);
            ba.Set(2, ledSideFlags.Enabled);

            byte[] tmp = BitMisc.FromReverseBitArray(ba);

            Buffer.Add(tmp);

            return Buffer;
        }
        #endregion

    }
}
