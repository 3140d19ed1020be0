/*
 * Decodes raw buffers into the shared Ajuste.Config settings. Four flag blocks unpack single bits
 * and small bit groups into booleans, enum values and one raw number. Three record readers walk a
 * buffer with a running offset and scale unsigned or signed 16-bit values into doubles. Each flag
 * method first turns the bytes into a bit sequence with BitMisc.ToReverseBitArray, rejects a
 * sequence shorter than its block size, and only then assigns properties, so a short buffer leaves
 * the settings unchanged. Multi-bit fields are rebuilt by listing bits from the highest index
 * down, which makes the lowest index the most significant bit of the field.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_183 : IConverter
    {

        /// <summary>
        /// Unpacks the 64-bit AuxOutFlags7 block in ascending index order. Single bits become
        /// booleans, and groups of one to four bits become enum values through TryParseEnum, which
        /// is given the decoded integer together with the property's current value.
        /// </summary>
        private void AuxOutFlags7_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            // The bit indices used below are positions in this reversed array, not raw byte and
            // bit positions in the buffer; how buffer bytes map to indices is decided by
            // ToReverseBitArray.
            System.Collections.BitArray bitArray = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // The guard runs before any assignment, so a buffer too short to hold all 64 flag bits
            // throws InvalidOperationException and leaves AuxOutFlags7 as it was.
            if (bitArray.Count < 64)
            {
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            }

            // Four-bit field at indices 0-3. BitArray.CopyTo places element 0 in the least
            // significant bit of the byte, so listing index 3 first makes index 0 the top bit. For
            // example, indices 0-3 = 1,0,0,0 gives the array {0,0,0,1} and the value 8, while
            // 0,0,1,1 gives 3.
            byte[] nitro1ModeValue = new byte[1];
            System.Collections.BitArray nitro1ModeBits = new System.Collections.BitArray(new bool[] { bitArray.Get(3), bitArray.Get(2), bitArray.Get(1), bitArray.Get(0) });
            nitro1ModeBits.CopyTo(nitro1ModeValue, 0);
            // The decoded integer, 0-15 here, is passed to TryParseEnum along with the current
            // Nitro1_Mode, and the result is assigned back to the same property.
            Ajuste.Config.AuxOutFlags7.Nitro1_Mode = ((int)nitro1ModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Nitro1_Mode);
            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc = bitArray[4];
            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc = bitArray[5];
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN = bitArray[6];
            // One-bit enum field: the one-element BitArray yields 0 or 1, which TryParseEnum turns
            // into the Bracket_PreStagingOut_Mode enum type.
            byte[] bracketPreStagingOutModeValue = new byte[1];
            System.Collections.BitArray bracketPreStagingOutModeBits = new System.Collections.BitArray(new bool[] { bitArray.Get(7) });
            bracketPreStagingOutModeBits.CopyTo(bracketPreStagingOutModeValue, 0);
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode = ((int)bracketPreStagingOutModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode);
            // Three-bit field at indices 8-10, with index 8 as its top bit, so values range 0-7.
            // For example, indices 8,9,10 = 1,0,1 gives 4+1 = 5.
            byte[] bracketPreStagingOutEnableModeValue = new byte[1];
            System.Collections.BitArray bracketPreStagingOutEnableModeBits = new System.Collections.BitArray(new bool[] { bitArray.Get(10), bitArray.Get(9), bitArray.Get(8) });
            bracketPreStagingOutEnableModeBits.CopyTo(bracketPreStagingOutEnableModeValue, 0);
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode = ((int)bracketPreStagingOutEnableModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode);
            // Indices 11-23 are single flags copied straight across, where a set bit means true.
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv = bitArray[11];
            Ajuste.Config.AuxOutFlags7.DialBoard_EN = bitArray[12];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_TimerRunMode = bitArray[13];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_OutConfig = bitArray[14];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_Out_Inv = bitArray[15];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpUp_Inv = bitArray[16];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpDown_Inv = bitArray[17];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_SuperBump_Inv = bitArray[18];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_EN = bitArray[19];
            Ajuste.Config.AuxOutFlags7.FuelCalc_Cons_EN = bitArray[20];
            Ajuste.Config.AuxOutFlags7.FuelCalc_RstOnlyStopped = bitArray[21];
            Ajuste.Config.AuxOutFlags7.FuelCalc_DensiCustom = bitArray[22];
            Ajuste.Config.AuxOutFlags7.FuelCalc_EN = bitArray[23];
            // Index 24 alone decides GearDetect_SpdSrc, so only the integers 0 and 1 reach
            // TryParseEnum here.
            byte[] gearDetectSpdSrcValue = new byte[1];
            System.Collections.BitArray gearDetectSpdSrcBits = new System.Collections.BitArray(new bool[] { bitArray.Get(24) });
            gearDetectSpdSrcBits.CopyTo(gearDetectSpdSrcValue, 0);
            Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc = ((int)gearDetectSpdSrcValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc);
            Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN = bitArray[25];
            Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN = bitArray[26];
            Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN = bitArray[27];
            Ajuste.Config.AuxOutFlags7.Sm_CalibInv = bitArray[28];
            Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv = bitArray[29];
            Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv = bitArray[30];
            Ajuste.Config.AuxOutFlags7.JetSkiDirCtrl_EN = bitArray[31];
            // Two-bit fields follow the same rule, with the lower index as the high bit. Indices
            // 32,33 = 1,0 gives 2, and 0,1 gives 1.
            byte[] lockupOnEnableModeValue = new byte[1];
            System.Collections.BitArray lockupOnEnableModeBits = new System.Collections.BitArray(new bool[] { bitArray.Get(33), bitArray.Get(32) });
            lockupOnEnableModeBits.CopyTo(lockupOnEnableModeValue, 0);
            Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode = ((int)lockupOnEnableModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode);
            byte[] lockupOffEnableModeValue = new byte[1];
            System.Collections.BitArray lockupOffEnableModeBits = new System.Collections.BitArray(new bool[] { bitArray.Get(35), bitArray.Get(34) });
            lockupOffEnableModeBits.CopyTo(lockupOffEnableModeValue, 0);
            Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode = ((int)lockupOffEnableModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode);
            Ajuste.Config.AuxOutFlags7.StarterBtn_On_Inv = bitArray[36];
            Ajuste.Config.AuxOutFlags7.StarterBtn_Off_Inv = bitArray[37];
            Ajuste.Config.AuxOutFlags7.IgnitionByEvent_EN = bitArray[38];
            Ajuste.Config.AuxOutFlags7.MAFCtrl_EN = bitArray[39];
            Ajuste.Config.AuxOutFlags7.BlockStartOnSplash = bitArray[40];
            Ajuste.Config.AuxOutFlags7.NoWake_EN = bitArray[41];
            Ajuste.Config.AuxOutFlags7.JetSki_SpeedLim_EN = bitArray[42];
            Ajuste.Config.AuxOutFlags7.NoWake_Btn_Inv = bitArray[43];
            // Indices 44-45 give a 0-3 value for StepMotorModel. Like every group in this method,
            // they are listed in descending order.
            byte[] stepMotorModelValue = new byte[1];
            System.Collections.BitArray stepMotorModelBits = new System.Collections.BitArray(new bool[] { bitArray.Get(45), bitArray.Get(44) });
            stepMotorModelBits.CopyTo(stepMotorModelValue, 0);
            Ajuste.Config.AuxOutFlags7.StepMotorModel = ((int)stepMotorModelValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.StepMotorModel);
            Ajuste.Config.AuxOutFlags7.DataLoggerStartTPS_EN = bitArray[46];
            Ajuste.Config.AuxOutFlags7.MAF_InputInvert = bitArray[47];
            Ajuste.Config.AuxOutFlags7.PWC_ForwardDelay_EN = bitArray[48];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_FlexFuelComp_EN = bitArray[49];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_MAPComp_EN = bitArray[50];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearBasedComp_EN = bitArray[51];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearChangeComp_EN = bitArray[52];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_AirTempComp_EN = bitArray[53];
            // vehicleMode comes from indices 54-55 and is decoded to 0-3, with index 54 as the
            // high bit.
            byte[] vehicleModeValue = new byte[1];
            System.Collections.BitArray vehicleModeBits = new System.Collections.BitArray(new bool[] { bitArray.Get(55), bitArray.Get(54) });
            vehicleModeBits.CopyTo(vehicleModeValue, 0);
            Ajuste.Config.AuxOutFlags7.vehicleMode = ((int)vehicleModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.vehicleMode);
            Ajuste.Config.AuxOutFlags7.LaunchCtrl_EN = bitArray[56];
            // Three-bit field at indices 57-59 giving 0-7. For example, indices 57,58,59 = 0,1,1
            // gives 2+1 = 3.
            byte[] eletro2SourceValue = new byte[1];
            System.Collections.BitArray eletro2SourceBits = new System.Collections.BitArray(new bool[] { bitArray.Get(59), bitArray.Get(58), bitArray.Get(57) });
            eletro2SourceBits.CopyTo(eletro2SourceValue, 0);
            Ajuste.Config.AuxOutFlags7.Eletro2_Source = ((int)eletro2SourceValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Eletro2_Source);
            byte[] acRpmSourceValue = new byte[1];
            System.Collections.BitArray acRpmSourceBits = new System.Collections.BitArray(new bool[] { bitArray.Get(61), bitArray.Get(60) });
            acRpmSourceBits.CopyTo(acRpmSourceValue, 0);
            Ajuste.Config.AuxOutFlags7.Ac_RPM_Source = ((int)acRpmSourceValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Ac_RPM_Source);
            // Indices 62 and 63 fill the final field, so this method reads every one of the 64
            // bits the guard requires.
            byte[] timeBasedOutRpmSourceValue = new byte[1];
            System.Collections.BitArray timeBasedOutRpmSourceBits = new System.Collections.BitArray(new bool[] { bitArray.Get(63), bitArray.Get(62) });
            timeBasedOutRpmSourceBits.CopyTo(timeBasedOutRpmSourceValue, 0);
            Ajuste.Config.AuxOutFlags7.TimeBasedOut_RPM_Source = ((int)timeBasedOutRpmSourceValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.TimeBasedOut_RPM_Source);
        }

        /// <summary>
        /// Unpacks the AuxOutFlags8 block with the same reversed-bit layout and descending-order
        /// group decoding as AuxOutFlags7. It requires at least 64 bits and reads indices 0 through
        /// 54.
        /// </summary>
        private void AuxOutFlags8_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            System.Collections.BitArray bitArray = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check runs before any assignment, so a short buffer throws without touching
            // AuxOutFlags8.
            if (bitArray.Count < 64)
            {
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            }

            // Indices 0-2 are single booleans, where a set bit means true.
            Ajuste.Config.AuxOutFlags8.ABS_Module = bitArray[0];
            Ajuste.Config.AuxOutFlags8.External_Tcu_Control_En = bitArray[1];
            Ajuste.Config.AuxOutFlags8.Receive_DSG_CanOemData = bitArray[2];
            // Two-bit field at indices 3-4, with index 3 as the high bit. Indices 3,4 = 1,1 gives
            // 3, and 0,1 gives 1.
            byte[] threeStepInputModeValue = new byte[1];
            System.Collections.BitArray threeStepInputModeBits = new System.Collections.BitArray(new bool[] { bitArray.Get(4), bitArray.Get(3) });
            threeStepInputModeBits.CopyTo(threeStepInputModeValue, 0);
            Ajuste.Config.AuxOutFlags8.ThreeStepInputMode = ((int)threeStepInputModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags8.ThreeStepInputMode);
            Ajuste.Config.AuxOutFlags8.Jsk_Act_Neutral_DuringTwostep_EN = bitArray[5];
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_En = bitArray[6];
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_Out_Inv = bitArray[7];
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_2Step_On = bitArray[8];
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_3Step_On = bitArray[9];
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_Idle_On = bitArray[10];
            Ajuste.Config.AuxOutFlags8.GCM_StrainGauge_InvInput = bitArray[11];
            Ajuste.Config.AuxOutFlags8.GCM_BlipEN = bitArray[12];
            // MainRelayMode spans indices 13-14, so indices 13,14 = 1,0 decodes to 2.
            byte[] mainRelayModeValue = new byte[1];
            System.Collections.BitArray mainRelayModeBits = new System.Collections.BitArray(new bool[] { bitArray.Get(14), bitArray.Get(13) });
            mainRelayModeBits.CopyTo(mainRelayModeValue, 0);
            Ajuste.Config.AuxOutFlags8.MainRelayMode = ((int)mainRelayModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags8.MainRelayMode);
            Ajuste.Config.AuxOutFlags8.MainRelay_Out_Inv = bitArray[15];
            Ajuste.Config.AuxOutFlags8.MainRelay_TurnOffEngineStop = bitArray[16];
            Ajuste.Config.AuxOutFlags8.MainRelay_En = bitArray[17];
            Ajuste.Config.AuxOutFlags8.WMI_Ctrl_En = bitArray[18];
            // WMI_FunctionEn and WMI_ModeCtrl are adjacent three-bit fields at 19-21 and 22-24.
            // Each gives 0-7 with its lowest index as the high bit; for example, indices 22,23,24
            // = 1,1,0 gives 4+2 = 6.
            byte[] wmiFunctionEnValue = new byte[1];
            System.Collections.BitArray wmiFunctionEnBits = new System.Collections.BitArray(new bool[] { bitArray.Get(21), bitArray.Get(20), bitArray.Get(19) });
            wmiFunctionEnBits.CopyTo(wmiFunctionEnValue, 0);
            Ajuste.Config.AuxOutFlags8.WMI_FunctionEn = ((int)wmiFunctionEnValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags8.WMI_FunctionEn);
            byte[] wmiModeCtrlValue = new byte[1];
            System.Collections.BitArray wmiModeCtrlBits = new System.Collections.BitArray(new bool[] { bitArray.Get(24), bitArray.Get(23), bitArray.Get(22) });
            wmiModeCtrlBits.CopyTo(wmiModeCtrlValue, 0);
            Ajuste.Config.AuxOutFlags8.WMI_ModeCtrl = ((int)wmiModeCtrlValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags8.WMI_ModeCtrl);
            Ajuste.Config.AuxOutFlags8.WMI_AirTempMinProt_En = bitArray[25];
            Ajuste.Config.AuxOutFlags8.WMI_EngineTempMinProt_En = bitArray[26];
            Ajuste.Config.AuxOutFlags8.WMI_EgtTempMinProt_En = bitArray[27];
            Ajuste.Config.AuxOutFlags8.WMI_TankLevelProt_En = bitArray[28];
            Ajuste.Config.AuxOutFlags8.WMI_2Step_EN = bitArray[29];
            Ajuste.Config.AuxOutFlags8.WMI_3Step_EN = bitArray[30];
            Ajuste.Config.AuxOutFlags8.WMI_Burnout_EN = bitArray[31];
            Ajuste.Config.AuxOutFlags8.WMI_TPS_ProgOut_EN = bitArray[32];
            Ajuste.Config.AuxOutFlags8.WMI_PumpOut_Inv = bitArray[33];
            Ajuste.Config.AuxOutFlags8.WMI_SolenoidOut_Inv = bitArray[34];
            Ajuste.Config.AuxOutFlags8.WMI_Button_Inv = bitArray[35];
            Ajuste.Config.AuxOutFlags8.GCM_AnalogGearDetect_Inv = bitArray[36];
            Ajuste.Config.AuxOutFlags8.Blip_Out_En = bitArray[37];
            Ajuste.Config.AuxOutFlags8.Blip_Out_Inv = bitArray[38];
            // Blip_InputMode spans indices 39-41 and yields a 0-7 value before enum conversion.
            byte[] blipInputModeValue = new byte[1];
            System.Collections.BitArray blipInputModeBits = new System.Collections.BitArray(new bool[] { bitArray.Get(41), bitArray.Get(40), bitArray.Get(39) });
            blipInputModeBits.CopyTo(blipInputModeValue, 0);
            Ajuste.Config.AuxOutFlags8.Blip_InputMode = ((int)blipInputModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags8.Blip_InputMode);
            // TCU_TorqueMode spans indices 42-43 and yields a 0-3 value before enum conversion.
            byte[] tcuTorqueModeValue = new byte[1];
            System.Collections.BitArray tcuTorqueModeBits = new System.Collections.BitArray(new bool[] { bitArray.Get(43), bitArray.Get(42) });
            tcuTorqueModeBits.CopyTo(tcuTorqueModeValue, 0);
            Ajuste.Config.AuxOutFlags8.TCU_TorqueMode = ((int)tcuTorqueModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags8.TCU_TorqueMode);
            Ajuste.Config.AuxOutFlags8.TCU_SimulateSpeed = bitArray[44];
            Ajuste.Config.AuxOutFlags8.FuelPressRefComp_EN = bitArray[45];
            // This field is assigned straight from one bit as a boolean, not decoded through
            // TryParseEnum.
            Ajuste.Config.AuxOutFlags8.FuelPressRefCompMode = bitArray[46];
            Ajuste.Config.AuxOutFlags8.EGateOverloadProt_En = bitArray[47];
            Ajuste.Config.AuxOutFlags8.FuelPressRefComp_B_EN = bitArray[48];
            Ajuste.Config.AuxOutFlags8.TCU_ReadCanABSData = bitArray[49];
            Ajuste.Config.AuxOutFlags8.CANOEM_Audi_SendRPM = bitArray[50];
            Ajuste.Config.AuxOutFlags8.BankAInjCylinderTrim_TIME_En = bitArray[51];
            Ajuste.Config.AuxOutFlags8.BankBInjCylinderTrim_TIME_En = bitArray[52];
            Ajuste.Config.AuxOutFlags8.AutoGearBox_GearDetecRef = bitArray[53];
            Ajuste.Config.AuxOutFlags8.TCU_launchMode_Force = bitArray[54];
        }


        /// <summary>
        /// Unpacks the gear change manager flags from a block of at least 32 bits and reads indices
        /// 0-23. Enum fields here go through BitMisc.BitsToInt and the generic
        /// TryParseEnum&lt;T&gt; form instead of a BitArray and byte copy.
        /// </summary>
        private void Gearchgmngr_Flags_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            System.Collections.BitArray bitArray = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // The guard runs before every assignment, so fewer than 32 bits throws and
            // Gearchgmngr_Flags stays unchanged.
            if (bitArray.Count < 32)
            {
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Config.Gearchgmngr_Flags.Enabled = bitArray[0];
            // Mode spans indices 1-3, which are passed to BitsToInt from the highest index down,
            // the same ordering the BitArray-based fields use. The enum type is named explicitly
            // because no current value is passed in.
            Ajuste.Config.Gearchgmngr_Flags.Mode = FTManager_Bll.Util.BitMisc.BitsToInt(new bool[] { bitArray[3], bitArray[2], bitArray[1] }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.GearChangeManagerFlagsType.GearChangeManagerModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.LockTime_EN = bitArray[4];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En = bitArray[5];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En = bitArray[6];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv = bitArray[7];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En = bitArray[8];
            // The upshift power-reduction mode and ignition mode are each one bit turned into an
            // enum. The downshift side repeats this pattern at indices 16 and 18, and again at 21
            // for the second reduction.
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode = FTManager_Bll.Util.BitMisc.BitsToInt(new bool[] { bitArray[9] }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.GearChangeManagerFlagsType.PwrRedModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En = bitArray[10];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode = FTManager_Bll.Util.BitMisc.BitsToInt(new bool[] { bitArray[11] }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En = bitArray[12];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En = bitArray[13];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv = bitArray[14];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En = bitArray[15];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode = FTManager_Bll.Util.BitMisc.BitsToInt(new bool[] { bitArray[16] }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.GearChangeManagerFlagsType.PwrRedModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En = bitArray[17];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode = FTManager_Bll.Util.BitMisc.BitsToInt(new bool[] { bitArray[18] }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En = bitArray[19];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En = bitArray[20];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode = FTManager_Bll.Util.BitMisc.BitsToInt(new bool[] { bitArray[21] }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En = bitArray[22];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel = bitArray[23];
        }

        /// <summary>
        /// Unpacks EGateCtrl_Flags from at least 32 bits and reads indices 0-28 with bitArray.Get.
        /// Among the single-bit booleans it holds two four-bit enums, one six-bit raw number and
        /// one two-bit enum.
        /// </summary>
        private void EGateCtrl_Flags_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            System.Collections.BitArray bitArray = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // The guard runs before any assignment, so a short buffer throws and EGateCtrl_Flags
            // is left as it was.
            if (bitArray.Count < 32)
            {
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Config.EGateCtrl_Flags.Enabled = bitArray.Get(0);
            // Mode uses indices 1-4 with index 1 as the high bit, giving 0-15. For example,
            // indices 1,2,3,4 = 0,1,0,1 gives 4+1 = 5.
            byte[] modeValue = new byte[1];
            System.Collections.BitArray modeBits = new System.Collections.BitArray(new bool[] { bitArray.Get(4), bitArray.Get(3), bitArray.Get(2), bitArray.Get(1) });
            modeBits.CopyTo(modeValue, 0);
            Ajuste.Config.EGateCtrl_Flags.Mode = ((int)modeValue[0]).TryParseEnum(Ajuste.Config.EGateCtrl_Flags.Mode);
            // OperationType, at indices 5-8, is decoded the same way into a 0-15 value.
            byte[] operationTypeValue = new byte[1];
            System.Collections.BitArray operationTypeBits = new System.Collections.BitArray(new bool[] { bitArray.Get(8), bitArray.Get(7), bitArray.Get(6), bitArray.Get(5) });
            operationTypeBits.CopyTo(operationTypeValue, 0);
            Ajuste.Config.EGateCtrl_Flags.OperationType = ((int)operationTypeValue[0]).TryParseEnum(Ajuste.Config.EGateCtrl_Flags.OperationType);
            Ajuste.Config.EGateCtrl_Flags.BoostPlus_En = bitArray.Get(9);
            Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V = bitArray.Get(10);
            // ControlReaction is six bits at indices 11-16, stored as a number rather than an
            // enum, so it ranges 0-63 and fits the single byte. Index 11 is the high bit: indices
            // 11-16 = 1,0,0,0,0,1 gives 32+1 = 33.
            byte[] controlReactionValue = new byte[1];
            System.Collections.BitArray controlReactionBits = new System.Collections.BitArray(new bool[] { bitArray.Get(16), bitArray.Get(15), bitArray.Get(14), bitArray.Get(13), bitArray.Get(12), bitArray.Get(11) });
            controlReactionBits.CopyTo(controlReactionValue, 0);
            Ajuste.Config.EGateCtrl_Flags.ControlReaction = controlReactionValue[0];
            Ajuste.Config.EGateCtrl_Flags.ALS_En = bitArray.Get(17);
            Ajuste.Config.EGateCtrl_Flags.OffSet_En = bitArray.Get(18);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_En = bitArray.Get(19);
            // IdlePos_Mode spans indices 20-21, giving 0-3 with index 20 as the high bit.
            byte[] idlePosModeValue = new byte[1];
            System.Collections.BitArray idlePosModeBits = new System.Collections.BitArray(new bool[] { bitArray.Get(21), bitArray.Get(20) });
            idlePosModeBits.CopyTo(idlePosModeValue, 0);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode = ((int)idlePosModeValue[0]).TryParseEnum(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode);
            Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl = bitArray.Get(22);
            Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated = bitArray.Get(23);
            Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated = bitArray.Get(24);
            Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En = bitArray.Get(25);
            Ajuste.Config.EGateCtrl_Flags.CorrectionByTPS_En = bitArray.Get(26);
            Ajuste.Config.EGateCtrl_Flags.PosProtect_Off = bitArray.Get(27);
            Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En = bitArray.Get(28);
        }

        /// <summary>
        /// Rebuilds the MAF setup table from consecutive records of four unsigned 16-bit values.
        /// The record count comes from MAFSETUPTABLECAPACITY, not from the buffer length.
        /// </summary>
        private void MAFTable_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            // The offset is passed by ref to every read, so fields are taken one after another and
            // each record follows the previous one in the buffer.
            int offset = 0;
            // Clearing first means the table afterwards holds only the entries read from this
            // buffer, keyed 0 to capacity-1.
            Ajuste.Config.MAFSetupTable.Table.Clear();
            for (int i = 0; i < FTManager_Bll.FTAdjust.Functions.MAFSetupTable.MAFSETUPTABLECAPACITY; i++)
            {
                // A new item per record, so no values carry over from one row to the next.
                FTManager_Bll.FTAdjust.Functions.MAFSetupItem item = new FTManager_Bll.FTAdjust.Functions.MAFSetupItem();
                item.Input_Hz = buffer.ToUShort(ref offset);
                // Both airflow values are stored in tenths, so raw 1234 becomes 123.4.
                item.Input_Airflow = buffer.ToUShort(ref offset) * 0.1;
                item.Output_Airflow = buffer.ToUShort(ref offset) * 0.1;
                // Filter is kept as an integer without scaling, and Input_Hz above is also
                // unscaled.
                item.Filter = Convert.ToInt32(buffer.ToUShort(ref offset));
                Ajuste.Config.MAFSetupTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Fills the config object it is given rather than a fixed Ajuste.Config member, so the
        /// caller decides which output's timing this buffer sets. The offset starts at zero, so the
        /// buffer must begin with FallTime.
        /// </summary>
        private void AutoGearboxOutTimeConfig_SetData(FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutTimeConfig autoGearboxOutTimeConfig, FTManager_Bll.Util.ByteArray buffer)
        {
            int offset = 0;
            // Both times are signed 16-bit raw values scaled by 0.001, so raw 1500 becomes 1.5 and
            // raw -200 becomes -0.2. FallTime is read before HoldTime to match the buffer order.
            autoGearboxOutTimeConfig.FallTime = (double)Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
            autoGearboxOutTimeConfig.HoldTime = (double)Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
        }

        /// <summary>
        /// Rebuilds the auto gearbox PWM table from PWMTABLECAPACITY records. Each record is twenty
        /// unsigned 16-bit values read in order through a shared running offset.
        /// </summary>
        private void AutoGearBox_PWM_SetData(FTManager_Bll.Util.ByteArray buffer)
        {
            int offset = 0;
            // Clearing first leaves only this buffer's rows, keyed 0 to capacity-1, once the loop
            // ends.
            Ajuste.Config.AutoGearBox_Pwm_Table.Table.Clear();
            for (int i = 0; i < FTManager_Bll.FTAdjust.Functions.AutoGearBox_Pwm_Table.PWMTABLECAPACITY; i++)
            {
                FTManager_Bll.FTAdjust.Functions.AutoGearBox_Pwm_TableItem item = new FTManager_Bll.FTAdjust.Functions.AutoGearBox_Pwm_TableItem();
                // Each solenoid contributes a hold value followed by its main value, for A through
                // H, then LP and ACC. Reordering these reads would shift every later field onto
                // the wrong property. All values are in tenths, so raw 455 becomes 45.5.
                item.PWM_HOLD_SolA = buffer.ToUShort(ref offset) * 0.1;
                item.PWM_SolA = buffer.ToUShort(ref offset) * 0.1;
                item.PWM_HOLD_SolB = buffer.ToUShort(ref offset) * 0.1;
                item.PWM_SolB = buffer.ToUShort(ref offset) * 0.1;
                item.PWM_HOLD_SolC = buffer.ToUShort(ref offset) * 0.1;
                item.PWM_SolC = buffer.ToUShort(ref offset) * 0.1;
                item.PWM_HOLD_SolD = buffer.ToUShort(ref offset) * 0.1;
                item.PWM_SolD = buffer.ToUShort(ref offset) * 0.1;
                item.PWM_HOLD_SolE = buffer.ToUShort(ref offset) * 0.1;
                item.PWM_SolE = buffer.ToUShort(ref offset) * 0.1;
                item.PWM_HOLD_SolF = buffer.ToUShort(ref offset) * 0.1;
                item.PWM_SolF = buffer.ToUShort(ref offset) * 0.1;
                item.PWM_HOLD_SolG = buffer.ToUShort(ref offset) * 0.1;
                item.PWM_SolG = buffer.ToUShort(ref offset) * 0.1;
                item.PWM_HOLD_SolH = buffer.ToUShort(ref offset) * 0.1;
                item.PWM_SolH = buffer.ToUShort(ref offset) * 0.1;
                item.PWM_HOLD_SolLP = buffer.ToUShort(ref offset) * 0.1;
                item.PWM_SolLP = buffer.ToUShort(ref offset) * 0.1;
                item.PWM_HOLD_SolACC = buffer.ToUShort(ref offset) * 0.1;
                item.PWM_SolACC = buffer.ToUShort(ref offset) * 0.1;
                // Each row is keyed by its record index i, matching its position in the buffer.
                Ajuste.Config.AutoGearBox_Pwm_Table.Table.Add(i, item);
            }
        }

    }
}
