/*
 * Packs the tuning configuration held in Ajuste.Config into ByteArray buffers, with one private
 * method per block: five flag blocks and three fixed-capacity tables. Each flag method starts from
 * an all-false BitArray of 16 or 64 bits. It fills that array from boolean settings, two-way enum
 * tests and multi-bit numeric fields, then passes it to BitMisc.FromReverseBitArray and appends
 * the resulting bytes. Each table method writes its entries as unsigned 16-bit words, scaling
 * fractional values to integers, and pads up to the table's capacity. The methods only read the
 * shared configuration and each builds its own buffer, so none depends on another's output.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.Util;
using Configuration = FTManager_Bll.FTAdjust.Configuration;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_185 : IConverter
    {

        /// <summary>
        /// EngineFlags
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            // The buffer receives only the converted flag bytes, added once at the end.
            var buffer = new ByteArray();
            // Every one of the 64 positions is assigned below, in index order. Inserting a field
            // therefore shifts every later index and changes the layout of the resulting bytes.
            var bits = new BitArray(64, false);

            // Two-way settings are encoded as false for the named enum member and true for any
            // other member. Pistao gives bit 0 = false, and every other engine type gives true.
            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
                bits.Set(0, false);
            else
                bits.Set(0, true);

            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS)
                bits.Set(1, false);
            else
                bits.Set(1, true);

            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
                bits.Set(2, false);
            else
                bits.Set(2, true);

            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS)
                bits.Set(3, false);
            else
                bits.Set(3, true);

            // Multi-bit fields copy the low bits of the numeric value, most significant bit first.
            // A BitArray built from an int puts the value's least significant bit at index 0.
            // Convert.ToInt16 throws OverflowException outside the short range before the value is
            // widened to int.
            var bitsWheelSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            // For example, WheelSensor = 2 (binary 10) gives bit 4 = true and bit 5 = false. Only
            // two bits are copied, so 5 (binary 101) writes the same as 1.
            bits.Set(4, bitsWheelSensor[1]);
            bits.Set(5, bitsWheelSensor[0]);

            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
                bits.Set(6, false);
            else
                bits.Set(6, true);

            // CamSensor takes three bits. A value of 6 (binary 110) sets bits 7 and 8 and clears
            // bit 9. Values from 8 upward lose their high bits.
            var bitsCamSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            bits.Set(7, bitsCamSensor[2]);
            bits.Set(8, bitsCamSensor[1]);
            bits.Set(9, bitsCamSensor[0]);

            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
                bits.Set(10, false);
            else
                bits.Set(10, true);

            // Boolean settings go straight into their position with no translation.
            bits.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
                bits.Set(12, false);
            else
                bits.Set(12, true);

            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single)
                bits.Set(13, false);
            else
                bits.Set(13, true);

            bits.Set(14, Ajuste.Config.EngineFlags.Distributor);

            // IgnOutputEdge fills bits 15 to 17 in the same high-to-low order. A value of 1 sets
            // only bit 17.
            var bitsIgnOutputEdge = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            bits.Set(15, bitsIgnOutputEdge[2]);
            bits.Set(16, bitsIgnOutputEdge[1]);
            bits.Set(17, bitsIgnOutputEdge[0]);

            bits.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);

            // Bit 19 is written true whatever the configuration holds.
            bits.Set(19, true); //HiLowMTEnable

            bits.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            // BankA_Mode and, below, BankB_Mode each use three bits. BankA_Mode = 3 (binary 011)
            // clears bit 21 and sets bits 22 and 23.
            var bitsBankAMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            bits.Set(21, bitsBankAMode[2]);
            bits.Set(22, bitsBankAMode[1]);
            bits.Set(23, bitsBankAMode[0]);

            bits.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            var bitsBankBMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            bits.Set(25, bitsBankBMode[2]);
            bits.Set(26, bitsBankBMode[1]);
            bits.Set(27, bitsBankBMode[0]);

            // From here on, fields use Convert.ToByte, which throws OverflowException for values
            // below 0 or above 255 instead of truncating. The BitArray then holds 8 bits.
            // AngleMode = 3 sets both bit 28 and bit 29.
            var bitsAngleMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            bits.Set(28, bitsAngleMode[1]);
            bits.Set(29, bitsAngleMode[0]);

            // Bits 30 and 31 are always written false, independent of the configuration.
            bits.Set(30, false); //HowTpsProt
            bits.Set(31, false); //empty

            bits.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            bits.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            bits.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            bits.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            // WheelCamSensorCondMode = 2 (binary 10) sets bit 36 and clears bit 37.
            var bitsWheelCamMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            bits.Set(36, bitsWheelCamMode[1]);
            bits.Set(37, bitsWheelCamMode[0]);

            bits.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            // WheelType spans bits 39 to 41. A value of 5 (binary 101) sets bits 39 and 41 and
            // clears bit 40.
            var bitsWheelType = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            bits.Set(39, bitsWheelType[2]);
            bits.Set(40, bitsWheelType[1]);
            bits.Set(41, bitsWheelType[0]);

            bits.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            // HardCutMode, MSDCutType, DwellMode and HardCut_ValueMode below each take only their
            // two low bits. A value of 4 therefore writes both positions false.
            var bitsHardCutMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            bits.Set(43, bitsHardCutMode[1]);
            bits.Set(44, bitsHardCutMode[0]);

            bits.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            bits.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            bits.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            bits.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            var bitsMSDCutType = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            bits.Set(49, bitsMSDCutType[1]);
            bits.Set(50, bitsMSDCutType[0]);

            bits.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            bits.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            bits.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            var bitsDwellMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            bits.Set(54, bitsDwellMode[1]);
            bits.Set(55, bitsDwellMode[0]);

            bits.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            bits.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            bits.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            bits.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            // Bits 60 and 61 come from HardCut_ValueMode, high bit first.
            var bitsCutOffMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            bits.Set(60, bitsCutOffMode[1]);
            bits.Set(61, bitsCutOffMode[0]);

            bits.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);
            // Bit 63 is true only for the Multiplos decoder mode and false for every other member.
            // This is the reverse of the if/else tests above, where the named member writes false.
            bits.Set(63, Ajuste.Config.EngineFlags.CamSensor_DecoderMode == EngineFlagsType.CamSensorDecoderModeEnum.Multiplos);

            // The byte layout is whatever BitMisc.FromReverseBitArray produces from this 64-bit
            // array. The indexes used above only have meaning together with that helper.
            var bytes = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// EngineFlags2
        /// </summary>
        private ByteArray EngineFlags2_GetBuffer()
        {
            var buffer = new ByteArray();
            // Only bits 0 to 12 are assigned. Bits 13 to 15 keep the constructor's false and
            // always go out as zero.
            var bits = new BitArray(16, false);

            bits.Set(0, Ajuste.Config.EngineFlags2.BankAFastInj_EN);
            bits.Set(1, Ajuste.Config.EngineFlags2.BankBFastInj_EN);
            bits.Set(2, Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM);

            // HardCut_CustomIgnMode = 2 (binary 10) sets bit 3 and clears bit 4. Any higher bits
            // of the value are dropped.
            var bitsHardCutMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode) });
            bits.Set(3, bitsHardCutMode[1]);
            bits.Set(4, bitsHardCutMode[0]);

            // HardCut_RPMOption fills bits 5 and 6 the same way. A value of 1 sets only bit 6.
            var bitsHardCutExceptionMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.EngineFlags2.HardCut_RPMOption) });
            bits.Set(5, bitsHardCutExceptionMode[1]);
            bits.Set(6, bitsHardCutExceptionMode[0]);

            // Bits 7 to 12 are plain boolean settings.
            bits.Set(7, Ajuste.Config.EngineFlags2.AutogearBox_VirtualClutch_LockupOff);
            bits.Set(8, Ajuste.Config.EngineFlags2.AutogearBox_Launch_Seq_En);
            bits.Set(9, Ajuste.Config.EngineFlags2.AutogearBox_StartGear);
            bits.Set(10, Ajuste.Config.EngineFlags2.DriveShaftCalculated);
            bits.Set(11, Ajuste.Config.EngineFlags2.IgnAngleMode);
            bits.Set(12, Ajuste.Config.EngineFlags2.TimeBased_Engine_ShutOff_En);            
            
            // The 16 bits go through the same BitMisc.FromReverseBitArray conversion as the 64-bit
            // blocks.
            var bytes = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// AuxOutFlags7
        /// </summary>
        private ByteArray AuxOutFlags7_GetBuffer()
        {
            var buffer = new ByteArray();
            // All 64 positions are assigned below, mixing booleans with fields of one to four
            // bits.
            var bits = new BitArray(64, false);

            // Nitro1_Mode takes four bits. A value of 9 (binary 1001) sets bits 0 and 3 and clears
            // bits 1 and 2. Values from 16 upward lose their high bits.
            var bitsNitro1Mode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Nitro1_Mode) });
            bits.Set(0, bitsNitro1Mode[3]);
            bits.Set(1, bitsNitro1Mode[2]);
            bits.Set(2, bitsNitro1Mode[1]);
            bits.Set(3, bitsNitro1Mode[0]);

            bits.Set(4, Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc);
            bits.Set(5, Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc);
            bits.Set(6, Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN);

            // Only bit 0 of Bracket_PreStagingOut_Mode is sent, so 0 and 2 both write false and 1
            // and 3 both write true.
            var bitsPreStageOutMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode) });
            bits.Set(7, bitsPreStageOutMode[0]);

            // Bracket_PreStagingOut_EnableMode spans bits 8 to 10. A value of 6 (binary 110) sets
            // bits 8 and 9 and clears bit 10.
            var bitsPreStageOutEnableMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode) });
            bits.Set(8, bitsPreStageOutEnableMode[2]);
            bits.Set(9, bitsPreStageOutEnableMode[1]);
            bits.Set(10, bitsPreStageOutEnableMode[0]);

            bits.Set(11, Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv);
            bits.Set(12, Ajuste.Config.AuxOutFlags7.DialBoard_EN);

            // Bits 13 to 19 are the ThrottleStop settings, written as plain booleans.
            bits.Set(13, Ajuste.Config.AuxOutFlags7.ThrottleStop_TimerRunMode);
            bits.Set(14, Ajuste.Config.AuxOutFlags7.ThrottleStop_OutConfig);
            bits.Set(15, Ajuste.Config.AuxOutFlags7.ThrottleStop_Out_Inv);
            bits.Set(16, Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpUp_Inv);
            bits.Set(17, Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpDown_Inv);
            bits.Set(18, Ajuste.Config.AuxOutFlags7.ThrottleStop_SuperBump_Inv);
            bits.Set(19, Ajuste.Config.AuxOutFlags7.ThrottleStop_EN);

            bits.Set(20, Ajuste.Config.AuxOutFlags7.FuelCalc_Cons_EN);
            bits.Set(21, Ajuste.Config.AuxOutFlags7.FuelCalc_RstOnlyStopped);
            bits.Set(22, Ajuste.Config.AuxOutFlags7.FuelCalc_DensiCustom);
            bits.Set(23, Ajuste.Config.AuxOutFlags7.FuelCalc_EN);

            // Only the low bit of GearDetect_SpdSrc is kept, so 1 and 3 both write true at bit 24.
            var bitsGearDetectSpeedSource = new BitArray(new[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc) });
            bits.Set(24, bitsGearDetectSpeedSource[0]);
            
            bits.Set(25, Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN);
            bits.Set(26, Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN);
            bits.Set(27, Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN);
            bits.Set(28, Ajuste.Config.AuxOutFlags7.Sm_CalibInv);
            bits.Set(29, Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv);
            bits.Set(30, Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv);
            bits.Set(31, Ajuste.Config.AuxOutFlags7.JetSkiDirCtrl_EN);

            // Lockup_ON_EnableMode fills bits 32 and 33, and Lockup_OFF_EnableMode fills bits 34
            // and 35, each high bit first. A value of 2 sets only the first bit of its pair.
            var bitsLockupOnEnableMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode) });
            bits.Set(32, bitsLockupOnEnableMode[1]);
            bits.Set(33, bitsLockupOnEnableMode[0]);

            var bitsLockupOffEnableMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode) });
            bits.Set(34, bitsLockupOffEnableMode[1]);
            bits.Set(35, bitsLockupOffEnableMode[0]);
            
            bits.Set(36, Ajuste.Config.AuxOutFlags7.StarterBtn_On_Inv);
            bits.Set(37, Ajuste.Config.AuxOutFlags7.StarterBtn_Off_Inv);
            bits.Set(38, Ajuste.Config.AuxOutFlags7.IgnitionByEvent_EN);
            bits.Set(39, Ajuste.Config.AuxOutFlags7.MAFCtrl_EN);
            bits.Set(40, Ajuste.Config.AuxOutFlags7.BlockStartOnSplash);
            bits.Set(41, Ajuste.Config.AuxOutFlags7.NoWake_EN);
            bits.Set(42, Ajuste.Config.AuxOutFlags7.JetSki_SpeedLim_EN);
            bits.Set(43, Ajuste.Config.AuxOutFlags7.NoWake_Btn_Inv);

            // StepMotorModel = 1 clears bit 44 and sets bit 45.
            var bitsStepMotorModel = new BitArray(new[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.StepMotorModel) });
            bits.Set(44, bitsStepMotorModel[1]);
            bits.Set(45, bitsStepMotorModel[0]);

            bits.Set(46, Ajuste.Config.AuxOutFlags7.DataLoggerStartTPS_EN);
            bits.Set(47, Ajuste.Config.AuxOutFlags7.MAF_InputInvert);
            bits.Set(48, Ajuste.Config.AuxOutFlags7.PWC_ForwardDelay_EN);
            bits.Set(49, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_FlexFuelComp_EN);
            bits.Set(50, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_MAPComp_EN);
            bits.Set(51, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearBasedComp_EN);
            bits.Set(52, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearChangeComp_EN);
            bits.Set(53, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_AirTempComp_EN);

            // vehicleMode keeps its two low bits in positions 54 and 55.
            var bitsVehicleMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.vehicleMode) });
            bits.Set(54, bitsVehicleMode[1]);
            bits.Set(55, bitsVehicleMode[0]);

            bits.Set(56, Ajuste.Config.AuxOutFlags7.LaunchCtrl_EN);

            // Eletro2_Source takes three bits. A value of 4 (binary 100) sets bit 57 and clears
            // bits 58 and 59.
            var bitsEletro2Source = new BitArray(new[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Eletro2_Source) });
            bits.Set(57, bitsEletro2Source[2]);
            bits.Set(58, bitsEletro2Source[1]);
            bits.Set(59, bitsEletro2Source[0]);

            // Ac_RPM_Source and TimeBasedOut_RPM_Source fill the last four positions with two bits
            // each.
            var bitsAcRpmSource = new BitArray(new[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Ac_RPM_Source) });
            bits.Set(60, bitsAcRpmSource[1]);
            bits.Set(61, bitsAcRpmSource[0]);

            var bitsTimeBasedOutRpmSource = new BitArray(new[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.TimeBasedOut_RPM_Source) });
            bits.Set(62, bitsTimeBasedOutRpmSource[1]);
            bits.Set(63, bitsTimeBasedOutRpmSource[0]);

            // The 64 assigned bits are converted and appended in one call, as for EngineFlags.
            var bytes = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// AuxOutFlags8
        /// </summary>
        private ByteArray AuxOutFlags8_GetBuffer()
        {
            var buffer = new ByteArray();
            // Every position from 0 to 63 is assigned below.
            var bits = new BitArray(64, false);
            
            bits.Set(0, Ajuste.Config.AuxOutFlags8.ABS_Module);
            
            bits.Set(1, Ajuste.Config.AuxOutFlags8.External_Tcu_Control_En);

            bits.Set(2, Ajuste.Config.AuxOutFlags8.Receive_DSG_CanOemData);

            // ThreeStepInputMode = 3 sets both bit 3 and bit 4.
            var bitsThreeStepInputModeMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.ThreeStepInputMode) });
            bits.Set(3, bitsThreeStepInputModeMode[1]);
            bits.Set(4, bitsThreeStepInputModeMode[0]);

            bits.Set(5, Ajuste.Config.AuxOutFlags8.Jsk_Act_Neutral_DuringTwostep_EN);
            bits.Set(6, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_En);
            bits.Set(7, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_Out_Inv);
            bits.Set(8, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_2Step_On);
            bits.Set(9, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_3Step_On);
            bits.Set(10, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_Idle_On);
            bits.Set(11, Ajuste.Config.AuxOutFlags8.GCM_StrainGauge_InvInput);
            bits.Set(12, Ajuste.Config.AuxOutFlags8.GCM_BlipEN);

            // MainRelayMode fills bits 13 and 14 high bit first. A value of 1 sets only bit 14.
            var bitsMainRelayMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.MainRelayMode) });
            bits.Set(13, bitsMainRelayMode[1]);
            bits.Set(14, bitsMainRelayMode[0]);

            bits.Set(15, Ajuste.Config.AuxOutFlags8.MainRelay_Out_Inv);
            bits.Set(16, Ajuste.Config.AuxOutFlags8.MainRelay_TurnOffEngineStop);
            bits.Set(17, Ajuste.Config.AuxOutFlags8.MainRelay_En);
            bits.Set(18, Ajuste.Config.AuxOutFlags8.WMI_Ctrl_En);

            // WMI_FunctionEn and WMI_ModeCtrl each occupy three bits. A value of 5 (binary 101)
            // writes true, false, true.
            var bitsWmiFunctionEn = new BitArray(new[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.WMI_FunctionEn) });
            bits.Set(19, bitsWmiFunctionEn[2]);
            bits.Set(20, bitsWmiFunctionEn[1]);
            bits.Set(21, bitsWmiFunctionEn[0]);

            var bitsWmiModeCtrl = new BitArray(new[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.WMI_ModeCtrl) });
            bits.Set(22, bitsWmiModeCtrl[2]);
            bits.Set(23, bitsWmiModeCtrl[1]);
            bits.Set(24, bitsWmiModeCtrl[0]);

            bits.Set(25, Ajuste.Config.AuxOutFlags8.WMI_AirTempMinProt_En);
            bits.Set(26, Ajuste.Config.AuxOutFlags8.WMI_EngineTempMinProt_En);
            bits.Set(27, Ajuste.Config.AuxOutFlags8.WMI_EgtTempMinProt_En);
            bits.Set(28, Ajuste.Config.AuxOutFlags8.WMI_TankLevelProt_En);
            bits.Set(29, Ajuste.Config.AuxOutFlags8.WMI_2Step_EN);
            bits.Set(30, Ajuste.Config.AuxOutFlags8.WMI_3Step_EN);
            bits.Set(31, Ajuste.Config.AuxOutFlags8.WMI_Burnout_EN);
            bits.Set(32, Ajuste.Config.AuxOutFlags8.WMI_TPS_ProgOut_EN);

            bits.Set(33, Ajuste.Config.AuxOutFlags8.WMI_PumpOut_Inv);
            bits.Set(34, Ajuste.Config.AuxOutFlags8.WMI_SolenoidOut_Inv);
            bits.Set(35, Ajuste.Config.AuxOutFlags8.WMI_Button_Inv);
            bits.Set(36, Ajuste.Config.AuxOutFlags8.GCM_AnalogGearDetect_Inv);
            bits.Set(37, Ajuste.Config.AuxOutFlags8.Blip_Out_En);
            bits.Set(38, Ajuste.Config.AuxOutFlags8.Blip_Out_Inv);

            // Blip_InputMode spans bits 39 to 41. Values from 8 upward lose their high bits.
            var bitsBlipInputMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.Blip_InputMode) });
            bits.Set(39, bitsBlipInputMode[2]);
            bits.Set(40, bitsBlipInputMode[1]);
            bits.Set(41, bitsBlipInputMode[0]);
            
            // TCU_TorqueMode keeps its two low bits in positions 42 and 43.
            var bitsTcuTorqueMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.TCU_TorqueMode) });
            bits.Set(42, bitsTcuTorqueMode[1]);
            bits.Set(43, bitsTcuTorqueMode[0]);

            bits.Set(44, Ajuste.Config.AuxOutFlags8.TCU_SimulateSpeed);            
            bits.Set(45, Ajuste.Config.AuxOutFlags8.FuelPressRefComp_EN);
            bits.Set(46, Ajuste.Config.AuxOutFlags8.FuelPressRefCompMode);
            bits.Set(47, Ajuste.Config.AuxOutFlags8.EGateOverloadProt_En);
            bits.Set(48, Ajuste.Config.AuxOutFlags8.FuelPressRefComp_B_EN);
            bits.Set(49, Ajuste.Config.AuxOutFlags8.TCU_ReadCanABSData);
            bits.Set(50, Ajuste.Config.AuxOutFlags8.CANOEM_Audi_SendRPM);
            bits.Set(51, Ajuste.Config.AuxOutFlags8.BankAInjCylinderTrim_TIME_En);
            bits.Set(52, Ajuste.Config.AuxOutFlags8.BankBInjCylinderTrim_TIME_En);            
            bits.Set(53, Ajuste.Config.AuxOutFlags8.AutoGearBox_GearDetecRef);
            
            bits.Set(54, Ajuste.Config.AuxOutFlags8.TCU_launchMode_Force);

            // AutoGearBox_Load_Mode = 2 sets bit 55 and clears bit 56.
            var bitsAutoGearBoxLoadMode = new BitArray(new[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.AutoGearBox_Load_Mode) });
            bits.Set(55, bitsAutoGearBoxLoadMode[1]);
            bits.Set(56, bitsAutoGearBoxLoadMode[0]);

            bits.Set(57, Ajuste.Config.AuxOutFlags8.AutoGearBox_Gear_Shift_Up_Table_En);
            bits.Set(58, Ajuste.Config.AuxOutFlags8.AutoGearBox_Gear_Shift_Dn_Table_En);
            bits.Set(59, Ajuste.Config.AuxOutFlags8.AutoGearBox_VirtualClutch_En);
            bits.Set(60, Ajuste.Config.AuxOutFlags8.AutoGearBox_VirtualHandBrake_En);

            bits.Set(61, Ajuste.Config.AuxOutFlags8.AutoGearBox_SoftEngagement);
            bits.Set(62, Ajuste.Config.AuxOutFlags8.AutoGearBox_ValidateFirstGear);
            bits.Set(63, Ajuste.Config.AuxOutFlags8.InputShaft_Interm_Source);

            // The completed 64 bits are appended through BitMisc.FromReverseBitArray.
            var bytes = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// InjAngleTable
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            var buffer = new ByteArray();
            // item is declared outside the loop, so after enumeration it holds the last entry,
            // which the padding loop reuses.
            InjectionAngleItem item = null;

            // Entries are written in the order the table's Keys enumerate. Each becomes three
            // UInt16 words: Saida, Bancada, then Angulo in tenths.
            foreach (var key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                item = Ajuste.Config.InjAngleTable.Table[key];

                // Convert.ToUInt16 throws OverflowException for negative values or values above
                // 65535. One such entry aborts the whole buffer.
                buffer.Add(Convert.ToUInt16(item.Saida));
                buffer.Add(Convert.ToUInt16(item.Bancada));
                // Angulo is sent in tenths, so 12.5 becomes 125. A negative angle throws instead
                // of being written.
                buffer.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            // When the table is empty, item is still null here, so this loop writes zeros; with a
            // full table it adds nothing.
            for (int left = 0; left < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; left++)
            {
                // If the table held 3 entries and the capacity were 8, five more triples identical
                // to the third entry would follow. If Count exceeds the capacity, the loop bound
                // is negative, nothing is padded and every entry is still written.
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Saida));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Bancada));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Angulo * 10));
            }

            return buffer;
        }

        /// <summary>
        /// IgnAngleTable
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            var buffer = new ByteArray();
            IgnitionAngleItem item = null;

            // Each ignition entry becomes two UInt16 words, Saida then Angulo in tenths, in the
            // order the Keys enumerate.
            foreach (var key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                item = Ajuste.Config.IgnAngleTable.Table[key];

                buffer.Add(Convert.ToUInt16(item.Saida));
                // An Angulo of 7.5 is written as 75. Negative angles or results above 65535 throw
                // OverflowException.
                buffer.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            // As in the injection table, an empty table leaves item null, and padding then writes
            // zeros.
            for (int left = 0; left < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; left++)
            {
                // Padding slots copy the last enumerated entry, so the buffer always holds exactly
                // IGNANGLETABLECAPACITY pairs (zeros when the table is empty).
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Saida));
                // The angle is scaled by 10 here as in the main loop, so padded slots match the
                // last real entry exactly.
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Angulo * 10));
            }

            return buffer;
        }

        /// <summary>
        /// WheelGapTable
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            var buffer = new ByteArray();
            // itemDs keeps the last row after the loop so the padding below can repeat it.
            Configuration.WheelGapSetupItem itemDs = null;

            // Each row becomes three UInt16 words: GapTeeth, TeethNextGap, then Threshold in
            // thousandths.
            foreach (var key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                itemDs = Ajuste.Config.WheelGapTable.Table[key];

                buffer.Add(Convert.ToUInt16(itemDs.GapTeeth));
                buffer.Add(Convert.ToUInt16(itemDs.TeethNextGap));
                // Threshold is sent in thousandths, so 0.45 becomes 450. Values above 65.535 or
                // below zero overflow the UInt16 and throw.
                buffer.Add(Convert.ToUInt16(itemDs.Threshold * 1000));
            }

            // The wheel gap table is padded to WHEELGAPSETUPTABLECAPACITY with copies of the last
            // row; with no rows, itemDs is null here and zeros are written.
            for (int left = 0; left < Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; left++)
            {
                // Padding repeats GapTeeth, TeethNextGap and the scaled Threshold of the last row.
                // This keeps the word count at three per capacity slot whenever Count is within
                // the capacity.
                buffer.Add(itemDs == null ? (UInt16)0 : Convert.ToUInt16(itemDs.GapTeeth));
                buffer.Add(itemDs == null ? (UInt16)0 : Convert.ToUInt16(itemDs.TeethNextGap));
                buffer.Add(itemDs == null ? (UInt16)0 : Convert.ToUInt16(itemDs.Threshold * 1000));
            }

            return buffer;
        }

        /// <summary>
        /// EditionModeFlags
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            // Each of the 16 positions is assigned from one edition-mode setting.
            var bits = new BitArray(16, false);

            // Each edition-mode setting writes false for Simples and true for any other
            // EditionModeEnum member.
            if (Ajuste.Config.EditionModeFlags.InjTableMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(0, false);
            else
                bits.Set(0, true);

            if (Ajuste.Config.EditionModeFlags.IgnTableMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(1, false);
            else
                bits.Set(1, true);

            // InjFastInject is compared against the same EditionModeEnum.Simples and follows the
            // same false/true rule as the table modes.
            if (Ajuste.Config.EditionModeFlags.InjFastInject == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(2, false);
            else
                bits.Set(2, true);

            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(3, false);
            else
                bits.Set(3, true);

            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(4, false);
            else
                bits.Set(4, true);

            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(5, false);
            else
                bits.Set(5, true);

            if (Ajuste.Config.EditionModeFlags.DataloggerMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(6, false);
            else
                bits.Set(6, true);

            // The pin-mode bits 7 and 8 use PinModeEnum instead: false for Auto and true for any
            // other member.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == FlagsType.EditionModeFlagsType.PinModeEnum.Auto)
                bits.Set(7, false);
            else
                bits.Set(7, true);

            if (Ajuste.Config.EditionModeFlags.IgnPinMode == FlagsType.EditionModeFlagsType.PinModeEnum.Auto)
                bits.Set(8, false);
            else
                bits.Set(8, true);

            // Bits 9 to 15 return to the Simples test, one setting per bit.
            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(9, false);
            else
                bits.Set(9, true);

            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(10, false);
            else
                bits.Set(10, true);

            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(11, false);
            else
                bits.Set(11, true);

            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(12, false);
            else
                bits.Set(12, true);

            if (Ajuste.Config.EditionModeFlags.TractionControlMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(13, false);
            else
                bits.Set(13, true);

            if (Ajuste.Config.EditionModeFlags.WestgateControl2Mode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(14, false);
            else
                bits.Set(14, true);

            if (Ajuste.Config.EditionModeFlags.EGate_ControlMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bits.Set(15, false);
            else
                bits.Set(15, true);

            // The 16 bits are converted by the same helper as the other flag blocks, so their
            // order follows its layout.
            var bytes = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytes);

            return buffer;
        }
    }
}
