/*
 * Packs groups of adjustment settings into ByteArray buffers, for the partial Converter_164 class.
 * Boolean flags go into a fixed-size BitArray, each at a fixed position. Multi-bit mode fields are
 * spread over neighbouring positions with the most significant bit first.
 * BitMisc.FromReverseBitArray then turns the bits into bytes, which are appended to a new
 * ByteArray. Numeric settings are divided by a resolution step and appended as Int16 or UInt16
 * fixed-point values. The composite builders call their flags helper first and then append
 * scalars, so the order of Add calls is the record layout and must not be rearranged.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.Util;
using System;
using System.Collections;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_164 : IConverter
    {
        /// <summary>
        /// Reads every setting from Ajuste.Config.AuxOutFlags3 and fills all 64 positions of a
        /// BitArray, so no position keeps its false default. Each position number is part of the
        /// layout the bytes are read against. Moving or reusing a position shifts the meaning of
        /// every consumer of that bit. Position numbers are BitArray indices; how they map onto
        /// bits in the output bytes is decided by BitMisc.FromReverseBitArray.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray AuxOutFlags3_Buffer = new ByteArray();

            // Starts with all 64 positions false; any position never Set would stay 0 in the
            // packed output.
            BitArray AuxOutFlags3_Bits = new BitArray(64, false);
            AuxOutFlags3_Bits.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            AuxOutFlags3_Bits.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            AuxOutFlags3_Bits.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            AuxOutFlags3_Bits.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);
            // A one-element Int32 array yields a 32-bit BitArray in which index 0 is the least
            // significant bit. Only indices 2, 1 and 0 are read, so this mode is a 3-bit field
            // written most significant bit first. Example: value 5 (binary 101) sets positions 4,
            // 5 and 6 to true, false, true. Bits above index 2 are dropped without error, so 8
            // would encode like 0. Convert.ToInt16 throws OverflowException if the enum's
            // underlying value is outside the Int16 range.
            BitArray b_GearController_SensorType = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            AuxOutFlags3_Bits.Set(4, b_GearController_SensorType[2]);
            AuxOutFlags3_Bits.Set(5, b_GearController_SensorType[1]);
            AuxOutFlags3_Bits.Set(6, b_GearController_SensorType[0]);
            AuxOutFlags3_Bits.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            AuxOutFlags3_Bits.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            AuxOutFlags3_Bits.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            AuxOutFlags3_Bits.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            AuxOutFlags3_Bits.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            AuxOutFlags3_Bits.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            AuxOutFlags3_Bits.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            AuxOutFlags3_Bits.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);
            // Two-bit mode using the same scheme: index 1 goes to position 15 and index 0 to
            // position 16. Example: value 2 (binary 10) gives true at 15 and false at 16. Values
            // of 4 or more lose their upper bits.
            BitArray b_Wheelie_CutStages_Mode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            AuxOutFlags3_Bits.Set(15, b_Wheelie_CutStages_Mode[1]);
            AuxOutFlags3_Bits.Set(16, b_Wheelie_CutStages_Mode[0]);
            AuxOutFlags3_Bits.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            AuxOutFlags3_Bits.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            AuxOutFlags3_Bits.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            AuxOutFlags3_Bits.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            AuxOutFlags3_Bits.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            AuxOutFlags3_Bits.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            AuxOutFlags3_Bits.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            AuxOutFlags3_Bits.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            AuxOutFlags3_Bits.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);
            // Both DiffCtrl modes are 2-bit fields, high bit first, occupying positions 26–27 and
            // 28–29.
            BitArray b_DiffCtrl_BtnMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            AuxOutFlags3_Bits.Set(26, b_DiffCtrl_BtnMode[1]);
            AuxOutFlags3_Bits.Set(27, b_DiffCtrl_BtnMode[0]);
            BitArray b_DiffCtrl_HBridgeMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            AuxOutFlags3_Bits.Set(28, b_DiffCtrl_HBridgeMode[1]);
            AuxOutFlags3_Bits.Set(29, b_DiffCtrl_HBridgeMode[0]);
            AuxOutFlags3_Bits.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            AuxOutFlags3_Bits.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            AuxOutFlags3_Bits.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            AuxOutFlags3_Bits.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            AuxOutFlags3_Bits.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);
            BitArray b_TwoStep_CANSource = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            AuxOutFlags3_Bits.Set(35, b_TwoStep_CANSource[1]);
            AuxOutFlags3_Bits.Set(36, b_TwoStep_CANSource[0]);
            AuxOutFlags3_Bits.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
            AuxOutFlags3_Bits.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            AuxOutFlags3_Bits.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            AuxOutFlags3_Bits.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            AuxOutFlags3_Bits.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            AuxOutFlags3_Bits.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            AuxOutFlags3_Bits.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);
            AuxOutFlags3_Bits.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            AuxOutFlags3_Bits.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);
            // The 2-bit Adjust_Changer_Mode field takes positions 46 and 47. The local variable
            // name differs from the property it reads, but the source is Adjust_Changer_Mode.
            BitArray b_Ajuste_Changer_Mode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            AuxOutFlags3_Bits.Set(46, b_Ajuste_Changer_Mode[1]);
            AuxOutFlags3_Bits.Set(47, b_Ajuste_Changer_Mode[0]);
            AuxOutFlags3_Bits.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            AuxOutFlags3_Bits.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            AuxOutFlags3_Bits.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            AuxOutFlags3_Bits.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            AuxOutFlags3_Bits.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            AuxOutFlags3_Bits.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            AuxOutFlags3_Bits.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);
            AuxOutFlags3_Bits.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);
            // Two-bit switch mode at positions 56–57. Value 1 writes false at 56 and true at 57.
            BitArray b_PitLimit_SwitchMode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            AuxOutFlags3_Bits.Set(56, b_PitLimit_SwitchMode[1]);
            AuxOutFlags3_Bits.Set(57, b_PitLimit_SwitchMode[0]);
            AuxOutFlags3_Bits.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);
            AuxOutFlags3_Bits.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
            AuxOutFlags3_Bits.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
            AuxOutFlags3_Bits.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            AuxOutFlags3_Bits.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
            AuxOutFlags3_Bits.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);

            // Packing happens only after all positions are set; the bits are copied here, so later
            // changes to the BitArray would not reach the buffer.
            byte[] AuxOutFlags3_Bytes = BitMisc.FromReverseBitArray(AuxOutFlags3_Bits);
            AuxOutFlags3_Buffer.Add(AuxOutFlags3_Bytes);

            return AuxOutFlags3_Buffer;
        }

        /// <summary>
        /// Builds the AuxOutFlags4 group from Ajuste.Config.AuxOutFlags4 into 64 positions, all of
        /// them assigned. It mixes three encodings for multi-bit modes: enum values split through a
        /// BitArray, numeric fields split through BitMisc.GetBit, and single-bit comparisons
        /// against one enum member.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            ByteArray AuxOutFlags4_Buffer = new ByteArray();

            BitArray AuxOutFlags4_Bits = new BitArray(64, false);
            // This 2-bit mode starts at position 0, so positions 0–1 hold its high and low bits.
            BitArray b_Inj_Lambda_FastProt_Mode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            AuxOutFlags4_Bits.Set(00, b_Inj_Lambda_FastProt_Mode[1]);
            AuxOutFlags4_Bits.Set(01, b_Inj_Lambda_FastProt_Mode[0]);
            AuxOutFlags4_Bits.Set(02, Ajuste.Config.AuxOutFlags4.GPS_En);
            AuxOutFlags4_Bits.Set(03, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            AuxOutFlags4_Bits.Set(04, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            AuxOutFlags4_Bits.Set(05, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            AuxOutFlags4_Bits.Set(06, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            AuxOutFlags4_Bits.Set(07, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            AuxOutFlags4_Bits.Set(08, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            AuxOutFlags4_Bits.Set(09, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);
            AuxOutFlags4_Bits.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            AuxOutFlags4_Bits.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            AuxOutFlags4_Bits.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            AuxOutFlags4_Bits.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);
            AuxOutFlags4_Bits.Set(14, Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
            AuxOutFlags4_Bits.Set(15, Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);
            AuxOutFlags4_Bits.Set(16, Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            // Equality test collapses the initialization mode to one bit: true only when it is ON;
            // every other member encodes as false.
            AuxOutFlags4_Bits.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
            AuxOutFlags4_Bits.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            AuxOutFlags4_Bits.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
            AuxOutFlags4_Bits.Set(20, Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
            AuxOutFlags4_Bits.Set(21, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            AuxOutFlags4_Bits.Set(22, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);
            AuxOutFlags4_Bits.Set(23, Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);
            // BitMisc.GetBit is asked for index 1, then index 0, which matches the high-bit-first
            // order used with BitArray elsewhere in this method. GearDetection_Anl_Mode therefore
            // takes positions 24–25.
            AuxOutFlags4_Bits.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1));
            AuxOutFlags4_Bits.Set(25, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0));
            AuxOutFlags4_Bits.Set(26, Ajuste.Config.AuxOutFlags4.FlexFuel_En);
            AuxOutFlags4_Bits.Set(27, Ajuste.Config.AuxOutFlags4.MechFuel_En);
            AuxOutFlags4_Bits.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1));
            AuxOutFlags4_Bits.Set(29, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0));
            AuxOutFlags4_Bits.Set(30, Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);
            AuxOutFlags4_Bits.Set(31, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);
            AuxOutFlags4_Bits.Set(32, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);
            AuxOutFlags4_Bits.Set(33, Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv);
            AuxOutFlags4_Bits.Set(34, Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv);
            AuxOutFlags4_Bits.Set(35, Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2);
            AuxOutFlags4_Bits.Set(36, Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput);
            // Three indices (2, 1, 0) are requested, so Nitro2_Mode_OLD spans positions 37–39.
            AuxOutFlags4_Bits.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 2));
            AuxOutFlags4_Bits.Set(38, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 1));
            AuxOutFlags4_Bits.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 0));
            AuxOutFlags4_Bits.Set(40, Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);
            // True only when the output signal setting equals Invertida, compared against an enum
            // nested in AuxOutFlagsType rather than AuxOutFlags4Type.
            AuxOutFlags4_Bits.Set(41, Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            AuxOutFlags4_Bits.Set(42, Ajuste.Config.AuxOutFlags4.Nitro2_TempEN);
            AuxOutFlags4_Bits.Set(43, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 1));
            AuxOutFlags4_Bits.Set(44, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 0));
            AuxOutFlags4_Bits.Set(45, Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput);
            AuxOutFlags4_Bits.Set(46, Ajuste.Config.AuxOutFlags4.FlyWheel_En);
            AuxOutFlags4_Bits.Set(47, Ajuste.Config.AuxOutFlags4.ComVar_En);
            AuxOutFlags4_Bits.Set(48, Ajuste.Config.AuxOutFlags4.VVTI_En);
            AuxOutFlags4_Bits.Set(49, Ajuste.Config.AuxOutFlags4.Blip_En);
            AuxOutFlags4_Bits.Set(50, Ajuste.Config.AuxOutFlags4.Blip_Button_Inv);
            // GearChangeOut_DurationMode (positions 51–52) and CamSensorDecoderEdge (positions
            // 53–54) are each two bits wide, high bit first.
            AuxOutFlags4_Bits.Set(51, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 1));
            AuxOutFlags4_Bits.Set(52, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 0));
            AuxOutFlags4_Bits.Set(53, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 1));
            AuxOutFlags4_Bits.Set(54, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 0));
            // One bit for the driveshaft resolution: true only for High, false for any other
            // member.
            AuxOutFlags4_Bits.Set(55, Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum.High);
            AuxOutFlags4_Bits.Set(56, Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En);
            AuxOutFlags4_Bits.Set(57, Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En);
            AuxOutFlags4_Bits.Set(58, Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv);
            AuxOutFlags4_Bits.Set(59, Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv);
            // The only 4-bit field in these groups: indices 3..0 go to positions 60..63. Example:
            // value 9 (binary 1001) sets 60 and 63 true and 61, 62 false. Values of 16 or more
            // lose their upper bits.
            BitArray b_GearDetectionMode_New = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.GearDetectionMode_New) });
            AuxOutFlags4_Bits.Set(60, b_GearDetectionMode_New[3]);
            AuxOutFlags4_Bits.Set(61, b_GearDetectionMode_New[2]);
            AuxOutFlags4_Bits.Set(62, b_GearDetectionMode_New[1]);
            AuxOutFlags4_Bits.Set(63, b_GearDetectionMode_New[0]);

            byte[] AuxOutFlags4_Bytes = BitMisc.FromReverseBitArray(AuxOutFlags4_Bits);
            AuxOutFlags4_Buffer.Add(AuxOutFlags4_Bytes);

            return AuxOutFlags4_Buffer;
        }

        /// <summary>
        /// Packs Ajuste.Config.TractionCtrlFlags into a 64-position BitArray. Only positions 0–27
        /// are assigned, and positions 28–63 stay false in the output.
        /// </summary>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            ByteArray TractionCtrlFlags_Buffer = new ByteArray();

            BitArray TractionCtrlFlags_Bits = new BitArray(64, false);
            TractionCtrlFlags_Bits.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);
            // Activation_Mode, Selection_Mode and Control_Mode are 3-bit fields (0–7), high bit
            // first. Initialization_Mode is 2 bits. Example: Control_Mode 3 (binary 011) writes
            // false, true, true at positions 21, 22, 23.
            BitArray b_Activation_Mode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
            TractionCtrlFlags_Bits.Set(1, b_Activation_Mode[2]);
            TractionCtrlFlags_Bits.Set(2, b_Activation_Mode[1]);
            TractionCtrlFlags_Bits.Set(3, b_Activation_Mode[0]);
            TractionCtrlFlags_Bits.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
            TractionCtrlFlags_Bits.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            TractionCtrlFlags_Bits.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            TractionCtrlFlags_Bits.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);
            BitArray b_Initialization_Mode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
            TractionCtrlFlags_Bits.Set(8, b_Initialization_Mode[1]);
            TractionCtrlFlags_Bits.Set(9, b_Initialization_Mode[0]);
            BitArray b_Selection_Mode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
            TractionCtrlFlags_Bits.Set(10, b_Selection_Mode[2]);
            TractionCtrlFlags_Bits.Set(11, b_Selection_Mode[1]);
            TractionCtrlFlags_Bits.Set(12, b_Selection_Mode[0]);
            TractionCtrlFlags_Bits.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            TractionCtrlFlags_Bits.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            TractionCtrlFlags_Bits.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            TractionCtrlFlags_Bits.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            TractionCtrlFlags_Bits.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            TractionCtrlFlags_Bits.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            TractionCtrlFlags_Bits.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            TractionCtrlFlags_Bits.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);
            BitArray b_Control_Mode = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode) });
            TractionCtrlFlags_Bits.Set(21, b_Control_Mode[2]);
            TractionCtrlFlags_Bits.Set(22, b_Control_Mode[1]);
            TractionCtrlFlags_Bits.Set(23, b_Control_Mode[0]);
            // The three actuator selections are independent bits, so any combination, including
            // none, can be encoded.
            TractionCtrlFlags_Bits.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            TractionCtrlFlags_Bits.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            TractionCtrlFlags_Bits.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            TractionCtrlFlags_Bits.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);

            byte[] TractionCtrlFlags_Bytes = BitMisc.FromReverseBitArray(TractionCtrlFlags_Bits);
            TractionCtrlFlags_Buffer.Add(TractionCtrlFlags_Bytes);

            return TractionCtrlFlags_Buffer;
        }

        /// <summary>
        /// Packs one generic output's settings into 16 positions taken from the passed object
        /// rather than from Ajuste.Config. It can therefore be called once per output with the same
        /// layout. Positions 12–15 are never set and stay false.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(FlagsType.GenericOutputFlagsType genericOutput)
        {
            ByteArray GenericOutputBuffer = new ByteArray();

            BitArray GenericOutput_Bits = new BitArray(16, false);
            GenericOutput_Bits.Set(0, genericOutput.Enabled);
            // ActivationMode, InputSource and OutputMode are each 3 bits, high bit first, so each
            // carries values 0–7. Example: InputSource 6 (binary 110) writes true, true, false at
            // positions 4, 5, 6.
            BitArray b_ActivationMode = new BitArray(new Int32[] { Convert.ToInt16(genericOutput.ActivationMode) });
            GenericOutput_Bits.Set(1, b_ActivationMode[2]);
            GenericOutput_Bits.Set(2, b_ActivationMode[1]);
            GenericOutput_Bits.Set(3, b_ActivationMode[0]);
            BitArray b_InputSource = new BitArray(new Int32[] { Convert.ToInt16(genericOutput.InputSource) });
            GenericOutput_Bits.Set(4, b_InputSource[2]);
            GenericOutput_Bits.Set(5, b_InputSource[1]);
            GenericOutput_Bits.Set(6, b_InputSource[0]);
            GenericOutput_Bits.Set(7, genericOutput.InputInverted);
            BitArray b_OutputMode = new BitArray(new Int32[] { Convert.ToInt16(genericOutput.OutputMode) });
            GenericOutput_Bits.Set(8, b_OutputMode[2]);
            GenericOutput_Bits.Set(9, b_OutputMode[1]);
            GenericOutput_Bits.Set(10, b_OutputMode[0]);
            GenericOutput_Bits.Set(11, genericOutput.OutputInverted);

            byte[] GenericOutput_Bytes = BitMisc.FromReverseBitArray(GenericOutput_Bits);
            GenericOutputBuffer.Add(GenericOutput_Bytes);
            return GenericOutputBuffer;
        }

        /// <summary>
        /// Builds one mechanical fuel stage record: the 16-position flags block first, then ten
        /// Int16 values in a fixed order. The two RPM limits are written as given. The eight timing
        /// values are divided by 0.01, giving 1/100 units. The sequence of Add calls is the record
        /// layout.
        /// </summary>
        private ByteArray MechFuelStage_GetBuffer(FTManager_Bll.FTAdjust.Configuration.MechFuel.MechFuelStage mechFuelStage)
        {
            ByteArray MechFuelStageBuffer = new ByteArray();

            // The nested helper's buffer is appended as a whole, so the flags occupy the start of
            // the stage record.
            MechFuelStageBuffer.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));
            // Convert.ToInt16 rounds a fractional value to the nearest integer, and throws
            // OverflowException above 32767 or below -32768.
            MechFuelStageBuffer.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
            MechFuelStageBuffer.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));
            // Fixed-point with step 0.01. Example: 12.34 / 0.01 ≈ 1234.0 (the division may land
            // just off an integer, but Convert rounds to 1234). Values above 327.67 overflow Int16
            // and throw.
            MechFuelStageBuffer.Add(Convert.ToInt16(mechFuelStage.Ign_On / 0.01));
            MechFuelStageBuffer.Add(Convert.ToInt16(mechFuelStage.Ign_Off / 0.01));
            MechFuelStageBuffer.Add(Convert.ToInt16(mechFuelStage.T1_On / 0.01));
            MechFuelStageBuffer.Add(Convert.ToInt16(mechFuelStage.T1_Off / 0.01));
            MechFuelStageBuffer.Add(Convert.ToInt16(mechFuelStage.T2_On / 0.01));
            MechFuelStageBuffer.Add(Convert.ToInt16(mechFuelStage.T2_Off / 0.01));
            MechFuelStageBuffer.Add(Convert.ToInt16(mechFuelStage.T3_On / 0.01));
            MechFuelStageBuffer.Add(Convert.ToInt16(mechFuelStage.T3_Off / 0.01));

            return MechFuelStageBuffer;
        }

        /// <summary>
        /// Only positions 0–2 carry settings; the other 13 of the 16 positions stay false. The
        /// result is returned as its own ByteArray for MechFuelStage_GetBuffer to append.
        /// </summary>
        private ByteArray MechFuelStageFlags_GetBuffer(FTManager_Bll.FTAdjust.Configuration.MechFuel.MechFuelStageFlagsType mechFuelStageFlags)
        {
            BitArray MechFuelStageFlagsBits = new BitArray(16, false);
            MechFuelStageFlagsBits.Set(0, mechFuelStageFlags.Enabled);
            MechFuelStageFlagsBits.Set(1, mechFuelStageFlags.Output_Inv);
            MechFuelStageFlagsBits.Set(2, mechFuelStageFlags.Transbrake_On);

            byte[] AuxOutFlags3_Bytes = BitMisc.FromReverseBitArray(MechFuelStageFlagsBits);
            ByteArray AuxOutFlags3_Buffer = new ByteArray();
            AuxOutFlags3_Buffer.Add(AuxOutFlags3_Bytes);

            return AuxOutFlags3_Buffer;
        }


        /// <summary>
        /// Builds the VVTI record: flags block, then the output frequency as given, then three duty
        /// values at step 0.1 and three PID gains at step 0.001. Each value is an Int16, in that
        /// order.
        /// </summary>
        private ByteArray VVTI_GetBuffer(FTManager_Bll.FTAdjust.Configuration.VVTI.VVTISettings vvti)
        {
            ByteArray VVTIBuffer = new ByteArray();
            VVTIBuffer.Add(VVTIFlags_GetBuffer(vvti.VVTIFlags));
            VVTIBuffer.Add(Convert.ToInt16(vvti.Output_Freq));
            // Duty values use step 0.1. Example: 45.5 → 455. The Int16 limit makes 3276.7 the
            // largest encodable duty.
            VVTIBuffer.Add(Convert.ToInt16(vvti.Duty_Min / 0.1));
            VVTIBuffer.Add(Convert.ToInt16(vvti.Duty_Max / 0.1));
            VVTIBuffer.Add(Convert.ToInt16(vvti.Duty_Base / 0.1));
            // Gains use step 0.001. Example: 1.5 → 1500. Any gain above 32.767 or below -32.768
            // makes Convert.ToInt16 throw.
            VVTIBuffer.Add(Convert.ToInt16(vvti.P_Gain / 0.001));
            VVTIBuffer.Add(Convert.ToInt16(vvti.I_Gain / 0.001));
            VVTIBuffer.Add(Convert.ToInt16(vvti.D_Gain / 0.001));
            return VVTIBuffer;
        }

        /// <summary>
        /// Sensor_Type occupies positions 1–2, high bit first. Only bit 0 of Actuator_Mode is taken
        /// (position 4), so higher bits of that value are not encoded. Positions 5–15 stay false.
        /// </summary>
        private ByteArray VVTIFlags_GetBuffer(FTManager_Bll.FTAdjust.Configuration.VVTI.VVTIFlagsType vVTIFlags)
        {
            BitArray VVTIFlagsBits = new BitArray(16, false);
            VVTIFlagsBits.Set(0, vVTIFlags.Enabled);
            VVTIFlagsBits.Set(1, BitMisc.GetBit(vVTIFlags.Sensor_Type, 1));
            VVTIFlagsBits.Set(2, BitMisc.GetBit(vVTIFlags.Sensor_Type, 0));
            VVTIFlagsBits.Set(3, vVTIFlags.Output_Inv);
            VVTIFlagsBits.Set(4, BitMisc.GetBit(vVTIFlags.Actuator_Mode, 0));

            byte[] AuxOutFlags3_Bytes = BitMisc.FromReverseBitArray(VVTIFlagsBits);
            ByteArray AuxOutFlags3_Buffer = new ByteArray();
            AuxOutFlags3_Buffer.Add(AuxOutFlags3_Bytes);

            return AuxOutFlags3_Buffer;
        }

        /// <summary>
        /// Writes each table entry as two UInt16 values, start and end, multiplied by 10. It then
        /// pads with entries from freshly constructed CamSyncSetupItem objects until
        /// CAMSYNCSETUPTABLECAPACITY entries are written, giving a fixed-length block when the
        /// table is not over capacity.
        /// </summary>
        private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
        {
            ByteArray CamSyncTeethTable_Buffer = new ByteArray();

            CamSyncSetupItem camSyncSetupItem = null;
            // Entries are written in the order the Keys collection enumerates them; the keys
            // themselves are not written, only the values they select.
            foreach (var tableItem in table.Table.Keys)
            {
                camSyncSetupItem = table.Table[tableItem];
                // One decimal of precision: 12.5 * 10 = 125. Convert.ToUInt16 rounds, and throws
                // OverflowException for negative results or results above 65535, i.e. teeth values
                // below 0 or above 6553.5.
                CamSyncTeethTable_Buffer.Add(Convert.ToUInt16(camSyncSetupItem.TeethStart * 10d));
                CamSyncTeethTable_Buffer.Add(Convert.ToUInt16(camSyncSetupItem.TeethEnd * 10d));
            }

            // Padding count is capacity minus current count. Example: capacity 8 with 3 entries
            // adds 5 padding pairs. If the table already holds capacity or more entries, the loop
            // does not run and no padding is added.
            for (int aux = 0; aux < (CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count); aux++)
            {
                // A new item per iteration supplies the default start and end values used for the
                // empty slots.
                camSyncSetupItem = new CamSyncSetupItem();
                CamSyncTeethTable_Buffer.Add(Convert.ToUInt16(camSyncSetupItem.TeethStart));
                CamSyncTeethTable_Buffer.Add(Convert.ToUInt16(camSyncSetupItem.TeethEnd));
            }

            return CamSyncTeethTable_Buffer;
        }

        /// <summary>
        /// Builds the cam sensor record: flags block, position at step 0.1, window as given,
        /// tolerance at step 0.1, then the padded teeth table. The Add order defines where each
        /// field lands.
        /// </summary>
        private ByteArray CamSensor_GetBuffer(CamSensorSettings camSensor)
        {
            ByteArray CamSensorBuffer = new ByteArray();
            CamSensorBuffer.Add(CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));
            // Example: a position of 90.5 becomes 905. Values beyond ±3276.7 overflow Int16 and
            // throw.
            CamSensorBuffer.Add(Convert.ToInt16(camSensor.Sensor_Position / 0.1));
            CamSensorBuffer.Add(Convert.ToInt16(camSensor.Sensor_Window));
            CamSensorBuffer.Add(Convert.ToInt16(camSensor.Teeth_Tolerance / 0.1));
            // The teeth table is appended last, after the four fixed-size leading fields.
            CamSensorBuffer.Add(CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));

            return CamSensorBuffer;
        }

        /// <summary>
        /// Packs the cam sensor flags into 16 positions. Position 0 holds the edge choice,
        /// CamSensor_Mode takes positions 1–2 and CamSensor_DecoderBorder takes 3–4, each high bit
        /// first. Positions 5–15 stay false.
        /// </summary>
        private ByteArray CamSensorFlags_GetBuffer(CamSensorFlagsType camSensorFlags)
        {
            BitArray CamSensorFlagsBits = new BitArray(16, false);

            // True only when the border setting is Descida; any other member encodes as false.
            CamSensorFlagsBits.Set(0, camSensorFlags.CamSensor_Border == CamSensorFlagsType.CamSensorBorderEnum.Descida);
            CamSensorFlagsBits.Set(1, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 1));
            CamSensorFlagsBits.Set(2, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 0));
            CamSensorFlagsBits.Set(3, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 1));
            CamSensorFlagsBits.Set(4, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 0));

            byte[] CamSensorFlags_Bytes = BitMisc.FromReverseBitArray(CamSensorFlagsBits);
            ByteArray CamSensorFlagsBuffer = new ByteArray();
            CamSensorFlagsBuffer.Add(CamSensorFlags_Bytes);

            return CamSensorFlagsBuffer;
        }
    }
}
