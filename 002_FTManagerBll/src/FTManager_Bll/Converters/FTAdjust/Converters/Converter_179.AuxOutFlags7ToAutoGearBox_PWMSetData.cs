/*
 * Decodes raw configuration blocks received as ByteArray buffers and writes the decoded values
 * into the shared Ajuste.Config object, or, for the gearbox timing block, into a caller-supplied
 * object. The flag-block decoders turn the buffer into a bit array with ToReverseBitArray, reject
 * it if it holds too few bits, and then copy single bits into boolean settings or pack groups of
 * bits into small integers that become enum values. The table decoders clear the target table and
 * then read fixed-width 16-bit records in sequence, scaling each raw value. These private methods
 * take no part in choosing which block is decoded.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_179 : IConverter
    {

        #region AuxOutFlags7
        /// <summary>
        /// Decodes the 64-bit AuxOutFlags7 block into Ajuste.Config.AuxOutFlags7, mixing single-bit
        /// booleans with packed multi-bit enum fields.
        /// </summary>
        private void AuxOutFlags7_SetData(ByteArray buffer)
        {
            System.Collections.BitArray ba = buffer.ToArray().ToReverseBitArray();

            // The length check runs before any property is assigned, so a short buffer throws and
            // leaves AuxOutFlags7 exactly as it was.
            if (ba.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] singleByte = new byte[1];
            // BitArray.CopyTo puts the first element into the least significant bit of the byte,
            // so listing the bits from high index to low makes the lowest index the most
            // significant. For example, if only ba[0] is set the value is 8, and if only ba[3] is
            // set the value is 1.
            System.Collections.BitArray MyBitArray = new System.Collections.BitArray(new bool[] { ba.Get(3), ba.Get(2), ba.Get(1), ba.Get(0) });
            MyBitArray.CopyTo(singleByte, 0);
            // The property's current value is passed as the second argument of TryParseEnum. The
            // same pattern is used for every enum field decoded through a BitArray in this class.
            Ajuste.Config.AuxOutFlags7.Nitro1_Mode = ((int)singleByte[0]).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(Ajuste.Config.AuxOutFlags7.Nitro1_Mode);

            // Single-bit settings are read straight from the bit array at fixed positions, so
            // moving a flag means changing only its index.
            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc = ba[4];
            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc = ba[5];

            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN = ba[6];

            singleByte = new byte[1];
            // A one-element bit array gives a value of 0 or 1, which is then mapped onto the
            // two-state enum.
            MyBitArray = new System.Collections.BitArray(new bool[] { ba.Get(7) });
            MyBitArray.CopyTo(singleByte, 0);
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode = ((int)singleByte[0]).TryParseEnum<AuxOutFlags7Type.PreStagingOut_ModeEnum>(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode);

            singleByte = new byte[1];
            // Three bits give 0 to 7, with ba[8] as the most significant bit. If ba[8] and ba[10]
            // are set and ba[9] is clear, the value is 5.
            MyBitArray = new System.Collections.BitArray(new bool[] { ba.Get(10), ba.Get(9), ba.Get(8) });
            MyBitArray.CopyTo(singleByte, 0);
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode = ((int)singleByte[0]).TryParseEnum<AuxOutFlags7Type.PreStagingOut_EnableModeEnum>(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode);

            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv = ba[11];

            Ajuste.Config.AuxOutFlags7.DialBoard_EN = ba[12];

            Ajuste.Config.AuxOutFlags7.ThrottleStop_TimerRunMode = ba[13];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_OutConfig = ba[14];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_Out_Inv = ba[15];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpUp_Inv = ba[16];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpDown_Inv = ba[17];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_SuperBump_Inv = ba[18];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_EN = ba[19];
            Ajuste.Config.AuxOutFlags7.FuelCalc_Cons_EN = ba[20];
            Ajuste.Config.AuxOutFlags7.FuelCalc_RstOnlyStopped = ba[21];
            Ajuste.Config.AuxOutFlags7.FuelCalc_DensiCustom = ba[22];
            Ajuste.Config.AuxOutFlags7.FuelCalc_EN = ba[23];

            singleByte = new byte[1];
            // A one-bit field, so the speed source enum receives 0 or 1.
            MyBitArray = new System.Collections.BitArray(new bool[] { ba.Get(24) });
            MyBitArray.CopyTo(singleByte, 0);
            Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc = ((int)singleByte[0]).TryParseEnum<AuxOutFlags7Type.GearDetect_SpdScrEnum>(Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc);

            Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN = ba[25];
            Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN = ba[26];
            Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN = ba[27];
            Ajuste.Config.AuxOutFlags7.Sm_CalibInv = ba[28];
            Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv = ba[29];
            Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv = ba[30];
            Ajuste.Config.AuxOutFlags7.JetSkiDirCtrl_EN = ba[31];

            singleByte = new byte[1];
            // Bits 32 and 33 form a two-bit field with range 0 to 3, and ba[32] is the high bit.
            // ON and OFF use the same enum type in adjacent bit pairs.
            MyBitArray = new System.Collections.BitArray(new bool[] { ba.Get(33), ba.Get(32) });
            MyBitArray.CopyTo(singleByte, 0);
            Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode = ((int)singleByte[0]).TryParseEnum<AuxOutFlags7Type.Lockup_EnableModeEnum>(Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode);

            singleByte = new byte[1];
            MyBitArray = new System.Collections.BitArray(new bool[] { ba.Get(35), ba.Get(34) });
            MyBitArray.CopyTo(singleByte, 0);
            Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode = ((int)singleByte[0]).TryParseEnum<AuxOutFlags7Type.Lockup_EnableModeEnum>(Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode);

            Ajuste.Config.AuxOutFlags7.StarterBtn_On_Inv = ba[36];
            Ajuste.Config.AuxOutFlags7.StarterBtn_Off_Inv = ba[37];

            Ajuste.Config.AuxOutFlags7.IgnitionByEvent_EN = ba[38];
            Ajuste.Config.AuxOutFlags7.MAFCtrl_EN = ba[39];
            Ajuste.Config.AuxOutFlags7.BlockStartOnSplash = ba[40];
            Ajuste.Config.AuxOutFlags7.NoWake_EN = ba[41];
            Ajuste.Config.AuxOutFlags7.JetSki_SpeedLim_EN = ba[42];
            Ajuste.Config.AuxOutFlags7.NoWake_Btn_Inv = ba[43];

            singleByte = new byte[1];
            MyBitArray = new System.Collections.BitArray(new bool[] { ba.Get(45), ba.Get(44) });
            MyBitArray.CopyTo(singleByte, 0);

            // This field lives in AuxOutFlags7 but is parsed with the step-motor enum from
            // IdleFlagsType, so both places share one set of values.
            Ajuste.Config.AuxOutFlags7.StepMotorModel = ((int)singleByte[0]).TryParseEnum<IdleFlagsType.StepMotorModelEnum>(Ajuste.Config.AuxOutFlags7.StepMotorModel);

            Ajuste.Config.AuxOutFlags7.DataLoggerStartTPS_EN = ba[46];

            Ajuste.Config.AuxOutFlags7.MAF_InputInvert = ba[47];

            Ajuste.Config.AuxOutFlags7.PWC_ForwardDelay_EN = ba[48];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_FlexFuelComp_EN = ba[49];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_MAPComp_EN = ba[50];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearBasedComp_EN = ba[51];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearChangeComp_EN = ba[52];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_AirTempComp_EN = ba[53];

            singleByte = new byte[1];
            MyBitArray = new System.Collections.BitArray(new bool[] { ba.Get(55), ba.Get(54) });
            MyBitArray.CopyTo(singleByte, 0);
            Ajuste.Config.AuxOutFlags7.vehicleMode = ((int)singleByte[0]).TryParseEnum<AuxOutFlags7Type.VehicleModeEnum>(Ajuste.Config.AuxOutFlags7.vehicleMode);

            Ajuste.Config.AuxOutFlags7.LaunchCtrl_EN = ba[56];
            singleByte = new byte[1];
            // Bits 57 to 59 give a 0 to 7 value, with ba[57] high. It is parsed with the
            // temperature-source enum from AuxOutFlags5Type.
            MyBitArray = new System.Collections.BitArray(new bool[] { ba.Get(59), ba.Get(58), ba.Get(57) });
            MyBitArray.CopyTo(singleByte, 0);
            Ajuste.Config.AuxOutFlags7.Eletro2_Source = ((int)singleByte[0]).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>(Ajuste.Config.AuxOutFlags7.Eletro2_Source);

            singleByte = new byte[1];
            MyBitArray = new System.Collections.BitArray(new bool[] { ba.Get(61), ba.Get(60) });
            MyBitArray.CopyTo(singleByte, 0);
            Ajuste.Config.AuxOutFlags7.Ac_RPM_Source = ((int)singleByte[0]).TryParseEnum<AuxOutFlags7Type.Ac_RPM_SourceEnum>(Ajuste.Config.AuxOutFlags7.Ac_RPM_Source);

            singleByte = new byte[1];
            // Bits 62 and 63 are the last pair in the 64-bit window that the length check
            // guarantees.
            MyBitArray = new System.Collections.BitArray(new bool[] { ba.Get(63), ba.Get(62) });
            MyBitArray.CopyTo(singleByte, 0);
            Ajuste.Config.AuxOutFlags7.TimeBasedOut_RPM_Source = ((int)singleByte[0]).TryParseEnum<AuxOutFlags7Type.TimeBasedOut_RPM_SourceEnum>(Ajuste.Config.AuxOutFlags7.TimeBasedOut_RPM_Source);

        }
        #endregion

        #region AuxOutFlags8
        /// <summary>
        /// Decodes the AuxOutFlags8 block into Ajuste.Config.AuxOutFlags8, using the same bit order
        /// and packing rules as AuxOutFlags7.
        /// </summary>
        private void AuxOutFlags8_SetData(ByteArray buffer)
        {
            System.Collections.BitArray ba = buffer.ToArray().ToReverseBitArray();

            // As above, an undersized buffer throws before any AuxOutFlags8 field is changed.
            if (ba.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags8.ABS_Module = ba[0];
            Ajuste.Config.AuxOutFlags8.External_Tcu_Control_En = ba[1];
            Ajuste.Config.AuxOutFlags8.Receive_DSG_CanOemData = ba[2];
            byte[] singleByte = new byte[1];
            // Bits 3 and 4 form a two-bit value with ba[3] high. It is parsed with the
            // launch-control three-step enum, so if only ba[3] is set the value is 2.
            System.Collections.BitArray MyBitArray = new System.Collections.BitArray(new bool[] { ba.Get(4), ba.Get(3) });
            MyBitArray.CopyTo(singleByte, 0);

            Ajuste.Config.AuxOutFlags8.ThreeStepInputMode = ((int)singleByte[0]).TryParseEnum<LaunchControlFlagsType.ThreeInputModeEnum>(Ajuste.Config.AuxOutFlags8.ThreeStepInputMode);
            Ajuste.Config.AuxOutFlags8.Jsk_Act_Neutral_DuringTwostep_EN = ba[5];
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_En = ba[6];
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_Out_Inv = ba[7];
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_2Step_On = ba[8];
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_3Step_On = ba[9];
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_Idle_On = ba[10];
            Ajuste.Config.AuxOutFlags8.GCM_StrainGauge_InvInput = ba[11];
            Ajuste.Config.AuxOutFlags8.GCM_BlipEN = ba[12];
            singleByte = new byte[1];
            // Bits 13 and 14 give a 0 to 3 relay mode. The separate relay booleans follow
            // immediately in bits 15 to 17.
            MyBitArray = new System.Collections.BitArray(new bool[] { ba.Get(14), ba.Get(13) });
            MyBitArray.CopyTo(singleByte, 0);
            Ajuste.Config.AuxOutFlags8.MainRelayMode = ((int)singleByte[0]).TryParseEnum<AuxOutFlags8Type.MainRelayEnum>(Ajuste.Config.AuxOutFlags8.MainRelayMode);
            Ajuste.Config.AuxOutFlags8.MainRelay_Out_Inv = ba[15];
            Ajuste.Config.AuxOutFlags8.MainRelay_TurnOffEngineStop = ba[16];
            Ajuste.Config.AuxOutFlags8.MainRelay_En = ba[17];
            Ajuste.Config.AuxOutFlags8.WMI_Ctrl_En = ba[18];

            singleByte = new byte[1];
            // WMI_FunctionEn takes bits 19 to 21 and WMI_ModeCtrl takes the adjacent bits 22 to
            // 24. Both are three bits wide with the lowest index as the high bit, so widening one
            // shifts the other.
            MyBitArray = new System.Collections.BitArray(new bool[] { ba.Get(21), ba.Get(20), ba.Get(19) });
            MyBitArray.CopyTo(singleByte, 0);
            Ajuste.Config.AuxOutFlags8.WMI_FunctionEn = ((int)singleByte[0]).TryParseEnum<AuxOutFlags8Type.WMI_FuncEn_Enum>(Ajuste.Config.AuxOutFlags8.WMI_FunctionEn);

            singleByte = new byte[1];
            MyBitArray = new System.Collections.BitArray(new bool[] { ba.Get(24), ba.Get(23), ba.Get(22) });
            MyBitArray.CopyTo(singleByte, 0);
            Ajuste.Config.AuxOutFlags8.WMI_ModeCtrl = ((int)singleByte[0]).TryParseEnum<AuxOutFlags8Type.WMI_Mode_Enum>(Ajuste.Config.AuxOutFlags8.WMI_ModeCtrl);

            Ajuste.Config.AuxOutFlags8.WMI_AirTempMinProt_En = ba[25];
            Ajuste.Config.AuxOutFlags8.WMI_EngineTempMinProt_En = ba[26];
            Ajuste.Config.AuxOutFlags8.WMI_EgtTempMinProt_En = ba[27];
            Ajuste.Config.AuxOutFlags8.WMI_TankLevelProt_En = ba[28];
            Ajuste.Config.AuxOutFlags8.WMI_2Step_EN = ba[29];
            Ajuste.Config.AuxOutFlags8.WMI_3Step_EN = ba[30];
            Ajuste.Config.AuxOutFlags8.WMI_Burnout_EN = ba[31];
            Ajuste.Config.AuxOutFlags8.WMI_TPS_ProgOut_EN = ba[32];
            Ajuste.Config.AuxOutFlags8.WMI_PumpOut_Inv = ba[33];
            Ajuste.Config.AuxOutFlags8.WMI_SolenoidOut_Inv = ba[34];
            Ajuste.Config.AuxOutFlags8.WMI_Button_Inv = ba[35];

            Ajuste.Config.AuxOutFlags8.GCM_AnalogGearDetect_Inv = ba[36];

            Ajuste.Config.AuxOutFlags8.Blip_Out_En = ba[37];
            Ajuste.Config.AuxOutFlags8.Blip_Out_Inv = ba[38];

            singleByte = new byte[1];
            MyBitArray = new System.Collections.BitArray(new bool[] { ba.Get(41), ba.Get(40), ba.Get(39) });
            MyBitArray.CopyTo(singleByte, 0);
            // Bits 39 to 41 give the blip input mode, range 0 to 7, with ba[39] high.
            Ajuste.Config.AuxOutFlags8.Blip_InputMode = ((int)singleByte[0]).TryParseEnum<AuxOutFlags8Type.Blip_Mode_Enum>(Ajuste.Config.AuxOutFlags8.Blip_InputMode);

            singleByte = new byte[1];
            MyBitArray = new System.Collections.BitArray(new bool[] { ba.Get(43), ba.Get(42) });
            MyBitArray.CopyTo(singleByte, 0);
            // Bits 42 and 43 give the TCU torque mode, range 0 to 3.
            Ajuste.Config.AuxOutFlags8.TCU_TorqueMode = ((int)singleByte[0]).TryParseEnum<AuxOutFlags8Type.TCU_TorqueMode_Enum>(Ajuste.Config.AuxOutFlags8.TCU_TorqueMode);

            Ajuste.Config.AuxOutFlags8.TCU_SimulateSpeed = ba[44];

            Ajuste.Config.AuxOutFlags8.FuelPressRefComp_EN = ba[45];
            // Despite its name, this setting is a single bit assigned as a boolean rather than
            // parsed into an enum.
            Ajuste.Config.AuxOutFlags8.FuelPressRefCompMode = ba[46];
            Ajuste.Config.AuxOutFlags8.EGateOverloadProt_En = ba[47];

            Ajuste.Config.AuxOutFlags8.FuelPressRefComp_B_EN = ba[48];
            Ajuste.Config.AuxOutFlags8.TCU_ReadCanABSData = ba[49];
            Ajuste.Config.AuxOutFlags8.CANOEM_Audi_SendRPM = ba[50];
        }
        #endregion

        #region Gearchgmngr_Flags
        /// <summary>
        /// Decodes the gear-change manager flags into Ajuste.Config.Gearchgmngr_Flags from a block
        /// of at least 32 bits. Unlike the other decoders here, it builds integers with
        /// BitMisc.BitsToInt.
        /// </summary>
        private void Gearchgmngr_Flags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray ba = buffer.ToArray().ToReverseBitArray();

            if (ba.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Gearchgmngr_Flags.Enabled = ba[0];
            // The bits are passed to BitsToInt from highest index to lowest. TryParseEnum is
            // called without the current property value, unlike the BitArray-based decoders.
            Ajuste.Config.Gearchgmngr_Flags.Mode = BitMisc.BitsToInt(new bool[] { ba[3], ba[2], ba[1] }).TryParseEnum<GearChangeManagerFlagsType.GearChangeManagerModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.LockTime_EN = ba[4];

            Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En = ba[5];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En = ba[6];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv = ba[7];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En = ba[8];
            // The power-reduction mode is a single bit, so it yields 0 or 1 before enum parsing.
            // Upshift and downshift use the same layout shifted by seven bits.
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode = BitMisc.BitsToInt(new bool[] { ba[9] }).TryParseEnum<GearChangeManagerFlagsType.PwrRedModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En = ba[10];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode = BitMisc.BitsToInt(new bool[] { ba[11] }).TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En = ba[12];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En = ba[13];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv = ba[14];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En = ba[15];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode = BitMisc.BitsToInt(new bool[] { ba[16] }).TryParseEnum<GearChangeManagerFlagsType.PwrRedModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En = ba[17];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode = BitMisc.BitsToInt(new bool[] { ba[18] }).TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En = ba[19];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En = ba[20];
            // The second downshift power-reduction mode uses the ignition-mode enum, not
            // PwrRedModeEnum.
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode = BitMisc.BitsToInt(new bool[] { ba[21] }).TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En = ba[22];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel = ba[23];

        }
        #endregion

        #region EGateCtrl_Flags
        /// <summary>
        /// Decodes the electronic wastegate flags into Ajuste.Config.EGateCtrl_Flags from a block
        /// of at least 32 bits, using the CopyTo packing described for AuxOutFlags7.
        /// </summary>
        private void EGateCtrl_Flags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray ba = buffer.ToArray().ToReverseBitArray();

            if (ba.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EGateCtrl_Flags.Enabled = ba.Get(0);
            byte[] singleByte = new byte[1];
            // Bits 1 to 4 give a 0 to 15 mode with ba[1] high. If only ba[1] and ba[4] are set,
            // the value is 9.
            System.Collections.BitArray MyBitArray = new System.Collections.BitArray(new bool[] { ba.Get(4), ba.Get(3), ba.Get(2), ba.Get(1) });
            MyBitArray.CopyTo(singleByte, 0);
            Ajuste.Config.EGateCtrl_Flags.Mode = ((int)singleByte[0]).TryParseEnum<EGateFlagsType.EgateCtrlModeEnum>(Ajuste.Config.EGateCtrl_Flags.Mode);

            singleByte = new byte[1];
            // Bits 5 to 8 give the operation type, also 0 to 15, with ba[5] high.
            MyBitArray = new System.Collections.BitArray(new bool[] { ba.Get(8), ba.Get(7), ba.Get(6), ba.Get(5) });
            MyBitArray.CopyTo(singleByte, 0);
            Ajuste.Config.EGateCtrl_Flags.OperationType = ((int)singleByte[0]).TryParseEnum<EGateFlagsType.EgateCtrlOperationType>(Ajuste.Config.EGateCtrl_Flags.OperationType);

            Ajuste.Config.EGateCtrl_Flags.BoostPlus_En = ba.Get(9);
            Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V = ba.Get(10);

            singleByte = new byte[1];
            // Six bits, 11 to 16, give ControlReaction as a plain number from 0 to 63 with no enum
            // check. If only ba[11] is set it is 32, and if only ba[16] is set it is 1.
            MyBitArray = new System.Collections.BitArray(new bool[] { ba.Get(16), ba.Get(15), ba.Get(14), ba.Get(13), ba.Get(12), ba.Get(11) });
            MyBitArray.CopyTo(singleByte, 0);
            Ajuste.Config.EGateCtrl_Flags.ControlReaction = singleByte[0];

            Ajuste.Config.EGateCtrl_Flags.ALS_En = ba.Get(17);
            Ajuste.Config.EGateCtrl_Flags.OffSet_En = ba.Get(18);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_En = ba.Get(19);

            singleByte = new byte[1];
            // Bits 20 and 21 give the idle-position mode, range 0 to 3, with ba[20] high.
            MyBitArray = new System.Collections.BitArray(new bool[] { ba.Get(21), ba.Get(20) });
            MyBitArray.CopyTo(singleByte, 0);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode = ((int)singleByte[0]).TryParseEnum<EGateFlagsType.EgateIdlePosMode>(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode);

            Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl = ba.Get(22);
            Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated = ba.Get(23);
            Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated = ba.Get(24);
            Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En = ba.Get(25);
            Ajuste.Config.EGateCtrl_Flags.CorrectionByTPS_En = ba.Get(26);
            Ajuste.Config.EGateCtrl_Flags.PosProtect_Off = ba.Get(27);
            Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En = ba.Get(28);

        }
        #endregion

        #region MAFTable
        /// <summary>
        /// Rebuilds Ajuste.Config.MAFSetupTable from MAFSETUPTABLECAPACITY consecutive records.
        /// Each record is four 16-bit unsigned values: input frequency, input airflow, output
        /// airflow and filter.
        /// </summary>
        private void MAFTable_SetData(ByteArray buffer)
        {
            // The buffer is read from its first byte, and index is passed by ref so each read
            // continues where the previous one stopped.
            int index = 0;

            //Limpa os pontos do mapa.
            Ajuste.Config.MAFSetupTable.Table.Clear();

            // Clearing first means keys 0 through capacity minus one go into an empty table and no
            // entries from an earlier load remain.
            for (int i = 0; i < MAFSetupTable.MAFSETUPTABLECAPACITY; i++)
            {
                MAFSetupItem item = new MAFSetupItem();
                item.Input_Hz = buffer.ToUShort(ref index);
                // Airflow values are stored in tenths, so a raw 1234 becomes 123.4. Input_Hz is
                // kept unscaled.
                item.Input_Airflow = buffer.ToUShort(ref index) * 0.1;
                item.Output_Airflow = buffer.ToUShort(ref index) * 0.1;
                // Filter is widened from the unsigned value to int without scaling, so the full
                // range from 0 to 65535 is kept.
                item.Filter = Convert.ToInt32(buffer.ToUShort(ref index));
                // The loop counter is the key, so the table order matches record order in the
                // buffer.
                Ajuste.Config.MAFSetupTable.Table.Add(i, item);
            }
        }
        #endregion

        #region AutoGearboxOutTimeConfig
        /// <summary>
        /// Fills the supplied object rather than Ajuste.Config, so the caller decides which gearbox
        /// output gets the two times. The buffer must start with FallTime followed by HoldTime.
        /// </summary>
        private void AutoGearboxOutTimeConfig_SetData(AutoGearboxOutTimeConfig autoGearboxOutTimeConfig, ByteArray buffer)
        {
            int index = 0;
            // Times are signed 16-bit values in thousandths. A raw 1500 gives 1.5, and values
            // above 32767 in the unsigned sense come out negative.
            autoGearboxOutTimeConfig.FallTime = buffer.ToShort(ref index) * 0.001;
            autoGearboxOutTimeConfig.HoldTime = buffer.ToShort(ref index) * 0.001;
        }
        #endregion

        #region AutoGearBox_PWM
        /// <summary>
        /// Rebuilds Ajuste.Config.AutoGearBox_Pwm_Table from PWMTABLECAPACITY records read in
        /// sequence from the start of the buffer.
        /// </summary>
        private void AutoGearBox_PWM_SetData(ByteArray buffer)
        {
            int index = 0;
            //Limpa os pontos do mapa.
            Ajuste.Config.AutoGearBox_Pwm_Table.Table.Clear();

            // Each record is twenty 16-bit unsigned values: a hold value and a PWM value for each
            // of solenoids A to H, LP and ACC, in that order.
            for (int i = 0; i < AutoGearBox_Pwm_Table.PWMTABLECAPACITY; i++)
            {
                AutoGearBox_Pwm_TableItem item = new AutoGearBox_Pwm_TableItem();
                // PWM values are stored in tenths, so a raw 455 becomes 45.5. The read order must
                // match the record layout, because every read advances index.
                item.PWM_HOLD_SolA = buffer.ToUShort(ref index) * 0.1;
                item.PWM_SolA = buffer.ToUShort(ref index) * 0.1;
                item.PWM_HOLD_SolB = buffer.ToUShort(ref index) * 0.1;
                item.PWM_SolB = buffer.ToUShort(ref index) * 0.1;
                item.PWM_HOLD_SolC = buffer.ToUShort(ref index) * 0.1;
                item.PWM_SolC = buffer.ToUShort(ref index) * 0.1;
                item.PWM_HOLD_SolD = buffer.ToUShort(ref index) * 0.1;
                item.PWM_SolD = buffer.ToUShort(ref index) * 0.1;
                item.PWM_HOLD_SolE = buffer.ToUShort(ref index) * 0.1;
                item.PWM_SolE = buffer.ToUShort(ref index) * 0.1;
                item.PWM_HOLD_SolF = buffer.ToUShort(ref index) * 0.1;
                item.PWM_SolF = buffer.ToUShort(ref index) * 0.1;
                item.PWM_HOLD_SolG = buffer.ToUShort(ref index) * 0.1;
                item.PWM_SolG = buffer.ToUShort(ref index) * 0.1;
                item.PWM_HOLD_SolH = buffer.ToUShort(ref index) * 0.1;
                item.PWM_SolH = buffer.ToUShort(ref index) * 0.1;
                item.PWM_HOLD_SolLP = buffer.ToUShort(ref index) * 0.1;
                item.PWM_SolLP = buffer.ToUShort(ref index) * 0.1;
                item.PWM_HOLD_SolACC = buffer.ToUShort(ref index) * 0.1;
                item.PWM_SolACC = buffer.ToUShort(ref index) * 0.1;
                // The loop counter is the key, matching the position of each record in the buffer.
                Ajuste.Config.AutoGearBox_Pwm_Table.Table.Add(i, item);
            }
        }
        #endregion
    }
}
