/*
 * Serializes configuration held on Ajuste, plus input and output sensor records and generic ECU
 * tables, into ByteArray buffers whose layout is fixed purely by the order of the Add calls.
 * Booleans and small enum fields are packed into BitArray flag words that
 * BitMisc.FromReverseBitArray converts, with multi-bit enum fields copied high bit first; numeric
 * fields become 16-bit or 32-bit integers, some after scaling to hundredths. Section builders such
 * as the interface, datalogger and CAN methods append the flag words and per-item records produced
 * by the smaller helpers. Linearization tables, datalogger channels and ECU tables given a larger
 * grid are padded with zeros or default items to a fixed size. Most section builders catch
 * conversion failures and rethrow them with the section or table name, keeping the original as the
 * inner exception.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Text;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_127 : IConverter
    {
        private static readonly int VERSION = 127;

        /// <summary>
        /// Packs AuxOutFlags2 into one 64-bit field: each boolean takes one bit, and each enum
        /// field is converted to Int16, expanded into its bits and copied with its most significant
        /// bit at the lowest index. Bit 34 and bits 37 to 63 are never set and stay false.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            
            ByteArray ret = new ByteArray();

            BitArray bits = new BitArray(64, false);

            bits.Set(0,  Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled); 

            // Only the low three bits of AuxLambdaType are kept: for a value of 3 (binary 011)
            // auxBits[0] and auxBits[1] are true and auxBits[2] false, so bit 1 gets false and
            // bits 2 and 3 get true. Convert.ToInt16 throws if the enum value is outside the Int16
            // range.
            BitArray auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) }); //valor invertido 
            bits.Set(1, auxBits[2]);    
            bits.Set(2, auxBits[1]);
            bits.Set(3, auxBits[0]); 
            bits.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            bits.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN); 

            // Two-bit fields use the same high-bit-first order: a mode of 2 (binary 10) sets bit 6
            // and clears bit 7.
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            bits.Set(6, auxBits[1]);
            bits.Set(7, auxBits[0]);

            bits.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            bits.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            bits.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);    
            bits.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            bits.Set(12, auxBits[1]);
            bits.Set(13, auxBits[0]); 

            bits.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            bits.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);            
            bits.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);            
            bits.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            bits.Set(18, auxBits[1]);
            bits.Set(19, auxBits[0]); 

            bits.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            bits.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted); 
            bits.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            bits.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            bits.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN); 
            bits.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN); 
            bits.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN); 
            bits.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            bits.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            bits.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);
            
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) }); 
            bits.Set(30, auxBits[1]);
            bits.Set(31, auxBits[0]); 

            // These fields cross into the upper half of the 64 bits; bit 34 between them is
            // skipped, so the burnout mode lands in bits 35 and 36.
            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });   
            bits.Set(32, auxBits[1]);
            bits.Set(33, auxBits[0]);

            auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            bits.Set(35, auxBits[1]);  
            bits.Set(36, auxBits[0]);

            // The bit index chosen for each flag above fixes its position in the bytes that
            // BitMisc.FromReverseBitArray produces from this array.
            ret.Add(BitMisc.FromReverseBitArray(bits));
            return ret;
        }

        /// <summary>
        /// Writes an output sensor as three values in fixed order: function and mode as UInt16,
        /// then PWMTimeBase through whichever Add overload matches its type. Any failure is
        /// rethrown with the sensor name and a separator line as the message and the original as
        /// inner exception.
        /// </summary>
        private ByteArray OutSensorGetBuffer(FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor outSensor, string name)
        {
            ByteArray ret = new ByteArray();

            try
            {
                ret.Add(Convert.ToUInt16(outSensor.OutputFunction));
                ret.Add(Convert.ToUInt16(outSensor.OutputMode));
                ret.Add(outSensor.PWMTimeBase);
            }
            catch (Exception ex)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(string.Format("{0}{1}", name, Environment.NewLine));
                sb.Append(string.Format("#-----------------------------------#-{0}", Environment.NewLine));

                throw new Exception(sb.ToString(), ex);    
            }
            return ret;
        }

        /// <summary>
        /// Writes one input sensor record; the order of the Add calls is the record layout, so
        /// reordering or inserting a field shifts every field after it.
        /// </summary>
        private ByteArray InSensorGetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor, string name)
        {
            ByteArray ret = new ByteArray();
            try
            {
                // A table size of 0 is replaced by 1 on the sensor object itself, so the caller's
                // sensor is changed and the size written further down is never 0.
                if (inSensor.LineaTableSize == 0)
                    inSensor.LineaTableSize = 1;             

                ret.Add(Convert.ToUInt16(inSensor.SensorType));
                ret.Add(Convert.ToUInt16(inSensor.MeasureType));
                ret.Add(Convert.ToInt16(inSensor.OffSet));
                // The channel configuration bits and the linearization table are embedded
                // mid-record: the first between offset and limits, the second between limits and
                // table size.
                ret.Add(ChConfig_GetBuffer(inSensor));
                ret.Add(Convert.ToInt16(inSensor.Maximum));
                ret.Add(Convert.ToInt16(inSensor.Minimum));
                ret.Add(LineaTable_GetBuffer(inSensor));
                ret.Add(Convert.ToUInt16(inSensor.LineaTableSize));
                ret.Add(Convert.ToByte(inSensor.AvrgPoints));
                ret.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
                ret.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
                ret.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
                ret.Add(Convert.ToUInt32(inSensor.DigitalFrequency));
                ret.Add(Convert.ToUInt16(inSensor.DigitalConfig));
                // Text fields go through Strings.ToFixedArrayBytes with widths 3, 21 and 8.
                ret.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
                ret.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
                ret.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
                ret.Add(Convert.ToUInt16(inSensor.SensorDivider));
                ret.Add(Convert.ToInt16(inSensor.DigFilterFc));
                // The filter Q is sent in hundredths: 0.71 / 0.01 is 70.999..., which
                // Convert.ToInt16 rounds to 71 instead of truncating to 70.
                ret.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
                ret.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            }
            catch (Exception ex)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(string.Format("{0}{1}", name, Environment.NewLine));
                sb.Append(string.Format("#-----------------------------------#-{0}", Environment.NewLine));

                throw new Exception(sb.ToString(), ex);
            }
            return ret;
        }

        /// <summary>
        /// Packs the input channel configuration into 16 bits: ChMode (bits 0 and 1) and ChOffSet
        /// (bits 3 and 4) are two-bit fields written high bit first, so a ChMode of 1 clears bit 0
        /// and sets bit 1; single flags fill bit 2 and bits 5 to 10, and bits 11 to 15 stay false.
        /// Convert.ToByte throws if either enum value exceeds 255.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor)
        {
            ByteArray ret = new ByteArray();

            BitArray bits = new BitArray(16, false);

            BitArray auxBits = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            bits.Set(0, auxBits[1]);
            bits.Set(1, auxBits[0]);
            bits.Set(2, inSensor.ChConfig.LineaTableEnabled); 
            auxBits = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            bits.Set(3, auxBits[1]);
            bits.Set(4, auxBits[0]);
            bits.Set(5, inSensor.ChConfig.MaxMinEnabled); 
            bits.Set(6, inSensor.ChConfig.PercentMode); 
            bits.Set(7, inSensor.ChConfig.PuSel); 
            bits.Set(8, inSensor.ChConfig.DigitalInverted);     
            bits.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            bits.Set(10, inSensor.ChConfig.Calibrated);
            
            ret.Add(BitMisc.FromReverseBitArray(bits));

            return ret;
        }

        /// <summary>
        /// Emits the linearization table as two parallel arrays, all voltages first and then all
        /// values, each forced to exactly IN_SENSOR_SIZE entries: Array.Resize pads a shorter table
        /// with zeros and drops entries past the size. For a size of 8 and three points the output
        /// is three voltages, five zeros, three values, five zeros.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor)
        {
            ByteArray ret = new ByteArray();

            // Tension is converted to an unsigned and Value to a signed 16-bit number; a result
            // outside either range throws OverflowException, which the caller's catch wraps with
            // the sensor name.
            ushort[] tensao = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            short[] value = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            Array.Resize<ushort>(ref tensao, FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize<short>(ref value, FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE);

            ret.Add(tensao);
            ret.Add(value);

            return ret;
        }

        /// <summary>
        /// Serializes the interface section: the flag word, ten settings as Int16, one record per
        /// dash item in array order, the demo time and a four-byte fuel flow unit. The number of
        /// dash item records equals DashItems.Length, so the section length follows that array.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray ret = new ByteArray();

            try
            {
                ret.Add(InterfaceFlags_GetBuffer());

                ret.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));   //"w"
                ret.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));     //"w"
                ret.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));            //"w")
                ret.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));          //"w"
                ret.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));                //"w"
                ret.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));                 //"w")
                ret.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));               //"w"
                ret.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));                //"w"
                ret.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));              //"w"
                ret.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));         //"w"

                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    ret.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));
                }

                ret.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));                 //"w")
                ret.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));//"s4") 
            }
            catch (Exception ex)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(string.Format("{0}{1}", "Interface", Environment.NewLine));
                sb.Append(string.Format("#-----------------------------------#-{0}", Environment.NewLine));

                throw new Exception(sb.ToString(), ex);
            }

            return ret;
        }

        /// <summary>
        /// Builds a 32-bit flag field: BuzzerMode takes bits 0 and 1 high bit first, bit 2 is true
        /// only when the backlight mode is Night and false for any other mode, bit 3 is left false,
        /// and bits 4 to 8 carry the remaining flags.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            BitArray bits = new BitArray(32, false);
            BitArray auxBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            bits.Set(0, auxBits[1]);
            bits.Set(1, auxBits[0]);
            bits.Set(2, Ajuste.Interface.InterfaceFlags.BackLightMode == InterfaceFlagsType.BackLightModeEnum.Night);

            bits.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            bits.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            bits.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            bits.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            bits.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);
            ret.Add(BitMisc.FromReverseBitArray(bits));

            return ret;
        }

        /// <summary>
        /// Writes one dash item as eleven 16-bit values; position, display limits, alarm bounds and
        /// caution value are signed, while the type, item and alarm type fields are unsigned.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray ret = new ByteArray();
            ret.Add(Convert.ToInt16(interfaceDashItem.Row));
            ret.Add(Convert.ToInt16(interfaceDashItem.Column));
            ret.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            ret.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // A constant zero sits between the item id and the display minimum; removing it would
            // shift every later field of the record.
            ret.Add(Convert.ToUInt16(0));
            ret.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            ret.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            ret.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            ret.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            ret.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            ret.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return ret;
        }

        /// <summary>
        /// Writes the CAN A mode as UInt16 followed by the 16-bit alarm flag field.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray ret = new ByteArray();

            try
            {
                ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode));
                ret.Add(CanAlarmFlags_GetBuffer());
                
            }
            catch (Exception ex)
            {
                StringBuilder sb = new StringBuilder();
                // A StackTrace built from a single StackFrame holds only this method's frame, so
                // the loop below runs once and records where the exception was caught, not where
                // it was thrown; the original trace stays on the inner exception. File and line
                // values need debug symbols and may come back null or zero.
                StackTrace st = new StackTrace(new StackFrame(true));

                // Display the stack trace information.
                sb.Append(string.Format(" Stack trace with frame: {0}{1}", "Datalogger", Environment.NewLine));

                for (int i = 0; i < st.FrameCount; i++)
                {
                    StackFrame sf = st.GetFrame(i);
                    sb.Append(string.Format(" File: {0}{1}", sf.GetFileName(), Environment.NewLine));
                    sb.Append(string.Format(" Line Number: {0}{1}", sf.GetFileLineNumber(), Environment.NewLine));
                    sb.Append(string.Format(" Column Number: {0}{1}", sf.GetFileColumnNumber(), Environment.NewLine));
                }
                sb.Append(string.Format("{0}", Environment.NewLine));

                sb.Append(string.Format("   ... throwing exception to next level ...{0}", Environment.NewLine));
                sb.Append(string.Format("-------------------------------------------------", Environment.NewLine));

                throw new Exception(sb.ToString(), ex);
            }
            return ret;
        }

        /// <summary>
        /// Five alarm flags occupy bits 0 to 4 of a 16-bit field; the other bits stay false.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            bits.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            bits.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            bits.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            bits.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            ret.Add(BitMisc.FromReverseBitArray(bits));

            return ret;
        }

        /// <summary>
        /// Writes the datalogger section: flags, start thresholds and sample rate, a timeout in
        /// hundredths, a zero word, the stored channel count, then ID and clock divider pairs
        /// padded to DATALOGGER_CHANNELS_CAPACITY_64 entries.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray ret = new ByteArray();

            try
            {
                ret.Add(DataloggerFlags_GetBuffer());
                ret.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
                ret.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
                ret.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
                // TimeOut_Finish is scaled to hundredths, so 2.5 becomes 250; a scaled result
                // outside the UInt16 range throws.
                ret.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
                ret.Add(Convert.ToUInt16(0));
                // ChannelCount is written as stored, while the loops below iterate over
                // Channels.Count.
                ret.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

                for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
                {
                    ret.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                    ret.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
                }
		
                // Padding fills the remaining slots with a default DataloggerChannelItem's ID and
                // divider: with 10 channels and a capacity of 64, 54 default pairs follow. With
                // more channels than the capacity the bound is negative, no padding is written and
                // every channel is still emitted.
                for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_64 - Ajuste.Datalogger.Channels.Count; i++)
                {
                    ret.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                    ret.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
                }

            }
            catch (Exception ex)
            {
                StringBuilder sb = new StringBuilder();
                StackTrace st = new StackTrace(new StackFrame(true));

                // Display the stack trace information.
                sb.Append(string.Format(" Stack trace with frame: {0}{1}", "Datalogger", Environment.NewLine));

                for (int i = 0; i < st.FrameCount; i++)
                {
                    StackFrame sf = st.GetFrame(i);
                    sb.Append(string.Format(" File: {0}{1}", sf.GetFileName(), Environment.NewLine));
                    sb.Append(string.Format(" Line Number: {0}{1}", sf.GetFileLineNumber(), Environment.NewLine));
                    sb.Append(string.Format(" Column Number: {0}{1}", sf.GetFileColumnNumber(), Environment.NewLine));
                }
                sb.Append(string.Format("{0}", Environment.NewLine));

                sb.Append(string.Format("   ... throwing exception to next level ...{0}", Environment.NewLine));
                sb.Append(string.Format("-------------------------------------------------", Environment.NewLine));

                throw new Exception(sb.ToString(), ex);
            }

            return ret;
        }

        /// <summary>
        /// Four flags take bits 0 to 3; bit 4 is true only when the auto reference is Speed, so any
        /// other reference encodes as false.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            bits.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bits.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bits.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            bits.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);

            ret.Add(BitMisc.FromReverseBitArray(bits));

            return ret;   
        }

        /// <summary>
        /// Passes the table's own sizes plus one; the other overload subtracts one from each, so
        /// the table is written at its exact size with no padding.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        /// <summary>
        /// Serializes an EcuTable onto a grid of rows - 1 by cols - 1 cells: the real row and
        /// column counts as bytes, then the column axis, then for each row its axis value followed
        /// by its cells, each number multiplied by the factor for its value type and converted to
        /// Int16. Missing rows and columns are padded with zeros and any beyond the grid are
        /// dropped.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray ret = new ByteArray();
            try
            {
                rows--;
                cols--;

                double rowFator = EcuTable.FatorConversao(rowType);
                double colFator = EcuTable.FatorConversao(colType);
                double valFator = EcuTable.FatorConversao(valType);

                // The header carries the table's real counts, not the grid size; Convert.ToByte
                // throws for more than 255 rows or columns.
                ret.Add(Convert.ToByte(ecuTable.Linhas.Count));
                ret.Add(Convert.ToByte(ecuTable.Colunas.Count));

                double currCol = 0;

                // Example: a 2-row by 3-column table with rows 5 and cols 5 gives a 4 by 4 grid:
                // three column values and one zero, then four rows of an axis value and four
                // cells, where the last two rows and the last cell of each row are zero.
                for (int c = 0; c < cols; c++)
                {
                    if (c < ecuTable.Colunas.Count)
                        currCol = ecuTable.Colunas[c];
                    else
                        currCol = 0;
                    ret.Add(Convert.ToInt16(currCol * colFator));

                }

                double currRow = 0;

                for (int row = 0; row < rows; row++)
                {
                    if (row < ecuTable.Linhas.Count)
                    {
                        currRow = ecuTable.Linhas[row];
                        ret.Add(Convert.ToInt16(currRow * rowFator));
                        double value = 0;
                        for (int col = 0; col < cols; col++)
                        {
                            if (col < ecuTable.Colunas.Count)
                                value = ecuTable.Tabela[currRow][ecuTable.Colunas[col]];
                            else
                                value = 0;

                            // Convert.ToInt16 rounds the scaled value to the nearest integer and
                            // throws OverflowException outside -32768 to 32767; the catch below
                            // rethrows it under the table name.
                            ret.Add(Convert.ToInt16(value * valFator));
                        }
                    }
                    else
                    {
                        // Padding rows still write an axis value and cols cells, all zero, so
                        // every row has the same length.
                        currRow = 0;
                        ret.Add(Convert.ToInt16(currRow * rowFator));

                        double value = 0;
                        for (int col = 0; col < cols; col++)
                        {
                            ret.Add(Convert.ToInt16(value * valFator));
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                StringBuilder sb = new StringBuilder();
                // As in the other sections, the trace holds only this method's frame; the table
                // name passed in identifies which table failed.
                StackTrace st = new StackTrace(new StackFrame(true));

                // Display the stack trace information.
                sb.AppendLine(string.Format(" Stack trace with frame: {0}", name));
                for (int i = 0; i < st.FrameCount; i++)
                {
                    StackFrame sf = st.GetFrame(i);
                    sb.AppendLine(string.Format(" File: {0}", sf.GetFileName()));
                    sb.AppendLine(string.Format(" Line Number: {0}", sf.GetFileLineNumber()));
                    sb.AppendLine(string.Format(" Column Number: {0}", sf.GetFileColumnNumber()));
                }
                sb.AppendLine();
                sb.AppendLine("   ... throwing exception to next level ...{0}");
                sb.AppendLine("-------------------------------------------------");

                throw new Exception(sb.ToString(), ex);
            }
            return ret;
        }
    }
}
