/*
 * Packs parts of the Ajuste configuration into ByteArray buffers. Four flag blocks (EngineFlags,
 * EngineFlags2, AuxOutFlags7, AuxOutFlags8) and the EditionModeFlags block work the same way: each
 * fills a fixed-size BitArray of 64 or 16 bits from booleans and small numeric fields, then
 * BitMisc.FromReverseBitArray turns it into bytes. The injection-angle, ignition-angle and
 * wheel-gap table builders write each row as UInt16 values and pad the result to the table's fixed
 * capacity. Each method builds its own new ByteArray from Ajuste.Config, and none needs another to
 * have run first.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using Config = FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_184: IConverter
	{

		/// <summary>
		/// Builds the 64-bit engine flag block. Every index from 0 to 63 is assigned below. The
		/// block holds two-state settings, plain booleans and multi-bit numeric fields, and goes
		/// into the returned buffer as a single Add.
		/// </summary>
		private ByteArray EngineFlags_GetBuffer()
		{
			ByteArray result = new ByteArray();

			// All 64 positions start false. Because every index is written explicitly, the
			// starting value does not change the result of this method.
			BitArray flags = new BitArray(64, false);

           // Each two-state line clears its bit only for the value it names (Pistao, TPS, Enabled,
           // TPS). Any other value, including ones added to those enums later, sets the bit.
           if (Ajuste.Config.EngineFlags.EngineType == Config.Engine.EngineFlagsType.EngineTypeEnum.Pistao) flags.Set(0, false); else flags.Set(0, true);
           if (Ajuste.Config.EngineFlags.MainMap == Config.Engine.EngineFlagsType.MainMapEnum.TPS) flags.Set(1, false); else flags.Set(1, true);
           if (Ajuste.Config.EngineFlags.TpsIdleMap == Config.Engine.EngineFlagsType.TpsIdleMapEnum.Enabled) flags.Set(2, false); else flags.Set(2, true);
           if (Ajuste.Config.EngineFlags.FastMap == Config.Engine.EngineFlagsType.FastMapEnum.TPS) flags.Set(3, false); else flags.Set(3, true);

            // new BitArray(int[]) puts the least significant bit of the int at index 0. The next
            // two lines copy index 1 and then index 0, so the field lands most significant bit
            // first. For example, WheelSensor 2 (binary 10) gives index 4 true and index 5 false.
            // Only the low two bits are kept: a value of 4 is sent as 00. Convert.ToInt16 throws
            // OverflowException for values outside the Int16 range.
            BitArray wheelSensorBits = new BitArray(new int[] { Convert.ToInt16( Ajuste.Config.EngineFlags.WheelSensor) });
			flags.Set(4, wheelSensorBits[1]);
			flags.Set(5, wheelSensorBits[0]);
            if (Ajuste.Config.EngineFlags.WheelSensorEdge == Config.Engine.EngineFlagsType.WheelSensorEdgeEnum.Subida) flags.Set(6, false); else flags.Set(6, true);

            // This is the same most-significant-first copy over three bits. CamSensor 5 (binary
            // 101) sets index 7, clears index 8 and sets index 9. Bits above the third are
            // dropped.
            BitArray camSensorBits = new BitArray(new int[] { Convert.ToInt16( Ajuste.Config.EngineFlags.CamSensor) });
			flags.Set(7, camSensorBits[2]);
			flags.Set(8, camSensorBits[1]);
			flags.Set(9, camSensorBits[0]);
            if (Ajuste.Config.EngineFlags.CamSensorEdge == Config.Engine.EngineFlagsType.CamSensorEdgeEnum.Subida) flags.Set(10, false); else flags.Set(10, true);
            // Boolean settings such as this one and Distributor are copied straight into their
            // positions with no translation.
            flags.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled); 
            if (Ajuste.Config.EngineFlags.WastedSpark == Config.Engine.EngineFlagsType.WastedSparkEnum.Normal) flags.Set(12, false); else flags.Set(12, true);
            if (Ajuste.Config.EngineFlags.Coil == Config.Engine.EngineFlagsType.CoilEnum.Single) flags.Set(13, false); else flags.Set(13, true);
            flags.Set(14, Ajuste.Config.EngineFlags.Distributor); 
            // IgnOutputEdge fills indexes 15 to 17, high bit first. For example, 4 (binary 100)
            // sets only index 15.
            BitArray ignOutputEdgeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
			flags.Set(15, ignOutputEdgeBits[2]);
			flags.Set(16, ignOutputEdgeBits[1]);
            flags.Set(17, ignOutputEdgeBits[0]);
            flags.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
			// This position is written as a constant true, and indexes 30 and 31 as constant
			// false. None of the three depends on the configuration.
			flags.Set(19, true); //reservado
            flags.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);
			// The two banks use mirror layouts: an enable bit followed by a three-bit mode. Bank A
			// takes indexes 20 to 23 and bank B takes 24 to 27.
			BitArray bankAModeBits = new BitArray(new int[] { Convert.ToInt16( Ajuste.Config.EngineFlags.BankA_Mode) });
			flags.Set(21, bankAModeBits[2]);
			flags.Set(22, bankAModeBits[1]);
			flags.Set(23, bankAModeBits[0]);
			flags.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);
			BitArray bankBModeBits = new BitArray(new int[] { Convert.ToInt16( Ajuste.Config.EngineFlags.BankB_Mode) });
			flags.Set(25, bankBModeBits[2]);
			flags.Set(26, bankBModeBits[1]);
			flags.Set(27, bankBModeBits[0]);

			// From here the fields go through new BitArray(byte[]) and Convert.ToByte. The bit
			// order is the same, but Convert.ToByte throws OverflowException for negative values
			// or values above 255. AngleMode 3 sets both index 28 and index 29.
			BitArray angleModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
			flags.Set(28, angleModeBits[1]);
			flags.Set(29, angleModeBits[0]);
			flags.Set(30, false); //reservado
			flags.Set(31, false); //reservado
			// These are per-bank startup and first-pulse booleans, one bit each at indexes 32 to
			// 35.
			flags.Set(32, Ajuste.Config.EngineFlags.StartUpA);
			flags.Set(33, Ajuste.Config.EngineFlags.StartUpB);
			flags.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
			flags.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

			// This two-bit field takes indexes 36 and 37, high bit first. A value of 1 leaves
			// index 36 clear and sets index 37.
			BitArray wheelCamslSensorCondModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
			flags.Set(36, wheelCamslSensorCondModeBits[1]);
			flags.Set(37, wheelCamslSensorCondModeBits[0]);
			flags.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

			// WheelType fills indexes 39 to 41. For example, 6 (binary 110) sets 39 and 40 and
			// clears 41.
			BitArray wheelTypeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
			flags.Set(39, wheelTypeBits[2]);
			flags.Set(40, wheelTypeBits[1]);
			flags.Set(41, wheelTypeBits[0]);

			flags.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

			// HardCutMode is two bits, placed right after the HardCut_Enabled bit at index 42.
			BitArray hardcutModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
			flags.Set(43, hardcutModeBits[1]);
			flags.Set(44, hardcutModeBits[0]);

			flags.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
			flags.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
			flags.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
			flags.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);
            
			// MSDCutType takes two bits at indexes 49 and 50, following the MSDCut_Enabled bit at
			// index 48.
			BitArray mSDCutTypeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
			flags.Set(49, mSDCutTypeBits[1]);
			flags.Set(50, mSDCutTypeBits[0]);

			flags.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
			flags.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);   		        
			flags.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);                 

			// DwellMode is two bits, high bit at index 54.
			BitArray dwellMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
			flags.Set(54, dwellMode[1]);
			flags.Set(55, dwellMode[0]);

			flags.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
			flags.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
			flags.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
			flags.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

			// HardCut_ValueMode fills indexes 60 and 61. The two positions after it are the last
			// in the block.
			BitArray hardcutValueModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
			flags.Set(60, hardcutValueModeBits[1]);
			flags.Set(61, hardcutValueModeBits[0]);
			flags.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);
			// Bit 63 is a comparison, not a copy. It is true only when the decoder mode is
			// Multiplos, and any other mode clears it.
			flags.Set(63, Ajuste.Config.EngineFlags.CamSensor_DecoderMode == Config.Engine.EngineFlagsType.CamSensorDecoderModeEnum.Multiplos);

			// Turning the bits into bytes is left to BitMisc.FromReverseBitArray, so the byte and
			// bit order in the output are decided there. The indexes above are positions in this
			// BitArray.
			byte[] bytes = BitMisc.FromReverseBitArray(flags);
			result.Add(bytes);

			return result;
		}

		/// <summary>
		/// Builds the 16-bit second engine flag block. Only indexes 0 to 12 are assigned, so
		/// indexes 13 to 15 keep the false given by the constructor.
		/// </summary>
		private ByteArray EngineFlags2_GetBuffer()
		{
			ByteArray result = new ByteArray();

			BitArray flags = new BitArray(16, false);

			flags.Set(0, Ajuste.Config.EngineFlags2.BankAFastInj_EN);
			flags.Set(1, Ajuste.Config.EngineFlags2.BankBFastInj_EN);
			flags.Set(2, Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM); //USE HI RES (HardCut)

			// HardCut_CustomIgnMode takes two bits at indexes 3 and 4, high bit first. A value of
			// 2 sets index 3 and clears index 4.
			BitArray hardcutIgnModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode) });
			flags.Set(3, hardcutIgnModeBits[1]); //Hardcut Push Time Ignition Mode
			flags.Set(4, hardcutIgnModeBits[0]);
			
			// HardCut_RPMOption also takes two bits, at indexes 5 and 6. Any higher bits of the
			// value are dropped.
			BitArray hardcutOptionBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags2.HardCut_RPMOption) });
			flags.Set(5, hardcutOptionBits[1]); //HARDCUT:Should use RPM diff as target or only RPM target as limit 
			flags.Set(6, hardcutOptionBits[0]);

			// The rest of this block is single booleans copied straight into indexes 7 to 12.
			flags.Set(7, Ajuste.Config.EngineFlags2.AutogearBox_VirtualClutch_LockupOff);
			flags.Set(8, Ajuste.Config.EngineFlags2.AutogearBox_Launch_Seq_En);
			flags.Set(9, Ajuste.Config.EngineFlags2.AutogearBox_StartGear);
			flags.Set(10, Ajuste.Config.EngineFlags2.DriveShaftCalculated);
			flags.Set(11, Ajuste.Config.EngineFlags2.IgnAngleMode);
			flags.Set(12, Ajuste.Config.EngineFlags2.TimeBased_Engine_ShutOff_En);

			// Like the other flag blocks, this one is converted as a whole and added to a new
			// buffer with one Add.
			byte[] bytes = BitMisc.FromReverseBitArray(flags);
			result.Add(bytes);

			return result;
		}

		/// <summary>
		/// Builds the 64-bit auxiliary-output block 7. Every index from 0 to 63 is assigned, either
		/// from a boolean or from a slice of a numeric field.
		/// </summary>
		private ByteArray AuxOutFlags7_GetBuffer()
		{
			ByteArray result = new ByteArray();

			BitArray flags = new BitArray(64, false);

			// Nitro1_Mode uses four bits, indexes 0 to 3, high bit first. For example, 9 (binary
			// 1001) sets 0 and 3 and clears 1 and 2. Values above 15 lose their high bits.
			BitArray nitroModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Nitro1_Mode) });
			flags.Set(0, nitroModeBits[3]);
			flags.Set(1, nitroModeBits[2]);
			flags.Set(2, nitroModeBits[1]);
			flags.Set(3, nitroModeBits[0]);
			flags.Set(4, Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc);
			flags.Set(5, Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc);
			flags.Set(6, Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN);

			// Only bit 0 of Bracket_PreStagingOut_Mode is kept, so 3 sets index 7 and 2 clears it.
			BitArray preStagingOutModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode) });
			flags.Set(7, preStagingOutModeBits[0]);

			// Bracket_PreStagingOut_EnableMode takes three bits at indexes 8 to 10. For example, 5
			// gives true, false, true.
			BitArray preStagingOutEnableModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode) });
			flags.Set(8, preStagingOutEnableModeBits[2]);
			flags.Set(9, preStagingOutEnableModeBits[1]);
			flags.Set(10, preStagingOutEnableModeBits[0]);
			flags.Set(11, Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv);
			flags.Set(12, Ajuste.Config.AuxOutFlags7.DialBoard_EN);
			flags.Set(13, Ajuste.Config.AuxOutFlags7.ThrottleStop_TimerRunMode);
			flags.Set(14, Ajuste.Config.AuxOutFlags7.ThrottleStop_OutConfig);
			flags.Set(15, Ajuste.Config.AuxOutFlags7.ThrottleStop_Out_Inv);
			flags.Set(16, Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpUp_Inv);
			flags.Set(17, Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpDown_Inv);
			flags.Set(18, Ajuste.Config.AuxOutFlags7.ThrottleStop_SuperBump_Inv);
			flags.Set(19, Ajuste.Config.AuxOutFlags7.ThrottleStop_EN);
			flags.Set(20, Ajuste.Config.AuxOutFlags7.FuelCalc_Cons_EN);
			flags.Set(21, Ajuste.Config.AuxOutFlags7.FuelCalc_RstOnlyStopped);
			flags.Set(22, Ajuste.Config.AuxOutFlags7.FuelCalc_DensiCustom);
			flags.Set(23, Ajuste.Config.AuxOutFlags7.FuelCalc_EN);

			// Only the lowest bit of GearDetect_SpdSrc reaches index 24. Odd values set it and
			// even values clear it.
			BitArray gearDetect_SpdSrcBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc) });
			flags.Set(24, gearDetect_SpdSrcBits[0]);

			flags.Set(25, Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN);
			flags.Set(26, Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN);
			flags.Set(27, Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN);
			flags.Set(28, Ajuste.Config.AuxOutFlags7.Sm_CalibInv);
			flags.Set(29, Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv);
			flags.Set(30, Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv);

			flags.Set(31, Ajuste.Config.AuxOutFlags7.JetSkiDirCtrl_EN);

			// The Lockup ON and OFF enable modes are two bits each and sit side by side: ON at
			// indexes 32 and 33, OFF at 34 and 35.
			BitArray lockupON_EnableModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode) });
			flags.Set(32, lockupON_EnableModeBits[1]);
			flags.Set(33, lockupON_EnableModeBits[0]);

			BitArray lockupOFF_EnableModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode) });
			flags.Set(34, lockupOFF_EnableModeBits[1]);
			flags.Set(35, lockupOFF_EnableModeBits[0]);

			flags.Set(36, Ajuste.Config.AuxOutFlags7.StarterBtn_On_Inv);
			flags.Set(37, Ajuste.Config.AuxOutFlags7.StarterBtn_Off_Inv);
			flags.Set(38, Ajuste.Config.AuxOutFlags7.IgnitionByEvent_EN);
			flags.Set(39, Ajuste.Config.AuxOutFlags7.MAFCtrl_EN);
			flags.Set(40, Ajuste.Config.AuxOutFlags7.BlockStartOnSplash);
			flags.Set(41, Ajuste.Config.AuxOutFlags7.NoWake_EN);
			flags.Set(42, Ajuste.Config.AuxOutFlags7.JetSki_SpeedLim_EN);
			flags.Set(43, Ajuste.Config.AuxOutFlags7.NoWake_Btn_Inv);

			// StepMotorModel takes two bits at indexes 44 and 45. Only values 0 to 3 survive
			// unchanged.
			BitArray stepMotorModel2Bits = new BitArray(new byte[] { Convert.ToByte( Ajuste.Config.AuxOutFlags7.StepMotorModel) });
			flags.Set(44, stepMotorModel2Bits[1]);
			flags.Set(45, stepMotorModel2Bits[0]);

			flags.Set(46, Ajuste.Config.AuxOutFlags7.DataLoggerStartTPS_EN);
			flags.Set(47, Ajuste.Config.AuxOutFlags7.MAF_InputInvert);
			flags.Set(48, Ajuste.Config.AuxOutFlags7.PWC_ForwardDelay_EN);
			flags.Set(49, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_FlexFuelComp_EN);
			flags.Set(50, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_MAPComp_EN);
			flags.Set(51, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearBasedComp_EN);
			flags.Set(52, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearChangeComp_EN);
			flags.Set(53, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_AirTempComp_EN);

			// vehicleMode fills indexes 54 and 55, high bit first.
			BitArray vehicleModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.vehicleMode) });
			flags.Set(54, vehicleModeBits[1]);
			flags.Set(55, vehicleModeBits[0]);

			flags.Set(56, Ajuste.Config.AuxOutFlags7.LaunchCtrl_EN);

			// Eletro2_Source takes three bits at indexes 57 to 59. For example, 3 (binary 011)
			// gives false, true, true.
			BitArray eletro2_SourceBits = new BitArray(new byte[] { Convert.ToByte( Ajuste.Config.AuxOutFlags7.Eletro2_Source) });
			flags.Set(57, eletro2_SourceBits[2]);
			flags.Set(58, eletro2_SourceBits[1]);
			flags.Set(59, eletro2_SourceBits[0]);

			// The two RPM-source fields take two bits each and fill the last four positions, 60 to
			// 63.
			BitArray ac_RPM_SourceBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Ac_RPM_Source) });
			flags.Set(60, ac_RPM_SourceBits[1]);
			flags.Set(61, ac_RPM_SourceBits[0]);

			BitArray timeBasedOut_RPM_SourceBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.TimeBasedOut_RPM_Source) });
			flags.Set(62, timeBasedOut_RPM_SourceBits[1]);
			flags.Set(63, timeBasedOut_RPM_SourceBits[0]);

			// The same BitMisc conversion as the other blocks produces the bytes added here.
			byte[] bytes = BitMisc.FromReverseBitArray(flags);
			result.Add(bytes);

			return result;
		}

		/// <summary>
		/// Builds the 64-bit auxiliary-output block 8. Every index from 0 to 63 is assigned.
		/// Booleans are copied directly, and numeric fields are split high bit first over two or
		/// three positions.
		/// </summary>
		private ByteArray AuxOutFlags8_GetBuffer()
		{
			ByteArray result = new ByteArray();

			BitArray flags = new BitArray(64, false);

			flags.Set(0, Ajuste.Config.AuxOutFlags8.ABS_Module);
			flags.Set(1, Ajuste.Config.AuxOutFlags8.External_Tcu_Control_En);
			flags.Set(2, Ajuste.Config.AuxOutFlags8.Receive_DSG_CanOemData);

			// ThreeStepInputMode takes two bits at indexes 3 and 4. A value of 1 sets only index
			// 4.
			BitArray threeStepInputModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.ThreeStepInputMode) });
			flags.Set(3, threeStepInputModeBits[1]);
			flags.Set(4, threeStepInputModeBits[0]);
			flags.Set(5, Ajuste.Config.AuxOutFlags8.Jsk_Act_Neutral_DuringTwostep_EN);
			flags.Set(6, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_En);
			flags.Set(7, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_Out_Inv);
			flags.Set(8, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_2Step_On);
			flags.Set(9, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_3Step_On);
			flags.Set(10, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_Idle_On);
			flags.Set(11, Ajuste.Config.AuxOutFlags8.GCM_StrainGauge_InvInput);
			flags.Set(12, Ajuste.Config.AuxOutFlags8.GCM_BlipEN);

			// MainRelayMode takes two bits at indexes 13 and 14, just before the three MainRelay
			// booleans.
			BitArray mainRelayMode4 = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.MainRelayMode) });
			flags.Set(13, mainRelayMode4[1]);
			flags.Set(14, mainRelayMode4[0]);

			flags.Set(15, Ajuste.Config.AuxOutFlags8.MainRelay_Out_Inv);
			flags.Set(16, Ajuste.Config.AuxOutFlags8.MainRelay_TurnOffEngineStop);
			flags.Set(17, Ajuste.Config.AuxOutFlags8.MainRelay_En);

			flags.Set(18, Ajuste.Config.AuxOutFlags8.WMI_Ctrl_En);

			// WMI_FunctionEn takes three bits at indexes 19 to 21. For example, 4 sets only index
			// 19.
			BitArray wmi_FunctionEnBits = new BitArray(new byte[] { Convert.ToByte( Ajuste.Config.AuxOutFlags8.WMI_FunctionEn) });
			flags.Set(19, wmi_FunctionEnBits[2]);
			flags.Set(20, wmi_FunctionEnBits[1]);
			flags.Set(21, wmi_FunctionEnBits[0]);

			// WMI_ModeCtrl is also three bits, at indexes 22 to 24. It is followed by the
			// single-bit WMI protection and trigger enables.
			BitArray wmi_ModeCtrlBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.WMI_ModeCtrl) });
			flags.Set(22, wmi_ModeCtrlBits[2]);
			flags.Set(23, wmi_ModeCtrlBits[1]);
			flags.Set(24, wmi_ModeCtrlBits[0]);

			flags.Set(25, Ajuste.Config.AuxOutFlags8.WMI_AirTempMinProt_En);
			flags.Set(26, Ajuste.Config.AuxOutFlags8.WMI_EngineTempMinProt_En);
			flags.Set(27, Ajuste.Config.AuxOutFlags8.WMI_EgtTempMinProt_En);
			flags.Set(28, Ajuste.Config.AuxOutFlags8.WMI_TankLevelProt_En);
			flags.Set(29, Ajuste.Config.AuxOutFlags8.WMI_2Step_EN);
			flags.Set(30, Ajuste.Config.AuxOutFlags8.WMI_3Step_EN);
			flags.Set(31, Ajuste.Config.AuxOutFlags8.WMI_Burnout_EN);
			flags.Set(32, Ajuste.Config.AuxOutFlags8.WMI_TPS_ProgOut_EN);
			flags.Set(33, Ajuste.Config.AuxOutFlags8.WMI_PumpOut_Inv);
			flags.Set(34, Ajuste.Config.AuxOutFlags8.WMI_SolenoidOut_Inv);
			flags.Set(35, Ajuste.Config.AuxOutFlags8.WMI_Button_Inv);
			flags.Set(36, Ajuste.Config.AuxOutFlags8.GCM_AnalogGearDetect_Inv);
			flags.Set(37, Ajuste.Config.AuxOutFlags8.Blip_Out_En);
			flags.Set(38, Ajuste.Config.AuxOutFlags8.Blip_Out_Inv);

			// Blip_InputMode takes three bits at indexes 39 to 41. Values above 7 lose their high
			// bits.
			BitArray blip_InputModeBits = new BitArray(new byte[] { Convert.ToByte( Ajuste.Config.AuxOutFlags8.Blip_InputMode) });
			flags.Set(39, blip_InputModeBits[2]);
			flags.Set(40, blip_InputModeBits[1]);
			flags.Set(41, blip_InputModeBits[0]);

			// TCU_TorqueMode takes two bits at indexes 42 and 43.
			BitArray TCU_TorqueModeBits = new BitArray(new byte[] { Convert.ToByte( Ajuste.Config.AuxOutFlags8.TCU_TorqueMode) });
			flags.Set(42, TCU_TorqueModeBits[1]);
			flags.Set(43, TCU_TorqueModeBits[0]);

			flags.Set(44, Ajuste.Config.AuxOutFlags8.TCU_SimulateSpeed);
			flags.Set(45, Ajuste.Config.AuxOutFlags8.FuelPressRefComp_EN);
			flags.Set(46, Ajuste.Config.AuxOutFlags8.FuelPressRefCompMode);
			flags.Set(47, Ajuste.Config.AuxOutFlags8.EGateOverloadProt_En);
			flags.Set(48, Ajuste.Config.AuxOutFlags8.FuelPressRefComp_B_EN);

			flags.Set(49, Ajuste.Config.AuxOutFlags8.TCU_ReadCanABSData);
			flags.Set(50, Ajuste.Config.AuxOutFlags8.CANOEM_Audi_SendRPM);
			flags.Set(51, Ajuste.Config.AuxOutFlags8.BankAInjCylinderTrim_TIME_En);
			flags.Set(52, Ajuste.Config.AuxOutFlags8.BankBInjCylinderTrim_TIME_En);
			flags.Set(53, Ajuste.Config.AuxOutFlags8.AutoGearBox_GearDetecRef);

			flags.Set(54, Ajuste.Config.AuxOutFlags8.TCU_launchMode_Force);

			// AutoGearBox_Load_Mode takes two bits at indexes 55 and 56. The remaining positions,
			// up to 63, are booleans.
			BitArray autoGearBox_Load_ModeBits = new BitArray(new byte[] { Convert.ToByte( Ajuste.Config.AuxOutFlags8.AutoGearBox_Load_Mode) });
			flags.Set(55, autoGearBox_Load_ModeBits[1]);
			flags.Set(56, autoGearBox_Load_ModeBits[0]);

			flags.Set(57, Ajuste.Config.AuxOutFlags8.AutoGearBox_Gear_Shift_Up_Table_En);
			flags.Set(58, Ajuste.Config.AuxOutFlags8.AutoGearBox_Gear_Shift_Dn_Table_En);
			flags.Set(59, Ajuste.Config.AuxOutFlags8.AutoGearBox_VirtualClutch_En);
			flags.Set(60, Ajuste.Config.AuxOutFlags8.AutoGearBox_VirtualHandBrake_En);
			flags.Set(61, Ajuste.Config.AuxOutFlags8.AutoGearBox_SoftEngagement);
			flags.Set(62, Ajuste.Config.AuxOutFlags8.AutoGearBox_ValidateFirstGear);
			flags.Set(63, Ajuste.Config.AuxOutFlags8.InputShaft_Interm_Source);

			byte[] bytes = BitMisc.FromReverseBitArray(flags);
			result.Add(bytes);

			return result;
		}

		/// <summary>
		/// Writes the injection-angle table as three UInt16 values per row: output, bank, and angle
		/// times ten. The rows are then padded up to INJANGLETABLECAPACITY rows.
		/// </summary>
		private ByteArray InjAngleTable_GetBuffer()
		{
			ByteArray result = new ByteArray();

			// The value starts at null, so the padding loop can tell an empty table from a filled
			// one. After the foreach it holds the last row visited.
			InjectionAngleItem currentOutput = null;

			// Rows are emitted in the order Table.Keys enumerates them. The keys are used only for
			// lookup and are not written.
			foreach (int i in Ajuste.Config.InjAngleTable.Table.Keys)
			{
				currentOutput = Ajuste.Config.InjAngleTable.Table[i];

				result.Add(Convert.ToUInt16(currentOutput.Saida));
				result.Add(Convert.ToUInt16(currentOutput.Bancada));
				// The angle is scaled by ten, so 45 is sent as 450. Convert rounds a fractional
				// product to the nearest integer, and it throws OverflowException if the result is
				// negative or above 65535.
				result.Add(Convert.ToUInt16(currentOutput.Angulo * 10));
			}

			// Padding repeats the last row written, or zeros when the table is empty. With a
			// capacity of 8 and 5 rows, row 5 is sent four times in a row. When the count is at
			// or above the capacity, this loop does not run.
			for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
			{
				// Each padding field checks for null separately. For an empty table, this yields
				// three zeros per padded row.
				result.Add(currentOutput == null ? (ushort)0 : Convert.ToUInt16(currentOutput.Saida));
				result.Add(currentOutput == null ? (ushort)0 : Convert.ToUInt16(currentOutput.Bancada));
				result.Add(currentOutput == null ? (ushort)0 : Convert.ToUInt16(currentOutput.Angulo * 10));
			}

			return result;
		}

		/// <summary>
		/// Writes the ignition-angle table as two UInt16 values per row, output and angle times
		/// ten. It then pads to IGNANGLETABLECAPACITY rows by repeating the last row, or with zeros
		/// for an empty table.
		/// </summary>
		private ByteArray IgnAngleTable_GetBuffer()
		{
			ByteArray result = new ByteArray();

			// This holds the last row visited, and stays null when the table is empty.
			IgnitionAngleItem currentOutput = null;

			foreach (int i in Ajuste.Config.IgnAngleTable.Table.Keys)
			{
				currentOutput = Ajuste.Config.IgnAngleTable.Table[i];

				result.Add(Convert.ToUInt16(currentOutput.Saida));
				// Same scaling as the injection table: an angle of 20 becomes 200. Negative
				// results throw OverflowException.
				result.Add(Convert.ToUInt16(currentOutput.Angulo * 10));
			}

			// The loop writes one copy of the last row for each missing row. For example, 3 rows
			// against a capacity of 4 give one copy, for 8 values in total.
			for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
			{
				result.Add(currentOutput == null ? (ushort)0 : Convert.ToUInt16(currentOutput.Saida));
				result.Add(currentOutput == null ? (ushort)0 : Convert.ToUInt16(currentOutput.Angulo * 10));
			}

			return result;
		}

		/// <summary>
		/// Writes the wheel-gap setup table as three UInt16 values per row: gap teeth, teeth to the
		/// next gap, and threshold times 1000. It pads to WHEELGAPSETUPTABLECAPACITY rows in the
		/// same way as the angle tables.
		/// </summary>
		private ByteArray WheelGapTable_GetBuffer()
		{
			ByteArray result = new ByteArray();

			// This stays null for an empty table, which turns every padding value into 0.
			Config.WheelGapSetupItem currentItem = null;

			foreach (int i in Ajuste.Config.WheelGapTable.Table.Keys)
			{
				currentItem = Ajuste.Config.WheelGapTable.Table[i];

				result.Add(Convert.ToUInt16(currentItem.GapTeeth));
				result.Add(Convert.ToUInt16(currentItem.TeethNextGap));
				// The threshold is scaled by 1000, so 3 becomes 3000. Any threshold whose product
				// is above 65535 makes Convert.ToUInt16 throw OverflowException.
				result.Add(Convert.ToUInt16(currentItem.Threshold * 1000));
			}

			// Padding repeats the last row's three values, or writes zeros, once for each row
			// short of the capacity.
			for (int i = 0; i < Config.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
			{
                result.Add(currentItem == null ? (ushort)0 : Convert.ToUInt16(currentItem.GapTeeth));
                result.Add(currentItem == null ? (ushort)0 : Convert.ToUInt16(currentItem.TeethNextGap));
                result.Add(currentItem == null ? (ushort)0 : Convert.ToUInt16(currentItem.Threshold * 1000));
			}

			return result;
		}

		/// <summary>
		/// Builds the 16-bit edition-mode block, and all 16 positions are assigned. Each bit is
		/// clear for the simple or automatic setting and set for anything else.
		/// </summary>
		private ByteArray EditionModeFlags_GetBuffer()
		{
			ByteArray result = new ByteArray();

			BitArray flags = new BitArray(16, false);

			// Bits 0 to 6 and 9 to 15 compare against EditionModeEnum.Simples. Any other value
			// sets the bit.
			if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(0, false); else flags.Set(0, true);
			if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(1, false); else flags.Set(1, true);
			if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(2, false); else flags.Set(2, true);
			if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(3, false); else flags.Set(3, true);
			if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(4, false); else flags.Set(4, true);
			if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(5, false); else flags.Set(5, true);
			if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(6, false); else flags.Set(6, true);
			// Bits 7 and 8 use PinModeEnum instead. Only Auto clears them.
			if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto) flags.Set(7, false); else flags.Set(7, true);
			if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto) flags.Set(8, false); else flags.Set(8, true);
			if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(9, false); else flags.Set(9, true);
			if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(10, false); else flags.Set(10, true);
			if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(11, false); else flags.Set(11, true);
			if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(12, false); else flags.Set(12, true);
			if (Ajuste.Config.EditionModeFlags.TractionControlMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(13, false); else flags.Set(13, true);
			if (Ajuste.Config.EditionModeFlags.WestgateControl2Mode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(14, false); else flags.Set(14, true);
			if (Ajuste.Config.EditionModeFlags.EGate_ControlMode == EditionModeFlagsType.EditionModeEnum.Simples) flags.Set(15, false); else flags.Set(15, true);

			// As in the other flag blocks, BitMisc.FromReverseBitArray decides the byte layout of
			// these 16 bits.
			byte[] bytes = BitMisc.FromReverseBitArray(flags);
			result.Add(bytes);

			return result;
		}
	}
}
