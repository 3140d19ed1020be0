/*
 * Decodes raw configuration blocks into Ajuste.Config. Each method handles one block, so callers
 * can run them in any order. The four flag decoders turn the buffer into an indexed bit list with
 * ToReverseBitArray and check its length before writing anything. They then copy single bits
 * straight into boolean properties and pack bit groups into small integers that become enum
 * values. The three table and record readers instead walk the buffer with a local position cursor
 * that ToUShort or ToShort advance. They scale each integer word into a double and write the
 * results into the configuration objects.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags7Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags8Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.EGateFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.GearChangeManagerFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.IdleFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType;
using static FTManager_Bll.Util.BitMisc;
using static FTManager_Bll.Util.Extensions;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_180 : IConverter
    {

        /// <summary>
        /// Unpacks the 64-bit AuxOutFlags7 word into Ajuste.Config.AuxOutFlags7. Every index from 0
        /// to 63 is read exactly once, so the whole word is mapped.
        /// </summary>
        private void AuxOutFlags7_SetData(ByteArray buffer)
        {
            // The indices used below are positions in the list ToReverseBitArray returns, not bit
            // weights of the original bytes.
            var bits = buffer.ToArray().ToReverseBitArray();

            // Because this check runs before any assignment, a short buffer throws and leaves
            // AuxOutFlags7 unchanged instead of half updated.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // One-byte scratch buffer that receives the packed value of a bit group.
            var nitro1Mode = new byte[1];
            // BitArray.CopyTo puts its first element in the least significant bit, so listing
            // bits[3] first and bits[0] last makes bits[0] the highest bit. Example: bits 0..3 =
            // 1,0,0,1 gives 8 + 1 = 9, a value from 0 to 15.
            new BitArray(new[] {
                bits[3],
                bits[2],
                bits[1],
                bits[0]
            }).CopyTo(nitro1Mode, 0); // 0 - 3
            // The packed byte is cast to int for TryParseEnum, and the property's current value is
            // passed as the second argument.
            Ajuste.Config.AuxOutFlags7.Nitro1_Mode = ((int)nitro1Mode[0]).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(Ajuste.Config.AuxOutFlags7.Nitro1_Mode);

            // Single flags need no packing: each bit is assigned directly as a boolean.
            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc = bits[4]; //4
            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc = bits[5]; //5
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN = bits[6]; //6

            // A one-element group packs to 0 or 1, which lets a single bit go through the same
            // enum parse as wider fields.
            var preStagingOutMode = new byte[1];
            new BitArray(new[] {
                bits[7]
            }).CopyTo(preStagingOutMode, 0); // 7

            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode = ((int)preStagingOutMode[0]).TryParseEnum<AuxOutFlags7Type.PreStagingOut_ModeEnum>(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode);

            // Three-bit group, value 0 to 7, with bits[8] as the highest bit. Example: bits 8..10
            // = 0,1,1 gives 2 + 1 = 3.
            var preStagingOut_EnableMode = new byte[1];
            new BitArray(new[] {
                 bits[10],
                 bits[9],
                 bits[8],
            }).CopyTo(preStagingOut_EnableMode, 0); // 8 - 10
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode = ((int)preStagingOut_EnableMode[0]).TryParseEnum<PreStagingOut_EnableModeEnum>(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode);

            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv = bits[11]; //11
            Ajuste.Config.AuxOutFlags7.DialBoard_EN = bits[12]; //12
            Ajuste.Config.AuxOutFlags7.ThrottleStop_TimerRunMode = bits[13]; //13
            Ajuste.Config.AuxOutFlags7.ThrottleStop_OutConfig = bits[14]; //14
            Ajuste.Config.AuxOutFlags7.ThrottleStop_Out_Inv = bits[15]; //15
            Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpUp_Inv = bits[16]; //16
            Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpDown_Inv = bits[17]; //17
            Ajuste.Config.AuxOutFlags7.ThrottleStop_SuperBump_Inv = bits[18]; //18
            Ajuste.Config.AuxOutFlags7.ThrottleStop_EN = bits[19]; //19
            Ajuste.Config.AuxOutFlags7.FuelCalc_Cons_EN = bits[20]; //20
            Ajuste.Config.AuxOutFlags7.FuelCalc_RstOnlyStopped = bits[21]; //21
            Ajuste.Config.AuxOutFlags7.FuelCalc_DensiCustom = bits[22]; //22
            Ajuste.Config.AuxOutFlags7.FuelCalc_EN = bits[23]; //23

            // Single bit 24 converted to GearDetect_SpdScrEnum as 0 or 1, using the same packing
            // as the wider fields.
            var gearDetect_SpdSrc = new byte[1];
            new BitArray(new[] {
                bits[24]
            }).CopyTo(gearDetect_SpdSrc, 0); //24
            Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc = ((int)gearDetect_SpdSrc[0]).TryParseEnum<GearDetect_SpdScrEnum>(Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc);

            Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN = bits[25]; //25
            Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN = bits[26]; //26
            Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN = bits[27]; //27
            Ajuste.Config.AuxOutFlags7.Sm_CalibInv = bits[28]; //28
            Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv = bits[29]; //29
            Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv = bits[30]; //30
            Ajuste.Config.AuxOutFlags7.JetSkiDirCtrl_EN = bits[31]; //31

            // Two-bit group with bits[32] as the high bit. Example: bits[32] = 1 and bits[33] = 0
            // gives 2, and the value ranges from 0 to 3.
            var lockup_onEnableMode = new byte[1];
            new BitArray(new[] {
                bits[33],
                bits[32]
            }).CopyTo(lockup_onEnableMode, 0);
            Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode = ((int)lockup_onEnableMode[0]).TryParseEnum<Lockup_EnableModeEnum>(Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode);

            // Bits 34 and 35 are decoded separately with the same Lockup_EnableModeEnum, so the ON
            // and OFF modes can differ.
            var lockup_offEnableMode = new byte[1];
            new BitArray(new[] {
                bits[35],
                bits[34]
            }).CopyTo(lockup_offEnableMode, 0);
            Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode = ((int)lockup_offEnableMode[0]).TryParseEnum<Lockup_EnableModeEnum>(Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode);

            Ajuste.Config.AuxOutFlags7.StarterBtn_On_Inv = bits[36]; //36
            Ajuste.Config.AuxOutFlags7.StarterBtn_Off_Inv = bits[37]; //37
            Ajuste.Config.AuxOutFlags7.IgnitionByEvent_EN = bits[38]; //38
            Ajuste.Config.AuxOutFlags7.MAFCtrl_EN = bits[39]; //39
            Ajuste.Config.AuxOutFlags7.BlockStartOnSplash = bits[40]; //40
            Ajuste.Config.AuxOutFlags7.NoWake_EN = bits[41]; //41
            Ajuste.Config.AuxOutFlags7.JetSki_SpeedLim_EN = bits[42]; //42
            Ajuste.Config.AuxOutFlags7.NoWake_Btn_Inv = bits[43]; //43

            // Bits 44 and 45 form StepMotorModel, with bits[44] as the high bit: for example 1,1
            // gives 3.
            var stepMotorModel = new byte[1];
            new BitArray(new[] {
                bits[45],
                bits[44]
            }).CopyTo(stepMotorModel, 0);
            Ajuste.Config.AuxOutFlags7.StepMotorModel = ((int)stepMotorModel[0]).TryParseEnum<StepMotorModelEnum>(Ajuste.Config.AuxOutFlags7.StepMotorModel);

            Ajuste.Config.AuxOutFlags7.DataLoggerStartTPS_EN = bits[46]; //46
            Ajuste.Config.AuxOutFlags7.MAF_InputInvert = bits[47]; //47
            Ajuste.Config.AuxOutFlags7.PWC_ForwardDelay_EN = bits[48]; //48
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_FlexFuelComp_EN = bits[49]; //49
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_MAPComp_EN = bits[50]; //50
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearBasedComp_EN = bits[51]; //51
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearChangeComp_EN = bits[52]; //52
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_AirTempComp_EN = bits[53]; //53

            // Bits 54 and 55 form vehicleMode, with bits[54] carrying weight 2 and bits[55] weight
            // 1.
            var vehicleMode = new byte[1];
            new BitArray(new[] {
                bits[55],
                bits[54]
            }).CopyTo(vehicleMode, 0);//54 - 55
            Ajuste.Config.AuxOutFlags7.vehicleMode = ((int)vehicleMode[0]).TryParseEnum<VehicleModeEnum>(Ajuste.Config.AuxOutFlags7.vehicleMode);

            Ajuste.Config.AuxOutFlags7.LaunchCtrl_EN = bits[56]; //56

            // Bits 57 to 59 form a three-bit source selector, value 0 to 7, with bits[57] as the
            // most significant bit.
            var eletro2_source = new byte[1];
            new BitArray(new[] {
                bits[59],
                bits[58],
                bits[57],
            }).CopyTo(eletro2_source, 0); // 57 - 59
            Ajuste.Config.AuxOutFlags7.Eletro2_Source = ((int)eletro2_source[0]).TryParseEnum<EletroTempSourceEnum>(Ajuste.Config.AuxOutFlags7.Eletro2_Source);

            // Bits 60 and 61 pack with bits[60] as the high bit, giving 0 to 3 before the enum
            // parse.
            var ac_rpmSource = new byte[1];
            new BitArray(new[] {
                bits[61],
                bits[60],
            }).CopyTo(ac_rpmSource, 0); //60 - 61
            Ajuste.Config.AuxOutFlags7.Ac_RPM_Source = ((int)ac_rpmSource[0]).TryParseEnum<Ac_RPM_SourceEnum>(Ajuste.Config.AuxOutFlags7.Ac_RPM_Source);


            // The last group uses bits 62 and 63, which is why the length check above requires at
            // least 64 bits.
            var timeBasedOut_rpmSource = new byte[1];
            new BitArray(new[] {
                bits[63],
                bits[62],
            }).CopyTo(timeBasedOut_rpmSource, 0); //62 - 63
            Ajuste.Config.AuxOutFlags7.TimeBasedOut_RPM_Source = ((int)timeBasedOut_rpmSource[0]).TryParseEnum<TimeBasedOut_RPM_SourceEnum>(Ajuste.Config.AuxOutFlags7.TimeBasedOut_RPM_Source);
        }

        /// <summary>
        /// Unpacks the AuxOutFlags8 word into Ajuste.Config.AuxOutFlags8. It uses the same bit
        /// list, length check and group packing as AuxOutFlags7_SetData, but reads only indices 0
        /// to 50.
        /// </summary>
        private void AuxOutFlags8_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            // The 64-bit minimum is checked before any property is written, so a short buffer
            // throws and nothing is changed.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags8.ABS_Module = bits[0];//0
            Ajuste.Config.AuxOutFlags8.External_Tcu_Control_En = bits[1];//1
            Ajuste.Config.AuxOutFlags8.Receive_DSG_CanOemData = bits[2];//2

            // Bits 3 and 4 pack with bits[3] as the high bit. Example: bits[3] = 0 and bits[4] = 1
            // gives 1.
            var threeStepInput = new byte[1]; //threeStepInputMode = AB; ab;
            new BitArray(new[] {
                bits[4],
                bits[3],
            }).CopyTo(threeStepInput, 0);//3 - 4
            Ajuste.Config.AuxOutFlags8.ThreeStepInputMode = ((int)threeStepInput[0]).TryParseEnum<ThreeInputModeEnum>(Ajuste.Config.AuxOutFlags8.ThreeStepInputMode);

            Ajuste.Config.AuxOutFlags8.Jsk_Act_Neutral_DuringTwostep_EN = bits[5];//5
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_En = bits[6];//6
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_Out_Inv = bits[7];//7
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_2Step_On = bits[8];//8
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_3Step_On = bits[9];//9
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_Idle_On = bits[10];//10
            Ajuste.Config.AuxOutFlags8.GCM_StrainGauge_InvInput = bits[11];//11
            Ajuste.Config.AuxOutFlags8.GCM_BlipEN = bits[12];//12

            // Two-bit MainRelayMode from bits 13 and 14, range 0 to 3, with bits[13] weighted 2.
            var mainRelayMode = new byte[1];
            new BitArray(new[] {
                bits[14],
                bits[13],
            }).CopyTo(mainRelayMode, 0);//13 - 14
            Ajuste.Config.AuxOutFlags8.MainRelayMode = ((int)mainRelayMode[0]).TryParseEnum<MainRelayEnum>(Ajuste.Config.AuxOutFlags8.MainRelayMode);

            Ajuste.Config.AuxOutFlags8.MainRelay_Out_Inv = bits[15];//15
            Ajuste.Config.AuxOutFlags8.MainRelay_TurnOffEngineStop = bits[16];//16
            Ajuste.Config.AuxOutFlags8.MainRelay_En = bits[17];//17
            Ajuste.Config.AuxOutFlags8.WMI_Ctrl_En = bits[18];//18

            // Three-bit field from bits 19 to 21, with bits[19] weighted 4, bits[20] weighted 2
            // and bits[21] weighted 1. Example: 1,0,1 gives 5.
            var WMI_FuncEn = new byte[1];
            new BitArray(new[] {
                bits[21],
                bits[20],
                bits[19],
            }).CopyTo(WMI_FuncEn, 0);//19 - 21
            Ajuste.Config.AuxOutFlags8.WMI_FunctionEn = ((int)WMI_FuncEn[0]).TryParseEnum<WMI_FuncEn_Enum>(Ajuste.Config.AuxOutFlags8.WMI_FunctionEn);


            // Next three-bit field, bits 22 to 24, packed the same way with bits[22] as the high
            // bit.
            var WMI_ModeCtrl = new byte[1];
            new BitArray(new[] {
                bits[24],
                bits[23],
                bits[22],
            }).CopyTo(WMI_ModeCtrl, 0);//22 - 24
            Ajuste.Config.AuxOutFlags8.WMI_ModeCtrl = ((int)WMI_ModeCtrl[0]).TryParseEnum<WMI_Mode_Enum>(Ajuste.Config.AuxOutFlags8.WMI_ModeCtrl);

            Ajuste.Config.AuxOutFlags8.WMI_AirTempMinProt_En = bits[25];//25
            Ajuste.Config.AuxOutFlags8.WMI_EngineTempMinProt_En = bits[26];//26
            Ajuste.Config.AuxOutFlags8.WMI_EgtTempMinProt_En = bits[27];//27
            Ajuste.Config.AuxOutFlags8.WMI_TankLevelProt_En = bits[28];//28
            Ajuste.Config.AuxOutFlags8.WMI_2Step_EN = bits[29];//29
            Ajuste.Config.AuxOutFlags8.WMI_3Step_EN = bits[30];//30
            Ajuste.Config.AuxOutFlags8.WMI_Burnout_EN = bits[31];//31
            Ajuste.Config.AuxOutFlags8.WMI_TPS_ProgOut_EN = bits[32];//32
            Ajuste.Config.AuxOutFlags8.WMI_PumpOut_Inv = bits[33];//33
            Ajuste.Config.AuxOutFlags8.WMI_SolenoidOut_Inv = bits[34];//34
            Ajuste.Config.AuxOutFlags8.WMI_Button_Inv = bits[35];//35
            Ajuste.Config.AuxOutFlags8.GCM_AnalogGearDetect_Inv = bits[36];//36
            Ajuste.Config.AuxOutFlags8.Blip_Out_En = bits[37];//37
            Ajuste.Config.AuxOutFlags8.Blip_Out_Inv = bits[38];//38
            // Bits 39 to 41 form Blip_InputMode, value 0 to 7, with bits[39] as the most
            // significant bit.
            var Blip_InputMode = new byte[1];
            new BitArray(new[] {
                bits[41],
                bits[40],
                bits[39]
            }).CopyTo(Blip_InputMode, 0);//39 - 41
            Ajuste.Config.AuxOutFlags8.Blip_InputMode = ((int)Blip_InputMode[0]).TryParseEnum<Blip_Mode_Enum>(Ajuste.Config.AuxOutFlags8.Blip_InputMode);
            // Bits 42 and 43 form TCU_TorqueMode, with bits[42] weighted 2 and bits[43] weighted
            // 1.
            var TCU_TorqueMode = new byte[1];
            new BitArray(new[] {
                bits[43],
                bits[42],
            }).CopyTo(TCU_TorqueMode, 0);//42 - 43
            Ajuste.Config.AuxOutFlags8.TCU_TorqueMode = ((int)TCU_TorqueMode[0]).TryParseEnum<TCU_TorqueMode_Enum>(Ajuste.Config.AuxOutFlags8.TCU_TorqueMode);
            // From here on each flag is again a direct single-bit copy, from index 44 through 50.
            Ajuste.Config.AuxOutFlags8.TCU_SimulateSpeed = bits[44];
            Ajuste.Config.AuxOutFlags8.FuelPressRefComp_EN = bits[45];
            Ajuste.Config.AuxOutFlags8.FuelPressRefCompMode = bits[46];
            Ajuste.Config.AuxOutFlags8.EGateOverloadProt_En = bits[47];
            Ajuste.Config.AuxOutFlags8.FuelPressRefComp_B_EN = bits[48];
            Ajuste.Config.AuxOutFlags8.TCU_ReadCanABSData = bits[49];
            Ajuste.Config.AuxOutFlags8.CANOEM_Audi_SendRPM = bits[50];
        }

        /// <summary>
        /// Unpacks the gear change manager flags, a 32-bit block of which indices 0 to 23 are read.
        /// Unlike the other decoders, multi-bit fields are converted with BitsToInt and parsed
        /// without passing the current property value.
        /// </summary>
        private void Gearchgmngr_Flags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            // A 32-bit minimum covers the highest index read, 23, and the throw happens before any
            // property is assigned.
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Gearchgmngr_Flags.Enabled = bits[0];
            // Bits 1 to 3 are listed highest index first, in the same order the other decoders use
            // for their groups, and BitsToInt turns them into the integer for
            // GearChangeManagerModeEnum.
            Ajuste.Config.Gearchgmngr_Flags.Mode = new[] {
                bits[3],
                bits[2],
                bits[1]
            }.BitsToInt().TryParseEnum<GearChangeManagerModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.LockTime_EN = bits[4];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En = bits[5];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En = bits[6];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv = bits[7];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En = bits[8];
            // A one-element array lets a single bit go through BitsToInt and the enum parse like
            // the wider fields.
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode = new[] {
                bits[9]
            }.BitsToInt().TryParseEnum<PwrRedModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En = bits[10];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode = new[] {
                bits[11]
            }.BitsToInt().TryParseEnum<PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En = bits[12];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En = bits[13];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv = bits[14];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En = bits[15];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode = new[] {
                bits[16]
            }.BitsToInt().TryParseEnum<PwrRedModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En = bits[17];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode = new[] {
                bits[18]
            }.BitsToInt().TryParseEnum<PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En = bits[19];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En = bits[20];
            // This one-bit mode is parsed as PwrRedIgnModeEnum, the same enum used for the
            // ignition modes at bits 11 and 18.
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode = new[] {
                bits[21]
            }.BitsToInt().TryParseEnum<PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En = bits[22];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel = bits[23];
        }

        /// <summary>
        /// Unpacks the electronic gate control flags into Ajuste.Config.EGateCtrl_Flags, reading
        /// indices 0 to 28 of a block checked to be at least 32 bits.
        /// </summary>
        private void EGateCtrl_Flags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EGateCtrl_Flags.Enabled = bits[0];

            // Bits 1 to 4 pack with bits[1] as the most significant bit, value 0 to 15. Example:
            // 0,0,1,0 gives 2.
            var mode = new byte[1];
            new BitArray(new[] {
                bits[4],
                bits[3],
                bits[2],
                bits[1]
            }).CopyTo(mode, 0); // 1 - 4
            Ajuste.Config.EGateCtrl_Flags.Mode = ((int)mode[0]).TryParseEnum<EgateCtrlModeEnum>(Ajuste.Config.EGateCtrl_Flags.Mode);

            // Bits 5 to 8 use the same four-bit packing, with bits[5] weighted 8, and feed
            // OperationType.
            var mode2 = new byte[1];
            new BitArray(new[] {
                bits[8],
                bits[7],
                bits[6],
                bits[5]
            }).CopyTo(mode2, 0); // 5 - 8
            Ajuste.Config.EGateCtrl_Flags.OperationType = ((int)mode2[0]).TryParseEnum<EgateCtrlOperationType>(Ajuste.Config.EGateCtrl_Flags.OperationType);

            Ajuste.Config.EGateCtrl_Flags.BoostPlus_En = bits[9];
            Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V = bits[10];

            // Six-bit field from bits 11 to 16, value 0 to 63, with bits[11] weighted 32 and
            // bits[16] weighted 1. Example: only bits[11] set gives 32.
            var controlReaction = new byte[1];
            new BitArray(new[] {
                bits[16],
                bits[15],
                bits[14],
                bits[13],
                bits[12],
                bits[11]
            }).CopyTo(controlReaction, 0); // 11 - 16
            // ControlReaction keeps the packed byte as a number instead of going through an enum
            // parse.
            Ajuste.Config.EGateCtrl_Flags.ControlReaction = controlReaction[0];

            Ajuste.Config.EGateCtrl_Flags.ALS_En = bits[17];
            Ajuste.Config.EGateCtrl_Flags.OffSet_En = bits[18];
            Ajuste.Config.EGateCtrl_Flags.IdlePos_En = bits[19];

            // Bits 20 and 21 form IdlePos_Mode, with bits[20] as the high bit, giving 0 to 3.
            var IdlePos_Mode = new byte[1];
            new BitArray(new[] {
                bits[21],
                bits[20]
            }).CopyTo(IdlePos_Mode, 0);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode = ((int)IdlePos_Mode[0]).TryParseEnum<EgateIdlePosMode>(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode);

            Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl = bits[22];
            Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated = bits[23];
            Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated = bits[24];
            Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En = bits[25];
            Ajuste.Config.EGateCtrl_Flags.CorrectionByTPS_En = bits[26];
            Ajuste.Config.EGateCtrl_Flags.PosProtect_Off = bits[27];
            Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En = bits[28];
        }

        /// <summary>
        /// Rebuilds the MAF setup table from consecutive records. Each record is four unsigned
        /// words read in order through a shared cursor, so field order and record count must match
        /// the buffer layout exactly.
        /// </summary>
        private void MAFTable_SetData(ByteArray buffer)
        {
            // Cursor shared by every ToUShort call in the loop. Each read advances it, so records
            // are consumed back to back.
            var pos = 0;
            // The table is emptied first so it holds only the entries read by this call, keyed 0
            // to MAFSETUPTABLECAPACITY - 1.
            Ajuste.Config.MAFSetupTable.Table.Clear();
            // Exactly MAFSETUPTABLECAPACITY records are read, regardless of how the buffer was
            // filled.
            for (var i = 0; i < MAFSetupTable.MAFSETUPTABLECAPACITY; i++)
            {
                var item = new MAFSetupItem();

                item.Input_Hz = buffer.ToUShort(ref pos);
                // Airflow words are stored in tenths, so a raw 1234 becomes 123.4.
                item.Input_Airflow = buffer.ToUShort(ref pos) * 0.1;
                item.Output_Airflow = buffer.ToUShort(ref pos) * 0.1;
                // Filter is taken unscaled; Convert.ToInt32 only widens the unsigned word to int.
                item.Filter = Convert.ToInt32(buffer.ToUShort(ref pos));

                // The loop index is the key, so entry order in the table matches record order in
                // the buffer.
                Ajuste.Config.MAFSetupTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Reads two signed words into the AutoGearboxOutTimeConfig instance passed in, so the
        /// caller chooses which gearbox output it fills.
        /// </summary>
        private void AutoGearboxOutTimeConfig_SetData(AutoGearboxOutTimeConfig autoGearboxOutTimeConfig, ByteArray buffer)
        {
            var pos = 0;

            // ToShort is signed, so negative raw values stay negative. The scaling by 0.001 turns
            // a raw 1500 into 1.5.
            autoGearboxOutTimeConfig.FallTime = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.001;
            autoGearboxOutTimeConfig.HoldTime = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.001;
        }

        /// <summary>
        /// Rebuilds the automatic gearbox PWM table, reading PWMTABLECAPACITY records of twenty
        /// unsigned words each through one cursor.
        /// </summary>
        private void AutoGearBox_PWM_SetData(ByteArray buffer)
        {
            var pos = 0;
            // Clearing first leaves only this call's entries, keyed by loop index.
            Ajuste.Config.AutoGearBox_Pwm_Table.Table.Clear();
            for (var i = 0; i < AutoGearBox_Pwm_Table.PWMTABLECAPACITY; i++)
            {
                var item = new AutoGearBox_Pwm_TableItem();

                // For each solenoid the hold value comes before the normal value, in the order A
                // to H, then LP, then ACC. Each word is in tenths, so a raw 505 becomes 50.5.
                item.PWM_HOLD_SolA = buffer.ToUShort(ref pos) * 0.1;
                item.PWM_SolA = buffer.ToUShort(ref pos) * 0.1;
                item.PWM_HOLD_SolB = buffer.ToUShort(ref pos) * 0.1;
                item.PWM_SolB = buffer.ToUShort(ref pos) * 0.1;
                item.PWM_HOLD_SolC = buffer.ToUShort(ref pos) * 0.1;
                item.PWM_SolC = buffer.ToUShort(ref pos) * 0.1;
                item.PWM_HOLD_SolD = buffer.ToUShort(ref pos) * 0.1;
                item.PWM_SolD = buffer.ToUShort(ref pos) * 0.1;
                item.PWM_HOLD_SolE = buffer.ToUShort(ref pos) * 0.1;
                item.PWM_SolE = buffer.ToUShort(ref pos) * 0.1;
                item.PWM_HOLD_SolF = buffer.ToUShort(ref pos) * 0.1;
                item.PWM_SolF = buffer.ToUShort(ref pos) * 0.1;
                item.PWM_HOLD_SolG = buffer.ToUShort(ref pos) * 0.1;
                item.PWM_SolG = buffer.ToUShort(ref pos) * 0.1;
                item.PWM_HOLD_SolH = buffer.ToUShort(ref pos) * 0.1;
                item.PWM_SolH = buffer.ToUShort(ref pos) * 0.1;
                item.PWM_HOLD_SolLP = buffer.ToUShort(ref pos) * 0.1;
                item.PWM_SolLP = buffer.ToUShort(ref pos) * 0.1;
                item.PWM_HOLD_SolACC = buffer.ToUShort(ref pos) * 0.1;
                item.PWM_SolACC = buffer.ToUShort(ref pos) * 0.1;

                // The item is stored under its record index once all twenty words of that record
                // have been read.
                Ajuste.Config.AutoGearBox_Pwm_Table.Table.Add(i, item);
            }
        }
    }
}
