/*
 * Serializes parts of the configuration held in Ajuste.Config into byte buffers: shifter,
 * automatic gearbox, lockup, auxiliary outputs, gear-change manager and the MAF table. Each method
 * builds a new ByteArray and returns it. Flag groups are packed into a fixed-size BitArray at
 * hard-coded positions, then converted to bytes by BitMisc.FromReverseBitArray. Numeric settings
 * are scaled and converted to 16-bit integers. Some methods read Ajuste.Config directly, while
 * others take the configuration object as a parameter so one layout can serve several instances.
 * Nothing is written back to the configuration, so the methods can be called in any order.
 */
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_184 : IConverter
    {

        /// <summary>
        /// Packs the shifter flags into one 32-bit word: a two-bit legacy mode, nine
        /// position-enable flags, five input-inversion flags and a four-bit mode. Bits 20 to 31 are
        /// left false.
        /// </summary>
        private FTManager_Bll.Util.ByteArray ShifterFlags_GetBuffer()
        {
            FTManager_Bll.Util.ByteArray buffer = new FTManager_Bll.Util.ByteArray();

            // The width is fixed at 32 so the output size does not depend on how many flags are
            // set. Unused positions stay false.
            BitArray array = new BitArray(32, false);

            // A BitArray built from an int array puts the least significant bit of the value at
            // index 0. Convert.ToInt16 throws OverflowException for values outside the Int16
            // range. Only indices 0 and 1 are read, so higher bits of the mode are dropped.
            BitArray ShifterMode_Old = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode_Old) });

            // The two mode bits are stored high bit first. For example, ShifterMode_Old = 2
            // (binary 10) gives position 0 = true and position 1 = false.
            array.Set(0, ShifterMode_Old[1]);
            array.Set(1, ShifterMode_Old[0]);

            array.Set(2, Ajuste.Config.ShifterFlags.Pos_P_En);
            array.Set(3, Ajuste.Config.ShifterFlags.Pos_N_En);
            array.Set(4, Ajuste.Config.ShifterFlags.Pos_R_En);
            array.Set(5, Ajuste.Config.ShifterFlags.Pos_D_En);
            array.Set(6, Ajuste.Config.ShifterFlags.Pos_S_En);
            array.Set(7, Ajuste.Config.ShifterFlags.Pos_1_En);
            array.Set(8, Ajuste.Config.ShifterFlags.Pos_2_En);
            array.Set(9, Ajuste.Config.ShifterFlags.Pos_3_En);
            array.Set(10, Ajuste.Config.ShifterFlags.Pos_4_En);
            array.Set(11, Ajuste.Config.ShifterFlags.In_A_Inv);
            array.Set(12, Ajuste.Config.ShifterFlags.In_B_Inv);
            array.Set(13, Ajuste.Config.ShifterFlags.In_C_Inv);
            array.Set(14, Ajuste.Config.ShifterFlags.In_D_Inv);
            array.Set(15, Ajuste.Config.ShifterFlags.In_PWM_Inv);

            // Same conversion as the legacy mode, but four low bits of ShifterMode are read.
            BitArray ShifterMode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode) });

            // Stored high bit first at positions 16 to 19. For example, ShifterMode = 5 (binary
            // 0101) gives 16 = false, 17 = true, 18 = false, 19 = true. A value of 16 or more
            // loses its upper bits.
            array.Set(16, ShifterMode[3]);
            array.Set(17, ShifterMode[2]);
            array.Set(18, ShifterMode[1]);
            array.Set(19, ShifterMode[0]);

            // The positions set above are the indices passed to this helper. Moving any Set call
            // to another index changes the packed layout.
            byte[] bytes = BitMisc.FromReverseBitArray(array);

            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Emits one 16-bit flag record per map item, in array order, with the four sensor states
        /// at positions 0 to 3 and the rest false. An empty Items array gives an empty buffer. A
        /// null Items array throws NullReferenceException at the Length check.
        /// </summary>
        private FTManager_Bll.Util.ByteArray Shifter_Position_Map_GetBuffer()
        {
            FTManager_Bll.Util.ByteArray buffer = new FTManager_Bll.Util.ByteArray();

            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                BitArray array = new BitArray(16, false);

                array.Set(0, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A);
                array.Set(1, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B);
                array.Set(2, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C);
                array.Set(3, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D);

                byte[] bytes = BitMisc.FromReverseBitArray(array);

                buffer.Add(bytes);
            }

            return buffer;
        }

        /// <summary>
        /// Packs five automatic-gearbox flags into a 16-bit word. Only index 0 of Drive1to4_Mode is
        /// taken, so the mode occupies a single position (3).
        /// </summary>
        private FTManager_Bll.Util.ByteArray AutoGearboxFlags_GetBuffer()
        {
            FTManager_Bll.Util.ByteArray buffer = new FTManager_Bll.Util.ByteArray();

            BitArray array = new BitArray(16, false);

            array.Set(0, Ajuste.Config.AutoGearboxFlags.Enabled);
            array.Set(1, Ajuste.Config.AutoGearboxFlags.Transbrake_En);
            array.Set(2, Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);
            array.Set(3, BitMisc.GetBit(Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode, 0));
            array.Set(4, Ajuste.Config.AutoGearboxFlags.SustainOnTPS);

            byte[] bytes = BitMisc.FromReverseBitArray(array);

            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Takes the output configuration as a parameter so the same layout works for any output
        /// instance. The buffer holds a 16-bit flag word (Enabled at 0, Inverted at 1), then
        /// Frequency as Int16, then RampTime scaled by 1000.
        /// </summary>
        private FTManager_Bll.Util.ByteArray AutoGearboxOutConfig_GetBuffer(AutoGearboxOutConfig autoGearboxOut)
        {
            FTManager_Bll.Util.ByteArray buffer = new FTManager_Bll.Util.ByteArray();

            BitArray array = new BitArray(16, false);

            array.Set(0, autoGearboxOut.Enabled);
            array.Set(1, autoGearboxOut.Inverted);

            byte[] bytes = BitMisc.FromReverseBitArray(array);

            buffer.Add(bytes);
            // Convert.ToInt16 rounds a fractional value to the nearest integer, with ties going to
            // even. It throws OverflowException above 32767 or below -32768.
            buffer.Add(Convert.ToInt16(autoGearboxOut.Frequency));
            // Dividing by 0.001 turns RampTime into thousandths. For example, 0.25 gives 249.99…
            // in floating point, which Convert.ToInt16 rounds to 250. Values above 32.767
            // overflow.
            buffer.Add(Convert.ToInt16(autoGearboxOut.RampTime / 0.001));

            return buffer;
        }

        /// <summary>
        /// Writes one 16-bit record per map item, with solenoids 1 to 8 at positions 0 to 7 and
        /// positions 8 to 15 false. The next three methods produce the same record layout for their
        /// own map types. An empty map yields an empty buffer.
        /// </summary>
        private FTManager_Bll.Util.ByteArray AutoGearboxOutMap_GetBuffer(AutoGearboxOutMap autoGearboxOutMap)
        {
            FTManager_Bll.Util.ByteArray buffer = new FTManager_Bll.Util.ByteArray();

            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                BitArray array = new BitArray(16, false);

                array.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                array.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                array.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                array.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                array.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                array.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                array.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                array.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);

                byte[] bytes = BitMisc.FromReverseBitArray(array);

                buffer.Add(bytes);
            }

            return buffer;
        }

        /// <summary>
        /// Same per-item layout as AutoGearboxOutMap_GetBuffer, applied to the intermediate map
        /// type.
        /// </summary>
        private FTManager_Bll.Util.ByteArray AutoGearboxOutIntermMap_GetBuffer(AutoGearboxOutIntermMap autoGearboxOutMap)
        {
            FTManager_Bll.Util.ByteArray buffer = new FTManager_Bll.Util.ByteArray();

            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                BitArray array = new BitArray(16, false);

                array.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                array.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                array.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                array.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                array.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                array.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                array.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                array.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);

                byte[] bytes = BitMisc.FromReverseBitArray(array);

                buffer.Add(bytes);
            }

            return buffer;
        }

        /// <summary>
        /// Same per-item layout, applied to the full intermediate map type.
        /// </summary>
        private FTManager_Bll.Util.ByteArray AutoGearboxOutIntermMapFull_GetBuffer(AutoGearboxOutIntermMapFull autoGearboxOutMap)
        {
            FTManager_Bll.Util.ByteArray buffer = new FTManager_Bll.Util.ByteArray();

            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                BitArray array = new BitArray(16, false);

                array.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                array.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                array.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                array.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                array.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                array.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                array.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                array.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);

                byte[] bytes = BitMisc.FromReverseBitArray(array);

                buffer.Add(bytes);
            }

            return buffer;
        }

        /// <summary>
        /// Same per-item layout, applied to the transbrake map. Items are written in array order.
        /// </summary>
        private FTManager_Bll.Util.ByteArray AutoGearboxOutMap_Transb_GetBuffer(AutoGearboxOutTransbreak autoGearboxOutTransb)
        {
            FTManager_Bll.Util.ByteArray buffer = new FTManager_Bll.Util.ByteArray();

            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                BitArray array = new BitArray(16, false);

                array.Set(0, autoGearboxOutTransb.Items[i].Solenoid_1);
                array.Set(1, autoGearboxOutTransb.Items[i].Solenoid_2);
                array.Set(2, autoGearboxOutTransb.Items[i].Solenoid_3);
                array.Set(3, autoGearboxOutTransb.Items[i].Solenoid_4);
                array.Set(4, autoGearboxOutTransb.Items[i].Solenoid_5);
                array.Set(5, autoGearboxOutTransb.Items[i].Solenoid_6);
                array.Set(6, autoGearboxOutTransb.Items[i].Solenoid_7);
                array.Set(7, autoGearboxOutTransb.Items[i].Solenoid_8);

                byte[] bytes = BitMisc.FromReverseBitArray(array);

                buffer.Add(bytes);
            }

            return buffer;
        }

        /// <summary>
        /// Packs the three lockup flags at positions 0 to 2 of a 16-bit word; the other positions
        /// stay false.
        /// </summary>
        private FTManager_Bll.Util.ByteArray LockupFlags_GetBuffer()
        {
            FTManager_Bll.Util.ByteArray buffer = new FTManager_Bll.Util.ByteArray();

            BitArray array = new BitArray(16, false);

            array.Set(0, Ajuste.Config.LockupFlags.Enabled);
            array.Set(1, Ajuste.Config.LockupFlags.OutInverted);
            array.Set(2, Ajuste.Config.LockupFlags.LockupOnBrake);

            byte[] bytes = BitMisc.FromReverseBitArray(array);

            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Fills all 64 positions of the word, so adding a flag here means widening the array or
        /// reusing a position. Multi-bit modes read through BitMisc.GetBit pass the higher index
        /// first (1 before 0). This matches the high-bit-first order used for the BitArray-based
        /// mode fields.
        /// </summary>
        private FTManager_Bll.Util.ByteArray AuxOutFlags5_GetBuffer()
        {
            FTManager_Bll.Util.ByteArray buffer = new FTManager_Bll.Util.ByteArray();

            BitArray array = new BitArray(64, false);

            array.Set(0, Ajuste.Config.AuxOutFlags5.MapOut_2_En);
            // The index-1 value of MapOut_2_Mode goes to position 1 and the index-0 value to
            // position 2.
            array.Set(1, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 1));
            array.Set(2, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 0));
            array.Set(3, Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En);
            array.Set(4, Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En);
            array.Set(5, Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput);
            array.Set(6, Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En);
            array.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode, 0));
            array.Set(8, Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En);
            array.Set(9, Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override);
            array.Set(10, Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv);
            array.Set(11, Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv);
            array.Set(12, Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv);
            array.Set(13, Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv);
            array.Set(14, Ajuste.Config.AuxOutFlags5.Bracket_Dial_En);
            array.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source, 0));
            array.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source, 0));
            array.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro1_Source, 0));
            array.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
            array.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.AccSource, 0));
            // GearChange_CutMode and GearController_CutMode each take two positions, with index 1
            // before index 0.
            array.Set(20, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 1));
            array.Set(21, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 0));
            array.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 1));
            array.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 0));
            array.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStepCutMode, 0));
            array.Set(25, Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En);
            array.Set(26, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource, 0));
            array.Set(27, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError, 0));
            array.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError, 0));
            array.Set(29, Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On);
            array.Set(30, Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On);
            array.Set(31, Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On);
            array.Set(32, Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On);
            array.Set(33, Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On);
            array.Set(34, Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On);
            array.Set(35, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc, 0));
            array.Set(36, Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En);
            array.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode, 0));
            array.Set(38, Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN);
            // Positions 39 and 40 take indices 1 and 0 of Eletro2_Source_old2.
            array.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 1));
            array.Set(40, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
            array.Set(41, Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn);
            array.Set(42, Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn);
            array.Set(43, Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout);
            array.Set(44, Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn);
            array.Set(45, Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn);
            array.Set(46, Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch);
            array.Set(47, Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake);
            array.Set(48, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP);
            array.Set(49, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN);
            array.Set(50, Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn);
            array.Set(51, Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn);
            array.Set(52, Ajuste.Config.AuxOutFlags5.P2P_En);
            array.Set(53, Ajuste.Config.AuxOutFlags5.P2P_Button_Inv);
            array.Set(54, Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En);

            // Converted through an int-backed BitArray like the shifter modes. Indices 1 and 0 go
            // to positions 55 and 56, high bit first. For example, a mode of 1 sets 55 = false and
            // 56 = true.
            BitArray Inj_Lambda_GearProt_Mode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode) });

            array.Set(55, Inj_Lambda_GearProt_Mode[1]);
            array.Set(56, Inj_Lambda_GearProt_Mode[0]);
            array.Set(57, Ajuste.Config.AuxOutFlags5.ALS_En);
            // ALS_EnMode takes two positions (58, 59), high index first. The brake and clutch
            // modes that follow take one position each.
            array.Set(58, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 1));
            array.Set(59, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 0));
            array.Set(60, Ajuste.Config.AuxOutFlags5.ALS_BrakeEn);
            array.Set(61, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_BrakeMode, 0));
            array.Set(62, Ajuste.Config.AuxOutFlags5.ALS_ClutchEn);
            array.Set(63, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_ClutchMode, 0));

            byte[] bytes = BitMisc.FromReverseBitArray(array);

            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Second 64-bit flag word; every position from 0 to 63 is assigned. Two-bit modes
        /// (ALS_Opening_Mode, Lambda_ALS_Mode, wheel sides, AlertMinOilPressRpmSource,
        /// AirCompressor_Mode, AC_Mode, FuelCalc_Cons_Mode) take index 1 then index 0 on
        /// consecutive positions.
        /// </summary>
        private FTManager_Bll.Util.ByteArray AuxOutFlags6_GetBuffer()
        {
            FTManager_Bll.Util.ByteArray buffer = new FTManager_Bll.Util.ByteArray();

            BitArray array = new BitArray(64, false);

            array.Set(0, Ajuste.Config.AuxOutFlags6.ALS_OnStart);
            array.Set(1, Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En);
            array.Set(2, Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En);
            array.Set(3, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 1));
            array.Set(4, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 0));
            array.Set(5, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode, 0));
            array.Set(6, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 1));
            array.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 0));
            array.Set(8, Ajuste.Config.AuxOutFlags6.ALS_Button_Inv);
            array.Set(9, Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv);
            array.Set(10, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Button_Mode, 0));
            array.Set(11, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos, 0));
            array.Set(12, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Direction, 0));
            array.Set(13, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Signal, 0));
            // The front and rear wheel side selections each occupy two positions, 14–15 and 16–17,
            // with the higher index first.
            array.Set(14, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 1));
            array.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 0));
            array.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 1));
            array.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 0));
            array.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 1));
            array.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 0));
            array.Set(20, Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv);
            array.Set(21, Ajuste.Config.AuxOutFlags6.AirCompressor_EN);
            array.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 1));
            array.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 0));
            array.Set(24, Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv);
            array.Set(25, Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN);
            array.Set(26, Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En);
            array.Set(27, Ajuste.Config.AuxOutFlags6.VVT_Source_Select);
            array.Set(28, Ajuste.Config.AuxOutFlags6.DynamicGapTreshold);
            array.Set(29, Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En);
            array.Set(30, Ajuste.Config.AuxOutFlags6.TacoFunction_En);
            array.Set(31, Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv);
            array.Set(32, Ajuste.Config.AuxOutFlags6.ExtCtrl_En);
            array.Set(33, Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En);
            array.Set(34, Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En);
            array.Set(35, Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En);
            array.Set(36, Ajuste.Config.AuxOutFlags6.TacoMode);
            array.Set(37, Ajuste.Config.AuxOutFlags6.BlipInputMode);
            array.Set(38, Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act);
            array.Set(39, Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act);
            array.Set(40, Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv);
            array.Set(41, Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv);
            array.Set(42, Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv);
            array.Set(43, Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv);
            array.Set(44, Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv);
            array.Set(45, Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv);
            array.Set(46, Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv);
            array.Set(47, Ajuste.Config.AuxOutFlags6.Alert_Out_Inv);
            array.Set(48, Ajuste.Config.AuxOutFlags6.TimeBased_Cil_RetardEN);
            array.Set(49, Ajuste.Config.AuxOutFlags6.TimeBased_Cil_EnrichEN);
            array.Set(50, Ajuste.Config.AuxOutFlags6.Alert_Out_UntilReset);
            array.Set(51, Ajuste.Config.AuxOutFlags6.Eletro1_AfterEngineStart_En);
            array.Set(52, Ajuste.Config.AuxOutFlags6.Eletro2_AfterEngineStart_En);
            array.Set(53, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AC_Mode, 1));
            array.Set(54, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AC_Mode, 0));
            array.Set(55, Ajuste.Config.AuxOutFlags6.Shift_Out_Inv);
            array.Set(56, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode, 1));
            array.Set(57, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode, 0));
            array.Set(58, Ajuste.Config.AuxOutFlags6.FuelCalc_Level_Mode);
            array.Set(59, Ajuste.Config.AuxOutFlags6.FuelCalc_ResetButton_Inv);
            // Nitro2_Mode takes the last four positions, with index 3 at 60 down to index 0 at 63.
            // Only indices 0 to 3 are read.
            array.Set(60, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 3));
            array.Set(61, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 2));
            array.Set(62, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 1));
            array.Set(63, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 0));

            byte[] bytes = BitMisc.FromReverseBitArray(array);

            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Packs the gear-change manager flags into a 32-bit word using positions 0 to 23. Mode is
        /// three bits wide and the power-reduction modes one bit each.
        /// </summary>
        private FTManager_Bll.Util.ByteArray Gearchgmngr_Flags_GetBuffer()
        {
            FTManager_Bll.Util.ByteArray buffer = new FTManager_Bll.Util.ByteArray();

            BitArray array = new BitArray(32, false);

            array.Set(0, Ajuste.Config.Gearchgmngr_Flags.Enabled);
            // Mode indices 2, 1, 0 go to positions 1, 2, 3, high first. For example, a mode of 6
            // read bitwise (binary 110) would give 1 = true, 2 = true, 3 = false.
            array.Set(1, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 2));
            array.Set(2, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 1));
            array.Set(3, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 0));
            array.Set(4, Ajuste.Config.Gearchgmngr_Flags.LockTime_EN);
            array.Set(5, Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En);
            array.Set(6, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En);
            array.Set(7, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv);
            array.Set(8, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En);
            array.Set(9, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode, 0));
            array.Set(10, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En);
            array.Set(11, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode, 0));
            array.Set(12, Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En);
            array.Set(13, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En);
            array.Set(14, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv);
            array.Set(15, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En);
            array.Set(16, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode, 0));
            array.Set(17, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En);
            array.Set(18, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode, 0));
            array.Set(19, Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En);
            array.Set(20, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En);
            array.Set(21, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode, 0));
            array.Set(22, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En);
            array.Set(23, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel);

            byte[] bytes = BitMisc.FromReverseBitArray(array);

            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Writes four UInt16 values per table entry in the order Input_Hz, Input_Airflow,
        /// Output_Airflow, Filter. Entries follow the enumeration order of Table.Keys, so the
        /// output order is whatever that collection yields. An empty table gives an empty buffer.
        /// </summary>
        private FTManager_Bll.Util.ByteArray MAFTable_GetBuffer()
        {
            FTManager_Bll.Util.ByteArray buffer = new FTManager_Bll.Util.ByteArray();

            MAFSetupItem item = null;

            foreach (int key in Ajuste.Config.MAFSetupTable.Table.Keys)
            {
                // The lookup uses each key from the enumeration, so it always finds an entry while
                // the table is not modified during the loop.
                item = Ajuste.Config.MAFSetupTable.Table[key];

                // Convert.ToUInt16 throws OverflowException for negative values or values above
                // 65535. Fractional inputs are rounded.
                buffer.Add(Convert.ToUInt16(item.Input_Hz));
                // Both airflow values are stored in tenths. For example, 12.3 becomes 123, and the
                // upper limit before overflow is 6553.5.
                buffer.Add(Convert.ToUInt16(item.Input_Airflow / 0.1));
                buffer.Add(Convert.ToUInt16(item.Output_Airflow / 0.1));
                buffer.Add(Convert.ToUInt16(item.Filter));
            }

            return buffer;
        }

        /// <summary>
        /// Emits two Int16 values, FallTime then HoldTime, each scaled to thousandths.
        /// </summary>
        private FTManager_Bll.Util.ByteArray AutoGearboxOutTimeConfig_GetBuffer(AutoGearboxOutTimeConfig autoGearboxOutTime)
        {
            FTManager_Bll.Util.ByteArray buffer = new FTManager_Bll.Util.ByteArray();

            // For example, a FallTime of 0.05 gives 50 after rounding. Times above 32.767 or below
            // -32.768 make Convert.ToInt16 throw.
            buffer.Add(Convert.ToInt16(autoGearboxOutTime.FallTime / 0.001));
            buffer.Add(Convert.ToInt16(autoGearboxOutTime.HoldTime / 0.001));

            return buffer;
        }
    }
}
