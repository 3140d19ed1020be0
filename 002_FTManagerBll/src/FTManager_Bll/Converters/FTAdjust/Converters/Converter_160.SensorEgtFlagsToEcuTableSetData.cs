/*
 * Decodes binary configuration blocks read from an ECU into the shared Ajuste object: EGT sensor
 * flags, datalogger settings and channels, LED bar and side LED rules, security options, and
 * generic ECU tables. Each block method keeps a local offset that ByteArray readers advance, so
 * fields must be read in exactly the order they sit in the buffer. Fixed-size sub-blocks are cut
 * with SubArrayFromRefIdx and passed to smaller parsers, which turn flag words into bits with
 * BitMisc.ToReverseBitArray. Enum fields go through TryParseEnum with the current value as the
 * fallback, so an unknown code leaves that setting unchanged. Table failures are reported through
 * OnEcuTableSetDataError, which can decide whether the exception propagates.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_160 : IConverter
    {
        #region [ SensorsConfig ]
        /// <summary>
        /// Expects at least a 2-byte flag word, since the bit array must hold 16 bits; only bits 0
        /// to 2 are used.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bitArray[0];
            this.Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bitArray[1];
            this.Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bitArray[2];
        }

        #endregion

        #region [ Datalogger ]

        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                // One cursor serves every read below; each ToUShort advances it by two bytes, so
                // the field order here is the wire layout.
                int offset = 0;

                this.DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));
                this.Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref offset);

                // An undefined sample-rate code keeps the SampleRate already set instead of
                // failing.
                this.Ajuste.Datalogger.SampleRate = Extensions.TryParseEnum<DataloggerSettings.SampleRateEnum>(buffer.ToUShort(ref offset), this.Ajuste.Datalogger.SampleRate);

                this.Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref offset);
                // The raw word is in hundredths, so a raw 500 gives a timeout of 5.0.
                this.Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref offset) * 0.01;

                // The reserved word is never used, but it must still be read so the cursor moves
                // past it to the channel count.
                int v6_reserved = buffer.ToUShort(ref offset);

                this.Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref offset);

                // The list is emptied first so a reload replaces the channels instead of appending
                // to them; each channel then takes four bytes (ID word, clock divider word).
                Ajuste.Datalogger.Channels.Clear();

                for (int i = 0; i < this.Ajuste.Datalogger.ChannelCount; i++)
                {
                    DataloggerChannelItem item = new DataloggerChannelItem();
                    item.ChannelID = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref offset), item.ChannelID);
                    item.ChannelDivClock = buffer.ToUShort(ref offset);

                    this.Ajuste.Datalogger.Channels.Add(item);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Bit positions come from ToReverseBitArray over the 2-byte flag word; bits 10 to 15 are
        /// not read.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.Datalogger.DataloggerFlags.Enabled = bitArray[0];
            this.Ajuste.Datalogger.DataloggerFlags.Auto_Start = bitArray[1];
            this.Ajuste.Datalogger.DataloggerFlags.Dash_Button = bitArray[2];
            this.Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bitArray[3];
            // A single bit picks the start reference: clear maps to enum value 0, set to value 1.
            this.Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum)(bitArray[4] ? 1 : 0);

            // começa no lsb
            byte[] start_select_bytes = new byte[1] { 0 };
            // BitArray.CopyTo puts element 0 in the lowest bit, so bit 6 becomes weight 1 and bit
            // 5 weight 2; for example bit 5 set and bit 6 clear gives StartMode 2.
            BitArray start_select = new BitArray(new bool[] { bitArray.Get(6), bitArray.Get(5) });
            start_select.CopyTo(start_select_bytes, 0);
            this.Ajuste.Datalogger.DataloggerFlags.StartMode = Extensions.TryParseEnum<DataloggerFlagsType.DataloggerStartModeEnum>(start_select_bytes[0], this.Ajuste.Datalogger.DataloggerFlags.StartMode);

            this.Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bitArray[7];
            this.Ajuste.Datalogger.DataloggerFlags.SwitchInv = bitArray[8];
            this.Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = bitArray[9];
        }

        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            // A new list replaces any previous FTManager channels, so nothing from an earlier load
            // survives.
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();

            int offset = 0;

            int reserved = buffer.ToUShort(ref offset);

            int selectV = buffer.ToUShort(ref offset);

            // The declared count is capped at FTMANAGER_SETTINGS_CAPACITY_V2, and any records
            // beyond that cap are never read.
            if (selectV > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2) selectV = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;

            // Each record is 13 bytes: channel ID word, one flag byte, six single bytes, then two
            // signed min/max words.
            for (int p = 0; p < selectV; p++)
            {
                FTManagerChannelConfig item = new FTManagerChannelConfig();
                item.ChannelID = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref offset), item.ChannelID);

                // Only bits 0 to 5 of the flag byte are mapped.
                BitArray bitFlags = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref offset, 1).ToArray());
                item.Enable = bitFlags[0];
                item.Visible = bitFlags[1];
                item.FixScale = bitFlags[2];
                item.MinAuto = bitFlags[3];
                item.MaxAuto = bitFlags[4];
                item.TimeBased = bitFlags[5];

                item.ColorR = buffer[offset++];
                item.ColorG = buffer[offset++];
                item.ColorB = buffer[offset++];
                item.Smooth = buffer[offset++];
                item.Group = buffer[offset++];
                item.Order = buffer[offset++];

                // Raw min/max shorts are scaled per channel type by MeasureValueUtils, which also
                // gets the whole adjustment and VERSION. So ChannelID must be parsed before these
                // two calls.
                item.MinValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref offset), this.Ajuste, VERSION);
                item.MaxValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref offset), this.Ajuste, VERSION);

                Ajuste.Datalogger.FTManagerChannels.Add(item);
            }
        }

        #endregion

        #region [ Leds ]

        /// <summary>
        /// The layout is 4 flag bytes, two brightness shorts, and four 34-byte side blocks (0x22),
        /// 144 bytes in all.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int offset = 0;

            this.LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 4));
            this.Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref offset));
            this.Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref offset));
            this.LedsSideConfig_SetData(this.Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref offset, 0x22));
            this.LedsSideConfig_SetData(this.Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref offset, 0x22));
            this.LedsSideConfig_SetData(this.Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref offset, 0x22));
            this.LedsSideConfig_SetData(this.Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref offset, 0x22));
        }

        /// <summary>
        /// Needs 32 bits (4 bytes), although only bits 0 to 4 are used.
        /// </summary>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bitArray[0];

            // começa no lsb
            byte[] led_bar_rpm_mode_bytes = new byte[1] { 0 };
            // Bit 2 lands in weight 1 and bit 1 in weight 2, so bit 1 set alone gives mode 2.
            BitArray led_bar_rpm_mode = new BitArray(new bool[] { bitArray.Get(2), bitArray.Get(1) }); // 1..2
            led_bar_rpm_mode.CopyTo(led_bar_rpm_mode_bytes, 0);

            this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = Extensions.TryParseEnum<LedsFlagsType.LedBarRpmModeEnum>(led_bar_rpm_mode_bytes[0], this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            // começa no lsb
            byte[] led_bar_rpm_alert_mode_bytes = new byte[1] { 0 };
            // Same packing for the alert mode: bit 4 is weight 1 and bit 3 is weight 2.
            BitArray led_bar_rpm_alert_mode = new BitArray(new bool[] { bitArray.Get(4), bitArray.Get(3) }); // 3..4
            led_bar_rpm_alert_mode.CopyTo(led_bar_rpm_alert_mode_bytes, 0);

            this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = Extensions.TryParseEnum<LedsFlagsType.LedBarRpmAlertModeEnum>(led_bar_rpm_alert_mode_bytes[0], this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// The side block is 34 bytes: 2 for color, 2 for flags, and three 10-byte conditions. The
        /// objects passed in are filled in place, so the caller's SideLed instances receive the
        /// values.
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            int offset = 0;

            ledSideConfig.Color = buffer.ToUShort(ref offset);
            this.LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref offset, 2));
            this.LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref offset, 10));
            this.LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref offset, 10));
            this.LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref offset, 10));
        }

        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // começa no lsb
            byte[] colorMode_bytes = new byte[1] { 0 };
            // The color mode comes from bits 0 and 1, with bit 1 as weight 1 and bit 0 as weight
            // 2; for example only bit 0 set gives 2.
            BitArray colorMode = new BitArray(new bool[] { bitArray.Get(1), bitArray.Get(0) });
            colorMode.CopyTo(colorMode_bytes, 0);
            ledSideFlags.ColorMode = Extensions.TryParseEnum<LedsSideFlagsType.ColorModeEnum>(colorMode_bytes[0], ledSideFlags.ColorMode);

            ledSideFlags.Enabled = bitArray[2];
        }

        /// <summary>
        /// Ten bytes per condition: three enum words, each falling back to its current value if
        /// unknown, then signed lower and upper limits.
        /// </summary>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            int offset = 0;

            ledCondition.Operation = Extensions.TryParseEnum<LedsSideCondition.OperationEnum>(buffer.ToUShort(ref offset), ledCondition.Operation);
            ledCondition.Activation = Extensions.TryParseEnum<LedsSideCondition.ActivationEnum>(buffer.ToUShort(ref offset), ledCondition.Activation);
            ledCondition.DashItem = Extensions.TryParseEnum<InterfaceDashItem.DashItemsEnum>(buffer.ToUShort(ref offset), ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref offset);
            ledCondition.ValueSup = buffer.ToShort(ref offset);
        }
        #endregion

        #region [ Security ]
        /// <summary>
        /// The security block is 4 flag bytes, a 6-byte password field, and a 64-byte item bitmap,
        /// read in that order.
        /// </summary>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            int offset = 0;

            this.SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 4));
            this.Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref offset, 6));
            this.Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref offset, 64));
        }

        private void SecurityFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = bitArray[0];
            this.Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = bitArray[1];
        }

        /// <summary>
        /// The password ends at the first zero byte or at the end of the 6-byte slice. Each byte
        /// becomes one char by its numeric value.
        /// </summary>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string str = string.Empty;

            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0)
                {
                    break;
                }

                str += Convert.ToChar(buffer[i]).ToString();
            }

            // A non-empty password is stored only in AES256.Encrypt form; an all-zero field stores
            // an empty string.
            if (!string.IsNullOrEmpty(str))
                this.Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(str);
            else
                this.Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // Unlike the flag parsers, this uses the plain BitArray constructor, so bit i is bit
            // (i mod 8) of byte i/8, counted from the least significant end.
            BitArray bitArray = new BitArray(buffer.ToArray());
            // 64 bytes give 512 bits, which must cover ITEMS_MAX_SIZE.
            if (bitArray.Count < SecurityItemMenuList.ITEMS_MAX_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();

            // Every bit is scanned, but only indexes that are defined SecurityItemEnum values
            // create an item. Other bits are skipped, so the list follows the enum, not the buffer
            // length.
            for (int i = 0; i < bitArray.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum securityItem = (SecurityItemMenu.SecurityItemEnum)i;
                    SecurityItemMenu.SecurityTypeEnum securityType = SecurityItemMenuList.GetSecurityType(securityItem);

                    this.Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(securityType, securityItem, bitArray.Get(i)));
                }
            }
        }
        #endregion

        #region [ Ecu Table ]

        /// <summary>
        /// Row 0 of the matrix holds column headers and column 0 holds row headers, both from index
        /// 1; the corner cell is never used. Every header and cell is divided by its axis or value
        /// factor, so a raw 2500 with a factor of 10 is stored as 250.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                double fatorRowType = EcuTable.FatorConversao(rowType);
                double fatorColType = EcuTable.FatorConversao(colType);
                double fatorValType = EcuTable.FatorConversao(valType);

                double[][] matriz = BufferToMatriz(buffer);

                List<double> colunas = new List<double>();

                for (int j = 1; j < matriz[0].Length; j++)
                {
                    double coluna = (matriz[0][j] / fatorColType);

                    // Repeated column headers are dropped here, so Colunas can be shorter than the
                    // matrix width.
                    if (!colunas.Contains(coluna))
                        colunas.Add(coluna);
                }

                ecuTable.Colunas = colunas;

                List<double> linhas = new List<double>();

                for (int i = 1; i < matriz.Length; i++)
                {
                    double linha = (matriz[i][0] / fatorRowType);

                    if (!linhas.Contains(linha))
                        linhas.Add(linha);
                }

                ecuTable.Linhas = linhas;

                SerializableDictionary<double, SerializableDictionary<double, double>> tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();

                for (int i = 1; i < matriz.Length; i++)
                {
                    SerializableDictionary<double, double> linha = new SerializableDictionary<double, double>();

                    for (int j = 1; j < matriz[i].Length; j++)
                    {
                        // Each cell is keyed by its own column header; a repeated key in the row
                        // keeps the first value.
                        if (!linha.ContainsKey(matriz[0][j] / fatorColType))
                            linha.Add(matriz[0][j] / fatorColType, (matriz[i][j] / fatorValType));
                    }
                    // A repeated row header keeps the first row; later rows with the same key are
                    // discarded.
                    if (!tabela.ContainsKey(matriz[i][0] / fatorRowType))
                        tabela.Add(matriz[i][0] / fatorRowType, linha);
                }

                // Colunas and Linhas are set before Tabela, so an exception while the cells are
                // built leaves the axes updated but the old Tabela in place.
                ecuTable.Tabela = tabela;
            }
            catch (Exception ex)
            {
                ecuTable = new EcuTable();

                // Handlers receive the table identifier and the exception. The exception is
                // rethrown only if e.Cancel is still true after they run; otherwise parsing
                // continues with this table partly set.
                EcuTableSetDataErrorEventArgs e = new EcuTableSetDataErrorEventArgs(table, ex, true);

                if (OnEcuTableSetDataError != null)
                    OnEcuTableSetDataError(this, e);

                if (e.Cancel)
                    throw ex;
            }
        }

        /// <summary>
        /// Builds an (nRows+1) by (nCols+1) grid of shorts read one after another. For example, 2
        /// rows and 3 columns read 3 by 4 = 12 shorts, or 24 bytes.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            int nRows = buffer[0];
            int nCols = buffer[1];
            // The cursor starts at 0, not 2, so the first short covers the two size bytes and
            // becomes the unused corner cell.
            int offset = 0;

            double[][] matriz = new double[nRows + 1][];

            for (int i = 0; i < nRows + 1; i++)
            {
                matriz[i] = new double[nCols + 1];
                for (int j = 0; j < nCols + 1; j++)
                {
                    double val = buffer.ToShort(ref offset);
                    if (j < nCols + 1)
                        matriz[i][j] = val;
                }
            }

            return matriz;
        }

        #endregion
    }
}
