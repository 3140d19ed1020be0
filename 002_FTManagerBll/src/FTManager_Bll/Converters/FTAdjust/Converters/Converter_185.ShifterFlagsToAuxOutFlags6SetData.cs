/*
 * Decodes packed configuration words from raw byte buffers into the shifter, automatic gearbox,
 * lockup and auxiliary output settings. Each method turns its buffer into a bit array with
 * BitMisc.ToReverseBitArray and copies single bits straight to boolean properties. Groups of bits
 * pass through BitMisc.BitsToInt and TryParseEnum to become enum values. The flag methods write
 * into Ajuste.Config and reject arrays that are too short before any bit is read. The map methods
 * fill caller-supplied map objects item by item, advancing one shared index through the buffer.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_185 : IConverter
    {

        #region Set data

        /// <summary>
        /// Reads the shifter flag word into Ajuste.Config.ShifterFlags. It fills an older two-bit
        /// shifter mode and a newer four-bit one, along with per-position enables and input
        /// inversions.
        /// </summary>
        private void ShifterFlags_SetData(ByteArray buffer)
        {
            // The whole buffer is converted, so bit positions below count from the start of the
            // bit array this helper returns.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // At least 32 bits are required even though only bits 0 to 19 are read. A shorter
            // array fails here with a clear message rather than with an out-of-range error from
            // the BitArray indexer partway through, after some properties were already
            // overwritten.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bits 1 and 0 are passed higher index first to form the legacy mode value, which
            // allows up to four combinations. The same enum type is used as for the newer four-bit
            // mode read at the end of this method.
            Ajuste.Config.ShifterFlags.ShifterMode_Old = BitMisc.BitsToInt(new bool[] { bits.Get(1), bits.Get(0) }).TryParseEnum<FlagsType.ShifterFlagsType.ShifterModeEnum>();
            // Bits 2 to 10 enable the gear lever positions P, N, R, D, S, 1, 2, 3 and 4, in that
            // order, one bit per position.
            Ajuste.Config.ShifterFlags.Pos_P_En = bits.Get(2);
            Ajuste.Config.ShifterFlags.Pos_N_En = bits.Get(3);
            Ajuste.Config.ShifterFlags.Pos_R_En = bits.Get(4);
            Ajuste.Config.ShifterFlags.Pos_D_En = bits.Get(5);
            Ajuste.Config.ShifterFlags.Pos_S_En = bits.Get(6);
            Ajuste.Config.ShifterFlags.Pos_1_En = bits.Get(7);
            Ajuste.Config.ShifterFlags.Pos_2_En = bits.Get(8);
            Ajuste.Config.ShifterFlags.Pos_3_En = bits.Get(9);
            Ajuste.Config.ShifterFlags.Pos_4_En = bits.Get(10);
            // Bits 11 to 15 invert inputs A, B, C, D and the PWM input.
            Ajuste.Config.ShifterFlags.In_A_Inv = bits.Get(11);
            Ajuste.Config.ShifterFlags.In_B_Inv = bits.Get(12);
            Ajuste.Config.ShifterFlags.In_C_Inv = bits.Get(13);
            Ajuste.Config.ShifterFlags.In_D_Inv = bits.Get(14);
            Ajuste.Config.ShifterFlags.In_PWM_Inv = bits.Get(15);
            // Bits 19 down to 16 are passed highest first, so this field spans four bits and can
            // hold up to sixteen combinations. Bits 20 to 31 are not read.
            Ajuste.Config.ShifterFlags.ShifterMode = BitMisc.BitsToInt(new bool[] { bits.Get(19), bits.Get(18), bits.Get(17), bits.Get(16), }).TryParseEnum<FlagsType.ShifterFlagsType.ShifterModeEnum>();
        }

        /// <summary>
        /// Fills each entry of the shifter position map with which of the four position sensors, A
        /// to D, are active. One two-byte slice is used per map entry.
        /// </summary>
        private void Shifter_Position_Map_SetData(ByteArray buffer)
        {
            // Cursor into the buffer shared by every slice read in the loop. Because it is passed
            // by ref, each slice continues where the previous one stopped.
            int idx = 0;

            // The item count comes from the existing map, not from the buffer length. A map with
            // eight items therefore consumes sixteen bytes, and no length check is made first.
            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // Each slice is converted on its own, so bit indexes restart at 0 for every entry.
                // Only bits 0 to 3 of its sixteen bits are used.
                BitArray bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray());

                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A = bits[0];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B = bits[1];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C = bits[2];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D = bits[3];
            }
        }

        /// <summary>
        /// Reads the automatic gearbox flag word into Ajuste.Config.AutoGearboxFlags. The word must
        /// give at least 16 bits, but only bits 0 to 4 carry settings.
        /// </summary>
        private void AutoGearboxFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AutoGearboxFlags.Enabled = bits[0];
            Ajuste.Config.AutoGearboxFlags.Transbrake_En = bits[1];
            Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = bits[2];
            // A single bit gives a two-way choice for the Drive 1-to-4 mode enum.
            Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode = BitMisc.BitsToInt(new bool[] { bits[3] }).TryParseEnum<FlagsType.AutoGearboxFlagsType.Drive1to4ModeEnum>();
            Ajuste.Config.AutoGearboxFlags.SustainOnTPS = bits[4];
        }

        /// <summary>
        /// Fills the given output config from one block laid out in order: a two-byte flag word, a
        /// short frequency and a short ramp time. The order of the reads below must match this
        /// layout.
        /// </summary>
        private void AutoGearboxOutConfig_SetData(AutoGearboxOutConfig autoGearboxOutConfig, ByteArray buffer)
        {
            int idx = 0;

            // The flag word is taken as the first two-byte slice, which moves idx past it so that
            // the short reads below start at the frequency field.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray());

            // The check applies to the two-byte slice rather than the whole buffer, so it guards
            // only the flag word. The two short reads rely on the buffer itself being long enough.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            autoGearboxOutConfig.Enabled = bits[0];
            autoGearboxOutConfig.Inverted = bits[1];
            // Frequency is stored as the raw short with no scaling.
            autoGearboxOutConfig.Frequency = buffer.ToShort(ref idx);
            // The raw short is scaled by 0.001. A stored 1500 becomes a ramp time of 1.5, and a
            // stored 250 becomes 0.25.
            autoGearboxOutConfig.RampTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
        }

        /// <summary>
        /// Fills each entry of a gearbox output map with the states of eight solenoids, taken from
        /// bits 0 to 7 of a two-byte slice per entry. The upper eight bits of each slice are
        /// ignored.
        /// </summary>
        private void AutoGearboxOutMap_SetData(AutoGearboxOutMap autoGearboxOutMap, ByteArray buffer)
        {
            int idx = 0;

            // The buffer must hold two bytes for every item in the map. Twelve items, for example,
            // need 24 bytes.
            for (int tmp = 0; tmp < autoGearboxOutMap.Items.Length; tmp++)
            {
                BitArray bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray());

                autoGearboxOutMap.Items[tmp].Solenoid_1 = bits[0];
                autoGearboxOutMap.Items[tmp].Solenoid_2 = bits[1];
                autoGearboxOutMap.Items[tmp].Solenoid_3 = bits[2];
                autoGearboxOutMap.Items[tmp].Solenoid_4 = bits[3];
                autoGearboxOutMap.Items[tmp].Solenoid_5 = bits[4];
                autoGearboxOutMap.Items[tmp].Solenoid_6 = bits[5];
                autoGearboxOutMap.Items[tmp].Solenoid_7 = bits[6];
                autoGearboxOutMap.Items[tmp].Solenoid_8 = bits[7];
            }
        }

        /// <summary>
        /// Same layout as the plain output map: two bytes per item, with solenoids 1 to 8 in bits 0
        /// to 7. Here it is applied to the intermediate map type.
        /// </summary>
        private void AutoGearboxOutIntermMap_SetData(AutoGearboxOutIntermMap autoGearboxOutMap, ByteArray buffer)
        {
            int idx = 0;

            for (int tmp = 0; tmp < autoGearboxOutMap.Items.Length; tmp++)
            {
                BitArray bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray());

                autoGearboxOutMap.Items[tmp].Solenoid_1 = bits[0];
                autoGearboxOutMap.Items[tmp].Solenoid_2 = bits[1];
                autoGearboxOutMap.Items[tmp].Solenoid_3 = bits[2];
                autoGearboxOutMap.Items[tmp].Solenoid_4 = bits[3];
                autoGearboxOutMap.Items[tmp].Solenoid_5 = bits[4];
                autoGearboxOutMap.Items[tmp].Solenoid_6 = bits[5];
                autoGearboxOutMap.Items[tmp].Solenoid_7 = bits[6];
                autoGearboxOutMap.Items[tmp].Solenoid_8 = bits[7];
            }
        }

        /// <summary>
        /// Same two-bytes-per-item solenoid decoding, applied to the full intermediate map type.
        /// Its item count sets how many bytes are read.
        /// </summary>
        private void AutoGearboxOutIntermMapFull_SetData(AutoGearboxOutIntermMapFull autoGearboxOutMap, ByteArray buffer)
        {
            int idx = 0;

            for (int tmp = 0; tmp < autoGearboxOutMap.Items.Length; tmp++)
            {
                BitArray bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray());

                autoGearboxOutMap.Items[tmp].Solenoid_1 = bits[0];
                autoGearboxOutMap.Items[tmp].Solenoid_2 = bits[1];
                autoGearboxOutMap.Items[tmp].Solenoid_3 = bits[2];
                autoGearboxOutMap.Items[tmp].Solenoid_4 = bits[3];
                autoGearboxOutMap.Items[tmp].Solenoid_5 = bits[4];
                autoGearboxOutMap.Items[tmp].Solenoid_6 = bits[5];
                autoGearboxOutMap.Items[tmp].Solenoid_7 = bits[6];
                autoGearboxOutMap.Items[tmp].Solenoid_8 = bits[7];
            }
        }

        /// <summary>
        /// Decodes the transbrake output table with the same rule: one two-byte slice per item, and
        /// solenoids 1 to 8 from bits 0 to 7.
        /// </summary>
        private void AutoGearboxOutTransb_SetData(AutoGearboxOutTransbreak autoGearboxOutTransb, ByteArray buffer)
        {
            int idx = 0;

            for (int tmp = 0; tmp < autoGearboxOutTransb.Items.Length; tmp++)
            {
                BitArray bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray());

                autoGearboxOutTransb.Items[tmp].Solenoid_1 = bits[0];
                autoGearboxOutTransb.Items[tmp].Solenoid_2 = bits[1];
                autoGearboxOutTransb.Items[tmp].Solenoid_3 = bits[2];
                autoGearboxOutTransb.Items[tmp].Solenoid_4 = bits[3];
                autoGearboxOutTransb.Items[tmp].Solenoid_5 = bits[4];
                autoGearboxOutTransb.Items[tmp].Solenoid_6 = bits[5];
                autoGearboxOutTransb.Items[tmp].Solenoid_7 = bits[6];
                autoGearboxOutTransb.Items[tmp].Solenoid_8 = bits[7];
            }
        }

        /// <summary>
        /// Reads the lockup flag word into Ajuste.Config.LockupFlags. At least 16 bits are
        /// required, and only the first three bits are used: enable, output inversion and lockup on
        /// brake.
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
        /// Reads a 64-bit auxiliary output flag word into Ajuste.Config.AuxOutFlags5. Every bit
        /// from 0 to 63 is assigned, mixing single-bit switches with one- and two-bit enum fields.
        /// </summary>
        private void AuxOutFlags5_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Because bit 63 is read, anything under 64 bits is rejected here rather than failing
            // midway with some properties already changed.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags5.MapOut_2_En = bits[0];
            // Multi-bit fields are always built higher bit first. Bits 2 and 1 form this two-bit
            // map output mode.
            Ajuste.Config.AuxOutFlags5.MapOut_2_Mode = BitMisc.BitsToInt(new bool[] { bits[2], bits[1] }).TryParseEnum<FlagsType.AuxOutFlags2Type.MapOutputModeEnum>();
            Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En = bits[3];
            Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En = bits[4];
            Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput = bits[5];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En = bits[6];
            // One-bit enum fields such as this one go through BitsToInt as a one-element array, so
            // they use the same enum parsing path as the wider fields.
            Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode = BitMisc.BitsToInt(new bool[] { bits[7] }).TryParseEnum<FlagsType.AuxOutFlags5Type.TwoStepButtonModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En = bits[8];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override = bits[9];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv = bits[10];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv = bits[11];
            Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv = bits[12];
            Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv = bits[13];
            Ajuste.Config.AuxOutFlags5.Bracket_Dial_En = bits[14];
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source = BitMisc.BitsToInt(new bool[] { bits[15] }).TryParseEnum<FlagsType.AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source = BitMisc.BitsToInt(new bool[] { bits[16] }).TryParseEnum<FlagsType.AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro1_Source = BitMisc.BitsToInt(new bool[] { bits[17] }).TryParseEnum<FlagsType.AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = BitMisc.BitsToInt(new bool[] { bits[18] }).TryParseEnum<FlagsType.AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.AccSource = BitMisc.BitsToInt(new bool[] { bits[19] }).TryParseEnum<FlagsType.AuxOutFlags5Type.AccSourceEnum>();
            // The gear change cut mode and the gear controller cut mode share one enum type, read
            // from bits 21 and 20 and from bits 23 and 22 respectively.
            Ajuste.Config.AuxOutFlags5.GearChange_CutMode = BitMisc.BitsToInt(new bool[] { bits[21], bits[20] }).TryParseEnum<FlagsType.AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.GearController_CutMode = BitMisc.BitsToInt(new bool[] { bits[23], bits[22] }).TryParseEnum<FlagsType.AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStepCutMode = BitMisc.BitsToInt(new bool[] { bits[24] }).TryParseEnum<FlagsType.AuxOutFlags5Type.TwoStepCutModeEnum>();
            Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En = bits[25];
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource = BitMisc.BitsToInt(new bool[] { bits[26] }).TryParseEnum<FlagsType.AuxOutFlags5Type.WheelieSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError = BitMisc.BitsToInt(new bool[] { bits[27] }).TryParseEnum<FlagsType.AuxOutFlags5Type.WheelieOnErrorEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError = BitMisc.BitsToInt(new bool[] { bits[28] }).TryParseEnum<FlagsType.AuxOutFlags5Type.WheelieOnErrorEnum>();
            Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On = bits[29];
            Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On = bits[30];
            Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On = bits[31];
            // Bits 29 to 31 and 32 to 34 repeat the same three triggers, two-step, three-step and
            // burnout, for nitro stages 1 and 2.
            Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On = bits[32];
            Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On = bits[33];
            Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On = bits[34];
            Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc = BitMisc.BitsToInt(new bool[] { bits[35] }).TryParseEnum<FlagsType.AuxOutFlags5Type.GearChangeOutRpmSrcEnum>();
            Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En = bits[36];
            Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode = BitMisc.BitsToInt(new bool[] { bits[37] }).TryParseEnum<FlagsType.AuxOutFlags5Type.BracketTimerRunModeEnum>();
            Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN = bits[38];
            // This property was already set from bit 18 above. This later two-bit read from bits
            // 40 and 39 runs last, so it is the value left in the config.
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = BitMisc.BitsToInt(new bool[] { bits[40], bits[39] }).TryParseEnum<FlagsType.AuxOutFlags5Type.EletroTempSourceEnum>();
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
            // Bits 56 and 55 form the lambda gear protection mode, whose enable is bit 54.
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode = BitMisc.BitsToInt(new bool[] { bits[56], bits[55] }).TryParseEnum<FlagsType.AuxOutFlags5Type.InjLambdaGearProtModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_En = bits[57];
            // The ALS settings fill bits 57 to 63: an enable and a two-bit mode, then an enable
            // and a one-bit mode each for brake and clutch.
            Ajuste.Config.AuxOutFlags5.ALS_EnMode = BitMisc.BitsToInt(new bool[] { bits[59], bits[58] }).TryParseEnum<FlagsType.AuxOutFlags5Type.ALSEnModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_BrakeEn = bits[60];
            Ajuste.Config.AuxOutFlags5.ALS_BrakeMode = BitMisc.BitsToInt(new bool[] { bits[61] }).TryParseEnum<FlagsType.AuxOutFlags5Type.ALSBrakeModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_ClutchEn = bits[62];
            Ajuste.Config.AuxOutFlags5.ALS_ClutchMode = BitMisc.BitsToInt(new bool[] { bits[63] }).TryParseEnum<FlagsType.AuxOutFlags5Type.ALSClutchModeEnum>();
        }

        /// <summary>
        /// Reads the second 64-bit auxiliary output flag word into Ajuste.Config.AuxOutFlags6,
        /// assigning every bit from 0 to 63.
        /// </summary>
        private void AuxOutFlags6_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The same full-width check as the previous word, needed because bits up to 63 are
            // indexed.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags6.ALS_OnStart = bits[0];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En = bits[1];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En = bits[2];
            // Bits 4 and 3 select the ALS opening mode, and bits 7 and 6 then give the lambda ALS
            // mode.
            Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode = BitMisc.BitsToInt(new bool[] { bits[4], bits[3] }).TryParseEnum<FlagsType.AuxOutFlags6Type.ALSOpeninSourceEnum>();
            Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode = BitMisc.BitsToInt(new bool[] { bits[5] }).TryParseEnum<FlagsType.AuxOutFlags6Type.ALSCutoffModeEnum>();
            Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode = BitMisc.BitsToInt(new bool[] { bits[7], bits[6], }).TryParseEnum<FlagsType.AuxOutFlags6Type.LambdaALSModeEnum>();
            Ajuste.Config.AuxOutFlags6.ALS_Button_Inv = bits[8];
            Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv = bits[9];
            Ajuste.Config.AuxOutFlags6.ALS_Button_Mode = BitMisc.BitsToInt(new bool[] { bits[10] }).TryParseEnum<FlagsType.AuxOutFlags6Type.ALSButtonModeEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos = BitMisc.BitsToInt(new bool[] { bits[11] }).TryParseEnum<FlagsType.AuxOutFlags6Type.AccelECUPosEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_Direction = BitMisc.BitsToInt(new bool[] { bits[12] }).TryParseEnum<FlagsType.AuxOutFlags6Type.AccelDirectionEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_Signal = BitMisc.BitsToInt(new bool[] { bits[13] }).TryParseEnum<FlagsType.AuxOutFlags6Type.AccelSignalEnum>();
            // The front and rear wheel selections use the same two-bit enum, from bits 15 and 14
            // and from bits 17 and 16.
            Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected = BitMisc.BitsToInt(new bool[] { bits[15], bits[14] }).TryParseEnum<FlagsType.AuxOutFlags6Type.WheelCanSelectEnum>();
            Ajuste.Config.AuxOutFlags6.RearWheelSideSelected = BitMisc.BitsToInt(new bool[] { bits[17], bits[16] }).TryParseEnum<FlagsType.AuxOutFlags6Type.WheelCanSelectEnum>();
            Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource = BitMisc.BitsToInt(new bool[] { bits[19], bits[18] }).TryParseEnum<FlagsType.AuxOutFlags6Type.AlertMinOilPressRpmSourceEnum>();
            Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv = bits[20];
            Ajuste.Config.AuxOutFlags6.AirCompressor_EN = bits[21];
            Ajuste.Config.AuxOutFlags6.AirCompressor_Mode = BitMisc.BitsToInt(new bool[] { bits[23], bits[22] }).TryParseEnum<FlagsType.AuxOutFlags6Type.AirCompressorModeEnum>();
            Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv = bits[24];
            Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN = bits[25];
            Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En = bits[26];
            Ajuste.Config.AuxOutFlags6.VVT_Source_Select = bits[27];
            Ajuste.Config.AuxOutFlags6.DynamicGapTreshold = bits[28];
            Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En = bits[29];
            Ajuste.Config.AuxOutFlags6.TacoFunction_En = bits[30];
            // External ignition 1 inversion sits at bit 31, while inversions 2 to 8 are at bits 40
            // to 46. The channels are not contiguous in the word.
            Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv = bits[31];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_En = bits[32];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En = bits[33];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En = bits[34];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En = bits[35];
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
            // The AC mode is read from bits 54 and 53, and the fuel consumption mode from bits 57
            // and 56 after the shift output inversion at bit 55.
            Ajuste.Config.AuxOutFlags6.AC_Mode = BitMisc.BitsToInt(new bool[] { bits[54], bits[53] }).TryParseEnum<FlagsType.AuxOutFlags6Type.AC_ModeEnum>();
            Ajuste.Config.AuxOutFlags6.Shift_Out_Inv = bits[55];
            Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode = BitMisc.BitsToInt(new bool[] { bits[57], bits[56] }).TryParseEnum<FlagsType.AuxOutFlags6Type.FuelCalc_Cons_ModeEnum>();
            Ajuste.Config.AuxOutFlags6.FuelCalc_Level_Mode = bits[58];
            Ajuste.Config.AuxOutFlags6.FuelCalc_ResetButton_Inv = bits[59];
            // The last four bits, 63 down to 60, form the second nitro mode through an enum
            // declared under AuxOutFlagsType rather than AuxOutFlags6Type.
            Ajuste.Config.AuxOutFlags6.Nitro2_Mode = BitMisc.BitsToInt(new bool[] { bits.Get(63), bits.Get(62), bits.Get(61), bits.Get(60) }).TryParseEnum<FlagsType.AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
        }
        #endregion
    }
}
