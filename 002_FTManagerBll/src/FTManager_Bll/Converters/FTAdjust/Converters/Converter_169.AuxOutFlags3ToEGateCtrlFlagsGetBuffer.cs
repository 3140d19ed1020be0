/*
 * Turns adjustment settings into ByteArray buffers. Each flag group is packed bit by bit into a
 * fixed-size BitArray and turned into bytes with BitMisc.FromReverseBitArray, while the record
 * methods append scaled Int16 or UInt16 numbers after a flags buffer. The flag methods without
 * parameters read Ajuste.Config directly; the others work only on the object passed in.
 * MechFuelStage_GetBuffer, VVTI_GetBuffer and CamSensor_GetBuffer call their own flags method
 * first, so each record starts with its flags group. Multi-bit fields are written highest bit
 * first, so the bit order inside each group is part of the layout produced.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
	public partial class Converter_169 : IConverter {


		#region AuxOutFlags3
		/// <summary>
		/// Packs flags from Ajuste.Config.AuxOutFlags3 into one 64-bit group. Every position from 0
		/// to 63 is assigned, so there is no spare position here, and inserting a flag would shift
		/// every later one.
		/// </summary>
		private ByteArray AuxOutFlags3_GetBuffer() {

			ByteArray result = new ByteArray();
			BitArray bitf = new BitArray(64, false);

			// The BitArray starts all false, so each flag lands only at the position given here,
			// and a position with no Set call is written as 0.
			bitf.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
			bitf.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
			bitf.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
			bitf.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);

			// The enum value is widened to Int16 and split into bits, with index 0 as the lowest
			// bit. Only bits 2, 1 and 0 are copied, highest first, to positions 4, 5 and 6. Value
			// 5 (binary 101) sets positions 4 and 6 and clears 5, and a value of 8 or more loses
			// its upper bits.
			BitArray GearController_SensorType_bits = new BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags3.GearController_SensorType)));
			bitf.Set(4, GearController_SensorType_bits[2]);
			bitf.Set(5, GearController_SensorType_bits[1]);
			bitf.Set(6, GearController_SensorType_bits[0]);
			bitf.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
			bitf.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
			bitf.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
			bitf.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
			bitf.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
			bitf.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
			bitf.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
			bitf.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);

			// Two-bit field: bit 1 goes to position 15 and bit 0 to position 16. Value 2 sets only
			// 15 and value 1 sets only 16.
			BitArray Wheelie_CutStages_Mode_bits = new BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode)));
			bitf.Set(15, Wheelie_CutStages_Mode_bits[1]);
			bitf.Set(16, Wheelie_CutStages_Mode_bits[0]);
			bitf.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
			bitf.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
			bitf.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
			bitf.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
			bitf.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
			bitf.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
			bitf.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
			bitf.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);
			bitf.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);

			// DiffCtrl_BtnMode and DiffCtrl_HBridgeMode are each cut to their low two bits in the
			// same high-then-low order. A value above 3 keeps only those two bits.
			BitArray DiffCtrl_BtnMode_bits = new BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode)));
			bitf.Set(26, DiffCtrl_BtnMode_bits[1]);
			bitf.Set(27, DiffCtrl_BtnMode_bits[0]);

			BitArray DiffCtrl_HBridgeMode_bits = new BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode)));
			bitf.Set(28, DiffCtrl_HBridgeMode_bits[1]);
			bitf.Set(29, DiffCtrl_HBridgeMode_bits[0]);
			bitf.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
			bitf.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
			bitf.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
			bitf.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
			bitf.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);

			BitArray TwoStep_CANSource_bits = new BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource)));
			bitf.Set(35, TwoStep_CANSource_bits[1]);
			bitf.Set(36, TwoStep_CANSource_bits[0]);
			bitf.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
			bitf.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
			bitf.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
			bitf.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
			bitf.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
			bitf.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
			bitf.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);
			bitf.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
			bitf.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);

			// Adjust_Changer_Mode uses the same two-bit encoding at positions 46 and 47. The
			// button inversion flags after it fill positions 48 to 53 in the order A, 1, 2, 3, 4,
			// 5.
			BitArray Adjust_Changer_Mode_bits = new BitArray(BitConverter.GetBytes(Convert.ToInt16((Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode))));
			bitf.Set(46, Adjust_Changer_Mode_bits[1]);
			bitf.Set(47, Adjust_Changer_Mode_bits[0]);
			bitf.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
			bitf.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
			bitf.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
			bitf.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
			bitf.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
			bitf.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
			bitf.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);
			bitf.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);

			// PitLimit_SwitchMode takes positions 56 and 57, bit 1 before bit 0.
			BitArray PitLimit_SwitchMode_bits = new BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode)));
			bitf.Set(56, PitLimit_SwitchMode_bits[1]);
			bitf.Set(57, PitLimit_SwitchMode_bits[0]);
			bitf.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);
			bitf.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
			bitf.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
			bitf.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
			bitf.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
			bitf.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);

			// Every flag group in this file goes through this same call. Whatever bit-to-byte
			// order it applies is therefore shared by all of them, and result holds only these
			// bytes.
			byte[] aux = BitMisc.FromReverseBitArray(bitf);

			result.Add(aux);

			return result;
		}
		#endregion
		#region AuxOutFlags4
		/// <summary>
		/// Packs Ajuste.Config.AuxOutFlags4 into 64 positions, all of them assigned. Multi-bit
		/// fields are split in two ways: BitConverter with BitArray for Inj_Lambda_FastProt_Mode
		/// and GearDetectionMode_New, and BitMisc.GetBit for the rest. In each case the higher bit
		/// index goes to the lower position.
		/// </summary>
		private ByteArray AuxOutFlags4_GetBuffer() {

			ByteArray result = new ByteArray();
			BitArray bitf = new BitArray(64, false);

			BitArray Inj_Lambda_FastProt_Mode_bits = new BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode)));

			bitf.Set(0, Inj_Lambda_FastProt_Mode_bits[1]);
			bitf.Set(1, Inj_Lambda_FastProt_Mode_bits[0]);
			bitf.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);
			bitf.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
			bitf.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
			bitf.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
			bitf.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
			bitf.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
			bitf.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
			bitf.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);
			bitf.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
			bitf.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
			bitf.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
			bitf.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);
			bitf.Set(14, Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
			bitf.Set(15, Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);
			bitf.Set(16, Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
			// This is an equality test on the enum, so the bit is set only for ON, and every other
			// member writes 0.
			bitf.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
			bitf.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
			bitf.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
			bitf.Set(20, Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
			bitf.Set(21, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
			bitf.Set(22, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);
			bitf.Set(23, Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);
			bitf.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1));
			bitf.Set(25, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0));
			bitf.Set(26, Ajuste.Config.AuxOutFlags4.FlexFuel_En);
			bitf.Set(27, Ajuste.Config.AuxOutFlags4.MechFuel_En);
			bitf.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1));
			bitf.Set(29, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0));
			bitf.Set(30, Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);
			bitf.Set(31, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);
			bitf.Set(32, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);
			bitf.Set(33, Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv);
			bitf.Set(34, Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv);
			bitf.Set(35, Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2);
			bitf.Set(36, Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput);
			// Nitro2_Mode_OLD takes three indexes, 2, 1 and 0, at positions 37 to 39.
			bitf.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 2));
			bitf.Set(38, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 1));
			bitf.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 0));
			bitf.Set(40, Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);
			// Nitro2_SinalSaida is compared with a member of AuxOutFlagsType, not
			// AuxOutFlags4Type, and sets the bit only when it equals Invertida.
			bitf.Set(41, Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
			bitf.Set(42, Ajuste.Config.AuxOutFlags4.Nitro2_TempEN);
			bitf.Set(43, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 1));
			bitf.Set(44, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 0));
			bitf.Set(45, Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput);
			bitf.Set(46, Ajuste.Config.AuxOutFlags4.FlyWheel_En);
			bitf.Set(47, Ajuste.Config.AuxOutFlags4.ComVar_En);
			bitf.Set(48, Ajuste.Config.AuxOutFlags4.VVTI_En);
			bitf.Set(49, Ajuste.Config.AuxOutFlags4.Blip_En);
			bitf.Set(50, Ajuste.Config.AuxOutFlags4.Blip_Button_Inv);
			bitf.Set(51, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 1));
			bitf.Set(52, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 0));
			bitf.Set(53, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 1));
			bitf.Set(54, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 0));
			// This is an equality test, so only High sets position 55 and any other resolution
			// writes 0.
			bitf.Set(55, Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == AuxOutFlags4Type.DriveshaftResolutionEnum.High);
			bitf.Set(56, Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En);
			bitf.Set(57, Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En);
			bitf.Set(58, Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv);
			bitf.Set(59, Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv);

			// Four-bit field in the last four positions. GearDetectionMode_New 9 (binary 1001)
			// sets positions 60 and 63 and clears 61 and 62.
			BitArray GearDetectionMode_New_bits = new BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.AuxOutFlags4.GearDetectionMode_New)));

			bitf.Set(60, GearDetectionMode_New_bits[3]);
			bitf.Set(61, GearDetectionMode_New_bits[2]);
			bitf.Set(62, GearDetectionMode_New_bits[1]);
			bitf.Set(63, GearDetectionMode_New_bits[0]);

			byte[] aux = BitMisc.FromReverseBitArray(bitf);
			result.Add(aux);

			return result;
		}
		#endregion
		#region TractionCtrlFlags
		/// <summary>
		/// Packs the traction control flags from Ajuste.Config. Only positions 0 to 27 are written;
		/// 28 to 63 stay false from the constructor, so the buffer still has the full 64-bit size.
		/// </summary>
		private ByteArray TractionCtrlFlags_GetBuffer() {

			ByteArray result = new ByteArray();
			BitArray bitf = new BitArray(64, false);

			bitf.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);

			// Activation_Mode, Selection_Mode and Control_Mode are three-bit fields and
			// Initialization_Mode is a two-bit field, each copied highest bit first. For example,
			// Control_Mode 3 (binary 011) clears position 21 and sets 22 and 23.
			BitArray Activation_Mode_bits = new BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode)));

			bitf.Set(1, Activation_Mode_bits[2]);
			bitf.Set(2, Activation_Mode_bits[1]);
			bitf.Set(3, Activation_Mode_bits[0]);
			bitf.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
			bitf.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
			bitf.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
			bitf.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);

			BitArray Initialization_Mode_bits = new BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode)));

			bitf.Set(8, Initialization_Mode_bits[1]);
			bitf.Set(9, Initialization_Mode_bits[0]);

			BitArray Selection_Mode_bits = new BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode)));

			bitf.Set(10, Selection_Mode_bits[2]);
			bitf.Set(11, Selection_Mode_bits[1]);
			bitf.Set(12, Selection_Mode_bits[0]);
			bitf.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
			bitf.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
			bitf.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
			bitf.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
			bitf.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
			bitf.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
			bitf.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
			bitf.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);

			BitArray Control_Mode_bits = new BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode)));

			bitf.Set(21, Control_Mode_bits[2]);
			bitf.Set(22, Control_Mode_bits[1]);
			bitf.Set(23, Control_Mode_bits[0]);
			bitf.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
			bitf.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
			bitf.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
			bitf.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);

			byte[] aux = BitMisc.FromReverseBitArray(bitf);

			result.Add(aux);

			return result;
		}
		#endregion
		#region Generic Output
		/// <summary>
		/// Encodes the GenericOutputFlagsType instance passed in rather than anything in
		/// Ajuste.Config. It uses positions 0 to 11 of a 16-bit group, and 12 to 15 stay zero.
		/// </summary>
		private ByteArray GenericOutput_GetBuffer(GenericOutputFlagsType genericOutput) {

			ByteArray result = new ByteArray();
			BitArray bitf = new BitArray(16, false);


			BitArray ActivationMode_bits = new BitArray(BitConverter.GetBytes(Convert.ToInt16(genericOutput.ActivationMode)));
			BitArray InputSource_bits = new BitArray(BitConverter.GetBytes(Convert.ToInt16(genericOutput.InputSource)));
			// InputInverted and OutputInverted go through the same Int16 conversion, but only
			// their bit 0 is copied, to positions 7 and 11.
			BitArray InputInverted_bits = new BitArray(BitConverter.GetBytes(Convert.ToInt16(genericOutput.InputInverted)));
			BitArray OutputMode_bits = new BitArray(BitConverter.GetBytes(Convert.ToInt16(genericOutput.OutputMode)));
			BitArray OutputInverted_bits = new BitArray(BitConverter.GetBytes(Convert.ToInt16(genericOutput.OutputInverted)));

			bitf.Set(0, genericOutput.Enabled);
			// ActivationMode fills positions 1 to 3, InputSource 4 to 6 and OutputMode 8 to 10,
			// each as its low three bits, highest first.
			bitf.Set(1, ActivationMode_bits[2]);
			bitf.Set(2, ActivationMode_bits[1]);
			bitf.Set(3, ActivationMode_bits[0]);
			bitf.Set(4, InputSource_bits[2]);
			bitf.Set(5, InputSource_bits[1]);
			bitf.Set(6, InputSource_bits[0]);
			bitf.Set(7, InputInverted_bits[0]);
			bitf.Set(8, OutputMode_bits[2]);
			bitf.Set(9, OutputMode_bits[1]);
			bitf.Set(10, OutputMode_bits[0]);
			bitf.Set(11, OutputInverted_bits[0]);

			byte[] aux = BitMisc.FromReverseBitArray(bitf);

			result.Add(aux);

			return result;
		}
		#endregion
		#region MechFuelStage
		/// <summary>
		/// Builds one MechFuelStage record: its 16-bit flags group, then RPM_Lo and RPM_Hi as
		/// Int16, then eight timing values multiplied by 100. Dividing by 0.01 and converting
		/// rounds to the nearest integer, so 12.5 becomes 1250. Convert.ToInt16 throws
		/// OverflowException for results outside -32768 to 32767, so a timing value above 327.67
		/// cannot be written.
		/// </summary>
		private ByteArray MechFuelStage_GetBuffer(MechFuelStage mechFuelStage) {

			ByteArray result = new ByteArray();

			result.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));
			result.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
			result.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));
			// The timing pairs follow the order Ign, T1, T2, T3, with On before Off in each pair.
			// This order fixes each value's offset in the record.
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
		#endregion
		#region MechFuelStageFlags
		/// <summary>
		/// Only positions 0 to 2 of the 16-bit group are used, for Enabled, Output_Inv and
		/// Transbrake_On.
		/// </summary>
		private ByteArray MechFuelStageFlags_GetBuffer(MechFuelStageFlagsType mechFuelStageFlags) {

			BitArray bitf = new BitArray(16, false);

			bitf.Set(0, mechFuelStageFlags.Enabled);
			bitf.Set(1, mechFuelStageFlags.Output_Inv);
			bitf.Set(2, mechFuelStageFlags.Transbrake_On);

			byte[] aux = BitMisc.FromReverseBitArray(bitf);

			ByteArray result = new ByteArray();

			result.Add(aux);

			return result;
		}
		#endregion
		#region VVTI
		/// <summary>
		/// VVTI record: the flags group, then Output_Freq unscaled, three duty values multiplied by
		/// 10 and three gains multiplied by 1000. Duty_Max 87.5 is written as 875 and P_Gain 1.25
		/// as 1250. A gain above 32.767 does not fit in Int16, and Convert.ToInt16 then throws
		/// OverflowException.
		/// </summary>
		private ByteArray VVTI_GetBuffer(VVTISettings vvti) {

			ByteArray result = new ByteArray();

			result.Add(VVTIFlags_GetBuffer(vvti.VVTIFlags));
			result.Add(Convert.ToInt16(vvti.Output_Freq));
			result.Add(Convert.ToInt16(vvti.Duty_Min / 0.1));
			result.Add(Convert.ToInt16(vvti.Duty_Max / 0.1));
			result.Add(Convert.ToInt16(vvti.Duty_Base / 0.1));
			result.Add(Convert.ToInt16(vvti.P_Gain / 0.001));
			result.Add(Convert.ToInt16(vvti.I_Gain / 0.001));
			result.Add(Convert.ToInt16(vvti.D_Gain / 0.001));

			return result;
		}
		#endregion

		#region VVTIFlags
		/// <summary>
		/// Sensor_Type takes positions 1 and 2, index 1 first. Only index 0 of Actuator_Mode is
		/// kept, at position 4, and positions 5 to 15 stay zero.
		/// </summary>
		private ByteArray VVTIFlags_GetBuffer(VVTIFlagsType vVTIFlags) {
			BitArray VVTIFlags = new BitArray(16, false);


			VVTIFlags.Set(0, vVTIFlags.Enabled);
			VVTIFlags.Set(1, BitMisc.GetBit(vVTIFlags.Sensor_Type, 1));
			VVTIFlags.Set(2, BitMisc.GetBit(vVTIFlags.Sensor_Type, 0));
			VVTIFlags.Set(3, vVTIFlags.Output_Inv);
			VVTIFlags.Set(4, BitMisc.GetBit(vVTIFlags.Actuator_Mode, 0));

			byte[] aux = BitMisc.FromReverseBitArray(VVTIFlags);

			ByteArray result = new ByteArray();

			result.Add(aux);

			return result;
		}
		#endregion

		#region CamSyncTeethTable
		/// <summary>
		/// Writes each table entry as two UInt16 values, start then end, each multiplied by 10
		/// (12.5 becomes 125), in the order the Keys collection enumerates. It then adds default
		/// CamSyncSetupItem pairs so the table fills out to CAMSYNCSETUPTABLECAPACITY pairs.
		/// </summary>
		private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table) {
			ByteArray result = new ByteArray();

			CamSyncSetupItem item = null;
			foreach (int index in table.Table.Keys) {
				item = table.Table[index];
				// Convert.ToUInt16 throws OverflowException for a negative product or one above
				// 65535, so a TeethStart or TeethEnd above 6553.5 cannot be written.
				result.Add(Convert.ToUInt16(item.TeethStart * 10));
				result.Add(Convert.ToUInt16(item.TeethEnd * 10));
			}

			// The number of padding pairs is the capacity minus the entry count; with 3 entries
			// the loop adds capacity minus 3 pairs. If Count equals or exceeds the capacity, the
			// condition fails at once and nothing is added, so the output can hold more than
			// capacity pairs.
			for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count; i++) {
				item = new CamSyncSetupItem();
				result.Add(Convert.ToUInt16(item.TeethStart));
				result.Add(Convert.ToUInt16(item.TeethEnd));
			}
			return result;
		}

		#endregion

		#region CamSensor

		/// <summary>
		/// Cam sensor record: the 16-bit flags group, Sensor_Position times 10, Sensor_Window
		/// unscaled, Teeth_Tolerance times 10, then the padded teeth table at the end. The record's
		/// length depends on the capacity and the entry count.
		/// </summary>
		private ByteArray CamSensor_GetBuffer(CamSensorSettings camSensor) {
			ByteArray result = new ByteArray();

			result.Add(CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));
			result.Add(Convert.ToInt16(camSensor.Sensor_Position / 0.1));
			result.Add(Convert.ToInt16(camSensor.Sensor_Window));
			result.Add(Convert.ToInt16(camSensor.Teeth_Tolerance / 0.1));
			result.Add(CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));

			return result;
		}

		/// <summary>
		/// CamSensor_Border becomes one bit, set only for Descida. CamSensor_Mode and
		/// CamSensor_DecoderBorder each take two positions, with index 1 before index 0.
		/// </summary>
		private ByteArray CamSensorFlags_GetBuffer(CamSensorFlagsType camSensorFlags) {
			BitArray Flags = new BitArray(16, false);

			Flags.Set(0, camSensorFlags.CamSensor_Border == CamSensorFlagsType.CamSensorBorderEnum.Descida);
			Flags.Set(1, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 1));
			Flags.Set(2, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 0));
			Flags.Set(3, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 1));
			Flags.Set(4, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 0));

			byte[] aux = BitMisc.FromReverseBitArray(Flags);

			ByteArray result = new ByteArray();

			result.Add(aux);

			return result;

		}

		#endregion

		#region EGateCtrl_Flags
		/// <summary>
		/// Packs Ajuste.Config.EGateCtrl_Flags into a 32-bit group using positions 0 to 28, and 29
		/// to 31 stay zero.
		/// </summary>
		private ByteArray EGateCtrlFlags_GetBuffer() {
			ByteArray result = new ByteArray();
			BitArray bitf = new BitArray(32, false);

			bitf.Set(0, Ajuste.Config.EGateCtrl_Flags.Enabled);

			// Mode and OperationType take four positions each, 1 to 4 and 5 to 8, from bit 3 down
			// to bit 0. Mode 6 (binary 0110) sets only positions 2 and 3.
			BitArray Mode_bits = new BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.Mode)));

			bitf.Set(1, Mode_bits[3]);
			bitf.Set(2, Mode_bits[2]);
			bitf.Set(3, Mode_bits[1]);
			bitf.Set(4, Mode_bits[0]);

			BitArray OperationType_bits = new BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.OperationType)));

			bitf.Set(5, OperationType_bits[3]);
			bitf.Set(6, OperationType_bits[2]);
			bitf.Set(7, OperationType_bits[1]);
			bitf.Set(8, OperationType_bits[0]);
			bitf.Set(9, Ajuste.Config.EGateCtrl_Flags.BoostPlus_En);
			bitf.Set(10, Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V);

			// ControlReaction is the widest field here: six bits over positions 11 to 16, covering
			// values 0 to 63. For example, 37 (binary 100101) sets positions 11, 14 and 16.
			BitArray ControlReaction_bits = new BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.ControlReaction)));

			bitf.Set(11, ControlReaction_bits[5]);
			bitf.Set(12, ControlReaction_bits[4]);
			bitf.Set(13, ControlReaction_bits[3]);
			bitf.Set(14, ControlReaction_bits[2]);
			bitf.Set(15, ControlReaction_bits[1]);
			bitf.Set(16, ControlReaction_bits[0]);

			bitf.Set(17, Ajuste.Config.EGateCtrl_Flags.ALS_En);
			bitf.Set(18, Ajuste.Config.EGateCtrl_Flags.OffSet_En);
			bitf.Set(19, Ajuste.Config.EGateCtrl_Flags.IdlePos_En);

			// IdlePos_Mode takes positions 20 and 21, bit 1 before bit 0.
			BitArray IdlePos_Mode_bits = new BitArray(BitConverter.GetBytes(Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode)));

			bitf.Set(20, IdlePos_Mode_bits[1]);
			bitf.Set(21, IdlePos_Mode_bits[0]);
			bitf.Set(22, Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl);
			bitf.Set(23, Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated);
			bitf.Set(24, Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated);
			bitf.Set(25, Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En);
			bitf.Set(26, Ajuste.Config.EGateCtrl_Flags.Vago00);
			bitf.Set(27, Ajuste.Config.EGateCtrl_Flags.PosProtect_Off);
			bitf.Set(28, Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En);

			byte[] aux = BitMisc.FromReverseBitArray(bitf);
			result.Add(aux);

			return result;
		}

		#endregion
	}
}
