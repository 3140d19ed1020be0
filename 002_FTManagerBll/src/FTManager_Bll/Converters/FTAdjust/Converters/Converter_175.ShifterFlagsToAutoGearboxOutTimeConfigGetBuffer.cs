/*
 * Serializes parts of the adjustment configuration into ByteArray buffers. Boolean options are
 * packed into fixed-size BitArray words, which BitMisc.FromReverseBitArray turns into bytes. Time,
 * frequency and airflow values are scaled to integer units with Convert.ToInt16 or
 * Convert.ToUInt16. Most methods read the shared Ajuste.Config directly, while the gearbox output
 * methods take the object to encode, so one layout serves several outputs. Every method builds a
 * new buffer on each call and keeps no state of its own, so the calls can run in any order.
 * Multi-bit mode fields are written with the higher bit index at the lower position.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_175 : IConverter
	{

		/// <summary>
		/// Packs the shifter options into one flag word. Positions 0-1 hold ShifterMode, 2-10 the
		/// position enables and 11-15 the input inversions.
		/// </summary>
		private ByteArray ShifterFlags_GetBuffer()
		{
			ByteArray byteArray = new ByteArray();
			// The word is 32 bits wide but only positions 0-15 are set, so positions 16-31 are
			// always written as zero and the word length stays fixed whatever the options are.
			BitArray bitArray = new BitArray(32, false);
			// A BitArray built from an int array puts the least significant bit at index 0, so
			// bitArray2[1] is bit 1 of ShifterMode and bitArray2[0] is bit 0.
			BitArray bitArray2 = new BitArray(new int[]
			{
				Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode)
			});
			// The two mode bits are swapped into high-bit-first order. For example, ShifterMode 2
			// (binary 10) sets position 0 and clears position 1, and ShifterMode 1 does the
			// opposite.
			bitArray.Set(0, bitArray2[1]);
			bitArray.Set(1, bitArray2[0]);
			bitArray.Set(2, Ajuste.Config.ShifterFlags.Pos_P_En);
			bitArray.Set(3, Ajuste.Config.ShifterFlags.Pos_N_En);
			bitArray.Set(4, Ajuste.Config.ShifterFlags.Pos_R_En);
			bitArray.Set(5, Ajuste.Config.ShifterFlags.Pos_D_En);
			bitArray.Set(6, Ajuste.Config.ShifterFlags.Pos_S_En);
			bitArray.Set(7, Ajuste.Config.ShifterFlags.Pos_1_En);
			bitArray.Set(8, Ajuste.Config.ShifterFlags.Pos_2_En);
			bitArray.Set(9, Ajuste.Config.ShifterFlags.Pos_3_En);
			bitArray.Set(10, Ajuste.Config.ShifterFlags.Pos_4_En);
			bitArray.Set(11, Ajuste.Config.ShifterFlags.In_A_Inv);
			bitArray.Set(12, Ajuste.Config.ShifterFlags.In_B_Inv);
			bitArray.Set(13, Ajuste.Config.ShifterFlags.In_C_Inv);
			bitArray.Set(14, Ajuste.Config.ShifterFlags.In_D_Inv);
			bitArray.Set(15, Ajuste.Config.ShifterFlags.In_PWM_Inv);
			// Every flag method hands its finished BitArray to this helper, so the order of bits
			// and bytes in the output is fixed there and not in this method.
			byte[] value = BitMisc.FromReverseBitArray(bitArray);
			byteArray.Add(value);
			return byteArray;
		}

		/// <summary>
		/// Writes one 16-bit word per Shifter_Position_Map item, in array order, with the four
		/// sensor states in positions 0-3. An empty Items array gives an empty buffer.
		/// </summary>
		private ByteArray Shifter_Position_Map_GetBuffer()
		{
			ByteArray byteArray = new ByteArray();
			for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
			{
				// A new array is made for each item, so no bits carry over from the previous
				// position. Positions 4-15 stay zero.
				BitArray bitArray = new BitArray(16, false);
				bitArray.Set(0, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A);
				bitArray.Set(1, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B);
				bitArray.Set(2, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C);
				bitArray.Set(3, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D);
				byte[] value = BitMisc.FromReverseBitArray(bitArray);
				byteArray.Add(value);
			}
			return byteArray;
		}

		/// <summary>
		/// Only positions 0-4 of the 16-bit word are used. Drive1to4_Mode contributes just its bit
		/// 0, so any higher bits of that value are not sent.
		/// </summary>
		private ByteArray AutoGearboxFlags_GetBuffer()
		{
			ByteArray byteArray = new ByteArray();
			BitArray bitArray = new BitArray(16, false);
			bitArray.Set(0, Ajuste.Config.AutoGearboxFlags.Enabled);
			bitArray.Set(1, Ajuste.Config.AutoGearboxFlags.Transbrake_En);
			bitArray.Set(2, Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);
			bitArray.Set(3, BitMisc.GetBit(Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode, 0));
			bitArray.Set(4, Ajuste.Config.AutoGearboxFlags.SustainOnTPS);
			byte[] value = BitMisc.FromReverseBitArray(bitArray);
			byteArray.Add(value);
			return byteArray;
		}

		/// <summary>
		/// Writes three values in this order: a flag word with Enabled and Inverted, the frequency,
		/// and the ramp time. All three calls to Add must keep this order for the layout to hold.
		/// </summary>
		private ByteArray AutoGearboxOutConfig_GetBuffer(AutoGearboxOutConfig autoGearboxOut)
		{
			ByteArray byteArray = new ByteArray();
			BitArray bitArray = new BitArray(16, false);
			bitArray.Set(0, autoGearboxOut.Enabled);
			bitArray.Set(1, autoGearboxOut.Inverted);
			byte[] value = BitMisc.FromReverseBitArray(bitArray);
			byteArray.Add(value);
			// Convert.ToInt16 rounds a fractional frequency to the nearest integer and throws
			// OverflowException outside -32768 to 32767.
			byteArray.Add(Convert.ToInt16(autoGearboxOut.Frequency));
			// Dividing by 0.001 converts RampTime to thousandths, so 0.25 becomes 250. Any value
			// above 32.767 no longer fits Int16 and throws OverflowException.
			byteArray.Add(Convert.ToInt16(autoGearboxOut.RampTime / 0.001));
			return byteArray;
		}

		/// <summary>
		/// Encodes each map item as a 16-bit word with Solenoid_1 to Solenoid_8 in positions 0-7
		/// and the upper eight positions zero. There is one word per item, in array order.
		/// </summary>
		private ByteArray AutoGearboxOutMap_GetBuffer(AutoGearboxOutMap autoGearboxOutMap)
		{
			ByteArray byteArray = new ByteArray();
			for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
			{
				BitArray bitArray = new BitArray(16, false);
				bitArray.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
				bitArray.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
				bitArray.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
				bitArray.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
				bitArray.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
				bitArray.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
				bitArray.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
				bitArray.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);
				var value = BitMisc.FromReverseBitArray(bitArray);
				byteArray.Add(value);
			}
			return byteArray;
		}

		/// <summary>
		/// Uses the same per-item solenoid layout as AutoGearboxOutMap_GetBuffer, applied to the
		/// interim map type. Any change to the bit positions has to be made in both methods to keep
		/// them consistent.
		/// </summary>
		private ByteArray AutoGearboxOutIntermMap_GetBuffer(AutoGearboxOutIntermMap autoGearboxOutMap)
		{
			ByteArray byteArray = new ByteArray();
			for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
			{
				BitArray bitArray = new BitArray(16, false);
				bitArray.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
				bitArray.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
				bitArray.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
				bitArray.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
				bitArray.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
				bitArray.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
				bitArray.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
				bitArray.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);
				byte[] value = BitMisc.FromReverseBitArray(bitArray);
				byteArray.Add(value);
			}
			return byteArray;
		}

		/// <summary>
		/// Uses the same eight-solenoid word per item for the transbrake map, so its layout matches
		/// the other two output maps.
		/// </summary>
		private ByteArray AutoGearboxOutMap_Transb_GetBuffer(AutoGearboxOutTransbreak autoGearboxOutTransb)
		{
			ByteArray byteArray = new ByteArray();
			for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
			{
				BitArray bitArray = new BitArray(16, false);
				bitArray.Set(0, autoGearboxOutTransb.Items[i].Solenoid_1);
				bitArray.Set(1, autoGearboxOutTransb.Items[i].Solenoid_2);
				bitArray.Set(2, autoGearboxOutTransb.Items[i].Solenoid_3);
				bitArray.Set(3, autoGearboxOutTransb.Items[i].Solenoid_4);
				bitArray.Set(4, autoGearboxOutTransb.Items[i].Solenoid_5);
				bitArray.Set(5, autoGearboxOutTransb.Items[i].Solenoid_6);
				bitArray.Set(6, autoGearboxOutTransb.Items[i].Solenoid_7);
				bitArray.Set(7, autoGearboxOutTransb.Items[i].Solenoid_8);
				byte[] value = BitMisc.FromReverseBitArray(bitArray);
				byteArray.Add(value);
			}
			return byteArray;
		}

		/// <summary>
		/// Packs the three lockup options into positions 0-2 of a 16-bit word and leaves the rest
		/// zero.
		/// </summary>
		private ByteArray LockupFlags_GetBuffer()
		{
			ByteArray byteArray = new ByteArray();
			BitArray bitArray = new BitArray(16, false);
			bitArray.Set(0, Ajuste.Config.LockupFlags.Enabled);
			bitArray.Set(1, Ajuste.Config.LockupFlags.OutInverted);
			bitArray.Set(2, Ajuste.Config.LockupFlags.LockupOnBrake);
			byte[] value = BitMisc.FromReverseBitArray(bitArray);
			byteArray.Add(value);
			return byteArray;
		}

		/// <summary>
		/// Fills all 64 positions of the word, so any new option needs either a wider array or a
		/// position taken from an existing one. Two-bit values read through BitMisc.GetBit are
		/// placed with index 1 before index 0.
		/// </summary>
		private ByteArray AuxOutFlags5_GetBuffer()
		{
			ByteArray byteArray = new ByteArray();
			BitArray bitArray = new BitArray(64, false);
			bitArray.Set(0, Ajuste.Config.AuxOutFlags5.MapOut_2_En);
			// MapOut_2_Mode takes two positions, bit 1 at position 1 and bit 0 at position 2. For
			// example, a mode of 1 sets only position 2.
			bitArray.Set(1, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 1));
			bitArray.Set(2, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 0));
			bitArray.Set(3, Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En);
			bitArray.Set(4, Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En);
			bitArray.Set(5, Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput);
			bitArray.Set(6, Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En);
			// Like several sources and modes below, TwoStep_ButtonMode contributes only its bit 0,
			// so values above 1 lose their upper bits here.
			bitArray.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode, 0));
			bitArray.Set(8, Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En);
			bitArray.Set(9, Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override);
			bitArray.Set(10, Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv);
			bitArray.Set(11, Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv);
			bitArray.Set(12, Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv);
			bitArray.Set(13, Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv);
			bitArray.Set(14, Ajuste.Config.AuxOutFlags5.Bracket_Dial_En);
			bitArray.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source, 0));
			bitArray.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source, 0));
			bitArray.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro1_Source, 0));
			bitArray.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
			bitArray.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.AccSource, 0));
			// GearChange_CutMode and, below, GearController_CutMode each take two adjacent
			// positions, with the high bit first.
			bitArray.Set(20, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 1));
			bitArray.Set(21, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 0));
			bitArray.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 1));
			bitArray.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 0));
			bitArray.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStepCutMode, 0));
			bitArray.Set(25, Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En);
			bitArray.Set(26, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource, 0));
			bitArray.Set(27, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError, 0));
			bitArray.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError, 0));
			bitArray.Set(29, Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On);
			bitArray.Set(30, Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On);
			bitArray.Set(31, Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On);
			bitArray.Set(32, Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On);
			bitArray.Set(33, Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On);
			bitArray.Set(34, Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On);
			bitArray.Set(35, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc, 0));
			bitArray.Set(36, Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En);
			bitArray.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode, 0));
			bitArray.Set(38, Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN);
			bitArray.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 1));
			bitArray.Set(40, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
			bitArray.Set(41, Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn);
			bitArray.Set(42, Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn);
			bitArray.Set(43, Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout);
			bitArray.Set(44, Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn);
			bitArray.Set(45, Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn);
			bitArray.Set(46, Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch);
			bitArray.Set(47, Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake);
			bitArray.Set(48, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP);
			bitArray.Set(49, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN);
			bitArray.Set(50, Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn);
			bitArray.Set(51, Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn);
			bitArray.Set(52, Ajuste.Config.AuxOutFlags5.P2P_En);
			bitArray.Set(53, Ajuste.Config.AuxOutFlags5.P2P_Button_Inv);
			bitArray.Set(54, Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En);
			// This mode is split with a BitArray from an int, the same way as ShifterMode. Index 1
			// goes to position 55 and index 0 to position 56, which keeps the high-bit-first
			// order.
			BitArray bitArray2 = new BitArray(new int[]
			{
				Convert.ToInt16(Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode)
			});
			bitArray.Set(55, bitArray2[1]);
			bitArray.Set(56, bitArray2[0]);
			bitArray.Set(57, Ajuste.Config.AuxOutFlags5.ALS_En);
			// ALS_EnMode takes positions 58-59 with the high bit first. The brake and clutch modes
			// after it keep only their bit 0.
			bitArray.Set(58, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 1));
			bitArray.Set(59, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 0));
			bitArray.Set(60, Ajuste.Config.AuxOutFlags5.ALS_BrakeEn);
			bitArray.Set(61, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_BrakeMode, 0));
			bitArray.Set(62, Ajuste.Config.AuxOutFlags5.ALS_ClutchEn);
			bitArray.Set(63, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_ClutchMode, 0));
			byte[] value = BitMisc.FromReverseBitArray(bitArray);
			byteArray.Add(value);
			return byteArray;
		}

		/// <summary>
		/// Fills all 64 positions with ALS, accelerator, wheel-side, compressor, external-control,
		/// ignition-inversion, fuel-calculation and Nitro2 settings. Multi-bit values are placed
		/// high bit first.
		/// </summary>
		private ByteArray AuxOutFlags6_GetBuffer()
		{
			ByteArray byteArray = new ByteArray();
			BitArray bitArray = new BitArray(64, false);
			bitArray.Set(0, Ajuste.Config.AuxOutFlags6.ALS_OnStart);
			bitArray.Set(1, Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En);
			bitArray.Set(2, Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En);
			// ALS_Opening_Mode and Lambda_ALS_Mode each take two positions, bit 1 then bit 0. A
			// value of 2 sets the first of the pair and clears the second.
			bitArray.Set(3, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 1));
			bitArray.Set(4, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 0));
			bitArray.Set(5, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode, 0));
			bitArray.Set(6, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 1));
			bitArray.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 0));
			bitArray.Set(8, Ajuste.Config.AuxOutFlags6.ALS_Button_Inv);
			bitArray.Set(9, Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv);
			bitArray.Set(10, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Button_Mode, 0));
			bitArray.Set(11, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos, 0));
			bitArray.Set(12, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Direction, 0));
			bitArray.Set(13, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Signal, 0));
			// The front and rear wheel side selections each take two adjacent positions, in the
			// same high-bit-first order.
			bitArray.Set(14, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 1));
			bitArray.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 0));
			bitArray.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 1));
			bitArray.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 0));
			bitArray.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 1));
			bitArray.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 0));
			bitArray.Set(20, Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv);
			bitArray.Set(21, Ajuste.Config.AuxOutFlags6.AirCompressor_EN);
			bitArray.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 1));
			bitArray.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 0));
			bitArray.Set(24, Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv);
			bitArray.Set(25, Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN);
			bitArray.Set(26, Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En);
			bitArray.Set(27, Ajuste.Config.AuxOutFlags6.VVT_Source_Select);
			bitArray.Set(28, Ajuste.Config.AuxOutFlags6.DynamicGapTreshold);
			bitArray.Set(29, Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En);
			bitArray.Set(30, Ajuste.Config.AuxOutFlags6.TacoFunction_En);
			bitArray.Set(31, Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv);
			bitArray.Set(32, Ajuste.Config.AuxOutFlags6.ExtCtrl_En);
			bitArray.Set(33, Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En);
			bitArray.Set(34, Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En);
			bitArray.Set(35, Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En);
			bitArray.Set(36, Ajuste.Config.AuxOutFlags6.TacoMode);
			bitArray.Set(37, Ajuste.Config.AuxOutFlags6.BlipInputMode);
			bitArray.Set(38, Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act);
			bitArray.Set(39, Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act);
			bitArray.Set(40, Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv);
			bitArray.Set(41, Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv);
			bitArray.Set(42, Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv);
			bitArray.Set(43, Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv);
			bitArray.Set(44, Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv);
			bitArray.Set(45, Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv);
			bitArray.Set(46, Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv);
			bitArray.Set(47, Ajuste.Config.AuxOutFlags6.Alert_Out_Inv);
			bitArray.Set(48, Ajuste.Config.AuxOutFlags6.TimeBased_Cil_RetardEN);
			bitArray.Set(49, Ajuste.Config.AuxOutFlags6.TimeBased_Cil_EnrichEN);
			bitArray.Set(50, Ajuste.Config.AuxOutFlags6.Alert_Out_UntilReset);
			bitArray.Set(51, Ajuste.Config.AuxOutFlags6.Eletro1_AfterEngineStart_En);
			bitArray.Set(52, Ajuste.Config.AuxOutFlags6.Eletro2_AfterEngineStart_En);
			bitArray.Set(53, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AC_Mode, 1));
			bitArray.Set(54, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AC_Mode, 0));
			bitArray.Set(55, Ajuste.Config.AuxOutFlags6.Shift_Out_Inv);
			bitArray.Set(56, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode, 1));
			bitArray.Set(57, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode, 0));
			bitArray.Set(58, Ajuste.Config.AuxOutFlags6.FuelCalc_Level_Mode);
			bitArray.Set(59, Ajuste.Config.AuxOutFlags6.FuelCalc_ResetButton_Inv);
			// Nitro2_Mode is the only four-bit field here, spread over positions 60-63 from bit 3
			// down to bit 0. For example, a mode of 5 (binary 0101) sets positions 61 and 63.
			bitArray.Set(60, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 3));
			bitArray.Set(61, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 2));
			bitArray.Set(62, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 1));
			bitArray.Set(63, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 0));
			byte[] value = BitMisc.FromReverseBitArray(bitArray);
			byteArray.Add(value);
			return byteArray;
		}

		/// <summary>
		/// Uses positions 0-23 of a 32-bit word, and positions 24-31 stay zero. The upshift options
		/// fill positions 4-11 and the downshift options fill 12-23.
		/// </summary>
		private ByteArray Gearchgmngr_Flags_GetBuffer()
		{
			ByteArray byteArray = new ByteArray();
			BitArray bitArray = new BitArray(32, false);
			bitArray.Set(0, Ajuste.Config.Gearchgmngr_Flags.Enabled);
			// Mode takes three positions with bit 2 first. A mode of 3 (binary 011) leaves
			// position 1 clear and sets positions 2 and 3.
			bitArray.Set(1, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 2));
			bitArray.Set(2, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 1));
			bitArray.Set(3, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 0));
			bitArray.Set(4, Ajuste.Config.Gearchgmngr_Flags.LockTime_EN);
			bitArray.Set(5, Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En);
			bitArray.Set(6, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En);
			bitArray.Set(7, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv);
			bitArray.Set(8, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En);
			bitArray.Set(9, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode, 0));
			bitArray.Set(10, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En);
			bitArray.Set(11, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode, 0));
			bitArray.Set(12, Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En);
			bitArray.Set(13, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En);
			bitArray.Set(14, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv);
			bitArray.Set(15, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En);
			bitArray.Set(16, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode, 0));
			bitArray.Set(17, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En);
			bitArray.Set(18, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode, 0));
			bitArray.Set(19, Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En);
			bitArray.Set(20, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En);
			bitArray.Set(21, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode, 0));
			bitArray.Set(22, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En);
			bitArray.Set(23, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel);
			byte[] value = BitMisc.FromReverseBitArray(bitArray);
			byteArray.Add(value);
			return byteArray;
		}

		/// <summary>
		/// Writes four UInt16 values per MAF entry: input frequency, input airflow, output airflow
		/// and filter. Entries go in the order the Table keys enumerate, since nothing here sorts
		/// them, and an empty table gives an empty buffer.
		/// </summary>
		private ByteArray MAFTable_GetBuffer()
		{
			ByteArray byteArray = new ByteArray();
			MAFSetupItem mafsetupItem = null;
			foreach (int key in Ajuste.Config.MAFSetupTable.Table.Keys)
			{
				// The key is used only to look up the entry; it is not written to the buffer.
				mafsetupItem = Ajuste.Config.MAFSetupTable.Table[key];
				byteArray.Add(Convert.ToUInt16(mafsetupItem.Input_Hz));
				// Airflow is sent in tenths, so 12.3 becomes 123. Convert.ToUInt16 throws
				// OverflowException for negative results or for results above 65535.
				byteArray.Add(Convert.ToUInt16(mafsetupItem.Input_Airflow / 0.1));
				byteArray.Add(Convert.ToUInt16(mafsetupItem.Output_Airflow / 0.1));
				byteArray.Add(Convert.ToUInt16(mafsetupItem.Filter));
			}
			return byteArray;
		}

		/// <summary>
		/// Writes FallTime and then HoldTime, each in thousandths as an Int16. For example, a
		/// FallTime of 0.05 becomes 50, and values above 32.767 throw OverflowException.
		/// </summary>
		private ByteArray AutoGearboxOutTimeConfig_GetBuffer(AutoGearboxOutTimeConfig autoGearboxOutTime)
		{
			ByteArray byteArray = new ByteArray();
			byteArray.Add(Convert.ToInt16(autoGearboxOutTime.FallTime / 0.001));
			byteArray.Add(Convert.ToInt16(autoGearboxOutTime.HoldTime / 0.001));
			return byteArray;
		}
	}
}
