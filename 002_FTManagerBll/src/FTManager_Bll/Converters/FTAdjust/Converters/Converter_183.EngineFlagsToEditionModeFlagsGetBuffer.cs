/*
 * Packs settings read through Ajuste.Config into byte buffers for Converter_183. Four flag groups
 * (EngineFlags, EngineFlags2, AuxOutFlags7 and AuxOutFlags8) and the edition-mode flags are
 * written bit by bit into a fixed-size BitArray, which BitMisc.FromReverseBitArray turns into
 * bytes. Three angle and gap tables are written as rows of UInt16 values and padded out to each
 * table's capacity constant. Each method creates and returns its own new ByteArray and only reads
 * the configuration, so none depends on another having run first.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_183 : IConverter
    {

        /// <summary>
        /// Builds the 64-bit EngineFlags block. Each index has a fixed meaning. Two-choice settings
        /// become one bit, bool settings are copied as they are, and numeric modes are spread over
        /// adjacent indexes with the value's highest bit at the lowest index.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // All 64 positions start false, so any index the code below does not set would stay 0.
            BitArray bits = new BitArray(64, false);

            // Each two-way enum test writes false only for the one named value. Any other value of
            // the enum, not just the second expected one, writes true.
            if (Ajuste.Config.EngineFlags.EngineType == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.EngineTypeEnum.Pistao) bits.Set(0, false);
            else bits.Set(0, true);
            if (Ajuste.Config.EngineFlags.MainMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.MainMapEnum.TPS) bits.Set(1, false);
            else bits.Set(1, true);
            if (Ajuste.Config.EngineFlags.TpsIdleMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.TpsIdleMapEnum.Enabled) bits.Set(2, false);
            else bits.Set(2, true);
            if (Ajuste.Config.EngineFlags.FastMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.FastMapEnum.TPS) bits.Set(3, false);
            else bits.Set(3, true);

            // The BitArray(int[]) constructor exposes the value's bits least-significant first, so
            // index 0 holds value bit 0. Only the two low bits are taken and any higher bits are
            // dropped. Convert.ToInt16 throws OverflowException if the value falls outside the
            // Int16 range.
            BitArray bitsWheelSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            // The high bit goes to the lower index. For example, WheelSensor = 2 (binary 10) gives
            // bit 4 = true and bit 5 = false.
            bits.Set(4, bitsWheelSensor[1]);
            bits.Set(5, bitsWheelSensor[0]);

            if (Ajuste.Config.EngineFlags.WheelSensorEdge == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum.Subida) bits.Set(6, false);
            else bits.Set(6, true);

            // CamSensor takes three bits, highest first. A value of 5 (binary 101) writes true,
            // false, true at indexes 7, 8 and 9. Any value above 7 loses its upper bits.
            BitArray bitsCamSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            bits.Set(7, bitsCamSensor[2]);
            bits.Set(8, bitsCamSensor[1]);
            bits.Set(9, bitsCamSensor[0]);

            if (Ajuste.Config.EngineFlags.CamSensorEdge == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum.Subida) bits.Set(10, false);
            else bits.Set(10, true);

            // Bool settings like this one go straight into their index, with no enum comparison.
            bits.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            if (Ajuste.Config.EngineFlags.WastedSpark == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WastedSparkEnum.Normal) bits.Set(12, false);
            else bits.Set(12, true);

            if (Ajuste.Config.EngineFlags.Coil == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CoilEnum.Single) bits.Set(13, false);
            else bits.Set(13, true);

            bits.Set(14, Ajuste.Config.EngineFlags.Distributor);

            // IgnOutputEdge uses the same three-bit, highest-first layout at indexes 15 to 17.
            BitArray bitsIgnOutputEdge = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            bits.Set(15, bitsIgnOutputEdge[2]);
            bits.Set(16, bitsIgnOutputEdge[1]);
            bits.Set(17, bitsIgnOutputEdge[0]);

            bits.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Index 19 is written as true whatever the configuration holds.
            bits.Set(19, true);
            bits.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            // BankA_Mode and BankB_Mode each take three bits. Each one follows the flag that
            // precedes it, BankA_Enabled at 20 and BankB_Enabled at 24.
            BitArray bitsBankA_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            bits.Set(21, bitsBankA_Mode[2]);
            bits.Set(22, bitsBankA_Mode[1]);
            bits.Set(23, bitsBankA_Mode[0]);

            bits.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            BitArray bitsBankB_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            bits.Set(25, bitsBankB_Mode[2]);
            bits.Set(26, bitsBankB_Mode[1]);
            bits.Set(27, bitsBankB_Mode[0]);

            // From here on, the multi-bit fields go through Convert.ToByte and the
            // BitArray(byte[]) constructor, which gives eight bits. A value below 0 or above 255
            // throws OverflowException instead of being truncated.
            BitArray bitsAngleMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            bits.Set(28, bitsAngleMode[1]);
            bits.Set(29, bitsAngleMode[0]);

            // Indexes 30 and 31 are written as false whatever the configuration holds, which keeps
            // the StartUp flags at 32 onward.
            bits.Set(30, false);
            bits.Set(31, false);

            bits.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            bits.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            bits.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            bits.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            // WheelCamSensorCondMode takes two bits. A value of 3 sets both 36 and 37, and a value
            // of 1 sets only 37.
            BitArray bitsWheelCamSensorCondMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            bits.Set(36, bitsWheelCamSensorCondMode[1]);
            bits.Set(37, bitsWheelCamSensorCondMode[0]);

            bits.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            // WheelType takes three bits, so values 0 to 7 keep their full value at indexes 39 to
            // 41.
            BitArray bitsWheelType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            bits.Set(39, bitsWheelType[2]);
            bits.Set(40, bitsWheelType[1]);
            bits.Set(41, bitsWheelType[0]);

            bits.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            BitArray bitsHardCutMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            bits.Set(43, bitsHardCutMode[1]);
            bits.Set(44, bitsHardCutMode[0]);

            bits.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            bits.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            bits.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            bits.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            BitArray bitsMSDCutType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            bits.Set(49, bitsMSDCutType[1]);
            bits.Set(50, bitsMSDCutType[0]);

            bits.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);
            bits.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
            bits.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            BitArray bitsDwellMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            bits.Set(54, bitsDwellMode[1]);
            bits.Set(55, bitsDwellMode[0]);

            bits.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            bits.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            bits.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            bits.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            BitArray bitsHardCut_ValueMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            bits.Set(60, bitsHardCut_ValueMode[1]);
            bits.Set(61, bitsHardCut_ValueMode[0]);

            bits.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);
            // The last index holds the result of a comparison. It is true only when the decoder
            // mode is Multiplos.
            bits.Set(63, Ajuste.Config.EngineFlags.CamSensor_DecoderMode == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CamSensorDecoderModeEnum.Multiplos);

            // The finished 64-position array becomes bytes in a single conversion, and those bytes
            // are the whole content of the returned buffer.
            byte[] bytes = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Builds the 16-bit EngineFlags2 block. Only indexes 0 to 6 are assigned, so indexes 7 to
        /// 15 always keep their initial false.
        /// </summary>
        private ByteArray EngineFlags2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.Config.EngineFlags2.BankAFastInj_EN);
            bits.Set(1, Ajuste.Config.EngineFlags2.BankBFastInj_EN);
            bits.Set(2, Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM);

            // The two-bit modes follow the highest-first rule. HardCut_CustomIgnMode = 2 writes
            // true at 3 and false at 4.
            BitArray bitsHardCut_CustomIgnMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode) });
            bits.Set(3, bitsHardCut_CustomIgnMode[1]);
            bits.Set(4, bitsHardCut_CustomIgnMode[0]);

            BitArray bitsHardCut_RPMOption = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags2.HardCut_RPMOption) });
            bits.Set(5, bitsHardCut_RPMOption[1]);
            bits.Set(6, bitsHardCut_RPMOption[0]);

            byte[] bytes = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Builds the 64-bit AuxOutFlags7 block. Every index from 0 to 63 is assigned, from bool
        /// settings and from multi-bit modes of one to four bits.
        /// </summary>
        private ByteArray AuxOutFlags7_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(64, false);

            // Nitro1_Mode is the only four-bit field here, taken highest bit first. A value of 9
            // (binary 1001) writes true, false, false, true at indexes 0 to 3.
            BitArray bitsNitro1_Mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Nitro1_Mode) });
            bits.Set(0, bitsNitro1_Mode[3]);
            bits.Set(1, bitsNitro1_Mode[2]);
            bits.Set(2, bitsNitro1_Mode[1]);
            bits.Set(3, bitsNitro1_Mode[0]);
            bits.Set(4, Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc);
            bits.Set(5, Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc);
            bits.Set(6, Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN);
            // Only bit 0 of Bracket_PreStagingOut_Mode is stored, so a value of 2 would be written
            // as false and 3 as true.
            BitArray bitsBracket_PreStagingOut_Mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode) });
            bits.Set(7, bitsBracket_PreStagingOut_Mode[0]);
            // The enable mode that follows uses three bits at 8 to 10, again with the high bit
            // first.
            BitArray bitsBracket_PreStagingOut_EnableMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode) });
            bits.Set(8, bitsBracket_PreStagingOut_EnableMode[2]);
            bits.Set(9, bitsBracket_PreStagingOut_EnableMode[1]);
            bits.Set(10, bitsBracket_PreStagingOut_EnableMode[0]);
            bits.Set(11, Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv);
            bits.Set(12, Ajuste.Config.AuxOutFlags7.DialBoard_EN);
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
            // GearDetect_SpdSrc also keeps only its lowest bit, at index 24.
            BitArray bitsGearDetect_SpdSrc = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc) });
            bits.Set(24, bitsGearDetect_SpdSrc[0]);
            bits.Set(25, Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN);
            bits.Set(26, Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN);
            bits.Set(27, Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN);
            bits.Set(28, Ajuste.Config.AuxOutFlags7.Sm_CalibInv);
            bits.Set(29, Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv);
            bits.Set(30, Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv);
            bits.Set(31, Ajuste.Config.AuxOutFlags7.JetSkiDirCtrl_EN);
            // The lockup ON and OFF enable modes each take two bits, at 32–33 and 34–35.
            BitArray bitsLockup_ON_EnableMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode) });
            bits.Set(32, bitsLockup_ON_EnableMode[1]);
            bits.Set(33, bitsLockup_ON_EnableMode[0]);
            BitArray bitsLockup_OFF_EnableMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode) });
            bits.Set(34, bitsLockup_OFF_EnableMode[1]);
            bits.Set(35, bitsLockup_OFF_EnableMode[0]);
            bits.Set(36, Ajuste.Config.AuxOutFlags7.StarterBtn_On_Inv);
            bits.Set(37, Ajuste.Config.AuxOutFlags7.StarterBtn_Off_Inv);
            bits.Set(38, Ajuste.Config.AuxOutFlags7.IgnitionByEvent_EN);
            bits.Set(39, Ajuste.Config.AuxOutFlags7.MAFCtrl_EN);
            bits.Set(40, Ajuste.Config.AuxOutFlags7.BlockStartOnSplash);
            bits.Set(41, Ajuste.Config.AuxOutFlags7.NoWake_EN);
            bits.Set(42, Ajuste.Config.AuxOutFlags7.JetSki_SpeedLim_EN);
            bits.Set(43, Ajuste.Config.AuxOutFlags7.NoWake_Btn_Inv);
            BitArray bitsStepMotorModel = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.StepMotorModel) });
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
            BitArray bitsvehicleMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.vehicleMode) });
            bits.Set(54, bitsvehicleMode[1]);
            bits.Set(55, bitsvehicleMode[0]);
            bits.Set(56, Ajuste.Config.AuxOutFlags7.LaunchCtrl_EN);
            // Eletro2_Source takes three bits at 57 to 59. The two RPM source fields after it fill
            // the last four indexes, two bits each.
            BitArray bitsEletro2_Source = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Eletro2_Source) });
            bits.Set(57, bitsEletro2_Source[2]);
            bits.Set(58, bitsEletro2_Source[1]);
            bits.Set(59, bitsEletro2_Source[0]);
            BitArray bitsAc_RPM_Source = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Ac_RPM_Source) });
            bits.Set(60, bitsAc_RPM_Source[1]);
            bits.Set(61, bitsAc_RPM_Source[0]);
            BitArray bitsTimeBasedOut_RPM_Source = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.TimeBasedOut_RPM_Source) });
            bits.Set(62, bitsTimeBasedOut_RPM_Source[1]);
            bits.Set(63, bitsTimeBasedOut_RPM_Source[0]);

            byte[] bytes = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Builds the AuxOutFlags8 block in a 64-position array, but only indexes 0 to 54 are
        /// assigned. Indexes 55 to 63 always stay false in the output.
        /// </summary>
        private ByteArray AuxOutFlags8_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(64, false);

            bits.Set(0, Ajuste.Config.AuxOutFlags8.ABS_Module);
            bits.Set(1, Ajuste.Config.AuxOutFlags8.External_Tcu_Control_En);
            bits.Set(2, Ajuste.Config.AuxOutFlags8.Receive_DSG_CanOemData);
            // ThreeStepInputMode takes two bits, highest first. A value of 1 writes false at 3 and
            // true at 4.
            BitArray bitsThreeStepInputMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.ThreeStepInputMode) });
            bits.Set(3, bitsThreeStepInputMode[1]);
            bits.Set(4, bitsThreeStepInputMode[0]);
            bits.Set(5, Ajuste.Config.AuxOutFlags8.Jsk_Act_Neutral_DuringTwostep_EN);
            bits.Set(6, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_En);
            bits.Set(7, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_Out_Inv);
            bits.Set(8, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_2Step_On);
            bits.Set(9, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_3Step_On);
            bits.Set(10, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_Idle_On);
            bits.Set(11, Ajuste.Config.AuxOutFlags8.GCM_StrainGauge_InvInput);
            bits.Set(12, Ajuste.Config.AuxOutFlags8.GCM_BlipEN);
            BitArray bitsMainRelayMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.MainRelayMode) });
            bits.Set(13, bitsMainRelayMode[1]);
            bits.Set(14, bitsMainRelayMode[0]);
            bits.Set(15, Ajuste.Config.AuxOutFlags8.MainRelay_Out_Inv);
            bits.Set(16, Ajuste.Config.AuxOutFlags8.MainRelay_TurnOffEngineStop);
            bits.Set(17, Ajuste.Config.AuxOutFlags8.MainRelay_En);
            bits.Set(18, Ajuste.Config.AuxOutFlags8.WMI_Ctrl_En);
            // The WMI function and mode settings take three bits each, at 19–21 and 22–24.
            BitArray bitsWMI_FunctionEn = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.WMI_FunctionEn) });
            bits.Set(19, bitsWMI_FunctionEn[2]);
            bits.Set(20, bitsWMI_FunctionEn[1]);
            bits.Set(21, bitsWMI_FunctionEn[0]);
            BitArray bitsWMI_ModeCtrl = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.WMI_ModeCtrl) });
            bits.Set(22, bitsWMI_ModeCtrl[2]);
            bits.Set(23, bitsWMI_ModeCtrl[1]);
            bits.Set(24, bitsWMI_ModeCtrl[0]);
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
            // Blip_InputMode takes three bits at 39 to 41, and TCU_TorqueMode after it takes two
            // bits at 42 and 43.
            BitArray bitsBlip_InputMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.Blip_InputMode) });
            bits.Set(39, bitsBlip_InputMode[2]);
            bits.Set(40, bitsBlip_InputMode[1]);
            bits.Set(41, bitsBlip_InputMode[0]);
            BitArray bitsTCU_TorqueMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.TCU_TorqueMode) });
            bits.Set(42, bitsTCU_TorqueMode[1]);
            bits.Set(43, bitsTCU_TorqueMode[0]);
            bits.Set(44, Ajuste.Config.AuxOutFlags8.TCU_SimulateSpeed);
            bits.Set(45, Ajuste.Config.AuxOutFlags8.FuelPressRefComp_EN);
            // Unlike the other mode fields, FuelPressRefCompMode is passed directly to Set, so it
            // takes a single bit.
            bits.Set(46, Ajuste.Config.AuxOutFlags8.FuelPressRefCompMode);
            bits.Set(47, Ajuste.Config.AuxOutFlags8.EGateOverloadProt_En);
            bits.Set(48, Ajuste.Config.AuxOutFlags8.FuelPressRefComp_B_EN);
            bits.Set(49, Ajuste.Config.AuxOutFlags8.TCU_ReadCanABSData);
            bits.Set(50, Ajuste.Config.AuxOutFlags8.CANOEM_Audi_SendRPM);
            bits.Set(51, Ajuste.Config.AuxOutFlags8.BankAInjCylinderTrim_TIME_En);
            bits.Set(52, Ajuste.Config.AuxOutFlags8.BankBInjCylinderTrim_TIME_En);
            bits.Set(53, Ajuste.Config.AuxOutFlags8.AutoGearBox_GearDetecRef);
            bits.Set(54, Ajuste.Config.AuxOutFlags8.TCU_launchMode_Force);

            byte[] bytes = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytes);
            return buffer;
        }

        /// <summary>
        /// Writes the injection angle table as rows of three UInt16 values: Saida, Bancada and the
        /// angle scaled by ten. It then pads the buffer to INJANGLETABLECAPACITY rows.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // This is declared outside the loop so that it still holds the last row written when
            // padding starts. It stays null when the table is empty.
            FTManager_Bll.FTAdjust.Configuration.Injection.InjectionAngleItem item = null;
            // Rows come out in the order the table's Keys collection enumerates them.
            foreach (int key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                item = Ajuste.Config.InjAngleTable.Table[key];
                buffer.Add(Convert.ToUInt16(item.Saida));
                buffer.Add(Convert.ToUInt16(item.Bancada));
                // The angle is stored in tenths. An Angulo of 12.5 is written as 125.
                // Convert.ToUInt16 rounds any fractional product to the nearest integer and throws
                // OverflowException for a negative result or one above 65535.
                buffer.Add(Convert.ToUInt16(item.Angulo * 10));
            }
            // The loop runs capacity minus Count times. With a capacity of 16 and 5 rows, 11
            // filler rows follow. When Count is equal to or greater than the capacity, the loop
            // body never runs.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Injection.InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                // Filler rows copy the last written row. For an empty table, every filler value is
                // 0.
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Saida));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Bancada));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Angulo * 10));
            }
            return buffer;
        }

        /// <summary>
        /// Writes the ignition angle table as rows of two UInt16 values, Saida and the angle scaled
        /// by ten. It then pads the buffer to IGNANGLETABLECAPACITY rows in the same way as the
        /// injection table.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The padding loop reuses this last row, or writes zeros when there is none.
            FTManager_Bll.FTAdjust.Configuration.Ignition.IgnitionAngleItem item = null;
            foreach (int key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                item = Ajuste.Config.IgnAngleTable.Table[key];
                buffer.Add(Convert.ToUInt16(item.Saida));
                // An Angulo of -5 would make the product negative, which Convert.ToUInt16 rejects
                // with OverflowException. 7.5 is written as 75.
                buffer.Add(Convert.ToUInt16(item.Angulo * 10));
            }
            // If Count is already at or above the capacity, no padding is added.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Ignition.IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Saida));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Angulo * 10));
            }
            return buffer;
        }

        /// <summary>
        /// Writes the wheel gap setup table as rows of GapTeeth, TeethNextGap and Threshold scaled
        /// by a thousand. It then pads the buffer to WHEELGAPSETUPTABLECAPACITY rows using the last
        /// row written, or zeros when the table is empty.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            FTManager_Bll.FTAdjust.Configuration.WheelGapSetupItem item = null;
            foreach (int key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                item = Ajuste.Config.WheelGapTable.Table[key];
                buffer.Add(Convert.ToUInt16(item.GapTeeth));
                buffer.Add(Convert.ToUInt16(item.TeethNextGap));
                // Threshold is stored in thousandths. A value of 0.25 becomes 250. A threshold
                // above 65.535 would exceed the UInt16 range and throw.
                buffer.Add(Convert.ToUInt16(item.Threshold * 1000));
            }
            // The filler rows repeat the same scaling as the loop above, so a padded row matches
            // the last real row value for value.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.GapTeeth));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.TeethNextGap));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Threshold * 1000));
            }
            return buffer;
        }

        /// <summary>
        /// Builds the 16-bit EditionModeFlags block. It uses all 16 indexes, one per setting.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(16, false);

            // For edition modes, false means Simples. Any other value of the enum writes true.
            if (Ajuste.Config.EditionModeFlags.InjTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(0, false);
            else bits.Set(0, true);
            if (Ajuste.Config.EditionModeFlags.IgnTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(1, false);
            else bits.Set(1, true);
            if (Ajuste.Config.EditionModeFlags.InjFastInject == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(2, false);
            else bits.Set(2, true);
            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(3, false);
            else bits.Set(3, true);
            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(4, false);
            else bits.Set(4, true);
            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(5, false);
            else bits.Set(5, true);
            if (Ajuste.Config.EditionModeFlags.DataloggerMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(6, false);
            else bits.Set(6, true);
            // The two pin-mode settings use a different enum. Here false means Auto, and anything
            // else writes true.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto) bits.Set(7, false);
            else bits.Set(7, true);
            if (Ajuste.Config.EditionModeFlags.IgnPinMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.PinModeEnum.Auto) bits.Set(8, false);
            else bits.Set(8, true);
            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(9, false);
            else bits.Set(9, true);
            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(10, false);
            else bits.Set(10, true);
            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(11, false);
            else bits.Set(11, true);
            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(12, false);
            else bits.Set(12, true);
            if (Ajuste.Config.EditionModeFlags.TractionControlMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(13, false);
            else bits.Set(13, true);
            if (Ajuste.Config.EditionModeFlags.WestgateControl2Mode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(14, false);
            else bits.Set(14, true);
            if (Ajuste.Config.EditionModeFlags.EGate_ControlMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.EditionModeFlagsType.EditionModeEnum.Simples) bits.Set(15, false);
            else bits.Set(15, true);

            // The conversion turns all 16 positions into the bytes that make up the returned
            // buffer.
            byte[] bytes = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytes);

            return buffer;
        }
    }
}
