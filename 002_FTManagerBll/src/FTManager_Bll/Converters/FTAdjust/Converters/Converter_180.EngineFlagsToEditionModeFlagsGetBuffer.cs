/*
 * Turns sections of Ajuste.Config into ByteArray buffers, one private method per section. The flag
 * sections set each setting into a fixed-size BitArray at a fixed index, then hand it to
 * BitMisc.FromReverseBitArray and append the resulting bytes. The angle and wheel-gap tables are
 * written as runs of UInt16 values, one group per entry, then padded with copies of the last entry
 * up to the table's capacity constant. Each method builds a new buffer, only reads Ajuste.Config
 * and assigns no field, so they do not depend on being called in any particular order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.Util;
using System;
using System.Collections;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_180 : IConverter
    {

        #region EngineFlags

        /// <summary>
        /// Packs 64 engine settings into one BitArray, with each setting at a fixed index. A
        /// two-state choice is written as a comparison, so the enum value named in the test gives 0
        /// and any other value gives 1. A numeric setting that spans several indices is split into
        /// its binary bits, and the most significant bit goes to the lowest index. Moving or
        /// resizing any field shifts the position of every setting read after it from the resulting
        /// bytes.
        /// </summary>
        private ByteArray EngineFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // All 64 bits start false. Every index from 0 to 63 is then assigned below, so no
            // position keeps that default by accident.
            BitArray bitArray = new BitArray(64, false);

            // Only Pistao writes 0. Every other EngineType value writes 1. The MainMap, TpsIdleMap
            // and FastMap blocks that follow work the same way, with TPS or Enabled as the value
            // that writes 0.
            if (Ajuste.Config.EngineFlags.EngineType == EngineFlagsType.EngineTypeEnum.Pistao)
                bitArray.Set(00, false);
            else
                bitArray.Set(00, true);

            if (Ajuste.Config.EngineFlags.MainMap == EngineFlagsType.MainMapEnum.TPS) 
                bitArray.Set(1, false); 
            else
                bitArray.Set(1,true);

            if (Ajuste.Config.EngineFlags.TpsIdleMap == EngineFlagsType.TpsIdleMapEnum.Enabled)
                bitArray.Set(2, false);
            else
                bitArray.Set(2, true);

            if (Ajuste.Config.EngineFlags.FastMap == EngineFlagsType.FastMapEnum.TPS)
                bitArray.Set(3, false);
            else
                bitArray.Set(3, true);

            // The value goes through Int16 into a one-int BitArray, where index 0 is its least
            // significant bit. Only the two lowest bits are kept, with the higher one first. For
            // example, WheelSensor 2 (binary 10) writes index 4 = 1 and index 5 = 0. A value of 4
            // writes 0 and 0. A value outside the Int16 range makes Convert.ToInt16 throw
            // OverflowException.
            BitArray bitwheelsensor = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
            bitArray.Set(4, bitwheelsensor[1]);
            bitArray.Set(5, bitwheelsensor[0]);

            if (Ajuste.Config.EngineFlags.WheelSensorEdge == EngineFlagsType.WheelSensorEdgeEnum.Subida)
                bitArray.Set(6, false);
            else
                bitArray.Set(6, true);

            // A three-bit field, also written most significant bit first. For example, CamSensor 5
            // (binary 101) writes index 7 = 1, index 8 = 0 and index 9 = 1. Bits above the third
            // are dropped.
            BitArray bitcamsensor = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
            bitArray.Set(7, bitcamsensor[2]);
            bitArray.Set(8, bitcamsensor[1]);
            bitArray.Set(9, bitcamsensor[0]);

            if (Ajuste.Config.EngineFlags.CamSensorEdge == EngineFlagsType.CamSensorEdgeEnum.Subida)
                bitArray.Set(10, false);
            else
                bitArray.Set(10, true);

            // Boolean settings such as this one go straight into their index, with no enum
            // comparison.
            bitArray.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

            if (Ajuste.Config.EngineFlags.WastedSpark == EngineFlagsType.WastedSparkEnum.Normal)
                bitArray.Set(12, false);
            else
                bitArray.Set(12, true);

            if (Ajuste.Config.EngineFlags.Coil == EngineFlagsType.CoilEnum.Single)
                bitArray.Set(13, false);
            else
                bitArray.Set(13, true);

            bitArray.Set(14, Ajuste.Config.EngineFlags.Distributor);

            // IgnOutputEdge takes three bits at indices 15 to 17, most significant first.
            // BankA_Mode and BankB_Mode below are packed the same way, at 21 to 23 and 25 to 27.
            BitArray bitignoutputedge = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
            bitArray.Set(15, bitignoutputedge[2]);
            bitArray.Set(16, bitignoutputedge[1]);
            bitArray.Set(17, bitignoutputedge[0]);

            bitArray.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);
            // Index 19 is written as 1 whatever the configuration holds.
            bitArray.Set(19, true);
            bitArray.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

            BitArray bitbanka = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
            bitArray.Set(21, bitbanka[2]);
            bitArray.Set(22, bitbanka[1]);
            bitArray.Set(23, bitbanka[0]);

            bitArray.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

            BitArray bitbankb = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
            bitArray.Set(25, bitbankb[2]);
            bitArray.Set(26, bitbankb[1]);
            bitArray.Set(27, bitbankb[0]);

            // From here on, multi-bit fields go through Convert.ToByte, which throws
            // OverflowException for values below 0 or above 255. Only the two lowest bits are
            // kept. For example, AngleMode 1 writes index 28 = 0 and index 29 = 1.
            BitArray bitanglemode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
            bitArray.Set(28, bitanglemode[1]);
            bitArray.Set(29, bitanglemode[0]);

            // Indices 30 and 31 are written as 0 for every configuration.
            bitArray.Set(30, false);

            bitArray.Set(31, false);

            bitArray.Set(32, Ajuste.Config.EngineFlags.StartUpA);

            bitArray.Set(33, Ajuste.Config.EngineFlags.StartUpB);

            bitArray.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);

            bitArray.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

            // WheelCamSensorCondMode fills indices 36 and 37, higher bit first.
            BitArray bitwheelcamsensorcond = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
            bitArray.Set(36, bitwheelcamsensorcond[1]);
            bitArray.Set(37, bitwheelcamsensorcond[0]);

            bitArray.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

            // WheelType takes three bits. For example, 6 (binary 110) writes index 39 = 1, index
            // 40 = 1 and index 41 = 0.
            BitArray bitWheelType = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
            bitArray.Set(39, bitWheelType[2]);
            bitArray.Set(40, bitWheelType[1]);
            bitArray.Set(41, bitWheelType[0]);

            bitArray.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

            // HardCutMode, MSDCutType, DwellMode and HardCut_ValueMode are each two-bit fields.
            // They all use this same higher-bit-first order.
            BitArray bitHardCutMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
            bitArray.Set(43, bitHardCutMode[1]);
            bitArray.Set(44, bitHardCutMode[0]);

            bitArray.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);

            bitArray.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);

            bitArray.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);

            bitArray.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

            BitArray bitMSDCutMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
            bitArray.Set(49, bitMSDCutMode[1]);
            bitArray.Set(50, bitMSDCutMode[0]);

            bitArray.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);

            bitArray.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);

            bitArray.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

            BitArray bitDwellMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
            bitArray.Set(54, bitDwellMode[1]);
            bitArray.Set(55, bitDwellMode[0]);

            bitArray.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);

            bitArray.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);

            bitArray.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);

            bitArray.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

            BitArray bitHardCutValueMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCut_ValueMode) });
            bitArray.Set(60, bitHardCutValueMode[1]);
            bitArray.Set(61, bitHardCutValueMode[0]);

            bitArray.Set(62, Ajuste.Config.EngineFlags.CamSensor_SyncOnly);

            // Index 63 is 1 only when the decoder mode is Multiplos. Any other mode writes 0.
            bitArray.Set(63, Ajuste.Config.EngineFlags.CamSensor_DecoderMode == EngineFlagsType.CamSensorDecoderModeEnum.Multiplos);

            // The converted bytes are appended as one block. The index-to-byte order is decided by
            // BitMisc.FromReverseBitArray, so the indices above only have meaning together with
            // that helper.
            Byte[] array = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(array);
            return buffer;
        }

        #endregion EngineFlags

        #region EngineFlags2

        /// <summary>
        /// Packs the second engine-flag section into 16 bits. Only indices 0 to 6 are assigned, so
        /// indices 7 to 15 keep the false set by the constructor and are always written as 0.
        /// </summary>
        private ByteArray EngineFlags2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitArray = new BitArray(16, false);

            bitArray.Set(0, Ajuste.Config.EngineFlags2.BankAFastInj_EN);

            bitArray.Set(1, Ajuste.Config.EngineFlags2.BankBFastInj_EN);

            bitArray.Set(02, Ajuste.Config.EngineFlags2.HardCut_UseHiResRPM);

            // HardCut_CustomIgnMode is a two-bit field at indices 3 and 4, higher bit first. For
            // example, a value of 1 writes index 3 = 0 and index 4 = 1. HardCut_RPMOption below
            // uses indices 5 and 6 the same way.
            BitArray bitdata = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags2.HardCut_CustomIgnMode) });
            bitArray.Set(3, bitdata[1]);
            bitArray.Set(4, bitdata[0]);

            BitArray bitdata2 = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.EngineFlags2.HardCut_RPMOption) });
            bitArray.Set(5, bitdata2[1]);
            bitArray.Set(6, bitdata2[0]);

            Byte[] array = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(array);
            return buffer;
        }
        #endregion EngineFlags2

        #region AuxOutFlags7

        /// <summary>
        /// Packs the AuxOutFlags7 section into 64 bits. It follows the same scheme as the engine
        /// flags: booleans go directly into their index, and numeric modes are split higher bit
        /// first. All indices from 0 to 63 are assigned.
        /// </summary>
        private ByteArray AuxOutFlags7_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitArray = new BitArray(64, false);

            // Nitro1_Mode is the only four-bit field here. For example, a value of 6 (binary 0110)
            // writes index 0 = 0, index 1 = 1, index 2 = 1 and index 3 = 0. Values of 16 or more
            // lose their upper bits.
            BitArray bitNitro1_Mode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Nitro1_Mode) });
            bitArray.Set(0, bitNitro1_Mode[3]);
            bitArray.Set(1, bitNitro1_Mode[2]);
            bitArray.Set(2, bitNitro1_Mode[1]);
            bitArray.Set(3, bitNitro1_Mode[0]);

            bitArray.Set(4, Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc);

            bitArray.Set(5, Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc);

            bitArray.Set(6, Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN);

            BitArray bitBracket_PreStagingOut_Mode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode) });
            // Only the lowest bit of Bracket_PreStagingOut_Mode is written. A value of 2 would
            // therefore write 0 at index 7.
            bitArray.Set(07, bitBracket_PreStagingOut_Mode[0]);

            BitArray bitBracket_PreStagingOut_EnableMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode) });
            // Bracket_PreStagingOut_EnableMode takes three bits at indices 8 to 10, most
            // significant first.
            bitArray.Set(08, bitBracket_PreStagingOut_EnableMode[2]);
            bitArray.Set(09, bitBracket_PreStagingOut_EnableMode[1]);
            bitArray.Set(10, bitBracket_PreStagingOut_EnableMode[0]);

            bitArray.Set(11, Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv);

            bitArray.Set(12, Ajuste.Config.AuxOutFlags7.DialBoard_EN);

            bitArray.Set(13, Ajuste.Config.AuxOutFlags7.ThrottleStop_TimerRunMode);

            bitArray.Set(14, Ajuste.Config.AuxOutFlags7.ThrottleStop_OutConfig);

            bitArray.Set(15, Ajuste.Config.AuxOutFlags7.ThrottleStop_Out_Inv);

            bitArray.Set(16, Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpUp_Inv);

            bitArray.Set(17, Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpDown_Inv);

            bitArray.Set(18, Ajuste.Config.AuxOutFlags7.ThrottleStop_SuperBump_Inv);

            bitArray.Set(19, Ajuste.Config.AuxOutFlags7.ThrottleStop_EN);

            bitArray.Set(20, Ajuste.Config.AuxOutFlags7.FuelCalc_Cons_EN);

            bitArray.Set(21, Ajuste.Config.AuxOutFlags7.FuelCalc_RstOnlyStopped);

            bitArray.Set(22, Ajuste.Config.AuxOutFlags7.FuelCalc_DensiCustom);

            bitArray.Set(23, Ajuste.Config.AuxOutFlags7.FuelCalc_EN);

            // Index 24 takes the lowest bit of GearDetect_SpdSrc. Any higher bits are not written.
            BitArray bitFuelCalc_SpdSrc = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc) });
            bitArray.Set(24, bitFuelCalc_SpdSrc[0]);

            bitArray.Set(25, Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN);

            bitArray.Set(26, Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN);

            bitArray.Set(27, Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN);

            bitArray.Set(28, Ajuste.Config.AuxOutFlags7.Sm_CalibInv);

            bitArray.Set(29, Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv);

            bitArray.Set(30, Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv);

            bitArray.Set(31, Ajuste.Config.AuxOutFlags7.JetSkiDirCtrl_EN);

            BitArray bitLockup_ON_EnableMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode) });
            // The two lockup enable modes are two-bit fields, at indices 32–33 and 34–35.
            bitArray.Set(32, bitLockup_ON_EnableMode[1]);
            bitArray.Set(33, bitLockup_ON_EnableMode[0]);

            BitArray bitLockup_OFF_EnableMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode) });
            bitArray.Set(34, bitLockup_OFF_EnableMode[1]);
            bitArray.Set(35, bitLockup_OFF_EnableMode[0]);

            bitArray.Set(36, Ajuste.Config.AuxOutFlags7.StarterBtn_On_Inv);

            bitArray.Set(37, Ajuste.Config.AuxOutFlags7.StarterBtn_Off_Inv);

            bitArray.Set(38, Ajuste.Config.AuxOutFlags7.IgnitionByEvent_EN);

            bitArray.Set(39, Ajuste.Config.AuxOutFlags7.MAFCtrl_EN);

            bitArray.Set(40, Ajuste.Config.AuxOutFlags7.BlockStartOnSplash);

            bitArray.Set(41, Ajuste.Config.AuxOutFlags7.NoWake_EN);

            bitArray.Set(42, Ajuste.Config.AuxOutFlags7.JetSki_SpeedLim_EN);

            bitArray.Set(43, Ajuste.Config.AuxOutFlags7.NoWake_Btn_Inv);

            BitArray bitStepMotorModel = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.StepMotorModel) });
            bitArray.Set(44, bitStepMotorModel[1]);
            bitArray.Set(45, bitStepMotorModel[0]);

            bitArray.Set(46, Ajuste.Config.AuxOutFlags7.DataLoggerStartTPS_EN);

            bitArray.Set(47, Ajuste.Config.AuxOutFlags7.MAF_InputInvert);

            bitArray.Set(48, Ajuste.Config.AuxOutFlags7.PWC_ForwardDelay_EN);

            bitArray.Set(49, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_FlexFuelComp_EN);

            bitArray.Set(50, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_MAPComp_EN);

            bitArray.Set(51, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearBasedComp_EN);

            bitArray.Set(52, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearChangeComp_EN);

            bitArray.Set(53, Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_AirTempComp_EN);

            // vehicleMode fills indices 54 and 55. For example, 2 writes index 54 = 1 and index 55
            // = 0.
            BitArray bitvehicleMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.vehicleMode) });
            bitArray.Set(54, bitvehicleMode[1]);
            bitArray.Set(55, bitvehicleMode[0]);

            bitArray.Set(56, Ajuste.Config.AuxOutFlags7.LaunchCtrl_EN);

            BitArray bitEletro2_Source = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Eletro2_Source) });
            // Eletro2_Source is a three-bit field. Ac_RPM_Source and TimeBasedOut_RPM_Source after
            // it are two-bit fields, and these close the last indices up to 63.
            bitArray.Set(57, bitEletro2_Source[2]);
            bitArray.Set(58, bitEletro2_Source[1]);
            bitArray.Set(59, bitEletro2_Source[0]);

            BitArray bitAC_RPM_Source = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.Ac_RPM_Source) });
            bitArray.Set(60, bitAC_RPM_Source[1]);
            bitArray.Set(61, bitAC_RPM_Source[0]);

            BitArray bitTimeBasedOut_RPM_Source = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags7.TimeBasedOut_RPM_Source) });
            bitArray.Set(62, bitTimeBasedOut_RPM_Source[1]);
            bitArray.Set(63, bitTimeBasedOut_RPM_Source[0]);

            Byte[] array = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(array);
            return buffer;
        }
        #endregion AuxOutFlags7

        #region AuxOutFlags8

        /// <summary>
        /// Packs the AuxOutFlags8 section into 64 bits. Only indices 0 to 50 are assigned, so 51 to
        /// 63 stay false and are always written as 0. A new setting would go into one of those free
        /// indices.
        /// </summary>
        private ByteArray AuxOutFlags8_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitArray = new BitArray(64, false);

            bitArray.Set(00, Ajuste.Config.AuxOutFlags8.ABS_Module);

            bitArray.Set(01, Ajuste.Config.AuxOutFlags8.External_Tcu_Control_En);

            bitArray.Set(02, Ajuste.Config.AuxOutFlags8.Receive_DSG_CanOemData);

            BitArray bitThreeStepInputMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.ThreeStepInputMode) });
            // ThreeStepInputMode uses indices 3 and 4, higher bit first. MainRelayMode at 13–14
            // and TCU_TorqueMode at 42–43 work the same way.
            bitArray.Set(03, bitThreeStepInputMode[1]);
            bitArray.Set(04, bitThreeStepInputMode[0]);

            bitArray.Set(05, Ajuste.Config.AuxOutFlags8.Jsk_Act_Neutral_DuringTwostep_EN);

            bitArray.Set(06, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_En);

            bitArray.Set(07, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_Out_Inv);

            bitArray.Set(08, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_2Step_On);

            bitArray.Set(09, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_3Step_On);

            bitArray.Set(10, Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_Idle_On);

            bitArray.Set(11, Ajuste.Config.AuxOutFlags8.GCM_StrainGauge_InvInput);

            bitArray.Set(12, Ajuste.Config.AuxOutFlags8.GCM_BlipEN);

            BitArray bitMainRelayMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.MainRelayMode) });
            bitArray.Set(13, bitMainRelayMode[1]);
            bitArray.Set(14, bitMainRelayMode[0]);

            bitArray.Set(15, Ajuste.Config.AuxOutFlags8.MainRelay_Out_Inv);

            bitArray.Set(16, Ajuste.Config.AuxOutFlags8.MainRelay_TurnOffEngineStop);

            bitArray.Set(17, Ajuste.Config.AuxOutFlags8.MainRelay_En);

            bitArray.Set(18, Ajuste.Config.AuxOutFlags8.WMI_Ctrl_En);

            BitArray bitWMIFunctionEn = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.WMI_FunctionEn) });
            // WMI_FunctionEn and WMI_ModeCtrl are three-bit fields. For example, WMI_ModeCtrl 3
            // (binary 011) writes index 22 = 0, index 23 = 1 and index 24 = 1.
            bitArray.Set(19, bitWMIFunctionEn[2]);
            bitArray.Set(20, bitWMIFunctionEn[1]);
            bitArray.Set(21, bitWMIFunctionEn[0]);

            BitArray bitWMICtrlMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.WMI_ModeCtrl) });
            bitArray.Set(22, bitWMICtrlMode[2]);
            bitArray.Set(23, bitWMICtrlMode[1]);
            bitArray.Set(24, bitWMICtrlMode[0]);

            bitArray.Set(25, Ajuste.Config.AuxOutFlags8.WMI_AirTempMinProt_En);

            bitArray.Set(26, Ajuste.Config.AuxOutFlags8.WMI_EngineTempMinProt_En);

            bitArray.Set(27, Ajuste.Config.AuxOutFlags8.WMI_EgtTempMinProt_En);

            bitArray.Set(28, Ajuste.Config.AuxOutFlags8.WMI_TankLevelProt_En);

            bitArray.Set(29, Ajuste.Config.AuxOutFlags8.WMI_2Step_EN);

            bitArray.Set(30, Ajuste.Config.AuxOutFlags8.WMI_3Step_EN);

            bitArray.Set(31, Ajuste.Config.AuxOutFlags8.WMI_Burnout_EN);

            bitArray.Set(32, Ajuste.Config.AuxOutFlags8.WMI_TPS_ProgOut_EN);

            bitArray.Set(33, Ajuste.Config.AuxOutFlags8.WMI_PumpOut_Inv);

            bitArray.Set(34, Ajuste.Config.AuxOutFlags8.WMI_SolenoidOut_Inv);

            bitArray.Set(35, Ajuste.Config.AuxOutFlags8.WMI_Button_Inv);

            bitArray.Set(36, Ajuste.Config.AuxOutFlags8.GCM_AnalogGearDetect_Inv);

            bitArray.Set(37, Ajuste.Config.AuxOutFlags8.Blip_Out_En);

            bitArray.Set(38, Ajuste.Config.AuxOutFlags8.Blip_Out_Inv);

            BitArray bitBlip_InputMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.Blip_InputMode) });
            // Blip_InputMode takes three bits at indices 39 to 41, most significant first.
            bitArray.Set(39, bitBlip_InputMode[2]);
            bitArray.Set(40, bitBlip_InputMode[1]);
            bitArray.Set(41, bitBlip_InputMode[0]);

            BitArray bitTCU_TorqueMode = new BitArray(new Byte[] { Convert.ToByte(Ajuste.Config.AuxOutFlags8.TCU_TorqueMode) });
            bitArray.Set(42, bitTCU_TorqueMode[1]);
            bitArray.Set(43, bitTCU_TorqueMode[0]);

            bitArray.Set(44, Ajuste.Config.AuxOutFlags8.TCU_SimulateSpeed);

            bitArray.Set(45, Ajuste.Config.AuxOutFlags8.FuelPressRefComp_EN);

            // FuelPressRefCompMode is written directly as a boolean here, not split like the other
            // mode fields.
            bitArray.Set(46, Ajuste.Config.AuxOutFlags8.FuelPressRefCompMode);

            bitArray.Set(47, Ajuste.Config.AuxOutFlags8.EGateOverloadProt_En);

            bitArray.Set(48, Ajuste.Config.AuxOutFlags8.FuelPressRefComp_B_EN);

            bitArray.Set(49, Ajuste.Config.AuxOutFlags8.TCU_ReadCanABSData);

            bitArray.Set(50, Ajuste.Config.AuxOutFlags8.CANOEM_Audi_SendRPM);

            // As in the other flag methods, the byte order of the result is decided by
            // BitMisc.FromReverseBitArray.
            Byte[] array = BitMisc.FromReverseBitArray(bitArray);
            buffer.Add(array);
            return buffer;
        }
        #endregion AuxOutFlags8

        #region InjAngleTable

        /// <summary>
        /// Writes each injection angle entry as three UInt16 values: output, bank and angle.
        /// Entries follow the order in which Table.Keys enumerates them, not a sort. The buffer
        /// ends up holding the larger of Count and INJANGLETABLECAPACITY triples.
        /// </summary>
        private ByteArray InjAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();


            InjectionAngleItem item = null;
            foreach (Int32 key in Ajuste.Config.InjAngleTable.Table.Keys)
            {
                // item is declared outside the loop, so after the loop it still holds the last
                // entry enumerated. The padding loop reuses it.
                item = Ajuste.Config.InjAngleTable.Table[key];

                buffer.Add(Convert.ToUInt16(item.Saida));
                buffer.Add(Convert.ToUInt16(item.Bancada));
                // The angle is stored scaled by ten, so 12.5 becomes 125. Convert.ToUInt16 rounds
                // any remaining fraction to the nearest integer. It throws OverflowException if
                // the scaled angle is negative or above 65535.
                buffer.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            // Padding repeats the last entry read until INJANGLETABLECAPACITY entries are written,
            // so the buffer length stays fixed no matter how many entries were configured. With an
            // empty table item is never set inside the loop above, and zeros are written. If Count is already at or above the capacity, this loop does not run and
            // nothing is padded.
            for (Int32 i = 0; i < InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
            {
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Saida));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Bancada));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Angulo * 10));
            }

            return buffer;
        }
        #endregion InjAngleTable

        #region IgnAngleTable

        /// <summary>
        /// Writes each ignition angle entry as two UInt16 values, output and angle. Entries follow
        /// the enumeration order of Table.Keys, and the padding step is the same as for the
        /// injection table.
        /// </summary>
        private ByteArray IgnAngleTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            IgnitionAngleItem item = null;
            foreach (Int32 key in Ajuste.Config.IgnAngleTable.Table.Keys)
            {
                item = Ajuste.Config.IgnAngleTable.Table[key];

                buffer.Add(Convert.ToUInt16(item.Saida));
                // The angle is scaled by ten, so for example 7.5 becomes 75. A negative angle
                // makes Convert.ToUInt16 throw OverflowException.
                buffer.Add(Convert.ToUInt16(item.Angulo * 10));
            }

            // The table is padded up to IGNANGLETABLECAPACITY by repeating the last entry. An
            // empty table leaves item unset, and zeros are written. If Count is at or above the
            // capacity, nothing is padded.
            for (Int32 i = 0; i < IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
            {
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Saida));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Angulo * 10));
            }

            return buffer;
        }
        #endregion IgnAngleTable

        #region WheelGapTable

        /// <summary>
        /// Writes each wheel gap entry as three UInt16 values: teeth in the gap, teeth to the next
        /// gap, and threshold. Entries follow the order of Table.Keys. If Count is at or above
        /// WHEELGAPSETUPTABLECAPACITY, the padding loop does not run.
        /// </summary>
        private ByteArray WheelGapTable_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            WheelGapSetupItem item = null;
            foreach (Int32 key in Ajuste.Config.WheelGapTable.Table.Keys)
            {
                item = Ajuste.Config.WheelGapTable.Table[key];

                buffer.Add(Convert.ToUInt16(item.GapTeeth));
                buffer.Add(Convert.ToUInt16(item.TeethNextGap));
                // The threshold is stored in thousandths, so 0.35 becomes 350. Results above 65535
                // or below 0 make Convert.ToUInt16 throw OverflowException.
                buffer.Add(Convert.ToUInt16(item.Threshold * 1000));
            }

            // The table is padded up to WHEELGAPSETUPTABLECAPACITY with copies of the last gap
            // entry. An empty table gets zeros.
            for (Int32 i = 0; i < WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
            {
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.GapTeeth));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.TeethNextGap));
                buffer.Add(item == null ? (UInt16)0 : Convert.ToUInt16(item.Threshold * 1000));
            }

            return buffer;
        }
        #endregion WheelGapTable

        #region EditionModeFlags

        /// <summary>
        /// Packs sixteen editor mode choices into 16 bits, with all indices assigned. For each
        /// table mode, Simples writes 0 and any other value writes 1.
        /// </summary>
        private ByteArray EditionModeFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitField = new BitArray(16, false);

            if (Ajuste.Config.EditionModeFlags.InjTableMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bitField.Set(00, false);
            else
                bitField.Set(00, true);

            if (Ajuste.Config.EditionModeFlags.IgnTableMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bitField.Set(1, false);
            else
                bitField.Set(1, true);

            if (Ajuste.Config.EditionModeFlags.InjFastInject == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bitField.Set(2, false);
            else
                bitField.Set(2, true);

            if (Ajuste.Config.EditionModeFlags.InjAngleTableMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bitField.Set(03, false);
            else
                bitField.Set(03, true);

            if (Ajuste.Config.EditionModeFlags.IgnAngleTableMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bitField.Set(04, false);
            else
                bitField.Set(04, true);

            if (Ajuste.Config.EditionModeFlags.WheelTypeMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bitField.Set(05, false);
            else
                bitField.Set(05, true);

            if (Ajuste.Config.EditionModeFlags.DataloggerMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bitField.Set(06, false);
            else
                bitField.Set(06, true);

            // The two pin modes compare against Auto instead. Auto writes 0 and any other value
            // writes 1.
            if (Ajuste.Config.EditionModeFlags.InjPinMode == FlagsType.EditionModeFlagsType.PinModeEnum.Auto)
                bitField.Set(07, false);
            else
                bitField.Set(07, true);

            if (Ajuste.Config.EditionModeFlags.IgnPinMode == FlagsType.EditionModeFlagsType.PinModeEnum.Auto)
                bitField.Set(08, false);
            else
                bitField.Set(08, true);

            if (Ajuste.Config.EditionModeFlags.IdleEditionMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bitField.Set(09, false);
            else
                bitField.Set(09, true);

            if (Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bitField.Set(10, false);
            else
                bitField.Set(10, true);

            if (Ajuste.Config.EditionModeFlags.RpmSettingsMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bitField.Set(11, false);
            else
                bitField.Set(11, true);

            if (Ajuste.Config.EditionModeFlags.WestgateControlMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bitField.Set(12, false);
            else
                bitField.Set(12, true);

            if (Ajuste.Config.EditionModeFlags.TractionControlMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bitField.Set(13, false);
            else
                bitField.Set(13, true);

            if (Ajuste.Config.EditionModeFlags.WestgateControl2Mode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bitField.Set(14, false);
            else
                bitField.Set(14, true);

            if (Ajuste.Config.EditionModeFlags.EGate_ControlMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples)
                bitField.Set(15, false);
            else
                bitField.Set(15, true);


            // The result is converted with the same helper as the other flag sections and appended
            // as the only content of the buffer.
            Byte[] array = BitMisc.FromReverseBitArray(bitField);
            buffer.Add(array);
            return buffer;
        }

        #endregion EditionModeFlags

    }
}
