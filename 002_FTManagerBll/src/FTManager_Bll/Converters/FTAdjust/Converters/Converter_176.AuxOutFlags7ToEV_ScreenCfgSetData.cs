/*
 * Decodes raw configuration bytes into the shared Ajuste.Config object for Converter_176, whose
 * class is split across partial files. Packed flag words are turned into a BitArray through
 * BitMisc.ToReverseBitArray. Single bits then become booleans, and groups of bits are packed into
 * a byte and mapped to enum settings with Extensions.TryParseEnum. Table readers clear a
 * fixed-capacity table and refill it row by row from a running offset, scaling raw integers into
 * engineering values. Config_EV_SetData walks one EV buffer field by field and hands fixed-size
 * slices to the flag decoders further down, so the order of its reads must follow the buffer
 * layout exactly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_176: IConverter
    {

        /// <summary>
        /// Unpacks the AuxOutFlags7 flag word into Ajuste.Config.AuxOutFlags7, reading bits 0
        /// through 56; bits 57 and up are not read here. Multi-bit fields list the highest-index
        /// flag first. BitArray.CopyTo puts element 0 of a BitArray in the least significant bit of
        /// the target byte, so the first listed flag becomes the lowest bit of the decoded number.
        /// </summary>
        private void AuxOutFlags7_SetData(ByteArray buffer)
        {
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The length check runs before any assignment, so a buffer yielding fewer than 64 bits
            // throws here and leaves every AuxOutFlags7 property as it was, instead of failing
            // partway through the list.
            if (flags.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // BOOST_NITRO_Mode
            
                byte[] aByte = new byte[1];
            // Four-bit field: flags[3] has weight 1, flags[2] weight 2, flags[1] weight 4 and
            // flags[0] weight 8. Example: with flags[0] and flags[2] set and the others clear, the
            // byte is 8 + 2 = 10. The range is 0 to 15.
            BitArray ba = new BitArray(new[] { flags.Get(3), flags.Get(2), flags.Get(1), flags.Get(0)});
                ba.CopyTo(aByte, 0);
                // The property's current value is passed to TryParseEnum together with the decoded
                // number. Every enum field in this file follows the same pattern, except those in
                // Gearchgmngr_Flags_SetData, which pass only the number.
                Ajuste.Config.AuxOutFlags7.Nitro1_Mode = Extensions.TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>((int)aByte[0], Ajuste.Config.AuxOutFlags7.Nitro1_Mode);
            
            
            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnA_NotCalc = flags[4];
            Ajuste.Config.AuxOutFlags7.FuelFlow_ReturnB_NotCalc = flags[5];
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EN = flags[6];

            //Bracket_PreStagingOut_Mode
            
                aByte = new byte[1];
            // Single-bit field, so the decoded number is 0 when flags[7] is clear and 1 when it is
            // set.
            ba = new BitArray(new[] { flags.Get(7) });
                ba.CopyTo(aByte, 0);
                Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode = Extensions.TryParseEnum<AuxOutFlags7Type.PreStagingOut_ModeEnum>((int)aByte[0], Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_Mode);

            // Bracket_PreStagingOut_EnableMode
            aByte = new byte[1];
            // Three bits with flags[10] as the lowest. Example: flags[8] and flags[10] set gives 4
            // + 1 = 5. The range is 0 to 7.
            ba = new BitArray(new[] { flags.Get(10), flags.Get(9), flags.Get(8)});
            ba.CopyTo(aByte, 0);
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode = Extensions.TryParseEnum<AuxOutFlags7Type.PreStagingOut_EnableModeEnum>((int)aByte[0], Ajuste.Config.AuxOutFlags7.Bracket_PreStagingOut_EnableMode);
            
            Ajuste.Config.AuxOutFlags7.Bracket_PreStagingButton_Inv = flags[11];
            Ajuste.Config.AuxOutFlags7.DialBoard_EN = flags[12];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_TimerRunMode = flags[13];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_OutConfig = flags[14];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_Out_Inv = flags[15];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpUp_Inv = flags[16];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_BumpDown_Inv = flags[17];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_SuperBump_Inv = flags[18];
            Ajuste.Config.AuxOutFlags7.ThrottleStop_EN = flags[19];
            Ajuste.Config.AuxOutFlags7.FuelCalc_Cons_EN = flags[20];
            Ajuste.Config.AuxOutFlags7.FuelCalc_RstOnlyStopped = flags[21];
            Ajuste.Config.AuxOutFlags7.FuelCalc_DensiCustom = flags[22];
            Ajuste.Config.AuxOutFlags7.FuelCalc_EN = flags[23];
            
            // GearDetect_SpdSrc
            aByte = new byte[1];
            // Single bit: flags[24] set gives 1 and clear gives 0.
            ba = new BitArray(new[] { flags.Get(24)});
            ba.CopyTo(aByte, 0);
            Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc = Extensions.TryParseEnum<AuxOutFlags7Type.GearDetect_SpdScrEnum>((int)aByte[0], Ajuste.Config.AuxOutFlags7.GearDetect_SpdSrc);
  
            Ajuste.Config.AuxOutFlags7.AuxOutPwm_LaunchOk_EN = flags[25];
            Ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN = flags[26];
            Ajuste.Config.AuxOutFlags7.GCM_Interlock_EN = flags[27];
            Ajuste.Config.AuxOutFlags7.Sm_CalibInv = flags[28];
            Ajuste.Config.AuxOutFlags7.Lockup_ON_Inv = flags[29];
            Ajuste.Config.AuxOutFlags7.Lockup_OFF_Inv = flags[30];
            Ajuste.Config.AuxOutFlags7.JetSkiDirCtrl_EN = flags[31];

            // Lockup_ON_EnableMode
            aByte = new byte[1];
            // Two bits with flags[33] at weight 1 and flags[32] at weight 2, giving values 0 to 3.
            // Lockup_OFF_EnableMode below decodes the next pair, flags[34] and flags[35], the same
            // way with the same enum type.
            ba = new BitArray(new[] { flags.Get(33), flags.Get(32) });
            ba.CopyTo(aByte, 0);
            Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode = Extensions.TryParseEnum<AuxOutFlags7Type.Lockup_EnableModeEnum>((int)aByte[0], Ajuste.Config.AuxOutFlags7.Lockup_ON_EnableMode);
            
            // Lockup_OFF_EnableMode
            aByte = new byte[1];
            ba = new BitArray(new[] { flags.Get(35), flags.Get(34) });
            ba.CopyTo(aByte, 0);
            Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode = Extensions.TryParseEnum<AuxOutFlags7Type.Lockup_EnableModeEnum>((int)aByte[0], Ajuste.Config.AuxOutFlags7.Lockup_OFF_EnableMode);

            
            Ajuste.Config.AuxOutFlags7.StarterBtn_On_Inv = flags[36];
            Ajuste.Config.AuxOutFlags7.StarterBtn_Off_Inv = flags[37];
            Ajuste.Config.AuxOutFlags7.IgnitionByEvent_EN = flags[38];
            Ajuste.Config.AuxOutFlags7.MAFCtrl_EN = flags[39];
            Ajuste.Config.AuxOutFlags7.BlockStartOnSplash = flags[40];
            Ajuste.Config.AuxOutFlags7.NoWake_EN = flags[41];
            Ajuste.Config.AuxOutFlags7.JetSki_SpeedLim_EN = flags[42];
            Ajuste.Config.AuxOutFlags7.NoWake_Btn_Inv = flags[43];
            
            // StepMotorModel
            aByte = new byte[1];
            // StepMotorModel is stored on AuxOutFlags7 but parsed with
            // IdleFlagsType.StepMotorModelEnum. Two bits, with flags[45] lowest, so flags[44]
            // alone gives 2.
            ba = new BitArray(new[] { flags.Get(45), flags.Get(44) });
            ba.CopyTo(aByte, 0);
            Ajuste.Config.AuxOutFlags7.StepMotorModel = Extensions.TryParseEnum<IdleFlagsType.StepMotorModelEnum>((int)aByte[0], Ajuste.Config.AuxOutFlags7.StepMotorModel);
  
            Ajuste.Config.AuxOutFlags7.DataLoggerStartTPS_EN = flags[46];
            Ajuste.Config.AuxOutFlags7.MAF_InputInvert = flags[47];
            Ajuste.Config.AuxOutFlags7.PWC_ForwardDelay_EN = flags[48];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_FlexFuelComp_EN = flags[49];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_MAPComp_EN = flags[50];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearBasedComp_EN = flags[51];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_GearChangeComp_EN = flags[52];
            Ajuste.Config.AuxOutFlags7.ExtCtrl_IGN_AirTempComp_EN = flags[53];

            // Vehicle_Mode
            aByte = new byte[1];
            // Vehicle mode takes bits 54 and 55, with flags[55] as weight 1. Both set gives 3.
            ba = new BitArray(new[] { flags.Get(55), flags.Get(54) });
            ba.CopyTo(aByte, 0);
            Ajuste.Config.AuxOutFlags7.vehicleMode = Extensions.TryParseEnum<AuxOutFlags7Type.VehicleModeEnum>((int)aByte[0], Ajuste.Config.AuxOutFlags7.vehicleMode);
            
            // Bit 56 is the last bit this method reads.
            Ajuste.Config.AuxOutFlags7.LaunchCtrl_EN = flags[56];
        }

        /// <summary>
        /// Unpacks the gear-change manager flags, bits 0 to 23, after requiring at least 32 bits.
        /// Enum fields go through BitMisc.BitsToInt with their bits listed highest index first, the
        /// same order the CopyTo-based decoders use. TryParseEnum receives only that number here,
        /// not the current property value.
        /// </summary>
        private void Gearchgmngr_Flags_SetData(ByteArray buffer)
        {
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (flags.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.Gearchgmngr_Flags.Enabled = flags[0];
            // Mode spans bits 1 to 3; Enabled sits alone in bit 0 ahead of it.
            Ajuste.Config.Gearchgmngr_Flags.Mode = Extensions.TryParseEnum<GearChangeManagerFlagsType.GearChangeManagerModeEnum>(BitMisc.BitsToInt(new[] { flags[3], flags[2], flags[1] }));
            Ajuste.Config.Gearchgmngr_Flags.LockTime_EN = flags[4];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En = flags[5];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En = flags[6];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv = flags[7];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En = flags[8];
            // Power-reduction mode is a single bit, so BitsToInt gets a one-element array.
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode = Extensions.TryParseEnum<GearChangeManagerFlagsType.PwrRedModeEnum>(BitMisc.BitsToInt(new[] { flags[9] }));
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En = flags[10];
            Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode = Extensions.TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>(BitMisc.BitsToInt(new[] { flags[11] }));
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En = flags[12];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En = flags[13];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv = flags[14];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En = flags[15];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode = Extensions.TryParseEnum<GearChangeManagerFlagsType.PwrRedModeEnum>(BitMisc.BitsToInt(new[] { flags[16] }));
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En = flags[17];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode = Extensions.TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>(BitMisc.BitsToInt(new[] { flags[18] }));
            Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En = flags[19];
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En = flags[20];
            // Downshift_PwrRed2_Mode is parsed with PwrRedIgnModeEnum, the same enum as the
            // ignition-mode fields, not PwrRedModeEnum.
            Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode = Extensions.TryParseEnum<GearChangeManagerFlagsType.PwrRedIgnModeEnum>(BitMisc.BitsToInt(new[] { flags[21] }));
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En = flags[22];
            // Bit 23 is the last bit read.
            Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel = flags[23];
        }

        /// <summary>
        /// Unpacks the electronic wastegate flags, bits 0 to 28, into Ajuste.Config.EGateCtrl_Flags
        /// after requiring at least 32 bits. It uses the same packing as AuxOutFlags7: the first
        /// flag listed in each array becomes the lowest bit of the byte.
        /// </summary>
        private void EGateCtrl_Flags_SetData(ByteArray buffer)
        {
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (flags.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.EGateCtrl_Flags.Enabled = flags.Get(0);
            
            // EGateCtrl_Flags.Mode
            byte[] aByte = new byte[1];
            // Mode spans bits 1 to 4, with flags[4] at weight 1 and flags[1] at weight 8. Example:
            // flags[1] and flags[4] set gives 9.
            BitArray ba = new BitArray(new[] { flags.Get(4), flags.Get(3), flags.Get(2), flags.Get(1) });
            ba.CopyTo(aByte, 0);
            Ajuste.Config.EGateCtrl_Flags.Mode = Extensions.TryParseEnum<EGateFlagsType.EgateCtrlModeEnum>((int)aByte[0], Ajuste.Config.EGateCtrl_Flags.Mode);
            
            //EGateCtrl_Flags.OperationType
            aByte = new byte[1];
            // OperationType uses the next four bits, 5 to 8, with flags[8] lowest, giving values 0
            // to 15.
            ba = new BitArray(new[] { flags.Get(8), flags.Get(7), flags.Get(6), flags.Get(5) });
            ba.CopyTo(aByte, 0);
            Ajuste.Config.EGateCtrl_Flags.OperationType = Extensions.TryParseEnum<EGateFlagsType.EgateCtrlOperationType>((int)aByte[0], Ajuste.Config.EGateCtrl_Flags.OperationType);
            
            // EGateCtrl_Flags.BoostPlus_En
            Ajuste.Config.EGateCtrl_Flags.BoostPlus_En = flags.Get(9);
            // EGateCtrl_Flags.BoostPlus_BtnAct_12V
            Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V = flags.Get(10);

            // EGateCtrl_Flags.ControlReaction
            byte[] aBytes = new byte[1];
            // ControlReaction is stored as a plain number rather than an enum, so no parse step
            // limits it. It is built from six bits, flags[16] at weight 1 up to flags[11] at
            // weight 32, giving a range of 0 to 63. Example: flags[11] and flags[16] set gives 33.
            ba = new BitArray(new[] { flags.Get(16), flags.Get(15), flags.Get(14), flags.Get(13), flags.Get(12), flags.Get(11) });
            ba.CopyTo(aBytes, 0);
            Ajuste.Config.EGateCtrl_Flags.ControlReaction = aBytes[0];
            
            Ajuste.Config.EGateCtrl_Flags.ALS_En = flags.Get(17);
            Ajuste.Config.EGateCtrl_Flags.OffSet_En = flags.Get(18);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_En = flags.Get(19);
            
            // EGateCtrl_Flags.IdlePos_Mode
            aByte = new byte[1];
            // IdlePos_Mode is two bits, with flags[21] at weight 1 and flags[20] at weight 2.
            ba = new BitArray(new[] { flags.Get(21), flags.Get(20) });
            ba.CopyTo(aByte, 0);
            Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode = Extensions.TryParseEnum<EGateFlagsType.EgateIdlePosMode>((int)aByte[0], Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode);
            
            Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl = flags.Get(22);
            Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated = flags.Get(23);
            Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated = flags.Get(24);
            Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En = flags.Get(25);
            Ajuste.Config.EGateCtrl_Flags.CorrectionByTPS_En = flags.Get(26);
            Ajuste.Config.EGateCtrl_Flags.PosProtect_Off = flags.Get(27);
            // Bit 28 is the last bit read; bits 29 to 31 are not read here.
            Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En = flags.Get(28);
        }

        /// <summary>
        /// Refills MAFSetupTable with MAFSETUPTABLECAPACITY rows stored back to back. Each row
        /// holds four ToUShort values in this order: frequency, input airflow, output airflow,
        /// filter. curOffset carries over between rows, so row i starts right after row i-1.
        /// </summary>
        private void MAFTable_SetData(ByteArray buffer)
        {
            int curOffset = 0;
            // The table is cleared first, so the keyed Add calls for rows 0 to capacity-1 start
            // from an empty table.
            Ajuste.Config.MAFSetupTable.Table.Clear();
            for (int i = 0; i < MAFSetupTable.MAFSETUPTABLECAPACITY; i++)
            {
                MAFSetupItem item = new MAFSetupItem();

                item.Input_Hz = buffer.ToUShort(ref curOffset);
                // Airflows are stored in tenths: a raw 1234 becomes 123.4. Input_Hz is kept as
                // read.
                item.Input_Airflow = buffer.ToUShort(ref curOffset) * 0.1;
                item.Output_Airflow = buffer.ToUShort(ref curOffset) * 0.1;
                item.Filter = Convert.ToInt32(buffer.ToUShort(ref curOffset));
                // Rows are keyed by their index in the buffer.
                Ajuste.Config.MAFSetupTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Reads two consecutive ToShort values into the AutoGearboxOutTimeConfig object the caller
        /// passes, not into Ajuste.Config. The caller therefore chooses which output's timing is
        /// updated, and passes a buffer that starts at FallTime. Both values are scaled by 0.001: a
        /// raw 250 becomes 0.25.
        /// </summary>
        private void AutoGearboxOutTimeConfig_SetData(AutoGearboxOutTimeConfig autoGearboxOutTimeConfig, ByteArray buffer)
        {
            int curOffset = 0;
            autoGearboxOutTimeConfig.FallTime = Convert.ToDouble(buffer.ToShort(ref curOffset)) * 0.001;
            autoGearboxOutTimeConfig.HoldTime = Convert.ToDouble(buffer.ToShort(ref curOffset)) * 0.001;
        }

        /// <summary>
        /// Refills AutoGearBox_Pwm_Table with PWMTABLECAPACITY rows. Each row holds 20 ToUShort
        /// values: a hold value followed by a run value for each of solenoids A to H, LP and ACC.
        /// Every value is stored in tenths: a raw 455 becomes 45.5.
        /// </summary>
        private void AutoGearBox_PWM_SetData(ByteArray buffer)
        {
            int curOffset = 0;
            // Cleared before refilling, so the keyed Add calls for rows 0 to capacity-1 start from
            // an empty table.
            Ajuste.Config.AutoGearBox_Pwm_Table.Table.Clear();
            for (int i = 0; i < AutoGearBox_Pwm_Table.PWMTABLECAPACITY; i++)
            {
                AutoGearBox_Pwm_TableItem item = new AutoGearBox_Pwm_TableItem();

                item.PWM_HOLD_SolA = buffer.ToUShort(ref curOffset) * 0.1;
                item.PWM_SolA = buffer.ToUShort(ref curOffset) * 0.1;
                item.PWM_HOLD_SolB = buffer.ToUShort(ref curOffset) * 0.1;
                item.PWM_SolB = buffer.ToUShort(ref curOffset) * 0.1;
                item.PWM_HOLD_SolC = buffer.ToUShort(ref curOffset) * 0.1;
                item.PWM_SolC = buffer.ToUShort(ref curOffset) * 0.1;
                item.PWM_HOLD_SolD = buffer.ToUShort(ref curOffset) * 0.1;
                item.PWM_SolD = buffer.ToUShort(ref curOffset) * 0.1;
                item.PWM_HOLD_SolE = buffer.ToUShort(ref curOffset) * 0.1;
                item.PWM_SolE = buffer.ToUShort(ref curOffset) * 0.1;
                item.PWM_HOLD_SolF = buffer.ToUShort(ref curOffset) * 0.1;
                item.PWM_SolF = buffer.ToUShort(ref curOffset) * 0.1;
                item.PWM_HOLD_SolG = buffer.ToUShort(ref curOffset) * 0.1;
                item.PWM_SolG = buffer.ToUShort(ref curOffset) * 0.1;
                item.PWM_HOLD_SolH = buffer.ToUShort(ref curOffset) * 0.1;
                item.PWM_SolH = buffer.ToUShort(ref curOffset) * 0.1;
                item.PWM_HOLD_SolLP = buffer.ToUShort(ref curOffset) * 0.1;
                item.PWM_SolLP = buffer.ToUShort(ref curOffset) * 0.1;
                item.PWM_HOLD_SolACC = buffer.ToUShort(ref curOffset) * 0.1;
                item.PWM_SolACC = buffer.ToUShort(ref curOffset) * 0.1;

                Ajuste.Config.AutoGearBox_Pwm_Table.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Parses the EV configuration block strictly in sequence. curOffset starts at 0, and every
        /// ToShort and SubArrayFromRefIdx call takes it by reference, so the position of each field
        /// depends on every read before it. Inserting, removing or reordering a line shifts every
        /// later field. A flag decoder that throws stops the parse, and the values already assigned
        /// stay in Ajuste.Config.
        /// </summary>
        private void Config_EV_SetData(ByteArray buffer)
        {
            try 
            {
                int curOffset = 0;
                // Most values are stored as read. Values multiplied by 0.1 are kept in tenths and
                // values multiplied by 0.001 in thousandths. Example: a raw 35 for
                // EV_Regen_Max_Slip becomes 3.5.
                Ajuste.Config.EV_Inv_Max_Amp = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_Eng_Nom_Amp = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_Regen_Max_Slip = Convert.ToDouble(buffer.ToShort(ref curOffset)) * 0.1;
                Ajuste.Config.EV_Regen_Only_Speed = Convert.ToDouble(buffer.ToShort(ref curOffset));
                // A slice of length 4 goes to UTVMaps_SetData, whose check needs 32 bits.
                // curOffset moves past the slice, so the next ToShort reads the field that follows
                // it.
                UTVMaps_SetData(buffer.SubArrayFromRefIdx(ref curOffset, 4));
                Ajuste.Config.EV_EPedalPos_TimeTrig = Convert.ToDouble(buffer.ToShort(ref curOffset)) * 0.1;
                Ajuste.Config.EV_ClutchPedalPressToDetect = Convert.ToDouble(buffer.ToShort(ref curOffset)) * 0.1;
                Ajuste.Config.EV_BattChargeMinToAllowTorque = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_BattChargeMaxToAllowRegen = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_InverterModels = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_BmsModels = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_MaxPosTorque = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_MaxNegTorque = Convert.ToDouble(buffer.ToShort(ref curOffset));
                // The DCDC force states take a slice of length 2, matching the 16-bit check in
                // EV_DCDCForceStates_SetData.
                EV_DCDCForceStates_SetData(buffer.SubArrayFromRefIdx(ref curOffset, 2));
                Ajuste.Config.EV_DCDCMinVoltage = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_DCDCMaxVoltage = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_DCDCMinHVBatSOC = Convert.ToDouble(buffer.ToShort(ref curOffset));
                // The water pump flags take a slice of length 4, matching the 32-bit check in
                // WaterPumpFlags_SetData.
                WaterPumpFlags_SetData(buffer.SubArrayFromRefIdx(ref curOffset, 4));
                Ajuste.Config.EV_WaterPumpMinTemp = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_WaterPumpMaxTemp = Convert.ToDouble(buffer.ToShort(ref curOffset));
                // The screen configuration takes a slice of length 4, matching the 32-bit check in
                // EV_ScreenCfg_SetData.
                EV_ScreenCfg_SetData(buffer.SubArrayFromRefIdx(ref curOffset, 4));
                Ajuste.Config.EV_MovingAverageSampleQty = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_MovingAverageSampleTimeMs = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_CreepingTorqueLimit = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_CreepingSpeedTarget = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_CreepingRPMTarget = Convert.ToDouble(buffer.ToShort(ref curOffset));
                EV_Creeping_Flags_SetData(buffer.SubArrayFromRefIdx(ref curOffset, 2));
                Ajuste.Config.EV_CreepingPID_Proportional = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_CreepingPID_Integral = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_CreepingPID_Derivative = Convert.ToDouble(buffer.ToShort(ref curOffset));
                EV_Reverse_Flags_SetData(buffer.SubArrayFromRefIdx(ref curOffset, 2));
                Ajuste.Config.EV_ReverseTorqueLimit = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_ReverseSpeedTarget = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_ReverseRPMTarget = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_ReverseSpeedToAllowDirectionChange = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_ReversePID_Proportional = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_ReversePID_Integral = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_ReversePID_Derivative = Convert.ToDouble(buffer.ToShort(ref curOffset));
                ServoBrakeFlags_SetData(buffer.SubArrayFromRefIdx(ref curOffset, 2));
                // Servo brake pressures are in thousandths: a raw 1500 becomes 1.5. The time on
                // the next line is stored as read.
                Ajuste.Config.ServoBrakePressLo = Convert.ToDouble(buffer.ToShort(ref curOffset)) * 0.001;
                Ajuste.Config.ServoBrakePressHi = Convert.ToDouble(buffer.ToShort(ref curOffset)) * 0.001;
                Ajuste.Config.ServoBrakeTimeBeforePedalRelease = Convert.ToDouble(buffer.ToShort(ref curOffset));
                BreakLightFlags_SetData(buffer.SubArrayFromRefIdx(ref curOffset, 2));
                // The brake light regen thresholds are in tenths: a raw 120 becomes 12.0.
                Ajuste.Config.BrakelightEvRegenHi = Convert.ToDouble(buffer.ToShort(ref curOffset)) * 0.1;
                Ajuste.Config.BrakelightEvRegenLo = Convert.ToDouble(buffer.ToShort(ref curOffset)) * 0.1;
                TailLightFlags_SetData(buffer.SubArrayFromRefIdx(ref curOffset, 2));
                EV_Flags_SetData(buffer.SubArrayFromRefIdx(ref curOffset, 2));
                Ajuste.Config.EV_Creeping_RampupTime = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_ObcModels = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_BattFixedDCL = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_BattFixedCCL = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_PrechargeTime = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_TorquePer_PWM_Out_Freq = Convert.ToDouble(buffer.ToShort(ref curOffset));
                // EV_AuxOutFlags1 takes a slice of 8, twice the length of the largest flag slice
                // above.
                EV_AuxOutFlags1_SetData(buffer.SubArrayFromRefIdx(ref curOffset, 8));
                Ajuste.Config.EV_PowertrainMaxPower = Convert.ToDouble(buffer.ToShort(ref curOffset));
                Ajuste.Config.EV_BatteryEnergy_kWh = Convert.ToDouble(buffer.ToShort(ref curOffset));
                // The two alert slices are sized by the SIZE_BYTES constants of their flag types,
                // so their lengths, and the offset of every field after them, follow those
                // constants.
                EV_AlertEnable_SetData(buffer.SubArrayFromRefIdx(ref curOffset, FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertasFlagsType.SIZE_BYTES));
                EV_AlertAction_SetData(buffer.SubArrayFromRefIdx(ref curOffset, FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.SIZE_BYTES));
                Ajuste.Config.EV_RegenSPDTrigger = Convert.ToDouble(buffer.ToShort(ref curOffset));
                // The last field parsed; it is kept in tenths, so a raw 50 becomes 5.0.
                Ajuste.Config.EV_TorqueMinTPS = Convert.ToDouble(buffer.ToShort(ref curOffset)) * 0.1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies bits 0 to 19 of the slice into the EV_UTVMaps enable switches: bits 0 to 8 are
        /// torque map sources, bits 9 to 18 are regen sources and bit 19 is Torque_Regen_En. At
        /// least 32 bits are required, and bits 20 and up are not read.
        /// </summary>
        private void UTVMaps_SetData(ByteArray buffer)
        {
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (flags.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_UTVMaps.Torque_PedalPos_En = flags[0];
            Ajuste.Config.EV_UTVMaps.Torque_RPM_En = flags[1];
            Ajuste.Config.EV_UTVMaps.Torque_Speed_En = flags[2];
            Ajuste.Config.EV_UTVMaps.Torque_OpenBatteryVoltage_En = flags[3];
            Ajuste.Config.EV_UTVMaps.Torque_BatterySOC_En = flags[4];
            Ajuste.Config.EV_UTVMaps.Torque_OpenCellVoltage_En = flags[5];
            Ajuste.Config.EV_UTVMaps.Torque_TempBattery_En = flags[6];
            Ajuste.Config.EV_UTVMaps.Torque_TempInv_En = flags[7];
            Ajuste.Config.EV_UTVMaps.Torque_TempMotor_En = flags[8];
            Ajuste.Config.EV_UTVMaps.Regen_PedalPos_En = flags[9];
            Ajuste.Config.EV_UTVMaps.Regen_RPM_En = flags[10];
            Ajuste.Config.EV_UTVMaps.Regen_Speed_En = flags[11];
            Ajuste.Config.EV_UTVMaps.Regen_OpenBatteryVoltage_En = flags[12];
            Ajuste.Config.EV_UTVMaps.Regen_BatterySOC_En = flags[13];
            Ajuste.Config.EV_UTVMaps.Regen_OpenCellVoltage_En = flags[14];
            Ajuste.Config.EV_UTVMaps.Regen_TempBattery_En = flags[15];
            Ajuste.Config.EV_UTVMaps.Regen_TempInv_En = flags[16];
            Ajuste.Config.EV_UTVMaps.Regen_TempMotor_En = flags[17];
            Ajuste.Config.EV_UTVMaps.Regen_BrakePress_En = flags[18];
            Ajuste.Config.EV_UTVMaps.Torque_Regen_En = flags[19];
        }

        /// <summary>
        /// Needs at least 16 bits, the size of the 2-length slice Config_EV_SetData passes, but
        /// reads only bits 0 to 2.
        /// </summary>
        private void EV_DCDCForceStates_SetData(ByteArray buffer)
        {
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (flags.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnChargingState = flags[0];
            Ajuste.Config.EV_DcDcFlags.EV_AlwaysOnReadyState = flags[1];
            Ajuste.Config.EV_DcDcFlags.DCDC_Ctrl_EN = flags[2];
        }

        /// <summary>
        /// Needs at least 32 bits but reads only bits 0 to 2, which choose which temperatures the
        /// water pump logic uses.
        /// </summary>
        private void WaterPumpFlags_SetData(ByteArray buffer)
        {
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (flags.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseInverterTemp = flags[0];
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseMotorTemp = flags[1];
            Ajuste.Config.EV_WaterPumpFlags.EV_WaterPumpUseHVBatTemp = flags[2];
        }
        
        /// <summary>
        /// Needs at least 32 bits and reads bits 0 to 3, one screen-enable switch per EV state:
        /// idle, ready, charging and interlock.
        /// </summary>
        private void EV_ScreenCfg_SetData(ByteArray buffer)
        {
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (flags.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnIdleState = flags[0];
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnReadyState = flags[1];
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnChargingState = flags[2];
            Ajuste.Config.EV_EnablaDisplayFlags.EV_EnableScreenOnInterlockState = flags[3];
        }
        
    }
}
