/*
 * Serializes the Ajuste settings object into byte buffers, one method per section: secondary dash
 * pages, CAN settings, sensor flags, the datalogger, the FTManager datalogger view and LEDs. Each
 * section method starts a fresh ByteArray and appends sub-buffers and numeric fields in a fixed
 * order. That order is the byte layout, so moving a call shifts every later field. Boolean
 * settings are packed into a BitArray and converted by BitMisc.FromReverseBitArray, and multi-bit
 * modes are split into single bits stored in reverse order. Every method only reads Ajuste except
 * DataloggerFTManagerSettingsGetBuffer, which removes entries from
 * Ajuste.Datalogger.FTManagerChannels.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_183 : IConverter
    {

        /// <summary>
        /// Concatenates the per-item buffers from DashItem_GetBuffer for each entry of
        /// DashItems_Secondary_2, in array order. An empty array yields an empty buffer, and any
        /// exception from an item is thrown on to the caller.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    buff.Add(this.DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return buff;
        }

        /// <summary>
        /// Same as DashSecondary_2_GetBuffer but reads DashItems_Secondary_3, so both pages share
        /// one item encoding and differ only in their source array.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    buff.Add(this.DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return buff;
        }

        /// <summary>
        /// Builds the CAN section. The order here is the layout and does not follow the order in
        /// which the helpers are declared: the GMLan bits follow the 8-channel keypad, the OEM
        /// vehicle value sits before the 4-, 5- and 8M-channel keypads, and the two EV baud rates
        /// close the section.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray buff = new ByteArray();

            buff.Add(this.CanFlags_GetBuffer());
            buff.Add(this.CanAlarmFlags_GetBuffer());
            buff.Add(this.CanDataID_EN_GetBuffer());
            buff.Add(this.CanEgt8_A_Channels_GetBuffer());
            buff.Add(this.CanEgt8_B_Channels_GetBuffer());
            buff.Add(this.CanKeyPad_8_Channels_GetBuffer());
            buff.Add(this.CanGMLan_EN_GetBuffer());

            // Convert.ToUInt16 throws OverflowException for values below 0 or above 65535, here
            // and for every other ToUInt16 field in this class.
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));

            buff.Add(this.CanKeyPad_4_Channels_GetBuffer());
            buff.Add(this.CanKeyPad_5_Channels_GetBuffer());
            buff.Add(this.CanKeyPad_8M_Channels_GetBuffer());

            buff.Add(this.CanEgt4_A_Channels_GetBuffer());
            buff.Add(this.CanEgt4_B_Channels_GetBuffer());
            buff.Add(this.CanEgt4_C_Channels_GetBuffer());
            buff.Add(this.CanEgt4_D_Channels_GetBuffer());

            // EV baud rates for CAN A and then CAN B are the last two fields of the section.
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CAN_A_EV_Baudrate));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CAN_B_EV_Baudrate));

            return buff;
        }

        /// <summary>
        /// Packs the CAN bus flags into 16 positions. CAN B uses positions 1 to 7 and CAN A repeats
        /// the same pattern at 9 to 15, while 0 and 8 are always cleared.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            BitArray flags = new BitArray(16);
            flags.Set(0, false);
            flags.Set(1, Ajuste.CanConfig.CanFlags.CAN_B_EV_Broadcast_EN);
            flags.Set(2, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);
            flags.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            flags.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);
            // The mode goes through a 32-bit BitArray built from its integer value, where index 0
            // is the least significant bit. Only its three low bits are kept, and they are stored
            // reversed: mode 3 (binary 011) gives position 5 = false, 6 = true and 7 = true.
            // Values above 7 lose their higher bits.
            BitArray flagsCAN_B_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            flags.Set(5, flagsCAN_B_Mode[2]);
            flags.Set(6, flagsCAN_B_Mode[1]);
            flags.Set(7, flagsCAN_B_Mode[0]);
            flags.Set(8, false);
            flags.Set(9, Ajuste.CanConfig.CanFlags.CAN_A_EV_Broadcast_EN);
            flags.Set(10, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);
            flags.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            flags.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);
            // CAN A mode uses the same reversed three-bit split, into positions 13 to 15.
            BitArray flagsCAN_A_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            flags.Set(13, flagsCAN_A_Mode[2]);
            flags.Set(14, flagsCAN_A_Mode[1]);
            flags.Set(15, flagsCAN_A_Mode[0]);
            // The finished 16-position array is turned into bytes by BitMisc.FromReverseBitArray,
            // the same conversion used by the other flag words in this class.
            byte[] flagsBytes = BitMisc.FromReverseBitArray(flags);
            buff.Add(flagsBytes);

            return buff;
        }

        /// <summary>
        /// Copies CANDATAID_EN_SIZE enable flags from CanConfig.CanDataID_EN. The source must hold
        /// at least that many entries, or the indexer throws.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            BitArray flags = new BitArray(CanSettings.CANDATAID_EN_SIZE);
            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                flags[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }
            // BitArray.CopyTo packs index 0 into the lowest bit of the first byte, with no
            // reversal, unlike the flag words that go through BitMisc. The size must be a multiple
            // of 8: with 20 flags, 20 / 8 gives 2 bytes for 3 bytes of bits, and CopyTo throws
            // ArgumentException.
            byte[] flagsBytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            flags.CopyTo(flagsBytes, 0);
            
            buff.Add(flagsBytes);

            return buff;
        }

        /// <summary>
        /// Encodes CanGMLan_EN the same way as the data ID flags. It is sized by the same
        /// CANDATAID_EN_SIZE constant, so CanGMLan_EN must also hold at least that many entries.
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray buff = new ByteArray();
            
            BitArray flags = new BitArray(CanSettings.CANDATAID_EN_SIZE);
            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                flags[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }
            byte[] flagsBytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            flags.CopyTo(flagsBytes, 0);
           
            buff.Add(flagsBytes);
            return buff;
        }

        /// <summary>
        /// Writes the eight channel values of the first 8-channel EGT set, Channel_1 to Channel_8
        /// in order.
        /// </summary>
        private ByteArray CanEgt8_A_Channels_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

            return buff;
        }

        /// <summary>
        /// Second 8-channel EGT set, with the same field order as the first.
        /// </summary>
        private ByteArray CanEgt8_B_Channels_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return buff;
        }

        /// <summary>
        /// First of four 4-channel EGT sets. The methods for A to D share one layout, and
        /// CanSettingsGetBuffer writes them in the order A, B, C, D.
        /// </summary>
        private ByteArray CanEgt4_A_Channels_GetBuffer()
        {
            ByteArray buff = new ByteArray();
            
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4));
            
            return buff;
        }

        private ByteArray CanEgt4_B_Channels_GetBuffer()
        {
            ByteArray buff = new ByteArray();
            
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4));
            
            return buff;
        }

        private ByteArray CanEgt4_C_Channels_GetBuffer()
        {
            ByteArray buff = new ByteArray();
            
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4));
            
            return buff;
        }

        private ByteArray CanEgt4_D_Channels_GetBuffer()
        {
            ByteArray buff = new ByteArray();
            
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4));
            
            return buff;
        }

        /// <summary>
        /// Eight keypad channel values in channel order. The 8M, 5 and 4 variants below differ only
        /// in their source object and channel count.
        /// </summary>
        private ByteArray CanKeyPad_8_Channels_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));

            return buff;
        }

        private ByteArray CanKeyPad_8M_Channels_GetBuffer()
        {
            ByteArray buff = new ByteArray();
            
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8));
            
            return buff;
        }

        private ByteArray CanKeyPad_5_Channels_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5));

            return buff;
        }

        private ByteArray CanKeyPad_4_Channels_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4));

            return buff;
        }

        /// <summary>
        /// Five alarm enables take positions 0 to 4 of a 16-position word, and positions 5 to 15
        /// stay false.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            BitArray flags = new BitArray(16);
            flags.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            flags.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            flags.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            flags.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            flags.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);
            byte[] flagsBytes = BitMisc.FromReverseBitArray(flags);
            buff.Add(flagsBytes);
            
            return buff;
        }

        /// <summary>
        /// Sensor section: the lambda flag word followed by the EGT flag word.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray buff = new ByteArray();

            buff.Add(SensorLambdaFlags_GetBuffer());
            buff.Add(SensorEgtFlags_GetBuffer());

            return buff;
        }

        /// <summary>
        /// Three lambda sensor enables fill positions 0 to 2 of a 16-position word and the rest
        /// stay false. The EGT word below uses the same positions for its own three settings.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray buff = new ByteArray();
            BitArray flags = new BitArray(16);

            flags.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            flags.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            flags.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);
            byte[] flagsBytes = BitMisc.FromReverseBitArray(flags);
            buff.Add(flagsBytes);
            return buff;
        }

        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            BitArray flags = new BitArray(16);
            flags.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            flags.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            flags.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);
            byte[] flagsBytes = BitMisc.FromReverseBitArray(flags);
            buff.Add(flagsBytes);
            return buff;
        }
        
        /// <summary>
        /// Builds the datalogger section in this order: flags, RPM start, sample rate, speed start,
        /// finish timeout, a constant zero field and the channel count. One ID and clock divider
        /// pair per channel follows, padded with default pairs up to
        /// DATALOGGER_CHANNELS_CAPACITY_256.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray buff = new ByteArray();

            buff.Add(this.DataloggerFlags_GetBuffer());
            buff.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            buff.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            buff.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            
            // The timeout is written in hundredths, so 2.5 becomes 250. Convert.ToUInt16 rounds
            // the double to the nearest integer and throws OverflowException if the result is
            // negative or above 65535.
            buff.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));

            //ChArray[i].Type = 0 - envia informacao
            //ChArray[i].Type = 1 - nao envia informacao
            buff.Add(Convert.ToUInt16(0));

            // ChannelCount
            buff.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

            // The count written above comes from ChannelCount, while this loop walks the Channels
            // list, so the two are taken from separate properties.
            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                buff.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                buff.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }

            //Complete array
            for (int i = 0; i < (DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count); i++)
            {
                // With 10 channels and a capacity of 256, the padding loop adds 246 pairs taken
                // from a fresh DataloggerChannelItem, for 256 pairs in all. When Channels.Count is
                // at or above the capacity, the bound is zero or negative, nothing is added, and
                // every listed channel is still written.
                buff.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                buff.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }

            return buff;
        }

        /// <summary>
        /// Packs the datalogger flags into positions 0 to 9 of a 16-position word.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            BitArray flags = new BitArray(16);
            flags.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            flags.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            flags.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            flags.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            // Position 4 is set only when the start reference is Speed; any other reference clears
            // it.
            flags.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);
            // Only the two low bits of StartMode are kept, and they are stored reversed: StartMode
            // 2 (binary 10) gives position 5 = true and position 6 = false.
            BitArray DataloggerFlags = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            flags.Set(5, DataloggerFlags[1]);
            flags.Set(6, DataloggerFlags[0]);
            flags.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            flags.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
            flags.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);
            byte[] flagsBytes = BitMisc.FromReverseBitArray(flags);
            buff.Add(flagsBytes);
            
            return buff;
        }

        /// <summary>
        /// Builds the fixed-size FTManager datalogger view block. Restricted channels are dropped
        /// and the count is capped. A version, the count and one record per channel are then
        /// written, and the result is fitted into FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL bytes.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray buff = new ByteArray();
            
            //Remover os canais restritos
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            // These RemoveAll calls change Ajuste.Datalogger.FTManagerChannels itself, so after
            // this method returns the restricted channel IDs are gone from the settings as well as
            // from the output.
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
            
            //Verificar quantos canais podem ser adicionados
            int UsedChannels = Ajuste.Datalogger.FTManagerChannels.Count;
            // Channels past FTMANAGER_SETTINGS_CAPACITY_V2 stay in the list but are not written,
            // and the count field reports the capped number.
            if (UsedChannels > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
            {
                UsedChannels = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            }

            //Configuração do FTManager
            buff.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);  //Versão
            buff.Add(Convert.ToUInt16(UsedChannels));  //Quantidade de canais com info valida

            for (int i = 0; i < UsedChannels; i++)
            {
                FTManagerChannelConfig currChannel = Ajuste.Datalogger.FTManagerChannels[i];

                buff.Add(Convert.ToUInt16(currChannel.ChannelID));  //Indice

                // Six per-channel display flags fill positions 0 to 5 of an 8-position array;
                // positions 6 and 7 stay false.
                BitArray flags = new BitArray(8);
                flags.Set(0, currChannel.Enable);
                flags.Set(1, currChannel.Visible);
                flags.Set(2, currChannel.FixScale);
                flags.Set(3, currChannel.MinAuto);
                flags.Set(4, currChannel.MaxAuto);
                flags.Set(5, currChannel.TimeBased);  // Modo Time Based (Eixo X)

                byte[] flagsBytes = BitMisc.FromReverseBitArray(flags);
                buff.Add(flagsBytes);

                // Color, smoothing, group and order are written as single bytes. Convert.ToByte
                // throws OverflowException for values outside 0 to 255.
                buff.Add(Convert.ToByte(currChannel.ColorR));
                buff.Add(Convert.ToByte(currChannel.ColorG));
                buff.Add(Convert.ToByte(currChannel.ColorB));
                buff.Add(Convert.ToByte(currChannel.Smooth));
                buff.Add(Convert.ToByte(currChannel.Group));
                buff.Add(Convert.ToByte(currChannel.Order));

                // The stored limits are divided by the factor that
                // MeasureValueUtils.GetMeasureValue returns for this channel with an argument of
                // 1, this Ajuste and VERSION. For example, a limit of 100 with a factor of 0.1
                // gives about 1000.
                double MeasureValue = MeasureValueUtils.GetMeasureValue(currChannel.ChannelID, 1, Ajuste, VERSION);
                double MinValue = currChannel.MinValue / MeasureValue;
                double MaxValue = currChannel.MaxValue / MeasureValue;
                // A limit of 0 divided by a factor of 0 gives NaN, which is written as 0. A
                // nonzero limit divided by 0 gives an infinity, which the clamps below turn into
                // an Int16 bound.
                if (double.IsNaN(MinValue)) MinValue = 0;
                if (double.IsNaN(MaxValue)) MaxValue = 0;
                // Clamping keeps Convert.ToInt16 from throwing: -50000 with a factor of 1 is
                // written as -32768. Values inside the range are rounded to the nearest integer,
                // with halves going to even.
                if (MinValue < Int16.MinValue) MinValue = Int16.MinValue;
                if (MinValue > Int16.MaxValue) MinValue = Int16.MaxValue;
                if (MaxValue < Int16.MinValue) MaxValue = Int16.MinValue;
                if (MaxValue > Int16.MaxValue) MaxValue = Int16.MaxValue;
                
                buff.Add(Convert.ToInt16(MinValue));  //Min
                buff.Add(Convert.ToInt16(MaxValue));  //Max
            }

            //Complete buffer
            ByteArray arr = new ByteArray(new byte[ DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL ]);
            // The zero-filled array sets the block size. A shorter buff leaves trailing zeros, and
            // bytes past arr.Count are skipped by the bounds check, so the channel count never
            // changes the block length.
            for (int i = 0; i < buff.Count; i++) //Past buff into arr
            {
                if (i < arr.Count) arr[i] = buff[i];
            }

            return arr;
        }

        /// <summary>
        /// LED section: the flag word, then day and night brightness through signed Int16
        /// conversions, then the four side LED blocks in order 1 to 4.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray buff = new ByteArray();

            buff.Add(this.LedsFlags_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            buff.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));
            buff.Add(this.LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            buff.Add(this.LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            buff.Add(this.LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            buff.Add(this.LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return buff;
        }

        /// <summary>
        /// Packs the RPM LED bar settings into a 32-position array; only positions 0 to 4 are set
        /// and the rest stay false.
        /// </summary>
        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray buff = new ByteArray();

            BitArray flags = new BitArray(32);
            flags.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);
            // The mode goes through Convert.ToByte, which throws above 255, and then through an
            // 8-bit BitArray. Only its two low bits are kept, reversed: mode 1 gives position 1 =
            // false and position 2 = true.
            BitArray Leds = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            flags.Set(1, Leds[1]);
            flags.Set(2, Leds[0]);

            // The alert mode uses the same reversed two-bit split, into positions 3 and 4.
            BitArray Led = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            flags.Set(3, Led[1]); ;
            flags.Set(4, Led[0]);

            byte[] flagsBytes = BitMisc.FromReverseBitArray(flags);
            buff.Add(flagsBytes);

            return buff;
        }

        /// <summary>
        /// One side LED block: the color value, its flag word, then conditions 1 to 3, each encoded
        /// by LedsSideCondition_GetBuffer.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(FTManager_Bll.FTAdjust.Leds.LedsSide ledSideConfig)
        {
            ByteArray buff = new ByteArray();

            buff.Add(Convert.ToInt16(ledSideConfig.Color));
            buff.Add(this.LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            buff.Add(this.LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            buff.Add(this.LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            buff.Add(this.LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return buff;
        }

        /// <summary>
        /// The two low bits of ColorMode go reversed into positions 0 and 1, and Enabled goes into
        /// position 2. For example, ColorMode 1 gives position 0 = false and position 1 = true.
        /// Convert.ToByte throws if ColorMode is outside 0 to 255.
        /// </summary>
        private ByteArray LedsSideFlags_GetBuffer(FTManager_Bll.FTAdjust.Leds.LedsSideFlagsType ledSideFlags)
        {
            ByteArray buff = new ByteArray();

            BitArray flags = new BitArray(16);
            BitArray flag = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            flags.Set(0, flag[1]);
            flags.Set(1, flag[0]);
            flags.Set(2, ledSideFlags.Enabled);

            byte[] flagsBytes = BitMisc.FromReverseBitArray(flags);
            buff.Add(flagsBytes);

            return buff;
        }
    }
}
