/*
 * Decodes raw byte buffers into the shifter, automatic gearbox, lockup and auxiliary output
 * settings held in Ajuste.Config, or into a gearbox config or map object passed in. Each method
 * turns its buffer, or a 2-byte slice of it, into a BitArray with BitMisc.ToReverseBitArray and
 * copies single bits to boolean properties by fixed index. A field spanning several bits is
 * rebuilt with BitMisc.BitsToInt, with the higher index passed first, and then mapped to an enum
 * with TryParseEnum. The map methods move a refIdx cursor through the buffer and take one 2-byte
 * slice per item, so the buffer layout must match the item count and order. The single-block
 * methods check a minimum bit count and throw InvalidOperationException before they assign
 * anything, so a short buffer leaves the target untouched.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_178 : IConverter
    {

        /// <summary>
        /// Reads the shifter mode from bits 0–1, the enable flags for positions P, N, R, D, S and
        /// 1–4 from bits 2–10, and the input inversion flags A–D and PWM from bits 11–15. The check
        /// asks for at least 32 bits, although only bits 0–15 are read.
        /// </summary>
        private void ShifterFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The two-bit mode passes bit 1 before bit 0. Every multi-bit field in this file uses
            // the same order: the highest index comes first.
            Ajuste.Config.ShifterFlags.ShifterMode = BitMisc.BitsToInt(new bool[] { bits.Get(1), bits.Get(0) }).TryParseEnum<ShifterFlagsType.ShifterModeEnum>();
            Ajuste.Config.ShifterFlags.Pos_P_En = bits.Get(2);
            Ajuste.Config.ShifterFlags.Pos_N_En = bits.Get(3);
            Ajuste.Config.ShifterFlags.Pos_R_En = bits.Get(4);
            Ajuste.Config.ShifterFlags.Pos_D_En = bits.Get(5);
            Ajuste.Config.ShifterFlags.Pos_S_En = bits.Get(6);
            Ajuste.Config.ShifterFlags.Pos_1_En = bits.Get(7);
            Ajuste.Config.ShifterFlags.Pos_2_En = bits.Get(8);
            Ajuste.Config.ShifterFlags.Pos_3_En = bits.Get(9);
            Ajuste.Config.ShifterFlags.Pos_4_En = bits.Get(10);
            Ajuste.Config.ShifterFlags.In_A_Inv = bits.Get(11);
            Ajuste.Config.ShifterFlags.In_B_Inv = bits.Get(12);
            Ajuste.Config.ShifterFlags.In_C_Inv = bits.Get(13);
            Ajuste.Config.ShifterFlags.In_D_Inv = bits.Get(14);
            Ajuste.Config.ShifterFlags.In_PWM_Inv = bits.Get(15);
        }

        /// <summary>
        /// Decodes one entry per item of Shifter_Position_Map.Items and spends 2 bytes on each, so
        /// an 8-item map uses 16 bytes. Nothing checks the buffer length here, so the buffer must
        /// hold at least 2 bytes per item.
        /// </summary>
        private void Shifter_Position_Map_SetData(ByteArray buffer)
        {
            int refIdx = 0;
            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // refIdx is passed by reference, so the slice helper can move it forward and each
                // item reads its own 2 bytes. If it were reset inside the loop, every item would
                // decode the first slice. Only bits 0–3 of each slice are used, one per position
                // sensor.
                BitArray bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref refIdx, 2).ToArray());
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A = bits[0];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B = bits[1];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C = bits[2];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D = bits[3];
            }
        }

        /// <summary>
        /// Requires 16 bits but reads only bits 0–4: the enable, transbrake and two-step oil
        /// pressure flags, the Drive 1–4 mode and the TPS sustain flag.
        /// </summary>
        private void AutoGearboxFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AutoGearboxFlags.Enabled = bits[0];
            Ajuste.Config.AutoGearboxFlags.Transbrake_En = bits[1];
            Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = bits[2];
            // A one-bit field can give only two distinct values to the enum parser.
            Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode = BitMisc.BitsToInt(new bool[] { bits[3] }).TryParseEnum<AutoGearboxFlagsType.Drive1to4ModeEnum>();
            Ajuste.Config.AutoGearboxFlags.SustainOnTPS = bits[4];
        }

        /// <summary>
        /// Expects three consecutive parts: a 2-byte flag slice, then a short for Frequency, then a
        /// short for RampTime. All three are read through the same refIdx cursor, so their order in
        /// the buffer must stay as it is.
        /// </summary>
        private void AutoGearboxOutConfig_SetData(AutoGearboxOutConfig autoGearboxOutConfig, ByteArray buffer)
        {
            int refIdx = 0;
            // The 16-bit check applies to the 2-byte flag slice, not to the whole buffer. The
            // later short reads have no check of their own.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref refIdx, 2).ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            autoGearboxOutConfig.Enabled = bits[0];
            autoGearboxOutConfig.Inverted = bits[1];
            // Continues from the position refIdx reached after the flag slice, so Frequency comes
            // from the bytes right after the flags.
            autoGearboxOutConfig.Frequency = buffer.ToShort(ref refIdx);
            // The raw value is scaled by 0.001. For example, a raw 1500 gives a RampTime of 1.5.
            autoGearboxOutConfig.RampTime = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001;
        }

        /// <summary>
        /// Each map item uses 2 bytes. Bits 0–7 of each slice set solenoids 1–8 in order, and the
        /// other bits of the slice are ignored. The buffer must hold 2 bytes per item.
        /// </summary>
        private void AutoGearboxOutMap_SetData(AutoGearboxOutMap autoGearboxOutMap, ByteArray buffer)
        {
            int refIdx = 0;

            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                BitArray bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref refIdx, 2).ToArray());
                autoGearboxOutMap.Items[i].Solenoid_1 = bits[0];
                autoGearboxOutMap.Items[i].Solenoid_2 = bits[1];
                autoGearboxOutMap.Items[i].Solenoid_3 = bits[2];
                autoGearboxOutMap.Items[i].Solenoid_4 = bits[3];
                autoGearboxOutMap.Items[i].Solenoid_5 = bits[4];
                autoGearboxOutMap.Items[i].Solenoid_6 = bits[5];
                autoGearboxOutMap.Items[i].Solenoid_7 = bits[6];
                autoGearboxOutMap.Items[i].Solenoid_8 = bits[7];
            }
        }

        /// <summary>
        /// Uses the same per-item decoding as AutoGearboxOutMap_SetData, but fills an
        /// AutoGearboxOutIntermMap. The two methods must be kept in step if the solenoid layout
        /// changes.
        /// </summary>
        private void AutoGearboxOutIntermMap_SetData(AutoGearboxOutIntermMap autoGearboxOutMap, ByteArray buffer)
        {
            int refIdx = 0;

            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                // The cursor moves 2 bytes per item, exactly as in the other solenoid maps.
                BitArray bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref refIdx, 2).ToArray());
                autoGearboxOutMap.Items[i].Solenoid_1 = bits[0];
                autoGearboxOutMap.Items[i].Solenoid_2 = bits[1];
                autoGearboxOutMap.Items[i].Solenoid_3 = bits[2];
                autoGearboxOutMap.Items[i].Solenoid_4 = bits[3];
                autoGearboxOutMap.Items[i].Solenoid_5 = bits[4];
                autoGearboxOutMap.Items[i].Solenoid_6 = bits[5];
                autoGearboxOutMap.Items[i].Solenoid_7 = bits[6];
                autoGearboxOutMap.Items[i].Solenoid_8 = bits[7];
            }
        }

        /// <summary>
        /// Uses the same 2-byte-per-item solenoid layout for the transbrake output map. Bits 0–7
        /// set solenoids 1–8.
        /// </summary>
        private void AutoGearboxOutTransb_SetData(AutoGearboxOutTransbreak autoGearboxOutTransb, ByteArray buffer)
        {
            int refIdx = 0;
            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                BitArray bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref refIdx, 2).ToArray());
                autoGearboxOutTransb.Items[i].Solenoid_1 = bits[0];
                autoGearboxOutTransb.Items[i].Solenoid_2 = bits[1];
                autoGearboxOutTransb.Items[i].Solenoid_3 = bits[2];
                autoGearboxOutTransb.Items[i].Solenoid_4 = bits[3];
                autoGearboxOutTransb.Items[i].Solenoid_5 = bits[4];
                autoGearboxOutTransb.Items[i].Solenoid_6 = bits[5];
                autoGearboxOutTransb.Items[i].Solenoid_7 = bits[6];
                autoGearboxOutTransb.Items[i].Solenoid_8 = bits[7];
            }
        }

        /// <summary>
        /// Requires 16 bits but reads only bits 0–2: the lockup enable flag, the output inversion
        /// flag and the flag for lockup on brake.
        /// </summary>
        private void LockupFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LockupFlags.Enabled = bits[0];
            Ajuste.Config.LockupFlags.OutInverted = bits[1];
            Ajuste.Config.LockupFlags.LockupOnBrake = bits[2];
        }

        /// <summary>
        /// Decodes a 64-bit block, and every bit index from 0 to 63 is assigned somewhere below.
        /// Fields are placed by fixed index, so adding or moving a field means changing the indices
        /// to match the buffer layout, not the order of the statements.
        /// </summary>
        private void AuxOutFlags5_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags5.MapOut_2_En = bits[0];
            // A two-bit field: bit 2 is passed before bit 1. The parse uses the enum type from
            // AuxOutFlags2Type.
            Ajuste.Config.AuxOutFlags5.MapOut_2_Mode = BitMisc.BitsToInt(new bool[] { bits[2], bits[1] }).TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>();
            Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En = bits[3];
            Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En = bits[4];
            Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput = bits[5];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En = bits[6];
            // Single bits such as this one are mapped to an enum rather than stored as a boolean.
            // The same pattern repeats for the source and mode selectors below.
            Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode = BitMisc.BitsToInt(new bool[] { bits[7] }).TryParseEnum<AuxOutFlags5Type.TwoStepButtonModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En = bits[8];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override = bits[9];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv = bits[10];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv = bits[11];
            Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv = bits[12];
            Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv = bits[13];
            Ajuste.Config.AuxOutFlags5.Bracket_Dial_En = bits[14];
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source = BitMisc.BitsToInt(new bool[] { bits[15] }).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source = BitMisc.BitsToInt(new bool[] { bits[16] }).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro1_Source = BitMisc.BitsToInt(new bool[] { bits[17] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = BitMisc.BitsToInt(new bool[] { bits[18] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.AccSource = BitMisc.BitsToInt(new bool[] { bits[19] }).TryParseEnum<AuxOutFlags5Type.AccSourceEnum>();
            // The gear change and gear controller cut modes each take two bits: bits 20–21 and
            // bits 22–23. Both parse into CutModeEnum.
            Ajuste.Config.AuxOutFlags5.GearChange_CutMode = BitMisc.BitsToInt(new bool[] { bits[21], bits[20] }).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.GearController_CutMode = BitMisc.BitsToInt(new bool[] { bits[23], bits[22] }).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStepCutMode = BitMisc.BitsToInt(new bool[] { bits[24] }).TryParseEnum<AuxOutFlags5Type.TwoStepCutModeEnum>();
            Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En = bits[25];
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource = BitMisc.BitsToInt(new bool[] { bits[26] }).TryParseEnum<AuxOutFlags5Type.WheelieSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError = BitMisc.BitsToInt(new bool[] { bits[27] }).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError = BitMisc.BitsToInt(new bool[] { bits[28] }).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            // The Nitro 1 two-step, three-step and burnout activations are on bits 29–31. The
            // matching Nitro 2 flags follow on bits 32–34.
            Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On = bits[29];
            Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On = bits[30];
            Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On = bits[31];
            Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On = bits[32];
            Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On = bits[33];
            Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On = bits[34];
            Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc = BitMisc.BitsToInt(new bool[] { bits[35] }).TryParseEnum<AuxOutFlags5Type.GearChangeOutRpmSrcEnum>();
            Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En = bits[36];
            Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode = BitMisc.BitsToInt(new bool[] { bits[37] }).TryParseEnum<AuxOutFlags5Type.BracketTimerRunModeEnum>();
            Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN = bits[38];
            // A two-bit source field read from bits 39–40, with bit 40 passed first.
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = BitMisc.BitsToInt(new bool[] { bits[40], bits[39] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            // Bits 41–49 hold the starter button flags: timeout, auto start and the protection
            // settings for clutch, brake and shifter positions P and N. Line lock and gear change
            // TPS options sit at bits 43–44, in between.
            Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn = bits[41];
            Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn = bits[42];
            Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout = bits[43];
            Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn = bits[44];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn = bits[45];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch = bits[46];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake = bits[47];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP = bits[48];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN = bits[49];
            Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn = bits[50];
            Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn = bits[51];
            Ajuste.Config.AuxOutFlags5.P2P_En = bits[52];
            Ajuste.Config.AuxOutFlags5.P2P_Button_Inv = bits[53];
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En = bits[54];
            // The lambda gear protection mode spans bits 55–56 and is read only as a mode value.
            // Its enable flag is the separate bit 54.
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode = BitMisc.BitsToInt(new bool[] { bits[56], bits[55] }).TryParseEnum<AuxOutFlags5Type.InjLambdaGearProtModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_En = bits[57];
            // The ALS enable mode takes two bits (58–59). The brake and clutch options that follow
            // pair one enable bit with one single-bit mode each, on bits 60–63.
            Ajuste.Config.AuxOutFlags5.ALS_EnMode = BitMisc.BitsToInt(new bool[] { bits[59], bits[58] }).TryParseEnum<AuxOutFlags5Type.ALSEnModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_BrakeEn = bits[60];
            Ajuste.Config.AuxOutFlags5.ALS_BrakeMode = BitMisc.BitsToInt(new bool[] { bits[61] }).TryParseEnum<AuxOutFlags5Type.ALSBrakeModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_ClutchEn = bits[62];
            Ajuste.Config.AuxOutFlags5.ALS_ClutchMode = BitMisc.BitsToInt(new bool[] { bits[63] }).TryParseEnum<AuxOutFlags5Type.ALSClutchModeEnum>();
        }

        /// <summary>
        /// Decodes the second 64-bit block. Every index from 0 to 63 is assigned, with the last
        /// four bits forming one field.
        /// </summary>
        private void AuxOutFlags6_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags6.ALS_OnStart = bits[0];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En = bits[1];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En = bits[2];
            // The ALS opening mode is a two-bit field, with bit 4 before bit 3. The Lambda ALS
            // mode below uses bits 6–7 the same way.
            Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode = BitMisc.BitsToInt(new bool[] { bits[4], bits[3] }).TryParseEnum<AuxOutFlags6Type.ALSOpeninSourceEnum>();
            Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode = BitMisc.BitsToInt(new bool[] { bits[5] }).TryParseEnum<AuxOutFlags6Type.ALSCutoffModeEnum>();
            Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode = BitMisc.BitsToInt(new bool[] { bits[7], bits[6] }).TryParseEnum<AuxOutFlags6Type.LambdaALSModeEnum>();
            Ajuste.Config.AuxOutFlags6.ALS_Button_Inv = bits[8];
            Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv = bits[9];
            Ajuste.Config.AuxOutFlags6.ALS_Button_Mode = BitMisc.BitsToInt(new bool[] { bits[10] }).TryParseEnum<AuxOutFlags6Type.ALSButtonModeEnum>();
            // Bits 11–13 each pick a one-bit enum for the accelerometer: its position in the ECU,
            // its direction and its signal.
            Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos = BitMisc.BitsToInt(new bool[] { bits[11] }).TryParseEnum<AuxOutFlags6Type.AccelECUPosEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_Direction = BitMisc.BitsToInt(new bool[] { bits[12] }).TryParseEnum<AuxOutFlags6Type.AccelDirectionEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_Signal = BitMisc.BitsToInt(new bool[] { bits[13] }).TryParseEnum<AuxOutFlags6Type.AccelSignalEnum>();
            // The front and rear wheel selections share WheelCanSelectEnum and use bits 14–15 and
            // 16–17. A mix-up of these ranges would swap or corrupt both sides.
            Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected = BitMisc.BitsToInt(new bool[] { bits[15], bits[14] }).TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();
            Ajuste.Config.AuxOutFlags6.RearWheelSideSelected = BitMisc.BitsToInt(new bool[] { bits[17], bits[16] }).TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();
            Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource = BitMisc.BitsToInt(new bool[] { bits[19], bits[18] }).TryParseEnum<AuxOutFlags6Type.AlertMinOilPressRpmSourceEnum>();

            #region AIR_COMPRESSOR
            // Bits 20–24 cover the interlock button inversion and the air compressor's enable,
            // two-bit mode and output inversion.
            Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv = bits[20];
            Ajuste.Config.AuxOutFlags6.AirCompressor_EN = bits[21];
            Ajuste.Config.AuxOutFlags6.AirCompressor_Mode = BitMisc.BitsToInt(new bool[] { bits[23], bits[22] }).TryParseEnum<AuxOutFlags6Type.AirCompressorModeEnum>();
            Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv = bits[24];
            #endregion

            Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN = bits[25];
            Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En = bits[26];
            Ajuste.Config.AuxOutFlags6.VVT_Source_Select = bits[27];
            Ajuste.Config.AuxOutFlags6.DynamicGapTreshold = bits[28];
            Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En = bits[29];
            Ajuste.Config.AuxOutFlags6.TacoFunction_En = bits[30];
            // The inversion flag for external ignition 1 is on bit 31, while external ignitions
            // 2–8 are on bits 40–46. The ExtCtrl flags on bits 32–39 sit between them.
            Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv = bits[31];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_En = bits[32];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En = bits[33];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En = bits[34];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En = bits[35];
            // TacoMode and BlipInputMode are stored as plain booleans, not as enums, even though
            // their names describe a mode.
            Ajuste.Config.AuxOutFlags6.TacoMode = bits[36];
            Ajuste.Config.AuxOutFlags6.BlipInputMode = bits[37];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act = bits[38];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act = bits[39];
            Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv = bits[40];
            Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv = bits[41];
            Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv = bits[42];
            Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv = bits[43];
            Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv = bits[44];
            Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv = bits[45];
            Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv = bits[46];
            Ajuste.Config.AuxOutFlags6.Alert_Out_Inv = bits[47];
            Ajuste.Config.AuxOutFlags6.TimeBased_Cil_RetardEN = bits[48];
            Ajuste.Config.AuxOutFlags6.TimeBased_Cil_EnrichEN = bits[49];
            Ajuste.Config.AuxOutFlags6.Alert_Out_UntilReset = bits[50];
            Ajuste.Config.AuxOutFlags6.Eletro1_AfterEngineStart_En = bits[51];
            Ajuste.Config.AuxOutFlags6.Eletro2_AfterEngineStart_En = bits[52];
            // The AC mode spans bits 53–54, and the fuel consumption mode spans bits 56–57. Both
            // pass the higher bit first.
            Ajuste.Config.AuxOutFlags6.AC_Mode = BitMisc.BitsToInt(new bool[] { bits[54], bits[53] }).TryParseEnum<AuxOutFlags6Type.AC_ModeEnum>();
            Ajuste.Config.AuxOutFlags6.Shift_Out_Inv = bits[55];
            Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode = BitMisc.BitsToInt(new bool[] { bits[57], bits[56] }).TryParseEnum<AuxOutFlags6Type.FuelCalc_Cons_ModeEnum>();
            Ajuste.Config.AuxOutFlags6.FuelCalc_Level_Mode = bits[58];
            Ajuste.Config.AuxOutFlags6.FuelCalc_ResetButton_Inv = bits[59];
            // A four-bit field on bits 60–63, passed from 63 down to 60, so up to 16 distinct
            // values reach the parser. It uses the enum from AuxOutFlagsType.
            Ajuste.Config.AuxOutFlags6.Nitro2_Mode = BitMisc.BitsToInt(new bool[] { bits.Get(63), bits.Get(62),
                bits.Get(61), bits.Get(60) }).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
        }
    }
}
