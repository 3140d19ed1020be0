/*
 * Decodes raw configuration buffers into the settings held by Ajuste: CAN keypad channel
 * assignments, sensor flags, datalogger setup, LED bar and side LEDs, security options and generic
 * ECU tables. Each decoder starts its own local idx at 0 and moves it forward through ByteArray
 * readers such as ToUShort, ToShort and SubArrayFromRefIdx, so fields are read strictly in layout
 * order. Parent decoders cut fixed-size slices and pass them to child decoders; each slice size
 * must equal the bytes its child reads. Flag words go through BitMisc.ToReverseBitArray, and
 * two-bit fields are rebuilt into small integers with BitArray.CopyTo. Table buffers are first
 * unpacked into a header-plus-grid matrix, then split into axis lists and a nested dictionary,
 * with failures reported through OnEcuTableSetDataError.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using Tables = FTManager_Bll.FTAdjust.Tables;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_162 : IConverter
    {

        #region CanKeyPad

        /// <summary>
        /// Reads eight consecutive 16-bit values, one per channel, so channel n comes from byte
        /// offset 2*(n-1); for example, Channel_5 is at offset 8. Each raw value is cast to int and
        /// converted with TryParseEnum, passing the channel's current value as its second argument.
        /// </summary>
        private void CanKeyPad_8_Channels_SetData(ByteArray buffer)
        {
            // idx is shared by the eight reads in order; reordering the lines would change which
            // buffer word lands in which channel.
            int idx = 0;
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        /// <summary>
        /// Same layout as the 8-channel keypad (eight 16-bit words, 16 bytes), written into the
        /// CanKeyPad_8M_Channels settings instead.
        /// </summary>
        private void CanKeyPad_8M_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8);
        }

        /// <summary>
        /// Five 16-bit words, 10 bytes in all, mapped to Channel_1 to Channel_5 in order.
        /// </summary>
        private void CanKeyPad_5_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);
        }

        /// <summary>
        /// Four 16-bit words, 8 bytes in all, mapped to Channel_1 to Channel_4 in order.
        /// </summary>
        private void CanKeyPad_4_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
        }

        #region Sensors

        /// <summary>
        /// Expects at least 4 bytes: a 2-byte lambda flag word followed by a 2-byte EGT flag word.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                // SubArrayFromRefIdx takes the slice and advances idx by 2, so the EGT slice
                // starts at offset 2.
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The 2-byte slice yields 16 bits after reversal, and the check rejects anything shorter.
        /// Only bits 0 to 2 are used; the rest are ignored.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            // Bit positions below follow the ordering produced by BitMisc.ToReverseBitArray, not
            // the plain BitArray byte order.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bits[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bits[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bits[2];
        }

        /// <summary>
        /// Same 16-bit check and bit mapping as the lambda flags, applied to the EGT sensor
        /// settings.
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

        #endregion

        #endregion CanKeyPad

        #region "Datalogger"

        /// <summary>
        /// Layout: a 2-byte flag word, six 16-bit header fields, then ChannelCount records of 4
        /// bytes each (ID, clock divider). The first record therefore starts at offset 14; with
        /// ChannelCount 3 the buffer must hold 14 + 12 = 26 bytes.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                // The flag slice advances idx by 2, so RPM_Start is read from offset 2.
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref idx);
                // The raw word goes through TryParseEnum with the current SampleRate as its second
                // argument.
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref idx);
                // Stored in hundredths: a raw 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref idx) * 0.01;
                // Reading this field advances idx by 2, keeping ChannelCount and the channel
                // records aligned.
                var medidasDatalogger = buffer.ToUShort(ref idx);
                // ChannelCount is stored before the loop and also bounds it, so a value of 0
                // leaves an empty list.
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref idx);
                // Previous channels are dropped, so the list reflects only this buffer. If a read
                // fails mid-loop, the channels added so far stay in the list.
                Ajuste.Datalogger.Channels.Clear();
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    var channel = new DataloggerChannelItem();
                    channel.ChannelID = ((int)buffer.ToUShort(ref idx)).TryParseEnum(channel.ChannelID);
                    channel.ChannelDivClock = buffer.ToUShort(ref idx);
                    Ajuste.Datalogger.Channels.Add(channel);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Expects a 16-bit word. Bits 0 to 4 and 7 to 9 are single flags; bits 5 and 6 together
        /// form StartMode.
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
            // Bit 4 maps directly to enum value 1 when set and 0 when clear.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum)(bits[4] ? 1 : 0);
            //StartMode
            byte[] sm_array = new byte[1];
            // BitArray.CopyTo puts element 0 in the lowest bit of the byte, so bit 6 weighs 1 and
            // bit 5 weighs 2. For example, bit 5 set and bit 6 clear gives 2.
            BitArray sm_bitArray = new BitArray(new bool[] { bits.Get(6), bits.Get(5) });
            sm_bitArray.CopyTo(sm_array, 0);
            // The resulting 0 to 3 value is converted to the StartMode enum with TryParseEnum.
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)sm_array[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bits[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = bits[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = bits[9];
        }

        /// <summary>
        /// Layout: a 16-bit size, a 16-bit count, then one 13-byte record per channel: ID (2), flag
        /// byte (1), six single bytes and two 16-bit limits.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            // A new list replaces the old one before reading, so earlier entries never survive a
            // reload.
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();
            int idx = 0;
            // size is read only to advance idx; records begin at offset 4.
            var size = buffer.ToUShort(ref idx);
            var count = buffer.ToUShort(ref idx);
            //Por erro de programação, em algumas versões do firmware a capacidade da lista era maior que a real.
            //Para corrigir isso, foram alteraodos os critérios de escrita e leitura da lista pelo firmware.
            //Porem, é necessário manter a compatibilidade com versões anteriores.
            //Com isso, a leitura é limitada com a última capacidade válida da lista.
            //No entanto, a escrita da lista pelo firmware é checada caso a caso por cada versão, e sempre escreve no shared a lista com a sua capacidade mais recente e ajustada aos novos parametros de escrita e leitura.
            if (count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2) count = (ushort)DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            // After clamping, records beyond FTMANAGER_SETTINGS_CAPACITY_V2 are never read, and
            // any bytes after them are ignored.
            for (int i = 0; i < count; i++)
            {
                var ftmanagerConfig = new FTManagerChannelConfig();
                // The channel ID is parsed first because the limit conversions below depend on it.
                ftmanagerConfig.ChannelID = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ftmanagerConfig.ChannelID);
                // Only one byte is sliced here, so eight bits are available and flags 0 to 5 are
                // used.
                var flagsBits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 1).ToArray());
                ftmanagerConfig.Enable = flagsBits[0];
                ftmanagerConfig.Visible = flagsBits[1];
                ftmanagerConfig.FixScale = flagsBits[2];
                ftmanagerConfig.MinAuto = flagsBits[3];
                ftmanagerConfig.MaxAuto = flagsBits[4];
                ftmanagerConfig.TimeBased = flagsBits[5];
                // Color, Smooth, Group and Order each take one raw byte, read in this fixed order.
                ftmanagerConfig.ColorR = buffer[idx++];
                ftmanagerConfig.ColorG = buffer[idx++];
                ftmanagerConfig.ColorB = buffer[idx++];
                ftmanagerConfig.Smooth = buffer[idx++];
                ftmanagerConfig.Group = buffer[idx++];
                ftmanagerConfig.Order = buffer[idx++];
                // Limits are signed 16-bit raw values, scaled by MeasureValueUtils according to
                // the channel ID, Ajuste and VERSION.
                ftmanagerConfig.MinValue = MeasureValueUtils.GetMeasureValue(ftmanagerConfig.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);
                ftmanagerConfig.MaxValue = MeasureValueUtils.GetMeasureValue(ftmanagerConfig.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);
                Ajuste.Datalogger.FTManagerChannels.Add(ftmanagerConfig);
            }
        }
        #endregion

        #region Leds

        /// <summary>
        /// Layout: a 4-byte flag block, day and night brightness as 16-bit signed values, then four
        /// 34-byte side LED blocks, for 144 bytes in all.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int idx = 0;
            // The flag slice is 4 bytes, matching the 32-bit check in LedsFlags_SetData.
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref idx));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref idx));
            // Each side LED decoder writes into the existing SideLed object rather than replacing
            // it. The 34 bytes break down as 2 (color) + 2 (flags) + 3 × 10 (conditions).
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref idx, 34));
        }

        /// <summary>
        /// Bit 0 enables the RPM bar. Bits 1 and 2 form LedBarRPM_Mode, and bits 3 and 4 form
        /// LedBarRPM_Alert_Mode.
        /// </summary>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            //LedBarRPM_Mode
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bits[0];
            byte[] array_rpm_mode = new byte[1];
            // After CopyTo, bit 2 weighs 1 and bit 1 weighs 2, so only bit 1 set gives mode 2.
            BitArray bitArray_rpm_mode = new BitArray(new bool[] { bits.Get(2), bits.Get(1) });
            bitArray_rpm_mode.CopyTo(array_rpm_mode, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)array_rpm_mode[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);
            //LedBarRPM_Alert_Mode
            byte[] array_rpm_alert_mode = new byte[1];
            // Same packing for the alert mode: bit 4 weighs 1 and bit 3 weighs 2.
            BitArray bitArray_rpm_alert_mode = new BitArray(new bool[] { bits.Get(4), bits.Get(3) });
            bitArray_rpm_alert_mode.CopyTo(array_rpm_alert_mode, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)array_rpm_alert_mode[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// Consumes exactly 34 bytes of its slice; the conditions start at offsets 4, 14 and 24.
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            int idx = 0;
            ledSideConfig.Color = buffer.ToUShort(ref idx);
            // The flag word is 2 bytes, matching the 16-bit check in LedsSideFlags_SetData.
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref idx, 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref idx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref idx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref idx, 10));
        }

        /// <summary>
        /// Bits 0 and 1 form ColorMode and bit 2 is the enable flag. Higher bits are ignored.
        /// </summary>
        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            byte[] array_colorMode = new byte[1];
            // Bit 1 weighs 1 and bit 0 weighs 2, so only bit 0 set gives ColorMode 2.
            BitArray bitArray_colorMode = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
            bitArray_colorMode.CopyTo(array_colorMode, 0);
            ledSideFlags.ColorMode = ((int)array_colorMode[0]).TryParseEnum(ledSideFlags.ColorMode);
            ledSideFlags.Enabled = bits[2];
        }

        /// <summary>
        /// Each condition is 10 bytes: three 16-bit enum codes (Operation, Activation, DashItem)
        /// followed by signed lower and upper values.
        /// </summary>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            int idx = 0;
            ledCondition.Operation = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ledCondition.Activation);
            ledCondition.DashItem = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ledCondition.DashItem);
            // The limits are read with ToShort, so they are signed and stored without scaling.
            ledCondition.ValueInf = buffer.ToShort(ref idx);
            ledCondition.ValueSup = buffer.ToShort(ref idx);
        }

        #endregion

        #region Security

        /// <summary>
        /// Layout: a 4-byte flag block, a 6-byte password field and a 64-byte item bitmap, taken in
        /// that order.
        /// </summary>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            int idx = 0;
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref idx, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
        }

        /// <summary>
        /// Needs 32 bits. Only bit 0 (serial number lock) and bit 1 (tuner enable) are read.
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
        /// Builds text from the bytes up to the first zero or the end of the 6-byte slice,
        /// whichever comes first, so the password holds at most 6 characters.
        /// </summary>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            String t_cha = String.Empty;
            for (int i = 0; i < buffer.Count; i++)
            {
                // Each byte becomes one char by its numeric code; a leading zero byte gives an
                // empty password.
                if (buffer[i] == 0) { break; }
                else { t_cha = t_cha + Convert.ToChar(buffer[i]).ToString(); }
            }
            // A non-empty password is stored in the form returned by AES256.Encrypt; an empty one
            // is stored as String.Empty.
            if (!String.IsNullOrEmpty(t_cha)) { Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(t_cha); }
            else Ajuste.SecurityConfig.Security_Tuner_Password = String.Empty;
        }

        /// <summary>
        /// Turns the 64-byte bitmap (512 bits) into the list of tuner security items, one entry per
        /// defined enum value.
        /// </summary>
        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // Unlike the other flag blocks, this uses the plain BitArray constructor, so bit i is
            // bit i mod 8 of byte i / 8, counting from the least significant bit.
            BitArray bits = new BitArray(buffer.ToArray());
            if (bits.Count < SecurityItemMenuList.ITEMS_MAX_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            // A new list replaces the previous items before filling.
            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
            for (int i = 0; i < bits.Count; i++)
            {
                // Bit positions with no matching SecurityItemEnum value are skipped, so gaps in
                // the enum leave those bits unused.
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum securityItem = (SecurityItemMenu.SecurityItemEnum)i;
                    // The item's type comes from GetSecurityType, and its state is the bit at the
                    // same index.
                    SecurityItemMenu.SecurityTypeEnum securityType = SecurityItemMenuList.GetSecurityType(securityItem);
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(securityType, securityItem, bits.Get(i)));
                }
            }
        }

        #endregion Security

        #region "Tables"

        /// <summary>
        /// Reads a grid from the buffer and fills the table's column axis, row axis and cell
        /// dictionary, dividing each part by its own conversion factor. For example, with a column
        /// factor of 10, header values 1000 and 2000 become columns 100 and 200.
        /// </summary>
        protected void EcuTableSetData(Tables.Generic.EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer,
            Tables.Generic.EcuTable.ValueTypeEnum rowType,
            Tables.Generic.EcuTable.ValueTypeEnum colType,
            Tables.Generic.EcuTable.ValueTypeEnum valType)
        {
            try
            {
                double fatorConversaoRow = Tables.Generic.EcuTable.FatorConversao(rowType);
                double fatorConversaoCol = Tables.Generic.EcuTable.FatorConversao(colType);
                double fatorConversaoVal = Tables.Generic.EcuTable.FatorConversao(valType);
                // The matrix carries a header row and a header column: row 0 holds column axis
                // values and column 0 holds row axis values.
                double[][] matriz = BufferToMatriz(buffer);
                //convert array to list x axis 
                List<double> _colunas = new List<double>();
                // Starts at column 1 because cell [0][0] holds the grid dimensions, not an axis
                // value. Repeated column values are kept only once.
                for (int col = 1; col < matriz[0].Length; col++)
                {
                    double valor = matriz[0][col] / fatorConversaoCol;
                    if (!_colunas.Contains(valor))
                        _colunas.Add(valor);
                }
                ecuTable.Colunas = _colunas;
                //convert array to list y axis   
                List<double> _linhas = new List<double>();
                // Row axis values come from column 0 of rows 1 and up, with repeats dropped in the
                // same way.
                for (int row = 1; row < matriz.Length; row++)
                {
                    double valor = matriz[row][0] / fatorConversaoRow;
                    if (!_linhas.Contains(valor))
                        _linhas.Add(valor);
                }
                ecuTable.Linhas = _linhas;
                //convert array xy to dictionary 
                SerializableDictionary<double, SerializableDictionary<double, double>> _tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                // Builds row value -> (column value -> cell value), recomputing each key with the
                // same division as the axis lists so the keys match.
                for (int row = 1; row < matriz.Length; row++)
                {
                    SerializableDictionary<double, double> linha = new SerializableDictionary<double, double>();
                    for (int col = 1; col < matriz[row].Length; col++)
                    {
                        // Each cell is keyed by its own column value. If a cell maps to a column
                        // value already in the row, the first cell wins.
                        if (!linha.ContainsKey(matriz[0][col] / fatorConversaoCol))
                        {
                            double valor = matriz[row][col] / fatorConversaoVal;
                            linha.Add(matriz[0][col] / fatorConversaoCol, valor);
                        }
                    }
                    // A repeated row value keeps the first row.
                    if (!_tabela.ContainsKey(matriz[row][0] / fatorConversaoRow))
                        _tabela.Add(matriz[row][0] / fatorConversaoRow, linha);
                }
                // Colunas and Linhas are assigned before the table, so if an exception occurs
                // while building the table, the axes keep their new values.
                ecuTable.Tabela = _tabela;
            }
            catch (Exception ex)
            {
                ecuTable = new Tables.Generic.EcuTable();
                // The event receives the table's RamParameterType and the exception. Whether the
                // error is rethrown depends on args.Cancel after any handlers have run.
                EcuTableSetDataErrorEventArgs args = new EcuTableSetDataErrorEventArgs(table, ex, true);
                OnEcuTableSetDataError?.Invoke(this, args);
                if (args.Cancel)
                    throw ex;
            }
        }

        /// <summary>
        /// Builds a (rows + 1) by (cols + 1) grid from the first two bytes. For example, rows 2 and
        /// cols 3 give a 3 × 4 grid read from 12 16-bit values, 24 bytes.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            int rows = buffer[0];
            int cols = buffer[1];
            // idx starts at 0, so the first 16-bit read covers the two dimension bytes themselves.
            // They land in cell [0][0], which the table decoding ignores.
            int idx = 0;
            double[][] matriz = new double[rows + 1][];
            for (int row = 0; row < (rows + 1); row++)
            {
                matriz[row] = new double[cols + 1];
                for (int col = 0; col < (cols + 1); col++)
                {
                    // Values are read as signed 16-bit, row by row, so a buffer shorter than the
                    // grid fails during this loop.
                    double valor = buffer.ToShort(ref idx);
                    if (col < (cols + 1)) matriz[row][col] = valor;
                }
            }
            // Every row has the same length, cols + 1.
            return matriz;
        }

        #endregion
    }
}
