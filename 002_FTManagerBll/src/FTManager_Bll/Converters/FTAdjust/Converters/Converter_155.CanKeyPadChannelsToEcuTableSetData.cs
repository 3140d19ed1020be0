/*
 * Decodes binary configuration blocks into the adjustment object Ajuste: CAN keypad channels,
 * sensor flags, datalogger settings and channels, LED bar and side-LED settings, security settings
 * and ECU tables. Each method keeps an int cursor idx and passes it by ref to the ByteArray
 * readers, so fields must be read in exactly the order the block lays them out. A nested block is
 * cut out at a fixed length with SubArrayFromRefIdx and handed to a helper that starts its own
 * cursor at zero. Flag words become BitArrays whose single bits or two-bit fields map onto
 * properties, and a flag block that is too short raises InvalidOperationException. ECU tables go
 * through BufferToMatriz and are then split into header lists and a nested dictionary, with
 * failures reported through OnEcuTableSetDataError.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_155 : IConverter
    {
        #region [ PROPRIEDADES ]

        #endregion

        #region [
        /// <summary>
        /// Reads eight consecutive 16-bit values, one per keypad channel, so the block is 16 bytes
        /// and channel n sits at byte offset 2*(n-1). Each value is cast to int and mapped to
        /// InSensor.MeasureTypeEnum through TryParseEnum.
        /// </summary>
        private void CanKeyPadChannels_SetData(ByteArray buffer)
        {
            int idx = 0;
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        /// <summary>
        /// Expects two 2-byte flag words back to back, lambda first and then EGT; swapping the
        /// calls would swap the two sets of flags.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;

                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Only the first three bits of the 16-bit word are used: bit 0 for cylinder sensors, bit 1
        /// for side sensors and bit 2 for the exhaust sensor. The size check rejects a sub-array
        /// shorter than two bytes.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bits[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bits[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bits[2];
        }

        /// <summary>
        /// Same bit layout as the lambda word, written to the EGT flags instead.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bits[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bits[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bits[2];
        }

        /// <summary>
        /// Layout: a 2-byte flag word, then six 16-bit values (RPM start, sample rate, speed start,
        /// finish timeout, reset timeout, channel count), then 4 bytes per channel (ID, clock
        /// divider). With 3 channels the block is 14 + 12 = 26 bytes.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref idx)).TryParseEnum<DataloggerSettings.SampleRateEnum>(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref idx);
                // The raw value is in hundredths, so 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref idx) * 0.01;

                int TimeOut_Reset = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref idx);

                // The channel list is emptied and rebuilt from the buffer, so it ends with exactly
                // ChannelCount entries in buffer order, or none when the count is zero.
                Ajuste.Datalogger.Channels.Clear();

                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    DataloggerChannelItem item = new DataloggerChannelItem();

                    item.ChannelID = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(item.ChannelID);
                    item.ChannelDivClock = buffer.ToUShort(ref idx);

                    Ajuste.Datalogger.Channels.Add(item);
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Bits 0–3 are single flags, bit 4 picks the start reference, bits 5–6 form the start mode
        /// and bits 7–9 are further flags.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.Datalogger.DataloggerFlags.Enabled = bits[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bits[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bits[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bits[3];
            // A set bit 4 casts to enum value 1 and a clear one to 0.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum)(bits[4] ? 1 : 0);
            byte[] aux = new byte[1];
            // BitArray.CopyTo puts element 0 in the least significant bit, so bit 6 becomes the
            // low bit and bit 5 the high bit: bit 5 set with bit 6 clear gives 2, and both set
            // give 3.
            BitArray startModeBits = new BitArray(new bool[] { bits.Get(6), bits.Get(5) });
            startModeBits.CopyTo(aux, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)aux[0]).TryParseEnum<DataloggerFlagsType.DataloggerStartModeEnum>(Ajuste.Datalogger.DataloggerFlags.StartMode);
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bits[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = bits[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = bits[9];

        }

        /// <summary>
        /// Replaces FTManagerChannels with a new list, then reads a version word and a count word,
        /// followed by 13 bytes per channel: a 2-byte ID, a flag byte, six single bytes (RGB color,
        /// smoothing, group, order) and two signed 16-bit limits.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();

            int idx = 0;
            int FTManagerVersion = buffer.ToUShort(ref idx);
            int FTManager_Count = buffer.ToUShort(ref idx);

            // A count above FTMANAGER_SETTINGS_CAPACITY_V2 is clamped, so only that many channels
            // are read and any data after them is ignored.
            if (FTManager_Count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2) FTManager_Count = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            for (int i = 0; i < FTManager_Count; i++)
            {
                FTManagerChannelConfig channel = new FTManagerChannelConfig();

                channel.ChannelID = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(channel.ChannelID);
                // Takes one byte as eight bits, of which only bits 0–5 are mapped.
                BitArray bits = buffer.SubArrayFromRefIdx(ref idx, 1).ToArray().ToReverseBitArray();
                channel.Enable = (bits[0]);
                channel.Visible = (bits[1]);
                channel.FixScale = (bits[2]);
                channel.MinAuto = (bits[3]);
                channel.MaxAuto = (bits[4]);
                channel.TimeBased = (bits[5]);
                channel.ColorR = buffer[idx++];
                channel.ColorG = buffer[idx++];
                channel.ColorB = buffer[idx++];
                channel.Smooth = buffer[idx++];
                channel.Group = buffer[idx++];
                channel.Order = buffer[idx++];
                // The raw limits are converted by MeasureValueUtils using the channel's measure
                // type, the whole adjustment and VERSION, so ChannelID must be parsed before these
                // two calls.
                channel.MinValue = MeasureValueUtils.GetMeasureValue(channel.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);
                channel.MaxValue = MeasureValueUtils.GetMeasureValue(channel.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);
                Ajuste.Datalogger.FTManagerChannels.Add(channel);
            }
        }

        /// <summary>
        /// A 144-byte block: a 4-byte flag word, day and night brightness as signed 16-bit values,
        /// then four 34-byte side-LED blocks in order 1 to 4.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int idx = 0;

            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref idx));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref idx));

            // The helper writes into the existing SideLed objects rather than replacing them.
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref idx, 34));
        }

        /// <summary>
        /// Bit 0 enables the RPM bar, bits 1–2 give its mode and bits 3–4 its alert mode. In each
        /// pair the lower-numbered bit is the high bit of the value, so bit 1 set and bit 2 clear
        /// give 2. The check requires the full 32 bits.
        /// </summary>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 32) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bits[0];

            byte[] ledBarRPMModeValue
                = new byte[1];
            BitArray ledBarRPMModeBits = new BitArray(new bool[] { bits.Get(2), bits.Get(1) });
            ledBarRPMModeBits.CopyTo(ledBarRPMModeValue, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)ledBarRPMModeValue[0]).TryParseEnum<LedsFlagsType.LedBarRpmModeEnum>(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            byte[] ledBarRPMAlertModeValue = new byte[1];
            BitArray ledBarRPMAlertModeBits = new BitArray(new bool[] { bits.Get(4), bits.Get(3) });
            ledBarRPMAlertModeBits.CopyTo(ledBarRPMAlertModeValue, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)ledBarRPMAlertModeValue[0]).TryParseEnum<LedsFlagsType.LedBarRpmAlertModeEnum>(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// 34 bytes: a 2-byte color, a 2-byte flag word and three 10-byte conditions (2 + 2 + 30).
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            int idx = 0;

            ledSideConfig.Color = buffer.ToUShort(ref idx);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref idx, 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref idx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref idx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref idx, 10));
        }

        /// <summary>
        /// The color mode takes bit 0 as its high bit and bit 1 as its low bit, so bit 0 clear and
        /// bit 1 set give 1. Bit 2 is the enable flag.
        /// </summary>
        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            byte[] colorModeValue = new byte[1];
            BitArray colorModeBits = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });

            colorModeBits.CopyTo(colorModeValue, 0);
            ledSideFlags.ColorMode = ((int)colorModeValue[0]).TryParseEnum<LedsSideFlagsType.ColorModeEnum>(ledSideFlags.ColorMode);
            ledSideFlags.Enabled = bits[2];
        }

        /// <summary>
        /// Five 16-bit fields. Operation, activation and dash item are read unsigned and mapped to
        /// enums, while the lower and upper bounds are read as signed values.
        /// </summary>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            int idx = 0;
            ledCondition.Operation = ((int)buffer.ToUShort(ref idx)).TryParseEnum<LedsSideCondition.OperationEnum>(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref idx)).TryParseEnum<LedsSideCondition.ActivationEnum>(ledCondition.Activation);
            ledCondition.DashItem = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InterfaceDashItem.DashItemsEnum>(ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref idx);
            ledCondition.ValueSup = buffer.ToShort(ref idx);
        }

        /// <summary>
        /// A 74-byte block: a 4-byte flag word, a 6-byte password field and a 64-byte item bitmap.
        /// </summary>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            int idx = 0;

            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref idx, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
        }

        /// <summary>
        /// Only bits 0 and 1 of the 32 are used.
        /// </summary>
        private void SecurityFlags_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 32) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = bits[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = bits[1];
        }

        /// <summary>
        /// Reads bytes as characters until the first zero byte or the end of the 6-byte field, so a
        /// password has at most six characters and a field starting with a zero byte gives an empty
        /// one.
        /// </summary>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string strValue = string.Empty;

            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0)
                {
                    break;
                }

                // Convert.ToChar on a byte maps each value from 0 to 255 to the character with
                // that code.
                strValue += System.Convert.ToChar(buffer[i]).ToString();
            }

            // A non-empty password is stored only in its AES256.Encrypt form, while an empty one
            // is stored as an empty string.
            if (!string.IsNullOrEmpty(strValue))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(strValue);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        /// <summary>
        /// Unlike the flag words, this uses the plain BitArray constructor, which takes each byte
        /// least significant bit first. Bit i is therefore bit i % 8 of byte i / 8, so i = 10 is
        /// bit 2 of byte 1, and 64 bytes give 512 bits.
        /// </summary>
        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            BitArray bits = new BitArray(buffer.ToArray());

            // Rejects a bitmap with fewer bits than ITEMS_MAX_SIZE.
            if (bits.Count < SecurityItemMenuList.ITEMS_MAX_SIZE) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();

            // Each bit index that is a defined SecurityItemEnum value becomes one item carrying
            // that bit as its state, in ascending index order. Indexes with no enum value are
            // skipped.
            for (int i = 0; i < bits.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum item = (SecurityItemMenu.SecurityItemEnum)i;
                    SecurityItemMenu.SecurityTypeEnum nType = SecurityItemMenuList.GetSecurityType(item);

                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(nType, item, bits.Get(i)));
                }
            }
        }
        /// <summary>
        /// Converts a table block into ecuTable's column headers, row headers and a map from row to
        /// column to value. Matrix row 0 holds the column headers and matrix column 0 holds the row
        /// headers, both from index 1 on, and the corner cell is not used. Headers and values are
        /// divided by the factors FatorConversao returns for their types, so with a factor of 10 a
        /// stored 1500 becomes 150.
        /// </summary>
        protected void EcuTableSetData
                        (EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer,
                        EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                double fatorL = EcuTable.FatorConversao(rowType);
                double fatorC = EcuTable.FatorConversao(colType);
                double fatorV = EcuTable.FatorConversao(valType);

                double[][] matriz = BufferToMatriz(buffer);

                List<double> colunas = new List<double>();
                for (int c = 1; c < matriz[0].Length; c++)
                {
                    double v = matriz[0][c] / fatorC;

                    // Headers that are equal after scaling are listed once, compared by exact
                    // double equality, in the order first seen.
                    if (!colunas.Contains(v) == true)
                        colunas.Add(v);
                }
                ecuTable.Colunas = colunas;

                List<double> linhas = new List<double>();
                for (int l = 1; l < matriz.Length; l++)
                {
                    double lv = matriz[l][0] / fatorL;

                    if (!linhas.Contains(lv))
                        linhas.Add(lv);
                }
                ecuTable.Linhas = linhas;

                SerializableDictionary<double, SerializableDictionary<double, double>> table_sdata = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int rt = 1; rt < matriz.Length; rt++)
                {
                    SerializableDictionary<double, double> row = new SerializableDictionary<double, double>();

                    for (int ct = 1; ct < matriz[rt].Length; ct++)
                    {
                        // Each cell is keyed by its own column header, so a column whose header
                        // was a duplicate is skipped.
                        if (!row.ContainsKey(matriz[0][ct] / fatorC))
                            row.Add(matriz[0][ct] / fatorC, matriz[rt][ct] / fatorV);
                    }

                    // The same for rows. A row whose header was a duplicate is built but not
                    // added.
                    if (!table_sdata.ContainsKey(matriz[rt][0] / fatorL))
                        table_sdata.Add(matriz[rt][0] / fatorL, row);
                }
                // Colunas and Linhas are assigned before this line, so if anything between them
                // and here throws, those assignments stay on the object.
                ecuTable.Tabela = table_sdata;
            }
            catch (Exception rex)
            {
                ecuTable = new EcuTable();

                EcuTableSetDataErrorEventArgs args =
                    new EcuTableSetDataErrorEventArgs(table, rex, true);

                // Handlers receive the table id and the exception and may change Cancel. When
                // Cancel is true afterwards the exception is rethrown; otherwise the method
                // returns normally.
                OnEcuTableSetDataError?.Invoke(this, args);

                if (args.Cancel == true)
                    throw rex;
            }
        }

        /// <summary>
        /// The first two bytes give the number of data rows and columns, and the matrix gets one
        /// extra row and column for the headers. With 2 rows and 3 columns it is 3 by 4, read row
        /// by row as 12 signed 16-bit values, which is 24 bytes.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            int row = buffer[0];
            int col = buffer[1];
            // The cursor starts at 0, so the two size bytes are also read as the first 16-bit
            // value, which fills the corner cell [0][0].
            int idx = 0;

            double[][] matriz = new double[row + 1][];
            for (int y = 0; y < row + 1; y++)
            {
                matriz[y] = new double[col + 1];
                for (int x = 0; x < col + 1; x++)
                {
                    double v = buffer.ToShort(ref idx);

                    if (x < col + 1)
                        matriz[y][x] = v;
                }
            }

            return matriz;
        }



        #endregion
    }
}
