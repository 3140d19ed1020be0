/*
 * Serializes tuning configuration into byte blocks, reading from this.Ajuste.Config or from a
 * settings object passed in. Flag blocks are built as fixed-size BitArrays and handed to
 * BitMisc.FromReverseBitArray for their bytes. In a multi-bit field the highest bit sits at the
 * lowest position. Numeric settings are scaled to fixed-point integers and appended in a set
 * order, and that order is the block layout. The composite builders (mechanical fuel stage, VVTI,
 * cam sensor) first append their own flags block, then their values; the cam sensor builder also
 * appends a padded teeth table. Each call builds a new ByteArray and writes nothing back to the
 * configuration.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_179 : IConverter
    {

        /// <summary>
        /// Packs every AuxOutFlags4 setting into one 64-bit flag block. Each bit position is fixed,
        /// so inserting or reordering a Set call shifts the meaning of every later bit.
        /// </summary>
        ByteArray AuxOutFlags4_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // All 64 positions are assigned below. No bit is left at its default false.
            BitArray auxOutFlags4 = new BitArray(64, false);

            // The enum passes through Convert.ToInt16, which throws OverflowException outside the
            // Int16 range. The BitArray built from the int holds its least significant bit at
            // index 0. Only the low two bits are kept, high bit first. For example, value 2
            // (binary 10) sets position 0 true and position 1 false, and value 5 (binary 101)
            // would be stored as 1.
            BitArray injLambdaFastProtMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            auxOutFlags4.Set(0, injLambdaFastProtMode[1]);
            auxOutFlags4.Set(1, injLambdaFastProtMode[0]);
            auxOutFlags4.Set(2, this.Ajuste.Config.AuxOutFlags4.GPS_En);
            auxOutFlags4.Set(3, this.Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            auxOutFlags4.Set(4, this.Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            auxOutFlags4.Set(5, this.Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            auxOutFlags4.Set(6, this.Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            auxOutFlags4.Set(7, this.Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            auxOutFlags4.Set(8, this.Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            auxOutFlags4.Set(9, this.Ajuste.Config.AuxOutFlags4.Idle_Speed_En);
            auxOutFlags4.Set(10, this.Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            auxOutFlags4.Set(11, this.Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            auxOutFlags4.Set(12, this.Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            auxOutFlags4.Set(13, this.Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);
            auxOutFlags4.Set(14, this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
            auxOutFlags4.Set(15, this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);
            auxOutFlags4.Set(16, this.Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            // The enum collapses to one bit: true only for ON, false for every other member.
            auxOutFlags4.Set(17, this.Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
            auxOutFlags4.Set(18, this.Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            auxOutFlags4.Set(19, this.Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
            auxOutFlags4.Set(20, this.Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
            auxOutFlags4.Set(21, this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            auxOutFlags4.Set(22, this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);
            auxOutFlags4.Set(23, this.Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);
            // Two-bit field written high bit first, using the bit BitMisc.GetBit returns for index
            // 1 and then for index 0. The same pattern is used for the other GetBit pairs in this
            // block.
            auxOutFlags4.Set(24, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1));
            auxOutFlags4.Set(25, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0));
            auxOutFlags4.Set(26, this.Ajuste.Config.AuxOutFlags4.FlexFuel_En);
            auxOutFlags4.Set(27, this.Ajuste.Config.AuxOutFlags4.MechFuel_En);
            auxOutFlags4.Set(28, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1));
            auxOutFlags4.Set(29, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0));
            auxOutFlags4.Set(30, this.Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);
            auxOutFlags4.Set(31, this.Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);
            auxOutFlags4.Set(32, this.Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);
            auxOutFlags4.Set(33, this.Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv);
            auxOutFlags4.Set(34, this.Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv);
            auxOutFlags4.Set(35, this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2);
            auxOutFlags4.Set(36, this.Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput);
            // Three-bit field occupying positions 37 to 39, with bit 2 first.
            auxOutFlags4.Set(37, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 2));
            auxOutFlags4.Set(38, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 1));
            auxOutFlags4.Set(39, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 0));
            auxOutFlags4.Set(40, this.Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);
            // Set only when the output signal setting equals Invertida. Note that the comparison
            // uses the AuxOutFlagsType enum, not AuxOutFlags4Type.
            auxOutFlags4.Set(41, this.Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            auxOutFlags4.Set(42, this.Ajuste.Config.AuxOutFlags4.Nitro2_TempEN);
            auxOutFlags4.Set(43, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 1));
            auxOutFlags4.Set(44, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 0));
            auxOutFlags4.Set(45, this.Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput);
            auxOutFlags4.Set(46, this.Ajuste.Config.AuxOutFlags4.FlyWheel_En);
            auxOutFlags4.Set(47, this.Ajuste.Config.AuxOutFlags4.ComVar_En);
            auxOutFlags4.Set(48, this.Ajuste.Config.AuxOutFlags4.VVTI_En);
            auxOutFlags4.Set(49, this.Ajuste.Config.AuxOutFlags4.Blip_En);
            auxOutFlags4.Set(50, this.Ajuste.Config.AuxOutFlags4.Blip_Button_Inv);
            auxOutFlags4.Set(51, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 1));
            auxOutFlags4.Set(52, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 0));
            auxOutFlags4.Set(53, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 1));
            auxOutFlags4.Set(54, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 0));
            // True only for the High resolution member, false otherwise.
            auxOutFlags4.Set(55, this.Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum.High);
            auxOutFlags4.Set(56, this.Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En);
            auxOutFlags4.Set(57, this.Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En);
            auxOutFlags4.Set(58, this.Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv);
            auxOutFlags4.Set(59, this.Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv);

            // Four-bit field filling the last positions 60 to 63, high bit first. For example,
            // value 9 (binary 1001) gives 60 = true, 61 = false, 62 = false, 63 = true.
            BitArray gearDetectionMode_New = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.AuxOutFlags4.GearDetectionMode_New) });
            auxOutFlags4.Set(60, gearDetectionMode_New[3]);
            auxOutFlags4.Set(61, gearDetectionMode_New[2]);
            auxOutFlags4.Set(62, gearDetectionMode_New[1]);
            auxOutFlags4.Set(63, gearDetectionMode_New[0]);

            // The bit order and the byte length come from BitMisc.FromReverseBitArray, so the
            // positions set above are only meaningful together with it.
            byte[] data = BitMisc.FromReverseBitArray(auxOutFlags4);
            buffer.Add(data);

            return buffer;
        }

        /// <summary>
        /// Builds the traction control flag block from this.Ajuste.Config.TractionCtrlFlags. It
        /// uses the same high-bit-first field packing as the other flag blocks.
        /// </summary>
        ByteArray TractionCtrlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Sized at 64 bits, but only positions 0 to 32 are assigned. Positions 33 to 63 stay
            // false and are still emitted.
            BitArray tractionCtrlFlags = new BitArray(64, false);

            tractionCtrlFlags.Set(0, this.Ajuste.Config.TractionCtrlFlags.Enabled);

            // Three-bit mode in positions 1 to 3. For example, value 6 (binary 110) sets 1 = true,
            // 2 = true, 3 = false. Any bits above bit 2 are dropped.
            BitArray activationMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
            tractionCtrlFlags.Set(1, activationMode[2]);
            tractionCtrlFlags.Set(2, activationMode[1]);
            tractionCtrlFlags.Set(3, activationMode[0]);

            tractionCtrlFlags.Set(4, this.Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
            tractionCtrlFlags.Set(5, this.Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            tractionCtrlFlags.Set(6, this.Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            tractionCtrlFlags.Set(7, this.Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);

            // Two-bit field in positions 8 and 9. The selection and control modes that follow use
            // three bits each.
            BitArray initializationMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
            tractionCtrlFlags.Set(8, initializationMode[1]);
            tractionCtrlFlags.Set(9, initializationMode[0]);

            BitArray selectionMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
            tractionCtrlFlags.Set(10, selectionMode[2]);
            tractionCtrlFlags.Set(11, selectionMode[1]);
            tractionCtrlFlags.Set(12, selectionMode[0]);

            tractionCtrlFlags.Set(13, this.Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            tractionCtrlFlags.Set(14, this.Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            tractionCtrlFlags.Set(15, this.Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            tractionCtrlFlags.Set(16, this.Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            tractionCtrlFlags.Set(17, this.Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            tractionCtrlFlags.Set(18, this.Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            tractionCtrlFlags.Set(19, this.Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            tractionCtrlFlags.Set(20, this.Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);

            BitArray controlMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.TractionCtrlFlags.Control_Mode) });
            tractionCtrlFlags.Set(21, controlMode[2]);
            tractionCtrlFlags.Set(22, controlMode[1]);
            tractionCtrlFlags.Set(23, controlMode[0]);

            tractionCtrlFlags.Set(24, this.Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            tractionCtrlFlags.Set(25, this.Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            tractionCtrlFlags.Set(26, this.Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            tractionCtrlFlags.Set(27, this.Ajuste.Config.TractionCtrlFlags.Output_Inv);
            tractionCtrlFlags.Set(28, this.Ajuste.Config.TractionCtrlFlags.BoostController1_EN);
            tractionCtrlFlags.Set(29, this.Ajuste.Config.TractionCtrlFlags.BoostController2_EN);
            tractionCtrlFlags.Set(30, this.Ajuste.Config.TractionCtrlFlags.eGate_EN);
            tractionCtrlFlags.Set(31, this.Ajuste.Config.TractionCtrlFlags.RPM_Ref);
            tractionCtrlFlags.Set(32, this.Ajuste.Config.TractionCtrlFlags.Actuator_Torque);

            byte[] data = BitMisc.FromReverseBitArray(tractionCtrlFlags);
            buffer.Add(data);

            return buffer;
        }

        /// <summary>
        /// Builds a 16-bit flag block for one generic output. The source is the object passed in
        /// rather than this.Ajuste, so the same method can serialize any number of outputs.
        /// </summary>
        ByteArray GenericOutput_GetBuffer(FlagsType.GenericOutputFlagsType genericOutput)
        {
            ByteArray buffer = new ByteArray();

            // Positions 0 to 11 are assigned. Positions 12 to 15 stay false.
            BitArray genericOutputFlags = new BitArray(16, false);

            genericOutputFlags.Set(0, genericOutput.Enabled);

            // Activation mode, input source and output mode are each three-bit fields written high
            // bit first. For example, an input source of 3 (binary 011) gives positions 4 to 6 =
            // false, true, true.
            BitArray activationMode = new BitArray(new int[] { Convert.ToInt16(genericOutput.ActivationMode) });
            genericOutputFlags.Set(1, activationMode[2]);
            genericOutputFlags.Set(2, activationMode[1]);
            genericOutputFlags.Set(3, activationMode[0]);

            BitArray inputSource = new BitArray(new int[] { Convert.ToInt16(genericOutput.InputSource) });
            genericOutputFlags.Set(4, inputSource[2]);
            genericOutputFlags.Set(5, inputSource[1]);
            genericOutputFlags.Set(6, inputSource[0]);

            genericOutputFlags.Set(7, genericOutput.InputInverted);

            BitArray outputMode = new BitArray(new int[] { Convert.ToInt16(genericOutput.OutputMode) });
            genericOutputFlags.Set(8, outputMode[2]);
            genericOutputFlags.Set(9, outputMode[1]);
            genericOutputFlags.Set(10, outputMode[0]);

            genericOutputFlags.Set(11, genericOutput.OutputInverted);

            byte[] data = BitMisc.FromReverseBitArray(genericOutputFlags);
            buffer.Add(data);

            return buffer;
        }

        /// <summary>
        /// Lays out one mechanical fuel stage: its flag block, then RPM_Lo and RPM_Hi, then six
        /// ignition and timing values as on/off pairs. All numbers are appended as Int16 in exactly
        /// this order.
        /// </summary>
        ByteArray MechFuelStage_GetBuffer(MechFuelStage mechFuelStage)
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(this.MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));
            buffer.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
            buffer.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));
            // Stored in hundredths. Convert.ToInt16 on the double result rounds to the nearest
            // integer (ties to even), so 12.34 becomes 1234. Values above 327.67 or below -327.68
            // throw OverflowException.
            buffer.Add(Convert.ToInt16(mechFuelStage.Ign_On / 0.01));
            buffer.Add(Convert.ToInt16(mechFuelStage.Ign_Off / 0.01));
            buffer.Add(Convert.ToInt16(mechFuelStage.T1_On / 0.01));
            buffer.Add(Convert.ToInt16(mechFuelStage.T1_Off / 0.01));
            buffer.Add(Convert.ToInt16(mechFuelStage.T2_On / 0.01));
            buffer.Add(Convert.ToInt16(mechFuelStage.T2_Off / 0.01));
            buffer.Add(Convert.ToInt16(mechFuelStage.T3_On / 0.01));
            buffer.Add(Convert.ToInt16(mechFuelStage.T3_Off / 0.01));

            return buffer;
        }

        /// <summary>
        /// Only three of the 16 bits are used: enabled, output inverted and transbrake. The rest
        /// are zero.
        /// </summary>
        ByteArray MechFuelStageFlags_GetBuffer(MechFuelStageFlagsType mechFuelStageFlags)
        {
            BitArray flags = new BitArray(16, false);

            flags.Set(0, mechFuelStageFlags.Enabled);
            flags.Set(1, mechFuelStageFlags.Output_Inv);
            flags.Set(2, mechFuelStageFlags.Transbrake_On);

            byte[] auxOutFlags = BitMisc.FromReverseBitArray(flags);

            ByteArray buffer = new ByteArray();
            buffer.Add(auxOutFlags);
            return buffer;
        }

        /// <summary>
        /// Lays out the VVTI settings: its flag block, then frequency, three duty values and three
        /// PID gains, all as Int16.
        /// </summary>
        ByteArray VVTI_GetBuffer(VVTISettings vvti)
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(this.VVTIFlags_GetBuffer(vvti.VVTIFlags));
            buffer.Add(Convert.ToInt16(vvti.Output_Freq));
            // Duty values are stored in tenths, so 45.5 becomes 455 and the representable range
            // ends at 3276.7.
            buffer.Add(Convert.ToInt16(vvti.Duty_Min / 0.1));
            buffer.Add(Convert.ToInt16(vvti.Duty_Max / 0.1));
            buffer.Add(Convert.ToInt16(vvti.Duty_Base / 0.1));
            // Gains are stored in thousandths, so 1.25 becomes 1250. Any gain above 32.767
            // overflows Int16 and throws.
            buffer.Add(Convert.ToInt16(vvti.P_Gain / 0.001));
            buffer.Add(Convert.ToInt16(vvti.I_Gain / 0.001));
            buffer.Add(Convert.ToInt16(vvti.D_Gain / 0.001));

            return buffer;
        }

        /// <summary>
        /// Packs the VVTI flags into 16 bits, using positions 0 to 4 only.
        /// </summary>
        ByteArray VVTIFlags_GetBuffer(VVTIFlagsType vVTIFlags)
        {
            BitArray flags = new BitArray(16, false);

            flags.Set(0, vVTIFlags.Enabled);
            flags.Set(1, BitMisc.GetBit(vVTIFlags.Sensor_Type, 1));
            flags.Set(2, BitMisc.GetBit(vVTIFlags.Sensor_Type, 0));
            flags.Set(3, vVTIFlags.Output_Inv);
            // Only one bit of Actuator_Mode is written, so any higher bits of that value are not
            // serialized.
            flags.Set(4, BitMisc.GetBit(vVTIFlags.Actuator_Mode, 0));

            byte[] auxOutFlags = BitMisc.FromReverseBitArray(flags);

            ByteArray buffer = new ByteArray();
            buffer.Add(auxOutFlags);
            return buffer;
        }

        /// <summary>
        /// Emits exactly CAMSYNCSETUPTABLECAPACITY entries when the table holds no more than that.
        /// Each entry is two UInt16 values: teeth start, then teeth end.
        /// </summary>
        ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
        {
            ByteArray buffer = new ByteArray();

            CamSyncSetupItem camsyncStage = null;

            // Output order follows the enumeration order of table.Table.Keys. The key itself is
            // not written, only the item it maps to.
            foreach (int deltaRPM in table.Table.Keys)
            {
                camsyncStage = table.Table[deltaRPM];
                // Teeth counts are stored in tenths: 12.5 becomes 125. A negative value or one
                // above 6553.5 throws OverflowException from Convert.ToUInt16.
                buffer.Add(Convert.ToUInt16(camsyncStage.TeethStart * 10.0));
                buffer.Add(Convert.ToUInt16(camsyncStage.TeethEnd * 10.0));
            }

            // Pads the unused slots with default-constructed items so the block keeps the same
            // size. Padding values are not multiplied by 10. If the table exceeds the capacity,
            // the difference is negative and no padding is added.
            for (int i = 0; i < (CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count); i++)
            {
                camsyncStage = new CamSyncSetupItem();
                buffer.Add(Convert.ToUInt16(camsyncStage.TeethStart));
                buffer.Add(Convert.ToUInt16(camsyncStage.TeethEnd));
            }

            return buffer;
        }

        /// <summary>
        /// Lays out the cam sensor: its flag block, then position (tenths), window, tolerance
        /// (tenths), and finally the padded teeth table.
        /// </summary>
        ByteArray CamSensor_GetBuffer(CamSensorSettings camSensor)
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(this.CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));
            // For example, a position of 123.4 becomes 1234. Values beyond ±3276.7 throw from
            // Convert.ToInt16.
            buffer.Add(Convert.ToInt16(camSensor.Sensor_Position / 0.1));
            buffer.Add(Convert.ToInt16(camSensor.Sensor_Window));
            buffer.Add(Convert.ToInt16(camSensor.Teeth_Tolerance / 0.1));
            buffer.Add(this.CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));

            return buffer;
        }

        /// <summary>
        /// Packs the cam sensor flags into 16 bits, using positions 0 to 4 only.
        /// </summary>
        ByteArray CamSensorFlags_GetBuffer(CamSensorFlagsType camSensorFlags)
        {
            BitArray flags = new BitArray(16, false);

            // True only when the border setting is Descida. Every other member gives false.
            flags.Set(0, camSensorFlags.CamSensor_Border == CamSensorFlagsType.CamSensorBorderEnum.Descida);
            flags.Set(1, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 1));
            flags.Set(2, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 0));
            flags.Set(3, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 1));
            flags.Set(4, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 0));

            byte[] auxOutFlags = BitMisc.FromReverseBitArray(flags);

            ByteArray buffer = new ByteArray();
            buffer.Add(auxOutFlags);
            return buffer;
        }

        /// <summary>
        /// Builds the 32-bit eGate control flag block from this.Ajuste.Config.EGateCtrl_Flags.
        /// Positions 0 to 28 are assigned and 29 to 31 stay false.
        /// </summary>
        ByteArray EGateCtrlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray eGateCtrlFlags = new BitArray(32, false);

            eGateCtrlFlags.Set(0, this.Ajuste.Config.EGateCtrl_Flags.Enabled);

            // Mode and operation type each take four bits, high bit first, in positions 1 to 4 and
            // 5 to 8. A value above 15 loses its upper bits.
            BitArray ctrlMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EGateCtrl_Flags.Mode) });
            eGateCtrlFlags.Set(1, ctrlMode[3]);
            eGateCtrlFlags.Set(2, ctrlMode[2]);
            eGateCtrlFlags.Set(3, ctrlMode[1]);
            eGateCtrlFlags.Set(4, ctrlMode[0]);

            BitArray operationType = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EGateCtrl_Flags.OperationType) });
            eGateCtrlFlags.Set(5, operationType[3]);
            eGateCtrlFlags.Set(6, operationType[2]);
            eGateCtrlFlags.Set(7, operationType[1]);
            eGateCtrlFlags.Set(8, operationType[0]);

            eGateCtrlFlags.Set(9, this.Ajuste.Config.EGateCtrl_Flags.BoostPlus_En);
            eGateCtrlFlags.Set(10, this.Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V);

            // Six-bit field in positions 11 to 16, covering values 0 to 63. For example, 37
            // (binary 100101) sets positions 11 to 16 to true, false, false, true, false, true.
            BitArray controlReaction = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EGateCtrl_Flags.ControlReaction) });
            eGateCtrlFlags.Set(11, controlReaction[5]);
            eGateCtrlFlags.Set(12, controlReaction[4]);
            eGateCtrlFlags.Set(13, controlReaction[3]);
            eGateCtrlFlags.Set(14, controlReaction[2]);
            eGateCtrlFlags.Set(15, controlReaction[1]);
            eGateCtrlFlags.Set(16, controlReaction[0]);

            eGateCtrlFlags.Set(17, this.Ajuste.Config.EGateCtrl_Flags.ALS_En);
            eGateCtrlFlags.Set(18, this.Ajuste.Config.EGateCtrl_Flags.OffSet_En);
            eGateCtrlFlags.Set(19, this.Ajuste.Config.EGateCtrl_Flags.IdlePos_En);

            // Two-bit idle position mode in positions 20 and 21.
            BitArray idlePosMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode) });
            eGateCtrlFlags.Set(20, idlePosMode[1]);
            eGateCtrlFlags.Set(21, idlePosMode[0]);

            eGateCtrlFlags.Set(22, this.Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl);
            eGateCtrlFlags.Set(23, this.Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated);
            eGateCtrlFlags.Set(24, this.Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated);
            eGateCtrlFlags.Set(25, this.Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En);
            eGateCtrlFlags.Set(26, this.Ajuste.Config.EGateCtrl_Flags.CorrectionByTPS_En);
            eGateCtrlFlags.Set(27, this.Ajuste.Config.EGateCtrl_Flags.PosProtect_Off);
            eGateCtrlFlags.Set(28, this.Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En);

            // As in the other builders, the final byte layout depends on
            // BitMisc.FromReverseBitArray interpreting position 0 consistently with the positions
            // set above.
            byte[] data = BitMisc.FromReverseBitArray(eGateCtrlFlags);
            buffer.Add(data);

            return buffer;
        }
    }
}
