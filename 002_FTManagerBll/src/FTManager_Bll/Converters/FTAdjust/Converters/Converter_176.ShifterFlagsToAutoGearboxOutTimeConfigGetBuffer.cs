/*
 * Turns parts of the adjustment configuration into ByteArray buffers with a fixed binary layout.
 * The data comes from Ajuste.Config or from gearbox output objects passed in. Flag groups are
 * packed as booleans and selected mode bits at fixed positions in a 16-, 32- or 64-bit BitArray,
 * which goes to BitMisc.FromReverseBitArray, and the resulting bytes are appended. Table methods
 * repeat this per item, or append numeric words per item, in the order the items are enumerated.
 * Scaled numbers go through Convert.ToInt16 or Convert.ToUInt16, which round to nearest (ties to
 * even) and throw OverflowException when the result is out of range. Each method builds its own
 * buffer and only reads configuration, so call order does not change the output, but every bit
 * position and every Add order is part of the layout.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_176 : IConverter
    {

        #region Get_ADJUST_ByteArray

        /// <summary>
        /// Packs the shifter flags into a 32-bit field: positions 0–1 hold the shifter mode, 2–10
        /// the per-position enables and 11–15 the input inversions. Positions 16–31 are never set
        /// and stay false.
        /// </summary>
        private ByteArray ShifterFlags_GetBuffer()
        {
            // A fresh buffer per call means the returned bytes hold only this group and can be
            // appended wherever the layout needs them.
            ByteArray byteArray = new ByteArray();
            BitArray bitArray = new BitArray(32);
            // Putting the mode into a one-element int array makes BitArray expose its binary
            // digits, with index 0 as the least significant. Only the two lowest digits are read
            // below, so mode values above 3 lose their higher digits.
            BitArray bitArray2 = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode) });

            // The higher digit goes first. For a mode of 2 (binary 10), position 0 becomes true
            // and position 1 false; for a mode of 1, position 0 is false and position 1 true.
            bitArray.Set(0, bitArray2[1]);
            bitArray.Set(1, bitArray2[0]);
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

            // How bit positions map onto bytes is decided by BitMisc.FromReverseBitArray, so the
            // positions set above only describe the layout together with that helper.
            byte[] array = BitMisc.FromReverseBitArray(bitArray);
            byteArray.Add(array);

            return byteArray;
        }

        /// <summary>
        /// Emits one 16-bit block per map item, in array order. Only positions 0–3 carry the four
        /// position-sensor states and positions 4–15 stay false. The length grows with the item
        /// count and is not fixed here; an empty Items array gives an empty buffer.
        /// </summary>
        private ByteArray Shifter_Position_Map_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                var shifter_Position_Map_Item = Ajuste.Config.Shifter_Position_Map.Items[i];

                BitArray bitArray = new BitArray(16);
                bitArray.Set(0, shifter_Position_Map_Item.PosSensor_A);
                bitArray.Set(1, shifter_Position_Map_Item.PosSensor_B);
                bitArray.Set(2, shifter_Position_Map_Item.PosSensor_C);
                bitArray.Set(3, shifter_Position_Map_Item.PosSensor_D);

                byte[] array = BitMisc.FromReverseBitArray(bitArray);
                byteArray.Add(array);
            }
            return byteArray;
        }

        /// <summary>
        /// Packs the automatic gearbox flags into 16 bits. Positions 0–4 are used and positions
        /// 5–15 stay false.
        /// </summary>
        private ByteArray AutoGearboxFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            BitArray bitArray = new BitArray(16);
            bitArray.Set(0, Ajuste.Config.AutoGearboxFlags.Enabled);
            bitArray.Set(1, Ajuste.Config.AutoGearboxFlags.Transbrake_En);
            bitArray.Set(2, Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);
            // Only index 0 of Drive1to4_Mode is asked from BitMisc.GetBit, so this mode travels as
            // a single position. Anything it holds beyond that index is not written.
            bitArray.Set(3, BitMisc.GetBit(Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode, 0));
            bitArray.Set(4, Ajuste.Config.AutoGearboxFlags.SustainOnTPS);

            byte[] array = BitMisc.FromReverseBitArray(bitArray);
            byteArray.Add(array);

            return byteArray;
        }

        /// <summary>
        /// Writes three parts in order: a 16-bit flags block with enabled at position 0 and
        /// inverted at position 1, then the frequency, then the ramp time. A reader must consume
        /// them in the same order.
        /// </summary>
        private ByteArray AutoGearboxOutConfig_GetBuffer(AutoGearboxOutConfig autoGearboxOut)
        {
            ByteArray byteArray = new ByteArray();

            BitArray bitArray = new BitArray(16);
            bitArray.Set(0, autoGearboxOut.Enabled);
            bitArray.Set(1, autoGearboxOut.Inverted);
            
            byte[] array = BitMisc.FromReverseBitArray(bitArray);
            byteArray.Add(array);

            // If Frequency is fractional, Convert.ToInt16 rounds it to the nearest whole number.
            // It throws when the value falls outside the Int16 range.
            byteArray.Add(Convert.ToInt16(autoGearboxOut.Frequency));
            // Dividing by 0.001 scales by 1000, so a RampTime of 0.25 is written as 250. A
            // RampTime above about 32.767 pushes the result past 32767 and makes the conversion
            // throw.
            byteArray.Add(Convert.ToInt16(autoGearboxOut.RampTime / 0.001));

            return byteArray;
        }

        /// <summary>
        /// Turns each map item into one 16-bit block, with solenoids 1–8 at positions 0–7 and
        /// positions 8–15 left false. Blocks follow item order, and the buffer length is the item
        /// count times the block size.
        /// </summary>
        private ByteArray AutoGearboxOutMap_GetBuffer(AutoGearboxOutMap autoGearboxOutMap)
        {
            ByteArray byteArray = new ByteArray();
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                var autoGearboxOutMap_Item = autoGearboxOutMap.Items[i];

                BitArray bitArray = new BitArray(16);
                bitArray.Set(0, autoGearboxOutMap_Item.Solenoid_1);
                bitArray.Set(1, autoGearboxOutMap_Item.Solenoid_2);
                bitArray.Set(2, autoGearboxOutMap_Item.Solenoid_3);
                bitArray.Set(3, autoGearboxOutMap_Item.Solenoid_4);
                bitArray.Set(4, autoGearboxOutMap_Item.Solenoid_5);
                bitArray.Set(5, autoGearboxOutMap_Item.Solenoid_6);
                bitArray.Set(6, autoGearboxOutMap_Item.Solenoid_7);
                bitArray.Set(7, autoGearboxOutMap_Item.Solenoid_8);

                byte[] array = BitMisc.FromReverseBitArray(bitArray);
                byteArray.Add(array);
            }
            return byteArray;
        }

        /// <summary>
        /// Produces the same per-item solenoid layout as AutoGearboxOutMap_GetBuffer, but for the
        /// intermediate map type. The two methods are separate, so a layout change made in one does
        /// not reach the other.
        /// </summary>
        private ByteArray AutoGearboxOutIntermMap_GetBuffer(AutoGearboxOutIntermMap autoGearboxOutMap)
        {
            ByteArray byteArray = new ByteArray();
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                var autoGearboxOutMap_Item = autoGearboxOutMap.Items[i];

                BitArray bitArray = new BitArray(16);
                bitArray.Set(0, autoGearboxOutMap_Item.Solenoid_1);
                bitArray.Set(1, autoGearboxOutMap_Item.Solenoid_2);
                bitArray.Set(2, autoGearboxOutMap_Item.Solenoid_3);
                bitArray.Set(3, autoGearboxOutMap_Item.Solenoid_4);
                bitArray.Set(4, autoGearboxOutMap_Item.Solenoid_5);
                bitArray.Set(5, autoGearboxOutMap_Item.Solenoid_6);
                bitArray.Set(6, autoGearboxOutMap_Item.Solenoid_7);
                bitArray.Set(7, autoGearboxOutMap_Item.Solenoid_8);

                byte[] array = BitMisc.FromReverseBitArray(bitArray);
                byteArray.Add(array);
            }
            return byteArray;
        }

        /// <summary>
        /// Same eight-solenoid block per item again, here over the list of the
        /// AutoGearboxOutTransbreak object passed in. An empty list yields an empty buffer.
        /// </summary>
        private ByteArray AutoGearboxOutMap_Transb_GetBuffer(AutoGearboxOutTransbreak autoGearboxOutTransb)
        {
            ByteArray byteArray = new ByteArray();
            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                var autoGearboxOutMap_Item = autoGearboxOutTransb.Items[i];

                BitArray bitArray = new BitArray(16);
                bitArray.Set(0, autoGearboxOutMap_Item.Solenoid_1);
                bitArray.Set(1, autoGearboxOutMap_Item.Solenoid_2);
                bitArray.Set(2, autoGearboxOutMap_Item.Solenoid_3);
                bitArray.Set(3, autoGearboxOutMap_Item.Solenoid_4);
                bitArray.Set(4, autoGearboxOutMap_Item.Solenoid_5);
                bitArray.Set(5, autoGearboxOutMap_Item.Solenoid_6);
                bitArray.Set(6, autoGearboxOutMap_Item.Solenoid_7);
                bitArray.Set(7, autoGearboxOutMap_Item.Solenoid_8);

                byte[] array = BitMisc.FromReverseBitArray(bitArray);
                byteArray.Add(array);
            }
            return byteArray;
        }

        /// <summary>
        /// Packs the three lockup flags into positions 0–2 of a 16-bit field. Positions 3–15 stay
        /// false.
        /// </summary>
        private ByteArray LockupFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            BitArray bitArray = new BitArray(16);
            bitArray.Set(0, Ajuste.Config.LockupFlags.Enabled);
            bitArray.Set(1, Ajuste.Config.LockupFlags.OutInverted);
            bitArray.Set(2, Ajuste.Config.LockupFlags.LockupOnBrake);

            byte[] array = BitMisc.FromReverseBitArray(bitArray);
            byteArray.Add(array);

            return byteArray;
        }

        /// <summary>
        /// Fills all 64 positions, 0 through 63, so a new flag cannot be added here without moving
        /// existing ones or widening the field.
        /// </summary>
        private ByteArray AuxOutFlags5_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            BitArray bitArray = new BitArray(64);
            bitArray.Set(0, Ajuste.Config.AuxOutFlags5.MapOut_2_En);
            // BitMisc.GetBit is asked for index 1 before index 0, so the higher index of a
            // two-field mode lands at the lower position. Every multi-position mode in this method
            // and the next follows the same order.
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
            // Only index 0 of Eletro2_Source_old2 is written here. Its indexes 1 and 0 are written
            // again at positions 39 and 40, so index 0 appears twice in this field.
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
            // Inj_Lambda_GearProt_Mode is unpacked through an int-backed BitArray, as the shifter
            // mode is, rather than through GetBit. Only its two lowest binary digits are used.
            BitArray bitArray2 = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode) });
            // The higher digit goes to position 55 and the lower to 56. A mode of 1 gives false at
            // 55 and true at 56; a mode of 3 gives true at both.
            bitArray.Set(55, bitArray2[1]);
            bitArray.Set(56, bitArray2[0]);
            bitArray.Set(57, Ajuste.Config.AuxOutFlags5.ALS_En);
            bitArray.Set(58, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 1));
            bitArray.Set(59, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 0));
            bitArray.Set(60, Ajuste.Config.AuxOutFlags5.ALS_BrakeEn);
            bitArray.Set(61, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_BrakeMode, 0));
            bitArray.Set(62, Ajuste.Config.AuxOutFlags5.ALS_ClutchEn);
            bitArray.Set(63, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_ClutchMode, 0));

            byte[] array = BitMisc.FromReverseBitArray(bitArray);
            byteArray.Add(array);

            return byteArray;
        }

        /// <summary>
        /// Also fills all 64 positions, mixing plain booleans with mode fields that take two or
        /// four positions each.
        /// </summary>
        private ByteArray AuxOutFlags6_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            BitArray bitArray = new BitArray(64);
            bitArray.Set(0, Ajuste.Config.AuxOutFlags6.ALS_OnStart);
            bitArray.Set(1, Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En);
            bitArray.Set(2, Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En);
            // ALS_Opening_Mode takes two positions, index 1 first. ALS_Cutoff_Mode that follows
            // contributes only its index 0.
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
            // Alert_Out_UntilReset sits between the cylinder-based and the electro flags. It is
            // not next to Alert_Out_Inv at position 47, so neighbouring names do not mean
            // neighbouring positions.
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
            // Nitro2_Mode is the only four-position field. Indexes 3 down to 0 fill positions 60
            // to 63, which end the field.
            bitArray.Set(60, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 3));
            bitArray.Set(61, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 2));
            bitArray.Set(62, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 1));
            bitArray.Set(63, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 0));

            byte[] array = BitMisc.FromReverseBitArray(bitArray);
            byteArray.Add(array);

            return byteArray;
        }

        /// <summary>
        /// Packs the gear change manager flags into a 32-bit field. Positions 0–23 are used and
        /// positions 24–31 stay false.
        /// </summary>
        private ByteArray Gearchgmngr_Flags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            BitArray bitArray = new BitArray(32);
            bitArray.Set(0, Ajuste.Config.Gearchgmngr_Flags.Enabled);
            // Mode takes three positions, with GetBit index 2 at position 1 down to index 0 at
            // position 3. The power-reduction modes below each contribute only index 0.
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
            byteArray.Add(array);

            return byteArray;
        }

        /// <summary>
        /// Writes four UInt16 values per MAF table entry: input frequency, input airflow times ten,
        /// output airflow times ten, and filter. An empty table gives an empty buffer, and the
        /// buffer length is four words per entry.
        /// </summary>
        private ByteArray MAFTable_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            // The variable is reused for every entry and holds only the entry currently being
            // written.
            MAFSetupItem item = null;
            // Entries are written in the order the table's Keys collection enumerates them.
            // Nothing here sorts the keys, so that enumeration order decides the output.
            foreach (int key in Ajuste.Config.MAFSetupTable.Table.Keys)
            {
                item = Ajuste.Config.MAFSetupTable.Table[key];
                byteArray.Add(Convert.ToUInt16(item.Input_Hz));
                // Dividing by 0.1 gives tenths, so an airflow of 12.5 is written as 125. A result
                // above 65535, or one that rounds to a negative number, makes Convert.ToUInt16
                // throw.
                byteArray.Add(Convert.ToUInt16(item.Input_Airflow / 0.1));
                byteArray.Add(Convert.ToUInt16(item.Output_Airflow / 0.1));
                // Filter is converted without scaling. A fractional filter value is rounded to the
                // nearest whole number.
                byteArray.Add(Convert.ToUInt16(item.Filter));
            }
            return byteArray;
        }

        /// <summary>
        /// Writes FallTime and then HoldTime as Int16 values scaled by 1000, so a FallTime of 0.05
        /// is written as 50. Finer detail than 0.001 is rounded to the nearest step, and values
        /// above about 32.767 throw on conversion.
        /// </summary>
        private ByteArray AutoGearboxOutTimeConfig_GetBuffer(AutoGearboxOutTimeConfig autoGearboxOutTime)
        {
            ByteArray byteArray = new ByteArray();

            byteArray.Add(Convert.ToInt16(autoGearboxOutTime.FallTime / 0.001));
            byteArray.Add(Convert.ToInt16(autoGearboxOutTime.HoldTime / 0.001));

            return byteArray;
        }
        #endregion
    }
}
