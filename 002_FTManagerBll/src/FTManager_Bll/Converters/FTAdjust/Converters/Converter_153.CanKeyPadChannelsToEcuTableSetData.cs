/*
 * Decodes fixed-layout byte buffers into the settings held in Ajuste: CAN keypad channels, sensor
 * flags, datalogger setup, per-channel chart settings, LEDs, security, and two-axis ECU tables.
 * Each section reader walks its buffer with a local index passed by ref, so fields are consumed
 * strictly in order. Nested parts are cut out as fixed-size sub-buffers, and the nested readers
 * restart their own index at 0. Flag words are turned into BitArrays and checked against a minimum
 * bit count before any bit is read. Table data goes through BufferToMatriz first, and
 * EcuTableSetData then turns the grid into axes and a keyed table.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_153 : IConverter
    {
        #region Props
        #endregion

        #region Private Methods
        /// <summary>
        /// Reads eight consecutive unsigned 16-bit values, one per keypad channel, in order
        /// Channel_1 to Channel_8. Each raw value goes through TryParseEnum together with that
        /// channel's current value.
        /// </summary>
        private void CanKeyPadChannels_SetData(ByteArray buffer)
        {
            Int32 index = 0;
            //V1.53
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = ((Int32)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = ((Int32)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = ((Int32)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = ((Int32)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = ((Int32)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = ((Int32)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = ((Int32)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = ((Int32)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }
        /// <summary>
        /// The buffer holds two 2-byte flag words, lambda first and EGT second. Each word is passed
        /// on as its own sub-buffer.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                Int32 index = 0;
                //V1.53
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Only bits 0 to 2 are used, but the 16-bit minimum makes a short buffer throw before any
        /// setting is changed.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            BitArray data = buffer.ToArray().ToReverseBitArray();
            if (data.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            //V1.53
            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = data[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = data[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = data[2];
        }
        /// <summary>
        /// Same layout and 16-bit minimum as the lambda flags, applied to the EGT flag set.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            BitArray data = buffer.ToArray().ToReverseBitArray();
            if (data.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            //V1.53
            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = data[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = data[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = data[2];
        }
        /// <summary>
        /// Layout: 2-byte flag word, then RPM start, sample rate, speed start, finish timeout, one
        /// reserved word, the channel count, and ChannelCount pairs of (channel id, clock divider).
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                Int32 index = 0;

                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref index);//Faixa: 0-2000rpm
                Ajuste.Datalogger.SampleRate = ((Int32)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.Datalogger.SampleRate);

                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref index);//Faixa: 0-300e-1km/h
                // The raw value is scaled by 0.01, so a stored 1500 becomes 15.0.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref index) * 0.01;


                // This reserved word is read only so that the channel count and channel pairs that
                // follow start at the right offset.
                Int32 reserveSpace = buffer.ToUShort(ref index);

                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref index);
                // The list is cleared first, so after this call it holds exactly the ChannelCount
                // entries read below and nothing from earlier loads.
                Ajuste.Datalogger.Channels.Clear();
                for (var i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    DataloggerChannelItem datalogChannel = new DataloggerChannelItem();
                    datalogChannel.ChannelID = ((Int32)buffer.ToUShort(ref index)).TryParseEnum(datalogChannel.ChannelID);
                    datalogChannel.ChannelDivClock = buffer.ToUShort(ref index);
                    Ajuste.Datalogger.Channels.Add(datalogChannel);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Bits 0 to 4 and 7 to 9 map directly to single flags. Bits 5 and 6 together form the
        /// two-bit StartMode.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray data = buffer.ToArray().ToReverseBitArray();
            if (data.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = data[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = data[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = data[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = data[3];
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum)(data[4] ? 1 : 0);
            Byte[] startModeBytes = new Byte[1];
            // BitArray.CopyTo puts element 0 in the lowest bit of the byte, so bit 6 is the low
            // bit and bit 5 the high bit. For example, bit 5 set and bit 6 clear gives 2.
            BitArray startModeBits = new BitArray(new Boolean[] { data.Get(6), data.Get(5) });
            startModeBits.CopyTo(startModeBytes, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((Int32)startModeBytes[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = data[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = data[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = data[9];
        }
        /// <summary>
        /// The list is replaced on every call. The header holds two unsigned 16-bit words, and only
        /// the second is used as the entry count.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            //V1.53
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();
            Int32 index = 0;
            Int32 length = buffer.ToUShort(ref index);
            int cap = buffer.ToUShort(ref index);
            // The count is capped at FTMANAGER_SETTINGS_CAPACITY_V2, so if the buffer declares
            // more entries, only the first ones up to the capacity are read.
            if (cap > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2) cap = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            for (var i = 0; i < cap; i++)
            {
                FTManagerChannelConfig ftManagerChannels = new FTManagerChannelConfig();

                ftManagerChannels.ChannelID = ((Int32)buffer.ToUShort(ref index)).TryParseEnum(ftManagerChannels.ChannelID);

                // A single byte holds six flags in bits 0 to 5.
                BitArray channelDataFlags = buffer.SubArrayFromRefIdx(ref index, 1).ToArray().ToReverseBitArray();
                ftManagerChannels.Enable = channelDataFlags[0];
                ftManagerChannels.Visible = channelDataFlags[1];
                ftManagerChannels.FixScale = channelDataFlags[2];
                ftManagerChannels.MinAuto = channelDataFlags[3];
                ftManagerChannels.MaxAuto = channelDataFlags[4];
                ftManagerChannels.TimeBased = channelDataFlags[5];

                // Color, smooth, group and order each take one raw byte, read through index++.
                ftManagerChannels.ColorR = buffer[index++];
                ftManagerChannels.ColorG = buffer[index++];
                ftManagerChannels.ColorB = buffer[index++];

                ftManagerChannels.Smooth = buffer[index++];
                ftManagerChannels.Group = buffer[index++];
                ftManagerChannels.Order = buffer[index++];

                // The signed raw min and max are converted by MeasureValueUtils using the channel
                // id, Ajuste and VERSION, so ChannelID must be set before these two lines.
                ftManagerChannels.MinValue = MeasureValueUtils.GetMeasureValue(ftManagerChannels.ChannelID, buffer.ToShort(ref index), Ajuste, VERSION);
                ftManagerChannels.MaxValue = MeasureValueUtils.GetMeasureValue(ftManagerChannels.ChannelID, buffer.ToShort(ref index), Ajuste, VERSION);

                Ajuste.Datalogger.FTManagerChannels.Add(ftManagerChannels);
            }
        }
        /// <summary>
        /// Layout: 4-byte flag word, day and night brightness as signed 16-bit values, then four
        /// 34-byte blocks, one per side LED. Flags and brightness take 8 bytes, so the blocks start
        /// at offset 8 and the buffer must hold 8 + 4 × 34 = 144 bytes.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            Int32 index = 0;
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref index));//Int16
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref index));//Int16

            //Considerando com esse a versão 1.21B6
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref index, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref index, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref index, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref index, 34));
        }
        /// <summary>
        /// At least 32 bits are required. Bit 0 is the enable flag, and two two-bit modes follow at
        /// bits 1 to 2 and bits 3 to 4.
        /// </summary>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray data = buffer.ToArray().ToReverseBitArray();
            if (data.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = data[0];
            Byte[] modeBytes = new Byte[1];
            // The higher-numbered bit becomes the low bit of the mode value. Bit 2 set and bit 1
            // clear gives 1.
            BitArray modeBits = new BitArray(new Boolean[] { data.Get(2), data.Get(1) });
            modeBits.CopyTo(modeBytes, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((Int32)modeBytes[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);
            Byte[] alertModeBytes = new Byte[1];
            // Same packing as the RPM mode: bit 4 is the low bit and bit 3 the high bit.
            BitArray alertModeBits = new BitArray(new Boolean[] { data.Get(4), data.Get(3) });
            alertModeBits.CopyTo(alertModeBytes, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((Int32)alertModeBytes[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }
        /// <summary>
        /// A 34-byte block holds a 2-byte color, a 2-byte flag word and three 10-byte conditions: 2
        /// + 2 + 3 × 10 = 34. The nested objects are filled in place, not replaced.
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            Int32 index = 0;
            ledSideConfig.Color = buffer.ToUShort(ref index);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref index, 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref index, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref index, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref index, 10));
        }
        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray data = buffer.ToArray().ToReverseBitArray();
            if (data.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Byte[] colorModeBytes = new Byte[1];
            // Bit 1 is the low bit and bit 0 the high bit of ColorMode, so bit 0 set and bit 1
            // clear gives 2.
            BitArray colorModeBits = new BitArray(new Boolean[] { data.Get(1), data.Get(0) });
            colorModeBits.CopyTo(colorModeBytes, 0);
            ledSideFlags.ColorMode = ((Int32)colorModeBytes[0]).TryParseEnum(ledSideFlags.ColorMode);
            ledSideFlags.Enabled = data[2];
        }
        /// <summary>
        /// A 10-byte condition holds three unsigned enum words followed by signed lower and upper
        /// limits.
        /// </summary>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            Int32 index = 0;
            ledCondition.Operation = ((Int32)buffer.ToUShort(ref index)).TryParseEnum(ledCondition.Operation);
            ledCondition.Activation = ((Int32)buffer.ToUShort(ref index)).TryParseEnum(ledCondition.Activation);
            ledCondition.DashItem = ((Int32)buffer.ToUShort(ref index)).TryParseEnum(ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref index);
            ledCondition.ValueSup = buffer.ToShort(ref index);
        }
        /// <summary>
        /// Layout: 4-byte flag word, 6-byte password field, then a 64-byte item bitmap, 74 bytes in
        /// all.
        /// </summary>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            Int32 index = 0;
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));
            //V1.53
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref index, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref index, 64));
        }
        private void SecurityFlags_SetData(ByteArray buffer)
        {
            BitArray data = buffer.ToArray().ToReverseBitArray();
            if (data.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = data[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = data[1];
        }
        /// <summary>
        /// The password is at most 6 bytes and ends at the first zero byte. Each byte becomes the
        /// char with that code.
        /// </summary>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            //V1.53
            String pass = string.Empty;
            for (Int32 i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0) //final
                {
                    break;
                }
                pass += Convert.ToChar(buffer[i]).ToString();
            }
            // A non-empty password is stored through AES256.Encrypt. An empty one, including a
            // field whose first byte is zero, is stored as an empty string.
            if (!string.IsNullOrEmpty(pass))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(pass);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }
        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // Unlike the flag readers, this one builds the BitArray straight from the bytes, so
            // bit i is bit (i mod 8) of byte i/8, counted from the least significant bit. 64 bytes
            // give 512 bits.
            BitArray data = new BitArray(buffer.ToArray());
            if (data.Count < SecurityItemMenuList.ITEMS_MAX_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
            // Every bit is scanned, but only positions that are defined SecurityItemEnum values
            // become list entries, and each is paired with the type from GetSecurityType.
            for (Int32 i = 0; i < data.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum securityItem = (SecurityItemMenu.SecurityItemEnum)(i);
                    SecurityItemMenu.SecurityTypeEnum menuItem = SecurityItemMenuList.GetSecurityType(securityItem);
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(menuItem, securityItem, data.Get(i)));
                }
            }
        }
        /// <summary>
        /// The grid from BufferToMatriz has row 0 as the column axis, column 0 as the row axis, and
        /// the remaining cells as values. Cell [0][0] is skipped because it overlaps the two
        /// dimension bytes. Every raw number is divided by the conversion factor for its type; with
        /// a factor of 10, a raw 5000 becomes 500.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                Double dRows = EcuTable.FatorConversao(rowType), dCols = EcuTable.FatorConversao(colType), dValues = EcuTable.FatorConversao(valType);
                Double[][] matriz = BufferToMatriz(buffer);

                /*Buffer Examples:
                     255,0;   500;   1000;   1500;   2000
                    -4  ; 1.23 ; 2.34  ; 3.45  ; 4.56
                     30  ; 4.56 ; 5.67  ; 6.78  ; 7.89
                     70  ; 7.89 ; 8.91  ; 9.12  ; 8.45
                    */

                List<Double> cols = new List<Double>();
                // Repeated column values are kept once, in first-seen order.
                for (Int32 i = 1; i < matriz[0].Length; i++) //Pega os Mapas da Horizontal
                {
                    Double x = matriz[0][i] / dCols;
                    if (!cols.Contains(x))
                        cols.Add(x);
                }
                ecuTable.Colunas = cols;

                List<Double> rows = new List<Double>();
                // Row axis values are deduplicated the same way.
                for (Int32 i = 1; i < matriz.Length; i++) //Pega os Mapas da Vertical
                {
                    Double y = matriz[i][0] / dRows;
                    if (!rows.Contains(y))
                        rows.Add(y);
                }
                ecuTable.Linhas = rows;
                var tabela = new SerializableDictionary<Double, SerializableDictionary<Double, Double>>();

                //Set Data
                for (Int32 row = 1; row < matriz.Length; row++) //y
                {
                    SerializableDictionary<Double, Double> values = new SerializableDictionary<Double, Double>();
                    for (Int32 col = 1; col < matriz[row].Length; col++)//x
                    {
                        // Duplicate axis values were dropped above, so cols can be shorter than
                        // the matrix width. Each cell is keyed by its own axis value from row 0,
                        // and for a repeated x only the first value is kept.
                        if (!values.ContainsKey(matriz[0][col] / dCols))
                            values.Add(matriz[0][col] / dCols, matriz[row][col] / dValues);//Pega todos os valores do interior da Tabela
                    }
                    // When two rows share the same axis value, the first row's values are kept and
                    // later ones are ignored.
                    if(!tabela.ContainsKey(matriz[row][0] / dRows))
                        tabela.Add(matriz[row][0] / dRows, values);
                }
                ecuTable.Tabela = tabela;
            }
            catch (Exception ex)
            {
                // Any failure raises OnEcuTableSetDataError with the table id and exception. The
                // exception is rethrown only when a handler leaves Cancel set.
                ecuTable = new EcuTable();
                var e = new EcuTableSetDataErrorEventArgs(table, ex, true);
                OnEcuTableSetDataError?.Invoke(this, e);
                if (e.Cancel)
                    throw ex;
            }
        }
        /// <summary>
        /// buffer[0] and buffer[1] give the row and column counts. Signed 16-bit values are then
        /// read from offset 0, so the first value covers those two header bytes. The grid is (rows
        /// + 1) × (cols + 1): 3 rows and 4 columns give 4 × 5 = 20 values.
        /// </summary>
        protected Double[][] BufferToMatriz(ByteArray buffer) //Buffer Examples: [255];0;[500];1000;[1500];2000;-4;1.23;2.34;3.45;4.56;30;4.56;5.67;6.78;7.89;70.00;7.89;8.91;9.12;8.45
        {
            Int32 rows = Convert.ToInt32(buffer[0]);
            Int32 cols = Convert.ToInt32(buffer[1]);
            Int32 index = 0;

            Double[][] matriz = new Double[rows + 1][]; //Array com números = rows
            for (Int32 i = 0; i < rows + 1; i++)
            {
                matriz[i] = new Double[cols + 1]; //Array com números em cada uma das colunas da array inicial
                for (Int32 j = 0; j < cols + 1; j++)
                {
                    Double value = buffer.ToShort(ref index);
                    if (j < cols + 1)
                        matriz[i][j] = value;
                }
            }
            return matriz;
        }
        #endregion
    }
}
