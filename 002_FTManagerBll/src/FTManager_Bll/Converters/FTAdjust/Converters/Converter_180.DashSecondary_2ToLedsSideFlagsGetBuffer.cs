/*
 * Packs parts of the shared Ajuste adjustment model into byte buffers, one method per block of
 * settings: dash item lists, CAN settings, sensor flags, the datalogger, per-channel chart
 * settings and LEDs. Each method builds a fresh ByteArray and appends fields in a fixed order, so
 * the order of the Add calls is the byte layout. Group methods such as CanSettingsGetBuffer,
 * DataloggerGetBuffer and LedsConfigGetBuffer join the smaller buffers into one block. Boolean
 * options are packed into BitArray flag words and turned into bytes by
 * BitMisc.FromReverseBitArray, and small enum values are split into single bits at fixed flag
 * positions. The only method here that changes Ajuste is DataloggerFTManagerSettingsGetBuffer,
 * which removes channels from Ajuste.Datalogger.FTManagerChannels before writing them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_180 : IConverter
    {

        #region ATTRIBUTES

        #endregion

        /// <summary>
        /// Joins the bytes that DashItem_GetBuffer returns for each entry of DashItems_Secondary_2,
        /// in array order. The output length grows with the array length, and an empty array gives
        /// an empty buffer.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            ByteArray bytesTmp = new ByteArray();

            try
            {
                // Items are read by index, so the position of an item in the array is its position
                // in the output.
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                {
                    bytesTmp.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return bytesTmp;
        }

        /// <summary>
        /// Same as DashSecondary_2_GetBuffer, but reads DashItems_Secondary_3. Both methods share
        /// DashItem_GetBuffer, so a change to the item encoding affects both lists.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            ByteArray bytesTmp = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                {
                    bytesTmp.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return bytesTmp;
        }

        /// <summary>
        /// Builds the CAN settings block by appending each sub-buffer in sequence. Each block
        /// starts right where the one before it ends, so inserting, removing or resizing a field
        /// moves the offset of every field after it.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray bytesTmp = new ByteArray();

            //Flags - 2 byte(s)
            bytesTmp.Add(CanFlags_GetBuffer());

            //Alarm Flags - 2 byte(s)
            bytesTmp.Add(CanAlarmFlags_GetBuffer());

            //CanDataID_EN - 24 byte(s)
            bytesTmp.Add(CanDataID_EN_GetBuffer());

            //CanEgt_8_A_Channels - 16 byte(s)
            bytesTmp.Add(CanEgt8_A_Channels_GetBuffer());

            //CanEgt_8_B_Channels - 16 byte(s)
            bytesTmp.Add(CanEgt8_B_Channels_GetBuffer());

            //CanKeyPad_8_Channels - 16 byte(s)
            bytesTmp.Add(CanKeyPad_8_Channels_GetBuffer());

            //CanGMLan_EN - 24 byte(s)
            bytesTmp.Add(CanGMLan_EN_GetBuffer());

            //CanOemVehicle - 2 byte(s)
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));

            //CanKeyPad_4_Channels - 8 byte(s)
            bytesTmp.Add(CanKeyPad_4_Channels_GetBuffer());

            //CanKeyPad_5_Channels - 10 byte(s)
            bytesTmp.Add(CanKeyPad_5_Channels_GetBuffer());

            //CanKeyPad_8M_Channels - 16 byte(s)
            bytesTmp.Add(CanKeyPad_8M_Channels_GetBuffer());

            //CanEgt_4_A_Channels - 8 byte(s)
            bytesTmp.Add(CanEgt4_A_Channels_GetBuffer());

            //CanEgt_4_B_Channels - 8 byte(s)
            bytesTmp.Add(CanEgt4_B_Channels_GetBuffer());

            //CanEgt_4_C_Channels - 8 byte(s)
            bytesTmp.Add(CanEgt4_C_Channels_GetBuffer());

            //CanEgt_4_D_Channels - 8 byte(s)
            bytesTmp.Add(CanEgt4_D_Channels_GetBuffer());

            //CanEv_A_Baudrate - 2 byte(s)
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CAN_A_EV_Baudrate));

            //CanEv_B_Baudrate - 2 byte(s)
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CAN_B_EV_Baudrate));

            return bytesTmp;
        }

        /// <summary>
        /// Packs the CAN A and CAN B options into one 16-bit word. Bits 0–7 hold CAN B and bits
        /// 8–15 hold CAN A, with the same order in each half: a reserved false bit, the EV
        /// broadcast, simple broadcast, broadcast and enable flags, then three mode bits.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray bytesTmp = new ByteArray();

            // A new BitArray starts with every bit false, so any bit that is not set stays zero.
            BitArray bitFlagsTmp = new BitArray(16);
            bitFlagsTmp.Set(0, false);
            bitFlagsTmp.Set(1, Ajuste.CanConfig.CanFlags.CAN_B_EV_Broadcast_EN);
            bitFlagsTmp.Set(2, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);
            bitFlagsTmp.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            bitFlagsTmp.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);
            // Wrapping the mode in an int array puts its least significant bit at b[0]. The three
            // low bits go into flag bits 5–7 in reverse order, and any higher bits are dropped.
            // For example, mode 3 (binary 011) gives bit 5 = 0, bit 6 = 1 and bit 7 = 1.
            BitArray b = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            bitFlagsTmp.Set(5, b[2]);
            bitFlagsTmp.Set(6, b[1]);
            bitFlagsTmp.Set(7, b[0]);
            bitFlagsTmp.Set(8, false);
            bitFlagsTmp.Set(9, Ajuste.CanConfig.CanFlags.CAN_A_EV_Broadcast_EN);
            bitFlagsTmp.Set(10, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);
            bitFlagsTmp.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            bitFlagsTmp.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);
            // Same three-bit reversal as CAN B, placed in bits 13–15. For example, mode 4 (binary
            // 100) gives bit 13 = 1, bit 14 = 0 and bit 15 = 0.
            BitArray a = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            bitFlagsTmp.Set(13, a[2]);
            bitFlagsTmp.Set(14, a[1]);
            bitFlagsTmp.Set(15, a[0]);

            // FromReverseBitArray decides how the 16 bits map onto output bytes. Every flag word
            // in this class goes through it, so the bit positions above only make sense together
            // with that mapping.
            byte[] buff = BitMisc.FromReverseBitArray(bitFlagsTmp);
            bytesTmp.Add(buff);

            return bytesTmp;
        }

        /// <summary>
        /// Copies CANDATAID_EN_SIZE enable booleans into a bit array and writes it as
        /// CANDATAID_EN_SIZE / 8 bytes. The source array must have at least that many entries, or
        /// the loop throws.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray bytesTmp = new ByteArray();

            BitArray bitFlagsTmp = new BitArray(CanSettings.CANDATAID_EN_SIZE);
            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bitFlagsTmp[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            byte[] buff = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            // Unlike the flag words, this calls BitArray.CopyTo directly: bit i goes to byte i /
            // 8, with the lowest bit first. For example, only index 9 set gives 0x02 in byte 1. If
            // the bit count is not a multiple of 8, the byte array has too few bytes and CopyTo
            // throws.
            bitFlagsTmp.CopyTo(buff, 0);

            bytesTmp.Add(buff);

            return bytesTmp;
        }

        /// <summary>
        /// Same encoding as CanDataID_EN_GetBuffer, using the same CANDATAID_EN_SIZE, applied to
        /// CanGMLan_EN. The GMLan array must have at least that many entries.
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer() {
            ByteArray bytesTmp = new ByteArray();

            BitArray bitFlagsTmp = new BitArray(CanSettings.CANDATAID_EN_SIZE);
            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++) {
                bitFlagsTmp[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }

            byte[] buff = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bitFlagsTmp.CopyTo(buff, 0);

            bytesTmp.Add(buff);

            return bytesTmp;
        }

        /// <summary>
        /// Writes the eight EGT A channel values as consecutive UInt16 fields, from Channel_1 to
        /// Channel_8. Convert.ToUInt16 throws OverflowException for a value below 0 or above 65535.
        /// </summary>
        private ByteArray CanEgt8_A_Channels_GetBuffer()
        {
            ByteArray bytesTmp = new ByteArray();

            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

            return bytesTmp;
        }

        /// <summary>
        /// Same eight-field layout as the EGT A block, read from CanEgt_B_Channels.
        /// </summary>
        private ByteArray CanEgt8_B_Channels_GetBuffer()
        {
            ByteArray bytesTmp = new ByteArray();

            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return bytesTmp;
        }

        /// <summary>
        /// The four-channel EGT blocks A to D below follow the same pattern with four UInt16 fields
        /// each. CanSettingsGetBuffer writes them in the order A, B, C, D.
        /// </summary>
        private ByteArray CanEgt4_A_Channels_GetBuffer()
        {
            ByteArray bytesTmp = new ByteArray();

            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4));

            return bytesTmp;
        }

        private ByteArray CanEgt4_B_Channels_GetBuffer()
        {
            ByteArray bytesTmp = new ByteArray();

            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4));

            return bytesTmp;
        }

        private ByteArray CanEgt4_C_Channels_GetBuffer()
        {
            ByteArray bytesTmp = new ByteArray();

            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4));

            return bytesTmp;
        }

        private ByteArray CanEgt4_D_Channels_GetBuffer()
        {
            ByteArray bytesTmp = new ByteArray();

            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4));

            return bytesTmp;
        }

        /// <summary>
        /// The keypad blocks write one UInt16 per channel, in channel order. There are eight
        /// channels here, eight for the 8M variant, five and four for the smaller ones.
        /// </summary>
        private ByteArray CanKeyPad_8_Channels_GetBuffer()
        {
            ByteArray bytesTmp = new ByteArray();

            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));

            return bytesTmp;
        }

        private ByteArray CanKeyPad_8M_Channels_GetBuffer()
        {
            ByteArray bytesTmp = new ByteArray();

            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8));

            return bytesTmp;
        }

        private ByteArray CanKeyPad_5_Channels_GetBuffer()
        {
            ByteArray bytesTmp = new ByteArray();

            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5));

            return bytesTmp;
        }

        private ByteArray CanKeyPad_4_Channels_GetBuffer()
        {
            ByteArray bytesTmp = new ByteArray();

            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3));
            bytesTmp.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4));

            return bytesTmp;
        }

        /// <summary>
        /// Packs five alarm enable flags into bits 0–4 of a 16-bit word, and the upper eleven bits
        /// stay zero. The word goes right after the CAN flags word in the CAN block.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray bytesTmp = new ByteArray();

            BitArray bitFlagsTmp = new BitArray(16);

            bitFlagsTmp.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            bitFlagsTmp.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            bitFlagsTmp.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            bitFlagsTmp.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            bitFlagsTmp.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            byte[] buff = BitMisc.FromReverseBitArray(bitFlagsTmp);
            bytesTmp.Add(buff);

            return bytesTmp;
        }

        /// <summary>
        /// Writes the lambda flags word first and then the EGT flags word, so the lambda word
        /// always comes first.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray bytesTmp = new ByteArray();

            bytesTmp.Add(SensorLambdaFlags_GetBuffer());

            bytesTmp.Add(SensorEgtFlags_GetBuffer());

            return bytesTmp;
        }

        /// <summary>
        /// Bits 0–2 mark cylinder, side and exhaust lambda sensors, and all other bits of the
        /// 16-bit word stay zero.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray bytesTmp = new ByteArray();

            BitArray bitFlagsTmp = new BitArray(16);
            bitFlagsTmp.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bitFlagsTmp.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bitFlagsTmp.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            byte[] buff = BitMisc.FromReverseBitArray(bitFlagsTmp);
            bytesTmp.Add(buff);

            return bytesTmp;
        }

        /// <summary>
        /// Same bit layout as the lambda word, read from SensorEgtFlags.
        /// </summary>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray bytesTmp = new ByteArray();

            BitArray bitFlagsTmp = new BitArray(16);
            bitFlagsTmp.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            bitFlagsTmp.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            bitFlagsTmp.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            byte[] buff = BitMisc.FromReverseBitArray(bitFlagsTmp);
            bytesTmp.Add(buff);

            return bytesTmp;
        }

        /// <summary>
        /// Builds the datalogger block: a flags word, five 16-bit settings, a zero placeholder
        /// field, the channel count and then the channel table. TimeOut_Finish is divided by 0.01,
        /// so it is stored in hundredths; for example, 2.5 becomes 250. Convert.ToUInt16 rounds a
        /// double to the nearest whole number and throws if the result falls outside 0–65535. The
        /// placeholder field is always written as zero.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray bytesTmp = new ByteArray();

            //Flags - 2 byte(s)
            bytesTmp.Add(DataloggerFlags_GetBuffer());

            //RPM_Start - 2 byte(s)
            bytesTmp.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));

            //Sample_Rate - 2 byte(s)
            bytesTmp.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));

            //Speed_Start - 2 byte(s)
            bytesTmp.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));

            //TimeOut_Finish - 2 byte(s)
            bytesTmp.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));

            //Automatic_Start - 2 byte(s)
            bytesTmp.Add(Convert.ToUInt16(0)); //Não utilizar este campo

            //ChannelCount - 2 byte(s)
            bytesTmp.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

            //Channels - 4 byte(s) * 256
            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                // Each configured channel takes two UInt16 fields: its ID and then its clock
                // divider.
                bytesTmp.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                bytesTmp.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }

            // Pads the table with default DataloggerChannelItem values up to
            // DATALOGGER_CHANNELS_CAPACITY_256. For example, with 10 channels, 246 default entries
            // follow. When Channels.Count reaches or passes the capacity, the loop bound is zero
            // or negative and no padding is added. The ChannelCount field is a separate property
            // and is not derived from this list.
            for (int i = 0; i < (DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count); i++)
            {
                bytesTmp.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                bytesTmp.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }

            return bytesTmp;
        }

        /// <summary>
        /// Packs the datalogger options into 16 bits. Bits 0–3 are plain booleans. Bit 4 is true
        /// only when the auto reference is Speed and false for every other value. Bits 5–6 hold the
        /// start mode, and bits 7–9 are further booleans.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray bytesTmp = new ByteArray();

            BitArray bitFlagsTmp = new BitArray(16);
            bitFlagsTmp.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            bitFlagsTmp.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bitFlagsTmp.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bitFlagsTmp.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            bitFlagsTmp.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);
            // Only the two low bits of StartMode are kept, in reverse order. For example,
            // StartMode 2 (binary 10) gives bit 5 = 1 and bit 6 = 0.
            BitArray b = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            bitFlagsTmp.Set(5, b[1]);
            bitFlagsTmp.Set(6, b[0]);
            bitFlagsTmp.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            bitFlagsTmp.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
            bitFlagsTmp.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

            byte[] buff = BitMisc.FromReverseBitArray(bitFlagsTmp);
            bytesTmp.Add(buff);

            return bytesTmp;
        }

        /// <summary>
        /// Writes the chart settings for each channel into a buffer of fixed size. It first removes
        /// a set of channel IDs from the shared list, then writes the version, the count and one
        /// record per channel. Finally it copies the result into a zero-filled array of
        /// FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL bytes.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray bytesTmp = new ByteArray();
            //FTManagerSettingsStruct
            //Updated - 2(byte)

            //Count - 2(byte)

            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            // These removals change Ajuste.Datalogger.FTManagerChannels itself, not a copy, so
            // after this call the model no longer holds these channel IDs. RemoveAll drops every
            // match, including duplicates.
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

            // The count written to the buffer is capped at FTMANAGER_SETTINGS_CAPACITY_V2.
            // Channels past that cap stay in the list but are not written.
            int Count = Ajuste.Datalogger.FTManagerChannels.Count;
            if (Count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
            {
                Count = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            }

            // The version goes first and the capped count second. Every record after them is read
            // with this count.
            bytesTmp.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION); //Updated
            bytesTmp.Add(Convert.ToUInt16(Count)); //Count

            for (int i = 0; i < Count; i++)
            {
                // Each record holds the channel ID (UInt16), one flags byte, six single-byte
                // values, and then the minimum and maximum as Int16.
                FTManagerChannelConfig item = Ajuste.Datalogger.FTManagerChannels[i];

                bytesTmp.Add(Convert.ToUInt16(item.ChannelID));

                // Only an 8-bit array is used here, so the flags take one byte. Bits 0–5 hold
                // Enable to TimeBased, and bits 6–7 stay zero.
                BitArray bitFlagsTmp = new BitArray(8);

                bitFlagsTmp.Set(0, item.Enable);
                bitFlagsTmp.Set(1, item.Visible);
                bitFlagsTmp.Set(2, item.FixScale);
                bitFlagsTmp.Set(3, item.MinAuto);
                bitFlagsTmp.Set(4, item.MaxAuto);
                bitFlagsTmp.Set(5, item.TimeBased);

                byte[] buff = BitMisc.FromReverseBitArray(bitFlagsTmp);
                bytesTmp.Add(buff);

                // Convert.ToByte throws OverflowException for a colour, smooth, group or order
                // value outside 0–255.
                bytesTmp.Add(Convert.ToByte(item.ColorR));
                bytesTmp.Add(Convert.ToByte(item.ColorG));
                bytesTmp.Add(Convert.ToByte(item.ColorB));
                bytesTmp.Add(Convert.ToByte(item.Smooth));
                bytesTmp.Add(Convert.ToByte(item.Group));
                bytesTmp.Add(Convert.ToByte(item.Order));

                // Converting a raw value of 1 gives the scale of one raw unit for this channel.
                // Dividing by it turns the displayed min and max back into raw units. For example,
                // with mult 0.1, a MinValue of 12.5 becomes 125.
                double mult = MeasureValueUtils.GetMeasureValue(item.ChannelID, 1, Ajuste, VERSION);

                double minValue = item.MinValue / mult;
                double maxValue = item.MaxValue / mult;

                // A NaN result, such as 0 divided by a zero multiplier, is written as 0.
                if (double.IsNaN(minValue)) minValue = 0;
                if (double.IsNaN(maxValue)) maxValue = 0;
                // Clamping keeps the values inside the Int16 range, so Convert.ToInt16 cannot
                // overflow. An infinite result from a zero multiplier becomes -32768 or 32767.
                if (minValue < Int16.MinValue) minValue = Int16.MinValue;
                if (minValue > Int16.MaxValue) minValue = Int16.MaxValue;

                if (maxValue < Int16.MinValue) maxValue = Int16.MinValue;
                if (maxValue > Int16.MaxValue) maxValue = Int16.MaxValue;

                // Convert.ToInt16 rounds to the nearest whole number, and a value exactly halfway
                // goes to the even one, so 12.5 is written as 12.
                bytesTmp.Add(Convert.ToInt16(minValue));
                bytesTmp.Add(Convert.ToInt16(maxValue));
            }

            // The output always has FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL bytes. Unused space is
            // left as zeros.
            ByteArray newBytes = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);
            for (int y = 0; y < bytesTmp.Count; y++)
            {
                // Bytes past the fixed size are dropped without any error, so a record that does
                // not fit is cut off.
                if (y < newBytes.Count)
                    newBytes[y] = bytesTmp[y];
            }

            return newBytes;
        }

        /// <summary>
        /// Builds the LED block: a 32-bit flags word, day and night brightness as Int16, then the
        /// four side LED blocks in the order 1 to 4.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray bytesTmp = new ByteArray();

            bytesTmp.Add(LedsFlags_GetBuffer());
            bytesTmp.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            bytesTmp.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));

            bytesTmp.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            bytesTmp.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            bytesTmp.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            bytesTmp.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return bytesTmp;
        }

        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray bytesTmp = new ByteArray();

            // A 32-bit array is used, so the flags word is larger than the 16-bit words elsewhere
            // in this class. Only bits 0–4 are set.
            BitArray bitFlagsTmp = new BitArray(32);
            bitFlagsTmp.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);
            // Convert.ToByte requires the mode to be between 0 and 255. Only its two low bits are
            // kept, in reverse order: for example, mode 1 gives bit 1 = 0 and bit 2 = 1.
            BitArray b1 = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            bitFlagsTmp.Set(1, b1[1]);
            bitFlagsTmp.Set(2, b1[0]);
            // The alert mode uses the same two-bit reversal and goes into bits 3–4.
            BitArray b2 = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            bitFlagsTmp.Set(3, b2[1]);
            bitFlagsTmp.Set(4, b2[0]);

            byte[] buff = BitMisc.FromReverseBitArray(bitFlagsTmp);
            bytesTmp.Add(buff);

            return bytesTmp;
        }

        /// <summary>
        /// Writes one side LED as its colour (Int16), its flags word and then three condition
        /// blocks in the order 1, 2, 3. Each condition is encoded by LedsSideCondition_GetBuffer.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            ByteArray bytesTmp = new ByteArray();

            bytesTmp.Add(Convert.ToInt16(ledSideConfig.Color));
            bytesTmp.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            bytesTmp.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            bytesTmp.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            bytesTmp.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return bytesTmp;
        }

        /// <summary>
        /// Packs a side LED's colour mode into bits 0–1 and its enable flag into bit 2 of a 16-bit
        /// word.
        /// </summary>
        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray bytesTmp = new ByteArray();

            BitArray bitFlagsTmp = new BitArray(16);
            // As in the other mode fields, the two low bits go in reverse order. For example,
            // ColorMode 2 gives bit 0 = 1 and bit 1 = 0. Convert.ToByte throws for a value outside
            // 0–255.
            BitArray b1 = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            bitFlagsTmp.Set(0, b1[1]);
            bitFlagsTmp.Set(1, b1[0]);
            bitFlagsTmp.Set(2, ledSideFlags.Enabled);

            byte[] buff = BitMisc.FromReverseBitArray(bitFlagsTmp);
            bytesTmp.Add(buff);

            return bytesTmp;
        }
    }
}
