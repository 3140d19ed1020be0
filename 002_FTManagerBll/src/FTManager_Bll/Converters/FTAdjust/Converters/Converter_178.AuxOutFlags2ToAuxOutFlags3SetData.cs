/*
 * Decodes packed flag blocks, each received as a ByteArray, into five sections of Ajuste.Config:
 * AuxOutFlags2, InjLambdaSensorsFlags, WstgtFlags, Wstgt2Flags and AuxOutFlags3. Each method turns
 * its buffer into a BitArray and checks that it holds enough entries. It then copies single bits
 * into boolean properties and joins groups of adjacent bits into small integers, which become enum
 * values or raw numbers. Four methods build the BitArray through ToReverseBitArray, but
 * InjLambdaSensorsFlags_SetData uses the BitArray byte constructor, so their index numberings must
 * not be mixed when a layout is edited. Each method writes only its own section of Ajuste.Config,
 * so no call order between them is needed.
 */
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_178 : IConverter
	{
		#region Propriedades
		#endregion

		#region Métodos Privados
		/// <summary>
		/// Decodes a 64-entry block into AuxOutFlags2. The size check runs before any property is
		/// written, so a short buffer raises InvalidOperationException and leaves every
		/// AuxOutFlags2 property as it was.
		/// </summary>
		private void AuxOutFlags2_SetData(ByteArray buffer)
		{
			// All indices in this method refer to the order that ToReverseBitArray produces, not
			// to the order BitArray would give the raw bytes directly.
			BitArray _auxOutFlags2 = buffer.ToArray().ToReverseBitArray();

			if (_auxOutFlags2.Count < 64)
				throw new InvalidOperationException("Buffer de tamanho inválido.");

			Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = _auxOutFlags2[0];
			byte[] auxLambdaType = new byte[1];
			// A multi-bit field is rebuilt by listing its bits from the highest index to the
			// lowest. The BitArray constructor puts the first bool at bit 0 of the byte, so index
			// 3 is the least significant bit and index 1 the most significant. Example: index 1
			// true, index 2 false, index 3 true gives the array {true, false, true}, which is 1 +
			// 4 = 5.
			BitArray _auxLambdaType = new BitArray(new bool[] { _auxOutFlags2.Get(3), _auxOutFlags2.Get(2), _auxOutFlags2.Get(1) });
			// A one-byte target is enough because no field here has more than eight bits, and the
			// byte's unused high bits stay zero.
			_auxLambdaType.CopyTo(auxLambdaType, 0);
			// The decoded integer goes to TryParseEnum together with the property's current value.
			// How an integer that matches no enum member is handled therefore depends on that
			// extension, not on this method.
			Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)auxLambdaType[0]).TryParseEnum<AuxOutFlags2Type.AuxLambdaTypeEnum>(Ajuste.Config.AuxOutFlags2.AuxLambdaType);
			Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = _auxOutFlags2[4];
			Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = _auxOutFlags2[5];
			byte[] auxTimeBasedOutputActivationMode = new byte[1];
			// Two-bit fields follow the same rule and give 0 to 3. Example: index 7 clear and
			// index 6 set gives {false, true}, which is 2.
			BitArray _auxTimeBasedOutputActivationMode = new BitArray(new bool[] { _auxOutFlags2.Get(7), _auxOutFlags2.Get(6) });
			_auxTimeBasedOutputActivationMode.CopyTo(auxTimeBasedOutputActivationMode, 0);
			Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)auxTimeBasedOutputActivationMode[0]).TryParseEnum<AuxOutFlags2Type.TimeBasedOutputActivationModeEnum>(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
			Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = _auxOutFlags2[8];
			Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = _auxOutFlags2[9];
			Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = _auxOutFlags2[10];
			Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = _auxOutFlags2[11];
			byte[] mapOutputMode = new byte[1];
			BitArray _mapOutputMode = new BitArray(new bool[] { _auxOutFlags2.Get(13), _auxOutFlags2.Get(12) });
			_mapOutputMode.CopyTo(mapOutputMode, 0);
			Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)mapOutputMode[0]).TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>(Ajuste.Config.AuxOutFlags2.MapOutputMode);
			Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = _auxOutFlags2[14];
			Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = _auxOutFlags2[15];
			Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = _auxOutFlags2[16];
			Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = _auxOutFlags2[17];
			byte[] nitroSwitchMode = new byte[1];
			BitArray _nitroSwitchMode = new BitArray(new bool[] { _auxOutFlags2.Get(19), _auxOutFlags2.Get(18) });
			_nitroSwitchMode.CopyTo(nitroSwitchMode, 0);
			Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)nitroSwitchMode[0]).TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
			Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = _auxOutFlags2[20];
			Ajuste.Config.AuxOutFlags2.MapOutputInverted = _auxOutFlags2[21];
			Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = _auxOutFlags2[22];
			Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = _auxOutFlags2[23];
			Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = _auxOutFlags2[24];
			Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = _auxOutFlags2[25];
			Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = _auxOutFlags2[26];
			Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = _auxOutFlags2[27];
			Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = _auxOutFlags2[28];
			Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = _auxOutFlags2[29];
			byte[] wheel_Cut_StagesMode = new byte[1];
			// Indices 30 and 31 form the stage mode field, with index 31 as its least significant
			// bit.
			BitArray _wheel_Cut_StagesMode = new BitArray(new bool[] { _auxOutFlags2.Get(31), _auxOutFlags2.Get(30) });
			_wheel_Cut_StagesMode.CopyTo(wheel_Cut_StagesMode, 0);
			Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)wheel_Cut_StagesMode[0]).TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
			byte[] lambdaClosedLoopOnCutMode = new byte[1];
			BitArray _lambdaClosedLoopOnCutMode = new BitArray(new bool[] { _auxOutFlags2.Get(33), _auxOutFlags2.Get(32) });
			_lambdaClosedLoopOnCutMode.CopyTo(lambdaClosedLoopOnCutMode, 0);
			Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)lambdaClosedLoopOnCutMode[0]).TryParseEnum<AuxOutFlags2Type.LambdaClosedLoopCutModeEnum>(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
			Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = _auxOutFlags2[34];
			byte[] burnoutSwitchMode = new byte[1];
			BitArray _burnoutSwitchMode = new BitArray(new bool[] { _auxOutFlags2.Get(36), _auxOutFlags2.Get(35) });
			_burnoutSwitchMode.CopyTo(burnoutSwitchMode, 0);
			Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)burnoutSwitchMode[0]).TryParseEnum<AuxOutFlags2Type.BurnoutSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
			// Unlike the fields around them, the two fuel-flow quantities at indices 37–38 and
			// 39–40 are stored as raw bytes from 0 to 3, with no enum conversion.
			byte[] inj_BankA_FuelFlow_DecQtty = new byte[1];
			BitArray _inj_BankA_FuelFlow_DecQtty = new BitArray(new bool[] { _auxOutFlags2.Get(38), _auxOutFlags2.Get(37) });
			_inj_BankA_FuelFlow_DecQtty.CopyTo(inj_BankA_FuelFlow_DecQtty, 0);
			Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = inj_BankA_FuelFlow_DecQtty[0];
			byte[] inj_BankB_FuelFlow_DecQtty = new byte[1];
			BitArray _inj_BankB_FuelFlow_DecQtty = new BitArray(new bool[] { _auxOutFlags2.Get(40), _auxOutFlags2.Get(39) });
			_inj_BankB_FuelFlow_DecQtty.CopyTo(inj_BankB_FuelFlow_DecQtty, 0);
			Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = inj_BankB_FuelFlow_DecQtty[0];
			byte[] gearChangeOut_Mode = new byte[1];
			BitArray _gearChangeOut_Mode = new BitArray(new bool[] { _auxOutFlags2.Get(42), _auxOutFlags2.Get(41) });
			_gearChangeOut_Mode.CopyTo(gearChangeOut_Mode, 0);
			Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)gearChangeOut_Mode[0]).TryParseEnum<AuxOutFlags2Type.GearChangeOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
			// From here on, single bits are read with Get instead of the indexer. Both return the
			// same entry.
			Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = _auxOutFlags2.Get(43);
			byte[] gearChangeOut_ResetSource = new byte[1];
			BitArray _gearChangeOut_ResetSource = new BitArray(new bool[] { _auxOutFlags2.Get(45), _auxOutFlags2.Get(44) });
			_gearChangeOut_ResetSource.CopyTo(gearChangeOut_ResetSource, 0);
			Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)gearChangeOut_ResetSource[0]).TryParseEnum<AuxOutFlags2Type.GearChangeResetSourceEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
			Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = _auxOutFlags2.Get(46);
			Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = _auxOutFlags2.Get(47);
			byte[] gearChangeOut_MultiOutMode = new byte[1];
			BitArray _gearChangeOut_MultiOutMode = new BitArray(new bool[] { _auxOutFlags2.Get(49), _auxOutFlags2.Get(48) });
			_gearChangeOut_MultiOutMode.CopyTo(gearChangeOut_MultiOutMode, 0);
			Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)gearChangeOut_MultiOutMode[0]).TryParseEnum<AuxOutFlags2Type.GearChangeMultiOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
			// One bit picks between two enum members without TryParseEnum: a set bit gives
			// KeepActive and a clear bit gives Pulse.
			Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode =
				_auxOutFlags2.Get(50) == true
				? AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive
				: AuxOutFlags2Type.GearChangeOutDurationModeEnum.Pulse;
			Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = _auxOutFlags2.Get(51);
			Ajuste.Config.AuxOutFlags2.GearController_EN = _auxOutFlags2.Get(52);
			Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = _auxOutFlags2.Get(53);
			byte[] gearController_StGage_ShifterType = new byte[1];
			// The shifter type is a three-bit field from 0 to 7 covering indices 54 to 56, with
			// index 56 as its least significant bit.
			BitArray _gearController_StGage_ShifterType = new BitArray(new bool[] { _auxOutFlags2.Get(56), _auxOutFlags2.Get(55), _auxOutFlags2.Get(54) });
			_gearController_StGage_ShifterType.CopyTo(gearController_StGage_ShifterType, 0);
			Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)gearController_StGage_ShifterType[0]).TryParseEnum<AuxOutFlags2Type.StGageShifterTypeEnum>(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
			Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = _auxOutFlags2.Get(57);
			Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = _auxOutFlags2.Get(58);
			Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = _auxOutFlags2.Get(59);
			Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = _auxOutFlags2.Get(60);
			Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = _auxOutFlags2.Get(61);
			Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = _auxOutFlags2.Get(62);
			// Index 63 is the last of the 64 checked entries. Counting single bits and groups,
			// every index from 0 to 63 is assigned exactly once in this method.
			Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = _auxOutFlags2.Get(63);
		}
		/// <summary>
		/// Reads 19 flags from a block of at least 24 entries: sixteen numbered flags, then three
		/// more.
		/// </summary>
		private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
		{
			// Here the BitArray is built straight from the bytes. Index 0 is therefore the least
			// significant bit of the first byte, and index 8 is the least significant bit of the
			// second byte. This numbering differs from the ToReverseBitArray-based methods in this
			// class.
			BitArray _injLambdaSensorsFlags =
				new BitArray(buffer.ToArray());
			// A buffer of at least three bytes passes this check. Only indices 0 to 18 are then
			// read, and nothing is written if the check fails.
			if (_injLambdaSensorsFlags.Count < 24)
				throw new InvalidOperationException("Buffer de tamanho inválido.");
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = _injLambdaSensorsFlags[0];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = _injLambdaSensorsFlags[1];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = _injLambdaSensorsFlags[2];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = _injLambdaSensorsFlags[3];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = _injLambdaSensorsFlags[4];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = _injLambdaSensorsFlags[5];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = _injLambdaSensorsFlags[6];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = _injLambdaSensorsFlags[7];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = _injLambdaSensorsFlags[8];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = _injLambdaSensorsFlags[9];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = _injLambdaSensorsFlags[10];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = _injLambdaSensorsFlags[11];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = _injLambdaSensorsFlags[12];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = _injLambdaSensorsFlags[13];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = _injLambdaSensorsFlags[14];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = _injLambdaSensorsFlags[15];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = _injLambdaSensorsFlags[16];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = _injLambdaSensorsFlags[17];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = _injLambdaSensorsFlags[18];
		}
		/// <summary>
		/// Decodes a 32-entry block into WstgtFlags. Wstgt2Flags_SetData applies the same index
		/// layout to Wstgt2Flags, so a layout change here must be repeated there.
		/// </summary>
		private void WstgtFlags_SetData(ByteArray buffer)
		{
			BitArray _wstgtFlags =
				buffer.
				ToArray().
				ToReverseBitArray();
			// The size check precedes every write, so a short buffer raises
			// InvalidOperationException and leaves WstgtFlags unchanged.
			if (_wstgtFlags.Count < 32)
				throw new InvalidOperationException("Buffer de tamanho inválido.");
			Ajuste.Config.WstgtFlags.Enabled = _wstgtFlags.Get(0);
			byte[] mode = new byte[1];
			// The three-bit Mode field covers indices 1 to 3, with index 3 as its least
			// significant bit, the same rule as in AuxOutFlags2_SetData.
			BitArray _mode = new BitArray(new bool[] { _wstgtFlags.Get(3), _wstgtFlags.Get(2), _wstgtFlags.Get(1) });
			_mode.CopyTo(mode, 0);
			Ajuste.Config.WstgtFlags.Mode = ((int)mode[0]).TryParseEnum<WstgtFlagsType.WastegateCtrlModeEnum>(Ajuste.Config.WstgtFlags.Mode);
			Ajuste.Config.WstgtFlags.MinTPS_En = _wstgtFlags.Get(4);
			Ajuste.Config.WstgtFlags.MinMAP_En = _wstgtFlags.Get(5);
			Ajuste.Config.WstgtFlags.BoostPlus_En = _wstgtFlags.Get(6);
			Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = _wstgtFlags.Get(7);
			Ajuste.Config.WstgtFlags.InvertOutputs = _wstgtFlags.Get(8);
			Ajuste.Config.WstgtFlags.ProgressiveOut_En = _wstgtFlags.Get(9);
			byte[] systemPressure = new byte[1];
			// SystemPressure, ValveType and ValveSpeed are two-bit fields at indices 10–11, 12–13
			// and 14–15. In each pair the higher index is the least significant bit.
			BitArray _systemPressure = new BitArray(new bool[] { _wstgtFlags.Get(11), _wstgtFlags.Get(10) });
			_systemPressure.CopyTo(systemPressure, 0);
			Ajuste.Config.WstgtFlags.SystemPressure = ((int)systemPressure[0]).TryParseEnum<WstgtFlagsType.SystemPressureEnum>(Ajuste.Config.WstgtFlags.SystemPressure);
			byte[] valveType = new byte[1];
			BitArray _valveType = new BitArray(new bool[] { _wstgtFlags.Get(13), _wstgtFlags.Get(12) });
			_valveType.CopyTo(valveType, 0);
			Ajuste.Config.WstgtFlags.ValveType = ((int)valveType[0]).TryParseEnum<WstgtFlagsType.ValveTypeEnum>(Ajuste.Config.WstgtFlags.ValveType);
			byte[] valveSpeed = new byte[1];
			BitArray _valveSpeed = new BitArray(new bool[] { _wstgtFlags.Get(15), _wstgtFlags.Get(14) });
			_valveSpeed.CopyTo(valveSpeed, 0);
			Ajuste.Config.WstgtFlags.ValveSpeed = ((int)valveSpeed[0]).TryParseEnum<WstgtFlagsType.ValveSpeedEnum>(Ajuste.Config.WstgtFlags.ValveSpeed);
			// ControlType comes from a single bit: a set bit gives PID and a clear bit gives
			// Aproximacao.
			Ajuste.Config.WstgtFlags.ControlType = _wstgtFlags.Get(20) ? WstgtFlagsType.ControlTypeEnum.PID : WstgtFlagsType.ControlTypeEnum.Aproximacao;
			Ajuste.Config.WstgtFlags.Max_MapPressure_En = _wstgtFlags.Get(21);
			Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = _wstgtFlags.Get(22);
			byte[] controlReaction = new byte[1];
			// ControlReaction spans six entries, indices 23 to 28. Listing them highest first
			// gives index 28 a weight of 1 and index 23 a weight of 32. Example: only index 23 set
			// gives 32, and all six set give 63, which still fits the one-byte target.
			BitArray _controlReaction = new BitArray(new bool[] { _wstgtFlags.Get(28),
				_wstgtFlags.Get(27), _wstgtFlags.Get(26), _wstgtFlags.Get(25), _wstgtFlags.Get(24), _wstgtFlags.Get(23), });
			_controlReaction.CopyTo(controlReaction, 0);
			// Stored as a raw number from 0 to 63, with no enum conversion.
			Ajuste.Config.WstgtFlags.ControlReaction = controlReaction[0];
			Ajuste.Config.WstgtFlags.ALS_En = _wstgtFlags.Get(29);
		}
		/// <summary>
		/// Uses the same indices, size check and conversions as WstgtFlags_SetData, but writes into
		/// Wstgt2Flags. It reuses the WstgtFlagsType enums for Mode, SystemPressure, ValveType,
		/// ValveSpeed and ControlType.
		/// </summary>
		private void Wstgt2Flags_SetData(ByteArray buffer)
		{
			BitArray _wstgt2Flags =
				buffer.
				ToArray().
				ToReverseBitArray();
			if (_wstgt2Flags.Count < 32)
				throw new InvalidOperationException("Buffer de tamanho inválido.");
			Ajuste.Config.Wstgt2Flags.Enabled = _wstgt2Flags.Get(0);
			byte[] mode = new byte[1];
			BitArray _mode = new BitArray(new bool[] { _wstgt2Flags.Get(3), _wstgt2Flags.Get(2), _wstgt2Flags.Get(1) });
			_mode.CopyTo(mode, 0);
			Ajuste.Config.Wstgt2Flags.Mode = ((int)mode[0]).TryParseEnum<WstgtFlagsType.WastegateCtrlModeEnum>(Ajuste.Config.Wstgt2Flags.Mode);
			Ajuste.Config.Wstgt2Flags.MinTPS_En = _wstgt2Flags.Get(4);
			Ajuste.Config.Wstgt2Flags.MinMAP_En = _wstgt2Flags.Get(5);
			Ajuste.Config.Wstgt2Flags.BoostPlus_En = _wstgt2Flags.Get(6);
			Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V = _wstgt2Flags.Get(7);
			Ajuste.Config.Wstgt2Flags.InvertOutputs = _wstgt2Flags.Get(8);
			Ajuste.Config.Wstgt2Flags.ProgressiveOut_En = _wstgt2Flags.Get(9);
			byte[] systemPressure = new byte[1];
			BitArray _systemPressure = new BitArray(new bool[] { _wstgt2Flags.Get(11), _wstgt2Flags.Get(10) });
			_systemPressure.CopyTo(systemPressure, 0);
			Ajuste.Config.Wstgt2Flags.SystemPressure = ((int)systemPressure[0]).TryParseEnum<WstgtFlagsType.SystemPressureEnum>(Ajuste.Config.Wstgt2Flags.SystemPressure);
			byte[] valveType = new byte[1];
			BitArray _valveType = new BitArray(new bool[] { _wstgt2Flags.Get(13), _wstgt2Flags.Get(12) });
			_valveType.CopyTo(valveType, 0);
			Ajuste.Config.Wstgt2Flags.ValveType = ((int)valveType[0]).TryParseEnum<WstgtFlagsType.ValveTypeEnum>(Ajuste.Config.Wstgt2Flags.ValveType);
			byte[] valveSpeed = new byte[1];
			BitArray _valveSpeed = new BitArray(new bool[] { _wstgt2Flags.Get(15), _wstgt2Flags.Get(14) });
			_valveSpeed.CopyTo(valveSpeed, 0);
			Ajuste.Config.Wstgt2Flags.ValveSpeed = ((int)valveSpeed[0]).TryParseEnum<WstgtFlagsType.ValveSpeedEnum>(Ajuste.Config.Wstgt2Flags.ValveSpeed);
			Ajuste.Config.Wstgt2Flags.ControlType = _wstgt2Flags.Get(20) ? WstgtFlagsType.ControlTypeEnum.PID : WstgtFlagsType.ControlTypeEnum.Aproximacao;
			Ajuste.Config.Wstgt2Flags.Max_MapPressure_En = _wstgt2Flags.Get(21);
			Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En = _wstgt2Flags.Get(22);
			byte[] controlReaction = new byte[1];
			BitArray _controlReaction = new BitArray(new bool[] { _wstgt2Flags.Get(28),
				_wstgt2Flags.Get(27), _wstgt2Flags.Get(26), _wstgt2Flags.Get(25), _wstgt2Flags.Get(24), _wstgt2Flags.Get(23), });
			_controlReaction.CopyTo(controlReaction, 0);
			Ajuste.Config.Wstgt2Flags.ControlReaction = controlReaction[0];
			Ajuste.Config.Wstgt2Flags.ALS_En = _wstgt2Flags.Get(29);
		}
		/// <summary>
		/// Decodes a 64-entry block into AuxOutFlags3. As in the other methods, the size check
		/// comes first, so a short buffer writes nothing.
		/// </summary>
		private void AuxOutFlags3_SetData(ByteArray buffer)
		{
			BitArray _auxOutFlags3 =
				buffer.
				ToArray().
				ToReverseBitArray();
			if (_auxOutFlags3.Count < 64)
				throw new InvalidOperationException("Buffer de tamanho inválido.");
			Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = _auxOutFlags3[0];
			Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = _auxOutFlags3[1];
			Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = _auxOutFlags3[2];
			Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = _auxOutFlags3[3];
			// Multi-bit fields in this method go through BitMisc.BitsToInt instead of
			// BitArray.CopyTo. The bits are still passed from the highest index to the lowest, as
			// in the methods above.
			Ajuste.Config.AuxOutFlags3.GearController_SensorType =
				BitMisc.BitsToInt(new bool[] { _auxOutFlags3.Get(6), _auxOutFlags3.Get(5), _auxOutFlags3.Get(4) }).
				TryParseEnum<AuxOutFlags3Type.GearControllerSensorTypeEnum>(Ajuste.Config.AuxOutFlags3.GearController_SensorType);
			Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = _auxOutFlags3[7];
			Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = _auxOutFlags3[8];
			Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = _auxOutFlags3[9];
			Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = _auxOutFlags3[10];
			Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = _auxOutFlags3[11];
			Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = _auxOutFlags3[12];
			Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = _auxOutFlags3[13];
			Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = _auxOutFlags3[14];
			// This field uses AuxOutFlags2Type.WheelieStagesModeEnum, so
			// AuxOutFlags3.Wheelie_CutStages_Mode and AuxOutFlags2.Wheelie_Stages_Mode share one
			// enum definition.
			Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode =
				BitMisc.BitsToInt(new bool[] { _auxOutFlags3.Get(16), _auxOutFlags3.Get(15) }).
				TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
			Ajuste.Config.AuxOutFlags3.FuelPump_En = _auxOutFlags3[17];
			Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = _auxOutFlags3[18];
			Ajuste.Config.AuxOutFlags3.AuxPump_En = _auxOutFlags3[19];
			Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = _auxOutFlags3[20];
			Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = _auxOutFlags3[21];
			Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = _auxOutFlags3[22];
			Ajuste.Config.AuxOutFlags3.Eletro1_EN = _auxOutFlags3[23];
			Ajuste.Config.AuxOutFlags3.Eletro2_EN = _auxOutFlags3[24];
			Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = _auxOutFlags3[25];
			// DiffCtrl_BtnMode and DiffCtrl_HBridgeMode are two-bit fields at indices 26–27 and
			// 28–29, each passed with its higher index first.
			Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode =
				BitMisc.BitsToInt(new bool[] { _auxOutFlags3.Get(27), _auxOutFlags3.Get(26) }).
				TryParseEnum<AuxOutFlags3Type.DiffCtrlButtonModeEnum>(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
			Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode =
				BitMisc.BitsToInt(new bool[] { _auxOutFlags3.Get(29), _auxOutFlags3.Get(28) }).
				TryParseEnum<AuxOutFlags3Type.DiffCtrlHBridgeModeEnum>(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
			Ajuste.Config.AuxOutFlags3.LineLock_EN = _auxOutFlags3[30];
			Ajuste.Config.AuxOutFlags3.LineLock_Burnout = _auxOutFlags3[31];
			Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = _auxOutFlags3[32];
			Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = _auxOutFlags3[33];
			Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = _auxOutFlags3[34];
			Ajuste.Config.AuxOutFlags3.TwoStep_CANSource =
				BitMisc.BitsToInt(new bool[] { _auxOutFlags3.Get(36), _auxOutFlags3.Get(35) }).
				TryParseEnum<AuxOutFlags3Type.TwoStep_CANSourceEnum>(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource);
			Ajuste.Config.AuxOutFlags3.AC_EN = _auxOutFlags3[37];
			Ajuste.Config.AuxOutFlags3.AC_InvertOutput = _auxOutFlags3[38];
			Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput = _auxOutFlags3[39];
			Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput = _auxOutFlags3[40];
			Ajuste.Config.AuxOutFlags3.Nitro_InvertInput = _auxOutFlags3[41];
			Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput = _auxOutFlags3[42];
			Ajuste.Config.AuxOutFlags3.AC_InvertInput = _auxOutFlags3[43];
			Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En = _auxOutFlags3[44];
			Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En = _auxOutFlags3[45];
			// Adjust_Changer_Mode covers indices 46 and 47. The per-button invert flags that
			// follow occupy indices 48 to 53, and the enable flag is at 54.
			Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode =
				BitMisc.BitsToInt(new bool[] { _auxOutFlags3.Get(47), _auxOutFlags3.Get(46) }).
				TryParseEnum<AuxOutFlags3Type.AdjustChangerModeEnum>(Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode);
			Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv = _auxOutFlags3[48];
			Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv = _auxOutFlags3[49];
			Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv = _auxOutFlags3[50];
			Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv = _auxOutFlags3[51];
			Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv = _auxOutFlags3[52];
			Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv = _auxOutFlags3[53];
			Ajuste.Config.AuxOutFlags3.Adjust_Changer_En = _auxOutFlags3[54];
			Ajuste.Config.AuxOutFlags3.PitLimit_En = _auxOutFlags3[55];
			Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode =
				BitMisc.BitsToInt(new bool[] { _auxOutFlags3.Get(57), _auxOutFlags3.Get(56) }).
				TryParseEnum<AuxOutFlags3Type.PitLimitSwitchModeEnum>(Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode);
			Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput = _auxOutFlags3[58];
			Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En = _auxOutFlags3[59];
			Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput = _auxOutFlags3[60];
			Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En = _auxOutFlags3[61];
			Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En = _auxOutFlags3[62];
			// Index 63 completes this block as well. Counting single bits and groups, every index
			// from 0 to 63 is assigned exactly once in AuxOutFlags3_SetData.
			Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput = _auxOutFlags3[63];
		}
		#endregion
	}
}
