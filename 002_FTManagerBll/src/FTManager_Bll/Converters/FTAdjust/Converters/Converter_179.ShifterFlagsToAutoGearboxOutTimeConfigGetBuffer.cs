/*
 * Serializes parts of the adjustment configuration read from Ajuste.Config into ByteArray buffers,
 * with one private method per configuration block. Flag blocks are built by setting booleans at
 * fixed indexes of an all-false BitArray. Multi-bit mode values are written highest bit first.
 * Each array is then converted by FromReverseBitArray and added to the buffer. Numeric settings
 * are scaled to integers (times 10 or times 1000) and added as Int16 or UInt16. Each method builds
 * a new ByteArray and only reads the configuration; the fixed bit positions and the order of the
 * Add calls define the byte layout, so moving either changes the output.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.Util;
using Configuration = FTManager_Bll.FTAdjust.Configuration;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{    
    public partial class Converter_179 : IConverter
    {
        /// <summary>
        /// Packs the shifter flags into one 32-position word: the two-bit old mode at 0-1, nine
        /// position enables at 2-10, five input inversions at 11-15 and the four-bit mode at 16-19;
        /// positions 20-31 stay false.
        /// </summary>
        private ByteArray ShifterFlags_GetBuffer()
        {
            ByteArray raw = new ByteArray();
            BitArray bits = new BitArray(32, false);
            // BitArray(int[]) expands the value into 32 bits with index 0 as its least significant
            // bit, and setting Length to 2 keeps only the two low bits, so a ShifterMode_Old of 5
            // (binary 101) is stored as 1; a value outside the Int16 range makes Convert.ToInt16
            // throw OverflowException before any bit is set.
            BitArray Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode_Old) })
            {
                Length = 2
            };
            // The higher bit is placed first: a mode of 2 (binary 10) gives Mode[1] true and
            // Mode[0] false, so position 0 becomes true and position 1 false.
            bits.Set(0, Mode[1]);
            bits.Set(1, Mode[0]);
            bits.Set(2, Ajuste.Config.ShifterFlags.Pos_P_En);
            bits.Set(3, Ajuste.Config.ShifterFlags.Pos_N_En);
            bits.Set(4, Ajuste.Config.ShifterFlags.Pos_R_En);
            bits.Set(5, Ajuste.Config.ShifterFlags.Pos_D_En);
            bits.Set(6, Ajuste.Config.ShifterFlags.Pos_S_En);
            bits.Set(7, Ajuste.Config.ShifterFlags.Pos_1_En);
            bits.Set(8, Ajuste.Config.ShifterFlags.Pos_2_En);
            bits.Set(9, Ajuste.Config.ShifterFlags.Pos_3_En);
            bits.Set(10, Ajuste.Config.ShifterFlags.Pos_4_En);
            bits.Set(11, Ajuste.Config.ShifterFlags.In_A_Inv);
            bits.Set(12, Ajuste.Config.ShifterFlags.In_B_Inv);
            bits.Set(13, Ajuste.Config.ShifterFlags.In_C_Inv);
            bits.Set(14, Ajuste.Config.ShifterFlags.In_D_Inv);
            bits.Set(15, Ajuste.Config.ShifterFlags.In_PWM_Inv);
            // Same expansion as the old mode but four bits wide, so values 0 to 15 pass through
            // whole and any higher bits are dropped.
            BitArray ShifterMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode) })
            {
                Length = 4
            };
            // Written from bit 3 down to bit 0: a mode of 6 (binary 0110) sets positions 17 and 18
            // and leaves 16 and 19 false.
            bits.Set(16, ShifterMode[3]);
            bits.Set(17, ShifterMode[2]);
            bits.Set(18, ShifterMode[1]);
            bits.Set(19, ShifterMode[0]);
            // The whole 32-position array, including the false tail, is handed to
            // FromReverseBitArray, and its result is the only content of the returned buffer.
            raw.Add(bits.FromReverseBitArray());
            return raw;
        }

        /// <summary>
        /// Emits one 16-position flag word per position-map item, with sensors A to D at positions
        /// 0-3 and 4-15 false. The buffer length therefore follows Items.Length: an empty Items
        /// array yields an empty buffer, and a null one throws NullReferenceException at the loop
        /// condition.
        /// </summary>
        private ByteArray Shifter_Position_Map_GetBuffer()
        {
            ByteArray raw = new ByteArray();
            for(int i=0;i< Ajuste.Config.Shifter_Position_Map.Items.Length;i++)
            {
                // A fresh all-false array per item keeps one item's sensor bits from carrying into
                // the next item's word.
                BitArray bits = new BitArray(16, false);
                bits.Set(0, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A);
                bits.Set(1, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B);
                bits.Set(2, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C);
                bits.Set(3, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D);
                raw.Add(bits.FromReverseBitArray());
            }
            return raw;
        }

        /// <summary>
        /// Five flags in a 16-position word. Drive1to4_Mode contributes only its GetBit(0) result
        /// at position 3, so any other bits of that value are not written.
        /// </summary>
        private ByteArray AutoGearboxFlags_GetBuffer()
        {
            ByteArray raw = new ByteArray();
            BitArray bits = new BitArray(16, false);
            bits.Set(0, Ajuste.Config.AutoGearboxFlags.Enabled);
            bits.Set(1, Ajuste.Config.AutoGearboxFlags.Transbrake_En);
            bits.Set(2, Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);
            bits.Set(3, Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode.GetBit(0));
            bits.Set(4, Ajuste.Config.AutoGearboxFlags.SustainOnTPS);
            raw.Add(bits.FromReverseBitArray());
            return raw;
        }
        /// <summary>
        /// Works on the output config passed in rather than on Ajuste.Config, so the caller chooses
        /// which output is serialized. The layout is a flag word (Enabled at 0, Inverted at 1),
        /// then Frequency, then the scaled RampTime, always in that order.
        /// </summary>
        private ByteArray AutoGearboxOutConfig_GetBuffer(Configuration.AutoGearbox.AutoGearboxOutConfig autoGearboxOut)
        {
            ByteArray raw = new ByteArray();
            BitArray bits = new BitArray(16, false);
            bits.Set(0, autoGearboxOut.Enabled);
            bits.Set(1, autoGearboxOut.Inverted);
            raw.Add(bits.FromReverseBitArray());
            // Convert.ToInt16 rounds a fractional Frequency to the nearest integer and throws
            // OverflowException for results outside the Int16 range.
            raw.Add(Convert.ToInt16(autoGearboxOut.Frequency));
            // Dividing by 0.001 multiplies by 1000: a RampTime of 0.25 becomes 250. Anything above
            // about 32.767 no longer fits an Int16 and throws OverflowException.
            raw.Add(Convert.ToInt16(autoGearboxOut.RampTime / 0.001));

            return raw;
        }

        /// <summary>
        /// One 16-position word per map item, with Solenoid_1 to Solenoid_8 at positions 0-7 and
        /// 8-15 false. The intermediate and transbrake map methods below repeat this exact layout
        /// for their own parameter types, so a change to one layout has to be copied to the others
        /// to keep them alike.
        /// </summary>
        private ByteArray AutoGearboxOutMap_GetBuffer(Configuration.AutoGearbox.AutoGearboxOutMap autoGearboxOutMap)
        {
            ByteArray raw = new ByteArray();
            for(int i=0;i< autoGearboxOutMap.Items.Length;i++)
            {
                // Recreated per item so each word starts all false and only that item's solenoids
                // are set.
                BitArray bits = new BitArray(16, false);
                bits.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                bits.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                bits.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                bits.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                bits.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                bits.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                bits.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                bits.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);
                raw.Add(bits.FromReverseBitArray());
            }

            return raw;
        }
        /// <summary>
        /// Same per-item solenoid word as AutoGearboxOutMap_GetBuffer, here for the intermediate
        /// map type; the item count alone decides the buffer length, and an empty map gives an
        /// empty buffer.
        /// </summary>
        private ByteArray AutoGearboxOutIntermMap_GetBuffer(Configuration.AutoGearbox.AutoGearboxOutIntermMap autoGearboxOutMap)
        {
            ByteArray raw = new ByteArray();
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                BitArray bits = new BitArray(16, false);
                bits.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                bits.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                bits.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                bits.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                bits.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                bits.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                bits.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                bits.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);
                raw.Add(bits.FromReverseBitArray());
            }

            return raw;
        }
        /// <summary>
        /// Same per-item solenoid word again, for the transbrake map type; eight items, for
        /// example, yield eight words in item order.
        /// </summary>
        private ByteArray AutoGearboxOutMap_Transb_GetBuffer(Configuration.AutoGearbox.AutoGearboxOutTransbreak autoGearboxOutTransb)
        {
            ByteArray raw = new ByteArray();
            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                BitArray bits = new BitArray(16, false);
                bits.Set(0, autoGearboxOutTransb.Items[i].Solenoid_1);
                bits.Set(1, autoGearboxOutTransb.Items[i].Solenoid_2);
                bits.Set(2, autoGearboxOutTransb.Items[i].Solenoid_3);
                bits.Set(3, autoGearboxOutTransb.Items[i].Solenoid_4);
                bits.Set(4, autoGearboxOutTransb.Items[i].Solenoid_5);
                bits.Set(5, autoGearboxOutTransb.Items[i].Solenoid_6);
                bits.Set(6, autoGearboxOutTransb.Items[i].Solenoid_7);
                bits.Set(7, autoGearboxOutTransb.Items[i].Solenoid_8);
                raw.Add(bits.FromReverseBitArray());
            }

            return raw;
        }

        /// <summary>
        /// Lockup flags in one 16-position word: Enabled at 0, OutInverted at 1, LockupOnBrake at
        /// 2, and the rest false.
        /// </summary>
        private ByteArray LockupFlags_GetBuffer()
        {
            ByteArray raw = new ByteArray();
            BitArray bits = new BitArray(16, false);
            bits.Set(0, Ajuste.Config.LockupFlags.Enabled);
            bits.Set(1, Ajuste.Config.LockupFlags.OutInverted);
            bits.Set(2, Ajuste.Config.LockupFlags.LockupOnBrake);
            raw.Add(bits.FromReverseBitArray());
            return raw;
        }

        /// <summary>
        /// Fills all 64 positions, so no spare bit remains and a new flag needs a larger array.
        /// Two-bit selectors place GetBit(1) at the lower position, followed by GetBit(0).
        /// Selectors given a single position contribute only GetBit(0).
        /// </summary>
        private ByteArray AuxOutFlags5_GetBuffer()
        {
            ByteArray raw = new ByteArray();
            BitArray bits = new BitArray(64, false);
            bits.Set(0, Ajuste.Config.AuxOutFlags5.MapOut_2_En);
            bits.Set(1, Ajuste.Config.AuxOutFlags5.MapOut_2_Mode.GetBit(1));
            bits.Set(2, Ajuste.Config.AuxOutFlags5.MapOut_2_Mode.GetBit(0));
            bits.Set(3, Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En);
            bits.Set(4, Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En);
            bits.Set(5, Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput);
            bits.Set(6, Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En);
            bits.Set(7, Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode.GetBit(0));
            bits.Set(8, Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En);
            bits.Set(9, Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override);
            bits.Set(10, Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv);
            bits.Set(11, Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv);
            bits.Set(12, Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv);
            bits.Set(13, Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv);
            bits.Set(14, Ajuste.Config.AuxOutFlags5.Bracket_Dial_En);
            bits.Set(15, Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source.GetBit(0));
            bits.Set(16, Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source.GetBit(0));
            bits.Set(17, Ajuste.Config.AuxOutFlags5.Eletro1_Source.GetBit(0));
            bits.Set(18, Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2.GetBit(0));
            bits.Set(19, Ajuste.Config.AuxOutFlags5.AccSource.GetBit(0));
            bits.Set(20, Ajuste.Config.AuxOutFlags5.GearChange_CutMode.GetBit(1));
            bits.Set(21, Ajuste.Config.AuxOutFlags5.GearChange_CutMode.GetBit(0));
            bits.Set(22, Ajuste.Config.AuxOutFlags5.GearController_CutMode.GetBit(1));
            bits.Set(23, Ajuste.Config.AuxOutFlags5.GearController_CutMode.GetBit(0));
            bits.Set(24, Ajuste.Config.AuxOutFlags5.TwoStepCutMode.GetBit(0));
            bits.Set(25, Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En);
            bits.Set(26, Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource.GetBit(0));
            bits.Set(27, Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError.GetBit(0));
            bits.Set(28, Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError.GetBit(0));
            bits.Set(29, Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On);
            bits.Set(30, Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On);
            bits.Set(31, Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On);
            bits.Set(32, Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On);
            bits.Set(33, Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On);
            bits.Set(34, Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On);
            bits.Set(35, Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc.GetBit(0));
            bits.Set(36, Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En);
            bits.Set(37, Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode.GetBit(0));
            bits.Set(38, Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN);
            bits.Set(39, Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2.GetBit(1));
            bits.Set(40, Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2.GetBit(0));
            bits.Set(41, Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn);
            bits.Set(42, Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn);
            bits.Set(43, Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout);
            bits.Set(44, Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn);
            bits.Set(45, Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn);
            bits.Set(46, Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch);
            bits.Set(47, Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake);
            bits.Set(48, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP);
            bits.Set(49, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN);
            bits.Set(50, Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn);
            bits.Set(51, Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn);
            bits.Set(52, Ajuste.Config.AuxOutFlags5.P2P_En);
            bits.Set(53, Ajuste.Config.AuxOutFlags5.P2P_Button_Inv);
            bits.Set(54, Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En);
            // Same two-bit truncation as the shifter old mode: only the two low bits of
            // Inj_Lambda_GearProt_Mode survive.
            BitArray Inj_Lambda_GearProt_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode) })
            {
                Length = 2
            };
            // High bit first: a mode of 3 sets both positions 55 and 56, and a mode of 1 sets only
            // 56.
            bits.Set(55, Inj_Lambda_GearProt_Mode[1]);
            bits.Set(56, Inj_Lambda_GearProt_Mode[0]);
            bits.Set(57, Ajuste.Config.AuxOutFlags5.ALS_En);
            bits.Set(58, Ajuste.Config.AuxOutFlags5.ALS_EnMode.GetBit(1));
            bits.Set(59, Ajuste.Config.AuxOutFlags5.ALS_EnMode.GetBit(0));
            bits.Set(60, Ajuste.Config.AuxOutFlags5.ALS_BrakeEn);
            bits.Set(61, Ajuste.Config.AuxOutFlags5.ALS_BrakeMode.GetBit(0));
            bits.Set(62, Ajuste.Config.AuxOutFlags5.ALS_ClutchEn);
            bits.Set(63, Ajuste.Config.AuxOutFlags5.ALS_ClutchMode.GetBit(0));
            // All 64 positions are converted in one call, so this block always goes out as a
            // single entry in the buffer.
            raw.Add(bits.FromReverseBitArray());
            return raw;
        }
        /// <summary>
        /// Another fully used 64-position word mixing boolean enables with selectors read through
        /// GetBit. Two-bit selectors follow the same GetBit(1)-then-GetBit(0) order as
        /// AuxOutFlags5. Nitro2_Mode is the widest field, taking positions 60-63 from GetBit(3)
        /// down to GetBit(0).
        /// </summary>
        private ByteArray AuxOutFlags6_GetBuffer()
        {
            ByteArray raw = new ByteArray();
            BitArray bits = new BitArray(64, false);
            bits.Set(0, Ajuste.Config.AuxOutFlags6.ALS_OnStart);
            bits.Set(1, Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En);
            bits.Set(2, Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En);
            bits.Set(3, Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode.GetBit(1));
            bits.Set(4, Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode.GetBit(0));
            bits.Set(5, Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode.GetBit(0));
            bits.Set(6, Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode.GetBit(1));
            bits.Set(7, Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode.GetBit(0));
            bits.Set(8, Ajuste.Config.AuxOutFlags6.ALS_Button_Inv);
            bits.Set(9, Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv);
            bits.Set(10, Ajuste.Config.AuxOutFlags6.ALS_Button_Mode.GetBit(0));
            bits.Set(11, Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos.GetBit(0));
            bits.Set(12, Ajuste.Config.AuxOutFlags6.Accel_Direction.GetBit(0));
            bits.Set(13, Ajuste.Config.AuxOutFlags6.Accel_Signal.GetBit(0));
            bits.Set(14, Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected.GetBit(1));
            bits.Set(15, Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected.GetBit(0));
            bits.Set(16, Ajuste.Config.AuxOutFlags6.RearWheelSideSelected.GetBit(1));
            bits.Set(17, Ajuste.Config.AuxOutFlags6.RearWheelSideSelected.GetBit(0));
            bits.Set(18, Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource.GetBit(1));
            bits.Set(19, Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource.GetBit(0));
            bits.Set(20, Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv);
            bits.Set(21, Ajuste.Config.AuxOutFlags6.AirCompressor_EN);
            bits.Set(22, Ajuste.Config.AuxOutFlags6.AirCompressor_Mode.GetBit(1));
            bits.Set(23, Ajuste.Config.AuxOutFlags6.AirCompressor_Mode.GetBit(0));
            bits.Set(24, Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv);
            bits.Set(25, Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN);
            bits.Set(26, Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En);
            bits.Set(27, Ajuste.Config.AuxOutFlags6.VVT_Source_Select);
            bits.Set(28, Ajuste.Config.AuxOutFlags6.DynamicGapTreshold);
            bits.Set(29, Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En);
            bits.Set(30, Ajuste.Config.AuxOutFlags6.TacoFunction_En);
            bits.Set(31, Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv);
            bits.Set(32, Ajuste.Config.AuxOutFlags6.ExtCtrl_En);
            bits.Set(33, Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En);
            bits.Set(34, Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En);
            bits.Set(35, Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En);
            bits.Set(36, Ajuste.Config.AuxOutFlags6.TacoMode);
            bits.Set(37, Ajuste.Config.AuxOutFlags6.BlipInputMode);
            bits.Set(38, Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act);
            bits.Set(39, Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act);
            bits.Set(40, Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv);
            bits.Set(41, Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv);
            bits.Set(42, Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv);
            bits.Set(43, Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv);
            bits.Set(44, Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv);
            bits.Set(45, Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv);
            bits.Set(46, Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv);
            bits.Set(47, Ajuste.Config.AuxOutFlags6.Alert_Out_Inv);
            bits.Set(48, Ajuste.Config.AuxOutFlags6.TimeBased_Cil_RetardEN);
            bits.Set(49, Ajuste.Config.AuxOutFlags6.TimeBased_Cil_EnrichEN);
            bits.Set(50, Ajuste.Config.AuxOutFlags6.Alert_Out_UntilReset);
            bits.Set(51, Ajuste.Config.AuxOutFlags6.Eletro1_AfterEngineStart_En);
            bits.Set(52, Ajuste.Config.AuxOutFlags6.Eletro2_AfterEngineStart_En);
            bits.Set(53, Ajuste.Config.AuxOutFlags6.AC_Mode.GetBit(1));
            bits.Set(54, Ajuste.Config.AuxOutFlags6.AC_Mode.GetBit(0));
            bits.Set(55, Ajuste.Config.AuxOutFlags6.Shift_Out_Inv);
            bits.Set(56, Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode.GetBit(1));
            bits.Set(57, Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode.GetBit(0));
            bits.Set(58, Ajuste.Config.AuxOutFlags6.FuelCalc_Level_Mode);
            bits.Set(59, Ajuste.Config.AuxOutFlags6.FuelCalc_ResetButton_Inv);
            bits.Set(60, Ajuste.Config.AuxOutFlags6.Nitro2_Mode.GetBit(3));
            bits.Set(61, Ajuste.Config.AuxOutFlags6.Nitro2_Mode.GetBit(2));
            bits.Set(62, Ajuste.Config.AuxOutFlags6.Nitro2_Mode.GetBit(1));
            bits.Set(63, Ajuste.Config.AuxOutFlags6.Nitro2_Mode.GetBit(0));
            raw.Add(bits.FromReverseBitArray());
            return raw;
        }
        /// <summary>
        /// Packs the gear change manager flags into a 32-position word, using positions 0-23 and
        /// leaving 24-31 false. Mode takes three positions, 1-3, from GetBit(2) down to GetBit(0).
        /// Each power-reduction mode field contributes only its GetBit(0).
        /// </summary>
        private ByteArray Gearchgmngr_Flags_GetBuffer()
        {
            ByteArray raw = new ByteArray();
            BitArray bits = new BitArray(32, false);
            bits.Set(0, Ajuste.Config.Gearchgmngr_Flags.Enabled);
            bits.Set(1, Ajuste.Config.Gearchgmngr_Flags.Mode.GetBit(2));
            bits.Set(2, Ajuste.Config.Gearchgmngr_Flags.Mode.GetBit(1));
            bits.Set(3, Ajuste.Config.Gearchgmngr_Flags.Mode.GetBit(0));
            bits.Set(4, Ajuste.Config.Gearchgmngr_Flags.LockTime_EN);
            bits.Set(5, Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En);
            bits.Set(6, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En);
            bits.Set(7, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv);
            bits.Set(8, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En);
            bits.Set(9, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode.GetBit(0));
            bits.Set(10, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En);
            bits.Set(11, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode.GetBit(0));
            bits.Set(12, Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En);
            bits.Set(13, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En);
            bits.Set(14, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv);
            bits.Set(15, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En);
            bits.Set(16, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode.GetBit(0));
            bits.Set(17, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En);
            bits.Set(18, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode.GetBit(0));
            bits.Set(19, Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En);
            bits.Set(20, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En);
            bits.Set(21, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode.GetBit(0));
            bits.Set(22, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En);
            bits.Set(23, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel);
            raw.Add(bits.FromReverseBitArray());
            return raw;
        }

        /// <summary>
        /// Writes four UInt16 values per MAF table entry: Input_Hz, Input_Airflow times 10,
        /// Output_Airflow times 10, and Filter. Entries are emitted in whatever order the table's
        /// Keys enumerate; nothing here sorts them, and the keys themselves are not written.
        /// </summary>
        private ByteArray MAFTable_GetBuffer()
        {
            ByteArray raw = new ByteArray();
            MAFSetupItem aux =null;
            foreach(int key in Ajuste.Config.MAFSetupTable.Table.Keys)
            {
                // Each value is looked up by the key being enumerated, so every entry present in
                // the table is written exactly once.
                aux = Ajuste.Config.MAFSetupTable.Table[key];
                // Convert.ToUInt16 rounds a fractional value to the nearest integer and throws
                // OverflowException for negative or too-large results, so one out-of-range entry
                // stops the whole table.
                raw.Add(Convert.ToUInt16(aux.Input_Hz));
                // Dividing by 0.1 multiplies by ten: an airflow of 12.3 becomes 123, and anything
                // above about 6553.5 overflows UInt16 and throws.
                raw.Add(Convert.ToUInt16(aux.Input_Airflow/0.1));
                raw.Add(Convert.ToUInt16(aux.Output_Airflow / 0.1));
                raw.Add(Convert.ToUInt16(aux.Filter));
            }
            return raw;
        }
        /// <summary>
        /// Two Int16 values, FallTime then HoldTime, each multiplied by 1000 through the division
        /// by 0.001. A FallTime of 0.5 becomes 500, and a time above about 32.767 throws
        /// OverflowException in Convert.ToInt16.
        /// </summary>
        private ByteArray AutoGearboxOutTimeConfig_GetBuffer(Configuration.AutoGearbox.AutoGearboxOutTimeConfig autoGearboxOutTime)
        {
            ByteArray raw = new ByteArray();
            raw.Add(Convert.ToInt16(autoGearboxOutTime.FallTime / 0.001));
            // Written after FallTime, so the two values always appear in this fixed order.
            raw.Add(Convert.ToInt16(autoGearboxOutTime.HoldTime / 0.001));
            return raw;
        }
    }
}
