/*
 * Packs configuration values into ByteArray buffers for Converter_185, with one method per
 * configuration block. Flag blocks read the shared Ajuste.Config object. They set booleans and
 * selected bits of mode values at fixed positions of a zero-filled BitArray, then hand that array
 * to BitMisc.FromReverseBitArray, whose bytes become the buffer. Map blocks repeat this with one
 * 16-position array per item, appended in item order, and the AutoGearbox methods take the block
 * to encode as an argument. Numeric values are scaled and passed through Convert.ToInt16 or
 * Convert.ToUInt16, which round to the nearest integer and throw OverflowException when out of
 * range.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_185 : IConverter
    {

        /// <summary>
        /// Shifter Flags
        /// </summary>
        private ByteArray ShifterFlags_GetBuffer()
        {
            // Builds one 32-position array, all false at first. Positions 0–1 take the old shifter
            // mode, 2–15 take the position-enable and input-inversion flags, 16–19 take the
            // shifter mode, and 20–31 stay false. The positions are the layout that
            // FromReverseBitArray turns into bytes, so moving a Set call changes the encoded
            // result.
            ByteArray bArray = new ByteArray();
            BitArray bitArray = new BitArray(32, false);
            BitArray tempArr;

            // new BitArray(int[]) puts bit 0 of the integer at index 0, so tempArr[1] and
            // tempArr[0] are the two lowest bits of ShifterMode_Old, written high bit first.
            // Example: mode 2 (binary 10) sets position 0 true and position 1 false. Bits above 1
            // are dropped, and a value outside the Int16 range throws in Convert.ToInt16.
            tempArr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode_Old) });
            bitArray.Set(00, tempArr[1]);
            bitArray.Set(01, tempArr[0]);
            bitArray.Set(02, Ajuste.Config.ShifterFlags.Pos_P_En);
            bitArray.Set(03, Ajuste.Config.ShifterFlags.Pos_N_En);
            bitArray.Set(04, Ajuste.Config.ShifterFlags.Pos_R_En);
            bitArray.Set(05, Ajuste.Config.ShifterFlags.Pos_D_En);
            bitArray.Set(06, Ajuste.Config.ShifterFlags.Pos_S_En);
            bitArray.Set(07, Ajuste.Config.ShifterFlags.Pos_1_En);
            bitArray.Set(08, Ajuste.Config.ShifterFlags.Pos_2_En);
            bitArray.Set(09, Ajuste.Config.ShifterFlags.Pos_3_En);
            bitArray.Set(10, Ajuste.Config.ShifterFlags.Pos_4_En);
            bitArray.Set(11, Ajuste.Config.ShifterFlags.In_A_Inv);
            bitArray.Set(12, Ajuste.Config.ShifterFlags.In_B_Inv);
            bitArray.Set(13, Ajuste.Config.ShifterFlags.In_C_Inv);
            bitArray.Set(14, Ajuste.Config.ShifterFlags.In_D_Inv);
            bitArray.Set(15, Ajuste.Config.ShifterFlags.In_PWM_Inv);

            // Same technique with four bits: bit 3 of ShifterMode lands at position 16 and bit 0
            // at position 19. Example: mode 5 (binary 0101) gives false, true, false, true at
            // positions 16 to 19. A value of 16 or more keeps only its low four bits here.
            tempArr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode) });
            bitArray.Set(16, tempArr[3]);
            bitArray.Set(17, tempArr[2]);
            bitArray.Set(18, tempArr[1]);
            bitArray.Set(19, tempArr[0]);

            // How positions become bytes is left entirely to BitMisc.FromReverseBitArray. The same
            // call is used by each flag and map method in this class part, so they all share its
            // layout.
            byte[] b1 = BitMisc.FromReverseBitArray(bitArray);
            bArray.Add(b1);
            return bArray;
        }


        //********************************* ByteArray Shifter_Position_Map *******************************************//        
        /// <summary>
        /// Shifter Position Map
        /// </summary>
        private ByteArray Shifter_Position_Map_GetBuffer()
        {
            // Appends one encoded 16-position array per map item, in array order, so an empty
            // Items array yields an empty buffer. Only positions 0–3 carry the four sensor states;
            // the rest stay false.
            ByteArray bArray = new ByteArray();
            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // A fresh array for each item keeps one item's bits from carrying into the next.
                BitArray bitArray = new BitArray(16, false);
                bitArray.Set(00, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A);
                bitArray.Set(01, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B);
                bitArray.Set(02, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C);
                bitArray.Set(03, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D);

                byte[] b1 = BitMisc.FromReverseBitArray(bitArray);
                bArray.Add(b1);
            }
            return bArray;
        }


        //********************************* ByteArray AutoGearboxFlags *******************************************//        
        /// <summary>
        /// Auto Gearbox Flags
        /// </summary>
        private ByteArray AutoGearboxFlags_GetBuffer()
        {
            // Five flags fill positions 0–4 of a 16-position array, and positions 5–15 stay false.
            ByteArray bArray = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(00, Ajuste.Config.AutoGearboxFlags.Enabled);
            bitArray.Set(01, Ajuste.Config.AutoGearboxFlags.Transbrake_En);
            bitArray.Set(02, Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);
            // Drive1to4_Mode contributes only what BitMisc.GetBit returns for index 0; no other
            // index of that value is read.
            bitArray.Set(03, BitMisc.GetBit(Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode, 0));
            bitArray.Set(04, Ajuste.Config.AutoGearboxFlags.SustainOnTPS);

            byte[] b1 = BitMisc.FromReverseBitArray(bitArray);
            bArray.Add(b1);
            return bArray;
        }

        /// <summary>
        /// Encodes one output configuration chosen by the caller, so the same method serves any
        /// AutoGearboxOutConfig instance. The output is a flag word with Enabled and Inverted at
        /// positions 0 and 1, then Frequency, then RampTime scaled by 1000, always appended in that
        /// order.
        /// </summary>
        private ByteArray AutoGearboxOutConfig_GetBuffer(AutoGearboxOutConfig autoGearboxOut)
        {
            ByteArray bArray = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(00, autoGearboxOut.Enabled);
            bitArray.Set(01, autoGearboxOut.Inverted);
            byte[] b1 = BitMisc.FromReverseBitArray(bitArray);
            bArray.Add(b1);
            // Frequency goes in as an Int16 rounded to the nearest integer, with halves going to
            // the even neighbour. Values above 32767 throw OverflowException.
            bArray.Add(Convert.ToInt16(autoGearboxOut.Frequency));

            // Dividing by 0.001 multiplies by 1000, so a RampTime of 0.25 becomes 250 and 0.0124
            // becomes 12 after rounding. A RampTime above about 32.767 exceeds Int16 and throws
            // OverflowException.
            bArray.Add(Convert.ToInt16(autoGearboxOut.RampTime / 0.001));
            return bArray;
        }

        /// <summary>
        /// Solenoids 1–8 occupy positions 0–7 of a 16-position array, and positions 8–15 stay
        /// false. One encoded array is appended per item, in Items order, so an empty map gives an
        /// empty buffer.
        /// </summary>
        private ByteArray AutoGearboxOutMap_GetBuffer(AutoGearboxOutMap autoGearboxOutMap)
        {
            ByteArray bArray = new ByteArray();
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                BitArray bitArray = new BitArray(16, false);
                bitArray.Set(00, autoGearboxOutMap.Items[i].Solenoid_1);
                bitArray.Set(01, autoGearboxOutMap.Items[i].Solenoid_2);
                bitArray.Set(02, autoGearboxOutMap.Items[i].Solenoid_3);
                bitArray.Set(03, autoGearboxOutMap.Items[i].Solenoid_4);
                bitArray.Set(04, autoGearboxOutMap.Items[i].Solenoid_5);
                bitArray.Set(05, autoGearboxOutMap.Items[i].Solenoid_6);
                bitArray.Set(06, autoGearboxOutMap.Items[i].Solenoid_7);
                bitArray.Set(07, autoGearboxOutMap.Items[i].Solenoid_8);
                byte[] b1 = BitMisc.FromReverseBitArray(bitArray);
                bArray.Add(b1);
            }

            return bArray;
        }

        /// <summary>
        /// Same encoding as AutoGearboxOutMap_GetBuffer, written out for the
        /// AutoGearboxOutIntermMap type. The solenoid map methods share no code, so each carries
        /// its own copy of the position layout.
        /// </summary>
        private ByteArray AutoGearboxOutIntermMap_GetBuffer(AutoGearboxOutIntermMap autoGearboxOutMap)
        {
            ByteArray bArray = new ByteArray();
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                BitArray bitArray = new BitArray(16, false);
                bitArray.Set(00, autoGearboxOutMap.Items[i].Solenoid_1);
                bitArray.Set(01, autoGearboxOutMap.Items[i].Solenoid_2);
                bitArray.Set(02, autoGearboxOutMap.Items[i].Solenoid_3);
                bitArray.Set(03, autoGearboxOutMap.Items[i].Solenoid_4);
                bitArray.Set(04, autoGearboxOutMap.Items[i].Solenoid_5);
                bitArray.Set(05, autoGearboxOutMap.Items[i].Solenoid_6);
                bitArray.Set(06, autoGearboxOutMap.Items[i].Solenoid_7);
                bitArray.Set(07, autoGearboxOutMap.Items[i].Solenoid_8);
                byte[] b1 = BitMisc.FromReverseBitArray(bitArray);
                bArray.Add(b1);
            }

            return bArray;
        }

        /// <summary>
        /// Same solenoid layout for AutoGearboxOutIntermMapFull items. The item count comes only
        /// from Items.Length, so the buffer grows by one encoded array per item.
        /// </summary>
        private ByteArray AutoGearboxOutIntermMapFull_GetBuffer (AutoGearboxOutIntermMapFull autoGearboxOutMap)
        {
            ByteArray bArray = new ByteArray();
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                BitArray bitArray = new BitArray(16, false);
                bitArray.Set(00, autoGearboxOutMap.Items[i].Solenoid_1);
                bitArray.Set(01, autoGearboxOutMap.Items[i].Solenoid_2);
                bitArray.Set(02, autoGearboxOutMap.Items[i].Solenoid_3);
                bitArray.Set(03, autoGearboxOutMap.Items[i].Solenoid_4);
                bitArray.Set(04, autoGearboxOutMap.Items[i].Solenoid_5);
                bitArray.Set(05, autoGearboxOutMap.Items[i].Solenoid_6);
                bitArray.Set(06, autoGearboxOutMap.Items[i].Solenoid_7);
                bitArray.Set(07, autoGearboxOutMap.Items[i].Solenoid_8);
                byte[] b1 = BitMisc.FromReverseBitArray(bitArray);
                bArray.Add(b1);
            }

            return bArray;
        }
        /// <summary>
        /// Auto Gearbox Out Map Transbreak
        /// </summary>
        private ByteArray AutoGearboxOutMap_Transb_GetBuffer(AutoGearboxOutTransbreak autoGearboxOutTransb)
        {
            // Same solenoid layout for the AutoGearboxOutTransbreak map, with one encoded
            // 16-position array per item, in Items order.
            ByteArray bArray = new ByteArray();
            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                BitArray bitArray = new BitArray(16, false);
                bitArray.Set(00, autoGearboxOutTransb.Items[i].Solenoid_1);
                bitArray.Set(01, autoGearboxOutTransb.Items[i].Solenoid_2);
                bitArray.Set(02, autoGearboxOutTransb.Items[i].Solenoid_3);
                bitArray.Set(03, autoGearboxOutTransb.Items[i].Solenoid_4);
                bitArray.Set(04, autoGearboxOutTransb.Items[i].Solenoid_5);
                bitArray.Set(05, autoGearboxOutTransb.Items[i].Solenoid_6);
                bitArray.Set(06, autoGearboxOutTransb.Items[i].Solenoid_7);
                bitArray.Set(07, autoGearboxOutTransb.Items[i].Solenoid_8);
                byte[] b1 = BitMisc.FromReverseBitArray(bitArray);
                bArray.Add(b1);
            }

            return bArray;
        }

        //********************************* ByteArray LockupFlags *******************************************//        
        /// <summary>
        /// Lockup Flags
        /// </summary>
        private ByteArray LockupFlags_GetBuffer()
        {
            // Three flags sit at positions 0–2 of a 16-position array, and the remaining positions
            // stay false.
            ByteArray bArray = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(00, Ajuste.Config.LockupFlags.Enabled);
            bitArray.Set(01, Ajuste.Config.LockupFlags.OutInverted);
            bitArray.Set(02, Ajuste.Config.LockupFlags.LockupOnBrake);
            byte[] b1 = BitMisc.FromReverseBitArray(bitArray);
            bArray.Add(b1);
            return bArray;
        }


        //********************************* ByteArray AuxOutFlags5 *******************************************//        
        /// <summary>
        /// Aux Out Flags 5
        /// </summary>
        private ByteArray AuxOutFlags5_GetBuffer()
        {
            // Fills every one of the 64 positions, so no spare position is left and another flag
            // would need a larger array. Modes with two positions are written with the higher
            // GetBit index first. For example, MapOut_2_Mode index 1 goes to position 1 and index
            // 0 to position 2, matching the tempArr order used for the shifter modes.
            ByteArray bArray = new ByteArray();
            BitArray bitArray = new BitArray(64, false);
            bitArray.Set(00, Ajuste.Config.AuxOutFlags5.MapOut_2_En);
            bitArray.Set(01, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 1));
            bitArray.Set(02, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 0));
            bitArray.Set(03, Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En);
            bitArray.Set(04, Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En);
            bitArray.Set(05, Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput);
            bitArray.Set(06, Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En);
            bitArray.Set(07, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode, 0));
            bitArray.Set(08, Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En);
            bitArray.Set(09, Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override);
            bitArray.Set(10, Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv);
            bitArray.Set(11, Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv);
            bitArray.Set(12, Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv);
            bitArray.Set(13, Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv);
            bitArray.Set(14, Ajuste.Config.AuxOutFlags5.Bracket_Dial_En);
            bitArray.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source, 0));

            bitArray.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source, 0));
            bitArray.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro1_Source, 0));
            bitArray.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
            bitArray.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.AccSource, 0));
            // GearChange_CutMode and GearController_CutMode each take two adjacent positions,
            // 20–21 and 22–23, with the higher index first.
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

            // This mode is split with new BitArray(int[]) rather than GetBit: tempArr[1] goes to
            // position 55 and tempArr[0] to position 56. Example: mode 3 sets both positions, and
            // mode 1 sets only position 56. A negative value is sign-extended to int, so both
            // positions end up set.
            BitArray tempArr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode) });
            bitArray.Set(55, tempArr[1]);
            bitArray.Set(56, tempArr[0]);

            bitArray.Set(57, Ajuste.Config.AuxOutFlags5.ALS_En);
            // ALS_EnMode spans positions 58–59 with the higher index first, while the brake and
            // clutch modes keep only index 0.
            bitArray.Set(58, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 1));
            bitArray.Set(59, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 0));
            bitArray.Set(60, Ajuste.Config.AuxOutFlags5.ALS_BrakeEn);
            bitArray.Set(61, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_BrakeMode, 0));
            bitArray.Set(62, Ajuste.Config.AuxOutFlags5.ALS_ClutchEn);
            bitArray.Set(63, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_ClutchMode, 0));

            byte[] b1 = BitMisc.FromReverseBitArray(bitArray);
            bArray.Add(b1);
            return bArray;
        }


        //********************************* ByteArray AuxOutFlags6 *******************************************//        
        /// <summary>
        /// Aux Out Flags 6
        /// </summary>
        private ByteArray AuxOutFlags6_GetBuffer()
        {
            // Like AuxOutFlags5, this uses all 64 positions of the array. The two-position modes
            // are written higher index first into adjacent positions: ALS_Opening_Mode,
            // Lambda_ALS_Mode, the wheel side selections, AlertMinOilPressRpmSource,
            // AirCompressor_Mode, AC_Mode and FuelCalc_Cons_Mode.
            ByteArray bArray = new ByteArray();
            BitArray bitArray = new BitArray(64, false);
            bitArray.Set(00, Ajuste.Config.AuxOutFlags6.ALS_OnStart);
            bitArray.Set(01, Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En);
            bitArray.Set(02, Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En);
            bitArray.Set(03, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 1));
            bitArray.Set(04, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 0));
            bitArray.Set(05, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode, 0));
            bitArray.Set(06, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 1));
            bitArray.Set(07, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 0));
            bitArray.Set(08, Ajuste.Config.AuxOutFlags6.ALS_Button_Inv);
            bitArray.Set(09, Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv);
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
            // Nitro2_Mode takes the last four positions, GetBit index 3 at position 60 down to
            // index 0 at position 63. This is the same high-first order used for ShifterMode.
            bitArray.Set(60, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 3));
            bitArray.Set(61, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 2));
            bitArray.Set(62, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 1));
            bitArray.Set(63, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 0));

            byte[] b1 = BitMisc.FromReverseBitArray(bitArray);
            bArray.Add(b1);
            return bArray;
        }


        /// <summary>
        /// Gear Change Manager Flags
        /// </summary>
        private ByteArray Gearchgmngr_Flags_GetBuffer()
        {
            // A 32-position array in which positions 24–31 stay false. Mode takes positions 1–3,
            // starting with GetBit index 2. Upshift settings fill positions 5–11 and downshift
            // settings fill 12–23, and each power-reduction mode keeps only index 0.
            ByteArray bArray = new ByteArray();
            BitArray bitArray = new BitArray(32, false);
            bitArray.Set(00, Ajuste.Config.Gearchgmngr_Flags.Enabled);

            bitArray.Set(01, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 2));
            bitArray.Set(02, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 1));
            bitArray.Set(03, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 0));
            bitArray.Set(04, Ajuste.Config.Gearchgmngr_Flags.LockTime_EN);

            bitArray.Set(05, Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En);
            bitArray.Set(06, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En);
            bitArray.Set(07, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv);
            bitArray.Set(08, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En);
            bitArray.Set(09, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode, 0));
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


            byte[] b1 = BitMisc.FromReverseBitArray(bitArray);
            bArray.Add(b1);
            return bArray;
        }
        /// <summary>
        /// MAF Table
        /// </summary>
        private ByteArray MAFTable_GetBuffer()
        {
            // Writes four UInt16 values per table entry: Input_Hz, Input_Airflow times 10,
            // Output_Airflow times 10, then Filter. Entries follow the order in which Table.Keys
            // enumerates them, since nothing here sorts the keys. An empty table gives an empty
            // buffer.
            ByteArray bArray = new ByteArray();
            // item only holds the current entry; each pass replaces it with the value looked up by
            // the current key.
            MAFSetupItem item = null;
            foreach (int key in Ajuste.Config.MAFSetupTable.Table.Keys)
            {
                item = Ajuste.Config.MAFSetupTable.Table[key];
                bArray.Add(Convert.ToUInt16(item.Input_Hz));
                // Dividing by 0.1 multiplies by 10, so an airflow of 12.3 is stored as 123.
                // Convert.ToUInt16 rounds to the nearest integer and throws OverflowException for
                // negative results or results above 65535. That limits airflow to about 6553.5.
                bArray.Add(Convert.ToUInt16(item.Input_Airflow / 0.1));
                bArray.Add(Convert.ToUInt16(item.Output_Airflow / 0.1));
                // Input_Hz and Filter are written unscaled, rounded to the nearest integer, with
                // the same UInt16 range check.
                bArray.Add(Convert.ToUInt16(item.Filter));
            }
            return bArray;
        }
        /// <summary>
        /// Auto Gearbox Out Time Config
        /// </summary>
        private ByteArray AutoGearboxOutTimeConfig_GetBuffer(AutoGearboxOutTimeConfig autoGearboxOutTime)
        {
            // Writes two Int16 values, FallTime then HoldTime, each multiplied by 1000 through the
            // division by 0.001; for example, 0.05 becomes 50. Either time beyond roughly ±32.767
            // makes Convert.ToInt16 throw OverflowException.
            ByteArray bArray = new ByteArray();
            bArray.Add(Convert.ToInt16(autoGearboxOutTime.FallTime / 0.001));
            bArray.Add(Convert.ToInt16(autoGearboxOutTime.HoldTime / 0.001));
            return bArray;
        }

    }
}
