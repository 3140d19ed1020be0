/*
 * Turns the configuration held in Ajuste (and sensor, VVTI, cam and dash objects passed in) into
 * ByteArray buffers, one private builder per block. Flag blocks are packed into a fixed-size
 * BitArray, with every multi-bit field written most-significant bit at the lowest index, and then
 * handed to BitMisc.FromReverseBitArray to become bytes. Composite blocks call their flags builder
 * first and then append numeric fields, with each real value divided by its step size so that
 * Convert rounds it to an integer. CanSettingsGetBuffer and the sensor builders concatenate
 * sub-buffers, so the order of the Add calls is the byte layout. Only InSensorGetBuffer changes
 * its input, by raising a zero LineaTableSize to 1 before writing.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using System.Collections;
using System;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Interface;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_157 : IConverter
    {
        /// <summary>
        /// Packs the AuxOutFlags4 settings into a 64-bit field. Positions 0 to 56 are assigned and
        /// 57 to 63 stay false, so a new flag can go at 57 without moving the others.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            var buff = new ByteArray();
            var bits = new BitArray(64, false);

            // new BitArray(int[]) puts the value's least significant bit at index 0, so mode[1] is
            // the high bit; for mode 2 (binary 10), position 0 gets true and position 1 gets
            // false.
            var mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            bits.Set(0, mode[1]);
            bits.Set(1, mode[0]);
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
            // Single bit that is true only when the enum equals ON; every other enum value is
            // written as false.
            bits.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
            bits.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            bits.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
            bits.Set(20, Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
            bits.Set(21, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            bits.Set(22, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);
            bits.Set(23, Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);
            // BitMisc.GetBit with index 1 and then 0 keeps the same high-bit-first order as the
            // BitArray fields; only the low two bits of the mode reach the buffer.
            bits.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1));
            bits.Set(25, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0));
            bits.Set(26, Ajuste.Config.AuxOutFlags4.FlexFuel_En);
            bits.Set(27, Ajuste.Config.AuxOutFlags4.MechFuel_En);
            bits.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1));
            bits.Set(29, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0));
            bits.Set(30, Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);
            bits.Set(31, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);
            bits.Set(32, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);
            bits.Set(33, Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv);
            bits.Set(34, Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv);
            bits.Set(35, Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2);
            bits.Set(36, Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput);
            // Three-bit field in positions 37 to 39, highest bit first; for a value of 5 (binary
            // 101) the positions become true, false, true.
            bits.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 2));
            bits.Set(38, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 1));
            bits.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 0));
            bits.Set(40, Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);
            // The output-signal enum is compared against a member of AuxOutFlagsType rather than
            // AuxOutFlags4Type; the bit is true only for Invertida.
            bits.Set(41, Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            bits.Set(42, Ajuste.Config.AuxOutFlags4.Nitro2_TempEN);
            bits.Set(43, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 1));
            bits.Set(44, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 0));
            bits.Set(45, Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput);
            bits.Set(46, Ajuste.Config.AuxOutFlags4.FlyWheel_En);
            bits.Set(47, Ajuste.Config.AuxOutFlags4.ComVar_En);
            bits.Set(48, Ajuste.Config.AuxOutFlags4.VVTI_En);
            bits.Set(49, Ajuste.Config.AuxOutFlags4.Blip_En);
            bits.Set(50, Ajuste.Config.AuxOutFlags4.Blip_Button_Inv);
            bits.Set(51, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 1));
            bits.Set(52, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 0));
            bits.Set(53, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 1));
            bits.Set(54, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 0));
            // Only the High resolution sets this bit; any other enum value is written as false.
            bits.Set(55, Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum.High);
            bits.Set(56, Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En);

            // BitMisc.FromReverseBitArray decides how bit positions map onto bytes, so the
            // positions used above are only meaningful together with that conversion.
            var buffer = BitMisc.FromReverseBitArray(bits);
            buff.Add(buffer);
            return buff;
        }

        /// <summary>
        /// Packs the traction-control flags into a 64-bit field, using positions 0 to 27. The four
        /// three-bit modes and one two-bit mode are written high bit first, like the other flag
        /// builders.
        /// </summary>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            var buff = new ByteArray();
            var bits = new BitArray(64, false);

            bits.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);
            // Only indexes 0 to 2 are read, so an Activation_Mode above 7 loses its higher bits;
            // mode 6 (binary 110) gives positions 1 to 3 the values true, true, false.
            var activationMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
            bits.Set(1, activationMode[2]);
            bits.Set(2, activationMode[1]);
            bits.Set(3, activationMode[0]);
            bits.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
            bits.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            bits.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            bits.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);
            // Two-bit field: only the low two bits of Initialization_Mode are kept, written to
            // positions 8 and 9.
            var initializationMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
            bits.Set(8, initializationMode[1]);
            bits.Set(9, initializationMode[0]);
            var selectionMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
            bits.Set(10, selectionMode[2]);
            bits.Set(11, selectionMode[1]);
            bits.Set(12, selectionMode[0]);
            bits.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            bits.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            bits.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            bits.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            bits.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            bits.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            bits.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            bits.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);
            var controlMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode) });
            bits.Set(21, controlMode[2]);
            bits.Set(22, controlMode[1]);
            bits.Set(23, controlMode[0]);
            bits.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            bits.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            bits.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            bits.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);

            var buffer = BitMisc.FromReverseBitArray(bits);
            buff.Add(buffer);
            return buff;
        }

        /// <summary>
        /// Packs one generic output's settings into 16 bits, using positions 0 to 11. It takes the
        /// flags object as a parameter, so the same layout serves every generic output the caller
        /// passes in.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(FTManager_Bll.FTAdjust.Configuration.FlagsType.GenericOutputFlagsType genericOutput)
        {
            var buff = new ByteArray();
            var bits = new BitArray(16, false);

            bits.Set(0, genericOutput.Enabled);
            // Activation, input source and output mode are each three-bit fields, high bit first;
            // InputSource 3 (binary 011) writes false, true, true to positions 4 to 6.
            var activationMode = new BitArray(new int[] { Convert.ToInt16(genericOutput.ActivationMode) });
            bits.Set(1, activationMode[2]);
            bits.Set(2, activationMode[1]);
            bits.Set(3, activationMode[0]);
            var inputSource = new BitArray(new int[] { Convert.ToInt16(genericOutput.InputSource) });
            bits.Set(4, inputSource[2]);
            bits.Set(5, inputSource[1]);
            bits.Set(6, inputSource[0]);
            bits.Set(7, genericOutput.InputInverted);
            var outputMode = new BitArray(new int[] { Convert.ToInt16(genericOutput.OutputMode) });
            bits.Set(8, outputMode[2]);
            bits.Set(9, outputMode[1]);
            bits.Set(10, outputMode[0]);
            bits.Set(11, genericOutput.OutputInverted);
            
            var buffer = BitMisc.FromReverseBitArray(bits);
            buff.Add(buffer);
            return buff;
        }

        /// <summary>
        /// Builds one mechanical-fuel stage: the flags word, then two RPM limits and eight timing
        /// values.
        /// </summary>
        private ByteArray MechFuelStage_GetBuffer(FTManager_Bll.FTAdjust.Configuration.MechFuel.MechFuelStage mechFuelStage)
        {
            var buff = new ByteArray();
            buff.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));
            // RPM limits are written unscaled; Convert.ToInt16 rounds a fractional value and
            // throws OverflowException above 32767.
            buff.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
            buff.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));
            // Dividing by 0.01 stores hundredths, so 12.5 becomes 1250. Convert.ToInt16 rounds
            // halves to even and throws OverflowException for values above 327.67 or below
            // -327.68.
            buff.Add(Convert.ToInt16(mechFuelStage.Ign_On / 0.01));
            buff.Add(Convert.ToInt16(mechFuelStage.Ign_Off / 0.01));
            buff.Add(Convert.ToInt16(mechFuelStage.T1_On / 0.01));
            buff.Add(Convert.ToInt16(mechFuelStage.T1_Off / 0.01));
            buff.Add(Convert.ToInt16(mechFuelStage.T2_On / 0.01));
            buff.Add(Convert.ToInt16(mechFuelStage.T2_Off / 0.01));
            buff.Add(Convert.ToInt16(mechFuelStage.T3_On / 0.01));
            buff.Add(Convert.ToInt16(mechFuelStage.T3_Off / 0.01));
            return buff;
        }

        /// <summary>
        /// Only positions 0 to 2 of the 16-bit field are used; the rest stay false.
        /// </summary>
        private ByteArray MechFuelStageFlags_GetBuffer(FTManager_Bll.FTAdjust.Configuration.MechFuel.MechFuelStageFlagsType mechFuelStageFlags)
        {
            var bits = new BitArray(16, false);
            bits.Set(0, mechFuelStageFlags.Enabled);
            bits.Set(1, mechFuelStageFlags.Output_Inv);
            bits.Set(2, mechFuelStageFlags.Transbrake_On);

            var buffer = BitMisc.FromReverseBitArray(bits);
            var buff = new ByteArray();
            buff.Add(buffer);
            return buff;
        }

        /// <summary>
        /// Builds the VVTI block: the flags word, the output frequency unscaled, three duty values
        /// in tenths and three PID gains in thousandths.
        /// </summary>
        private ByteArray VVTI_GetBuffer(FTManager_Bll.FTAdjust.Configuration.VVTI.VVTISettings vvti)
        {
            var buff = new ByteArray();
            buff.Add(VVTIFlags_GetBuffer(vvti.VVTIFlags));
            buff.Add(Convert.ToInt16(vvti.Output_Freq));
            // Tenths scaling: a duty of 45.5 is written as 455.
            buff.Add(Convert.ToInt16(vvti.Duty_Min / 0.1));
            buff.Add(Convert.ToInt16(vvti.Duty_Max / 0.1));
            buff.Add(Convert.ToInt16(vvti.Duty_Base / 0.1));
            // Thousandths scaling: a gain of 1.5 becomes 1500. A gain above 32.767 overflows Int16
            // and makes Convert throw.
            buff.Add(Convert.ToInt16(vvti.P_Gain / 0.001));
            buff.Add(Convert.ToInt16(vvti.I_Gain / 0.001));
            buff.Add(Convert.ToInt16(vvti.D_Gain / 0.001));
            return buff;
        }

        /// <summary>
        /// Sensor_Type takes two bits, high bit first, in positions 1 and 2. Only bit 0 of
        /// Actuator_Mode is written, at position 4.
        /// </summary>
        private ByteArray VVTIFlags_GetBuffer(VVTIFlagsType vVTIFlags)
        {
            var bits = new BitArray(16, false);
            bits.Set(0, vVTIFlags.Enabled);
            bits.Set(1, BitMisc.GetBit(vVTIFlags.Sensor_Type, 1));
            bits.Set(2, BitMisc.GetBit(vVTIFlags.Sensor_Type, 0));
            bits.Set(3, vVTIFlags.Output_Inv);
            bits.Set(4, BitMisc.GetBit(vVTIFlags.Actuator_Mode, 0));

            var buffer = BitMisc.FromReverseBitArray(bits);
            var buff = new ByteArray();
            buff.Add(buffer);
            return buff;
        }

        /// <summary>
        /// Writes a start and end pair for each table entry in the order the dictionary's Keys
        /// enumerate. It then pads with default items so that the entry count matches
        /// CAMSYNCSETUPTABLECAPACITY.
        /// </summary>
        private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
        {
            var buff = new ByteArray();

            CamSyncSetupItem item = null;
            foreach (var key in table.Table.Keys)
            {
                item = table.Table[key];
                // Multiplying by 10 stores tenths of a tooth, so 2.5 becomes 25. Convert.ToUInt16
                // throws OverflowException for a negative result or one above 65535.
                buff.Add(Convert.ToUInt16(item.TeethStart * 10));
                buff.Add(Convert.ToUInt16(item.TeethEnd * 10));
            }

            // The number of padding pairs is the capacity minus the entry count. If the table
            // holds more entries than the capacity, the count is negative, the loop runs zero
            // times and the buffer comes out longer than the fixed size.
            for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count; i++)
            {
                item = new CamSyncSetupItem();
                // Padding items are written as a new CamSyncSetupItem holds them, without the ×10
                // scaling used for real entries.
                buff.Add(Convert.ToUInt16(item.TeethStart));
                buff.Add(Convert.ToUInt16(item.TeethEnd));
            }

            return buff;
        }

        /// <summary>
        /// Builds the cam-sensor block: flags, position in tenths, window unscaled, tolerance in
        /// tenths, and then the full padded teeth table, so the teeth table always comes last.
        /// </summary>
        private ByteArray CamSensor_GetBuffer(CamSensorSettings camSensor)
        {
            var buff = new ByteArray();
            buff.Add(CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));
            // A sensor position of 123.4 is written as 1234.
            buff.Add(Convert.ToInt16(camSensor.Sensor_Position / 0.1));
            buff.Add(Convert.ToInt16(camSensor.Sensor_Window));
            buff.Add(Convert.ToInt16(camSensor.Teeth_Tolerance / 0.1));
            buff.Add(CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));
            return buff;
        }

        /// <summary>
        /// Position 0 is true only when the border equals Descida. The two-bit CamSensor_Mode
        /// follows in positions 1 and 2, high bit first.
        /// </summary>
        private ByteArray CamSensorFlags_GetBuffer(CamSensorFlagsType camSensorFlags)
        {
            var bits = new BitArray(16, false);
            bits.Set(0, camSensorFlags.CamSensor_Border == CamSensorFlagsType.CamSensorBorderEnum.Descida);
            bits.Set(1, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 1));
            bits.Set(2, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 0));

            var buffer = BitMisc.FromReverseBitArray(bits);
            var buff = new ByteArray();
            buff.Add(buffer);
            return buff;
        }

        /// <summary>
        /// Writes the output function and output mode as UInt16 values, with PWMTimeBase after
        /// them. The type of PWMTimeBase selects the ByteArray.Add overload, and so the width of
        /// that field.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            var buff = new ByteArray();
            // Convert.ToUInt16 on an enum with a negative or oversized underlying value throws
            // OverflowException.
            buff.Add(Convert.ToUInt16(outSensor.OutputFunction));
            buff.Add(Convert.ToUInt16(outSensor.OutputMode));
            buff.Add(outSensor.PWMTimeBase);

            return buff;
        }

        /// <summary>
        /// Serialises one input sensor in a fixed field order: type, measurement, offset, channel
        /// flags, limits, the linearisation table and its size, filtering, digital trigger,
        /// frequency scaling, text fields, filter parameters and calibration.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            var buff = new ByteArray();
            // The caller's sensor object is modified here, so a size of 0 is stored back as 1 and
            // is also written as 1 at the size field below.
            if (inSensor.LineaTableSize == 0) inSensor.LineaTableSize = 1;

            buff.Add(Convert.ToUInt16(inSensor.SensorType));
            buff.Add(Convert.ToUInt16(inSensor.MeasureType));
            buff.Add(Convert.ToInt16(inSensor.OffSet));
            // The channel-config word sits between the offset and the maximum, so
            // ChConfig_GetBuffer must return exactly one flags word to keep the later offsets
            // aligned.
            buff.Add(ChConfig_GetBuffer(inSensor));
            buff.Add(Convert.ToInt16(inSensor.Maximum));
            buff.Add(Convert.ToInt16(inSensor.Minimum));
            // The linearisation table is written at full IN_SENSOR_SIZE length whatever
            // LineaTableSize says. The size field that follows tells the reader how many rows are
            // valid.
            buff.Add(LineaTable_GetBuffer(inSensor));
            buff.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            // Single-byte fields: Convert.ToByte throws OverflowException for values outside 0 to
            // 255.
            buff.Add(Convert.ToByte(inSensor.AvrgPoints));
            buff.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            buff.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            buff.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            buff.Add(Convert.ToUInt16(inSensor.FreqMult));
            buff.Add(Convert.ToUInt16(inSensor.FreqDiv));
            buff.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // Unit, description and short description are requested at fixed lengths of 3, 21 and
            // 8 from Strings.ToFixedArrayBytes, so longer or shorter text does not move the fields
            // after them.
            buff.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            buff.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            buff.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            buff.Add(Convert.ToUInt16(inSensor.SensorDivider));
            buff.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // The filter Q is stored in hundredths, so 0.71 becomes 71.
            buff.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            buff.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            buff.Add(inSensor.Vago_01);

            return buff;
        }

        /// <summary>
        /// Packs the channel configuration into 16 bits, using positions 0 to 10.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            var buff = new ByteArray();
            
            var bits = new BitArray(16, false);

            // The byte overload of BitArray also puts the least significant bit at index 0. ChMode
            // 1 (binary 01) writes false at position 0 and true at position 1, and Convert.ToByte
            // throws for values outside 0 to 255.
            var mode = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            bits.Set(0, mode[1]);
            bits.Set(1, mode[0]);
            bits.Set(2, inSensor.ChConfig.LineaTableEnabled);
            // ChOffSet is packed the same way: a two-bit field, high bit first, in positions 3 and
            // 4.
            var chOffSet = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            bits.Set(3, chOffSet[1]);
            bits.Set(4, chOffSet[0]);
            bits.Set(5, inSensor.ChConfig.MaxMinEnabled);
            bits.Set(6, inSensor.ChConfig.PercentMode);
            bits.Set(7, inSensor.ChConfig.PuSel);
            bits.Set(8, inSensor.ChConfig.DigitalInverted);
            bits.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            bits.Set(10, inSensor.ChConfig.Calibrated);

            var buffer = BitMisc.FromReverseBitArray(bits);
            buff.Add(buffer);
            return buff;
        }

        /// <summary>
        /// Writes every tension first and then every value, as two separate blocks rather than
        /// interleaved pairs.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            var buff = new ByteArray();
            // Tensions are unsigned and values are signed, so a negative tension makes
            // Convert.ToUInt16 throw.
            var tension = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            var value = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();
            // Array.Resize pads with zeros or truncates to IN_SENSOR_SIZE. Three points with a
            // size of 8 give three real tensions followed by five zeros, and likewise for the
            // values.
            Array.Resize(ref tension, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref value, InSensorLineaTable.IN_SENSOR_SIZE);
            buff.Add(tension);
            buff.Add(value);
            return buff;
        }

        /// <summary>
        /// Builds the interface block: flags, buzzer volumes, backlight levels, units, start screen
        /// and RPM bar limit, one record per dash item, then demo time, the flow-unit text, the
        /// dash count and the flow unit.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            var buff = new ByteArray();
            buff.Add(InterfaceFlags_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
            buff.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
            buff.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
            buff.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
            buff.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
            buff.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
            buff.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
            buff.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
            buff.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
            buff.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));
            // One DashItem record is written per array element, so the length of this block
            // follows DashItems.Length and shifts every later field if the array size changes.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                buff.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));
            buff.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
            // The fuel-flow unit text is requested at a fixed 4 bytes.
            buff.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            buff.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            buff.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));

            return buff;
        }

        /// <summary>
        /// Packs the interface flags into 32 bits. Positions 2 and 3 are never set and stay false.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            var buff = new ByteArray();

            var bits = new BitArray(32, false);

            // BuzzerMode is a two-bit field, high bit first; mode 2 writes true at position 0 and
            // false at position 1.
            var buzzer = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            bits.Set(0, buzzer[1]);
            bits.Set(1, buzzer[0]);
            bits.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            bits.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            bits.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            bits.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            bits.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);
            // BackLightMode uses three bits, high bit first, in positions 9 to 11; only the low
            // three bits of the value are kept.
            var backlightIn = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            bits.Set(9, backlightIn[2]);
            bits.Set(10, backlightIn[1]);
            bits.Set(11, backlightIn[0]);
            bits.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            bits.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

            var buffer = BitMisc.FromReverseBitArray(bits);
            buff.Add(buffer);
            return buff;
        }

        /// <summary>
        /// Writes one dash record as eleven fields. Signed values (row, column, display and alarm
        /// limits, caution value) go through Convert.ToInt16 and enum-like values through
        /// Convert.ToUInt16.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            var buff = new ByteArray();
            buff.Add(Convert.ToInt16(interfaceDashItem.Row));
            buff.Add(Convert.ToInt16(interfaceDashItem.Column));
            buff.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            buff.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // A zero word is always written at this position, so the display limits and alarm
            // fields keep their offsets within the record.
            buff.Add(Convert.ToUInt16(0));
            buff.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            buff.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            buff.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            buff.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            buff.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            buff.Add(Convert.ToInt16(interfaceDashItem.CautionValue));
            return buff;
        }

        /// <summary>
        /// Concatenates one record per element of DashItems_Secondary_1. An exception from a
        /// conversion in any record propagates to the caller.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            var buff = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    buff.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch (Exception error)
            {
                throw error;
            }

            return buff;
        }

        /// <summary>
        /// Same as the first secondary dash builder, but over DashItems_Secondary_2.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            var buff = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    buff.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
            }
            catch (Exception error)
            {
                throw error;
            }

            return buff;
        }

        /// <summary>
        /// Same as the first secondary dash builder, but over DashItems_Secondary_3.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            var buff = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    buff.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
            }
            catch (Exception error)
            {
                throw error;
            }

            return buff;
        }

        /// <summary>
        /// Concatenates the CAN configuration blocks in a fixed order: flags, alarm flags, data-ID
        /// enables, both EGT channel sets, the 8-key keypad, GMLan enables, the OEM vehicle code,
        /// then the 4-key, 5-key and 8M keypads.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            var buff = new ByteArray();
            buff.Add(CanFlags_GetBuffer());
            buff.Add(CanAlarmFlags_GetBuffer());
            buff.Add(CanDataID_EN_GetBuffer());
            buff.Add(CanEgt_A_Channels_GetBuffer());
            buff.Add(CanEgt_B_Channels_GetBuffer());
            buff.Add(CanKeyPad_8_Channels_GetBuffer());
            buff.Add(CanGMLan_EN_GetBuffer());
            // The OEM vehicle code is the only value written directly here, as a UInt16 between
            // the GMLan block and the keypad blocks; Convert.ToUInt16 throws if it is negative.
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));
            buff.Add(CanKeyPad_4_Channels_GetBuffer());
            buff.Add(CanKeyPad_5_Channels_GetBuffer());
            buff.Add(CanKeyPad_8M_Channels_GetBuffer());

            return buff;
        }
    }
}
