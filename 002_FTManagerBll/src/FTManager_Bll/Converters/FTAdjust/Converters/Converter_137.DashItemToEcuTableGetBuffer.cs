/*
 * Serializes the tuning settings held in Ajuste, plus dashboard items and ECU tables passed in,
 * into byte buffers for format version 137. Each GetBuffer method builds a new ByteArray and
 * appends fixed-width fields in a set order. Group builders such as the CAN, datalogger and LED
 * ones call smaller helpers and append their buffers, so the call order is the byte layout. Flag
 * words are built by setting positions in a BitArray and passing it to
 * BitMisc.FromReverseBitArray, with multi-bit enum values split highest bit first. The FTManager
 * datalogger block filters and truncates the shared channel list before writing, and ECU tables
 * are padded with zeros up to the requested slot counts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_137 : IConverter
    {

        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue so that datalogger limits are scaled the way
        /// this format version expects.
        /// </summary>
        private static readonly int VERSION = 137;

        /// <summary>
        /// Writes one dashboard item as eleven 16-bit fields in a fixed order. Row, column, display
        /// limits, alarm limits and caution value go as signed Int16, and the type codes as UInt16.
        /// Convert throws OverflowException for values outside the target range, such as a negative
        /// AlarmType written as UInt16.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray result = new ByteArray();

            result.Add(Convert.ToInt16(interfaceDashItem.Row));
            result.Add(Convert.ToInt16(interfaceDashItem.Column));
            result.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            result.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            result.Add(Convert.ToUInt16(0)); // "spare"
            result.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            result.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            result.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            result.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            result.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            result.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return result;
        }

        /// <summary>
        /// Concatenates the CAN sub-buffers in layout order: the CAN flags word, the alarm flags
        /// word, the data ID enable bits, then eight words for EGT group A and eight for group B.
        /// Reordering these calls shifts every later field.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray result = new ByteArray();
            
            try
            {
                result.Add(CanFlags_GetBuffer());
                result.Add(CanAlarmFlags_GetBuffer());
                result.Add(CanDataID_EN_GetBuffer());
                result.Add(CanEgt_A_Channels_GetBuffer());
                result.Add(CanEgt_B_Channels_GetBuffer());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
            return result;
        }

        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            /* preenche bits invertidos */
            BitArray bits = new BitArray(16, false);
            // Positions 0-2 and 8-10 are always cleared. Each CAN group fills one half of the word
            // with its broadcast flag, enable flag and a 3-bit mode.
            bits.Set(0, false);
            bits.Set(1, false);
            bits.Set(2, false);
            bits.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            bits.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);
            // The mode is read through a 32-bit BitArray, where index 0 is the lowest bit, and
            // only its three low bits are kept, written highest bit first. For mode 6 (binary
            // 110), canBMode[2]=1, [1]=1 and [0]=0, so positions 5, 6 and 7 get 1, 1 and 0. Any
            // bits above the third are dropped.
            BitArray canBMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            bits.Set(5, canBMode[2]);
            bits.Set(6, canBMode[1]);
            bits.Set(7, canBMode[0]);
            bits.Set(8, false);
            bits.Set(9, false);
            bits.Set(10, false);
            bits.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            bits.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);
            // The same 3-bit split as CAN B, placed at positions 13-15 for CAN A.
            BitArray canAMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            bits.Set(13, canAMode[2]);
            bits.Set(14, canAMode[1]);
            bits.Set(15, canAMode[0]);

            // The position numbers used above fix where each flag lands in the word; how the
            // positions are packed into the word is left to BitMisc.
            result.Add(BitMisc.FromReverseBitArray(bits));

            return result;
        }

        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray bits = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            // Reads exactly CANDATAID_EN_SIZE flags, so CanDataID_EN needs at least that many
            // entries or the indexer fails.
            for(int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bits[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            byte[] byteArray = new byte[ CanSettings.CANDATAID_EN_SIZE / 8 ];
            // BitArray.CopyTo packs eight flags per byte, with the lowest index in the lowest bit.
            // Flag i lands in bit i % 8 of byte i / 8; for example, flag 10 is bit 2 of byte 1.
            // Unlike the flag words, this block does not go through BitMisc.
            bits.CopyTo(byteArray, 0);

            result.Add(byteArray);
            
            return result;
        }

        private ByteArray CanEgt_A_Channels_GetBuffer()
        {
            ByteArray result = new ByteArray();
            // Eight EGT channel assignments as UInt16 words, channel 1 first. A negative value
            // throws OverflowException.
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));
            return result;
        }

        private ByteArray CanEgt_B_Channels_GetBuffer()
        {
            ByteArray result = new ByteArray();
            // Group B follows group A directly in the CAN buffer, with the same eight-word layout.
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));
            return result;
        }

        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            /* invertido */
            BitArray bits = new BitArray(16, false);
            // Only positions 0-4 are used. The other eleven stay false, so the word carries five
            // alarm flags.
            bits.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            bits.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            bits.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            bits.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            bits.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            result.Add(BitMisc.FromReverseBitArray(bits));

            return result;
        }

        /// <summary>
        /// Writes the lambda flags word followed by the EGT flags word. Both are 16 bits with the
        /// same layout: cylinder, side and exhaust sensors at positions 0-2.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray result = new ByteArray();
            try
            {
                result.Add(SensorLambdaFlags_GetBuffer());
                result.Add(SensorEgtFlags_GetBuffer());
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            /* invertido */
            BitArray bits = new BitArray(16, false);
            bits.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bits.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bits.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            result.Add(BitMisc.FromReverseBitArray(bits));

            return result;
        }

        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            /* invertido */
            BitArray bits = new BitArray(16, false);
            bits.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            bits.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            bits.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            result.Add(BitMisc.FromReverseBitArray(bits));

            return result;
        }

        /// <summary>
        /// Layout: flags word, RPM start, sample rate, speed start, finish timeout, a zero word,
        /// the stored ChannelCount, then a table of 128 channel slots of two words each (ID, clock
        /// divider).
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray result = new ByteArray();

            try
            {
                result.Add(DataloggerFlags_GetBuffer());
                result.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));

                result.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));

                result.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
                // The timeout is sent in hundredths, so 2.5 becomes 250. Convert rounds the
                // quotient, so small floating errors such as 250.00000000000003 still give 250. A
                // timeout above 655.35 overflows UInt16 and throws.
                result.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
                result.Add(Convert.ToUInt16(0));  /* spare */
                // ChannelCount is a separate property written as stored, while the channel table
                // below is sized from Channels.Count.
                result.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

                for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
                {
                    result.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                    result.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
                }

                // Pads the table with default-constructed channel items until 128 slots are
                // filled. If Channels holds more than 128 items, the loop bound is negative,
                // nothing is padded, and every item is still written by the loop above.
                for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_128 - Ajuste.Datalogger.Channels.Count; i++)
                {
                    result.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                    result.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            /* invertido */
            BitArray bits = new BitArray(16, false);
            bits.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            bits.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bits.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bits.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            // Position 4 is set only when the auto reference is Speed; any other reference writes
            // 0.
            bits.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);

            // StartMode contributes its two low bits, highest first. Mode 2 (binary 10) puts 1 at
            // position 5 and 0 at position 6.
            BitArray startMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            bits.Set(5, startMode[1]);
            bits.Set(6, startMode[0]);

            bits.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);

            result.Add(BitMisc.FromReverseBitArray(bits));

            return result;
        }

        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            // Builds a fixed-size block: a UInt16 record count, then one record per FTManager
            // channel, zero-padded or cut to FTMANAGER_SETTINGS_BUFFER_SIZE_V1 bytes.
            ByteArray dataleggerBuffer = new ByteArray();

            // remove itens não compatíveis
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            // Together with the removal above, these calls change
            // Ajuste.Datalogger.FTManagerChannels itself. The dropped entries, and those cut off
            // by the truncation below, are gone for any later code that reads the same settings
            // object.
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);

            // Extra channels beyond FTMANAGER_SETTINGS_CAPACITY_V1 are cut from the list itself, so
            // the count never exceeds the capacity.
            if (Ajuste.Datalogger.FTManagerChannels.Count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                Ajuste.Datalogger.FTManagerChannels.RemoveRange(DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1, Ajuste.Datalogger.FTManagerChannels.Count - DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1);

            // The count is written after filtering and truncation, so it matches the number of
            // records that follow.
            dataleggerBuffer.Add(Convert.ToUInt16(Ajuste.Datalogger.FTManagerChannels.Count));

            for (int i = 0; i < Ajuste.Datalogger.FTManagerChannels.Count; i++)
            {
                // Each record holds a UInt16 channel ID, one flag byte, three colour bytes (R, G,
                // B), then smooth, group and order bytes, then signed Int16 minimum and maximum.
                // Byte fields outside 0-255 throw OverflowException.
                FTManagerChannelConfig channelConfig = Ajuste.Datalogger.FTManagerChannels[i];

                dataleggerBuffer.Add(Convert.ToUInt16(channelConfig.ChannelID));

                // flags
                BitArray bits = new BitArray(8);

                bits.Set(0, channelConfig.Enable);
                bits.Set(1, channelConfig.Visible);
                bits.Set(2, channelConfig.FixScale);
                bits.Set(3, channelConfig.MinAuto);
                bits.Set(4, channelConfig.MaxAuto);
                bits.Set(5, channelConfig.TimeBased);

                // The 8-position array goes through the same BitMisc helper as the 16-bit flag
                // words.
                dataleggerBuffer.Add(BitMisc.FromReverseBitArray(bits));

                dataleggerBuffer.Add(Convert.ToByte(channelConfig.ColorR));
                dataleggerBuffer.Add(Convert.ToByte(channelConfig.ColorG));
                dataleggerBuffer.Add(Convert.ToByte(channelConfig.ColorB));

                dataleggerBuffer.Add(Convert.ToByte(channelConfig.Smooth));
                dataleggerBuffer.Add(Convert.ToByte(channelConfig.Group));
                dataleggerBuffer.Add(Convert.ToByte(channelConfig.Order));

                // The factor returned for an input of 1 converts the configured limits to stored
                // units by division. For example, MinValue 50 with a factor of 0.1 gives 500.
                double measureValue = MeasureValueUtils.GetMeasureValue(channelConfig.ChannelID, 1, Ajuste, VERSION);
                double minValue = channelConfig.MinValue / measureValue;
                double maxValue = channelConfig.MaxValue / measureValue;

                // A 0/0 division yields NaN, which is replaced by 0. A nonzero limit divided by 0
                // yields ±Infinity, which the clamps turn into short.MinValue or short.MaxValue.
                // Without these checks, Convert.ToInt16 would throw.
                if(double.IsNaN(minValue)) minValue = 0;
                if(double.IsNaN(maxValue)) maxValue = 0;
                if(minValue < short.MinValue) minValue = short.MinValue; // fix overflow converting to int16
                if(minValue > short.MaxValue) minValue = short.MaxValue; // fix overflow converting to int16
                if(maxValue < short.MinValue) maxValue = short.MinValue; // fix overflow converting to int16
                if(maxValue > short.MaxValue) maxValue = short.MaxValue; // fix overflow converting to int16

                // After clamping, the values lie within Int16 range. Convert rounds to the nearest
                // integer with ties to even, so 12.5 becomes 12.
                dataleggerBuffer.Add(Convert.ToInt16(minValue));
                dataleggerBuffer.Add(Convert.ToInt16(maxValue));
            }

            // corrige o tamanho do buffer se for menor ou maior que o previsto
            ByteArray result = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_V1]);
            // Copies into a zero-filled buffer. Shorter output leaves trailing zeros and longer
            // output is cut at the buffer size, so the block always has the same length.
            for (int i = 0; i < dataleggerBuffer.Count; i++)
            {
                if (i < result.Count) result[i] = dataleggerBuffer[i];
            }

            return result;
        }

        /// <summary>
        /// Layout: a 32-bit flags word, day and night brightness as Int16, then the side LED blocks
        /// in order 1 to 4.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray ledsConfigBuffer = new ByteArray();

            ledsConfigBuffer.Add(LedsFlags_GetBuffer());
            ledsConfigBuffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            ledsConfigBuffer.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));

            ledsConfigBuffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            ledsConfigBuffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            ledsConfigBuffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            ledsConfigBuffer.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return ledsConfigBuffer;
        }

        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray ledsFlagsBuffer = new ByteArray();

            // The word has 32 positions although only 0-4 are set; the unset positions still take
            // up space in the buffer.
            BitArray bits = new BitArray(32, false); // invertido

            bits.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);
            // Each mode is read through a one-byte BitArray, and its two low bits are written
            // highest first. Mode 1 puts 0 and 1 at positions 1 and 2. Convert.ToByte throws for
            // mode values outside 0-255.
            BitArray ledBarMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            bits.Set(1, ledBarMode[1]);
            bits.Set(2, ledBarMode[0]);
            BitArray alertMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            bits.Set(3, alertMode[1]);
            bits.Set(4, alertMode[0]);

            ledsFlagsBuffer.Add(BitMisc.FromReverseBitArray(bits));

            return ledsFlagsBuffer;
        }

        /// <summary>
        /// Each side LED block is an Int16 colour, a 16-bit flags word, then three condition
        /// records of five 16-bit words each.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            ByteArray ledsSideConfigBuffer = new ByteArray();

            ledsSideConfigBuffer.Add(Convert.ToInt16(ledSideConfig.Color));
            ledsSideConfigBuffer.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            ledsSideConfigBuffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            ledsSideConfigBuffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            ledsSideConfigBuffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return ledsSideConfigBuffer;
        }

        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray ledsFlagsBuffer = new ByteArray();

            BitArray bits = new BitArray(16, false); // invertido

            // The two low bits of ColorMode go at positions 0 and 1, highest first, and the
            // enabled flag at position 2.
            BitArray colorMode = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            bits.Set(0, colorMode[1]);
            bits.Set(1, colorMode[0]);
            bits.Set(2, ledSideFlags.Enabled);

            ledsFlagsBuffer.Add(BitMisc.FromReverseBitArray(bits));

            return ledsFlagsBuffer;
        }

        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray ledsSideConditionBuffer = new ByteArray();

            // Operation, activation and dash item are written as UInt16; the lower and upper
            // thresholds as signed Int16.
            ledsSideConditionBuffer.Add(Convert.ToUInt16(ledCondition.Operation));
            ledsSideConditionBuffer.Add(Convert.ToUInt16(ledCondition.Activation));
            ledsSideConditionBuffer.Add(Convert.ToUInt16(ledCondition.DashItem));
            ledsSideConditionBuffer.Add(Convert.ToInt16(ledCondition.ValueInf));
            ledsSideConditionBuffer.Add(Convert.ToInt16(ledCondition.ValueSup));

            return ledsSideConditionBuffer;
        }

        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            // Passes the actual counts plus one, which the other overload decrements, so the table
            // is written at its own size with no padding.
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        /// <summary>
        /// rows and cols are slot counts plus one; passing larger values pads the table to a fixed
        /// shape.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray result = new ByteArray();

            try
            {
                rows -= 1;
                cols -= 1;

                // Each axis and the cell values are multiplied by the conversion factor for their
                // value type before being converted to Int16. A product outside Int16 range throws
                // OverflowException.
                double rowMult = EcuTable.FatorConversao(rowType);
                double colMult = EcuTable.FatorConversao(colType);
                double valMult = EcuTable.FatorConversao(valType);

                // The header holds the real row and column counts, not the padded slot counts.
                // Convert.ToByte throws above 255.
                result.Add(Convert.ToByte(ecuTable.Linhas.Count));
                result.Add(Convert.ToByte(ecuTable.Colunas.Count));

                double column;
                double row;

                // The column axis comes first, one Int16 per slot, and slots past the real columns
                // get 0.
                for (int i = 0; i < cols; i++)
                {
                    if (i < ecuTable.Colunas.Count)
                        column = ecuTable.Colunas[i];
                    else
                        column = 0;

                    result.Add(Convert.ToInt16(column * colMult));
                }

                // Then comes one record per row slot: the row axis value followed by one value per
                // column slot. A 2×3 table called with rows 5 and cols 5 uses 4×4 slots: 2 header
                // bytes, 4 column words, then 4 records of 5 words each. That is 24 words, and the
                // last two records are all zeros.
                for (int i = 0; i < rows; i++)
                {
                    if (i < ecuTable.Linhas.Count)
                    {
                        row = ecuTable.Linhas[i];
                        result.Add(Convert.ToInt16(row * rowMult));

                        for (int j = 0; j < cols; j++)
                        {
                            // Tabela is looked up by axis value, not by index. The outer key is
                            // the row value and the inner key the column value, so every real row
                            // and column value must be present as a key.
                            if (j < ecuTable.Colunas.Count)
                                result.Add(Convert.ToInt16(ecuTable.Tabela[row][ecuTable.Colunas[j]] * valMult));
                            else
                                result.Add(Convert.ToInt16(0 * valMult));
                        }

                    } else {
                        // Padding rows write a zero axis value and zeros for every column slot.
                        row = 0;
                        result.Add(Convert.ToInt16(row * rowMult));

                        for (int j = 0; j < cols; j++)
                            result.Add(Convert.ToInt16(0 * valMult));
                    }

                }


            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }
    }
}
