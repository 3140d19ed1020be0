/*
 * Packs sections of the tuning configuration held in this.Ajuste.Config into ByteArray buffers,
 * one field after another in a fixed order that is the buffer layout. Each flags method fills a
 * fixed-size BitArray: each boolean setting goes at its own index, and each multi-bit mode is
 * spread over consecutive indexes with its most significant bit first. BitMisc.FromReverseBitArray
 * then turns that BitArray into bytes. Numeric settings are divided by their resolution and
 * rounded by Convert into 16-bit integers, so a value outside the target range throws
 * OverflowException. Composite methods put their flags word first, then the scaled fields, and the
 * cam sensor buffer ends with a teeth table padded to a fixed capacity.
 */
using System;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.Util;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_181 : IConverter
	{

		/// <summary>
		/// Builds the 64-bit AuxOutFlags4 word and uses every index from 0 to 63, so inserting a
		/// flag shifts every later setting to another position in the buffer.
		/// </summary>
		private ByteArray AuxOutFlags4_GetBuffer()
		{
			ByteArray byteArray = new ByteArray();
			System.Collections.BitArray bitArray = new System.Collections.BitArray(64, false);
			// System.Collections.BitArray(int[]) puts bit 0 of the int at index 0, so injLambdaFastProtModeBits[1]
			// is the high bit of this two-bit mode; the field is written most significant bit
			// first. Values above 3 lose their upper bits.
			System.Collections.BitArray injLambdaFastProtModeBits = new System.Collections.BitArray(new int[]
			{
				Convert.ToInt16(this.Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode)
			});
			// Example: a mode of 2 (binary 10) sets index 0 to true and index 1 to false.
			bitArray.Set(0, injLambdaFastProtModeBits[1]);
			bitArray.Set(1, injLambdaFastProtModeBits[0]);
			bitArray.Set(2, this.Ajuste.Config.AuxOutFlags4.GPS_En);
			bitArray.Set(3, this.Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
			bitArray.Set(4, this.Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
			bitArray.Set(5, this.Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
			bitArray.Set(6, this.Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
			bitArray.Set(7, this.Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
			bitArray.Set(8, this.Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
			bitArray.Set(9, this.Ajuste.Config.AuxOutFlags4.Idle_Speed_En);
			bitArray.Set(10, this.Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
			bitArray.Set(11, this.Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
			bitArray.Set(12, this.Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
			bitArray.Set(13, this.Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);
			bitArray.Set(14, this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
			bitArray.Set(15, this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);
			bitArray.Set(16, this.Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
			// Burnout_Initialization_Mode is stored as one bit, which is set only for the ON
			// member; every other enum value is written as 0.
			bitArray.Set(17, this.Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
			bitArray.Set(18, this.Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
			bitArray.Set(19, this.Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
			bitArray.Set(20, this.Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
			bitArray.Set(21, this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
			bitArray.Set(22, this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);
			bitArray.Set(23, this.Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);
			// BitMisc.GetBit is called with 1 and then 0, so the two-bit analog gear detection
			// mode is also written high bit first.
			bitArray.Set(24, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1));
			bitArray.Set(25, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0));
			bitArray.Set(26, this.Ajuste.Config.AuxOutFlags4.FlexFuel_En);
			bitArray.Set(27, this.Ajuste.Config.AuxOutFlags4.MechFuel_En);
			bitArray.Set(28, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1));
			bitArray.Set(29, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0));
			bitArray.Set(30, this.Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);
			bitArray.Set(31, this.Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);
			bitArray.Set(32, this.Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);
			bitArray.Set(33, this.Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv);
			bitArray.Set(34, this.Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv);
			bitArray.Set(35, this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2);
			bitArray.Set(36, this.Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput);
			// Nitro2_Mode_OLD takes three indexes, 37 to 39, starting from bit 2; bits above that
			// are not written.
			bitArray.Set(37, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 2));
			bitArray.Set(38, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 1));
			bitArray.Set(39, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 0));
			bitArray.Set(40, this.Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);
			// Nitro2_SinalSaida is compared with a member of the AuxOutFlagsType enum, not
			// AuxOutFlags4Type; the bit is set only for Invertida.
			bitArray.Set(41, this.Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
			bitArray.Set(42, this.Ajuste.Config.AuxOutFlags4.Nitro2_TempEN);
			bitArray.Set(43, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 1));
			bitArray.Set(44, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 0));
			bitArray.Set(45, this.Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput);
			bitArray.Set(46, this.Ajuste.Config.AuxOutFlags4.FlyWheel_En);
			bitArray.Set(47, this.Ajuste.Config.AuxOutFlags4.ComVar_En);
			bitArray.Set(48, this.Ajuste.Config.AuxOutFlags4.VVTI_En);
			bitArray.Set(49, this.Ajuste.Config.AuxOutFlags4.Blip_En);
			bitArray.Set(50, this.Ajuste.Config.AuxOutFlags4.Blip_Button_Inv);
			bitArray.Set(51, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 1));
			bitArray.Set(52, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 0));
			bitArray.Set(53, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 1));
			bitArray.Set(54, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 0));
			bitArray.Set(55, this.Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum.High);
			bitArray.Set(56, this.Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En);
			bitArray.Set(57, this.Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En);
			bitArray.Set(58, this.Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv);
			bitArray.Set(59, this.Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv);
			// GearDetectionMode_New fills the last four indexes, high bit first. Example: 5 (0101)
			// gives false, true, false, true at indexes 60 to 63. Values above 15 lose their upper
			// bits.
			System.Collections.BitArray gearDetectionModeNewBits = new System.Collections.BitArray(new int[]
			{
				Convert.ToInt16(this.Ajuste.Config.AuxOutFlags4.GearDetectionMode_New)
			});
			bitArray.Set(60, gearDetectionModeNewBits[3]);
			bitArray.Set(61, gearDetectionModeNewBits[2]);
			bitArray.Set(62, gearDetectionModeNewBits[1]);
			bitArray.Set(63, gearDetectionModeNewBits[0]);
			// The bit-to-byte packing is left to BitMisc.FromReverseBitArray; a 64-entry BitArray
			// fills eight bytes' worth of bits.
			byte[] array = BitMisc.FromReverseBitArray(bitArray);
			byteArray.Add(array);
			return byteArray;
		}

		/// <summary>
		/// Only indexes 0 to 32 of the 64-bit traction control word are set; indexes 33 to 63 stay
		/// false, so the rest of the word is zero.
		/// </summary>
		private ByteArray TractionCtrlFlags_GetBuffer()
		{
			ByteArray byteArray = new ByteArray();
			System.Collections.BitArray bitArray = new System.Collections.BitArray(64, false);
			bitArray.Set(0, this.Ajuste.Config.TractionCtrlFlags.Enabled);
			// Activation_Mode takes three bits, indexes 1 to 3, high bit first. Example: 6 (110)
			// sets indexes 1 and 2 and clears index 3. Values above 7 lose their upper bits.
			System.Collections.BitArray activationModeBits = new System.Collections.BitArray(new int[]
			{
				Convert.ToInt16(this.Ajuste.Config.TractionCtrlFlags.Activation_Mode)
			});
			bitArray.Set(1, activationModeBits[2]);
			bitArray.Set(2, activationModeBits[1]);
			bitArray.Set(3, activationModeBits[0]);
			bitArray.Set(4, this.Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
			bitArray.Set(5, this.Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
			bitArray.Set(6, this.Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
			bitArray.Set(7, this.Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);
			// Initialization_Mode has only two bits, so values above 3 keep just their low two
			// bits.
			System.Collections.BitArray initializationModeBits = new System.Collections.BitArray(new int[]
			{
				Convert.ToInt16(this.Ajuste.Config.TractionCtrlFlags.Initialization_Mode)
			});
			bitArray.Set(8, initializationModeBits[1]);
			bitArray.Set(9, initializationModeBits[0]);
			// Selection_Mode and Control_Mode (indexes 10 to 12 and 21 to 23) each use the same
			// three-bit, high-bit-first layout as Activation_Mode.
			System.Collections.BitArray selectionModeBits = new System.Collections.BitArray(new int[]
			{
				Convert.ToInt16(this.Ajuste.Config.TractionCtrlFlags.Selection_Mode)
			});
			bitArray.Set(10, selectionModeBits[2]);
			bitArray.Set(11, selectionModeBits[1]);
			bitArray.Set(12, selectionModeBits[0]);
			bitArray.Set(13, this.Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
			bitArray.Set(14, this.Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
			bitArray.Set(15, this.Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
			bitArray.Set(16, this.Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
			bitArray.Set(17, this.Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
			bitArray.Set(18, this.Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
			bitArray.Set(19, this.Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
			bitArray.Set(20, this.Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);
			System.Collections.BitArray controlModeBits = new System.Collections.BitArray(new int[]
			{
				Convert.ToInt16(this.Ajuste.Config.TractionCtrlFlags.Control_Mode)
			});
			bitArray.Set(21, controlModeBits[2]);
			bitArray.Set(22, controlModeBits[1]);
			bitArray.Set(23, controlModeBits[0]);
			bitArray.Set(24, this.Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
			bitArray.Set(25, this.Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
			bitArray.Set(26, this.Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
			bitArray.Set(27, this.Ajuste.Config.TractionCtrlFlags.Output_Inv);
			bitArray.Set(28, this.Ajuste.Config.TractionCtrlFlags.BoostController1_EN);
			bitArray.Set(29, this.Ajuste.Config.TractionCtrlFlags.BoostController2_EN);
			bitArray.Set(30, this.Ajuste.Config.TractionCtrlFlags.eGate_EN);
			bitArray.Set(31, this.Ajuste.Config.TractionCtrlFlags.RPM_Ref);
			bitArray.Set(32, this.Ajuste.Config.TractionCtrlFlags.Actuator_Torque);
			byte[] array = BitMisc.FromReverseBitArray(bitArray);
			byteArray.Add(array);
			return byteArray;
		}

		/// <summary>
		/// Packs one generic output's settings into a 16-bit word. Indexes 0 to 11 are used and 12
		/// to 15 stay zero. ActivationMode, InputSource and OutputMode each take three bits, high
		/// bit first.
		/// </summary>
		private ByteArray GenericOutput_GetBuffer(FlagsType.GenericOutputFlagsType genericOutput)
		{
			ByteArray byteArray = new ByteArray();
			System.Collections.BitArray bitArray = new System.Collections.BitArray(16, false);
			bitArray.Set(0, genericOutput.Enabled);
			System.Collections.BitArray activationModeBits = new System.Collections.BitArray(new int[]
			{
				Convert.ToInt16(genericOutput.ActivationMode)
			});
			bitArray.Set(1, activationModeBits[2]);
			bitArray.Set(2, activationModeBits[1]);
			bitArray.Set(3, activationModeBits[0]);
			System.Collections.BitArray inputSourceBits = new System.Collections.BitArray(new int[]
			{
				Convert.ToInt16(genericOutput.InputSource)
			});
			// Example: an InputSource of 3 (011) sets index 4 to false and indexes 5 and 6 to
			// true.
			bitArray.Set(4, inputSourceBits[2]);
			bitArray.Set(5, inputSourceBits[1]);
			bitArray.Set(6, inputSourceBits[0]);
			bitArray.Set(7, genericOutput.InputInverted);
			System.Collections.BitArray outputModeBits = new System.Collections.BitArray(new int[]
			{
				Convert.ToInt16(genericOutput.OutputMode)
			});
			bitArray.Set(8, outputModeBits[2]);
			bitArray.Set(9, outputModeBits[1]);
			bitArray.Set(10, outputModeBits[0]);
			bitArray.Set(11, genericOutput.OutputInverted);
			byte[] array = BitMisc.FromReverseBitArray(bitArray);
			byteArray.Add(array);
			return byteArray;
		}

		/// <summary>
		/// Lays out one mechanical fuel stage: its flags word, then RPM_Lo and RPM_Hi as plain
		/// rounded integers, then the ignition and three timer on/off pairs in units of 0.01.
		/// </summary>
		private ByteArray MechFuelStage_GetBuffer(MechFuelStage mechFuelStage)
		{
			ByteArray byteArray = new ByteArray();
			byteArray.Add(this.MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));
			byteArray.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
			byteArray.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));
			// Division by 0.01 scales each value by 100. Example: 12.34 becomes 1234;
			// floating-point error such as 1233.9999 is rounded back by Convert.ToInt16. Values
			// above 327.67 or below -327.68 throw OverflowException.
			byteArray.Add(Convert.ToInt16(mechFuelStage.Ign_On / 0.01));
			byteArray.Add(Convert.ToInt16(mechFuelStage.Ign_Off / 0.01));
			byteArray.Add(Convert.ToInt16(mechFuelStage.T1_On / 0.01));
			byteArray.Add(Convert.ToInt16(mechFuelStage.T1_Off / 0.01));
			byteArray.Add(Convert.ToInt16(mechFuelStage.T2_On / 0.01));
			byteArray.Add(Convert.ToInt16(mechFuelStage.T2_Off / 0.01));
			byteArray.Add(Convert.ToInt16(mechFuelStage.T3_On / 0.01));
			byteArray.Add(Convert.ToInt16(mechFuelStage.T3_Off / 0.01));
			return byteArray;
		}

		/// <summary>
		/// Only indexes 0 to 2 of the 16-bit stage flags word are set; the remaining bits are zero.
		/// </summary>
		private ByteArray MechFuelStageFlags_GetBuffer(MechFuelStageFlagsType mechFuelStageFlags)
		{
			System.Collections.BitArray bitArray = new System.Collections.BitArray(16, false);
			bitArray.Set(0, mechFuelStageFlags.Enabled);
			bitArray.Set(1, mechFuelStageFlags.Output_Inv);
			bitArray.Set(2, mechFuelStageFlags.Transbrake_On);
			byte[] array = BitMisc.FromReverseBitArray(bitArray);
			return new ByteArray
			{
				array
			};
		}

		private ByteArray VVTI_GetBuffer(VVTISettings vvti)
		{
			ByteArray byteArray = new ByteArray();
			byteArray.Add(this.VVTIFlags_GetBuffer(vvti.VVTIFlags));
			byteArray.Add(Convert.ToInt16(vvti.Output_Freq));
			// Example: a duty of 45.5 becomes 455.
			byteArray.Add(Convert.ToInt16(vvti.Duty_Min / 0.1));
			byteArray.Add(Convert.ToInt16(vvti.Duty_Max / 0.1));
			byteArray.Add(Convert.ToInt16(vvti.Duty_Base / 0.1));
			// Example: a gain of 1.25 becomes 1250. Gains above 32.767 overflow Int16 and throw.
			byteArray.Add(Convert.ToInt16(vvti.P_Gain / 0.001));
			byteArray.Add(Convert.ToInt16(vvti.I_Gain / 0.001));
			byteArray.Add(Convert.ToInt16(vvti.D_Gain / 0.001));
			return byteArray;
		}

		private ByteArray VVTIFlags_GetBuffer(VVTIFlagsType vVTIFlags)
		{
			System.Collections.BitArray bitArray = new System.Collections.BitArray(16, false);
			bitArray.Set(0, vVTIFlags.Enabled);
			// Sensor_Type takes two bits at indexes 1 and 2, high bit first.
			bitArray.Set(1, BitMisc.GetBit(vVTIFlags.Sensor_Type, 1));
			bitArray.Set(2, BitMisc.GetBit(vVTIFlags.Sensor_Type, 0));
			bitArray.Set(3, vVTIFlags.Output_Inv);
			// Actuator_Mode gets a single index, so only bit 0 of its value is written.
			bitArray.Set(4, BitMisc.GetBit(vVTIFlags.Actuator_Mode, 0));
			byte[] array = BitMisc.FromReverseBitArray(bitArray);
			return new ByteArray
			{
				array
			};
		}

		/// <summary>
		/// Writes each cam sync entry as two UInt16 values, TeethStart and TeethEnd, scaled by 10,
		/// in the order the table's Keys enumerate.
		/// </summary>
		private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
		{
			ByteArray byteArray = new ByteArray();
			CamSyncSetupItem camSyncSetupItem = null;
			foreach (int key in table.Table.Keys)
			{
				camSyncSetupItem = table.Table[key];
				// Example: TeethStart 12.5 becomes 125. A negative value, or a value above 6553.5,
				// throws OverflowException.
				byteArray.Add(Convert.ToUInt16(camSyncSetupItem.TeethStart * 10.0));
				byteArray.Add(Convert.ToUInt16(camSyncSetupItem.TeethEnd * 10.0));
			}
			// Pads the table with default entries up to CAMSYNCSETUPTABLECAPACITY, so a table
			// within capacity always gives the same buffer length. If Count exceeds capacity, the
			// loop body never runs and every entry is still written.
			for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count; i++)
			{
				camSyncSetupItem = new CamSyncSetupItem();
				// The padding entries take the values of a newly constructed CamSyncSetupItem.
				byteArray.Add(Convert.ToUInt16(camSyncSetupItem.TeethStart));
				byteArray.Add(Convert.ToUInt16(camSyncSetupItem.TeethEnd));
			}
			return byteArray;
		}

		/// <summary>
		/// Lays out the cam sensor as its flags word, then Sensor_Position and Teeth_Tolerance in
		/// steps of 0.1 with Sensor_Window unscaled between them, and last the padded teeth table.
		/// </summary>
		private ByteArray CamSensor_GetBuffer(CamSensorSettings camSensor)
		{
			ByteArray byteArray = new ByteArray();
			byteArray.Add(this.CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));
			// Example: a sensor position of 72.3 becomes 723.
			byteArray.Add(Convert.ToInt16(camSensor.Sensor_Position / 0.1));
			byteArray.Add(Convert.ToInt16(camSensor.Sensor_Window));
			byteArray.Add(Convert.ToInt16(camSensor.Teeth_Tolerance / 0.1));
			byteArray.Add(this.CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));
			return byteArray;
		}

		private ByteArray CamSensorFlags_GetBuffer(CamSensorFlagsType camSensorFlags)
		{
			System.Collections.BitArray bitArray = new System.Collections.BitArray(16, false);
			// The edge setting takes one bit, which is set only for Descida. The mode and decoder
			// edge then take two bits each, high bit first.
			bitArray.Set(0, camSensorFlags.CamSensor_Border == CamSensorFlagsType.CamSensorBorderEnum.Descida);
			bitArray.Set(1, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 1));
			bitArray.Set(2, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 0));
			bitArray.Set(3, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 1));
			bitArray.Set(4, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 0));
			byte[] array = BitMisc.FromReverseBitArray(bitArray);
			return new ByteArray
			{
				array
			};
		}

		/// <summary>
		/// Builds the 32-bit eGate control word. Indexes 0 to 28 are used and 29 to 31 stay zero.
		/// </summary>
		private ByteArray EGateCtrlFlags_GetBuffer()
		{
			ByteArray byteArray = new ByteArray();
			System.Collections.BitArray bitArray = new System.Collections.BitArray(32, false);
			bitArray.Set(0, this.Ajuste.Config.EGateCtrl_Flags.Enabled);
			System.Collections.BitArray modeBits = new System.Collections.BitArray(new int[]
			{
				Convert.ToInt16(this.Ajuste.Config.EGateCtrl_Flags.Mode)
			});
			// Mode and OperationType each take four bits, high bit first, so values above 15 lose
			// their upper bits.
			bitArray.Set(1, modeBits[3]);
			bitArray.Set(2, modeBits[2]);
			bitArray.Set(3, modeBits[1]);
			bitArray.Set(4, modeBits[0]);
			System.Collections.BitArray operationTypeBits = new System.Collections.BitArray(new int[]
			{
				Convert.ToInt16(this.Ajuste.Config.EGateCtrl_Flags.OperationType)
			});
			bitArray.Set(5, operationTypeBits[3]);
			bitArray.Set(6, operationTypeBits[2]);
			bitArray.Set(7, operationTypeBits[1]);
			bitArray.Set(8, operationTypeBits[0]);
			bitArray.Set(9, this.Ajuste.Config.EGateCtrl_Flags.BoostPlus_En);
			bitArray.Set(10, this.Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V);
			System.Collections.BitArray controlReactionBits = new System.Collections.BitArray(new int[]
			{
				Convert.ToInt16(this.Ajuste.Config.EGateCtrl_Flags.ControlReaction)
			});
			// ControlReaction takes six bits, indexes 11 to 16, high bit first. Example: 37
			// (100101) gives true, false, false, true, false, true. Values above 63 lose their
			// upper bits.
			bitArray.Set(11, controlReactionBits[5]);
			bitArray.Set(12, controlReactionBits[4]);
			bitArray.Set(13, controlReactionBits[3]);
			bitArray.Set(14, controlReactionBits[2]);
			bitArray.Set(15, controlReactionBits[1]);
			bitArray.Set(16, controlReactionBits[0]);
			bitArray.Set(17, this.Ajuste.Config.EGateCtrl_Flags.ALS_En);
			bitArray.Set(18, this.Ajuste.Config.EGateCtrl_Flags.OffSet_En);
			bitArray.Set(19, this.Ajuste.Config.EGateCtrl_Flags.IdlePos_En);
			System.Collections.BitArray idlePosModeBits = new System.Collections.BitArray(new int[]
			{
				Convert.ToInt16(this.Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode)
			});
			// IdlePos_Mode takes two bits, so only values 0 to 3 are kept whole.
			bitArray.Set(20, idlePosModeBits[1]);
			bitArray.Set(21, idlePosModeBits[0]);
			bitArray.Set(22, this.Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl);
			bitArray.Set(23, this.Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated);
			bitArray.Set(24, this.Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated);
			bitArray.Set(25, this.Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En);
			bitArray.Set(26, this.Ajuste.Config.EGateCtrl_Flags.CorrectionByTPS_En);
			bitArray.Set(27, this.Ajuste.Config.EGateCtrl_Flags.PosProtect_Off);
			bitArray.Set(28, this.Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En);
			// The 32 bits are packed by the same BitMisc.FromReverseBitArray conversion as the
			// other flags words.
			byte[] array = BitMisc.FromReverseBitArray(bitArray);
			byteArray.Add(array);
			return byteArray;
		}
	}
}
