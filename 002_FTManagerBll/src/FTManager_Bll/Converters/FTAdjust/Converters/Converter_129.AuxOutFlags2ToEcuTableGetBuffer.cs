/*
 * Serializes the Ajuste settings into ByteArray buffers: auxiliary output flags, lambda sensor
 * selections, input and output sensors, the display interface, CAN, sensor groups, the datalogger
 * and ECU tables. Section builders append their sub-builders' buffers in a fixed order, so each
 * field's position depends on that call order and on the fixed sizes kept by padding calibration
 * tables, datalogger channels and table axes. Groups of booleans are packed into BitArrays, with
 * multi-bit enum values written high bit first into consecutive positions, and are turned into
 * bytes by BitMisc.FromReverseBitArray or BitArray.CopyTo. Every builder reads the shared Ajuste
 * object, and InSensorGetBuffer also writes to the sensor it is given. Numeric fields go through
 * Convert, which throws OverflowException when a value does not fit its field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using System.Collections;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Injection;
using FTManager_Bll.FTAdjust.CAN;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_129 : IConverter
    {
        private static readonly int VERSION = 129;


        /// <summary>
        /// Packs the AuxOutFlags2 settings into one 64-bit BitArray, and bits 52 to 63 stay false.
        /// Single-bit options go straight to their position. Each enum option is cast to Int16 and
        /// expanded into a 32-bit BitArray whose index 0 is the least significant bit, and its low
        /// bits are then copied most significant first.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray flags = new BitArray(64, false);
            flags.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);

            // Only the low three bits of AuxLambdaType are kept, and the highest of them goes to
            // flag 1. For example, value 5 (binary 101) sets flag 1, clears flag 2 and sets flag
            // 3. Values above 7 lose their upper bits, and Convert.ToInt16 throws for values
            // outside the Int16 range.
            BitArray auxLambdaTipo = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            flags.Set(1, auxLambdaTipo[2]);
            flags.Set(2, auxLambdaTipo[1]);
            flags.Set(3, auxLambdaTipo[0]);

            flags.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            flags.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            // Two-bit modes use the same reversed order. Value 2 (binary 10) sets flag 6 and
            // clears flag 7, and value 1 does the opposite. Any higher bits are dropped.
            BitArray timeBasedOutputActivationMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            flags.Set(6, timeBasedOutputActivationMode[1]);
            flags.Set(7, timeBasedOutputActivationMode[0]);

            flags.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            flags.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            flags.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            flags.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            BitArray timeMapOutputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            flags.Set(12, timeMapOutputMode[1]);
            flags.Set(13, timeMapOutputMode[0]);

            flags.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            flags.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);

            flags.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            flags.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            BitArray nitroSwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            flags.Set(18, nitroSwitchMode[1]);
            flags.Set(19, nitroSwitchMode[0]);

            flags.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            flags.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            flags.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            flags.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            flags.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            flags.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            flags.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            flags.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            flags.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            flags.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            BitArray wheelieStagesMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            flags.Set(30, wheelieStagesMode[1]);
            flags.Set(31, wheelieStagesMode[0]);

            // From here the fields go past bit 31 into the second half of the array. They depend
            // on the 64-bit length given at construction, because BitArray.Set throws
            // ArgumentOutOfRangeException for an index beyond the length.
            BitArray LambdaClosedLoopOnCutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            flags.Set(32, LambdaClosedLoopOnCutMode[1]);
            flags.Set(33, LambdaClosedLoopOnCutMode[0]);
            flags.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            BitArray BurnoutSwitchMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            flags.Set(35, BurnoutSwitchMode[1]);
            flags.Set(36, BurnoutSwitchMode[0]);

            BitArray Inj_BankA_FuelFlow_DecQtty = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            flags.Set(37, Inj_BankA_FuelFlow_DecQtty[1]);
            flags.Set(38, Inj_BankA_FuelFlow_DecQtty[0]);

            BitArray Inj_BankB_FuelFlow_DecQtty = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            flags.Set(39, Inj_BankB_FuelFlow_DecQtty[1]);
            flags.Set(40, Inj_BankB_FuelFlow_DecQtty[0]);

            BitArray GearChangeOut_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            flags.Set(41, GearChangeOut_Mode[1]);
            flags.Set(42, GearChangeOut_Mode[0]);

            flags.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            BitArray GearChangeOut_ResetSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            flags.Set(44, GearChangeOut_ResetSource[1]);
            flags.Set(45, GearChangeOut_ResetSource[0]);

            flags.Set(46,Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);

            flags.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            BitArray GearChangeOut_MultiOutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            flags.Set(48, GearChangeOut_MultiOutMode[1]);
            flags.Set(49, GearChangeOut_MultiOutMode[0]);

            // DurationMode gets only one bit. It is true for KeepActive and false for every other
            // member, so all non-KeepActive values encode the same way.
            flags.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode==AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);

            flags.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);

            // Packing goes through BitMisc.FromReverseBitArray, as in every flag word here except
            // InjLambdaSensorsFlags_GetBuffer and CanDataID_EN_GetBuffer, which use
            // BitArray.CopyTo instead.
            byte[] flagsBytes = BitMisc.FromReverseBitArray(flags);

            ret.Add(flagsBytes);

            return ret;
        }

        /// <summary>
        /// Packs the lambda sensor selections into 32 bits. Cylinders 1 to 16 take bits 0 to 15,
        /// left bank, right bank and exhaust take bits 16 to 18, and bits 19 to 31 stay false.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray bytes = new BitArray(32,false);
            bytes.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            bytes.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            bytes.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            bytes.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            bytes.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            bytes.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            bytes.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            bytes.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            bytes.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            bytes.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            bytes.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            bytes.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            bytes.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            bytes.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            bytes.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            bytes.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            bytes.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            bytes.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            bytes.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // BitArray.CopyTo fills byte 0 from bits 0 to 7, with bit 0 as the least significant
            // bit, so 32 bits give four bytes. Cylinder 1 alone yields 0x01, 0x00, 0x00, 0x00.
            byte[] byteA = new byte[bytes.Count / 8];
            bytes.CopyTo(byteA, 0);
            ret.Add(byteA);

            return ret;
        }

        /// <summary>
        /// Writes output function, output mode and PWM time base in that order. The first two are
        /// forced to UInt16, so a negative or oversized value throws OverflowException and no
        /// buffer is returned.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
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
                throw ex;
            }

            return ret;
        }

        /// <summary>
        /// Serializes one input sensor in a fixed sequence: type, measure type and offset, the
        /// channel flag word, maximum and minimum, the calibration table, table size, averaging and
        /// trigger settings, three text fields, then the filter and calibration values. Each
        /// numeric field is range-checked by Convert, so one out-of-range value aborts the whole
        /// buffer.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray ret = new ByteArray();

            try
            {
                // Writes back into the caller's sensor. A table size of 0 is stored as 1, so the
                // size field written below is never 0, and the change stays on the object after
                // the call.
                if (inSensor.LineaTableSize == 0) inSensor.LineaTableSize = 1;

                ret.Add(Convert.ToUInt16(inSensor.SensorType));
                ret.Add(Convert.ToUInt16(inSensor.MeasureType));
                ret.Add(Convert.ToInt16(inSensor.OffSet));

                // The channel flag word sits between offset and maximum, and the calibration table
                // sits between minimum and table size. Moving either call shifts every later
                // field.
                ret.Add(ChConfig_GetBuffer(inSensor));

                ret.Add(Convert.ToInt16(inSensor.Maximum));
                ret.Add(Convert.ToInt16(inSensor.Minimum));

                ret.Add(LineaTable_GetBuffer(inSensor));

                ret.Add(Convert.ToUInt16(inSensor.LineaTableSize));
                // Averaging points and delta samples are single bytes, so each must lie between 0
                // and 255 or Convert.ToByte throws.
                ret.Add(Convert.ToByte(inSensor.AvrgPoints));
                ret.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
                ret.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
                ret.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
                ret.Add(Convert.ToUInt32(inSensor.DigitalFrequency));

                ret.Add(Convert.ToUInt16(inSensor.DigitalConfig));

                // The texts go to Strings.ToFixedArrayBytes with widths 3, 21 and 8, in that
                // order.
                ret.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
                ret.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
                ret.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));

                ret.Add(Convert.ToUInt16(inSensor.SensorDivider));

                ret.Add(Convert.ToInt16(inSensor.DigFilterFc));

                // Q is stored in hundredths: 0.707 / 0.01 gives about 70.7, which Convert.ToInt16
                // rounds to 71. Any value whose scaled result rounds past 32767 throws.
                ret.Add(Convert.ToInt16((inSensor.DigFilterQ/0.01)));

                ret.Add(Convert.ToInt16(inSensor.CalibrationConstant));

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return ret;
        }

        /// <summary>
        /// Builds the 16-bit channel configuration word for one input sensor, and bits 11 to 15
        /// stay false.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray ret = new ByteArray();

            System.Collections.BitArray flags = new BitArray(16, false);

            // ChMode is expanded through an 8-bit BitArray built from one byte, so Convert.ToByte
            // throws outside 0 to 255. Only bits 0 and 1 are kept, high bit first, so mode 1 sets
            // flag 1 and mode 2 sets flag 0.
            System.Collections.BitArray chMode = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            flags.Set(0, chMode[1]);
            flags.Set(1, chMode[0]);

            flags.Set(2, inSensor.ChConfig.LineaTableEnabled);

            // ChOffSet uses the same two-bit reversed layout in flags 3 and 4, so value 3 sets
            // both.
            System.Collections.BitArray chOffSet = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            flags.Set(3, chOffSet[1]);
            flags.Set(4, chOffSet[0]);

            flags.Set(5, inSensor.ChConfig.MaxMinEnabled);

            flags.Set(6, inSensor.ChConfig.PercentMode);
            flags.Set(7, inSensor.ChConfig.PuSel);
            flags.Set(8, inSensor.ChConfig.DigitalInverted);

            flags.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            flags.Set(10, inSensor.ChConfig.Calibrated);

            byte[] flagsBytes = BitMisc.FromReverseBitArray(flags);

            ret.Add(flagsBytes);

            return ret;
        }

        /// <summary>
        /// Emits every tension of the calibration table followed by every value. Each list is
        /// forced to exactly InSensorLineaTable.IN_SENSOR_SIZE entries, so the block length does
        /// not depend on how many points the sensor has.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray ret = new ByteArray();

            // Tensions are converted to UInt16 and values to Int16 while ToArray runs the Select.
            // A negative tension or an out-of-range value throws OverflowException there.
            ushort[] t = inSensor.LineaTable.Tabela.Select(val => Convert.ToUInt16(val.Tension)).ToArray<ushort>();
            short[] v = inSensor.LineaTable.Tabela.Select(val => Convert.ToInt16(val.Value)).ToArray<short>();

            // Array.Resize pads a short list with zeros and cuts a long one, so points beyond
            // IN_SENSOR_SIZE are dropped. With three points, every position from index 3 on is
            // written as a 0 tension and a 0 value.
            Array.Resize<ushort>(ref t, InSensorLineaTable.IN_SENSOR_SIZE);

            Array.Resize<short>(ref v, InSensorLineaTable.IN_SENSOR_SIZE);

            ret.Add(t);
            ret.Add(v);

            return ret;
        }

        /// <summary>
        /// Builds the interface section: flag word, buzzer volumes, day and night backlight, four
        /// unit selections, start screen, RPM bar limit, one block per dash item, demo time, then
        /// the fuel-flow unit text with width 4.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray ret = new ByteArray();

            try
            {
                ret.Add(InterfaceFlags_GetBuffer());

                ret.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
                ret.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));

                ret.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
                ret.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));

                ret.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
                ret.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
                ret.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
                ret.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));

                ret.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));

                ret.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));

                // No item count comes before the dash items, so the length of DashItems alone
                // decides how many 11-field blocks appear and where DemoTime lands. A null entry
                // throws NullReferenceException inside DashItem_GetBuffer.
                for (int w = 0; w < Ajuste.Interface.DashItems.Length; w++)
                {
                    ret.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[w]));
                }

                ret.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));

                ret.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            }

            catch (Exception ex)
            {
                throw ex;
            }

            return ret;
        }

        /// <summary>
        /// Builds a 32-bit interface flag word. Bit 3 is never set and stays false, as do bits 9 to
        /// 31.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            
            ByteArray ret = new ByteArray();

            System.Collections.BitArray flags = new BitArray(32, false);

            // BuzzerMode keeps only its two low bits, written high bit first into flags 0 and 1.
            System.Collections.BitArray buzzerMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            flags.Set(0, buzzerMode[1]);
            flags.Set(1, buzzerMode[0]);

            // Backlight mode becomes one bit, which is set only for Night.
            flags.Set(2, Ajuste.Interface.InterfaceFlags.BackLightMode==InterfaceFlagsType.BackLightModeEnum.Night);

            flags.Set(4,Ajuste.Interface.InterfaceFlags.WizardExec);
            flags.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);

            flags.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);

            flags.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);

            flags.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            byte[] flagsBytes = BitMisc.FromReverseBitArray(flags);

            ret.Add(flagsBytes);

            return ret;
        }

        /// <summary>
        /// Each dash item is eleven 16-bit fields in a fixed order. Signed quantities use Int16 and
        /// type selectors use UInt16, so a negative selector throws OverflowException.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray ret = new ByteArray();

            ret.Add(Convert.ToInt16(interfaceDashItem.Row));
            ret.Add(Convert.ToInt16(interfaceDashItem.Column));
            ret.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            ret.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // The constant zero keeps every later field at its position.
            ret.Add(Convert.ToUInt16(0)); // variableType -> removido na versao 114
            ret.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            ret.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            ret.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            ret.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            ret.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            ret.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return ret;
        }

        /// <summary>
        /// Assembles the CAN section in this order: channel A mode, alarm flags, data-ID enable
        /// bits, then the eight EGT channels of group A and then of group B.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray ret = new ByteArray();

            try
            {
                ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode));

                ret.Add(CanAlarmFlags_GetBuffer());

                ret.Add(CanDataID_EN_GetBuffer());

                ret.Add(CanEgt_A_Channels_GetBuffer());
                ret.Add(CanEgt_B_Channels_GetBuffer());
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return ret;
        }

        /// <summary>
        /// Copies the first CANDATAID_EN_SIZE entries of CanDataID_EN into bits, so that array must
        /// hold at least that many entries or indexing throws.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray bytes = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bytes[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }


            // The byte count is the bit count divided by 8, so CANDATAID_EN_SIZE has to be a
            // multiple of 8 for CopyTo to fit. A size of 64 would give 8 bytes, with bit 0 in the
            // low bit of byte 0.
            byte[] byteA = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bytes.CopyTo(byteA, 0);

            ret.Add(byteA);
            return ret;
        }

        /// <summary>
        /// Writes the eight group A EGT channel selections as UInt16, channel 1 first.
        /// </summary>
        private ByteArray CanEgt_A_Channels_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));


            return ret;
        }

        /// <summary>
        /// Same eight-field layout as group A, read from CanEgt_B_Channels.
        /// </summary>
        private ByteArray CanEgt_B_Channels_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));


            return ret;
        }

        /// <summary>
        /// Five alarm enables fill bits 0 to 4 of a 16-bit word, and the rest stay false.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            System.Collections.BitArray flags = new BitArray(16, false);

            flags.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            flags.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            flags.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            flags.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            flags.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            byte[] flagsBytes = BitMisc.FromReverseBitArray(flags);

            ret.Add(flagsBytes);
            return ret;
        }

        /// <summary>
        /// Writes the lambda flag word first and then the EGT flag word.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray ret = new ByteArray();

            try
            {
                ret.Add(SensorLambdaFlags_GetBuffer());
                ret.Add(SensorEgtFlags_GetBuffer());
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return ret;
        }

        /// <summary>
        /// Bits 0 to 2 mark cylinder, side and exhaust lambda sensors. SensorEgtFlags_GetBuffer
        /// uses the same positions for EGT sensors, so both words share one layout.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            System.Collections.BitArray flags = new BitArray(16, false);

            flags.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            flags.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            flags.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            byte[] flagsBytes = BitMisc.FromReverseBitArray(flags);

            ret.Add(flagsBytes);
            return ret;
        }

        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            System.Collections.BitArray flags = new BitArray(16, false);

            flags.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            flags.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            flags.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            byte[] flagsBytes = BitMisc.FromReverseBitArray(flags);

            ret.Add(flagsBytes);
            return ret;
        }

        /// <summary>
        /// Builds the datalogger section: flag word, start RPM, sample rate, start speed, finish
        /// timeout, a zero reserved field and the channel count. Channel pairs follow, padded to
        /// DATALOGGER_CHANNELS_CAPACITY_128 entries.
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
                // The timeout is stored in hundredths, so 1.5 becomes 150. Convert.ToUInt16
                // rounds, and it throws for negative results or results above 65535.
                ret.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
                ret.Add(Convert.ToUInt16(0)); // reserved
                // ChannelCount comes from its own property, not from Channels.Count, and
                // Channels.Count only controls how many real pairs follow.
                ret.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

                for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
                {
                    ret.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                    ret.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
                }
                // Pads with default channel items so that real and padded pairs together reach the
                // capacity: 10 channels give 10 real pairs and capacity minus 10 default pairs.
                // With more channels than the capacity, the bound is negative, no padding is
                // written, and every real pair is still written.
                for (int i = 0; i < (DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_128 - Ajuste.Datalogger.Channels.Count); i++)
                {
                    ret.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                    ret.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ret;
        }

        /// <summary>
        /// Bits 0 to 3 are direct switches. Bit 4 is set only when the auto reference is Speed, and
        /// StartMode's two low bits go high bit first into bits 5 and 6.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            System.Collections.BitArray flags = new BitArray(16, false);

            flags.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            flags.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            flags.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            flags.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            flags.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);

            System.Collections.BitArray StartMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            flags.Set(5, StartMode[1]);
            flags.Set(6, StartMode[0]);

            byte[] flagsBytes = BitMisc.FromReverseBitArray(flags);

            ret.Add(flagsBytes);

            return ret;
        }

        /// <summary>
        /// Passing Count + 1 cancels the decrement in the main overload, so the table is written at
        /// its own size with no padding.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        /// <summary>
        /// rows and cols arrive one larger than the number of rows and columns to write, and they
        /// are reduced first. Output: row and column counts as bytes, cols scaled column values,
        /// then rows lines, each holding a scaled row value and cols scaled cells. Example: a 2 by
        /// 3 table with rows=5 and cols=5 gives header 2, 3; four column values, the last one 0;
        /// and four lines of five Int16s, the last two all zero.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray ret = new ByteArray();

            try
            {
                rows -= 1;
                cols -= 1;

                // The row axis, the column axis and the cells each get their own factor from
                // EcuTable.FatorConversao. A stored 1.5 with a factor of 10 is written as 15, and
                // Convert.ToInt16 rounds and throws when the product leaves the Int16 range.
                double fatorRow = EcuTable.FatorConversao(rowType);
                double fatorCol = EcuTable.FatorConversao(colType);
                double fatorVal = EcuTable.FatorConversao(valType);

                // The counts are the table's real sizes, not the padded rows and cols, and
                // Convert.ToByte throws above 255.
                ret.Add(Convert.ToByte(ecuTable.Linhas.Count));
                ret.Add(Convert.ToByte(ecuTable.Colunas.Count));

                double colObj = 0;
                for (int c = 0; c < cols; c++)
                {
                    if (c < ecuTable.Colunas.Count)
                        colObj = ecuTable.Colunas[c];
                    else
                        colObj = 0;

                    ret.Add(Convert.ToInt16(colObj * fatorCol));
                }

                double rowObj = 0;
                for (int r = 0; r < rows; r++)
                {
                    if (r < ecuTable.Linhas.Count)
                    {
                        rowObj = ecuTable.Linhas[r];
                        ret.Add(Convert.ToInt16(rowObj * fatorRow));
                        double valueObj = 0;
                        for (int c = 0; c < cols; c++)
                        {
                            // Cells are fetched by the row and column axis values themselves, not
                            // by index, so the lookup relies on Tabela being keyed by the same
                            // doubles that Linhas and Colunas hold.
                            if (c < ecuTable.Colunas.Count)
                                valueObj = ecuTable.Tabela[rowObj][ecuTable.Colunas[c]];
                            else
                                valueObj = 0;
                            ret.Add(Convert.ToInt16(valueObj * fatorVal));
                        }
                    }
                    else
                    {
                        // Padding lines carry a zero axis value and zero cells, so every line has
                        // the same length as a real one.
                        rowObj = 0;
                        ret.Add(Convert.ToInt16(rowObj * fatorRow));
                        double valueObj = 0;
                        for (int c = 0; c < cols; c++)
                        {
                            ret.Add(Convert.ToInt16(valueObj * fatorVal));
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return ret;
        }
    }
}
