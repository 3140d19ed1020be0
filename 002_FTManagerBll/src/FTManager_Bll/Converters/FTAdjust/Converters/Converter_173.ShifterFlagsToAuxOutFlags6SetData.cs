/*
 * Decodes packed configuration blocks from byte buffers into settings objects: shifter, automatic
 * gearbox, lockup and the two 64-bit auxiliary-output flag words. Each method turns its buffer
 * into an indexed bit array with BitMisc.ToReverseBitArray and copies single bits to boolean
 * properties. Multi-bit fields are built with BitMisc.BitsToInt and mapped to an enum with
 * TryParseEnum. Flag and map methods with no target parameter write straight into the shared
 * Ajuste.Config, while the AutoGearbox methods fill whatever object the caller passes in. The
 * methods share no state with each other, so they can be called in any order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    using Configuration = FTManager_Bll.FTAdjust.Configuration;

    public partial class Converter_173 : IConverter
    {
        #region Shifter

        /// <summary>
        /// Reads the shifter flag word into Ajuste.Config.ShifterFlags. Only bits 0 to 15 are used,
        /// but the guard below still asks for at least 32 bits, so the buffer must be at least that
        /// long.
        /// </summary>
        void ShifterFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The size check runs before any property is written, so a short buffer leaves
            // ShifterFlags untouched instead of half-updated.
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            // The mode takes two bits, passed to BitsToInt with the higher index first. Every
            // multi-bit field in this file follows that order, so new fields should too.
            Ajuste.Config.ShifterFlags.ShifterMode = BitMisc.BitsToInt(new bool[] { bits[1], bits[0] }).TryParseEnum<Configuration.FlagsType.ShifterFlagsType.ShifterModeEnum>();
            // Bits 2 to 10 are the per-position enable flags in a row, and bits 11 to 15 are the
            // input inversion flags.
            Ajuste.Config.ShifterFlags.Pos_P_En = bits[2];
            Ajuste.Config.ShifterFlags.Pos_N_En = bits[3];
            Ajuste.Config.ShifterFlags.Pos_R_En = bits[4];
            Ajuste.Config.ShifterFlags.Pos_D_En = bits[5];
            Ajuste.Config.ShifterFlags.Pos_S_En = bits[6];
            Ajuste.Config.ShifterFlags.Pos_1_En = bits[7];
            Ajuste.Config.ShifterFlags.Pos_2_En = bits[8];
            Ajuste.Config.ShifterFlags.Pos_3_En = bits[9];
            Ajuste.Config.ShifterFlags.Pos_4_En = bits[10];
            Ajuste.Config.ShifterFlags.In_A_Inv = bits[11];
            Ajuste.Config.ShifterFlags.In_B_Inv = bits[12];
            Ajuste.Config.ShifterFlags.In_C_Inv = bits[13];
            Ajuste.Config.ShifterFlags.In_D_Inv = bits[14];
            Ajuste.Config.ShifterFlags.In_PWM_Inv = bits[15];
        }

        /// <summary>
        /// Fills every entry of Shifter_Position_Map. Each entry takes two bytes of the buffer, in
        /// the same order as the Items array. Only the first four bits of each pair are read, as
        /// sensor states A to D.
        /// </summary>
        void Shifter_Position_Map_SetData(ByteArray buffer)
        {
            // One cursor is shared by all iterations and passed by ref, so each entry reads the
            // slice after the previous one. For example, entry 3 starts at byte 6.
            int idx = 0;
            for (var i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // No length check is made here. The buffer must hold two bytes for every item in
                // the map, or the slice call will run past its end.
                var bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray());
                // Bits 4 to 15 of each two-byte entry are ignored.
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A = bits[0];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B = bits[1];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C = bits[2];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D = bits[3];
            }
        }

        #endregion

        #region Auto Gearbox

        /// <summary>
        /// Reads the gearbox flag word into Ajuste.Config.AutoGearboxFlags. At least 16 bits are
        /// required, and only bits 0 to 4 are used.
        /// </summary>
        void AutoGearboxFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check comes before any write, so a short buffer leaves the existing flags
            // unchanged.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.AutoGearboxFlags.Enabled = bits[0];
            Ajuste.Config.AutoGearboxFlags.Transbrake_En = bits[1];
            Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = bits[2];
            // A one-bit enum: BitsToInt gets a single-element array, so the integer given to
            // TryParseEnum is built from that one bit.
            Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode = BitMisc.BitsToInt(new bool[] { bits[3] }).TryParseEnum<Configuration.FlagsType.AutoGearboxFlagsType.Drive1to4ModeEnum>();
            Ajuste.Config.AutoGearboxFlags.SustainOnTPS = bits[4];
        }

        /// <summary>
        /// Decodes one output's settings into the object passed in. The layout is a two-byte flag
        /// word, then two short values, read one after another through the same cursor: frequency,
        /// then ramp time.
        /// </summary>
        void AutoGearboxOutConfig_SetData(Configuration.AutoGearbox.AutoGearboxOutConfig autoGearboxOutConfig, ByteArray buffer)
        {
            var idx0 = 0;
            // Takes the first two bytes and moves idx0 past them, so the short reads below start
            // after the flag word.
            var flagsBits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx0, 2).ToArray());
            // This check only covers the two-byte flag slice. The later short reads depend on the
            // buffer also holding the bytes that follow.
            if (flagsBits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //Bits sendo mapeados:
            autoGearboxOutConfig.Enabled = flagsBits[0];
            // Bits 2 to 15 of the flag word are not read.
            autoGearboxOutConfig.Inverted = flagsBits[1];

            // Read from the cursor left by the flag slice. The order of these two reads fixes
            // which field comes first in the buffer, so swapping the lines would swap the values.
            autoGearboxOutConfig.Frequency = buffer.ToShort(ref idx0);
            // The raw short is scaled by 0.001. For example, a stored 1500 becomes a RampTime of
            // 1.5, and 250 becomes 0.25.
            autoGearboxOutConfig.RampTime = Convert.ToDouble(buffer.ToShort(ref idx0)) * 0.001;
        }

        /// <summary>
        /// Fills every item of the solenoid map passed in. Each item takes two bytes, read in Items
        /// order through one advancing cursor. The first eight bits of each item become Solenoid_1
        /// to Solenoid_8.
        /// </summary>
        void AutoGearboxOutMap_SetData(Configuration.AutoGearbox.AutoGearboxOutMap autoGearboxOutMap, ByteArray buffer)
        {
            var gearsItemIdx = 0;
            for (var i0 = 0; i0 < autoGearboxOutMap.Items.Length; i0++)
            {
                // There is no upfront length check. A buffer for an eight-item map, for example,
                // needs 16 bytes, and bits 8 to 15 of each item are ignored.
                var bitsOut = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref gearsItemIdx, 2).ToArray());
                autoGearboxOutMap.Items[i0].Solenoid_1 = bitsOut[0];
                autoGearboxOutMap.Items[i0].Solenoid_2 = bitsOut[1];
                autoGearboxOutMap.Items[i0].Solenoid_3 = bitsOut[2];
                autoGearboxOutMap.Items[i0].Solenoid_4 = bitsOut[3];
                autoGearboxOutMap.Items[i0].Solenoid_5 = bitsOut[4];
                autoGearboxOutMap.Items[i0].Solenoid_6 = bitsOut[5];
                autoGearboxOutMap.Items[i0].Solenoid_7 = bitsOut[6];
                autoGearboxOutMap.Items[i0].Solenoid_8 = bitsOut[7];
            }
        }

        /// <summary>
        /// Same per-item layout as AutoGearboxOutMap_SetData, two bytes per item with solenoids in
        /// bits 0 to 7, but it writes into the intermediate map type. A layout change must be made
        /// in all three map decoders.
        /// </summary>
        void AutoGearboxOutIntermMap_SetData(Configuration.AutoGearbox.AutoGearboxOutIntermMap autoGearboxOutMap, ByteArray buffer)
        {
            var gearsItemIdx = 0;
            for (var i0 = 0; i0 < autoGearboxOutMap.Items.Length; i0++)
            {
                var bitsOut = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref gearsItemIdx, 2).ToArray());
                autoGearboxOutMap.Items[i0].Solenoid_1 = bitsOut[0];
                autoGearboxOutMap.Items[i0].Solenoid_2 = bitsOut[1];
                autoGearboxOutMap.Items[i0].Solenoid_3 = bitsOut[2];
                autoGearboxOutMap.Items[i0].Solenoid_4 = bitsOut[3];
                autoGearboxOutMap.Items[i0].Solenoid_5 = bitsOut[4];
                autoGearboxOutMap.Items[i0].Solenoid_6 = bitsOut[5];
                autoGearboxOutMap.Items[i0].Solenoid_7 = bitsOut[6];
                autoGearboxOutMap.Items[i0].Solenoid_8 = bitsOut[7];
            }
        }

        /// <summary>
        /// Same two-bytes-per-item solenoid layout as the other map decoders, applied to the
        /// transbrake table passed in. Item order in the buffer follows Items order.
        /// </summary>
        void AutoGearboxOutTransb_SetData(Configuration.AutoGearbox.AutoGearboxOutTransbreak autoGearboxOutTransb, ByteArray buffer)
        {
            var gearsItemIdx = 0;
            for (var i0 = 0; i0 < autoGearboxOutTransb.Items.Length; i0++)
            {
                var bitsOut = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref gearsItemIdx, 2).ToArray());
                autoGearboxOutTransb.Items[i0].Solenoid_1 = bitsOut[0];
                autoGearboxOutTransb.Items[i0].Solenoid_2 = bitsOut[1];
                autoGearboxOutTransb.Items[i0].Solenoid_3 = bitsOut[2];
                autoGearboxOutTransb.Items[i0].Solenoid_4 = bitsOut[3];
                autoGearboxOutTransb.Items[i0].Solenoid_5 = bitsOut[4];
                autoGearboxOutTransb.Items[i0].Solenoid_6 = bitsOut[5];
                autoGearboxOutTransb.Items[i0].Solenoid_7 = bitsOut[6];
                autoGearboxOutTransb.Items[i0].Solenoid_8 = bitsOut[7];
            }
        }

        #endregion

        #region Lockup

        /// <summary>
        /// Reads the lockup flag word into Ajuste.Config.LockupFlags. It requires at least 16 bits,
        /// uses only bits 0 to 2, and checks the length before any write.
        /// </summary>
        void LockupFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.LockupFlags.Enabled = bits[0];
            Ajuste.Config.LockupFlags.OutInverted = bits[1];
            Ajuste.Config.LockupFlags.LockupOnBrake = bits[2];
        }

        #endregion

        #region AuxOut Flags 5/6

        /// <summary>
        /// Unpacks the 64-bit auxiliary flag word 5 into Ajuste.Config.AuxOutFlags5. It uses every
        /// bit from 0 to 63, mixing plain booleans with one-bit and two-bit enum fields.
        /// </summary>
        void AuxOutFlags5_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The buffer must give at least 64 bits (eight bytes). The check runs before the first
            // assignment, so a rejected buffer changes nothing.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags5.MapOut_2_En = bits[0];
            // Bits 1 and 2 form the two-bit map output mode, passed to BitsToInt as bits[2] then
            // bits[1].
            Ajuste.Config.AuxOutFlags5.MapOut_2_Mode = BitMisc.BitsToInt(new bool[] { bits[2], bits[1] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags2Type.MapOutputModeEnum>();
            Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En = bits[3];
            Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En = bits[4];
            Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput = bits[5];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En = bits[6];
            Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode = BitMisc.BitsToInt(new bool[] { bits[7] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags5Type.TwoStepButtonModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En = bits[8];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override = bits[9];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv = bits[10];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv = bits[11];
            Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv = bits[12];
            Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv = bits[13];
            Ajuste.Config.AuxOutFlags5.Bracket_Dial_En = bits[14];
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source = BitMisc.BitsToInt(new bool[] { bits[15] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source = BitMisc.BitsToInt(new bool[] { bits[16] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro1_Source = BitMisc.BitsToInt(new bool[] { bits[17] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = BitMisc.BitsToInt(new bool[] { bits[18] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.AccSource = BitMisc.BitsToInt(new bool[] { bits[19] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags5Type.AccSourceEnum>();
            // Bits 20 to 23 hold two separate two-bit cut-mode fields with the same enum type:
            // bits 20 and 21 for gear change, 22 and 23 for gear controller.
            Ajuste.Config.AuxOutFlags5.GearChange_CutMode = BitMisc.BitsToInt(new bool[] { bits[21], bits[20] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.GearController_CutMode = BitMisc.BitsToInt(new bool[] { bits[23], bits[22] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStepCutMode = BitMisc.BitsToInt(new bool[] { bits[24] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags5Type.TwoStepCutModeEnum>();

            Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En = bits[25];
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource = BitMisc.BitsToInt(new bool[] { bits[26] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags5Type.WheelieSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError = BitMisc.BitsToInt(new bool[] { bits[27] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags5Type.WheelieOnErrorEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError = BitMisc.BitsToInt(new bool[] { bits[28] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags5Type.WheelieOnErrorEnum>();
            Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On = bits[29];
            Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On = bits[30];
            Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On = bits[31];
            Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On = bits[32];
            Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On = bits[33];
            Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On = bits[34];
            Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc = BitMisc.BitsToInt(new bool[] { bits[35] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags5Type.GearChangeOutRpmSrcEnum>();
            Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En = bits[36];
            Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode = BitMisc.BitsToInt(new bool[] { bits[37] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags5Type.BracketTimerRunModeEnum>();
            Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN = bits[38];
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = BitMisc.BitsToInt(new bool[] { bits[40], bits[39] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags5Type.EletroTempSourceEnum>();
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
            // Bits 55 and 56 form a two-bit field, so it can carry four values (0 to 3) before
            // TryParseEnum maps it.
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode = BitMisc.BitsToInt(new bool[] { bits[56], bits[55] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags5Type.InjLambdaGearProtModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_En = bits[57];
            Ajuste.Config.AuxOutFlags5.ALS_EnMode = BitMisc.BitsToInt(new bool[] { bits[59], bits[58] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags5Type.ALSEnModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_BrakeEn = bits[60];
            Ajuste.Config.AuxOutFlags5.ALS_BrakeMode = BitMisc.BitsToInt(new bool[] { bits[61] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags5Type.ALSBrakeModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_ClutchEn = bits[62];
            Ajuste.Config.AuxOutFlags5.ALS_ClutchMode = BitMisc.BitsToInt(new bool[] { bits[63] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags5Type.ALSClutchModeEnum>();
        }

        /// <summary>
        /// Unpacks the 64-bit auxiliary flag word 6 into Ajuste.Config.AuxOutFlags6. Bits 0 to 63
        /// are all used. It ends with a four-bit field in bits 60 to 63.
        /// </summary>
        void AuxOutFlags6_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Same eight-byte minimum as flag word 5, checked before any property is set.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags6.ALS_OnStart = bits[0];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En = bits[1];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En = bits[2];
            // Bits 3 and 4 form a two-bit opening-mode field. Bit 5 right after it is a separate
            // one-bit cutoff mode.
            Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode = BitMisc.BitsToInt(new bool[] { bits[4], bits[3] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags6Type.ALSOpeninSourceEnum>();
            Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode = BitMisc.BitsToInt(new bool[] { bits[5] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags6Type.ALSCutoffModeEnum>();
            Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode = BitMisc.BitsToInt(new bool[] { bits[7], bits[6] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags6Type.LambdaALSModeEnum>();
            Ajuste.Config.AuxOutFlags6.ALS_Button_Inv = bits[8];
            Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv = bits[9];
            Ajuste.Config.AuxOutFlags6.ALS_Button_Mode = BitMisc.BitsToInt(new bool[] { bits[10] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags6Type.ALSButtonModeEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos = BitMisc.BitsToInt(new bool[] { bits[11] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags6Type.AccelECUPosEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_Direction = BitMisc.BitsToInt(new bool[] { bits[12] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags6Type.AccelDirectionEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_Signal = BitMisc.BitsToInt(new bool[] { bits[13] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags6Type.AccelSignalEnum>();
            // Front and rear wheel side selection are two-bit fields of the same enum: bits 14 and
            // 15 for front, bits 16 and 17 for rear.
            Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected = BitMisc.BitsToInt(new bool[] { bits[15], bits[14] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags6Type.WheelCanSelectEnum>();
            Ajuste.Config.AuxOutFlags6.RearWheelSideSelected = BitMisc.BitsToInt(new bool[] { bits[17], bits[16] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags6Type.WheelCanSelectEnum>();
            Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource = BitMisc.BitsToInt(new bool[] { bits[19], bits[18] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags6Type.AlertMinOilPressRpmSourceEnum>();
            Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv = bits[20];
            Ajuste.Config.AuxOutFlags6.AirCompressor_EN = bits[21];
            Ajuste.Config.AuxOutFlags6.AirCompressor_Mode = BitMisc.BitsToInt(new bool[] { bits[23], bits[22] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags6Type.AirCompressorModeEnum>();
            Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv = bits[24];
            Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN = bits[25];
            Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En = bits[26];
            Ajuste.Config.AuxOutFlags6.VVT_Source_Select = bits[27];
            Ajuste.Config.AuxOutFlags6.DynamicGapTreshold = bits[28];
            Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En = bits[29];
            Ajuste.Config.AuxOutFlags6.TacoFunction_En = bits[30];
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
            // Bits 53 and 54 form a two-bit field that allows values 0 to 3.
            Ajuste.Config.AuxOutFlags6.AC_Mode = BitMisc.BitsToInt(new bool[] { bits[54], bits[53] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags6Type.AC_ModeEnum>();
            Ajuste.Config.AuxOutFlags6.Shift_Out_Inv = bits[55];
            Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode = BitMisc.BitsToInt(new bool[] { bits[57], bits[56] }).TryParseEnum<Configuration.FlagsType.AuxOutFlags6Type.FuelCalc_Cons_ModeEnum>();
            Ajuste.Config.AuxOutFlags6.FuelCalc_Level_Mode = bits[58];
            Ajuste.Config.AuxOutFlags6.FuelCalc_ResetButton_Inv = bits[59];
            // The four bits 60 to 63 are passed highest index first, giving an integer from 0 to
            // 15. That integer is mapped with an enum type from the AuxOutFlagsType namespace
            // rather than AuxOutFlags6Type.
            Ajuste.Config.AuxOutFlags6.Nitro2_Mode = BitMisc.BitsToInt(new bool[] { bits[63], bits[62], bits[61], bits[60] }).TryParseEnum<Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
        }

        #endregion
    }
}
