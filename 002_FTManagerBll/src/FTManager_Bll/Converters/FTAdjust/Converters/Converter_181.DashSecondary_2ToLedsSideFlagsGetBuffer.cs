/*
 * Serializes parts of the Ajuste configuration into ByteArray blocks: secondary dash item lists,
 * CAN settings, sensor flags, datalogger settings, FTManager viewer channel settings and LED
 * settings. Top-level builders append sub-blocks in a fixed sequence, and the blocks carry no
 * tags, so the order of Add calls defines the layout. Boolean groups are packed by setting
 * BitArray positions and passing the array through BitMisc.FromReverseBitArray. Multi-bit enum
 * fields are split into bits, with the enum's lowest bit placed at the highest index of its field.
 * Values are read from this.Ajuste, and the FTManager routine also removes channels from a list
 * inside it.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_181 : IConverter
    {

        /// <summary>
        /// Appends the buffer of each item in DashItems_Secondary_2 in array order, so an item's
        /// position in the array is its position in the output. An empty array gives an empty
        /// buffer.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            var ret = new ByteArray();

            try
            {
                for (int i = 0; i < this.Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    ret.Add(DashItem_GetBuffer(this.Ajuste.Interface.DashItems_Secondary_2[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return ret;
        }

        /// <summary>
        /// Works like the Secondary_2 routine but over DashItems_Secondary_3, relying on
        /// DashItem_GetBuffer for the per-item layout.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            var ret = new ByteArray();

            try
            {
                for (int i = 0; i < this.Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    ret.Add(DashItem_GetBuffer(this.Ajuste.Interface.DashItems_Secondary_3[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return ret;
        }


        #region Canbus Llibre

        /// <summary>
        /// Concatenates the CAN sub-blocks in the numbered order below, so inserting, removing or
        /// reordering a block shifts every later field. Scalar entries go through Convert.ToUInt16,
        /// which throws OverflowException for negative values or values above 65535.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            var buffer = new ByteArray();
            // 1. flags
            buffer.Add(CanFlags_GetBuffer());

            // 2. alarm flags
            buffer.Add(CanAlarmFlags_GetBuffer());

            // 3. can data id
            buffer.Add(CanDataID_EN_GetBuffer());

            // 4. can egt 8 A channels
            buffer.Add(CanEgt8_A_Channels_GetBuffer());

            // 5. can egt 8 B channels
            buffer.Add(CanEgt8_B_Channels_GetBuffer());

            // 6. can keypad 8 channels
            buffer.Add(CanKeyPad_8_Channels_GetBuffer());

            // 7. can gmlan EN
            buffer.Add(CanGMLan_EN_GetBuffer());

            // 8. dyno oem
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanOemVehicle));

            // 9. can keypad 4 channels
            buffer.Add(CanKeyPad_4_Channels_GetBuffer());

            // 10. can keypad 5 channels
            buffer.Add(CanKeyPad_5_Channels_GetBuffer());

            // 11. can keypad 8m channels
            buffer.Add(CanKeyPad_8M_Channels_GetBuffer());

            // 12. CAN EGT 4 A channels
            buffer.Add(CanEgt4_A_Channels_GetBuffer());

            // 13. CAN EGT 4 B channels
            buffer.Add(CanEgt4_B_Channels_GetBuffer());

            // 14. CAN EGT 4 C channels
            buffer.Add(CanEgt4_C_Channels_GetBuffer());

            // 15. CAN EGT 4 D channels
            buffer.Add(CanEgt4_D_Channels_GetBuffer());

            // 16. CAN A ev baudrate
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CAN_A_EV_Baudrate));

            // 17. CAN B ev baudrate
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CAN_B_EV_Baudrate));

            return buffer;
        }

        /// <summary>
        /// Packs the CAN A and CAN B enable, broadcast and mode settings into a 16-bit field. Bits
        /// 1-7 describe bus B and bits 9-15 describe bus A with the same layout, while bits 0 and 8
        /// stay zero.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            var buffer = new ByteArray();

            var ba = new BitArray(16, false);

            // bit 0
            ba.Set(0, false);

            // bit 1
            ba.Set(1, this.Ajuste.CanConfig.CanFlags.CAN_B_EV_Broadcast_EN);

            // bit 2
            ba.Set(2, this.Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);

            // bit 3
            ba.Set(3, this.Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);

            // bit 4
            ba.Set(4, this.Ajuste.CanConfig.CanFlags.CAN_B_EN);

            // bit 5 - 7
            var ba2 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            // Only the low three bits of CAN_B_Mode are used, written in reverse: its bit 2 goes
            // to bit 5 and its bit 0 to bit 7. For example, mode 6 (binary 110) sets bits 5 and 6
            // and clears bit 7; any higher mode bits are dropped.
            ba.Set(5, ba2[2]);
            ba.Set(6, ba2[1]);
            ba.Set(7, ba2[0]);

            // bit 8 (canbus y canbus2)
            ba.Set(8, false);

            // bit 9
            ba.Set(9, this.Ajuste.CanConfig.CanFlags.CAN_A_EV_Broadcast_EN);

            // bit 10
            ba.Set(10, this.Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);

            // bit 11
            ba.Set(11, this.Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);

            // bit 12
            ba.Set(12, this.Ajuste.CanConfig.CanFlags.CAN_A_EN);

            // bit 13 - 15
            var ba3 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            // CAN_A_Mode is split the same way into bits 13-15, so mode 1 sets only bit 15.
            ba.Set(13, ba3[2]);
            ba.Set(14, ba3[1]);
            ba.Set(15, ba3[0]);

            // The 16 flags are turned into their stored form by BitMisc.FromReverseBitArray and
            // appended as one value. The bit numbers above are the BitArray indexes handed to it.
            var tmp = BitMisc.FromReverseBitArray(ba);
            buffer.Add(tmp);

            return buffer;
        }

        /// <summary>
        /// Copies the first CANDATAID_EN_SIZE enable flags into a bit array and then into bytes.
        /// BitArray.CopyTo puts index 0 in the lowest bit of the first byte, so flag 9 lands in bit
        /// 1 of byte 1. CanDataID_EN must hold at least that many entries or the indexer throws.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            var buffer = new ByteArray();

            var ba = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                ba[i] = this.Ajuste.CanConfig.CanDataID_EN[i];
            }

            // convertir a array de bytes
            var buff = new Byte[CanSettings.CANDATAID_EN_SIZE / 8];
            // The byte array has CANDATAID_EN_SIZE / 8 entries, so the size must be a multiple of
            // 8. Otherwise CopyTo finds the array too short and throws ArgumentException.
            ba.CopyTo(buff, 0);

            // agregar al buffer
            buffer.Add(buff);

            return buffer;
        }

        /// <summary>
        /// Packs CanGMLan_EN the same way the data ID flags are packed, using the same
        /// CANDATAID_EN_SIZE bit count and byte length, so CanGMLan_EN needs at least that many
        /// entries.
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            var buffer = new ByteArray();

            var ba = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                ba[i] = this.Ajuste.CanConfig.CanGMLan_EN[i];
            }

            // convertir a array de bytes
            var buff = new Byte[CanSettings.CANDATAID_EN_SIZE / 8];
            ba.CopyTo(buff, 0);

            // agregar al buffer
            buffer.Add(buff);

            return buffer;


        }

        /// <summary>
        /// Writes the eight CAN EGT A channel settings as UInt16 values in channel order 1 to 8.
        /// The B routine below has the identical layout over CanEgt_B_Channels.
        /// </summary>
        private ByteArray CanEgt8_A_Channels_GetBuffer()
        {
            var buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

            return buffer;
        }

        private ByteArray CanEgt8_B_Channels_GetBuffer()
        {
            var buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return buffer;
        }

        /// <summary>
        /// The four-channel EGT routines for A, B, C and D each write Channel_1 to Channel_4 as
        /// UInt16 values, giving four entries per block.
        /// </summary>
        private ByteArray CanEgt4_A_Channels_GetBuffer()
        {
            var buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4));

            return buffer;
        }

        private ByteArray CanEgt4_B_Channels_GetBuffer()
        {
            var buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4));

            return buffer;
        }

        private ByteArray CanEgt4_C_Channels_GetBuffer()
        {
            var buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4));

            return buffer;
        }

        private ByteArray CanEgt4_D_Channels_GetBuffer()
        {
            var buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4));

            return buffer;
        }

        /// <summary>
        /// The keypad routines write each channel setting as a UInt16 in channel order. The 8 and
        /// 8M variants give eight entries, the 5 variant five and the 4 variant four, in the
        /// positions CanSettingsGetBuffer assigns them.
        /// </summary>
        private ByteArray CanKeyPad_8_Channels_GetBuffer()
        {
            var buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));

            return buffer;
        }

        private ByteArray CanKeyPad_8M_Channels_GetBuffer()
        {
            var buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8));

            return buffer;
        }

        private ByteArray CanKeyPad_5_Channels_GetBuffer()
        {
            var buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5));

            return buffer;
        }

        private ByteArray CanKeyPad_4_Channels_GetBuffer()
        {
            var buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4));

            return buffer;
        }

        /// <summary>
        /// Packs five alarm enables into bits 0-4 of a 16-bit field; bits 5-15 stay zero.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            var buffer = new ByteArray();

            var ba = new BitArray(16, false);

            // bit 0
            ba.Set(0, this.Ajuste.CanConfig.CanAlarmFlags.BoostController2);

            // bit 1
            ba.Set(1, this.Ajuste.CanConfig.CanAlarmFlags.GearController);

            // bit 2
            ba.Set(2, this.Ajuste.CanConfig.CanAlarmFlags.KnockMeter);

            // bit 3
            ba.Set(3, this.Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);

            // bit 4
            ba.Set(4, this.Ajuste.CanConfig.CanAlarmFlags.WBO2);

            var tmp = BitMisc.FromReverseBitArray(ba);
            buffer.Add(tmp);

            return buffer;
        }

        #endregion

        #region Sensors

        /// <summary>
        /// Emits the lambda flag field followed by the EGT flag field. Each is a 16-bit array in
        /// which only bits 0-2 are set from the model.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            var buffer = new ByteArray();

            // 1. flags
            buffer.Add(SensorLambdaFlags_GetBuffer());

            // 2. flags
            buffer.Add(SensorEgtFlags_GetBuffer());

            return buffer;
        }

        /// <summary>
        /// Bit 0 holds the per-cylinder sensor flag, bit 1 the side flag and bit 2 the exhaust
        /// flag; the EGT routine uses the same positions.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            var buffer = new ByteArray();

            var ba = new BitArray(16, false);

            // bit 0
            ba.Set(0, this.Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);

            // bit 1
            ba.Set(1, this.Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);

            // bit 2
            ba.Set(2, this.Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            var tmp = BitMisc.FromReverseBitArray(ba);
            buffer.Add(tmp);

            return buffer;
        }

        private ByteArray SensorEgtFlags_GetBuffer()
        {
            var buffer = new ByteArray();

            var ba = new BitArray(16, false);

            // bit 0
            ba.Set(0, this.Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);

            // bit 1
            ba.Set(1, this.Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);

            // bit 2
            ba.Set(2, this.Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            var tmp = BitMisc.FromReverseBitArray(ba);
            buffer.Add(tmp);

            return buffer;
        }

        #endregion

        #region Datalogger

        /// <summary>
        /// Writes a header of flags, start RPM, sample rate, start speed, timeout, a zero reserved
        /// word and the channel count, followed by an ID and clock divider pair for every channel
        /// slot. Dividing the timeout by 0.01 stores it in hundredths, so 2.5 becomes 250.
        /// Convert.ToUInt16 rounds the double to the nearest integer, which absorbs floating-point
        /// error, and throws above 655.35.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            var buffer = new ByteArray();

            // 1. Flags
            buffer.Add(DataloggerFlags_GetBuffer());

            // 2. RPM Start
            buffer.Add(Convert.ToUInt16(this.Ajuste.Datalogger.RPM_Start));

            // 3. Sample rate
            buffer.Add(Convert.ToUInt16(this.Ajuste.Datalogger.SampleRate));

            // 4. Speed Start
            buffer.Add(Convert.ToUInt16(this.Ajuste.Datalogger.Speed_Start));

            // 5. Time out
            buffer.Add(Convert.ToUInt16(this.Ajuste.Datalogger.TimeOut_Finish / 0.01));

            // 6. reserved
            buffer.Add(Convert.ToUInt16(0));

            // 7. Channel Config
            buffer.Add(Convert.ToUInt16(this.Ajuste.Datalogger.ChannelCount));

            // The pairs come from the Channels list, while the count word above is read from
            // ChannelCount.
            for (int i = 0; i < this.Ajuste.Datalogger.Channels.Count; i++)
            {
                buffer.Add(Convert.ToUInt16(this.Ajuste.Datalogger.Channels[i].ChannelID));
                buffer.Add(Convert.ToUInt16(this.Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }

            // Completar con canales vacios
            for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - this.Ajuste.Datalogger.Channels.Count; i++)
            {
                // Empty slots are filled with the default ID and divider of a newly constructed
                // DataloggerChannelItem until DATALOGGER_CHANNELS_CAPACITY_256 pairs exist; for
                // example, 10 channels with capacity 256 need 246 padding pairs. If the list is
                // larger than the capacity, this loop does not run and the output grows past the
                // fixed slot count.
                buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }

            return buffer;
        }

        /// <summary>
        /// Packs the datalogger options into a 16-bit field. Bits 0-3 and 7-9 are plain flags, bit
        /// 4 is set only when Auto_Reference is Speed, and bits 10-15 stay zero.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            var buffer = new ByteArray();

            var ba = new BitArray(16, false);

            // bit 0
            ba.Set(0, this.Ajuste.Datalogger.DataloggerFlags.Enabled);

            // bit 1
            ba.Set(1, this.Ajuste.Datalogger.DataloggerFlags.Auto_Start);

            // bit 2
            ba.Set(2, this.Ajuste.Datalogger.DataloggerFlags.Dash_Button);

            // bit 3
            ba.Set(3, this.Ajuste.Datalogger.DataloggerFlags.Auto_Finish);

            // bit 4
            ba.Set(4, this.Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed ? true : false);

            // bit 5 - 6
            var ba2 = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Datalogger.DataloggerFlags.StartMode) });
            // StartMode's bit 1 goes to bit 5 and its bit 0 to bit 6, so start mode 2 sets bit 5
            // and clears bit 6. Bits above 1 are dropped.
            ba.Set(5, ba2[1]);
            ba.Set(6, ba2[0]);

            // bit 7
            ba.Set(7, this.Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);

            // bit 8
            ba.Set(8, this.Ajuste.Datalogger.DataloggerFlags.SwitchInv);

            // bit 9
            ba.Set(9, this.Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

            var tmp = BitMisc.FromReverseBitArray(ba);
            buffer.Add(tmp);

            return buffer;
        }

        /// <summary>
        /// Builds the viewer settings block from a version, a channel count and one record per
        /// channel, then copies the result into a zero-filled array of
        /// FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL bytes.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            var buffer = new ByteArray();

            // Limpiamos los canales digitales multiplexados del nuevo visor FTManager

            this.Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            // Each RemoveAll, including the IgnCutIndex one above, edits the FTManagerChannels
            // list held by Ajuste in place. The listed channel types are therefore gone from the
            // model after this call, and calling it again removes nothing more.
            this.Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
            this.Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
            this.Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);
            this.Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel4Index);
            this.Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel5Index);
            this.Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel6Index);
            this.Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel7Index);
            this.Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel8Index);
            this.Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex);
            this.Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex);
            this.Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex);

            // Only the first FTMANAGER_SETTINGS_CAPACITY_V2 channels are written. Extra channels
            // stay in the list but are left out, and the count written matches the number of
            // records.
            var cnt = this.Ajuste.Datalogger.FTManagerChannels.Count;

            if (cnt > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
            {
                cnt = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            }

            buffer.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);
            buffer.Add(Convert.ToUInt16(cnt));

            for (int i = 0; i < cnt; i++)
            {
                // Each record holds the channel ID, a flag byte, the red, green and blue bytes,
                // the smooth, group and order bytes, then the scaled minimum and maximum.
                // Convert.ToByte throws OverflowException for any of those byte values outside 0
                // to 255.
                var ch = this.Ajuste.Datalogger.FTManagerChannels[i];

                buffer.Add(Convert.ToUInt16(ch.ChannelID));

                // Bits 0-5 hold enable, visible, fixed scale, automatic minimum, automatic maximum
                // and time base; bits 6 and 7 stay zero.
                var ba = new BitArray(8, false);
                ba.Set(0, ch.Enable);
                ba.Set(1, ch.Visible);
                ba.Set(2, ch.FixScale);
                ba.Set(3, ch.MinAuto);
                ba.Set(4, ch.MaxAuto);
                ba.Set(5, ch.TimeBased);
                var tmp = BitMisc.FromReverseBitArray(ba);
                buffer.Add(tmp);

                buffer.Add(Convert.ToByte(ch.ColorR));
                buffer.Add(Convert.ToByte(ch.ColorG));
                buffer.Add(Convert.ToByte(ch.ColorB));

                buffer.Add(Convert.ToByte(ch.Smooth));
                buffer.Add(Convert.ToByte(ch.Group));
                buffer.Add(Convert.ToByte(ch.Order));

                // mv is the scale for one raw unit, so min and max are stored as raw counts. For
                // example, a max of 150 with mv 0.1 becomes 1500. If mv is 0, the division gives
                // infinity, which the clamps below limit to the short range, or NaN for 0 / 0,
                // which is written as zero.
                var mv = MeasureValueUtils.GetMeasureValue(ch.ChannelID, 1, this.Ajuste, VERSION);

                double d_min = ch.MinValue / mv;
                double d_max = ch.MaxValue / mv;

                if (double.IsNaN(d_min))
                    d_min = 0;
                if (double.IsNaN(d_max))
                    d_max = 0;
                // The clamps keep Convert.ToInt16 from throwing OverflowException: a minimum of
                // -50 with a scale of 0.001 gives -50000 and is stored as -32768. In-range values
                // are rounded to the nearest integer with ties to even, so 12.5 becomes 12.
                if (d_min < short.MinValue)
                    d_min = short.MinValue;

                if (d_min > short.MaxValue)
                    d_min = short.MaxValue;

                if (d_max < short.MinValue)
                    d_max = short.MinValue;

                if (d_max > short.MaxValue)
                    d_max = short.MaxValue;

                buffer.Add(Convert.ToInt16(d_min));
                buffer.Add(Convert.ToInt16(d_max));

            }

            // The output length is always FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL. Shorter content
            // leaves trailing zero bytes, and longer content is cut at that length because the
            // copy skips indexes past ret.Count.
            var ret = new ByteArray(new Byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);

            for (int i = 0; i < buffer.Count; i++)
            {
                if(i < ret.Count )
                    ret[i] = buffer[i];
            }

            return ret;
        }

        #endregion

        #region Leds

        /// <summary>
        /// Writes the LED flag field, the day and night brightness as Int16, then four side LED
        /// blocks in order 1 to 4, each holding a colour, flags and three conditions.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            var buffer = new ByteArray();

            buffer.Add(LedsFlags_GetBuffer());

            buffer.Add(Convert.ToInt16(this.Ajuste.LedsConfig.Brightness_Day));
            buffer.Add(Convert.ToInt16(this.Ajuste.LedsConfig.Brightness_Night));

            buffer.Add(LedsSideConfig_GetBuffer(this.Ajuste.LedsConfig.SideLed_1));
            buffer.Add(LedsSideConfig_GetBuffer(this.Ajuste.LedsConfig.SideLed_2));
            buffer.Add(LedsSideConfig_GetBuffer(this.Ajuste.LedsConfig.SideLed_3));
            buffer.Add(LedsSideConfig_GetBuffer(this.Ajuste.LedsConfig.SideLed_4));

            return buffer;
        }

        /// <summary>
        /// Uses a 32-bit array in which only bits 0-4 come from the model. The two-bit modes are
        /// taken from the low bits of a single byte, so Convert.ToByte throws for a mode value
        /// above 255 or below zero.
        /// </summary>
        private ByteArray LedsFlags_GetBuffer()
        {
            var buffer = new ByteArray();

            var ba = new BitArray(32, false);

            // bit 0
            ba.Set(0, this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

            // bit 1 - 2
            var ba2 = new BitArray(new Byte[] { Convert.ToByte(this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            // Mode bit 1 goes to bit 1 and mode bit 0 to bit 2, so LedBarRPM_Mode 1 clears bit 1
            // and sets bit 2.
            ba.Set(1, ba2[1]);
            ba.Set(2, ba2[0]);

            // bit 3 - 4
            var ba3 = new BitArray(new Byte[] { Convert.ToByte(this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            // The alert mode is split the same way into bits 3 and 4; alert mode 3 sets both.
            ba.Set(3, ba3[1]);
            ba.Set(4, ba3[0]);

            var tmp = BitMisc.FromReverseBitArray(ba);
            buffer.Add(tmp);

            return buffer;
        }

        /// <summary>
        /// Appends one side LED block: the colour as Int16, a 16-bit flag field, then conditions 1,
        /// 2 and 3 in that order through LedsSideCondition_GetBuffer.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(FTManager_Bll.FTAdjust.Leds.LedsSide ledSideConfig)
        {
            var buffer = new ByteArray();

            // color
            buffer.Add(Convert.ToInt16(ledSideConfig.Color));

            // flags
            buffer.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));

            // Condiciones 1, 2 y 3
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return buffer;
        }

        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            var buffer = new ByteArray();

            var ba = new BitArray(16, false);

            // bit 0 - 1
            var ba2 = new BitArray(new Byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            // ColorMode bit 1 goes to bit 0 and its bit 0 to bit 1, so colour mode 2 sets bit 0
            // only. Bit 2 holds the enable flag and bits 3-15 stay zero.
            ba.Set(0, ba2[1]);
            ba.Set(1, ba2[0]);

            // bit 2
            ba.Set(2, ledSideFlags.Enabled);

            var tmp = BitMisc.FromReverseBitArray(ba);
            buffer.Add(tmp);

            return buffer;
        }

        #endregion

    }
}
