/*
 * Serializes the Converter_156 configuration into ByteArray buffers, with one private builder per
 * block: auxiliary output flags, traction control, generic outputs, mechanical fuel stages, VVTI,
 * cam sensor, input and output sensors, the dashboard interface and the CAN settings. Flag blocks
 * set positions in a fixed-width BitArray, writing multi-bit enum or integer fields highest bit
 * first, and get their bytes from BitMisc.FromReverseBitArray. Numeric blocks append values in a
 * fixed order and scale decimals by dividing by a step (0.01, 0.1 or 0.001) before Convert.ToInt16
 * or ToUInt16, which round to the nearest integer and throw OverflowException outside the type's
 * range. Composite builders call the flag and table builders and concatenate their results, so the
 * order of every Add fixes the buffer layout. Each builder either reads the shared Ajuste object
 * or takes the part to encode as a parameter.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;
using CamSensor = FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;
using MechFuel = FTManager_Bll.FTAdjust.Configuration.MechFuel;
using VVTI = FTManager_Bll.FTAdjust.Configuration.VVTI;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_156 : IConverter
    {
        /// <summary>
        /// Packs every AuxOutFlags4 setting into one 64-bit flag block; moving any position changes
        /// the meaning of the bits that follow it in the packed bytes.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            ByteArray result = new ByteArray();

            // Only positions 0 to 54 are assigned below, so positions 55 to 63 are always false.
            BitArray bitArray = new BitArray(64, false);
            // Only the two low bits of the mode are used, high bit first: mode 2 (binary 10) gives
            // position 0 true and position 1 false, and mode 4 gives both false because bit 2 is
            // dropped.
            BitArray injLambda = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });

            bitArray.Set(0, injLambda[1]);
            bitArray.Set(1, injLambda[0]);

            bitArray.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);
            bitArray.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);

            bitArray.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            bitArray.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            bitArray.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            bitArray.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            bitArray.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            bitArray.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);
            bitArray.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            bitArray.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            bitArray.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            bitArray.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);
            bitArray.Set(14, Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
            bitArray.Set(15, Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);
            bitArray.Set(16, Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            // Burnout_Initialization_Mode is reduced to one bit, which is true only for ON; every
            // other enum value packs as false.
            bitArray.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
            bitArray.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            bitArray.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
            bitArray.Set(20, Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
            bitArray.Set(21, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            bitArray.Set(22, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);
            bitArray.Set(23, Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);

            // GearDetection_Anl_Mode takes two positions, reading index 1 into 24 and then index 0
            // into 25, the same high-first order as the BitArray-based fields.
            bitArray.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1));
            bitArray.Set(25, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0));

            bitArray.Set(26, Ajuste.Config.AuxOutFlags4.FlexFuel_En);
            bitArray.Set(27, Ajuste.Config.AuxOutFlags4.MechFuel_En);
            bitArray.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1));
            bitArray.Set(29, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0));
            bitArray.Set(30, Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);
            bitArray.Set(31, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);
            bitArray.Set(32, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);
            bitArray.Set(33, Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv);
            bitArray.Set(34, Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv);
            bitArray.Set(35, Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2);
            bitArray.Set(36, Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput);
            // Nitro2_Mode_OLD spans three positions, 37 to 39, read from index 2 down to index 0.
            bitArray.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 2));
            bitArray.Set(38, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 1));
            bitArray.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 0));
            bitArray.Set(40, Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);
            // This compares against the AuxOutFlagsType enum rather than AuxOutFlags4Type, and the
            // bit is true only for Invertida.
            bitArray.Set(41, Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            bitArray.Set(42, Ajuste.Config.AuxOutFlags4.Nitro2_TempEN);
            bitArray.Set(43, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 1));
            bitArray.Set(44, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 0));
            bitArray.Set(45, Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput);
            bitArray.Set(46, Ajuste.Config.AuxOutFlags4.FlyWheel_En);
            bitArray.Set(47, Ajuste.Config.AuxOutFlags4.ComVar_En);
            bitArray.Set(48, Ajuste.Config.AuxOutFlags4.VVTI_En);
            bitArray.Set(49, Ajuste.Config.AuxOutFlags4.Blip_En);
            bitArray.Set(50, Ajuste.Config.AuxOutFlags4.Blip_Button_Inv);

            bitArray.Set(51, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 1));
            bitArray.Set(52, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 0));

            bitArray.Set(53, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 1));
            bitArray.Set(54, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 0));

            // The whole 64-position array becomes one byte block, so this buffer always has the
            // same length whatever the flag values are.
            byte[] bytes = BitMisc.FromReverseBitArray(bitArray);
            result.Add(bytes);

            return result;
        }
        /// <summary>
        /// Packs the traction control flags into a 64-bit block; positions 0 to 27 are assigned and
        /// the rest stay false.
        /// </summary>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray bitArray = new BitArray(64, false);
            bitArray.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);

            // Activation_Mode fills three positions high bit first: a mode of 5 (binary 101) sets
            // position 1 true, position 2 false and position 3 true; bits above 2 are ignored.
            BitArray activationMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode) });

            bitArray.Set(1, activationMode[2]);
            bitArray.Set(2, activationMode[1]);
            bitArray.Set(3, activationMode[0]);

            bitArray.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
            bitArray.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            bitArray.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            bitArray.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);

            // Initialization_Mode only has room for two bits, so only values 0 to 3 keep their
            // meaning in the packed result.
            BitArray initializationMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });

            bitArray.Set(8, initializationMode[1]);
            bitArray.Set(9, initializationMode[0]);

            BitArray selectionMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode) });

            bitArray.Set(10, selectionMode[2]);
            bitArray.Set(11, selectionMode[1]);
            bitArray.Set(12, selectionMode[0]);

            bitArray.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            bitArray.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            bitArray.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            bitArray.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            bitArray.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            bitArray.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            bitArray.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            bitArray.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);

            BitArray actuatorControlMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode) });

            bitArray.Set(21, actuatorControlMode[2]);
            bitArray.Set(22, actuatorControlMode[1]);
            bitArray.Set(23, actuatorControlMode[0]);

            bitArray.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            bitArray.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            bitArray.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);

            bitArray.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);

            byte[] bytes = BitMisc.FromReverseBitArray(bitArray);
            result.Add(bytes);

            return result;
        }
        /// <summary>
        /// Encodes one generic output's flags as a 16-bit block: an enable bit, three-bit
        /// activation mode, input source and output mode fields written high bit first, and two
        /// invert bits; positions 12 to 15 stay false.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(FlagsType.GenericOutputFlagsType genericOutput)
        {
            ByteArray result = new ByteArray();

            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, genericOutput.Enabled);

            BitArray activationMode = new BitArray(new int[] { Convert.ToInt16(genericOutput.ActivationMode) });

            bitArray.Set(1, activationMode[2]);
            bitArray.Set(2, activationMode[1]);
            bitArray.Set(3, activationMode[0]);

            BitArray inputSource = new BitArray(new int[] { Convert.ToInt16(genericOutput.InputSource) });

            bitArray.Set(4, inputSource[2]);
            bitArray.Set(5, inputSource[1]);
            bitArray.Set(6, inputSource[0]);

            bitArray.Set(7, genericOutput.InputInverted);

            BitArray outputMode = new BitArray(new int[] { Convert.ToInt16(genericOutput.OutputMode) });

            bitArray.Set(8, outputMode[2]);
            bitArray.Set(9, outputMode[1]);
            bitArray.Set(10, outputMode[0]);

            bitArray.Set(11, genericOutput.OutputInverted);

            byte[] bytes = BitMisc.FromReverseBitArray(bitArray);
            result.Add(bytes);

            return result;
        }
        /// <summary>
        /// Writes one mechanical fuel stage as its flag block followed by ten numbers in fixed
        /// order: RPM limits unscaled, then ignition and T1 to T3 on/off points in hundredths.
        /// </summary>
        private ByteArray MechFuelStage_GetBuffer(MechFuel.MechFuelStage mechFuelStage)
        {
            ByteArray result = new ByteArray();

            result.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));
            result.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
            result.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));
            // Dividing by 0.01 stores hundredths, so 12.5 becomes 1250; Convert rounds to the
            // nearest integer, which absorbs floating-point error such as 1249.9999, and values
            // above 327.67 throw OverflowException.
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
        /// Only the three lowest positions of the 16-bit flag word carry meaning: enabled, output
        /// inverted and transbrake on.
        /// </summary>
        private ByteArray MechFuelStageFlags_GetBuffer(MechFuel.MechFuelStageFlagsType mechFuelStageFlags)
        {
            BitArray bitArray = new BitArray(16, false);

            bitArray.Set(0, mechFuelStageFlags.Enabled);
            bitArray.Set(1, mechFuelStageFlags.Output_Inv);
            bitArray.Set(2, mechFuelStageFlags.Transbrake_On);

            byte[] bytes = BitMisc.FromReverseBitArray(bitArray);
            ByteArray result = new ByteArray();
            result.Add(bytes);

            return result;
        }
        /// <summary>
        /// Writes the VVTI block: flags, output frequency unscaled, the three duty values in tenths
        /// and the PID gains in thousandths.
        /// </summary>
        private ByteArray VVTI_GetBuffer(VVTI.VVTISettings vvti)
        {
            ByteArray result = new ByteArray();

            result.Add(VVTIFlags_GetBuffer(vvti.VVTIFlags));
            result.Add(Convert.ToInt16(vvti.Output_Freq));
            result.Add(Convert.ToInt16(vvti.Duty_Min / 0.1));
            result.Add(Convert.ToInt16(vvti.Duty_Max / 0.1));
            result.Add(Convert.ToInt16(vvti.Duty_Base / 0.1));
            // A gain of 0.5 is stored as 500; any gain outside roughly ±32.767 does not fit in an
            // Int16 after scaling and throws.
            result.Add(Convert.ToInt16(vvti.P_Gain / 0.001));
            result.Add(Convert.ToInt16(vvti.I_Gain / 0.001));
            result.Add(Convert.ToInt16(vvti.D_Gain / 0.001));

            return result;
        }
        /// <summary>
        /// Sensor_Type takes two positions high bit first, while Actuator_Mode contributes only its
        /// index 0 bit at position 4.
        /// </summary>
        private ByteArray VVTIFlags_GetBuffer(VVTI.VVTIFlagsType vVTIFlags)
        {
            BitArray bitArray = new BitArray(16, false);

            bitArray.Set(0, vVTIFlags.Enabled);
            bitArray.Set(1, BitMisc.GetBit(vVTIFlags.Sensor_Type, 1));
            bitArray.Set(2, BitMisc.GetBit(vVTIFlags.Sensor_Type, 0));
            bitArray.Set(3, vVTIFlags.Output_Inv);
            bitArray.Set(4, BitMisc.GetBit(vVTIFlags.Actuator_Mode, 0));

            byte[] bytes = BitMisc.FromReverseBitArray(bitArray);
            ByteArray result = new ByteArray();
            result.Add(bytes);

            return result;
        }
        /// <summary>
        /// Writes the cam sync table as start/end pairs: one pair per configured entry, then
        /// default pairs until CAMSYNCSETUPTABLECAPACITY pairs exist in total.
        /// </summary>
        private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
        {
            ByteArray result = new ByteArray();

            CamSyncSetupItem item = null;

            //coloca os valores configurados
            foreach (int key in table.Table.Keys)
            {
                // Entries are written in the order Keys yields them, not sorted, so the pair order
                // follows the table's own key enumeration.
                item = table.Table[key];

                // Teeth positions are stored in tenths, so 3.5 becomes 35; ToUInt16 throws on any
                // negative result.
                result.Add(Convert.ToUInt16(item.TeethStart * 10d));
                result.Add(Convert.ToUInt16(item.TeethEnd * 10d));
            }

            //preenche os demais itens da tabela
            for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count; i++)
            {
                // Each pass pads one unused slot with a freshly constructed item, written as it
                // is; if the table already holds capacity or more entries, no padding is added.
                item = new CamSyncSetupItem();

                result.Add(Convert.ToUInt16(item.TeethStart));
                result.Add(Convert.ToUInt16(item.TeethEnd));
            }

            return result;
        }
        /// <summary>
        /// Writes cam sensor settings: flags, position and tooth tolerance in tenths, the window
        /// unscaled, and then the padded teeth table, so the block ends with a fixed-length table.
        /// </summary>
        private ByteArray CamSensor_GetBuffer(CamSensor.CamSensorSettings camSensor)
        {
            ByteArray result = new ByteArray();
            result.Add(CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));
            // A position of 12.3 is stored as 123.
            result.Add(Convert.ToInt16(camSensor.Sensor_Position / 0.1));
            result.Add(Convert.ToInt16(camSensor.Sensor_Window));
            result.Add(Convert.ToInt16(camSensor.Teeth_Tolerance / 0.1));
            result.Add(CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));
            return result;
        }
        private ByteArray CamSensorFlags_GetBuffer(CamSensor.CamSensorFlagsType camSensorFlags)
        {
            BitArray bitArray = new BitArray(16, false);
            // The edge bit is true only for the Descida border value; CamSensor_Mode then fills
            // positions 1 and 2 high bit first.
            bitArray.Set(0, camSensorFlags.CamSensor_Border == CamSensor.CamSensorFlagsType.CamSensorBorderEnum.Descida);
            bitArray.Set(1, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 1));
            bitArray.Set(2, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 0));

            byte[] bytes = BitMisc.FromReverseBitArray(bitArray);
            ByteArray result = new ByteArray();
            result.Add(bytes);

            return result;
        }
        /// <summary>
        /// Writes an output channel as its function and mode, both as UInt16, followed by
        /// PWMTimeBase as it is; name plays no part in the result.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            ByteArray result = new ByteArray();

            result.Add(Convert.ToUInt16(outSensor.OutputFunction));
            result.Add(Convert.ToUInt16(outSensor.OutputMode));
            result.Add(outSensor.PWMTimeBase);

            return result;
        }
        /// <summary>
        /// Serializes one input sensor in a fixed field order: types and offset, channel config
        /// flags, limits, the linearization table, averaging and digital trigger settings,
        /// fixed-width text fields, filter values and calibration.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray result = new ByteArray();

            // A table size of zero is replaced by 1 on the passed object itself, so the change is
            // visible to the caller after this returns.
            if (inSensor.LineaTableSize == 0)
                inSensor.LineaTableSize = 1;

            result.Add(Convert.ToUInt16(inSensor.SensorType));
            result.Add(Convert.ToUInt16(inSensor.MeasureType));
            result.Add(Convert.ToInt16(inSensor.OffSet));

            // The channel config flags sit between the offset and the maximum, so the flag word
            // must come before the limits.
            result.Add(ChConfig_GetBuffer(inSensor));

            result.Add(Convert.ToInt16(inSensor.Maximum));
            result.Add(Convert.ToInt16(inSensor.Minimum));

            // The table values come before its size field, and the table always has IN_SENSOR_SIZE
            // slots however many points are configured.
            result.Add(LineaTable_GetBuffer(inSensor));

            result.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            result.Add(Convert.ToByte(inSensor.AvrgPoints));
            result.Add(Convert.ToByte(inSensor.DeltaPercentSamples));

            result.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            result.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            result.Add(Convert.ToUInt16(inSensor.FreqMult));
            result.Add(Convert.ToUInt16(inSensor.FreqDiv));
            result.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // Text fields are requested at fixed widths of 3, 21 and 8, which keeps the offsets of
            // all later fields constant.
            result.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            result.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            result.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            result.Add(Convert.ToUInt16(inSensor.SensorDivider));
            result.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // The filter Q is stored in hundredths, so 0.71 becomes 71.
            result.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            result.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            result.Add(inSensor.Vago_01);

            return result;
        }
        /// <summary>
        /// Builds the 16-bit channel configuration word: two-bit ChMode and ChOffSet fields high
        /// bit first plus single-bit options at positions 2 and 5 to 10.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray result = new ByteArray();
            BitArray bitArray = new BitArray(16, false);

            // ChMode and ChOffSet go through Convert.ToByte, so values outside 0 to 255 throw
            // instead of being truncated.
            BitArray chMode = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });

            bitArray.Set(0, chMode[1]);
            bitArray.Set(1, chMode[0]);
            bitArray.Set(2, inSensor.ChConfig.LineaTableEnabled);

            BitArray chOffSet = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });

            bitArray.Set(3, chOffSet[1]);
            bitArray.Set(4, chOffSet[0]);

            bitArray.Set(5, inSensor.ChConfig.MaxMinEnabled);
            bitArray.Set(6, inSensor.ChConfig.PercentMode);
            bitArray.Set(7, inSensor.ChConfig.PuSel);
            bitArray.Set(8, inSensor.ChConfig.DigitalInverted);
            bitArray.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            bitArray.Set(10, inSensor.ChConfig.Calibrated);

            byte[] chConfig = BitMisc.FromReverseBitArray(bitArray);
            result.Add(chConfig);

            return result;
        }
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray result = new ByteArray();

            // All tensions are written before all values, as two separate arrays rather than
            // interleaved pairs; ToUInt16 throws on a negative tension.
            ushort[] tension = (from v in inSensor.LineaTable.Tabela select Convert.ToUInt16(v.Tension)).ToArray();
            short[] value = (from v in inSensor.LineaTable.Tabela select Convert.ToInt16(v.Value)).ToArray();

            // Resizing pads with zeros or cuts extra points, so 3 configured points give 3 real
            // entries followed by zero entries up to IN_SENSOR_SIZE.
            Array.Resize(ref tension, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref value, InSensorLineaTable.IN_SENSOR_SIZE);

            result.Add(tension);
            result.Add(value);

            return result;
        }
        /// <summary>
        /// Serializes the interface settings: flag word, buzzer, backlight, units, start screen,
        /// the RPM bar limit, every main dash item, then demo time, fuel flow unit, dash quantity
        /// and flow unit.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray result = new ByteArray();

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

            // No padding is added here, so the buffer length depends on how many entries DashItems
            // holds.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                result.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

            result.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
            // The fuel flow unit is requested at a fixed width of 4.
            result.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            result.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            result.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));

            return result;
        }
        /// <summary>
        /// Packs interface flags into 32 positions; positions 2 and 3 and 14 to 31 are never set
        /// and stay false.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray bitArray = new BitArray(32, false);

            // BuzzerMode uses two bits high first, so mode 1 sets position 1 only; BackLightMode
            // later uses three bits the same way.
            BitArray buzzerMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            bitArray.Set(0, buzzerMode[1]);
            bitArray.Set(1, buzzerMode[0]);

            bitArray.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            bitArray.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            bitArray.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            bitArray.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            bitArray.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            BitArray backLightMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            bitArray.Set(9, backLightMode[2]);
            bitArray.Set(10, backLightMode[1]);
            bitArray.Set(11, backLightMode[0]);

            bitArray.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            bitArray.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

            byte[] interfaceFlags = BitMisc.FromReverseBitArray(bitArray);
            result.Add(interfaceFlags);

            return result;
        }
        /// <summary>
        /// Writes one dashboard item as eleven numbers in fixed order, signed for positions,
        /// display range and alarm limits and unsigned for component, item and alarm type.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray result = new ByteArray();

            result.Add(Convert.ToInt16(interfaceDashItem.Row));
            result.Add(Convert.ToInt16(interfaceDashItem.Column));
            result.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            result.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // A constant zero occupies the slot after the item type, keeping the later fields at
            // their fixed positions.
            result.Add(Convert.ToUInt16(0));
            result.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            result.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            result.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            result.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            result.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            result.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return result;
        }
        /// <summary>
        /// Concatenates the first secondary dash page item by item with the same per-item layout as
        /// the main page; an exception thrown while encoding any item propagates out.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray result = new ByteArray();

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
        /// Same layout as the first secondary page, applied to DashItems_Secondary_2.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            ByteArray result = new ByteArray();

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
        /// Same layout again, applied to DashItems_Secondary_3.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            ByteArray result = new ByteArray();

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

        /// <summary>
        /// Assembles the CAN settings by concatenating the CAN sub-blocks in a fixed order;
        /// inserting or reordering a call moves every block after it.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray result = new ByteArray();

            result.Add(CanFlags_GetBuffer());
            result.Add(CanAlarmFlags_GetBuffer());
            result.Add(CanDataID_EN_GetBuffer());
            result.Add(CanEgt_A_Channels_GetBuffer());
            result.Add(CanEgt_B_Channels_GetBuffer());
            result.Add(CanKeyPad_8_Channels_GetBuffer());
            result.Add(CanGMLan_EN_GetBuffer());
            // The OEM vehicle selection is written as a single UInt16 between the GMLan block and
            // the keypad channel blocks.
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));
            result.Add(CanKeyPad_4_Channels_GetBuffer());
            result.Add(CanKeyPad_5_Channels_GetBuffer());
            result.Add(CanKeyPad_8M_Channels_GetBuffer());

            return result;
        }
    }
}
