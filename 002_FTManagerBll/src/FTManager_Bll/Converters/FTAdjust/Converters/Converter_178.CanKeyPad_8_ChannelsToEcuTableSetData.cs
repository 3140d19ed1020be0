/*
 * Decodes binary settings blocks into the Ajuste model: CAN keypad channel assignments, lambda and
 * EGT sensor flags, datalogger and FTManager channel settings, LEDs, security, and generic ECU
 * tables. Each method keeps its own idx, which ToUShort, ToShort and SubArrayFromRefIdx advance as
 * they read, so the order of statements is the byte layout and moving one line shifts every later
 * field. Parent methods cut fixed-size slices and hand them to child methods that restart at
 * offset zero. Flag words become BitArrays, and two-bit enum fields are packed into a byte before
 * TryParseEnum.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Injection;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using static FTManager_Bll.FTAdjust.Datalogger.DataloggerFlagsType;
using static FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_178 : IConverter
    {

        /// <summary>
        /// Reads eight consecutive 16-bit codes, two bytes each, so channel n sits at byte offset
        /// 2*(n-1) and the slice must hold at least 16 bytes. Each raw code goes to TryParseEnum
        /// together with the channel's current value.
        /// </summary>
        private void CanKeyPad_8_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            // Channel 1
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);

            // Channel 2
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);

            // Channel 3
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);

            // Channel 4
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);

            // Channel 5
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);

            // Channel 6
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);

            // Channel 7
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);

            // Channel 8
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        /// <summary>
        /// Same layout as the 8-channel keypad (16 bytes, channel n at offset 2*(n-1)), but written
        /// into the CanKeyPad_8M_Channels set.
        /// </summary>
        private void CanKeyPad_8M_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            // Channel 1
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1);

            // Channel 2
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2);

            // Channel 3
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3);

            // Channel 4
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4);

            // Channel 5
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5);

            // Channel 6
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6);

            // Channel 7
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7);

            // Channel 8
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8);
        }

        /// <summary>
        /// Five 16-bit channel codes, 10 bytes in total; channel 5 starts at offset 8.
        /// </summary>
        private void CanKeyPad_5_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            // Channel 1
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);

            // Channel 2
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);

            // Channel 3
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);

            // Channel 4
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);

            // Channel 5
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);
        }

        /// <summary>
        /// Four 16-bit channel codes, 8 bytes in total; channel 4 starts at offset 6.
        /// </summary>
        private void CanKeyPad_4_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            // Channel 1
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);

            // Channel 2
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);

            // Channel 3
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);

            // Channel 4
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
        }


        /// <summary>
        /// Splits a 4-byte block into two 2-byte flag words: lambda at offset 0, EGT at offset 2.
        /// SubArrayFromRefIdx moves idx forward by 2 after each cut.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                // Sensor Lambda Flags
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                // Sensor EGT Flags
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
            }
            catch (Exception ex)
            {
                // A read or size-check failure in either child method reaches the caller. Lambda
                // flags already set before an EGT failure stay set.
                throw ex;
            }
        }
        /// <summary>
        /// Only bits 0 to 2 are used, but the whole 16-bit word is required. A slice yielding fewer
        /// than 16 bits throws before anything is assigned.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            // Bit positions follow BitMisc.ToReverseBitArray, so index 0 here is whichever bit
            // that helper puts first.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bits[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bits[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bits[2];
        }
        /// <summary>
        /// Same three-bit layout as the lambda flags, read from the second word of the sensors
        /// block and written to the EGT flags.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bits[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bits[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bits[2];
        }

        #region DataLogger
        /// <summary>
        /// A fixed header of seven 16-bit fields at offsets 0 to 13 is followed by ChannelCount
        /// records of four bytes each, starting at offset 14. Example: a count of 3 means the
        /// buffer must hold at least 14 + 3*4 = 26 bytes.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                // TimeOut_Finish is the raw value times 0.01, so a raw 250 becomes 2.5. The
                // FTManager page size is read only to move idx past its two bytes before the
                // channel count.
                int idx = 0;
                // Data Logger Flags
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                // Start RPM
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref idx);
                // Sample Rate
                Ajuste.Datalogger.SampleRate = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.Datalogger.SampleRate);
                // Start Speed
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref idx);
                // Time out Finish
                Ajuste.Datalogger.TimeOut_Finish = (buffer.ToUShort(ref idx) * .01);
                // FTManager Page Size
                var FTManagerPageSize = buffer.ToUShort(ref idx);
                // Channel Count
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref idx);
                // Channels
                Ajuste.Datalogger.Channels.Clear();
                // Channels is cleared first, so a second call replaces the list instead of
                // appending to it. The number of 4-byte records read comes from ChannelCount as
                // stored in the buffer.
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    // Record layout: the channel code at record offset 0, then the clock divider
                    // at offset 2.
                    DataloggerChannelItem item = new DataloggerChannelItem();
                    // Channel ID
                    item.ChannelID = Extensions.TryParseEnum(buffer.ToUShort(ref idx), item.ChannelID);
                    // Channel Div Clock
                    item.ChannelDivClock = buffer.ToUShort(ref idx);

                    Ajuste.Datalogger.Channels.Add(item);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Decodes the 16-bit datalogger flag word. Bits 0 to 3 and 7 to 9 are booleans, bit 4
        /// picks the start reference, and bits 5 and 6 together form the start mode. Bits 10 to 15
        /// are not read.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = bits[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bits[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bits[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bits[3];
            // A set bit 4 casts to enum value 1, a clear one to 0.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerStartRefEnum)(bits[4] ? 1 : 0);
            var startModeByte = new byte[1];
            // The new BitArray puts bits[6] at index 0 and bits[5] at index 1, so after CopyTo the
            // byte equals bits[6] + 2*bits[5]. Example: bit 5 set and bit 6 clear gives 2; both
            // set gives 3.
            BitArray startModeBits = new BitArray(new bool[] { bits[6], bits[5] }); // Use as varias posicoes de bits para converter no enum correspondente
            startModeBits.CopyTo(startModeByte, 0);
            // The packed value, 0 to 3, goes to TryParseEnum along with the current StartMode.
            Ajuste.Datalogger.DataloggerFlags.StartMode = Extensions.TryParseEnum(startModeByte[0], Ajuste.Datalogger.DataloggerFlags.StartMode);
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bits[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = bits[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = bits[9];
        }

        #endregion DataLogger

        #region FTManager
        /// <summary>
        /// Reads the active page and a capacity count, then that many 13-byte channel records from
        /// offset 4. Each record holds a 2-byte code, a 1-byte flags field, one byte each for R, G,
        /// B, smooth, group and order, then a signed min and max of 2 bytes each. Example: a
        /// capacity of 5 needs 4 + 5*13 = 69 bytes.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            // The list is replaced before reading, so channels from a previous call are dropped
            // even if this read later fails.
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();
            // currentPage is read only to step idx past the first field.
            int idx = 0;
            // Página ativa
            int currentPage = buffer.ToUShort(ref idx);
            // Page Capacity
            int pageCapacity = buffer.ToUShort(ref idx);

            // Capacity is capped at FTMANAGER_SETTINGS_CAPACITY_V2, so only that many records are
            // read even when the header claims more.
            if (pageCapacity > FTMANAGER_SETTINGS_CAPACITY_V2)
                pageCapacity = FTMANAGER_SETTINGS_CAPACITY_V2;

            for (int i = 0; i < pageCapacity; i++)
            {
                // The flags byte yields eight bits with no size check. Bits 0 to 5 map to the
                // item's booleans, and bits 6 and 7 are not read.
                FTManagerChannelConfig item = new FTManagerChannelConfig();
                // Channel ID
                item.ChannelID = Extensions.TryParseEnum(buffer.ToUShort(ref idx), item.ChannelID);
                // Flags
                BitArray bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 1).ToArray());
                // Enable
                item.Enable = bits[0];
                // Visible
                item.Visible = bits[1];
                // Fix Scale
                item.FixScale = bits[2];
                // Min Auto
                item.MinAuto = bits[3];
                // Max Auto
                item.MaxAuto = bits[4];
                // TimeBased
                item.TimeBased = bits[5];
                // Color R
                item.ColorR = buffer[idx++];
                // Color G
                item.ColorG = buffer[idx++];
                // Color B
                item.ColorB = buffer[idx++];
                // Smooth
                item.Smooth = buffer[idx++];
                // Group
                item.Group = buffer[idx++];
                // Order
                item.Order = buffer[idx++];
                // Min
                short minRaw = buffer.ToShort(ref idx);
                // Min and max are converted only after ChannelID is set, because GetMeasureValue
                // takes the channel code, the whole Ajuste and VERSION to turn the raw signed
                // short into a measured value.
                item.MinValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, minRaw, Ajuste, VERSION);
                // Max
                short maxRaw = buffer.ToShort(ref idx);
                item.MaxValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, maxRaw, Ajuste, VERSION);
                Ajuste.Datalogger.FTManagerChannels.Add(item);
            }
        }
        #endregion FTManager

        #region LedsConfig
        /// <summary>
        /// Layout: a 4-byte flag word, then signed day and night brightness at offsets 4 and 6,
        /// then four 34-byte side LED blocks at offsets 8, 42, 76 and 110, for 144 bytes in total.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int idx = 0;
            // LedsFlags
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            // Brightness Day Mode
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref idx));
            // Brightness Night Mode
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref idx));
            // Side LED 1
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref idx, 34));
            // Side LED 2
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref idx, 34));
            // Side LED 3
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref idx, 34));
            // Side LED 4
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref idx, 34));
        }
        /// <summary>
        /// Requires a 32-bit word even though only bits 0 to 4 are read. Bit 0 enables the RPM bar,
        /// bits 1 and 2 form its mode, and bits 3 and 4 form its alert mode.
        /// </summary>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Led Bar enabled
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bits[0];
            var ledBarRpmModeByte = new byte[1];
            // Index 0 is bits[2] and index 1 is bits[1], so the byte equals bits[2] + 2*bits[1].
            // Example: bit 1 set and bit 2 clear gives 2.
            BitArray ledBarRpmModeBits = new BitArray(new bool[] { bits[2], bits[1] }); // Use as varias posicoes de bits para converter no enum correspondente
            ledBarRpmModeBits.CopyTo(ledBarRpmModeByte, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = Extensions.TryParseEnum(ledBarRpmModeByte[0], Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            // Led Bar Alert Mode
            var ledBarRpmAlertModeByte = new byte[1];
            // Same packing one pair higher: the alert mode byte equals bits[4] + 2*bits[3].
            BitArray ledBarRpmAlertModeBits = new BitArray(new bool[] { bits[4], bits[3] }); // Use as varias posicoes de bits para converter no enum correspondente
            ledBarRpmAlertModeBits.CopyTo(ledBarRpmAlertModeByte, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = Extensions.TryParseEnum(ledBarRpmAlertModeByte[0], Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }
        /// <summary>
        /// Fills an existing LedsSide object in place: a 16-bit color at offset 0, a 2-byte flag
        /// word at 2, then three 10-byte conditions at offsets 4, 14 and 24. This totals the 34
        /// bytes the caller cuts.
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            int idx = 0;
            // Color
            ledSideConfig.Color = buffer.ToUShort(ref idx);
            // Flags
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref idx, 2));
            // Condition 1
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref idx, 10));
            // Condition 2
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref idx, 10));
            // Condition 3
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref idx, 10));
        }
        /// <summary>
        /// Bits 0 and 1 form the color mode and bit 2 is the enabled flag. The object passed in is
        /// changed directly.
        /// </summary>
        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Colors Mode
            var ledsSideFlagsColorsModeByte = new byte[1];
            // bits[1] lands at index 0 and bits[0] at index 1, so the mode byte is bits[1] +
            // 2*bits[0]. Example: bit 0 alone set gives 2.
            BitArray ledsSideFlagsColorsModeBits = new BitArray(new bool[] { bits[1], bits[0] });
            ledsSideFlagsColorsModeBits.CopyTo(ledsSideFlagsColorsModeByte, 0);
            ledSideFlags.ColorMode = Extensions.TryParseEnum(ledsSideFlagsColorsModeByte[0], ledSideFlags.ColorMode);
            // Enabled
            ledSideFlags.Enabled = bits[2];
        }
        /// <summary>
        /// Five 16-bit fields, 10 bytes in all. Three enum codes sit at offsets 0, 2 and 4, then
        /// the signed lower and upper values at 6 and 8, which are stored raw without scaling.
        /// </summary>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            int idx = 0;
            // Operation
            ledCondition.Operation = Extensions.TryParseEnum(buffer.ToUShort(ref idx), ledCondition.Operation);
            // Activation
            ledCondition.Activation = Extensions.TryParseEnum(buffer.ToUShort(ref idx), ledCondition.Activation);
            // Dash Item
            ledCondition.DashItem = Extensions.TryParseEnum(buffer.ToUShort(ref idx), ledCondition.DashItem);
            // Value Inferior
            ledCondition.ValueInf = buffer.ToShort(ref idx);
            // Value Superior
            ledCondition.ValueSup = buffer.ToShort(ref idx);
        }
        #endregion LedsConfig

        #region SecurityConfig
        /// <summary>
        /// Layout: a 4-byte flag word, a 6-byte tuner password at offset 4, then 64 bytes of
        /// per-item enable bits at offset 10, for 74 bytes in all.
        /// </summary>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            int idx = 0;
            // SecurityFlags
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            // TunerPassword
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref idx, 6));
            // TunerItemsEnable
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
        }
        /// <summary>
        /// Only bits 0 and 1 of the 32-bit word are read. A slice yielding fewer than 32 bits
        /// throws before any flag is set.
        /// </summary>
        private void SecurityFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = bits[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = bits[1];
        }
        /// <summary>
        /// Builds the password one byte per character, with Convert.ToChar mapping each byte to the
        /// character of the same code. It stops at the first zero byte, so there are at most six
        /// characters. A non-empty result is stored encrypted through AES256.Encrypt; an empty one,
        /// including a slice that starts with zero, stores an empty string.
        /// </summary>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string secPass = string.Empty;
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0) break;
                secPass += Convert.ToChar(buffer[i]).ToString();
            }
            if (!string.IsNullOrEmpty(secPass))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(secPass); //Encriptografa a senha
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }
        /// <summary>
        /// Unlike the other flag words, this one uses the framework BitArray directly: bit i is bit
        /// i%8 of byte i/8, least significant first. Example: item 10 is read from byte 1, mask
        /// 0x04.
        /// </summary>
        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            BitArray bits = new BitArray(buffer.ToArray());
            // 64 bytes give 512 bits. Fewer than ITEMS_MAX_SIZE bits throws before the item list
            // is touched.
            if (bits.Count < SecurityItemMenuList.ITEMS_MAX_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The list is rebuilt from scratch on each call.
            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();

            for (int i = 0; i < bits.Count; i++)
            {
                // Every bit position is tried, but only positions that are defined values of
                // SecurityItemEnum become items, so other bits are skipped. Each item takes its
                // security type from GetSecurityType and its enabled state from its bit.
                if (System.Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum tmp_item = (SecurityItemMenu.SecurityItemEnum)i;
                    SecurityItemMenu.SecurityTypeEnum tmp_item_type = SecurityItemMenuList.GetSecurityType(tmp_item);
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(tmp_item_type, tmp_item, bits[i]));
                }
            }
        }
        #endregion SecurityConfig

        #region GENERIC
        /// <summary>
        /// Fills ecuTable from a matrix whose row 0 holds the column axis and whose column 0 holds
        /// the row axis, both starting at index 1. Raw shorts are divided by the FatorConversao
        /// factor for their value type. Example: with a column factor of 10, a raw axis value of
        /// 250 becomes 25.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                var rowFactor = EcuTable.FatorConversao(rowType);
                var colFactor = EcuTable.FatorConversao(colType);
                var valFactor = EcuTable.FatorConversao(valType);
                // BufferToMatriz runs before any assignment, so a failure while reading the buffer
                // leaves the caller's table with its earlier axes and values.
                double[][] maps = BufferToMatriz(buffer);
                List<double> colunas = new List<double>();
                // A column value that repeats after scaling is kept once, in first-seen order, so
                // Colunas can be shorter than the matrix width.
                for (int i = 1; i < maps[0].Length; i++)
                {
                    double value = maps[0][i] / colFactor;
                    if (!colunas.Contains(value))
                        colunas.Add(value);
                }
                ecuTable.Colunas = colunas;
                List<double> linhas = new List<double>();
                // The row axis is built the same way, from column 0 of every row below the header.
                for (int i = 1; i < maps.Length; i++)
                {
                    double value = maps[i][0] / rowFactor;
                    if (!linhas.Contains(value))
                        linhas.Add(value);
                }
                ecuTable.Linhas = linhas;
                var tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                // Each row becomes a dictionary keyed by scaled column value. A repeated row axis
                // value keeps the first row's data and drops the later rows.
                for (int linha = 1; linha < maps.Length; linha++)
                {
                    var mapLinha = new SerializableDictionary<double, double>();
                    for (int coluna = 1; coluna < maps[linha].Length; coluna++)
                    {
                        // Only the first cell for each axis value is kept. Cells are matched to
                        // axis entries by value, not by position.
                        double colValue = maps[0][coluna] / colFactor;
                        if (!mapLinha.ContainsKey(colValue))
                            mapLinha.Add(colValue, (maps[linha][coluna] / valFactor));
                    }
                    double rowValue = maps[linha][0] / rowFactor;
                    if (!tabela.ContainsKey(rowValue))
                        tabela.Add(rowValue, mapLinha);
                }
                ecuTable.Tabela = tabela;
            }
            catch (Exception ex)
            {
                ecuTable = new EcuTable();
                // Errors are reported through OnEcuTableSetDataError with the table id and the
                // exception. Once handlers return, the exception is rethrown only if args.Cancel
                // is set; otherwise the method returns normally.
                EcuTableSetDataErrorEventArgs args = new EcuTableSetDataErrorEventArgs(table, ex, true);
                if (OnEcuTableSetDataError != null)
                    OnEcuTableSetDataError(this, args);
                if (args.Cancel)
                    throw ex;
            }
        }
        /// <summary>
        /// The first two bytes give the row and column counts N and M, but idx starts at 0, so
        /// those same two bytes are also read as the short in cell [0][0]. The matrix is (N+1) by
        /// (M+1) shorts, read row by row. Example: N=2 and M=3 give 3 rows of 4 cells, which is 12
        /// shorts or 24 bytes.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            int linhas = buffer[0], colunas = buffer[1];
            int idx = 0;
            double[][] mat = new double[linhas + 1][];
            for (int l = 0; l < linhas + 1; l++)
            {
                mat[l] = new double[colunas + 1];
                for (int c = 0; c < colunas + 1; c++)
                {
                    // Each cell is a signed 16-bit value widened to double; scaling happens later
                    // in EcuTableSetData.
                    double d = buffer.ToShort(ref idx);
                    if (c < colunas + 1)
                        mat[l][c] = d;
                }
            }
            return mat;
        }
        #endregion GENERIC

    }
}
