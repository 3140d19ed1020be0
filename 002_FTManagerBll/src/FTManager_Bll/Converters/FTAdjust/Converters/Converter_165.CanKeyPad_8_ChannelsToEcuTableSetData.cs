/*
 * Decodes raw ECU byte blocks into the settings held by Ajuste: CAN keypad channel assignments,
 * lambda and EGT sensor flags, datalogger options and channel lists, LED bar and side-LED rules,
 * security flags, the tuner password and menu permissions, and two-axis tables. Each top-level
 * method walks its block with a local idx passed by ref, so every read moves the cursor forward
 * and fields must be read in exactly the byte order of the block. Composite blocks are cut into
 * fixed-size slices with SubArrayFromRefIdx and handed to helpers that restart at offset zero.
 * Flag words are expanded to bit lists first, and two-bit fields are rebuilt into small integers
 * before conversion to enums. Most methods write straight into Ajuste, so a block that throws
 * midway leaves the earlier fields already updated.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Injection;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Classe responsavel por converter o ecu binario para para a instância de <see cref="Adjust"/>.
    /// </summary>
    public partial class Converter_165 : IConverter
    {
        #region Propriedades

        #endregion

        #region CanKeyPad Metodos

        /// <summary>
        /// Reads eight consecutive 16-bit values from offset zero, one per channel in Channel_1 to
        /// Channel_8 order, so the block holds 16 bytes; each number is passed to TryParseEnum
        /// together with that channel's current value.
        /// </summary>
        private void CanKeyPad_8_Channels_SetData(ByteArray buffer)
        {
            var idx = 0;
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
        /// Same eight-word layout as CanKeyPad_8_Channels_SetData, written to the
        /// CanKeyPad_8M_Channels settings instead.
        /// </summary>
        private void CanKeyPad_8M_Channels_SetData(ByteArray buffer)
        {
            var idx = 0;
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
        /// Five 16-bit channel words, 10 bytes, read in channel order.
        /// </summary>
        private void CanKeyPad_5_Channels_SetData(ByteArray buffer)
        {
            var idx = 0;
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);
        }

        /// <summary>
        /// Four 16-bit channel words, 8 bytes, read in channel order.
        /// </summary>
        private void CanKeyPad_4_Channels_SetData(ByteArray buffer)
        {
            var idx = 0;
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
        }

        #endregion

        #region Sensors Metodos

        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                var idx = 0;
                // Lambda flags take bytes 0-1 and EGT flags bytes 2-3; each helper gets its own
                // slice, so its size check and bit positions start at zero.
                this.SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                this.SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Expands the slice into a bit list and throws InvalidOperationException when it has fewer
        /// than 16 entries; only positions 0, 1 and 2 are mapped, to the cylinder, side and exhaust
        /// sensor switches.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            var minSize = 16;
            if (flags.Count < minSize)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = flags[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = flags[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = flags[2];
        }

        /// <summary>
        /// Same bit layout and size rule as SensorLambdaFlags_SetData, written to the EGT flags.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            var minSize = 16;
            if (flags.Count < minSize)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = flags[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = flags[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = flags[2];
        }

        #endregion

        #region Datalogger Metodos

        /// <summary>
        /// Layout: 2 flag bytes, then six 16-bit words (RPM_Start, SampleRate, Speed_Start,
        /// TimeOut_Finish, a word kept in emptySpace, ChannelCount), then 4 bytes per channel, so
        /// channel n starts at byte 14 + 4n.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                var idx = 0;
                this.DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref idx);
                // The raw word is in hundredths: a stored 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref idx) * 0.01;
                int emptySpace = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref idx);

                // The list is emptied first so decoding again replaces the channels instead of
                // appending; the count read from the buffer drives the loop, so ChannelCount 3
                // consumes 12 more bytes.
                Ajuste.Datalogger.Channels.Clear();
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    var ch = new DataloggerChannelItem();
                    ch.ChannelID = ((int)(buffer.ToUShort(ref idx))).TryParseEnum(ch.ChannelID);
                    ch.ChannelDivClock = buffer.ToUShort(ref idx);
                    Ajuste.Datalogger.Channels.Add(ch);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Needs at least 16 bits; positions 0 to 3 are plain switches and position 4 selects the
        /// start reference as 0 or 1.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            var minSize = 16;
            if (flags.Count < minSize)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = flags[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = flags[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = flags[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = flags[3];
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = ((DataloggerFlagsType.DataloggerStartRefEnum)(flags[4] ? 1 : 0));

            // BitArray.CopyTo packs element 0 into the lowest bit, so flags[6] becomes bit 0 and
            // flags[5] bit 1: flags[5] set and flags[6] clear gives 2, both set gives 3.
            byte[] startModeValue = new byte[1];
            var startModeBits = new BitArray(new[] { flags.Get(6), flags.Get(5) });
            startModeBits.CopyTo(startModeValue, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)startModeValue[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);

            // Positions 7, 8 and 9 follow the two start-mode bits.
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = flags[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = flags[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN= flags[9];
        }

        /// <summary>
        /// Rebuilds the FTManager channel list from a header of two 16-bit words (emptySpace, then
        /// the item count) followed by 13-byte items: channel id 2, flag byte 1, six single bytes,
        /// then signed min and max 2 each.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();
            int idx = 0;
            int emptySpace = buffer.ToUShort(ref idx);
            int itemsCount = buffer.ToUShort(ref idx);
            // The count is capped at the V2 capacity, so a stored count above it decodes only the
            // first capacity items and the rest of the buffer is not read.
            if (itemsCount > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
                itemsCount = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            for (int i = 0; i < itemsCount; i++)
            {
                var ch = new FTManagerChannelConfig();
                ch.ChannelID = ((int)(buffer.ToUShort(ref idx))).TryParseEnum(ch.ChannelID);
                // One flag byte per item, of which six positions are used; unlike the 16- and
                // 32-bit flag blocks there is no size check here.
                var flags = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 1).ToArray());
                ch.Enable = flags[0];
                ch.Visible = flags[1];
                ch.FixScale = flags[2];
                ch.MinAuto = flags[3];
                ch.MaxAuto = flags[4];
                ch.TimeBased = flags[5];
                // Colour, smooth, group and order are single raw bytes read by index, with idx
                // advanced after each.
                ch.ColorR = buffer[idx++];
                ch.ColorG = buffer[idx++];
                ch.ColorB = buffer[idx++];
                ch.Smooth = buffer[idx++];
                ch.Group = buffer[idx++];
                ch.Order = buffer[idx++];
                // ChannelID must already be set, because GetMeasureValue converts the signed raw
                // bound using that channel, the current Ajuste and VERSION.
                ch.MinValue = MeasureValueUtils.GetMeasureValue(ch.ChannelID, buffer.ToShort(ref idx), this.Ajuste, VERSION);
                ch.MaxValue = MeasureValueUtils.GetMeasureValue(ch.ChannelID, buffer.ToShort(ref idx), this.Ajuste, VERSION);
                Ajuste.Datalogger.FTManagerChannels.Add(ch);
            }
        }

        #endregion

        #region Led Metodos

        /// <summary>
        /// Layout: 4 flag bytes, two signed brightness words, then four 34-byte side-LED blocks,
        /// 144 bytes in all.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            var idx = 0;
            this.LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref idx));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref idx));

            // The side blocks are decoded into the existing SideLed_1 to SideLed_4 objects, which
            // are filled in place rather than replaced.
            this.LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref idx, 34));
            this.LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref idx, 34));
            this.LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref idx, 34));
            this.LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref idx, 34));
        }

        /// <summary>
        /// Needs at least 32 bits; bit 0 enables the RPM bar and the bar mode is flags[1]*2 +
        /// flags[2], because CopyTo puts the first BitArray element in bit 0.
        /// </summary>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            var minSize = 32;
            if (flags.Count < minSize)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = flags[0];
            byte[] ledBarRPMModeValue = new byte[1];
            var ledBarRPMModeBits = new BitArray(new[] { flags.Get(2), flags.Get(1) });
            ledBarRPMModeBits.CopyTo(ledBarRPMModeValue, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)ledBarRPMModeValue[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);
            // The alert mode is flags[3]*2 + flags[4]: flags[3] clear and flags[4] set gives 1.
            byte[] ledBarRPMAlertModeValue = new byte[1];
            var ledBarRPMAlertModeBits = new BitArray(new[] { flags.Get(4), flags.Get(3) });
            ledBarRPMAlertModeBits.CopyTo(ledBarRPMAlertModeValue, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)ledBarRPMAlertModeValue[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// The 34 bytes break down as colour word 2, flag word 2 and three 10-byte conditions, read
        /// in that order.
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            var idx = 0;
            ledSideConfig.Color = buffer.ToUShort(ref idx);
            this.LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref idx, 2));

            this.LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref idx, 10));
            this.LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref idx, 10));
            this.LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref idx, 10));
        }

        /// <summary>
        /// Needs at least 16 bits; ColorMode is flags[0]*2 + flags[1] and Enabled sits at position
        /// 2, all written into the flags object passed in.
        /// </summary>
        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            var minSize = 16;
            if (flags.Count < minSize)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] colorModeValue = new byte[1];
            var colorModeBits = new BitArray(new[] { flags.Get(1), flags.Get(0) });
            colorModeBits.CopyTo(colorModeValue, 0);
            ledSideFlags.ColorMode = ((int)colorModeValue[0]).TryParseEnum(ledSideFlags.ColorMode);
            ledSideFlags.Enabled = flags[2];
        }

        /// <summary>
        /// Ten bytes: three enum words (operation, activation, dash item), then signed lower and
        /// upper bounds stored as read, with no scaling.
        /// </summary>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            var idx = 0;
            ledCondition.Operation = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ledCondition.Activation);

            ledCondition.DashItem = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref idx);
            ledCondition.ValueSup = buffer.ToShort(ref idx);
        }

        #endregion

        #region Security Metodos

        /// <summary>
        /// The block holds 4 flag bytes, a 6-byte password and a 64-byte item bitmap, 74 bytes read
        /// in that order.
        /// </summary>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            var idx = 0;
            this.SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            this.Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref idx, 6));
            this.Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
        }

        /// <summary>
        /// Needs at least 32 bits; only positions 0 and 1 are mapped.
        /// </summary>
        private void SecurityFlags_SetData(ByteArray buffer)
        {
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            var minSize = 32;
            if (flags.Count < minSize)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = flags[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = flags[1];
        }

        /// <summary>
        /// Collects characters until the first zero byte or the end of the 6-byte slice, each byte
        /// taken as the character with that code, so bytes 0x41 0x42 0x00 give "AB"; a non-empty
        /// result goes through AES256.Encrypt before storing, an empty one is stored as
        /// String.Empty.
        /// </summary>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string password = String.Empty;
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0)
                    break;
                password += Convert.ToChar(buffer[i]).ToString();
            }

            if (!String.IsNullOrEmpty(password))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(password);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = String.Empty;
        }

        /// <summary>
        /// This bitmap uses BitArray directly, so item i is bit i%8 of byte i/8 counted from the
        /// low bit: item 10 is bit 2 of byte 1, and 64 bytes give 512 positions, which must be at
        /// least ITEMS_MAX_SIZE.
        /// </summary>
        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            var itemsFlags = new BitArray(buffer.ToArray());

            var minSize = SecurityItemMenuList.ITEMS_MAX_SIZE;
            if (itemsFlags.Count < minSize)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The item list is replaced on every decode.
            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();

            for (int i = 0; i < itemsFlags.Count; i++)
            {
                // Positions with no matching enum value are skipped; each defined one gets its
                // security type from GetSecurityType and its on/off state from the bit.
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    var itemEnum = (SecurityItemMenu.SecurityItemEnum)i;
                    var securityType = SecurityItemMenuList.GetSecurityType(itemEnum);
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(securityType, itemEnum, itemsFlags.Get(i)));
                }
            }
        }

        #endregion

        #region Metodos EcuTables

        /// <summary>
        /// Converts a table block into axis lists and a row-then-column dictionary, dividing the
        /// row axis, column axis and cells by the conversion factor of their own value type.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                double fatorLinha = EcuTable.FatorConversao(rowType);
                double fatorColuna = EcuTable.FatorConversao(colType);
                double fatorMatriz = EcuTable.FatorConversao(valType);
                double[][] matriz = this.BufferToMatriz(buffer);
                var colunas = new List<double>();
                // The column axis is row 0 from index 1 on, skipping the corner cell; with factor
                // 10, stored 100, 200, 200 give columns 100 and 200 divided to 10 and 20, the
                // repeat kept once in first-seen order.
                for (int i = 1; i < matriz[0].Length; i++)
                {
                    var coluna = matriz[0][i] / fatorColuna;
                    if (!colunas.Contains(coluna))
                        colunas.Add(coluna);
                }
                ecuTable.Colunas = colunas;
                var linhas = new List<double>();
                // The row axis is column 0 of every row after row 0, scaled and deduplicated the
                // same way.
                for (int i = 1; i < matriz.Length; i++)
                {
                    var linha = matriz[i][0] / fatorLinha;
                    if (!linhas.Contains(linha))
                        linhas.Add(linha);
                }
                ecuTable.Linhas = linhas;
                var tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int i = 1; i < matriz.Length; i++)
                {
                    var linha = new SerializableDictionary<double, double>();
                    for (int c = 1; c < matriz[i].Length; c++)
                    {
                        // Cells are keyed by their own axis value. A repeated key keeps the first
                        // value.
                        if (!linha.ContainsKey(matriz[0][c] / fatorColuna))
                            linha.Add(matriz[0][c] / fatorColuna, matriz[i][c] / fatorMatriz);
                    }
                    // A repeated row axis value keeps the first row's cells.
                    if (!tabela.ContainsKey(matriz[i][0] / fatorLinha))
                        tabela.Add(matriz[i][0] / fatorLinha, linha);
                }
                ecuTable.Tabela = tabela;
            }
            catch (Exception ex)
            {
                // On any failure the error event is raised with the table identifier and
                // exception; the exception is rethrown only if args.Cancel is true after handlers
                // run, otherwise decoding continues and ecuTable may keep axes already assigned
                // without a matching Tabela.
                ecuTable = new EcuTable();
                EcuTableSetDataErrorEventArgs args = new EcuTableSetDataErrorEventArgs(table, ex, true);
                OnEcuTableSetDataError?.Invoke(this, args);
                if (args.Cancel)
                    throw ex;
            }
        }

        /// <summary>
        /// Byte 0 gives the row count and byte 1 the column count, and the matrix gets one extra
        /// row and column for the axes: counts 2 and 3 give a 3 by 4 matrix filled row by row from
        /// 12 signed words, 24 bytes.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            int NUM_ROWS = buffer[0];
            int NUM_COLS = buffer[1];
            int idx = 0;
            double[][] matriz = new double[NUM_ROWS + 1][];
            for (int i = 0; i < NUM_ROWS + 1; i++)
            {
                matriz[i] = new double[NUM_COLS + 1];
                for (int c = 0; c < NUM_COLS + 1; c++)
                {
                    // idx starts at 0, so the first word read spans the two count bytes and lands
                    // in matriz[0][0], the corner cell EcuTableSetData never uses as an axis value
                    // or a cell.
                    var value = buffer.ToShort(ref idx);
                    if (c < NUM_COLS + 1)
                        matriz[i][c] = value;
                }
            }
            return matriz;
        }

        #endregion
    }
}
