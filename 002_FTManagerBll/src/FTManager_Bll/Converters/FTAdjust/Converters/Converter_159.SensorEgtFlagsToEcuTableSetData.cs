/*
 * Decodes raw byte buffers into the adjustment model held in Ajuste: EGT sensor flags, datalogger
 * settings and channels, the FTManager channel display list, LED bar and side LED setup, security
 * settings and ECU lookup tables. Composite blocks walk one buffer with a shared idx cursor,
 * cutting fixed-size sub-buffers with SubArrayFromRefIdx and passing them to smaller decoders, so
 * field order and widths must match the buffer layout exactly. Flag words go through
 * BitMisc.ToReverseBitArray, and two-bit fields are rebuilt into a small integer before
 * TryParseEnum maps them to an enum. Tables become a jagged matrix of shorts whose first row and
 * column are axis headers, then get scaled into an EcuTable, with failures reported through
 * OnEcuTableSetDataError.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using System;
using System.Collections;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Datalogger;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust.Security;
using System.Linq;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Tables.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_159 : IConverter
    {
        #region Public Properties
        #endregion

        #region Protected Methods
        /// <summary>
        /// Throws unless the converted buffer yields at least 16 bits, so two bytes are needed.
        /// Only bits 0 to 2 are read and any further bits are ignored.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            var val = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (val.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = val[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = val[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = val[2];
        }

        /// <summary>
        /// Layout is 2 flag bytes, then six ushorts (RPM start, sample rate, speed start, finish
        /// timeout, sample time, channel count), then 4 bytes per channel. For example,
        /// ChannelCount 3 needs 14 + 12 = 26 bytes.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                var idx = 0;
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref idx)).TryParseEnum<DataloggerSettings.SampleRateEnum>(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref idx);
                // The raw value is scaled by 0.01, so 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref idx) * 0.01;
                // This read moves idx past the sample time field, so ChannelCount is taken from
                // the correct offset.
                int sampleTime = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref idx);

                // Clearing first means a repeated decode replaces the channel list instead of
                // appending to it.
                Ajuste.Datalogger.Channels.Clear();
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    DataloggerChannelItem item = new DataloggerChannelItem();
                    item.ChannelID = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(item.ChannelID);
                    item.ChannelDivClock = buffer.ToUShort(ref idx);

                    Ajuste.Datalogger.Channels.Add(item);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Needs at least 16 bits. Bits 0 to 3 are plain flags, and bit 4 picks the start
        /// reference: set gives Speed, clear gives RPM.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = bits[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bits[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bits[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bits[3];

            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = bits[4] == true ? DataloggerFlagsType.DataloggerStartRefEnum.Speed : DataloggerFlagsType.DataloggerStartRefEnum.RPM;
            // BitArray.CopyTo puts element 0 in the lowest bit, so the value is bits[6] + 2 ×
            // bits[5]. For example, bit 5 set with bit 6 clear gives 2.
            byte[] bytes = new byte[1];
            (new BitArray(new[] { bits.Get(6), bits.Get(5) })).CopyTo(bytes, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)bytes[0]).TryParseEnum<DataloggerFlagsType.DataloggerStartModeEnum>(Ajuste.Datalogger.DataloggerFlags.StartMode);
            // Bits 7 to 9 come after the two-bit start mode field.
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bits[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = bits[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = bits[9];
        }

        /// <summary>
        /// Layout is a ushort header word, a ushort channel count, then 13 bytes per channel: a
        /// ushort ID, one flag byte, six single-byte fields and two shorts. A fresh list is
        /// assigned even when the count is zero.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();
            int idx = 0;
            int header = buffer.ToUShort(ref idx);
            int channelCount = buffer.ToUShort(ref idx);
            // Channels beyond the capacity limit are never read, even if the buffer holds them.
            if (channelCount > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2) { channelCount = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2; }
            for (int i = 0; i < channelCount; i++)
            {
                FTManagerChannelConfig item = new FTManagerChannelConfig();
                item.ChannelID = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(item.ChannelID);
                // Only one byte is converted here, and bits 0 to 5 are used.
                BitArray bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 1).ToArray());
                item.Enable = bits[0];
                item.Visible = bits[1];
                item.FixScale = bits[2];
                item.MinAuto = bits[3];
                item.MaxAuto = bits[4];
                item.TimeBased = bits[5];
                // Each byte field is read directly with a postfix increment, so the cursor
                // advances one byte per field.
                item.ColorR = buffer[idx++];
                item.ColorG = buffer[idx++];
                item.ColorB = buffer[idx++];
                item.Smooth = buffer[idx++];
                item.Group = buffer[idx++];
                item.Order = buffer[idx++];
                // Limits are stored as signed shorts, so negative bounds survive. Each raw value
                // goes to GetMeasureValue together with the channel's measure type.
                item.MinValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);
                item.MaxValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);

                Ajuste.Datalogger.FTManagerChannels.Add(item);
            }
        }

        /// <summary>
        /// The block is 144 bytes: 4 flag bytes, two brightness shorts and four 34-byte side LED
        /// blocks, read in that order.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int idx = 0;
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            // Each brightness value is a signed short widened to int.
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref idx));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref idx));
            // The side LED objects already held in Ajuste.LedsConfig are filled in place, so each
            // must exist before this call.
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref idx, 34));
        }

        /// <summary>
        /// Needs 32 bits, so four bytes. Bit 0 is the RPM bar enable, followed by two two-bit
        /// fields.
        /// </summary>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bits[0];

            // The value is bits[2] + 2 × bits[1]. For example, both bits set gives 3.
            byte[] bytes = new byte[1];
            (new BitArray(new[] { bits.Get(2), bits.Get(1) })).CopyTo(bytes, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)bytes[0]).TryParseEnum<LedsFlagsType.LedBarRpmModeEnum>(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            // The alert mode is built the same way from bits 4 and 3.
            bytes = new byte[1];
            (new BitArray(new[] { bits.Get(4), bits.Get(3) })).CopyTo(bytes, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)bytes[0]).TryParseEnum<LedsFlagsType.LedBarRpmAlertModeEnum>(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// The block is 34 bytes: a 2-byte color, 2 flag bytes and three 10-byte conditions.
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
        /// Needs 16 bits. Color mode is bits[1] + 2 × bits[0], and bit 2 is the enable flag.
        /// </summary>
        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] bytes = new byte[1];
            (new BitArray(new[] { bits.Get(1), bits.Get(0) })).CopyTo(bytes, 0);
            ledSideFlags.ColorMode = ((int)bytes[0]).TryParseEnum<LedsSideFlagsType.ColorModeEnum>(ledSideFlags.ColorMode);
            ledSideFlags.Enabled = bits[2];
        }

        /// <summary>
        /// The block is 10 bytes: three ushort enum codes followed by signed lower and upper
        /// limits.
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
        /// The block is 74 bytes: 4 flag bytes, a 6-byte password and a 64-byte item bitmap.
        /// </summary>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            int idx = 0;
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref idx, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
        }

        /// <summary>
        /// Needs 32 bits, but only bits 0 and 1 are used.
        /// </summary>
        private void SecurityFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = bits[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = bits[1];
        }

        /// <summary>
        /// Bytes become characters with the same code until the first zero byte or the end of the
        /// buffer, so a full six-character password has no terminator. Non-empty text is stored
        /// only after passing through AES256.Encrypt, and an empty result is stored as an empty
        /// string.
        /// </summary>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string pass = string.Empty;
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0x00) { break; }
                pass += Convert.ToChar(buffer[i]);
            }

            if (!string.IsNullOrEmpty(pass))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(pass);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        /// <summary>
        /// Uses a plain BitArray rather than the reversed helper, so bit i is bit (i mod 8) of byte
        /// i/8, counted from the least significant bit. For example, byte 1 = 0x01 sets index 8.
        /// Each index that is a defined SecurityItemEnum value becomes an item holding that bit,
        /// and other indexes are skipped. A new list replaces the old one.
        /// </summary>
        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            BitArray bits = new BitArray(buffer.ToArray());
            // The bitmap must cover at least ITEMS_MAX_SIZE entries; 64 bytes give 512 bits.
            if (bits.Count < SecurityItemMenuList.ITEMS_MAX_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
            for (int i = 0; i < bits.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    FTManager_Bll.FTAdjust.Security.SecurityItemMenu.SecurityItemEnum secItem = (FTManager_Bll.FTAdjust.Security.SecurityItemMenu.SecurityItemEnum)i;
                    FTManager_Bll.FTAdjust.Security.SecurityItemMenu.SecurityTypeEnum secType = SecurityItemMenuList.GetSecurityType(secItem);
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(secType, secItem, bits.Get(i)));
                }
            }
        }

        /// <summary>
        /// Row 0 from index 1 onward holds the column headers, column 0 from index 1 onward holds
        /// the row headers, and the corner cell is skipped. Each header and cell is divided by the
        /// conversion factor for its axis or value type.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, FTManager_Bll.FTAdjust.Adjust.RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                double rowConv = EcuTable.FatorConversao(rowType);
                double colConv = EcuTable.FatorConversao(colType);
                double valConv = EcuTable.FatorConversao(valType);

                var buffMap = BufferToMatriz(buffer);

                List<double> tClmn = new List<double>();
                for (int j = 1; j < buffMap[0].Length; j++)
                {
                    // For example, with colConv 10 a raw 1500 becomes 150. A repeated header is
                    // kept once, at its first position.
                    double k = buffMap[0][j] / colConv;
                    if (!tClmn.Contains(k))
                        tClmn.Add(k);
                }
                ecuTable.Colunas = tClmn;

                List<double> tRow = new List<double>();
                for (int j = 1; j < buffMap.Length; j++)
                {
                    double k = buffMap[j][0] / rowConv;
                    if (!tRow.Contains(k))
                        tRow.Add(k);
                }
                ecuTable.Linhas = tRow;

                SerializableDictionary<double, SerializableDictionary<double, double>> tTabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int j = 1; j < buffMap.Length; j++)
                {
                    SerializableDictionary<double, double> tRowVal = new SerializableDictionary<double, double>();
                    for (int k = 1; k < buffMap[j].Length; k++)
                    {
                        // Each cell is keyed by its own column header; ContainsKey keeps Add from
                        // throwing on a repeated header.
                        if (!tRowVal.ContainsKey(buffMap[0][k] / colConv))
                            tRowVal.Add(buffMap[0][k] / colConv, buffMap[j][k] / valConv);
                    }
                    // If two rows share a header, only the first row's values are kept.
                    if (!tTabela.ContainsKey(buffMap[j][0] / rowConv))
                        tTabela.Add(buffMap[j][0] / rowConv, tRowVal);
                }
                ecuTable.Tabela = tTabela;
            }
            catch (Exception ex)
            {
                ecuTable = new EcuTable();

                // The exception is rethrown only if Cancel is still true after the handlers run.
                // Otherwise the failure is reported only through the event and the method returns
                // normally.
                EcuTableSetDataErrorEventArgs e = new EcuTableSetDataErrorEventArgs(table, ex, true);
                OnEcuTableSetDataError?.Invoke(this, e);
                if (e.Cancel) throw ex;
            }
        }

        /// <summary>
        /// Byte 0 gives the row count and byte 1 the column count, each up to 255. Reading starts
        /// at offset 0, so the first short is those two count bytes, which land in map[0][0]. The
        /// buffer holds (R+1) × (C+1) shorts; for example, R=2 and C=3 give 12 shorts in 24 bytes.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            var NumLinhas = buffer[0];
            var NumColunas = buffer[1];

            var idx = 0;

            double[][] map = new double[NumLinhas + 1][];
            for (int i = 0; i < (NumLinhas + 1); i++)
            {
                map[i] = new double[NumColunas + 1];
                for (int j = 0; j < (NumColunas + 1); j++)
                {
                    var temp = buffer.ToShort(ref idx);
                    if (j < (NumColunas + 1)) map[i][j] = temp;
                }
            }

            return map;
        }
        #endregion
    }
}
