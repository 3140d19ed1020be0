/*
 * Decodes binary configuration blocks, passed in as ByteArray buffers, into the Ajuste object
 * graph: the flag words on Ajuste.Config, input and output sensor records, and the dash interface
 * settings. The flag methods expand a buffer into a BitArray and copy single bits into booleans.
 * They pack groups of two, three or six bits into a number that becomes an enum or a raw small
 * integer. The record methods walk their buffer with a local bufferIndex passed by ref to each
 * reader, so fields must be read in exactly the listed order. Nested blocks are cut out with
 * SubArrayFromRefIdx, which takes the parent cursor by ref, and each nested method that keeps an
 * index restarts it at 0. The methods share no state beyond the objects they write into.
 */
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using System;
using System.Collections;
using System.Linq;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType;
using static FTManager_Bll.FTAdjust.IOSensors.IN.InSensor;
using static FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor;
using int8_t = System.Int16;
using int16_t = System.Int16;
using int32_t = System.Int32;
using uint_fast8_t = System.UInt16;
using uint8_t = System.UInt16;
using uint16_t = System.UInt16;
using uint32_t = System.UInt32;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_141 : IConverter
	{

		/// <summary>
		/// Fills every AuxOutFlags2 property from a 64-bit array. Indices 0 to 31 follow the hex
		/// masks of the first word; from index 32 the masks restart for the second word, so the
		/// mask under Block 2 for index n is 1 &lt;&lt; (n - 32). Properties are assigned as they
		/// are read, so an exception partway leaves the earlier ones already changed.
		/// </summary>
		private void AuxOutFlags2_SetData(ByteArray buffer)
		{
			// The bit order of this array comes from BitMisc.ToReverseBitArray; the mask comments
			// take index i as bit i of each 32-bit word.
			var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
			// Rejects fewer than 32 bits. The reads below go up to index 63, so with 32 to 63 bits
			// BitArray.Get throws ArgumentOutOfRangeException at the first missing index, after
			// earlier properties have been set.
			if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
			
			// 0x01: AuxLambdaEnabled
			Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bitArray[0];

			// 0x0E: AuxLambdaType
			byte[] auxLamT = new byte[1];
			// Multi-bit fields are rebuilt by listing their bits highest index first in a new
			// BitArray. BitArray.CopyTo puts element 0 in the byte's lowest bit, so the field's
			// lowest index becomes its most significant bit. Example: index 1 set and indices 2
			// and 3 clear gives {false, false, true}, which copies to 4; only index 3 set gives 1.
			new BitArray(new [] {bitArray.Get(3), bitArray.Get(2), bitArray.Get(1)}).CopyTo(auxLamT, 0); 
			// The packed byte is cast to int and handed to TryParseEnum, with the property's
			// current value as the second argument.
			Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)auxLamT[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.AuxLambdaType);
			
			// 0x10: GearRPMDropTimeOut_EN
			Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bitArray[4];
			
			// 0x20: TimeBasedOutput_EN
			Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bitArray[5];

			// 0xC0: TimeBasedOutputActivationMode
			byte[] timOutActMod = new byte[1];
			// Two-bit field at mask 0xC0 giving 0 to 3: index 6 is worth 2 and index 7 is worth 1,
			// so index 6 alone yields 2.
			new BitArray(new [] {bitArray.Get(7), bitArray.Get(6)}).CopyTo(timOutActMod, 0); 
			Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)timOutActMod[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
			
			// 0x100: TimeBasedOutput_RPM_EN;
			Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bitArray[8];

			// 0x200: TimeBasedOutput_TPS_EN;
			Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bitArray[9];

			// 0x400: TimeBasedOutput_DriveShaft_EN;
			Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bitArray[10];

			// 0x800: TimeBasedOutput_Speed_EN;
			Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bitArray[11];

			// 0x3000: MapOutputMode
			byte[] mapOutMod = new byte[1];
			// Same two-bit packing at mask 0x3000: index 12 is weighted 2 and index 13 is weighted
			// 1.
			new BitArray(new [] {bitArray.Get(13), bitArray.Get(12)}).CopyTo(mapOutMod, 0); 
			Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)mapOutMod[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.MapOutputMode);

			// 0x4000: MapOutput_RPM_EN;
			Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bitArray[14];
			
			// 0x8000: MapOutput_TPS_EN;
			Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bitArray[15];

			// 0x10000: GearChangeEnrich_EN;
			Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bitArray[16];
			
			// 0x20000: GearChangeEnrich_UseTPS;
			Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bitArray[17];

			// 0xC0000: NitroSwitchMode
			byte[] nitroSwMod = new byte[1];
			new BitArray(new [] {bitArray.Get(19), bitArray.Get(18)}).CopyTo(nitroSwMod, 0); 
			Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)nitroSwMod[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);

			// 0x100000: GearChangeMinTime_EN;
			Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = bitArray[20];

			// 0x200000: MapOutputInverted;
			Ajuste.Config.AuxOutFlags2.MapOutputInverted = bitArray[21];
			
			// 0x400000: Wheelie_RetardStage_EN;
			Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = bitArray[22];
			
			// 0x800000: Wheelie_RetardStage_InvertOutputs;
			Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = bitArray[23];
			
			// 0x1000000: Wheelie_RetardStage_Height_EN;
			Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = bitArray[24];
			
			// 0x2000000: Wheelie_RetardStage_YawRate_EN;
			Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = bitArray[25];
			
			// 0x4000000: Wheelie_CutStage_EN;
			Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = bitArray[26];
			
			// 0x8000000: Wheelie_CutStage_InvertOutputs;
			Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = bitArray[27];
			
			// 0x10000000: Wheelie_CutStage_Height_EN;
			Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = bitArray[28];

			// 0x20000000: Wheelie_CutStage_YawRate_EN;
			Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = bitArray[29];

			// 0xC0000000: Wheelie_Stages_Mode
			byte[] whiStgMod = new byte[1];
			// Top two bits of the first word. Index 30 is the high bit, so both bits set gives 3.
			new BitArray(new [] {bitArray.Get(31), bitArray.Get(30)}).CopyTo(whiStgMod, 0); 
			Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)whiStgMod[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);

			// Block 2

			// 0x03: LambdaClosedLoopCutMode
			byte[] lamCldLoopOnCutMod = new byte[1];
			// First field of the second word: indices 32 and 33 correspond to mask 0x03, with
			// index 32 carrying weight 2.
			new BitArray(new [] {bitArray.Get(33), bitArray.Get(32)}).CopyTo(lamCldLoopOnCutMod, 0); 
			Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)lamCldLoopOnCutMod[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
			
			// 0x04: LambdaClosedLoopAvrProtec_EN
			Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bitArray[34];

			// 0x18: BurnoutSwitchMode
			byte[] burnSwMod = new byte[1];
			// Burnout switch mode at mask 0x18: index 35 is worth 2 and index 36 is worth 1.
			new BitArray(new [] {bitArray.Get(36), bitArray.Get(35)}).CopyTo(burnSwMod, 0); 
			Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)burnSwMod[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);

			// 0x60: Inj_BankA_FuelFlow_DecQtty
			byte[] bnkAFlwDecQnt = new byte[1];
			// Unlike the enum fields, the two bank fuel-flow fields keep the packed byte as a
			// plain number from 0 to 3 and never go through TryParseEnum.
			new BitArray(new [] {bitArray.Get(38), bitArray.Get(37)}).CopyTo(bnkAFlwDecQnt, 0); 
			Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = bnkAFlwDecQnt[0];

			// 0x180: Inj_BankB_FuelFlow_DecQtty
			byte[] bnkBFlwDecQnt = new byte[1];
			// Bank B uses indices 39 and 40 the same way bank A uses 37 and 38; index 39 set alone
			// gives 2.
			new BitArray(new [] {bitArray.Get(40), bitArray.Get(39)}).CopyTo(bnkBFlwDecQnt, 0);
			Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = bnkBFlwDecQnt[0];

			// 0x600: GearChangeOut_Mode
			byte[] gearChangOutMod = new byte[1];
			new BitArray(new [] {bitArray.Get(42), bitArray.Get(41)}).CopyTo(gearChangOutMod, 0); 
			Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)gearChangOutMod[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);

			// 0x800: GearChangeOut_PwrRed_En;
			Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bitArray.Get(43);

			// 0x3000: GearChangeOut_ResetSource;
			byte[] gearChangOutRstSrc = new byte[1];
			new BitArray(new [] {bitArray.Get(45), bitArray.Get(44)}).CopyTo(gearChangOutRstSrc, 0); 
			Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)gearChangOutRstSrc[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);

			// 0x4000: GearChangeOut_ResetBtnAct_12V;
			Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bitArray.Get(46);

			// 0x8000: GearChangeOut_UpShiftBtnAct_12V;
			Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bitArray.Get(47);

			// 0x30000: GearChangeOut_MultiOutMode;
			byte[] gearChangOutMultiOutMod = new byte[1];
			new BitArray(new [] {bitArray.Get(49), bitArray.Get(48)}).CopyTo(gearChangOutMultiOutMod, 0);
			Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)gearChangOutMultiOutMod[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);

			// 0x40000: GearChangeOut_DurationMode;
			Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (GearChangeOutDurationModeEnum) (bitArray.Get(50) ? 1 : 0);

			// 0x80000: GearChangeOut_OutSignal_12V;
			Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bitArray.Get(51);

			// 0x100000: GearController_EN;
			Ajuste.Config.AuxOutFlags2.GearController_EN = bitArray.Get(52);

			// 0x200000: GearController_MinTPS_EN;
			Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bitArray.Get(53);

			// 0x1C00000: GearController_StGage_Shifter_Type
			byte[] gearConStGgShiftTyp = new byte[1];
			// Three-bit field at indices 54 to 56 (mask 0x1C00000 of the second word): index 54 is
			// worth 4, index 55 is worth 2 and index 56 is worth 1, so values run from 0 to 7. The
			// GearChangeOut_DurationMode bit above is instead cast straight from 0 or 1, without
			// TryParseEnum.
			new BitArray(new [] {bitArray.Get(56), bitArray.Get(55), bitArray.Get(54)}).CopyTo(gearConStGgShiftTyp, 0);
			Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)gearConStGgShiftTyp[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);

			// 0x2000000: GearController_StGage_Shifter_Inv;
			Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bitArray.Get(57);

			// 0x4000000: TwoStep_Button_InvertInput;
			Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bitArray.Get(58);

			// 0x8000000: TwoStep_ClutchBtn_InvertInput;
			Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bitArray.Get(59);

			// 0x10000000: TwoStep_LineLock_InvertOutput;
			Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bitArray.Get(60);

			// 0x20000000: TwoStep_Launch_Delay_EN;
			Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bitArray.Get(61);

			// 0x40000000: TransbreakPulse_En;
			Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bitArray.Get(62);

			// 0x80000000: TransbreakPulse_InvertInput;
			Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bitArray.Get(63);
		}

		/// <summary>
		/// Sets the nineteen per-cylinder, per-bank and exhaust lambda selections from indices 0 to
		/// 18; any bits past index 18 are not read.
		/// </summary>
		private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
		{
			// Uses the plain BitArray(byte[]) constructor rather than BitMisc.ToReverseBitArray,
			// so index i is bit i % 8 of byte i / 8, least significant bit first. Index 0 is byte
			// 0 mask 0x01, and index 16 is byte 2 mask 0x01.
			var bitArray = new BitArray(buffer.ToArray());
			// A 4-byte buffer gives 32 bits and passes. Every read below stays under index 19, so
			// any accepted buffer covers them all.
			if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
			
			// Cylinders 1 to 16 take indices 0 to 15 in order, filling the first two bytes.
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = bitArray[0];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = bitArray[1];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = bitArray[2];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = bitArray[3];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = bitArray[4];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = bitArray[5];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = bitArray[6];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = bitArray[7];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = bitArray[8];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = bitArray[9];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = bitArray[10];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = bitArray[11];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = bitArray[12];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = bitArray[13];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = bitArray[14];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = bitArray[15];
			// The bank and exhaust flags follow in the low bits of the third byte.
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bitArray[16];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bitArray[17];
			Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bitArray[18];
		}

		/// <summary>
		/// Fills WstgtFlags from one 32-bit word, using the same highest-index-first packing as
		/// AuxOutFlags2. Indices 16 to 19 and 29 to 31 are not read. ControlType, like
		/// GearChangeOut_DurationMode, is cast straight from a single bit.
		/// </summary>
		private void WstgtFlags_SetData(ByteArray buffer)
		{
			var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
			if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

			// 0x01: Enabled
			Ajuste.Config.WstgtFlags.Enabled = bitArray.Get(0);

			// 0x0E: Mode
			byte[] tempMode = new byte[1];
			// Three-bit Mode at mask 0x0E: index 1 is worth 4 and index 3 is worth 1, so indices 1
			// and 3 set gives 5.
			new BitArray(new [] {bitArray.Get(3), bitArray.Get(2), bitArray.Get(1)}).CopyTo(tempMode, 0); 
			Ajuste.Config.WstgtFlags.Mode = ((int)tempMode[0]).TryParseEnum(Ajuste.Config.WstgtFlags.Mode);

			// 0x10: MinTPS_En
			Ajuste.Config.WstgtFlags.MinTPS_En = bitArray.Get(4);

			// 0x20: MinMAP_En
			Ajuste.Config.WstgtFlags.MinMAP_En = bitArray.Get(5);

			// 0x40: BoostPlus_En
			Ajuste.Config.WstgtFlags.BoostPlus_En = bitArray.Get(6);

			// 0x80: BoostPlus_BtnAct_12V
			Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bitArray.Get(7);

			// 0x100: InvertOutputs
			Ajuste.Config.WstgtFlags.InvertOutputs = bitArray.Get(8);
			
			// 0x200: ProgressiveOut_EN
			Ajuste.Config.WstgtFlags.ProgressiveOut_En = bitArray.Get(9);
			
			// 0xC00: SystemPressure
			byte[] pres = new byte[1];
			// SystemPressure at mask 0xC00: index 10 is worth 2 and index 11 is worth 1.
			new BitArray(new [] {bitArray.Get(11), bitArray.Get(10)}).CopyTo(pres, 0); 
			Ajuste.Config.WstgtFlags.SystemPressure = ((int)pres[0]).TryParseEnum(Ajuste.Config.WstgtFlags.SystemPressure);

			// 0x3000: ValveType
			byte[] valTyp = new byte[1];
			new BitArray(new [] {bitArray.Get(13), bitArray.Get(12)}).CopyTo(valTyp, 0); 
			Ajuste.Config.WstgtFlags.ValveType = ((int)valTyp[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveType);

			// 0xC000: ValveSpeed
			byte[] valSpd = new byte[1];
			// After this field, reading jumps from index 15 to index 20, matching the gap between
			// masks 0xC000 and 0x100000.
			new BitArray(new [] {bitArray.Get(15), bitArray.Get(14)}).CopyTo(valSpd, 0);
			Ajuste.Config.WstgtFlags.ValveSpeed = ((int)valSpd[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveSpeed);

			// 0x100000: ControlType;
			Ajuste.Config.WstgtFlags.ControlType = (ControlTypeEnum)(bitArray.Get(20) ? 1 : 0);

			// 0x200000: Max_MapPressure_En;
			Ajuste.Config.WstgtFlags.Max_MapPressure_En = bitArray.Get(21);

			// 0x400000: Max_MapPressure_TwoStep_En;
			Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bitArray.Get(22);

			// 0x1F800000: ControlReaction;
			byte[] ctrlRct = new byte[1];
			// Six-bit field from indices 23 to 28, with index 23 as the top bit. Only index 23 set
			// gives 32, only index 28 set gives 1, and all six set gives 63.
			new BitArray(new [] {bitArray.Get(28), bitArray.Get(27), bitArray.Get(26), bitArray.Get(25), bitArray.Get(24), bitArray.Get(23)}).CopyTo(ctrlRct, 0);
			// Stored as the raw byte from 0 to 63, with no enum conversion.
			Ajuste.Config.WstgtFlags.ControlReaction = ctrlRct[0];
		}

		/// <summary>
		/// Fills AuxOutFlags3. Its multi-bit fields are built with BitMisc.BitsToInt from bits
		/// listed highest index first, the same listing order the BitArray packing uses elsewhere
		/// in this class.
		/// </summary>
		private void AuxOutFlags3_SetData(ByteArray buffer)
		{
			var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
			// Reads go up to index 34, the mask 0x400000000, which is bit 2 of the second word. A
			// buffer of exactly 32 bits passes this check and then bitArray.Get(32) throws
			// ArgumentOutOfRangeException, after the lower-index properties are already set.
			if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

			// 0x01: TransbreakPulse_InvertOutput
			Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bitArray[0];
			// 0x02: Burnout_InvertOutput
			Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bitArray[1];
			// 0x04: Burnout_InvertInput
			Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bitArray[2];
			// 0x08: GearController_Ignition_En
			Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bitArray[3];
			// 0x70: GearController_SensorType
			Ajuste.Config.AuxOutFlags3.GearController_SensorType = BitMisc.BitsToInt(new[] { bitArray[6], bitArray[5], bitArray[4] })
					.TryParseEnum(Ajuste.Config.AuxOutFlags3.GearController_SensorType);
			// 0x80: StarterBtn_Enabled
			Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = bitArray[7];
			// 0x100: StarterBtn_External_Switch_On
			Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = bitArray[8];
			// 0x200: StarterBtn_Dash_Switch_On
			Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = bitArray[9];
			// 0x400: StarterBtn_External_Switch_Inv
			Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = bitArray[10];
			// 0x800: StarterBtn_InvertOutput
			Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = bitArray[11];
			// 0x1000: LambdaClosedLoop_EngTemp_EN
			Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = bitArray[12];
			// 0x2000: GenPWMOut_MAPMin_En
			Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = bitArray[13];
			// 0x4000: ComVar_InvertOutput
			Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = bitArray[14];
			// 0x18000: Wheelie_CutStages_Mode
			Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = BitMisc.BitsToInt(new []{ bitArray[16], bitArray[15] })
					.TryParseEnum(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
			// 0x20000: FuelPump_En
			Ajuste.Config.AuxOutFlags3.FuelPump_En = bitArray.Get(17);
			// 0x40000: FuelPump_InvertOuput
			Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = bitArray.Get(18);
			// 0x80000: AuxPump_En
			Ajuste.Config.AuxOutFlags3.AuxPump_En = bitArray.Get(19);
			// 0x100000: AuxPump_InvertOuput
			Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = bitArray.Get(20);
			// 0x200000: RPMBasedOut_En
			Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = bitArray.Get(21);
			// 0x400000: RPMBasedOut_InvertOuput
			Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = bitArray.Get(22);
			// 0x800000: Eletro1_EN
			Ajuste.Config.AuxOutFlags3.Eletro1_EN = bitArray.Get(23);
			// 0x1000000: Eletro2_EN
			Ajuste.Config.AuxOutFlags3.Eletro2_EN = bitArray.Get(24);
			// 0x2000000: DiffCtrl_EN
			Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = bitArray.Get(25);
			// 0xC000000: DiffCtrl_BtnMode
			Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = BitMisc.BitsToInt(new[] { bitArray[27], bitArray[26] })
					.TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
			// 0x30000000: DiffCtrl_HBridgeMode
			Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = BitMisc.BitsToInt(new[] { bitArray[29], bitArray[28] })
					.TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
			// 0x40000000: LineLock_EN
			Ajuste.Config.AuxOutFlags3.LineLock_EN = bitArray.Get(30);
			// 0x80000000: LineLock_Burnout
			Ajuste.Config.AuxOutFlags3.LineLock_Burnout = bitArray.Get(31);
			// 0x100000000: LineLock_TwoStep
			Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = bitArray.Get(32);
			// 0x200000000: LineLock_ThreeStep
			Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = bitArray.Get(33);
			// 0x400000000: LineLock_PressCtrl_EN;
			Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = bitArray.Get(34);
		}
		/// <summary>
		/// Reads an output sensor record laid out as two 16-bit codes followed by a 32-bit time
		/// base: 8 bytes when each reader advances by its type's width.
		/// </summary>
		private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
		{
			try
			{
				// A single cursor is shared by all the readers through ref, so reordering these
				// lines shifts every later field.
				int bufferIndex = 0;
				// uint16_t OutputFunction;
				outSensor.OutputFunction = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(outSensor.OutputFunction);

				// uint16_t OutputMode;
				outSensor.OutputMode = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(outSensor.OutputMode);

				// int32_t PWMTimeBase;
				outSensor.PWMTimeBase = buffer.ToInt32(ref bufferIndex);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Reads one input sensor record into inSensor in the order of the C layout comments. With
		/// each reader advancing by the width its comment gives, the record spans 196 bytes. The
		/// configuration bits sit at offset 6 and the 128-byte linearization table at 12. The two
		/// one-byte fields sit at 142 and 143, the three text fields at 154, 157 and 178, and
		/// Vago_01 at 194.
		/// </summary>
		private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
		{
			try
			{
				// DigFilterQ is stored as the raw short times 0.01, so raw 70 becomes 0.70. Text
				// fields have every NUL character removed, so "km\0" becomes "km". SensorDivider
				// is the one field adjusted after reading: it is replaced by 1 only when it read
				// 0.
				int bufferIndex = 0;
				// uint16_t SensorType;
				inSensor.SensorType = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(inSensor.SensorType);

				// uint16_t MeasureType;
				inSensor.MeasureType = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(inSensor.MeasureType);

				// int16_t OffSet;
				inSensor.OffSet = buffer.ToShort(ref bufferIndex);

				// InSensor_ChConfig_t ChConfig;
				ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref bufferIndex, 2));

				// int16_t Maximum;
				inSensor.Maximum = buffer.ToShort(ref bufferIndex);

				// int16_t Minimum;
				inSensor.Minimum = buffer.ToShort(ref bufferIndex);

				// int16_t LineaTable[INSENSORLINEATABLESIZE][2];
				LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref bufferIndex, 128));

				// int16_t LineaTableSize;
				inSensor.LineaTableSize = buffer.ToShort(ref bufferIndex);

				// uint8_t AvrgPoints;
				inSensor.AvrgPoints = buffer[bufferIndex]; bufferIndex++;

				// uint8_t DeltaPercentSamples;
				inSensor.DeltaPercentSamples = buffer[bufferIndex]; bufferIndex++;

				// uint16_t DigitalTriggerHi;
				inSensor.DigitalTriggerHi = buffer.ToUShort(ref bufferIndex);

				// uint16_t DigitalTriggerLo;
				inSensor.DigitalTriggerLo = buffer.ToUShort(ref bufferIndex);

				// uint32_t DigitalFrequency;
				inSensor.DigitalFrequency = buffer.ToUInt32(ref bufferIndex);

				// uint16_t DigitalConfig;
				inSensor.DigitalConfig = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(inSensor.DigitalConfig);

				// char SensorUnit[3];
				inSensor.SensorUnit = buffer.SubArrayFromRefIdx(ref bufferIndex, 3).ToArray().GetString().Replace("\0", "");

				// char SensorDescription[21];
				inSensor.SensorDescription = buffer.SubArrayFromRefIdx(ref bufferIndex, 21).ToArray().GetString().Replace("\0", "");

				// char SensorShortDesc[8];
				inSensor.SensorShortDesc = buffer.SubArrayFromRefIdx(ref bufferIndex, 8).ToArray().GetString().Replace("\0", "");

				// uint16_t SensorDivider;
				inSensor.SensorDivider = buffer.ToUShort(ref bufferIndex);

				// int16_t DigFilterFc;
				inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref bufferIndex));

				// int16_t DigFilterQ;
				inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref bufferIndex)) * 0.01;

				// int16_t CalibrationConstant;
				inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref bufferIndex));

				// uint16_t Vago_01;
				inSensor.Vago_01 = buffer.ToUShort(ref bufferIndex);

				// Sanity check
				if (inSensor.SensorDivider == 0) inSensor.SensorDivider = 1;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Decodes the 16-bit channel configuration cut from the sensor record. Only indices 0 to
		/// 10 are used, and the two-bit ChMode and ChOffSet are packed highest index first.
		/// </summary>
		private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
		{
			var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
			// The 2-byte slice from InSensorSetData gives exactly 16 bits, enough for the highest
			// read at index 10.
			if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
			
			// 0x03: ChMode
			byte[] chMod = new byte[1];
			// ChMode at mask 0x03: index 0 is worth 2 and index 1 is worth 1, so index 0 alone
			// gives 2.
			new BitArray(new [] {bitArray.Get(1), bitArray.Get(0)}).CopyTo(chMod, 0); 
			inSensor.ChConfig.ChMode = ((int)chMod[0]).TryParseEnum(inSensor.ChConfig.ChMode);

			// 0x04: LineaTableEnabled
			inSensor.ChConfig.LineaTableEnabled = bitArray[2];

			// 0x18: ChOffSet
			byte[] chOffSet = new byte[1];
			// ChOffSet at mask 0x18: index 3 is worth 2 and index 4 is worth 1.
			new BitArray(new [] {bitArray.Get(4), bitArray.Get(3)}).CopyTo(chOffSet, 0);
			inSensor.ChConfig.ChOffSet = ((int)chOffSet[0]).TryParseEnum(inSensor.ChConfig.ChOffSet);

			// 0x20: MaxMinEnabled
			inSensor.ChConfig.MaxMinEnabled = bitArray[5];

			// 0x40: PercentMode
			inSensor.ChConfig.PercentMode = bitArray[6];

			// 0x80: PuSel
			inSensor.ChConfig.PuSel = bitArray[7];

			// 0x100: DigitalInverted
			inSensor.ChConfig.DigitalInverted = bitArray[8];

			// 0x200: DigitalFilter_EN
			inSensor.ChConfig.DigitalFilter_EN = bitArray[9];

			// 0x400: Calibrated;
			inSensor.ChConfig.Calibrated = bitArray[10];
		}

		/// <summary>
		/// Rebuilds the linearization table. The buffer holds all first-column values as unsigned
		/// 16-bit numbers, then all second-column values as signed 16-bit numbers. Entry k pairs
		/// the k-th value of each block instead of reading interleaved pairs. The 128 bytes passed
		/// by InSensorSetData fit this layout when IN_SENSOR_SIZE is 32.
		/// </summary>
		private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
		{
			// Clearing first makes a repeated call replace the table rather than append to it. If
			// no read throws, the table ends with exactly IN_SENSOR_SIZE entries.
			inSensor.LineaTable.Tabela.Clear();
			int bufferIndex = 0;
			// int16_t LineaTable;
			var TempPerc = new double[InSensorLineaTable.IN_SENSOR_SIZE];
			// The first pass holds the first column in TempPerc, because an item can only be built
			// once its matching second value is read in the second pass.
			for (int index = 0; index < InSensorLineaTable.IN_SENSOR_SIZE; index++)
			{
				TempPerc[index] = Convert.ToDouble(buffer.ToUShort(ref bufferIndex));
			}
			for (int index = 0; index < InSensorLineaTable.IN_SENSOR_SIZE; index++)
			{
				// bufferIndex carries on from the first pass, so entry k takes its second value
				// from byte offset 2 * IN_SENSOR_SIZE + 2 * k.
				var SensorPontoLinhaTabela = new InSensorLineaItem(TempPerc[index], buffer.ToShort(ref bufferIndex));
				inSensor.LineaTable.Tabela.Add(SensorPontoLinhaTabela);
			}
		}

		/// <summary>
		/// Reads the dash interface block: a 4-byte flag word, ten 16-bit settings, the dash item
		/// records, then DemoTime, a 4-character fuel-flow unit and Dash_Qtty.
		/// InterfaceFlags_SetData gets the first 4 bytes, so the ten settings begin at offset 4 and
		/// the first dash item at offset 24.
		/// </summary>
		private void InterfaceSetData(ByteArray buffer)
		{
			try
			{
				int bufferIndex = 0;

				//InterfaceFlags_t InterfaceFlags;
				InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIndex, 4));

				// int16_t BuzzerVolume_Interface;
				Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref bufferIndex);

				// int16_t BuzzerVolume_Alertas;
				Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref bufferIndex);

				// int16_t BackLight_Day;
				Ajuste.Interface.BackLight_Day = buffer.ToShort(ref bufferIndex);

				// int16_t BackLight_Night;
				Ajuste.Interface.BackLight_Night = buffer.ToShort(ref bufferIndex);

				// int16_t UnitPress;
				Ajuste.Interface.UnitPress = buffer.ToShort(ref bufferIndex);

				// int16_t UnitTemp; / 0 - Celcius //
				Ajuste.Interface.UnitTemp = buffer.ToShort(ref bufferIndex);

				// int16_t UnitLambda; / 0 - Lambda //
				Ajuste.Interface.UnitLambda = buffer.ToShort(ref bufferIndex);

				// int16_t UnitSpeed;	/* 0 - Kph , 1 - Mph */
				Ajuste.Interface.UnitSpeed = buffer.ToShort(ref bufferIndex);

				// int16_t StartScreen; Start Screen part1
				Ajuste.Interface.StartScreen = buffer.ToShort(ref bufferIndex);

				// int16_t DashRPM_BarLimit;
				Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref bufferIndex);

				// InterfaceDashItem_t DashItems[MAX_DASH_ITEMS]; Start Screen Part2
				for (int index = 0; index < Ajuste.Interface.DashItems.Length; index++)
				{
					// How many items are read comes from the length of the existing DashItems
					// array, not from Dash_Qtty, which is read only afterwards. Each item must
					// already exist, because DashItem_SetData writes into it. The cursor moves
					// InterfaceDashItem.SIZE_BYTES per item, so DemoTime sits at 24 + length ×
					// SIZE_BYTES.
					DashItem_SetData(Ajuste.Interface.DashItems[index], buffer.SubArrayFromRefIdx(ref bufferIndex, InterfaceDashItem.SIZE_BYTES));
				}

				// int16_t DemoTime;
				Ajuste.Interface.DemoTime = buffer.ToShort(ref bufferIndex);

				// char FuelFlowUnit[4];
				Ajuste.Interface.FuelFlowUnit = buffer.SubArrayFromRefIdx(ref bufferIndex, 4).ToArray().GetString().Replace("\0", "");

				// int16_t Dash_Qtty;
				Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref bufferIndex);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Fills an existing dash item from eleven consecutive 16-bit fields, 22 bytes in all.
		/// ValueDecimal is read into a local, and that read still moves bufferIndex past its two
		/// bytes, which keeps ExibMin and the later fields at their offsets.
		/// </summary>
		private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
		{
			// Starts at 0 because the caller passes a slice holding only this item.
			int bufferIndex = 0;

			// int16_t Row;
			interfaceDashItem.Row = buffer.ToShort(ref bufferIndex);

			// int16_t Column;
			interfaceDashItem.Column = buffer.ToShort(ref bufferIndex);

			// uint16_t ComponentType;
			interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(interfaceDashItem.ComponentType);

			// uint16_t DashItem;
			interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(interfaceDashItem.DashItem);

			// int16_t ValueDecimal;
			var valueDecimal = buffer.ToShort(ref bufferIndex);

			// int16_t ExibMin; / 0....65535 / Aceita -Valores -> -32768 a 32767
			interfaceDashItem.ExibMin = buffer.ToShort(ref bufferIndex);

			// int16_t ExibMax; / 0....65535 / Aceita -Valores -> -32768 a 32767
			interfaceDashItem.ExibMax = buffer.ToShort(ref bufferIndex);

			// UI_AlarmType_t AlarmType;
			interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(interfaceDashItem.AlarmType);

			// int16_t AlarmMin;
			interfaceDashItem.AlarmMin = buffer.ToShort(ref bufferIndex);

			// int16_t AlarmMax;
			interfaceDashItem.AlarmMax = buffer.ToShort(ref bufferIndex);

			// int16_t CautionValue;
			interfaceDashItem.CautionValue = buffer.ToShort(ref bufferIndex);
		}
	}
}
