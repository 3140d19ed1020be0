/*
 * Serializes sections of the Ajuste.Config settings into the byte buffers of this converter, one
 * private method per section. The flag methods pack booleans and small enum values into a BitArray
 * at fixed positions. That BitArray goes to BitMisc.FromReverseBitArray, and the resulting bytes
 * are appended to a new ByteArray. The table methods write each table entry as UInt16 values, then
 * pad the buffer up to the table's fixed capacity. Every method only reads Ajuste.Config and
 * builds its own local buffer, so none of them depends on another having run first.
 */
using System;
using System.Linq;
using System.Collections;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_182 : IConverter
    {
        #region Ajuste
        #endregion

        #region EngineFlags_GetBuffer
        /// <summary>
        /// Packs the 64 engine flags into one buffer. Positions 0 through 63 are each assigned
        /// exactly once, in ascending order, so the bit index is the layout contract for this
        /// section.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();
            // All bits start cleared, so a position is true only when a line below sets it.
            BitArray c = new BitArray(64, false);

            // Two-state enums use one rule throughout: the named value writes false and any other
            // value writes true. An enum value outside the declared set therefore also reads as
            // true.
            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao) c.Set(0, false); else c.Set(0, true);
            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS) c.Set(1, false); else c.Set(1, true);
            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled) c.Set(2, false); else c.Set(2, true);
            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS) c.Set(3, false); else c.Set(3, true);
            // A multi-bit enum is split into its bits by building a BitArray from its integer
            // value, where index 0 is the least significant bit. The bits are then copied
            // most-significant first into consecutive positions. For example, WheelSensor = 2
            // (binary 10) sets position 4 true and position 5 false. Bits above the copied width
            // are dropped silently.
            BitArray wheelSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            c.Set(4, wheelSensor[1]); c.Set(5, wheelSensor[0]);
            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida) c.Set(6, false); else c.Set(6, true);
            // Convert.ToInt16 on the enum throws OverflowException if its underlying value does
            // not fit in a short.
            BitArray camSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            // This is a three-bit field. CamSensor = 5 (binary 101) gives position 7 true,
            // position 8 false and position 9 true.
            c.Set(7, camSensor[2]);c.Set(8, camSensor[1]); c.Set(9, camSensor[0]);
            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida) c.Set(10, false); else c.Set(10, true); 
            c.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);
            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal) c.Set(12, false); else c.Set(12, true);
            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single) c.Set(13, false); else c.Set(13, true);
            c.Set(14, Ajuste.Config.EngineFlags.Distributor);
            BitArray ignOutputEdge = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            c.Set(15, ignOutputEdge[2]);c.Set(16, ignOutputEdge[1]); c.Set(17, ignOutputEdge[0]);
            c.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Position 19 is always written as set; no configuration field feeds it.
            c.Set(19, true); 
            c.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);
            BitArray bankAMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            c.Set(21, bankAMode[2]); c.Set(22, bankAMode[1]);c.Set(23, bankAMode[0]);
            c.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);
            BitArray bankBMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            c.Set(25, bankBMode[2]); c.Set(26, bankBMode[1]); c.Set(27, bankBMode[0]); 
            // From here on, enums go through Convert.ToByte instead of Convert.ToInt16. A value
            // that is negative or above 255 throws OverflowException rather than being truncated.
            // Only the low two bits of AngleMode reach positions 28 and 29.
            BitArray angleMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            c.Set(28, angleMode[1]); c.Set(29, angleMode[0]);
            // Positions 30 and 31 are always written as cleared, whatever the configuration holds.
            c.Set(30, false); 
            c.Set(31, false); 
            c.Set(32, Ajuste.Config.EngineFlags.StartUpA);
            c.Set(33, Ajuste.Config.EngineFlags.StartUpB);
            c.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
            c.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);
            // WheelCamSensorCondMode = 3 sets both positions 36 and 37; a value of 4 would set
            // neither, because only bits 1 and 0 are copied.
            BitArray wheelCamSensorCondMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            c.Set(36, wheelCamSensorCondMode[1]); c.Set(37, wheelCamSensorCondMode[0]);
            c.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);
            // WheelType is a three-bit field, so values 0 to 7 keep their meaning at positions 39
            // to 41.
            BitArray wheelType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            c.Set(39, wheelType[2]); c.Set(40, wheelType[1]); c.Set(41, wheelType[0]);
            c.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);
            BitArray hardCutMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            c.Set(43, hardCutMode[1]); c.Set(44, hardCutMode[0]); 
            c.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);
            c.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
            c.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
            c.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);
            BitArray mSDCutType = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            c.Set(49, mSDCutType[1]); c.Set(50, mSDCutType[0]); 
            c.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN); 
            c.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN); 
            c.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);
            BitArray dwellMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            c.Set(54, dwellMode[1]); c.Set(55, dwellMode[0]);
            c.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);
            c.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
            c.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
            c.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);
            BitArray hardCutValueMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            c.Set(60, hardCutValueMode[1]); c.Set(61, hardCutValueMode[0]);
            c.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);
            // This test is the reverse of the if/else pattern above: the position is true when the
            // decoder mode equals Multiplos.
            c.Set(63, Ajuste.Config.EngineFlags.CamSensor_DecoderMode == EngineFlagsType.CamSensorDecoderModeEnum.Multiplos);

            // The filled BitArray is turned into bytes by BitMisc.FromReverseBitArray, and those
            // bytes are the whole content of the returned buffer.
            byte[] temp = BitMisc.FromReverseBitArray(c);

            b.Add(temp);

            return b;
        }
        #endregion

        #region  EngineFlags2_GetBuffer
        /// <summary>
        /// Packs the second engine-flag group into a 16-bit array. Only positions 0 to 6 are
        /// assigned, so positions 7 to 15 always stay false.
        /// </summary>
        private ByteArray EngineFlags2_GetBuffer()
        {
            ByteArray b = new ByteArray();
            BitArray c = new BitArray(16, false);

            c.Set(0, Ajuste.Config.EngineFlags2.BankAFastInj_EN);
            c.Set(1, Ajuste.Config.EngineFlags2.BankBFastInj_EN);
            c.Set(2, Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM);
            // HardCut_CustomIgnMode is two bits wide, most significant first. A value of 2 sets
            // position 3 and clears position 4.
            BitArray hardCut_CustomIgnMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode) });
            c.Set(3, hardCut_CustomIgnMode[1]); c.Set(4, hardCut_CustomIgnMode[0]);
            // HardCut_RPMOption follows the same two-bit layout at positions 5 and 6.
            BitArray hardCut_RPMOption = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags2.HardCut_RPMOption) });
            c.Set(5, hardCut_RPMOption[1]); c.Set(6, hardCut_RPMOption[0]);

            // Same conversion as the engine flags. The 16-bit array is handed over whole, unused
            // trailing positions included.
            byte[] temp = BitMisc.FromReverseBitArray(c);

            b.Add(temp);

            return b;
        }
        #endregion

        #region AuxOutFlags7_GetBuffer
        /// <summary>
        /// Packs the seventh auxiliary-output flag group into 64 bits. Every position from 0 to 63
        /// is assigned.
        /// </summary>
        private ByteArray AuxOutFlags7_GetBuffer()
        {
            ByteArray b = new ByteArray();
            BitArray c = new BitArray(64, false);

            BitArray nitro1_Mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Nitro1_Mode) });
            // Nitro1_Mode is the only four-bit field here. A value of 9 (binary 1001) sets
            // positions 0 and 3 and clears positions 1 and 2.
            c.Set(0, nitro1_Mode[3]); c.Set(1, nitro1_Mode[2]); c.Set(2, nitro1_Mode[1]); c.Set(3, nitro1_Mode[0]);
            c.Set(4, Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc);
            c.Set(5, Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc);
            c.Set(6, Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN);
            BitArray bracket_PreStagingOut_Mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode) });
            // Only bit 0 of Bracket_PreStagingOut_Mode is kept. A value of 2 writes false and a
            // value of 3 writes true.
            c.Set(7, bracket_PreStagingOut_Mode[0]);
            BitArray bracket_PreStagingOut_EnableMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode) });
            // This three-bit field is written most significant first into positions 8 to 10.
            c.Set(8, bracket_PreStagingOut_EnableMode[2]);c.Set(9, bracket_PreStagingOut_EnableMode[1]); c.Set(10, bracket_PreStagingOut_EnableMode[0]);
            c.Set(11, Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv);
            c.Set(12, Ajuste.Config.AuxOutFlags7.DialBoard_EN);
            c.Set(13, Ajuste.Config.AuxOutFlags7.ThrottleStop_TimerRunMode);
            c.Set(14, Ajuste.Config.AuxOutFlags7.ThrottleStop_OutConfig);
            c.Set(15, Ajuste.Config.AuxOutFlags7.ThrottleStop_Out_Inv);
            c.Set(16, Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpUp_Inv);
            c.Set(17, Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpDown_Inv);
            c.Set(18, Ajuste.Config.AuxOutFlags7.ThrottleStop_SuperBump_Inv);
            c.Set(19, Ajuste.Config.AuxOutFlags7.ThrottleStop_EN);
            c.Set(20, Ajuste.Config.AuxOutFlags7.FuelCalc_Cons_EN);
            c.Set(21, Ajuste.Config.AuxOutFlags7.FuelCalc_RstOnlyStopped);
            c.Set(22, Ajuste.Config.AuxOutFlags7.FuelCalc_DensiCustom);
            c.Set(23, Ajuste.Config.AuxOutFlags7.FuelCalc_EN);
            BitArray gearDetect_SpdSrc = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc) });
            // GearDetect_SpdSrc also contributes just its lowest bit, so only even/odd values can
            // be told apart.
            c.Set(24, gearDetect_SpdSrc[0]);
            c.Set(25, Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN);
            c.Set(26, Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN);
            c.Set(27, Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN);
            c.Set(28, Ajuste.Config.AuxOutFlags7.Sm_CalibInv);
            c.Set(29, Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv);
            c.Set(30, Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv);
            c.Set(31, Ajuste.Config.AuxOutFlags7.JetSkiDirCtrl_EN);
            BitArray lockup_ON_EnableMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode) });
            // The two lockup enable modes take two bits each, at positions 32–33 and 34–35.
            c.Set(32, lockup_ON_EnableMode[1]); c.Set(33, lockup_ON_EnableMode[0]);
            BitArray lockup_OFF_EnableMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode) });
            c.Set(34, lockup_OFF_EnableMode[1]); c.Set(35, lockup_OFF_EnableMode[0]);
            c.Set(36, Ajuste.Config.AuxOutFlags7.StarterBtn_On_Inv);
            c.Set(37, Ajuste.Config.AuxOutFlags7.StarterBtn_Off_Inv);
            c.Set(38, Ajuste.Config.AuxOutFlags7.IgnitionByEvent_EN);
            c.Set(39, Ajuste.Config.AuxOutFlags7.MAFCtrl_EN);
            c.Set(40, Ajuste.Config.AuxOutFlags7.BlockStartOnSplash);
            c.Set(41, Ajuste.Config.AuxOutFlags7.NoWake_EN);
            c.Set(42, Ajuste.Config.AuxOutFlags7.JetSki_SpeedLim_EN);
            c.Set(43, Ajuste.Config.AuxOutFlags7.NoWake_Btn_Inv);
            // StepMotorModel keeps its low two bits, so a value of 4 or more wraps to the value
            // minus a multiple of 4.
            BitArray stepMotorModel = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.StepMotorModel ) });
            c.Set(44, stepMotorModel[1]); c.Set(45, stepMotorModel[0]);
            c.Set(46, Ajuste.Config.AuxOutFlags7.DataLoggerStartTPS_EN);
            c.Set(47, Ajuste.Config.AuxOutFlags7.MAF_InputInvert);
            c.Set(48, Ajuste.Config.AuxOutFlags7.PWC_ForwardDelay_EN);
            c.Set(49, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_FlexFuelComp_EN);
            c.Set(50, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_MAPComp_EN);
            c.Set(51, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearBasedComp_EN);
            c.Set(52, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearChangeComp_EN);
            c.Set(53, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_AirTempComp_EN);
            BitArray vehicleMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.vehicleMode) });
            // vehicleMode is two bits; a value of 1 clears position 54 and sets position 55.
            c.Set(54, vehicleMode[1]); c.Set(55, vehicleMode[0]);
            c.Set(56, Ajuste.Config.AuxOutFlags7.LaunchCtrl_EN);
            BitArray eletro2_Source = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Eletro2_Source) });
            // Eletro2_Source is three bits wide at positions 57 to 59. The two RPM source fields
            // after it are two bits each and fill the array up to position 63.
            c.Set(57, eletro2_Source[2]); c.Set(58, eletro2_Source[1]); c.Set(59, eletro2_Source[0]);
            BitArray ac_RPM_Source = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Ac_RPM_Source) });
            c.Set(60, ac_RPM_Source[1]); c.Set(61, ac_RPM_Source[0]);
            BitArray timeBasedOut_RPM_Source = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.TimeBasedOut_RPM_Source) });
            c.Set(62, timeBasedOut_RPM_Source[1]); c.Set(63, timeBasedOut_RPM_Source[0]);

            byte[] temp = BitMisc.FromReverseBitArray(c);

            b.Add(temp);

            return b;
        }
        #endregion

        #region AuxOutFlags8_GetBuffer
        /// <summary>
        /// Packs the eighth auxiliary-output flag group into 64 bits. The last assignment is
        /// position 54, so positions 55 to 63 always go out cleared.
        /// </summary>
        private ByteArray AuxOutFlags8_GetBuffer()
        {
            ByteArray b = new ByteArray();
            BitArray c = new BitArray(64, false);

            c.Set(0, Ajuste.Config.AuxOutFlags8.ABS_Module);
            c.Set(1, Ajuste.Config.AuxOutFlags8.External_Tcu_Control_En);
            c.Set(2, Ajuste.Config.AuxOutFlags8.Receive_DSG_CanOemData);
            BitArray threeStepInputMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.ThreeStepInputMode) });
            // ThreeStepInputMode uses two bits; a value of 3 sets both positions 3 and 4.
            c.Set(3, threeStepInputMode[1]); c.Set(4, threeStepInputMode[0]);
            c.Set(5, Ajuste.Config.AuxOutFlags8.Jsk_Act_Neutral_DuringTwostep_EN);
            c.Set(6, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_En);
            c.Set(7, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_Out_Inv);
            c.Set(8, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_2Step_On);
            c.Set(9, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_3Step_On);
            c.Set(10, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_Idle_On);
            c.Set(11, Ajuste.Config.AuxOutFlags8.GCM_StrainGauge_InvInput);
            c.Set(12, Ajuste.Config.AuxOutFlags8.GCM_BlipEN);
            BitArray mainRelayMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.MainRelayMode) });
            // MainRelayMode is two bits at positions 13 and 14, with the most significant bit
            // first.
            c.Set(13, mainRelayMode[1]); c.Set(14, mainRelayMode[0]);
            c.Set(15, Ajuste.Config.AuxOutFlags8.MainRelay_Out_Inv);
            c.Set(16, Ajuste.Config.AuxOutFlags8.MainRelay_TurnOffEngineStop);
            c.Set(17, Ajuste.Config.AuxOutFlags8.MainRelay_En);
            c.Set(18, Ajuste.Config.AuxOutFlags8.WMI_Ctrl_En);
            BitArray wMI_FunctionEn = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.WMI_FunctionEn) });
            // WMI_FunctionEn and WMI_ModeCtrl are both three-bit fields, written back to back at
            // positions 19–21 and 22–24.
            c.Set(19, wMI_FunctionEn[2]); c.Set(20, wMI_FunctionEn[1]); c.Set(21, wMI_FunctionEn[0]);
            BitArray wMI_ModeCtrl = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.WMI_ModeCtrl) });
            c.Set(22, wMI_ModeCtrl[2]); c.Set(23, wMI_ModeCtrl[1]); c.Set(24, wMI_ModeCtrl[0]);
            c.Set(25, Ajuste.Config.AuxOutFlags8.WMI_AirTempMinProt_En);
            c.Set(26, Ajuste.Config.AuxOutFlags8.WMI_EngineTempMinProt_En);
            c.Set(27, Ajuste.Config.AuxOutFlags8.WMI_EgtTempMinProt_En);
            c.Set(28, Ajuste.Config.AuxOutFlags8.WMI_TankLevelProt_En);
            c.Set(29, Ajuste.Config.AuxOutFlags8.WMI_2Step_EN);
            c.Set(30, Ajuste.Config.AuxOutFlags8.WMI_3Step_EN);
            c.Set(31, Ajuste.Config.AuxOutFlags8.WMI_Burnout_EN);
            c.Set(32, Ajuste.Config.AuxOutFlags8.WMI_TPS_ProgOut_EN);
            c.Set(33, Ajuste.Config.AuxOutFlags8.WMI_PumpOut_Inv);
            c.Set(34, Ajuste.Config.AuxOutFlags8.WMI_SolenoidOut_Inv);
            c.Set(35, Ajuste.Config.AuxOutFlags8.WMI_Button_Inv);
            c.Set(36, Ajuste.Config.AuxOutFlags8.GCM_AnalogGearDetect_Inv);
            c.Set(37, Ajuste.Config.AuxOutFlags8.Blip_Out_En);
            c.Set(38, Ajuste.Config.AuxOutFlags8.Blip_Out_Inv);
            BitArray blip_InputMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.Blip_InputMode) });
            // Blip_InputMode takes three bits at positions 39 to 41, and TCU_TorqueMode takes two
            // bits right after it.
            c.Set(39, blip_InputMode[2]); c.Set(40, blip_InputMode[1]); c.Set(41, blip_InputMode[0]);
            BitArray tCU_TorqueMode = new BitArray(new byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.TCU_TorqueMode) });
            c.Set(42, tCU_TorqueMode[1]); c.Set(43, tCU_TorqueMode[0]);
            c.Set(44, Ajuste.Config.AuxOutFlags8.TCU_SimulateSpeed);
            c.Set(45, Ajuste.Config.AuxOutFlags8.FuelPressRefComp_EN);
            c.Set(46, Ajuste.Config.AuxOutFlags8.FuelPressRefCompMode);
            c.Set(47, Ajuste.Config.AuxOutFlags8.EGateOverloadProt_En);
            c.Set(48, Ajuste.Config.AuxOutFlags8.FuelPressRefComp_B_EN);
            c.Set(49, Ajuste.Config.AuxOutFlags8.TCU_ReadCanABSData);
            c.Set(50, Ajuste.Config.AuxOutFlags8.CANOEM_Audi_SendRPM);
            c.Set(51, Ajuste.Config.AuxOutFlags8.BankAInjCylinderTrim_TIME_En);
            c.Set(52, Ajuste.Config.AuxOutFlags8.BankBInjCylinderTrim_TIME_En);
            c.Set(53, Ajuste.Config.AuxOutFlags8.AutoGearBox_GearDetecRef);
            // This is the highest assigned position in this group. Adding a new flag means using
            // position 55 or above.
            c.Set(54, Ajuste.Config.AuxOutFlags8.TCU_launchMode_Force);

            // Unlike the engine-flag methods, the trailing unassigned positions are still included
            // in the converted bytes.
            byte[] temp = BitMisc.FromReverseBitArray(c);

            b.Add(temp);

            return b;
        }
        #endregion

        #region  InjAngleTable_GetBuffer
        /// <summary>
        /// Writes the injection angle table as three UInt16 values per entry (output, bank and
        /// scaled angle), then pads to INJANGLETABLECAPACITY entries.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray b = new ByteArray();
            // e starts as null and, after the loop, holds the last entry visited. The padding loop
            // reads it, so the padding reuses that entry.
            InjectionAngleItem e = null;

            // Entries are written in the order the table's Keys enumerate. Each is fetched again
            // by key, so the key itself is not written.
            foreach (int key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                e = Ajuste.Config.InjAngleTable.Table[key];
                b.Add(Convert.ToUInt16(e.Saida));
                b.Add(Convert.ToUInt16(e.Bancada));
                // The angle is scaled by 10 to keep one decimal digit in an integer: 12.5 becomes
                // 125. A negative result, or one above 65535, makes Convert.ToUInt16 throw
                // OverflowException.
                b.Add(Convert.ToUInt16(e.Angulo * 10));
            }

            // Padding repeats the last written entry, or zeros when there is none, until the capacity is reached.
            // The limit is computed from Count, so a table already at capacity adds nothing, and
            // one above capacity also adds nothing and writes more than the capacity.
            for (int i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                b.Add(Convert.ToUInt16(e == null ? 0 : e.Saida));
                b.Add(Convert.ToUInt16(e == null ? 0 : e.Bancada));
                b.Add(Convert.ToUInt16(e == null ? 0 : e.Angulo * 10));
            }

            return b;
        }
        #endregion

        #region IgnAngleTable_GetBuffer
        /// <summary>
        /// Writes the ignition angle table as two UInt16 values per entry (output and angle times
        /// 10), then pads to IGNANGLETABLECAPACITY entries.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray b = new ByteArray();
            IgnitionAngleItem e = null;

            foreach (int key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                e = Ajuste.Config.IgnAngleTable.Table[key];
                b.Add(Convert.ToUInt16(e.Saida));
                // Same scaling by 10 as the injection angles: an angle of 7.5 is stored as 75, and
                // negative angles throw OverflowException.
                b.Add(Convert.ToUInt16(e.Angulo * 10));
            }

            // Padding follows the injection table's rule with two values per slot. For example, 3
            // entries and a capacity of 8 write the last entry 5 more times.
            for (int i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                b.Add(Convert.ToUInt16(e == null ? 0 : e.Saida));
                b.Add(Convert.ToUInt16(e == null ? 0 : e.Angulo * 10));
            }

            return b;
        }
        #endregion

        #region WheelGapTable_GetBuffer
        /// <summary>
        /// Writes the wheel gap setup table as three UInt16 values per entry (gap teeth, teeth to
        /// the next gap and threshold times 1000), then pads to WHEELGAPSETUPTABLECAPACITY entries.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray b = new ByteArray();
            WheelGapSetupItem e = null;

            foreach (int key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                e = Ajuste.Config.WheelGapTable.Table[key];
                b.Add(Convert.ToUInt16(e.GapTeeth));
                b.Add(Convert.ToUInt16(e.TeethNextGap));
                // The threshold is scaled by 1000, so 0.5 is sent as 500. Any value above 65.535
                // overflows the UInt16 conversion and throws.
                b.Add(Convert.ToUInt16(e.Threshold * 1000));
            }

            // Padding repeats the last wheel gap entry, or writes zeros for an empty table, until
            // the count reaches capacity.
            for (int i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                b.Add(Convert.ToUInt16(e == null ? 0 : e.GapTeeth));
                b.Add(Convert.ToUInt16(e == null ? 0 : e.TeethNextGap));
                b.Add(Convert.ToUInt16(e == null ? 0 : e.Threshold * 1000));
            }
            return b;
        }
        #endregion

        #region EditionModeFlags_GetBuffer
        /// <summary>
        /// Packs the 16 edition-mode selections into a 16-bit array, one position per setting, so
        /// every position is assigned.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();
            BitArray bT = new BitArray(16, false);

            // Simples writes false and any other edition mode writes true, the same two-state rule
            // the engine flags use.
            if (Ajuste.Config.EditionModeFlags.InjTableMode == EditionModeFlagsType.EditionModeEnum.Simples) bT.Set(0, false); else bT.Set(0, true);
            if (Ajuste.Config.EditionModeFlags.IgnTableMode == EditionModeFlagsType.EditionModeEnum.Simples) bT.Set(1, false); else bT.Set(1, true);
            if (Ajuste.Config.EditionModeFlags.InjFastInject == EditionModeFlagsType.EditionModeEnum.Simples) bT.Set(2, false); else bT.Set(2, true);
            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) bT.Set(3, false); else bT.Set(3, true);
            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == EditionModeFlagsType.EditionModeEnum.Simples) bT.Set(4, false); else bT.Set(4, true);
            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == EditionModeFlagsType.EditionModeEnum.Simples) bT.Set(5, false); else bT.Set(5, true);
            if (Ajuste.Config.EditionModeFlags.DataloggerMode == EditionModeFlagsType.EditionModeEnum.Simples) bT.Set(6, false); else bT.Set(6, true);
            // The two pin-mode settings compare against PinModeEnum.Auto instead, and Auto maps to
            // false.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == EditionModeFlagsType.PinModeEnum.Auto) bT.Set(7, false); else bT.Set(7, true);
            if (Ajuste.Config.EditionModeFlags.IgnPinMode == EditionModeFlagsType.PinModeEnum.Auto) bT.Set(8, false); else bT.Set(8, true);
            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == EditionModeFlagsType.EditionModeEnum.Simples) bT.Set(9, false); else bT.Set(9, true);
            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == EditionModeFlagsType.EditionModeEnum.Simples) bT.Set(10, false); else bT.Set(10, true);
            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == EditionModeFlagsType.EditionModeEnum.Simples) bT.Set(11, false); else bT.Set(11, true);
            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == EditionModeFlagsType.EditionModeEnum.Simples) bT.Set(12, false); else bT.Set(12, true);
            if (Ajuste.Config.EditionModeFlags.TractionControlMode == EditionModeFlagsType.EditionModeEnum.Simples) bT.Set(13, false); else bT.Set(13, true);
            if (Ajuste.Config.EditionModeFlags.WestgateControl2Mode == EditionModeFlagsType.EditionModeEnum.Simples) bT.Set(14, false); else bT.Set(14, true);
            if (Ajuste.Config.EditionModeFlags.EGate_ControlMode == EditionModeFlagsType.EditionModeEnum.Simples) bT.Set(15, false); else bT.Set(15, true);

            // The converted bytes are appended as the buffer's only content, as in the other flag
            // methods.
            byte[] temp = BitMisc.FromReverseBitArray(bT);

            b.Add(temp);

            return b;
        }
        #endregion

    }
}
