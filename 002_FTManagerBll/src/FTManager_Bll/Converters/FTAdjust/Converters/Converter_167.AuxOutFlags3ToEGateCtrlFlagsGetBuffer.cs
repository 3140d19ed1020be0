/*
 * Packs parts of an adjustment's configuration, read from this.Ajuste.Config or from the settings
 * object passed in, into ByteArray buffers for the V1.67 converter. Flag groups are built by
 * filling a fixed-size BitArray (64, 32 or 16 positions) from booleans, enum comparisons and the
 * low bits of multi-bit modes, then turning it into bytes with BitMisc.FromReverseBitArray.
 * Composite sections (mech fuel stage, VVTI, cam sensor) append their flags buffer first and then
 * numeric fields scaled to integers, so the order of the Add calls is the byte layout. Each method
 * builds a new buffer per call and writes no shared state.
 */
using FTManager_Bll.Util;
using Configuration = FTManager_Bll.FTAdjust.Configuration;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// <para>
    /// Conversor para a versão do firmware V1.67
    /// </para>
    /// </summary>
    /// <remarks>
    /// Cria um objeto que irá converter o objeto que representa o setup de um ajuste para um array de bytes. (Byte[]) 
    /// </remarks>
    public partial class Converter_167 : IConverter
    {
        /// <summary>
        /// Recupera o array de bytes a partir do objeto AuxOutFlags3
        /// e retorna.
        /// </summary>
        /// <returns>Array de bytes</returns>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            // Every position from 0 to 63 is set explicitly below. Each index must appear once;
            // reusing one would overwrite an earlier flag, and skipping one leaves it false from
            // the constructor.
            ByteArray buf = new ByteArray();
            System.Collections.BitArray bits = new System.Collections.BitArray(64, false);

            bits.Set(0, this.Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            bits.Set(1, this.Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            bits.Set(2, this.Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            bits.Set(3, this.Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);

            // A multi-bit mode is converted to Int16 and wrapped in a 32-bit BitArray, where index
            // 0 is the least significant bit. Its bits are then copied highest first into rising
            // positions. Example: a value of 5 (binary 101) sets positions 4, 5 and 6 to true,
            // false, true. Bits above index 2 are dropped, so a value of 9 (1001) is written as
            // 001.
            System.Collections.BitArray tempArray = new System.Collections.BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
            bits.Set(4, tempArray[2]);
            bits.Set(5, tempArray[1]);
            bits.Set(6, tempArray[0]);

            bits.Set(7, this.Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            bits.Set(8, this.Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            bits.Set(9, this.Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            bits.Set(10, this.Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            bits.Set(11, this.Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            bits.Set(12, this.Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            bits.Set(13, this.Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            bits.Set(14, this.Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);

            // Only two bits are kept here. A value of 3 sets both positions 15 and 16, while 4
            // (binary 100) sets neither.
            tempArray = new System.Collections.BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            bits.Set(15, tempArray[1]);
            bits.Set(16, tempArray[0]);

            bits.Set(17, this.Ajuste.Config.AuxOutFlags3.FuelPump_En);
            bits.Set(18, this.Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);

            bits.Set(19, this.Ajuste.Config.AuxOutFlags3.AuxPump_En);
            bits.Set(20, this.Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);

            bits.Set(21, this.Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            bits.Set(22, this.Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            bits.Set(23, this.Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            bits.Set(24, this.Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            bits.Set(25, this.Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);

            tempArray = new System.Collections.BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            bits.Set(26, tempArray[1]);
            bits.Set(27, tempArray[0]);

            tempArray = new System.Collections.BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            bits.Set(28, tempArray[1]);
            bits.Set(29, tempArray[0]);

            bits.Set(30, this.Ajuste.Config.AuxOutFlags3.LineLock_EN);
            bits.Set(31, this.Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            bits.Set(32, this.Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            bits.Set(33, this.Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            bits.Set(34, this.Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);

            tempArray = new System.Collections.BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            bits.Set(35, tempArray[1]);
            bits.Set(36, tempArray[0]);

            bits.Set(37, this.Ajuste.Config.AuxOutFlags3.AC_EN);
            bits.Set(38, this.Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            bits.Set(39, this.Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            bits.Set(40, this.Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            bits.Set(41, this.Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            bits.Set(42, this.Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            bits.Set(43, this.Ajuste.Config.AuxOutFlags3.AC_InvertInput);
            bits.Set(44, this.Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            bits.Set(45, this.Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);

            tempArray = new System.Collections.BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            bits.Set(46, tempArray[1]);
            bits.Set(47, tempArray[0]);

            bits.Set(48, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            bits.Set(49, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            bits.Set(50, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            bits.Set(51, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            bits.Set(52, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            bits.Set(53, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            bits.Set(54, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);

            bits.Set(55, this.Ajuste.Config.AuxOutFlags3.PitLimit_En);

            tempArray = new System.Collections.BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            bits.Set(56, tempArray[1]);
            bits.Set(57, tempArray[0]);

            bits.Set(58, this.Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);

            bits.Set(59, this.Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
            bits.Set(60, this.Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
            bits.Set(61, this.Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            bits.Set(62, this.Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
            bits.Set(63, this.Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);

            // The finished 64-position array is handed to BitMisc.FromReverseBitArray, and its
            // bytes are appended as the only content of the buffer.
            byte[] temp = Util.BitMisc.FromReverseBitArray(bits);
            buf.Add(temp);

            return buf;
        }

        /// <summary>
        /// Recupera o array de bytes a partir do objeto AuxOutFlags4
        /// e retorna.
        /// </summary>
        /// <returns>Array de bytes</returns>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            ByteArray buf = new ByteArray();
            // Second 64-bit flag word. It mixes plain booleans, enum comparisons and mode fields
            // written with the high bit at the lower position.
            System.Collections.BitArray bits = new System.Collections.BitArray(64, false);

            // Two-bit mode: bit 1 of the value goes to position 0 and bit 0 goes to position 1.
            System.Collections.BitArray tempArray = new System.Collections.BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            bits.Set(0, tempArray[1]);
            bits.Set(1, tempArray[0]);

            bits.Set(2, this.Ajuste.Config.AuxOutFlags4.GPS_En);
            bits.Set(3, this.Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            bits.Set(4, this.Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            bits.Set(5, this.Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            bits.Set(6, this.Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            bits.Set(7, this.Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            bits.Set(8, this.Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            bits.Set(9, this.Ajuste.Config.AuxOutFlags4.Idle_Speed_En);
            bits.Set(10, this.Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            bits.Set(11, this.Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            bits.Set(12, this.Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            bits.Set(13, this.Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);
            bits.Set(14, this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
            bits.Set(15, this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);
            bits.Set(16, this.Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            // Set only when the mode equals ON. Any other enum value writes false.
            bits.Set(17, this.Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
            bits.Set(18, this.Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            bits.Set(19, this.Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
            bits.Set(20, this.Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
            bits.Set(21, this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            bits.Set(22, this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);
            bits.Set(23, this.Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);

            // BitMisc.GetBit is called with index 1 before index 0, the same descending order used
            // with tempArray, so the mode's higher bit lands at position 24.
            bits.Set(24, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1));
            bits.Set(25, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0));

            bits.Set(26, this.Ajuste.Config.AuxOutFlags4.FlexFuel_En);
            bits.Set(27, this.Ajuste.Config.AuxOutFlags4.MechFuel_En);

            bits.Set(28, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1));
            bits.Set(29, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0));

            bits.Set(30, this.Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);
            bits.Set(31, this.Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);
            bits.Set(32, this.Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);
            bits.Set(33, this.Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv);
            bits.Set(34, this.Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv);
            bits.Set(35, this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2);
            bits.Set(36, this.Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput);

            //37 - 38 e 39
            bits.Set(37, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 2));
            // Three bits of Nitro2_Mode_OLD fill positions 37 to 39, with index 2 at position 37.
            bits.Set(38, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 1));
            bits.Set(39, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 0));

            bits.Set(40, this.Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);
            // True only for Invertida. Every other output-signal value is written as false.
            bits.Set(41, this.Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            bits.Set(42, this.Ajuste.Config.AuxOutFlags4.Nitro2_TempEN);

            //43 - 44
            bits.Set(43, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 1));
            bits.Set(44, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 0));

            bits.Set(45, this.Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput);
            bits.Set(46, this.Ajuste.Config.AuxOutFlags4.FlyWheel_En);
            bits.Set(47, this.Ajuste.Config.AuxOutFlags4.ComVar_En);
            bits.Set(48, this.Ajuste.Config.AuxOutFlags4.VVTI_En);
            bits.Set(49, this.Ajuste.Config.AuxOutFlags4.Blip_En);
            bits.Set(50, this.Ajuste.Config.AuxOutFlags4.Blip_Button_Inv);
            //51 - 52
            bits.Set(51, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 1));
            bits.Set(52, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 0));
            //53 - 54
            bits.Set(53, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 1));
            bits.Set(54, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 0));

            // True only for the High resolution. Every other value is written as false.
            bits.Set(55, this.Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum.High);
            bits.Set(56, this.Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En);
            bits.Set(57, this.Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En);
            bits.Set(58, this.Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv);
            bits.Set(59, this.Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv);
            //60 - 63
            tempArray = new System.Collections.BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.AuxOutFlags4.GearDetectionMode_New) });
            bits.Set(60, tempArray[3]);
            bits.Set(61, tempArray[2]);
            bits.Set(62, tempArray[1]);
            bits.Set(63, tempArray[0]);

            byte[] temp = Util.BitMisc.FromReverseBitArray(bits);
            buf.Add(temp);

            return buf;
        }

        /// <summary>
        /// Recupera o array de bytes a partir do objeto TractionCtrlFlags
        /// e retorna.
        /// </summary>
        /// <returns>Array de bytes</returns>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            ByteArray buf = new ByteArray();
            // The array has 64 positions but only 0 to 27 are set below. Positions 28 to 63 stay
            // false and still go into the output bytes.
            System.Collections.BitArray bits = new System.Collections.BitArray(64, false);

            bits.Set(0, this.Ajuste.Config.TractionCtrlFlags.Enabled);

            // Three-bit activation mode. For example, 3 (011) sets positions 1, 2 and 3 to false,
            // true, true.
            System.Collections.BitArray tempArray = new System.Collections.BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
            bits.Set(1, tempArray[2]);
            bits.Set(2, tempArray[1]);
            bits.Set(3, tempArray[0]);

            bits.Set(4, this.Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
            bits.Set(5, this.Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            bits.Set(6, this.Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            bits.Set(7, this.Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);

            //8 - 9
            tempArray = new System.Collections.BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
            bits.Set(8, tempArray[1]);
            bits.Set(9, tempArray[0]);

            //10,11,12
            tempArray = new System.Collections.BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
            bits.Set(10, tempArray[2]);
            bits.Set(11, tempArray[1]);
            bits.Set(12, tempArray[0]);

            bits.Set(13, this.Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            bits.Set(14, this.Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            bits.Set(15, this.Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            bits.Set(16, this.Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            bits.Set(17, this.Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            bits.Set(18, this.Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);

            bits.Set(19, this.Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            bits.Set(20, this.Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);

            //21,22,23
            tempArray = new System.Collections.BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.TractionCtrlFlags.Control_Mode) });
            bits.Set(21, tempArray[2]);
            bits.Set(22, tempArray[1]);
            bits.Set(23, tempArray[0]);

            bits.Set(24, this.Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            bits.Set(25, this.Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            bits.Set(26, this.Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            bits.Set(27, this.Ajuste.Config.TractionCtrlFlags.Output_Inv);

            byte[] temp = Util.BitMisc.FromReverseBitArray(bits);
            buf.Add(temp);

            return buf;
        }

        /// <summary>
        /// Packs one generic output's settings into a 16-position word. Positions 0 to 11 are used
        /// and 12 to 15 stay false.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(FlagsType.GenericOutputFlagsType genericOutput)
        {
            ByteArray buf = new ByteArray();
            System.Collections.BitArray bits = new System.Collections.BitArray(16, false);

            bits.Set(0, genericOutput.Enabled);

            // ActivationMode, InputSource and OutputMode each keep their low three bits, highest
            // bit first. For example, an InputSource of 4 (100) sets positions 4, 5 and 6 to true,
            // false, false.
            System.Collections.BitArray tempArray = new System.Collections.BitArray(new int[] { System.Convert.ToInt16(genericOutput.ActivationMode) });
            bits.Set(1, tempArray[2]);
            bits.Set(2, tempArray[1]);
            bits.Set(3, tempArray[0]);

            tempArray = new System.Collections.BitArray(new int[] { System.Convert.ToInt16(genericOutput.InputSource) });
            bits.Set(4, tempArray[2]);
            bits.Set(5, tempArray[1]);
            bits.Set(6, tempArray[0]);

            bits.Set(7, genericOutput.InputInverted);

            tempArray = new System.Collections.BitArray(new int[] { System.Convert.ToInt16(genericOutput.OutputMode) });
            bits.Set(8, tempArray[2]);
            bits.Set(9, tempArray[1]);
            bits.Set(10, tempArray[0]);

            bits.Set(11, genericOutput.OutputInverted);

            byte[] temp = Util.BitMisc.FromReverseBitArray(bits);
            buf.Add(temp);

            return buf;
        }

        /// <summary>
        /// The stage's flags are written first, then the RPM limits, then six on/off pairs. This
        /// sequence is the stage's layout, so reordering the Add calls changes the bytes produced.
        /// </summary>
        private ByteArray MechFuelStage_GetBuffer(Configuration.MechFuel.MechFuelStage mechFuelStage)
        {
            ByteArray buf = new ByteArray();

            buf.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));

            // The RPM limits go in without scaling. Convert.ToInt16 throws OverflowException above
            // 32767.
            buf.Add(System.Convert.ToInt16(mechFuelStage.RPM_Lo));

            buf.Add(System.Convert.ToInt16(mechFuelStage.RPM_Hi));

            // The on/off values are divided by 0.01 so that hundredths become whole counts: 12.5
            // becomes 1250. Convert.ToInt16 rounds to the nearest integer, so a small floating
            // error in the quotient does not lose a count. Values above 327.67 overflow Int16 and
            // throw.
            buf.Add(System.Convert.ToInt16(mechFuelStage.Ign_On / 0.01));

            buf.Add(System.Convert.ToInt16(mechFuelStage.Ign_Off / 0.01));

            buf.Add(System.Convert.ToInt16(mechFuelStage.T1_On / 0.01));

            buf.Add(System.Convert.ToInt16(mechFuelStage.T1_Off / 0.01));

            buf.Add(System.Convert.ToInt16(mechFuelStage.T2_On / 0.01));

            buf.Add(System.Convert.ToInt16(mechFuelStage.T2_Off / 0.01));

            buf.Add(System.Convert.ToInt16(mechFuelStage.T3_On / 0.01));

            buf.Add(System.Convert.ToInt16(mechFuelStage.T3_Off / 0.01));

            return buf;
        }

        /// <summary>
        /// Only positions 0 to 2 of this 16-position word are used. The rest are written as false.
        /// </summary>
        private ByteArray MechFuelStageFlags_GetBuffer(Configuration.MechFuel.MechFuelStageFlagsType mechFuelStageFlags)
        {
            System.Collections.BitArray bits = new System.Collections.BitArray(16, false);

            bits.Set(0, mechFuelStageFlags.Enabled);
            bits.Set(1, mechFuelStageFlags.Output_Inv);
            bits.Set(2, mechFuelStageFlags.Transbrake_On);

            ByteArray buf = new ByteArray();
            byte[] temp = Util.BitMisc.FromReverseBitArray(bits);
            buf.Add(temp);

            return buf;
        }

        /// <summary>
        /// The flags buffer comes first, then the output frequency unscaled, then three duty values
        /// and three gains.
        /// </summary>
        private ByteArray VVTI_GetBuffer(Configuration.VVTI.VVTISettings vvti)
        {
            ByteArray buf = new ByteArray();

            buf.Add(VVTIFlags_GetBuffer(vvti.VVTIFlags));

            buf.Add(System.Convert.ToInt16(vvti.Output_Freq));

            // Duty values are stored in tenths: a Duty_Min of 12.5 becomes 125.
            buf.Add(System.Convert.ToInt16(vvti.Duty_Min / 0.1));
            buf.Add(System.Convert.ToInt16(vvti.Duty_Max / 0.1));
            buf.Add(System.Convert.ToInt16(vvti.Duty_Base / 0.1));

            // Gains are stored in thousandths: a P_Gain of 1.234 becomes 1234. The largest gain
            // that fits in Int16 is 32.767; anything larger throws OverflowException.
            buf.Add(System.Convert.ToInt16(vvti.P_Gain / 0.001));
            buf.Add(System.Convert.ToInt16(vvti.I_Gain / 0.001));
            buf.Add(System.Convert.ToInt16(vvti.D_Gain / 0.001));

            return buf;
        }

        /// <summary>
        /// Sensor_Type fills two positions, high bit first. Actuator_Mode contributes only its bit
        /// 0, at position 4.
        /// </summary>
        private ByteArray VVTIFlags_GetBuffer(Configuration.VVTI.VVTIFlagsType vVTIFlags)
        {
            System.Collections.BitArray bits = new System.Collections.BitArray(16, false);

            bits.Set(0, vVTIFlags.Enabled);
            bits.Set(1, BitMisc.GetBit(vVTIFlags.Sensor_Type, 1));
            bits.Set(2, BitMisc.GetBit(vVTIFlags.Sensor_Type, 0));

            bits.Set(3, vVTIFlags.Output_Inv);

            bits.Set(4, BitMisc.GetBit(vVTIFlags.Actuator_Mode, 0));

            byte[] temp = Util.BitMisc.FromReverseBitArray(bits);
            ByteArray buf = new ByteArray();
            buf.Add(temp);

            return buf;
        }

        /// <summary>
        /// Writes each table entry's start and end, then pads to CAMSYNCSETUPTABLECAPACITY entries,
        /// so a table within capacity always produces the same number of values.
        /// </summary>
        private ByteArray CamSyncTeethTable_GetBuffer(Configuration.CamSyncSetupTable table)
        {
            ByteArray buf = new ByteArray();

            Configuration.CamSyncSetupItem camSyncSetupItem = null;

            // Entries are written in the order the Keys collection yields them, not sorted by key
            // here.
            foreach (int key in table.Table.Keys)
            {
                camSyncSetupItem = table.Table[key];
                // Start and end are multiplied by 10 and rounded to UInt16: 12.5 becomes 125. A
                // negative result throws OverflowException.
                buf.Add(System.Convert.ToUInt16(camSyncSetupItem.TeethStart * 10));
                buf.Add(System.Convert.ToUInt16(camSyncSetupItem.TeethEnd * 10));
            }

            // The loop adds one default entry for each free slot. If the table holds more entries
            // than the capacity, the bound is negative and the loop adds nothing.
            for (int i = 0; i < (Configuration.CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count); i++)
            {
                camSyncSetupItem = new Configuration.CamSyncSetupItem();
                // Padding entries come from a newly constructed CamSyncSetupItem and are written
                // without the factor of 10 applied to real entries.
                buf.Add(System.Convert.ToUInt16(camSyncSetupItem.TeethStart));
                buf.Add(System.Convert.ToUInt16(camSyncSetupItem.TeethEnd));
            }

            return buf;
        }

        /// <summary>
        /// The layout is the flags, the sensor position in tenths, the unscaled window, the tooth
        /// tolerance in tenths, and then the padded teeth table.
        /// </summary>
        private ByteArray CamSensor_GetBuffer(Configuration.CamSensor.CamSensorSettings camSensor)
        {
            ByteArray buf = new ByteArray();

            buf.Add(CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));

            // Position is divided by 0.1, so 45.3 is written as 453 after rounding.
            buf.Add(System.Convert.ToInt16(camSensor.Sensor_Position / 0.1));

            buf.Add(System.Convert.ToInt16(camSensor.Sensor_Window));

            buf.Add(System.Convert.ToInt16(camSensor.Teeth_Tolerance / 0.1));

            // The teeth table is appended last, so its variable content comes after all fixed-size
            // fields.
            buf.Add(CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));

            return buf;
        }

        private ByteArray CamSensorFlags_GetBuffer(Configuration.CamSensor.CamSensorFlagsType camSensorFlags)
        {
            System.Collections.BitArray bits = new System.Collections.BitArray(16, false);

            // True only for the Descida edge. Any other border value writes false.
            bits.Set(0, camSensorFlags.CamSensor_Border == Configuration.CamSensor.CamSensorFlagsType.CamSensorBorderEnum.Descida);

            // Mode and decoder-edge fields each take two positions, and GetBit index 1 is written
            // before index 0.
            bits.Set(1, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 1));
            bits.Set(2, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 0));

            bits.Set(3, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 1));
            bits.Set(4, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 0));

            byte[] temp = Util.BitMisc.FromReverseBitArray(bits);
            ByteArray buf = new ByteArray();
            buf.Add(temp);

            return buf;
        }

        private ByteArray EGateCtrlFlags_GetBuffer()
        {
            ByteArray buf = new ByteArray();
            // This word has 32 positions rather than 64. Positions 0 to 27 are set below and 28 to
            // 31 stay false.
            System.Collections.BitArray bits = new System.Collections.BitArray(32, false);

            bits.Set(0, this.Ajuste.Config.EGateCtrl_Flags.Enabled);

            // Mode takes four bits, highest first: a value of 5 (0101) sets positions 1 to 4 to
            // false, true, false, true. OperationType below is packed the same way into positions
            // 5 to 8.
            System.Collections.BitArray tempArray = new System.Collections.BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.EGateCtrl_Flags.Mode) });
            bits.Set(1, tempArray[3]);
            bits.Set(2, tempArray[2]);
            bits.Set(3, tempArray[1]);
            bits.Set(4, tempArray[0]);

            tempArray = new System.Collections.BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.EGateCtrl_Flags.OperationType) });
            bits.Set(5, tempArray[3]);
            bits.Set(6, tempArray[2]);
            bits.Set(7, tempArray[1]);
            bits.Set(8, tempArray[0]);

            bits.Set(9, this.Ajuste.Config.EGateCtrl_Flags.BoostPlus_En);
            bits.Set(10, this.Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V);

            // ControlReaction keeps six bits, from index 5 down to 0, in positions 11 to 16. A
            // value of 40 (101000) sets positions 11 and 13 only. Values of 64 or more lose their
            // upper bits.
            tempArray = new System.Collections.BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.EGateCtrl_Flags.ControlReaction) });
            bits.Set(11, tempArray[5]);
            bits.Set(12, tempArray[4]);
            bits.Set(13, tempArray[3]);
            bits.Set(14, tempArray[2]);
            bits.Set(15, tempArray[1]);
            bits.Set(16, tempArray[0]);

            bits.Set(17, this.Ajuste.Config.EGateCtrl_Flags.ALS_En);
            bits.Set(18, this.Ajuste.Config.EGateCtrl_Flags.OffSet_En);
            bits.Set(19, this.Ajuste.Config.EGateCtrl_Flags.IdlePos_En);

            // IdlePos_Mode keeps its low two bits: 2 sets position 20 only.
            tempArray = new System.Collections.BitArray(new int[] { System.Convert.ToInt16(this.Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode) });
            bits.Set(20, tempArray[1]);
            bits.Set(21, tempArray[0]);

            bits.Set(22, this.Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl);
            bits.Set(23, this.Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated);
            bits.Set(24, this.Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated);
            bits.Set(25, this.Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En);
            bits.Set(26, this.Ajuste.Config.EGateCtrl_Flags.Vago00);
            bits.Set(27, this.Ajuste.Config.EGateCtrl_Flags.PosProtect_Off);

            // Converts the 32-position array into bytes, which become the whole buffer.
            byte[] temp = Util.BitMisc.FromReverseBitArray(bits);
            buf.Add(temp);

            return buf;
        }
    }
}
