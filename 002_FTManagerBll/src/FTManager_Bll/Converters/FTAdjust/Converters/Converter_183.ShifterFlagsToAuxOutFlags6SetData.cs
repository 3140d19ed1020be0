/*
 * Decodes packed binary configuration blocks into the settings model for the shifter, automatic
 * gearbox, lockup and auxiliary outputs. Each method turns a ByteArray into a bit sequence indexed
 * from 0. It then copies single bits into booleans, or combines neighbouring bits into enum
 * values, always listing the higher bit index first. Map methods walk the buffer in 2-byte steps
 * with a local endIdx cursor, one step per element of the target's Items array. Flag methods throw
 * InvalidOperationException on a short buffer before any field is written, so a rejected block
 * leaves the model unchanged. No method here calls another; what they share is the Ajuste.Config
 * object they write into, or objects passed in by the caller.
 */
using System;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_183 : IConverter
    {

        #region "Changed SetData methods"

        // Shifter

        private void ShifterFlags_SetData(ByteArray buffer)
        {
            // Every field below is read from a fixed bit position, so these offsets are the
            // block's wire layout; shifting any index moves every setting that depends on it.
            var buffArr = buffer.ToArray().ToReverseBitArray();
            // At least 32 bits are required, although only bits 0 to 19 are read below; the check
            // comes before any assignment, so a short buffer leaves ShifterFlags as it was.
            if (buffArr.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Two-bit mode from bits 0 and 1, with bit 1 listed first; the same enum is decoded
            // again below from a wider four-bit field, and both properties are set on every call.
            this.Ajuste.Config.ShifterFlags.ShifterMode_Old =
                BitMisc.BitsToInt(new[] { buffArr.Get(1), buffArr.Get(0) }).TryParseEnum<ShifterFlagsType.ShifterModeEnum>();
            // Bits 2 to 10 hold one enable flag per shifter position, in the order P, N, R, D, S,
            // 1, 2, 3, 4.
            this.Ajuste.Config.ShifterFlags.Pos_P_En = buffArr.Get(2);
            this.Ajuste.Config.ShifterFlags.Pos_N_En = buffArr.Get(3);
            this.Ajuste.Config.ShifterFlags.Pos_R_En = buffArr.Get(4);
            this.Ajuste.Config.ShifterFlags.Pos_D_En = buffArr.Get(5);
            this.Ajuste.Config.ShifterFlags.Pos_S_En = buffArr.Get(6);
            this.Ajuste.Config.ShifterFlags.Pos_1_En = buffArr.Get(7);
            this.Ajuste.Config.ShifterFlags.Pos_2_En = buffArr.Get(8);
            this.Ajuste.Config.ShifterFlags.Pos_3_En = buffArr.Get(9);
            this.Ajuste.Config.ShifterFlags.Pos_4_En = buffArr.Get(10);
            // Bits 11 to 15 are the inversion flags for inputs A to D and then the PWM input.
            this.Ajuste.Config.ShifterFlags.In_A_Inv = buffArr.Get(11);
            this.Ajuste.Config.ShifterFlags.In_B_Inv = buffArr.Get(12);
            this.Ajuste.Config.ShifterFlags.In_C_Inv = buffArr.Get(13);
            this.Ajuste.Config.ShifterFlags.In_D_Inv = buffArr.Get(14);
            this.Ajuste.Config.ShifterFlags.In_PWM_Inv = buffArr.Get(15);
            // Four-bit mode from bits 16 to 19, listed from bit 19 down to bit 16, so bit 19 takes
            // the same leading place that bit 1 takes in ShifterMode_Old.
            this.Ajuste.Config.ShifterFlags.ShifterMode = 
                BitMisc.BitsToInt(new[] { buffArr.Get(19), buffArr.Get(18), buffArr.Get(17), buffArr.Get(16) })
                       .TryParseEnum<ShifterFlagsType.ShifterModeEnum>();
        }

        private void Shifter_Position_Map_SetData(ByteArray buffer)
        {
            // Byte cursor for the whole loop; it is passed by ref to SubArrayFromRefIdx, so the
            // helper can move it forward and item i is read from the slice after item i-1.
            var endIdx = 0;
            // The length of the existing Items array decides how many 2-byte slices are read, not
            // the buffer length; a map of 8 items, for example, consumes 16 bytes. No size check
            // is made in this method.
            for (var i = 0; i < this.Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // Each 2-byte slice becomes its own bit sequence, and only bits 0 to 3 of it are
                // used, one per position sensor input A to D.
                var buffArr = buffer.SubArrayFromRefIdx(ref endIdx, 2).ToArray().ToReverseBitArray();
                this.Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A = buffArr[0];
                this.Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B = buffArr[1];
                this.Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C = buffArr[2];
                this.Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D = buffArr[3];
            }
        }

        // AutoGearbox

        private void AutoGearboxFlags_SetData(ByteArray buffer)
        {
            // The whole buffer is read as one bit sequence; only bits 0 to 4 carry fields.
            var buffArr = buffer.ToArray().ToReverseBitArray();
            // Requires at least 16 bits before any AutoGearboxFlags field is touched.
            if (buffArr.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.Config.AutoGearboxFlags.Enabled = buffArr[0];
            this.Ajuste.Config.AutoGearboxFlags.Transbrake_En = buffArr[1];
            this.Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = buffArr[2];
            // A one-bit field can hold only two distinct values, so only two members of
            // Drive1to4ModeEnum can be selected through it.
            this.Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode = 
                BitMisc.BitsToInt(new[] { buffArr[3] }).TryParseEnum<AutoGearboxFlagsType.Drive1to4ModeEnum>();
            this.Ajuste.Config.AutoGearboxFlags.SustainOnTPS = buffArr[4];
        }

        /// <summary>
        /// Fills an output config supplied by the caller instead of a fixed Ajuste.Config member,
        /// so one layout serves several outputs: 2 flag bytes, then a short frequency, then a short
        /// ramp time.
        /// </summary>
        private void AutoGearboxOutConfig_SetData(AutoGearboxOutConfig autoGearboxOutConfig, ByteArray buffer)
        {
            // One cursor is shared by the flag slice and both ToShort calls. The statements must
            // stay in the order flags, frequency, ramp time, or the fields would be read from the
            // wrong offsets.
            var endIdx = 0;
            var buffArr = buffer.SubArrayFromRefIdx(ref endIdx, 2).ToArray().ToReverseBitArray();
            // The length check covers only the 2-byte flag slice; the two shorts read after it are
            // not checked here.
            if (buffArr.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            autoGearboxOutConfig.Enabled = buffArr[0];
            autoGearboxOutConfig.Inverted = buffArr[1];
            // The frequency is stored as the raw value, without scaling.
            autoGearboxOutConfig.Frequency = buffer.ToShort(ref endIdx);
            // The raw value is scaled by 0.001, so a stored 1500 becomes 1.5 and a stored 250
            // becomes 0.25.
            autoGearboxOutConfig.RampTime = Convert.ToDouble(buffer.ToShort(ref endIdx)) * 0.001;
        }

        /// <summary>
        /// Each map item takes 2 bytes. Bits 0 to 7 of the slice are the eight solenoid states, bit
        /// 0 for Solenoid_1 up to bit 7 for Solenoid_8, and bits 8 to 15 are not read.
        /// </summary>
        private void AutoGearboxOutMap_SetData(AutoGearboxOutMap autoGearboxOutMap, ByteArray buffer)
        {
            var endIdx = 0;
            for (var i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                var buffArr = buffer.SubArrayFromRefIdx(ref endIdx, 2).ToArray().ToReverseBitArray();
                autoGearboxOutMap.Items[i].Solenoid_1 = buffArr[0];
                autoGearboxOutMap.Items[i].Solenoid_2 = buffArr[1];
                autoGearboxOutMap.Items[i].Solenoid_3 = buffArr[2];
                autoGearboxOutMap.Items[i].Solenoid_4 = buffArr[3];
                autoGearboxOutMap.Items[i].Solenoid_5 = buffArr[4];
                autoGearboxOutMap.Items[i].Solenoid_6 = buffArr[5];
                autoGearboxOutMap.Items[i].Solenoid_7 = buffArr[6];
                autoGearboxOutMap.Items[i].Solenoid_8 = buffArr[7];
            }
        }

        /// <summary>
        /// Uses the same 2-bytes-per-item solenoid layout as AutoGearboxOutMap_SetData, but for the
        /// intermediate map type; the parameter name is shared with that method although the type
        /// differs.
        /// </summary>
        private void AutoGearboxOutIntermMap_SetData(AutoGearboxOutIntermMap autoGearboxOutMap, ByteArray buffer)
        {
            var endIdx = 0;
            for (var i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                var buffArr = buffer.SubArrayFromRefIdx(ref endIdx, 2).ToArray().ToReverseBitArray();
                autoGearboxOutMap.Items[i].Solenoid_1 = buffArr[0];
                autoGearboxOutMap.Items[i].Solenoid_2 = buffArr[1];
                autoGearboxOutMap.Items[i].Solenoid_3 = buffArr[2];
                autoGearboxOutMap.Items[i].Solenoid_4 = buffArr[3];
                autoGearboxOutMap.Items[i].Solenoid_5 = buffArr[4];
                autoGearboxOutMap.Items[i].Solenoid_6 = buffArr[5];
                autoGearboxOutMap.Items[i].Solenoid_7 = buffArr[6];
                autoGearboxOutMap.Items[i].Solenoid_8 = buffArr[7];
            }
        }

        /// <summary>
        /// Uses the same slice layout again for the transbrake table; items are filled in array
        /// order starting at byte offset 0.
        /// </summary>
        private void AutoGearboxOutTransb_SetData(AutoGearboxOutTransbreak autoGearboxOutTransb, ByteArray buffer)
        {
            var endIdx = 0;
            for (var i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                var buffArr = buffer.SubArrayFromRefIdx(ref endIdx, 2).ToArray().ToReverseBitArray();
                autoGearboxOutTransb.Items[i].Solenoid_1 = buffArr[0];
                autoGearboxOutTransb.Items[i].Solenoid_2 = buffArr[1];
                autoGearboxOutTransb.Items[i].Solenoid_3 = buffArr[2];
                autoGearboxOutTransb.Items[i].Solenoid_4 = buffArr[3];
                autoGearboxOutTransb.Items[i].Solenoid_5 = buffArr[4];
                autoGearboxOutTransb.Items[i].Solenoid_6 = buffArr[5];
                autoGearboxOutTransb.Items[i].Solenoid_7 = buffArr[6];
                autoGearboxOutTransb.Items[i].Solenoid_8 = buffArr[7];
            }
        }

        private void LockupFlags_SetData(ByteArray buffer)
        {
            var buffArr = buffer.ToArray().ToReverseBitArray();
            // Requires 16 bits, of which only bits 0 to 2 are used below.
            if (buffArr.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            
            this.Ajuste.Config.LockupFlags.Enabled = buffArr[0];
            this.Ajuste.Config.LockupFlags.OutInverted = buffArr[1];
            this.Ajuste.Config.LockupFlags.LockupOnBrake = buffArr[2];
        }

        /// <summary>
        /// Decodes a 64-bit block into AuxOutFlags5. Fields are packed back to back with no gaps,
        /// so each field's position depends on the widths of the fields before it.
        /// </summary>
        private void AuxOutFlags5_SetData(ByteArray buffer)
        {
            var buffArr = buffer.ToArray().ToReverseBitArray();
            // At least 64 bits are required, and every position from 0 to 63 is read in this
            // method.
            if (buffArr.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.Config.AuxOutFlags5.MapOut_2_En = buffArr[0];
            // The map output mode uses the enum from AuxOutFlags2Type, not AuxOutFlags5Type; bits
            // 1 and 2 are combined with bit 2 listed first.
            this.Ajuste.Config.AuxOutFlags5.MapOut_2_Mode = 
                BitMisc.BitsToInt(new[] { buffArr[2], buffArr[1] }).TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>();
            this.Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En = buffArr[3];
            this.Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En = buffArr[4];
            this.Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput = buffArr[5];
            this.Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En = buffArr[6];

            // From here the block moves on to two-step and bracket settings, starting with a
            // one-bit button mode.
            this.Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode =
                BitMisc.BitsToInt(new[] { buffArr[7] }).TryParseEnum<AuxOutFlags5Type.TwoStepButtonModeEnum>();
            this.Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En = buffArr[8];
            this.Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override = buffArr[9];
            this.Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv = buffArr[10];
            this.Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv = buffArr[11];
            this.Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv = buffArr[12];
            this.Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv = buffArr[13];
            this.Ajuste.Config.AuxOutFlags5.Bracket_Dial_En = buffArr[14];

            // Cut and retard sources are one bit each and share TimeBasedRPMSourceEnum, so each
            // can select only one of two values.
            this.Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source =
                BitMisc.BitsToInt(new[] { buffArr[15] }).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            this.Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source =
                BitMisc.BitsToInt(new[] { buffArr[16] }).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            this.Ajuste.Config.AuxOutFlags5.Eletro1_Source =
                BitMisc.BitsToInt(new[] { buffArr[17] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            // This single-bit value from bit 18 is replaced later in the method by a two-bit read
            // of bits 39 and 40, so that later value is the one left once the method returns.
            this.Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 =
                BitMisc.BitsToInt(new[] { buffArr[18] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            this.Ajuste.Config.AuxOutFlags5.AccSource = 
                BitMisc.BitsToInt(new[] { buffArr[19] }).TryParseEnum<AuxOutFlags5Type.AccSourceEnum>();
            // Two-bit cut modes: bits 20 and 21 for gear change, then bits 22 and 23 for the gear
            // controller, with the higher bit listed first in each.
            this.Ajuste.Config.AuxOutFlags5.GearChange_CutMode = 
                BitMisc.BitsToInt(new[] { buffArr[21], buffArr[20] }).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            this.Ajuste.Config.AuxOutFlags5.GearController_CutMode = 
                BitMisc.BitsToInt(new[] { buffArr[23], buffArr[22] }).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            this.Ajuste.Config.AuxOutFlags5.TwoStepCutMode =
                BitMisc.BitsToInt(new[] { buffArr[24] }).TryParseEnum<AuxOutFlags5Type.TwoStepCutModeEnum>();

            // Bits 25 to 28 hold the line lock button flag, then the wheelie source and the two
            // error behaviours.
            this.Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En = buffArr[25];
            this.Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource =
                BitMisc.BitsToInt(new[] { buffArr[26] }).TryParseEnum<AuxOutFlags5Type.WheelieSourceEnum>();
            this.Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError =
                BitMisc.BitsToInt(new[] { buffArr[27] }).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            this.Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError =
                BitMisc.BitsToInt(new[] { buffArr[28] }).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            // Bits 29 to 34 enable each nitro stage for two-step, three-step and burnout, three
            // bits for stage 1 and then three for stage 2.
            this.Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On = buffArr[29];
            this.Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On = buffArr[30];
            this.Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On = buffArr[31];
            this.Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On = buffArr[32];
            this.Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On = buffArr[33];
            this.Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On = buffArr[34];
            this.Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc =
                BitMisc.BitsToInt(new[] { buffArr[35] }).TryParseEnum<AuxOutFlags5Type.GearChangeOutRpmSrcEnum>();
            this.Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En = buffArr[36];
            this.Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode =
                BitMisc.BitsToInt(new[] { buffArr[37] }).TryParseEnum<AuxOutFlags5Type.BracketTimerRunModeEnum>();
            this.Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN = buffArr[38];
            // Assigns Eletro2_Source_old2 a second time, from bits 39 and 40; swapping this
            // statement with the earlier one would change which bits decide the final value.
            this.Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 =
                BitMisc.BitsToInt(new[] { buffArr[40], buffArr[39] }).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();

            // Bits 41 to 51 are plain enable flags for starter button behaviour, its protections
            // and the engine-off timeouts.
            this.Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn = buffArr[41];
            this.Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn = buffArr[42];
            this.Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout = buffArr[43];
            this.Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn = buffArr[44];
            this.Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn = buffArr[45];
            this.Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch = buffArr[46];
            this.Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake = buffArr[47];
            this.Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP = buffArr[48];
            this.Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN = buffArr[49];
            this.Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn = buffArr[50];
            this.Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn = buffArr[51];

            this.Ajuste.Config.AuxOutFlags5.P2P_En = buffArr[52];
            this.Ajuste.Config.AuxOutFlags5.P2P_Button_Inv = buffArr[53];
            this.Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En = buffArr[54];
            // Two-bit protection mode from bits 55 and 56, listed from bit 56 down to bit 55.
            this.Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode =
                BitMisc.BitsToInt(new[] { buffArr[56], buffArr[55] })
                       .TryParseEnum<AuxOutFlags5Type.InjLambdaGearProtModeEnum>();
            // Bits 57 to 63 hold the first ALS settings; the rest of the ALS settings continue at
            // bit 0 of AuxOutFlags6.
            this.Ajuste.Config.AuxOutFlags5.ALS_En = buffArr[57];
            this.Ajuste.Config.AuxOutFlags5.ALS_EnMode =
                BitMisc.BitsToInt(new[] { buffArr[59], buffArr[58] }).TryParseEnum<AuxOutFlags5Type.ALSEnModeEnum>();
            this.Ajuste.Config.AuxOutFlags5.ALS_BrakeEn = buffArr[60];
            this.Ajuste.Config.AuxOutFlags5.ALS_BrakeMode =
                BitMisc.BitsToInt(new[] { buffArr[61] }).TryParseEnum<AuxOutFlags5Type.ALSBrakeModeEnum>();
            this.Ajuste.Config.AuxOutFlags5.ALS_ClutchEn = buffArr[62];
            this.Ajuste.Config.AuxOutFlags5.ALS_ClutchMode =
                BitMisc.BitsToInt(new[] { buffArr[63] }).TryParseEnum<AuxOutFlags5Type.ALSClutchModeEnum>();
        }

        /// <summary>
        /// Decodes the next 64-bit block into AuxOutFlags6, with the same packing and the same
        /// higher-bit-first rule for multi-bit fields as AuxOutFlags5.
        /// </summary>
        private void AuxOutFlags6_SetData(ByteArray buffer)
        {
            var buffArr = buffer.ToArray().ToReverseBitArray();
            // All 64 positions are read below, so this minimum matches the layout exactly.
            if (buffArr.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.Config.AuxOutFlags6.ALS_OnStart = buffArr[0];
            this.Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En = buffArr[1];
            this.Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En = buffArr[2];
            // Two-bit ALS opening mode from bits 3 and 4; the cutoff mode at bit 5 has only one
            // bit.
            this.Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode =
                BitMisc.BitsToInt(new[] { buffArr[4], buffArr[3] }).TryParseEnum<AuxOutFlags6Type.ALSOpeninSourceEnum>();
            this.Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode =
                BitMisc.BitsToInt(new[] { buffArr[5] }).TryParseEnum<AuxOutFlags6Type.ALSCutoffModeEnum>();
            this.Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode =
                BitMisc.BitsToInt(new[] { buffArr[7], buffArr[6] }).TryParseEnum<AuxOutFlags6Type.LambdaALSModeEnum>();
            this.Ajuste.Config.AuxOutFlags6.ALS_Button_Inv = buffArr[8];
            this.Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv = buffArr[9];
            this.Ajuste.Config.AuxOutFlags6.ALS_Button_Mode =
                BitMisc.BitsToInt(new[] { buffArr[10] }).TryParseEnum<AuxOutFlags6Type.ALSButtonModeEnum>();

            this.Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos =
                BitMisc.BitsToInt(new[] { buffArr[11] }).TryParseEnum<AuxOutFlags6Type.AccelECUPosEnum>();
            this.Ajuste.Config.AuxOutFlags6.Accel_Direction =
                BitMisc.BitsToInt(new[] { buffArr[12] }).TryParseEnum<AuxOutFlags6Type.AccelDirectionEnum>();
            this.Ajuste.Config.AuxOutFlags6.Accel_Signal =
                BitMisc.BitsToInt(new[] { buffArr[13] }).TryParseEnum<AuxOutFlags6Type.AccelSignalEnum>();
            // Front and rear wheel selections are two bits each, at bits 14 to 15 and 16 to 17,
            // and share WheelCanSelectEnum.
            this.Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected =
                BitMisc.BitsToInt(new[] { buffArr[15], buffArr[14] }).TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();
            this.Ajuste.Config.AuxOutFlags6.RearWheelSideSelected =
                BitMisc.BitsToInt(new[] { buffArr[17], buffArr[16] }).TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();
            this.Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource =
                BitMisc.BitsToInt(new[] { buffArr[19], buffArr[18] }).TryParseEnum<AuxOutFlags6Type.AlertMinOilPressRpmSourceEnum>();
            this.Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv = buffArr[20];
            this.Ajuste.Config.AuxOutFlags6.AirCompressor_EN = buffArr[21];
            this.Ajuste.Config.AuxOutFlags6.AirCompressor_Mode =
                BitMisc.BitsToInt(new[] { buffArr[23], buffArr[22] }).TryParseEnum<AuxOutFlags6Type.AirCompressorModeEnum>();
            this.Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv = buffArr[24];
            this.Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN = buffArr[25];
            this.Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En = buffArr[26];
            // VVT_Source_Select, like TacoMode and BlipInputMode further down, takes the raw bit
            // directly and is not passed through an enum.
            this.Ajuste.Config.AuxOutFlags6.VVT_Source_Select = buffArr[27];
            this.Ajuste.Config.AuxOutFlags6.DynamicGapTreshold = buffArr[28];
            this.Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En = buffArr[29];
            this.Ajuste.Config.AuxOutFlags6.TacoFunction_En = buffArr[30];
            // External ignition inversion flags are not contiguous: output 1 is at bit 31, and
            // outputs 2 to 8 are at bits 40 to 46.
            this.Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv = buffArr[31];
            
            this.Ajuste.Config.AuxOutFlags6.ExtCtrl_En = buffArr[32];
            this.Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En = buffArr[33];
            this.Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En = buffArr[34];
            this.Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En = buffArr[35];
            this.Ajuste.Config.AuxOutFlags6.TacoMode = buffArr[36];
            this.Ajuste.Config.AuxOutFlags6.BlipInputMode = buffArr[37];
            this.Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act = buffArr[38];
            this.Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act = buffArr[39];
            this.Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv = buffArr[40];
            this.Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv = buffArr[41];
            this.Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv = buffArr[42];
            this.Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv = buffArr[43];
            
            this.Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv = buffArr[44];
            this.Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv = buffArr[45];
            this.Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv = buffArr[46];
            this.Ajuste.Config.AuxOutFlags6.Alert_Out_Inv = buffArr[47];
            this.Ajuste.Config.AuxOutFlags6.TimeBased_Cil_RetardEN = buffArr[48];
            this.Ajuste.Config.AuxOutFlags6.TimeBased_Cil_EnrichEN = buffArr[49];
            this.Ajuste.Config.AuxOutFlags6.Alert_Out_UntilReset = buffArr[50];

            this.Ajuste.Config.AuxOutFlags6.Eletro1_AfterEngineStart_En = buffArr[51];
            this.Ajuste.Config.AuxOutFlags6.Eletro2_AfterEngineStart_En = buffArr[52];
            // Two-bit A/C mode from bits 53 and 54, listed from bit 54 down to bit 53.
            this.Ajuste.Config.AuxOutFlags6.AC_Mode =
                BitMisc.BitsToInt(new[] { buffArr[54], buffArr[53] }).TryParseEnum<AuxOutFlags6Type.AC_ModeEnum>();
            this.Ajuste.Config.AuxOutFlags6.Shift_Out_Inv = buffArr[55];
            this.Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode =
                BitMisc.BitsToInt(new[] { buffArr[57], buffArr[56] }).TryParseEnum<AuxOutFlags6Type.FuelCalc_Cons_ModeEnum>();
            this.Ajuste.Config.AuxOutFlags6.FuelCalc_Level_Mode = buffArr[58];
            this.Ajuste.Config.AuxOutFlags6.FuelCalc_ResetButton_Inv = buffArr[59];
            // Four-bit nitro mode from bits 60 to 63. It is decoded with the enum from
            // AuxOutFlagsType rather than AuxOutFlags6Type, and it is the widest field in this
            // block.
            this.Ajuste.Config.AuxOutFlags6.Nitro2_Mode =
                BitMisc.BitsToInt(new[] { buffArr[63], buffArr[62], buffArr[61], buffArr[60] })
                       .TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
        }

        #endregion
    }
}
