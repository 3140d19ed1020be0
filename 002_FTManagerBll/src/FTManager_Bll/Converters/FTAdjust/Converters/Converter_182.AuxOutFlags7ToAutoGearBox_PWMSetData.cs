/*
 * Decodes raw configuration buffers into the shared Ajuste.Config object as part of the
 * Converter_182 partial class, with one private method per configuration section. The flag methods
 * turn the buffer into a bit array with BitMisc.ToReverseBitArray, check its length, and then copy
 * single bits into boolean properties. Groups of adjacent bits are packed into a byte or int and
 * turned into enum values. The table methods walk the buffer with a shared running offset, clear
 * the target table, and rebuild every row up to the table's fixed capacity. Decoded integers are
 * scaled into engineering units on the way.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags7Type;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_182 : IConverter
    {



        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags7 from a buffer that must hold at least 64 bits. Every
        /// bit from 0 to 63 is assigned to some property, so this section has no spare bits.
        /// </summary>
        private void AuxOutFlags7_SetData(ByteArray buffer)
        {
            // All bit indices in this method are positions in the array that
            // BitMisc.ToReverseBitArray returns, not raw byte and bit offsets in the buffer.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The length check runs before any assignment, so a short buffer throws without
            // changing AuxOutFlags7. A longer buffer is accepted, and bits past 63 are ignored.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //AuxOutFlags7
            {
                byte[] nitro1ModeValue = new byte[1];
                // Multi-bit fields are rebuilt by listing their bits from the highest index to the
                // lowest. BitArray.CopyTo puts element 0 into the least significant bit, so the
                // highest index becomes bit 0 of the value and bit 0 becomes bit 3. For example,
                // if only bits[0] is set, the array is {false,false,false,true}, which gives 8. If
                // only bits[3] is set, it gives 1.
                BitArray nitro1ModeBits = new BitArray(new bool[] { bits.Get(3), bits.Get(2), bits.Get(1), bits.Get(0) });
                nitro1ModeBits.CopyTo(nitro1ModeValue, 0);
                // The property's current value is passed to TryParseEnum together with the decoded
                // byte. The enum type comes from that argument, so no explicit type parameter is
                // needed here.
                Ajuste.Config.AuxOutFlags7.Nitro1_Mode = nitro1ModeValue[0].TryParseEnum(Ajuste.Config.AuxOutFlags7.Nitro1_Mode);

                // Single-bit flags map straight onto boolean properties, with no inversion or
                // conversion.
                Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc = bits[4];
                Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc = bits[5];

                Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN = bits[6];

                {
                    byte[] bracketPreStagingOutModeValue = new byte[1];
                    // A one-bit field still goes through the byte-and-enum path, so the result is
                    // an enum member for 0 or 1 rather than a bool.
                    BitArray bracketPreStagingOutModeBits = new BitArray(new bool[] { bits.Get(7) });
                    bracketPreStagingOutModeBits.CopyTo(bracketPreStagingOutModeValue, 0);
                    Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode = bracketPreStagingOutModeValue[0].TryParseEnum(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode);
                }
                {
                    byte[] bracketPreStagingOutEnableModeValue = new byte[1];
                    // Three bits give a value from 0 to 7, with bits[10] as the least significant.
                    // If only bits[8] is set, the value is 4. If bits[9] and bits[10] are set, the
                    // value is 3.
                    BitArray bracketPreStagingOutEnableModeBits = new BitArray(new bool[] { bits.Get(10), bits.Get(9), bits.Get(8) });
                    bracketPreStagingOutEnableModeBits.CopyTo(bracketPreStagingOutEnableModeValue, 0);
                    // The type argument is written out here, unlike the calls that infer it from
                    // the current-value argument.
                    Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode = bracketPreStagingOutEnableModeValue[0].TryParseEnum<PreStagingOut_EnableModeEnum>(Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode);
                }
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
                {
                    byte[] gearDetectSpdSrcValue = new byte[1];
                    BitArray gearDetectSpdSrcBits = new BitArray(new bool[] { bits.Get(24) });
                    gearDetectSpdSrcBits.CopyTo(gearDetectSpdSrcValue, 0);
                    // Bit 24 alone selects between the two lowest values of GearDetect_SpdScrEnum.
                    Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc = gearDetectSpdSrcValue[0].TryParseEnum<GearDetect_SpdScrEnum>(Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc);
                }
                Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN = bits[25];
                Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN = bits[26];
                Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN = bits[27];
                Ajuste.Config.AuxOutFlags7.Sm_CalibInv = bits[28];
                Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv = bits[29];
                Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv = bits[30];
                // Bit 31 ends the first 32-bit half. The two-bit lockup fields that follow start
                // the second half.
                Ajuste.Config.AuxOutFlags7.JetSkiDirCtrl_EN = bits[31];
                {
                    byte[] lockupOnEnableModeValue = new byte[1];
                    // Two bits give 0 to 3, with bits[33] as the low bit and bits[32] as the high
                    // bit. Only bits[32] set gives 2.
                    BitArray lockupOnEnableModeBits = new BitArray(new bool[] { bits.Get(33), bits.Get(32) });
                    lockupOnEnableModeBits.CopyTo(lockupOnEnableModeValue, 0);
                    Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode = lockupOnEnableModeValue[0].TryParseEnum(Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode);
                }
                {
                    byte[] lockupOffEnableModeValue = new byte[1];
                    // Same layout as the lockup-on field, one bit pair higher: bits[35] is the low
                    // bit and bits[34] the high bit.
                    BitArray lockupOffEnableModeBits = new BitArray(new bool[] { bits.Get(35), bits.Get(34) });
                    lockupOffEnableModeBits.CopyTo(lockupOffEnableModeValue, 0);
                    Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode = lockupOffEnableModeValue[0].TryParseEnum(Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode);
                }

                Ajuste.Config.AuxOutFlags7.StarterBtn_On_Inv = bits[36];
                Ajuste.Config.AuxOutFlags7.StarterBtn_Off_Inv = bits[37];
                Ajuste.Config.AuxOutFlags7.IgnitionByEvent_EN = bits[38];
                Ajuste.Config.AuxOutFlags7.MAFCtrl_EN = bits[39];
                Ajuste.Config.AuxOutFlags7.BlockStartOnSplash = bits[40];
                Ajuste.Config.AuxOutFlags7.NoWake_EN = bits[41];
                Ajuste.Config.AuxOutFlags7.JetSki_SpeedLim_EN = bits[42];
                Ajuste.Config.AuxOutFlags7.NoWake_Btn_Inv = bits[43];

                {
                    byte[] stepMotorModelValue = new byte[1];
                    // Two-bit model code from 0 to 3, with bits[45] as the low bit.
                    BitArray stepMotorModelBits = new BitArray(new bool[] { bits.Get(45), bits.Get(44) });
                    stepMotorModelBits.CopyTo(stepMotorModelValue, 0);
                    Ajuste.Config.AuxOutFlags7.StepMotorModel = stepMotorModelValue[0].TryParseEnum(Ajuste.Config.AuxOutFlags7.StepMotorModel);
                }

                Ajuste.Config.AuxOutFlags7.DataLoggerStartTPS_EN = bits[46];
                Ajuste.Config.AuxOutFlags7.MAF_InputInvert = bits[47];
                Ajuste.Config.AuxOutFlags7.PWC_ForwardDelay_EN = bits[48];

                // Bits 49 through 53 are independent enables. Each ExtCtrl_IGN property reads
                // exactly one bit.
                Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_FlexFuelComp_EN = bits[49];
                Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_MAPComp_EN = bits[50];
                Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearBasedComp_EN = bits[51];
                Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearChangeComp_EN = bits[52];
                Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_AirTempComp_EN = bits[53];

                {
                    byte[] vehicleModeValue = new byte[1];
                    // bits[55] is the low bit and bits[54] the high bit. Both set gives 3.
                    BitArray vehicleModeBits = new BitArray(new bool[] { bits.Get(55), bits.Get(54) });
                    vehicleModeBits.CopyTo(vehicleModeValue, 0);
                    Ajuste.Config.AuxOutFlags7.vehicleMode = vehicleModeValue[0].TryParseEnum<VehicleModeEnum>(Ajuste.Config.AuxOutFlags7.vehicleMode);
                }
                Ajuste.Config.AuxOutFlags7.LaunchCtrl_EN = bits[56];
                {
                    byte[] eletro2SourceValue = new byte[1];
                    // Three bits from 57 to 59 give 0 to 7. Only bits[57] set gives 4, and only
                    // bits[59] set gives 1.
                    BitArray eletro2SourceBits = new BitArray(new bool[] { bits.Get(59), bits.Get(58), bits.Get(57) });
                    eletro2SourceBits.CopyTo(eletro2SourceValue, 0);
                    Ajuste.Config.AuxOutFlags7.Eletro2_Source = eletro2SourceValue[0].TryParseEnum(Ajuste.Config.AuxOutFlags7.Eletro2_Source);
                }
                {
                    byte[] acRpmSourceValue = new byte[1];
                    BitArray acRpmSourceBits = new BitArray(new bool[] { bits.Get(61), bits.Get(60) });
                    acRpmSourceBits.CopyTo(acRpmSourceValue, 0);
                    Ajuste.Config.AuxOutFlags7.Ac_RPM_Source = acRpmSourceValue[0].TryParseEnum(Ajuste.Config.AuxOutFlags7.Ac_RPM_Source);
                }
                {
                    byte[] timeBasedOutRpmSourceValue = new byte[1];
                    // The last pair, 62 and 63, ends exactly at the 64-bit minimum enforced at the
                    // top of the method.
                    BitArray timeBasedOutRpmSourceBits = new BitArray(new bool[] { bits.Get(63), bits.Get(62) });
                    timeBasedOutRpmSourceBits.CopyTo(timeBasedOutRpmSourceValue, 0);
                    Ajuste.Config.AuxOutFlags7.TimeBasedOut_RPM_Source = timeBasedOutRpmSourceValue[0].TryParseEnum(Ajuste.Config.AuxOutFlags7.TimeBasedOut_RPM_Source);
                }
            }
        }
        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags8 using the same bit array and field-packing scheme as
        /// AuxOutFlags7. Only bits 0 to 54 are read.
        /// </summary>
        private void AuxOutFlags8_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check still requires 64 bits, even though the highest bit read is 54. A buffer
            // sized for fewer bits is rejected before any property changes.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");
            //AuxOutFlags8
            Ajuste.Config.AuxOutFlags8.ABS_Module = bits[0];
            Ajuste.Config.AuxOutFlags8.External_Tcu_Control_En = bits[1];
            Ajuste.Config.AuxOutFlags8.Receive_DSG_CanOemData = bits[2];

            {
                byte[] threeStepInputModeValue = new byte[1];
                // bits[4] is the low bit and bits[3] the high bit of a 0 to 3 value. Only bits[3]
                // set gives 2.
                BitArray threeStepInputModeBits = new BitArray(new bool[] { bits.Get(4), bits.Get(3) });
                threeStepInputModeBits.CopyTo(threeStepInputModeValue, 0);
                Ajuste.Config.AuxOutFlags8.ThreeStepInputMode = threeStepInputModeValue[0].TryParseEnum(Ajuste.Config.AuxOutFlags8.ThreeStepInputMode);
            }
            Ajuste.Config.AuxOutFlags8.Jsk_Act_Neutral_DuringTwostep_EN = bits[5];
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_En = bits[6];
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_Out_Inv = bits[7];
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_2Step_On = bits[8];
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_3Step_On = bits[9];
            Ajuste.Config.AuxOutFlags8.ElecBlowOffCtrl_Idle_On = bits[10];
            Ajuste.Config.AuxOutFlags8.GCM_StrainGauge_InvInput = bits[11];
            Ajuste.Config.AuxOutFlags8.GCM_BlipEN = bits[12];

            {
                byte[] mainRelayModeValue = new byte[1];
                // Two-bit relay mode from bits 13 and 14. bits[14] carries the low bit.
                BitArray mainRelayModeBits = new BitArray(new bool[] { bits.Get(14), bits.Get(13) });
                mainRelayModeBits.CopyTo(mainRelayModeValue, 0);
                Ajuste.Config.AuxOutFlags8.MainRelayMode = mainRelayModeValue[0].TryParseEnum(Ajuste.Config.AuxOutFlags8.MainRelayMode);
            }
            Ajuste.Config.AuxOutFlags8.MainRelay_Out_Inv = bits[15];
            Ajuste.Config.AuxOutFlags8.MainRelay_TurnOffEngineStop = bits[16];
            Ajuste.Config.AuxOutFlags8.MainRelay_En = bits[17];
            Ajuste.Config.AuxOutFlags8.WMI_Ctrl_En = bits[18];
            {
                byte[] wmiFunctionEnValue = new byte[1];
                // Three bits from 19 to 21 give 0 to 7, with bits[21] as the low bit. Only
                // bits[19] set gives 4.
                BitArray wmiFunctionEnBits = new BitArray(new bool[] { bits.Get(21), bits.Get(20), bits.Get(19) });
                wmiFunctionEnBits.CopyTo(wmiFunctionEnValue, 0);
                Ajuste.Config.AuxOutFlags8.WMI_FunctionEn = wmiFunctionEnValue[0].TryParseEnum(Ajuste.Config.AuxOutFlags8.WMI_FunctionEn);
            }
            {
                byte[] wmiModeCtrlValue = new byte[1];
                // The next three bits, 22 to 24, are packed the same way, with bits[24] as the low
                // bit.
                BitArray wmiModeCtrlBits = new BitArray(new bool[] { bits.Get(24), bits.Get(23), bits.Get(22) });
                wmiModeCtrlBits.CopyTo(wmiModeCtrlValue, 0);
                Ajuste.Config.AuxOutFlags8.WMI_ModeCtrl = wmiModeCtrlValue[0].TryParseEnum(Ajuste.Config.AuxOutFlags8.WMI_ModeCtrl);
            }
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
            {
                byte[] blipInputModeValue = new byte[1];
                // Bits 39 to 41 give 0 to 7, with bits[41] as the low bit.
                BitArray blipInputModeBits = new BitArray(new bool[] { bits.Get(41), bits.Get(40), bits.Get(39) });
                blipInputModeBits.CopyTo(blipInputModeValue, 0);
                Ajuste.Config.AuxOutFlags8.Blip_InputMode = blipInputModeValue[0].TryParseEnum(Ajuste.Config.AuxOutFlags8.Blip_InputMode);
            }
            {
                byte[] tcuTorqueModeValue = new byte[1];
                // bits[43] is the low bit and bits[42] the high bit.
                BitArray tcuTorqueModeBits = new BitArray(new bool[] { bits.Get(43), bits.Get(42) });
                tcuTorqueModeBits.CopyTo(tcuTorqueModeValue, 0);
                Ajuste.Config.AuxOutFlags8.TCU_TorqueMode = tcuTorqueModeValue[0].TryParseEnum(Ajuste.Config.AuxOutFlags8.TCU_TorqueMode);
            }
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
            // Bits 55 to 63 are not read, so their contents have no effect on the decoded
            // configuration.
            Ajuste.Config.AuxOutFlags8.TCU_launchMode_Force = bits[54];
            //Reservado
        }


        /// <summary>
        /// Fills Ajuste.Config.Gearchgmngr_Flags from a buffer of at least 32 bits, of which bits 0
        /// to 23 are read. Multi-bit fields go through BitMisc.BitsToInt rather than a BitArray
        /// copy, with their bits listed from the highest index to the lowest as elsewhere.
        /// TryParseEnum is called with only an explicit type argument and no current value.
        /// </summary>
        private void Gearchgmngr_Flags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Fewer than 32 bits throws before any assignment. Anything longer is accepted.
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Gearchgmngr_Flags.Enabled = bits[0];
            // The three mode bits are passed as bits[3], bits[2], bits[1]. This keeps the ordering
            // used by the BitArray fields, where the lowest bit index is the most significant.
            Ajuste.Config.Gearchgmngr_Flags.Mode = BitMisc.BitsToInt(new bool[] { bits[3], bits[2], bits[1] }).TryParseEnum<GearChangeManagerFlagsType.GearChangeManagerModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.LockTime_EN = bits[4];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En = bits[5];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En = bits[6];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv = bits[7];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En = bits[8];
            // A single bit converted to an int selects between the two lowest members of
            // PwrRedModeEnum.
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode = BitMisc.BitsToInt(new bool[] { bits[9] }).TryParseEnum<GearChangeManagerFlagsType.PwrRedModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En = bits[10];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode = BitMisc.BitsToInt(new bool[] { bits[11] }).TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En = bits[12];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En = bits[13];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv = bits[14];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En = bits[15];
            // The downshift fields mirror the upshift block at higher indices. Mode is bit 16 here
            // against bit 9 for upshift, and ignition mode is bit 18 against bit 11.
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode = BitMisc.BitsToInt(new bool[] { bits[16] }).TryParseEnum<GearChangeManagerFlagsType.PwrRedModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En = bits[17];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode = BitMisc.BitsToInt(new bool[] { bits[18] }).TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En = bits[19];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En = bits[20];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode = BitMisc.BitsToInt(new bool[] { bits[21] }).TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>();
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En = bits[22];
            // Bit 23 is the highest bit read. Bits 24 to 31 of the required 32 are left unread.
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel = bits[23];
        }

        /// <summary>
        /// Fills Ajuste.Config.EGateCtrl_Flags from a buffer of at least 32 bits, reading bits 0 to
        /// 28. It uses bits.Get in place of the indexer, with the same results.
        /// </summary>
        private void EGateCtrl_Flags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EGateCtrl_Flags.Enabled = bits.Get(0);
            {
                byte[] modeValue = new byte[1];
                // Four bits from 1 to 4 give 0 to 15, with bits[4] as the low bit. Only bits[1]
                // set gives 8.
                BitArray modeBits = new BitArray(new bool[] { bits.Get(4), bits.Get(3), bits.Get(2), bits.Get(1) });
                modeBits.CopyTo(modeValue, 0);
                Ajuste.Config.EGateCtrl_Flags.Mode = modeValue[0].TryParseEnum(Ajuste.Config.EGateCtrl_Flags.Mode);
            }
            {
                byte[] operationTypeValue = new byte[1];
                // Bits 5 to 8 are packed the same way, with bits[8] as the low bit, giving 0 to
                // 15.
                BitArray operationTypeBits = new BitArray(new bool[] { bits.Get(8), bits.Get(7), bits.Get(6), bits.Get(5) });
                operationTypeBits.CopyTo(operationTypeValue, 0);
                Ajuste.Config.EGateCtrl_Flags.OperationType = operationTypeValue[0].TryParseEnum(Ajuste.Config.EGateCtrl_Flags.OperationType);
            }
            Ajuste.Config.EGateCtrl_Flags.BoostPlus_En = bits.Get(9);
            Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V = bits.Get(10);
            {
                byte[] controlReactionValue = new byte[1];
                // Six bits from 11 to 16 form a plain number from 0 to 63, with bits[16] as the
                // low bit. Only bits[11] set gives 32. All six set gives 63.
                BitArray controlReactionBits = new BitArray(new bool[] { bits.Get(16), bits.Get(15), bits.Get(14), bits.Get(13), bits.Get(12), bits.Get(11) });
                controlReactionBits.CopyTo(controlReactionValue, 0);
                // ControlReaction gets the raw byte with no enum parsing, so every value from 0 to
                // 63 is stored as-is.
                Ajuste.Config.EGateCtrl_Flags.ControlReaction = controlReactionValue[0];
            }
            Ajuste.Config.EGateCtrl_Flags.ALS_En = bits.Get(17);
            Ajuste.Config.EGateCtrl_Flags.OffSet_En = bits.Get(18);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_En = bits.Get(19);
            {
                byte[] idlePosModeValue = new byte[1];
                // bits[21] is the low bit and bits[20] the high bit of a 0 to 3 mode.
                BitArray idlePosModeBits = new BitArray(new bool[] { bits.Get(21), bits.Get(20) });
                idlePosModeBits.CopyTo(idlePosModeValue, 0);
                Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode = idlePosModeValue[0].TryParseEnum(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode);
            }
            Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl = bits.Get(22);
            Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated = bits.Get(23);
            Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated = bits.Get(24);
            Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En = bits.Get(25);
            Ajuste.Config.EGateCtrl_Flags.CorrectionByTPS_En = bits.Get(26);
            Ajuste.Config.EGateCtrl_Flags.PosProtect_Off = bits.Get(27);
            // Bit 28 is the last bit read. Bits 29 to 31 are ignored.
            Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En = bits.Get(28);
        }
        /// <summary>
        /// Rebuilds Ajuste.Config.MAFSetupTable.Table with exactly MAFSETUPTABLECAPACITY rows. Each
        /// row is read as four consecutive ushort values in a fixed order: input frequency, input
        /// airflow, output airflow and filter.
        /// </summary>
        private void MAFTable_SetData(ByteArray buffer)
        {
            int offset = 0;
            // Clearing first means the table ends up holding only the rows decoded from this
            // buffer, keyed 0 to capacity minus 1.
            Ajuste.Config.MAFSetupTable.Table.Clear();
            for (int idx = 0; idx < MAFSetupTable.MAFSETUPTABLECAPACITY; idx++)
            {
                MAFSetupItem mafItem = new MAFSetupItem();
                // The same offset variable is passed by ref to every read. Each call continues
                // where the previous one stopped, so the field order here must match the buffer
                // layout.
                mafItem.Input_Hz = buffer.ToUShort(ref offset);

                // Airflow is stored in tenths. A raw 1234 becomes 123.4.
                mafItem.Input_Airflow = (buffer.ToUShort(ref offset)) * 0.1;
                mafItem.Output_Airflow = (buffer.ToUShort(ref offset)) * 0.1;
                // The filter value is kept unscaled and only widened from ushort to int.
                mafItem.Filter = Convert.ToInt32(buffer.ToUShort(ref offset));

                // The loop index is the key, so row order in the buffer decides each row's key.
                Ajuste.Config.MAFSetupTable.Table.Add(idx, mafItem);

            }
        }


        /// <summary>
        /// Decodes two signed 16-bit times into the AutoGearboxOutTimeConfig instance passed in,
        /// rather than into Ajuste.Config. The buffer must start at the fall-time field, because
        /// the offset starts at 0.
        /// </summary>
        private void AutoGearboxOutTimeConfig_SetData(AutoGearboxOutTimeConfig autoGearboxOutTimeConfig, ByteArray buffer)
        {
            int offset = 0;
            // The signed raw value is scaled by 0.001. A raw 1500 becomes 1.5, and a raw -250
            // becomes -0.25.
            autoGearboxOutTimeConfig.FallTime = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
            autoGearboxOutTimeConfig.HoldTime = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.001;
        }
        /// <summary>
        /// Rebuilds Ajuste.Config.AutoGearBox_Pwm_Table.Table with PWMTABLECAPACITY rows. Each row
        /// is twenty consecutive ushort values: a hold value and a value for each of solenoids A to
        /// H, LP and ACC, in that order.
        /// </summary>
        private void AutoGearBox_PWM_SetData(ByteArray buffer)
        {
            int offset = 0;
            // Clearing before the loop keeps only the freshly decoded rows, keyed by their index.
            Ajuste.Config.AutoGearBox_Pwm_Table.Table.Clear();
            for (int idx = 0; idx < AutoGearBox_Pwm_Table.PWMTABLECAPACITY; idx++)
            {
                AutoGearBox_Pwm_TableItem tabItem = new AutoGearBox_Pwm_TableItem();

                // Every PWM value is stored in tenths. A raw 455 becomes 45.5, so the ten pairs
                // give twenty scaled values per row.
                tabItem.PWM_HOLD_SolA = (buffer.ToUShort(ref offset)) * 0.1;
                tabItem.PWM_SolA = (buffer.ToUShort(ref offset)) * 0.1;

                tabItem.PWM_HOLD_SolB = (buffer.ToUShort(ref offset)) * 0.1;
                tabItem.PWM_SolB = (buffer.ToUShort(ref offset)) * 0.1;

                tabItem.PWM_HOLD_SolC = (buffer.ToUShort(ref offset)) * 0.1;
                tabItem.PWM_SolC = (buffer.ToUShort(ref offset)) * 0.1;

                tabItem.PWM_HOLD_SolD = (buffer.ToUShort(ref offset)) * 0.1;
                tabItem.PWM_SolD = (buffer.ToUShort(ref offset)) * 0.1;

                tabItem.PWM_HOLD_SolE = (buffer.ToUShort(ref offset)) * 0.1;
                tabItem.PWM_SolE = (buffer.ToUShort(ref offset)) * 0.1;

                tabItem.PWM_HOLD_SolF = (buffer.ToUShort(ref offset)) * 0.1;
                tabItem.PWM_SolF = (buffer.ToUShort(ref offset)) * 0.1;

                tabItem.PWM_HOLD_SolG = (buffer.ToUShort(ref offset)) * 0.1;
                tabItem.PWM_SolG = (buffer.ToUShort(ref offset)) * 0.1;

                tabItem.PWM_HOLD_SolH = (buffer.ToUShort(ref offset)) * 0.1;
                tabItem.PWM_SolH = (buffer.ToUShort(ref offset)) * 0.1;

                // The LP and ACC pairs follow solenoid H in the same hold-then-value order.
                tabItem.PWM_HOLD_SolLP = (buffer.ToUShort(ref offset)) * 0.1;
                tabItem.PWM_SolLP = (buffer.ToUShort(ref offset)) * 0.1;

                tabItem.PWM_HOLD_SolACC = (buffer.ToUShort(ref offset)) * 0.1;
                tabItem.PWM_SolACC = (buffer.ToUShort(ref offset)) * 0.1;

                // Each row is added only after all twenty reads, and the shared offset then points
                // at the first value of the next row.
                Ajuste.Config.AutoGearBox_Pwm_Table.Table.Add(idx, tabItem);
            }
        }

    }
}
