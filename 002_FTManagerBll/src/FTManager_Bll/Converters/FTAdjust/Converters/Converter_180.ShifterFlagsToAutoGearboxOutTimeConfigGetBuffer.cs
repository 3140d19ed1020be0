/*
 * Turns parts of `Ajuste.Config`, and auto-gearbox objects passed in, into `ByteArray` buffers.
 * Boolean settings are packed into fixed-size `BitArray`s at fixed positions, and
 * `BitMisc.FromReverseBitArray` converts each array to bytes. Numeric settings are scaled and
 * converted to 16-bit integers. Multi-bit mode values are split into single bits, and the higher
 * bit always goes at the lower flag position. Each method builds a new buffer on every call and
 * only reads configuration, so the methods can be called in any order.
 */
using System;
using System.Collections;

using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_180 : IConverter
    {
        /// <summary>
        /// Packs the shifter settings into one 32-bit flag word. Positions 0-1 hold the old shifter
        /// mode, 2-10 the position enables, 11-15 the input inversions and 16-19 the shifter mode.
        /// </summary>
        private ByteArray ShifterFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            // 32 positions, all false at the start; positions 20-31 are never set, so they stay
            // false.
            BitArray _Flags = new BitArray(32, false);
            // Building a `BitArray` from an int puts the least significant bit at index 0.
            // `Convert.ToInt16` throws `OverflowException` if the mode is outside the `Int16`
            // range. Only the two lowest bits are read afterwards, so any higher bits are dropped.
            BitArray _ShifterModeOld = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ShifterFlags.ShifterMode_Old) });
            // The high bit is written first. For `ShifterMode_Old` = 2 (binary 10), index 1 is
            // true and index 0 is false, so flag 0 becomes true and flag 1 false.
            _Flags.Set(0, _ShifterModeOld[1]);
            _Flags.Set(1, _ShifterModeOld[0]);
            _Flags.Set(2, this.Ajuste.Config.ShifterFlags.Pos_P_En);
            _Flags.Set(3, this.Ajuste.Config.ShifterFlags.Pos_N_En);
            _Flags.Set(4, this.Ajuste.Config.ShifterFlags.Pos_R_En);
            _Flags.Set(5, this.Ajuste.Config.ShifterFlags.Pos_D_En);
            _Flags.Set(6, this.Ajuste.Config.ShifterFlags.Pos_S_En);
            _Flags.Set(7, this.Ajuste.Config.ShifterFlags.Pos_1_En);
            _Flags.Set(8, this.Ajuste.Config.ShifterFlags.Pos_2_En);
            _Flags.Set(9, this.Ajuste.Config.ShifterFlags.Pos_3_En);
            _Flags.Set(10, this.Ajuste.Config.ShifterFlags.Pos_4_En);
            // Positions 11-15 hold the inversion switches for inputs A-D and PWM, one bit each.
            _Flags.Set(11, this.Ajuste.Config.ShifterFlags.In_A_Inv);
            _Flags.Set(12, this.Ajuste.Config.ShifterFlags.In_B_Inv);
            _Flags.Set(13, this.Ajuste.Config.ShifterFlags.In_C_Inv);
            _Flags.Set(14, this.Ajuste.Config.ShifterFlags.In_D_Inv);
            _Flags.Set(15, this.Ajuste.Config.ShifterFlags.In_PWM_Inv);
            // Four bits of the mode are used, again highest first. For `ShifterMode` = 5 (binary
            // 0101), flags 16-19 become false, true, false, true.
            BitArray _ShifterMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.ShifterFlags.ShifterMode) });
            _Flags.Set(16, _ShifterMode[3]);
            _Flags.Set(17, _ShifterMode[2]);
            _Flags.Set(18, _ShifterMode[1]);
            _Flags.Set(19, _ShifterMode[0]);

            // The whole 32-position array is converted at once, so the unset upper positions are
            // written as well.
            Byte[] _Flags32 = BitMisc.FromReverseBitArray(_Flags);

            Buffer.Add(_Flags32);

            return Buffer;

        }

        /// <summary>
        /// Writes one 16-bit flag word per position-map item, in array order. Sensors A-D go in
        /// bits 0-3 and bits 4-15 stay false. An empty `Items` array gives an empty buffer, and a
        /// null one throws when `Length` is read.
        /// </summary>
        private ByteArray Shifter_Position_Map_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            for (Int32 i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // A new array is made for each item so that no bit carries over from the previous
                // item.
                BitArray _Flags = new BitArray(16, false);
                _Flags.Set(0, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A);
                _Flags.Set(1, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B);
                _Flags.Set(2, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C);
                _Flags.Set(3, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D);

                Byte[] _Flags16 = BitMisc.FromReverseBitArray(_Flags);

                Buffer.Add(_Flags16);
            }

            return Buffer;

        }

        /// <summary>
        /// Packs the five auto-gearbox switches into bits 0-4 of one 16-bit word. The other eleven
        /// positions stay false.
        /// </summary>
        private ByteArray AutoGearboxFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            BitArray _Flags = new BitArray(16, false);
            _Flags.Set(0, Ajuste.Config.AutoGearboxFlags.Enabled);
            _Flags.Set(1, Ajuste.Config.AutoGearboxFlags.Transbrake_En);
            _Flags.Set(2, Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);
            // Only bit 0 of `Drive1to4_Mode` is written here, so any higher bits of that mode are
            // not sent.
            _Flags.Set(3, BitMisc.GetBit(Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode, 0));
            _Flags.Set(4, Ajuste.Config.AutoGearboxFlags.SustainOnTPS);

            Byte[] _Flags16 = BitMisc.FromReverseBitArray(_Flags);

            Buffer.Add(_Flags16);

            return Buffer;

        }

        /// <summary>
        /// Writes one output's settings in a fixed order: a 16-bit flag word (enable in bit 0,
        /// inversion in bit 1), then the frequency, then the ramp time.
        /// </summary>
        private ByteArray AutoGearboxOutConfig_GetBuffer(AutoGearboxOutConfig autoGearboxOut)
        {
            ByteArray Buffer = new ByteArray();

            BitArray _Flags = new BitArray(16, false);
            _Flags.Set(0, autoGearboxOut.Enabled);
            _Flags.Set(1, autoGearboxOut.Inverted);
                        
            Byte[] _Flags16 = BitMisc.FromReverseBitArray(_Flags);

            Buffer.Add(_Flags16);
            // `Convert.ToInt16` throws `OverflowException` for values outside -32768..32767
            // instead of wrapping them.
            Buffer.Add(Convert.ToInt16(autoGearboxOut.Frequency));
            // Dividing by 0.001 sends the value in thousandths of its configured unit: 0.25
            // becomes 250. `Convert.ToInt16` rounds to the nearest integer, which absorbs floating
            // error such as 249.99999. Values above 32.767 overflow and throw.
            Buffer.Add(Convert.ToInt16(autoGearboxOut.RampTime / 0.001));            

            return Buffer;

        }

        /// <summary>
        /// Writes one 16-bit word per map item, with solenoids 1-8 in bits 0-7 and bits 8-15 false.
        /// Output follows array order, so item i lands at word i.
        /// </summary>
        private ByteArray AutoGearboxOutMap_GetBuffer(AutoGearboxOutMap autoGearboxOutMap)
        {
            ByteArray Buffer = new ByteArray();

            // The loop bound is read from the array itself, so the buffer length follows however
            // many items the map holds. Zero items gives an empty buffer.
            for (Int32 i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                BitArray _Flags = new BitArray(16, false);
                _Flags.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                _Flags.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                _Flags.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                _Flags.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                _Flags.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                _Flags.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                _Flags.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                _Flags.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);

                Byte[] _Flags16 = BitMisc.FromReverseBitArray(_Flags);

                Buffer.Add(_Flags16);
            }

            return Buffer;

        }

        /// <summary>
        /// Uses the same layout as `AutoGearboxOutMap_GetBuffer` for a different map type: one word
        /// per item, solenoids 1-8 in bits 0-7.
        /// </summary>
        private ByteArray AutoGearboxOutIntermMap_GetBuffer(AutoGearboxOutIntermMap autoGearboxOutMap)
        {
            ByteArray Buffer = new ByteArray();

            for (Int32 i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                BitArray _Flags = new BitArray(16, false);
                _Flags.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                _Flags.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                _Flags.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                _Flags.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                _Flags.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                _Flags.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                _Flags.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                _Flags.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);

                Byte[] _Flags16 = BitMisc.FromReverseBitArray(_Flags);

                Buffer.Add(_Flags16);
            }

            return Buffer;

        }

        /// <summary>
        /// Uses the same one-word-per-item layout, with solenoids 1-8 in bits 0-7, for the
        /// transbrake table.
        /// </summary>
        private ByteArray AutoGearboxOutMap_Transb_GetBuffer(AutoGearboxOutTransbreak autoGearboxOutTransb)
        {
            ByteArray Buffer = new ByteArray();

            for (Int32 i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                BitArray _Flags = new BitArray(16, false);
                _Flags.Set(0, autoGearboxOutTransb.Items[i].Solenoid_1);
                _Flags.Set(1, autoGearboxOutTransb.Items[i].Solenoid_2);
                _Flags.Set(2, autoGearboxOutTransb.Items[i].Solenoid_3);
                _Flags.Set(3, autoGearboxOutTransb.Items[i].Solenoid_4);
                _Flags.Set(4, autoGearboxOutTransb.Items[i].Solenoid_5);
                _Flags.Set(5, autoGearboxOutTransb.Items[i].Solenoid_6);
                _Flags.Set(6, autoGearboxOutTransb.Items[i].Solenoid_7);
                _Flags.Set(7, autoGearboxOutTransb.Items[i].Solenoid_8);

                Byte[] _Flags16 = BitMisc.FromReverseBitArray(_Flags);

                Buffer.Add(_Flags16);
            }

            return Buffer;

        }

        /// <summary>
        /// Packs three lock-up switches (enable, output inversion, lock-up on brake) into bits 0-2
        /// of a 16-bit word. The remaining bits stay false.
        /// </summary>
        private ByteArray LockupFlags_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            BitArray _Flags = new BitArray(16, false);
            _Flags.Set(0, Ajuste.Config.LockupFlags.Enabled);
            _Flags.Set(1, Ajuste.Config.LockupFlags.OutInverted);
            _Flags.Set(2, Ajuste.Config.LockupFlags.LockupOnBrake);
                           
            Byte[] _Flags16 = BitMisc.FromReverseBitArray(_Flags);

            Buffer.Add(_Flags16);

            return Buffer;
        }

        /// <summary>
        /// Packs the fifth auxiliary-output flag group into one 64-bit word. Every position from 0
        /// to 63 is assigned below, so no bit is left at its default.
        /// </summary>
        private ByteArray AuxOutFlags5_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            BitArray _Flags = new BitArray(64, false);
            _Flags.Set(0, Ajuste.Config.AuxOutFlags5.MapOut_2_En);
            // The two low bits of `MapOut_2_Mode` go to positions 1 and 2, with bit 1 written
            // before bit 0.
            _Flags.Set(1, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 1));
            _Flags.Set(2, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 0));
            _Flags.Set(3, Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En);
            _Flags.Set(4, Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En);
            _Flags.Set(5, Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput);
            _Flags.Set(6, Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En);
            // Only bit 0 of `TwoStep_ButtonMode` is written, so the mode is sent as a single bit.
            _Flags.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode, 0));
            _Flags.Set(8, Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En);
            _Flags.Set(9, Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override);
            _Flags.Set(10, Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv);
            _Flags.Set(11, Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv);
            _Flags.Set(12, Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv);
            _Flags.Set(13, Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv);
            _Flags.Set(14, Ajuste.Config.AuxOutFlags5.Bracket_Dial_En);

            // Positions 15-19 each take just bit 0 of a source or mode value.
            _Flags.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source, 0));
            _Flags.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source, 0));
            _Flags.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro1_Source, 0));
            _Flags.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
            _Flags.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.AccSource, 0));
            // The cut modes in positions 20-23 use two bits each, highest first, in the same
            // pattern as the map-out mode.
            _Flags.Set(20, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 1));
            _Flags.Set(21, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 0));
            _Flags.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 1));
            _Flags.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 0));
            _Flags.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStepCutMode, 0));
            _Flags.Set(25, Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En);
            _Flags.Set(26, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource, 0));
            _Flags.Set(27, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError, 0));
            _Flags.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError, 0));

            _Flags.Set(29, Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On);
            _Flags.Set(30, Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On);
            _Flags.Set(31, Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On);
            _Flags.Set(32, Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On);
            _Flags.Set(33, Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On);
            _Flags.Set(34, Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On);

            _Flags.Set(35, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc, 0));
            _Flags.Set(36, Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En);
            _Flags.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode, 0));
            _Flags.Set(38, Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN);

            // `Eletro2_Source_old2` also supplied its bit 0 at position 18. Here its two low bits
            // go to positions 39 and 40, bit 1 first, so bit 0 is written in two places.
            _Flags.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 1));
            _Flags.Set(40, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));

            _Flags.Set(41, Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn);
            _Flags.Set(42, Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn);
            _Flags.Set(43, Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout);

            _Flags.Set(44, Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn);

            _Flags.Set(45, Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn);
            _Flags.Set(46, Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch);
            _Flags.Set(47, Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake);
            _Flags.Set(48, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP);
            _Flags.Set(49, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN);

            _Flags.Set(50, Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn);
            _Flags.Set(51, Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn);

            _Flags.Set(52, Ajuste.Config.AuxOutFlags5.P2P_En);
            _Flags.Set(53, Ajuste.Config.AuxOutFlags5.P2P_Button_Inv);

            _Flags.Set(54, Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En);

            // This mode is read the same way as the shifter modes: the int becomes a `BitArray`
            // with its least significant bit at index 0, and index 1 goes to the lower position.
            // For mode 1, position 55 is false and 56 true. Values outside the `Int16` range
            // throw.
            BitArray _Inj_Lambda_GearProt_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode) });
            _Flags.Set(55, _Inj_Lambda_GearProt_Mode[1]);
            _Flags.Set(56, _Inj_Lambda_GearProt_Mode[0]);

            _Flags.Set(57, Ajuste.Config.AuxOutFlags5.ALS_En);
            _Flags.Set(58, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 1));
            _Flags.Set(59, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 0));

            _Flags.Set(60, Ajuste.Config.AuxOutFlags5.ALS_BrakeEn);
            _Flags.Set(61, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_BrakeMode, 0));
            _Flags.Set(62, Ajuste.Config.AuxOutFlags5.ALS_ClutchEn);
            _Flags.Set(63, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_ClutchMode, 0));

            // All 64 positions are converted together into one byte block.
            Byte[] _Flags64 = BitMisc.FromReverseBitArray(_Flags);

            Buffer.Add(_Flags64);

            return Buffer;
        }

        /// <summary>
        /// Packs the sixth auxiliary-output flag group into a 64-bit word. As in group five, every
        /// position from 0 to 63 is assigned.
        /// </summary>
        private ByteArray AuxOutFlags6_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();

            BitArray _Flags = new BitArray(64, false);

            _Flags.Set(0, Ajuste.Config.AuxOutFlags6.ALS_OnStart);
            _Flags.Set(1, Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En);
            _Flags.Set(2, Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En);
            _Flags.Set(3, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 1));
            _Flags.Set(4, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 0));
            _Flags.Set(5, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode, 0));
            _Flags.Set(6, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 1));
            _Flags.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 0));
            _Flags.Set(8, Ajuste.Config.AuxOutFlags6.ALS_Button_Inv);
            _Flags.Set(9, Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv);
            _Flags.Set(10, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Button_Mode, 0));
            _Flags.Set(11, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos, 0));
            _Flags.Set(12, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Direction, 0));
            _Flags.Set(13, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Signal, 0));

            // The wheel-side selections take two bits each, highest first. Front uses positions
            // 14-15 and rear uses 16-17.
            _Flags.Set(14, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 1));
            _Flags.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 0));
            _Flags.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 1));
            _Flags.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 0));

            _Flags.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 1));
            _Flags.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 0));

            _Flags.Set(20, Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv);

            // The air compressor uses four adjacent positions: the enable at 21, a two-bit mode at
            // 22-23 with bit 1 first, and the output inversion at 24.
            _Flags.Set(21, Ajuste.Config.AuxOutFlags6.AirCompressor_EN);
            _Flags.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 1));
            _Flags.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 0));
            _Flags.Set(24, Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv);

            _Flags.Set(25, Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN);

            _Flags.Set(26, Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En);
            _Flags.Set(27, Ajuste.Config.AuxOutFlags6.VVT_Source_Select);
            _Flags.Set(28, Ajuste.Config.AuxOutFlags6.DynamicGapTreshold);

            _Flags.Set(29, Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En);

            _Flags.Set(30, Ajuste.Config.AuxOutFlags6.TacoFunction_En);

            _Flags.Set(31, Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv);

            // Positions 32-39 hold the external-control switches and two single-bit mode values,
            // one bit each.
            _Flags.Set(32, Ajuste.Config.AuxOutFlags6.ExtCtrl_En);
            _Flags.Set(33, Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En);
            _Flags.Set(34, Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En);
            _Flags.Set(35, Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En);
            _Flags.Set(36, Ajuste.Config.AuxOutFlags6.TacoMode);
            _Flags.Set(37, Ajuste.Config.AuxOutFlags6.BlipInputMode);
            _Flags.Set(38, Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act);
            _Flags.Set(39, Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act);

            // The external ignition inversions for outputs 2-8 follow here. Output 1's inversion
            // is at position 31, so these seven are not in sequence with it.
            _Flags.Set(40, Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv);
            _Flags.Set(41, Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv);
            _Flags.Set(42, Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv);
            _Flags.Set(43, Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv);
            _Flags.Set(44, Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv);
            _Flags.Set(45, Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv);
            _Flags.Set(46, Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv);

            _Flags.Set(47, Ajuste.Config.AuxOutFlags6.Alert_Out_Inv);
            _Flags.Set(48, Ajuste.Config.AuxOutFlags6.TimeBased_Cil_RetardEN);
            _Flags.Set(49, Ajuste.Config.AuxOutFlags6.TimeBased_Cil_EnrichEN);
            _Flags.Set(50, Ajuste.Config.AuxOutFlags6.Alert_Out_UntilReset);

            _Flags.Set(51, Ajuste.Config.AuxOutFlags6.Eletro1_AfterEngineStart_En);
            _Flags.Set(52, Ajuste.Config.AuxOutFlags6.Eletro2_AfterEngineStart_En);

            // `AC_Mode` takes two bits, bit 1 at position 53 and bit 0 at 54.
            _Flags.Set(53, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AC_Mode, 1));
            _Flags.Set(54, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AC_Mode, 0));
            _Flags.Set(55, Ajuste.Config.AuxOutFlags6.Shift_Out_Inv);

            _Flags.Set(56, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode, 1));
            _Flags.Set(57, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode, 0));
            _Flags.Set(58, Ajuste.Config.AuxOutFlags6.FuelCalc_Level_Mode);
            _Flags.Set(59, Ajuste.Config.AuxOutFlags6.FuelCalc_ResetButton_Inv);

            // `Nitro2_Mode` fills the last four positions, bit 3 first, so the highest bit lands
            // at 60 and bit 0 at 63.
            _Flags.Set(60, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 3));
            _Flags.Set(61, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 2));
            _Flags.Set(62, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 1));
            _Flags.Set(63, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 0));

            // Converts the full 64-position array, which then becomes the only content of the
            // returned buffer.
            Byte[] _Flags64 = BitMisc.FromReverseBitArray(_Flags);

            Buffer.Add(_Flags64);


            return Buffer;
        }

        /// <summary>
        /// Packs the gear-change manager settings into a 32-bit word. Positions 0-23 are assigned
        /// and 24-31 stay false.
        /// </summary>
        private ByteArray Gearchgmngr_Flags_GetBuffer()
        {

            ByteArray Buffer = new ByteArray();

            BitArray _Flags = new BitArray(32, false);

            _Flags.Set(0, Ajuste.Config.Gearchgmngr_Flags.Enabled);

            // `Mode` takes three bits at positions 1-3, written bit 2 first, so the highest bit
            // sits next to the enable flag.
            _Flags.Set(1, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 2));
            _Flags.Set(2, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 1));
            _Flags.Set(3, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 0));

            _Flags.Set(4, Ajuste.Config.Gearchgmngr_Flags.LockTime_EN);
            _Flags.Set(5, Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En);
            _Flags.Set(6, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En);
            _Flags.Set(7, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv);
            // The upshift power-reduction group has four fields: the enable, a one-bit mode, a
            // closed-loop enable and a one-bit ignition mode. The downshift group at positions
            // 15-18 repeats this order.
            _Flags.Set(8, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En);
            _Flags.Set(9, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode, 0));
            _Flags.Set(10, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En);
            _Flags.Set(11, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode, 0));
            _Flags.Set(12, Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En);
            _Flags.Set(13, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En);
            _Flags.Set(14, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv);
            _Flags.Set(15, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En);
            _Flags.Set(16, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode, 0));
            _Flags.Set(17, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En);
            _Flags.Set(18, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode, 0));

            _Flags.Set(19, Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En);

            _Flags.Set(20, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En);
            _Flags.Set(21, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode, 0));

            // The downshift schedule enable and its upshift-cancel switch fill the last two
            // positions, 22-23.
            _Flags.Set(22, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En);
            _Flags.Set(23, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel);

            Byte[] _Flags32 = BitMisc.FromReverseBitArray(_Flags);

            Buffer.Add(_Flags32); 
                                
            return Buffer;

        }
        /// <summary>
        /// Writes four 16-bit values for each MAF table entry, in this order: input frequency,
        /// input airflow, output airflow and filter. Entries are written in the order the table's
        /// key enumeration gives, and each key is looked up again to fetch its item.
        /// </summary>
        private ByteArray MAFTable_GetBuffer()
        {
            ByteArray Buffer = new ByteArray();
            MAFSetupItem _MafItem = null;
            // The output order is the enumeration order of `Table.Keys`, not a sort done here. Any
            // ordering the receiver needs must come from the table itself.
            foreach (Int32 j in Ajuste.Config.MAFSetupTable.Table.Keys)
            {
                _MafItem = Ajuste.Config.MAFSetupTable.Table[j];

                Buffer.Add(Convert.ToUInt16(_MafItem.Input_Hz));
                // Airflow values are divided by 0.1 and sent in tenths: 12.3 becomes 123, and
                // rounding absorbs floating error. `Convert.ToUInt16` throws for negative results
                // or results above 65535.
                Buffer.Add(Convert.ToUInt16(_MafItem.Input_Airflow / 0.1));
                Buffer.Add(Convert.ToUInt16(_MafItem.Output_Airflow / 0.1));
                // The filter value is converted without scaling. It throws if it falls outside
                // 0..65535.
                Buffer.Add(Convert.ToUInt16(_MafItem.Filter));
            }

            return Buffer;

        }
        /// <summary>
        /// Writes an output's fall time and hold time as two signed 16-bit values, in that order,
        /// each scaled by the same 0.001 step as the ramp time.
        /// </summary>
        private ByteArray AutoGearboxOutTimeConfig_GetBuffer(AutoGearboxOutTimeConfig autoGearboxOutTime)
        {
            ByteArray Buffer = new ByteArray();
            // 0.05 becomes 50 after dividing by 0.001. Times above 32.767 or below -32.768
            // overflow `Int16` and throw, so neither value is written.
            Buffer.Add(Convert.ToInt16(autoGearboxOutTime.FallTime / 0.001));  
            Buffer.Add(Convert.ToInt16(autoGearboxOutTime.HoldTime / 0.001));  
            return Buffer;
        }

    }
}
