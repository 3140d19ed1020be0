/*
 * Serializes parts of the Ajuste configuration into ByteArray buffers for layout version 132: CAN
 * EGT channel numbers and alarm flags, lambda and EGT sensor flags, datalogger settings, FTManager
 * display channel settings and ECU tables. Each method starts a fresh ByteArray, and the order of
 * the Add calls is the field order of the output. Composite methods such as
 * SensorsSettingsGetBuffer and DataloggerGetBuffer append the buffers built by the flag methods
 * ahead of their other fields. Flag groups are built as BitArrays and turned into bytes by
 * BitMisc.FromReverseBitArray. DataloggerFTManagerSettingsGetBuffer filters and truncates
 * Ajuste.Datalogger.FTManagerChannels in place, so calling it changes the shared configuration.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.Converters.FTAdjust;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Datalogger;

namespace FTManager_Bll.Converters.FTAdjust.Converters 
{
    public partial class Converter_132 : IConverter
    {

        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue so that channel scale factors are taken for
        /// this layout version.
        /// </summary>
        private static readonly int VERSION = 132;
        private ByteArray CanEgt_B_Channels_GetBuffer()
        {
            ByteArray ba = new ByteArray();

            // Eight channels are written in order 1 to 8, each as one UInt16; a value outside 0 to
            // 65535 makes Convert.ToUInt16 throw.
            ba.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            ba.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            ba.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            ba.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            ba.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            ba.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            ba.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            ba.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));
            
            return ba;
        }
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray ba = new ByteArray();

            // Sixteen bits give two flag bytes; only bits 0 to 4 are set from Ajuste and the rest
            // stay false.
            BitArray bits = new BitArray(16, false);
            bits.Set(0, this.Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            bits.Set(1, this.Ajuste.CanConfig.CanAlarmFlags.GearController);
            bits.Set(2, this.Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            bits.Set(3, this.Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            bits.Set(4, this.Ajuste.CanConfig.CanAlarmFlags.WBO2);

            Byte[] flags = BitMisc.FromReverseBitArray(bits);

            ba.Add(flags);
            return ba;
        }
        private ByteArray SensorsSettingsGetBuffer() 
        {
            ByteArray ba = new ByteArray();

            try 
            {
                // Lambda flags come first and EGT flags second, each a 16-bit group with bits 0 to
                // 2 used.
                ba.Add(this.SensorLambdaFlags_GetBuffer());
                ba.Add(this.SensorEgtFlags_GetBuffer());
            }
            catch (Exception e) 
            {
                throw e;
            }

            return ba;
        }
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray ba = new ByteArray();

            BitArray bits = new BitArray(16, false);
            bits.Set(0, this.Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bits.Set(1, this.Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bits.Set(2, this.Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            Byte[] flags = BitMisc.FromReverseBitArray(bits);

            ba.Add(flags);
            return ba;
        }
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray ba = new ByteArray();

            BitArray bits = new BitArray(16, false);
            bits.Set(0, this.Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            bits.Set(1, this.Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            bits.Set(2, this.Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            Byte[] flags = BitMisc.FromReverseBitArray(bits);

            ba.Add(flags);
            return ba;
        }
        private ByteArray DataloggerGetBuffer() 
        {
            ByteArray ba = new ByteArray();

            try {
                ba.Add(this.DataloggerFlags_GetBuffer());

                ba.Add(Convert.ToUInt16(this.Ajuste.Datalogger.RPM_Start));
                ba.Add(Convert.ToUInt16(this.Ajuste.Datalogger.SampleRate));
                ba.Add(Convert.ToUInt16(this.Ajuste.Datalogger.Speed_Start));
                // Dividing by 400/40000, which is 0.01, multiplies the timeout by 100, so 2.5 is
                // written as 250; Convert.ToUInt16 rounds the double and throws if the result
                // falls outside 0 to 65535.
                ba.Add(Convert.ToUInt16(this.Ajuste.Datalogger.TimeOut_Finish / (400.0 / 40000.0)));
                // A constant zero word keeps ChannelCount at its fixed position after the timeout.
                ba.Add(Convert.ToUInt16(0));
                // ChannelCount is written as stored, while the loops below write entries based on
                // Channels.Count.
                ba.Add(Convert.ToUInt16(this.Ajuste.Datalogger.ChannelCount));

                for (int a = 0; a < this.Ajuste.Datalogger.Channels.Count; a++) {
                    ba.Add(Convert.ToUInt16(this.Ajuste.Datalogger.Channels[a].ChannelID));
                    ba.Add(Convert.ToUInt16(this.Ajuste.Datalogger.Channels[a].ChannelDivClock));
                }

                // Pads with default DataloggerChannelItem values until
                // DATALOGGER_CHANNELS_CAPACITY_128 entries are written; if Channels.Count already
                // exceeds that capacity the loop does not run and every channel is still written.
                for (int a = 0; a < (DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_128 - this.Ajuste.Datalogger.Channels.Count); a++) {
                    ba.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                    ba.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
                }
            }
            catch (Exception e) 
            {
                throw e;
            }

            return ba;
        }
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray ba = new ByteArray();

            BitArray bits = new BitArray(16, false);
            bits.Set(0, this.Ajuste.Datalogger.DataloggerFlags.Enabled);
            bits.Set(1, this.Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bits.Set(2, this.Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bits.Set(3, this.Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            // Bit 4 is true only when the reference is Speed; any other reference leaves it false.
            bits.Set(4, (this.Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed));

            // The BitArray(int[]) constructor puts the lowest bit of StartMode at index 0, so bits
            // 5 and 6 take bits 1 and 0 of StartMode: StartMode 2 (binary 10) gives bit 5 true and
            // bit 6 false, and higher bits are dropped.
            BitArray bits2 = new BitArray(new Int32[] { Convert.ToInt16(this.Ajuste.Datalogger.DataloggerFlags.StartMode) });

            bits.Set(5, bits2[1]);
            bits.Set(6, bits2[0]);

            Byte[] flags = BitMisc.FromReverseBitArray(bits);

            ba.Add(flags);
            return ba;
        }
        private ByteArray DataloggerFTManagerSettingsGetBuffer() 
        {
            ByteArray ba = new ByteArray();

            // These four measure types are removed from Ajuste's own list before counting, so they
            // are gone from the configuration after this call.
            this.Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            this.Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
            this.Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
            this.Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);

            // Truncates the list in place to FTMANAGER_SETTINGS_CAPACITY_V1 entries, keeping the
            // first ones.
            if (this.Ajuste.Datalogger.FTManagerChannels.Count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1) this.Ajuste.Datalogger.FTManagerChannels.RemoveRange(DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1, (this.Ajuste.Datalogger.FTManagerChannels.Count - DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1));

            // The count is written after filtering and truncation, so it matches the number of
            // entries that follow.
            ba.Add(Convert.ToUInt16(this.Ajuste.Datalogger.FTManagerChannels.Count));

            for (int a = 0; a < this.Ajuste.Datalogger.FTManagerChannels.Count; a++) {
                FTManagerChannelConfig item = this.Ajuste.Datalogger.FTManagerChannels[a];

                ba.Add(Convert.ToUInt16(item.ChannelID));

                // One flag byte per entry, with bits 0 to 5 used.
                BitArray bits = new BitArray(8, false);
                bits.Set(0, item.Enable);
                bits.Set(1, item.Visible);
                bits.Set(2, item.FixScale);
                bits.Set(3, item.MinAuto);
                bits.Set(4, item.MaxAuto);
                bits.Set(5, item.TimeBased);

                Byte[] flags = BitMisc.FromReverseBitArray(bits);

                ba.Add(flags);

                // Colour, smoothing, group and order take one byte each; a value outside 0 to 255
                // makes Convert.ToByte throw.
                ba.Add(Convert.ToByte(item.ColorR));
                ba.Add(Convert.ToByte(item.ColorG));
                ba.Add(Convert.ToByte(item.ColorB));
                ba.Add(Convert.ToByte(item.Smooth));
                ba.Add(Convert.ToByte(item.Group));
                ba.Add(Convert.ToByte(item.Order));

                // The factor is the measured value for a raw value of 1 on this channel, so
                // dividing display limits by it gives raw units: with a factor of 0.1, a MinValue
                // of 12.5 becomes 125.
                Double factor = MeasureValueUtils.GetMeasureValue(item.ChannelID, 1, this.Ajuste, Converter_132.VERSION);

                Double min = (item.MinValue / factor);
                Double max = (item.MaxValue / factor);

                // A zero factor with a zero limit gives NaN, which is written as 0; infinities
                // from a zero factor are caught by the clamps below.
                if (Double.IsNaN(min)) min = 0.0;
                if (Double.IsNaN(max)) max = 0.0;
                // Clamping to the Int16 range keeps Convert.ToInt16 from throwing, so an
                // out-of-range limit is stored as -32768 or 32767.
                if (min < -32768.0) min = -32768.0;
                if (min > 32767.0) min = 32767.0;
                if (max < -32768.0) max = -32768.0;
                if (max > 32767.0) max = 32767.0;

                ba.Add(Convert.ToInt16(min));
                ba.Add(Convert.ToInt16(max));
            }

            // The result has the fixed size FTMANAGER_SETTINGS_BUFFER_SIZE_V1 and starts
            // zero-filled; shorter content leaves a zero tail, and longer content is cut at the
            // buffer size.
            ByteArray ba2 = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_V1]);
            for (int a = 0; a < ba.Count; a++) if (a < ba2.Count) ba2[a] = ba[a];

            return ba2;
        }
        /// <summary>
        /// Passing each count plus one matches the decrement in the other overload, so the table is
        /// written at exactly its own size with no padding.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            return this.EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, Int32 rows, Int32 cols)
        {
            ByteArray ba = new ByteArray();

            try {
                // Callers pass sizes one larger than the number of entries to write, so rows 17
                // writes 16 rows.
                rows--;
                cols--;
                
                // Axis values and cells are multiplied by the conversion factor of their value
                // type before being written as Int16.
                Double confRow = EcuTable.FatorConversao(rowType);
                Double confCol = EcuTable.FatorConversao(colType);
                Double confVal = EcuTable.FatorConversao(valType);

                // The header holds the table's actual row and column counts, not the padded sizes;
                // a count above 255 makes Convert.ToByte throw.
                ba.Add(Convert.ToByte(ecuTable.Linhas.Count));
                ba.Add(Convert.ToByte(ecuTable.Colunas.Count));

                Double colIndex = 0;

                // Writes cols column-axis values, filling positions past the real columns with
                // zero.
                for (int c = 0; c < cols; c++)
                {
                    if (c < ecuTable.Colunas.Count) colIndex = ecuTable.Colunas[c];
                    else colIndex = 0;

                    // A scaled value outside the Int16 range makes Convert.ToInt16 throw.
                    ba.Add(Convert.ToInt16(colIndex * confCol));
                }

                Double rowIndex = 0;

                for (int r = 0; r < rows; r++)
                {
                    if (r < ecuTable.Linhas.Count)
                    {
                        // Each real row is written as its axis value followed by cols cells;
                        // Tabela is indexed by axis values, not by positions.
                        rowIndex = ecuTable.Linhas[r];

                        ba.Add(Convert.ToInt16(rowIndex * confRow));

                        Double valIndex = 0;

                        for (int c = 0; c < cols; c++)
                        {
                            if (c < ecuTable.Colunas.Count) valIndex = ecuTable.Tabela[rowIndex][ecuTable.Colunas[c]];
                            else valIndex = 0;

                            ba.Add(Convert.ToInt16(valIndex * confVal));
                        }
                    }
                    else
                    {
                        // Padding rows hold a zero axis value and cols zero cells; with rows
                        // smaller than the real count, the extra rows are dropped while the header
                        // still reports the full count.
                        rowIndex = 0;
                        ba.Add(Convert.ToInt16(rowIndex * confRow));

                        Double valIndex = 0;

                        for (int c = 0; c < cols; c++)
                        {
                            ba.Add(Convert.ToInt16(valIndex * confVal));
                        }
                    }
                }
            }
            catch (Exception e) 
            {
                throw e;
            }

            return ba;
        }
    }
}
