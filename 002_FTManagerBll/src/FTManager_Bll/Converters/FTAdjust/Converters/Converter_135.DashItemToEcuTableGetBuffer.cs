/*
 * Packs parts of the `Ajuste` settings object into flat byte buffers for format version 135: dash
 * items, CAN settings, sensor flags, datalogger settings, the FTManager channel list, LED settings
 * and ECU tables. Each group method builds a ByteArray by appending fields in a fixed order, often
 * through smaller helpers that pack booleans and small enum values into a BitArray and turn it
 * into bytes with BitMisc.FromReverseBitArray. The order and width of each Add set the layout, so
 * moving, adding or removing an Add shifts every field after it.
 * DataloggerFTManagerSettingsGetBuffer also edits Ajuste.Datalogger.FTManagerChannels in place, so
 * code that reads that list after the call sees the filtered, trimmed list.
 */
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_135 : IConverter
    {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue so the scale factors used for FTManager
        /// channel limits are the ones for version 135.
        /// </summary>
        private static readonly int VERSION = 135;




        #region "Convert Dash Itens"

        /// <summary>
        /// Writes eleven 16-bit values in a fixed order. Signed fields go through Convert.ToInt16
        /// and unsigned ones through Convert.ToUInt16, and either throws OverflowException when a
        /// value does not fit its 16-bit range.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray stream = new ByteArray();
            stream.Add(Convert.ToInt16(interfaceDashItem.Row));
            stream.Add(Convert.ToInt16(interfaceDashItem.Column));
            stream.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            stream.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // A constant zero word between DashItem and ExibMin; removing it would move ExibMin
            // and every later field two bytes earlier.
            stream.Add(Convert.ToUInt16(0));
            stream.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            stream.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            stream.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            stream.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            stream.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            stream.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return stream;
        }

        #endregion

        #region "Convert CAN Settings"
        /// <summary>
        /// Concatenates the CAN sub-buffers in this order: main flags, alarm flags, data ID
        /// enables, then the EGT A channels and the EGT B channels.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray stream = new ByteArray();
            try
            {
                stream.Add(this.CanFlags_GetBuffer());
                stream.Add(this.CanAlarmFlags_GetBuffer());
                stream.Add(this.CanDataID_EN_GetBuffer());
                stream.Add(this.CanEgt_A_Channels_GetBuffer());
                stream.Add(this.CanEgt_B_Channels_GetBuffer());
            }
            catch (Exception ex) { throw ex; }

            return stream;
        }

        /// <summary>
        /// Builds one 16-bit flag word with CAN B in positions 0-7 and CAN A in positions 8-15,
        /// using the same layout for each: three false bits, broadcast enable, bus enable, then the
        /// three low bits of the mode.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray stream = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, false);
            bitArray.Set(1, false);
            bitArray.Set(2, false);
            bitArray.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            bitArray.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);

            // BitArray(int[]) puts the least significant bit of the value at index 0;
            // Convert.ToInt16 throws if the mode is above 32767.
            BitArray CAN_B_Mode_Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });

            // Mode bits are written high bit first, so mode 1 (binary 001) sets only position 7
            // and mode 4 (binary 100) sets only position 5. Bits above bit 2 of the mode are
            // dropped.
            bitArray.Set(5, CAN_B_Mode_Bits[2]);
            bitArray.Set(6, CAN_B_Mode_Bits[1]);
            bitArray.Set(7, CAN_B_Mode_Bits[0]);

            bitArray.Set(8, false);
            bitArray.Set(9, false);
            bitArray.Set(10, false);
            bitArray.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            bitArray.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);

            BitArray CAN_A_Mode_Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });

            bitArray.Set(13, CAN_A_Mode_Bits[2]);
            bitArray.Set(14, CAN_A_Mode_Bits[1]);
            bitArray.Set(15, CAN_A_Mode_Bits[0]);

            // Every flag word in this class goes through this same helper, so the bit positions
            // here follow the same convention as the other flag methods.
            byte[] buffer = BitMisc.FromReverseBitArray(bitArray);

            stream.Add(buffer);
            return stream;
        }

        /// <summary>
        /// Copies the CanDataID_EN booleans one to one into a BitArray, which must therefore hold
        /// at least CANDATAID_EN_SIZE entries. BitArray.CopyTo then packs bit i into byte i / 8 at
        /// bit i % 8, least significant bit first, without the reversal helper used for the flag
        /// words.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray stream = new ByteArray();

            BitArray bitArray = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bitArray[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }
            // Integer division sizes the buffer, so CANDATAID_EN_SIZE must be a multiple of 8;
            // otherwise CopyTo has too few bytes and throws ArgumentException.
            byte[] buffer = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bitArray.CopyTo(buffer, 0);
            stream.Add(buffer);
            return stream;
        }

        /// <summary>
        /// Eight unsigned 16-bit EGT channel values for CAN A, written in channel order;
        /// Convert.ToUInt16 throws on negative values or values above 65535.
        /// </summary>
        private ByteArray CanEgt_A_Channels_GetBuffer()
        {
            ByteArray stream = new ByteArray();

            stream.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            stream.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            stream.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            stream.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            stream.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            stream.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            stream.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            stream.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

            return stream;
        }

        /// <summary>
        /// Same eight-value layout as the CAN A channels; in CanSettingsGetBuffer these values come
        /// directly after the CAN A block.
        /// </summary>
        private ByteArray CanEgt_B_Channels_GetBuffer()
        {
            ByteArray stream = new ByteArray();

            stream.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            stream.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            stream.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            stream.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            stream.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            stream.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            stream.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            stream.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return stream;
        }

        /// <summary>
        /// Alarm enables occupy positions 0-4 of a 16-bit word, and positions 5-15 stay false.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray stream = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            bitArray.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            bitArray.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            bitArray.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            bitArray.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);
            byte[] buffer = BitMisc.FromReverseBitArray(bitArray);

            stream.Add(buffer);
            return stream;
        }

        #endregion

        #region "Convert Sensors Settings"

        /// <summary>
        /// Writes the lambda sensor flag word followed by the EGT sensor flag word.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray stream = new ByteArray();
            try
            {
                stream.Add(this.SensorLambdaFlags_GetBuffer());
                stream.Add(this.SensorEgtFlags_GetBuffer());
            }
            catch (Exception ex) { throw ex; }

            return stream;
        }

        /// <summary>
        /// Positions 0-2 hold the cylinder, side and exhaust lambda flags; all other positions of
        /// the 16-bit word are false.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray stream = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bitArray.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bitArray.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            byte[] buffer = BitMisc.FromReverseBitArray(bitArray);

            stream.Add(buffer);
            return stream;
        }

        /// <summary>
        /// Same positions as the lambda word, filled from the EGT sensor flags instead.
        /// </summary>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray stream = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            bitArray.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            bitArray.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            byte[] buffer = BitMisc.FromReverseBitArray(bitArray);

            stream.Add(buffer);
            return stream;
        }

        #endregion


        #region "Datalogger"
        /// <summary>
        /// Writes a header (flag word, RPM start, sample rate, speed start, finish timeout, a zero
        /// word, channel count), followed by one (ChannelID, ChannelDivClock) pair per configured
        /// channel and default pairs for the unused slots up to 128.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray stream = new ByteArray();
            try
            {
                stream.Add(this.DataloggerFlags_GetBuffer());
                stream.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
                stream.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
                stream.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
                // The timeout is stored in hundredths, so 2.5 becomes 250. Convert.ToUInt16 rounds
                // the double to the nearest integer, which absorbs results such as 249.99999, and
                // throws if the result is negative or above 65535.
                stream.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
                stream.Add(Convert.ToUInt16(0));
                // ChannelCount is written as given, while the loops below use Channels.Count, so
                // the two values are not tied to each other here.
                stream.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

                for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
                {
                    stream.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                    stream.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
                }

                // Fills the slots after the configured channels with the values of a new
                // DataloggerChannelItem. If Channels holds 128 or more entries this loop does not
                // run, and the pair list is exactly as long as Channels.
                for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_128 - Ajuste.Datalogger.Channels.Count; i++)
                {
                    stream.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                    stream.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
                }
            }
            catch (Exception ex) { throw ex; }
            return stream;
        }

        /// <summary>
        /// Positions 0-3 hold the enable, auto-start, dash-button and auto-finish flags. Position 4
        /// is true only when Auto_Reference is Speed, positions 5-6 hold the two low bits of
        /// StartMode and position 7 holds ExportMap_EN.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray stream = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            bitArray.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bitArray.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bitArray.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            bitArray.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);

            BitArray datalogStartModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });

            // StartMode is written high bit first, so StartMode 2 (binary 10) sets position 5 and
            // clears position 6; higher bits of StartMode are dropped.
            bitArray.Set(5, datalogStartModeBits[1]);
            bitArray.Set(6, datalogStartModeBits[0]);

            bitArray.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);

            byte[] buffer = BitMisc.FromReverseBitArray(bitArray);

            stream.Add(buffer);
            return stream;
        }

        /// <summary>
        /// Removes four channel types from the shared list, trims the list to capacity, and writes
        /// a count followed by one record per channel. The result is then copied into a zero-filled
        /// buffer of FTMANAGER_SETTINGS_BUFFER_SIZE_V1 bytes.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray stream = new ByteArray();

            // Removal runs before the capacity trim, so excluded channel types never take up one
            // of the limited slots.
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);

            // Trims the list when it is longer than the capacity. RemoveRange starts at the
            // capacity, so the list ends up holding the first capacity channels, and the count
            // written next reflects that.
            if (Ajuste.Datalogger.FTManagerChannels.Count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                Ajuste.Datalogger.FTManagerChannels.RemoveRange(DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1, (Ajuste.Datalogger.FTManagerChannels.Count - DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1));

            // Written after filtering and trimming, so the count matches the number of records
            // that follow.
            stream.Add(Convert.ToUInt16(Ajuste.Datalogger.FTManagerChannels.Count));

            for (int i = 0; i < Ajuste.Datalogger.FTManagerChannels.Count; i++)
            {
                FTManagerChannelConfig FTManagerChannel = Ajuste.Datalogger.FTManagerChannels[i];

                stream.Add(Convert.ToUInt16(FTManagerChannel.ChannelID));

                // The six display flags fill positions 0-5 of an 8-bit array, and positions 6-7
                // stay false.
                BitArray bitArrayFlags = new BitArray(8, false);
                bitArrayFlags.Set(0, FTManagerChannel.Enable);
                bitArrayFlags.Set(1, FTManagerChannel.Visible);
                bitArrayFlags.Set(2, FTManagerChannel.FixScale);
                bitArrayFlags.Set(3, FTManagerChannel.MinAuto);
                bitArrayFlags.Set(4, FTManagerChannel.MaxAuto);
                bitArrayFlags.Set(5, FTManagerChannel.TimeBased);
                stream.Add(BitMisc.FromReverseBitArray(bitArrayFlags));

                // Colour components and Smooth, Group and Order are written as single bytes;
                // Convert.ToByte throws for values outside 0-255.
                stream.Add(Convert.ToByte(FTManagerChannel.ColorR));
                stream.Add(Convert.ToByte(FTManagerChannel.ColorG));
                stream.Add(Convert.ToByte(FTManagerChannel.ColorB));

                stream.Add(Convert.ToByte(FTManagerChannel.Smooth));
                stream.Add(Convert.ToByte(FTManagerChannel.Group));
                stream.Add(Convert.ToByte(FTManagerChannel.Order));
                // The value returned for an input of 1 is used as a divisor to turn MinValue and
                // MaxValue into stored units; for example, if it returns 0.1, a MinValue of 12.5
                // becomes 125.
                double FTMAnagerMultFactor = MeasureValueUtils.GetMeasureValue(FTManagerChannel.ChannelID, 1, Ajuste, VERSION);

                double MinValue = FTManagerChannel.MinValue / FTMAnagerMultFactor;
                double MaxValue = FTManagerChannel.MaxValue / FTMAnagerMultFactor;

                // A zero factor gives NaN for a zero limit and ±Infinity for any other limit. NaN
                // is replaced by 0 and infinities are caught by the clamps, so the Int16
                // conversions below do not throw OverflowException.
                if (double.IsNaN(MinValue)) MinValue = 0;
                if (double.IsNaN(MaxValue)) MaxValue = 0;
                if (MinValue < -32768) MinValue = -32768;
                if (MinValue > 32767) MinValue = 32767;
                if (MaxValue < -32768) MaxValue = -32768;
                if (MaxValue > 32767) MaxValue = 32767;

                stream.Add(Convert.ToInt16(MinValue));
                stream.Add(Convert.ToInt16(MaxValue));
            }

            // Only indices below streamSendData.Count are copied, so bytes past the stream's end
            // stay zero and stream bytes beyond the fixed size are dropped.
            ByteArray streamSendData = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_V1]);
            for (int a = 0; a < stream.Count; a++)
            {
                if (a < streamSendData.Count) streamSendData[a] = stream[a];
            }

            return streamSendData;
        }
        #endregion

        #region "Leds Config"
        /// <summary>
        /// Writes the LED flag word, day and night brightness as signed 16-bit values, then the
        /// four side LED blocks in order 1 to 4.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray stream = new ByteArray();

            stream.Add(this.LedsFlags_GetBuffer());
            stream.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            stream.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));
            stream.Add(this.LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            stream.Add(this.LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            stream.Add(this.LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            stream.Add(this.LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return stream;
        }

        /// <summary>
        /// Uses a 32-bit flag array: position 0 is the RPM bar enable, positions 1-2 hold the two
        /// low bits of the bar mode (high bit first), positions 3-4 hold the alert mode the same
        /// way, and the rest stay false.
        /// </summary>
        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray stream = new ByteArray();

            BitArray bitArray = new BitArray(32, false);

            bitArray.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

            // Convert.ToByte throws if the mode is above 255; BitArray(byte[]) puts the least
            // significant bit at index 0.
            BitArray LedBarRPM_ModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            bitArray.Set(1, LedBarRPM_ModeBits[1]);
            bitArray.Set(2, LedBarRPM_ModeBits[0]);

            BitArray LedBarRPM_Alert_ModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            bitArray.Set(3, LedBarRPM_Alert_ModeBits[1]);
            bitArray.Set(4, LedBarRPM_Alert_ModeBits[0]);


            byte[] buffer = BitMisc.FromReverseBitArray(bitArray);

            stream.Add(buffer);
            return stream;
        }

        /// <summary>
        /// Each side LED block is its colour as Int16, its flag word, then three condition records.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            ByteArray stream = new ByteArray();

            stream.Add(Convert.ToInt16(ledSideConfig.Color));
            stream.Add(this.LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            stream.Add(this.LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            stream.Add(this.LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            stream.Add(this.LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return stream;
        }

        /// <summary>
        /// The two low bits of ColorMode go high bit first into positions 0-1, so ColorMode 1 sets
        /// only position 1; Enabled goes into position 2.
        /// </summary>
        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray stream = new ByteArray();

            BitArray bitArray = new BitArray(16, false);

            BitArray ledSideFlags_ColorMode = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            bitArray.Set(0, ledSideFlags_ColorMode[1]);
            bitArray.Set(1, ledSideFlags_ColorMode[0]);
            bitArray.Set(2, ledSideFlags.Enabled);

            byte[] buffer = BitMisc.FromReverseBitArray(bitArray);

            stream.Add(buffer);
            return stream;
        }

        /// <summary>
        /// A condition record is three unsigned 16-bit values (operation, activation, dash item)
        /// followed by the signed lower and upper limits.
        /// </summary>
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray stream = new ByteArray();

            stream.Add(Convert.ToUInt16(ledCondition.Operation));
            stream.Add(Convert.ToUInt16(ledCondition.Activation));
            stream.Add(Convert.ToUInt16(ledCondition.DashItem));
            stream.Add(Convert.ToInt16(ledCondition.ValueInf));
            stream.Add(Convert.ToInt16(ledCondition.ValueSup));

            return stream;
        }

        #endregion

        #region "Tables"
        /// <summary>
        /// Passes each real count plus one because the full overload subtracts one before use, so
        /// the written table is exactly the real size with no padding.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }
        /// <summary>
        /// Writes the real row and column counts as bytes, then cols column axis values, then for
        /// each of rows rows its axis value followed by cols cell values. The rows and cols
        /// arguments are one more than the number of slots written.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray stream = new ByteArray();
            try
            {
                // For example, with 3 real rows, 2 real columns and rows = cols = 17, the buffer
                // holds header 3 and 2, then 16 column values (2 real, 14 zero), then 16 row
                // records of 17 Int16 values, of which only the first 3 records carry data.
                rows = rows - 1;
                cols = cols - 1;
                // Each axis value and cell is multiplied by its factor before the Int16
                // conversion, and the product must lie within -32768..32767 or Convert.ToInt16
                // throws.
                double rowFator = EcuTable.FatorConversao(rowType);
                double colFator = EcuTable.FatorConversao(colType);
                double valFator = EcuTable.FatorConversao(valType);


                // The header always holds the real counts, even when rows or cols is smaller and
                // part of the table is left out; Convert.ToByte throws above 255.
                stream.Add(Convert.ToByte(ecuTable.Linhas.Count));
                stream.Add(Convert.ToByte(ecuTable.Colunas.Count));

                double valueCol;
                for (int i = 0; i < cols; i++)
                {
                    if (i < ecuTable.Colunas.Count)
                        valueCol = ecuTable.Colunas[i];
                    else
                        valueCol = 0;

                    stream.Add(Convert.ToInt16(valueCol * colFator));
                }

                double valueRow;
                for (int i = 0; i < rows; i++)
                {
                    if (i < ecuTable.Linhas.Count)
                    {
                        valueRow = ecuTable.Linhas[i];
                        stream.Add(Convert.ToInt16(valueRow * rowFator));
                        double valueValue;
                        for (int j = 0; j < cols; j++)
                        {
                            if (j < ecuTable.Colunas.Count)
                                valueValue = ecuTable.Tabela[valueRow][ecuTable.Colunas[j]];

                            else
                                valueValue = 0;

                            stream.Add(Convert.ToInt16(valueValue * valFator));
                        }

                    }
                    else
                    {
                        // Padding rows past the real row count are all zeros, both the axis value
                        // and every cell.
                        valueRow = 0;
                        stream.Add(Convert.ToInt16(valueRow * rowFator));
                        double valueValue;
                        for (int j = 0; j < cols; j++)
                        {
                            valueValue = 0;
                            stream.Add(Convert.ToInt16(valueValue * valFator));
                        }
                    }
                }

            }
            catch (Exception ex) { throw ex; }
            return stream;
        }

        #endregion
    }
}
