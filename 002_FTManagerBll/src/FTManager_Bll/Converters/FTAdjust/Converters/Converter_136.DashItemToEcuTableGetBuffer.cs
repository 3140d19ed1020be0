/*
 * Serializes the settings held in Ajuste into the byte layouts for dash items, CAN, sensors,
 * datalogger, FTManager datalogger channels, LEDs and ECU tables. Each top-level method builds a
 * ByteArray by concatenating smaller per-section buffers, so the order of the Add calls is the
 * layout itself. Boolean options are packed into a fixed-size BitArray and turned into bytes by
 * BitMisc.FromReverseBitArray, and multi-bit enum modes are split into individual bits first.
 * Every method reads the shared Ajuste instance. DataloggerFTManagerSettingsGetBuffer also trims
 * Ajuste.Datalogger.FTManagerChannels in place, and that change outlasts the call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_136 : IConverter
    {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue so that channel scaling is computed for this
        /// layout version.
        /// </summary>
        private static readonly int VERSION = 136;

        /// <summary>
        /// Builds eleven 16-bit fields in a fixed order: position, component type and item, a
        /// constant zero in the fifth slot, display range, alarm type and limits, then the caution
        /// value. The zero keeps the later fields at their positions. Any value outside the Int16
        /// or UInt16 range makes Convert throw OverflowException.
        /// </summary>
        private ByteArray DashItem_GetBuffer(FTManager_Bll.FTAdjust.Interface.InterfaceDashItem interfaceDashItem)
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToInt16(interfaceDashItem.Row));
            buffer.Add(Convert.ToInt16(interfaceDashItem.Column));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            buffer.Add(Convert.ToUInt16(0));
            buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            buffer.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return buffer;
        }

        /// <summary>
        /// Concatenates the CAN sections in a fixed order: flag word, alarm flag word, data ID
        /// enable bits, then EGT A and EGT B channel lists. Changing this order shifts every later
        /// offset.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();
            try
            {
                buffer.Add(CanFlags_GetBuffer());
                buffer.Add(CanAlarmFlags_GetBuffer());
                buffer.Add(CanDataID_EN_GetBuffer());
                buffer.Add(CanEgt_A_Channels_GetBuffer());
                buffer.Add(CanEgt_B_Channels_GetBuffer());

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return buffer;
        }



        /// <summary>
        /// Packs CAN B into bits 3–7 and CAN A into bits 11–15 of one 16-bit word, with bits 0–2
        /// and 8–10 left at zero. Each mode takes three bits and is written with its most
        /// significant bit first.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bits = new BitArray(16, false);

            bits.Set(0, false);
            bits.Set(1, false);
            bits.Set(2, false);
            bits.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            bits.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);

            #region CAN_B_Mode
            // BitArray(int[]) puts the mode's least significant bit at index 0, so index 2 goes to
            // bit 5 and index 0 to bit 7. For example, mode 1 (binary 001) sets only bit 7. Mode
            // bits above the third are dropped.
            BitArray bitsCanBMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            bits.Set(5, bitsCanBMode[2]);
            bits.Set(6, bitsCanBMode[1]);
            bits.Set(7, bitsCanBMode[0]);
            #endregion

            bits.Set(8, false);
            bits.Set(9, false);
            bits.Set(10, false);
            bits.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            bits.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);

            #region CAN_A_Mode
            // Same three-bit reversal as CAN B, placed at bits 13–15. For example, mode 4 (binary
            // 100) sets only bit 13.
            BitArray bitsCanAMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            bits.Set(13, bitsCanAMode[2]);
            bits.Set(14, bitsCanAMode[1]);
            bits.Set(15, bitsCanAMode[0]);
            #endregion


            // The word is passed to BitMisc.FromReverseBitArray, and the bytes it returns are what
            // is stored, so the bit indexes above only have meaning together with that conversion.
            buffer.Add(BitMisc.FromReverseBitArray(bits));

            return buffer;
        }

        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Ajuste.CanConfig.CanDataID_EN must hold at least CANDATAID_EN_SIZE entries, or the
            // copy loop indexes past its end.
            BitArray bits = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bits[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            // BitArray.CopyTo packs eight bits per byte with the lowest index in each byte's least
            // significant bit, so entry 9 lands in byte 1, bit 1. The size must be a multiple of
            // 8, otherwise the integer division makes this array too short and CopyTo throws.
            byte[] buffer_bits = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bits.CopyTo(buffer_bits, 0);

            buffer.Add(buffer_bits);

            return buffer;
        }

        /// <summary>
        /// Writes eight unsigned 16-bit EGT channel assignments, Channel_1 first. A negative value
        /// makes Convert.ToUInt16 throw.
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
        /// Same eight-field layout as the A list, taken from the B channels.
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
        /// Only bits 0–4 carry alarm flags, and the remaining eleven bits of the 16-bit word stay
        /// zero.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            bits.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            bits.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            bits.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            bits.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            buffer.Add(BitMisc.FromReverseBitArray(bits));

            return buffer;
        }

        /// <summary>
        /// Lambda flag word first, then EGT flag word, each 16 bits wide.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();
            try
            {
                buffer.Add(SensorLambdaFlags_GetBuffer());
                buffer.Add(SensorEgtFlags_GetBuffer());

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return buffer;
        }

        /// <summary>
        /// Bits 0–2 select cylinder, side and exhaust sensors, and the rest of the word is zero.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bits.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bits.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            buffer.Add(BitMisc.FromReverseBitArray(bits));

            return buffer;
        }

        /// <summary>
        /// Same bit layout as the lambda flags, read from the EGT settings.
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
        /// Header fields are followed by one (ID, clock divider) pair per configured channel, then
        /// default pairs until DATALOGGER_CHANNELS_CAPACITY_128 pairs exist. If there are more
        /// channels than that capacity, the padding loop does not run and every channel is still
        /// written. ChannelCount is written as stored, without being checked against
        /// Channels.Count.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray buffer = new ByteArray();
            try
            {
                buffer.Add(DataloggerFlags_GetBuffer());
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
                // Stores the timeout in hundredths. For example, 1.5 becomes 150. Convert.ToUInt16
                // rounds to the nearest integer, so a floating result such as 149.9999 still gives
                // 150.
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
                // A constant zero fills this slot between the timeout and the channel count.
                buffer.Add(Convert.ToUInt16(0));
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

                // Datalogger Enabled Channels
                for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
                {
                    buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                    buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
                }

                // Padding
                for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_128 - Ajuste.Datalogger.Channels.Count; i++)
                {
                    // Padding pairs take their values from a freshly constructed
                    // DataloggerChannelItem, so they match a default channel.
                    buffer.Add(Convert.ToUInt16(new FTManager_Bll.FTAdjust.Datalogger.DataloggerChannelItem().ChannelID));
                    buffer.Add(Convert.ToUInt16(new FTManager_Bll.FTAdjust.Datalogger.DataloggerChannelItem().ChannelDivClock));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return buffer;
        }

        /// <summary>
        /// Bits 0–3 are plain booleans. Bit 4 is set only when Auto_Reference is Speed, and any
        /// other reference leaves it zero.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Datalogger Initial Flags
            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            bits.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bits.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bits.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            bits.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == FTManager_Bll.FTAdjust.Datalogger.DataloggerFlagsType.DataloggerStartRefEnum.Speed);

            #region StartMode
            // Only the two low bits of StartMode are kept, most significant first. For example,
            // StartMode 2 (binary 10) sets bit 5 and clears bit 6.
            BitArray bitsStartMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            bits.Set(5, bitsStartMode[1]);
            bits.Set(6, bitsStartMode[0]);
            #endregion

            bits.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);

            buffer.Add(BitMisc.FromReverseBitArray(bits));

            return buffer;
        }

        /// <summary>
        /// Before writing, this permanently removes the four channel IDs below from Ajuste and
        /// truncates the list to FTMANAGER_SETTINGS_CAPACITY_V1. Then it writes a count and one
        /// record per channel: a 16-bit ID, a flag byte, RGB, smoothing, group and order bytes, and
        /// scaled min and max. The result is copied into a fixed-size buffer.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Remove FTManager Main Channels from Settings
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);
            // Drops the excess from the end. For example, with capacity N and N+3 channels,
            // RemoveRange(N, 3) keeps the first N.
            if (Ajuste.Datalogger.FTManagerChannels.Count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                Ajuste.Datalogger.FTManagerChannels.RemoveRange(DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1, Ajuste.Datalogger.FTManagerChannels.Count - DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1);

            // Channel Counter
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.FTManagerChannels.Count));
            // Channel Configuration
            for (int i = 0; i < Ajuste.Datalogger.FTManagerChannels.Count; i++)
            {
                FTManager_Bll.FTAdjust.Datalogger.FTManagerChannelConfig channelItem = Ajuste.Datalogger.FTManagerChannels[i];
                buffer.Add(Convert.ToUInt16(channelItem.ChannelID));

                //Add flags
                BitArray bits = new BitArray(8, false);
                bits.Set(0, channelItem.Enable);
                bits.Set(1, channelItem.Visible);
                bits.Set(2, channelItem.FixScale);
                bits.Set(3, channelItem.MinAuto);
                bits.Set(4, channelItem.MaxAuto);
                bits.Set(5, channelItem.TimeBased);

                buffer.Add(BitMisc.FromReverseBitArray(bits));

                // Color, smoothing, group and order must each fit 0–255, or Convert.ToByte throws.
                buffer.Add(Convert.ToByte(channelItem.ColorR));
                buffer.Add(Convert.ToByte(channelItem.ColorG));
                buffer.Add(Convert.ToByte(channelItem.ColorB));

                buffer.Add(Convert.ToByte(channelItem.Smooth));
                buffer.Add(Convert.ToByte(channelItem.Group));
                buffer.Add(Convert.ToByte(channelItem.Order));

                // Min and max are divided by the value GetMeasureValue returns for this channel at
                // an input of 1, which rescales them to the integer units written below.
                double divisor = Util.MeasureValueUtils.GetMeasureValue(channelItem.ChannelID, 1, this.Ajuste, Converter_136.VERSION);

                double minValue = (channelItem.MinValue) / divisor;
                double maxValue = (channelItem.MaxValue) / divisor;
                                

                // A 0/0 division gives NaN, which is written as 0, and a zero divisor with a
                // nonzero value gives infinity, which the clamps catch. Clamping to the Int16
                // range prevents OverflowException. For example, a max of 5000 with a divisor of
                // 0.1 gives 50000, which is written as 32767.
                if (double.IsNaN(minValue)) minValue = 0;
                if (double.IsNaN(maxValue)) maxValue = 0;
                if (minValue < Int16.MinValue) minValue = Int16.MinValue;
                if (minValue > Int16.MaxValue) minValue = Int16.MaxValue;
                if (maxValue < Int16.MinValue) maxValue = Int16.MinValue;
                if (maxValue > Int16.MaxValue) maxValue = Int16.MaxValue;

                // Convert.ToInt16 rounds halves to even, so 2.5 is written as 2 and 3.5 as 4.
                buffer.Add(Convert.ToInt16(minValue));
                buffer.Add(Convert.ToInt16(maxValue));
            }

            // Buffer Padding
            ByteArray bufferOut = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_V1]);
            // Copy data to the final buffer with the correct padding.
            for (int i = 0; i < buffer.Count; i++)
            {
                // The destination is pre-zeroed to FTMANAGER_SETTINGS_BUFFER_SIZE_V1 bytes.
                // Shorter data leaves trailing zeros, and bytes beyond that size are dropped.
                if (i < bufferOut.Count) bufferOut[i] = buffer[i];
            }
            return bufferOut;
        }

        /// <summary>
        /// Writes the LED flag word, day and night brightness as signed 16-bit values, then the
        /// four side LED blocks in order 1 to 4.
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

        /// <summary>
        /// Uses a 32-bit word of which only bits 0–4 are set: bit 0 is the RPM bar enable, and bits
        /// 1–2 and 3–4 hold two-bit modes.
        /// </summary>
        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // LED System Flags
            BitArray bits = new BitArray(32, false);

            bits.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

            #region LedBarRPM_Mode
            // The mode must fit in a byte for Convert.ToByte. Only its two low bits are used, most
            // significant first, so mode 1 sets bit 2 and clears bit 1.
            BitArray bitsLedBarRPM_Mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            bits.Set(1, bitsLedBarRPM_Mode[1]);
            bits.Set(2, bitsLedBarRPM_Mode[0]);
            #endregion

            #region LedBarRPM_Alert_Mode
            // Alert mode uses the same two-bit reversal at bits 3–4. For example, mode 3 sets both
            // bits.
            BitArray bitsLedBarRPM_Alert_Mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            bits.Set(3, bitsLedBarRPM_Alert_Mode[1]);
            bits.Set(4, bitsLedBarRPM_Alert_Mode[0]);
            #endregion

            buffer.Add(BitMisc.FromReverseBitArray(bits));

            return buffer;
        }

        /// <summary>
        /// Each side LED block is a 16-bit color, a 16-bit flag word, and three condition records
        /// of five 16-bit fields each.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(FTManager_Bll.FTAdjust.Leds.LedsSide ledSideConfig)
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToInt16(ledSideConfig.Color));
            buffer.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));

            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            buffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return buffer;
        }

        private ByteArray LedsSideFlags_GetBuffer(FTManager_Bll.FTAdjust.Leds.LedsSideFlagsType ledSideFlags)
        {
            ByteArray buffer = new ByteArray();

            BitArray bits = new BitArray(16, false);

            #region ColorMode
            // ColorMode's two low bits go to bits 0–1, most significant first, and the Enabled
            // flag follows at bit 2.
            BitArray bitsColorMode = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            bits.Set(0, bitsColorMode[1]);
            bits.Set(1, bitsColorMode[0]);
            #endregion

            bits.Set(2, ledSideFlags.Enabled);

            buffer.Add(BitMisc.FromReverseBitArray(bits));

            return buffer;
        }

        /// <summary>
        /// Operation, activation and dash item are written unsigned, while the lower and upper
        /// thresholds are signed.
        /// </summary>
        private ByteArray LedsSideCondition_GetBuffer(FTManager_Bll.FTAdjust.Leds.LedsSideCondition ledCondition)
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(ledCondition.Operation));
            buffer.Add(Convert.ToUInt16(ledCondition.Activation));
            buffer.Add(Convert.ToUInt16(ledCondition.DashItem));
            buffer.Add(Convert.ToInt16(ledCondition.ValueInf));
            buffer.Add(Convert.ToInt16(ledCondition.ValueSup));

            return buffer;
        }

        /// <summary>
        /// Passing counts plus one makes the full overload, which decrements both, write exactly
        /// the table's own rows and columns with no padding.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(
            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable ecuTable,
            string name,
            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum rowType,
            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum colType,
            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum valType
            )
        {
            return this.EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        /// <summary>
        /// The rows and cols arguments are one more than the number of breakpoints written. The
        /// header still records the table's real counts as bytes, and either count above 255
        /// throws. For example, a table with 2 rows and 3 columns called with rows=5 and cols=5
        /// writes the header 2, 3, then four column breakpoints (three real and one zero), then
        /// four row records of one breakpoint and four values each. The last two of those row
        /// records are all zeros. Passing values smaller than the counts truncates the data while
        /// the header still shows the full counts.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(
            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable ecuTable,
            string name,
            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum rowType,
            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum colType,
            FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum valType,
            int rows,
            int cols)
        {
            ByteArray buffer = new ByteArray();
            try
            {
                rows--;
                cols--;
                // Each breakpoint and cell value is multiplied by the factor for its type before
                // Convert.ToInt16, which rounds and throws when the scaled value leaves the Int16
                // range.
                double rf = FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.FatorConversao(rowType);
                double cf = FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.FatorConversao(colType);
                double vf = FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.FatorConversao(valType);

                // Table Header
                buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
                buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));
                double col = 0;
                for (int c = 0; c < cols; c++)
                {
                    if (c < ecuTable.Colunas.Count) col = ecuTable.Colunas[c];
                    else col = 0;
                    buffer.Add(Convert.ToInt16(col * cf));
                }

                // Table Rows
                double row = 0;
                for (int l = 0; l < rows; l++)
                {
                    if (l < ecuTable.Linhas.Count)
                    {
                        row = ecuTable.Linhas[l];
                        buffer.Add(Convert.ToInt16(row * rf));

                        double value = 0;
                        for (int c = 0; c < cols; c++)
                        {
                            // Tabela is indexed by the row and column breakpoint values themselves
                            // rather than by their positions.
                            if (c < ecuTable.Colunas.Count) value = ecuTable.Tabela[row][ecuTable.Colunas[c]];
                            else value = 0;
                            buffer.Add(Convert.ToInt16(value * vf));
                        }
                    }
                    else
                    {
                        // Padding rows beyond the table's real rows write a zero breakpoint
                        // followed by cols zero values, keeping every row record the same length.
                        row = 0;
                        buffer.Add(Convert.ToInt16(row * rf));

                        double value = 0;
                        for (int c = 0; c < cols; c++)
                        {
                            buffer.Add(Convert.ToInt16(value * vf));
                        }
                    }
                }

            }
            catch (Exception ex)
            {

                throw ex;
            }

            return buffer;
        }

    }
}
