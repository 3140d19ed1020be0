/*
 * Serializes the CAN, sensor, datalogger, LED and security settings held in Ajuste into ByteArray
 * buffers for Converter_157, plus a forwarding overload for ECU tables. Each GetBuffer method
 * starts a new ByteArray and appends fields in a fixed order, so the order of the Add calls is the
 * byte layout, and composite builders such as DataloggerGetBuffer, LedsConfigGetBuffer and
 * SecurityConfigGetBuffer concatenate the results of smaller builders. Boolean options are packed
 * into BitArrays and turned into bytes through BitMisc.FromReverseBitArray, while the ID enable
 * lists and security item locks use BitArray.CopyTo instead. Most methods only read Ajuste, but
 * DataloggerFTManagerSettingsGetBuffer removes entries from Ajuste.Datalogger.FTManagerChannels,
 * and that change remains after it returns.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors;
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
    public partial class Converter_157 : IConverter
    {
        #region - CAN

        /// <summary>
        /// Packs the CAN flags into a 16-bit word: bits 0, 1, 8 and 9 are always false, bits 2 to 4
        /// hold the CAN B options and bits 10 to 12 the matching CAN A options, and each mode takes
        /// three bits in reversed order.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(16, false);
            flags.Set(0, false);
            flags.Set(1, false);
            flags.Set(2, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);
            flags.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            flags.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);

            // BitArray built from an int puts the least significant bit at index 0, so the mode's
            // bits 2, 1 and 0 land in flags 5, 6 and 7. For CAN_B_Mode = 3 (binary 011):
            // canB[2]=0, canB[1]=1, canB[0]=1, giving flag5=0, flag6=1, flag7=1. Mode bits above
            // bit 2 are dropped.
            BitArray canB = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            flags.Set(5, canB[2]);
            flags.Set(6, canB[1]);
            flags.Set(7, canB[0]);

            flags.Set(8, false);
            flags.Set(9, false);

            flags.Set(10, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);
            flags.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            flags.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);

            // Same three-bit reversal as CAN B, written into flags 13 to 15; for CAN_A_Mode = 4
            // (binary 100) this gives flag13=1, flag14=0, flag15=0.
            BitArray canA = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            flags.Set(13, canA[2]);
            flags.Set(14, canA[1]);
            flags.Set(15, canA[0]);

            //bytes de leitura em que os bits sao lidos em ordem inversa à array, byte a byte.
            byte[] bytes = BitMisc.FromReverseBitArray(flags);

            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Copies the first CANDATAID_EN_SIZE entries of CanDataID_EN into bytes. CanDataID_EN must
        /// hold at least that many entries or the indexer fails.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray idEnflags = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                idEnflags[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            // The byte count is CANDATAID_EN_SIZE / 8, so the size must be a multiple of 8.
            // Otherwise integer division leaves the array too short and CopyTo throws.
            byte[] bytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];

            // CopyTo is used here, not FromReverseBitArray, so entry 0 becomes the least
            // significant bit of byte 0, entry 8 the least significant bit of byte 1, and so on.
            idEnflags.CopyTo(bytes, 0);
            buffer.Add(bytes);

            return buffer;
        }


        /// <summary>
        ///  GMLAN INFO
        /// </summary>
        /// <returns></returns>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Sized with CANDATAID_EN_SIZE, like the data ID list, so this buffer has the same
            // length as CanDataID_EN_GetBuffer's and CanGMLan_EN must hold at least that many
            // entries.
            BitArray idGMflags = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                idGMflags[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }

            byte[] bytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];

            idGMflags.CopyTo(bytes, 0);

            buffer.Add(bytes);

            return buffer;

        }

        /// <summary>
        /// Writes the eight EGT A channel values as eight consecutive UInt16 fields, in order 1 to
        /// 8. Convert.ToUInt16 throws OverflowException for a value below 0 or above 65535.
        /// </summary>
        private ByteArray CanEgt_A_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

            return buffer;
        }

        /// <summary>
        /// Same layout as the EGT A buffer, taken from the CAN B EGT channel set.
        /// </summary>
        private ByteArray CanEgt_B_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return buffer;
        }

        /// <summary>
        /// Eight UInt16 fields for the 8-key keypad, channels 1 to 8 in order.
        /// </summary>
        private ByteArray CanKeyPad_8_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));

            return buffer;
        }

        /// <summary>
        /// Eight UInt16 fields for the 8M keypad, with the same order and conversion as the plain
        /// 8-key keypad.
        /// </summary>
        private ByteArray CanKeyPad_8M_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8));

            return buffer;
        }

        /// <summary>
        /// Only five fields are written here, so this buffer is shorter than the 8-key ones.
        /// </summary>
        private ByteArray CanKeyPad_5_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5));


            return buffer;
        }

        /// <summary>
        /// Four UInt16 fields, channels 1 to 4.
        /// </summary>
        private ByteArray CanKeyPad_4_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4));


            return buffer;
        }

        /// <summary>
        /// Only bits 0 to 4 carry alarm options, and bits 5 to 15 stay false in the 16-bit word.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(16, false);
            flags.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            flags.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            flags.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            flags.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            flags.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            //bytes de leitura em que os bits sao lidos em ordem inversa à array, byte a byte.
            byte[] bytes = BitMisc.FromReverseBitArray(flags);

            buffer.Add(bytes);

            return buffer;
        }
        #endregion

        #region - SENSORS

        /// <summary>
        /// Lambda flags come first and EGT flags second; anything reading this buffer depends on
        /// that order.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(SensorLambdaFlags_GetBuffer());
            buffer.Add(SensorEgtFlags_GetBuffer());

            return buffer;
        }

        /// <summary>
        /// Three position options fill bits 0 to 2 of a 16-bit word, and the remaining bits are
        /// zero.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(16, false);
            flags.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            flags.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            flags.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);


            //bytes de leitura em que os bits sao lidos em ordem inversa à array, byte a byte.
            byte[] bytes = BitMisc.FromReverseBitArray(flags);

            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Same bit assignment as the lambda flags, read from the EGT sensor settings.
        /// </summary>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(16, false);
            flags.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            flags.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            flags.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);


            //bytes de leitura em que os bits sao lidos em ordem inversa à array, byte a byte.
            byte[] bytes = BitMisc.FromReverseBitArray(flags);

            buffer.Add(bytes);

            return buffer;
        }

        #endregion

        #region - DATALOGGER

        /// <summary>
        /// Layout: flags, RPM_Start, SampleRate, Speed_Start, the finish timeout, a zero UInt16
        /// placeholder, ChannelCount, then one ID/divider pair for each channel. Default pairs pad
        /// the list up to DATALOGGER_CHANNELS_CAPACITY_256.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(DataloggerFlags_GetBuffer());
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // The timeout is stored in units of 0.01. Convert.ToUInt16 rounds instead of
            // truncating, so 0.29 / 0.01 = 28.999999999999996 still becomes 29, and 2.5 becomes
            // 250.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
            buffer.Add(Convert.ToUInt16(0));  //unUsed

            // ChannelCount is written as its own value. The loops below use Channels.Count, so the
            // two numbers can differ.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

            // Each channel takes two UInt16 fields: its ID and then its clock divider.
            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }

            //preenche espaço não utilizado.
            for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count; i++)
            {
                // Padding pairs use the ID and divider of a freshly constructed
                // DataloggerChannelItem. When Channels.Count is at or above the capacity, this
                // loop does not run.
                DataloggerChannelItem channel = new DataloggerChannelItem();
                buffer.Add(Convert.ToUInt16(channel.ChannelID));
                buffer.Add(Convert.ToUInt16(channel.ChannelDivClock));
            }

            return buffer;
        }

        /// <summary>
        /// Packs the datalogger options into 16 bits: bits 0 to 3 are the booleans, bit 4 the start
        /// reference, bits 5 and 6 the start mode, and bits 7 to 9 further booleans. Bits 10 to 15
        /// are zero.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(16, false);
            flags.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            flags.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            flags.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            flags.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);

            //24.07.2019 - Alterado para manter compatibilidade em vez de sustituir por DataloggerStartRefEnum
            flags.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);

            // Only the low two bits of StartMode are used, reversed: bit 1 goes to flag 5 and bit
            // 0 to flag 6. StartMode = 2 (binary 10) gives flag5=1, flag6=0.
            BitArray dataloggerMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            flags.Set(5, dataloggerMode[1]);
            flags.Set(6, dataloggerMode[0]);

            // Bit 7 holds the map export option, bit 8 the switch inversion and bit 9 automatic
            // erase.
            flags.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            flags.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
            flags.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

            //bytes de leitura em que os bits sao lidos em ordem inversa à array, byte a byte.
            byte[] bytes = BitMisc.FromReverseBitArray(flags);

            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// buffer para DataloggerFTManagerSettings
        /// </summary>
        /// <returns></returns>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            // Builds a block of exactly FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL bytes. It holds the
            // version, the channel count, and then for each channel its ID, a flag byte, six byte
            // fields and scaled min/max Int16 values.
            ByteArray buffer = new ByteArray();

            //Remove os canais não utilizados
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            // RemoveAll changes the shared FTManagerChannels list itself, so these channel types
            // are gone from Ajuste for every later reader, not just from this buffer.
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel4Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel5Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel6Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex);


            //garante que o tamanho da lista não exceda a capacidade
            int tam = Ajuste.Datalogger.FTManagerChannels.Count;
            // At most FTMANAGER_SETTINGS_CAPACITY_V2 channels are written. Extra channels stay in
            // the list but are left out of the buffer.
            if (tam > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
                tam = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;

            // The version comes first, then the number of channel records actually written (tam),
            // not the list length.
            buffer.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);
            buffer.Add(Convert.ToUInt16(tam));

            //preenchendo 
            for (int i = 0; i < tam; i++)
            {
                FTManagerChannelConfig item = Ajuste.Datalogger.FTManagerChannels[i];

                buffer.Add(Convert.ToUInt16(item.ChannelID));

                // One byte per channel: bits 0 to 5 carry the six options and bits 6 and 7 are
                // zero.
                BitArray flags = new BitArray(8, false);
                flags.Set(0, item.Enable);
                flags.Set(1, item.Visible);
                flags.Set(2, item.FixScale);
                flags.Set(3, item.MinAuto);
                flags.Set(4, item.MaxAuto);
                flags.Set(5, item.TimeBased);

                byte[] bytes = BitMisc.FromReverseBitArray(flags);
                buffer.Add(bytes);

                // Colour, smoothing, group and order are one byte each. Convert.ToByte throws
                // OverflowException if any is outside 0 to 255.
                buffer.Add(Convert.ToByte(item.ColorR));
                buffer.Add(Convert.ToByte(item.ColorG));
                buffer.Add(Convert.ToByte(item.ColorB));
                buffer.Add(Convert.ToByte(item.Smooth));
                buffer.Add(Convert.ToByte(item.Group));
                buffer.Add(Convert.ToByte(item.Order));

                // GetMeasureValue is called with 1 and its result is used as the divisor. The
                // stored min/max are the user's values divided by it, for example MinValue 50 with
                // a result of 0.1 gives 500.
                double value = MeasureValueUtils.GetMeasureValue(item.ChannelID, 1, Ajuste, VERSION);

                // A zero divisor turns a zero limit into NaN and a non-zero limit into positive or
                // negative infinity. The checks below map NaN to 0 and clamp infinities to the
                // Int16 range.
                double min = item.MinValue / value;
                double max = item.MaxValue / value;

                //corrigi overflow - int16 vai de -32768 a 32767
                if (double.IsNaN(min))
                {
                    min = 0;
                }
                if (double.IsNaN(max))
                {
                    max = 0;
                }
                // Clamping keeps Convert.ToInt16 from throwing: MaxValue 5000 with a divisor of
                // 0.1 gives 50000, which is stored as 32767.
                if (min < -32768)
                {
                    min = -32768; 
                }
                if (min > 32767)
                {
                    min = 32767;
                }
                if (max < -32768)
                {
                    max = -32768;
                }
                if (max > 32767)
                {
                    max = 32767;
                }


                // Convert.ToInt16 rounds to the nearest integer, so 12.6 is stored as 13.
                buffer.Add(Convert.ToInt16(min));
                buffer.Add(Convert.ToInt16(max));

            }

            //Preenche buffer vazio

            ByteArray aux = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);

            // Copies the serialized bytes into the zero-filled fixed-size buffer. Space left over
            // stays zero, and bytes beyond the fixed size are dropped.
            for (int i = 0; i < buffer.Count; i++)
            {
                if (i < aux.Count)
                    aux[i] = buffer[i];
            }

            return aux;
        }
        #endregion

        #region - LEDS

        /// <summary>
        /// Layout: the LED flag word, day and night brightness as Int16, then the four side LED
        /// blocks in order 1 to 4.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(LedsFlags_GetBuffer());

            //buffer de valores

            buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            buffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));

            //buffer de condicionais dos leds laterais

            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            buffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return buffer;
        }

        /// <summary>
        /// Packs the RPM LED bar options into a 32-bit word: bit 0 is the enable, bits 1 and 2 the
        /// bar mode and bits 3 and 4 the alert mode. Bits 5 to 31 are zero.
        /// </summary>
        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(32, false);
            flags.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

            // The mode is converted with Convert.ToByte, so a value above 255 throws. Only its low
            // two bits are kept, reversed: mode 1 (binary 01) gives flag1=0, flag2=1.
            BitArray ledBarRPM_Mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            flags.Set(1, ledBarRPM_Mode[1]);
            flags.Set(2, ledBarRPM_Mode[0]);

            // The alert mode uses the same two-bit reversal, into flags 3 and 4.
            BitArray ledBarRPM_Alert_Mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            flags.Set(3, ledBarRPM_Alert_Mode[1]);
            flags.Set(4, ledBarRPM_Alert_Mode[0]);


            byte[] bytes = BitMisc.FromReverseBitArray(flags);

            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// One side LED block: the colour as Int16, its flag word, then three condition blocks in
        /// order 1 to 3.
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

        /// <summary>
        /// ColorMode takes bits 0 and 1, reversed as in the other mode fields, and bit 2 is the
        /// enable. ColorMode = 2 gives flag0=1, flag1=0.
        /// </summary>
        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(16, false);
            BitArray ledSideMode = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            flags.Set(0, ledSideMode[1]);
            flags.Set(1, ledSideMode[0]);
            flags.Set(2, ledSideFlags.Enabled);

            byte[] bytes = BitMisc.FromReverseBitArray(flags);

            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Operation, Activation and DashItem are unsigned, while the two limits are signed so that
        /// negative values can be stored.
        /// </summary>
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(ledCondition.Operation));
            buffer.Add(Convert.ToUInt16(ledCondition.Activation));
            buffer.Add(Convert.ToUInt16(ledCondition.DashItem));
            buffer.Add(Convert.ToInt16(ledCondition.ValueInf)); //Pode estar -1 para efeitos de desativação
            buffer.Add(Convert.ToInt16(ledCondition.ValueSup));

            return buffer;
        }
        #endregion

        #region - SECURITY

        /// <summary>
        /// Concatenates the security flags, the fixed-length tuner password and the item lock
        /// bitmap, in that order.
        /// </summary>
        private ByteArray SecurityConfigGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(SecurityFlags_GetBuffer());
            buffer.Add(Security_Tuner_Password_GetBuffer());
            buffer.Add(Security_Tuner_Items_GetBuffer());


            return buffer;
        }

        /// <summary>
        /// Uses a 32-bit word in which only bit 0 (serial number lock) and bit 1 (tuner enabled)
        /// are set from the config.
        /// </summary>
        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray flags = new BitArray(32, false);

            flags.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            flags.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            byte[] bytes = BitMisc.FromReverseBitArray(flags);

            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Writes exactly PASSWORD_MAX_SIZE entries: the stored password is decrypted with
        /// AES256.Decrypt, then cut off at that length or padded with zero bytes. A null or empty
        /// stored password yields all zeros, and Decrypt is not called.
        /// </summary>
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            string pswWithZero = "";
            if (!string.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                pswWithZero = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (pswWithZero.Length > i)
                    buffer.Add(pswWithZero[i]);
                else
                    buffer.Add((byte)0);
            }

            return buffer;
        }

        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Every bit starts as true, and only indices that are defined in the enum and have a
            // matching list entry are overwritten with that entry's Locked value. All other
            // indices stay true.
            BitArray flags = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);


            for (int i = 0; i < flags.Count; i++)
            {
                // Enum.IsDefined checks index i against the values of SecurityItemEnum, so gaps in
                // the enum values are skipped.
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    //pode não ter o item no enum. e nesse caso fica desbloqueado e não é adicionado menu na lista.
                    SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;

                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
                        flags.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
                }
            }

            // ITEMS_MAX_SIZE must be a multiple of 8 for CopyTo to fit, and the bits are written
            // least significant first, without the reversal used for the flag words.
            byte[] bytes = new byte[flags.Count / 8];
            flags.CopyTo(bytes, 0);

            buffer.Add(bytes);

            return buffer;
        }
        #endregion

        #region - Obsolete Code - table share editor

        /// <summary>
        /// Forwards to the full overload, passing dimensions one larger than the row and column
        /// counts. For 16 Linhas and 20 Colunas it passes 17 and 21.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
                  return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }
        #endregion
    }

}
