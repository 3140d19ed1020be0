/*
 * Unpacks raw configuration buffers into sections of Ajuste.Config, the state that every method
 * here writes into. The flag methods turn each buffer into a BitArray with
 * BitMisc.ToReverseBitArray, reject buffers that are too short, then copy single bits into boolean
 * properties and assemble small groups of adjacent bits into integers. Most of those integers are
 * passed to TryParseEnum, while one is stored as a plain number. The table methods read the buffer
 * as a run of 16-bit values and scale them into fixed-capacity tables. The shown methods do not
 * read each other's results, so they can be called in any order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_185 : IConverter
    {


        /// <summary>
        /// Fills AuxOutFlags7 from a 64-bit flag block. Single flags are copied bit by bit;
        /// multi-bit fields are built from adjacent bits, listed from the highest index down, so
        /// the lowest source index becomes the most significant bit of the field.
        /// </summary>
        private void AuxOutFlags7_SetData(ByteArray buffer)
        {
            // Only buffers shorter than 64 bits are rejected. Longer buffers are accepted, and any
            // bits past index 63 are ignored, because the highest bit read below is 63.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] nitro1ModeValue = new byte[1];
            // BitArray.CopyTo writes element 0 into the least significant bit of the byte, so
            // listing bits 3, 2, 1, 0 makes bit 3 worth 1 and bit 0 worth 8. For example, bits
            // 0..3 = 1,0,0,1 give the array {1,0,0,1}, which CopyTo turns into 1 + 8 = 9. With
            // four bits the range is 0..15.
            BitArray nitro1ModeBits = new BitArray(new bool[]
            {
                bits.Get(3),
                bits.Get(2),
                bits.Get(1),
                bits.Get(0)
            });
            nitro1ModeBits.CopyTo(nitro1ModeValue, 0);
            // Passing the property's current value as the argument lets C# infer the enum type for
            // the generic TryParseEnum call, so every mode field can use this same pattern.
            Ajuste.Config.AuxOutFlags7.Nitro1_Mode = ((int)nitro1ModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Nitro1_Mode);
            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc = bits[4];
            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc = bits[5];
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN = bits[6];

            byte[] bracketPreStagingOutModeValue = new byte[1];
            // A one-bit field still goes through the byte and TryParseEnum path, so it ends up as
            // enum value 0 or 1 rather than as a bool.
            BitArray bracketPreStagingOutModeBits = new BitArray(new bool[]
            {
                bits.Get(7)
            });
            bracketPreStagingOutModeBits.CopyTo(bracketPreStagingOutModeValue, 0);
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode = ((int)bracketPreStagingOutModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode);

            byte[] bracketPreStagingOutEnableModeValue = new byte[1];
            // Bits 8..10 with bit 10 as the lowest: bit 8 = 1 alone gives 4, and all three set
            // gives 7.
            BitArray bracketPreStagingOutEnableModeBits = new BitArray(new bool[]
            {
                bits.Get(10),
                bits.Get(9),
                bits.Get(8)
            });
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
            // Bit 24 opens the second group of 32 bits and is decoded as a one-bit enum with value
            // 0 or 1.
            BitArray gearDetectSpdSrcBits = new BitArray(new bool[]
            {
                bits.Get(24)
            });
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
            // The lockup enable modes take two bits each, in bits 32..33 and 34..35. In each pair
            // the lower index is the high bit, so bit 32 = 1 with bit 33 = 0 gives 2.
            BitArray lockupOnEnableModeBits = new BitArray(new bool[]
            {
                bits.Get(33),
                bits.Get(32)
            });
            lockupOnEnableModeBits.CopyTo(lockupOnEnableModeValue, 0);
            Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode = ((int)lockupOnEnableModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode);

            byte[] lockupOffEnableModeValue = new byte[1];
            BitArray lockupOffEnableModeBits = new BitArray(new bool[]
            {
                bits.Get(35),
                bits.Get(34)
            });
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
            // Bits 44..45 select StepMotorModel in the range 0..3. Bit 45 = 1 with bit 44 = 0
            // gives 1.
            BitArray stepMotorModelBits = new BitArray(new bool[]
            {
                bits.Get(45),
                bits.Get(44)
            });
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
            // Bits 54..55 give vehicleMode. Bit 54 is the high bit, so the pair 1,1 gives 3.
            BitArray vehicleModeBits = new BitArray(new bool[]
            {
                bits.Get(55),
                bits.Get(54)
            });
            vehicleModeBits.CopyTo(vehicleModeValue, 0);
            Ajuste.Config.AuxOutFlags7.vehicleMode = ((int)vehicleModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.vehicleMode);
            Ajuste.Config.AuxOutFlags7.LaunchCtrl_EN = bits[56];

            byte[] eletro2SourceValue = new byte[1];
            // Three bits, 57..59, give Eletro2_Source in the range 0..7. Bit 57 alone set gives 4.
            BitArray eletro2SourceBits = new BitArray(new bool[]
            {
                bits.Get(59),
                bits.Get(58),
                bits.Get(57),

            });
            eletro2SourceBits.CopyTo(eletro2SourceValue, 0);
            Ajuste.Config.AuxOutFlags7.Eletro2_Source = ((int)eletro2SourceValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Eletro2_Source);

            byte[] acRpmSourceValue = new byte[1];
            BitArray acRpmSourceBits = new BitArray(new bool[]
            {
                bits.Get(61),
                bits.Get(60),
            });
            acRpmSourceBits.CopyTo(acRpmSourceValue, 0);
            Ajuste.Config.AuxOutFlags7.Ac_RPM_Source = ((int)acRpmSourceValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.Ac_RPM_Source);

            byte[] timeBasedOutRpmSourceValue = new byte[1];
            // This last field takes bits 62 and 63, which are the final two bits of the block and
            // the reason the length check requires at least 64 bits.
            BitArray timeBasedOutRpmSourceBits = new BitArray(new bool[]
            {
                bits.Get(63),
                bits.Get(62),
            });
            timeBasedOutRpmSourceBits.CopyTo(timeBasedOutRpmSourceValue, 0);
            Ajuste.Config.AuxOutFlags7.TimeBasedOut_RPM_Source = ((int)timeBasedOutRpmSourceValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags7.TimeBasedOut_RPM_Source);
        }

        /// <summary>
        /// Fills AuxOutFlags8 from its own 64-bit block, using the same bit numbering and the same
        /// rule for multi-bit fields: the lowest index is the most significant bit.
        /// </summary>
        private void AuxOutFlags8_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags8.ABS_Module = bits[0];
            Ajuste.Config.AuxOutFlags8.External_Tcu_Control_En = bits[1];
            Ajuste.Config.AuxOutFlags8.Receive_DSG_CanOemData = bits[2];

            byte[] threeStepInputModeValue = new byte[1];
            // ThreeStepInputMode uses bits 3..4. Bit 3 = 1 with bit 4 = 0 gives 1, and bit 4 = 1
            // alone gives 2.
            BitArray threeStepInputModeBits = new BitArray(new bool[]
            {
                bits.Get(4),
                bits.Get(3)
            });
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
            // MainRelayMode takes bits 13..14, which sit between the boolean flags in bits 12 and
            // 15.
            BitArray mainRelayModeBits = new BitArray(new bool[]
            {
                bits.Get(14),
                bits.Get(13)
            });
            mainRelayModeBits.CopyTo(mainRelayModeValue, 0);
            Ajuste.Config.AuxOutFlags8.MainRelayMode = ((int)mainRelayModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags8.MainRelayMode);
            Ajuste.Config.AuxOutFlags8.MainRelay_Out_Inv = bits[15];
            Ajuste.Config.AuxOutFlags8.MainRelay_TurnOffEngineStop = bits[16];
            Ajuste.Config.AuxOutFlags8.MainRelay_En = bits[17];
            Ajuste.Config.AuxOutFlags8.WMI_Ctrl_En = bits[18];

            byte[] wmiFunctionEnValue = new byte[1];
            // WMI_FunctionEn and WMI_ModeCtrl are adjacent three-bit fields, 19..21 and 22..24,
            // each ranging 0..7. Bit 19 set alone gives 4 for the first field.
            BitArray wmiFunctionEnBits = new BitArray(new bool[]
            {
                bits.Get(21),
                bits.Get(20),
                bits.Get(19)
            });
            wmiFunctionEnBits.CopyTo(wmiFunctionEnValue, 0);
            Ajuste.Config.AuxOutFlags8.WMI_FunctionEn = ((int)wmiFunctionEnValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags8.WMI_FunctionEn);

            byte[] wmiModeCtrlValue = new byte[1];
            BitArray wmiModeCtrlBits = new BitArray(new bool[]
            {
                bits.Get(24),
                bits.Get(23),
                bits.Get(22)
            });
            wmiModeCtrlBits.CopyTo(wmiModeCtrlValue, 0);
            Ajuste.Config.AuxOutFlags8.WMI_ModeCtrl = ((int)wmiModeCtrlValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags8.WMI_ModeCtrl);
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
            // Blip_InputMode uses bits 39..41 and TCU_TorqueMode uses bits 42..43. The boolean run
            // continues from bit 44.
            BitArray blipInputModeBits = new BitArray(new bool[]
            {
                bits.Get(41),
                bits.Get(40),
                bits.Get(39)
            });
            blipInputModeBits.CopyTo(blipInputModeValue, 0);
            Ajuste.Config.AuxOutFlags8.Blip_InputMode = ((int)blipInputModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags8.Blip_InputMode);

            byte[] tcuTorqueModeValue = new byte[1];
            BitArray tcuTorqueModeBits = new BitArray(new bool[]
            {
                bits.Get(43),
                bits.Get(42)
            });
            tcuTorqueModeBits.CopyTo(tcuTorqueModeValue, 0);
            Ajuste.Config.AuxOutFlags8.TCU_TorqueMode = ((int)tcuTorqueModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags8.TCU_TorqueMode);
            Ajuste.Config.AuxOutFlags8.TCU_SimulateSpeed = bits[44];
            Ajuste.Config.AuxOutFlags8.FuelPressRefComp_EN = bits[45];
            Ajuste.Config.AuxOutFlags8.FuelPressRefCompMode = bits[46];
            Ajuste.Config.AuxOutFlags8.EGateOverloadProt_En = bits[47];
            Ajuste.Config.AuxOutFlags8.FuelPressRefComp_B_EN = bits[48];
            Ajuste.Config.AuxOutFlags8.TCU_ReadCanABSData = bits[49];
            Ajuste.Config.AuxOutFlags8.CANOEM_Audi_SendRPM = bits[50];
            Ajuste.Config.AuxOutFlags8.BankAInjCylinderTrim_TIME_En = bits[51];
            Ajuste.Config.AuxOutFlags8.BankBInjCylinderTrim_TIME_En = bits[52];
            Ajuste.Config.AuxOutFlags8.AutoGearBox_GearDetecRef = bits[53];

            // Bit 54 is stored on its own before the two-bit AutoGearBox_Load_Mode field, which
            // takes bits 55..56.
            Ajuste.Config.AuxOutFlags8.TCU_launchMode_Force = bits[54];
            byte[] autoGearBoxLoadModeValue = new byte[1];
            BitArray autoGearBoxLoadModeBits = new BitArray(new bool[]
            {
                bits.Get(56),
                bits.Get(55)
            });
            autoGearBoxLoadModeBits.CopyTo(autoGearBoxLoadModeValue, 0);
            Ajuste.Config.AuxOutFlags8.AutoGearBox_Load_Mode = ((int)autoGearBoxLoadModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags8.AutoGearBox_Load_Mode);
            Ajuste.Config.AuxOutFlags8.AutoGearBox_Gear_Shift_Up_Table_En = bits[57];
            Ajuste.Config.AuxOutFlags8.AutoGearBox_Gear_Shift_Dn_Table_En = bits[58];
            Ajuste.Config.AuxOutFlags8.AutoGearBox_VirtualClutch_En = bits[59];
            Ajuste.Config.AuxOutFlags8.AutoGearBox_VirtualHandBrake_En = bits[60];
            Ajuste.Config.AuxOutFlags8.AutoGearBox_SoftEngagement = bits[61];
            Ajuste.Config.AuxOutFlags8.AutoGearBox_ValidateFirstGear = bits[62];
            // Bit 63, the last bit of the block, is a plain boolean here.
            Ajuste.Config.AuxOutFlags8.InputShaft_Interm_Source = bits[63];
        }

        /// <summary>
        /// Fills Gearchgmngr_Flags. The buffer must provide at least 32 bits, but only bits 0..23
        /// are read.
        /// </summary>
        private void Gearchgmngr_Flags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.Gearchgmngr_Flags.Enabled = bits[0];
            // Here the integer is built by BitMisc.BitsToInt and parsed with an explicit generic
            // enum type, rather than through BitArray.CopyTo. The bits are passed as 3, 2, 1, the
            // same highest-index-first order used elsewhere.
            Ajuste.Config.Gearchgmngr_Flags.Mode = BitMisc.BitsToInt(new bool[3]
            {
                bits[3],
                bits[2],
                bits[1]
            }).TryParseEnum<GearChangeManagerFlagsType.GearChangeManagerModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.LockTime_EN = bits[4];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En = bits[5];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En = bits[6];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv = bits[7];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En = bits[8];
            // Each power-reduction mode is a single bit wrapped in a one-element array so it can
            // go through the same BitsToInt and TryParseEnum path as the three-bit Mode.
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode = BitMisc.BitsToInt(new bool[1]
            {
                bits[9]
            }).TryParseEnum<GearChangeManagerFlagsType.PwrRedModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En = bits[10];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode = BitMisc.BitsToInt(new bool[1]
            {
                bits[11]
            }).TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En = bits[12];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En = bits[13];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv = bits[14];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En = bits[15];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode = BitMisc.BitsToInt(new bool[1]
            {
                bits[16]
            }).TryParseEnum<GearChangeManagerFlagsType.PwrRedModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En = bits[17];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode = BitMisc.BitsToInt(new bool[1]
            {
                bits[18]
            }).TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En = bits[19];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En = bits[20];
            // Bit 21 is parsed with PwrRedIgnModeEnum, so its value has to be one that enum
            // defines.
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode = BitMisc.BitsToInt(new bool[1]
            {
                bits[21]
            }).TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En = bits[22];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel = bits[23];
        }

        /// <summary>
        /// Fills EGateCtrl_Flags from a buffer of at least 32 bits, reading bits 0..28. It uses the
        /// same CopyTo pattern as AuxOutFlags7.
        /// </summary>
        private void EGateCtrl_Flags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EGateCtrl_Flags.Enabled = bits.Get(0);
            byte[] modeValue = new byte[1];
            // Bits 1..4 give Mode and bits 5..8 give OperationType, each ranging 0..15, with the
            // lower index as the high bit. Bit 1 set alone gives 8.
            BitArray modeBits = new BitArray(new bool[4]
            {
            bits.Get(4),
            bits.Get(3),
            bits.Get(2),
            bits.Get(1)
            });
            modeBits.CopyTo(modeValue, 0);
            Ajuste.Config.EGateCtrl_Flags.Mode = ((int)modeValue[0]).TryParseEnum(Ajuste.Config.EGateCtrl_Flags.Mode);
            byte[] operationTypeValue = new byte[1];
            BitArray operationTypeBits = new BitArray(new bool[4]
            {
            bits.Get(8),
            bits.Get(7),
            bits.Get(6),
            bits.Get(5)
            });
            operationTypeBits.CopyTo(operationTypeValue, 0);
            Ajuste.Config.EGateCtrl_Flags.OperationType = ((int)operationTypeValue[0]).TryParseEnum(Ajuste.Config.EGateCtrl_Flags.OperationType);
            Ajuste.Config.EGateCtrl_Flags.BoostPlus_En = bits.Get(9);
            Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V = bits.Get(10);
            byte[] controlReactionValue = new byte[1];
            // Six bits, 11..16, are stored as a raw number in ControlReaction, without enum
            // parsing, so it ranges from 0 to 63. Bits 11 and 16 set give 32 + 1 = 33.
            BitArray controlReactionBits = new BitArray(new bool[6]
            {
            bits.Get(16),
            bits.Get(15),
            bits.Get(14),
            bits.Get(13),
            bits.Get(12),
            bits.Get(11)
            });
            controlReactionBits.CopyTo(controlReactionValue, 0);
            Ajuste.Config.EGateCtrl_Flags.ControlReaction = controlReactionValue[0];
            Ajuste.Config.EGateCtrl_Flags.ALS_En = bits.Get(17);
            Ajuste.Config.EGateCtrl_Flags.OffSet_En = bits.Get(18);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_En = bits.Get(19);
            byte[] idlePosModeValue = new byte[1];
            // IdlePos_Mode uses bits 20..21. Bit 20 alone gives 2, and bit 21 alone gives 1.
            BitArray idlePosModeBits = new BitArray(new bool[2]
            {
            bits.Get(21),
            bits.Get(20)
            });
            idlePosModeBits.CopyTo(idlePosModeValue, 0);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode = ((int)idlePosModeValue[0]).TryParseEnum(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode);
            Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl = bits.Get(22);
            Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated = bits.Get(23);
            Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated = bits.Get(24);
            Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En = bits.Get(25);
            Ajuste.Config.EGateCtrl_Flags.CorrectionByTPS_En = bits.Get(26);
            Ajuste.Config.EGateCtrl_Flags.PosProtect_Off = bits.Get(27);
            Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En = bits.Get(28);
        }

        /// <summary>
        /// Rebuilds the MAF setup table with exactly MAFSETUPTABLECAPACITY rows, keyed 0 up to
        /// capacity minus one. Each row takes four 16-bit reads from one idx cursor that is shared
        /// by reference across the whole loop, so the buffer is read strictly in row order.
        /// </summary>
        private void MAFTable_SetData(ByteArray buffer)
        {
            int idx = 0;
            // The table is cleared first, so after the loop it holds only the rows taken from this
            // buffer, under keys that start at 0.
            Ajuste.Config.MAFSetupTable.Table.Clear();
            for (int key = 0; key < FTManager_Bll.FTAdjust.Functions.MAFSetupTable.MAFSETUPTABLECAPACITY; ++key)
            {
                MAFSetupItem mafSetupItem = new MAFSetupItem();
                mafSetupItem.Input_Hz = buffer.ToUShort(ref idx);
                // Both airflow values are stored in tenths: a raw 1234 becomes 123.4, and the
                // unsigned source keeps them in the range 0..6553.5.
                mafSetupItem.Input_Airflow = buffer.ToUShort(ref idx) * 0.1;
                mafSetupItem.Output_Airflow = buffer.ToUShort(ref idx) * 0.1;
                // Filter is stored unscaled, converted from the unsigned 16-bit value to an int.
                mafSetupItem.Filter = Convert.ToInt32(buffer.ToUShort(ref idx));
                Ajuste.Config.MAFSetupTable.Table.Add(key, mafSetupItem);
            }
        }

        /// <summary>
        /// Writes into the object passed in, not into Ajuste.Config. The cursor starts at 0, so the
        /// buffer has to begin with this config's two values.
        /// </summary>
        private void AutoGearboxOutTimeConfig_SetData(AutoGearboxOutTimeConfig autoGearboxOutTimeConfig, ByteArray buffer)
        {
            int idx = 0;
            // The values are signed and scaled by 0.001, so FallTime and HoldTime come out in
            // thousandths: a raw 1500 gives 1.5, and a raw -200 gives -0.2.
            autoGearboxOutTimeConfig.FallTime = (double)Convert.ToDouble((int)buffer.ToShort(ref idx)) * 0.001;
            autoGearboxOutTimeConfig.HoldTime = (double)Convert.ToDouble((int)buffer.ToShort(ref idx)) * 0.001;
        }

        /// <summary>
        /// Rebuilds the AutoGearBox PWM table with PWMTABLECAPACITY rows, after clearing it, with
        /// keys from 0. Each row takes 20 consecutive 16-bit reads from one shared cursor.
        /// </summary>
        private void AutoGearBox_PWM_SetData(ByteArray buffer)
        {
            int idx = 0;
            Ajuste.Config.AutoGearBox_Pwm_Table.Table.Clear();
            for (int key = 0; key < FTManager_Bll.FTAdjust.Functions.AutoGearBox_Pwm_Table.PWMTABLECAPACITY; ++key)
            {
                AutoGearBox_Pwm_TableItem geaboxPwmTableItem = new AutoGearBox_Pwm_TableItem();
                // Each solenoid (A to H, LP and ACC) takes two values, the hold value followed by
                // the normal value, both in tenths. A raw 655 becomes 65.5.
                geaboxPwmTableItem.PWM_HOLD_SolA = buffer.ToUShort(ref idx) * 0.1;
                geaboxPwmTableItem.PWM_SolA = buffer.ToUShort(ref idx) * 0.1;
                geaboxPwmTableItem.PWM_HOLD_SolB = buffer.ToUShort(ref idx) * 0.1;
                geaboxPwmTableItem.PWM_SolB = buffer.ToUShort(ref idx) * 0.1;
                geaboxPwmTableItem.PWM_HOLD_SolC = buffer.ToUShort(ref idx) * 0.1;
                geaboxPwmTableItem.PWM_SolC = buffer.ToUShort(ref idx) * 0.1;
                geaboxPwmTableItem.PWM_HOLD_SolD = buffer.ToUShort(ref idx) * 0.1;
                geaboxPwmTableItem.PWM_SolD = buffer.ToUShort(ref idx) * 0.1;
                geaboxPwmTableItem.PWM_HOLD_SolE = buffer.ToUShort(ref idx) * 0.1;
                geaboxPwmTableItem.PWM_SolE = buffer.ToUShort(ref idx) * 0.1;
                geaboxPwmTableItem.PWM_HOLD_SolF = buffer.ToUShort(ref idx) * 0.1;
                geaboxPwmTableItem.PWM_SolF = buffer.ToUShort(ref idx) * 0.1;
                geaboxPwmTableItem.PWM_HOLD_SolG = buffer.ToUShort(ref idx) * 0.1;
                geaboxPwmTableItem.PWM_SolG = buffer.ToUShort(ref idx) * 0.1;
                geaboxPwmTableItem.PWM_HOLD_SolH = buffer.ToUShort(ref idx) * 0.1;
                geaboxPwmTableItem.PWM_SolH = buffer.ToUShort(ref idx) * 0.1;
                geaboxPwmTableItem.PWM_HOLD_SolLP = buffer.ToUShort(ref idx) * 0.1;
                geaboxPwmTableItem.PWM_SolLP = buffer.ToUShort(ref idx) * 0.1;
                geaboxPwmTableItem.PWM_HOLD_SolACC = buffer.ToUShort(ref idx) * 0.1;
                geaboxPwmTableItem.PWM_SolACC = buffer.ToUShort(ref idx) * 0.1;
                // Each row is added under its loop index, so the keys run in the same order as the
                // rows in the buffer.
                Ajuste.Config.AutoGearBox_Pwm_Table.Table.Add(key, geaboxPwmTableItem);
            }
        }
    }
}
