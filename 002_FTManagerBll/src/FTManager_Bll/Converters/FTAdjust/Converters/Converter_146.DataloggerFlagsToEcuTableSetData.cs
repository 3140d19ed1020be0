/*
 * Decodes fixed-layout binary blocks into the shared Ajuste model: datalogger flags and channel
 * list, LED settings, security settings, and ECU lookup tables. Each reader keeps a local idx that
 * the ByteArray readers advance by ref. Composite readers cut fixed-size slices with
 * SubArrayFromRefIdx and pass them on in a fixed order, so slice sizes and call order define the
 * byte layout. Flag words become bit arrays, and two adjacent bits are combined into enum values.
 * Size errors throw InvalidOperationException, and table errors are reported through
 * OnEcuTableSetDataError.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using FTManager_Bll.Converters.FTAdjust.Converters;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    ///<summary>
    ///
    /// Conversão de/para ficheiros FTAdjust ascii e binários.
    /// 
    ///</summary>


    public partial class Converter_146 : IConverter
    {

        #region Datalogger

        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            // Fewer than 16 bits is rejected; only bits 0 to 9 are read below.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.Datalogger.DataloggerFlags.Enabled = bits[0];
            this.Ajuste.Datalogger.DataloggerFlags.Auto_Start = bits[1];
            this.Ajuste.Datalogger.DataloggerFlags.Dash_Button = bits[2];
            this.Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bits[3];
            // The single bit becomes 0 or 1 and is then cast to the start reference enum.
            this.Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum)Convert.ToInt32(bits[4]);

            byte[] mode = new byte[1];
            // BitArray.CopyTo puts element 0 in the least significant bit, so mode = bits[6] + 2 ×
            // bits[5]; for example bits[5] set and bits[6] clear gives 2.
            BitArray bitsMode = new BitArray(new bool[2] { bits.Get(6), bits.Get(5) });
            bitsMode.CopyTo(mode, 0);
            // The current StartMode is passed as TryParseEnum's second argument.
            this.Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)mode[0]).TryParseEnum<DataloggerFlagsType.DataloggerStartModeEnum>(this.Ajuste.Datalogger.DataloggerFlags.StartMode);

            this.Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bits[7];
            this.Ajuste.Datalogger.DataloggerFlags.SwitchInv = bits[8];
            this.Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = bits[9];
        }

        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            // The channel list is rebuilt from scratch, so earlier entries are dropped even when
            // count is 0.
            this.Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();

            int idx = 0;
            int count = buffer.ToUShort(ref idx);
            // Records past the capacity are never read, and anything after the last record read is
            // ignored.
            if (count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                count = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1;

            // Each record is 13 bytes: a ushort channel id, one flag byte, six single bytes and
            // two shorts.
            for (int i = 0; i < count; i++)
            {
                FTManagerChannelConfig config = new FTManagerChannelConfig();
                config.ChannelID = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(config.ChannelID);
                // A one-byte slice holds the record's flags; bits 0 to 5 are used.
                BitArray bits = buffer.SubArrayFromRefIdx(ref idx, 1).ToArray().ToReverseBitArray();
                config.Enable = bits[0];
                config.Visible = bits[1];
                config.FixScale = bits[2];
                config.MinAuto = bits[3];
                config.MaxAuto = bits[4];
                config.TimeBased = bits[5];
                
                // Indexing with idx++ reads one byte and moves past it, so these six bytes are
                // taken in this order.
                config.ColorR = buffer[idx++];
                config.ColorG = buffer[idx++];
                config.ColorB = buffer[idx++];
                config.Smooth = buffer[idx++];
                config.Group = buffer[idx++];
                config.Order = buffer[idx++];

                // The stored minimum and maximum are raw shorts, converted per channel type with
                // the current adjustment and VERSION; ChannelID must be parsed first because it
                // drives this conversion.
                config.MinValue = MeasureValueUtils.GetMeasureValue(config.ChannelID, buffer.ToShort(ref idx), this.Ajuste, VERSION);
                config.MaxValue = MeasureValueUtils.GetMeasureValue(config.ChannelID, buffer.ToShort(ref idx), this.Ajuste, VERSION);

                this.Ajuste.Datalogger.FTManagerChannels.Add(config);
            }
        }
        #endregion

        #region Leds
        private void LedsConfigSetData(ByteArray buffer)
        {
            int idx = 0;

            // The block is 4 flag bytes, two 2-byte brightness values and four 34-byte side
            // configurations: 144 bytes in all.
            this.LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            this.Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref idx));
            this.Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref idx));
            this.LedsSideConfig_SetData(this.Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref idx, 34));
            this.LedsSideConfig_SetData(this.Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref idx, 34));
            this.LedsSideConfig_SetData(this.Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref idx, 34));
            this.LedsSideConfig_SetData(this.Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref idx, 34));
        }

        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            // Only bits 0 to 4 of the 32 are used.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bits[0];
            byte[] modeRpm = new byte[1];
            // Mode value = bits[2] + 2 × bits[1]; for example bits[1] set and bits[2] clear gives
            // 2.
            BitArray bitsModeRpm = new BitArray(new bool[2] { bits.Get(2), bits.Get(1) });
            bitsModeRpm.CopyTo(modeRpm, 0);
            this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)modeRpm[0]).TryParseEnum<LedsFlagsType.LedBarRpmModeEnum>(this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            byte[] modeAlert = new byte[1];
            // Alert mode value = bits[4] + 2 × bits[3], built the same way as the RPM mode.
            BitArray bitsModeAlert = new BitArray(new bool[2] { bits.Get(4), bits.Get(3) });
            bitsModeAlert.CopyTo(modeAlert, 0);
            this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)modeAlert[0]).TryParseEnum<LedsFlagsType.LedBarRpmAlertModeEnum>(this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// Fills an existing LedsSide in place rather than replacing it.
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            int idx = 0;

            // Layout is a 2-byte colour, 2 flag bytes and three 10-byte conditions, which adds up
            // to the 34 bytes sliced by LedsConfigSetData.
            ledSideConfig.Color = buffer.ToUShort(ref idx);
            this.LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref idx, 2));
            this.LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref idx, 10));
            this.LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref idx, 10));
            this.LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref idx, 10));
        }

        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] ledMode = new byte[1];
            // Colour mode value = bits[1] + 2 × bits[0]; the enabled flag sits just after, in bit
            // 2.
            BitArray bitsled = new BitArray(new bool[2] { bits.Get(1), bits.Get(0) });
            bitsled.CopyTo(ledMode, 0);
            ledSideFlags.ColorMode = ((int)ledMode[0]).TryParseEnum<LedsSideFlagsType.ColorModeEnum>(ledSideFlags.ColorMode);
            ledSideFlags.Enabled = bits[2];
        }

        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            int idx = 0;

            // Each condition takes 10 bytes: three ushort codes parsed into enums, then signed
            // lower and upper limits stored without conversion.
            ledCondition.Operation = ((int)buffer.ToUShort(ref idx)).TryParseEnum<LedsSideCondition.OperationEnum>(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref idx)).TryParseEnum<LedsSideCondition.ActivationEnum>(ledCondition.Activation);
            ledCondition.DashItem = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InterfaceDashItem.DashItemsEnum>(ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref idx);
            ledCondition.ValueSup = buffer.ToShort(ref idx);
        }
        #endregion

        #region Security
        private void SecurityConfigSetData(ByteArray buffer)
        {
            int idx = 0;

            // The block is 4 flag bytes, a 6-byte password field and a 64-byte item bitmap: 74
            // bytes.
            this.SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            this.Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref idx, 6));
            this.Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
        }

        private void SecurityFlags_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            // Only bits 0 and 1 are read.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = bits[0];
            this.Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = bits[1];
        }

        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string pass = string.Empty;

            // The password field is zero-terminated, or fills all 6 bytes with no terminator.
            for (int j = 0; j < buffer.Count; j++)
            {
                if (buffer[j] == 0)
                {
                    break;
                }

                // Each byte becomes the char with the same code, from 0 to 255.
                pass += (Convert.ToChar(buffer[j])).ToString();
            }

            // A non-empty password is stored encrypted with AES256.Encrypt; an empty one is stored
            // as an empty string.
            if (!string.IsNullOrEmpty(pass))
                this.Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(pass);
            else
                this.Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // Unlike the flag readers, this uses the plain BitArray constructor: bit i is bit i %
            // 8 of byte i / 8, least significant first, so item 10 is bit 2 of byte 1.
            BitArray bits = new BitArray(buffer.ToArray());
            // 64 bytes give 512 bits, which must cover ITEMS_MAX_SIZE.
            if (bits.Count < SecurityItemMenuList.ITEMS_MAX_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The item list is replaced, not merged.
            this.Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();

            for (int i = 0; i < bits.Count; i++)
            {
                // Indices with no enum member are skipped, so gaps in the enum leave bits unread.
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum secItem = (SecurityItemMenu.SecurityItemEnum)i;
                    // Each item's security type comes from its item enum value, not from the
                    // buffer.
                    SecurityItemMenu.SecurityTypeEnum secType = SecurityItemMenuList.GetSecurityType(secItem);
                    this.Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(secType, secItem, bits.Get(i)));
                }
            }
        }
        #endregion

        #region Tabela

        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer,
            EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                // Raw shorts are divided by each axis's factor; with a factor of 10, a raw 25
                // becomes 2.5.
                double rowConv = EcuTable.FatorConversao(rowType);
                double colConv = EcuTable.FatorConversao(colType);
                double valConv = EcuTable.FatorConversao(valType);

                // Row 0 holds the column axis and column 0 of each later row holds the row axis;
                // cell [0][0] is never used.
                double[][] tabela = BufferToMatriz(buffer);

                #region Preenche os valores das Colunas

                List<double> colunas = new List<double>();
                for (int i = 1; i < tabela[0].Length; i++)
                {
                    double col = tabela[0][i] / colConv;
                    // Repeated axis values keep only their first occurrence.
                    if (!colunas.Contains(col)) colunas.Add(col);
                }

                // Columns are assigned before rows and cells are parsed, so if a later step
                // throws, they stay set on the table.
                ecuTable.Colunas = colunas;

                #endregion

                #region Preenche a tabela e Linhas

                List<double> linhas = new List<double>();
                for (int linha = 1; linha < tabela.Length; linha++)
                {
                    double row = tabela[linha][0] / rowConv;
                    if (!linhas.Contains(row)) linhas.Add(row);
                }

                ecuTable.Linhas = linhas;

                SerializableDictionary<double, SerializableDictionary<double, double>> tabelaValores =
                    new SerializableDictionary<double, SerializableDictionary<double, double>>();

                for (int linha = 1; linha < tabela.Length; linha++)
                {
                    SerializableDictionary<double, double> aux = new SerializableDictionary<double, double>();

                    // Cells are keyed by their converted column value in each row.
                    for (int coluna = 1; coluna < tabela[linha].Length; coluna++)
                    {
                        // A value goes to its own column axis value; one whose key is already
                        // present is dropped.
                        if (!aux.ContainsKey(tabela[0][coluna] / colConv)) aux.Add(tabela[0][coluna] / colConv, tabela[linha][coluna] / valConv);
                    }

                    // A repeated row value keeps the first row's cells and drops the later row.
                    if (!tabelaValores.ContainsKey(tabela[linha][0] / rowConv)) tabelaValores.Add(tabela[linha][0] / rowConv, aux);
                }

                ecuTable.Tabela = tabelaValores;

                #endregion
            }
            catch (Exception ex)
            {
                ecuTable = new EcuTable();
                // The event carries the table id and the exception, so a handler can see which
                // table failed and why.
                EcuTableSetDataErrorEventArgs e = new EcuTableSetDataErrorEventArgs(table, ex, true);
                if (this.OnEcuTableSetDataError != null)
                    this.OnEcuTableSetDataError(this, e);

                // The exception is thrown again when Cancel is still true after the handlers run;
                // otherwise loading goes on.
                if (e.Cancel)
                    throw ex;
            }
        }

        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            // The first two bytes give the row and column counts, each 0 to 255.
            int rows = buffer[0];
            int cols = buffer[1];

            int idx = 0;
            // The matrix has one extra row and one extra column for the axes; rows = 2 and cols =
            // 3 give 3 × 4 = 12 shorts, or 24 bytes.
            double[][] tabela = new double[rows + 1][];
            for (int i = 0; i < rows + 1; i++)
            {
                tabela[i] = new double[cols + 1];
                for (int j = 0; j < cols + 1; j++)
                {
                    // idx starts at 0, so the first short read covers the two count bytes and
                    // lands in cell [0][0].
                    double curValue = buffer.ToShort(ref idx);
                    if (j < cols + 1) tabela[i][j] = curValue;
                }
            }

            return tabela;
        }
        #endregion
    }
}
