/*
 * Packs parts of Ajuste.Config into ByteArray buffers for this converter. Four flag words (engine
 * flags, engine flags 2, auxiliary output flags 7 and 8, plus the edition-mode flags) are built
 * bit by bit in a fixed-size BitArray. That array is then turned into bytes by
 * BitMisc.FromReverseBitArray and added as one block. Three tables (injection angle, ignition
 * angle and wheel gap) are written as runs of UInt16 values per entry. Each table is padded with
 * copies of its last entry, so the buffer normally holds one record per table slot. Every method
 * only reads Ajuste.Config and builds its own new ByteArray, so the methods can be called in any
 * order.
 */
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	using System;
	using System.Collections;
	using FTManager_Bll.Converters.FTAdjust;
	using FTManager_Bll.FTAdjust.Configuration;
	using FTManager_Bll.FTAdjust.Configuration.Engine;
	using static FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType;
	using static FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType;
	using FTManager_Bll.FTAdjust.Configuration.Injection;
	using FTManager_Bll.FTAdjust.Configuration.Ignition;
	using FTManager_Bll.Util;

	public partial class Converter_181 : IConverter
	{

		#region Buffer Conversions

		/// <summary>
		/// Builds the 64-bit engine flag word. Two-state enum settings are encoded by testing one
		/// named value: that value writes 0 and any other value, including a member added later,
		/// writes 1. Several of these tests put the value that reads as "on" at 0, for example
		/// TpsIdleMap Enabled writes 0. Multi-bit enum settings are split into single bits using
		/// the pattern explained at the wheel sensor.
		/// </summary>
		private ByteArray EngineFlags_GetBuffer() {			
			ByteArray arr = new ByteArray();
			
			// All 64 positions start at 0, and each index from 0 to 63 is assigned below, so no
			// position keeps a value by default.
			BitArray b = new BitArray(64, false);

			//EngineType Bit0	    
			if (Ajuste.Config.EngineFlags.EngineType == EngineTypeEnum.Pistao)
				b.Set(0, false);
			else
				b.Set(0, true);
			
			//MAP Source for load == false = TPS / true == MAP
			if (Ajuste.Config.EngineFlags.MainMap == MainMapEnum.TPS)
				b.Set(1, false);
			else
				b.Set(1, true);
			
			//TpsIdleMap
			if (Ajuste.Config.EngineFlags.TpsIdleMap == TpsIdleMapEnum.Enabled)
				b.Set(2, false);
			else
				b.Set(2, true);
			
			//FastMap
			if (Ajuste.Config.EngineFlags.FastMap == FastMapEnum.TPS)
				b.Set(3, false);
			else
				b.Set(3, true);

			//WheelSensor Type      
			System.Collections.BitArray wheelSensorFlags = new System.Collections.BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
			// BitArray over an Int32 exposes the value's least significant bit at index 0. The
			// field's most significant bit therefore goes to the lower position. For example,
			// WheelSensor = 2 (binary 10) gives bit 4 = 1 and bit 5 = 0. Only the two low bits of
			// the value are encoded; any higher bits don't reach the word.
			b.Set(4, wheelSensorFlags[1]);
			b.Set(5, wheelSensorFlags[0]);

			//WheelSensorEdge
			if (Ajuste.Config.EngineFlags.WheelSensorEdge == WheelSensorEdgeEnum.Subida)
				b.Set(6, false);
			else
				b.Set(6, true);

			//CamSensor Type      
			System.Collections.BitArray camSensorFlags = new System.Collections.BitArray(new Int32[]{Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor)});
			// Same layout with three bits. CamSensor = 5 (101) gives bits 7, 8 and 9 = 1, 0, 1,
			// and CamSensor = 6 (110) gives 1, 1, 0.
			b.Set(7, camSensorFlags[2]);
			b.Set(8, camSensorFlags[1]);
			b.Set(9, camSensorFlags[0]);
            
			//CamSensorEdge
			if (Ajuste.Config.EngineFlags.CamSensorEdge == CamSensorEdgeEnum.Subida)
				b.Set(10, false);
			else
				b.Set(10, true);

			//Ignition Enabled
			b.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);
            
			//Wasted Spark
			if (Ajuste.Config.EngineFlags.WastedSpark == WastedSparkEnum.Normal)
				b.Set(12, false);
			else
				b.Set(12, true);
						
			//Coil
			if (Ajuste.Config.EngineFlags.Coil == CoilEnum.Single)
				b.Set(13, false);
			else
				b.Set(13, true);
            
			//Distributor
			b.Set(14, Ajuste.Config.EngineFlags.Distributor);
            
            
			//IgnOutput
			System.Collections.BitArray ignOutputFlags = new System.Collections.BitArray(new Int32[]{Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge)});
			// IgnOutputEdge uses the same three-bit layout at positions 15 to 17, highest bit
			// first.
			b.Set(15, ignOutputFlags[2]);
			b.Set(16, ignOutputFlags[1]);
			b.Set(17, ignOutputFlags[0]);         

			//RpmLoad_Enabled
			b.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            
			//Bank A Enabled
			b.Set(19, true);
			// Bit 19 is written as 1 whatever the configuration holds; bank A's own enable value
			// goes to bit 20.
			b.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);
            
			//Bank A Mode
			System.Collections.BitArray bankAMode = new System.Collections.BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
			// BankA_Mode takes three bits at 21 to 23, highest bit first. Convert.ToInt16 throws
			// OverflowException if the enum value is outside the Int16 range.
			b.Set(21, bankAMode[2]);
			b.Set(22, bankAMode[1]);
			b.Set(23, bankAMode[0]);

			//Bank B Enabled
			b.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

			//Bank B Mode
			System.Collections.BitArray bankBMode = new System.Collections.BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
			// Bank B mirrors bank A: its enable is bit 24 and its mode is bits 25 to 27.
			b.Set(25, bankBMode[2]);
			b.Set(26, bankBMode[1]);
			b.Set(27, bankBMode[0]);

			//AngleMode
			System.Collections.BitArray angleMode = new System.Collections.BitArray(new Byte[]{Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode)});
			// From here the helper BitArray is built over a single Byte. Convert.ToByte throws
			// OverflowException for a value below 0 or above 255. AngleMode = 2 gives bit 28 = 1
			// and bit 29 = 0.
			b.Set(28, angleMode[1]);
			b.Set(29, angleMode[0]);

			// Reserved Bit 30,31
			b.Set(30, false);
			// Both reserved bits are already 0 from construction; writing them keeps the whole
			// 32-bit first half assigned by position.
			b.Set(31, false);

			//StartUp
			b.Set(32, Ajuste.Config.EngineFlags.StartUpA);
			// Bits 32 and above form the second half of the word, starting with the per-bank
			// start-up and first-pulse pairs.
			b.Set(33, Ajuste.Config.EngineFlags.StartUpB);

			//FirstPulse
			b.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
			b.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

			//WheelCamSensorCondMode
			System.Collections.BitArray wheelCamSensCondMode = new System.Collections.BitArray(new Byte[]{Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode)});
			// WheelCamSensorCondMode uses two bits. Value 3 sets both bits, and value 1 gives bit
			// 36 = 0 and bit 37 = 1.
			b.Set(36, wheelCamSensCondMode[1]);
			b.Set(37, wheelCamSensCondMode[0]);


			//InjCylTrim_HiMap_Enabled
			b.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);
            
			//WheelType
			System.Collections.BitArray wheelType = new System.Collections.BitArray(new Byte[]{Convert.ToByte(Ajuste.Config.EngineFlags.WheelType)});
			// WheelType uses three bits at 39 to 41. Value 4 (100) gives 1, 0, 0.
			b.Set(39, wheelType[2]);
			b.Set(40, wheelType[1]);
			b.Set(41, wheelType[0]);

			//HardCut_Enabled
			b.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

			//HardCutMode
			System.Collections.BitArray hardCutMode = new System.Collections.BitArray(new Byte[]{Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode)});
			// HardCutMode uses two bits at 43 and 44, highest bit first.
			b.Set(43, hardCutMode[1]);
			b.Set(44, hardCutMode[0]);
            
			//CutOff_Enabled
			b.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            
			//IgnitionMaxTiming_Enabled
			b.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);

			//IgnitionMinTiming_Enabled
			b.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);

			//MSDCut_Enabled
			b.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

			//MSDCutType
			System.Collections.BitArray mSDCutType = new System.Collections.BitArray(new Byte[]{Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType)});
			// MSDCutType uses two bits at 49 and 50, highest bit first.
			b.Set(49, mSDCutType[1]);
			b.Set(50, mSDCutType[0]);

			//BankACylinderTrim_EN
			b.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);

			//BankBCylinderTrim_EN
			b.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);

			//OutputPins_EN
			b.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

			//DwellMode
			BitArray dwellMode = new BitArray(new Byte[]{Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode)});
			// DwellMode uses two bits at 54 and 55. Value 2 gives bit 54 = 1 and bit 55 = 0.
			b.Set(54, dwellMode[1]);
			b.Set(55, dwellMode[0]);
                        
			//BankAInjCylinderTrim_MAP_EN
			b.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);

			// Bank B counterpart of bit 56.
			b.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);

			//VeldeNixBus
			b.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);

			//VeldeNix_EN
			b.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

			//HardCut_ValueMode
			BitArray hardCut_ValueMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
			// HardCut_ValueMode uses two bits at 60 and 61, highest bit first.
			b.Set(60, hardCut_ValueMode[1]);
			b.Set(61, hardCut_ValueMode[0]);

			//CamSensor_DecoderMode
			b.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);
			// Bit 63 comes from a comparison: it is 1 only when the decoder mode is Multiplos, and
			// 0 for every other mode. Bit 62 holds the separate sync-only setting.
			b.Set(63, Ajuste.Config.EngineFlags.CamSensor_DecoderMode == CamSensorDecoderModeEnum.Multiplos);


			// The bit indices used above are positions in the BitArray; the bytes they end up in
			// are decided by this helper. Every flag word in this file goes through the same call.
			Byte[] data = BitMisc.FromReverseBitArray(b);
			// The packed word is the only content of the returned buffer.
			arr.Add(data);

			return arr;
		}


		/// <summary>
		/// Builds a 16-bit second engine flag word. Only positions 0 to 6 are assigned; 7 to 15
		/// stay 0 from construction.
		/// </summary>
		private ByteArray EngineFlags2_GetBuffer() {     
			ByteArray arr = new ByteArray();
            
			BitArray b = new BitArray(16, false);

			// Bits 0 to 2 are direct boolean copies: fast injection for banks A and B, then the
			// high-resolution RPM option for hard cut.
			b.Set(0, Ajuste.Config.EngineFlags2.BankAFastInj_EN);
			b.Set(1, Ajuste.Config.EngineFlags2.BankBFastInj_EN);
			b.Set(2, Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM);

			// HardCut_CustomIgnMode uses two bits with the highest bit at 3. Value 2 gives bit 3 =
			// 1 and bit 4 = 0.
			BitArray hardCut_CustomIgnMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode) });
			b.Set(3, hardCut_CustomIgnMode[1]);
			b.Set(4, hardCut_CustomIgnMode[0]);

			// HardCut_RPMOption uses two bits at 5 and 6. Value 1 gives bit 5 = 0 and bit 6 = 1.
			BitArray hardCut_RPMOption = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags2.HardCut_RPMOption) });
			b.Set(5, hardCut_RPMOption[1]);
			b.Set(6, hardCut_RPMOption[0]);

			// Converted and added like the 64-bit words, so the unused upper positions are carried
			// as zeros.
			Byte[] data = BitMisc.FromReverseBitArray(b);
			arr.Add(data);

			return arr;
		}

		/// <summary>
		/// Builds the 64-bit auxiliary output flag word 7. Every position from 0 to 63 is assigned,
		/// mixing boolean copies with enum fields split highest bit first.
		/// </summary>
		private ByteArray AuxOutFlags7_GetBuffer()
		{			
			ByteArray arr = new ByteArray();
            
			BitArray b = new BitArray(64, false);

			//NitroMode
			System.Collections.BitArray nitroMode = new System.Collections.BitArray(new Byte[]{Convert.ToByte(Ajuste.Config.AuxOutFlags7.Nitro1_Mode)});
			// Nitro1_Mode is the only four-bit field here. Value 9 (1001) gives bits 0 to 3 = 1,
			// 0, 0, 1; values above 15 lose their higher bits.
			b.Set(0, nitroMode[3]);
			b.Set(1, nitroMode[2]);
			b.Set(2, nitroMode[1]);
			b.Set(3, nitroMode[0]);
            
			//FuelFlow_ReturnA_NotCalc
			b.Set(4, Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc);

			//FuelFlow_ReturnB_NotCalc
			b.Set(5, Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc);
            
			//PreStagingOut_EN
			b.Set(6, Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN);
                       
			//PreStagingOut_Mode
			System.Collections.BitArray preStagingOut_Mode = new System.Collections.BitArray(new Byte[]{Convert.ToByte(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode)});
			// Only the lowest bit of the pre-staging output mode is used, so value 1 writes 1 and
			// value 2 writes 0.
			b.Set(7, preStagingOut_Mode[0]);
						
			//PreStagingOut_EnableMode
			System.Collections.BitArray preStagingButton_EnableMode = new System.Collections.BitArray(new Byte[]{Convert.ToByte(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode)});
			// The pre-staging enable mode uses three bits at 8 to 10. Value 3 (011) gives 0, 1, 1.
			b.Set(8, preStagingButton_EnableMode[2]);
			b.Set(9, preStagingButton_EnableMode[1]);
			b.Set(10, preStagingButton_EnableMode[0]);

			//PreStagingButton_Inv
			b.Set(11, Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv);
			
			//DialBoard_EN
			b.Set(12, Ajuste.Config.AuxOutFlags7.DialBoard_EN);
            
			//ThrottleStop_TimerRunMode
			b.Set(13, Ajuste.Config.AuxOutFlags7.ThrottleStop_TimerRunMode);
            
			//ThrottleStop_OutConfig
			b.Set(14, Ajuste.Config.AuxOutFlags7.ThrottleStop_OutConfig);

			//ThrottleStop_Out_Inv
			b.Set(15, Ajuste.Config.AuxOutFlags7.ThrottleStop_Out_Inv);

			//ThrottleStop_BumpUp_Inv
			b.Set(16, Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpUp_Inv);

			//ThrottleStop_BumpDown_Inv
			b.Set(17, Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpDown_Inv);

			//ThrottleStop_SuperBump_Inv
			b.Set(18, Ajuste.Config.AuxOutFlags7.ThrottleStop_SuperBump_Inv);

			//ThrottleStop_EN
			b.Set(19, Ajuste.Config.AuxOutFlags7.ThrottleStop_EN);

			//FuelCalc_Cons_EN
			b.Set(20, Ajuste.Config.AuxOutFlags7.FuelCalc_Cons_EN);

			//FuelCalc_RstOnlyStopped
			b.Set(21, Ajuste.Config.AuxOutFlags7.FuelCalc_RstOnlyStopped);

			//FuelCalc_DensiCustom
			b.Set(22, Ajuste.Config.AuxOutFlags7.FuelCalc_DensiCustom);

			//FuelCalc_EN
			b.Set(23, Ajuste.Config.AuxOutFlags7.FuelCalc_EN);

			//GearDetect_SpdSrc
			System.Collections.BitArray GearDetect_SpdSrc = new System.Collections.BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc) });
			// Only the lowest bit of the gear-detect speed source is kept at position 24.
			b.Set(24, GearDetect_SpdSrc[0]);												
						
			//AuxOutPwm_LaunchOk_EN
			b.Set(25, Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN);

			//AutoGearBox_InterGears_EN
			b.Set(26, Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN);

			//GCM_Interlock_EN
			b.Set(27, Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN);

			//Sm_CalibInv
			b.Set(28, Ajuste.Config.AuxOutFlags7.Sm_CalibInv);

			//Lockup_ON_Inv
			b.Set(29, Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv);

			//Lockup_OFF_Inv
			b.Set(30, Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv);

			//JetSkiDirCtrl_EN
			b.Set(31, Ajuste.Config.AuxOutFlags7.JetSkiDirCtrl_EN);

			//Lockup_ON_EnableMode
			System.Collections.BitArray lockup_ON_EnableMode = new System.Collections.BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode) });
			// Lockup on enable mode uses two bits at 32 and 33, highest bit first.
			b.Set(32, lockup_ON_EnableMode[1]);
			b.Set(33, lockup_ON_EnableMode[0]);

			//Lockup_OFF_EnableMode
			System.Collections.BitArray lockup_OFF_EnableMode = new System.Collections.BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode) });
			b.Set(34, lockup_OFF_EnableMode[1]);
			// Lockup off enable mode uses the next pair, 34 and 35, in the same order.
			b.Set(35, lockup_OFF_EnableMode[0]);

			//StarterBtn_On_Inv
			b.Set(36, Ajuste.Config.AuxOutFlags7.StarterBtn_On_Inv);

			//StarterBtn_Off_Inv
			b.Set(37, Ajuste.Config.AuxOutFlags7.StarterBtn_Off_Inv);

			//IgnitionByEvent_EN
			b.Set(38, Ajuste.Config.AuxOutFlags7.IgnitionByEvent_EN);

			//MAFCtrl_EN
			b.Set(39, Ajuste.Config.AuxOutFlags7.MAFCtrl_EN);

			//BlockStartOnSplash
			b.Set(40, Ajuste.Config.AuxOutFlags7.BlockStartOnSplash);

			//NoWake_EN
			b.Set(41, Ajuste.Config.AuxOutFlags7.NoWake_EN);

			//JetSki_SpeedLim_EN
			b.Set(42, Ajuste.Config.AuxOutFlags7.JetSki_SpeedLim_EN);

			//NoWake_Btn_Inv
			b.Set(43, Ajuste.Config.AuxOutFlags7.NoWake_Btn_Inv);

			//StepMotorModel
			System.Collections.BitArray stepMotorModel = new System.Collections.BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.StepMotorModel) });			
			// StepMotorModel uses two bits at 44 and 45. Value 3 sets both.
			b.Set(44, stepMotorModel[1]);
			b.Set(45, stepMotorModel[0]);

			//DataLoggerStartTPS_EN
			b.Set(46, Ajuste.Config.AuxOutFlags7.DataLoggerStartTPS_EN);

			//MAF_InputInvert
			b.Set(47, Ajuste.Config.AuxOutFlags7.MAF_InputInvert);

			//PWC_ForwardDelay_EN
			b.Set(48, Ajuste.Config.AuxOutFlags7.PWC_ForwardDelay_EN);

			//ExtCtrl_IGN_FlexFuelComp_EN
			b.Set(49, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_FlexFuelComp_EN);

			//ExtCtrl_IGN_MAPComp_EN
			b.Set(50, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_MAPComp_EN);

			//ExtCtrl_IGN_GearBasedComp_EN
			b.Set(51, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearBasedComp_EN);

			//ExtCtrl_IGN_GearChangeComp_EN
			b.Set(52, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearChangeComp_EN);

			//ExtCtrl_IGN_AirTempComp_EN
			b.Set(53, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_AirTempComp_EN);

			//vehicleModeMode
			System.Collections.BitArray vehicleModeMode = new System.Collections.BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.vehicleMode) });
			// vehicleMode uses two bits at 54 and 55, highest bit first.
			b.Set(54, vehicleModeMode[1]);
			b.Set(55, vehicleModeMode[0]);

			//LaunchCtrl_EN
			b.Set(56, Ajuste.Config.AuxOutFlags7.LaunchCtrl_EN);

			//Eletro2_Source
			System.Collections.BitArray eletro2_Source = new System.Collections.BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Eletro2_Source) });
			// Eletro2_Source uses three bits at 57 to 59. Value 6 (110) gives 1, 1, 0.
			b.Set(57, eletro2_Source[2]);
			b.Set(58, eletro2_Source[1]);
			b.Set(59, eletro2_Source[0]);

			//Ac_RPM_Source
			System.Collections.BitArray ac_RPM_Source = new System.Collections.BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Ac_RPM_Source) });			
			// AC RPM source uses two bits at 60 and 61.
			b.Set(60, ac_RPM_Source[1]);
			b.Set(61, ac_RPM_Source[0]);

			//TimeBasedOut_RPM_Source
			System.Collections.BitArray timeBasedOut_RPM_Source = new System.Collections.BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.TimeBasedOut_RPM_Source) });
			// Time-based output RPM source fills the last two positions, 62 and 63, which
			// completes the word.
			b.Set(62, timeBasedOut_RPM_Source[1]);
			b.Set(63, timeBasedOut_RPM_Source[0]);


			// Converted by the same helper as the other flag words.
			Byte[] data = BitMisc.FromReverseBitArray(b);
			arr.Add(data);

			return arr;	
		}

		/// <summary>
		/// Builds the 64-bit auxiliary output flag word 8. Positions 0 to 54 are assigned and 55 to
		/// 63 stay 0 from construction.
		/// </summary>
		private ByteArray AuxOutFlags8_GetBuffer()
		{
			ByteArray arr = new ByteArray();

			BitArray b = new BitArray(64, false);

			//ABS_Module
			b.Set(0, Ajuste.Config.AuxOutFlags8.ABS_Module);

			//External_Tcu_Control_En
			b.Set(1, Ajuste.Config.AuxOutFlags8.External_Tcu_Control_En);

			//Receive_DSG_CanOemData
			b.Set(2, Ajuste.Config.AuxOutFlags8.Receive_DSG_CanOemData);

			//ThreeStepInputMode
			System.Collections.BitArray threeStepInputMode = new System.Collections.BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.ThreeStepInputMode) });
			// ThreeStepInputMode uses two bits at 3 and 4. Value 2 gives bit 3 = 1 and bit 4 = 0.
			b.Set(3, threeStepInputMode[1]);
			b.Set(4, threeStepInputMode[0]);

			//Jsk_Act_Neutral_DuringTwostep_EN
			b.Set(5, Ajuste.Config.AuxOutFlags8.Jsk_Act_Neutral_DuringTwostep_EN);
						
			//ElecBlowOffCtrl_En
			b.Set(6, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_En);

			//ElecBlowOffCtrl_Out_Inv
			b.Set(7, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_Out_Inv);
			
			//ElecBlowOffCtrl_2Step_On
			b.Set(8, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_2Step_On);

			//ElecBlowOffCtrl_3Step_On
			b.Set(9, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_3Step_On);

			//ElecBlowOffCtrl_Idle_On
			b.Set(10, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_Idle_On);						

			//GCM_StrainGauge_InvInput
			b.Set(11, Ajuste.Config.AuxOutFlags8.GCM_StrainGauge_InvInput);

			//GCM_BlipEN
			b.Set(12, Ajuste.Config.AuxOutFlags8.GCM_BlipEN);

			//MainRelayMode
			System.Collections.BitArray mainRelayMode = new System.Collections.BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.MainRelayMode) });
			// MainRelayMode uses two bits at 13 and 14, highest bit first.
			b.Set(13, mainRelayMode[1]);
			b.Set(14, mainRelayMode[0]);

			//MainRelay_Out_Inv
			b.Set(15, Ajuste.Config.AuxOutFlags8.MainRelay_Out_Inv);

			//MainRelay_TurnOffEngineStop
			b.Set(16, Ajuste.Config.AuxOutFlags8.MainRelay_TurnOffEngineStop);

			//MainRelay_En
			b.Set(17, Ajuste.Config.AuxOutFlags8.MainRelay_En);

			//WMI_Ctrl_En
			b.Set(18, Ajuste.Config.AuxOutFlags8.WMI_Ctrl_En);

			//WMI_FunctionEn
			System.Collections.BitArray wmi_FunctionEn = new System.Collections.BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.WMI_FunctionEn) });
			// The WMI function enable field uses three bits at 19 to 21. Value 5 (101) gives 1, 0,
			// 1.
			b.Set(19, wmi_FunctionEn[2]);
			b.Set(20, wmi_FunctionEn[1]);
			b.Set(21, wmi_FunctionEn[0]);

			//WMI_ModeCtrl
			System.Collections.BitArray wmi_ModeCtrl = new System.Collections.BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.WMI_ModeCtrl) });
			// The WMI mode control field uses three bits at 22 to 24, highest bit first.
			b.Set(22, wmi_ModeCtrl[2]);
			b.Set(23, wmi_ModeCtrl[1]);
			b.Set(24, wmi_ModeCtrl[0]);

			//WMI_AirTempMinProt_En
			b.Set(25, Ajuste.Config.AuxOutFlags8.WMI_AirTempMinProt_En);

			//WMI_EngineTempMinProt_En
			b.Set(26, Ajuste.Config.AuxOutFlags8.WMI_EngineTempMinProt_En);

			//WMI_EgtTempMinProt_En
			b.Set(27, Ajuste.Config.AuxOutFlags8.WMI_EgtTempMinProt_En);

			//WMI_TankLevelProt_En
			b.Set(28, Ajuste.Config.AuxOutFlags8.WMI_TankLevelProt_En);

			//WMI_2Step_EN
			b.Set(29, Ajuste.Config.AuxOutFlags8.WMI_2Step_EN);

			//WMI_3Step_EN
			b.Set(30, Ajuste.Config.AuxOutFlags8.WMI_3Step_EN);					

			//WMI_Burnout_EN
			b.Set(31, Ajuste.Config.AuxOutFlags8.WMI_Burnout_EN);

			//WMI_TPS_ProgOut_EN
			b.Set(32, Ajuste.Config.AuxOutFlags8.WMI_TPS_ProgOut_EN);

			//WMI_PumpOut_Inv
			b.Set(33, Ajuste.Config.AuxOutFlags8.WMI_PumpOut_Inv);

			//WMI_SolenoidOut_Inv
			b.Set(34, Ajuste.Config.AuxOutFlags8.WMI_SolenoidOut_Inv);

			//WMI_Button_Inv
			b.Set(35, Ajuste.Config.AuxOutFlags8.WMI_Button_Inv);

			//GCM_AnalogGearDetect_Inv
			b.Set(36, Ajuste.Config.AuxOutFlags8.GCM_AnalogGearDetect_Inv);

			//Blip_Out_En
			b.Set(37, Ajuste.Config.AuxOutFlags8.Blip_Out_En);

			//Blip_Out_Inv
			b.Set(38, Ajuste.Config.AuxOutFlags8.Blip_Out_Inv);

			//Blip_InputMode
			System.Collections.BitArray blip_InputMode = new System.Collections.BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.Blip_InputMode) });
			// Blip_InputMode uses three bits at 39 to 41. Value 1 gives 0, 0, 1.
			b.Set(39, blip_InputMode[2]);
			b.Set(40, blip_InputMode[1]);
			b.Set(41, blip_InputMode[0]);

			//TCU_TorqueMode
			System.Collections.BitArray tcu_TorqueMode = new System.Collections.BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.TCU_TorqueMode) });
			// TCU_TorqueMode uses two bits at 42 and 43, highest bit first.
			b.Set(42, tcu_TorqueMode[1]);
			b.Set(43, tcu_TorqueMode[0]);

			//TCU_SimulateSpeed
			b.Set(44, Ajuste.Config.AuxOutFlags8.TCU_SimulateSpeed);

			//FuelPressRefComp_EN
			b.Set(45, Ajuste.Config.AuxOutFlags8.FuelPressRefComp_EN);

			//FuelPressRefCompMode
			b.Set(46, Ajuste.Config.AuxOutFlags8.FuelPressRefCompMode);

			//EGateOverloadProt_En
			b.Set(47, Ajuste.Config.AuxOutFlags8.EGateOverloadProt_En);

			//FuelPressRefComp_B_EN
			b.Set(48, Ajuste.Config.AuxOutFlags8.FuelPressRefComp_B_EN);

			//TCU_ReadCanABSData
			b.Set(49, Ajuste.Config.AuxOutFlags8.TCU_ReadCanABSData);

			//CANOEM_Audi_SendRPM
			b.Set(50, Ajuste.Config.AuxOutFlags8.CANOEM_Audi_SendRPM);

			//BankAInjCylinderTrim_TIME_En
			b.Set(51, Ajuste.Config.AuxOutFlags8.BankAInjCylinderTrim_TIME_En);

			//BankBInjCylinderTrim_TIME_En
			b.Set(52, Ajuste.Config.AuxOutFlags8.BankBInjCylinderTrim_TIME_En);

			//AutoGearBox_GearDetecRef
			b.Set(53, Ajuste.Config.AuxOutFlags8.AutoGearBox_GearDetecRef);

			//TCU_launchMode_Force
			b.Set(54, Ajuste.Config.AuxOutFlags8.TCU_launchMode_Force);

			// Converted with the same helper; the nine unassigned top positions are included as
			// zeros.
			Byte[] data = BitMisc.FromReverseBitArray(b);
			arr.Add(data);

			return arr;
		}
        
		/// <summary>
		/// Writes the injection angle table as three UInt16 values per entry: output, bank and
		/// angle × 10. It then repeats the last entry until the table's capacity is reached, so the
		/// record count stays fixed when the table is not full.
		/// </summary>
		private ByteArray InjAngleTable_GetBuffer() {
			ByteArray arr = new ByteArray();
            
			// After the loop, Item holds the last entry written, which is then reused for padding.
			// With an empty table Item stays null, and the padding loop writes zeros.
			InjectionAngleItem Item = null;
			// Entries are written in the order the Table's Keys enumerate; the keys themselves are
			// not written.
			foreach (int Indice in Ajuste.Config.InjAngleTable.Table.Keys) {
				Item = Ajuste.Config.InjAngleTable.Table[Indice];

				arr.Add(Convert.ToUInt16(Item.Saida));
				arr.Add(Convert.ToUInt16(Item.Bancada));
				// The angle is scaled by 10 to keep one decimal place as an integer: 12.5 becomes
				// 125. Convert.ToUInt16 throws OverflowException for a negative result or one
				// above 65535.
				arr.Add(Convert.ToUInt16(Item.Angulo * 10));
			}
			
			//preenche vazios
			for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++) {
				// Runs capacity minus entry count times. With 3 entries and a capacity of N, N − 3
				// copies of the last entry follow. If the count reaches or exceeds the capacity,
				// the loop body never runs and no padding is added.
				arr.Add(Item == null ? (UInt16)0 : Convert.ToUInt16(Item.Saida));				
				arr.Add(Item == null ? (UInt16)0 : Convert.ToUInt16(Item.Bancada));				
				arr.Add(Item == null ? (UInt16)0 : Convert.ToUInt16(Item.Angulo * 10));				
			}
			// The buffer holds entries only, with no count or header in front.
			return arr;
		}

		/// <summary>
		/// Writes the ignition angle table as two UInt16 values per entry, output and angle × 10,
		/// padded to the table capacity in the same way as the injection table.
		/// </summary>
		private ByteArray IgnAngleTable_GetBuffer() {
			ByteArray arr = new ByteArray();

			// Holds the last entry for padding. An empty table leaves it null, and the padding
			// loop then writes zeros.
			IgnitionAngleItem Item = null;
			foreach (int Indice in Ajuste.Config.IgnAngleTable.Table.Keys) {
				Item = Ajuste.Config.IgnAngleTable.Table[Indice];

				arr.Add(Convert.ToUInt16(Item.Saida));
				// The angle is scaled by 10: 7.5 becomes 75. A negative angle makes
				// Convert.ToUInt16 throw OverflowException.
				arr.Add(Convert.ToUInt16(Item.Angulo * 10));
			}
			
			//preenche vazios
			for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++) {
				// Pads with copies of the last entry, or with zero pairs when the table is empty,
				// for capacity minus count iterations.
				arr.Add(Item == null ? (UInt16)0 : Convert.ToUInt16(Item.Saida));				
				arr.Add(Item == null ? (UInt16)0 : Convert.ToUInt16(Item.Angulo * 10));				
			}
			return arr;
		}

		/// <summary>
		/// Writes the wheel gap setup table as three UInt16 values per entry: gap teeth, teeth to
		/// the next gap and threshold × 1000. It is padded to the table capacity like the angle
		/// tables.
		/// </summary>
		private ByteArray WheelGapTable_GetBuffer()
		{
			ByteArray arr = new ByteArray();

			// Holds the last entry for padding. An empty table leaves it null, and the padding
			// loop then writes zeros.
			WheelGapSetupItem Item = null;
			foreach (int Indice in Ajuste.Config.WheelGapTable.Table.Keys) {
				Item = Ajuste.Config.WheelGapTable.Table[Indice];

				arr.Add(Convert.ToUInt16(Item.GapTeeth));
				arr.Add(Convert.ToUInt16(Item.TeethNextGap));
				// The threshold is scaled by 1000 so three decimals survive: 0.35 becomes 350. A
				// result above 65535 or below 0 makes Convert.ToUInt16 throw OverflowException.
				arr.Add(Convert.ToUInt16(Item.Threshold * 1000));
			}
			
			//preenche vazios
			for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++) {
				// Padding repeats the last entry's three values, or writes zeros for an empty
				// table.
				arr.Add(Item == null ? (UInt16)0 : Convert.ToUInt16(Item.GapTeeth));				
				arr.Add(Item == null ? (UInt16)0 : Convert.ToUInt16(Item.TeethNextGap));				
				arr.Add(Item == null ? (UInt16)0 : Convert.ToUInt16(Item.Threshold * 1000));				
			}						
			
			return arr;
		}

		/// <summary>
		/// Builds a 16-bit edition-mode word in which all 16 positions are assigned. For each table
		/// or feature, Simples writes 0 and any other edition mode writes 1; the two pin-mode
		/// settings instead write 0 for Auto and 1 otherwise.
		/// </summary>
		private ByteArray EditionModeFlags_GetBuffer()
		{
			ByteArray arr = new ByteArray();

			
			// All 16 positions start at 0 and every one of them is assigned below.
			BitArray b = new BitArray(16, false);

			//InjTableMode 
			if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeEnum.Simples)
				b.Set(0, false);
			else
				b.Set(0, true);
			
			//IgnTableMode
			if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeEnum.Simples)
				b.Set(1, false);
			else
				b.Set(1, true);
			
			//InjFastInject
			if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeEnum.Simples)
				b.Set(2, false);
			else
				b.Set(2, true);
            
			//InjAngleTableMode
			if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeEnum.Simples)
				b.Set(3, false);
			else
				b.Set(3, true);            

			//IgnAngleTableMode
			if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeEnum.Simples)
				b.Set(4, false);
			else
				b.Set(4, true);                        
            
			//WheelTypeMode
			if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeEnum.Simples)
				b.Set(5, false);
			else
				b.Set(5, true);
            
			//DataloggerMode
			if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeEnum.Simples)
				b.Set(6, false);
			else
				b.Set(6, true);
            
			//InjPinMode
			if (Ajuste.Config.EditionModeFlags.InjPinMode == PinModeEnum.Auto)
				b.Set(7, false);
			else
				b.Set(7, true);
            
			//IgnPinMode
			if (Ajuste.Config.EditionModeFlags.IgnPinMode == PinModeEnum.Auto)
				b.Set(8, false);
			else
				b.Set(8, true);
            
			//IdleModeEdition
			if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeEnum.Simples)
				b.Set(9, false);
			else
				b.Set(9, true);
            
			//LambdaClosedLoopMode
			if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeEnum.Simples)
				b.Set(10, false);
			else
				b.Set(10, true);
            
			//RpmSettingsMode
			if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeEnum.Simples)
				b.Set(11, false);
			else
				b.Set(11, true);
            
			//WastegateControlMode
			if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeEnum.Simples)
				b.Set(12, false);
			else
				b.Set(12, true);
            
			//TractionControlMode
			if (Ajuste.Config.EditionModeFlags.TractionControlMode == EditionModeEnum.Simples)
				b.Set(13, false);
			else
				b.Set(13, true);
            
			//WastegateControl2Mode
			if (Ajuste.Config.EditionModeFlags.WestgateControl2Mode == EditionModeEnum.Simples)
				b.Set(14, false);
			else
				b.Set(14, true);
						
			//EGateControlMode
			if (Ajuste.Config.EditionModeFlags.EGate_ControlMode == EditionModeEnum.Simples)
				b.Set(15, false);
			else
				b.Set(15, true);

			// Converted with the same helper as the engine and auxiliary flag words.
			Byte[] data = BitMisc.FromReverseBitArray(b);
			arr.Add(data);

			return arr;
		}
		#endregion
	}
}
