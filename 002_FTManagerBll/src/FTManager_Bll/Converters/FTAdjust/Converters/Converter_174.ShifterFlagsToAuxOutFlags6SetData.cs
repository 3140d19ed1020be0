/*
 * Decodes packed configuration buffers into the adjustment model. Each method either converts a
 * whole ByteArray into a bit array with BitMisc.ToReverseBitArray, or walks it in 2-byte slices.
 * Single bits are copied into boolean properties, while groups of bits go through
 * BitMisc.BitsToInt and TryParseEnum into enum properties. Most methods write straight into the
 * shared Ajuste.Config object, but the gearbox output methods fill whichever config or map
 * instance the caller passes in. The flag-block decoders check the bit count first and throw
 * InvalidOperationException before assigning anything.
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
    public partial class Converter_174 : IConverter
    {

        /// <summary>
        /// Fills Ajuste.Config.ShifterFlags from one flag block. The check demands at least 32 bit
        /// positions, although this method reads only positions 0 to 15. A short buffer throws
        /// before any property is assigned.
        /// </summary>
        private void ShifterFlags_SetData(ByteArray buffer)
        {
            // Every index below is a position in the array ToReverseBitArray returns, so a change
            // to that helper's bit ordering would move every field decoded in this file.
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // ShifterMode is a two-bit field at positions 0 and 1. The higher position is passed
            // to BitsToInt first, which is the argument order every multi-bit field in this file
            // uses, so keep it when adding fields.
            Ajuste.Config.ShifterFlags.ShifterMode = BitMisc.BitsToInt(new[] { bits.Get(1), bits.Get(0) }).TryParseEnum<ShifterFlagsType.ShifterModeEnum>();
            // Positions 2 to 15 map one-to-one onto boolean properties in ascending order, one bit
            // each.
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
        /// Fills every item of Ajuste.Config.Shifter_Position_Map. The length of that item array,
        /// not the buffer, decides how many bytes are consumed: two per item, so item 0 reads bytes
        /// 0–1 and item 3 reads bytes 6–7. No bit-count check is made here, so the buffer is
        /// expected to hold twice the item count in bytes.
        /// </summary>
        private void Shifter_Position_Map_SetData(ByteArray buffer)
        {
            int index = 0;
            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // index is passed by reference so each 2-byte slice starts where the previous one
                // ended. Only positions 0 to 3 of each slice are used, and the other positions are
                // ignored.
                var bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref index, 2).ToArray());

                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A = bits[0];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B = bits[1];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C = bits[2];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D = bits[3];
            }
        }

        /// <summary>
        /// Decodes the automatic gearbox flag block into Ajuste.Config.AutoGearboxFlags. At least
        /// 16 bit positions are required, and only positions 0 to 4 are read.
        /// </summary>
        private void AutoGearboxFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AutoGearboxFlags.Enabled = bits[0];
            Ajuste.Config.AutoGearboxFlags.Transbrake_En = bits[1];
            Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = bits[2];
            // Drive1to4_Mode is an enum built from the single bit at position 3, wrapped in an
            // array as in ShifterFlags_SetData, so it has only two possible raw values.
            Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode = BitMisc.BitsToInt(new[] { bits[3] }).TryParseEnum<AutoGearboxFlagsType.Drive1to4ModeEnum>();
            Ajuste.Config.AutoGearboxFlags.SustainOnTPS = bits[4];
        }

        /// <summary>
        /// Decodes one output's settings into the object passed in, so the same method serves any
        /// AutoGearboxOutConfig instance. The layout is 2 flag bytes followed by two 16-bit values
        /// read with ToShort at the shared index: Frequency first, then RampTime. The whole block
        /// therefore spans 6 bytes.
        /// </summary>
        private void AutoGearboxOutConfig_SetData(AutoGearboxOutConfig autoGearboxOutConfig, ByteArray buffer)
        {
            int index = 0;
            var bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref index, 2).ToArray());

            // This check sees only the 2-byte slice taken above, so it guards the flag bits and
            // not the two values read afterwards.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            autoGearboxOutConfig.Enabled = bits[0];
            autoGearboxOutConfig.Inverted = bits[1];
            // After the slice, index is 2, so Frequency comes from bytes 2–3 and RampTime from
            // bytes 4–5. Each ToShort call moves index on through its ref parameter, so these two
            // reads must stay in this order.
            autoGearboxOutConfig.Frequency = buffer.ToShort(ref index);
            // The raw value is scaled by 0.001 before storing: a raw 250 becomes 0.25, and 1500
            // becomes 1.5.
            autoGearboxOutConfig.RampTime = buffer.ToShort(ref index) * 0.001;
        }

        /// <summary>
        /// Fills each map item from its own 2-byte slice, walked in order with the ref index, so an
        /// 8-item map reads 16 bytes. Positions 0 to 7 of a slice set Solenoid_1 to Solenoid_8, and
        /// the remaining eight positions are not read. The next two methods repeat this layout for
        /// other item types, so a layout change must be made in all three.
        /// </summary>
        private void AutoGearboxOutMap_SetData(AutoGearboxOutMap autoGearboxOutMap, ByteArray buffer)
        {
            int index = 0;
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                var bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref index, 2).ToArray());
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
        /// Applies the same per-item layout as AutoGearboxOutMap_SetData to an
        /// AutoGearboxOutIntermMap: item i comes from bytes 2i and 2i+1, and index restarts at 0 on
        /// every call.
        /// </summary>
        private void AutoGearboxOutIntermMap_SetData(AutoGearboxOutIntermMap autoGearboxOutMap, ByteArray buffer)
        {
            int index = 0;
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                var bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref index, 2).ToArray());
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
        /// Applies the same layout again to AutoGearboxOutTransbreak items. The item array length
        /// sets how far into the buffer the loop reads, and no length check is made beforehand.
        /// </summary>
        private void AutoGearboxOutTransb_SetData(AutoGearboxOutTransbreak autoGearboxOutTransb, ByteArray buffer)
        {
            int index = 0;
            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                var bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref index, 2).ToArray());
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
        /// Decodes the lockup flag block into Ajuste.Config.LockupFlags. 16 bit positions are
        /// required, but only positions 0 to 2 carry properties.
        /// </summary>
        private void LockupFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LockupFlags.Enabled = bits[0];
            Ajuste.Config.LockupFlags.OutInverted = bits[1];
            Ajuste.Config.LockupFlags.LockupOnBrake = bits[2];
        }

        /// <summary>
        /// Decodes a 64-position flag block into Ajuste.Config.AuxOutFlags5, mixing single-bit
        /// booleans, single-bit enums and two-bit enums. Fields sit back to back from position 0 to
        /// 63, so changing one field's width would shift every later field.
        /// </summary>
        private void AuxOutFlags5_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags5.MapOut_2_En = bits[0];
            // MapOut_2_Mode takes positions 1 and 2 and is parsed with AuxOutFlags2Type's enum,
            // not one from AuxOutFlags5Type.
            Ajuste.Config.AuxOutFlags5.MapOut_2_Mode = BitMisc.BitsToInt(bits[2], bits[1]).TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>();
            Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En = bits[3];
            Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En = bits[4];
            Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput = bits[5];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En = bits[6];
            // Single-bit enum fields like this one pass a lone bit to BitsToInt, so each has only
            // two possible raw values.
            Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode = BitMisc.BitsToInt(bits[7]).TryParseEnum<AuxOutFlags5Type.TwoStepButtonModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En = bits[8];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override = bits[9];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv = bits[10];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv = bits[11];
            Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv = bits[12];
            Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv = bits[13];
            Ajuste.Config.AuxOutFlags5.Bracket_Dial_En = bits[14];
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source = BitMisc.BitsToInt(bits[15]).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source = BitMisc.BitsToInt(bits[16]).TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Eletro1_Source = BitMisc.BitsToInt(bits[17]).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            // Eletro2_Source_old2 is assigned again from positions 39 and 40 further down. Because
            // that assignment runs later, its value is the one left in the config.
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = BitMisc.BitsToInt(bits[18]).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
            Ajuste.Config.AuxOutFlags5.AccSource = BitMisc.BitsToInt(bits[19]).TryParseEnum<AuxOutFlags5Type.AccSourceEnum>();
            // GearChange_CutMode and GearController_CutMode share CutModeEnum, each taking its own
            // pair of positions: 20–21 and 22–23.
            Ajuste.Config.AuxOutFlags5.GearChange_CutMode = BitMisc.BitsToInt(bits[21], bits[20]).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.GearController_CutMode = BitMisc.BitsToInt(bits[23], bits[22]).TryParseEnum<AuxOutFlags5Type.CutModeEnum>();
            Ajuste.Config.AuxOutFlags5.TwoStepCutMode = BitMisc.BitsToInt(bits[24]).TryParseEnum<AuxOutFlags5Type.TwoStepCutModeEnum>();
            Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En = bits[25];
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource = BitMisc.BitsToInt(bits[26]).TryParseEnum<AuxOutFlags5Type.WheelieSourceEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError = BitMisc.BitsToInt(bits[27]).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError = BitMisc.BitsToInt(bits[28]).TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>();
            Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On = bits[29];
            Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On = bits[30];
            Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On = bits[31];
            Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On = bits[32];
            Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On = bits[33];
            Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On = bits[34];
            Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc = BitMisc.BitsToInt(bits[35]).TryParseEnum<AuxOutFlags5Type.GearChangeOutRpmSrcEnum>();
            Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En = bits[36];
            Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode = BitMisc.BitsToInt(bits[37]).TryParseEnum<AuxOutFlags5Type.BracketTimerRunModeEnum>();
            Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN = bits[38];
            // This second write to Eletro2_Source_old2 is two bits wide and replaces the one-bit
            // value set from position 18.
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = BitMisc.BitsToInt(bits[40], bits[39]).TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>();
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
            // Inj_Lambda_GearProt_Mode and ALS_EnMode below are two-bit enums at positions 55–56
            // and 58–59, with the higher position first.
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode = BitMisc.BitsToInt(bits[56], bits[55]).TryParseEnum<AuxOutFlags5Type.InjLambdaGearProtModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_En = bits[57];
            Ajuste.Config.AuxOutFlags5.ALS_EnMode = BitMisc.BitsToInt(bits[59], bits[58]).TryParseEnum<AuxOutFlags5Type.ALSEnModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_BrakeEn = bits[60];
            Ajuste.Config.AuxOutFlags5.ALS_BrakeMode = BitMisc.BitsToInt(bits[61]).TryParseEnum<AuxOutFlags5Type.ALSBrakeModeEnum>();
            Ajuste.Config.AuxOutFlags5.ALS_ClutchEn = bits[62];
            // Position 63 is the last one the 64-position check guarantees.
            Ajuste.Config.AuxOutFlags5.ALS_ClutchMode = BitMisc.BitsToInt(bits[63]).TryParseEnum<AuxOutFlags5Type.ALSClutchModeEnum>();
        }

        /// <summary>
        /// Decodes the second 64-position block into Ajuste.Config.AuxOutFlags6 under the same
        /// rules as AuxOutFlags5_SetData. A short buffer throws before any write, and multi-bit
        /// enums pass the higher position first.
        /// </summary>
        private void AuxOutFlags6_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags6.ALS_OnStart = bits[0];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En = bits[1];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En = bits[2];
            Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode = BitMisc.BitsToInt(bits[4], bits[3]).TryParseEnum<AuxOutFlags6Type.ALSOpeninSourceEnum>();
            Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode = BitMisc.BitsToInt(bits[5]).TryParseEnum<AuxOutFlags6Type.ALSCutoffModeEnum>();
            Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode = BitMisc.BitsToInt(bits[7], bits[6]).TryParseEnum<AuxOutFlags6Type.LambdaALSModeEnum>();
            Ajuste.Config.AuxOutFlags6.ALS_Button_Inv = bits[8];
            Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv = bits[9];
            Ajuste.Config.AuxOutFlags6.ALS_Button_Mode = BitMisc.BitsToInt(bits[10]).TryParseEnum<AuxOutFlags6Type.ALSButtonModeEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos = BitMisc.BitsToInt(bits[11]).TryParseEnum<AuxOutFlags6Type.AccelECUPosEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_Direction = BitMisc.BitsToInt(bits[12]).TryParseEnum<AuxOutFlags6Type.AccelDirectionEnum>();
            Ajuste.Config.AuxOutFlags6.Accel_Signal = BitMisc.BitsToInt(bits[13]).TryParseEnum<AuxOutFlags6Type.AccelSignalEnum>();
            // Front and rear wheel selections both use WheelCanSelectEnum, read from positions
            // 14–15 and 16–17.
            Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected = BitMisc.BitsToInt(bits[15], bits[14]).TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();
            Ajuste.Config.AuxOutFlags6.RearWheelSideSelected = BitMisc.BitsToInt(bits[17], bits[16]).TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>();
            Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource = BitMisc.BitsToInt(bits[19], bits[18]).TryParseEnum<AuxOutFlags6Type.AlertMinOilPressRpmSourceEnum>();
            Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv = bits[20];
            Ajuste.Config.AuxOutFlags6.AirCompressor_EN = bits[21];
            Ajuste.Config.AuxOutFlags6.AirCompressor_Mode = BitMisc.BitsToInt(bits[23], bits[22]).TryParseEnum<AuxOutFlags6Type.AirCompressorModeEnum>();
            Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv = bits[24];
            Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN = bits[25];
            Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En = bits[26];
            // VVT_Source_Select, TacoMode and BlipInputMode are single-bit booleans rather than
            // enums, so each takes its bit directly.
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
            // AC_Mode and FuelCalc_Cons_Mode are two-bit enums at positions 53–54 and 56–57.
            Ajuste.Config.AuxOutFlags6.AC_Mode = BitMisc.BitsToInt(bits[54], bits[53]).TryParseEnum<AuxOutFlags6Type.AC_ModeEnum>();
            Ajuste.Config.AuxOutFlags6.Shift_Out_Inv = bits[55];
            Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode = BitMisc.BitsToInt(bits[57], bits[56]).TryParseEnum<AuxOutFlags6Type.FuelCalc_Cons_ModeEnum>();
            Ajuste.Config.AuxOutFlags6.FuelCalc_Level_Mode = bits[58];
            Ajuste.Config.AuxOutFlags6.FuelCalc_ResetButton_Inv = bits[59];
            // Nitro2_Mode is the only four-bit field in this file. It takes positions 60 to 63,
            // passed highest first, and is parsed with the shared
            // AuxOutFlagsType.BOOST_NITRO_ModeEnum rather than an AuxOutFlags6Type enum.
            Ajuste.Config.AuxOutFlags6.Nitro2_Mode = BitMisc.BitsToInt(bits.Get(63), bits.Get(62), bits.Get(61), bits.Get(60)).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
        }
    }
}
