/*
 * Builds the byte buffers that carry the settings held in Ajuste: CAN channel assignments, CAN
 * alarm flags, sensor flags, the datalogger, FTManager channel display settings, LEDs and
 * security. Each method starts a new ByteArray and appends values in a set order, and that order
 * is the byte layout. The composite methods (sensors, datalogger, LEDs, security) append the
 * buffers of their smaller helpers in turn. Flag groups are set bit by bit in a BitArray and
 * packed through BitMisc.FromReverseBitArray, except the security item list, which uses
 * BitArray.CopyTo. Most methods only read Ajuste, but the FTManager settings method also removes
 * entries from its channel list.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_162 : IConverter
    {
        //################################# CAN ####################################

        //// CAN EGT 8 B Channels
        private ByteArray CanEgt8_B_Channels_GetBuffer()
        {
            // Writes the eight channel values in channel order, one UInt16 per row.
            // Convert.ToUInt16 throws OverflowException for any value outside 0 to 65535.
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1)); //Row 0
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2)); //Row 1
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3)); //Row 2
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4)); //Row 3
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5)); //Row 4            
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6)); //Row 5
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7)); //Row 6
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8)); //Row 7

            return buffer;
        }

        //// CAN EGT4 A Channels
        private ByteArray CanEgt4_A_Channels_GetBuffer()
        {
            // Same layout as the eight-channel EGT buffer, cut to four rows: channels 1 to 4, each
            // as a UInt16.
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1)); //Row 0
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2)); //Row 1
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3)); //Row 2
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4)); //Row 3

            return buffer;
        }

        //// CAN EGT4 B Channels
        private ByteArray CanEgt4_B_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1)); //Row 0
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2)); //Row 1
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3)); //Row 2
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4)); //Row 3

            return buffer;
        }

        //// CAN EGT4 C Channels
        private ByteArray CanEgt4_C_Channels_GetBuffer()
        {
            // Channels 1 to 4 of the C group, written in order as UInt16 rows 0 to 3.
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1)); //Row 0
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2)); //Row 1
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3)); //Row 2
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4)); //Row 3

            return buffer;
        }

        //// CAN EGT4 D Channels
        private ByteArray CanEgt4_D_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1)); //Row 0
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2)); //Row 1
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3)); //Row 2
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4)); //Row 3

            return buffer;
        }

        //// CAN KEYPAD 8 Channels
        private ByteArray CanKeyPad_8_Channels_GetBuffer()
        {
            // Keypad channel assignments follow the same row-per-channel UInt16 layout, so this
            // buffer is eight words long.
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1)); //Row 0
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2)); //Row 1
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3)); //Row 2
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4)); //Row 3
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5)); //Row 4
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6)); //Row 5
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7)); //Row 6
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8)); //Row 7

            return buffer;
        }

        //// CAN KEYPAD 8 Channels Model M
        private ByteArray CanKeyPad_8M_Channels_GetBuffer()
        {
            // Same eight-word layout as the plain keypad, read from the model M channel set
            // instead.
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1)); //Row 0
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2)); //Row 1
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3)); //Row 2
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4)); //Row 3
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5)); //Row 4
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6)); //Row 5
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7)); //Row 6
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8)); //Row 7

            return buffer;
        }

        //// CAN KEYPAD 5 Channels
        private ByteArray CanKeyPad_5_Channels_GetBuffer()
        {
            // Five keypad channels give five UInt16 rows, 0 to 4.
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1)); //Row 0
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2)); //Row 1
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3)); //Row 2
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4)); //Row 3
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5)); //Row 4

            return buffer;
        }

        //// CAN KEYPAD 4 Channels
        private ByteArray CanKeyPad_4_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1)); //Row 0
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2)); //Row 1
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3)); //Row 2
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4)); //Row 3

            return buffer;
        }

        //// CAN ALARM FLAGS
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Only bits 0 to 4 carry alarm flags, one per device. Bits 5 to 15 stay false, so the
            // packed flag word keeps its full 16-bit size.
            BitArray aux_CAN_Alm_Flags_Info = new BitArray(16, false);
            aux_CAN_Alm_Flags_Info.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            aux_CAN_Alm_Flags_Info.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            aux_CAN_Alm_Flags_Info.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            aux_CAN_Alm_Flags_Info.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            aux_CAN_Alm_Flags_Info.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);
            byte[] _CAN_Alm_Flags_Info = BitMisc.FromReverseBitArray(aux_CAN_Alm_Flags_Info);
            buffer.Add(_CAN_Alm_Flags_Info);

            return buffer;
        }

        //--------------------------------------------------------------------------



        //################################# SENSORS ##########################################

        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            // Bit 0 is cylinder sensors, bit 1 side sensors and bit 2 the exhaust sensor. Bits 3
            // to 15 stay false.
            ByteArray buffer = new ByteArray();
            BitArray aux_Sensor_Lambda_Flags = new BitArray(16, false);
            aux_Sensor_Lambda_Flags.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            aux_Sensor_Lambda_Flags.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            aux_Sensor_Lambda_Flags.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);
            byte[] _Sensor_Lambda_Flags = BitMisc.FromReverseBitArray(aux_Sensor_Lambda_Flags);
            buffer.Add(_Sensor_Lambda_Flags);
            return buffer;
        }
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            // Uses the same bit positions as the lambda flags, so both flag words read alike.
            ByteArray buffer = new ByteArray();
            BitArray aux_Sensor_EGT_Flags = new BitArray(16, false);
            aux_Sensor_EGT_Flags.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            aux_Sensor_EGT_Flags.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            aux_Sensor_EGT_Flags.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);
            byte[] _Sensor_EGT_Flags = BitMisc.FromReverseBitArray(aux_Sensor_EGT_Flags);
            buffer.Add(_Sensor_EGT_Flags);
            return buffer;
        }

        private ByteArray SensorsSettingsGetBuffer()
        {
            // The lambda flag word comes first and the EGT flag word second. Swapping the two
            // calls would swap their positions in the output.
            ByteArray buffer = new ByteArray();
            buffer.Add(this.SensorLambdaFlags_GetBuffer());
            buffer.Add(this.SensorEgtFlags_GetBuffer());
            return buffer;
        }

        //################################# DATALOGGER #######################################
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Bits 0 to 9 are used and bits 10 to 15 stay false.
            BitArray aux_Datalogger_Flags = new BitArray(16, false);
            aux_Datalogger_Flags.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            aux_Datalogger_Flags.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            aux_Datalogger_Flags.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            aux_Datalogger_Flags.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            // Bit 4 is set only when the auto reference is Speed. Any other reference leaves it at
            // 0.
            aux_Datalogger_Flags.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);
            // The BitArray built from an int has bit 0 as the least significant bit of StartMode.
            // Only the two low bits are copied, high bit first: StartMode 2 gives [1]=1 and [0]=0,
            // so bit 5 is 1 and bit 6 is 0. Bits above 1 are not carried over, so 5 encodes the
            // same as 1.
            BitArray aux_Start_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            aux_Datalogger_Flags.Set(5, aux_Start_Mode[1]);
            aux_Datalogger_Flags.Set(6, aux_Start_Mode[0]);
            aux_Datalogger_Flags.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            aux_Datalogger_Flags.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
            aux_Datalogger_Flags.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);
            byte[] _Datalogger_Flags = BitMisc.FromReverseBitArray(aux_Datalogger_Flags);
            buffer.Add(_Datalogger_Flags);
            return buffer;
        }

        private ByteArray DataloggerGetBuffer()
        {
            // Layout: flag word, RPM start, sample rate, speed start, finish timeout, a zero word,
            // channel count, then ID and clock-divider pairs.
            ByteArray buffer = new ByteArray();
            buffer.Add(this.DataloggerFlags_GetBuffer());
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // The timeout is stored in hundredths. For example, 2.5 becomes 250. Convert.ToUInt16
            // rounds the quotient to the nearest integer, so a result like 249.9999 still gives
            // 250. A negative or too large timeout throws OverflowException.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
            // This zero word holds a place in the layout. Removing it would shift the channel
            // count and every channel entry after it.
            buffer.Add(Convert.ToUInt16(0));
            // The count comes from the ChannelCount property, while the loop below walks the
            // Channels list itself.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }

            // Pads the channel table up to the capacity constant with default
            // DataloggerChannelItem values, two words per entry. If the list already holds the
            // capacity or more, the loop runs zero times and every listed channel is still
            // written.
            for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count; i++)
            {
                buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }

            return buffer;
        }

        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // RemoveAll changes the list stored in Ajuste itself, not a copy. These twelve channel
            // IDs are therefore gone from the settings after this call. A second call finds
            // nothing more to remove.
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

            // The count is taken after the removals, so removed channels are neither counted nor
            // written.
            int aux_Count = Ajuste.Datalogger.FTManagerChannels.Count;

            // Channels past the V2 capacity are not written, but they stay in the list.
            if (aux_Count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
            {
                aux_Count = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            }
            // The settings version goes first, then the count, then one record per channel.
            buffer.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);
            buffer.Add(Convert.ToUInt16(aux_Count));
            for (int i = 0; i < aux_Count; i++)
            {
                FTManagerChannelConfig auxFTManagerConfig = Ajuste.Datalogger.FTManagerChannels[i];
                buffer.Add(Convert.ToUInt16(auxFTManagerConfig.ChannelID)); //UInt16
                // Six display flags use bits 0 to 5 of an 8-bit array, and bits 6 and 7 stay
                // false.
                BitArray aux_Flags = new BitArray(8, false);
                aux_Flags.Set(0, auxFTManagerConfig.Enable);
                aux_Flags.Set(1, auxFTManagerConfig.Visible);
                aux_Flags.Set(2, auxFTManagerConfig.FixScale);
                aux_Flags.Set(3, auxFTManagerConfig.MinAuto);
                aux_Flags.Set(4, auxFTManagerConfig.MaxAuto);
                aux_Flags.Set(5, auxFTManagerConfig.TimeBased);
                byte[] aux_Flags_Set = BitMisc.FromReverseBitArray(aux_Flags);
                buffer.Add(aux_Flags_Set); //bin

                // Colour, smoothing, group and order are one byte each. Convert.ToByte throws for
                // values outside 0 to 255.
                buffer.Add(Convert.ToByte(auxFTManagerConfig.ColorR)); //byte
                buffer.Add(Convert.ToByte(auxFTManagerConfig.ColorG)); //byte
                buffer.Add(Convert.ToByte(auxFTManagerConfig.ColorB)); //byte
                buffer.Add(Convert.ToByte(auxFTManagerConfig.Smooth)); //byte
                buffer.Add(Convert.ToByte(auxFTManagerConfig.Group)); //byte
                buffer.Add(Convert.ToByte(auxFTManagerConfig.Order)); //byte
                // Takes the channel's scale factor for the value 1. The limits below are divided
                // by it to get raw counts. For example, a factor of 0.1 and MinValue 12.5 give
                // 125.
                double aux_Measure_Value = FTManager_Bll.Util.MeasureValueUtils.GetMeasureValue(auxFTManagerConfig.ChannelID, 1, Ajuste, VERSION);

                // Prevent overflow
                double aux_min_value = auxFTManagerConfig.MinValue / aux_Measure_Value;
                double aux_max_value = auxFTManagerConfig.MaxValue / aux_Measure_Value;
                // Convert.ToInt16 throws OverflowException outside the short range, so both limits
                // are clamped first. A factor of zero gives ±Infinity, which clamps to the nearest
                // end. NaN passes every test, so it is written as zero first.
                if (double.IsNaN(aux_min_value)) aux_min_value = 0;
                if (double.IsNaN(aux_max_value)) aux_max_value = 0;
                if (aux_min_value < short.MinValue) aux_min_value = short.MinValue;
                if (aux_min_value > short.MaxValue) aux_min_value = short.MaxValue;
                if (aux_max_value < short.MinValue) aux_max_value = short.MinValue;
                if (aux_max_value > short.MaxValue) aux_max_value = short.MaxValue;


                // Convert.ToInt16 rounds to the nearest integer, with ties going to the even
                // number. So a limit of 12.5 counts is written as 12 and 13.5 as 14.
                buffer.Add(Convert.ToInt16(aux_min_value)); //Int16, FTManager must re-scale afterwards based on the ChannelID
                buffer.Add(Convert.ToInt16(aux_max_value)); //Int16, FTManager must re-scale afterwards based on the ChannelID
            }

            // Make sure the message has a fixed size
            ByteArray fixed_buffer = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);
            // Copies the record bytes into a buffer of the fixed total size. Bytes beyond that
            // size are dropped, and a shorter buffer leaves the rest of the array at zero. The
            // returned size is therefore the same whatever the channel count.
            for (int i = 0; i < buffer.Count; ++i)
            {
                if (i < fixed_buffer.Count)
                    fixed_buffer[i] = buffer[i];
            }

            return fixed_buffer;
        }

        //################################# LEDS #######################################

        private ByteArray LedsConfigGetBuffer()
        {
            // Layout: the 32-bit LED flag word, day and night brightness as Int16, then the four
            // side LED blocks in order 1 to 4.
            ByteArray buffer = new ByteArray();
            buffer.Add(this.LedsFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));
            buffer.Add(this.LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            buffer.Add(this.LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            buffer.Add(this.LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            buffer.Add(this.LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));
            return buffer;
        }

        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // A 32-bit array is used, but only bits 0 to 4 are set.
            BitArray aux_Leds_Flags = new BitArray(32, false);
            aux_Leds_Flags.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);
            // The BitArray built from one byte has bit 0 as the least significant. Each two-bit
            // mode is copied high bit first: mode 1 puts 0 in bit 1 and 1 in bit 2. Bits above 1
            // of the mode are not written, and Convert.ToByte throws above 255.
            BitArray aux_Mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            aux_Leds_Flags.Set(1, aux_Mode[1]);
            aux_Leds_Flags.Set(2, aux_Mode[0]);
            // The alert mode goes into bits 3 and 4, high bit first, in the same way.
            BitArray aux_Mode_Alert = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            aux_Leds_Flags.Set(3, aux_Mode_Alert[1]);
            aux_Leds_Flags.Set(4, aux_Mode_Alert[0]);
            byte[] _Leds_Flags = BitMisc.FromReverseBitArray(aux_Leds_Flags);
            buffer.Add(_Leds_Flags);
            return buffer;
        }

        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            // Each side LED block holds its colour as Int16, its flag word, then conditions 1, 2
            // and 3 in order.
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToInt16(ledSideConfig.Color));
            buffer.Add(this.LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            buffer.Add(this.LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            buffer.Add(this.LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            buffer.Add(this.LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));
            return buffer;
        }

        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray buffer = new ByteArray();
            BitArray aux_Leds_Side_Flags = new BitArray(16, false);
            // The two-bit colour mode goes high bit first into bits 0 and 1. For example, mode 2
            // sets bit 0 and clears bit 1. The enable flag goes into bit 2.
            BitArray aux_ColorMode = new BitArray(new byte[]{ Convert.ToByte(ledSideFlags.ColorMode)});
            aux_Leds_Side_Flags.Set(0, aux_ColorMode[1]);
            aux_Leds_Side_Flags.Set(1, aux_ColorMode[0]);
            aux_Leds_Side_Flags.Set(2, ledSideFlags.Enabled);
                //3 Reserved
                //4 Reserved
                //5 Reserved
                //6 Reserved
                //7 Reserved
                //8 Reserved
                //9 Reserved
                //10 Reserved
                //11 Reserved
                //12 Reserved
                //13 Reserved
                //14 Reserved
                //15 Reserved
            byte[] _Leds_Side_Flags = BitMisc.FromReverseBitArray(aux_Leds_Side_Flags);
            buffer.Add(_Leds_Side_Flags);
            return buffer;
        }

        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            // Operation, activation and dash item are unsigned words. The lower and upper values
            // are signed Int16, so negative thresholds are allowed, but anything outside the short
            // range throws.
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(ledCondition.Operation));
            buffer.Add(Convert.ToUInt16(ledCondition.Activation));
            buffer.Add(Convert.ToUInt16(ledCondition.DashItem));
            buffer.Add(Convert.ToInt16(ledCondition.ValueInf));
            buffer.Add(Convert.ToInt16(ledCondition.ValueSup));
            return buffer;
        }

        //################################# GENERIC TABLES #######################
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name,
            EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            // Passes one more than the row and column list counts to the seven-argument overload.
            // For example, 16 rows and 20 columns are passed as 17 and 21.
            return this.EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        //################################# SECURITY #############################

        private ByteArray SecurityConfigGetBuffer()
        {
            // The security section is the flag word, then the fixed-length password, then the item
            // lock bits, in that order.
            ByteArray buffer = new ByteArray();
            buffer.Add(SecurityFlags_GetBuffer());
            buffer.Add(Security_Tuner_Password_GetBuffer());
            buffer.Add(Security_Tuner_Items_GetBuffer());

            return buffer;
        }

        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Bit 0 is the serial number lock and bit 1 tuner enabled. The remaining 30 bits stay
            // false.
            BitArray aux_Security_Flags = new BitArray(32, false);
            aux_Security_Flags.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            aux_Security_Flags.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            byte[] _Fuel_Map_Flags_Info = BitMisc.FromReverseBitArray(aux_Security_Flags);
            buffer.Add(_Fuel_Map_Flags_Info);

            return buffer;
        }

        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The stored password is kept encrypted and is decrypted with AES256.Decrypt before it
            // is written. A null or empty stored value skips decryption and leaves the empty
            // string.
            string auxPassword = "";
            if (!String.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                auxPassword = FTManager_Bll.Util.AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            // Always writes PASSWORD_MAX_SIZE entries. Each position gets the password character,
            // or a zero byte once the password has ended. Characters past the maximum are dropped.
            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (auxPassword.Length > i)
                    buffer.Add(auxPassword[i]);
                else
                    buffer.Add((byte)0);
            }

            return buffer;
        }

        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Every bit starts set. Indexes that are not defined in SecurityItemEnum, and defined
            // items missing from the list, stay at 1. Only items found in the list take their
            // Locked value.
            BitArray aux_Security_Items = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);
            for (int i = 0; i < aux_Security_Items.Count; i++)
            {
                //Check if the item is defined
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum auxMenu = (SecurityItemMenu.SecurityItemEnum)i;
                    // Find returns the first match, so a duplicated item is decided by its first
                    // entry.
                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == auxMenu) != null)
                    {
                        aux_Security_Items.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == auxMenu).Locked);
                    }
                }
            }

            // BitArray.CopyTo packs bit i into byte i/8, at bit i%8, least significant first. For
            // example, item 9 lands in byte 1, bit 1. Unlike the other flag sections, this does
            // not go through BitMisc.FromReverseBitArray.
            byte[] _Security_Items = new byte[aux_Security_Items.Count / 8];
            aux_Security_Items.CopyTo(_Security_Items, 0);
            buffer.Add(_Security_Items);
            return buffer;
        }
    }
}
