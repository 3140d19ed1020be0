/*
 * Packs tuning settings into ByteArray buffers: flag groups become fixed-width bit fields, and
 * numeric settings become scaled 16-bit integers. Each flag method starts from an all-false
 * BitArray of fixed length and writes each setting at a fixed index. Multi-bit values are written
 * with their highest requested bit at the lowest index, and the array is then passed through
 * BitMisc.FromReverseBitArray before being added to a new ByteArray. The stage, VVTI and cam
 * sensor methods place their flags buffer first and then append their numeric fields. Some methods
 * read the shared Ajuste.Config and others read only their argument; each call builds a new
 * buffer.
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

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_183 : IConverter
    {
        #region Eletro 2
        /// <summary>
        /// Builds the 64-bit AuxOutFlags4 block from Ajuste.Config.AuxOutFlags4. Every position
        /// from 0 to 63 is assigned, so a new setting needs a position taken from an existing one.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray auxOutFlags4BitArray = new BitArray(64, false);

            //Inj_Lambda_FastProt_Mode
            BitArray injFastProtBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            // The mode is converted to Int16 and its two lowest bits are copied with bit 1 first.
            // For example, mode 2 (binary 10) sets position 0 true and position 1 false. Bits
            // above bit 1 are dropped, and a value outside the Int16 range makes Convert.ToInt16
            // throw OverflowException.
            auxOutFlags4BitArray.Set(0, injFastProtBitArray[1]);
            auxOutFlags4BitArray.Set(1, injFastProtBitArray[0]);

            //GPS_En
            auxOutFlags4BitArray.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);

            //TwoStep_MaxETC_En
            auxOutFlags4BitArray.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);

            //MAP_ExternalSensor_En
            auxOutFlags4BitArray.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);

            //WheelSpeed_En
            auxOutFlags4BitArray.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);

            //GPSSpeed_En
            auxOutFlags4BitArray.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);

            //AcelerometerSpeed_En
            auxOutFlags4BitArray.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);

            //WheelSpeed_Lock_En
            auxOutFlags4BitArray.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);

            //Idle_Speed_En
            auxOutFlags4BitArray.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);

            //LeftTurn_Input_Inv
            auxOutFlags4BitArray.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);

            //RightTurn_Input_Inv
            auxOutFlags4BitArray.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);

            //LowBeam_Input_Inv
            auxOutFlags4BitArray.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);

            //HighBeam_Input_Inv
            auxOutFlags4BitArray.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);

            //TransbreakPulse_2Step_En
            auxOutFlags4BitArray.Set(14, Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);

            //TransbreakPulse_3Step_En
            auxOutFlags4BitArray.Set(15, Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);

            //ThreeStepLockTimeEN
            auxOutFlags4BitArray.Set(16, Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);

            //Burnout_Initialization_Mode
            auxOutFlags4BitArray.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);

            //TwoStep_Cut_On
            auxOutFlags4BitArray.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);

            //TwoStep_Ret_On
            auxOutFlags4BitArray.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);

            //GearController_PwrRed_Dyn
            auxOutFlags4BitArray.Set(20, Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);

            //TransbreakPulse_Align_2Step_En
            auxOutFlags4BitArray.Set(21, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);

            //TransbreakPulse_Align_3Step_En
            auxOutFlags4BitArray.Set(22, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);

            //GearChangeOut_PwrRed_Dyn
            auxOutFlags4BitArray.Set(23, Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);

            //GearDetection_Anl_Mode
            auxOutFlags4BitArray.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1));
            // Positions 24 and 25 take bits 1 and 0 of GearDetection_Anl_Mode, in that order. This
            // is the same highest-first order used for the other two-bit fields.
            auxOutFlags4BitArray.Set(25, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0));

            //FlexFuel_En
            auxOutFlags4BitArray.Set(26, Ajuste.Config.AuxOutFlags4.FlexFuel_En);

            //MechFuel_En
            auxOutFlags4BitArray.Set(27, Ajuste.Config.AuxOutFlags4.MechFuel_En);

            //MechFuel_StartMode
            auxOutFlags4BitArray.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1));
            // Positions 28 and 29 hold MechFuel_StartMode, with bit 1 written before bit 0.
            auxOutFlags4BitArray.Set(29, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0));

            //MechFuel_Input_Inv
            auxOutFlags4BitArray.Set(30, Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);

            //FlexFuel_Ignore_Crank
            auxOutFlags4BitArray.Set(31, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);

            //FlexFuel_Ignore_Load
            auxOutFlags4BitArray.Set(32, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);

            //GearDetect_R_Switch_Inv
            auxOutFlags4BitArray.Set(33, Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv);

            //GearDetect_D_Switch_Inv
            auxOutFlags4BitArray.Set(34, Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv);

            //TransbreakPulse_InvertOutput2
            auxOutFlags4BitArray.Set(35, Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2);

            //Eletro2_InvertOutput
            auxOutFlags4BitArray.Set(36, Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput);

            //Nitro2_Mode
            auxOutFlags4BitArray.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 2));
            // Positions 37 to 39 take three bits of Nitro2_Mode_OLD: bit 2 at 37, bit 1 at 38 and
            // bit 0 at 39.
            auxOutFlags4BitArray.Set(38, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 1));
            auxOutFlags4BitArray.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 0));

            //Nitro2_SaidaProgressivaEN
            auxOutFlags4BitArray.Set(40, Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);

            //Nitro2_SinalSaida
            auxOutFlags4BitArray.Set(41, Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);

            //Nitro2_TempEN
            auxOutFlags4BitArray.Set(42, Ajuste.Config.AuxOutFlags4.Nitro2_TempEN);

            //Nitro2_SwitchMode
            auxOutFlags4BitArray.Set(43, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 1));
            // Positions 43 and 44 hold Nitro2_SwitchMode, highest requested bit first.
            auxOutFlags4BitArray.Set(44, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 0));

            //Nitro2_InvertInput
            auxOutFlags4BitArray.Set(45, Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput);

            //FlyWheel_En
            auxOutFlags4BitArray.Set(46, Ajuste.Config.AuxOutFlags4.FlyWheel_En);

            //ComVar_En
            auxOutFlags4BitArray.Set(47, Ajuste.Config.AuxOutFlags4.ComVar_En);

            //VVTI_En
            auxOutFlags4BitArray.Set(48, Ajuste.Config.AuxOutFlags4.VVTI_En);

            //Blip_En
            auxOutFlags4BitArray.Set(49, Ajuste.Config.AuxOutFlags4.Blip_En);

            //Blip_Button_Inv
            auxOutFlags4BitArray.Set(50, Ajuste.Config.AuxOutFlags4.Blip_Button_Inv);

            //GearChangeOut_DurationMode
            auxOutFlags4BitArray.Set(51, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 1));
            // Positions 51 and 52 hold GearChangeOut_DurationMode, with bit 1 then bit 0.
            auxOutFlags4BitArray.Set(52, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 0));

            //CamSensorDecoderEdge
            auxOutFlags4BitArray.Set(53, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 1));
            // Positions 53 and 54 hold CamSensorDecoderEdge, with bit 1 then bit 0.
            auxOutFlags4BitArray.Set(54, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 0));

            //Driveshaft_Resolution
            auxOutFlags4BitArray.Set(55, Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum.High);

            //RPMRead_Filter_En
            auxOutFlags4BitArray.Set(56, Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En);

            //DtLog_AdvancedDiag_En
            auxOutFlags4BitArray.Set(57, Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En);

            //DownShift_Button_Inv
            auxOutFlags4BitArray.Set(58, Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv);

            //BrakeSwitch_Inv
            auxOutFlags4BitArray.Set(59, Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv);

            //GearDetectionMode_New
            BitArray gearDetectionModeNewBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.GearDetectionMode_New) });
            // The last four positions take the four lowest bits of GearDetectionMode_New, most
            // significant first. For example, value 6 (binary 0110) gives 60 false, 61 true, 62
            // true and 63 false. Any higher bits are lost.
            auxOutFlags4BitArray.Set(60, gearDetectionModeNewBitArray[3]);
            auxOutFlags4BitArray.Set(61, gearDetectionModeNewBitArray[2]);
            auxOutFlags4BitArray.Set(62, gearDetectionModeNewBitArray[1]);
            auxOutFlags4BitArray.Set(63, gearDetectionModeNewBitArray[0]);

            // The array is only handed to BitMisc.FromReverseBitArray after all positions are set,
            // so every Set call above must come before this line.
            var reverseauxOutFlags4BitArray = BitMisc.FromReverseBitArray(auxOutFlags4BitArray);

            // Only the BitMisc result is added to the buffer; auxOutFlags4BitArray itself is not
            // added.
            result.Add(reverseauxOutFlags4BitArray);

            // The returned buffer holds only this one block, and callers append it where the block
            // belongs.
            return result;
        }

        /// <summary>
        /// Builds the traction control flag block from Ajuste.Config.TractionCtrlFlags. Positions 0
        /// to 32 are assigned and positions 33 to 63 stay false.
        /// </summary>
        private ByteArray TractionCtrlFlags_GetBuffer() // 64 bits
        {
            ByteArray result = new ByteArray();

            // Reading the config object once keeps every Set call below pointed at the same
            // TractionCtrlFlags instance.
            var tfcStage = Ajuste.Config.TractionCtrlFlags;

            // The array is created all false, so unassigned positions 33 to 63 go out as false.
            BitArray tractionCtrlFlagsBitArray = new BitArray(64, false);

            //TractionCtrlFlags.Enabled
            tractionCtrlFlagsBitArray.Set(0, tfcStage.Enabled);

            //tfcStage.Activation_Mode
            BitArray tfcStageActivationModeBitArray = new BitArray(new int[] { Convert.ToInt16(tfcStage.Activation_Mode) });
            // Activation_Mode fills three positions with its bits 2, 1 and 0. For example, mode 5
            // (binary 101) sets positions 1 and 3 true and position 2 false. A value of 8 or more
            // loses its upper bits.
            tractionCtrlFlagsBitArray.Set(1, tfcStageActivationModeBitArray[2]);
            tractionCtrlFlagsBitArray.Set(2, tfcStageActivationModeBitArray[1]);
            tractionCtrlFlagsBitArray.Set(3, tfcStageActivationModeBitArray[0]);

            //Activation_Input_Inv
            tractionCtrlFlagsBitArray.Set(4, tfcStage.Activation_Input_Inv);

            //MaxSpeed_En
            tractionCtrlFlagsBitArray.Set(5, tfcStage.MaxSpeed_En);

            //GearChange_Lock_En
            tractionCtrlFlagsBitArray.Set(6, tfcStage.GearChange_Lock_En);

            //ValidLaunch_Lock_En
            tractionCtrlFlagsBitArray.Set(7, tfcStage.ValidLaunch_Lock_En);

            //Initialization_Mode
            BitArray initializationModeBitArray = new BitArray(new int[] { Convert.ToInt16(tfcStage.Initialization_Mode) });
            // Initialization_Mode uses only two bits, so values above 3 are truncated to their low
            // two bits.
            tractionCtrlFlagsBitArray.Set(8, initializationModeBitArray[1]);
            tractionCtrlFlagsBitArray.Set(9, initializationModeBitArray[0]);

            //Selection_Mode
            BitArray selectionModeBitArray = new BitArray(new int[] { Convert.ToInt16(tfcStage.Selection_Mode) });
            // Selection_Mode takes positions 10 to 12, with bit 2 first. For example, 3 (binary
            // 011) gives 10 false, 11 true and 12 true.
            tractionCtrlFlagsBitArray.Set(10, selectionModeBitArray[2]);
            tractionCtrlFlagsBitArray.Set(11, selectionModeBitArray[1]);
            tractionCtrlFlagsBitArray.Set(12, selectionModeBitArray[0]);

            //TableX_Input_Inv
            tractionCtrlFlagsBitArray.Set(13, tfcStage.Table1_Input_Inv);
            // The eight input-inversion flags fill positions 13 to 20 in table order. The Table1
            // flag before this line takes 13, and the Up and Down flags take the last two
            // positions.
            tractionCtrlFlagsBitArray.Set(14, tfcStage.Table2_Input_Inv);
            tractionCtrlFlagsBitArray.Set(15, tfcStage.Table3_Input_Inv);
            tractionCtrlFlagsBitArray.Set(16, tfcStage.Table4_Input_Inv);
            tractionCtrlFlagsBitArray.Set(17, tfcStage.Table5_Input_Inv);
            tractionCtrlFlagsBitArray.Set(18, tfcStage.Table6_Input_Inv);
            tractionCtrlFlagsBitArray.Set(19, tfcStage.TableUp_Input_Inv);
            tractionCtrlFlagsBitArray.Set(20, tfcStage.TableDown_Input_Inv);

            //Control_Mode
            BitArray controlModeBitArray = new BitArray(new int[] { Convert.ToInt16(tfcStage.Control_Mode) });
            // Control_Mode occupies positions 21 to 23, with the same three-bit, highest-first
            // layout as Activation_Mode.
            tractionCtrlFlagsBitArray.Set(21, controlModeBitArray[2]);
            tractionCtrlFlagsBitArray.Set(22, controlModeBitArray[1]);
            tractionCtrlFlagsBitArray.Set(23, controlModeBitArray[0]);

            //Actuator_Retard
            tractionCtrlFlagsBitArray.Set(24, tfcStage.Actuator_Retard);

            //Actuator_CUT
            tractionCtrlFlagsBitArray.Set(25, tfcStage.Actuator_CUT);

            //Actuator_ETC
            tractionCtrlFlagsBitArray.Set(26, tfcStage.Actuator_ETC);

            //Output_Inv
            tractionCtrlFlagsBitArray.Set(27, tfcStage.Output_Inv);

            //BoostController1_EN
            tractionCtrlFlagsBitArray.Set(28, tfcStage.BoostController1_EN);

            //BoostController2_EN
            tractionCtrlFlagsBitArray.Set(29, tfcStage.BoostController2_EN);

            //eGate_EN
            tractionCtrlFlagsBitArray.Set(30, tfcStage.eGate_EN);

            //RPM_Ref
            tractionCtrlFlagsBitArray.Set(31, tfcStage.RPM_Ref);

            //Actuator_Torque
            tractionCtrlFlagsBitArray.Set(32, tfcStage.Actuator_Torque);

            // Same final step as the AuxOutFlags4 block: the full 64-position array goes through
            // BitMisc.FromReverseBitArray.
            var reversetractionCtrlFlagsBitArray = BitMisc.FromReverseBitArray(tractionCtrlFlagsBitArray);

            result.Add(reversetractionCtrlFlagsBitArray);

            return result;
        }

        #endregion

        #region Aux_Outputs
        /// <summary>
        /// Packs one generic output's settings into a 16-position flag block. The settings come
        /// from the argument rather than from Ajuste.Config, so the same method serves any output
        /// passed in. Positions 12 to 15 stay false.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(FTManager_Bll.FTAdjust.Configuration.FlagsType.GenericOutputFlagsType genericOutput)
        {
            ByteArray result = new ByteArray();

            BitArray useNitrousBitArray = new BitArray(16, false);

            //Enabled
            useNitrousBitArray.Set(0, genericOutput.Enabled);

            //ActivationMode
            BitArray radioDriverBitArray = new BitArray(new int[] { Convert.ToInt16(genericOutput.ActivationMode) });
            // ActivationMode takes positions 1 to 3 from its bits 2, 1 and 0. For example, 4
            // (binary 100) sets only position 1.
            useNitrousBitArray.Set(1, radioDriverBitArray[2]);
            useNitrousBitArray.Set(2, radioDriverBitArray[1]);
            useNitrousBitArray.Set(3, radioDriverBitArray[0]);

            //InputSource
            BitArray genericOutputInputBitArray = new BitArray(new int[] { Convert.ToInt16(genericOutput.InputSource) });
            // InputSource uses positions 4 to 6 with the same three-bit layout, so values above 7
            // lose their upper bits.
            useNitrousBitArray.Set(4, genericOutputInputBitArray[2]);
            useNitrousBitArray.Set(5, genericOutputInputBitArray[1]);
            useNitrousBitArray.Set(6, genericOutputInputBitArray[0]);

            //InputInverted
            useNitrousBitArray.Set(7, genericOutput.InputInverted);

            //OutputMode
            BitArray outputModeBitArray = new BitArray(new int[] { Convert.ToInt16(genericOutput.OutputMode) });
            // OutputMode fills positions 8 to 10 in the same highest-first order.
            useNitrousBitArray.Set(8, outputModeBitArray[2]);
            useNitrousBitArray.Set(9, outputModeBitArray[1]);
            useNitrousBitArray.Set(10, outputModeBitArray[0]);

            //OutputInverted
            useNitrousBitArray.Set(11, genericOutput.OutputInverted);

            // The flag block only reaches the buffer through BitMisc.FromReverseBitArray, as in
            // the other flag builders.
            var reversegenericOutputBitArray = BitMisc.FromReverseBitArray(useNitrousBitArray);

            result.Add(reversegenericOutputBitArray);

            return result;
        }
        #endregion

        #region MechFuel
        /// <summary>
        /// Lays out one mechanical fuel stage: its flag block first, then ten Int16 values in this
        /// order. Reordering the Add calls changes the sequence the buffer receives.
        /// </summary>
        private ByteArray MechFuelStage_GetBuffer(MechFuelStage mechFuelStage)
        {
            var result = new ByteArray();

            result.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));
            // The RPM limits are converted as they are, with no scaling. Convert.ToInt16 rounds a
            // fractional value and throws OverflowException above 32767.
            result.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
            result.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));
            // Time values are stored in hundredths. For example, 12.5 / 0.01 is about 1250, and
            // Convert.ToInt16 rounds to the nearest integer, which absorbs small floating-point
            // error. The largest value that fits is 327.67, and anything above it throws.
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
        /// Builds the 16-position flag block for a mechanical fuel stage. Only positions 0 to 2
        /// carry settings, and the rest stay false.
        /// </summary>
        private ByteArray MechFuelStageFlags_GetBuffer(MechFuelStageFlagsType mechFuelStageFlags) // 16 bits
        {
            BitArray mechFuelStageFlagsBitArray = new BitArray(16, false);

            // Enabled, Output_Inv and Transbrake_On take positions 0, 1 and 2 in the order of
            // these three calls.
            mechFuelStageFlagsBitArray.Set(0, mechFuelStageFlags.Enabled);
            mechFuelStageFlagsBitArray.Set(1, mechFuelStageFlags.Output_Inv);
            mechFuelStageFlagsBitArray.Set(2, mechFuelStageFlags.Transbrake_On);

            // The array goes through BitMisc.FromReverseBitArray before being wrapped in a new
            // ByteArray, matching the other flag blocks.
            var reverseMechFuelStageFlagsBitArray = BitMisc.FromReverseBitArray(mechFuelStageFlagsBitArray);

            var result = new ByteArray();

            result.Add(reverseMechFuelStageFlagsBitArray);

            return result;
        }
        #endregion

        #region VVTI
        /// <summary>
        /// Lays out the VVTI settings: the flag block, then the output frequency, three duty values
        /// and three PID gains, each as an Int16.
        /// </summary>
        private ByteArray VVTI_GetBuffer(VVTISettings vvti)
        {
            var result = new ByteArray();

            result.Add(VVTIFlags_GetBuffer(vvti.VVTIFlags));
            // Output_Freq is sent without scaling, so its value must stay within the Int16 range.
            result.Add(Convert.ToInt16(vvti.Output_Freq));
            // Duty values are stored in tenths. For example, 45.5 becomes 455, and the largest
            // value that fits is 3276.7.
            result.Add(Convert.ToInt16(vvti.Duty_Min / 0.1));
            result.Add(Convert.ToInt16(vvti.Duty_Max / 0.1));
            result.Add(Convert.ToInt16(vvti.Duty_Base / 0.1));
            // The gains are stored in thousandths. For example, 1.25 becomes 1250, and any gain
            // above 32.767 makes Convert.ToInt16 throw OverflowException.
            result.Add(Convert.ToInt16(vvti.P_Gain / 0.001));
            result.Add(Convert.ToInt16(vvti.I_Gain / 0.001));
            result.Add(Convert.ToInt16(vvti.D_Gain / 0.001));

            return result;
        }

        /// <summary>
        /// Builds the 16-position VVTI flag block. Positions 0 to 4 carry settings and positions 5
        /// to 15 stay false.
        /// </summary>
        private ByteArray VVTIFlags_GetBuffer(VVTIFlagsType vVTIFlags) // 16 bits
        {
            BitArray VVTIFlagsBitArray = new BitArray(16, false);

            VVTIFlagsBitArray.Set(0, vVTIFlags.Enabled);
            // Sensor_Type takes two positions, with bit 1 at position 1 and bit 0 at position 2.
            VVTIFlagsBitArray.Set(1, BitMisc.GetBit(vVTIFlags.Sensor_Type, 1));
            VVTIFlagsBitArray.Set(2, BitMisc.GetBit(vVTIFlags.Sensor_Type, 0));
            VVTIFlagsBitArray.Set(3, vVTIFlags.Output_Inv);
            // Only bit 0 of Actuator_Mode is written, so the field holds one bit.
            VVTIFlagsBitArray.Set(4, BitMisc.GetBit(vVTIFlags.Actuator_Mode, 0));

            // The flag array passes through BitMisc.FromReverseBitArray before being added, as in
            // the other flag builders.
            var reverseVVTIFlagsBitArray = BitMisc.FromReverseBitArray(VVTIFlagsBitArray);

            var result = new ByteArray();

            result.Add(reverseVVTIFlagsBitArray);

            return result;
        }
        #endregion

        #region Camsensor Teeth
        /// <summary>
        /// Writes the cam sync teeth table as pairs of UInt16 values, one pair per entry and then
        /// one pair per empty slot. When the table holds no more than CAMSYNCSETUPTABLECAPACITY
        /// entries, the output has exactly that many pairs.
        /// </summary>
        private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
        {
            var arr = new ByteArray();

            CamSyncSetupItem item = null;
            // Entries are written in the order table.Table.Keys yields them, and each key is used
            // to look up its item.
            foreach (int n in table.Table.Keys)
            {
                item = table.Table[n];
                // Teeth positions are stored in tenths. For example, 12.5 becomes 125. A negative
                // value, or one above 6553.5, makes Convert.ToUInt16 throw OverflowException.
                arr.Add(Convert.ToUInt16(item.TeethStart * 10d));
                arr.Add(Convert.ToUInt16(item.TeethEnd * 10d));
            }

            // fill the rest with zeros
            for (int i = 0; i < (CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count); i++)
            {
                // Each padding slot uses a newly constructed item whose TeethStart and TeethEnd
                // are written without the tenths scaling. If the table already holds the full
                // capacity or more, the loop condition is false at once and no padding is added.
                item = new CamSyncSetupItem();
                arr.Add(Convert.ToUInt16(item.TeethStart));
                arr.Add(Convert.ToUInt16(item.TeethEnd));
            }

            // The buffer holds the used entries followed by the padding, in that order.
            return arr;
        }

        /// <summary>
        /// Lays out the cam sensor settings: the flag block, three Int16 values, and then the full
        /// teeth table buffer.
        /// </summary>
        private ByteArray CamSensor_GetBuffer(CamSensorSettings camSensor)
        {
            var result = new ByteArray();

            result.Add(CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));
            // The sensor position is stored in tenths. For example, 90.5 becomes 905. The window
            // on the next line is sent unscaled.
            result.Add(Convert.ToInt16(camSensor.Sensor_Position / 0.1));
            result.Add(Convert.ToInt16(camSensor.Sensor_Window));
            result.Add(Convert.ToInt16(camSensor.Teeth_Tolerance / 0.1));
            // The teeth table comes last, and its length depends on the table capacity.
            result.Add(CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));

            return result;
        }

        /// <summary>
        /// Builds the 16-position cam sensor flag block. Positions 0 to 4 carry settings and the
        /// rest stay false.
        /// </summary>
        private ByteArray CamSensorFlags_GetBuffer(CamSensorFlagsType camSensorFlags)
        {
            BitArray camSensorFlagsBitArray = new BitArray(16, false);

            // Position 0 is true only when CamSensor_Border equals Descida; any other border value
            // leaves it false.
            camSensorFlagsBitArray.Set(0, camSensorFlags.CamSensor_Border == CamSensorFlagsType.CamSensorBorderEnum.Descida);
            // CamSensor_Mode takes positions 1 and 2, and CamSensor_DecoderBorder takes positions
            // 3 and 4. Each is written highest requested bit first.
            camSensorFlagsBitArray.Set(1, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 1));
            camSensorFlagsBitArray.Set(2, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 0));
            camSensorFlagsBitArray.Set(3, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 1));
            camSensorFlagsBitArray.Set(4, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 0));

            // The flag array passes through BitMisc.FromReverseBitArray and is then placed in its
            // own ByteArray.
            var reverseCamSensorFlagsBitArray = BitMisc.FromReverseBitArray(camSensorFlagsBitArray);

            var result = new ByteArray();

            result.Add(reverseCamSensorFlagsBitArray);

            return result;
        }
        #endregion

        #region EGate
        /// <summary>
        /// Builds the 32-position EGate control flag block from Ajuste.Config.EGateCtrl_Flags.
        /// Positions 0 to 28 are assigned and positions 29 to 31 stay false.
        /// </summary>
        private ByteArray EGateCtrlFlags_GetBuffer() // 32 bits
        {
            var result = new ByteArray();

            // The array is created all false, so positions that are never assigned go out as
            // false.
            BitArray eGateCtrl_Flags_BitArray = new BitArray(32, false);

            //EGateCtrl_Flags.Enabled
            eGateCtrl_Flags_BitArray.Set(0, Ajuste.Config.EGateCtrl_Flags.Enabled);

            //Mode
            BitArray Mode_BitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.Mode) });
            // Mode takes its four lowest bits, most significant first. For example, 9 (binary
            // 1001) sets positions 1 and 4 true and positions 2 and 3 false.
            eGateCtrl_Flags_BitArray.Set(1, Mode_BitArray[3]);
            eGateCtrl_Flags_BitArray.Set(2, Mode_BitArray[2]);
            eGateCtrl_Flags_BitArray.Set(3, Mode_BitArray[1]);
            eGateCtrl_Flags_BitArray.Set(4, Mode_BitArray[0]);

            //OperationType
            BitArray OperationType_BitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.OperationType) });
            // OperationType uses the same four-bit layout at positions 5 to 8.
            eGateCtrl_Flags_BitArray.Set(5, OperationType_BitArray[3]);
            eGateCtrl_Flags_BitArray.Set(6, OperationType_BitArray[2]);
            eGateCtrl_Flags_BitArray.Set(7, OperationType_BitArray[1]);
            eGateCtrl_Flags_BitArray.Set(8, OperationType_BitArray[0]);

            //BoostPlus_En
            eGateCtrl_Flags_BitArray.Set(9, Ajuste.Config.EGateCtrl_Flags.BoostPlus_En);

            //BoostPlus_BtnAct_12V
            eGateCtrl_Flags_BitArray.Set(10, Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V);

            //ControlReaction
            BitArray ControlReaction_BitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.ControlReaction) });
            // ControlReaction is the widest field, taking six bits at positions 11 to 16. For
            // example, 37 (binary 100101) sets 11, 14 and 16 true. Values of 64 or more lose their
            // upper bits.
            eGateCtrl_Flags_BitArray.Set(11, ControlReaction_BitArray[5]);
            eGateCtrl_Flags_BitArray.Set(12, ControlReaction_BitArray[4]);
            eGateCtrl_Flags_BitArray.Set(13, ControlReaction_BitArray[3]);
            eGateCtrl_Flags_BitArray.Set(14, ControlReaction_BitArray[2]);
            eGateCtrl_Flags_BitArray.Set(15, ControlReaction_BitArray[1]);
            eGateCtrl_Flags_BitArray.Set(16, ControlReaction_BitArray[0]);

            //ALS_En
            eGateCtrl_Flags_BitArray.Set(17, Ajuste.Config.EGateCtrl_Flags.ALS_En);

            //OffSet_En
            eGateCtrl_Flags_BitArray.Set(18, Ajuste.Config.EGateCtrl_Flags.OffSet_En);

            //IdlePos_En
            eGateCtrl_Flags_BitArray.Set(19, Ajuste.Config.EGateCtrl_Flags.IdlePos_En);

            //IdlePos_Mode
            BitArray IdlePos_Mode_BitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode) });
            // IdlePos_Mode takes two bits, with bit 1 at position 20 and bit 0 at position 21.
            eGateCtrl_Flags_BitArray.Set(20, IdlePos_Mode_BitArray[1]);
            eGateCtrl_Flags_BitArray.Set(21, IdlePos_Mode_BitArray[0]);

            //Map_PosCtrl
            eGateCtrl_Flags_BitArray.Set(22, Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl);

            //EGate1_Calibrated
            eGateCtrl_Flags_BitArray.Set(23, Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated);

            //EGate2_Calibrated
            eGateCtrl_Flags_BitArray.Set(24, Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated);

            //IntegralWindUp_En
            eGateCtrl_Flags_BitArray.Set(25, Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En);

            //CorrectionByTPS_En
            eGateCtrl_Flags_BitArray.Set(26, Ajuste.Config.EGateCtrl_Flags.CorrectionByTPS_En);

            //PosProtect_Off
            eGateCtrl_Flags_BitArray.Set(27, Ajuste.Config.EGateCtrl_Flags.PosProtect_Off);

            //EGatePreLoadClosed_En
            eGateCtrl_Flags_BitArray.Set(28, Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En);

            // The array is passed to BitMisc.FromReverseBitArray only after position 28 is set, so
            // every assignment has to come before this line.
            var reversedGateCtrl_FlagsBitArray = BitMisc.FromReverseBitArray(eGateCtrl_Flags_BitArray);

            result.Add(reversedGateCtrl_FlagsBitArray);

            // The returned buffer holds this single flag block.
            return result;
        }
        #endregion
    }
}
