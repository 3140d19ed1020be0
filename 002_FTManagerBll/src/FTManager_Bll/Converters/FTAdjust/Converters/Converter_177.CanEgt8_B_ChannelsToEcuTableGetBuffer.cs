/*
 * Builds the byte buffers this converter produces from several groups of the Ajuste settings: CAN
 * channel assignments and alarm flags, sensor flags, datalogger setup, FTManager channel display
 * settings, LED configuration and security settings. Most builders start from a new ByteArray and
 * append values in a fixed order, so the order of the Add calls is the byte layout. Boolean
 * options are packed by position into a BitArray and turned into bytes through
 * BitMisc.FromReverseBitArray; the security item mask instead uses BitArray.CopyTo. Composite
 * builders concatenate the output of the smaller ones, so their call order also fixes the layout.
 * All methods read the shared Ajuste object, and DataloggerFTManagerSettingsGetBuffer also removes
 * entries from its FTManagerChannels list.
 */
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Leds;
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Tables;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_177 : IConverter
    {

        #region Funcões Auxiliares

        #region CanMessages

        /// <summary>
        /// Appends the eight B-group EGT channel assignments in order Channel_1 to Channel_8, each
        /// converted to a 16-bit unsigned value; Convert.ToUInt16 throws OverflowException for
        /// numbers below 0 or above 65535.
        /// </summary>
        private ByteArray CanEgt8_B_Channels_GetBuffer()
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
        /// Same pattern as the eight-channel builder, but only Channel_1 to Channel_4 of the A
        /// group are written.
        /// </summary>
        private ByteArray CanEgt4_A_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4));
            return buffer;
        }

        /// <summary>
        /// Four B-group channels of the four-channel EGT settings, kept separate from the
        /// eight-channel B group above.
        /// </summary>
        private ByteArray CanEgt4_B_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4));
            return buffer;
        }

        /// <summary>
        /// Four C-group channels, written in channel order as 16-bit unsigned values.
        /// </summary>
        private ByteArray CanEgt4_C_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4));
            return buffer;
        }

        /// <summary>
        /// Four D-group channels, written in channel order as 16-bit unsigned values.
        /// </summary>
        private ByteArray CanEgt4_D_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4));
            return buffer;
        }

        /// <summary>
        /// Eight keypad channel assignments in channel order; the layout matches the eight-channel
        /// EGT builder.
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
        /// Same eight-value layout as CanKeyPad_8_Channels_GetBuffer, read from the
        /// CanKeyPad_8M_Channels settings.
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
        /// Five keypad channels, so this block is one value longer than the four-channel keypad
        /// block.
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
        /// Four keypad channels in channel order.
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

        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // A 16-bit mask starts all false; only bits 0 to 4 are assigned, so the other eleven
            // stay clear.
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            bitArray.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            bitArray.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            bitArray.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            bitArray.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            byte[] bytes = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bytes);

            return buffer;
        }

        #endregion

        #region SensorsConfig

        /// <summary>
        /// Lambda flags are written before EGT flags; swapping these calls would change the layout.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Each flag block is a 16-bit mask passed through BitMisc.FromReverseBitArray, and the
            // two blocks are appended one after the other.
            buffer.Add(SensorLambdaFlags_GetBuffer());
            buffer.Add(SensorEgtFlags_GetBuffer());

            return buffer;
        }

        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Only bits 0 to 2 carry values (cylinder, side, exhaust); bits 3 to 15 stay false.
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bitArray.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bitArray.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            byte[] bytes = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bytes);

            return buffer;
        }

        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Uses the same bit positions as the lambda flags, read from the EGT flag settings.
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            bitArray.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            bitArray.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            byte[] bytes = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bytes);

            return buffer;
        }
        #endregion

        #region Datalogger

        /// <summary>
        /// Layout is flags, RPM start, sample rate, speed start, finish timeout, a zero word,
        /// channel count, then exactly DATALOGGER_CHANNELS_CAPACITY_256 channel pairs.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(DataloggerFlags_GetBuffer());
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // Dividing by 0.01 expresses the timeout in hundredths; for example 2.5 becomes 250.
            // Convert.ToUInt16(double) rounds to the nearest integer, ties to even, and throws
            // above 65535.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
            buffer.Add(Convert.ToUInt16(0));  //ms_multiply
            // ChannelCount is written as stored, while the loops below use Channels.Count.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

            // Each configured channel adds its ID and then its clock divider.
            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }

            // Pads the channel list with default entries up to capacity; for example 10 configured
            // channels add 246 default pairs. If Channels.Count exceeds the capacity, the bound is
            // negative and no padding is added.
            for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count; i++)
            {
                // Default ID and divider values come from a freshly constructed
                // DataloggerChannelItem.
                DataloggerChannelItem channelItem = new DataloggerChannelItem();
                buffer.Add(Convert.ToUInt16(channelItem.ChannelID));
                buffer.Add(Convert.ToUInt16(channelItem.ChannelDivClock));
            }

            return buffer;
        }

        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            bitArray.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bitArray.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bitArray.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            // Bit 4 is set only when Auto_Reference equals the Speed enum value; any other
            // reference leaves it false.
            bitArray.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);

            // StartMode is expanded into its individual bits so that its two low bits can be
            // placed separately.
            BitArray tempBit = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            // The two bits go in reverse order: bit 5 gets the mode's bit 1 and bit 6 its bit 0,
            // so StartMode 2 sets bit 5 only. Any higher bits of StartMode are dropped.
            bitArray.Set(5, tempBit[1]);
            bitArray.Set(6, tempBit[0]);

            // Bits 7 to 9 follow the two-bit start mode; bits 10 to 15 stay false.
            bitArray.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            bitArray.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
            bitArray.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

            byte[] bytes = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bytes);

            return buffer;
        }

        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Removes these channel IDs from the shared FTManagerChannels list in place before the
            // count is taken, so after this call the Ajuste object no longer holds them.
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

            int numItems = Ajuste.Datalogger.FTManagerChannels.Count;
            // Caps the written entries at FTMANAGER_SETTINGS_CAPACITY_V2; entries beyond the cap
            // remain in the list but are not written.
            if (numItems > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
            {
                numItems = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            }


            // Header is the settings version followed by the capped item count as a 16-bit
            // unsigned value.
            buffer.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);
            buffer.Add(System.Convert.ToUInt16(numItems));

            for (int i = 0; i < numItems; i++)
            {
                FTManagerChannelConfig item = Ajuste.Datalogger.FTManagerChannels[i];
                buffer.Add(Convert.ToUInt16(item.ChannelID));

                // Eight-bit mask with bits 0 to 5 assigned; bits 6 and 7 stay false.
                BitArray bitArray = new BitArray(8, false);
                bitArray.Set(0, item.Enable);
                bitArray.Set(1, item.Visible);
                bitArray.Set(2, item.FixScale);
                bitArray.Set(3, item.MinAuto);
                bitArray.Set(4, item.MaxAuto);
                bitArray.Set(5, item.TimeBased);

                byte[] bytes = BitMisc.FromReverseBitArray(bitArray);
                buffer.Add(bytes);

                // Color, smoothing, group and order are each written as a single byte;
                // Convert.ToByte throws OverflowException outside 0 to 255.
                buffer.Add(Convert.ToByte(item.ColorR));
                buffer.Add(Convert.ToByte(item.ColorG));
                buffer.Add(Convert.ToByte(item.ColorB));

                buffer.Add(Convert.ToByte(item.Smooth));

                buffer.Add(Convert.ToByte(item.Group));
                buffer.Add(Convert.ToByte(item.Order));

                // The measure value for one unit of this channel is used as a divisor that scales
                // MinValue and MaxValue into raw units; for example a value of 0.1 turns a
                // MinValue of 12.5 into 125.
                double value = MeasureValueUtils.GetMeasureValue(item.ChannelID, 1, Ajuste, VERSION);

                double val1 = (item.MinValue / value);
                double val2 = (item.MaxValue / value);
                // NaN appears when both numerator and divisor are zero and is written as 0. A zero
                // divisor with a non-zero limit gives infinity, which the clamps below pull to
                // -32768 or 32767.
                if (double.IsNaN(val1)) val1 = 0;
                if (double.IsNaN(val2)) val2 = 0;
                // Clamping to the Int16 range keeps Convert.ToInt16 from throwing; it then rounds
                // to the nearest integer, ties to even.
                if (val1 < -32768) val1 = -32768;
                if (val1 > 32767) val1 = 32767;
                if (val2 < -32768) val2 = -32768;
                if (val2 > 32767) val2 = 32767;

                buffer.Add(Convert.ToInt16(val1));
                buffer.Add(Convert.ToInt16(val2));
            }

            //garantir que e enviado sempre o buffer com o tamanho total
            ByteArray newBuffer = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);
            // Copies into a zero-filled array of FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL bytes: a
            // shorter payload is padded with zeros and any bytes beyond the total size are
            // dropped.
            for (int i = 0; i < buffer.Count; i++)
            {
                if (i < newBuffer.Count)
                    newBuffer[i] = buffer[i];
            }

            return newBuffer;
        }

        #endregion

        #region Leds


        /// <summary>
        /// Layout is the 32-bit flag block, day and night brightness as signed 16-bit values, then
        /// the four side LED blocks in order 1 to 4.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray buffer = new ByteArray();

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

            // A 32-bit mask holds the enable bit and two 2-bit mode fields in bits 0 to 4; the
            // rest stay false.
            BitArray bitArray = new BitArray(32, false);
            bitArray.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

            // LedBarRPM_Mode is split into bits with its two low bits in reverse order: bit 1 gets
            // the mode's bit 1 and bit 2 its bit 0. Convert.ToByte throws if the mode is outside 0
            // to 255.
            BitArray tempBit = new BitArray(new Byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            bitArray.Set(1, tempBit[1]);
            bitArray.Set(2, tempBit[0]);

            // The alert mode uses the same reversed two-bit packing in bits 3 and 4; for example a
            // mode of 1 sets bit 4 only.
            tempBit = new BitArray(new Byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            bitArray.Set(3, tempBit[1]);
            bitArray.Set(4, tempBit[0]);

            byte[] bytes = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bytes);


            return buffer;
        }

        /// <summary>
        /// Each side LED writes its color as a signed 16-bit value, its flag block, then exactly
        /// three condition blocks in order.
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

            BitArray bitArray = new BitArray(16, false);

            // ColorMode fills bits 0 and 1 with its two low bits swapped, as in the bar flags, and
            // Enabled goes in bit 2.
            BitArray tempBit = new BitArray(new Byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            bitArray.Set(0, tempBit[1]);
            bitArray.Set(1, tempBit[0]);

            bitArray.Set(2, ledSideFlags.Enabled);

            byte[] bytes = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Operation, Activation and DashItem are written as unsigned 16-bit values, while the
        /// lower and upper limits are signed 16-bit, so negative thresholds are kept.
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

        #endregion

        #region SecurityConfig

        /// <summary>
        /// Flags come first, then the fixed-length password block, then the item lock mask.
        /// </summary>
        private ByteArray SecurityConfigGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(SecurityFlags_GetBuffer());
            buffer.Add(Security_Tuner_Password_GetBuffer());
            buffer.Add(Security_Tuner_Items_GetBuffer());

            return buffer;
        }

        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // A 32-bit mask of which only bits 0 and 1 are set from the settings.
            BitArray bitArray = new BitArray(32, false);
            bitArray.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            bitArray.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            byte[] bytes = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(bytes);

            return buffer;
        }

        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The password is stored encrypted and is decrypted with AES256.Decrypt only when
            // non-empty; null or empty leaves an empty string, which produces an all-zero block.
            string passDecrypt = "";
            if (!String.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                passDecrypt = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);


            // Writes exactly PASSWORD_MAX_SIZE entries: characters past that length are dropped,
            // and positions after the end of the password get a zero byte.
            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (passDecrypt.Length > i)
                    buffer.Add(passDecrypt[i]);
                else
                    buffer.Add((byte)0);
            }

            return buffer;
        }

        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Every bit starts true, so an index with no enum member, or a member with no entry in
            // Lista, is written as set.
            BitArray bitArray = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);

            for (int i = 0; i < bitArray.Count; i++)
            {
                // Enum.IsDefined is called with an int, which requires the enum's underlying type
                // to be int; otherwise it throws ArgumentException.
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;
                    // Only items present in Lista override their bit with Locked; the first
                    // matching entry is used if the list holds duplicates.
                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu) != null)
                    {
                        bitArray.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked);
                    }
                }
            }

            // BitArray.CopyTo puts bit 0 into the lowest bit of byte 0, unlike the other masks,
            // which go through BitMisc.FromReverseBitArray.
            Byte[] bytes = new Byte[bitArray.Count / 8];
            bitArray.CopyTo(bytes, 0);
            buffer.Add(bytes);

            return buffer;
        }
        #endregion


        /// <summary>
        /// Forwards to the wider overload with sizes one larger than the Linhas and Colunas counts;
        /// for example 16 rows and 20 columns pass 17 and 21.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        #endregion
    }
}
