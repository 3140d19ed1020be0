/*
 * Packs several configuration sections into ByteArray buffers: aux output flag words, traction
 * control flags, generic output flags, mechanical fuel stages, VVTI settings and cam sensor
 * settings. Each flag method fills a fixed-length BitArray at fixed indices, writing booleans
 * directly and multi-bit mode values high bit first, then converts the array to bytes with
 * BitMisc.FromReverseBitArray and appends them. The record methods append their flag buffer first
 * and then each numeric setting as a scaled integer, so the order of the Add calls and the bit
 * indices together fix the layout. The aux and traction methods read Ajuste.Config directly, while
 * the others take the section to encode as a parameter.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.Util;
using System;
using System.Collections;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_163 : IConverter
    {
        /// <summary>
        /// Builds the 64-bit AuxOutFlags3 word. Every index from 0 through 63 is assigned, mixing
        /// single flags with two- and three-bit mode fields.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Sized to 64 bits and cleared, so any index not set below would stay false.
            BitArray bits = new BitArray(64, false);
            bits.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            bits.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            bits.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            bits.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);

            // The mode value becomes a 32-bit BitArray whose index 0 is the lowest bit, and only
            // its low three bits are copied, highest first. For example, GearController_SensorType
            // = 5 (binary 101) sets bits 4, 5 and 6 to true, false, true. A value of 9 (1001)
            // would be written as 001 because bit 3 is dropped. Convert.ToInt16 throws
            // OverflowException for a value outside the Int16 range. tmp is reused for every later
            // mode field.
            var tmp = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            bits.Set(4, tmp[2]);
            bits.Set(5, tmp[1]);
            bits.Set(6, tmp[0]);

            bits.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            bits.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            bits.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            bits.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            bits.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            bits.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            bits.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            bits.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);

            // Two-bit field: only bits 1 and 0 of the mode are kept, bit 1 at index 15 and bit 0
            // at 16. Value 2 gives true, false, and values above 3 lose their high bits. The same
            // pattern repeats for DiffCtrl, TwoStep_CANSource, Adjust_Changer_Mode and
            // PitLimit_SwitchMode below.
            tmp = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            bits.Set(15, tmp[1]);
            bits.Set(16, tmp[0]);

            bits.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            bits.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            bits.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            bits.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            bits.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            bits.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            bits.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            bits.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            bits.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);

            tmp = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            bits.Set(26, tmp[1]);
            bits.Set(27, tmp[0]);

            tmp = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            bits.Set(28, tmp[1]);
            bits.Set(29, tmp[0]);

            bits.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            bits.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            bits.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            bits.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            bits.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);

            tmp = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            bits.Set(35, tmp[1]);
            bits.Set(36, tmp[0]);

            bits.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
            bits.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            bits.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            bits.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            bits.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            bits.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            bits.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);
            bits.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            bits.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);

            tmp = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            bits.Set(46, tmp[1]);
            bits.Set(47, tmp[0]);

            bits.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            bits.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            bits.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            bits.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            bits.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            bits.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            bits.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);
            bits.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);

            tmp = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            bits.Set(56, tmp[1]);
            bits.Set(57, tmp[0]);

            bits.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);
            bits.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
            bits.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
            bits.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            bits.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
            bits.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);

            // The bit array is converted to bytes by BitMisc.FromReverseBitArray and added as one
            // block, so the returned buffer carries only this flag word.
            byte[] flags = BitMisc.FromReverseBitArray(bits);
            buffer.Add(flags);
            return buffer;
        }

        /// <summary>
        /// Builds the 64-bit AuxOutFlags4 word. All 64 indices are assigned, with several mode
        /// fields packed high bit first.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bits = new BitArray(64, false);

            // Two-bit mode: bit 1 goes to index 0 and bit 0 to index 1, so value 1 gives false,
            // true.
            var tmp = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            bits.Set(0, tmp[1]);
            bits.Set(1, tmp[0]);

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
            // Only the ON member sets this bit. Every other Burnout_Initialization_Mode value
            // writes false.
            bits.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
            bits.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            bits.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
            bits.Set(20, Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
            bits.Set(21, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            bits.Set(22, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);
            bits.Set(23, Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);

            // These fields are read through BitMisc.GetBit with index 1 before index 0, the same
            // high-first order the BitArray-based fields use.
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

            // Nitro2_Mode_OLD fills three bits, indices 37 to 39, read from its bit positions 2, 1
            // and 0 in that order.
            bits.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 2));
            bits.Set(38, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 1));
            bits.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 0));
            bits.Set(40, Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);
            // The bit is true only when the output signal setting is Invertida. The comparison
            // uses BOOST_NITRO_SinalSaidaEnum from AuxOutFlagsType.
            bits.Set(41, Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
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

            // One bit encodes the resolution: true for High, false for any other value.
            bits.Set(55, Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum.High);

            bits.Set(56, Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En);
            bits.Set(57, Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En);
            bits.Set(58, Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv);
            bits.Set(59, Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv);

            // Four-bit field filling the last indices: bit 3 of GearDetectionMode_New lands at 60
            // and bit 0 at 63. Value 6 (0110) writes false, true, true, false.
            tmp = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.GearDetectionMode_New) });
            bits.Set(60, tmp[3]);
            bits.Set(61, tmp[2]);
            bits.Set(62, tmp[1]);
            bits.Set(63, tmp[0]);

            byte[] flags = BitMisc.FromReverseBitArray(bits);
            buffer.Add(flags);
            return buffer;
        }

        /// <summary>
        /// Builds the traction control flag word. Only indices 0 to 27 are assigned.
        /// </summary>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Allocated at 64 bits although only 28 are set, so indices 28 to 63 stay false and
            // the output keeps the full 64-bit length.
            BitArray bits = new BitArray(64, false);
            bits.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);

            // Three-bit Activation_Mode: bit 2 goes to index 1 and bit 0 to index 3, so value 3
            // (011) writes false, true, true. Selection_Mode and Control_Mode below follow the
            // same three-bit pattern, and Initialization_Mode follows the two-bit one.
            var tmp = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
            bits.Set(1, tmp[2]);
            bits.Set(2, tmp[1]);
            bits.Set(3, tmp[0]);

            bits.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
            bits.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            bits.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            bits.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);

            tmp = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
            bits.Set(8, tmp[1]);
            bits.Set(9, tmp[0]);

            tmp = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
            bits.Set(10, tmp[2]);
            bits.Set(11, tmp[1]);
            bits.Set(12, tmp[0]);

            bits.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            bits.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            bits.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            bits.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            bits.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            bits.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            bits.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            bits.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);

            tmp = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode) });
            bits.Set(21, tmp[2]);
            bits.Set(22, tmp[1]);
            bits.Set(23, tmp[0]);

            bits.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            bits.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            bits.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            bits.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);

            byte[] flags = BitMisc.FromReverseBitArray(bits);
            buffer.Add(flags);
            return buffer;
        }

        /// <summary>
        /// Packs one generic output's flags into a 16-bit word. The caller supplies which output to
        /// encode.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(FlagsType.GenericOutputFlagsType genericOutput)
        {
            ByteArray buffer = new ByteArray();

            // 16 bits are allocated and indices 0 to 11 are used, leaving 12 to 15 false.
            BitArray bits = new BitArray(16, false);
            bits.Set(0, genericOutput.Enabled);

            // ActivationMode, InputSource and OutputMode each take three bits, high bit first. The
            // input and output inversion flags follow the last two. For example, InputSource = 4
            // (100) writes true, false, false at indices 4, 5 and 6.
            var tmp = new BitArray(new int[1] { Convert.ToInt16(genericOutput.ActivationMode) });
            bits.Set(1, tmp[2]);
            bits.Set(2, tmp[1]);
            bits.Set(3, tmp[0]);

            tmp = new BitArray(new int[1] { Convert.ToInt16(genericOutput.InputSource) });
            bits.Set(4, tmp[2]);
            bits.Set(5, tmp[1]);
            bits.Set(6, tmp[0]);
            bits.Set(7, genericOutput.InputInverted);

            tmp = new BitArray(new int[1] { Convert.ToInt16(genericOutput.OutputMode) });
            bits.Set(8, tmp[2]);
            bits.Set(9, tmp[1]);
            bits.Set(10, tmp[0]);
            bits.Set(11, genericOutput.OutputInverted);

            byte[] flags = BitMisc.FromReverseBitArray(bits);
            buffer.Add(flags);
            return buffer;
        }

        /// <summary>
        /// Encodes one mechanical fuel stage as its 16-bit flag word followed by ten Int16 values
        /// in fixed order.
        /// </summary>
        private ByteArray MechFuelStage_GetBuffer(MechFuelStage mechFuelStage)
        {
            // RPM limits are written unscaled. The ignition and T1 to T3 on/off values are divided
            // by 0.01, so 1.25 is stored as 125. Convert.ToInt16(double) rounds to the nearest
            // integer (halves to even), which also absorbs binary error such as 1.25 / 0.01 coming
            // out just under 125. Results outside the Int16 range throw OverflowException.
            ByteArray buffer = new ByteArray();
            //MechFuelStageFlags
            buffer.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));
            //RPM_Lo
            buffer.Add(Convert.ToInt16((mechFuelStage.RPM_Lo)));
            //RPM_Hi
            buffer.Add(Convert.ToInt16((mechFuelStage.RPM_Hi)));
            //Ign_On
            buffer.Add(Convert.ToInt16((mechFuelStage.Ign_On / 0.01)));
            //Ign_Off
            buffer.Add(Convert.ToInt16((mechFuelStage.Ign_Off / 0.01)));
            //T1_On
            buffer.Add(Convert.ToInt16((mechFuelStage.T1_On / 0.01)));
            //T1_Off
            buffer.Add(Convert.ToInt16((mechFuelStage.T1_Off / 0.01)));
            //T2_On
            buffer.Add(Convert.ToInt16((mechFuelStage.T2_On / 0.01)));
            //T2_Off
            buffer.Add(Convert.ToInt16((mechFuelStage.T2_Off / 0.01)));
            //T3_On
            buffer.Add(Convert.ToInt16((mechFuelStage.T3_On / 0.01)));
            //T3_Off
            buffer.Add(Convert.ToInt16((mechFuelStage.T3_Off / 0.01)));

            return buffer;
        }

        /// <summary>
        /// Three flags go into a 16-bit word: Enabled, Output_Inv and Transbrake_On at indices 0 to
        /// 2. The other 13 bits stay false.
        /// </summary>
        private ByteArray MechFuelStageFlags_GetBuffer(MechFuelStageFlagsType mechFuelStageFlags)
        {
            BitArray bits = new BitArray(16, false);
            bits.Set(0, mechFuelStageFlags.Enabled);
            bits.Set(1, mechFuelStageFlags.Output_Inv);
            bits.Set(2, mechFuelStageFlags.Transbrake_On);
            byte[] flags = BitMisc.FromReverseBitArray(bits);
            var ret = new ByteArray();
            ret.Add(flags);
            return ret;
        }

        /// <summary>
        /// Encodes VVTI settings as the flag word followed by seven Int16 values.
        /// </summary>
        private ByteArray VVTI_GetBuffer(VVTISettings vvti)
        {
            ByteArray buffer = new ByteArray();

            //VVTIFlags
            buffer.Add(VVTIFlags_GetBuffer(vvti.VVTIFlags));
            //Output_Freq
            buffer.Add(Convert.ToInt16((vvti.Output_Freq)));
            //Duty_Min
            buffer.Add(Convert.ToInt16((vvti.Duty_Min / 0.1)));
            //Duty_Max
            buffer.Add(Convert.ToInt16((vvti.Duty_Max / 0.1)));
            //Duty_Base
            buffer.Add(Convert.ToInt16((vvti.Duty_Base / 0.1)));
            //P_Gain
            buffer.Add(Convert.ToInt16((vvti.P_Gain / 0.001)));
            //I_Gain
            buffer.Add(Convert.ToInt16((vvti.I_Gain / 0.001)));
            //D_Gain
            buffer.Add(Convert.ToInt16((vvti.D_Gain / 0.001)));

            return buffer;
        }

        /// <summary>
        /// Sensor_Type takes two bits, bit 1 at index 1 and bit 0 at index 2. Actuator_Mode
        /// contributes only its bit 0, at index 4, so any higher bits of it are not encoded.
        /// </summary>
        private ByteArray VVTIFlags_GetBuffer(VVTIFlagsType vVTIFlags)
        {
            BitArray bits = new BitArray(16, false);
            bits.Set(0, vVTIFlags.Enabled);
            bits.Set(1, BitMisc.GetBit(vVTIFlags.Sensor_Type, 1));
            bits.Set(2, BitMisc.GetBit(vVTIFlags.Sensor_Type, 0));
            bits.Set(3, vVTIFlags.Output_Inv);
            bits.Set(4, BitMisc.GetBit(vVTIFlags.Actuator_Mode, 0));
            byte[] flags = BitMisc.FromReverseBitArray(bits);
            var ret = new ByteArray();
            ret.Add(flags);
            return ret;
        }

        /// <summary>
        /// Writes the cam sync teeth table as pairs of UInt16 values and pads it up to
        /// CAMSYNCSETUPTABLECAPACITY entries.
        /// </summary>
        private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
        {
            ByteArray buffer = new ByteArray();
            CamSyncSetupItem item;

            // Entries are written in the enumeration order of table.Table.Keys and are not sorted
            // here. TeethStart and TeethEnd are multiplied by 10, so 36 becomes 360.
            // Convert.ToUInt16 throws for negative results or results above 65535.
            foreach (int key in table.Table.Keys)
            {
                item = table.Table[key];
                //TeethStart
                buffer.Add(Convert.ToUInt16(item.TeethStart * 10));
                //TeethEnd
                buffer.Add(Convert.ToUInt16(item.TeethEnd * 10));
            }

            // Fills the remaining slots with default CamSyncSetupItem values, written without the
            // times-10 scaling. For example, 3 entries with a capacity of 8 add 5 default pairs.
            // If Count is at or above capacity, the loop does not run and only the real entries
            // are written.
            for (int i = 0; i < (CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count); i++)
            {
                // A new item is created for each slot, so every padding pair holds the type's
                // default TeethStart and TeethEnd.
                item = new CamSyncSetupItem();
                //TeethStart
                buffer.Add(Convert.ToUInt16(item.TeethStart));
                //TeethEnd
                buffer.Add(Convert.ToUInt16(item.TeethEnd));
            }

            return buffer;
        }

        /// <summary>
        /// Encodes cam sensor settings as the flag word, three Int16 values, then the padded teeth
        /// table.
        /// </summary>
        private ByteArray CamSensor_GetBuffer(CamSensorSettings camSensor)
        {
            // Sensor_Position and Teeth_Tolerance are stored in tenths (12.3 becomes 123), while
            // Sensor_Window is written unscaled. The teeth table is appended last, after the
            // fixed-size fields.
            ByteArray buffer = new ByteArray();

            //CamSensorFlags
            buffer.Add(CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));
            //Sensor_Position
            buffer.Add(Convert.ToInt16(camSensor.Sensor_Position / 0.1));
            //Sensor_Window
            buffer.Add(Convert.ToInt16(camSensor.Sensor_Window));
            //Teeth_Tolerance
            buffer.Add(Convert.ToInt16(camSensor.Teeth_Tolerance / 0.1));
            //Teeth_Table
            buffer.Add(CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));

            return buffer;
        }

        /// <summary>
        /// Bit 0 is true only for the Descida border. CamSensor_Mode and CamSensor_DecoderBorder
        /// take two bits each, bit 1 before bit 0, at indices 1–2 and 3–4.
        /// </summary>
        private ByteArray CamSensorFlags_GetBuffer(CamSensorFlagsType camSensorFlags)
        {
            BitArray bits = new BitArray(16, false);
            bits.Set(0, camSensorFlags.CamSensor_Border == CamSensorFlagsType.CamSensorBorderEnum.Descida);
            bits.Set(1, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 1));
            bits.Set(2, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 0));
            bits.Set(3, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 1));
            bits.Set(4, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 0));
            byte[] flags = BitMisc.FromReverseBitArray(bits);
            var ret = new ByteArray();
            ret.Add(flags);
            return ret;
        }
    }
}
