/*
 * Packs configuration flags and tables from Ajuste.Config into byte buffers, with one method per
 * structure, and each call returns a new ByteArray. Boolean flags go to fixed indexes of a
 * BitArray sized 16, 32 or 64. Multi-bit mode values are split into single bits and written from
 * the highest index read down to index 0. BitMisc.FromReverseBitArray then turns the array into
 * bytes. Numeric fields are divided by 0.001 or 0.1 and converted to Int16 or UInt16 before being
 * appended. No method assigns to the configuration or to a field of the class, so their results do
 * not depend on the order in which they are called.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_181 : IConverter
    {

        #region Structures

        /// <summary>
        /// Builds a 32-bit word from ShifterFlags. The old mode goes in indexes 0–1, the nine
        /// position enables in 2–10, the five input inversions in 11–15 and the mode in 16–19.
        /// Indexes 20–31 are never set and stay false.
        /// </summary>
        private ByteArray ShifterFlags_GetBuffer()
        {
            // Data
            ByteArray data = new ByteArray();
            // Starting with all 32 bits false means every index not assigned below is encoded as
            // zero.
            BitArray bitArray_Data = new BitArray(32, false);
            // Wrapping the value in an int[] gives a 32-bit array in which index 0 is the least
            // significant bit. Convert.ToInt16 throws OverflowException if the value falls outside
            // the Int16 range.
            BitArray bitArray_OldMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode_Old) });
            // Write
            bitArray_Data.Set(0, bitArray_OldMode[1]);
            // Only the two low bits of ShifterMode_Old are written, high bit first. A value of 2
            // (binary 10) puts true at index 0 and false at index 1. Any higher bits are dropped.
            bitArray_Data.Set(1, bitArray_OldMode[0]);
            // Position enables occupy indexes 2 through 10, in the order P, N, R, D, S, 1, 2, 3,
            // 4.
            bitArray_Data.Set(2, Ajuste.Config.ShifterFlags.Pos_P_En);
            bitArray_Data.Set(3, Ajuste.Config.ShifterFlags.Pos_N_En);
            bitArray_Data.Set(4, Ajuste.Config.ShifterFlags.Pos_R_En);
            bitArray_Data.Set(5, Ajuste.Config.ShifterFlags.Pos_D_En);
            bitArray_Data.Set(6, Ajuste.Config.ShifterFlags.Pos_S_En);
            bitArray_Data.Set(7, Ajuste.Config.ShifterFlags.Pos_1_En);
            bitArray_Data.Set(8, Ajuste.Config.ShifterFlags.Pos_2_En);
            bitArray_Data.Set(9, Ajuste.Config.ShifterFlags.Pos_3_En);
            bitArray_Data.Set(10, Ajuste.Config.ShifterFlags.Pos_4_En);
            // The inversion flags for inputs A–D and PWM occupy indexes 11 through 15.
            bitArray_Data.Set(11, Ajuste.Config.ShifterFlags.In_A_Inv);
            bitArray_Data.Set(12, Ajuste.Config.ShifterFlags.In_B_Inv);
            bitArray_Data.Set(13, Ajuste.Config.ShifterFlags.In_C_Inv);
            bitArray_Data.Set(14, Ajuste.Config.ShifterFlags.In_D_Inv);
            bitArray_Data.Set(15, Ajuste.Config.ShifterFlags.In_PWM_Inv);
            // ShifterMode is split the same way but keeps four bits.
            BitArray bitArray_ShifterMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode) });
            // The four bits are written high first. A value of 5 (binary 0101) gives false, true,
            // false, true at indexes 16–19. Values above 15 lose their upper bits.
            bitArray_Data.Set(16, bitArray_ShifterMode[3]);
            bitArray_Data.Set(17, bitArray_ShifterMode[2]);
            bitArray_Data.Set(18, bitArray_ShifterMode[1]);
            bitArray_Data.Set(19, bitArray_ShifterMode[0]);
            // Convert
            byte[] bytes = BitMisc.FromReverseBitArray(bitArray_Data);
            // The whole 32-bit word is appended as one block, so the buffer length does not depend
            // on the flag values.
            data.Add(bytes);
            return data;
        }

        #endregion Structures

        #region Structures
        /// <summary>
        /// Emits one 16-bit word per position-map item, with the four sensor states in indexes 0–3
        /// and the rest false. Output grows with Items.Length and is empty when the array is empty.
        /// A null Items throws NullReferenceException on the Length read.
        /// </summary>
        private ByteArray Shifter_Position_Map_GetBuffer()
        {
            // Data
            ByteArray byteArray_Data = new ByteArray();
            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // A fresh all-false array per item keeps one entry's bits from leaking into the
                // next.
                BitArray bitArray_Data = new BitArray(16, false);

                bitArray_Data.Set(0, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A);
                bitArray_Data.Set(1, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B);
                bitArray_Data.Set(2, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C);
                bitArray_Data.Set(3, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D);

                // Convert
                byte[] bytes = BitMisc.FromReverseBitArray(bitArray_Data);
                // Items are appended in array order, so the buffer position of an entry matches
                // its index in Items.
                byteArray_Data.Add(bytes);
            }
            return byteArray_Data;
        }
        #endregion

        #region Structures
        /// <summary>
        /// Builds a 16-bit word from AutoGearboxFlags with five flags in indexes 0–4. Indexes 5–15
        /// stay false.
        /// </summary>
        private ByteArray AutoGearboxFlags_GetBuffer()
        {
            // Data
            ByteArray data = new ByteArray();
            BitArray bitArray_Data = new BitArray(16, false);
            bitArray_Data.Set(0, Ajuste.Config.AutoGearboxFlags.Enabled);
            bitArray_Data.Set(1, Ajuste.Config.AutoGearboxFlags.Transbrake_En);
            bitArray_Data.Set(2, Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);
            // Only index 0 of Drive1to4_Mode is read through GetBit, so no other bit of that value
            // reaches the buffer.
            bitArray_Data.Set(3, BitMisc.GetBit(Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode, 0));
            bitArray_Data.Set(4, Ajuste.Config.AutoGearboxFlags.SustainOnTPS);
            // Convert
            byte[] bytes = BitMisc.FromReverseBitArray(bitArray_Data);
            data.Add(bytes);
            return data;
        }

        /// <summary>
        /// Lays out one output configuration as a 16-bit flag word (Enabled at index 0, Inverted at
        /// index 1), then Frequency as Int16, then RampTime scaled as Int16. The structure is
        /// passed in rather than read from Ajuste.Config, so one layout serves every output
        /// configuration.
        /// </summary>
        private ByteArray AutoGearboxOutConfig_GetBuffer(AutoGearboxOutConfig autoGearboxOut)
        {
            // Data
            ByteArray data = new ByteArray();
            BitArray bitArray_Data = new BitArray(16, false);
            bitArray_Data.Set(0, autoGearboxOut.Enabled);
            bitArray_Data.Set(1, autoGearboxOut.Inverted);
            // Convert
            byte[] bytes = BitMisc.FromReverseBitArray(bitArray_Data);
            data.Add(bytes);
            // Convert.ToInt16 on a floating value rounds to the nearest integer, ties to even, and
            // throws OverflowException outside -32768..32767. On an integral value it only
            // range-checks.
            data.Add(Convert.ToInt16(autoGearboxOut.Frequency));
            // Dividing by 0.001 multiplies by 1000, so a RampTime of 0.25 becomes 250. The
            // quotient can be off by a tiny binary fraction, which the rounding absorbs. Values
            // above 32.767 overflow Int16 and throw.
            data.Add(Convert.ToInt16(autoGearboxOut.RampTime / 0.001));
            return data;
        }

        /// <summary>
        /// Each map item becomes a 16-bit word with Solenoid_1 through Solenoid_8 in indexes 0–7
        /// and indexes 8–15 false. One word is appended per item, in array order. An empty Items
        /// array yields an empty buffer.
        /// </summary>
        private ByteArray AutoGearboxOutMap_GetBuffer(AutoGearboxOutMap autoGearboxOutMap)
        {
            ByteArray data = new ByteArray();
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                // Reallocated on each pass so a solenoid set in one item cannot remain set for the
                // next.
                BitArray bitArray_Data = new BitArray(16, false);
                bitArray_Data.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                bitArray_Data.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                bitArray_Data.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                bitArray_Data.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                bitArray_Data.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                bitArray_Data.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                bitArray_Data.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                bitArray_Data.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);
                // Convert
                byte[] bytes = BitMisc.FromReverseBitArray(bitArray_Data);
                data.Add(bytes);
            }

            return data;
        }

        /// <summary>
        /// Uses the identical solenoid layout for the intermediate map item type: eight flags in
        /// indexes 0–7 of one 16-bit word per item.
        /// </summary>
        private ByteArray AutoGearboxOutIntermMap_GetBuffer(AutoGearboxOutIntermMap autoGearboxOutMap)
        {
            ByteArray data = new ByteArray();
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                // Per-item array, so stale bits never carry across entries.
                BitArray bitArray_Data = new BitArray(16, false);
                bitArray_Data.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                bitArray_Data.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                bitArray_Data.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                bitArray_Data.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                bitArray_Data.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                bitArray_Data.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                bitArray_Data.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                bitArray_Data.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);

                // Convert
                byte[] bytes = BitMisc.FromReverseBitArray(bitArray_Data);
                data.Add(bytes);
            }

            return data;
        }

        /// <summary>
        /// Uses the same eight-solenoid word layout again, for the transbrake item type, appending
        /// one word per item in order.
        /// </summary>
        private ByteArray AutoGearboxOutMap_Transb_GetBuffer(AutoGearboxOutTransbreak autoGearboxOutTransb)
        {
            ByteArray data = new ByteArray();
            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                // Fresh all-false array per item, matching the other two solenoid map methods.
                BitArray bitArray_Data = new BitArray(16, false);
                bitArray_Data.Set(0, autoGearboxOutTransb.Items[i].Solenoid_1);
                bitArray_Data.Set(1, autoGearboxOutTransb.Items[i].Solenoid_2);
                bitArray_Data.Set(2, autoGearboxOutTransb.Items[i].Solenoid_3);
                bitArray_Data.Set(3, autoGearboxOutTransb.Items[i].Solenoid_4);
                bitArray_Data.Set(4, autoGearboxOutTransb.Items[i].Solenoid_5);
                bitArray_Data.Set(5, autoGearboxOutTransb.Items[i].Solenoid_6);
                bitArray_Data.Set(6, autoGearboxOutTransb.Items[i].Solenoid_7);
                bitArray_Data.Set(7, autoGearboxOutTransb.Items[i].Solenoid_8);

                // Convert
                byte[] bytes = BitMisc.FromReverseBitArray(bitArray_Data);
                data.Add(bytes);
            }

            return data;
        }

        /// <summary>
        /// Builds a 16-bit word from LockupFlags: Enabled, OutInverted and LockupOnBrake in indexes
        /// 0–2, with the rest false.
        /// </summary>
        private ByteArray LockupFlags_GetBuffer()
        {
            // Data
            ByteArray data = new ByteArray();
            BitArray bitArray_Data = new BitArray(16, false);
            bitArray_Data.Set(0, Ajuste.Config.LockupFlags.Enabled);
            bitArray_Data.Set(1, Ajuste.Config.LockupFlags.OutInverted);
            bitArray_Data.Set(2, Ajuste.Config.LockupFlags.LockupOnBrake);
            // Convert
            byte[] bytes = BitMisc.FromReverseBitArray(bitArray_Data);
            data.Add(bytes);
            return data;
        }
        #endregion

        #region Structures
        /// <summary>
        /// Packs AuxOutFlags5 into a 64-bit word. Every index from 0 to 63 is assigned, so this
        /// word has no spare position for another flag.
        /// </summary>
        private ByteArray AuxOutFlags5_GetBuffer()
        {
            // Collects the single 64-bit block produced below.
            ByteArray byteArray_Data = new ByteArray();

            BitArray bitArray_Data = new BitArray(64, false);

            bitArray_Data.Set(0, Ajuste.Config.AuxOutFlags5.MapOut_2_En);
            // Two-bit modes take consecutive indexes, high bit first. A MapOut_2_Mode of 2 sets
            // index 1 true and index 2 false.
            bitArray_Data.Set(1, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 1));
            bitArray_Data.Set(2, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 0));
            bitArray_Data.Set(3, Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En);
            bitArray_Data.Set(4, Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En);
            bitArray_Data.Set(5, Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput);

            bitArray_Data.Set(6, Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En);
            // Several source and mode values contribute only their index-0 bit through GetBit.
            // Higher bits of those values are not encoded here.
            bitArray_Data.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode, 0));
            bitArray_Data.Set(8, Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En);
            bitArray_Data.Set(9, Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override);
            bitArray_Data.Set(10, Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv);
            bitArray_Data.Set(11, Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv);
            bitArray_Data.Set(12, Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv);
            bitArray_Data.Set(13, Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv);
            bitArray_Data.Set(14, Ajuste.Config.AuxOutFlags5.Bracket_Dial_En);
            bitArray_Data.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source, 0));

            bitArray_Data.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source, 0));
            bitArray_Data.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro1_Source, 0));
            bitArray_Data.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
            bitArray_Data.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.AccSource, 0));
            // GearChange_CutMode takes indexes 20 and 21 high first, so a value of 3 sets both
            // true and a value of 1 sets only index 21.
            bitArray_Data.Set(20, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 1));
            bitArray_Data.Set(21, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 0));
            // GearController_CutMode follows the same two-bit, high-first order at indexes 22 and
            // 23.
            bitArray_Data.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 1));
            bitArray_Data.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 0));

            bitArray_Data.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStepCutMode, 0));
            bitArray_Data.Set(25, Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En);
            bitArray_Data.Set(26, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource, 0));
            bitArray_Data.Set(27, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError, 0));
            bitArray_Data.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError, 0));
            bitArray_Data.Set(29, Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On);
            bitArray_Data.Set(30, Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On);
            bitArray_Data.Set(31, Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On);

            bitArray_Data.Set(32, Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On);
            bitArray_Data.Set(33, Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On);
            bitArray_Data.Set(34, Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On);
            bitArray_Data.Set(35, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc, 0));
            bitArray_Data.Set(36, Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En);
            bitArray_Data.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode, 0));
            bitArray_Data.Set(38, Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN);
            bitArray_Data.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 1));
            bitArray_Data.Set(40, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));


            bitArray_Data.Set(41, Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn);
            bitArray_Data.Set(42, Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn);
            bitArray_Data.Set(43, Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout);
            bitArray_Data.Set(44, Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn);
            bitArray_Data.Set(45, Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn);
            bitArray_Data.Set(46, Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch);
            bitArray_Data.Set(47, Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake);
            bitArray_Data.Set(48, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP);
            bitArray_Data.Set(49, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN);
            bitArray_Data.Set(50, Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn);
            bitArray_Data.Set(51, Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn);
            bitArray_Data.Set(52, Ajuste.Config.AuxOutFlags5.P2P_En);
            bitArray_Data.Set(53, Ajuste.Config.AuxOutFlags5.P2P_Button_Inv);

            bitArray_Data.Set(54, Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En);
            // Same int[] wrap as ShifterMode_Old. It yields a 32-bit array whose index 0 is the
            // low bit of Inj_Lambda_GearProt_Mode, and Convert.ToInt16 throws OverflowException
            // outside the Int16 range.
            var injProtMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode) });
            // Only the two low bits are kept, high first. A mode of 1 gives false at index 55 and
            // true at index 56.
            bitArray_Data.Set(55, injProtMode[1]);
            bitArray_Data.Set(56, injProtMode[0]);

            bitArray_Data.Set(57, Ajuste.Config.AuxOutFlags5.ALS_En);
            // ALS_EnMode fills indexes 58 and 59 high first. The brake and clutch modes that
            // follow contribute one bit each.
            bitArray_Data.Set(58, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 1));
            bitArray_Data.Set(59, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 0));
            bitArray_Data.Set(60, Ajuste.Config.AuxOutFlags5.ALS_BrakeEn);
            bitArray_Data.Set(61, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_BrakeMode, 0));
            bitArray_Data.Set(62, Ajuste.Config.AuxOutFlags5.ALS_ClutchEn);
            bitArray_Data.Set(63, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_ClutchMode, 0));

            // The full 64 bits are converted in a single call, so the whole block is appended at
            // once.
            byte[] bytes = BitMisc.FromReverseBitArray(bitArray_Data);
            byteArray_Data.Add(bytes);

            return byteArray_Data;
        }
        #endregion

        #region Structures
        /// <summary>
        /// Packs AuxOutFlags6 into a 64-bit word. Every index from 0 to 63 is assigned, with two-
        /// and four-bit modes written high bit first.
        /// </summary>
        private ByteArray AuxOutFlags6_GetBuffer()
        {
            ByteArray byteArray_Data = new ByteArray();

            BitArray bitArray_Data = new BitArray(64, false);

            bitArray_Data.Set(0, Ajuste.Config.AuxOutFlags6.ALS_OnStart);
            bitArray_Data.Set(1, Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En);
            bitArray_Data.Set(2, Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En);
            // ALS_Opening_Mode and Lambda_ALS_Mode each take two indexes, high first.
            // ALS_Cutoff_Mode between them contributes only its index-0 bit.
            bitArray_Data.Set(3, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 1));
            bitArray_Data.Set(4, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 0));
            bitArray_Data.Set(5, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode, 0));
            bitArray_Data.Set(6, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 1));
            bitArray_Data.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 0));

            bitArray_Data.Set(8, Ajuste.Config.AuxOutFlags6.ALS_Button_Inv);
            bitArray_Data.Set(9, Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv);
            bitArray_Data.Set(10, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Button_Mode, 0));
            bitArray_Data.Set(11, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos, 0));
            bitArray_Data.Set(12, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Direction, 0));
            bitArray_Data.Set(13, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Signal, 0));
            // Front and rear wheel side selections each take two indexes, high first. A value of 2
            // gives true then false.
            bitArray_Data.Set(14, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 1));
            bitArray_Data.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 0));
            bitArray_Data.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 1));
            bitArray_Data.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 0));
            // AlertMinOilPressRpmSource takes indexes 18 and 19 in the same high-first order.
            bitArray_Data.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 1));
            bitArray_Data.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 0));

            bitArray_Data.Set(20, Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv);

            bitArray_Data.Set(21, Ajuste.Config.AuxOutFlags6.AirCompressor_EN);
            // AirCompressor_Mode fills indexes 22 and 23. A value of 3 sets both true.
            bitArray_Data.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 1));
            bitArray_Data.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 0));
            bitArray_Data.Set(24, Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv);


            bitArray_Data.Set(25, Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN);
            bitArray_Data.Set(26, Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En);
            bitArray_Data.Set(27, Ajuste.Config.AuxOutFlags6.VVT_Source_Select);
            bitArray_Data.Set(28, Ajuste.Config.AuxOutFlags6.DynamicGapTreshold);
            bitArray_Data.Set(29, Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En);
            bitArray_Data.Set(30, Ajuste.Config.AuxOutFlags6.TacoFunction_En);
            bitArray_Data.Set(31, Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv);

            bitArray_Data.Set(32, Ajuste.Config.AuxOutFlags6.ExtCtrl_En);
            bitArray_Data.Set(33, Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En);
            bitArray_Data.Set(34, Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En);
            bitArray_Data.Set(35, Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En);
            bitArray_Data.Set(36, Ajuste.Config.AuxOutFlags6.TacoMode);
            bitArray_Data.Set(37, Ajuste.Config.AuxOutFlags6.BlipInputMode);
            bitArray_Data.Set(38, Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act);
            bitArray_Data.Set(39, Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act);

            bitArray_Data.Set(40, Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv);
            bitArray_Data.Set(41, Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv);
            bitArray_Data.Set(42, Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv);
            bitArray_Data.Set(43, Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv);
            bitArray_Data.Set(44, Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv);
            bitArray_Data.Set(45, Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv);

            bitArray_Data.Set(46, Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv);
            bitArray_Data.Set(47, Ajuste.Config.AuxOutFlags6.Alert_Out_Inv);

            bitArray_Data.Set(48, Ajuste.Config.AuxOutFlags6.TimeBased_Cil_RetardEN);
            bitArray_Data.Set(49, Ajuste.Config.AuxOutFlags6.TimeBased_Cil_EnrichEN);
            bitArray_Data.Set(50, Ajuste.Config.AuxOutFlags6.Alert_Out_UntilReset);
            bitArray_Data.Set(51, Ajuste.Config.AuxOutFlags6.Eletro1_AfterEngineStart_En);
            bitArray_Data.Set(52, Ajuste.Config.AuxOutFlags6.Eletro2_AfterEngineStart_En);

            // AC_Mode takes indexes 53 and 54, high first.
            bitArray_Data.Set(53, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AC_Mode, 1));
            bitArray_Data.Set(54, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AC_Mode, 0));
            bitArray_Data.Set(55, Ajuste.Config.AuxOutFlags6.Shift_Out_Inv);


            // FuelCalc_Cons_Mode takes indexes 56 and 57, high first. The level mode and reset
            // inversion follow as single flags.
            bitArray_Data.Set(56, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode, 1));
            bitArray_Data.Set(57, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode, 0));
            bitArray_Data.Set(58, Ajuste.Config.AuxOutFlags6.FuelCalc_Level_Mode);
            bitArray_Data.Set(59, Ajuste.Config.AuxOutFlags6.FuelCalc_ResetButton_Inv);

            // Nitro2_Mode takes four indexes, high first. A value of 9 (binary 1001) gives true,
            // false, false, true at indexes 60–63.
            bitArray_Data.Set(60, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 3));
            bitArray_Data.Set(61, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 2));
            bitArray_Data.Set(62, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 1));
            bitArray_Data.Set(63, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 0));


            byte[] bytes = BitMisc.FromReverseBitArray(bitArray_Data);
            byteArray_Data.Add(bytes);

            return byteArray_Data;
        }
        #endregion

        #region Structures
        /// <summary>
        /// Builds a 32-bit word from Gearchgmngr_Flags, using indexes 0–23 for upshift and
        /// downshift settings. Indexes 24–31 stay false.
        /// </summary>
        private ByteArray Gearchgmngr_Flags_GetBuffer()
        {
            // Data
            ByteArray data = new ByteArray();
            BitArray bitArray_Data = new BitArray(32, false);

            bitArray_Data.Set(0, Ajuste.Config.Gearchgmngr_Flags.Enabled);
            // Mode takes three bits, high first, at indexes 1–3. A value of 6 (binary 110) gives
            // true, true, false.
            bitArray_Data.Set(1, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 2));
            bitArray_Data.Set(2, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 1));
            bitArray_Data.Set(3, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 0));
            bitArray_Data.Set(4, Ajuste.Config.Gearchgmngr_Flags.LockTime_EN);
            bitArray_Data.Set(5, Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En);
            bitArray_Data.Set(6, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En);
            bitArray_Data.Set(7, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv);

            // Upshift power-reduction settings occupy indexes 8–11, and downshift settings follow
            // from index 12.
            bitArray_Data.Set(8, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En);
            bitArray_Data.Set(9, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode, 0));
            bitArray_Data.Set(10, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En);
            bitArray_Data.Set(11, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode, 0));
            bitArray_Data.Set(12, Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En);
            bitArray_Data.Set(13, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En);
            bitArray_Data.Set(14, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv);
            bitArray_Data.Set(15, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En);
            bitArray_Data.Set(16, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode, 0));
            bitArray_Data.Set(17, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En);
            bitArray_Data.Set(18, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode, 0));
            bitArray_Data.Set(19, Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En);
            bitArray_Data.Set(20, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En);
            bitArray_Data.Set(21, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode, 0));
            bitArray_Data.Set(22, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En);
            bitArray_Data.Set(23, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel);

            // Convert
            byte[] bytes = BitMisc.FromReverseBitArray(bitArray_Data);
            data.Add(bytes);
            return data;
        }
        #endregion

        #region Structures
        /// <summary>
        /// Writes four UInt16 values per MAF table entry: Input_Hz unscaled, Input_Airflow and
        /// Output_Airflow scaled by ten, and Filter unscaled. Entries follow the enumeration order
        /// of Table.Keys, and an empty table yields an empty buffer.
        /// </summary>
        private ByteArray MAFTable_GetBuffer()
        {
            ByteArray byteArray_Buffer = new ByteArray();

            MAFSetupItem maf = null;
            foreach (int key in Ajuste.Config.MAFSetupTable.Table.Keys)
            {
                // Each entry is looked up by its key. The variable is reused across passes and
                // holds nothing between calls.
                maf = Ajuste.Config.MAFSetupTable.Table[key];

                // Convert.ToUInt16 rounds floating values to nearest, ties to even, and throws
                // OverflowException below zero after rounding or above 65535.
                byteArray_Buffer.Add(Convert.ToUInt16(maf.Input_Hz));
                // Dividing by 0.1 multiplies by ten, so 12.3 becomes 123. The stored airflow must
                // therefore stay within 0 to 6553.5 to fit UInt16.
                byteArray_Buffer.Add(Convert.ToUInt16(maf.Input_Airflow / 0.1));
                byteArray_Buffer.Add(Convert.ToUInt16(maf.Output_Airflow / 0.1));
                byteArray_Buffer.Add(Convert.ToUInt16(maf.Filter));
            }
            return byteArray_Buffer;
        }

        /// <summary>
        /// Writes two Int16 values for one output timing structure, FallTime then HoldTime, each
        /// divided by 0.001. A FallTime of 0.05 is written as 50.
        /// </summary>
        private ByteArray AutoGearboxOutTimeConfig_GetBuffer(AutoGearboxOutTimeConfig autoGearboxOutTime)
        {
            // Data
            ByteArray byteArray_Data = new ByteArray();
            // Rounding absorbs small floating error in the quotient. A time above 32.767 overflows
            // Int16 and throws OverflowException.
            byteArray_Data.Add(Convert.ToInt16(autoGearboxOutTime.FallTime / 0.001));
            byteArray_Data.Add(Convert.ToInt16(autoGearboxOutTime.HoldTime / 0.001));
            return byteArray_Data;
        }
        #endregion
    }
}
