/*
 * Decodes raw configuration buffers into the settings reached through Ajuste.Config. Packed flag
 * words become booleans, enums and small integers, and fixed-size tables are filled from
 * successive 16-bit values. Each flag method turns the buffer into a BitArray with
 * ToReverseBitArray, checks a minimum bit count, then reads fixed positions. For a multi-bit
 * field, its bits are listed from highest index to lowest into a new BitArray and copied into one
 * byte, so the lowest listed index becomes the most significant bit. The table methods pass one
 * read cursor by ref, so their order of reads is the buffer layout. The methods do not call each
 * other; they only write into Ajuste.Config or into an object passed in.
 */
using System;
using System.Collections;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using System.Collections.Generic;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.EGateFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags7Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags8Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.GearChangeManagerFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.IdleFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.LaunchControlFlagsType;
using FTManager_Bll.FTAdjust.Functions;
using System.Linq;
using System.Security.Cryptography;
using static FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutTimeConfig;
using GearChangeManagerFlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType.GearChangeManagerFlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_181 : IConverter
    {

        #region AUXOUTFLAGS7
        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags7 from a 64-bit flag block, and every index from 0 to 63
        /// is assigned to some field. Single-bit flags are copied straight from their index. These
        /// enum fields are first decoded as small numbers: Nitro1_Mode (0–3),
        /// Bracket_PreStagingOut_Mode (7), Bracket_PreStagingOut_EnableMode (8–10),
        /// GearDetect_SpdSrc (24), the two lockup enable modes (32–35), StepMotorModel (44–45),
        /// vehicleMode (54–55), Eletro2_Source (57–59), Ac_RPM_Source (60–61) and
        /// TimeBasedOut_RPM_Source (62–63).
        /// </summary>
        void AuxOutFlags7_SetData(ByteArray buffer)
        {
            // All indexes below are positions in this converted array, so the bit order
            // ToReverseBitArray produces defines which flag each index means.
            BitArray bits = buffer.ToArray().ToReverseBitArray();

            // Reading index 63 on a shorter BitArray would throw out of range, so a short buffer
            // is rejected here with a clear message. A longer buffer is accepted, and its extra
            // bits are ignored.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // One byte is enough for the result because no packed field in this class is wider
            // than six bits.
            byte[] nitro1ModeValue = new byte[1];
            // Elements go from the highest index down because BitArray.CopyTo puts element 0 in
            // the lowest bit of the byte, so bits 3, 2, 1 and 0 get weights 1, 2, 4 and 8.
            // Example: only bit 0 set gives 8, while bits 2 and 3 set give 2 + 1 = 3.
            BitArray nitro1ModeBits = new BitArray(new bool[4] { bits.Get(3), bits.Get(2), bits.Get(1), bits.Get(0) });
            nitro1ModeBits.CopyTo(nitro1ModeValue, 0);
            // A four-bit field carries 0 to 15; whether a number with no matching enum member is
            // accepted is decided inside TryParseEnum.
            Ajuste.Config.AuxOutFlags7.Nitro1_Mode = ((int)nitro1ModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Nitro1_Mode);
            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc = bits[4];
            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc = bits[5];
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN = bits[6];

            byte[] bracketPreStagingOutModeValue = new byte[1];
            // A one-bit field still goes through the BitArray-to-byte copy, so bit 7 gives 0 or 1
            // before the enum conversion.
            BitArray bracketPreStagingOutModeBits = new BitArray(new bool[1] { bits.Get(7) });
            bracketPreStagingOutModeBits.CopyTo(bracketPreStagingOutModeValue, 0);
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode = ((int)bracketPreStagingOutModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode);

            byte[] bracketPreStagingOutEnableModeValue = new byte[1];
            // Bits 10, 9 and 8 get weights 1, 2 and 4, giving 0 to 7; for example, only bit 8 set
            // yields 4.
            BitArray bracketPreStagingOutEnableModeBits = new BitArray(new bool[3] { bits.Get(10), bits.Get(9), bits.Get(8) });
            bracketPreStagingOutEnableModeBits.CopyTo(bracketPreStagingOutEnableModeValue, 0);
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode = ((int)bracketPreStagingOutEnableModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode);
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv = bits[11];
            Ajuste.Config.AuxOutFlags7.DialBoard_EN = bits[12];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_TimerRunMode = bits[13];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_OutConfig = bits[14];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_Out_Inv = bits[15];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpUp_Inv = bits[16];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpDown_Inv = bits[17];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_SuperBump_Inv = bits[18];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_EN = bits[19];
            Ajuste.Config.AuxOutFlags7.FuelCalc_Cons_EN = bits[20];
            Ajuste.Config.AuxOutFlags7.FuelCalc_RstOnlyStopped = bits[21];
            Ajuste.Config.AuxOutFlags7.FuelCalc_DensiCustom = bits[22];
            Ajuste.Config.AuxOutFlags7.FuelCalc_EN = bits[23];

            byte[] gearDetectSpdSrcValue = new byte[1];
            // Same one-bit pattern as the pre-staging mode: bit 24 clear gives 0, and set gives 1.
            BitArray gearDetectSpdSrcBits = new BitArray(new bool[1] { bits.Get(24) });
            gearDetectSpdSrcBits.CopyTo(gearDetectSpdSrcValue, 0);
            Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc = ((int)gearDetectSpdSrcValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc);
            Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN = bits[25];
            Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN = bits[26];
            Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN = bits[27];
            Ajuste.Config.AuxOutFlags7.Sm_CalibInv = bits[28];
            Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv = bits[29];
            Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv = bits[30];
            Ajuste.Config.AuxOutFlags7.JetSkiDirCtrl_EN = bits[31];

            byte[] lockupOnEnableModeValue = new byte[1];
            // Two-bit fields give 0 to 3 with the lower index as the high bit: bit 32 set and bit
            // 33 clear gives 2.
            BitArray lockupOnEnableModeBits = new BitArray(new bool[2] { bits.Get(33), bits.Get(32) });
            lockupOnEnableModeBits.CopyTo(lockupOnEnableModeValue, 0);
            Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode = ((int)lockupOnEnableModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode);

            byte[] lockupOffEnableModeValue = new byte[1];
            // Bits 34 and 35 follow the same order, so bit 34 is worth 2 and bit 35 is worth 1.
            BitArray lockupOffEnableModeBits = new BitArray(new bool[2] { bits.Get(35), bits.Get(34) });
            lockupOffEnableModeBits.CopyTo(lockupOffEnableModeValue, 0);
            Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode = ((int)lockupOffEnableModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode);
            Ajuste.Config.AuxOutFlags7.StarterBtn_On_Inv = bits[36];
            Ajuste.Config.AuxOutFlags7.StarterBtn_Off_Inv = bits[37];
            Ajuste.Config.AuxOutFlags7.IgnitionByEvent_EN = bits[38];
            Ajuste.Config.AuxOutFlags7.MAFCtrl_EN = bits[39];
            Ajuste.Config.AuxOutFlags7.BlockStartOnSplash = bits[40];
            Ajuste.Config.AuxOutFlags7.NoWake_EN = bits[41];
            Ajuste.Config.AuxOutFlags7.JetSki_SpeedLim_EN = bits[42];
            Ajuste.Config.AuxOutFlags7.NoWake_Btn_Inv = bits[43];

            byte[] stepMotorModelValue = new byte[1];
            // StepMotorModel uses bit 44 as the high bit, so both bits set gives 3.
            BitArray stepMotorModelBits = new BitArray(new bool[2] { bits.Get(45), bits.Get(44) });
            stepMotorModelBits.CopyTo(stepMotorModelValue, 0);
            Ajuste.Config.AuxOutFlags7.StepMotorModel = ((int)stepMotorModelValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.StepMotorModel);

            Ajuste.Config.AuxOutFlags7.DataLoggerStartTPS_EN = bits[46];
            Ajuste.Config.AuxOutFlags7.MAF_InputInvert = bits[47];
            Ajuste.Config.AuxOutFlags7.PWC_ForwardDelay_EN = bits[48];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_FlexFuelComp_EN = bits[49];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_MAPComp_EN = bits[50];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearBasedComp_EN = bits[51];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearChangeComp_EN = bits[52];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_AirTempComp_EN = bits[53];

            byte[] vehicleModeValue = new byte[1];
            // vehicleMode uses bit 54 as the high bit; only bit 55 set gives 1.
            BitArray vehicleModeBits = new BitArray(new bool[2] { bits.Get(55), bits.Get(54) });
            vehicleModeBits.CopyTo(vehicleModeValue, 0);
            Ajuste.Config.AuxOutFlags7.vehicleMode = ((int)vehicleModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.vehicleMode);

            Ajuste.Config.AuxOutFlags7.LaunchCtrl_EN = bits[56];

            byte[] eletro2SourceValue = new byte[1];
            // Three bits, with 57 as the high bit: bits 57 and 59 set give 4 + 1 = 5.
            BitArray eletro2SourceBits = new BitArray(new bool[3] { bits.Get(59), bits.Get(58), bits.Get(57) });
            eletro2SourceBits.CopyTo(eletro2SourceValue, 0);
            Ajuste.Config.AuxOutFlags7.Eletro2_Source = ((int)eletro2SourceValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Eletro2_Source);

            byte[] acRpmSourceValue = new byte[1];
            // Bits 60 and 61 with 60 high, range 0 to 3.
            BitArray acRpmSourceBits = new BitArray(new bool[2] { bits.Get(61), bits.Get(60) });
            acRpmSourceBits.CopyTo(acRpmSourceValue, 0);
            Ajuste.Config.AuxOutFlags7.Ac_RPM_Source = ((int)acRpmSourceValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Ac_RPM_Source);

            byte[] timeBasedOutRpmSourceValue = new byte[1];
            // The last two bits of the block, 62 high and 63 low, complete the 64-bit layout.
            BitArray timeBasedOutRpmSourceBits = new BitArray(new bool[2] { bits.Get(63), bits.Get(62) });
            timeBasedOutRpmSourceBits.CopyTo(timeBasedOutRpmSourceValue, 0);
            Ajuste.Config.AuxOutFlags7.TimeBasedOut_RPM_Source = ((int)timeBasedOutRpmSourceValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.TimeBasedOut_RPM_Source);
        }
        #endregion

        #region AUXOUTFLAGS8
        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags8 with the same decoding rules. Its enum fields are
        /// ThreeStepInputMode (3–4), MainRelayMode (13–14), WMI_FunctionEn (19–21), WMI_ModeCtrl
        /// (22–24), Blip_InputMode (39–41) and TCU_TorqueMode (42–43); every other index up to 54
        /// is a plain flag.
        /// </summary>
        void AuxOutFlags8_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();

            // The check still asks for 64 bits even though the highest index read is 54, so bits
            // 55 to 63 must be present but are not decoded.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags8.ABS_Module = bits[0];
            Ajuste.Config.AuxOutFlags8.External_Tcu_Control_En = bits[1];
            Ajuste.Config.AuxOutFlags8.Receive_DSG_CanOemData = bits[2];
            byte[] threeStepInputModeValue = new byte[1];
            // Bit 4 is listed first, so it lands in the low bit: bit 3 set and bit 4 clear gives
            // 2.
            BitArray threeStepInputModeBits = new BitArray(new bool[2] { bits.Get(4), bits.Get(3) });
            threeStepInputModeBits.CopyTo(threeStepInputModeValue, 0);
            Ajuste.Config.AuxOutFlags8.ThreeStepInputMode = ((int)threeStepInputModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags8.ThreeStepInputMode);
            Ajuste.Config.AuxOutFlags8.Jsk_Act_Neutral_DuringTwostep_EN = bits[5];
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_En = bits[6];
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_Out_Inv = bits[7];
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_2Step_On = bits[8];
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_3Step_On = bits[9];
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_Idle_On = bits[10];
            Ajuste.Config.AuxOutFlags8.GCM_StrainGauge_InvInput = bits[11];
            Ajuste.Config.AuxOutFlags8.GCM_BlipEN = bits[12];

            byte[] mainRelayModeValue = new byte[1];
            // Bit 13 is the high bit of MainRelayMode, so only bit 14 set gives 1.
            BitArray mainRelayModeBits = new BitArray(new bool[2] { bits.Get(14), bits.Get(13) });
            mainRelayModeBits.CopyTo(mainRelayModeValue, 0);
            Ajuste.Config.AuxOutFlags8.MainRelayMode = ((int)mainRelayModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags8.MainRelayMode);
            Ajuste.Config.AuxOutFlags8.MainRelay_Out_Inv = bits[15];
            Ajuste.Config.AuxOutFlags8.MainRelay_TurnOffEngineStop = bits[16];
            Ajuste.Config.AuxOutFlags8.MainRelay_En = bits[17];
            Ajuste.Config.AuxOutFlags8.WMI_Ctrl_En = bits[18];

            byte[] wmiFunctionEnValue = new byte[1];
            // Three bits with bit 19 high: all three set gives 7, and only bit 21 set gives 1.
            BitArray wmiFunctionEnBits = new BitArray(new bool[3] { bits.Get(21), bits.Get(20), bits.Get(19) });
            wmiFunctionEnBits.CopyTo(wmiFunctionEnValue, 0);
            Ajuste.Config.AuxOutFlags8.WMI_FunctionEn = ((int)wmiFunctionEnValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags8.WMI_FunctionEn);

            byte[] bytWMIMode = new byte[1];
            // Same three-bit decoding as the field just above, moved to bits 22–24 with bit 22 as
            // the high bit.
            BitArray barWMIMode = new BitArray(new bool[3] { bits.Get(24), bits.Get(23), bits.Get(22) });
            barWMIMode.CopyTo(bytWMIMode, 0);
            Ajuste.Config.AuxOutFlags8.WMI_ModeCtrl = ((int)bytWMIMode[0]).TryParseEnum(Ajuste.Config.AuxOutFlags8.WMI_ModeCtrl);
            Ajuste.Config.AuxOutFlags8.WMI_AirTempMinProt_En = bits[25];
            Ajuste.Config.AuxOutFlags8.WMI_EngineTempMinProt_En = bits[26];
            Ajuste.Config.AuxOutFlags8.WMI_EgtTempMinProt_En = bits[27];
            Ajuste.Config.AuxOutFlags8.WMI_TankLevelProt_En = bits[28];
            Ajuste.Config.AuxOutFlags8.WMI_2Step_EN = bits[29];
            Ajuste.Config.AuxOutFlags8.WMI_3Step_EN = bits[30];
            Ajuste.Config.AuxOutFlags8.WMI_Burnout_EN = bits[31];
            Ajuste.Config.AuxOutFlags8.WMI_TPS_ProgOut_EN = bits[32];
            Ajuste.Config.AuxOutFlags8.WMI_PumpOut_Inv = bits[33];
            Ajuste.Config.AuxOutFlags8.WMI_SolenoidOut_Inv = bits[34];
            Ajuste.Config.AuxOutFlags8.WMI_Button_Inv = bits[35];
            Ajuste.Config.AuxOutFlags8.GCM_AnalogGearDetect_Inv = bits[36];
            Ajuste.Config.AuxOutFlags8.Blip_Out_En = bits[37];
            Ajuste.Config.AuxOutFlags8.Blip_Out_Inv = bits[38];

            byte[] blipInputModeValue = new byte[1];
            // Blip_InputMode uses bit 39 as the high bit, range 0 to 7; bits 39 and 40 set give 4
            // + 2 = 6.
            BitArray blipInputModeBits = new BitArray(new bool[3] { bits.Get(41), bits.Get(40), bits.Get(39) });
            blipInputModeBits.CopyTo(blipInputModeValue, 0);
            Ajuste.Config.AuxOutFlags8.Blip_InputMode = ((int)blipInputModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags8.Blip_InputMode);

            byte[] tcuTorqueModeValue = new byte[1];
            // Bit 42 is the high bit of TCU_TorqueMode, range 0 to 3.
            BitArray tcuTorqueModeBits = new BitArray(new bool[2] { bits.Get(43), bits.Get(42) });
            tcuTorqueModeBits.CopyTo(tcuTorqueModeValue, 0);
            Ajuste.Config.AuxOutFlags8.TCU_TorqueMode = ((int)tcuTorqueModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags8.TCU_TorqueMode);
            Ajuste.Config.AuxOutFlags8.TCU_SimulateSpeed = bits[44];
            Ajuste.Config.AuxOutFlags8.FuelPressRefComp_EN = bits[45];
            // FuelPressRefCompMode is taken as a plain bit here, not decoded into an enum.
            Ajuste.Config.AuxOutFlags8.FuelPressRefCompMode = bits[46];
            Ajuste.Config.AuxOutFlags8.EGateOverloadProt_En = bits[47];
            Ajuste.Config.AuxOutFlags8.FuelPressRefComp_B_EN = bits[48];
            Ajuste.Config.AuxOutFlags8.TCU_ReadCanABSData = bits[49];
            Ajuste.Config.AuxOutFlags8.CANOEM_Audi_SendRPM = bits[50];
            Ajuste.Config.AuxOutFlags8.BankAInjCylinderTrim_TIME_En = bits[51];
            Ajuste.Config.AuxOutFlags8.BankBInjCylinderTrim_TIME_En = bits[52];
            Ajuste.Config.AuxOutFlags8.AutoGearBox_GearDetecRef = bits[53];
            Ajuste.Config.AuxOutFlags8.TCU_launchMode_Force = bits[54];
        }
        #endregion

        #region Setup
        /// <summary>
        /// Fills Ajuste.Config.Gearchgmngr_Flags from a 32-bit block, reading bits 0 to 23, while
        /// bits 24 to 31 are not read. Enum fields go through BitMisc.BitsToInt and the generic
        /// TryParseEnum overload, which names the target enum type explicitly.
        /// </summary>
        void Gearchgmngr_Flags_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();

            // The highest index read is 23, so the 32-bit minimum covers every access below.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Gearchgmngr_Flags.Enabled = bits[0];
            // The bits are passed as 3, 2, 1, the same high-index-first listing used by the
            // BitArray decodes in this class; how that array becomes a number is up to
            // BitMisc.BitsToInt.
            Ajuste.Config.Gearchgmngr_Flags.Mode = BitMisc.BitsToInt(new bool[3] { bits[3], bits[2], bits[1] }).TryParseEnum<GearChangeManagerFlagsType.GearChangeManagerModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.LockTime_EN = bits[4];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En = bits[5];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En = bits[6];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv = bits[7];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En = bits[8];
            // Single-bit enum fields also go through BitsToInt, so they reach TryParseEnum the
            // same way as the wider Mode field.
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode = BitMisc.BitsToInt(new bool[1] { bits[9] }).TryParseEnum<GearChangeManagerFlagsType.PwrRedModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En = bits[10];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode = BitMisc.BitsToInt(new bool[1] { bits[11] }).TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En = bits[12];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En = bits[13];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv = bits[14];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En = bits[15];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode = BitMisc.BitsToInt(new bool[1] { bits[16] }).TryParseEnum<GearChangeManagerFlagsType.PwrRedModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En = bits[17];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode = BitMisc.BitsToInt(new bool[1] { bits[18] }).TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En = bits[19];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En = bits[20];
            // This mode field converts to PwrRedIgnModeEnum.
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode = BitMisc.BitsToInt(new bool[1] { bits[21] }).TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En = bits[22];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel = bits[23];

        }

        /// <summary>
        /// Fills Ajuste.Config.EGateCtrl_Flags from a 32-bit block, reading bits 0 to 28. It
        /// combines plain flags, enum fields in bits 1–4, 5–8 and 20–21, and a six-bit raw number
        /// in bits 11–16.
        /// </summary>
        void EGateCtrl_Flags_SetData(ByteArray buffer)
        {
            BitArray bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EGateCtrl_Flags.Enabled = bits.Get(0);
            byte[] bOperMode = new byte[1];
            // Four-bit mode in bits 1–4 with bit 1 high: bits 1 and 4 set give 8 + 1 = 9.
            BitArray barOperMode = new BitArray(new bool[4]
                { bits.Get(4), bits.Get(3), bits.Get(2), bits.Get(1) });
            barOperMode.CopyTo(bOperMode, 0);
            Ajuste.Config.EGateCtrl_Flags.Mode = ((int)bOperMode[0]).TryParseEnum(Ajuste.Config.EGateCtrl_Flags.Mode);
            byte[] operationTypeValue = new byte[1];
            // OperationType uses bits 5–8 with bit 5 high, range 0 to 15.
            BitArray operationTypeBits = new BitArray(new bool[4]
                { bits.Get(8), bits.Get(7), bits.Get(6), bits.Get(5) });
            operationTypeBits.CopyTo(operationTypeValue, 0);
            Ajuste.Config.EGateCtrl_Flags.OperationType = ((int)operationTypeValue[0]).TryParseEnum(Ajuste.Config.EGateCtrl_Flags.OperationType);
            Ajuste.Config.EGateCtrl_Flags.BoostPlus_En = bits.Get(9);
            Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V = bits.Get(10);
            byte[] bCtrlReact = new byte[1];
            // Six bits, 11–16, with bit 11 high, range 0 to 63, stored as the raw byte with no
            // enum conversion. Example: only bit 11 set gives 32, and bits 15 and 16 set give 2 +
            // 1 = 3.
            BitArray barCtrlReact = new BitArray(new bool[6]
                { bits.Get(16), bits.Get(15), bits.Get(14), bits.Get(13), bits.Get(12), bits.Get(11) });
            barCtrlReact.CopyTo(bCtrlReact, 0);
            Ajuste.Config.EGateCtrl_Flags.ControlReaction = bCtrlReact[0];
            Ajuste.Config.EGateCtrl_Flags.ALS_En = bits.Get(17);
            Ajuste.Config.EGateCtrl_Flags.OffSet_En = bits.Get(18);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_En = bits.Get(19);
            byte[] bytIdlePosMode = new byte[1];
            // IdlePos_Mode uses bit 20 as the high bit, so only bit 21 set gives 1.
            var barIdlePosMode = new BitArray(new bool[2] { bits.Get(21), bits.Get(20) });
            barIdlePosMode.CopyTo(bytIdlePosMode, 0);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode = ((int)bytIdlePosMode[0]).TryParseEnum(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode);
            Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl = bits.Get(22);
            Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated = bits.Get(23);
            Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated = bits.Get(24);
            Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En = bits.Get(25);
            Ajuste.Config.EGateCtrl_Flags.CorrectionByTPS_En = bits.Get(26);
            Ajuste.Config.EGateCtrl_Flags.PosProtect_Off = bits.Get(27);
            Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En = bits.Get(28);
        }

        /// <summary>
        /// Rebuilds Ajuste.Config.MAFSetupTable.Table with MAFSETUPTABLECAPACITY rows. Each row is
        /// four unsigned 16-bit values, read in the order input frequency, input airflow, output
        /// airflow, filter.
        /// </summary>
        void MAFTable_SetData(ByteArray buffer)
        {
            // The cursor is passed by ref to every ToUShort call, so each read starts where the
            // previous one ended, and the statement order below is the buffer layout.
            int startIndex = 0;
            // The table is emptied first, so after the loop it holds only rows from this buffer,
            // keyed 0 to capacity minus one.
            Ajuste.Config.MAFSetupTable.Table.Clear();
            for (int i = 0; i < MAFSetupTable.MAFSETUPTABLECAPACITY; i++)
            {
                MAFSetupItem item = new MAFSetupItem();

                // Input_Hz keeps the raw unsigned value with no scaling.
                item.Input_Hz = buffer.ToUShort(ref startIndex);
                // Airflow values are stored in tenths: raw 1234 becomes about 123.4.
                item.Input_Airflow = buffer.ToUShort(ref startIndex) * 0.1;
                item.Output_Airflow = buffer.ToUShort(ref startIndex) * 0.1;
                // Filter is kept as an unscaled integer.
                item.Filter = Convert.ToInt32(buffer.ToUShort(ref startIndex));

                Ajuste.Config.MAFSetupTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Reads two signed 16-bit values from the start of the buffer into the object the caller
        /// passes, not into Ajuste.Config. Both are scaled by 0.001, so raw 1500 gives 1.5 and raw
        /// -250 gives -0.25. FallTime comes first and HoldTime second; swapping the two statements
        /// would swap the fields.
        /// </summary>
        void AutoGearboxOutTimeConfig_SetData(AutoGearboxOutTimeConfig autoGearboxOutTimeConfig, ByteArray buffer)
        {
            int startIndex = 0;
            autoGearboxOutTimeConfig.FallTime = Convert.ToDouble(buffer.ToShort(ref startIndex) * 0.001);
            autoGearboxOutTimeConfig.HoldTime = Convert.ToDouble(buffer.ToShort(ref startIndex) * 0.001);
        }

        /// <summary>
        /// Rebuilds Ajuste.Config.AutoGearBox_Pwm_Table.Table with PWMTABLECAPACITY rows of 20
        /// unsigned 16-bit values each. Each row holds a hold value and then a main value for
        /// solenoids A to H, LP and ACC, and a row is read completely before the next.
        /// </summary>
        void AutoGearBox_PWM_SetData(ByteArray buffer)
        {
            int startIndex = 0;

            Ajuste.Config.AutoGearBox_Pwm_Table.Table.Clear();
            // The cursor runs on across rows, so row i starts 40 × i bytes in if ToUShort consumes
            // two bytes per value.
            for (int i = 0; i < AutoGearBox_Pwm_Table.PWMTABLECAPACITY; i++)
            {
                AutoGearBox_Pwm_TableItem item = new AutoGearBox_Pwm_TableItem();

                // Every value is scaled by 0.1: raw 455 becomes 45.5. The HOLD value of each
                // solenoid comes before its main value in the buffer.
                item.PWM_HOLD_SolA = buffer.ToUShort(ref startIndex) * 0.1;
                item.PWM_SolA = buffer.ToUShort(ref startIndex) * 0.1;
                item.PWM_HOLD_SolB = buffer.ToUShort(ref startIndex) * 0.1;
                item.PWM_SolB = buffer.ToUShort(ref startIndex) * 0.1;
                item.PWM_HOLD_SolC = buffer.ToUShort(ref startIndex) * 0.1;
                item.PWM_SolC = buffer.ToUShort(ref startIndex) * 0.1;
                item.PWM_HOLD_SolD = buffer.ToUShort(ref startIndex) * 0.1;
                item.PWM_SolD = buffer.ToUShort(ref startIndex) * 0.1;
                item.PWM_HOLD_SolE = buffer.ToUShort(ref startIndex) * 0.1;
                item.PWM_SolE = buffer.ToUShort(ref startIndex) * 0.1;
                item.PWM_HOLD_SolF = buffer.ToUShort(ref startIndex) * 0.1;
                item.PWM_SolF = buffer.ToUShort(ref startIndex) * 0.1;
                item.PWM_HOLD_SolG = buffer.ToUShort(ref startIndex) * 0.1;
                item.PWM_SolG = buffer.ToUShort(ref startIndex) * 0.1;
                item.PWM_HOLD_SolH = buffer.ToUShort(ref startIndex) * 0.1;
                item.PWM_SolH = buffer.ToUShort(ref startIndex) * 0.1;
                item.PWM_HOLD_SolLP = buffer.ToUShort(ref startIndex) * 0.1;
                item.PWM_SolLP = buffer.ToUShort(ref startIndex) * 0.1;
                item.PWM_HOLD_SolACC = buffer.ToUShort(ref startIndex) * 0.1;
                item.PWM_SolACC = buffer.ToUShort(ref startIndex) * 0.1;

                // Each row is keyed by its loop position i, matching the order it was read.
                Ajuste.Config.AutoGearBox_Pwm_Table.Table.Add(i, item);
            }
        }
        #endregion
    }
}
