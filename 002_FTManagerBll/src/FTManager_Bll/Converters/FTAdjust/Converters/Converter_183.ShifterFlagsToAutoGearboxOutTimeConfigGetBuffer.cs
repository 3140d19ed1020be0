/*
 * Packs shifter, automatic-gearbox, lockup, auxiliary-output, gear-change and MAF settings into
 * ByteArray buffers. The values come from Ajuste.Config or from a gearbox settings object passed
 * in. Flag groups are built the same way: a zeroed BitArray of fixed width is filled index by
 * index, passed to BitMisc.FromReverseBitArray, and the resulting bytes are appended. Multi-bit
 * modes are split so their highest bit sits at the lowest index. Numeric settings are divided by
 * their step size and appended as Int16 or UInt16. Each method builds and returns its own new
 * buffer and only reads configuration, so they share no mutable state.
 */
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_183 : IConverter
    {
        /// <summary>
        /// Builds a 32-wide flag word. Bits 0–1 hold the old shifter mode, 2–10 the position
        /// enables, 11–15 the input inversions and 16–19 the current shifter mode.
        /// </summary>
        private ByteArray ShifterFlags_GetBuffer()
        {
            var result = new ByteArray();
            var bitArray = new BitArray(32, false);

            // A BitArray built from an int array has 32 bits, with index 0 as the least
            // significant bit. Only indexes 0 and 1 are read, so any higher bits of
            // ShifterMode_Old are dropped. Convert.ToInt16 throws OverflowException for values
            // outside the Int16 range.
            var bitArray_7 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode_Old) });

            // The two bits are written high first. For example, a mode of 2 (binary 10) sets index
            // 0 to true and index 1 to false.
            bitArray.Set(0, bitArray_7[1]);
            bitArray.Set(1, bitArray_7[0]);
            bitArray.Set(2, Ajuste.Config.ShifterFlags.Pos_P_En);
            bitArray.Set(3, Ajuste.Config.ShifterFlags.Pos_N_En);
            bitArray.Set(4, Ajuste.Config.ShifterFlags.Pos_R_En);
            bitArray.Set(5, Ajuste.Config.ShifterFlags.Pos_D_En);
            bitArray.Set(6, Ajuste.Config.ShifterFlags.Pos_S_En);
            bitArray.Set(7, Ajuste.Config.ShifterFlags.Pos_1_En);
            bitArray.Set(8, Ajuste.Config.ShifterFlags.Pos_2_En);
            bitArray.Set(9, Ajuste.Config.ShifterFlags.Pos_3_En);
            bitArray.Set(10, Ajuste.Config.ShifterFlags.Pos_4_En);
            bitArray.Set(11, Ajuste.Config.ShifterFlags.In_A_Inv);
            bitArray.Set(12, Ajuste.Config.ShifterFlags.In_B_Inv);
            bitArray.Set(13, Ajuste.Config.ShifterFlags.In_C_Inv);
            bitArray.Set(14, Ajuste.Config.ShifterFlags.In_D_Inv);
            bitArray.Set(15, Ajuste.Config.ShifterFlags.In_PWM_Inv);

            // The same int-to-bits split is applied to ShifterMode, keeping its low four bits.
            var bitArray_22 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode) });

            // High bit first across indexes 16–19. For example, a mode of 5 (binary 0101) gives
            // false, true, false, true. Indexes 20–31 are never set and stay false.
            bitArray.Set(16, bitArray_22[3]);
            bitArray.Set(17, bitArray_22[2]);
            bitArray.Set(18, bitArray_22[1]);
            bitArray.Set(19, bitArray_22[0]);

            // The 32-bit width fixes how many bits reach FromReverseBitArray, so resizing the
            // array changes the encoded layout.
            byte[] array = BitMisc.FromReverseBitArray(bitArray);
            result.Add(array);
            return result;
        }

        /// <summary>
        /// Emits one 16-wide word per map entry, in array order. An empty Items array yields an
        /// empty buffer, and a null Items throws NullReferenceException at Length.
        /// </summary>
        private ByteArray Shifter_Position_Map_GetBuffer()
        {
            ByteArray result = new ByteArray();

            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                BitArray bitArray = new BitArray(16, false);
                // Only indexes 0–3 carry the four position-sensor states; indexes 4–15 stay false.
                bitArray.Set(0, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A);
                bitArray.Set(1, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B);
                bitArray.Set(2, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C);
                bitArray.Set(3, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D);
                byte[] array = BitMisc.FromReverseBitArray(bitArray);
                result.Add(array);
            }

            return result;
        }

        /// <summary>
        /// One 16-wide word with five flags at indexes 0–4; the rest stay false.
        /// </summary>
        private ByteArray AutoGearboxFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.Config.AutoGearboxFlags.Enabled);
            bitArray.Set(1, Ajuste.Config.AutoGearboxFlags.Transbrake_En);
            bitArray.Set(2, Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);
            // Only bit 0 of Drive1to4_Mode is kept, so this field is encoded as a single bit.
            bitArray.Set(3, BitMisc.GetBit(Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode, 0));
            bitArray.Set(4, Ajuste.Config.AutoGearboxFlags.SustainOnTPS);
            byte[] array = BitMisc.FromReverseBitArray(bitArray);
            result.Add(array);
            return result;
        }

        /// <summary>
        /// Appends three parts in a fixed order: the 16-wide enable/invert word, then Frequency as
        /// Int16, then RampTime scaled to thousandths.
        /// </summary>
        private ByteArray AutoGearboxOutConfig_GetBuffer(FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutConfig autoGearboxOut)
        {
            ByteArray result = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, autoGearboxOut.Enabled);
            bitArray.Set(1, autoGearboxOut.Inverted);
            byte[] array = BitMisc.FromReverseBitArray(bitArray);
            result.Add(array);
            // Convert.ToInt16 rounds fractional values to the nearest integer, with halves going
            // to the even neighbour. It throws OverflowException outside −32768..32767.
            result.Add(Convert.ToInt16(autoGearboxOut.Frequency));
            // RampTime is stored as a count of 0.001 steps. For example, 0.25 becomes 250. Values
            // above about 32.767 overflow Int16 and throw.
            result.Add(Convert.ToInt16(autoGearboxOut.RampTime / 0.001));
            return result;
        }

        /// <summary>
        /// One 16-wide word per entry, with solenoids 1–8 at indexes 0–7 and indexes 8–15 false. An
        /// empty Items array gives an empty buffer.
        /// </summary>
        private ByteArray AutoGearboxOutMap_GetBuffer(FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutMap autoGearboxOutMap)
        {
            ByteArray result = new ByteArray();

            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                BitArray bitArray = new BitArray(16, false);
                bitArray.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                bitArray.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                bitArray.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                bitArray.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                bitArray.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                bitArray.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                bitArray.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                bitArray.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);

                byte[] array = BitMisc.FromReverseBitArray(bitArray);
                result.Add(array);
            }
            return result;

        }

        /// <summary>
        /// Same per-entry solenoid layout as AutoGearboxOutMap_GetBuffer, applied to the
        /// intermediate map type.
        /// </summary>
        private ByteArray AutoGearboxOutIntermMap_GetBuffer(FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutIntermMap autoGearboxOutMap)
        {
            ByteArray result = new ByteArray();

            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                BitArray bitArray = new BitArray(16, false);
                bitArray.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                bitArray.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                bitArray.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                bitArray.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                bitArray.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                bitArray.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                bitArray.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                bitArray.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);

                byte[] array = BitMisc.FromReverseBitArray(bitArray);
                result.Add(array);
            }
            return result;

        }

        /// <summary>
        /// Same per-entry solenoid layout again, applied to the transbrake map type.
        /// </summary>
        private ByteArray AutoGearboxOutMap_Transb_GetBuffer(FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutTransbreak autoGearboxOutTransb)
        {
            ByteArray result = new ByteArray();

            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                BitArray bitArray = new BitArray(16, false);
                bitArray.Set(0, autoGearboxOutTransb.Items[i].Solenoid_1);
                bitArray.Set(1, autoGearboxOutTransb.Items[i].Solenoid_2);
                bitArray.Set(2, autoGearboxOutTransb.Items[i].Solenoid_3);
                bitArray.Set(3, autoGearboxOutTransb.Items[i].Solenoid_4);
                bitArray.Set(4, autoGearboxOutTransb.Items[i].Solenoid_5);
                bitArray.Set(5, autoGearboxOutTransb.Items[i].Solenoid_6);
                bitArray.Set(6, autoGearboxOutTransb.Items[i].Solenoid_7);
                bitArray.Set(7, autoGearboxOutTransb.Items[i].Solenoid_8);

                byte[] array = BitMisc.FromReverseBitArray(bitArray);
                result.Add(array);
            }
            return result;
        }

        /// <summary>
        /// One 16-wide word with three lockup flags at indexes 0–2; the rest stay false.
        /// </summary>
        private ByteArray LockupFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.Config.LockupFlags.Enabled);
            bitArray.Set(1, Ajuste.Config.LockupFlags.OutInverted);
            bitArray.Set(2, Ajuste.Config.LockupFlags.LockupOnBrake);
            byte[] array = BitMisc.FromReverseBitArray(bitArray);
            result.Add(array);
            return result;
        }

        /// <summary>
        /// Fills all 64 positions of a single flag word. Single-bit modes take bit 0 of their
        /// value. Two-bit modes take bit 1 then bit 0 at consecutive indexes, matching the
        /// high-first order of the shifter modes.
        /// </summary>
        private ByteArray AuxOutFlags5_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray bitArray = new BitArray(64, false);
            bitArray.Set(0, Ajuste.Config.AuxOutFlags5.MapOut_2_En);
            // For example, a MapOut_2_Mode of 1 (binary 01) puts false at index 1 and true at
            // index 2.
            bitArray.Set(1, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 1));
            bitArray.Set(2, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 0));
            bitArray.Set(3, Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En);
            bitArray.Set(4, Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En);
            bitArray.Set(5, Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput);
            bitArray.Set(6, Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En);
            bitArray.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode, 0));
            bitArray.Set(8, Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En);
            bitArray.Set(9, Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override);
            bitArray.Set(10, Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv);
            bitArray.Set(11, Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv);
            bitArray.Set(12, Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv);
            bitArray.Set(13, Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv);
            bitArray.Set(14, Ajuste.Config.AuxOutFlags5.Bracket_Dial_En);

            bitArray.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source, 0));

            bitArray.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source, 0));

            bitArray.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro1_Source, 0));
            // Only bit 0 of Eletro2_Source_old2 is written here. The same field is written again
            // at indexes 39–40, so its low bit occupies both 18 and 40.
            bitArray.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
            bitArray.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.AccSource, 0));
            bitArray.Set(20, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 1));
            bitArray.Set(21, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 0));
            bitArray.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 1));
            bitArray.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 0));
            bitArray.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStepCutMode, 0));
            bitArray.Set(25, Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En);
            bitArray.Set(26, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource, 0));
            bitArray.Set(27, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError, 0));
            bitArray.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError, 0));
            bitArray.Set(29, Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On);
            bitArray.Set(30, Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On);
            bitArray.Set(31, Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On);
            bitArray.Set(32, Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On);
            bitArray.Set(33, Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On);
            bitArray.Set(34, Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On);
            bitArray.Set(35, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc, 0));
            bitArray.Set(36, Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En);
            bitArray.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode, 0));
            bitArray.Set(38, Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN);
            bitArray.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 1));
            bitArray.Set(40, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
            bitArray.Set(41, Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn);
            bitArray.Set(42, Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn);
            bitArray.Set(43, Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout);
            bitArray.Set(44, Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn);
            bitArray.Set(45, Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn);
            bitArray.Set(46, Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch);
            bitArray.Set(47, Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake);
            bitArray.Set(48, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP);
            bitArray.Set(49, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN);
            bitArray.Set(50, Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn);
            bitArray.Set(51, Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn);
            bitArray.Set(52, Ajuste.Config.AuxOutFlags5.P2P_En);
            bitArray.Set(53, Ajuste.Config.AuxOutFlags5.P2P_Button_Inv);
            bitArray.Set(54, Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En);
            // Same int-to-BitArray split as the shifter modes, reading indexes 1 then 0. Values
            // beyond the Int16 range throw in Convert.ToInt16.
            var bitArray_8_Inj_Lambda_GearProt_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode) });
            bitArray.Set(55, bitArray_8_Inj_Lambda_GearProt_Mode[1]);
            bitArray.Set(56, bitArray_8_Inj_Lambda_GearProt_Mode[0]);
            bitArray.Set(57, Ajuste.Config.AuxOutFlags5.ALS_En);
            bitArray.Set(58, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 1));
            bitArray.Set(59, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 0));
            bitArray.Set(60, Ajuste.Config.AuxOutFlags5.ALS_BrakeEn);
            bitArray.Set(61, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_BrakeMode, 0));
            bitArray.Set(62, Ajuste.Config.AuxOutFlags5.ALS_ClutchEn);
            bitArray.Set(63, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_ClutchMode, 0));
            // Every index 0–63 is assigned above, so no bit of this word is left at its default.
            byte[] array = BitMisc.FromReverseBitArray(bitArray);
            result.Add(array);
            return result;
        }

        /// <summary>
        /// Another fully packed 64-wide word. Single-bit and two-bit modes use the same high-first
        /// rule, and a four-bit Nitro2_Mode fills indexes 60–63.
        /// </summary>
        private ByteArray AuxOutFlags6_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray bitArray = new BitArray(64, false);
            bitArray.Set(0, Ajuste.Config.AuxOutFlags6.ALS_OnStart);
            bitArray.Set(1, Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En);
            bitArray.Set(2, Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En);
            // For example, an ALS_Opening_Mode of 3 sets both index 3 and index 4 to true.
            bitArray.Set(3, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 1));
            bitArray.Set(4, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 0));
            bitArray.Set(5, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode, 0));
            bitArray.Set(6, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 1));
            bitArray.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 0));
            bitArray.Set(8, Ajuste.Config.AuxOutFlags6.ALS_Button_Inv);
            bitArray.Set(9, Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv);
            bitArray.Set(10, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Button_Mode, 0));
            bitArray.Set(11, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos, 0));
            bitArray.Set(12, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Direction, 0));
            bitArray.Set(13, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Signal, 0));
            bitArray.Set(14, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 1));
            bitArray.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 0));
            bitArray.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 1));
            bitArray.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 0));
            bitArray.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 1));
            bitArray.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 0));
            bitArray.Set(20, Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv);
            bitArray.Set(21, Ajuste.Config.AuxOutFlags6.AirCompressor_EN);
            bitArray.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 1));
            bitArray.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 0));
            bitArray.Set(24, Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv);
            bitArray.Set(25, Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN);
            bitArray.Set(26, Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En);
            bitArray.Set(27, Ajuste.Config.AuxOutFlags6.VVT_Source_Select);
            bitArray.Set(28, Ajuste.Config.AuxOutFlags6.DynamicGapTreshold);
            bitArray.Set(29, Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En);
            bitArray.Set(30, Ajuste.Config.AuxOutFlags6.TacoFunction_En);
            bitArray.Set(31, Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv);
            bitArray.Set(32, Ajuste.Config.AuxOutFlags6.ExtCtrl_En);
            bitArray.Set(33, Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En);
            bitArray.Set(34, Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En);
            bitArray.Set(35, Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En);
            // TacoMode, BlipInputMode and VVT_Source_Select are passed straight to BitArray.Set,
            // so they are bools and occupy exactly one bit each.
            bitArray.Set(36, Ajuste.Config.AuxOutFlags6.TacoMode);
            bitArray.Set(37, Ajuste.Config.AuxOutFlags6.BlipInputMode);
            bitArray.Set(38, Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act);
            bitArray.Set(39, Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act);
            bitArray.Set(40, Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv);
            bitArray.Set(41, Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv);
            bitArray.Set(42, Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv);
            bitArray.Set(43, Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv);
            bitArray.Set(44, Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv);
            bitArray.Set(45, Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv);
            bitArray.Set(46, Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv);
            bitArray.Set(47, Ajuste.Config.AuxOutFlags6.Alert_Out_Inv);
            bitArray.Set(48, Ajuste.Config.AuxOutFlags6.TimeBased_Cil_RetardEN);
            bitArray.Set(49, Ajuste.Config.AuxOutFlags6.TimeBased_Cil_EnrichEN);
            bitArray.Set(50, Ajuste.Config.AuxOutFlags6.Alert_Out_UntilReset);

            bitArray.Set(51, Ajuste.Config.AuxOutFlags6.Eletro1_AfterEngineStart_En);

            bitArray.Set(52, Ajuste.Config.AuxOutFlags6.Eletro2_AfterEngineStart_En);

            bitArray.Set(53, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AC_Mode, 1));
            bitArray.Set(54, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AC_Mode, 0));

            bitArray.Set(55, Ajuste.Config.AuxOutFlags6.Shift_Out_Inv);

            bitArray.Set(56, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode, 1));
            bitArray.Set(57, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode, 0));

            bitArray.Set(58, Ajuste.Config.AuxOutFlags6.FuelCalc_Level_Mode);

            bitArray.Set(59, Ajuste.Config.AuxOutFlags6.FuelCalc_ResetButton_Inv);

            // Four bits, high first. For example, a Nitro2_Mode of 6 (binary 0110) gives false,
            // true, true, false at indexes 60–63. Bits above 3 of the value are not encoded.
            bitArray.Set(60, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 3));
            bitArray.Set(61, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 2));
            bitArray.Set(62, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 1));
            bitArray.Set(63, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 0));

            byte[] array = BitMisc.FromReverseBitArray(bitArray);
            result.Add(array);
            return result;
        }

        /// <summary>
        /// Builds a 32-wide gear-change word. Only indexes 0–23 are set, so 24–31 remain false.
        /// </summary>
        private ByteArray Gearchgmngr_Flags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray bitArray = new BitArray(32, false);
            bitArray.Set(0, Ajuste.Config.Gearchgmngr_Flags.Enabled);

            // Mode takes three bits, high first. For example, a Mode of 5 (binary 101) sets index
            // 1 to true, index 2 to false and index 3 to true.
            bitArray.Set(1, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 2));
            bitArray.Set(2, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 1));
            bitArray.Set(3, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 0));
            bitArray.Set(4, Ajuste.Config.Gearchgmngr_Flags.LockTime_EN);
            bitArray.Set(5, Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En);
            bitArray.Set(6, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En);
            bitArray.Set(7, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv);
            bitArray.Set(8, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En);
            bitArray.Set(9, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode, 0));
            bitArray.Set(10, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En);
            bitArray.Set(11, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode, 0));
            bitArray.Set(12, Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En);
            bitArray.Set(13, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En);
            bitArray.Set(14, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv);
            bitArray.Set(15, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En);
            bitArray.Set(16, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode, 0));
            bitArray.Set(17, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En);
            bitArray.Set(18, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode, 0));
            bitArray.Set(19, Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En);
            bitArray.Set(20, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En);
            bitArray.Set(21, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode, 0));
            bitArray.Set(22, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En);
            bitArray.Set(23, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel);
            byte[] array = BitMisc.FromReverseBitArray(bitArray);
            result.Add(array);
            return result;
        }

        /// <summary>
        /// Appends four UInt16 values per table entry: input frequency, input airflow, output
        /// airflow and filter. An empty table yields an empty buffer.
        /// </summary>
        private ByteArray MAFTable_GetBuffer()
        {
            ByteArray result = new ByteArray();

            FTManager_Bll.FTAdjust.Functions.MAFSetupItem MAFSetupItem = null;

            // Entries are emitted in the order the table's Keys enumeration returns them, not
            // sorted by this code.
            foreach (int key in Ajuste.Config.MAFSetupTable.Table.Keys)
            {
                MAFSetupItem = Ajuste.Config.MAFSetupTable.Table[key];
                // Convert.ToUInt16 rounds to the nearest integer. It throws OverflowException for
                // values below −0.5 or above 65535.5.
                result.Add(Convert.ToUInt16(MAFSetupItem.Input_Hz));
                // Airflow is stored in 0.1 steps. For example, 12.3 becomes 123, and anything
                // above 6553.5 overflows UInt16 and throws.
                result.Add(Convert.ToUInt16(MAFSetupItem.Input_Airflow / 0.1));
                result.Add(Convert.ToUInt16(MAFSetupItem.Output_Airflow / 0.1));
                result.Add(Convert.ToUInt16(MAFSetupItem.Filter));
            }

            return result;
        }

        /// <summary>
        /// Appends FallTime then HoldTime, each as an Int16 count of 0.001 steps.
        /// </summary>
        private ByteArray AutoGearboxOutTimeConfig_GetBuffer(FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutTimeConfig autoGearboxOutTime)
        {
            ByteArray result = new ByteArray();
            // For example, a FallTime of 0.05 is written as 50. Division by 0.001 can land just
            // off an integer, and Convert.ToInt16 rounds it back.
            result.Add(Convert.ToInt16(autoGearboxOutTime.FallTime / 0.001));
            result.Add(Convert.ToInt16(autoGearboxOutTime.HoldTime / 0.001));
            return result;
        }

    }
}
