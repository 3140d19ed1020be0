/*
 * Decodes raw settings buffers into the shared Ajuste model: datalogger flags and channel list,
 * LED configuration, security configuration and generic ECU tables. Each block reader walks its
 * buffer with a running idx and hands fixed-size sub-arrays to smaller readers, so the byte counts
 * passed to SubArrayFromRefIdx must match the layout each reader consumes. Flag words are expanded
 * with BitMisc.ToReverseBitArray and read bit by bit, with two-bit fields rebuilt into small
 * integers and passed through TryParseEnum. Tables go through BufferToMatriz and then
 * EcuTableSetData.
 */
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    using FTManager_Bll.FTAdjust;
    using FTManager_Bll.FTAdjust.Datalogger;
    using FTManager_Bll.FTAdjust.IOSensors.IN;
    using FTManager_Bll.FTAdjust.Leds;
    using FTManager_Bll.FTAdjust.Security;
    using FTManager_Bll.FTAdjust.Tables.Generic;
    using FTManager_Bll.Util;
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public partial class Converter_149 : IConverter
    {
        #region Propriedades

        #endregion Propriedades

        #region Metodos Privados

        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least two bytes are required. Only bits 0 to 9 are read, and the remaining bits
            // are ignored.
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = bitArray[0]; // 0
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bitArray[1]; // 1
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bitArray[2]; // 2
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bitArray[3]; // 3
            // A set bit 4 selects Speed as the reference, and a clear bit selects RPM.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = bitArray[4] ? DataloggerFlagsType.DataloggerStartRefEnum.Speed : DataloggerFlagsType.DataloggerStartRefEnum.RPM; // 4
            // The two-bit StartMode field is rebuilt by putting bit 6 in the first position and
            // bit 5 in the second before packing it into a byte. The same pattern is used for
            // every two-bit field below.
            byte[] convertToArray = new BitArray(new bool[] { bitArray.Get(6), bitArray.Get(5) }).ConvertToByteArray();
            Ajuste.Datalogger.DataloggerFlags.StartMode = Extensions.TryParseEnum((int)(convertToArray[0]), Ajuste.Datalogger.DataloggerFlags.StartMode); // 5-6
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bitArray[7]; // 7
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = bitArray[8]; // 8
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = bitArray[9]; // 9 
        }

        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            // The list is replaced rather than appended to, so channels from an earlier load do
            // not remain.
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();
            int idx = 0;
            int qtd_channels = buffer.ToUShort(ref idx);
            // Records beyond the V1 capacity are not read, so any bytes after the last accepted
            // record are left unparsed.
            if (qtd_channels > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                qtd_channels = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1;

            // Each record is a 16-bit channel ID, one flag byte, six single bytes (RGB, smooth,
            // group, order) and two 16-bit limits, all read in that order from the shared idx.
            for (int i = 0; i < qtd_channels; i++)
            {
                FTManagerChannelConfig config = new FTManagerChannelConfig();
                config.ChannelID = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), config.ChannelID);
                BitArray bitArray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 1).ToArray());
                config.Enable = bitArray[0];
                config.Visible = bitArray[1];
                config.FixScale = bitArray[2];
                config.MinAuto = bitArray[3];
                config.MaxAuto = bitArray[4];
                config.TimeBased = bitArray[5];
                config.ColorR = buffer[idx++];
                config.ColorG = buffer[idx++];
                config.ColorB = buffer[idx++];
                config.Smooth = buffer[idx++];
                config.Group = buffer[idx++];
                config.Order = buffer[idx++];
                // Min and max are stored raw and converted through MeasureValueUtils using the
                // channel's measure type, so ChannelID must be parsed first.
                config.MinValue = MeasureValueUtils.GetMeasureValue(config.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);
                config.MaxValue = MeasureValueUtils.GetMeasureValue(config.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);
                Ajuste.Datalogger.FTManagerChannels.Add(config);
            }
        }

        private void LedsConfigSetData(ByteArray buffer)
        {
            // The layout is 4 flag bytes, two 16-bit brightness values, and four 34-byte side LED
            // blocks.
            int idx = 0;
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref idx));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref idx));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref idx, 34));
        }

        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The flags block is 32 bits, but only bits 0 to 4 are decoded.
            if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bitArray[0]; // 0
            byte[] flag1 = new BitArray(new bool[] { bitArray.Get(2), bitArray.Get(1) }).ConvertToByteArray();
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = Extensions.TryParseEnum((int)(flag1[0]), Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode); // 1,2
            byte[] flag2 = new BitArray(new bool[] { bitArray.Get(4), bitArray.Get(3) }).ConvertToByteArray();
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = Extensions.TryParseEnum((int)(flag2[0]), Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode); // 3,4
        }

        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            // Each 34-byte side block is a 16-bit color, 2 flag bytes and three 10-byte
            // conditions: 2 + 2 + 3 × 10 = 34.
            int idx = 0;
            ledSideConfig.Color = buffer.ToUShort(ref idx);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref idx, 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref idx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref idx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref idx, 10));
        }

        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bits 0 and 1 form the color mode, with bit 1 placed first.
            byte[] flag1 = new BitArray(new bool[] { bitArray.Get(1), bitArray.Get(0) }).ConvertToByteArray();
            ledSideFlags.ColorMode = Extensions.TryParseEnum((int)(flag1[0]), ledSideFlags.ColorMode); // 0,1
            ledSideFlags.Enabled = bitArray[2]; // 2
        }

        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            // Each 10-byte condition holds three 16-bit enum codes (operation, activation, dash
            // item) followed by the signed lower and upper limits.
            int idx = 0;
            ledCondition.Operation = Extensions.TryParseEnum<LedsSideCondition.OperationEnum>(buffer.ToUShort(ref idx), ledCondition.Operation);
            ledCondition.Activation = Extensions.TryParseEnum<LedsSideCondition.ActivationEnum>(buffer.ToUShort(ref idx), ledCondition.Activation);
            ledCondition.DashItem = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.DashItemsEnum>(buffer.ToUShort(ref idx), ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref idx);
            ledCondition.ValueSup = buffer.ToShort(ref idx);
        }

        private void SecurityConfigSetData(ByteArray buffer)
        {
            // The security block is 4 flag bytes, a 6-byte tuner password and a 64-byte item
            // bitmap, 74 bytes in all.
            int idx = 0;
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref idx, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
        }

        private void SecurityFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The flags block is 32 bits, but only bits 0 and 1 are used.
            if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = bitArray[0]; // 0
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = bitArray[1]; // 1
        }

        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string tunerPassword = string.Empty;
            // Bytes are read up to the first zero byte or the end of the 6-byte block, so a
            // password uses at most six characters. Each byte becomes the char with the same code.
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0x00)
                {
                    break;
                }

                tunerPassword += Convert.ToChar(buffer[i]).ToString();
            }

            // A non-empty password is stored only in its AES256.Encrypt form, and an empty one is
            // stored as an empty string.
            if (!string.IsNullOrEmpty(tunerPassword))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(tunerPassword);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // Unlike the flag readers, this one uses a plain BitArray without reversal, so item i
            // is bit i % 8 (least significant first) of byte i / 8. For example, item 10 is bit 2
            // of byte 1.
            BitArray bitArray = new BitArray(buffer.ToArray());
            // The 64 bytes give 512 bits. Fewer bits than ITEMS_MAX_SIZE throws.
            if (bitArray.Count < SecurityItemMenuList.ITEMS_MAX_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
            for (int i = 0; i < bitArray.Count; i++)
            {
                // Only bit positions that match a defined SecurityItemEnum value become items, and
                // the others are skipped. Each item receives its security type from
                // GetSecurityType and the bit as its state.
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum bitIndex = (SecurityItemMenu.SecurityItemEnum)i;
                    SecurityItemMenu.SecurityTypeEnum securityType = SecurityItemMenuList.GetSecurityType(bitIndex);

                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(
                        new SecurityItemMenu(securityType, bitIndex, bitArray.Get(i))
                        );
                }
            }
        }

        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                // Raw values are divided by these factors. For example, a factor of 10 turns a raw
                // 1500 into 150.
                double factorRow = EcuTable.FatorConversao(rowType);
                double factorCol = EcuTable.FatorConversao(colType);
                double factorVal = EcuTable.FatorConversao(valType);

                // Row 0 of the matrix holds the column axis from index 1 onward, and column 0
                // holds the row axis from row 1 onward. The corner cell is not used.
                double[][] matriz = BufferToMatriz(buffer);
                List<double> columns = new List<double>();
                for (int col = 1; col < matriz[0].Length; col++)
                {
                    double cur = matriz[0][col] / factorCol;
                    // Duplicate axis values after scaling are kept once, in order of first
                    // appearance.
                    if (!columns.Contains(cur))
                        columns.Add(cur);
                }
                ecuTable.Colunas = columns;

                List<double> rows = new List<double>();
                for (int row = 1; row < matriz.Length; row++)
                {
                    double cur = matriz[row][0] / factorRow;
                    if (!rows.Contains(cur))
                        rows.Add(cur);
                }
                ecuTable.Linhas = rows;

                SerializableDictionary<double, SerializableDictionary<double, double>> linhas = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int row = 1; row < matriz.Length; row++)
                {
                    SerializableDictionary<double, double> valores = new SerializableDictionary<double, double>();
                    for (int col = 1; col < matriz[row].Length; col++)
                    {
                        // If a row contains duplicate column keys, the first cell wins. Likewise,
                        // a duplicate row key keeps the first row's values.
                        if (!valores.ContainsKey(matriz[0][col] / factorCol))
                            valores.Add(matriz[0][col] / factorCol, matriz[row][col] / factorVal);
                    }

                    if (!linhas.ContainsKey(matriz[row][0] / factorRow))
                        linhas.Add(matriz[row][0] / factorRow, valores);
                }
                // Colunas and Linhas are assigned before Tabela, so a failure partway through can
                // leave the axes set without a matching table.
                ecuTable.Tabela = linhas;
            }
            catch (Exception e)
            {
                ecuTable = new EcuTable();
                EcuTableSetDataErrorEventArgs erroArgs = new EcuTableSetDataErrorEventArgs(table, e, true);
                // Subscribers receive the failing table and the exception. If Cancel is true after
                // the event, the exception is rethrown; otherwise it is swallowed.
                OnEcuTableSetDataError?.Invoke(this, erroArgs);
                if (erroArgs.Cancel)
                    throw e;
            }
        }

        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            // The row and column counts are single bytes, so each is at most 255.
            int qtdRows = buffer[0];
            int qtdCols = buffer[1];
            // idx starts at 0, so the first 16-bit read spans the two count bytes and lands in the
            // unused corner cell [0][0].
            int idx = 0;
            // The matrix has one extra row and one extra column for the axes. For example, 2 rows
            // by 3 columns gives 3 × 4 = 12 signed 16-bit values, or 24 bytes.
            double[][] matriz = new double[qtdRows + 1][];
            for (int i = 0; i < qtdRows + 1; i++)
            {
                matriz[i] = new double[qtdCols + 1];
                for (int j = 0; j < qtdCols + 1; j++)
                {
                    double val = (buffer.ToShort(ref idx));
                    if (j < qtdCols + 1)
                        matriz[i][j] = val;
                }
            }
            return matriz;
        }

        #endregion Metodos Privados
    }
}
