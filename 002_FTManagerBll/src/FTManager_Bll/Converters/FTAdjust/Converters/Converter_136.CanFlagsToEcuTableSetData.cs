/*
 * Decodes raw byte buffers into the shared Ajuste settings object: CAN flags and EGT channel
 * lists, sensor flags, datalogger setup, dashboard channel records, LED configuration and 2-D
 * tables. Composite decoders slice a buffer with one running index passed by ref, so each
 * fixed-size slice starts where the previous read stopped. Each slice then goes to a smaller
 * decoder. Flag words go through BitMisc.ToReverseBitArray and are read by bit index. Multi-bit
 * modes are rebuilt by packing chosen bits into a byte. Tables go through BufferToMatriz and then
 * EcuTableSetData, and every decoder writes straight into Ajuste or into objects it already holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_136 : IConverter
    {
		/// <summary>
		/// Needs at least 16 bits and throws before any assignment, so a short buffer leaves
		/// CanFlags unchanged. Bus B uses indexes 3 to 7 and bus A the same pattern shifted by
		/// eight, 11 to 15. Indexes 0 to 2 and 8 to 10 are not read.
		/// </summary>
		private void CanFlags_SetData(ByteArray buffer)
        {
            var l_bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (l_bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = l_bitArray[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = l_bitArray[4];
            byte[] l_CAN_B_Mode = new byte[1];
            // BitArray.CopyTo puts array element 0 in the least significant bit, so index 7 weighs
            // 1, index 6 weighs 2 and index 5 weighs 4. With 5 and 7 set and 6 clear the mode
            // number is 5.
            BitArray l_CAN_B_Mode_BitArray = new BitArray(new bool[] { l_bitArray.Get(7), l_bitArray.Get(6), l_bitArray.Get(5) });
            l_CAN_B_Mode_BitArray.CopyTo(l_CAN_B_Mode, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)l_CAN_B_Mode[0]).TryParseEnum<CanSettings.CanOperationModeEnum>(Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = l_bitArray[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = l_bitArray[12];
            byte[] l_CAN_A_Mode = new byte[1];
            // Same packing for bus A: index 15 weighs 1, 14 weighs 2 and 13 weighs 4.
            BitArray l_CAN_A_Mode_BitArray = new BitArray(new bool[] { l_bitArray.Get(15), l_bitArray.Get(14), l_bitArray.Get(13) });
            l_CAN_A_Mode_BitArray.CopyTo(l_CAN_A_Mode, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)l_CAN_A_Mode[0]).TryParseEnum<CanSettings.CanOperationModeEnum>(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            // Unlike the other flag decoders this uses the plain BitArray constructor, so entry i
            // is bit i % 8 of byte i / 8, counted from the least significant bit; a first byte of
            // 0x05 enables entries 0 and 2.
            var l_bitArray = new BitArray(buffer.ToArray());
            if (l_bitArray.Count < CanSettings.CANDATAID_EN_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The loop runs over every bit of the buffer rather than CANDATAID_EN_SIZE, so a
            // two-byte buffer writes sixteen entries.
            for (int i = 0; i < l_bitArray.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = l_bitArray[i];
            }
        }

        /// <summary>
        /// Sixteen bits are required, but only indexes 0 to 4 carry alarm flags.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            var l_bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (l_bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = l_bitArray[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = l_bitArray[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = l_bitArray[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = l_bitArray[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = l_bitArray[4];
        }

        /// <summary>
        /// Reads eight consecutive 16-bit values, 16 bytes in all. The shared pos goes by ref, so
        /// each read starts where the last stopped and the channels come in order 1 to 8.
        /// </summary>
        private void CanEgt_A_Channels_SetData(ByteArray buffer)
        {
            int pos = 0;
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref pos)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref pos)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref pos)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref pos)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref pos)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref pos)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref pos)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref pos)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same 16-byte layout as the A block, written to the B channels.
        /// </summary>
        private void CanEgt_B_Channels_SetData(ByteArray buffer)
        {
            int pos = 0;
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref pos)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref pos)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref pos)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref pos)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref pos)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref pos)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref pos)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref pos)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// Cuts two 2-byte slices with one running index, lambda flags first and EGT flags second;
        /// each slice must yield 16 bits or its decoder throws.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int l_refIdxBuffer = 0;
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref l_refIdxBuffer, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref l_refIdxBuffer, 2));
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Of the 16 required bits only indexes 0 to 2 are read; the EGT decoder below uses the
        /// same mapping.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            var l_bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (l_bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = l_bitArray[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = l_bitArray[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = l_bitArray[2];
        }

        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            var l_bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (l_bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = l_bitArray[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = l_bitArray[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = l_bitArray[2];
        }

        /// <summary>
        /// Layout with two bytes per 16-bit read: flags at 0–1, RPM_Start 2–3, SampleRate 4–5,
        /// Speed_Start 6–7, TimeOut_Finish 8–9, a flags word 10–11, ChannelCount 12–13, then
        /// ChannelCount four-byte records starting at byte 14.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int l_refIdxBuffer = 0;
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref l_refIdxBuffer, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref l_refIdxBuffer);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref l_refIdxBuffer)).TryParseEnum<DataloggerSettings.SampleRateEnum>(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref l_refIdxBuffer);
                // The raw value is in hundredths, so 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref l_refIdxBuffer) * 0.01;
                int l_DL_Disabled_COG_FLAGS = buffer.ToUShort(ref l_refIdxBuffer);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref l_refIdxBuffer);
                // Channels is emptied before the loop, so decoding again replaces the entries
                // instead of appending; afterwards the list length equals ChannelCount.
                Ajuste.Datalogger.Channels.Clear();
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    DataloggerChannelItem l_dataloggerChannelItem = new DataloggerChannelItem();
                    // Each record is a channel ID followed by its clock divider.
                    l_dataloggerChannelItem.ChannelID = ((int)buffer.ToUShort(ref l_refIdxBuffer)).TryParseEnum(l_dataloggerChannelItem.ChannelID);
                    l_dataloggerChannelItem.ChannelDivClock = buffer.ToUShort(ref l_refIdxBuffer);
                    Ajuste.Datalogger.Channels.Add(l_dataloggerChannelItem);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            var l_bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (l_bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = l_bitArray[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = l_bitArray[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = l_bitArray[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = l_bitArray[3];
            // Index 4 chooses the start reference: set means Speed, clear means RPM.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = l_bitArray[4] ? DataloggerFlagsType.DataloggerStartRefEnum.Speed : DataloggerFlagsType.DataloggerStartRefEnum.RPM;
            byte[] l_DL_Mode = new byte[1];
            // Two-bit start mode: index 6 weighs 1 and index 5 weighs 2, so only 6 set gives 1 and
            // both set give 3.
            BitArray l_DL_Mode_BitArray = new BitArray(new bool[] { l_bitArray.Get(6), l_bitArray.Get(5) });
            l_DL_Mode_BitArray.CopyTo(l_DL_Mode, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)l_DL_Mode[0]).TryParseEnum<DataloggerFlagsType.DataloggerStartModeEnum>(Ajuste.Datalogger.DataloggerFlags.StartMode);
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = l_bitArray[7];
        }

        /// <summary>
        /// Reads a 16-bit record count, then one 13-byte record per channel, into a fresh channel
        /// list.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            // A new list is assigned rather than cleared, so any earlier reference to the old list
            // still sees the previous channels.
            Ajuste.Datalogger.FTManagerChannels = new System.Collections.Generic.List<FTManagerChannelConfig>();
            int pos = 0;
            int l_ftManagerChannelsQtd = buffer.ToUShort(ref pos);
            // Counts above FTMANAGER_SETTINGS_CAPACITY_V1 are cut down to it, so surplus records
            // in the buffer are never read.
            if (l_ftManagerChannelsQtd > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1) l_ftManagerChannelsQtd = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1;
            for (int i = 0; i < l_ftManagerChannelsQtd; i++)
            {
                FTManagerChannelConfig l_FTManagerChannelItem = new FTManagerChannelConfig();
                // Record layout: 2-byte ID, one flag byte, six single bytes (R, G, B, Smooth,
                // Group, Order) and two signed 16-bit limits, 13 bytes in all.
                l_FTManagerChannelItem.ChannelID = ((int)buffer.ToUShort(ref pos)).TryParseEnum(l_FTManagerChannelItem.ChannelID);
                // Only one byte is sliced for the flags; indexes 0 to 5 map to the six booleans.
                BitArray l_flags = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref pos, 1).ToArray());
                l_FTManagerChannelItem.Enable = l_flags[0];
                l_FTManagerChannelItem.Visible = l_flags[1];
                l_FTManagerChannelItem.FixScale = l_flags[2];
                l_FTManagerChannelItem.MinAuto = l_flags[3];
                l_FTManagerChannelItem.MaxAuto = l_flags[4];
                l_FTManagerChannelItem.TimeBased = l_flags[5];
                l_FTManagerChannelItem.ColorR = buffer[pos++];
                l_FTManagerChannelItem.ColorG = buffer[pos++];
                l_FTManagerChannelItem.ColorB = buffer[pos++];
                l_FTManagerChannelItem.Smooth = buffer[pos++];
                l_FTManagerChannelItem.Group = buffer[pos++];
                l_FTManagerChannelItem.Order = buffer[pos++];
                // The raw limits are converted through the channel ID, so ChannelID has to be
                // parsed before these two reads; GetMeasureValue also receives Ajuste and VERSION.
                l_FTManagerChannelItem.MinValue = l_FTManagerChannelItem.ChannelID.GetMeasureValue(buffer.ToShort(ref pos), Ajuste, VERSION);
                l_FTManagerChannelItem.MaxValue = l_FTManagerChannelItem.ChannelID.GetMeasureValue(buffer.ToShort(ref pos), Ajuste, VERSION);
                Ajuste.Datalogger.FTManagerChannels.Add(l_FTManagerChannelItem);
            }
        }

        /// <summary>
        /// Fixed 144-byte layout: 4 bytes of flags, day and night brightness as signed 16-bit
        /// values, then four 34-byte side blocks for LEDs 1 to 4.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int l_refIdxBuffer = 0;
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref l_refIdxBuffer, 4));
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref l_refIdxBuffer));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref l_refIdxBuffer));
            // The side blocks fill the existing SideLed objects in place instead of replacing
            // them.
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref l_refIdxBuffer, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref l_refIdxBuffer, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref l_refIdxBuffer, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref l_refIdxBuffer, 34));
        }

        private void LedsFlags_SetData(ByteArray buffer)
        {
            var l_bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Requires 32 bits, though only indexes 0 to 4 are read.
            if (l_bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = l_bitArray[0];

            byte[] l_LedBarRPM_Mode = new byte[1];
            // Bar mode packs index 2 as weight 1 and index 1 as weight 2.
            BitArray l_LedBarRPM_ModeBitArray = new BitArray(new bool[] { l_bitArray.Get(2), l_bitArray.Get(1) });
            l_LedBarRPM_ModeBitArray.CopyTo(l_LedBarRPM_Mode, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)l_LedBarRPM_Mode[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            byte[] l_LedBarRPM_AlertMode = new byte[1];
            // Alert mode uses index 4 as weight 1 and index 3 as weight 2, so only 3 set gives 2.
            BitArray l_LedBarRPM_AlertModeBitArray = new BitArray(new bool[] { l_bitArray.Get(4), l_bitArray.Get(3) });
            l_LedBarRPM_AlertModeBitArray.CopyTo(l_LedBarRPM_AlertMode, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)l_LedBarRPM_AlertMode[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// A 34-byte block: 2-byte Color, 2 bytes of flags, then three 10-byte conditions in order.
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            int l_refIdxBuffer = 0;
            ledSideConfig.Color = buffer.ToUShort(ref l_refIdxBuffer);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref l_refIdxBuffer, 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref l_refIdxBuffer, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref l_refIdxBuffer, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref l_refIdxBuffer, 10));
        }

        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            var l_bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (l_bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] l_ColorMode = new byte[1];
            // Color mode takes index 1 as weight 1 and index 0 as weight 2; Enabled is index 2.
            BitArray l_ColorModeBitArray = new BitArray(new bool[] { l_bitArray.Get(1), l_bitArray.Get(0) });
            l_ColorModeBitArray.CopyTo(l_ColorMode, 0);
            ledSideFlags.ColorMode = ((int)l_ColorMode[0]).TryParseEnum(ledSideFlags.ColorMode);
            ledSideFlags.Enabled = l_bitArray[2];
        }

        /// <summary>
        /// Ten bytes: three unsigned 16-bit codes (operation, activation, dash item), then lower
        /// and upper limits read as signed 16-bit values, so negative bounds are kept.
        /// </summary>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            int l_refIdxBuffer = 0;
            ledCondition.Operation = ((int)buffer.ToUShort(ref l_refIdxBuffer)).TryParseEnum(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref l_refIdxBuffer)).TryParseEnum(ledCondition.Activation);
            ledCondition.DashItem = ((int)buffer.ToUShort(ref l_refIdxBuffer)).TryParseEnum(ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref l_refIdxBuffer);
            ledCondition.ValueSup = buffer.ToShort(ref l_refIdxBuffer);
        }

        /// <summary>
        /// Turns a count-prefixed grid of 16-bit values into axis lists and a nested lookup,
        /// dividing every raw number by the factor for its value type.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, string name, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                // Raw numbers are divided by these factors; with a column factor of 10, a raw
                // header of 2500 becomes 250.
                double l_fatorConversaoRow = EcuTable.FatorConversao(rowType);
                double l_fatorConversaoColumn = EcuTable.FatorConversao(colType);
                double l_fatorConversaoValue = EcuTable.FatorConversao(valType);

                double[][] l_Matriz = BufferToMatriz(buffer);

                List<double> l_Cols = new System.Collections.Generic.List<double>();
                // Index 0 of row 0 is the corner cell and is skipped; the rest of row 0 holds the
                // column breakpoints.
                for (int c = 1; c < l_Matriz[0].Length; c++)
                {
                    var l_col = l_Matriz[0][c] / l_fatorConversaoColumn;
                    // Repeated breakpoints are kept once, so l_Cols can be shorter than the matrix
                    // width; the cell loop below pairs cells to columns by value.
                    if (!l_Cols.Contains(l_col)) l_Cols.Add(l_col);
                }
                ecuTable.Colunas = l_Cols;

                List<double> l_Rows = new System.Collections.Generic.List<double>();
                // Row breakpoints come from column 0 of rows 1 onward and are deduplicated the
                // same way.
                for (int r = 1; r < l_Matriz.Length; r++)
                {
                    var l_row = l_Matriz[r][0] / l_fatorConversaoRow;
                    if (!l_Rows.Contains(l_row)) l_Rows.Add(l_row);
                }
                ecuTable.Linhas = l_Rows;

                SerializableDictionary<double, SerializableDictionary<double, double>> l_Tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                // Builds row breakpoint → (column breakpoint → scaled value), using the same
                // scaled keys as Linhas and Colunas.
                for (int r = 1; r < l_Matriz.Length; r++)
                {
                    var rowTable = new SerializableDictionary<double, double>();
                    for (int t = 1; t < l_Matriz[r].Length; t++)
                    {
                        // Each cell is keyed by its own column breakpoint; a cell whose column key
                        // is already present keeps the first value.
                        if (!rowTable.ContainsKey(l_Matriz[0][t] / l_fatorConversaoColumn))
                        {
                            rowTable.Add(l_Matriz[0][t] / l_fatorConversaoColumn, l_Matriz[r][t] / l_fatorConversaoValue);
                        }
                    }
                    // The same rule applies to rows: a row whose breakpoint already exists is
                    // dropped entirely.
                    if (!l_Tabela.ContainsKey(l_Matriz[r][0] / l_fatorConversaoRow))
                    {
                        l_Tabela.Add(l_Matriz[r][0] / l_fatorConversaoRow, rowTable);
                    }
                }
                // Colunas and Linhas were already assigned above, so an exception after them
                // leaves the table with new axes and its old Tabela.
                ecuTable.Tabela = l_Tabela;
            }
            catch (Exception e)
            {
                // The exception is written to the console and rethrown to the caller.
                System.Console.WriteLine(e.ToString());
                ecuTable = new EcuTable();
                throw e;
            }
        }

        /// <summary>
        /// Reads (rows + 1) × (columns + 1) signed 16-bit values row by row, taking the sizes from
        /// the first two bytes.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            // The counts are single bytes, so each dimension is 0 to 255. Zero rows and columns
            // still give a 1x1 matrix, so EcuTableSetData produces empty axes and an empty table.
            int l_qtdeRows = buffer[0];
            int l_qtdeColunas = buffer[1];
            // pos starts at 0, not 2, so the first 16-bit read covers the two count bytes and
            // becomes the corner cell [0][0]; the header values start at byte 2.
            int pos = 0;
            // The extra row and column hold the breakpoints: 2 rows and 3 columns give a 3x4
            // matrix of 12 values, 24 bytes.
            double[][] l_Matriz = new double[l_qtdeRows + 1][];
            for (int r = 0; r < l_qtdeRows + 1; r++)
            {
                l_Matriz[r] = new double[l_qtdeColunas + 1];
                for (int c = 0; c < l_qtdeColunas + 1; c++)
                {
                    double l_buffer = buffer.ToShort(ref pos);
                    if (c < l_qtdeColunas + 1)
                        l_Matriz[r][c] = l_buffer;
                }
            }
            return l_Matriz;
        }
    }
}
