/*
 * Serializes automatic gearbox output settings, shift maps, several configuration flag groups and
 * input/output sensor definitions into ByteArray buffers for Converter_171. Each method builds a
 * new buffer. Boolean settings are packed into fixed-width BitArray words and written through
 * FromReverseBitArray. Numeric settings are narrowed to 16-bit or 8-bit integers with Convert,
 * which throws OverflowException when a value does not fit. Some methods take the object to encode
 * as a parameter, while the flag-group methods read directly from Ajuste.Config. InSensorGetBuffer
 * splices ChConfig_GetBuffer and LineaTable_GetBuffer into its own field sequence, so the order of
 * the Add calls is the buffer layout.
 */
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_171 : IConverter
	{

		/// <summary>
		/// Encodes one gearbox output as a 16-bit flag word followed by two Int16 values. Only bits
		/// 0 and 1 of the flag word are used; the rest stay false.
		/// </summary>
		private ByteArray AutoGearboxOutConfig_GetBuffer(AutoGearboxOutConfig autoGearboxOut)
		{
			ByteArray ret = new ByteArray();

			var flags = new BitArray(16);
			flags.Set(0, autoGearboxOut.Enabled);
			flags.Set(1, autoGearboxOut.Inverted);
			var flags_bytes = flags.FromReverseBitArray();
			ret.Add(flags_bytes);

			// Convert.ToInt16 on a floating value rounds to the nearest integer, with halves going
			// to even, rather than truncating.
			ret.Add(Convert.ToInt16(autoGearboxOut.Frequency));
			// Dividing by 1.0e-3 scales the ramp time by 1000. For example, 0.25 becomes 250.0,
			// which is written as 250. A result outside the Int16 range throws.
			ret.Add(Convert.ToInt16(autoGearboxOut.RampTime / 1.0e-3));
			return ret;
		}

		/// <summary>
		/// Emits one 16-bit word per map item, in item order, so the buffer length grows with
		/// Items.Length. Solenoids 1 to 8 go to bits 0 to 7, and bits 8 to 15 stay false. An empty
		/// Items array yields an empty buffer.
		/// </summary>
		private ByteArray AutoGearboxOutMap_GetBuffer(AutoGearboxOutMap autoGearboxOutMap)
		{
			ByteArray ret = new ByteArray();
			for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
			{
				var flags = new BitArray(16);
				flags.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
				flags.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
				flags.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
				flags.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
				flags.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
				flags.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
				flags.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
				flags.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);
				var flags_bytes = flags.FromReverseBitArray();
				ret.Add(flags_bytes);
			}
			return ret;
		}

		/// <summary>
		/// Uses the same per-item layout as AutoGearboxOutMap_GetBuffer, applied to the
		/// intermediate map type. Both methods must change together if the solenoid bit layout
		/// changes.
		/// </summary>
		private ByteArray AutoGearboxOutIntermMap_GetBuffer(AutoGearboxOutIntermMap autoGearboxOutMap)
		{
			ByteArray ret = new ByteArray();
			for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
			{
				var flags = new BitArray(16);
				flags.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
				flags.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
				flags.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
				flags.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
				flags.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
				flags.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
				flags.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
				flags.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);
				var flags_bytes = flags.FromReverseBitArray();
				ret.Add(flags_bytes);
			}
			return ret;
		}

		/// <summary>
		/// Uses the same per-item solenoid word layout as the other map encoders, applied to the
		/// transbrake map.
		/// </summary>
		private ByteArray AutoGearboxOutMap_Transb_GetBuffer(AutoGearboxOutTransbreak autoGearboxOutTransb)
		{
			ByteArray ret = new ByteArray();

			for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
			{
				var flags = new BitArray(16);
				flags.Set(0, autoGearboxOutTransb.Items[i].Solenoid_1);
				flags.Set(1, autoGearboxOutTransb.Items[i].Solenoid_2);
				flags.Set(2, autoGearboxOutTransb.Items[i].Solenoid_3);
				flags.Set(3, autoGearboxOutTransb.Items[i].Solenoid_4);
				flags.Set(4, autoGearboxOutTransb.Items[i].Solenoid_5);
				flags.Set(5, autoGearboxOutTransb.Items[i].Solenoid_6);
				flags.Set(6, autoGearboxOutTransb.Items[i].Solenoid_7);
				flags.Set(7, autoGearboxOutTransb.Items[i].Solenoid_8);
				var flags_bytes = flags.FromReverseBitArray();
				ret.Add(flags_bytes);
			}
			return ret;
		}

		/// <summary>
		/// Packs the three lockup settings from Ajuste.Config into bits 0 to 2 of a single 16-bit
		/// word. Bits 3 to 15 stay false.
		/// </summary>
		private ByteArray LockupFlags_GetBuffer()
		{
			ByteArray ret = new ByteArray();

			var flags = new BitArray(16);
			flags.Set(0, Ajuste.Config.LockupFlags.Enabled);
			flags.Set(1, Ajuste.Config.LockupFlags.OutInverted);
			flags.Set(2, Ajuste.Config.LockupFlags.LockupOnBrake);
			var flags_bytes = flags.FromReverseBitArray();
			ret.Add(flags_bytes);

			return ret;
		}

		/// <summary>
		/// Packs the AuxOutFlags5 settings from Ajuste.Config into one 64-bit word, and every index
		/// from 0 to 63 is assigned. Multi-bit modes are written high bit first, at the lower
		/// index. For example, a two-bit MapOut_2_Mode puts GetBit(1) at bit 1 and GetBit(0) at bit
		/// 2. Inserting a setting means shifting every later index.
		/// </summary>
		private ByteArray AuxOutFlags5_GetBuffer()
		{
			ByteArray ret = new ByteArray();

			var flags = new BitArray(64);
			flags.Set(0, Ajuste.Config.AuxOutFlags5.MapOut_2_En);
			flags.Set(1, Ajuste.Config.AuxOutFlags5.MapOut_2_Mode.GetBit(1));
			flags.Set(2, Ajuste.Config.AuxOutFlags5.MapOut_2_Mode.GetBit(0));
			flags.Set(3, Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En);
			flags.Set(4, Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En);
			flags.Set(5, Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput);

			flags.Set(6, Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En);
			flags.Set(7, Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode.GetBit(0));
			flags.Set(8, Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En);
			flags.Set(9, Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override);

			flags.Set(10, Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv);
			flags.Set(11, Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv);
			flags.Set(12, Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv);
			flags.Set(13, Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv);

			flags.Set(14, Ajuste.Config.AuxOutFlags5.Bracket_Dial_En);
			flags.Set(15, Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source.GetBit(0));

			flags.Set(16, Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source.GetBit(0));
			flags.Set(17, Ajuste.Config.AuxOutFlags5.Eletro1_Source.GetBit(0));
			flags.Set(18, Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2.GetBit(0));
			flags.Set(19, Ajuste.Config.AuxOutFlags5.AccSource.GetBit(0));

			// The two-bit cut modes follow the same order: bit 1 of the mode lands at index 20 or
			// 22, and bit 0 lands at index 21 or 23.
			flags.Set(20, Ajuste.Config.AuxOutFlags5.GearChange_CutMode.GetBit(1));
			flags.Set(21, Ajuste.Config.AuxOutFlags5.GearChange_CutMode.GetBit(0));

			flags.Set(22, Ajuste.Config.AuxOutFlags5.GearController_CutMode.GetBit(1));
			flags.Set(23, Ajuste.Config.AuxOutFlags5.GearController_CutMode.GetBit(0));

			flags.Set(24, Ajuste.Config.AuxOutFlags5.TwoStepCutMode.GetBit(0));

			flags.Set(25, Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En);
			flags.Set(26, Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource.GetBit(0));

			flags.Set(27, Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError.GetBit(0));
			flags.Set(28, Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError.GetBit(0));
			flags.Set(29, Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On);
			flags.Set(30, Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On);

			flags.Set(31, Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On);
			flags.Set(32, Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On);
			flags.Set(33, Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On);
			flags.Set(34, Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On);
			flags.Set(35, Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc.GetBit(0));
			flags.Set(36, Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En);

			flags.Set(37, Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode.GetBit(0));

			flags.Set(38, Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN);
			// Both bits of Eletro2_Source_old2 go to indices 39 and 40, high bit first. Its bit 0
			// is also written at index 18.
			flags.Set(39, Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2.GetBit(1));
			flags.Set(40, Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2.GetBit(0));
			flags.Set(41, Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn);
			flags.Set(42, Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn);
			flags.Set(43, Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout);
			flags.Set(44, Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn);
			flags.Set(45, Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn);
			flags.Set(46, Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch);
			flags.Set(47, Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake);
			flags.Set(48, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP);
			flags.Set(49, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN);
			flags.Set(50, Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn);
			flags.Set(51, Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn);
			flags.Set(52, Ajuste.Config.AuxOutFlags5.P2P_En);
			flags.Set(53, Ajuste.Config.AuxOutFlags5.P2P_Button_Inv);
			flags.Set(54, Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En);
			// The mode is first narrowed to Int16, so a value outside that range throws. It is
			// then widened into an int array so BitArray can expose its individual bits. For a
			// mode of 2, temp[1] is true and temp[0] is false, giving true at index 55 and false
			// at index 56.
			var temp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode) });
			flags.Set(55, temp[1]);
			flags.Set(56, temp[0]);
			flags.Set(57, Ajuste.Config.AuxOutFlags5.ALS_En);
			flags.Set(58, Ajuste.Config.AuxOutFlags5.ALS_EnMode.GetBit(1));
			flags.Set(59, Ajuste.Config.AuxOutFlags5.ALS_EnMode.GetBit(0));
			flags.Set(60, Ajuste.Config.AuxOutFlags5.ALS_BrakeEn);
			flags.Set(61, Ajuste.Config.AuxOutFlags5.ALS_BrakeMode.GetBit(0));
			flags.Set(62, Ajuste.Config.AuxOutFlags5.ALS_ClutchEn);
			flags.Set(63, Ajuste.Config.AuxOutFlags5.ALS_ClutchMode.GetBit(0));




			var flags_bytes = flags.FromReverseBitArray();

			ret.Add(flags_bytes);

			return ret;


		}

		/// <summary>
		/// Packs the AuxOutFlags6 settings from Ajuste.Config into one 64-bit word, with every
		/// index from 0 to 63 assigned. The same high-bit-first convention holds for multi-bit
		/// modes.
		/// </summary>
		private ByteArray AuxOutFlags6_GetBuffer()
		{
			ByteArray ret = new ByteArray();
			var flags = new BitArray(64);
			flags.Set(0, Ajuste.Config.AuxOutFlags6.ALS_OnStart);
			flags.Set(1, Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En);
			flags.Set(2, Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En);
			flags.Set(3, Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode.GetBit(1));
			flags.Set(4, Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode.GetBit(0));
			flags.Set(5, Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode.GetBit(0));
			flags.Set(6, Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode.GetBit(1));
			flags.Set(7, Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode.GetBit(0));
			flags.Set(8, Ajuste.Config.AuxOutFlags6.ALS_Button_Inv);
			flags.Set(9, Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv);
			flags.Set(10, Ajuste.Config.AuxOutFlags6.ALS_Button_Mode.GetBit(0));
			flags.Set(11, Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos.GetBit(0));
			flags.Set(12, Ajuste.Config.AuxOutFlags6.Accel_Direction.GetBit(0));
			flags.Set(13, Ajuste.Config.AuxOutFlags6.Accel_Signal.GetBit(0));
			flags.Set(14, Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected.GetBit(1));
			flags.Set(15, Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected.GetBit(0));
			flags.Set(16, Ajuste.Config.AuxOutFlags6.RearWheelSideSelected.GetBit(1));
			flags.Set(17, Ajuste.Config.AuxOutFlags6.RearWheelSideSelected.GetBit(0));
			flags.Set(18, Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource.GetBit(1));
			flags.Set(19, Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource.GetBit(0));
			flags.Set(20, Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv);
			flags.Set(21, Ajuste.Config.AuxOutFlags6.AirCompressor_EN);
			flags.Set(22, Ajuste.Config.AuxOutFlags6.AirCompressor_Mode.GetBit(1));
			flags.Set(23, Ajuste.Config.AuxOutFlags6.AirCompressor_Mode.GetBit(0));
			flags.Set(24, Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv);
			flags.Set(25, Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN);
			flags.Set(26, Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En);
			flags.Set(27, Ajuste.Config.AuxOutFlags6.VVT_Source_Select);
			flags.Set(28, Ajuste.Config.AuxOutFlags6.DynamicGapTreshold);
			flags.Set(29, Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En);
			flags.Set(30, Ajuste.Config.AuxOutFlags6.TacoFunction_En);
			flags.Set(31, Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv);
			flags.Set(32, Ajuste.Config.AuxOutFlags6.ExtCtrl_En);
			flags.Set(33, Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En);
			flags.Set(34, Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En);
			flags.Set(35, Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En);
			flags.Set(36, Ajuste.Config.AuxOutFlags6.TacoMode);
			flags.Set(37, Ajuste.Config.AuxOutFlags6.BlipInputMode);
			flags.Set(38, Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act);
			flags.Set(39, Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act);
			flags.Set(40, Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv);
			flags.Set(41, Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv);
			flags.Set(42, Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv);
			flags.Set(43, Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv);
			flags.Set(44, Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv);
			flags.Set(45, Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv);
			flags.Set(46, Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv);
			flags.Set(47, Ajuste.Config.AuxOutFlags6.Alert_Out_Inv);
			flags.Set(48, Ajuste.Config.AuxOutFlags6.TimeBased_Cil_RetardEN);
			flags.Set(49, Ajuste.Config.AuxOutFlags6.TimeBased_Cil_EnrichEN);
			flags.Set(50, Ajuste.Config.AuxOutFlags6.Alert_Out_UntilReset);
			flags.Set(51, Ajuste.Config.AuxOutFlags6.Eletro1_AfterEngineStart_En);
			flags.Set(52, Ajuste.Config.AuxOutFlags6.Eletro2_AfterEngineStart_En);
			flags.Set(53, Ajuste.Config.AuxOutFlags6.AC_Mode.GetBit(1));
			flags.Set(54, Ajuste.Config.AuxOutFlags6.AC_Mode.GetBit(0));
			flags.Set(55, Ajuste.Config.AuxOutFlags6.Shift_Out_Inv);
			flags.Set(56, Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode.GetBit(1));
			flags.Set(57, Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode.GetBit(0));
			flags.Set(58, Ajuste.Config.AuxOutFlags6.FuelCalc_Level_Mode);
			flags.Set(59, Ajuste.Config.AuxOutFlags6.FuelCalc_ResetButton_Inv);
			// Nitro2_Mode is a four-bit field written from bit 3 down to bit 0 across indices 60
			// to 63. For example, a mode of 5 (binary 0101) sets index 61 and index 63.
			flags.Set(60, Ajuste.Config.AuxOutFlags6.Nitro2_Mode.GetBit(3));
			flags.Set(61, Ajuste.Config.AuxOutFlags6.Nitro2_Mode.GetBit(2));
			flags.Set(62, Ajuste.Config.AuxOutFlags6.Nitro2_Mode.GetBit(1));
			flags.Set(63, Ajuste.Config.AuxOutFlags6.Nitro2_Mode.GetBit(0));



			var flags_bytes = flags.FromReverseBitArray();

			ret.Add(flags_bytes);
			return ret;
		}

		/// <summary>
		/// Packs the gear change manager flags into a 32-bit word. Indices 0 to 23 are assigned,
		/// and bits 24 to 31 stay false.
		/// </summary>
		private ByteArray Gearchgmngr_Flags_GetBuffer()
		{
			ByteArray ret = new ByteArray();
			var flags = new BitArray(32);
			flags.Set(0, Ajuste.Config.Gearchgmngr_Flags.Enabled);
			// Mode occupies three bits, high bit first: a mode of 4 sets index 1 and leaves
			// indices 2 and 3 false.
			flags.Set(1, Ajuste.Config.Gearchgmngr_Flags.Mode.GetBit(2));
			flags.Set(2, Ajuste.Config.Gearchgmngr_Flags.Mode.GetBit(1));
			flags.Set(3, Ajuste.Config.Gearchgmngr_Flags.Mode.GetBit(0));
			flags.Set(4, Ajuste.Config.Gearchgmngr_Flags.LockTime_EN);
			flags.Set(5, Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En);
			flags.Set(6, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En);
			flags.Set(7, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv);
			flags.Set(8, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En);
			flags.Set(9, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode.GetBit(0));
			flags.Set(10, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En);
			flags.Set(11, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode.GetBit(0));
			flags.Set(12, Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En);
			flags.Set(13, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En);
			flags.Set(14, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv);
			flags.Set(15, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En);
			flags.Set(16, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode.GetBit(0));
			flags.Set(17, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En);
			flags.Set(18, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode.GetBit(0));
			flags.Set(19, Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En);
			flags.Set(20, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En);
			flags.Set(21, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode.GetBit(0));
			flags.Set(22, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En);
			flags.Set(23, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel);


			var flags_bytes = flags.FromReverseBitArray();

			ret.Add(flags_bytes);
			return ret;
		}

		/// <summary>
		/// Writes the output function and output mode as UInt16, followed by PWMTimeBase. The Add
		/// overload chosen for PWMTimeBase depends on its declared type, which fixes its width in
		/// the buffer. The name argument does not affect the output.
		/// </summary>
		private ByteArray OutSensorGetBuffer(FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor outSensor, string name)
		{
			ByteArray ret = new ByteArray();

			ret.Add(Convert.ToUInt16(outSensor.OutputFunction));
			ret.Add(Convert.ToUInt16(outSensor.OutputMode));
			ret.Add(outSensor.PWMTimeBase);

			return ret;
		}

		/// <summary>
		/// Serializes an input sensor field by field; the sequence of Add calls is the record
		/// layout. The channel flag word and the full linearization table are written in the middle
		/// of the record, between the offset, the limits and the table size.
		/// </summary>
		private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
		{
			ByteArray ret = new ByteArray();

			// This mutates the caller's sensor, so a zero table size is stored back as 1 on the
			// object as well as written to the buffer.
			if (inSensor.LineaTableSize == 0) inSensor.LineaTableSize = 1;

			ret.Add(Convert.ToUInt16(inSensor.SensorType));
			ret.Add(Convert.ToUInt16(inSensor.MeasureType));
			ret.Add(Convert.ToInt16(inSensor.OffSet));
			ret.Add(ChConfig_GetBuffer(inSensor));
			ret.Add(Convert.ToInt16(inSensor.Maximum));
			ret.Add(Convert.ToInt16(inSensor.Minimum));
			ret.Add(LineaTable_GetBuffer(inSensor));
			ret.Add(Convert.ToUInt16(inSensor.LineaTableSize));
			// AvrgPoints and DeltaPercentSamples are narrowed to single bytes, so values above 255
			// or below 0 throw.
			ret.Add(Convert.ToByte(inSensor.AvrgPoints));
			ret.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
			ret.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
			ret.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
			ret.Add(Convert.ToUInt16(inSensor.FreqMult));
			ret.Add(Convert.ToUInt16(inSensor.FreqDiv));
			ret.Add(Convert.ToUInt16(inSensor.DigitalConfig));
			// The text fields are written at the fixed widths passed in, 3, 21 and 8, so the
			// record size does not depend on string length.
			ret.Add(inSensor.SensorUnit.ToFixedArrayBytes(3));
			ret.Add(inSensor.SensorDescription.ToFixedArrayBytes(21));
			ret.Add(inSensor.SensorShortDesc.ToFixedArrayBytes(8));
			ret.Add(Convert.ToUInt16(inSensor.SensorDivider));
			ret.Add(Convert.ToInt16(inSensor.DigFilterFc));
			// The filter Q is scaled by 100 before narrowing. For example, 0.707 becomes 70.7,
			// which rounds to 71.
			ret.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
			ret.Add(Convert.ToInt16(inSensor.CalibrationConstant));
			ret.Add(inSensor.Vago_01);
			

			return ret;
		}

		/// <summary>
		/// Builds the 16-bit channel configuration word. Indices 0 to 10 are assigned, and bits 11
		/// to 15 stay false.
		/// </summary>
		private ByteArray ChConfig_GetBuffer(InSensor inSensor)
		{
			ByteArray ret = new ByteArray();

			var flags = new BitArray(16);
			// ChMode is narrowed to a byte, which throws outside 0 to 255, and only its two low
			// bits are used. For a ChMode of 3, both index 0 and index 1 are true. For a ChMode of
			// 1, index 0 is false and index 1 is true.
			var temp = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
			flags.Set(0, temp[1]);
			flags.Set(1, temp[0]);
			flags.Set(2, inSensor.ChConfig.LineaTableEnabled);
			// ChOffSet uses the same two-bit, high-bit-first packing at indices 3 and 4. Any bits
			// above bit 1 are dropped.
			var temp2 = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
			flags.Set(3, temp2[1]);
			flags.Set(4, temp2[0]);
			flags.Set(5, inSensor.ChConfig.MaxMinEnabled);
			flags.Set(6, inSensor.ChConfig.PercentMode);
			flags.Set(7, inSensor.ChConfig.PuSel);
			flags.Set(8, inSensor.ChConfig.DigitalInverted);
			flags.Set(9, inSensor.ChConfig.DigitalFilter_EN);
			flags.Set(10, inSensor.ChConfig.Calibrated);
			var ch_flags_bytes = flags.FromReverseBitArray();
			ret.Add(ch_flags_bytes);

			return ret;
		}

		/// <summary>
		/// Writes the linearization table as two parallel arrays: all tensions as UInt16 first,
		/// then all values as Int16, not interleaved as pairs. A negative tension or an
		/// out-of-range value throws during conversion.
		/// </summary>
		private ByteArray LineaTable_GetBuffer(InSensor inSensor)
		{
			ByteArray ret = new ByteArray();
			var tNumbers = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
			var values = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();
			// Array.Resize forces both arrays to IN_SENSOR_SIZE entries, padding with zeros or
			// dropping extra points. For example, with three points the buffer holds three
			// tensions followed by zeros, then three values followed by zeros, so the table always
			// has the same size.
			Array.Resize(ref tNumbers, InSensorLineaTable.IN_SENSOR_SIZE);
			Array.Resize(ref values, InSensorLineaTable.IN_SENSOR_SIZE);
			ret.Add(tNumbers);
			ret.Add(values);
			return ret;
		}

	}
}
