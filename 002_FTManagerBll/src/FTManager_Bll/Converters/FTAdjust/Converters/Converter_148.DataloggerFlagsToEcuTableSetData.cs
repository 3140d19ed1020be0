/*
 * Decodes raw byte buffers received for the datalogger, LED, security and generic ECU table
 * settings and writes the results into the shared Ajuste model. Each block reads fixed-size fields
 * in order through an index passed by ref, and the composite readers cut sub-buffers of fixed
 * lengths for the detailed readers. Flag words are turned into bit arrays, and two-bit fields are
 * rebuilt into small enum values. Tables are first decoded into a header-plus-body matrix by
 * BufferToMatriz, then scaled into row, column and value dictionaries by EcuTableSetData, with
 * failures reported through OnEcuTableSetDataError.
 */
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_148 : IConverter
    {

        #region SETDATA

        #region Datalogger

        /// <summary>
        /// Maps bits 0 to 9 of the flag word onto the datalogger flags and rejects any buffer that
        /// yields fewer than 16 bits.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            var data = buffer.ToArray().ToReverseBitArray();
            if (data.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = data[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = data[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = data[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = data[3];
            // Bit 4 alone selects the start reference, giving enum value 1 when set and 0 when
            // clear.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (FTManager_Bll.FTAdjust.Datalogger.DataloggerFlagsType.DataloggerStartRefEnum)(data[4] ? 1 : 0);

            byte[] value = new byte[1];
            // BitArray.CopyTo packs element 0 into the lowest bit, so bit 6 is the low bit and bit
            // 5 the high bit. For example, bit 5 set and bit 6 clear gives 2.
            var bits = new BitArray(new bool[] { data.Get(6), data.Get(5) });
            bits.CopyTo(value, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)value[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);

            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = data[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = data[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = data[9];
        }

        /// <summary>
        /// Rebuilds the channel list from scratch. The buffer holds a ushort count followed by
        /// 13-byte records: a 2-byte ID, 1 flag byte, three colour bytes, then smooth, group and
        /// order bytes, then two shorts for min and max.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            Ajuste.Datalogger.FTManagerChannels = new System.Collections.Generic.List<FTManager_Bll.FTAdjust.Datalogger.FTManagerChannelConfig>();

            int idx = 0;
            int arrayLength = buffer.ToUShort(ref idx);
            // The count is capped at the version 1 capacity, so only that many records are read
            // and any records past it are ignored.
            if (arrayLength > FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                arrayLength = FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1;

            for (int i = 0; i < arrayLength; i++)
            {
                FTManager_Bll.FTAdjust.Datalogger.FTManagerChannelConfig item = new FTManager_Bll.FTAdjust.Datalogger.FTManagerChannelConfig();

                // The same idx is passed by ref to every read, so each field is taken right after
                // the previous one.
                item.ChannelID = ((int)buffer.ToUShort(ref idx)).TryParseEnum(item.ChannelID);
                var flags = buffer.SubArrayFromRefIdx(ref idx, 1).ToArray().ToReverseBitArray();
                item.Enable = flags[0];
                item.Visible = flags[1];
                item.FixScale = flags[2];
                item.MinAuto = flags[3];
                item.MaxAuto = flags[4];
                item.TimeBased = flags[5];

                item.ColorR = buffer[idx++];
                item.ColorG = buffer[idx++];
                item.ColorB = buffer[idx++];

                item.Smooth = buffer[idx++];

                item.Group = buffer[idx++];
                item.Order = buffer[idx++];

                // The raw min and max shorts are converted through MeasureValueUtils using the
                // channel, the adjustment and VERSION, so they are read only after ChannelID has
                // been set.
                item.MinValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);
                item.MaxValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);

                Ajuste.Datalogger.FTManagerChannels.Add(item);
            }
        }

        #endregion

        #region LedsConfig
        /// <summary>
        /// Expects a 144-byte block: 4 flag bytes, two 2-byte brightness shorts, then four 34-byte
        /// side LED records in order 1 to 4.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int index = 0;

            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref index));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref index));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref index, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref index, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref index, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref index, 34));
        }

        private void LedsFlags_SetData(ByteArray buffer)
        {
            var data = buffer.ToArray().ToReverseBitArray();
            // Only bits 0 to 4 are used, but at least 32 bits are required.
            if (data.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = data[0];

            //LedBarRPM_Mode
            byte[] value = new byte[1];
            // Same two-bit packing as the datalogger start mode: bit 2 is the low bit and bit 1
            // the high bit of the mode value.
            var bits = new BitArray(new bool[] { data.Get(2), data.Get(1) });
            bits.CopyTo(value, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)value[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            //LedBarRPM_Alert_Mode
            byte[] ledBarRPMAlertModeValue = new byte[1];
            var ledBarRPMAlertModeBits = new BitArray(new bool[] { data.Get(4), data.Get(3) });
            ledBarRPMAlertModeBits.CopyTo(ledBarRPMAlertModeValue, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)ledBarRPMAlertModeValue[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// A 34-byte side record holds a 2-byte colour, 2 flag bytes and three 10-byte conditions,
        /// which fills the fixed slice cut by LedsConfigSetData.
        /// </summary>
        private void LedsSideConfig_SetData(FTManager_Bll.FTAdjust.Leds.LedsSide ledSideConfig, ByteArray buffer)
        {
            int index = 0;

            ledSideConfig.Color = buffer.ToUShort(ref index);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref index, 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref index, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref index, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref index, 10));
        }

        private void LedsSideFlags_SetData(FTManager_Bll.FTAdjust.Leds.LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            var data = buffer.ToArray().ToReverseBitArray();
            if (data.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] value = new byte[1];
            // Bit 1 is the low bit and bit 0 the high bit of the colour mode.
            var bits = new BitArray(new bool[] { data.Get(1), data.Get(0) });
            bits.CopyTo(value, 0);
            ledSideFlags.ColorMode = ((int)value[0]).TryParseEnum(ledSideFlags.ColorMode);

            ledSideFlags.Enabled = data[2];
        }

        /// <summary>
        /// Each condition is three ushort enum codes followed by signed lower and upper limits, 10
        /// bytes in total.
        /// </summary>
        private void LedsSideCondition_SetData(FTManager_Bll.FTAdjust.Leds.LedsSideCondition ledCondition, ByteArray buffer)
        {
            int index = 0;
            ledCondition.Operation = ((int)buffer.ToUShort(ref index)).TryParseEnum(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref index)).TryParseEnum(ledCondition.Activation);
            ledCondition.DashItem = ((int)buffer.ToUShort(ref index)).TryParseEnum(ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref index);
            ledCondition.ValueSup = buffer.ToShort(ref index);
        }

        #endregion

        #region SecurityConfig
        /// <summary>
        /// Expects 74 bytes: 4 flag bytes, a 6-byte password field and a 64-byte item bitmap.
        /// </summary>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            int index = 0;

            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref index, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref index, 64));
        }

        private void SecurityFlags_SetData(ByteArray buffer)
        {
            var data = buffer.ToArray().ToReverseBitArray();
            if (data.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = data[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = data[1];
        }

        /// <summary>
        /// Reads the password as one character per byte and stops at the first zero byte, so a
        /// 6-byte field holds at most 6 characters.
        /// </summary>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string password = string.Empty;
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0) //final da string
                {
                    break;
                }
                else
                {
                    password += Convert.ToChar(buffer[i]).ToString();
                }
            }
            // An empty password is stored as an empty string rather than being passed to
            // AES256.Encrypt.
            if (!string.IsNullOrEmpty(password))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(password);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // BitArray(byte[]) puts bit 0 of byte 0 first, so item i is bit i % 8 of byte i / 8. A
            // 64-byte buffer gives 512 bits.
            BitArray data = new BitArray(buffer.ToArray());
            if (data.Count < SecurityItemMenuList.ITEMS_MAX_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
            // Every bit is visited, but an item is added only for indexes defined in
            // SecurityItemEnum, and its type comes from GetSecurityType.
            for (int i = 0; i < data.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum item = (SecurityItemMenu.SecurityItemEnum)i;
                    SecurityItemMenu.SecurityTypeEnum type = SecurityItemMenuList.GetSecurityType(item);
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(type, item, data.Get(i)));
                }
            }
        }
        #endregion

        #region EcuTables
        /// <summary>
        /// Fills ecuTable from a BufferToMatriz matrix. Row 0 holds the column headers, column 0
        /// holds the row headers, and cell [0][0] is not used. Each part is divided by the
        /// conversion factor for its value type.
        /// </summary>
        protected void EcuTableSetData(FTManager_Bll.FTAdjust.Tables.Generic.EcuTable ecuTable, FTManager_Bll.FTAdjust.Adjust.RamParameterType table, ByteArray buffer,
                                       FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum rowType,
                                       FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum colType,
                                       FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum valType
                                      )
        {
            try
            {
                double pfatorconversaoRowX = FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.FatorConversao(rowType);
                double pfatorconversaoColX = FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.FatorConversao(colType);
                double pfatorconversaoZ = FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.FatorConversao(valType);

                var m = BufferToMatriz(buffer);

                var col = new System.Collections.Generic.List<double>();
                for (int j = 1; j < m[0].Length; j++)
                {
                    // Repeated column headers are kept once, in first-seen order.
                    var c = m[0][j] / pfatorconversaoColX;
                    if (!col.Contains(c))
                        col.Add(c);
                }

                ecuTable.Colunas = col;

                var row = new System.Collections.Generic.List<double>();
                for (int i = 1; i < m.Length; i++)
                {
                    var r = m[i][0] / pfatorconversaoRowX;
                    if (!row.Contains(r))
                        row.Add(r);
                }
                ecuTable.Linhas = row;

                var tabela = new FTManager_Bll.Util.SerializableDictionary<double, FTManager_Bll.Util.SerializableDictionary<double, double>>();
                for (int i = 1; i < m.Length; i++)
                {
                    var Z = new FTManager_Bll.Util.SerializableDictionary<double, double>();
                    for (int j = 1; j < m[i].Length; j++)
                    {
                        // When two columns scale to the same key, the cell from the first column
                        // is kept and the later one is dropped. Rows with repeated keys are
                        // handled the same way.
                        if (!Z.ContainsKey(m[0][j] / pfatorconversaoColX)) Z.Add(m[0][j] / pfatorconversaoColX, m[i][j] / pfatorconversaoZ);
                    }
                    if (!tabela.ContainsKey(m[i][0] / pfatorconversaoRowX)) tabela.Add(m[i][0] / pfatorconversaoRowX, Z);
                }
                ecuTable.Tabela = tabela;
            }
            catch (Exception ex)
            {
                ecuTable = new FTManager_Bll.FTAdjust.Tables.Generic.EcuTable();
                // Handlers can inspect the failure. The exception is thrown again only if
                // Args.Cancel is still true after they run.
                EcuTableSetDataErrorEventArgs Args = new EcuTableSetDataErrorEventArgs(table, ex, true);
                if (OnEcuTableSetDataError != null)
                    OnEcuTableSetDataError(this, Args);

                if (Args.Cancel)
                    throw ex;
            }
        }

        /// <summary>
        /// The first two bytes give the row and column counts. Reading restarts at index 0, so
        /// those same two bytes also become the first short, cell [0][0].
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            int Row = buffer[0];
            int Col = buffer[1];
            int index = 0;
            // The matrix has one extra row and one extra column for the headers. For example, Row
            // = 2 and Col = 3 gives a 3 by 4 matrix built from 12 shorts, or 24 bytes.
            double[][] byteMatriz = new double[Row + 1][];
            for (int i = 0; i < Row + 1; i++) // linhas
            {
                byteMatriz[i] = new double[Col + 1];
                for (int j = 0; j < Col + 1; j++) // colunas
                {
                    double tempVal = buffer.ToShort(ref index);
                    if (j < Col + 1)
                        byteMatriz[i][j] = Convert.ToDouble(tempVal);
                }
            }
            return byteMatriz;
        }
        #endregion

        #endregion
    }
}
