/*
 * Converts parts of the Ajuste configuration into ByteArray buffers. The order of the Add calls in
 * each method sets the field layout. Groups of boolean flags are gathered into BitArray objects
 * and packed with Util.BitMisc.FromReverseBitArray. A multi-bit enum field is taken apart bit by
 * bit and stored with its highest bit at the lowest flag index. The top-level builders for
 * sensors, interface, CAN, datalogger and ECU tables call the smaller flag and item builders,
 * append the results in sequence, and rethrow any failure as a new Exception that keeps the
 * original as InnerException. The two EcuTableGetBuffer overloads scale table axes and cells to
 * 16-bit integers and pad the output to a requested size.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;
using System;
using System.Diagnostics;
using System.Collections;
using System.Linq;
using System.Text;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_128 : IConverter
    {
        #region .: Constants & Variables :.
        /// <summary>
        /// Version number 128 of this converter; being static readonly it is set once and shared by
        /// every instance.
        /// </summary>
        readonly static int VERSION = 128;
        #endregion

        #region .: Properties :.
        #endregion

        #region .: Functions :.
        /// <summary>
        /// Function to get buffer array from Flags
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // 64 flag positions, all false at first; any position not set below stays false, as
            // bits 34 and 37 to 63 do.
            BitArray bitArrayFlags = new BitArray(64, false);
            bitArrayFlags.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            // Convert.ToInt16 returns a short, which widens to int, so this BitArray holds the
            // enum's 32 bits with index 0 as the least significant bit.
            BitArray bitArrayAuxLambdaType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            // The three low bits of AuxLambdaType go in reversed order: value 5 (binary 101) gives
            // flag 1 = true, flag 2 = false, flag 3 = true; higher bits of the value are dropped.
            bitArrayFlags.Set(1, bitArrayAuxLambdaType[2]);
            bitArrayFlags.Set(2, bitArrayAuxLambdaType[1]);
            bitArrayFlags.Set(3, bitArrayAuxLambdaType[0]);

            bitArrayFlags.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            bitArrayFlags.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            // Two-bit modes such as this one keep only bits 1 and 0 of the value, highest first;
            // value 2 (binary 10) sets flag 6 and clears flag 7, and value 4 would write as 0.
            BitArray bitArrayTimeBasedOutputActivationMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            bitArrayFlags.Set(6, bitArrayTimeBasedOutputActivationMode[1]);
            bitArrayFlags.Set(7, bitArrayTimeBasedOutputActivationMode[0]);

            bitArrayFlags.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            bitArrayFlags.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            bitArrayFlags.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            bitArrayFlags.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            // MapOutputMode uses the same two-bit, highest-first layout, at flags 12 and 13.
            BitArray bitArrayMapOutputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            bitArrayFlags.Set(12, bitArrayMapOutputMode[1]);
            bitArrayFlags.Set(13, bitArrayMapOutputMode[0]);

            bitArrayFlags.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            bitArrayFlags.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            bitArrayFlags.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            bitArrayFlags.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            // NitroSwitchMode fills flags 18 and 19 in the same way.
            BitArray bitArrayNitrogenSwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            bitArrayFlags.Set(18, bitArrayNitrogenSwitchMode[1]);
            bitArrayFlags.Set(19, bitArrayNitrogenSwitchMode[0]);

            bitArrayFlags.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            bitArrayFlags.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);

            bitArrayFlags.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            bitArrayFlags.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            bitArrayFlags.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            bitArrayFlags.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            bitArrayFlags.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            bitArrayFlags.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            bitArrayFlags.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            bitArrayFlags.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            // Wheelie_Stages_Mode fills the last two positions of the first 32 flags.
            BitArray bitArrayWheelieMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            bitArrayFlags.Set(30, bitArrayWheelieMode[1]);
            bitArrayFlags.Set(31, bitArrayWheelieMode[0]);

            // LambdaClosedLoopOnCutMode takes flags 32 and 33, the start of the second 32-bit
            // half.
            BitArray bitArrayLambdaClosedLoopOnCutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            bitArrayFlags.Set(32, bitArrayLambdaClosedLoopOnCutMode[1]);
            bitArrayFlags.Set(33, bitArrayLambdaClosedLoopOnCutMode[0]);

            // BurnoutSwitchMode starts at 35, so flag 34 is never set here and stays false.
            BitArray bitArrayBurnoutSwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            bitArrayFlags.Set(35, bitArrayBurnoutSwitchMode[1]);
            bitArrayFlags.Set(36, bitArrayBurnoutSwitchMode[0]);

            // The packing depends on FromReverseBitArray's bit and byte order, so a new flag must
            // go in the position the reader expects and not in just any free one.
            byte[] bBitArrayFlags = Util.BitMisc.FromReverseBitArray(bitArrayFlags);

            buffer.Add(bBitArrayFlags);

            return buffer;
        }

        /// <summary>
        /// Function to get buffer array from OUT Sensors
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            var buffer = new ByteArray();
            try
            {
                // Each enum is written as an unsigned 16-bit value; Convert.ToUInt16 throws
                // OverflowException for a negative or too-large value, which the catch below
                // wraps.
                buffer.Add(Convert.ToUInt16(outSensor.OutputFunction));
                buffer.Add(Convert.ToUInt16(outSensor.OutputMode));
                // PWMTimeBase is added as it is, so its own type decides how many bytes
                // ByteArray.Add writes for it.
                buffer.Add(outSensor.PWMTimeBase);
            }
            catch (Exception ex)
            {
                // The sensor name and a separator line become the new message, so the outer
                // handler can tell which sensor failed; the original exception stays as
                // InnerException.
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append(String.Format($"{name}{Environment.NewLine}"));
                stringBuilder.Append(String.Format($"#-----------------------------------#-{Environment.NewLine}"));
                throw new Exception(stringBuilder.ToString(), ex);
            }

            return buffer;
        }

        /// <summary>
        /// Function to get buffer array from IN Sensors
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            var buffer = new ByteArray();

            try
            {
                // This writes back to the sensor: a table size of 0 is changed to 1 on the
                // caller's object before it is written at the LineaTableSize field below.
                if (inSensor.LineaTableSize == 0) inSensor.LineaTableSize = 1;

                // Field order here is the sensor's wire layout: type, measure, offset, channel
                // flags, max and min, linearization table, then the remaining settings.
                buffer.Add(Convert.ToUInt16(inSensor.SensorType));
                buffer.Add(Convert.ToUInt16(inSensor.MeasureType));
                buffer.Add(Convert.ToInt16(inSensor.OffSet));
                // The packed ChConfig flags sit between OffSet and Maximum.
                buffer.Add(ChConfig_GetBuffer(inSensor));
                buffer.Add(Convert.ToInt16(inSensor.Maximum));
                buffer.Add(Convert.ToInt16(inSensor.Minimum));
                // The whole linearization table, padded or cut to IN_SENSOR_SIZE entries, is
                // placed here, before its size field.
                buffer.Add(LineaTable_GetBuffer(inSensor));
                buffer.Add(Convert.ToUInt16(inSensor.LineaTableSize));
                buffer.Add(Convert.ToByte(inSensor.AvrgPoints));
                buffer.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
                buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
                buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
                buffer.Add(Convert.ToUInt32(inSensor.DigitalFrequency));
                buffer.Add(Convert.ToUInt16(inSensor.DigitalConfig));

                // The three text fields go through ToFixedArrayBytes with lengths 3, 21 and 8, in
                // that order.
                buffer.Add(inSensor.SensorUnit.ToFixedArrayBytes(3));
                buffer.Add(inSensor.SensorDescription.ToFixedArrayBytes(21));
                buffer.Add(inSensor.SensorShortDesc.ToFixedArrayBytes(8));
                buffer.Add(Convert.ToUInt16(inSensor.SensorDivider));
                buffer.Add(Convert.ToInt16(inSensor.DigFilterFc));
                // DigFilterQ is stored in hundredths: 0.707 / .01 is about 70.7, and
                // Convert.ToInt16 rounds it to 71; any Q above 327.67 overflows Int16 and throws.
                buffer.Add(Convert.ToInt16(inSensor.DigFilterQ / .01));
                buffer.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            }
            catch (Exception ex)
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append(String.Format($"{name}{Environment.NewLine}"));
                stringBuilder.Append(String.Format($"#-----------------------------------#-{Environment.NewLine}"));
                throw new Exception(stringBuilder.ToString(), ex);
            }

            return buffer;
        }

        /// <summary>
        /// Function to get buffer array from InSensor.ChConfig
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray buffer = new ByteArray();

            // Only 11 of these 16 channel flags are used; bits 11 to 15 stay false.
            BitArray bitArrayFlags = new BitArray(16, false);
            // Here a byte array is passed, so the BitArray has 8 bits; Convert.ToByte throws for a
            // ChMode outside 0 to 255.
            BitArray bitArrayChMode = new BitArray(new[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            // Only the two low bits of ChMode are kept, highest first: mode 1 gives flag 0 = false
            // and flag 1 = true.
            bitArrayFlags.Set(0, bitArrayChMode[1]);
            bitArrayFlags.Set(1, bitArrayChMode[0]);
            bitArrayFlags.Set(2, inSensor.ChConfig.LineaTableEnabled);

            // ChOffSet is split the same way into flags 3 and 4.
            BitArray bitArrayChOffset = new BitArray(new[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            bitArrayFlags.Set(3, bitArrayChOffset[1]);
            bitArrayFlags.Set(4, bitArrayChOffset[0]);

            bitArrayFlags.Set(5, inSensor.ChConfig.MaxMinEnabled);
            bitArrayFlags.Set(6, inSensor.ChConfig.PercentMode);
            bitArrayFlags.Set(7, inSensor.ChConfig.PuSel);
            bitArrayFlags.Set(8, inSensor.ChConfig.DigitalInverted);
            bitArrayFlags.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            bitArrayFlags.Set(10, inSensor.ChConfig.Calibrated);

            byte[] bbitArrayFlags = Util.BitMisc.FromReverseBitArray(bitArrayFlags);

            buffer.Add(bbitArrayFlags);

            return buffer;
        }

        /// <summary>
        /// Function to get buffer array from InSensor.LineaTable
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray buffer = new ByteArray();

            // Tensions must convert to unsigned 16-bit values, so a negative or too-large Tension
            // throws OverflowException.
            ushort[] arrayTension = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();

            short[] arrayValue = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Array.Resize pads a short table with zeros up to IN_SENSOR_SIZE and cuts a longer
            // one, so the output length is fixed whatever the table holds.
            Array.Resize(ref arrayTension, FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref arrayValue, FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE);

            // All tensions are written first and all values after them, not as pairs.
            buffer.Add(arrayTension);
            buffer.Add(arrayValue);

            return buffer;
        }

        /// <summary>
        /// Function to get buffer array from Interface
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            var buffer = new ByteArray();

            try
            {
                // Packed interface flags come first, then the buzzer, backlight, unit and screen
                // settings as signed 16-bit values.
                buffer.Add(InterfaceFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));
                // One fixed-size record is written per dash item; no item count goes before them,
                // so the number of records is just the length of DashItems.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++) buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
                // FuelFlowUnit goes through ToFixedArrayBytes with length 4, the last field of the
                // interface block.
                buffer.Add(Ajuste.Interface.FuelFlowUnit.ToFixedArrayBytes(4));
            }
            catch (Exception ex)
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append(String.Format($"{"Interface"}{Environment.NewLine}"));
                stringBuilder.Append(String.Format($"#-----------------------------------#-{Environment.NewLine}"));
                throw new Exception(stringBuilder.ToString(), ex);
            }

            return buffer;
        }

        /// <summary>
        /// Function to get buffer array from Interface Flags
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitArrayFlags = new BitArray(32, false);

            // BuzzerMode keeps its two low bits, highest first, in flags 0 and 1.
            BitArray bitArrayBuzzerMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            bitArrayFlags.Set(0, bitArrayBuzzerMode[1]);
            bitArrayFlags.Set(1, bitArrayBuzzerMode[0]);
            // Backlight mode takes a single flag, true only for Night; every other mode value
            // writes false.
            bitArrayFlags.Set(2, Ajuste.Interface.InterfaceFlags.BackLightMode == InterfaceFlagsType.BackLightModeEnum.Night);
            // Flag 3 is never set, so it always stays false.
            bitArrayFlags.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);

            bitArrayFlags.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            bitArrayFlags.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            bitArrayFlags.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            bitArrayFlags.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            byte[] bitArrayFlagsByte = Util.BitMisc.FromReverseBitArray(bitArrayFlags);

            buffer.Add(bitArrayFlagsByte);

            return buffer;
        }

        /// <summary>
        /// Funcao para obter os campos do dash em array de bytes
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray buffer = new ByteArray();

            // Each dash item is eleven 16-bit values in a fixed order.
            buffer.Add(Convert.ToInt16(interfaceDashItem.Row));
            buffer.Add(Convert.ToInt16(interfaceDashItem.Column));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // A constant zero fills the slot between DashItem and ExibMin so that the following
            // fields keep their positions.
            buffer.Add(Convert.ToUInt16(0));

            buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            buffer.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return buffer;
        }

        /// <summary>
        /// Function to get buffer array from Can Settings
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            var buffer = new ByteArray();

            try
            {
                // The CAN block holds the CAN A mode as an unsigned 16-bit value, followed by the
                // packed alarm flags.
                buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode));
                buffer.Add(CanAlarmFlags_GetBuffer());
            }
            catch (Exception ex)
            {
                StringBuilder stringBuilder = new StringBuilder();
                // The StackTrace built from a single StackFrame has exactly one frame, the catch
                // site, so the loop below runs once; file and line show only when debug symbols
                // are present.
                var stackTrace = new StackTrace(new StackFrame(true));
                stringBuilder.Append(String.Format($" Stack trace with frame: {"Datalogger"}{Environment.NewLine}"));
                for (int i = 0; i < stackTrace.FrameCount; i++)
                {
                    var frame = stackTrace.GetFrame(i);
                    stringBuilder.Append(String.Format($" File: {frame.GetFileName()}{Environment.NewLine}"));
                    stringBuilder.Append(String.Format($" Line Number: {frame.GetFileLineNumber()}{Environment.NewLine}"));
                    stringBuilder.Append(String.Format($" Column Number: {frame.GetFileColumnNumber()}{Environment.NewLine}"));
                }
                stringBuilder.Append(String.Format($"{Environment.NewLine}"));
                stringBuilder.Append(String.Format($"   ... throwing exception to next level ...{Environment.NewLine}"));
                stringBuilder.Append(String.Format($"-------------------------------------------------", Environment.NewLine));
                throw new Exception(stringBuilder.ToString(), ex);
            }

            return buffer;
        }

        /// <summary>
        /// Function to get buffer array from Can Alarm Flags
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Five alarm flags go in bits 0 to 4; the other eleven stay false.
            BitArray bitArrayFlags = new BitArray(16, false);
            bitArrayFlags.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            bitArrayFlags.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            bitArrayFlags.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            bitArrayFlags.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            bitArrayFlags.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            byte[] bbitArrayFlags = Util.BitMisc.FromReverseBitArray(bitArrayFlags);

            buffer.Add(bbitArrayFlags);

            return buffer;
        }

        /// <summary>
        /// Function to get buffer array from Datalogger
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            var buffer = new ByteArray();

            try
            {
                // Datalogger layout: flags, start RPM, sample rate, start speed, finish timeout, a
                // zero slot, channel count, then the channel table.
                buffer.Add(DataloggerFlags_GetBuffer());
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
                // TimeOut_Finish is stored in hundredths: 2.5 becomes 250; negative values or
                // values above 655.35 throw on the UInt16 conversion.
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / .01));
                buffer.Add(Convert.ToUInt16(0));
                // ChannelCount is written as it is stored, apart from the length of the Channels
                // list that the loops use.
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

                // Each configured channel writes its ID and clock divider as a pair.
                for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
                {
                    buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                    buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
                }

                #region .: Envia lixo para completar o buffer :.
                // Pads the table to DATALOGGER_CHANNELS_CAPACITY_64 entries: with 10 channels, 54
                // default pairs follow; with more channels than that, the difference is negative
                // and no padding is written.
                for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_64 - Ajuste.Datalogger.Channels.Count; i++)
                {
                    // Padding pairs use the values of a new DataloggerChannelItem, so a change to
                    // that class's defaults changes the padding bytes.
                    buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                    buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
                }
                #endregion
            }
            catch (Exception ex)
            {
                StringBuilder stringBuilder = new StringBuilder();
                var stackTrace = new StackTrace(new StackFrame(true));
                stringBuilder.Append(String.Format($" Stack trace with frame: {"Datalogger"}{Environment.NewLine}"));
                for (int i = 0; i < stackTrace.FrameCount; i++)
                {
                    var frame = stackTrace.GetFrame(i);
                    stringBuilder.Append(String.Format($" File: {frame.GetFileName()}{Environment.NewLine}"));
                    stringBuilder.Append(String.Format($" Line Number: {frame.GetFileLineNumber()}{Environment.NewLine}"));
                    stringBuilder.Append(String.Format($" Column Number: {frame.GetFileColumnNumber()}{Environment.NewLine}"));
                }
                stringBuilder.Append(String.Format($"{Environment.NewLine}"));
                stringBuilder.Append(String.Format($"   ... throwing exception to next level ...{Environment.NewLine}"));
                stringBuilder.Append(String.Format($"-------------------------------------------------", Environment.NewLine));
                throw new Exception(stringBuilder.ToString(), ex);
            }

            return buffer;
        }

        /// <summary>
        /// Function to get buffer array from Datalogger Flags
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Flags 0 to 6 are used; the rest stay false.
            BitArray bitArrayFlags = new BitArray(16, false);
            bitArrayFlags.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            bitArrayFlags.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bitArrayFlags.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bitArrayFlags.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            // Auto_Reference takes one flag, true only for Speed.
            bitArrayFlags.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);

            // StartMode keeps its two low bits, highest first, in flags 5 and 6.
            BitArray bitArrayDataloggerStartMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            bitArrayFlags.Set(5, bitArrayDataloggerStartMode[1]);
            bitArrayFlags.Set(6, bitArrayDataloggerStartMode[0]);

            byte[] bbitArrayFlags = Util.BitMisc.FromReverseBitArray(bitArrayFlags);

            buffer.Add(bbitArrayFlags);

            return buffer;
        }

        /// <summary>
        /// Function to get buffer array from EcuTable
        /// </summary>
        protected ByteArray EcuTableGetBuffer(
                                            EcuTable ecuTable,
                                            string name,
                                            EcuTable.ValueTypeEnum rowType,
                                            EcuTable.ValueTypeEnum colType,
                                            EcuTable.ValueTypeEnum valType)
        {
            // Passes each count plus one because the other overload subtracts one from rows and
            // cols; the result is a buffer sized exactly to the table, with no padding.
            return EcuTableGetBuffer(ecuTable,
                                    name, 
                                    rowType, 
                                    colType, 
                                    valType, 
                                    ecuTable.Linhas.Count + 1, 
                                    ecuTable.Colunas.Count + 1);
        }

        /// <summary>
        /// Function to get buffer array from EcuTable
        /// </summary>
        protected ByteArray EcuTableGetBuffer(
                                            EcuTable ecuTable, 
                                            string name, 
                                            EcuTable.ValueTypeEnum rowType, 
                                            EcuTable.ValueTypeEnum colType, 
                                            EcuTable.ValueTypeEnum valType,
                                            int rows,
                                            int cols)
        {
            var buffer = new ByteArray();

            try
            {
                // rows and cols count one more than the data rows and columns; after this step,
                // rows is the number of data rows to write and cols the number of columns.
                rows -= 1;
                cols -= 1;

                // Each axis and the cell values have their own scale factor, which turns a double
                // into the integer that is stored.
                double rowTypeFatorConversao = EcuTable.FatorConversao(rowType);
                double colTypeFatorConversao = EcuTable.FatorConversao(colType);
                double valTypeFatorConversao = EcuTable.FatorConversao(valType);

                // Both count bytes always hold the table's real sizes, not the padded rows and
                // cols; Convert.ToByte throws if either passes 255.
                buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
                buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));

                // Envia os cabeçalhos de colunas
                double colValue = 0;
                // Writes exactly cols column headers; with 4 real columns and cols = 6, headers 5
                // and 6 are 0.
                for (int col = 0; col < cols; col++)
                {
                    if (col < ecuTable.Colunas.Count) colValue = ecuTable.Colunas[col];
                    else colValue = 0;
                    // Scaled values are rounded by Convert.ToInt16 to the nearest integer, with
                    // ties going to the even one: 1.25 times a factor of 10 is 12.5 and is stored
                    // as 12; a result outside the Int16 range throws.
                    buffer.Add(Convert.ToInt16(colValue * colTypeFatorConversao));
                }

                // Envia os dados de linhas e valores
                double rowsValues = 0;
                // Each row writes its scaled row header and then cols cells.
                for (int row = 0; row < rows; row++)
                {
                    // verifica se a tabela anterior possui dados
                    if (row < ecuTable.Linhas.Count)
                    {
                        rowsValues = ecuTable.Linhas[row];
                        buffer.Add(Convert.ToInt16(rowsValues * rowTypeFatorConversao));
                        double dataValues = 0;
                        for (int col = 0; col < cols; col++)
                        {
                            // Cells are read by axis value, not by index, through Tabela keyed by
                            // row value and column value; a row or column value missing from
                            // Tabela throws.
                            if (col < ecuTable.Colunas.Count) dataValues = ecuTable.Tabela[rowsValues][ecuTable.Colunas[col]];
                            else dataValues = 0;
                            buffer.Add(Convert.ToInt16(dataValues * valTypeFatorConversao));
                        }
                    }
                    else
                    {   
                        // A padding row has header 0 and cols zero cells, so every row in the
                        // output has the same length.
                        rowsValues = 0;
                        buffer.Add(Convert.ToInt16(rowsValues * rowTypeFatorConversao));

                        double dataValues = 0;
                        for (int col = 0; col < cols; col++)
                        {
                            buffer.Add(Convert.ToInt16(dataValues * valTypeFatorConversao));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                StringBuilder stringBuilder = new StringBuilder();
                // As in the other builders, the trace holds only the catch-site frame, and the
                // table name is put in the message.
                var stackTrace = new StackTrace(new StackFrame(true));
                stringBuilder.AppendLine(String.Format($" Stack trace with frame: {name}"));
                for (int i = 0; i < stackTrace.FrameCount; i++)
                {
                    var frame = stackTrace.GetFrame(i);
                    stringBuilder.AppendLine(String.Format($" File: {frame.GetFileName()}"));
                    stringBuilder.AppendLine(String.Format($" Line Number: {frame.GetFileLineNumber()}"));
                    stringBuilder.AppendLine(String.Format($" Column Number: {frame.GetFileColumnNumber()}"));
                }
                stringBuilder.AppendLine();
                stringBuilder.AppendLine("   ... throwing exception to next level ...{0}");
                stringBuilder.AppendLine("-------------------------------------------------");
                // The built text becomes the message of a new Exception, with the original one
                // kept as InnerException.
                throw new Exception(stringBuilder.ToString(), ex);
            }

            return buffer;
        }
        #endregion
    }
}
