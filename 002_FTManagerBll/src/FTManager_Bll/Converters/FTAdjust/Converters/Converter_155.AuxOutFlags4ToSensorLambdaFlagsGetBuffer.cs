/*
 * Turns the settings held in Ajuste, plus the objects passed in, into Util.ByteArray buffers, with
 * one private builder per block for the partial Converter_155. Boolean and small enum settings are
 * packed into fixed-length BitArray words and handed to BitMisc.FromReverseBitArray. Each
 * multi-bit enum value is written most significant kept bit first. Numeric settings are mostly
 * appended as 16-bit values, some of them scaled by 100. Composite builders such as
 * InterfaceGetBuffer, MechFuelStage_GetBuffer, InSensorGetBuffer, CanSettingsGetBuffer and
 * SensorsSettingsGetBuffer call the smaller ones in a fixed order, so the order of Add calls is
 * the layout of each buffer. InSensorGetBuffer also writes back to the sensor it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.Util;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_155 : IConverter
    {

        /// <summary>
        /// Packs the AuxOutFlags4 settings into a 64-position BitArray. Only positions 0 to 32 are
        /// assigned, so positions 33 to 63 stay false. Each setting has a fixed position, and
        /// moving one changes where it lands in the output.
        /// </summary>
        private Util.ByteArray AuxOutFlags4_GetBuffer()
        {
            Util.ByteArray result = new Util.ByteArray();
            BitArray bits = new BitArray(64, false);
            // The mode is widened into a 32-bit BitArray, where index 0 is its least significant
            // bit, and only its two lowest bits are used, high first. A mode of 2 (binary 10) sets
            // position 0 and clears position 1. A mode of 5 (binary 101) keeps only 01, which
            // clears position 0 and sets position 1. Convert.ToInt16 throws OverflowException for
            // a value outside the Int16 range.
            BitArray avctInj = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            bits.Set(0, avctInj[1]);
            bits.Set(1, avctInj[0]);
            bits.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);
            bits.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            bits.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            bits.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            bits.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            bits.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            bits.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            bits.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);
            bits.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            bits.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            bits.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            bits.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);
            bits.Set(14, Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
            bits.Set(15, Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);
            bits.Set(16, Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            // Only the ON member of Burnout_Initialization_Mode sets this bit; every other value
            // of the enum writes false.
            bits.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
            bits.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            bits.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
            bits.Set(20, Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
            bits.Set(21, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            bits.Set(22, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);
            bits.Set(23, Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);
            // GetBit with index 1 fills position 24 and index 0 fills position 25, the same
            // high-first order used for the enum fields. MechFuel_StartMode at positions 28 and 29
            // follows the same pattern.
            bits.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1));
            bits.Set(25, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0));
            bits.Set(26, Ajuste.Config.AuxOutFlags4.FlexFuel_En);
            bits.Set(27, Ajuste.Config.AuxOutFlags4.MechFuel_En);
            bits.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1));
            bits.Set(29, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0));
            bits.Set(30, Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);
            bits.Set(31, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);
            bits.Set(32, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);
            result.Add(BitMisc.FromReverseBitArray(bits));
            return result;
        }

        /// <summary>
        /// Packs the traction control settings into a 64-position BitArray, of which positions 0 to
        /// 27 are assigned. Activation_Mode, Selection_Mode and Control_Mode each take three
        /// positions and Initialization_Mode takes two, always highest kept bit first.
        /// </summary>
        private Util.ByteArray TractionCtrlFlags_GetBuffer()
        {
            Util.ByteArray result = new Util.ByteArray();
            BitArray bits = new BitArray(64, false);
            bits.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);
            // Only the three low bits of Activation_Mode survive. A value of 6 (binary 110) sets
            // positions 1 and 2 and clears position 3, while a value of 9 (binary 1001) is written
            // as 001.
            BitArray avctInj = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
            bits.Set(1, avctInj[2]);
            bits.Set(2, avctInj[1]);
            bits.Set(3, avctInj[0]);
            bits.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
            bits.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            bits.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            bits.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);
            // Initialization_Mode keeps two bits, so values 0 to 3 come through whole and higher
            // values lose their upper bits.
            BitArray init = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
            bits.Set(8, init[1]);
            bits.Set(9, init[0]);
            BitArray selMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
            bits.Set(10, selMode[2]);
            bits.Set(11, selMode[1]);
            bits.Set(12, selMode[0]);
            bits.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            bits.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            bits.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            bits.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            bits.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            bits.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            bits.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            bits.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);
            BitArray ctrlMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode) });
            bits.Set(21, ctrlMode[2]);
            bits.Set(22, ctrlMode[1]);
            bits.Set(23, ctrlMode[0]);
            bits.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            bits.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            bits.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            bits.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);
            result.Add(BitMisc.FromReverseBitArray(bits));
            return result;
        }

        /// <summary>
        /// Builds one 16-position flag word from the GenericOutputFlagsType passed in rather than
        /// from Ajuste, so the same layout serves any instance. Three three-bit fields (activation
        /// mode, input source, output mode) each sit high bit first, with the enable and invert
        /// flags around them. Positions 12 to 15 stay false.
        /// </summary>
        private Util.ByteArray GenericOutput_GetBuffer(FTManager_Bll.FTAdjust.Configuration.FlagsType.GenericOutputFlagsType genericOutput)
        {
            Util.ByteArray result = new Util.ByteArray();
            BitArray bits = new BitArray(16, false);
            bits.Set(0, genericOutput.Enabled);
            BitArray actMode = new BitArray(new Int32[] { Convert.ToInt16(genericOutput.ActivationMode) });
            bits.Set(1, actMode[2]);
            bits.Set(2, actMode[1]);
            bits.Set(3, actMode[0]);
            // As with ActivationMode, an InputSource of 4 (binary 100) sets position 4 and clears
            // positions 5 and 6.
            BitArray inSource = new BitArray(new Int32[] { Convert.ToInt16(genericOutput.InputSource) });
            bits.Set(4, inSource[2]);
            bits.Set(5, inSource[1]);
            bits.Set(6, inSource[0]);
            bits.Set(7, genericOutput.InputInverted);
            BitArray outMode = new BitArray(new Int32[] { Convert.ToInt16(genericOutput.OutputMode) });
            bits.Set(8, outMode[2]);
            bits.Set(9, outMode[1]);
            bits.Set(10, outMode[0]);
            bits.Set(11, genericOutput.OutputInverted);
            result.Add(BitMisc.FromReverseBitArray(bits));
            return result;
        }


        /// <summary>
        /// Serializes one mechanical fuel stage: its flag word first, then the two RPM limits, then
        /// four On/Off pairs in the fixed order Ign, T1, T2, T3.
        /// </summary>
        private Util.ByteArray MechFuelStage_GetBuffer(FTManager_Bll.FTAdjust.Configuration.MechFuel.MechFuelStage mechFuelStage)
        {
            Util.ByteArray result = new Util.ByteArray();
            result.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));
            result.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
            result.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));
            // Dividing by 0.01 scales the value by 100 into a signed 16-bit integer, so 12.5
            // becomes 1250. Convert.ToInt16 rounds the double to the nearest integer, halves to
            // even. It throws OverflowException when the scaled value leaves -32768 to 32767, that
            // is, for inputs outside roughly -327.68 to 327.67.
            result.Add(Convert.ToInt16(mechFuelStage.Ign_On / 0.01));
            result.Add(Convert.ToInt16(mechFuelStage.Ign_Off / 0.01));
            result.Add(Convert.ToInt16(mechFuelStage.T1_On / 0.01));
            result.Add(Convert.ToInt16(mechFuelStage.T1_Off / 0.01));
            result.Add(Convert.ToInt16(mechFuelStage.T2_On / 0.01));
            result.Add(Convert.ToInt16(mechFuelStage.T2_Off / 0.01));
            result.Add(Convert.ToInt16(mechFuelStage.T3_On / 0.01));
            result.Add(Convert.ToInt16(mechFuelStage.T3_Off / 0.01));
            return result;
        }

        /// <summary>
        /// Packs the three stage flags into positions 0 to 2 of a 16-position word; the remaining
        /// positions stay false.
        /// </summary>
        private Util.ByteArray MechFuelStageFlags_GetBuffer(FTManager_Bll.FTAdjust.Configuration.MechFuel.MechFuelStageFlagsType mechFuelStageFlags)
        {
            BitArray bits = new BitArray(16, false);
            bits.Set(0, mechFuelStageFlags.Enabled);
            bits.Set(1, mechFuelStageFlags.Output_Inv);
            bits.Set(2, mechFuelStageFlags.Transbrake_On);
            byte[] bitArray = BitMisc.FromReverseBitArray(bits);
            Util.ByteArray result = new Util.ByteArray();
            result.Add(bitArray);
            return result;
        }

        /// <summary>
        /// Writes function then mode as two unsigned 16-bit values, followed by PWMTimeBase as it
        /// is stored. Convert.ToUInt16 throws OverflowException if either value is negative or
        /// above 65535.
        /// </summary>
        private Util.ByteArray OutSensorGetBuffer(FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor outSensor, String name)
        {
            Util.ByteArray result = new Util.ByteArray();
            result.Add(Convert.ToUInt16(outSensor.OutputFunction));
            result.Add(Convert.ToUInt16(outSensor.OutputMode));
            result.Add(outSensor.PWMTimeBase);
            return result;
        }

        /// <summary>
        /// Serializes an input sensor as a fixed sequence: type fields, offset, channel flag word,
        /// limits, linearization table, table size, averaging, digital triggers, frequency scaling,
        /// text fields and filter settings. The Add order is the buffer layout, so inserting or
        /// moving a field shifts every offset after it.
        /// </summary>
        private Util.ByteArray InSensorGetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor, String name)
        {
            Util.ByteArray result = new Util.ByteArray();
            // A table size of 0 is replaced by 1 on the passed sensor object itself. Both the
            // buffer and the caller's sensor then hold 1.
            if (inSensor.LineaTableSize == 0)
                inSensor.LineaTableSize = 1;
            result.Add(Convert.ToUInt16(inSensor.SensorType));
            result.Add(Convert.ToUInt16(inSensor.MeasureType));
            result.Add(Convert.ToInt16(inSensor.OffSet));
            // The channel flag word from ChConfig_GetBuffer sits between the offset and the
            // limits.
            result.Add(ChConfig_GetBuffer(inSensor));
            result.Add(Convert.ToInt16(inSensor.Maximum));
            result.Add(Convert.ToInt16(inSensor.Minimum));
            // The table block comes before LineaTableSize, and the size written after it is the
            // adjusted value, so it is never 0.
            result.Add(LineaTable_GetBuffer(inSensor));
            result.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            // These two counts go out as single bytes; Convert.ToByte throws OverflowException
            // outside 0 to 255.
            result.Add(Convert.ToByte(inSensor.AvrgPoints));
            result.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            result.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            result.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            result.Add(Convert.ToUInt16(inSensor.FreqMult));
            result.Add(Convert.ToUInt16(inSensor.FreqDiv));
            result.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // The unit, description and short description go through Strings.ToFixedArrayBytes
            // with the sizes 3, 21 and 8 respectively.
            result.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            result.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            result.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            result.Add(Convert.ToUInt16(inSensor.SensorDivider));
            result.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // DigFilterQ is scaled by 100 like the mech fuel angles, so a Q of 0.71 is sent as 71.
            result.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            result.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            result.Add(inSensor.Vago_01);
            return result;
        }

        /// <summary>
        /// Packs the channel configuration into a 16-position word, with ChMode and ChOffSet each
        /// keeping two bits, high bit first. A ChMode of 3 sets positions 0 and 1, and a ChOffSet
        /// of 1 clears position 3 and sets position 4. Both go through Convert.ToByte, so a value
        /// outside 0 to 255 throws OverflowException, and values 4 to 255 keep only their two low
        /// bits.
        /// </summary>
        private Util.ByteArray ChConfig_GetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor)
        {
            Util.ByteArray result = new Util.ByteArray();
            BitArray bits = new BitArray(16, false);
            BitArray chMode = new BitArray(new Byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            bits.Set(0, chMode[1]);
            bits.Set(1, chMode[0]);
            bits.Set(2, inSensor.ChConfig.LineaTableEnabled);
            BitArray chOffSet = new BitArray(new Byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            bits.Set(3, chOffSet[1]);
            bits.Set(4, chOffSet[0]);
            bits.Set(5, inSensor.ChConfig.MaxMinEnabled);
            bits.Set(6, inSensor.ChConfig.PercentMode);
            bits.Set(7, inSensor.ChConfig.PuSel);
            bits.Set(8, inSensor.ChConfig.DigitalInverted);
            bits.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            bits.Set(10, inSensor.ChConfig.Calibrated);
            result.Add(BitMisc.FromReverseBitArray(bits));
            return result;
        }

        /// <summary>
        /// Writes the linearization table as two blocks, all tensions as UInt16 and then all values
        /// as Int16, not as interleaved pairs. A negative tension or an out-of-range value throws
        /// OverflowException when ToArray runs the Select.
        /// </summary>
        private Util.ByteArray LineaTable_GetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor)
        {
            Util.ByteArray result = new Util.ByteArray();
            ushort[] tensoes = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            short[] valor = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();
            // Resizing both arrays to IN_SENSOR_SIZE pads a shorter table with zeros and cuts a
            // longer one to its first entries. Each block therefore has the same length whatever
            // the table's entry count.
            Array.Resize(ref tensoes, FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref valor, FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE);
            result.Add(tensoes);
            result.Add(valor);
            return result;
        }

        /// <summary>
        /// Serializes the interface settings: the flag word, then display and unit values, then one
        /// dash item block per DashItems entry, then the remaining values.
        /// </summary>
        private Util.ByteArray InterfaceGetBuffer()
        {
            Util.ByteArray result = new Util.ByteArray();
            result.Add(InterfaceFlags_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
            result.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
            result.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
            result.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
            result.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
            result.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
            result.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
            result.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
            result.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
            result.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));
            // The number of dash blocks follows DashItems.Length. Dash_Qtty is written separately
            // after the blocks and does not control this loop.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                result.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));
            result.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
            result.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            result.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            result.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));
            return result;
        }

        /// <summary>
        /// Packs the interface flags into a 32-position word. BuzzerMode takes positions 0 and 1
        /// and BackLightMode takes positions 9 to 11, both high bit first. Positions 2, 3 and 14 to
        /// 31 are never set and stay false.
        /// </summary>
        private Util.ByteArray InterfaceFlags_GetBuffer()
        {
            Util.ByteArray result = new Util.ByteArray();
            BitArray bits = new BitArray(32, false);
            BitArray buzzer = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            bits.Set(0, buzzer[1]);
            bits.Set(1, buzzer[0]);
            bits.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            bits.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            bits.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            bits.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            bits.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);
            // A BackLightMode of 3 (binary 011) leaves position 9 clear and sets positions 10 and
            // 11.
            BitArray backLight = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            bits.Set(9, backLight[2]);
            bits.Set(10, backLight[1]);
            bits.Set(11, backLight[0]);
            bits.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            bits.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);
            result.Add(BitMisc.FromReverseBitArray(bits));
            return result;
        }

        /// <summary>
        /// Serializes one dash item as eleven 16-bit values: row and column, component and item
        /// identifiers, a reserved zero, display range, alarm type, alarm range and caution value.
        /// </summary>
        private Util.ByteArray DashItem_GetBuffer(FTManager_Bll.FTAdjust.Interface.InterfaceDashItem interfaceDashItem)
        {
            Util.ByteArray result = new Util.ByteArray();
            result.Add(Convert.ToInt16(interfaceDashItem.Row));
            result.Add(Convert.ToInt16(interfaceDashItem.Column));
            result.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            result.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // This zero slot keeps ExibMin and every later field at its position in each item
            // block.
            result.Add(Convert.ToUInt16(0));  //RESERVADO 
            result.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            result.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            result.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            result.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            result.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            result.Add(Convert.ToInt16(interfaceDashItem.CautionValue));
            return result;
        }

        /// <summary>
        /// Appends one dash item block per DashItems_Secondary_1 entry, in array order. An empty
        /// array gives an empty buffer, and an exception from DashItem_GetBuffer is rethrown to the
        /// caller.
        /// </summary>
        private Util.ByteArray DashSecondary_1_GetBuffer()
        {
            Util.ByteArray result = new Util.ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    result.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Same layout as DashSecondary_1_GetBuffer, reading DashItems_Secondary_2.
        /// </summary>
        private Util.ByteArray DashSecondary_2_GetBuffer()
        {
            Util.ByteArray result = new Util.ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    result.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Same layout as DashSecondary_1_GetBuffer, reading DashItems_Secondary_3.
        /// </summary>
        private Util.ByteArray DashSecondary_3_GetBuffer()
        {
            Util.ByteArray result = new Util.ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    result.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        #region CAN SETTINGS
        /// <summary>
        /// Serializes the CAN settings in a fixed order: flag word, alarm flags, data-ID enable
        /// bitmap, EGT A channels, EGT B channels, keypad channels, GMLan enable bitmap, and
        /// finally CanOemVehicle as an unsigned 16-bit value.
        /// </summary>
        private Util.ByteArray CanSettingsGetBuffer()
        {
            Util.ByteArray result = new Util.ByteArray();
            result.Add(CanFlags_GetBuffer());
            result.Add(CanAlarmFlags_GetBuffer());
            result.Add(CanDataID_EN_GetBuffer());
            result.Add(CanEgt_A_Channels_GetBuffer());
            result.Add(CanEgt_B_Channels_GetBuffer());
            result.Add(CanKeyPadChannels_GetBuffer());
            result.Add(CanGMLan_EN_GetBuffer());
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));
            return result;
        }

        /// <summary>
        /// CAN B fills positions 3 to 7 and CAN A fills positions 11 to 15 of a 16-position word.
        /// Each takes a broadcast enable, an enable and a three-bit mode, high bit first. Positions
        /// 0 to 2 and 8 to 10 are written false explicitly.
        /// </summary>
        private Util.ByteArray CanFlags_GetBuffer()
        {
            Util.ByteArray result = new Util.ByteArray();
            BitArray bits = new BitArray(16, false);
            bits.Set(0, false);
            bits.Set(1, false);
            bits.Set(2, false);
            bits.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            bits.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);
            // A CAN_B_Mode of 5 (binary 101) sets positions 5 and 7 and clears position 6.
            BitArray canBMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            bits.Set(5, canBMode[2]);
            bits.Set(6, canBMode[1]);
            bits.Set(7, canBMode[0]);
            bits.Set(8, false);
            bits.Set(9, false);
            bits.Set(10, false);
            bits.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            bits.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);
            BitArray canAMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            bits.Set(13, canAMode[2]);
            bits.Set(14, canAMode[1]);
            bits.Set(15, canAMode[0]);
            result.Add(BitMisc.FromReverseBitArray(bits));
            return result;
        }

        /// <summary>
        /// Copies the CanDataID_EN booleans with BitArray.CopyTo instead of
        /// BitMisc.FromReverseBitArray, so entry i lands in byte i / 8 at bit i % 8, least
        /// significant first. For example, entry 10 sets bit 2 (0x04) of byte 1. CANDATAID_EN_SIZE
        /// must be a multiple of 8 for CopyTo to fit every bit in the array, and CanDataID_EN needs
        /// at least that many entries.
        /// </summary>
        private Util.ByteArray CanDataID_EN_GetBuffer()
        {
            Util.ByteArray result = new Util.ByteArray();
            BitArray bits = new BitArray(FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bits[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }
            byte[] bitArray = new byte[FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE / 8];
            bits.CopyTo(bitArray, 0);
            result.Add(bitArray);
            return result;
        }

        /// <summary>
        /// Builds the GMLan bitmap the same way with the same CANDATAID_EN_SIZE bound, so
        /// CanGMLan_EN must also hold at least that many entries.
        /// </summary>
        private Util.ByteArray CanGMLan_EN_GetBuffer()
        {
            Util.ByteArray result = new Util.ByteArray();
            BitArray bits = new BitArray(FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bits[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }
            byte[] bitArray = new byte[FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE / 8];
            bits.CopyTo(bitArray, 0);
            result.Add(bitArray);
            return result;
        }

        /// <summary>
        /// Writes the eight EGT A channel settings as unsigned 16-bit values, Channel_1 first; the
        /// EGT B and keypad builders below use the same layout.
        /// </summary>
        private Util.ByteArray CanEgt_A_Channels_GetBuffer()
        {
            Util.ByteArray result = new Util.ByteArray();
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));
            return result;
        }

        private Util.ByteArray CanEgt_B_Channels_GetBuffer()
        {
            Util.ByteArray result = new Util.ByteArray();
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));
            return result;
        }

        private Util.ByteArray CanKeyPadChannels_GetBuffer()
        {
            Util.ByteArray result = new Util.ByteArray();
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));
            return result;
        }

        /// <summary>
        /// Packs five CAN alarm enables into positions 0 to 4 of a 16-position word; positions 5 to
        /// 15 stay false.
        /// </summary>
        private Util.ByteArray CanAlarmFlags_GetBuffer()
        {
            Util.ByteArray result = new Util.ByteArray();
            BitArray bits = new BitArray(16, false);
            bits.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            bits.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            bits.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            bits.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            bits.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);
            result.Add(BitMisc.FromReverseBitArray(bits));
            return result;
        }
        #endregion

        #region SENSORS SETTINGS
        /// <summary>
        /// Appends the lambda sensor flag word followed by the EGT sensor flag word.
        /// </summary>
        private Util.ByteArray SensorsSettingsGetBuffer()
        {
            Util.ByteArray result = new Util.ByteArray();
            result.Add(SensorLambdaFlags_GetBuffer());
            result.Add(SensorEgtFlags_GetBuffer());
            return result;
        }

        /// <summary>
        /// Packs the three lambda sensor placement flags into positions 0 to 2 of a 16-position
        /// word; positions 3 to 15 stay false.
        /// </summary>
        private Util.ByteArray SensorLambdaFlags_GetBuffer()
        {
            Util.ByteArray result = new Util.ByteArray();
            BitArray bits = new BitArray(16, false);
            bits.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bits.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bits.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);
            result.Add(BitMisc.FromReverseBitArray(bits));
            return result;
        }
        #endregion
    }
}
