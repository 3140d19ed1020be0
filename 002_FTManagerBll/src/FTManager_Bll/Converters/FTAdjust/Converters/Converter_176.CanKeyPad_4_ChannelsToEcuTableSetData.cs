/*
 * Decodes configuration byte buffers into the groups of the `Ajuste` object: CAN keypad channels,
 * sensor flags, datalogger settings, LED setup, security settings and generic ECU tables. Each
 * method keeps an int cursor that `ToUShort`, `ToShort`, `SubArrayFromRefIdx` and
 * `buffer[incoming++]` move forward by ref, so the order of statements is the byte layout of the
 * buffer. Larger sections cut fixed-size slices and pass them to helpers, which start their own
 * cursor at 0. Flag words are read as bit arrays, and some bit pairs are packed into small enum
 * values. Table buffers become a matrix first, then axis lists and nested dictionaries; failures
 * are reported through `OnEcuTableSetDataError`.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters {

    public partial class Converter_176 : IConverter {

        #region Private Ajuste CanConfig Methods

        private void CanKeyPad_4_Channels_SetData(ByteArray buffer) {
            int incoming = 0;

            // Four 16-bit words are read back to back, one per channel, so the section takes 8
            // bytes. The field's current value is passed along with each raw number to
            // `TryParseEnum`.
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref incoming), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref incoming), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref incoming), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref incoming), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
        }

        #endregion Private Ajuste CanConfig Methods

        #region Private Ajuste SensorsConfig Methods

        private void SensorsSettingsSetData(ByteArray buffer) {
            try {
                int incoming = 0;

                // Each flag word is a 2-byte slice, so the lambda flags use bytes 0–1 and the EGT
                // flags use bytes 2–3.
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref incoming, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref incoming, 2));
            } catch (Exception ex) {
                throw ex;
            }
        }

        private void SensorLambdaFlags_SetData(ByteArray buffer) {
            BitArray bitVariable = buffer.ToArray().ToReverseBitArray();
            // Two bytes give 16 bits, so a slice shorter than 2 bytes fails here before any flag
            // is written.
            if (bitVariable.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Only the first three bit positions are used; the rest of the 16 bits are ignored.
            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bitVariable[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bitVariable[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bitVariable[2];
        }

        private void SensorEgtFlags_SetData(ByteArray buffer) {
            BitArray bitVariable = buffer.ToArray().ToReverseBitArray();
            // Uses the same 16-bit check and the same bit positions as the lambda flags, but
            // writes to the EGT flag group.
            if (bitVariable.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bitVariable[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bitVariable[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bitVariable[2];
        }

        #endregion Private Ajuste SensorsConfig Methods

        #region Private Ajuste Datalogger Methods

        private void DataloggerSetData(ByteArray buffer) {
            try {
                int incoming = 0;

                // Layout: 2-byte flag word, then RPM start, sample rate, speed start, finish
                // timeout, a channels-size word, the channel count, and then one 4-byte pair per
                // channel.
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref incoming, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref incoming);
                Ajuste.Datalogger.SampleRate = Extensions.TryParseEnum(buffer.ToUShort(ref incoming), Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref incoming);
                // The raw word counts hundredths, so a raw 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref incoming) * 0.01;

                int DataloggerChannels_Size = buffer.ToUShort(ref incoming); // Ignorar - não é utilizado nessa versão de comunicação.

                // The count read from the buffer drives the loop below, so it decides how many
                // 4-byte pairs are read after it.
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref incoming);
                // The list is emptied first so that decoding again replaces the channels instead
                // of adding to them.
                Ajuste.Datalogger.Channels.Clear();

                // Each pass reads an ID word and then a clock-divider word; with a count of 3 the
                // loop uses 12 bytes.
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++) {
                    DataloggerChannelItem currChannel = new DataloggerChannelItem();
                    currChannel.ChannelID = Extensions.TryParseEnum(buffer.ToUShort(ref incoming), currChannel.ChannelID);
                    currChannel.ChannelDivClock = buffer.ToUShort(ref incoming);

                    Ajuste.Datalogger.Channels.Add(currChannel);
                }
            } catch (Exception ex) {
                throw ex;
            }
        }

        private void DataloggerFlags_SetData(ByteArray buffer) {
            BitArray bitVariable = buffer.ToArray().ToReverseBitArray();
            if (bitVariable.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = bitVariable[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bitVariable[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bitVariable[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bitVariable[3];
            // A single bit picks one of two reference values: false gives 0 and true gives 1.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum)(bitVariable[4] ? 1 : 0);

            byte[] byteStartMode = new byte[1];
            // `BitArray.CopyTo` on a byte array puts element 0 in the lowest bit. That makes bit 6
            // worth 1 and bit 5 worth 2, so bit 5 set and bit 6 clear gives 2.
            new BitArray(new bool[] { bitVariable.Get(6), bitVariable.Get(5) }).CopyTo(byteStartMode, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = Extensions.TryParseEnum(byteStartMode[0], Ajuste.Datalogger.DataloggerFlags.StartMode);

            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bitVariable[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = bitVariable[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = bitVariable[9];
        }

        private void DataloggerFTManagerSettingsSetData(ByteArray buffer) {
            // A new list is created, so earlier FTManager channel settings are dropped, not
            // merged.
            Ajuste.Datalogger.FTManagerChannels = new System.Collections.Generic.List<FTManagerChannelConfig>();

            int incoming = 0;

            int ftManagerSettingsBufferSize = buffer.ToUShort(ref incoming);
            int ftManagerSettingsChannelSize = buffer.ToUShort(ref incoming);
            // A stored count above the capacity is cut down to the capacity, and entries beyond it
            // are never read.
            if (ftManagerSettingsChannelSize > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
                ftManagerSettingsChannelSize = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;

            // Each entry takes 13 bytes: a 2-byte ID, 1 flag byte, 3 color bytes, smooth, group
            // and order bytes, and two signed 16-bit limits.
            for (int i = 0; i < ftManagerSettingsChannelSize; i++) {
                FTManagerChannelConfig currChannel = new FTManagerChannelConfig();
                currChannel.ChannelID = Extensions.TryParseEnum(buffer.ToUShort(ref incoming), currChannel.ChannelID);

                // A single byte gives 8 bits, and only positions 0–5 are used. This slice has no
                // length check, unlike the other flag readers.
                BitArray bitVariable = buffer.SubArrayFromRefIdx(ref incoming, 1).ToArray().ToReverseBitArray();
                currChannel.Enable = bitVariable[0];
                currChannel.Visible = bitVariable[1];
                currChannel.FixScale = bitVariable[2];
                currChannel.MinAuto = bitVariable[3];
                currChannel.MaxAuto = bitVariable[4];
                currChannel.TimeBased = bitVariable[5];

                // Single bytes are read by index, with a post-increment that moves the cursor by
                // one each time.
                currChannel.ColorR = buffer[incoming++];
                currChannel.ColorG = buffer[incoming++];
                currChannel.ColorB = buffer[incoming++];

                currChannel.Smooth = buffer[incoming++];
                currChannel.Group = buffer[incoming++];
                currChannel.Order = buffer[incoming++];


                // The raw signed limits are converted per channel by `MeasureValueUtils`, using
                // the channel ID, the current `Ajuste` and `VERSION`. The ID therefore has to be
                // decoded before these two reads.
                currChannel.MinValue = MeasureValueUtils.GetMeasureValue(currChannel.ChannelID, buffer.ToShort(ref incoming), this.Ajuste, VERSION);
                currChannel.MaxValue = MeasureValueUtils.GetMeasureValue(currChannel.ChannelID, buffer.ToShort(ref incoming), this.Ajuste, VERSION);

                Ajuste.Datalogger.FTManagerChannels.Add(currChannel);
            }
            
        }

        #endregion Private Ajuste Datalogger Methods

        #region Private Ajuste LedsConfig Methods

        private void LedsConfigSetData(ByteArray buffer) {
            int incoming = 0;

            // Layout: 4-byte flags, day brightness, night brightness, then four 34-byte side
            // sections, for 144 bytes in total.
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref incoming, 4));
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref incoming));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref incoming));

            // Each side object is passed in and filled in place, not replaced.
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref incoming, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref incoming, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref incoming, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref incoming, 34));
        }

        private void LedsFlags_SetData(ByteArray buffer) {
            BitArray bitVariable = buffer.ToArray().ToReverseBitArray();
            // Four bytes give 32 bits; only bits 0 to 4 are decoded.
            if (bitVariable.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bitVariable[0];

            byte[] arrayType_LedBarRpmModeEnum = new byte[1];
            // The mode value is bit 2 plus twice bit 1, so only bit 1 set gives 2.
            new BitArray(new bool[] { bitVariable.Get(2), bitVariable.Get(1) }).CopyTo(arrayType_LedBarRpmModeEnum, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = Extensions.TryParseEnum(arrayType_LedBarRpmModeEnum[0], Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            byte[] arrayLedBarRPM_Alert_Mode = new byte[1];
            // The alert mode uses bits 3 and 4 in the same way: bit 4 is worth 1 and bit 3 is
            // worth 2.
            new BitArray(new bool[] { bitVariable.Get(4), bitVariable.Get(3) }).CopyTo(arrayLedBarRPM_Alert_Mode, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = Extensions.TryParseEnum(arrayLedBarRPM_Alert_Mode[0], Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer) {
            int incoming = 0;

            // A 34-byte side section holds a 2-byte color, 2 flag bytes and three 10-byte
            // conditions (2 + 2 + 30).
            ledSideConfig.Color = buffer.ToUShort(ref incoming);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref incoming, 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref incoming, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref incoming, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref incoming, 10));
        }

        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer) {
            BitArray bitVariable = buffer.ToArray().ToReverseBitArray();
            if (bitVariable.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] arrayByte = new byte[1];
            // The color mode is bit 1 plus twice bit 0, giving a value from 0 to 3.
            new BitArray(new bool[] { bitVariable.Get(1), bitVariable.Get(0) }).CopyTo(arrayByte, 0);
            ledSideFlags.ColorMode = Extensions.TryParseEnum(arrayByte[0], ledSideFlags.ColorMode);
            ledSideFlags.Enabled = bitVariable[2];
        }

        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer) {
            int incoming = 0;

            // A condition is three enum words and then two signed words, which makes 10 bytes.
            ledCondition.Operation = Extensions.TryParseEnum(buffer.ToUShort(ref incoming), ledCondition.Operation);
            ledCondition.Activation = Extensions.TryParseEnum(buffer.ToUShort(ref incoming), ledCondition.Activation);
            ledCondition.DashItem = Extensions.TryParseEnum(buffer.ToUShort(ref incoming), ledCondition.DashItem);

            // The lower and upper limits are kept as raw signed values with no scaling.
            ledCondition.ValueInf = buffer.ToShort(ref incoming);
            ledCondition.ValueSup = buffer.ToShort(ref incoming);
        }

        #endregion Private Ajuste LedsConfig Methods

        #region Private Ajuste SecurityConfig Methods    

        private void SecurityConfigSetData(ByteArray buffer) {
            int incoming = 0;

            // Layout: 4-byte flags, a 6-byte password field and a 64-byte item bitmap, for 74
            // bytes in total.
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref incoming, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref incoming, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref incoming, 64));
        }

        private void SecurityFlags_SetData(ByteArray buffer) {
            BitArray bitVariable = buffer.ToArray().ToReverseBitArray();
            // Only bits 0 and 1 of the 32 are used.
            if (bitVariable.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = bitVariable[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = bitVariable[1];
        }

        private void Security_Tuner_Password_SetData(ByteArray buffer) {
            string senha = string.Empty;

            // byte0 byte1 byte2 byte3 byte4 END     0x00 is the END character.
            for (int i = 0; i < buffer.Count; i++) {
                // A zero byte ends the text early; with no zero byte, all 6 bytes become
                // characters.
                if (buffer[i] == 0x00) break;
                // Each byte is turned into the character with the same code value.
                senha += Convert.ToChar(buffer[i]);
            }

            // A non-empty password is stored as the output of `AES256.Encrypt`, not as the plain
            // text; an empty one is stored as an empty string.
            if (!string.IsNullOrEmpty(senha))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(senha);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        private void Security_Tuner_Items_SetData(ByteArray buffer) {
            // Unlike the flag readers, this uses a plain `BitArray`, so bit i is bit i % 8 of byte
            // i / 8, counted from the lowest bit. 64 bytes give 512 bits.
            BitArray bitVariable = new BitArray(buffer.ToArray());
            if (bitVariable.Count < SecurityItemMenuList.ITEMS_MAX_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
            // Only bit indexes that are defined values of the item enum become list entries; other
            // bits are skipped.
            for (int i = 0; i < bitVariable.Count; i++) {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i)) {
                    SecurityItemMenu.SecurityItemEnum currItem = (SecurityItemMenu.SecurityItemEnum)i;
                    var currItemType = SecurityItemMenuList.GetSecurityType(currItem);

                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(currItemType, currItem, bitVariable.Get(i)));
                }
            }
        }

        #endregion Private Ajuste SecurityConfig Methods    

        #region Private Ajuste Tabelas Generic Methods

        // A conversão ficou: 
        //     int16Value / Fator_Conversao(FatorProprio)
        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType) {
            // Row 0 of the matrix holds the column axis and column 0 holds the row axis; cell
            // [0][0] is never used. Every value is divided by the factor for its own type.
            try {
                // Variáveis de fator de conversão - Fatores precisam ser iguais na leitura/escrita.
                double fatorRow = EcuTable.FatorConversao(rowType);
                double fatorCol = EcuTable.FatorConversao(colType);
                double fatorVal = EcuTable.FatorConversao(valType);

                // Conversão para matriz de pontos.
                double[][] pontos = BufferToMatriz(buffer);

                // Eixos:
                List<double> cols = new List<double>();
                // Repeated axis values are kept only once. With a factor of 10, a raw 1500 becomes
                // 150.
                for (int coluna = 1; coluna < pontos[0].Length; coluna++) {
                    var currEntry = pontos[0][coluna] / fatorCol;
                    if (!cols.Contains(currEntry)) cols.Add(currEntry);
                }
                ecuTable.Colunas = cols;

                List<double> rows = new List<double>();
                // The row axis is read down column 0 from row 1, with the same rule against
                // repeats.
                for (int linha = 1; linha < pontos.Length; linha++) {
                    var currEntry = pontos[linha][0] / fatorRow;
                    if (!rows.Contains(currEntry)) rows.Add(currEntry);
                }
                // The axes are set before the table is built, so a failure in the loop below
                // leaves the new axes already on the object.
                ecuTable.Linhas = rows;

                // Tabela:
                SerializableDictionary<double, SerializableDictionary<double, double>> tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int row = 1; row < pontos.Length; row++) {
                    SerializableDictionary<double, double> currTableRow = new SerializableDictionary<double, double>();

                    // Each cell is divided by the value factor. If a column axis value repeats,
                    // the first cell keeps it.
                    for (int col = 1; col < pontos[row].Length; col++) {
                        // Each cell is keyed by its own axis value.
                        if (!currTableRow.ContainsKey(pontos[0][col] / fatorCol))
                            currTableRow.Add(pontos[0][col] / fatorCol, pontos[row][col] / fatorVal);
                    }

                    // If a row axis value repeats, only the first row is stored and later rows
                    // with the same key are dropped.
                    if (!tabela.ContainsKey(pontos[row][0] / fatorRow))
                        tabela.Add(pontos[row][0] / fatorRow, currTableRow);
                }
                ecuTable.Tabela = tabela;
            } catch (Exception ex) {
                //  Caso ocorra algum erro nessa leitura (geralmente matriz com posição nula)
                //  é criado uma tabela de exceção
                ecuTable = new EcuTable();

                // Disparando o evento do erro
                var e = new EcuTableSetDataErrorEventArgs(table, ex, true);
                // Handlers receive the parameter type and the exception; the value of `Cancel`
                // after they run decides what happens next.
                OnEcuTableSetDataError?.Invoke(this, e);
                // When `Cancel` is set the exception goes up to the caller; otherwise decoding
                // continues quietly. With no handler attached, the result depends only on the
                // value the args constructor sets.
                if (e.Cancel) throw ex;
            }
        }

        protected double[][] BufferToMatriz(ByteArray buffer) {
            // Header byte 0 gives the row count and byte 1 the column count. A value of 3
            // allocates 4 rows, so `EcuTableSetData` sees 3 data rows under the axis row.
            int nRowsPlusOne = buffer[0];//buffer.rows()
            int nColsPlusOne = buffer[1];//buffer.columns()

            int valorTemp = 0;

            //Lê a Matriz Linha a Linha, COluna a Coluna
            double[][] arrayReturn = new double[nRowsPlusOne + 1][];
            for (int iLin = 0; iLin < nRowsPlusOne + 1; iLin++) {
                arrayReturn[iLin] = new double[nColsPlusOne + 1];

                for (int iCol = 0; iCol < nColsPlusOne + 1; iCol++) {
                    // The cursor starts at 0, so the first signed word read includes the two
                    // header bytes and lands in cell [0][0]. For a 3 by 4 header, the reads cover
                    // 4 × 5 words, which is 40 bytes.
                    double t_val = buffer.ToShort(ref valorTemp);

                    if (iCol < nColsPlusOne + 1)
                        arrayReturn[iLin][iCol] = t_val;
                }
            }

            return arrayReturn;
        }

        #endregion Private Ajuste Tabelas Generic Methods

    }

}
