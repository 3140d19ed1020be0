/*
 * Serializes configuration settings into ByteArray buffers: flag groups become fixed-width
 * BitArrays, and numeric settings become scaled Int16 or UInt16 values. The parameterless flag
 * methods read Ajuste.Config directly (AuxOutFlags3, AuxOutFlags4, TractionCtrlFlags,
 * EGateCtrl_Flags), while the others serialize the object passed to them. Every flag method sets
 * positions in ascending index order, writes multi-bit fields with their most significant bit
 * first, and hands the finished BitArray to BitMisc.FromReverseBitArray before appending the
 * result. MechFuelStage_GetBuffer, VVTI_GetBuffer and CamSensor_GetBuffer put their flag buffer
 * first and then append numbers in a fixed order, so moving any Add call changes the layout. None
 * of these methods writes back to the configuration.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_166 : IConverter
    {
        /// <summary>
        /// Fills every one of the 64 positions from Ajuste.Config.AuxOutFlags3. Positions are
        /// fixed, so inserting a flag shifts every later one. Booleans go in directly, and mode
        /// values are split into two or three bits.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            ByteArray retorno = new ByteArray();
            // The array starts all false, so a position that is never set is encoded as 0.
            BitArray array = new BitArray(64, false);
            array.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            array.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            array.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            array.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);
            {
                // BitArray(int[]) stores the lowest bit of the int at index 0, so tmp[2] is the
                // top bit of this three-bit field and lands at the lower position. Example:
                // SensorType 5 (binary 101) sets positions 4, 5 and 6 to true, false, true, and 6
                // (110) gives true, true, false. Bits above tmp[2] are dropped, so 8 encodes as
                // 000. Convert.ToInt16 throws OverflowException for values outside -32768..32767.
                BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
                array.Set(4, tmp[2]);
                array.Set(5, tmp[1]);
                array.Set(6, tmp[0]);
            }
            array.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            array.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            array.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            array.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            array.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            array.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            array.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            array.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);
            {
                // This two-bit field also puts its high bit first. Mode 2 (binary 10) sets
                // position 15 true and 16 false, and mode 1 gives false then true. A value of 4 or
                // more loses its upper bits.
                BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
                array.Set(15, tmp[1]);
                array.Set(16, tmp[0]);
            }
            array.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            array.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            array.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            array.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            array.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            array.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            array.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            array.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            array.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);
            {
                // DiffCtrl_BtnMode takes positions 26-27 and DiffCtrl_HBridgeMode follows at
                // 28-29, both high bit first, so the two modes sit back to back.
                BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
                array.Set(26, tmp[1]);
                array.Set(27, tmp[0]);
            }
            {
                BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
                array.Set(28, tmp[1]);
                array.Set(29, tmp[0]);
            }
            array.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            array.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            array.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            array.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            array.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);
            {
                // TwoStep_CANSource takes positions 35-36. Value 3 sets both positions, and 1 sets
                // only 36.
                BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
                array.Set(35, tmp[1]);
                array.Set(36, tmp[0]);
            }
            array.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
            array.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            array.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
            array.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            array.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            array.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            array.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);
            array.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            array.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);
            {
                // Adjust_Changer_Mode takes positions 46-47, high bit first.
                BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
                array.Set(46, tmp[1]);
                array.Set(47, tmp[0]);
            }
            // The invert flags for button A and buttons 1-5 occupy consecutive positions 48-53,
            // and the enable flag follows at 54.
            array.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            array.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            array.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            array.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            array.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            array.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            array.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);
            array.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);
            {
                // PitLimit_SwitchMode takes positions 56-57 with the same two-bit ordering.
                BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
                array.Set(56, tmp[1]);
                array.Set(57, tmp[0]);
            }
            array.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);
            array.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
            array.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
            array.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            array.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
            array.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);

            // The final byte layout depends on how BitMisc.FromReverseBitArray reads the array.
            // Every flag method here fills its array from index 0 upward and relies on that
            // conversion.
            var tmp0 = BitMisc.FromReverseBitArray(array);
            retorno.Add(tmp0);
            return retorno;
        }

        /// <summary>
        /// Fills all 64 positions from Ajuste.Config.AuxOutFlags4. Some multi-bit fields are split
        /// through a BitArray and others through BitMisc.GetBit, but both put the field's highest
        /// bit at the lowest position.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            ByteArray retorno = new ByteArray();
            BitArray array = new BitArray(64, false);
            {
                // Inj_Lambda_FastProt_Mode is a two-bit mode at positions 0-1. Value 3 sets both
                // positions, and 1 sets only position 1.
                BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
                array.Set(0, tmp[1]);
                array.Set(1, tmp[0]);
            }
            array.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);
            array.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            array.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            array.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            array.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            array.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            array.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            array.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);
            array.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            array.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            array.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            array.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);
            array.Set(14, Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
            array.Set(15, Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);
            array.Set(16, Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            // The mode is reduced to one bit. It is true only for the ON member, so every other
            // member encodes as 0.
            array.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
            array.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            array.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
            array.Set(20, Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
            array.Set(21, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            array.Set(22, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);
            array.Set(23, Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);
            // GetBit is queried for bit 1 and then bit 0. This mirrors the high-bit-first order of
            // the BitArray-based fields.
            array.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1));
            array.Set(25, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0));
            array.Set(26, Ajuste.Config.AuxOutFlags4.FlexFuel_En);
            array.Set(27, Ajuste.Config.AuxOutFlags4.MechFuel_En);
            array.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1));
            array.Set(29, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0));
            array.Set(30, Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);
            array.Set(31, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);
            array.Set(32, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);
            array.Set(33, Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv);
            array.Set(34, Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv);
            array.Set(35, Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2);
            array.Set(36, Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput);
            // Nitro2_Mode_OLD is a three-bit field at positions 37-39, read with GetBit indices 2,
            // 1 and 0. Bit 2 therefore goes to position 37.
            array.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 2));
            array.Set(38, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 1));
            array.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 0));
            array.Set(40, Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);
            // The bit is true only when Nitro2_SinalSaida equals Invertida. The comparison uses
            // the enum declared under AuxOutFlagsType.
            array.Set(41, Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            array.Set(42, Ajuste.Config.AuxOutFlags4.Nitro2_TempEN);
            array.Set(43, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 1));
            array.Set(44, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 0));
            array.Set(45, Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput);
            array.Set(46, Ajuste.Config.AuxOutFlags4.FlyWheel_En);
            array.Set(47, Ajuste.Config.AuxOutFlags4.ComVar_En);
            array.Set(48, Ajuste.Config.AuxOutFlags4.VVTI_En);
            array.Set(49, Ajuste.Config.AuxOutFlags4.Blip_En);
            array.Set(50, Ajuste.Config.AuxOutFlags4.Blip_Button_Inv);
            array.Set(51, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 1));
            array.Set(52, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 0));
            array.Set(53, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 1));
            array.Set(54, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 0));
            // One bit: true for High and false for every other member.
            array.Set(55, Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum.High);
            array.Set(56, Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En);
            array.Set(57, Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En);
            array.Set(58, Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv);
            array.Set(59, Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv);
            {
                // A four-bit field fills the last positions, 60-63. Value 9 (1001) gives true,
                // false, false, true. Values of 16 or more keep only their low four bits.
                BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.GearDetectionMode_New) });
                array.Set(60, tmp[3]);
                array.Set(61, tmp[2]);
                array.Set(62, tmp[1]);
                array.Set(63, tmp[0]);
            }

            var tmp1 = BitMisc.FromReverseBitArray(array);
            retorno.Add(tmp1);
            return retorno;
        }

        /// <summary>
        /// Packs Ajuste.Config.TractionCtrlFlags into a 64-position array and sets only positions
        /// 0-27. Positions 28-63 keep their constructor value of false, so they always encode as
        /// zero.
        /// </summary>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            ByteArray retorno = new ByteArray();
            BitArray array = new BitArray(64, false);
            array.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);
            {
                // Activation_Mode is a three-bit field at positions 1-3, high bit first. Mode 4
                // (100) sets only position 1, and mode 3 (011) sets positions 2 and 3.
                BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
                array.Set(1, tmp[2]);
                array.Set(2, tmp[1]);
                array.Set(3, tmp[0]);
            }
            array.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
            array.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            array.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            array.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);
            {
                // Initialization_Mode is a two-bit field at positions 8-9.
                BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
                array.Set(8, tmp[1]);
                array.Set(9, tmp[0]);
            }
            {
                // Selection_Mode is a three-bit field at positions 10-12. The per-table invert
                // flags follow it at 13-20.
                BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
                array.Set(10, tmp[2]);
                array.Set(11, tmp[1]);
                array.Set(12, tmp[0]);
            }
            array.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            array.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            array.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            array.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            array.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            array.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            array.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            array.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);
            {
                // Control_Mode is a three-bit field at positions 21-23. The actuator selections
                // follow it at 24-26.
                BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode) });
                array.Set(21, tmp[2]);
                array.Set(22, tmp[1]);
                array.Set(23, tmp[0]);
            }
            array.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            array.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            array.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            array.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);

            var tmp1 = BitMisc.FromReverseBitArray(array);
            retorno.Add(tmp1);
            return retorno;
        }

        /// <summary>
        /// Serializes one generic output's flags into 16 positions. Positions 0-11 are set and
        /// 12-15 stay false. ActivationMode, InputSource and OutputMode each take three consecutive
        /// positions with the top bit first; for example, InputSource 3 (011) gives false, true,
        /// true at positions 4-6.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(FlagsType.GenericOutputFlagsType genericOutput)
        {
            ByteArray retorno = new ByteArray();
            BitArray array = new BitArray(16, false);
            array.Set(0, genericOutput.Enabled);
            {
                BitArray tmp = new BitArray(new int[] { Convert.ToInt16(genericOutput.ActivationMode) });
                array.Set(1, tmp[2]);
                array.Set(2, tmp[1]);
                array.Set(3, tmp[0]);
            }
            {
                BitArray tmp = new BitArray(new int[] { Convert.ToInt16(genericOutput.InputSource) });
                array.Set(4, tmp[2]);
                array.Set(5, tmp[1]);
                array.Set(6, tmp[0]);
            }
            array.Set(7, genericOutput.InputInverted);
            {
                BitArray tmp = new BitArray(new int[] { Convert.ToInt16(genericOutput.OutputMode) });
                array.Set(8, tmp[2]);
                array.Set(9, tmp[1]);
                array.Set(10, tmp[0]);
            }
            array.Set(11, genericOutput.OutputInverted);

            var tmp1 = BitMisc.FromReverseBitArray(array);
            retorno.Add(tmp1);
            return retorno;
        }

        /// <summary>
        /// Writes the stage's flag buffer and then ten Int16 values in a fixed order. The two RPM
        /// limits are written unscaled, followed by eight timing values divided by 0.01, which
        /// stores them in hundredths.
        /// </summary>
        private ByteArray MechFuelStage_GetBuffer(FTManager_Bll.FTAdjust.Configuration.MechFuel.MechFuelStage mechFuelStage)
        {
            ByteArray retorno = new ByteArray();
            // The flag buffer is appended first so that it comes before every numeric field of the
            // stage.
            retorno.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));
            retorno.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
            retorno.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));
            // Dividing by 0.01 can leave a tiny floating-point error. Convert.ToInt16(double)
            // rounds to the nearest integer, so 12.34 still yields 1234. Values above 327.67 or
            // below -327.68 exceed the Int16 range and throw OverflowException.
            retorno.Add(Convert.ToInt16(mechFuelStage.Ign_On / 0.01));
            retorno.Add(Convert.ToInt16(mechFuelStage.Ign_Off / 0.01));
            retorno.Add(Convert.ToInt16(mechFuelStage.T1_On / 0.01));
            retorno.Add(Convert.ToInt16(mechFuelStage.T1_Off / 0.01));
            retorno.Add(Convert.ToInt16(mechFuelStage.T2_On / 0.01));
            retorno.Add(Convert.ToInt16(mechFuelStage.T2_Off / 0.01));
            retorno.Add(Convert.ToInt16(mechFuelStage.T3_On / 0.01));
            retorno.Add(Convert.ToInt16(mechFuelStage.T3_Off / 0.01));
            return retorno;
        }

        /// <summary>
        /// Only positions 0-2 of the 16 are set. Positions 3-15 stay false and encode as zero.
        /// </summary>
        private ByteArray MechFuelStageFlags_GetBuffer(FTManager_Bll.FTAdjust.Configuration.MechFuel.MechFuelStageFlagsType mechFuelStageFlags)
        {
            BitArray array = new BitArray(16, false);
            array.Set(0, mechFuelStageFlags.Enabled);
            array.Set(1, mechFuelStageFlags.Output_Inv);
            array.Set(2, mechFuelStageFlags.Transbrake_On);

            var tmp1 = BitMisc.FromReverseBitArray(array);

            var retorno = new ByteArray();
            retorno.Add(tmp1);
            return retorno;
        }

        private ByteArray VVTI_GetBuffer(FTManager_Bll.FTAdjust.Configuration.VVTI.VVTISettings vvti)
        {
            ByteArray retorno = new ByteArray();
            retorno.Add(VVTIFlags_GetBuffer(vvti.VVTIFlags));
            retorno.Add(Convert.ToInt16(vvti.Output_Freq));
            // Duty values are stored in tenths, so 45.5 becomes 455. Convert.ToInt16 rounds away
            // small floating-point error from the division and throws above 3276.7.
            retorno.Add(Convert.ToInt16(vvti.Duty_Min / 0.1));
            retorno.Add(Convert.ToInt16(vvti.Duty_Max / 0.1));
            retorno.Add(Convert.ToInt16(vvti.Duty_Base / 0.1));
            // Gains are stored in thousandths, so 1.25 becomes 1250. Any gain above 32.767 or
            // below -32.768 throws OverflowException.
            retorno.Add(Convert.ToInt16(vvti.P_Gain / 0.001));
            retorno.Add(Convert.ToInt16(vvti.I_Gain / 0.001));
            retorno.Add(Convert.ToInt16(vvti.D_Gain / 0.001));
            return retorno;
        }

        /// <summary>
        /// Sets positions 0-4 of 16. Sensor_Type takes two bits at positions 1-2, high bit first.
        /// Actuator_Mode contributes only its bit 0, at position 4.
        /// </summary>
        private ByteArray VVTIFlags_GetBuffer(FTManager_Bll.FTAdjust.Configuration.VVTI.VVTIFlagsType vVTIFlags)
        {
            BitArray array = new BitArray(16, false);
            array.Set(0, vVTIFlags.Enabled);
            array.Set(1, BitMisc.GetBit(vVTIFlags.Sensor_Type, 1));
            array.Set(2, BitMisc.GetBit(vVTIFlags.Sensor_Type, 0));
            array.Set(3, vVTIFlags.Output_Inv);
            array.Set(4, BitMisc.GetBit(vVTIFlags.Actuator_Mode, 0));

            var tmp1 = BitMisc.FromReverseBitArray(array);

            var retorno = new ByteArray();
            retorno.Add(tmp1);
            return retorno;
        }

        /// <summary>
        /// Emits a pair of UInt16 values per entry, start then end, each multiplied by 10, so 12.5
        /// becomes 125. Entries are written in the enumeration order of table.Table.Keys, and each
        /// key is used to look its item up again.
        /// </summary>
        private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
        {
            ByteArray retorno = new ByteArray();
            FTManager_Bll.FTAdjust.Configuration.CamSyncSetupItem camSyncSetupItem;
            foreach (int item in table.Table.Keys)
            {
                camSyncSetupItem = table.Table[item];
                // Convert.ToUInt16 throws OverflowException when the product is negative or above
                // 65535, which means teeth values outside roughly 0..6553.5.
                retorno.Add(Convert.ToUInt16(camSyncSetupItem.TeethStart * 10));
                retorno.Add(Convert.ToUInt16(camSyncSetupItem.TeethEnd * 10));
            }
            // Pads the output so it has CAMSYNCSETUPTABLECAPACITY pairs in total, using a freshly
            // constructed CamSyncSetupItem for each filler pair. With 3 entries, the loop adds
            // CAPACITY minus 3 pairs. If Count already meets or exceeds the capacity, the bound is
            // zero or negative and nothing is added.
            for (int i = 0; i < (CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count); i++)
            {
                camSyncSetupItem = new FTManager_Bll.FTAdjust.Configuration.CamSyncSetupItem();
                retorno.Add(Convert.ToUInt16(camSyncSetupItem.TeethStart));
                retorno.Add(Convert.ToUInt16(camSyncSetupItem.TeethEnd));
            }
            return retorno;
        }

        /// <summary>
        /// The layout is the flag buffer, then Sensor_Position in tenths (72.5 becomes 725), then
        /// Sensor_Window unscaled, then Teeth_Tolerance in tenths, then the padded teeth table. The
        /// table therefore always starts right after these three numbers.
        /// </summary>
        private ByteArray CamSensor_GetBuffer(FTManager_Bll.FTAdjust.Configuration.CamSensor.CamSensorSettings camSensor)
        {
            ByteArray retorno = new ByteArray();
            retorno.Add(CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));
            retorno.Add(Convert.ToInt16(camSensor.Sensor_Position / 0.1));
            retorno.Add(Convert.ToInt16(camSensor.Sensor_Window));
            // Teeth_Tolerance uses the same tenths scaling, so 1.5 becomes 15. It throws
            // OverflowException beyond ±3276.7.
            retorno.Add(Convert.ToInt16(camSensor.Teeth_Tolerance / 0.1));
            retorno.Add(CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));
            return retorno;
        }

        private ByteArray CamSensorFlags_GetBuffer(FTManager_Bll.FTAdjust.Configuration.CamSensor.CamSensorFlagsType camSensorFlags)
        {
            BitArray array = new BitArray(16, false);
            // The bit is true only for the Descida border, so every other member encodes as 0.
            array.Set(0, camSensorFlags.CamSensor_Border == FTManager_Bll.FTAdjust.Configuration.CamSensor.CamSensorFlagsType.CamSensorBorderEnum.Descida);
            // CamSensor_Mode and CamSensor_DecoderBorder each take two positions, 1-2 and 3-4,
            // read with GetBit as bit 1 then bit 0. Positions 5-15 stay false.
            array.Set(1, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 1));
            array.Set(2, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 0));
            array.Set(3, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 1));
            array.Set(4, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 0));

            var tmp1 = BitMisc.FromReverseBitArray(array);

            var retorno = new ByteArray();
            retorno.Add(tmp1);
            return retorno;
        }

        /// <summary>
        /// Packs Ajuste.Config.EGateCtrl_Flags into a 32-position array. Positions 0-26 are set,
        /// and 27-31 stay false.
        /// </summary>
        private ByteArray EGateCtrlFlags_GetBuffer()
        {
            ByteArray retorno = new ByteArray();
            BitArray array = new BitArray(32, false);
            array.Set(0, Ajuste.Config.EGateCtrl_Flags.Enabled);
            {
                // Mode is a four-bit field at positions 1-4, top bit first, so Mode 10 (1010)
                // gives true, false, true, false. OperationType uses the same four-bit layout at
                // positions 5-8. Values of 16 or more keep only their low four bits.
                BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.Mode) });
                array.Set(1, tmp[3]);
                array.Set(2, tmp[2]);
                array.Set(3, tmp[1]);
                array.Set(4, tmp[0]);
            }
            {
                BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.OperationType) });
                array.Set(5, tmp[3]);
                array.Set(6, tmp[2]);
                array.Set(7, tmp[1]);
                array.Set(8, tmp[0]);
            }
            array.Set(9, Ajuste.Config.EGateCtrl_Flags.BoostPlus_En);
            array.Set(10, Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V);
            {
                // ControlReaction is a six-bit field at positions 11-16, top bit first, so values
                // 0..63 fit. For example, 37 (100101) sets positions 11, 14 and 16. Values of 64
                // or more lose their upper bits.
                BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.ControlReaction) });
                array.Set(11, tmp[5]);
                array.Set(12, tmp[4]);
                array.Set(13, tmp[3]);
                array.Set(14, tmp[2]);
                array.Set(15, tmp[1]);
                array.Set(16, tmp[0]);
            }
            array.Set(17, Ajuste.Config.EGateCtrl_Flags.ALS_En);
            array.Set(18, Ajuste.Config.EGateCtrl_Flags.OffSet_En);
            array.Set(19, Ajuste.Config.EGateCtrl_Flags.IdlePos_En);
            {
                // IdlePos_Mode is a two-bit field at positions 20-21, placed right after its
                // enable flag at 19.
                BitArray tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode) });
                array.Set(20, tmp[1]);
                array.Set(21, tmp[0]);
            }
            array.Set(22, Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl);
            array.Set(23, Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated);
            array.Set(24, Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated);
            array.Set(25, Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En);
            array.Set(26, Ajuste.Config.EGateCtrl_Flags.Vago00);

            // The 32-position array is converted the same way as the 64- and 16-position arrays
            // above. The array length sets how many flag bits the converter receives.
            var tmp1 = BitMisc.FromReverseBitArray(array);
            retorno.Add(tmp1);
            return retorno;
        }
    }
}
