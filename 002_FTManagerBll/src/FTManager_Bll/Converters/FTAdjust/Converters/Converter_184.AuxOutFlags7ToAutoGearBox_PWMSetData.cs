/*
 * Decodes raw byte buffers from several configuration blocks into settings on the shared
 * Ajuste.Config object, with one method per block. The flag decoders turn the buffer into a bit
 * array with Util.BitMisc.ToReverseBitArray and reject arrays shorter than the block's width. They
 * then copy single bits into boolean settings and pack runs of adjacent bits into small integers,
 * which Util.Extensions.TryParseEnum maps to enum members. The table decoders instead walk the
 * buffer with a running offset, read 16-bit values in a fixed order, scale them into doubles and
 * rebuild the target table. In every method the read order is the buffer layout, so moving one
 * read shifts every field after it.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;

using System;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_184 : IConverter
    {

        ///----------------------------------------------------------------------------
        private void AuxOutFlags7_SetData(Util.ByteArray buffer)
        {
            // Decodes a 64-bit flag block into Ajuste.Config.AuxOutFlags7 and reads every index
            // from 0 to 63. The indexes below are positions in the array returned by
            // ToReverseBitArray.
            var bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());

            // With fewer than 64 bits, a later indexer would throw ArgumentOutOfRangeException
            // partway through and leave AuxOutFlags7 half-updated. Checking first fails before any
            // setting is written.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // One-byte scratch value reused by every multi-bit field in this method.
            // BitArray.CopyTo rewrites the whole byte, so a previous field's value never carries
            // into the next one. No field here is wider than 4 bits, so one byte always holds it.
            byte[] temp = new byte[1];

            #region BYTE1
            // A BitArray built from a bool[] puts element 0 at the lowest bit of the copied byte.
            // Listing bits 3, 2, 1, 0 therefore makes bits[3] the least significant and bits[0]
            // the most significant. Example: bits[0] true and bits[1..3] false give {F,F,F,T},
            // which becomes temp[0] = 8, a range of 0–15.
            System.Collections.BitArray aux7Bit4 = new System.Collections.BitArray(
                new[] {  bits.Get(3),                 //3
                         bits.Get(2),                 //2 
                         bits.Get(1),                 //1
                         bits.Get(0)                  //0
                         });
            aux7Bit4.CopyTo(temp, 0);
            // The current Nitro1_Mode is passed as the last argument to TryParseEnum. Every enum
            // field in this method follows the same pattern with its own current value.
            Ajuste.Config.AuxOutFlags7.Nitro1_Mode = Util.Extensions.TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>((int)temp[0], Ajuste.Config.AuxOutFlags7.Nitro1_Mode);

            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc = bits[4];
            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc = bits[5];
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN = bits[6];
            
            // A one-element array gives temp[0] as 0 or 1. That number is parsed as an enum member
            // instead of being stored as a bool.
            System.Collections.BitArray aux7Bit7 = new System.Collections.BitArray(
                new[] {  bits.Get(7)                     //7
                         });
            aux7Bit7.CopyTo(temp, 0);
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode = Util.Extensions.TryParseEnum<AuxOutFlags7Type.PreStagingOut_ModeEnum>((int)temp[0], Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode);

            // Three bits with bits[10] as the lowest bit. Example: bits[8] and bits[9] true and
            // bits[10] false give {F,T,T}, which is 6, in a range of 0–7.
            System.Collections.BitArray aux7Bit10 = new System.Collections.BitArray(
                new[] {  bits.Get(10),                 //10
                         bits.Get(9),                  //9
                         bits.Get(8)                   //8
                         });
            aux7Bit10.CopyTo(temp, 0);
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode = Util.Extensions.TryParseEnum<AuxOutFlags7Type.PreStagingOut_EnableModeEnum>((int)temp[0], Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode);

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

            // Bit 24 alone gives 0 or 1 for the gear-detection speed-source enum.
            System.Collections.BitArray aux7Bit24 = new System.Collections.BitArray(
                new[] {  bits.Get(24)                 //24
                         });
            aux7Bit24.CopyTo(temp, 0);
            Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc = Util.Extensions.TryParseEnum<AuxOutFlags7Type.GearDetect_SpdScrEnum>((int)temp[0], Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc);

            Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN = bits[25];
            Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN = bits[26];
            Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN = bits[27];
            Ajuste.Config.AuxOutFlags7.Sm_CalibInv = bits[28];
            Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv = bits[29];
            Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv = bits[30];
            Ajuste.Config.AuxOutFlags7.JetSkiDirCtrl_EN = bits[31];

            #endregion

            #region BYTE2

            // This region covers bits 32–63. bits[33] is the low bit and bits[32] the high bit, so
            // bits[32] set alone gives 2, in a range of 0–3.
            System.Collections.BitArray aux7Bit33 = new System.Collections.BitArray(
                new[] {  bits.Get(33),               //33
                         bits.Get(32),               //32
                         });
            aux7Bit33.CopyTo(temp, 0);
            Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode = Util.Extensions.TryParseEnum<AuxOutFlags7Type.Lockup_EnableModeEnum>((int)temp[0], Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode);

            // Uses the same enum type and bit order as the field above, one pair higher: bits[35]
            // is the low bit and bits[34] the high bit.
            System.Collections.BitArray aux7Bit35 = new System.Collections.BitArray(
                new[] {  bits.Get(35),               //35
                         bits.Get(34)                 //34
                         });
            aux7Bit35.CopyTo(temp, 0);
            Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode = Util.Extensions.TryParseEnum<AuxOutFlags7Type.Lockup_EnableModeEnum>((int)temp[0], Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode);

            Ajuste.Config.AuxOutFlags7.StarterBtn_On_Inv = bits[36];
            Ajuste.Config.AuxOutFlags7.StarterBtn_Off_Inv = bits[37];
            Ajuste.Config.AuxOutFlags7.IgnitionByEvent_EN = bits[38];
            Ajuste.Config.AuxOutFlags7.MAFCtrl_EN = bits[39];
            Ajuste.Config.AuxOutFlags7.BlockStartOnSplash = bits[40];
            Ajuste.Config.AuxOutFlags7.NoWake_EN = bits[41];
            Ajuste.Config.AuxOutFlags7.JetSki_SpeedLim_EN = bits[42];
            Ajuste.Config.AuxOutFlags7.NoWake_Btn_Inv = bits[43];

            // bits[45] is the low bit and bits[44] the high bit. The value is parsed with an enum
            // type from IdleFlagsType, although it is stored on AuxOutFlags7.
            System.Collections.BitArray aux7Bit45 = new System.Collections.BitArray(
                new[] {  bits.Get(45),               //45
                         bits.Get(44)                 //44
                         });
            aux7Bit45.CopyTo(temp, 0);
            Ajuste.Config.AuxOutFlags7.StepMotorModel = Util.Extensions.TryParseEnum<IdleFlagsType.StepMotorModelEnum>((int)temp[0], Ajuste.Config.AuxOutFlags7.StepMotorModel);

            Ajuste.Config.AuxOutFlags7.DataLoggerStartTPS_EN = bits[46];
            Ajuste.Config.AuxOutFlags7.MAF_InputInvert = bits[47];
            Ajuste.Config.AuxOutFlags7.PWC_ForwardDelay_EN = bits[48];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_FlexFuelComp_EN = bits[49];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_MAPComp_EN = bits[50];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearBasedComp_EN = bits[51];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearChangeComp_EN = bits[52];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_AirTempComp_EN = bits[53];

            // bits[55] is the low bit and bits[54] the high bit. Both set gives 3.
            System.Collections.BitArray aux7Bit54 = new System.Collections.BitArray(
                new[] {  bits.Get(55),               //55
                         bits.Get(54),              //54
                         });
            aux7Bit54.CopyTo(temp, 0);
            Ajuste.Config.AuxOutFlags7.vehicleMode = Util.Extensions.TryParseEnum<AuxOutFlags7Type.VehicleModeEnum>((int)temp[0], Ajuste.Config.AuxOutFlags7.vehicleMode);

            Ajuste.Config.AuxOutFlags7.LaunchCtrl_EN = bits[56];

            // Three bits with bits[59] as the lowest bit, giving 0–7. The value is parsed with an
            // enum type from AuxOutFlags5Type.
            System.Collections.BitArray aux7Bit57 = new System.Collections.BitArray(
                new[] {  bits.Get(59),               //59
                         bits.Get(58),               //58
                         bits.Get(57)              //57
                         });
            aux7Bit57.CopyTo(temp, 0);
            Ajuste.Config.AuxOutFlags7.Eletro2_Source = Util.Extensions.TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>((int)temp[0], Ajuste.Config.AuxOutFlags7.Eletro2_Source);

            // bits[61] is the low bit and bits[60] the high bit.
            System.Collections.BitArray aux7Bit60 = new System.Collections.BitArray(
                new[] {  bits.Get(61),               //61
                         bits.Get(60)                 //60
                         });
            aux7Bit60.CopyTo(temp, 0);
            Ajuste.Config.AuxOutFlags7.Ac_RPM_Source = Util.Extensions.TryParseEnum<AuxOutFlags7Type.Ac_RPM_SourceEnum>((int)temp[0], Ajuste.Config.AuxOutFlags7.Ac_RPM_Source);

            // bits[63] is the low bit and bits[62] the high bit. This is the last field of the
            // 64-bit block.
            System.Collections.BitArray aux7Bit62 = new System.Collections.BitArray(
                new[] {  bits.Get(63),               //63
                         bits.Get(62)                 //62
                         });
            aux7Bit62.CopyTo(temp, 0);
            Ajuste.Config.AuxOutFlags7.TimeBasedOut_RPM_Source = Util.Extensions.TryParseEnum<AuxOutFlags7Type.TimeBasedOut_RPM_SourceEnum>((int)temp[0], Ajuste.Config.AuxOutFlags7.TimeBasedOut_RPM_Source);
            #endregion
        }


        ///----------------------------------------------------------------------------
        private void AuxOutFlags8_SetData(Util.ByteArray buffer)
        {
            // Decodes a 64-bit block into Ajuste.Config.AuxOutFlags8 with the same bit-array
            // scheme as AuxOutFlags7_SetData, and reads every index from 0 to 63.
            var bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());

            // Rejects a short block before any setting is written, so the indexers below cannot
            // fail partway through.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            
            // Scratch byte shared by the multi-bit fields of this method. Each CopyTo replaces it
            // whole.
            byte[] temp = new byte[1];

            #region BYTE1
            Ajuste.Config.AuxOutFlags8.ABS_Module = bits[0];

            Ajuste.Config.AuxOutFlags8.External_Tcu_Control_En = bits[1];
            Ajuste.Config.AuxOutFlags8.Receive_DSG_CanOemData = bits[2];

            // bits[4] is the low bit and bits[3] the high bit. Example: both set gives 3, and
            // bits[3] alone gives 2.
            System.Collections.BitArray aux8Bit3 = new System.Collections.BitArray(
                new[] {  bits.Get(4),                 //4
                         bits.Get(3)                  //3
                         });
            aux8Bit3.CopyTo(temp, 0);
            Ajuste.Config.AuxOutFlags8.ThreeStepInputMode = Util.Extensions.TryParseEnum<LaunchControlFlagsType.ThreeInputModeEnum>((int)temp[0], Ajuste.Config.AuxOutFlags8.ThreeStepInputMode);

            Ajuste.Config.AuxOutFlags8.Jsk_Act_Neutral_DuringTwostep_EN = bits[5];
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_En = bits[6];
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_Out_Inv = bits[7];
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_2Step_On = bits[8];
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_3Step_On = bits[9];
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_Idle_On = bits[10];
            Ajuste.Config.AuxOutFlags8.GCM_StrainGauge_InvInput = bits[11];
            Ajuste.Config.AuxOutFlags8.GCM_BlipEN = bits[12];

            // bits[14] is the low bit and bits[13] the high bit.
            System.Collections.BitArray aux8Bit13 = new System.Collections.BitArray(
                new[] {  bits.Get(14),               //14
                         bits.Get(13)                 //13
                         });
            aux8Bit13.CopyTo(temp, 0);
            Ajuste.Config.AuxOutFlags8.MainRelayMode = Util.Extensions.TryParseEnum<AuxOutFlags8Type.MainRelayEnum>((int)temp[0], Ajuste.Config.AuxOutFlags8.MainRelayMode);

            Ajuste.Config.AuxOutFlags8.MainRelay_Out_Inv = bits[15];
            Ajuste.Config.AuxOutFlags8.MainRelay_TurnOffEngineStop = bits[16];
            Ajuste.Config.AuxOutFlags8.MainRelay_En = bits[17];
            Ajuste.Config.AuxOutFlags8.WMI_Ctrl_En = bits[18];


            // Three bits with bits[19] as the highest bit. bits[19] set alone gives 4, and all
            // three set give 7.
            System.Collections.BitArray aux8Bit19 = new System.Collections.BitArray(
                new[] {  bits.Get(21),              //21
                         bits.Get(20),              //20
                         bits.Get(19)                 //19
                         });
            aux8Bit19.CopyTo(temp, 0);
            Ajuste.Config.AuxOutFlags8.WMI_FunctionEn = Util.Extensions.TryParseEnum<AuxOutFlags8Type.WMI_FuncEn_Enum>((int)temp[0], Ajuste.Config.AuxOutFlags8.WMI_FunctionEn);

            // bits[24] is the lowest bit and bits[22] the highest, giving 0–7.
            System.Collections.BitArray aux8Bit22 = new System.Collections.BitArray(
                new[] {  bits.Get(24),              //24
                         bits.Get(23),              //23
                         bits.Get(22)               //22
                         });
            aux8Bit22.CopyTo(temp, 0);
            Ajuste.Config.AuxOutFlags8.WMI_ModeCtrl = Util.Extensions.TryParseEnum<AuxOutFlags8Type.WMI_Mode_Enum>((int)temp[0], Ajuste.Config.AuxOutFlags8.WMI_ModeCtrl);

            Ajuste.Config.AuxOutFlags8.WMI_AirTempMinProt_En = bits[25];
            Ajuste.Config.AuxOutFlags8.WMI_EngineTempMinProt_En = bits[26];
            Ajuste.Config.AuxOutFlags8.WMI_EgtTempMinProt_En = bits[27];
            Ajuste.Config.AuxOutFlags8.WMI_TankLevelProt_En = bits[28];
            Ajuste.Config.AuxOutFlags8.WMI_2Step_EN = bits[29];
            Ajuste.Config.AuxOutFlags8.WMI_3Step_EN = bits[30];
            Ajuste.Config.AuxOutFlags8.WMI_Burnout_EN = bits[31];

            #endregion

            #region BYTE2
            Ajuste.Config.AuxOutFlags8.WMI_TPS_ProgOut_EN = bits[32];
            Ajuste.Config.AuxOutFlags8.WMI_PumpOut_Inv = bits[33];
            Ajuste.Config.AuxOutFlags8.WMI_SolenoidOut_Inv = bits[34];
            Ajuste.Config.AuxOutFlags8.WMI_Button_Inv = bits[35];
            Ajuste.Config.AuxOutFlags8.GCM_AnalogGearDetect_Inv = bits[36];
            Ajuste.Config.AuxOutFlags8.Blip_Out_En = bits[37];
            Ajuste.Config.AuxOutFlags8.Blip_Out_Inv = bits[38];

            // bits[41] is the lowest bit and bits[39] the highest. Example: bits[39] and bits[41]
            // set give 4 + 1 = 5.
            System.Collections.BitArray aux8Bit39 = new System.Collections.BitArray(
                new[] {  bits.Get(41),              //41
                         bits.Get(40),              //40
                         bits.Get(39)                 //39
                         });
            aux8Bit39.CopyTo(temp, 0);
            Ajuste.Config.AuxOutFlags8.Blip_InputMode = Util.Extensions.TryParseEnum<AuxOutFlags8Type.Blip_Mode_Enum>((int)temp[0], Ajuste.Config.AuxOutFlags8.Blip_InputMode);

            // bits[43] is the low bit and bits[42] the high bit. Single-bit booleans resume at
            // index 44.
            System.Collections.BitArray aux8Bit42 = new System.Collections.BitArray(
                new[] {  bits.Get(43),              //43
                         bits.Get(42)               //42
                         });
            aux8Bit42.CopyTo(temp, 0);
            Ajuste.Config.AuxOutFlags8.TCU_TorqueMode = Util.Extensions.TryParseEnum<AuxOutFlags8Type.TCU_TorqueMode_Enum>((int)temp[0], Ajuste.Config.AuxOutFlags8.TCU_TorqueMode);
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
            Ajuste.Config.AuxOutFlags8.TCU_launchMode_Force = bits[54];

            // bits[56] is the low bit and bits[55] the high bit.
            System.Collections.BitArray aux8Bit55 = new System.Collections.BitArray(
                new[] {  bits.Get(56),              //56
                         bits.Get(55),              //55
                         });
            aux8Bit55.CopyTo(temp, 0);
            Ajuste.Config.AuxOutFlags8.AutoGearBox_Load_Mode = Util.Extensions.TryParseEnum<AuxOutFlags8Type.AutoGearBox_Load_Mode_Enum>((int)temp[0], Ajuste.Config.AuxOutFlags8.AutoGearBox_Load_Mode);

            Ajuste.Config.AuxOutFlags8.AutoGearBox_Gear_Shift_Up_Table_En = bits[57];
            Ajuste.Config.AuxOutFlags8.AutoGearBox_Gear_Shift_Dn_Table_En = bits[58];
            Ajuste.Config.AuxOutFlags8.AutoGearBox_VirtualClutch_En = bits[59];
            Ajuste.Config.AuxOutFlags8.AutoGearBox_VirtualHandBrake_En = bits[60];
            Ajuste.Config.AuxOutFlags8.AutoGearBox_SoftEngagement = bits[61];
            Ajuste.Config.AuxOutFlags8.AutoGearBox_ValidateFirstGear = bits[62];
            // bits[63] is the final bit of the block.
            Ajuste.Config.AuxOutFlags8.InputShaft_Interm_Source = bits[63];

            #endregion
        }


        ///----------------------------------------------------------------------------
        private void Gearchgmngr_Flags_SetData(Util.ByteArray buffer)
        {
            // Decodes the gear change manager flags into Ajuste.Config.Gearchgmngr_Flags. The
            // guard asks for 32 bits, but only indexes 0–23 are read.
            var bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());

            // Guards the 32-bit width before any setting is assigned.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Gearchgmngr_Flags.Enabled = bits[0];
            // The three mode bits are passed in the order 3, 2, 1 to Util.BitMisc.BitsToInt, a
            // different route from the BitArray.CopyTo packing used elsewhere in this class.
            // Unlike the other decoders here, no current value is passed to TryParseEnum.
            Ajuste.Config.Gearchgmngr_Flags.Mode = Util.Extensions.TryParseEnum<GearChangeManagerFlagsType.GearChangeManagerModeEnum>(Util.BitMisc.BitsToInt(new [] {bits[3],bits[2],bits[1]}));
            Ajuste.Config.Gearchgmngr_Flags.LockTime_EN = bits[4];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En = bits[5];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En = bits[6];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv = bits[7];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En = bits[8];
            // A one-element array turns a single bit into 0 or 1, which is then parsed as an enum
            // member.
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode = Util.Extensions.TryParseEnum<GearChangeManagerFlagsType.PwrRedModeEnum>(Util.BitMisc.BitsToInt(new[] { bits[9]}));
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En = bits[10];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode = Util.Extensions.TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>(Util.BitMisc.BitsToInt(new[] { bits[11] }));
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En = bits[12];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En = bits[13];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv = bits[14];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En = bits[15];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode = Util.Extensions.TryParseEnum<GearChangeManagerFlagsType.PwrRedModeEnum>(Util.BitMisc.BitsToInt(new[] { bits[16] }));
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En = bits[17];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode = Util.Extensions.TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>(Util.BitMisc.BitsToInt(new[] { bits[18] }));
            Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En = bits[19];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En = bits[20];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode = Util.Extensions.TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>(Util.BitMisc.BitsToInt(new[] { bits[21] }));
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En = bits[22];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel = bits[23];
        }


        ///----------------------------------------------------------------------------
        private void EGateCtrl_Flags_SetData(Util.ByteArray buffer)
        {
            // Decodes the electronic gate flags into Ajuste.Config.EGateCtrl_Flags. Indexes 0–28
            // of the 32-bit block are read. bits.Get(i) is used here, which returns the same value
            // as the indexer.
            var bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EGateCtrl_Flags.Enabled = bits.Get(0);
            // Each multi-bit field in this method packs into its own one-byte array instead of a
            // shared scratch byte.
            byte[] modeValue = new byte[1];
            // Four bits with bits[4] as the lowest bit and bits[1] as the highest. Example:
            // bits[3] and bits[4] set give {T,T,F,F}, which is 3, in a range of 0–15.
            System.Collections.BitArray modeBits = new System.Collections.BitArray(
                new[] {
                         bits.Get(4),               //4
                         bits.Get(3),               //3
                         bits.Get(2),               //2
                         bits.Get(1),               //1
                         });
            modeBits.CopyTo(modeValue, 0);
            Ajuste.Config.EGateCtrl_Flags.Mode = Util.Extensions.TryParseEnum<EGateFlagsType.EgateCtrlModeEnum>((int)modeValue[0], Ajuste.Config.EGateCtrl_Flags.Mode);

            byte[] operationTypeValue = new byte[1];
            // bits[8] is the lowest bit and bits[5] the highest. bits[5] set alone gives 8.
            System.Collections.BitArray operationTypeBits = new System.Collections.BitArray(
                new[] {
                         bits.Get(8),               //8
                         bits.Get(7),               //7
                         bits.Get(6),               //6
                         bits.Get(5)                //5
                         });
            operationTypeBits.CopyTo(operationTypeValue, 0);
            Ajuste.Config.EGateCtrl_Flags.OperationType = Util.Extensions.TryParseEnum<EGateFlagsType.EgateCtrlOperationType>((int)operationTypeValue[0], Ajuste.Config.EGateCtrl_Flags.OperationType);

            Ajuste.Config.EGateCtrl_Flags.BoostPlus_En = bits.Get(9);
            Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V = bits.Get(10);

            byte[] controlReactionValue = new byte[1];
            // Six bits with bits[16] as the lowest bit and bits[11] as the highest, giving 0–63.
            // Example: bits[11] and bits[16] set give 32 + 1 = 33.
            System.Collections.BitArray controlReactionBits = new System.Collections.BitArray(
                new[] {
                         bits.Get(16),               //16
                         bits.Get(15),               //15
                         bits.Get(14),               //14
                         bits.Get(13),               //13
                         bits.Get(12),               //12
                         bits.Get(11)                //11
                         });
            controlReactionBits.CopyTo(controlReactionValue, 0);
            // The packed number is stored directly as a numeric setting. There is no enum lookup
            // and no fallback.
            Ajuste.Config.EGateCtrl_Flags.ControlReaction = controlReactionValue[0];
          
            Ajuste.Config.EGateCtrl_Flags.ALS_En = bits.Get(17);
            Ajuste.Config.EGateCtrl_Flags.OffSet_En = bits.Get(18);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_En = bits.Get(19);

            byte[] idlePosModeValue = new byte[1];
            // bits[21] is the low bit and bits[20] the high bit, giving 0–3.
            System.Collections.BitArray idlePosModeBits = new System.Collections.BitArray(
                new[] {
                         bits.Get(21),               //21
                         bits.Get(20)               //20
                         });
            idlePosModeBits.CopyTo(idlePosModeValue, 0);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode = Util.Extensions.TryParseEnum<EGateFlagsType.EgateIdlePosMode>(idlePosModeValue[0], Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode);

            Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl = bits.Get(22);
            Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated = bits.Get(23);
            Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated = bits.Get(24);
            Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En = bits.Get(25);
            Ajuste.Config.EGateCtrl_Flags.CorrectionByTPS_En = bits.Get(26);
            Ajuste.Config.EGateCtrl_Flags.PosProtect_Off = bits.Get(27);
            Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En = bits.Get(28);
        }

        
        ///----------------------------------------------------------------------------
        private void MAFTable_SetData(Util.ByteArray buffer)
        {
            // Reading starts at the beginning of the buffer. The same offset is shared by all
            // reads, so the fields come out in the order they are read.
            var offset = 0;
            // The table is cleared first, so it ends up holding only the rows decoded from this
            // buffer, keyed by row index.
            Ajuste.Config.MAFSetupTable.Table.Clear();
            // Reads exactly MAFSETUPTABLECAPACITY rows whatever the buffer length. Each row is
            // four 16-bit values, which is 8 bytes, so the buffer must hold 8 × capacity bytes.
            for (var i = 0; i < MAFSetupTable.MAFSETUPTABLECAPACITY; i++)
            {
                MAFSetupItem maf=new MAFSetupItem();
                // The frequency is stored as the raw unsigned value, without scaling.
                maf.Input_Hz = buffer.ToUShort(ref offset);
                // Airflow values are sent in tenths. Example: raw 1234 becomes 123.4, and the
                // largest value, 65535, becomes 6553.5.
                maf.Input_Airflow = buffer.ToUShort(ref offset) * 0.1;
                maf.Output_Airflow = buffer.ToUShort(ref offset) * 0.1;
                // The filter value is widened to int unchanged.
                maf.Filter = Convert.ToInt32(buffer.ToUShort(ref offset));
                // Rows are keyed by loop index, so keys run from 0 to capacity − 1 in buffer
                // order.
                Ajuste.Config.MAFSetupTable.Table.Add(i,maf);
            }
        }

        ///----------------------------------------------------------------------------
        private void AutoGearboxOutTimeConfig_SetData(AutoGearboxOutTimeConfig autoGearboxOutTimeConfig, Util.ByteArray buffer)
        {
            // Decodes two signed 16-bit values into the object the caller passes, not into
            // Ajuste.Config. Reading starts at the beginning of the buffer.
            var offset = 0;
            // The values are signed thousandths. Example: raw 1500 becomes 1.5 and raw −200
            // becomes −0.2, within a range of −32.768 to 32.767. HoldTime is read from the next
            // two bytes.
            autoGearboxOutTimeConfig.FallTime = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
            autoGearboxOutTimeConfig.HoldTime = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
        }

        ///----------------------------------------------------------------------------
        private void AutoGearBox_PWM_SetData(Util.ByteArray buffer)
        {
            // One running offset from the start of the buffer is shared by every row.
            var offset = 0;
            // The table is rebuilt from scratch, so it holds only the rows decoded from this
            // buffer.
            Ajuste.Config.AutoGearBox_Pwm_Table.Table.Clear();
            // Each row reads 20 unsigned 16-bit values, which is 40 bytes, so the buffer must hold
            // 40 × PWMTABLECAPACITY bytes.
            for (var i = 0; i < AutoGearBox_Pwm_Table.PWMTABLECAPACITY; i++)
            {
                AutoGearBox_Pwm_TableItem aut = new AutoGearBox_Pwm_TableItem();
                // Each output is read as a pair, hold value first and then main value, in the
                // order A–H, LP, ACC. Every value is in tenths. Example: raw 455 becomes 45.5.
                aut.PWM_HOLD_SolA =           buffer.ToUShort(ref offset) * 0.1;
                aut.PWM_SolA = buffer.ToUShort(ref offset) * 0.1;

                aut.PWM_HOLD_SolB =          buffer.ToUShort(ref offset) * 0.1;
                aut.PWM_SolB = buffer.ToUShort(ref offset) * 0.1;
                aut.PWM_HOLD_SolC =           buffer.ToUShort(ref offset) * 0.1;
                aut.PWM_SolC = buffer.ToUShort(ref offset) * 0.1;
                aut.PWM_HOLD_SolD =            buffer.ToUShort(ref offset) * 0.1;
                aut.PWM_SolD = buffer.ToUShort(ref offset) * 0.1;
                aut.PWM_HOLD_SolE =            buffer.ToUShort(ref offset) * 0.1;
                aut.PWM_SolE = buffer.ToUShort(ref offset) * 0.1;
                aut.PWM_HOLD_SolF =            buffer.ToUShort(ref offset) * 0.1;
                aut.PWM_SolF = buffer.ToUShort(ref offset) * 0.1;
                aut.PWM_HOLD_SolG =            buffer.ToUShort(ref offset) * 0.1;
                aut.PWM_SolG = buffer.ToUShort(ref offset) * 0.1;
                aut.PWM_HOLD_SolH =            buffer.ToUShort(ref offset) * 0.1;
                aut.PWM_SolH = buffer.ToUShort(ref offset) * 0.1;
                aut.PWM_HOLD_SolLP =            buffer.ToUShort(ref offset) * 0.1;
                aut.PWM_SolLP = buffer.ToUShort(ref offset) * 0.1;

                aut.PWM_HOLD_SolACC =           buffer.ToUShort(ref offset) * 0.1;
                aut.PWM_SolACC = buffer.ToUShort(ref offset) * 0.1;

                // Rows are keyed by loop index, from 0 to PWMTABLECAPACITY − 1.
                Ajuste.Config.AutoGearBox_Pwm_Table.Table.Add(i, aut);
            }
        }
        

    }


}
