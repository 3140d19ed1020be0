/*
 * Decodes raw configuration byte buffers into the shifter, automatic gearbox, lockup and
 * auxiliary-output settings of the adjustment. Each decoder expands its buffer into an indexed bit
 * sequence with BitMisc.ToReverseBitArray. It then copies single bits into boolean properties and
 * combines neighbouring bits through BitsToInt and TryParseEnum to get enum-valued modes. Most
 * methods write into the shared Ajuste.Config, while the gearbox output decoders write into
 * whatever instance the caller passes. Table-like items are read in 2-byte slices through a
 * running offset, and the item count comes from the target's existing Items array. No method reads
 * another's result, so they can run in any order.
 */
using System;

using FTManager_Bll.Converters.FTAdjust;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_175 : IConverter
    {

        /// <summary>
        /// Bits 1 and 0 together give the shifter mode. Bits 2 to 10 enable the lever positions P,
        /// N, R, D, S and 1 to 4, and bits 11 to 15 set inversion for inputs A to D and the PWM
        /// input.
        /// </summary>
        private void ShifterFlags_SetData(ByteArray buffer)
        {
            var bitFlags = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The buffer must expand to at least 32 bits, although only bits 0 to 15 are read
            // below. A shorter buffer throws before any ShifterFlags property is assigned, so this
            // method never leaves the shifter flags partly updated.
            if (bitFlags.Count < 32) throw new InvalidOperationException($"Buffer de tamanho inválido.");

            // For each multi-bit field the higher-numbered bit goes first in the array passed to
            // BitsToInt, and every decoder here uses the same order. Any change to a field's bit
            // positions has to keep that ordering.
            Ajuste.Config.ShifterFlags.ShifterMode = (new bool[] { bitFlags.Get(1), bitFlags.Get(0) }).BitsToInt().TryParseEnum<ShifterFlagsType.ShifterModeEnum>();
            Ajuste.Config.ShifterFlags.Pos_P_En = bitFlags.Get(2);
            Ajuste.Config.ShifterFlags.Pos_N_En = bitFlags.Get(3);
            Ajuste.Config.ShifterFlags.Pos_R_En = bitFlags.Get(4);
            Ajuste.Config.ShifterFlags.Pos_D_En = bitFlags.Get(5);
            Ajuste.Config.ShifterFlags.Pos_S_En = bitFlags.Get(6);
            Ajuste.Config.ShifterFlags.Pos_1_En = bitFlags.Get(7);
            Ajuste.Config.ShifterFlags.Pos_2_En = bitFlags.Get(8);
            Ajuste.Config.ShifterFlags.Pos_3_En = bitFlags.Get(9);
            Ajuste.Config.ShifterFlags.Pos_4_En = bitFlags.Get(10);
            Ajuste.Config.ShifterFlags.In_A_Inv = bitFlags.Get(11);
            Ajuste.Config.ShifterFlags.In_B_Inv = bitFlags.Get(12);
            Ajuste.Config.ShifterFlags.In_C_Inv = bitFlags.Get(13);
            Ajuste.Config.ShifterFlags.In_D_Inv = bitFlags.Get(14);
            Ajuste.Config.ShifterFlags.In_PWM_Inv = bitFlags.Get(15);
        }

        /// <summary>
        /// Each map item takes one 2-byte slice, and the item count comes from the existing
        /// Items.Length, so an 8-item map uses 16 bytes. Only the first four bits of each slice are
        /// used, as the states of sensors A to D. There is no size check here, so a short buffer is
        /// handled by whatever SubArrayFromRefIdx does.
        /// </summary>
        private void Shifter_Position_Map_SetData(ByteArray buffer)
        {
            // lastIdx is passed by reference so SubArrayFromRefIdx can advance it between items.
            // Starting it at 0 makes the first item begin at the first byte of the buffer.
            int lastIdx = 0;
            for (int PositionItemIndex = 0; PositionItemIndex < Ajuste.Config.Shifter_Position_Map.Items.Length; PositionItemIndex++)
            {
                // Bits are read with the indexer here, not Get. This is equivalent only because
                // the indices 0 to 3 are constants within the slice.
                var itemBit = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref lastIdx, 2).ToArray());

                Ajuste.Config.Shifter_Position_Map.Items[PositionItemIndex].PosSensor_A = itemBit[0];
                Ajuste.Config.Shifter_Position_Map.Items[PositionItemIndex].PosSensor_B = itemBit[1];
                Ajuste.Config.Shifter_Position_Map.Items[PositionItemIndex].PosSensor_C = itemBit[2];
                Ajuste.Config.Shifter_Position_Map.Items[PositionItemIndex].PosSensor_D = itemBit[3];
            }
        }        

        private void AutoGearboxFlags_SetData(ByteArray buffer)
        {
            var bitFlags = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The buffer needs at least 16 bits, but only bits 0 to 4 are assigned. Bit 3 alone is
            // turned into the Drive1to4 mode enum.
            if (bitFlags.Count < 16) throw new InvalidOperationException($"Buffer de tamanho inválido.");

            Ajuste.Config.AutoGearboxFlags.Enabled = bitFlags[0];
            Ajuste.Config.AutoGearboxFlags.Transbrake_En = bitFlags[1];
            Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = bitFlags[2];
            Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode = (new bool[] { bitFlags[3] }).BitsToInt().TryParseEnum<AutoGearboxFlagsType.Drive1to4ModeEnum>();
            Ajuste.Config.AutoGearboxFlags.SustainOnTPS = bitFlags[4];
        }

        /// <summary>
        /// Writes into the caller's instance rather than into Ajuste.Config, so one decoder serves
        /// every output configuration object. The layout is a 2-byte flag slice followed by two
        /// shorts, all read from the same running offset lastIdx.
        /// </summary>
        private void AutoGearboxOutConfig_SetData(AutoGearboxOutConfig autoGearboxOutConfig, ByteArray buffer)
        {
            int lastIdx = 0;
            
            var bitFlags = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref lastIdx, 2).ToArray());
            // This check covers only the first 2-byte flag slice. The two shorts read afterwards
            // rely on buffer.ToShort and are not checked here.
            if (bitFlags.Count < 16) throw new InvalidOperationException($"Buffer de tamanho inválido.");

            autoGearboxOutConfig.Enabled = bitFlags[0];
            autoGearboxOutConfig.Inverted = bitFlags[1];
            // Frequency is stored as the raw short with no scaling, unlike the ramp time on the
            // next line.
            autoGearboxOutConfig.Frequency = buffer.ToShort(ref lastIdx);
            // The raw short is scaled by 0.001, so a stored 1500 becomes 1.5 and 250 becomes 0.25.
            // The value is not clamped, so a negative short gives a negative ramp time.
            autoGearboxOutConfig.RampTime = Convert.ToDouble(buffer.ToShort(ref lastIdx)) * 0.001;
        }

        /// <summary>
        /// Each item is one 2-byte slice whose bits 0 to 7 switch solenoids 1 to 8, and the other
        /// eight bits of the slice are not read. The number of slices consumed equals the target's
        /// Items.Length.
        /// </summary>
        private void AutoGearboxOutMap_SetData(AutoGearboxOutMap autoGearboxOutMap, ByteArray buffer)
        {
            int lastIdx = 0;

            for (int Idx = 0; Idx < autoGearboxOutMap.Items.Length; Idx++)
            {
                var outMapFlags = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref lastIdx, 2).ToArray());
                autoGearboxOutMap.Items[Idx].Solenoid_1 = outMapFlags[0];
                autoGearboxOutMap.Items[Idx].Solenoid_2 = outMapFlags[1];
                autoGearboxOutMap.Items[Idx].Solenoid_3 = outMapFlags[2];
                autoGearboxOutMap.Items[Idx].Solenoid_4 = outMapFlags[3];
                autoGearboxOutMap.Items[Idx].Solenoid_5 = outMapFlags[4];
                autoGearboxOutMap.Items[Idx].Solenoid_6 = outMapFlags[5];
                autoGearboxOutMap.Items[Idx].Solenoid_7 = outMapFlags[6];
                autoGearboxOutMap.Items[Idx].Solenoid_8 = outMapFlags[7];
            }
        }

        /// <summary>
        /// Uses the same slot layout as AutoGearboxOutMap_SetData but with the intermediate-map
        /// type. A change to the solenoid bit layout has to be repeated here, in the plain map
        /// decoder and in the transbrake decoder.
        /// </summary>
        private void AutoGearboxOutIntermMap_SetData(AutoGearboxOutIntermMap autoGearboxOutMap, ByteArray buffer)
        {
            int lastIdx = 0;

            for (int Idx = 0; Idx < autoGearboxOutMap.Items.Length; Idx++)
            {
                var outMapFlags = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref lastIdx, 2).ToArray());
                autoGearboxOutMap.Items[Idx].Solenoid_1 = outMapFlags[0];
                autoGearboxOutMap.Items[Idx].Solenoid_2 = outMapFlags[1];
                autoGearboxOutMap.Items[Idx].Solenoid_3 = outMapFlags[2];
                autoGearboxOutMap.Items[Idx].Solenoid_4 = outMapFlags[3];
                autoGearboxOutMap.Items[Idx].Solenoid_5 = outMapFlags[4];
                autoGearboxOutMap.Items[Idx].Solenoid_6 = outMapFlags[5];
                autoGearboxOutMap.Items[Idx].Solenoid_7 = outMapFlags[6];
                autoGearboxOutMap.Items[Idx].Solenoid_8 = outMapFlags[7];
            }
        }

        /// <summary>
        /// Third copy of the 2-byte, eight-solenoid item layout, applied to the transbrake output
        /// list. Its offset again starts at 0 because each call gets its own buffer.
        /// </summary>
        private void AutoGearboxOutTransb_SetData(AutoGearboxOutTransbreak autoGearboxOutTransb, ByteArray buffer)
        {
            int lastIdx = 0;

            for (int Idx = 0; Idx < autoGearboxOutTransb.Items.Length; Idx++)
            {
                var outMapFlags = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref lastIdx, 2).ToArray());
                autoGearboxOutTransb.Items[Idx].Solenoid_1 = outMapFlags[0];
                autoGearboxOutTransb.Items[Idx].Solenoid_2 = outMapFlags[1];
                autoGearboxOutTransb.Items[Idx].Solenoid_3 = outMapFlags[2];
                autoGearboxOutTransb.Items[Idx].Solenoid_4 = outMapFlags[3];
                autoGearboxOutTransb.Items[Idx].Solenoid_5 = outMapFlags[4];
                autoGearboxOutTransb.Items[Idx].Solenoid_6 = outMapFlags[5];
                autoGearboxOutTransb.Items[Idx].Solenoid_7 = outMapFlags[6];
                autoGearboxOutTransb.Items[Idx].Solenoid_8 = outMapFlags[7];
            }
        }

        private void LockupFlags_SetData(ByteArray buffer)
        {
            var bitFlags = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The buffer needs at least 16 bits, but only bits 0 to 2 are used: enable, output
            // inversion and lockup-on-brake.
            if (bitFlags.Count < 16) throw new InvalidOperationException($"Buffer de tamanho inválido.");

            Ajuste.Config.LockupFlags.Enabled = bitFlags[0];
            Ajuste.Config.LockupFlags.OutInverted = bitFlags[1];
            Ajuste.Config.LockupFlags.LockupOnBrake = bitFlags[2];
        }

        /// <summary>
        /// Decodes a 64-bit flag block in which every index from 0 to 63 is assigned, so no spare
        /// bits are left. The two-bit fields sit at 1–2, 20–21, 22–23, 39–40, 55–56 and 58–59. Each
        /// is passed with its higher bit first.
        /// </summary>
        private void AuxOutFlags5_SetData(ByteArray buffer)
        {
            var bitFlags = BitMisc.ToReverseBitArray(buffer.ToArray());
            // With at least 64 bits guaranteed, every index read below exists. A shorter buffer
            // throws before any AuxOutFlags5 property changes.
            if (bitFlags.Count < 64) throw new InvalidOperationException($"Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags5.MapOut_2_En = bitFlags[0];
            // This field takes its enum from AuxOutFlags2Type even though it is stored on
            // AuxOutFlags5. Edits to that enum therefore change how bits 1 and 2 are decoded here.
            Ajuste.Config.AuxOutFlags5.MapOut_2_Mode = (new bool[] { bitFlags[2], bitFlags[1] }).BitsToInt().TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>();
            Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En = bitFlags[3];
            Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En = bitFlags[4];
            Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput = bitFlags[5];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En = bitFlags[6];
            // Single-bit enum fields like this one pass a one-element array, so BitsToInt can only
            // yield the values of one bit.
            Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode = (new bool[] { bitFlags[7] }).BitsToInt().TryParseEnum<AuxOutFlags5Type.TwoStepButtonModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En = bitFlags[8];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override = bitFlags[9];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv = bitFlags[10];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv = bitFlags[11];
            Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv = bitFlags[12];
            Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv = bitFlags[13];
            Ajuste.Config.AuxOutFlags5.Bracket_Dial_En = bitFlags[14];
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source = (new bool[] { bitFlags[15] }).BitsToInt().TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source = (new bool[] { bitFlags[16] }).BitsToInt().TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro1_Source = (new bool[] { bitFlags[17] }).BitsToInt().TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = (new bool[] { bitFlags[18] }).BitsToInt().TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.AccSource = (new bool[] { bitFlags[19] }).BitsToInt().TryParseEnum<AuxOutFlags5Type.AccSourceEnum>();
            // The gear-change cut mode (bits 20–21) and the gear-controller cut mode (bits 22–23)
            // share CutModeEnum, so one bit pattern maps to the same mode in both.
            Ajuste.Config.AuxOutFlags5.GearChange_CutMode = (new bool[] { bitFlags[21], bitFlags[20] }).BitsToInt().TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.GearController_CutMode = (new bool[] { bitFlags[23], bitFlags[22] }).BitsToInt().TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStepCutMode = (new bool[] { bitFlags[24] }).BitsToInt().TryParseEnum<AuxOutFlags5Type.TwoStepCutModeEnum>();
            Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En = bitFlags[25];
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource = (new bool[] { bitFlags[26] }).BitsToInt().TryParseEnum<AuxOutFlags5Type.WheelieSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError = (new bool[] { bitFlags[27] }).BitsToInt().TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError = (new bool[] { bitFlags[28] }).BitsToInt().TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On = bitFlags[29];
            Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On = bitFlags[30];
            Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On = bitFlags[31];
            Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On = bitFlags[32];
            Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On = bitFlags[33];
            Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On = bitFlags[34];
            Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc = (new bool[] { bitFlags[35] }).BitsToInt().TryParseEnum<AuxOutFlags5Type.GearChangeOutRpmSrcEnum>();
            Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En = bitFlags[36];
            Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode = (new bool[] { bitFlags[37] }).BitsToInt().TryParseEnum<AuxOutFlags5Type.BracketTimerRunModeEnum>();
            Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN = bitFlags[38];
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = (new bool[] { bitFlags[40], bitFlags[39] }).BitsToInt().TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn = bitFlags[41];
            Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn = bitFlags[42];
            Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout = bitFlags[43];
            Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn = bitFlags[44];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn = bitFlags[45];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch = bitFlags[46];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake = bitFlags[47];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP = bitFlags[48];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN = bitFlags[49];
            Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn = bitFlags[50];
            Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn = bitFlags[51];
            Ajuste.Config.AuxOutFlags5.P2P_En = bitFlags[52];
            Ajuste.Config.AuxOutFlags5.P2P_Button_Inv = bitFlags[53];
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En = bitFlags[54];
            // Lambda gear protection uses bits 55 and 56 as a two-bit mode, read right after its
            // enable flag at bit 54.
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode= (new bool[] { bitFlags[56], bitFlags[55] }).BitsToInt().TryParseEnum<AuxOutFlags5Type.InjLambdaGearProtModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_En = bitFlags[57];
            // The ALS block spans bits 57 to 63 as enable, a two-bit enable mode, and then brake
            // and clutch each with an enable bit and a one-bit mode.
            Ajuste.Config.AuxOutFlags5.ALS_EnMode = (new bool[] { bitFlags[59], bitFlags[58] }).BitsToInt().TryParseEnum<AuxOutFlags5Type.ALSEnModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_BrakeEn = bitFlags[60];
            Ajuste.Config.AuxOutFlags5.ALS_BrakeMode = (new bool[] { bitFlags[61] }).BitsToInt().TryParseEnum<AuxOutFlags5Type.ALSBrakeModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_ClutchEn = bitFlags[62];
            Ajuste.Config.AuxOutFlags5.ALS_ClutchMode = (new bool[] { bitFlags[63] }).BitsToInt().TryParseEnum<AuxOutFlags5Type.ALSClutchModeEnum>();
        }

        /// <summary>
        /// Decodes the second 64-bit auxiliary block, again using every index from 0 to 63. Bits 0
        /// to 59 mix single flags with two-bit enum fields. The last four bits, 60 to 63, together
        /// form one nitro mode.
        /// </summary>
        private void AuxOutFlags6_SetData(ByteArray buffer)
        {
            var bitFlags = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Same guard as the first auxiliary block. Fewer than 64 bits throws before
            // AuxOutFlags6 is modified, so indices up to 63 below are in range.
            if (bitFlags.Count < 64) throw new InvalidOperationException($"Buffer de tamanho inválido.");
            
            Ajuste.Config.AuxOutFlags6.ALS_OnStart = bitFlags[0];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En = bitFlags[1];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En = bitFlags[2];
            Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode = (new bool[] { bitFlags[4], bitFlags[3] }).BitsToInt().TryParseEnum<AuxOutFlags6Type.ALSOpeninSourceEnum>();
            Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode = (new bool[] { bitFlags[5] }).BitsToInt().TryParseEnum<AuxOutFlags6Type.ALSCutoffModeEnum>();
            Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode = (new bool[] { bitFlags[7], bitFlags[6] }).BitsToInt().TryParseEnum<AuxOutFlags6Type.LambdaALSModeEnum>();
            Ajuste.Config.AuxOutFlags6.ALS_Button_Inv = bitFlags[8];
            Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv = bitFlags[9];
            Ajuste.Config.AuxOutFlags6.ALS_Button_Mode = (new bool[] { bitFlags[10] }).BitsToInt().TryParseEnum<AuxOutFlags6Type.ALSButtonModeEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos = (new bool[] { bitFlags[11] }).BitsToInt().TryParseEnum<AuxOutFlags6Type.AccelECUPosEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_Direction = (new bool[] { bitFlags[12] }).BitsToInt().TryParseEnum<AuxOutFlags6Type.AccelDirectionEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_Signal = (new bool[] { bitFlags[13] }).BitsToInt().TryParseEnum<AuxOutFlags6Type.AccelSignalEnum>();
            // The front and rear wheel selections use the same enum on the adjacent pairs 14–15
            // and 16–17, so the same bit pattern means the same side in both.
            Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected = (new bool[] { bitFlags[15], bitFlags[14] }).BitsToInt().TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();
            Ajuste.Config.AuxOutFlags6.RearWheelSideSelected = (new bool[] { bitFlags[17], bitFlags[16] }).BitsToInt().TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();
            Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource = (new bool[] { bitFlags[19], bitFlags[18] }).BitsToInt().TryParseEnum<AuxOutFlags6Type.AlertMinOilPressRpmSourceEnum>();
            Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv = bitFlags[20];
            Ajuste.Config.AuxOutFlags6.AirCompressor_EN = bitFlags[21];
            Ajuste.Config.AuxOutFlags6.AirCompressor_Mode = (new bool[] { bitFlags[23], bitFlags[22] }).BitsToInt().TryParseEnum<AuxOutFlags6Type.AirCompressorModeEnum>();
            Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv = bitFlags[24];
            Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN = bitFlags[25];
            Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En = bitFlags[26];
            // VVT_Source_Select, TacoMode, BlipInputMode and FuelCalc_Level_Mode are assigned as
            // plain bits, not through TryParseEnum, so each keeps only a true or false value.
            Ajuste.Config.AuxOutFlags6.VVT_Source_Select = bitFlags[27];
            Ajuste.Config.AuxOutFlags6.DynamicGapTreshold = bitFlags[28];
            Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En = bitFlags[29];
            Ajuste.Config.AuxOutFlags6.TacoFunction_En = bitFlags[30];
            // External ignition inversion for output 1 sits at bit 31, while outputs 2 to 8 follow
            // later at bits 40 to 46. Code that walks these outputs cannot assume contiguous bits.
            Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv = bitFlags[31];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_En = bitFlags[32];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En = bitFlags[33];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En = bitFlags[34];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En = bitFlags[35];
            Ajuste.Config.AuxOutFlags6.TacoMode = bitFlags[36];
            Ajuste.Config.AuxOutFlags6.BlipInputMode = bitFlags[37];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act = bitFlags[38];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act = bitFlags[39];
            Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv = bitFlags[40];
            Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv = bitFlags[41];
            Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv = bitFlags[42];
            Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv = bitFlags[43];
            Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv = bitFlags[44];
            Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv = bitFlags[45];
            Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv = bitFlags[46];
            Ajuste.Config.AuxOutFlags6.Alert_Out_Inv = bitFlags[47];
            Ajuste.Config.AuxOutFlags6.TimeBased_Cil_RetardEN = bitFlags[48];
            Ajuste.Config.AuxOutFlags6.TimeBased_Cil_EnrichEN = bitFlags[49];
            Ajuste.Config.AuxOutFlags6.Alert_Out_UntilReset = bitFlags[50];
            Ajuste.Config.AuxOutFlags6.Eletro1_AfterEngineStart_En = bitFlags[51];
            Ajuste.Config.AuxOutFlags6.Eletro2_AfterEngineStart_En = bitFlags[52];
            // The AC mode takes bits 53 and 54, placed between the two Eletro after-start flags
            // and the shift output inversion at bit 55.
            Ajuste.Config.AuxOutFlags6.AC_Mode = (new bool[] { bitFlags[54], bitFlags[53] }).BitsToInt().TryParseEnum<AuxOutFlags6Type.AC_ModeEnum>();
            Ajuste.Config.AuxOutFlags6.Shift_Out_Inv = bitFlags[55];
            Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode = (new bool[] { bitFlags[57], bitFlags[56] }).BitsToInt().TryParseEnum<AuxOutFlags6Type.FuelCalc_Cons_ModeEnum>();
            Ajuste.Config.AuxOutFlags6.FuelCalc_Level_Mode = bitFlags[58];
            Ajuste.Config.AuxOutFlags6.FuelCalc_ResetButton_Inv = bitFlags[59];
            // The only four-bit field in this file. Bits 63 down to 60 are passed highest first,
            // consistent with the two-bit fields. The enum comes from AuxOutFlagsType rather than
            // AuxOutFlags6Type.
            Ajuste.Config.AuxOutFlags6.Nitro2_Mode = (new bool[] { bitFlags.Get(63), bitFlags.Get(62), bitFlags.Get(61), bitFlags.Get(60) }).BitsToInt().TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
        }
    }
}
