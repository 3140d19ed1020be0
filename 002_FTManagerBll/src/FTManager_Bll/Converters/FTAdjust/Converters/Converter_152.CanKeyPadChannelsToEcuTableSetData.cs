/*
 * Decodes byte buffers received from the ECU into the settings held in Ajuste: CAN keypad
 * channels, lambda and EGT sensor flags, datalogger settings and channels, LEDs, security, and ECU
 * tables. Each decoder keeps a running refIdx that the ByteArray readers advance. Composite
 * decoders therefore cut fixed-size slices in a set order and pass each slice to a smaller decoder
 * that starts again at index 0. Flag words go through BitMisc.ToReverseBitArray, and single bits
 * or bit pairs become booleans or enum values. Table buffers become a matrix whose first row and
 * column are axes, and failures are reported through OnEcuTableSetDataError.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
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
    /// <summary>
    /// Versão: v1.52.xx
    /// </summary>
    public partial class Converter_152 : IConverter
    {
        #region Atributos


        #region Principais
        /// <summary>
        /// Converte as configurações dos Keypad sensores do CAN Bus
        /// </summary>
        /// <param name="buffer"></param>
        private void CanKeyPadChannels_SetData(ByteArray buffer)
        {
            // Eight consecutive two-byte codes fill Channel_1 to Channel_8 in order, so Channel_n
            // comes from offset 2(n-1); for example, Channel_5 reads bytes 8-9. Each raw value
            // goes to TryParseEnum along with the channel's current value.
            int refIdx = 0;
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        /// <summary>
        /// Converte as configurações dos sensores entradas das sondas. 
        /// </summary>
        /// <param name="buffer"></param>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                // Lambda flags come from bytes 0-1 and EGT flags from bytes 2-3. The order of the
                // two calls fixes which slice each one receives.
                int refIdx = 0;

                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Converte os setup das entradas das sondas lambda. 
        /// </summary>
        /// <param name="buffer"></param>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            // The two-byte slice is expanded into bits, and only bits 0, 1 and 2 are used below.
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Fewer than 16 bits means the slice was shorter than two bytes, and decoding stops
            // with an exception.
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bitArray[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bitArray[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bitArray[2];
        }

        /// <summary>
        /// Converte os setup das entradas das sondas egt. 
        /// </summary>
        /// <param name="buffer"></param>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            // Uses the same layout as the lambda decoder: bit 0 is cylinder, bit 1 is side and bit
            // 2 is exhaust sensors.
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bitArray[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bitArray[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bitArray[2];
        }

        /// <summary>
        /// Converte as configurações do datalogger recebidas pela Ecu. 
        /// </summary>
        /// <param name="buffer"></param>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                // Layout in two-byte fields: flags at 0, RPM start at 2, sample rate at 4, speed
                // start at 6, timeout at 8, block count at 10, channel count at 12, then the
                // channel entries from offset 14.
                int refIdx = 0;

                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref refIdx);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref refIdx);
                // The timeout is stored in hundredths, so a raw 500 becomes 5.0.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref refIdx) * 0.01;

                // This read moves refIdx past the block-count field. Its value is not written into
                // Ajuste.
                var temp_Blockcount = buffer.ToUShort(ref refIdx);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref refIdx);

                // The list is emptied first, so decoding again replaces the channels instead of
                // appending to them.
                Ajuste.Datalogger.Channels.Clear();
                // Each entry is an ID plus a clock divider, four bytes in all, so entry i starts
                // at 14 + 4i. For example, the third entry (i = 2) starts at offset 22.
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    var newDataloggerChannelItem = new DataloggerChannelItem();

                    newDataloggerChannelItem.ChannelID = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(newDataloggerChannelItem.ChannelID);
                    newDataloggerChannelItem.ChannelDivClock = buffer.ToUShort(ref refIdx);

                    Ajuste.Datalogger.Channels.Add(newDataloggerChannelItem);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Converte os Flags utilizados no Datalogger.
        /// </summary>
        /// <param name="buffer"></param>
        /// <exception cref="InvalidOperationException"></exception>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Bits 8 and 9 sit in the second byte, which is why the slice must yield at least 16
            // bits.
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = bitArray[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bitArray[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bitArray[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bitArray[3];
            // Bit 4 maps directly to enum value 1 when set and 0 when clear.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum)(bitArray[4] ? 1 : 0);
            byte[] StartMode = new byte[1];
            // BitArray.CopyTo places index 0 in the lowest bit, so bit 6 has weight 1 and bit 5
            // has weight 2. With bit 5 set and bit 6 clear, StartMode gets raw value 2.
            BitArray ba_startRef = new BitArray(new bool[] { bitArray.Get(6), bitArray.Get(5) });
            ba_startRef.CopyTo(StartMode, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)StartMode[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bitArray[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = bitArray[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = bitArray[9];
            
        }

        /// <summary>
        /// Converte as configurações dos canais do Datalogger da FTManager recebidas pela Ecu.
        /// </summary>
        /// <param name="buffer"></param>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            // A new list is created on each call, so earlier channels are discarded.
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();

            int refIdx = 0;
            // The revision is read to step past its field and is not used further here.
            int fwRevision = buffer.ToUShort(ref refIdx);
            int channelCount = buffer.ToUShort(ref refIdx);

            // The count is capped at the V2 capacity, so extra entries in the buffer are ignored.
            if (channelCount > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
                channelCount = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;

            // Each entry is 13 bytes: a two-byte ID, one flag byte, six single-byte fields, and
            // two two-byte limits. Entry i therefore starts at 4 + 13i; for example, entry 2
            // starts at offset 30.
            for (int i = 0; i < channelCount; i++)
            {
                var ftManagerChannel = new FTManagerChannelConfig();
                ftManagerChannel.ChannelID = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(ftManagerChannel.ChannelID);
                // Only one byte of flags is taken, and bits 0-5 of it are used.
                BitArray flags = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref refIdx, 1).ToArray());
                ftManagerChannel.Enable = flags[0];
                ftManagerChannel.Visible = flags[1];
                ftManagerChannel.FixScale = flags[2];
                ftManagerChannel.MinAuto = flags[3];
                ftManagerChannel.MaxAuto = flags[4];
                ftManagerChannel.TimeBased = flags[5];
                // Postfix increments read the current byte and then advance refIdx by one.
                ftManagerChannel.ColorR = buffer[refIdx++];
                ftManagerChannel.ColorG = buffer[refIdx++];
                ftManagerChannel.ColorB = buffer[refIdx++];
                ftManagerChannel.Smooth = buffer[refIdx++];
                ftManagerChannel.Group = buffer[refIdx++];
                ftManagerChannel.Order = buffer[refIdx++];
                // The limits are read as signed values and converted by GetMeasureValue using the
                // channel ID. This is why ChannelID must be decoded before these two lines.
                ftManagerChannel.MinValue = MeasureValueUtils.GetMeasureValue(ftManagerChannel.ChannelID, buffer.ToShort(ref refIdx), Ajuste, VERSION);
                ftManagerChannel.MaxValue = MeasureValueUtils.GetMeasureValue(ftManagerChannel.ChannelID, buffer.ToShort(ref refIdx), Ajuste, VERSION);
                Ajuste.Datalogger.FTManagerChannels.Add(ftManagerChannel);

            }

        }
        #endregion


        #region Configurações

        #region LEDS
        /// <summary>
        /// Converte as configurações dos Leds.
        /// </summary>
        /// <param name="buffer"></param>
        private void LedsConfigSetData(ByteArray buffer)
        {
            // Layout: a 4-byte flag block, day and night brightness as two-byte signed values,
            // then four 34-byte side blocks, for 144 bytes in all.
            int refIdx = 0;

            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 4));
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref refIdx));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref refIdx));
            // The side blocks start at offsets 8, 42, 76 and 110, and each block fills the
            // existing SideLed object in place.
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref refIdx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref refIdx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref refIdx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref refIdx, 34));

        }

        /// <summary>
        /// Converte os Flags utilizados na configuração dos Leds.
        /// </summary>
        /// <param name="buffer"></param>
        /// <exception cref="InvalidOperationException"></exception>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The flag block must give 32 bits (four bytes), although only bits 0-4 are read.
            if (bitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bitArray[0];

            byte[] BitArray = new byte[1];
            // Bit 2 has weight 1 and bit 1 has weight 2 in the resulting mode value. For example,
            // bits 1 and 2 both set give 3.
            BitArray ba = new BitArray(new bool[] { bitArray.Get(2), bitArray.Get(1) });
            ba.CopyTo(BitArray, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)BitArray[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            byte[] RpmAlertMode = new byte[1];
            // This uses the same pairing as the mode above: bit 4 has weight 1 and bit 3 has
            // weight 2.
            BitArray ledBarRPMAlertModeBits = new BitArray(new bool[] { bitArray.Get(4), bitArray.Get(3) });
            ledBarRPMAlertModeBits.CopyTo(RpmAlertMode, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)RpmAlertMode[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);

        }

        /// <summary>
        /// Converte as configurações de um lado dos Leds.
        /// </summary>
        /// <param name="ledSideConfig"></param>
        /// <param name="buffer"></param>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            int refIdx = 0;

            // Side block layout: a two-byte color at 0, two-byte flags at 2, then three 10-byte
            // conditions at 4, 14 and 24, which adds up to 34 bytes.
            ledSideConfig.Color = buffer.ToUShort(ref refIdx);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref refIdx, 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref refIdx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref refIdx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref refIdx, 10));

        }

        /// <summary>
        /// Converte os Flags das configurações de um lado dos Leds.
        /// </summary>
        /// <param name="buffer"></param>
        /// <exception cref="InvalidOperationException"></exception>
        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Two bytes are required, and only bits 0-2 are used.
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] Led_ColorMode = new byte[1];
            // Bit 1 has weight 1 and bit 0 has weight 2, so only bit 0 set yields color mode 2.
            BitArray colorModeBits = new BitArray(new bool[] { bitArray.Get(1), bitArray.Get(0) });
            colorModeBits.CopyTo(Led_ColorMode, 0);
            ledSideFlags.ColorMode = ((int)Led_ColorMode[0]).TryParseEnum(ledSideFlags.ColorMode);

            ledSideFlags.Enabled = bitArray[2];

        }

        /// <summary>
        /// Converte a configuração das condições de um lado dos Leds.
        /// </summary>
        /// <param name="buffer"></param>
        /// <exception cref="InvalidOperationException"></exception>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            int refIdx = 0;

            // Condition layout: three two-byte enum codes at 0, 2 and 4, then signed lower and
            // upper values at 6 and 8, for 10 bytes.
            ledCondition.Operation = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(ledCondition.Activation);
            ledCondition.DashItem = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(ledCondition.DashItem);
            // ValueInf and ValueSup are stored raw, with no conversion factor applied.
            ledCondition.ValueInf =  buffer.ToShort(ref refIdx);
            ledCondition.ValueSup =  buffer.ToShort(ref refIdx);
        }

        #endregion



        #region SECURITY
        /// <summary>
        /// Decodes the 74-byte security block: 4 flag bytes, a 6-byte password field, and 64 bytes
        /// of per-item bits.
        /// </summary>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            int refIdx = 0;

            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 64));


        }

        private void SecurityFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The flag block must hold 32 bits, although only bits 0 and 1 are read.
            if (bitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = bitArray[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = bitArray[1];
        }

        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            // Characters are taken one per byte until the first zero byte or the end of the 6-byte
            // slice, so the password is at most six characters.
            string pwdEncrypted = string.Empty;

            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0)
                {
                    break;
                }

                pwdEncrypted += Convert.ToChar(buffer[i]).ToString();
            }

            // A non-empty password is passed through AES256.Encrypt before it is stored. An
            // all-zero field leaves an empty string.
            if (!string.IsNullOrEmpty(pwdEncrypted))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(pwdEncrypted);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // This is a plain BitArray, not the reversed one. Item i reads byte i/8, bit i%8,
            // counting from the lowest bit; for example, item 10 is bit 2 of byte 1.
            BitArray bitArray = new BitArray(buffer.ToArray());

            // The 64 bytes give 512 bits, which must cover ITEMS_MAX_SIZE.
            if (bitArray.Count < SecurityItemMenuList.ITEMS_MAX_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The list is rebuilt from scratch, with items added in ascending enum value.
            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
            for (int i = 0; i < bitArray.Count; i++)
            {
                // Indices that are not defined enum values are skipped, so gaps in the enum
                // produce no items.
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    var securityItemId = (SecurityItemMenu.SecurityItemEnum)i;
                    var securityType = SecurityItemMenuList.GetSecurityType(securityItemId);
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(securityType, securityItemId, bitArray.Get(i)));
                }

            }
        }
        #endregion

        #region Tabelas

        /// <summary>
        /// Converte dados do buffer para a tabela informada.(OnEcuTableSetDataError)
        /// </summary>
        /// <param name="ecuTable"></param>
        /// <param name="table"></param>
        /// <param name="buffer"></param>
        /// <param name="rowType"></param>
        /// <param name="colType"></param>
        /// <param name="valType"></param>
        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                // Pega o fator de conversão de acordo com o tipo
                double rowFactor = EcuTable.FatorConversao(rowType);
                double columnFactor = EcuTable.FatorConversao(colType);
                double valuesFactor = EcuTable.FatorConversao(valType);

                // Converte o buffer para uma matriz
                double[][] matriz = BufferToMatriz(buffer);

                // Configura as Columnas
                var columnsList = new List<double>();
                // Row 0 holds the column axis, and index 0 is the corner cell, which is skipped.
                for (int i = 1; i < matriz[0].Length; i++)
                {
                    // Raw axis values are divided by the factor. For example, a raw 1000 with
                    // factor 10 becomes 100. Repeated axis values appear only once, in the order
                    // first seen.
                    var value = matriz[0][i] / columnFactor;
                    if (!columnsList.Contains(value))
                        columnsList.Add(value);
                }
                // Columns and rows are assigned before the cell data is built, so a failure later
                // in the try leaves the new axes in place.
                ecuTable.Colunas = columnsList;

                // Configura as Linhas
                var rowsList = new List<double>();
                // Column 0 of each later row holds that row's axis value.
                for (int i = 1; i < matriz.Length; i++)
                {
                    var value = matriz[i][0] / rowFactor;
                    if (!rowsList.Contains(value))
                        rowsList.Add(value);
                }
                ecuTable.Linhas = rowsList;

                // Configura a Tabela
                var tableData = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                // Row 0 is skipped because it holds only column axis values.
                for (int rowIdx = 1; rowIdx < matriz.Length; rowIdx++)
                {
                    var rowData = new SerializableDictionary<double, double>();

                    // Cells are matched to columns by the axis value in the same matrix column. When
                    // an axis value repeats, the first cell for that key wins and later ones are dropped.
                    for (int colIdx = 1; colIdx < matriz[rowIdx].Length; colIdx++)
                    {
                        // The key is read from the matrix, so duplicates do not shift later cells.
                        var colKey = matriz[0][colIdx] / columnFactor;
                        {
                            if (!rowData.ContainsKey(colKey))
                                rowData.Add(colKey, matriz[rowIdx][colIdx] / valuesFactor);
                        }
                    }
                    // Rows are keyed the same way. A duplicate row key keeps the first row's
                    // data.
                    var rowKey = matriz[rowIdx][0] / rowFactor;
                    {
                        if (!tableData.ContainsKey(rowKey))
                            tableData.Add(rowKey, rowData);
                    }
                }

          
                // The table is assigned only after every row has been built.
                ecuTable.Tabela = tableData;
            }
            catch (Exception ex)
            {
                // Cria uma nova tabela para gurdar os valores padrão
                ecuTable = new EcuTable();

                // The failing parameter and exception are reported to any subscriber, with true
                // passed as the third constructor argument.
                var eventArgs = new EcuTableSetDataErrorEventArgs(table, ex, true);
                OnEcuTableSetDataError?.Invoke(this, eventArgs);
                // The exception is rethrown only when Cancel is still set after the handlers run.
                // Otherwise decoding continues without the table.
                if (eventArgs.Cancel)
                    throw ex;
            }
        }

        /// <summary>
        /// Converte um Buffer para uma matriz Double[Rows][Cols]
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            // The first two bytes give the number of data rows and columns, excluding the axis row
            // and column.
            var linhas = buffer[0];
            var colunas = buffer[1];
            // Reading starts at 0, so the two count bytes are read back as the first signed value
            // and land in the corner cell, which EcuTableSetData ignores.
            var refIdx = 0;
            // The matrix adds one row and one column for the axes. For example, counts of 2 and 3
            // give 3 rows of 4 values, read row by row: 12 two-byte values, or 24 bytes.
            double[][] matriz = new double[linhas + 1][];
            for (int row = 0; row < linhas + 1; row++)
            {
                matriz[row] = new double[colunas + 1];
                for (int col = 0; col < colunas + 1; col++)
                {
                    // Every cell, including axis values, is read as a signed two-byte value.
                    double value = buffer.ToShort(ref refIdx);
                    if (col < (colunas + 1))
                        matriz[row][col] = value;
                }
            }

            return matriz;
        }
        #endregion

        #endregion
    }
    #endregion
}
