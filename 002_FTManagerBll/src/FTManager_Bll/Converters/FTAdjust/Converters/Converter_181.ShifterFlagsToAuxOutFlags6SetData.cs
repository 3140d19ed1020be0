/*
 * Decodes raw configuration buffers into the tuning settings held in Ajuste.Config, or into a
 * gearbox output object the caller passes in. Each method turns bytes into a BitArray with
 * ToReverseBitArray and then works by bit position. A single bit is copied into a boolean
 * property. Two to four neighbouring bits are packed with BitMisc.BitsToInt and turned into an
 * enum with TryParseEnum. The flag-word methods first require a minimum bit count and throw
 * InvalidOperationException on a shorter buffer. The table methods instead advance a local byte
 * cursor two bytes per item, once per item of the target. None of the methods reads what another
 * has written, since each reads only its own buffer.
 */
using System;
using System.Collections;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_181 : IConverter
    {

        /// <summary>
        /// Reads the shifter flag word. At least 32 bits are required, and a shorter buffer throws
        /// before any property changes. Only bits 0 to 19 are read; bits 20 to 31 are accepted but
        /// ignored.
        /// </summary>
        private void ShifterFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();
            if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The two-bit legacy mode sits in bits 0 and 1 and is passed to BitsToInt with the
            // higher index first. The four-bit ShifterMode field at the end of this method is
            // parsed into the same enum type.
            Ajuste.Config.ShifterFlags.ShifterMode_Old = BitMisc.BitsToInt(new bool[] { bitArray.Get(1), bitArray.Get(0) }).TryParseEnum<ShifterFlagsType.ShifterModeEnum>();
            // Bits 2 to 10 enable one gear-lever position each, in the order P, N, R, D, S, 1, 2,
            // 3, 4, one bit per property.
            Ajuste.Config.ShifterFlags.Pos_P_En = bitArray.Get(2);
            Ajuste.Config.ShifterFlags.Pos_N_En = bitArray.Get(3);
            Ajuste.Config.ShifterFlags.Pos_R_En = bitArray.Get(4);
            Ajuste.Config.ShifterFlags.Pos_D_En = bitArray.Get(5);
            Ajuste.Config.ShifterFlags.Pos_S_En = bitArray.Get(6);
            Ajuste.Config.ShifterFlags.Pos_1_En = bitArray.Get(7);
            Ajuste.Config.ShifterFlags.Pos_2_En = bitArray.Get(8);
            Ajuste.Config.ShifterFlags.Pos_3_En = bitArray.Get(9);
            Ajuste.Config.ShifterFlags.Pos_4_En = bitArray.Get(10);
            // Bits 11 to 15 are the invert flags for inputs A, B, C, D and the PWM input.
            Ajuste.Config.ShifterFlags.In_A_Inv = bitArray.Get(11);
            Ajuste.Config.ShifterFlags.In_B_Inv = bitArray.Get(12);
            Ajuste.Config.ShifterFlags.In_C_Inv = bitArray.Get(13);
            Ajuste.Config.ShifterFlags.In_D_Inv = bitArray.Get(14);
            Ajuste.Config.ShifterFlags.In_PWM_Inv = bitArray.Get(15);
            // Four-bit mode in bits 16 to 19, passed from 19 down to 16. This keeps the same
            // highest-index-first order used for the two-bit field at bit 0.
            Ajuste.Config.ShifterFlags.ShifterMode = BitMisc.BitsToInt(new bool[] { bitArray.Get(19), bitArray.Get(18), bitArray.Get(17), bitArray.Get(16) }).TryParseEnum<ShifterFlagsType.ShifterModeEnum>();
        }
        /// <summary>
        /// Fills every position map item from its own two-byte slice, and SubArrayFromRefIdx moves
        /// the cursor i past each slice. With three items the slices are bytes 0–1, 2–3 and 4–5.
        /// The buffer must therefore hold at least 2 × Items.Length bytes. There is no explicit
        /// size check here, so whatever the slicing call does on a short buffer decides the
        /// outcome.
        /// </summary>
        private void Shifter_Position_Map_SetData(ByteArray buffer)
        {
            var i = 0;
            for (int k = 0; k < Ajuste.Config.Shifter_Position_Map.Items.Length; k++)
            {
                // Only bits 0 to 3 of each 16-bit slice are used, one per sensor input A to D; the
                // other twelve bits are skipped.
                BitArray bitArray = buffer.SubArrayFromRefIdx(ref i, 2).ToArray().ToReverseBitArray();
                Ajuste.Config.Shifter_Position_Map.Items[k].PosSensor_A = bitArray[0];
                Ajuste.Config.Shifter_Position_Map.Items[k].PosSensor_B = bitArray[1];
                Ajuste.Config.Shifter_Position_Map.Items[k].PosSensor_C = bitArray[2];
                Ajuste.Config.Shifter_Position_Map.Items[k].PosSensor_D = bitArray[3];
            }
        }
        /// <summary>
        /// At least 16 bits are required, but only bits 0 to 4 are read.
        /// </summary>
        private void AutoGearboxFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AutoGearboxFlags.Enabled = bitArray[0];
            Ajuste.Config.AutoGearboxFlags.Transbrake_En = bitArray[1];
            Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = bitArray[2];
            // One-bit enum field: BitsToInt of a single bit gives 0 or 1 before TryParseEnum maps
            // it.
            Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode = BitMisc.BitsToInt(new bool[] { bitArray[3] }).TryParseEnum<AutoGearboxFlagsType.Drive1to4ModeEnum>();
            Ajuste.Config.AutoGearboxFlags.SustainOnTPS = bitArray[4];

        }

        /// <summary>
        /// The layout is two flag bytes, then a short for frequency, then a short for ramp time.
        /// All three reads share the cursor i, so the call order alone sets the byte offsets.
        /// Starting at 0, the flags use bytes 0–1, Frequency uses 2–3 and RampTime uses 4–5.
        /// Reordering the reads would shift every field.
        /// </summary>
        private void AutoGearboxOutConfig_SetData(AutoGearboxOutConfig autoGearboxOutConfig, ByteArray buffer)
        {
            var i = 0;
            BitArray bitArray = buffer.SubArrayFromRefIdx(ref i, 2).ToArray().ToReverseBitArray();
            // This check covers only the two-byte flag slice. The two ToShort reads after it are
            // not length-checked here.
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            autoGearboxOutConfig.Enabled = bitArray[0];
            autoGearboxOutConfig.Inverted = bitArray[1];
            autoGearboxOutConfig.Frequency = buffer.ToShort(ref i);
            // The raw short is scaled by 0.001, so a raw 250 is stored as 0.25.
            autoGearboxOutConfig.RampTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
        }
        /// <summary>
        /// Each table item takes two bytes, with bits 0 to 7 of the slice mapped to solenoids 1 to
        /// 8 and the other eight bits ignored. Three items consume bytes 0–5. Like the position
        /// map, nothing checks that the buffer holds 2 × Items.Length bytes.
        /// </summary>
        private void AutoGearboxOutMap_SetData(AutoGearboxOutMap autoGearboxOutMap, ByteArray buffer)
        {
            var i = 0;
            for (int k = 0; k < autoGearboxOutMap.Items.Length; k++)
            {
                BitArray bitArray = buffer.SubArrayFromRefIdx(ref i, 2).ToArray().ToReverseBitArray();
                autoGearboxOutMap.Items[k].Solenoid_1 = bitArray[0];
                autoGearboxOutMap.Items[k].Solenoid_2 = bitArray[1];
                autoGearboxOutMap.Items[k].Solenoid_3 = bitArray[2];
                autoGearboxOutMap.Items[k].Solenoid_4 = bitArray[3];
                autoGearboxOutMap.Items[k].Solenoid_5 = bitArray[4];
                autoGearboxOutMap.Items[k].Solenoid_6 = bitArray[5];
                autoGearboxOutMap.Items[k].Solenoid_7 = bitArray[6];
                autoGearboxOutMap.Items[k].Solenoid_8 = bitArray[7];
            }
        }
        /// <summary>
        /// Uses the same two-bytes-per-item, eight-solenoid layout as AutoGearboxOutMap_SetData,
        /// but targets the AutoGearboxOutIntermMap type. The parameter keeps the other method's
        /// name.
        /// </summary>
        private void AutoGearboxOutIntermMap_SetData(AutoGearboxOutIntermMap autoGearboxOutMap, ByteArray buffer)
        {
            var i = 0;
            for (int k = 0; k < autoGearboxOutMap.Items.Length; k++)
            {
                BitArray bitArray = buffer.SubArrayFromRefIdx(ref i, 2).ToArray().ToReverseBitArray();
                autoGearboxOutMap.Items[k].Solenoid_1 = bitArray[0];
                autoGearboxOutMap.Items[k].Solenoid_2 = bitArray[1];
                autoGearboxOutMap.Items[k].Solenoid_3 = bitArray[2];
                autoGearboxOutMap.Items[k].Solenoid_4 = bitArray[3];
                autoGearboxOutMap.Items[k].Solenoid_5 = bitArray[4];
                autoGearboxOutMap.Items[k].Solenoid_6 = bitArray[5];
                autoGearboxOutMap.Items[k].Solenoid_7 = bitArray[6];
                autoGearboxOutMap.Items[k].Solenoid_8 = bitArray[7];
            }
        }
        /// <summary>
        /// Uses the same two-byte, eight-solenoid layout again, this time for the transbrake table.
        /// </summary>
        private void AutoGearboxOutTransb_SetData(AutoGearboxOutTransbreak autoGearboxOutTransb, ByteArray buffer)
        {
            var i = 0;
            for (int k = 0; k < autoGearboxOutTransb.Items.Length; k++)
            {
                BitArray bitArray = buffer.SubArrayFromRefIdx(ref i, 2).ToArray().ToReverseBitArray();
                autoGearboxOutTransb.Items[k].Solenoid_1 = bitArray[0];
                autoGearboxOutTransb.Items[k].Solenoid_2 = bitArray[1];
                autoGearboxOutTransb.Items[k].Solenoid_3 = bitArray[2];
                autoGearboxOutTransb.Items[k].Solenoid_4 = bitArray[3];
                autoGearboxOutTransb.Items[k].Solenoid_5 = bitArray[4];
                autoGearboxOutTransb.Items[k].Solenoid_6 = bitArray[5];
                autoGearboxOutTransb.Items[k].Solenoid_7 = bitArray[6];
                autoGearboxOutTransb.Items[k].Solenoid_8 = bitArray[7];
            }
        }

        /// <summary>
        /// At least 16 bits are required, but only bits 0 to 2 are read: enable, output invert and
        /// lockup-on-brake.
        /// </summary>
        private void LockupFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LockupFlags.Enabled = bitArray[0];
            Ajuste.Config.LockupFlags.OutInverted = bitArray[1];
            Ajuste.Config.LockupFlags.LockupOnBrake = bitArray[2];
            
        }

        /// <summary>
        /// Decodes a 64-bit flag word, which requires an eight-byte buffer when each byte yields
        /// eight bits. Every position from 0 to 63 is assigned. Multi-bit enum fields always pass
        /// their higher index first.
        /// </summary>
        private void AuxOutFlags5_SetData(ByteArray buffer)
        {
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();
            if (bitArray.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags5.MapOut_2_En = bitArray[0];
            // Two-bit mode in bits 1 and 2. The RPM, TPS and invert flags for the same output
            // follow in bits 3 to 5.
            Ajuste.Config.AuxOutFlags5.MapOut_2_Mode = BitMisc.BitsToInt(new bool[] { bitArray[2], bitArray[1] }).TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>();
            Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En = bitArray[3];
            Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En = bitArray[4];
            Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput = bitArray[5];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En = bitArray[6];
            Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode = BitMisc.BitsToInt(new bool[] { bitArray[7] }).TryParseEnum<AuxOutFlags5Type.TwoStepButtonModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En = bitArray[8];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override = bitArray[9];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv = bitArray[10];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv = bitArray[11];
            Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv = bitArray[12];
            Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv = bitArray[13];
            Ajuste.Config.AuxOutFlags5.Bracket_Dial_En = bitArray[14];
            // Bits 15 and 16 are one-bit selectors that share TimeBasedRPMSourceEnum, one for the
            // cut source and one for the retard source.
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source = BitMisc.BitsToInt(new bool[] { bitArray[15] }).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source = BitMisc.BitsToInt(new bool[] { bitArray[16] }).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro1_Source = BitMisc.BitsToInt(new bool[] { bitArray[17] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = BitMisc.BitsToInt(new bool[] { bitArray[18] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.AccSource = BitMisc.BitsToInt(new bool[] { bitArray[19] }).TryParseEnum<AuxOutFlags5Type.AccSourceEnum>();
            // Two cut-mode fields sit in bits 20–21 and 22–23 and parse into the same CutModeEnum.
            Ajuste.Config.AuxOutFlags5.GearChange_CutMode = BitMisc.BitsToInt(new bool[] { bitArray[21], bitArray[20] }).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.GearController_CutMode = BitMisc.BitsToInt(new bool[] { bitArray[23], bitArray[22] }).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStepCutMode = BitMisc.BitsToInt(new bool[] { bitArray[24] }).TryParseEnum<AuxOutFlags5Type.TwoStepCutModeEnum>();
            Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En = bitArray[25];
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource = BitMisc.BitsToInt(new bool[] { bitArray[26] }).TryParseEnum<AuxOutFlags5Type.WheelieSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError = BitMisc.BitsToInt(new bool[] { bitArray[27] }).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError = BitMisc.BitsToInt(new bool[] { bitArray[28] }).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            // Bits 29 to 34 are the nitro stage triggers, three per stage: two-step, three-step
            // and burnout for stage 1, then the same for stage 2.
            Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On = bitArray[29];
            Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On = bitArray[30];
            Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On = bitArray[31];
            Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On = bitArray[32];
            Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On = bitArray[33];
            Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On = bitArray[34];
            Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc = BitMisc.BitsToInt(new bool[] { bitArray[35] }).TryParseEnum<AuxOutFlags5Type.GearChangeOutRpmSrcEnum>();
            Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En = bitArray[36];
            Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode = BitMisc.BitsToInt(new bool[] { bitArray[37] }).TryParseEnum<AuxOutFlags5Type.BracketTimerRunModeEnum>();
            Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN = bitArray[38];
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = BitMisc.BitsToInt(new bool[] { bitArray[40], bitArray[39] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn = bitArray[41];
            Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn = bitArray[42];
            Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout = bitArray[43];
            Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn = bitArray[44];
            // Bits 45 to 49 set the starter button protection: the master enable, then the clutch,
            // brake, P and N conditions.
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn = bitArray[45];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch = bitArray[46];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake = bitArray[47];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP = bitArray[48];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN = bitArray[49];
            Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn = bitArray[50];
            Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn = bitArray[51];
            Ajuste.Config.AuxOutFlags5.P2P_En = bitArray[52];
            Ajuste.Config.AuxOutFlags5.P2P_Button_Inv = bitArray[53];
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En = bitArray[54];
            // Two-bit mode in bits 55 and 56; the enable flag for the same feature sits just
            // below, in bit 54.
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode = BitMisc.BitsToInt(new bool[] { bitArray[56], bitArray[55] }).TryParseEnum<AuxOutFlags5Type.InjLambdaGearProtModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_En = bitArray[57];
            // The ALS block runs from bit 57 to bit 63. It holds an enable bit, a two-bit enable
            // mode in bits 58–59, then enable and one-bit mode pairs for brake and clutch. It
            // continues at bit 0 of AuxOutFlags6.
            Ajuste.Config.AuxOutFlags5.ALS_EnMode = BitMisc.BitsToInt(new bool[] { bitArray[59], bitArray[58] }).TryParseEnum<AuxOutFlags5Type.ALSEnModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_BrakeEn = bitArray[60];
            Ajuste.Config.AuxOutFlags5.ALS_BrakeMode = BitMisc.BitsToInt(new bool[] { bitArray[61] }).TryParseEnum<AuxOutFlags5Type.ALSBrakeModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_ClutchEn = bitArray[62];
            Ajuste.Config.AuxOutFlags5.ALS_ClutchMode = BitMisc.BitsToInt(new bool[] { bitArray[63] }).TryParseEnum<AuxOutFlags5Type.ALSClutchModeEnum>();
        }
        /// <summary>
        /// Decodes the second 64-bit flag word, again requiring 64 bits. Every position from 0 to
        /// 63 is assigned once. Multi-bit enums pass their highest index first.
        /// </summary>
        private void AuxOutFlags6_SetData(ByteArray buffer)
        {
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();
            if (bitArray.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags6.ALS_OnStart = bitArray[0];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En = bitArray[1];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En = bitArray[2];
            // Bits 3 to 7 hold the ALS opening mode (two bits), the cutoff mode (one bit) and the
            // lambda mode (two bits).
            Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode = BitMisc.BitsToInt(new bool[] { bitArray[4], bitArray[3] }).TryParseEnum<AuxOutFlags6Type.ALSOpeninSourceEnum>();
            Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode = BitMisc.BitsToInt(new bool[] { bitArray[5] }).TryParseEnum<AuxOutFlags6Type.ALSCutoffModeEnum>();
            Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode = BitMisc.BitsToInt(new bool[] { bitArray[7], bitArray[6] }).TryParseEnum<AuxOutFlags6Type.LambdaALSModeEnum>();
            Ajuste.Config.AuxOutFlags6.ALS_Button_Inv = bitArray[8];
            Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv = bitArray[9];
            Ajuste.Config.AuxOutFlags6.ALS_Button_Mode = BitMisc.BitsToInt(new bool[] { bitArray[10] }).TryParseEnum<AuxOutFlags6Type.ALSButtonModeEnum>();
            // Bits 11 to 13 are one-bit accelerometer settings, each parsed into its own enum:
            // mounting position, direction and signal.
            Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos = BitMisc.BitsToInt(new bool[] { bitArray[11] }).TryParseEnum<AuxOutFlags6Type.AccelECUPosEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_Direction = BitMisc.BitsToInt(new bool[] { bitArray[12] }).TryParseEnum<AuxOutFlags6Type.AccelDirectionEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_Signal = BitMisc.BitsToInt(new bool[] { bitArray[13] }).TryParseEnum<AuxOutFlags6Type.AccelSignalEnum>();


            // The front and rear wheel selectors are two-bit fields in bits 14–15 and 16–17 that
            // share WheelCanSelectEnum.
            Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected = BitMisc.BitsToInt(new bool[] { bitArray[15], bitArray[14] }).TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();
            Ajuste.Config.AuxOutFlags6.RearWheelSideSelected = BitMisc.BitsToInt(new bool[] { bitArray[17], bitArray[16] }).TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();

            Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource = BitMisc.BitsToInt(new bool[] { bitArray[19], bitArray[18] }).TryParseEnum<AuxOutFlags6Type.AlertMinOilPressRpmSourceEnum>();
            Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv = bitArray[20];
            Ajuste.Config.AuxOutFlags6.AirCompressor_EN = bitArray[21];
            Ajuste.Config.AuxOutFlags6.AirCompressor_Mode = BitMisc.BitsToInt(new bool[] { bitArray[23], bitArray[22] }).TryParseEnum<AuxOutFlags6Type.AirCompressorModeEnum>();
            Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv = bitArray[24];
            Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN = bitArray[25];
            Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En = bitArray[26];
            Ajuste.Config.AuxOutFlags6.VVT_Source_Select = bitArray[27];
            Ajuste.Config.AuxOutFlags6.DynamicGapTreshold = bitArray[28];
            Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En = bitArray[29];
            Ajuste.Config.AuxOutFlags6.TacoFunction_En = bitArray[30];
            // ExtIgn_1_Inv is in bit 31, but channels 2 to 8 continue at bit 40, after the
            // external control flags.
            Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv = bitArray[31];
            
            Ajuste.Config.AuxOutFlags6.ExtCtrl_En = bitArray[32];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En = bitArray[33];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En = bitArray[34];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En = bitArray[35];
            // TacoMode and BlipInputMode are stored as plain booleans from single bits, not parsed
            // into enums.
            Ajuste.Config.AuxOutFlags6.TacoMode = bitArray[36];
            Ajuste.Config.AuxOutFlags6.BlipInputMode = bitArray[37];
            
            Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act = bitArray[38];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act = bitArray[39];

            // Bits 40 to 46 are the invert flags for channels 2 to 8, and bit 47 inverts the alert
            // output.
            Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv = bitArray[40];
            Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv = bitArray[41];
            Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv = bitArray[42];
            Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv = bitArray[43];
            Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv = bitArray[44];
            Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv = bitArray[45];
            Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv = bitArray[46];
            Ajuste.Config.AuxOutFlags6.Alert_Out_Inv = bitArray[47];

            Ajuste.Config.AuxOutFlags6.TimeBased_Cil_RetardEN = bitArray[48];
            Ajuste.Config.AuxOutFlags6.TimeBased_Cil_EnrichEN = bitArray[49];
            Ajuste.Config.AuxOutFlags6.Alert_Out_UntilReset = bitArray[50];
            Ajuste.Config.AuxOutFlags6.Eletro1_AfterEngineStart_En = bitArray[51];
            Ajuste.Config.AuxOutFlags6.Eletro2_AfterEngineStart_En = bitArray[52];

            // Two-bit AC mode in bits 53–54 and two-bit fuel consumption mode in bits 56–57. Bits
            // 55, 58 and 59 between and after them are booleans.
            Ajuste.Config.AuxOutFlags6.AC_Mode = BitMisc.BitsToInt(new bool[] { bitArray[54], bitArray[53] }).TryParseEnum<AuxOutFlags6Type.AC_ModeEnum>();
            Ajuste.Config.AuxOutFlags6.Shift_Out_Inv = bitArray[55];
            Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode = BitMisc.BitsToInt(new bool[] { bitArray[57], bitArray[56] }).TryParseEnum<AuxOutFlags6Type.FuelCalc_Cons_ModeEnum>();
            Ajuste.Config.AuxOutFlags6.FuelCalc_Level_Mode = bitArray[58];
            Ajuste.Config.AuxOutFlags6.FuelCalc_ResetButton_Inv = bitArray[59];
            // Four-bit nitro mode in the top bits, passed from 63 down to 60. It is parsed with
            // the BOOST_NITRO_ModeEnum of AuxOutFlagsType, not an AuxOutFlags6Type enum.
            Ajuste.Config.AuxOutFlags6.Nitro2_Mode = BitMisc.BitsToInt(new bool[] { bitArray.Get(63), bitArray.Get(62), bitArray.Get(61), bitArray.Get(60) }).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
        }


    }
}
