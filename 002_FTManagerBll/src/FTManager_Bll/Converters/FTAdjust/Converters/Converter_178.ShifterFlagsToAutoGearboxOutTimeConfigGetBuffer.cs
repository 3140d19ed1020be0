/*
 * Turns configuration sections into ByteArray buffers, reading them from Ajuste.Config or from
 * objects passed in. Flag groups are packed by index into fixed-width BitArray words of 16, 32 or
 * 64 bits. Fields wider than one bit are spread over neighbouring positions, with the higher
 * source bit at the lower index. BitMisc.FromReverseBitArray then turns each word into bytes. Map
 * methods write one such word per item, in item order, and numeric settings are scaled by 0.001 or
 * 0.1 and written as 16-bit integers. Each method builds a new buffer and only reads Ajuste, so no
 * call order between them is needed.
 */
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using System.Collections;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_178 : IConverter
    {

        /// <summary>
        /// Packs the shifter mode and the position and input flags into one 32-bit word. Indices 16
        /// to 31 are never set, so they always go out as zero.
        /// </summary>
        private ByteArray ShifterFlags_GetBuffer()
        {
            var buffer = new ByteArray();

            // The width is fixed at 32 bits whichever flags are set.
            var data = new BitArray(32,false);
            // new BitArray(int[]) stores the integer's least significant bit at index 0, so
            // temp[1] is bit 1 of ShifterMode and temp[0] is bit 0. Convert.ToInt16 throws
            // OverflowException for values outside the Int16 range.
            var temp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode) } );
            // The mode is written high bit first: a ShifterMode of 2 (binary 10) sets index 0 true
            // and index 1 false. Only two bits are copied, so a mode of 5 (binary 101) would be
            // encoded as 1.
            data.Set( 0, temp[1]);
            data.Set( 1, temp[0]);
            // Indices 2 to 10 hold one enable per shifter position. The index in each Set call is
            // the field's place in the word, so moving a field to another index changes the
            // encoded layout.
            data.Set( 2, Ajuste.Config.ShifterFlags.Pos_P_En);
            data.Set( 3, Ajuste.Config.ShifterFlags.Pos_N_En);
            data.Set( 4, Ajuste.Config.ShifterFlags.Pos_R_En);
            data.Set( 5, Ajuste.Config.ShifterFlags.Pos_D_En);
            data.Set( 6, Ajuste.Config.ShifterFlags.Pos_S_En);
            data.Set( 7, Ajuste.Config.ShifterFlags.Pos_1_En);
            data.Set( 8, Ajuste.Config.ShifterFlags.Pos_2_En);
            data.Set( 9, Ajuste.Config.ShifterFlags.Pos_3_En);
            data.Set(10, Ajuste.Config.ShifterFlags.Pos_4_En);

            data.Set(11, Ajuste.Config.ShifterFlags.In_A_Inv);
            data.Set(12, Ajuste.Config.ShifterFlags.In_B_Inv);
            data.Set(13, Ajuste.Config.ShifterFlags.In_C_Inv);
            data.Set(14, Ajuste.Config.ShifterFlags.In_D_Inv);
            data.Set(15, Ajuste.Config.ShifterFlags.In_PWM_Inv);

            // Index 0 of data is the first bit handed to BitMisc.FromReverseBitArray. How the
            // indices map onto the resulting bytes is decided there, not in this method.
            var buf_data = BitMisc.FromReverseBitArray(data);

            buffer.Add(buf_data);

            return buffer;
        }

        /// <summary>
        /// Emits one 16-bit word per position-map item, in array order. Only indices 0 to 3
        /// (sensors A to D) are used and the rest stay zero. An empty Items array gives an empty
        /// buffer.
        /// </summary>
        private ByteArray Shifter_Position_Map_GetBuffer()
        {
            var buffer = new ByteArray();
            
            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // A new BitArray for each item keeps one item's bits out of the next item's word.
                var data = new BitArray(16, false);
                data.Set(0, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A);
                data.Set(1, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B);
                data.Set(2, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C);
                data.Set(3, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D);

                var buf_data = BitMisc.FromReverseBitArray(data);

                buffer.Add(buf_data);
            }
            return buffer;
        }

        /// <summary>
        /// Packs five gearbox flags into a 16-bit word. Drive1to4_Mode contributes only what
        /// BitMisc.GetBit returns for index 0, so any higher bits of that value are not encoded.
        /// </summary>
        private ByteArray AutoGearboxFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            var data = new BitArray(16, false);

            data.Set(0, Ajuste.Config.AutoGearboxFlags.Enabled);
            data.Set(1, Ajuste.Config.AutoGearboxFlags.Transbrake_En);
            data.Set(2, Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);
            data.Set(3, BitMisc.GetBit(Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode, 0));
            data.Set(4, Ajuste.Config.AutoGearboxFlags.SustainOnTPS);

            var buf_data = BitMisc.FromReverseBitArray(data);

            buffer.Add(buf_data);

            return buffer;
        }

        /// <summary>
        /// Writes three values for one output, in this order: a 16-bit flag word with Enabled at
        /// index 0 and Inverted at index 1, then the frequency as Int16, then the ramp time scaled
        /// by 1000.
        /// </summary>
        private ByteArray AutoGearboxOutConfig_GetBuffer(FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutConfig autoGearboxOut)
        {
            var buffer = new ByteArray();
            var data = new BitArray(16, false);
            data.Set(0, autoGearboxOut.Enabled);
            data.Set(1, autoGearboxOut.Inverted);

            var buf_data = BitMisc.FromReverseBitArray(data);

            buffer.Add(buf_data);
            // Frequency is converted without scaling. Convert.ToInt16 rounds it if it is
            // fractional and throws OverflowException above 32767.
            buffer.Add(Convert.ToInt16(autoGearboxOut.Frequency));
            // Dividing by 0.001 expresses the value in thousandths, so RampTime 0.25 becomes 250.
            // Convert.ToInt16 rounds a double to the nearest integer, with ties going to even,
            // instead of truncating, so 249.9999999 still gives 250. A RampTime above 32.767
            // throws OverflowException.
            buffer.Add(Convert.ToInt16(autoGearboxOut.RampTime / 0.001));
           

            return buffer;
        }

        /// <summary>
        /// Emits one 16-bit word per map item, with solenoids 1 to 8 at indices 0 to 7 and indices
        /// 8 to 15 left zero. An empty Items array gives an empty buffer.
        /// </summary>
        private ByteArray AutoGearboxOutMap_GetBuffer(FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutMap autoGearboxOutMap)
        {
            var buffer = new ByteArray();

            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                var data = new BitArray(16, false);
                data.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                data.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                data.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                data.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                data.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                data.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                data.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                data.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);

                var buf_data = BitMisc.FromReverseBitArray(data);

                buffer.Add(buf_data);
            }
            return buffer;
        }
        /// <summary>
        /// Uses the same layout as AutoGearboxOutMap_GetBuffer but for the intermediate map type.
        /// The code is written out separately, so a change to one layout does not carry over to the
        /// others.
        /// </summary>
        private ByteArray AutoGearboxOutIntermMap_GetBuffer(FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutIntermMap autoGearboxOutMap)
        {
            var buffer = new ByteArray();

            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                var data = new BitArray(16, false);
                data.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                data.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                data.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                data.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                data.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                data.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                data.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                data.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);

                var buf_data = BitMisc.FromReverseBitArray(data);

                buffer.Add(buf_data);
            }
            return buffer;
        }
        /// <summary>
        /// Uses the same per-item solenoid layout a third time, for the transbrake map type.
        /// </summary>
        private ByteArray AutoGearboxOutMap_Transb_GetBuffer(FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutTransbreak autoGearboxOutTransb)
        {
            var buffer = new ByteArray();

            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                var data = new BitArray(16, false);
                data.Set(0, autoGearboxOutTransb.Items[i].Solenoid_1);
                data.Set(1, autoGearboxOutTransb.Items[i].Solenoid_2);
                data.Set(2, autoGearboxOutTransb.Items[i].Solenoid_3);
                data.Set(3, autoGearboxOutTransb.Items[i].Solenoid_4);
                data.Set(4, autoGearboxOutTransb.Items[i].Solenoid_5);
                data.Set(5, autoGearboxOutTransb.Items[i].Solenoid_6);
                data.Set(6, autoGearboxOutTransb.Items[i].Solenoid_7);
                data.Set(7, autoGearboxOutTransb.Items[i].Solenoid_8);

                var buf_data = BitMisc.FromReverseBitArray(data);

                buffer.Add(buf_data);
            }
            return buffer;
        }

        /// <summary>
        /// Lockup flags take indices 0 to 2 of a 16-bit word, and the remaining indices stay zero.
        /// </summary>
        private ByteArray LockupFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            var data = new BitArray(16, false);

            data.Set(0, Ajuste.Config.LockupFlags.Enabled);
            data.Set(1, Ajuste.Config.LockupFlags.OutInverted);
            data.Set(2, Ajuste.Config.LockupFlags.LockupOnBrake);

            var buf_data = BitMisc.FromReverseBitArray(data);

            buffer.Add(buf_data);

            return buffer;
        }

        /// <summary>
        /// Packs the first 64-bit flag word, and every index from 0 to 63 is set. Single-bit fields
        /// take the GetBit result for index 0. Two-bit fields put the index 1 result before the
        /// index 0 result.
        /// </summary>
        private ByteArray AuxOutFlags5_GetBuffer()
        {
            var buffer = new ByteArray();
            var data = new BitArray(64, false);

            data.Set(0, Ajuste.Config.AuxOutFlags5.MapOut_2_En);
            // MapOut_2_Mode is two bits wide: GetBit index 1 lands at position 1 and index 0 at
            // position 2. This is the same high-first order used for the shifter mode.
            data.Set(1, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 1));
            data.Set(2, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 0));
            data.Set(3, Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En);
            data.Set(4, Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En);
            data.Set(5, Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput);

            data.Set(6, Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En);
            data.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode, 0));
            data.Set(8, Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En);
            data.Set(9, Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override);
            data.Set(10, Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv);
            data.Set(11, Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv);
            data.Set(12, Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv);
            data.Set(13, Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv);
            data.Set(14, Ajuste.Config.AuxOutFlags5.Bracket_Dial_En);

            data.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source, 0));
            data.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source, 0));
            data.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro1_Source, 0));
            // The GetBit index 0 result of Eletro2_Source_old2 is written again at index 40, with
            // its index 1 result at 39, so positions 18 and 40 always carry the same value.
            data.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
            data.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.AccSource, 0));

            // GearChange_CutMode and GearController_CutMode each take two neighbouring positions,
            // 20–21 and 22–23, high bit first.
            data.Set(20, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 1));
            data.Set(21, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 0));
            data.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 1));
            data.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 0));
            data.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStepCutMode, 0));
            data.Set(25, Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En);

            data.Set(26, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource, 0));
            data.Set(27, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError, 0));
            data.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError, 0));

            data.Set(29, Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On);
            data.Set(30, Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On);
            data.Set(31, Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On);
            data.Set(32, Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On);
            data.Set(33, Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On);
            data.Set(34, Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On);

            data.Set(35, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc, 0));
            data.Set(36, Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En);

            // Bracket_TimerRunMode keeps only its index 0 bit.
            data.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode, 0));

            data.Set(38, Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN);
            data.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 1));
            data.Set(40, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));

            data.Set(41, Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn);
            data.Set(42, Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn);

            data.Set(43, Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout);
            data.Set(44, Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn);

            data.Set(45, Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn);
            data.Set(46, Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch);
            data.Set(47, Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake);
            data.Set(48, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP);
            data.Set(49, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN);
            data.Set(50, Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn);
            data.Set(51, Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn);        

            data.Set(52, Ajuste.Config.AuxOutFlags5.P2P_En);
            data.Set(53, Ajuste.Config.AuxOutFlags5.P2P_Button_Inv);

            data.Set(54, Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En);
            // The conversion matches ShifterMode: the BitArray holds the Int16 value with its
            // least significant bit at index 0. Only bits 1 and 0 are copied, to positions 55 and
            // 56, so higher bits of the mode are dropped.
            var temp_Mode_Inj_Lambda_GearProt_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode) });
            data.Set(55, temp_Mode_Inj_Lambda_GearProt_Mode[1]);
            data.Set(56, temp_Mode_Inj_Lambda_GearProt_Mode[0]);

            data.Set(57, Ajuste.Config.AuxOutFlags5.ALS_En);
            // ALS_EnMode uses two positions, 58 and 59, while ALS_BrakeMode and ALS_ClutchMode
            // keep only their index 0 bit.
            data.Set(58, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 1));
            data.Set(59, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 0));
            data.Set(60, Ajuste.Config.AuxOutFlags5.ALS_BrakeEn);
            data.Set(61, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_BrakeMode, 0));
            data.Set(62, Ajuste.Config.AuxOutFlags5.ALS_ClutchEn);
            data.Set(63, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_ClutchMode, 0));

            var buf_data = BitMisc.FromReverseBitArray(data);

            buffer.Add(buf_data);

            return buffer;
        }

        /// <summary>
        /// Packs the second 64-bit flag word, and every index from 0 to 63 is set. Multi-bit values
        /// are laid out across neighbouring positions with the GetBit call for the highest index
        /// first: opening mode, lambda mode, wheel sides, oil-pressure RPM source, compressor mode,
        /// AC mode, fuel consumption mode and Nitro2_Mode.
        /// </summary>
        private ByteArray AuxOutFlags6_GetBuffer()
        {
            var buffer = new ByteArray();
            var data = new BitArray(64, false);

            data.Set(0, Ajuste.Config.AuxOutFlags6.ALS_OnStart);
            data.Set(1, Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En);
            data.Set(2, Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En);
            data.Set(3, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 1));
            data.Set(4, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 0));
            data.Set(5, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode, 0));
            data.Set(6, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 1));
            data.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 0));
            data.Set(8, Ajuste.Config.AuxOutFlags6.ALS_Button_Inv);
            data.Set(9, Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv);
            data.Set(10, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Button_Mode, 0));

            data.Set(11, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos, 0));
            data.Set(12, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Direction, 0));
            data.Set(13, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Signal, 0));

            // FrontWheelSideSelected takes positions 14 and 15, and RearWheelSideSelected takes 16
            // and 17, each with its two bits high first.
            data.Set(14, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 1));
            data.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 0));
            data.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 1));
            data.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 0));

            data.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 1));
            data.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 0));
            data.Set(20, Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv);

            data.Set(21, Ajuste.Config.AuxOutFlags6.AirCompressor_EN);
            data.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 1));
            data.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 0));
            data.Set(24, Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv);

            data.Set(25, Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN);

            data.Set(26, Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En);
            data.Set(27, Ajuste.Config.AuxOutFlags6.VVT_Source_Select);
            data.Set(28, Ajuste.Config.AuxOutFlags6.DynamicGapTreshold);
            data.Set(29, Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En);

            data.Set(30, Ajuste.Config.AuxOutFlags6.TacoFunction_En);
            data.Set(31, Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv);
            data.Set(32, Ajuste.Config.AuxOutFlags6.ExtCtrl_En);
            data.Set(33, Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En);
            data.Set(34, Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En);
            data.Set(35, Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En);
            // TacoMode and BlipInputMode are passed straight to Set, so here they are single flags
            // rather than multi-bit values.
            data.Set(36, Ajuste.Config.AuxOutFlags6.TacoMode);
            data.Set(37, Ajuste.Config.AuxOutFlags6.BlipInputMode);
            data.Set(38, Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act);
            data.Set(39, Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act);
            data.Set(40, Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv);
            data.Set(41, Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv);
            data.Set(42, Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv);
            data.Set(43, Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv);
            data.Set(44, Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv);
            data.Set(45, Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv);
            data.Set(46, Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv);
            data.Set(47, Ajuste.Config.AuxOutFlags6.Alert_Out_Inv);
            data.Set(48, Ajuste.Config.AuxOutFlags6.TimeBased_Cil_RetardEN);
            data.Set(49, Ajuste.Config.AuxOutFlags6.TimeBased_Cil_EnrichEN);
            data.Set(50, Ajuste.Config.AuxOutFlags6.Alert_Out_UntilReset);

            data.Set(51, Ajuste.Config.AuxOutFlags6.Eletro1_AfterEngineStart_En);
            data.Set(52, Ajuste.Config.AuxOutFlags6.Eletro2_AfterEngineStart_En);

            data.Set(53, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AC_Mode, 1));
            data.Set(54, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AC_Mode, 0));
            data.Set(55, Ajuste.Config.AuxOutFlags6.Shift_Out_Inv);


            // FuelCalc_Cons_Mode takes two positions, while FuelCalc_Level_Mode at 58 is a single
            // flag.
            data.Set(56, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode, 1));
            data.Set(57, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode, 0));
            data.Set(58, Ajuste.Config.AuxOutFlags6.FuelCalc_Level_Mode);

            
            data.Set(59, Ajuste.Config.AuxOutFlags6.FuelCalc_ResetButton_Inv);

            // Nitro2_Mode is the widest field in this word at four positions. The call for index 3
            // goes to position 60 and the call for index 0 to position 63, keeping the high-first
            // order.
            data.Set(60, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 3));
            data.Set(61, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 2));
            data.Set(62, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 1));
            data.Set(63, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 0));

            var buf_data = BitMisc.FromReverseBitArray(data);

            buffer.Add(buf_data);

            return buffer;
        }

        /// <summary>
        /// Gear-change manager flags fill indices 0 to 23 of a 32-bit word, and indices 24 to 31
        /// stay zero.
        /// </summary>
        private ByteArray Gearchgmngr_Flags_GetBuffer()
        {
            var buffer = new ByteArray();

            var data = new BitArray(32, false);

            data.Set(0, Ajuste.Config.Gearchgmngr_Flags.Enabled);
            // Mode is three bits wide: GetBit index 2 goes to position 1, down to index 0 at
            // position 3.
            data.Set(1, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 2));
            data.Set(2, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 1));
            data.Set(3, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 0));

            data.Set(4, Ajuste.Config.Gearchgmngr_Flags.LockTime_EN);

            data.Set(5, Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En);
            data.Set(6, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En);
            data.Set(7, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv);
            data.Set(8, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En);
            data.Set(9, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode, 0));
            data.Set(10, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En);
            data.Set(11, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode, 0));

            // Downshift flags at positions 12 to 18 mirror the upshift flags at 5 to 11. Positions
            // 19 to 23 add ETC, a second power-reduction stage and scheduling.
            data.Set(12, Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En);
            data.Set(13, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En);
            data.Set(14, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv);
            data.Set(15, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En);
            data.Set(16, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode, 0));
            data.Set(17, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En);
            data.Set(18, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode, 0));
            data.Set(19, Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En);
            data.Set(20, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En);
            data.Set(21, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode, 0));

            data.Set(22, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En);
            data.Set(23, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel);

            var buf_data = BitMisc.FromReverseBitArray(data);

            buffer.Add(buf_data);      
            
            return buffer;
        }

        /// <summary>
        /// Writes one four-value record per MAF setup entry, in the order Table.Keys enumerates
        /// them. An empty table gives an empty buffer.
        /// </summary>
        private ByteArray MAFTable_GetBuffer()
        {
            var buffer = new ByteArray();

            FTManager_Bll.FTAdjust.Functions.MAFSetupItem value = null;
            foreach( var key in Ajuste.Config.MAFSetupTable.Table.Keys )
            {
                // The entry is looked up by the current key, and value is reassigned on every
                // pass, so nothing carries over between records.
                value = Ajuste.Config.MAFSetupTable.Table[key];

                // Each field is written as UInt16. Negative results or results above 65535 make
                // Convert throw OverflowException, and fractional results are rounded to the
                // nearest integer.
                buffer.Add(Convert.ToUInt16(value.Input_Hz));
                // Airflow is stored in tenths, so 12.3 becomes 123. Dividing by 0.1 can leave a
                // tiny floating-point error on either side, which the rounding in Convert.ToUInt16
                // absorbs.
                buffer.Add(Convert.ToUInt16(value.Input_Airflow / 0.1));
                buffer.Add(Convert.ToUInt16(value.Output_Airflow / 0.1));
                buffer.Add(Convert.ToUInt16(value.Filter));
            }
            return buffer;
        }

        /// <summary>
        /// Writes fall time, then hold time, as Int16 thousandths. For example, FallTime 0.05
        /// becomes 50 and HoldTime 1.2 becomes 1200. The same round-to-nearest rule applies as for
        /// RampTime, and values above 32.767 throw OverflowException.
        /// </summary>
        private ByteArray AutoGearboxOutTimeConfig_GetBuffer(FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutTimeConfig autoGearboxOutTime)
        {
            var buffer = new ByteArray();

            buffer.Add(Convert.ToInt16(autoGearboxOutTime.FallTime / 0.001));
            buffer.Add(Convert.ToInt16(autoGearboxOutTime.HoldTime / 0.001));

            return buffer;
        }
    }
}
