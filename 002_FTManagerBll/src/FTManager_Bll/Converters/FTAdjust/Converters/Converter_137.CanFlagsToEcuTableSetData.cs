/*
 * Decodes the binary sections of a settings buffer into the Ajuste model: CAN flags and channel
 * lists, lambda and EGT sensor flags, datalogger settings and channels, LED configuration, and ECU
 * lookup tables. Each section reader keeps a local offset i that every ToUShort, ToShort or
 * SubArrayFromRefIdx call moves forward, so fields must be read in buffer order. Flag words are
 * expanded with BitMisc.ToReverseBitArray and read by bit index, and multi-bit modes are rebuilt
 * by packing a few of those bits into an int. Nested readers work on fixed-size slices cut from
 * the parent buffer, and ECU tables go through BufferToMatriz before their axes and cells are
 * keyed by scaled axis values.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Leds;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust.Tables.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_137 : IConverter
    {
        /// <summary>
        /// Needs a flag word of at least 16 bits; bits 3-7 describe CAN B and bits 11-15 the same
        /// fields for CAN A, eight positions higher.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            BitArray e = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (e.Count < 16) throw (new InvalidOperationException("Buffer de tamanho inválido."));

            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = e[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = e[4];

            // BitArray.CopyTo into an int puts array index 0 in the least significant bit, so the
            // mode is e7 + 2*e6 + 4*e5; for example e5=1, e6=0, e7=1 gives 5.
            int[] CAN_B_Mode_VALUE = new int[1];
            BitArray CAN_B_Mode_BITS = new BitArray(new bool[] { e.Get(7), e.Get(6), e.Get(5) });
            CAN_B_Mode_BITS.CopyTo(CAN_B_Mode_VALUE, 0);
            // The raw number and the current CAN_B_Mode value are both handed to TryParseEnum,
            // whose result replaces the property.
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = Extensions.TryParseEnum(CAN_B_Mode_VALUE[0], Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = e[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = e[12];

            // Same packing as CAN B: value = e15 + 2*e14 + 4*e13.
            int[] CAN_A_Mode_VALUE = new int[1];
            BitArray CAN_A_Mode_BITS = new BitArray(new bool[] { e.Get(15), e.Get(14), e.Get(13) });
            CAN_A_Mode_BITS.CopyTo(CAN_A_Mode_VALUE, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = Extensions.TryParseEnum(CAN_A_Mode_VALUE[0], Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        /// <summary>
        /// Uses a plain BitArray with no reversal, so bit 0 is the lowest bit of the first byte.
        /// Every bit of the buffer is copied, eight per byte, even when the buffer holds more than
        /// CANDATAID_EN_SIZE bits.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            BitArray w = new BitArray(buffer.ToArray());
            if (w.Count < CanSettings.CANDATAID_EN_SIZE) throw (new InvalidOperationException("Buffer de tamanho inválido."));

            for (int i = 0; i < w.Count; i++)
                Ajuste.CanConfig.CanDataID_EN[i] = w[i];
        }

        /// <summary>
        /// Only bits 0-4 of the required 16 are used; the remaining bits are ignored.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray e = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (e.Count < 16) throw (new InvalidOperationException("Buffer de tamanho inválido."));

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = e[0]; // XSCE
            Ajuste.CanConfig.CanAlarmFlags.GearController = e[1]; // GCU
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = e[2]; // ECU_ST750
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = e[3]; // Alcohol meter V2 lambda
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = e[4]; // Lambda probe measurements
        }

        /// <summary>
        /// Eight consecutive 16-bit channel codes, 16 bytes in all; each read moves i forward by
        /// one word so Channel_1 comes from bytes 0-1 and Channel_8 from bytes 14-15.
        /// </summary>
        private void CanEgt_A_Channels_SetData(ByteArray buffer)
        {
            int i = 0;
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same 16-byte layout as CAN EGT A, written to the B channel set.
        /// </summary>
        private void CanEgt_B_Channels_SetData(ByteArray buffer)
        {
            int i = 0;
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// The section is two 2-byte flag words in a fixed order: lambda flags at bytes 0-1, then
        /// EGT flags at bytes 2-3.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                // SENSOR LAMBDA #################################################################################
                int i = 0;

                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));  // flags

                // SENSOR EGT ####################################################################################
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));  // flags
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Bits 0-2 select cylinder, side and exhaust sensors; a slice shorter than 2 bytes fails
        /// the 16-bit check.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            BitArray a = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (a.Count < 16) throw (new InvalidOperationException("Buffer de tamanho inválido."));

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = a[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = a[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = a[2];
        }

        /// <summary>
        /// Same bit layout as the lambda flags, applied to the EGT sensor flags.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            BitArray a = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (a.Count < 16) throw (new InvalidOperationException("Buffer de tamanho inválido."));

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = a[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = a[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = a[2];
        }

        /// <summary>
        /// Layout: 2 flag bytes, then six 16-bit words, then ChannelCount records of 4 bytes each;
        /// with ChannelCount 3 the section spans 14 + 12 = 26 bytes.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                // DATALOGGER ####################################################################################
                int i = 0;

                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));  // flags

                // RPM_Start and Speed_Start are stored as raw word values with no scaling.
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref i);
                Ajuste.Datalogger.SampleRate = Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref i);
                // The stored word is in hundredths, so a raw 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref i) * 0.01;
                // Reading this word into f moves i past it so that the next word is taken as
                // ChannelCount.
                int f = buffer.ToUShort(ref i);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref i);

                // The list is emptied before rebuilding, so channels from an earlier load never
                // mix with the new ones.
                Ajuste.Datalogger.Channels.Clear();
                // Each record is a channel code followed by its clock divider; records are
                // appended in buffer order.
                for (int j = 0; j < Ajuste.Datalogger.ChannelCount; j++)
                {
                    DataloggerChannelItem m = new DataloggerChannelItem();
                    m.ChannelID = Extensions.TryParseEnum(buffer.ToUShort(ref i), m.ChannelID);
                    m.ChannelDivClock = buffer.ToUShort(ref i);
                    Ajuste.Datalogger.Channels.Add(m);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Bits 0-3 are single switches, bit 4 chooses Auto_Reference as enum value 1 when set and
        /// 0 when clear, and bit 7 is ExportMap_EN.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray e = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (e.Count < 16) throw (new InvalidOperationException("Buffer de tamanho inválido."));

            Ajuste.Datalogger.DataloggerFlags.Enabled = e[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = e[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = e[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = e[3];
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum)(e[4] ? 1 : 0);

            // StartMode spans two bits packed least significant first, value = e6 + 2*e5; e5 set
            // and e6 clear gives 2.
            int[] DataloggerFlags_StartMode_VALUE = new int[1];
            BitArray DataloggerFlags_StartMode_BITS = new BitArray(new bool[] { e.Get(6), e.Get(5) });
            DataloggerFlags_StartMode_BITS.CopyTo(DataloggerFlags_StartMode_VALUE, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = Extensions.TryParseEnum(DataloggerFlags_StartMode_VALUE[0], Ajuste.Datalogger.DataloggerFlags.StartMode);

            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = e[7];
        }

        /// <summary>
        /// A new list replaces FTManagerChannels, so a header count of 0 leaves it empty. Each
        /// record is 13 bytes: 2 for the channel code, 1 flag byte, six single bytes, then two
        /// signed 16-bit limits.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();

            int i = 0;
            int j = buffer.ToUShort(ref i);

            // Counts above FTMANAGER_SETTINGS_CAPACITY_V1 are cut to that capacity, and any
            // records past it stay unread.
            if (j > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1) j = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1;

            for (int k = 0; k < j; k++)
            {
                FTManagerChannelConfig f = new FTManagerChannelConfig();

                f.ChannelID = Extensions.TryParseEnum(buffer.ToUShort(ref i), f.ChannelID);

                // Only a one-byte slice is taken, giving eight bits with no length check; indices
                // 0-5 are used.
                BitArray flags = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref i, 1).ToArray());

                f.Enable = flags[0];
                f.Visible = flags[1];
                f.FixScale = flags[2];
                f.MinAuto = flags[3];
                f.MaxAuto = flags[4];
                f.TimeBased = flags[5];
                // Each of these six fields is one raw byte, with i moved forward by one after each
                // read.
                f.ColorR = buffer[i++];
                f.ColorG = buffer[i++];
                f.ColorB = buffer[i++];
                f.Smooth = buffer[i++];
                f.Group = buffer[i++];
                f.Order = buffer[i++];

                // ChannelID is set above before this call because the raw limit is converted using
                // the channel code, Ajuste and VERSION.
                f.MinValue = MeasureValueUtils.GetMeasureValue(f.ChannelID, buffer.ToShort(ref i), Ajuste, VERSION);
                f.MaxValue = MeasureValueUtils.GetMeasureValue(f.ChannelID, buffer.ToShort(ref i), Ajuste, VERSION);

                Ajuste.Datalogger.FTManagerChannels.Add(f);
            }
        }

        /// <summary>
        /// Layout: 4 flag bytes, day and night brightness as signed words, then four 34-byte side
        /// LED records, 144 bytes in total.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            // LEDS CONFIG #################################################################################
            int i = 0;

            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));  // flags

            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref i));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref i));

            // Each side record is filled into the existing SideLed object; the objects themselves
            // are not replaced.
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref i, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref i, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref i, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref i, 34));
        }

        /// <summary>
        /// Needs a full 32-bit flag word even though only bits 0-4 are read here.
        /// </summary>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray e = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (e.Count < 32) throw (new InvalidOperationException("Buffer de tamanho inválido."));

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = e[0];

            // The RPM bar mode is e2 + 2*e1, and the alert mode below is e4 + 2*e3; for example e1
            // set and e2 clear gives 2.
            int[] LedsFlags_LedBarRPM_Mode_VALUE = new int[1];
            BitArray LedsFlags_LedBarRPM_Mode_BITS = new BitArray(new bool[] { e.Get(2), e.Get(1) });
            LedsFlags_LedBarRPM_Mode_BITS.CopyTo(LedsFlags_LedBarRPM_Mode_VALUE, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = Extensions.TryParseEnum(LedsFlags_LedBarRPM_Mode_VALUE[0], Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            int[] LedsFlags_LedBarRPM_Alert_Mode_VALUE = new int[1];
            BitArray LedsFlags_LedBarRPM_Alert_Mode_BITS = new BitArray(new bool[] { e.Get(4), e.Get(3) });
            LedsFlags_LedBarRPM_Alert_Mode_BITS.CopyTo(LedsFlags_LedBarRPM_Alert_Mode_VALUE, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = Extensions.TryParseEnum(LedsFlags_LedBarRPM_Alert_Mode_VALUE[0], Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// A 34-byte record: 2-byte color, 2-byte flag word, then three 10-byte conditions, filled
        /// into the passed object in that order.
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            int i = 0;

            ledSideConfig.Color = buffer.ToUShort(ref i);

            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref i, 2));

            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref i, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref i, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref i, 10));
        }

        /// <summary>
        /// ColorMode is packed from bits 1 and 0 with bit 1 least significant, value = e1 + 2*e0,
        /// and bit 2 is the enable switch.
        /// </summary>
        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray e = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (e.Count < 16) throw (new InvalidOperationException("Buffer de tamanho inválido."));

            int[] LedsSideFlags_ColorMode_VALUE = new int[1];
            BitArray LedsSideFlags_ColorMode_BITS = new BitArray(new bool[] { e.Get(1), e.Get(0) });
            LedsSideFlags_ColorMode_BITS.CopyTo(LedsSideFlags_ColorMode_VALUE, 0);
            ledSideFlags.ColorMode = Extensions.TryParseEnum(LedsSideFlags_ColorMode_VALUE[0], ledSideFlags.ColorMode);

            ledSideFlags.Enabled = e[2];
        }

        /// <summary>
        /// A 10-byte condition: three 16-bit enum codes followed by the lower and upper limits as
        /// raw signed words with no scaling.
        /// </summary>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            int i = 0;

            ledCondition.Operation = Extensions.TryParseEnum(buffer.ToUShort(ref i), ledCondition.Operation);
            ledCondition.Activation = Extensions.TryParseEnum(buffer.ToUShort(ref i), ledCondition.Activation);
            ledCondition.DashItem = Extensions.TryParseEnum(buffer.ToUShort(ref i), ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref i);
            ledCondition.ValueSup = buffer.ToShort(ref i);
        }

        /// <summary>
        /// Row 0 of the decoded matrix holds the column axis and column 0 holds the row axis, so
        /// cell [0][0] is never used. Axis values and cells are divided by the conversion factor of
        /// their own value type before being stored.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, string name,
            ByteArray buffer,
            EcuTable.ValueTypeEnum rowType,
            EcuTable.ValueTypeEnum colType,
            EcuTable.ValueTypeEnum valType)
        {
            try
            {
                double fatorRow = EcuTable.FatorConversao(rowType);
                double fatorCol = EcuTable.FatorConversao(colType);
                double fatorVal = EcuTable.FatorConversao(valType);

                // The matrix always has at least one row and one column, so with zero dimensions
                // Colunas, Linhas and Tabela all come out empty.
                double[][] matriz = this.BufferToMatriz(buffer);

                // Pegar as colunas
                List<double> listaCol = new List<double>();
                // A repeated axis value is kept once, so listaCol can end up shorter than the
                // number of data columns; further down each cell is keyed by its own axis value.
                for (int i = 1; i < matriz[0].Length; i++)
                {
                    double val = matriz[0][i] / fatorCol;
                    // With a factor of 1 and a header row of [_, 100, 200, 200], Colunas becomes
                    // [100, 200].
                    if (!listaCol.Contains(val))
                        listaCol.Add(val);
                }
                ecuTable.Colunas = listaCol;

                // Pegar as linhas
                List<double> listaRow = new List<double>();
                // Same deduplication for the row axis, read from column 0 of each data row.
                for (int i = 1; i < matriz.Length; i++)
                {
                    double val = matriz[i][0] / fatorRow;
                    if (!listaRow.Contains(val))
                        listaRow.Add(val);
                }
                ecuTable.Linhas = listaRow;

                // Pegar os dados
                SerializableDictionary<double, SerializableDictionary<double, double>> data = new SerializableDictionary<double, SerializableDictionary<double, double>>();

                // Tabela maps row axis value to a dictionary of column axis value to cell value,
                // so cells are found by axis value and not by position.
                for (int y = 1; y < matriz.Length; y++)
                {
                    SerializableDictionary<double, double> curRow = new SerializableDictionary<double, double>();
                    for (int x = 1; x < matriz[y].Length; x++)
                    {
                        // Por que os dados estão + 1, portanto 0 não e indice 0 em "listaCol"?
                        // O buffer vem com a primeira linha e coluna com índice.

                        if (!curRow.ContainsKey(matriz[0][x] / fatorCol))
                        {
                            // When two columns share an axis value, only the cell from the first
                            // of them is kept in the row.
                            curRow.Add(matriz[0][x] / fatorCol, matriz[y][x] / fatorVal);
                        }
                    }
                    // When two rows share an axis value, only the first row's cells are kept.
                    if (!data.ContainsKey(matriz[y][0] / fatorRow))
                    {
                        data.Add(matriz[y][0] / fatorRow, curRow);
                    }
                }
                ecuTable.Tabela = data;
            }
            catch (Exception ex)
            {
                // The wrapping exception names the table through its message and keeps the
                // original error as its inner exception.
                Exception ex2 = new Exception("read_error_" + name, ex);
                ecuTable = new EcuTable();
                throw ex2;
            }
        }

        /// <summary>
        /// Builds a (rows+1) by (cols+1) matrix of signed 16-bit values read in row order, taking
        /// 2*(rows+1)*(cols+1) bytes; rows=2 and cols=3 give 12 values in 24 bytes.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            // Both dimensions are single bytes, so each is at most 255.
            int rows = buffer[0];
            int cols = buffer[1];

            // Reading starts at offset 0, so the first value read spans the two dimension bytes
            // and lands in the unused corner cell [0][0].
            int i = 0;

            double[][] matriz = new double[rows + 1][];

            for (int y = 0; y < rows + 1; y++)
            {
                matriz[y] = new double[cols + 1];
                for (int x = 0; x < cols + 1; x++)
                {
                    double val = buffer.ToShort(ref i);
                    if (x < cols + 1)
                        matriz[y][x] = val;
                }
            }

            return matriz;
        }
    }
}
