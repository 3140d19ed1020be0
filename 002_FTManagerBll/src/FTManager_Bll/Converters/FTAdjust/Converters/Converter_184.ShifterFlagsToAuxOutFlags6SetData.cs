/*
 * Decodes packed binary configuration blocks into the tuning configuration: shifter and
 * shifter-position flags, automatic-gearbox flags, gearbox output configuration and solenoid maps,
 * lockup flags and two 64-bit auxiliary-output flag blocks. Each method turns its ByteArray into a
 * BitArray through BitMisc.ToReverseBitArray. It then copies single bits into boolean properties,
 * or passes groups of adjacent bits through BitMisc.BitsToInt and Extensions.TryParseEnum to set
 * enum properties. The flag-block methods write into Ajuste.Config, while the gearbox output
 * methods fill the object passed to them, so the caller supplies that object. No method returns a
 * value, and the methods do not call one another, so none depends on another having run first.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_184 : IConverter
    {
        
        /// <summary>
        /// Reads the shifter flag block. Bits 0–1 and 16–19 hold the legacy and current
        /// shifter-mode values, bits 2–10 enable the selectable lever positions, and bits 11–15
        /// invert inputs A–D and the PWM input. Bits 20 and above are not read, although the length
        /// check below still requires 32 bits.
        /// </summary>
        private void ShifterFlags_SetData(ByteArray buffer)
        {
            // The whole buffer is converted at once, so every index below refers to a position in
            // that converted array. The bit order that ToReverseBitArray produces therefore
            // decides which flag each index selects.
            BitArray barray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // A too-short buffer is rejected before any property is written, so a failed call
            // leaves ShifterFlags unchanged. The test counts bits, not bytes.
            if (barray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            // Two-bit field with the higher index listed first. BitsToInt receives the elements in
            // exactly this order, so swapping the two entries would change the decoded mode.
            Ajuste.Config.ShifterFlags.ShifterMode_Old = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.ShifterFlagsType.ShifterModeEnum>(BitMisc.BitsToInt(new bool[] { barray.Get(1), barray.Get(0) }));
            Ajuste.Config.ShifterFlags.Pos_P_En = barray.Get(2);
            Ajuste.Config.ShifterFlags.Pos_N_En = barray.Get(3);
            Ajuste.Config.ShifterFlags.Pos_R_En = barray.Get(4);
            Ajuste.Config.ShifterFlags.Pos_D_En = barray.Get(5);
            Ajuste.Config.ShifterFlags.Pos_S_En = barray.Get(6);
            Ajuste.Config.ShifterFlags.Pos_1_En = barray.Get(7);
            Ajuste.Config.ShifterFlags.Pos_2_En = barray.Get(8);
            Ajuste.Config.ShifterFlags.Pos_3_En = barray.Get(9);
            Ajuste.Config.ShifterFlags.Pos_4_En = barray.Get(10);
            Ajuste.Config.ShifterFlags.In_A_Inv = barray.Get(11);
            Ajuste.Config.ShifterFlags.In_B_Inv = barray.Get(12);
            Ajuste.Config.ShifterFlags.In_C_Inv = barray.Get(13);
            Ajuste.Config.ShifterFlags.In_D_Inv = barray.Get(14);
            Ajuste.Config.ShifterFlags.In_PWM_Inv = barray.Get(15);
            // The current mode spans four bits, listed from bit 19 down to bit 16. It is parsed
            // into the same enum type as the legacy two-bit field at bits 0–1, so both properties
            // share one set of mode values.
            Ajuste.Config.ShifterFlags.ShifterMode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.ShifterFlagsType.ShifterModeEnum>(BitMisc.BitsToInt(new bool[] { barray.Get(19), barray.Get(18), barray.Get(17), barray.Get(16) }));
        }        
        /// <summary>
        /// Fills Shifter_Position_Map one item per two-byte word. The number of items comes from
        /// Items.Length, not from the buffer size, and only the four lowest positions of each word
        /// are used, as the A–D sensor states for that item.
        /// </summary>
        private void Shifter_Position_Map_SetData(ByteArray buffer)
        {
            // buff_idx is passed by ref on every call, so the read position carries from one
            // iteration to the next. Starting at 0, item 0 takes bytes 0–1, item 1 takes bytes
            // 2–3, and item i takes bytes 2i to 2i+1.
            int buff_idx = 0;
            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // Each two-byte slice gets its own BitArray, so indices 0–3 below are relative to
                // that slice, not to the whole buffer.
                BitArray barray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref buff_idx, 2).ToArray());
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A = barray[0];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B = barray[1];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C = barray[2];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D = barray[3];
            }
        }
        /// <summary>
        /// Reads five gearbox flags from bits 0–4 into Ajuste.Config.AutoGearboxFlags.
        /// </summary>
        private void AutoGearboxFlags_SetData(ByteArray buffer)
        {
            BitArray barray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least 16 bits are required even though only bits 0–4 are read. The check runs
            // before any assignment, so a short buffer changes nothing.
            if (barray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.AutoGearboxFlags.Enabled = barray[0];
            Ajuste.Config.AutoGearboxFlags.Transbrake_En = barray[1];
            Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = barray[2];
            // The drive 1-to-4 mode is built from the single bit 3, so only the values BitsToInt
            // yields for a one-element array can reach TryParseEnum.
            Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AutoGearboxFlagsType.Drive1to4ModeEnum>(BitMisc.BitsToInt(new bool[] { barray[3] }));
            Ajuste.Config.AutoGearboxFlags.SustainOnTPS = barray[4];
        }
        /// <summary>
        /// Decodes one output's settings into the supplied AutoGearboxOutConfig. The buffer holds a
        /// two-byte flag word followed by two 16-bit values, all read in sequence through the same
        /// buff_idx.
        /// </summary>
        private void AutoGearboxOutConfig_SetData(AutoGearboxOutConfig autoGearboxOutConfig, ByteArray buffer)
        {
            int buff_idx = 0;
            // Only the first two bytes become the flag BitArray, and the ref index moves past
            // them, so the ToShort reads below start at the third byte.
            BitArray barray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref buff_idx, 2).ToArray());
            // This check covers only the two-byte flag slice. It runs before Enabled and Inverted
            // are written, so a throw leaves the supplied object untouched.
            if (barray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            autoGearboxOutConfig.Enabled = barray[0];
            autoGearboxOutConfig.Inverted = barray[1];
            // Frequency is stored as the raw 16-bit value with no scaling. ToShort takes buff_idx
            // by ref, so the next read continues from the following field.
            autoGearboxOutConfig.Frequency = buffer.ToShort(ref buff_idx);
            // The raw value is converted to double and scaled by 1E-3, so a stored 250 becomes
            // 0.25 and a stored 1500 becomes 1.5.
            autoGearboxOutConfig.RampTime = Convert.ToDouble(buffer.ToShort(ref buff_idx)) * 1E-3;
        }
        /// <summary>
        /// Fills the supplied output map one item per two-byte word, using the same slicing scheme
        /// as Shifter_Position_Map_SetData. Bits 0–7 of each word set solenoids 1–8, and bits 8–15
        /// are not read. The item count comes from Items.Length, so the buffer needs at least two
        /// bytes per item.
        /// </summary>
        private void AutoGearboxOutMap_SetData(AutoGearboxOutMap autoGearboxOutMap, ByteArray buffer)
        {
            int buff_idx = 0;
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                // A fresh BitArray per item keeps solenoid indices 0–7 relative to the current
                // word. The ref index is what moves the loop through the buffer.
                BitArray barray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref buff_idx, 2).ToArray());
                autoGearboxOutMap.Items[i].Solenoid_1 = barray[0];
                autoGearboxOutMap.Items[i].Solenoid_2 = barray[1];
                autoGearboxOutMap.Items[i].Solenoid_3 = barray[2];
                autoGearboxOutMap.Items[i].Solenoid_4 = barray[3];
                autoGearboxOutMap.Items[i].Solenoid_5 = barray[4];
                autoGearboxOutMap.Items[i].Solenoid_6 = barray[5];
                autoGearboxOutMap.Items[i].Solenoid_7 = barray[6];
                autoGearboxOutMap.Items[i].Solenoid_8 = barray[7];
            }
        }
        /// <summary>
        /// Same decoding as AutoGearboxOutMap_SetData, applied to an AutoGearboxOutIntermMap. Each
        /// map type has its own copy of this loop, so a change to the word layout has to be
        /// repeated in every copy.
        /// </summary>
        private void AutoGearboxOutIntermMap_SetData(AutoGearboxOutIntermMap autoGearboxOutMap, ByteArray buffer)
        {
            int buff_idx = 0;
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                BitArray barray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref buff_idx, 2).ToArray());
                autoGearboxOutMap.Items[i].Solenoid_1 = barray[0];
                autoGearboxOutMap.Items[i].Solenoid_2 = barray[1];
                autoGearboxOutMap.Items[i].Solenoid_3 = barray[2];
                autoGearboxOutMap.Items[i].Solenoid_4 = barray[3];
                autoGearboxOutMap.Items[i].Solenoid_5 = barray[4];
                autoGearboxOutMap.Items[i].Solenoid_6 = barray[5];
                autoGearboxOutMap.Items[i].Solenoid_7 = barray[6];
                autoGearboxOutMap.Items[i].Solenoid_8 = barray[7];
            }
        }
        /// <summary>
        /// Same layout for AutoGearboxOutIntermMapFull: two bytes per item, solenoids 1–8 from bits
        /// 0–7 of each word, and the item count from Items.Length.
        /// </summary>
        private void AutoGearboxOutIntermMapFull_SetData(AutoGearboxOutIntermMapFull autoGearboxOutMap, ByteArray buffer)
        {
            int buff_idx = 0;
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                BitArray barray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref buff_idx, 2).ToArray());
                autoGearboxOutMap.Items[i].Solenoid_1 = barray[0];
                autoGearboxOutMap.Items[i].Solenoid_2 = barray[1];
                autoGearboxOutMap.Items[i].Solenoid_3 = barray[2];
                autoGearboxOutMap.Items[i].Solenoid_4 = barray[3];
                autoGearboxOutMap.Items[i].Solenoid_5 = barray[4];
                autoGearboxOutMap.Items[i].Solenoid_6 = barray[5];
                autoGearboxOutMap.Items[i].Solenoid_7 = barray[6];
                autoGearboxOutMap.Items[i].Solenoid_8 = barray[7];
            }
        }
        /// <summary>
        /// Decodes the transbrake solenoid pattern with the same two-byte-per-item layout. This is
        /// the fourth copy of this loop in the file, alongside the three map methods above.
        /// </summary>
        private void AutoGearboxOutTransb_SetData(AutoGearboxOutTransbreak autoGearboxOutTransb, ByteArray buffer)
        {
            int buff_idx = 0;
            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                BitArray barray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref buff_idx, 2).ToArray());
                autoGearboxOutTransb.Items[i].Solenoid_1 = barray[0];
                autoGearboxOutTransb.Items[i].Solenoid_2 = barray[1];
                autoGearboxOutTransb.Items[i].Solenoid_3 = barray[2];
                autoGearboxOutTransb.Items[i].Solenoid_4 = barray[3];
                autoGearboxOutTransb.Items[i].Solenoid_5 = barray[4];
                autoGearboxOutTransb.Items[i].Solenoid_6 = barray[5];
                autoGearboxOutTransb.Items[i].Solenoid_7 = barray[6];
                autoGearboxOutTransb.Items[i].Solenoid_8 = barray[7];
            }
        }
        /// <summary>
        /// Reads three lockup flags from bits 0–2. The 16-bit minimum is checked first, so a short
        /// buffer throws before LockupFlags is modified.
        /// </summary>
        private void LockupFlags_SetData(ByteArray buffer)
        {
            BitArray barray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (barray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.LockupFlags.Enabled = barray[0];
            Ajuste.Config.LockupFlags.OutInverted = barray[1];
            Ajuste.Config.LockupFlags.LockupOnBrake = barray[2];
        }
        /// <summary>
        /// Decodes auxiliary-output block 5, where every bit index from 0 to 63 is read. The fields
        /// are mostly single-bit switches, plus one-bit enum selectors and several two-bit enum
        /// fields. The two-bit fields list the higher index first, as in the shifter flags.
        /// </summary>
        private void AuxOutFlags5_SetData(ByteArray buffer)
        {
            BitArray barray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Because positions up to 63 are read, the block needs at least 64 bits. The check
            // runs before the first assignment.
            if (barray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.AuxOutFlags5.MapOut_2_En = barray[0];
            // The map-output mode takes its enum type from AuxOutFlags2Type even though the
            // property belongs to AuxOutFlags5. Bits 2 and 1 are passed in that order.
            Ajuste.Config.AuxOutFlags5.MapOut_2_Mode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.MapOutputModeEnum>(BitMisc.BitsToInt(new bool[] { barray[2], barray[1] }));
            Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En = barray[3];
            Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En = barray[4];
            Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput = barray[5];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En = barray[6];
            // This field and the other one-bit enum fields pass a single-element array, so
            // BitsToInt sees only that one bit.
            Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.TwoStepButtonModeEnum>(BitMisc.BitsToInt(new bool[] { barray[7] }));
            Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En = barray[8];
            Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override = barray[9];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv = barray[10];
            Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv = barray[11];
            Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv = barray[12];
            Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv = barray[13];
            Ajuste.Config.AuxOutFlags5.Bracket_Dial_En = barray[14];
            // Bits 15 and 16 both decode into TimeBasedRPMSourceEnum, one for the cut source and
            // one for the retard source, so the two can be chosen independently.
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.TimeBasedRPMSourceEnum>(BitMisc.BitsToInt(new bool[] { barray[15] }));
            Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.TimeBasedRPMSourceEnum>(BitMisc.BitsToInt(new bool[] { barray[16] }));
            Ajuste.Config.AuxOutFlags5.Eletro1_Source = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.EletroTempSourceEnum>(BitMisc.BitsToInt(new bool[] { barray[17] }));
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.EletroTempSourceEnum>(BitMisc.BitsToInt(new bool[] { barray[18] }));
            Ajuste.Config.AuxOutFlags5.AccSource = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.AccSourceEnum>(BitMisc.BitsToInt(new bool[] { barray[19] }));
            // The gear-change and gear-controller cut modes share CutModeEnum and sit in adjacent
            // two-bit fields, 20–21 and 22–23, each with its higher bit first.
            Ajuste.Config.AuxOutFlags5.GearChange_CutMode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.CutModeEnum>(BitMisc.BitsToInt(new bool[] { barray[21], barray[20] }));
            Ajuste.Config.AuxOutFlags5.GearController_CutMode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.CutModeEnum>(BitMisc.BitsToInt(new bool[] { barray[23], barray[22] }));
            Ajuste.Config.AuxOutFlags5.TwoStepCutMode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.TwoStepCutModeEnum>(BitMisc.BitsToInt(new bool[] { barray[24] }));
            Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En = barray[25];
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.WheelieSourceEnum>(BitMisc.BitsToInt(new bool[] { barray[26] }));
            Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.WheelieOnErrorEnum>(BitMisc.BitsToInt(new bool[] { barray[27] }));
            Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.WheelieOnErrorEnum>(BitMisc.BitsToInt(new bool[] { barray[28] }));
            // Bits 29–31 and 32–34 mirror each other: the same three triggers (two-step,
            // three-step, burnout) for nitro output 1 and then for nitro output 2.
            Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On = barray[29];
            Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On = barray[30];
            Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On = barray[31];
            Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On = barray[32];
            Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On = barray[33];
            Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On = barray[34];
            Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.GearChangeOutRpmSrcEnum>(BitMisc.BitsToInt(new bool[] { barray[35] }));
            Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En = barray[36];
            Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.BracketTimerRunModeEnum>(BitMisc.BitsToInt(new bool[] { barray[37] }));
            Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN = barray[38];
            Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.EletroTempSourceEnum>(BitMisc.BitsToInt(new bool[] { barray[40], barray[39] }));
            Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn = barray[41];
            Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn = barray[42];
            Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout = barray[43];
            Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn = barray[44];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn = barray[45];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch = barray[46];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake = barray[47];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP = barray[48];
            Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN = barray[49];
            Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn = barray[50];
            Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn = barray[51];
            Ajuste.Config.AuxOutFlags5.P2P_En = barray[52];
            Ajuste.Config.AuxOutFlags5.P2P_Button_Inv = barray[53];
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En = barray[54];
            // The lambda gear-protection mode uses bits 56 and 55, directly after its enable bit
            // at 54.
            Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.InjLambdaGearProtModeEnum>(BitMisc.BitsToInt(new bool[] { barray[56], barray[55] }));
            // From bit 57 to 63, each ALS switch is followed by its mode. The enable mode spans
            // bits 58–59, while the brake and clutch modes take one bit each, at 61 and 63.
            Ajuste.Config.AuxOutFlags5.ALS_En = barray[57];
            Ajuste.Config.AuxOutFlags5.ALS_EnMode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.ALSEnModeEnum>(BitMisc.BitsToInt(new bool[] { barray[59], barray[58] }));
            Ajuste.Config.AuxOutFlags5.ALS_BrakeEn = barray[60];
            Ajuste.Config.AuxOutFlags5.ALS_BrakeMode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.ALSBrakeModeEnum>(BitMisc.BitsToInt(new bool[] { barray[61] }));
            Ajuste.Config.AuxOutFlags5.ALS_ClutchEn = barray[62];
            Ajuste.Config.AuxOutFlags5.ALS_ClutchMode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags5Type.ALSClutchModeEnum>(BitMisc.BitsToInt(new bool[] { barray[63] }));
        }
        /// <summary>
        /// Decodes auxiliary-output block 6 the same way as block 5, with a 64-bit minimum checked
        /// before any write. Every index from 0 to 63 is read. Bits 60–63 form the only four-bit
        /// field in this block, read with Get, which returns the same value as the indexer.
        /// </summary>
        private void AuxOutFlags6_SetData(ByteArray buffer)
        {
            BitArray barray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (barray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.AuxOutFlags6.ALS_OnStart = barray[0];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En = barray[1];
            Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En = barray[2];
            // The ALS opening mode is a two-bit field at bits 3–4, passed as bit 4 and then bit 3.
            Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type.ALSOpeninSourceEnum>(BitMisc.BitsToInt(new bool[] { barray[4], barray[3] }));
            Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type.ALSCutoffModeEnum>(BitMisc.BitsToInt(new bool[] { barray[5] }));
            Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type.LambdaALSModeEnum>(BitMisc.BitsToInt(new bool[] { barray[7], barray[6] }));
            Ajuste.Config.AuxOutFlags6.ALS_Button_Inv = barray[8];
            Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv = barray[9];
            Ajuste.Config.AuxOutFlags6.ALS_Button_Mode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type.ALSButtonModeEnum>(BitMisc.BitsToInt(new bool[] { barray[10] }));
            Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type.AccelECUPosEnum>(BitMisc.BitsToInt(new bool[] { barray[11] }));
            Ajuste.Config.AuxOutFlags6.Accel_Direction = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type.AccelDirectionEnum>(BitMisc.BitsToInt(new bool[] { barray[12] }));
            Ajuste.Config.AuxOutFlags6.Accel_Signal = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type.AccelSignalEnum>(BitMisc.BitsToInt(new bool[] { barray[13] }));
            // The front and rear wheel selections are consecutive two-bit fields, 14–15 and then
            // 16–17, both parsed into WheelCanSelectEnum.
            Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type.WheelCanSelectEnum>(BitMisc.BitsToInt(new bool[] { barray[15], barray[14] }));
            Ajuste.Config.AuxOutFlags6.RearWheelSideSelected = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type.WheelCanSelectEnum>(BitMisc.BitsToInt(new bool[] { barray[17], barray[16] }));
            Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type.AlertMinOilPressRpmSourceEnum>(BitMisc.BitsToInt(new bool[] { barray[19], barray[18] }));
            Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv = barray[20];
            Ajuste.Config.AuxOutFlags6.AirCompressor_EN = barray[21];
            Ajuste.Config.AuxOutFlags6.AirCompressor_Mode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type.AirCompressorModeEnum>(BitMisc.BitsToInt(new bool[] { barray[23], barray[22] }));
            Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv = barray[24];
            Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN = barray[25];
            Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En = barray[26];
            Ajuste.Config.AuxOutFlags6.VVT_Source_Select = barray[27];
            // Like TacoMode at bit 36 and BlipInputMode at bit 37, this setting is stored as a raw
            // boolean rather than through an enum.
            Ajuste.Config.AuxOutFlags6.DynamicGapTreshold = barray[28];
            Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En = barray[29];
            Ajuste.Config.AuxOutFlags6.TacoFunction_En = barray[30];
            Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv = barray[31];
            // Bits 32–35 hold the external-control enable and its RPM, MAP and TPS enables. Two
            // more ExtCtrl switches follow at bits 38–39, after TacoMode and BlipInputMode.
            Ajuste.Config.AuxOutFlags6.ExtCtrl_En = barray[32];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En = barray[33];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En = barray[34];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En = barray[35];
            Ajuste.Config.AuxOutFlags6.TacoMode = barray[36];
            Ajuste.Config.AuxOutFlags6.BlipInputMode = barray[37];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act = barray[38];
            Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act = barray[39];
            // The eight ExtIgn inversion flags are not contiguous: ExtIgn_1 sits at bit 31 and
            // ExtIgn_2 to ExtIgn_8 at bits 40–46, so a loop over one range would miss the first
            // flag.
            Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv = barray[40];
            Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv = barray[41];
            Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv = barray[42];
            Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv = barray[43];
            Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv = barray[44];
            Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv = barray[45];
            Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv = barray[46];
            Ajuste.Config.AuxOutFlags6.Alert_Out_Inv = barray[47];
            Ajuste.Config.AuxOutFlags6.TimeBased_Cil_RetardEN = barray[48];
            Ajuste.Config.AuxOutFlags6.TimeBased_Cil_EnrichEN = barray[49];
            Ajuste.Config.AuxOutFlags6.Alert_Out_UntilReset = barray[50];
            Ajuste.Config.AuxOutFlags6.Eletro1_AfterEngineStart_En = barray[51];
            Ajuste.Config.AuxOutFlags6.Eletro2_AfterEngineStart_En = barray[52];
            // The two-bit AC mode at bits 53–54 and the fuel-consumption mode at bits 56–57 are
            // separated by the shift-output inversion at bit 55.
            Ajuste.Config.AuxOutFlags6.AC_Mode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type.AC_ModeEnum>(BitMisc.BitsToInt(new bool[] { barray[54], barray[53] }));
            Ajuste.Config.AuxOutFlags6.Shift_Out_Inv = barray[55];
            Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags6Type.FuelCalc_Cons_ModeEnum>(BitMisc.BitsToInt(new bool[] { barray[57], barray[56] }));
            Ajuste.Config.AuxOutFlags6.FuelCalc_Level_Mode = barray[58];
            Ajuste.Config.AuxOutFlags6.FuelCalc_ResetButton_Inv = barray[59];
            // Four-bit field whose array runs from bit 63 down to bit 60, in the same descending
            // order as the two-bit fields. Its enum type comes from AuxOutFlagsType rather than
            // AuxOutFlags6Type.
            Ajuste.Config.AuxOutFlags6.Nitro2_Mode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_ModeEnum>(BitMisc.BitsToInt(new bool[] { barray.Get(63), barray.Get(62), barray.Get(61), barray.Get(60) }));
        }        
    }    
}
