/*
 * Serializes tuning configuration into ByteArray buffers by packing booleans and small enumerated
 * values into fixed-width BitArrays and by scaling decimal settings to 16-bit integers. The
 * parameterless methods read straight from the shared Ajuste.Config object, so that configuration
 * must be filled in before they run; the others encode the section passed to them. The composite
 * encoders MechFuelStage_GetBuffer, VVTI_GetBuffer and CamSensor_GetBuffer add the buffer from
 * their flags helper first and then the scaled numbers, so the flags word leads each record. Every
 * flags method sets bits by fixed index, writes multi-bit fields from their highest index down,
 * then hands the BitArray to FromReverseBitArray and adds the result.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
namespace FTManager_Bll.Converters.FTAdjust.Converters
{    
    public partial class Converter_168 : IConverter
    {
        /// <summary>
        /// Packs the AuxOutFlags3 section into a 64-bit field in which all 64 positions, 0 to 63,
        /// are assigned, so there is no spare bit; each index is a fixed position in the encoded
        /// layout, and moving a Set call changes that layout.
        /// </summary>
        private ByteArray AuxOutFlags3_GetBuffer()
        {
            var buf = new ByteArray();
            var bits = new BitArray(64, false);
            bits.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
            bits.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
            bits.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
            bits.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);

            // Multi-bit settings go through Convert.ToInt16 and a BitArray built from a
            // one-element int array, which exposes the value's bits with the least significant at
            // index 0; Convert.ToInt16 throws OverflowException for values outside the Int16
            // range.
            var ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType) });

            // Three bits are copied most significant first: a SensorType of 5 (binary 101) gives
            // bit 4 = true, bit 5 = false, bit 6 = true. Bits above index 2 are dropped, so a
            // value of 8 encodes the same as 0.
            bits.Set(4, ba[2]);
            bits.Set(5, ba[1]);
            bits.Set(6, ba[0]);

            bits.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
            bits.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
            bits.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
            bits.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
            bits.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
            bits.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
            bits.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
            bits.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);
            // Two-bit field, again highest bit first: a mode of 2 sets bit 15 and clears bit 16,
            // and values above 3 lose their upper bits.
            var ba1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
            bits.Set(15, ba1[1]);
            bits.Set(16, ba1[0]);

            bits.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
            bits.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
            bits.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
            bits.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
            bits.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
            bits.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
            bits.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
            bits.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);
            bits.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);

            var ba2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
            bits.Set(26, ba2[1]);
            bits.Set(27, ba2[0]);

            var ba3 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
            bits.Set(28,ba3[1]);
            bits.Set(29, ba3[0]);

            bits.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
            bits.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
            bits.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
            bits.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
            bits.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);

            var ba4 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
            bits.Set(35,ba4[1]);
            bits.Set(36, ba4[0]);

            bits.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
            bits.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
            bits.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);

            bits.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
            bits.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
            bits.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
            bits.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);
            
            bits.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
            bits.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);

            // Same two-bit pattern: an Adjust_Changer_Mode of 1 gives bit 46 = false and bit 47 =
            // true.
            var ba5 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
            bits.Set(46,ba5[1]);
            bits.Set(47, ba5[0]);

            bits.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
            bits.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
            bits.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
            bits.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
            bits.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
            bits.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
            bits.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);
            bits.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);

            var ba6 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
            bits.Set(56,ba6[1]);
            bits.Set(57, ba6[0]);

            bits.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);
            bits.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
            bits.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
            bits.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
            bits.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
            bits.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);
            // --------------------------------------------------------------------
            var value = bits.FromReverseBitArray();
            // FromReverseBitArray turns the 64 packed bits into one value, which is the whole
            // content of the returned buffer.
            buf.Add(value);
            return buf;
        }
        /// <summary>
        /// Packs the AuxOutFlags4 section into a second 64-bit field, again with every position
        /// from 0 to 63 assigned.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            var buf = new ByteArray();
            var bits = new BitArray(64, false);
            
            // Two-bit mode taken from the BitArray of its Int16 value and placed highest bit first
            // in bits 0 and 1.
            var ba = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            bits.Set(0,ba[1]);
            bits.Set(1, ba[0]);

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
            // An enumerated setting compared with one member reduces to a single bit: only ON sets
            // bit 17, and every other mode value writes false.
            bits.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
            bits.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            bits.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
            bits.Set(20, Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
            bits.Set(21, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            bits.Set(22, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);
            bits.Set(23, Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);
            // GetBit(1) is written before GetBit(0), keeping the same highest-index-first order
            // used for the BitArray-based fields.
            bits.Set(24, Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode.GetBit(1));
            bits.Set(25, Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode.GetBit(0));
            bits.Set(26, Ajuste.Config.AuxOutFlags4.FlexFuel_En);
            bits.Set(27, Ajuste.Config.AuxOutFlags4.MechFuel_En);
            bits.Set(28, Ajuste.Config.AuxOutFlags4.MechFuel_StartMode.GetBit(1));
            bits.Set(29, Ajuste.Config.AuxOutFlags4.MechFuel_StartMode.GetBit(0));
            bits.Set(30, Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);
            bits.Set(31, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);
            bits.Set(32, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);
            bits.Set(33, Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv);
            bits.Set(34, Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv);
            bits.Set(35, Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2);
            bits.Set(36, Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput);
            // Nitro2_Mode_OLD keeps three positions, 37 to 39, filled from indexes 2, 1 and 0.
            bits.Set(37, Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD.GetBit(2));
            bits.Set(38, Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD.GetBit(1));
            bits.Set(39, Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD.GetBit(0));
            bits.Set(40, Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);
            // Only the Invertida output signal sets bit 41; any other value writes false.
            bits.Set(41, Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            bits.Set(42, Ajuste.Config.AuxOutFlags4.Nitro2_TempEN);
            bits.Set(43, Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode.GetBit(1));
            bits.Set(44, Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode.GetBit(0));
            bits.Set(45, Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput);
            bits.Set(46, Ajuste.Config.AuxOutFlags4.FlyWheel_En);
            bits.Set(47, Ajuste.Config.AuxOutFlags4.ComVar_En);
            bits.Set(48, Ajuste.Config.AuxOutFlags4.VVTI_En);
            bits.Set(49, Ajuste.Config.AuxOutFlags4.Blip_En);
            bits.Set(50, Ajuste.Config.AuxOutFlags4.Blip_Button_Inv);
            bits.Set(51, Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode.GetBit(1));
            bits.Set(52, Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode.GetBit(0));
            bits.Set(53, Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge.GetBit(1));
            bits.Set(54, Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge.GetBit(0));
            // Bit 55 is true only for the High driveshaft resolution.
            bits.Set(55, Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == AuxOutFlags4Type.DriveshaftResolutionEnum.High);
            bits.Set(56, Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En);
            bits.Set(57, Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En);
            bits.Set(58, Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv);
            bits.Set(59, Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv);

            // Four-bit field filling the last positions: a GearDetectionMode_New of 9 (binary
            // 1001) gives bits 60 to 63 = true, false, false, true, and values of 16 or more lose
            // their upper bits.
            var GearDetMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.GearDetectionMode_New) } );
            bits.Set(60, GearDetMode[3]);
            bits.Set(61, GearDetMode[2]);
            bits.Set(62, GearDetMode[1]);
            bits.Set(63, GearDetMode[0]);

            // --------------------------------------------------------------------

            var value = bits.FromReverseBitArray();
            buf.Add(value);
            return buf;
        }
        /// <summary>
        /// Encodes the traction control flags in a 64-bit field of which only positions 0 to 27 are
        /// assigned; the rest stay false from the constructor and are free for new flags.
        /// </summary>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            // FLAGS1
            var buf = new ByteArray();
            var bits = new BitArray(64, false);
            
            bits.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);

            // Three-bit activation mode in bits 1 to 3, most significant first; a value of 3
            // (binary 011) gives false, true, true.
            var ActMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode)});
            bits.Set(1, ActMode[2]);
            bits.Set(2, ActMode[1]);
            bits.Set(3, ActMode[0]);

            bits.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
            bits.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            bits.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            bits.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);

            // Initialization_Mode gets only two bits, so values above 3 lose their upper bits.
            var Init = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode)});
            bits.Set(8, Init[1]);
            bits.Set(9, Init[0]);

            // Selection_Mode takes bits 10 to 12; a value of 6 (binary 110) gives true, true,
            // false.
            var TabSel = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode)});
            bits.Set(10, TabSel[2]);
            bits.Set(11, TabSel[1]);
            bits.Set(12, TabSel[0]);

            bits.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            bits.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            bits.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            bits.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            bits.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            bits.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            bits.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            bits.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);

            // Control_Mode is the last multi-bit field here, in bits 21 to 23; the actuator flags
            // and Output_Inv follow in bits 24 to 27.
            var TCCtrlMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode)});
            bits.Set(21, TCCtrlMode[2]);
            bits.Set(22, TCCtrlMode[1]);
            bits.Set(23, TCCtrlMode[0]);

            bits.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            bits.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            bits.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            bits.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);
            
            // --------------------------------------------------------------------
            var value = bits.FromReverseBitArray();
            buf.Add(value);
            return buf;
        }
        /// <summary>
        /// Encodes the GenericOutputFlagsType passed in by the caller, so the same layout serves
        /// any generic output; it reads nothing from Ajuste.Config.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(GenericOutputFlagsType genericOutput)
        {
            var buf = new ByteArray();
            // Sixteen bits, of which 0 to 11 are used and 12 to 15 stay false.
            var bits = new BitArray(16, false);

            bits.Set(0, genericOutput.Enabled);

            // ActivationMode, InputSource and OutputMode each get three bits, highest first, so
            // each must lie between 0 and 7 to be encoded without loss.
            var ctrlMode = new BitArray(new int[] { Convert.ToInt16(genericOutput.ActivationMode) });
            bits.Set(1, ctrlMode[2]);
            bits.Set(2, ctrlMode[1]);
            bits.Set(3, ctrlMode[0]);

            var inpSrc = new BitArray(new int[] { Convert.ToInt16(genericOutput.InputSource) });
            bits.Set(4, inpSrc[2]);
            bits.Set(5, inpSrc[1]);
            bits.Set(6, inpSrc[0]);

            bits.Set(7, genericOutput.InputInverted);

            var outMode = new BitArray(new int[] { Convert.ToInt16(genericOutput.OutputMode) });
            bits.Set(8, outMode[2]);
            bits.Set(9, outMode[1]);
            bits.Set(10, outMode[0]);

            bits.Set(11, genericOutput.OutputInverted);
            // --------------------------------------------------------------------
            var value = bits.FromReverseBitArray();
            buf.Add(value);
            return buf;
        }

        /// <summary>
        /// Builds one mechanical fuel stage record: the flags word, then two RPM limits as whole
        /// numbers, then eight timing values in hundredths; the order of the Add calls is the
        /// record layout.
        /// </summary>
        private ByteArray MechFuelStage_GetBuffer(MechFuelStage mechFuelStage)
        {
            var buf = new ByteArray();

            buf.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));
            // RPM values are converted unscaled; Convert.ToInt16 rounds a fractional value to the
            // nearest integer and throws OverflowException above 32767.
            buf.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
            buf.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));
            // Dividing by 0.01 stores hundredths, so 12.34 becomes 1234. Convert.ToInt16 rounds
            // rather than truncates, which matters because 0.29 / 0.01 comes out slightly below 29
            // in floating point yet still gives 29. The largest value that fits is 327.67.
            buf.Add(Convert.ToInt16(mechFuelStage.Ign_On / 0.01));
            buf.Add(Convert.ToInt16(mechFuelStage.Ign_Off / 0.01));
            buf.Add(Convert.ToInt16(mechFuelStage.T1_On / 0.01));
            buf.Add(Convert.ToInt16(mechFuelStage.T1_Off / 0.01));
            buf.Add(Convert.ToInt16(mechFuelStage.T2_On / 0.01));
            buf.Add(Convert.ToInt16(mechFuelStage.T2_Off / 0.01));
            buf.Add(Convert.ToInt16(mechFuelStage.T3_On / 0.01));
            buf.Add(Convert.ToInt16(mechFuelStage.T3_Off / 0.01));

            return buf;
        }

        /// <summary>
        /// Three flag bits in a 16-bit word; bits 3 to 15 are left false.
        /// </summary>
        private ByteArray MechFuelStageFlags_GetBuffer(MechFuelStageFlagsType mechFuelStageFlags)
        {
            var bits = new BitArray(16, false);
            // --------------------------------------------------------------------
            bits.Set(0, mechFuelStageFlags.Enabled);
            bits.Set(1, mechFuelStageFlags.Output_Inv);
            bits.Set(2, mechFuelStageFlags.Transbrake_On);
            // --------------------------------------------------------------------
            var value = bits.FromReverseBitArray();
            var buf = new ByteArray();
            buf.Add(value);
            return buf;
        }
        /// <summary>
        /// VVTI record: flags word, output frequency as a whole number, three duty values in tenths
        /// and three PID gains in thousandths, added in that order.
        /// </summary>
        private ByteArray VVTI_GetBuffer(VVTISettings vvti)
        {
            var buf = new ByteArray();
            buf.Add(VVTIFlags_GetBuffer(vvti.VVTIFlags));
            buf.Add(Convert.ToInt16(vvti.Output_Freq));
            // Tenths scaling: a duty of 45.5 is stored as 455, and values above 3276.7 overflow
            // Int16 and throw.
            buf.Add(Convert.ToInt16(vvti.Duty_Min / 0.1));
            buf.Add(Convert.ToInt16(vvti.Duty_Max / 0.1));
            buf.Add(Convert.ToInt16(vvti.Duty_Base / 0.1));
            // Thousandths scaling: a gain of 1.25 becomes 1250, so gains must lie between -32.768
            // and 32.767.
            buf.Add(Convert.ToInt16(vvti.P_Gain / 0.001));
            buf.Add(Convert.ToInt16(vvti.I_Gain / 0.001));
            buf.Add(Convert.ToInt16(vvti.D_Gain / 0.001));

            return buf;
        }
        /// <summary>
        /// Packs the VVTI flags into the low five positions of a 16-bit word.
        /// </summary>
        private ByteArray VVTIFlags_GetBuffer(VVTIFlagsType vVTIFlags)
        {
            var bits = new BitArray(16, false);

            bits.Set(0, vVTIFlags.Enabled);
            bits.Set(1, vVTIFlags.Sensor_Type.GetBit(1));
            bits.Set(2, vVTIFlags.Sensor_Type.GetBit(0));
            bits.Set(3, vVTIFlags.Output_Inv);
            // Only GetBit(0) of Actuator_Mode is written, so a single bit of that setting reaches
            // the buffer.
            bits.Set(4, vVTIFlags.Actuator_Mode.GetBit(0));
            // --------------------------------------------------------------------
            var value = bits.FromReverseBitArray();
            var buf = new ByteArray();
            buf.Add(value);
            return buf;
        }
        
        /// <summary>
        /// Writes the cam sync teeth table as pairs of unsigned 16-bit values, start then end,
        /// scaled by ten: a TeethStart of 12.5 becomes 125. Convert.ToUInt16 throws
        /// OverflowException for negative results or ones above 65535.
        /// </summary>
        private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
        {
            var buf = new ByteArray();
            
            CamSyncSetupItem item = null;
            // Entries are written in the order the Keys collection yields them.
            foreach (var idx in table.Table.Keys)
            {
                item = table.Table[idx];
                buf.Add(Convert.ToUInt16(item.TeethStart * 10));
                buf.Add(Convert.ToUInt16(item.TeethEnd * 10));
            }
            // Pads with newly constructed items up to CAMSYNCSETUPTABLECAPACITY so the table takes
            // the same number of pairs whatever its fill; with a capacity of N and 3 entries, N
            // minus 3 padding pairs follow. When Count is at or above the capacity the loop runs
            // zero times.
            for (int i = 0; i < (CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count); i++)
            {
                item = new CamSyncSetupItem();
                buf.Add(Convert.ToUInt16(item.TeethStart));
                buf.Add(Convert.ToUInt16(item.TeethEnd));
            }
            return buf;
        }
        /// <summary>
        /// Cam sensor record: flags word, position in tenths, window as a whole number, tolerance
        /// in tenths, then the padded teeth table.
        /// </summary>
        private ByteArray CamSensor_GetBuffer(CamSensorSettings camSensor)
        {
            var buf = new ByteArray();

            buf.Add(CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));
            // A Sensor_Position of 123.4 is stored as 1234, with Convert.ToInt16 rounding to the
            // nearest integer.
            buf.Add(Convert.ToInt16(camSensor.Sensor_Position / 0.1));
            buf.Add(Convert.ToInt16(camSensor.Sensor_Window));
            buf.Add(Convert.ToInt16(camSensor.Teeth_Tolerance / 0.1));
            buf.Add(CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));

            return buf;
        }
        /// <summary>
        /// Five flag bits in a 16-bit word, with bits 5 to 15 left false.
        /// </summary>
        private ByteArray CamSensorFlags_GetBuffer(CamSensorFlagsType camSensorFlags)
        {
            var bits = new BitArray(16, false);

            // Bit 0 is true only when the border is Descida; any other border value writes false.
            bits.Set(0, (camSensorFlags.CamSensor_Border == CamSensorFlagsType.CamSensorBorderEnum.Descida));
            bits.Set(1, camSensorFlags.CamSensor_Mode.GetBit(1));
            bits.Set(2, camSensorFlags.CamSensor_Mode.GetBit(0));
            bits.Set(3, camSensorFlags.CamSensor_DecoderBorder.GetBit(1));
            bits.Set(4, camSensorFlags.CamSensor_DecoderBorder.GetBit(0));

            // --------------------------------------------------------------------
            var value = bits.FromReverseBitArray();
            var buf = new ByteArray();
            buf.Add(value);
            return buf;
        }
        /// <summary>
        /// Encodes the EGateCtrl_Flags section of Ajuste.Config into a 32-bit field using positions
        /// 0 to 27, with 28 to 31 left false.
        /// </summary>
        private ByteArray EGateCtrlFlags_GetBuffer()
        {
            // FLAGS1
            var buf = new ByteArray();
            var bits = new BitArray(32, false);

            bits.Set(0, Ajuste.Config.EGateCtrl_Flags.Enabled);

            // Mode and OperationType each take four bits, highest first: a Mode of 10 (binary
            // 1010) gives bits 1 to 4 = true, false, true, false, and values of 16 or more lose
            // their upper bits.
            var Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.Mode) });
            bits.Set(1, Mode[3]);
            bits.Set(2, Mode[2]);
            bits.Set(3, Mode[1]);
            bits.Set(4, Mode[0]);

            var OperationMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.OperationType) });
            bits.Set(5, OperationMode[3]);
            bits.Set(6, OperationMode[2]);
            bits.Set(7, OperationMode[1]);
            bits.Set(8, OperationMode[0]);

            bits.Set(9, Ajuste.Config.EGateCtrl_Flags.BoostPlus_En);
            bits.Set(10, Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V);

            // ControlReaction is the widest field, six bits from 11 to 16: a value of 37 (binary
            // 100101) gives true, false, false, true, false, true. Values of 64 or more lose their
            // upper bits.
            var CtrlReaction = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.ControlReaction) });
            bits.Set(11, CtrlReaction[5]);
            bits.Set(12, CtrlReaction[4]);
            bits.Set(13, CtrlReaction[3]);
            bits.Set(14, CtrlReaction[2]);
            bits.Set(15, CtrlReaction[1]);
            bits.Set(16, CtrlReaction[0]);

            bits.Set(17, Ajuste.Config.EGateCtrl_Flags.ALS_En);
            bits.Set(18, Ajuste.Config.EGateCtrl_Flags.OffSet_En);
            bits.Set(19, Ajuste.Config.EGateCtrl_Flags.IdlePos_En);

            // IdlePos_Mode is two bits wide, so only 0 to 3 are encoded without loss.
            var IdlePos = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode) });
            bits.Set(20,IdlePos[1]);
            bits.Set(21, IdlePos[0]);

            bits.Set(22, Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl);
            bits.Set(23, Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated);
            bits.Set(24, Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated);
            bits.Set(25, Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En);
            bits.Set(26, Ajuste.Config.EGateCtrl_Flags.Vago00);
            bits.Set(27, Ajuste.Config.EGateCtrl_Flags.PosProtect_Off);

            // --------------------------------------------------------------------
            var value = bits.FromReverseBitArray();
            // The single value from the 32-bit field is the buffer's only content.
            buf.Add(value);
            return buf;
        }
    }
}
