/*
 * Encodes parts of the configuration held under Ajuste.Config into byte buffers of type
 * Utils.ByteArray. Most methods copy boolean settings and chosen bits of mode values into a
 * BitArray at fixed indices. They turn that array into bytes with
 * Utils.BitMisc.FromReverseBitArray and append the bytes to a new buffer. Other methods append
 * scaled numbers as 16-bit integers. The parameterless methods read shared state under
 * Ajuste.Config, while the gearbox-output methods encode only the object passed in, and each call
 * returns its own new buffer, so the fixed indices and field order here set the layout of the
 * bytes produced.
 */
using System;
using System.Collections;

using Utils       = FTManager_Bll.Util;
using Config      = FTManager_Bll.FTAdjust.Configuration;
using Functions   = FTManager_Bll.FTAdjust.Functions;
using FTAdjust    = FTManager_Bll.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_177 : IConverter
    {

        /// <summary>
        /// Packs the shifter mode, the shifter's position-enable settings and its input-inversion
        /// settings into one 32-bit flag word. Indices 16 to 31 are never set and stay false.
        /// </summary>
        private Utils.ByteArray ShifterFlags_GetBuffer()
        {
            Utils.ByteArray buf = new Utils.ByteArray();

            BitArray flags_arr = new BitArray(32 , false);
            // The BitArray(int[]) constructor exposes the mode as 32 bits with index 0 the least
            // significant, and only bits 0 and 1 are read below. Convert.ToInt16 throws
            // OverflowException if the mode is outside the Int16 range.
            BitArray sft_arr = new BitArray(new int[]{  Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode) });

            // The mode's two low bits are stored high bit first. For ShifterMode 2 (binary 10),
            // sft_arr[1] is true and goes to index 0, while sft_arr[0] is false and goes to index
            // 1; mode 1 gives the reverse.
            flags_arr.Set(0  , sft_arr[1]);
            flags_arr.Set(1  , sft_arr[0]);
            // Position enables for P, N, R, D, S and 1 to 4 take indices 2 to 10, and the five
            // input inversions follow at indices 11 to 15.
            flags_arr.Set(2  , Ajuste.Config.ShifterFlags.Pos_P_En);
            flags_arr.Set(3  , Ajuste.Config.ShifterFlags.Pos_N_En);
            flags_arr.Set(4  , Ajuste.Config.ShifterFlags.Pos_R_En);
            flags_arr.Set(5  , Ajuste.Config.ShifterFlags.Pos_D_En);
            flags_arr.Set(6  , Ajuste.Config.ShifterFlags.Pos_S_En);
            flags_arr.Set(7  , Ajuste.Config.ShifterFlags.Pos_1_En);
            flags_arr.Set(8  , Ajuste.Config.ShifterFlags.Pos_2_En);
            flags_arr.Set(9  , Ajuste.Config.ShifterFlags.Pos_3_En);
            flags_arr.Set(10 , Ajuste.Config.ShifterFlags.Pos_4_En);
            flags_arr.Set(11 , Ajuste.Config.ShifterFlags.In_A_Inv);
            flags_arr.Set(12 , Ajuste.Config.ShifterFlags.In_B_Inv);
            flags_arr.Set(13 , Ajuste.Config.ShifterFlags.In_C_Inv);
            flags_arr.Set(14 , Ajuste.Config.ShifterFlags.In_D_Inv);
            flags_arr.Set(15 , Ajuste.Config.ShifterFlags.In_PWM_Inv);

            // The bytes come from Utils.BitMisc.FromReverseBitArray, so the final bit and byte
            // order is decided there and not by the index numbers alone. Every encoder in this
            // class uses the same call, so the index-to-byte mapping is shared by all of them.
            byte[] binary = Utils.BitMisc.FromReverseBitArray(flags_arr);
            buf.Add(binary);

            return buf;
        }

        /// <summary>
        /// Emits one 16-bit flag word per position-map entry, in array order, with sensor states A
        /// to D at indices 0 to 3. An empty Items array yields an empty buffer, and a null Items
        /// would throw NullReferenceException at the Length check.
        /// </summary>
        private Utils.ByteArray Shifter_Position_Map_GetBuffer()
        {
            Utils.ByteArray buf = new Utils.ByteArray();

            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // A new BitArray for each item keeps one entry's bits from carrying into the next
                // word.
                BitArray flags_arr = new BitArray(16, false);                
                flags_arr.Set(0 , Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A);
                flags_arr.Set(1 , Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B);
                flags_arr.Set(2 , Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C);
                flags_arr.Set(3 , Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D);

                byte[] binary = Utils.BitMisc.FromReverseBitArray(flags_arr);
                buf.Add(binary);
            }

            return buf;
        }

        /// <summary>
        /// Encodes the automatic gearbox switches into one 16-bit word at indices 0 to 4. Indices 5
        /// to 15 remain false.
        /// </summary>
        private Utils.ByteArray AutoGearboxFlags_GetBuffer()
        {
            Utils.ByteArray buf = new Utils.ByteArray();
                        
            BitArray flags_arr = new BitArray(16, false);
            flags_arr.Set(0 , Ajuste.Config.AutoGearboxFlags.Enabled);
            flags_arr.Set(1 , Ajuste.Config.AutoGearboxFlags.Transbrake_En);
            flags_arr.Set(2 , Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);
            // Only the value GetBit returns for index 0 of Drive1to4_Mode is written, so any
            // higher bits of that mode are not encoded.
            flags_arr.Set(3 , Utils.BitMisc.GetBit(Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode, 0));
            flags_arr.Set(4 , Ajuste.Config.AutoGearboxFlags.SustainOnTPS);

            byte[] binary = Utils.BitMisc.FromReverseBitArray(flags_arr);
            buf.Add(binary);
            
            return buf;
        }

        /// <summary>
        /// Encodes one gearbox output as three values in this order: a flag word with enable at
        /// index 0 and inversion at index 1, then the frequency as an Int16, then the ramp time as
        /// an Int16.
        /// </summary>
        private Utils.ByteArray AutoGearboxOutConfig_GetBuffer(
            Config.AutoGearbox.AutoGearboxOutConfig autoGearboxOut)
        {
            Utils.ByteArray buf = new Utils.ByteArray();
                        
            BitArray flags_arr = new BitArray(16, false);
            flags_arr.Set(0 , autoGearboxOut.Enabled);
            flags_arr.Set(1 , autoGearboxOut.Inverted);

            byte[] binary = Utils.BitMisc.FromReverseBitArray(flags_arr);
            buf.Add(binary);
            // If Frequency is fractional, Convert.ToInt16 rounds it to the nearest integer, with
            // ties going to the even value. It throws OverflowException outside -32768 to 32767.
            buf.Add(Convert.ToInt16(autoGearboxOut.Frequency));
            // Dividing by 0.001 expresses the ramp time in thousandths of its stored unit, so 0.25
            // becomes 250. Rounding absorbs the small floating-point error left by the division,
            // and any value above 32.767 overflows and throws.
            buf.Add(Convert.ToInt16(autoGearboxOut.RampTime / 0.001));
            
            return buf;
        }

        /// <summary>
        /// Writes one 16-bit word per map item, with solenoids 1 to 8 at indices 0 to 7 and indices
        /// 8 to 15 left false. AutoGearboxOutIntermMap_GetBuffer and
        /// AutoGearboxOutMap_Transb_GetBuffer use the same layout for their own item types.
        /// </summary>
        private Utils.ByteArray AutoGearboxOutMap_GetBuffer(
            Config.AutoGearbox.AutoGearboxOutMap autoGearboxOutMap)
        {
            Utils.ByteArray buf = new Utils.ByteArray();
            
            // The number of words equals Items.Length. Nothing here pads the buffer or checks that
            // length against a fixed count, so the item count alone sets the buffer length.
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                BitArray flags_arr = new BitArray(16, false);
                flags_arr.Set(0 , autoGearboxOutMap.Items[i].Solenoid_1);
                flags_arr.Set(1 , autoGearboxOutMap.Items[i].Solenoid_2);
                flags_arr.Set(2 , autoGearboxOutMap.Items[i].Solenoid_3);
                flags_arr.Set(3 , autoGearboxOutMap.Items[i].Solenoid_4);
                flags_arr.Set(4 , autoGearboxOutMap.Items[i].Solenoid_5);
                flags_arr.Set(5 , autoGearboxOutMap.Items[i].Solenoid_6);
                flags_arr.Set(6 , autoGearboxOutMap.Items[i].Solenoid_7);
                flags_arr.Set(7 , autoGearboxOutMap.Items[i].Solenoid_8);
                
                byte[] binary = Utils.BitMisc.FromReverseBitArray(flags_arr);
                buf.Add(binary);
            }
            
            return buf;
        }

        /// <summary>
        /// Uses the same per-item solenoid layout as AutoGearboxOutMap_GetBuffer, applied to the
        /// AutoGearboxOutIntermMap items passed in.
        /// </summary>
        private Utils.ByteArray AutoGearboxOutIntermMap_GetBuffer(
            Config.AutoGearbox.AutoGearboxOutIntermMap autoGearboxOutMap)
        {
            Utils.ByteArray buf = new Utils.ByteArray();
            
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                BitArray flags_arr = new BitArray(16, false);
                flags_arr.Set(0 , autoGearboxOutMap.Items[i].Solenoid_1);
                flags_arr.Set(1 , autoGearboxOutMap.Items[i].Solenoid_2);
                flags_arr.Set(2 , autoGearboxOutMap.Items[i].Solenoid_3);
                flags_arr.Set(3 , autoGearboxOutMap.Items[i].Solenoid_4);
                flags_arr.Set(4 , autoGearboxOutMap.Items[i].Solenoid_5);
                flags_arr.Set(5 , autoGearboxOutMap.Items[i].Solenoid_6);
                flags_arr.Set(6 , autoGearboxOutMap.Items[i].Solenoid_7);
                flags_arr.Set(7 , autoGearboxOutMap.Items[i].Solenoid_8);
                
                byte[] binary = Utils.BitMisc.FromReverseBitArray(flags_arr);
                buf.Add(binary);
            }
            
            return buf;
        }

        /// <summary>
        /// Uses the same per-item solenoid layout again, for the AutoGearboxOutTransbreak items. An
        /// empty Items array produces an empty buffer.
        /// </summary>
        private Utils.ByteArray AutoGearboxOutMap_Transb_GetBuffer(
            Config.AutoGearbox.AutoGearboxOutTransbreak autoGearboxOutTransb)
        {
            Utils.ByteArray buf = new Utils.ByteArray();
            
            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                BitArray flags_arr = new BitArray(16, false);
                flags_arr.Set(0 , autoGearboxOutTransb.Items[i].Solenoid_1);
                flags_arr.Set(1 , autoGearboxOutTransb.Items[i].Solenoid_2);
                flags_arr.Set(2 , autoGearboxOutTransb.Items[i].Solenoid_3);
                flags_arr.Set(3 , autoGearboxOutTransb.Items[i].Solenoid_4);
                flags_arr.Set(4 , autoGearboxOutTransb.Items[i].Solenoid_5);
                flags_arr.Set(5 , autoGearboxOutTransb.Items[i].Solenoid_6);
                flags_arr.Set(6 , autoGearboxOutTransb.Items[i].Solenoid_7);
                flags_arr.Set(7 , autoGearboxOutTransb.Items[i].Solenoid_8);
                byte[] binary = Utils.BitMisc.FromReverseBitArray(flags_arr);
                buf.Add(binary);
            }
            
            return buf;
        }

        /// <summary>
        /// Encodes the lockup enable, output inversion and lockup-on-brake settings at indices 0 to
        /// 2 of one 16-bit word, leaving the rest false.
        /// </summary>
        private Utils.ByteArray LockupFlags_GetBuffer()
        {
            Utils.ByteArray buf = new Utils.ByteArray();

            BitArray flags_arr = new BitArray(16 , false);
            flags_arr.Set(0 , Ajuste.Config.LockupFlags.Enabled);
            flags_arr.Set(1 , Ajuste.Config.LockupFlags.OutInverted);
            flags_arr.Set(2 , Ajuste.Config.LockupFlags.LockupOnBrake);

            byte[] binary = Utils.BitMisc.FromReverseBitArray(flags_arr);
            buf.Add(binary);

            return buf;
        }
        
        /// <summary>
        /// Packs auxiliary-output settings into one 64-bit word. Each boolean takes one index, and
        /// a multi-bit mode takes one index per encoded bit. Where more than one bit of a mode is
        /// sent, the higher bit index comes first.
        /// </summary>
        private Utils.ByteArray AuxOutFlags5_GetBuffer()
        {
            Utils.ByteArray buf = new Utils.ByteArray();
            
            
            // BitArray(64) starts with every bit false, so an unset index would be sent as 0.
            // Every index from 0 to 63 is assigned below.
            BitArray flags_arr = new BitArray(64);
            
            flags_arr.Set(0   ,  Ajuste.Config.AuxOutFlags5.MapOut_2_En);
            // MapOut_2_Mode contributes two bits: GetBit index 1 goes to position 1 and index 0
            // goes to position 2.
            flags_arr.Set(1   ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 1));
            flags_arr.Set(2   ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 0));
            flags_arr.Set(3   ,  Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En);
            flags_arr.Set(4   ,  Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En);
            flags_arr.Set(5   ,  Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput);
            
            flags_arr.Set(6   ,  Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En);
            flags_arr.Set(7   ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode, 0));
            flags_arr.Set(8   ,  Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En);
            flags_arr.Set(9   ,  Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override);
            flags_arr.Set(10  ,  Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv);
            flags_arr.Set(11  ,  Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv);
            flags_arr.Set(12  ,  Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv);
            flags_arr.Set(13  ,  Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv);
            flags_arr.Set(14  ,  Ajuste.Config.AuxOutFlags5.Bracket_Dial_En);
            
            // Each source selector from here to index 19 sends only bit 0 of its value.
            flags_arr.Set(15  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source, 0));
            flags_arr.Set(16  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source, 0));
            flags_arr.Set(17  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro1_Source, 0));
            // Bit 0 of Eletro2_Source_old2 is written here and again at index 40, with its bit 1
            // at index 39, so this value appears at three positions in the word.
            flags_arr.Set(18  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
            flags_arr.Set(19  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.AccSource, 0));
            
            // Both cut modes are two-bit values stored high bit first, matching the ShifterMode
            // order.
            flags_arr.Set(20  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 1));
            flags_arr.Set(21  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 0));
            flags_arr.Set(22  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 1));
            flags_arr.Set(23  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 0));
            
            flags_arr.Set(24  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStepCutMode, 0));
            flags_arr.Set(25  ,  Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En);
            flags_arr.Set(26  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource, 0));
            flags_arr.Set(27  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError, 0));
            flags_arr.Set(28  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError, 0));
            
            flags_arr.Set(29  ,  Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On);
            flags_arr.Set(30  ,  Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On);
            flags_arr.Set(31  ,  Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On);
            flags_arr.Set(32  ,  Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On);
            flags_arr.Set(33  ,  Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On);
            flags_arr.Set(34  ,  Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On);
            flags_arr.Set(35  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc, 0));
            flags_arr.Set(36  ,  Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En);
            
            flags_arr.Set(37  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode, 0));
            flags_arr.Set(38  ,  Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN);
            flags_arr.Set(39  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 1));
            flags_arr.Set(40  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
            flags_arr.Set(41  ,  Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn);
            flags_arr.Set(42  ,  Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn);
            
            flags_arr.Set(43  ,  Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout);
            flags_arr.Set(44  ,  Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn);
            flags_arr.Set(45  ,  Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn);
            flags_arr.Set(46  ,  Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch);
            flags_arr.Set(47  ,  Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake);
            flags_arr.Set(48  ,  Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP);
            flags_arr.Set(49  ,  Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN);
            flags_arr.Set(50  ,  Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn);
            flags_arr.Set(51  ,  Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn);
            
            flags_arr.Set(52  ,  Ajuste.Config.AuxOutFlags5.P2P_En);
            flags_arr.Set(53  ,  Ajuste.Config.AuxOutFlags5.P2P_Button_Inv);
            flags_arr.Set(54  ,  Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En);
            // Uses the same BitArray(int[]) approach as ShifterFlags_GetBuffer, so the mode
            // becomes 32 bits with index 0 least significant. Its bit 1 goes to index 55 and bit 0
            // to index 56, so mode 2 sets index 55 only.
            BitArray sftmd = new BitArray(new int[]{  Convert.ToInt16(Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode) });
            flags_arr.Set(55  ,  sftmd[1]);
            flags_arr.Set(56  ,  sftmd[0]);
            flags_arr.Set(57  ,  Ajuste.Config.AuxOutFlags5.ALS_En);
            flags_arr.Set(58  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 1));
            flags_arr.Set(59  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 0));
            flags_arr.Set(60  ,  Ajuste.Config.AuxOutFlags5.ALS_BrakeEn);
            flags_arr.Set(61  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_BrakeMode, 0));
            flags_arr.Set(62  ,  Ajuste.Config.AuxOutFlags5.ALS_ClutchEn);
            flags_arr.Set(63  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_ClutchMode, 0));
            
            // All 64 bits go through FromReverseBitArray in one call, and the resulting bytes are
            // appended as a single block.
            byte[] binary = Utils.BitMisc.FromReverseBitArray(flags_arr);
            buf.Add(binary);


            return buf;
        }

        /// <summary>
        /// Packs 64 more auxiliary settings into one word, following the same conventions as
        /// AuxOutFlags5_GetBuffer. Every index from 0 to 63 is assigned, so none relies on the
        /// default false.
        /// </summary>
        private Utils.ByteArray AuxOutFlags6_GetBuffer()
        {
            Utils.ByteArray buf = new Utils.ByteArray();
            
            BitArray flags_arr = new BitArray(64);
            
            flags_arr.Set(0   ,  Ajuste.Config.AuxOutFlags6.ALS_OnStart);
            flags_arr.Set(1   ,  Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En);
            flags_arr.Set(2   ,  Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En);
            // Two-bit modes such as ALS_Opening_Mode and Lambda_ALS_Mode take adjacent indices,
            // higher bit first.
            flags_arr.Set(3   ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 1));
            flags_arr.Set(4   ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 0));
            flags_arr.Set(5   ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode, 0));
            flags_arr.Set(6   ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode,1));
            flags_arr.Set(7   ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode,0));
            flags_arr.Set(8   ,  Ajuste.Config.AuxOutFlags6.ALS_Button_Inv);
            flags_arr.Set(9   ,  Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv);
            flags_arr.Set(10  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Button_Mode, 0));
            flags_arr.Set(11  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos, 0));
            flags_arr.Set(12  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Direction, 0));
            flags_arr.Set(13  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Signal, 0));
            // The front and rear wheel-side selections and the oil-pressure RPM source each use
            // two bits, filling indices 14 to 19.
            flags_arr.Set(14  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 1));
            flags_arr.Set(15  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 0));
            flags_arr.Set(16  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 1));
            flags_arr.Set(17  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 0));
            flags_arr.Set(18  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 1));
            flags_arr.Set(19  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 0));
            flags_arr.Set(20  ,  Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv);
            flags_arr.Set(21  ,  Ajuste.Config.AuxOutFlags6.AirCompressor_EN);
            flags_arr.Set(22  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 1));
            flags_arr.Set(23  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 0));
            flags_arr.Set(24  ,  Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv);
            flags_arr.Set(25  ,  Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN);
            flags_arr.Set(26  ,  Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En);
            flags_arr.Set(27  ,  Ajuste.Config.AuxOutFlags6.VVT_Source_Select);
            flags_arr.Set(28  ,  Ajuste.Config.AuxOutFlags6.DynamicGapTreshold);
            flags_arr.Set(29  ,  Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En);
            flags_arr.Set(30  ,  Ajuste.Config.AuxOutFlags6.TacoFunction_En);
            flags_arr.Set(31  ,  Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv);            
            flags_arr.Set(32  ,  Ajuste.Config.AuxOutFlags6.ExtCtrl_En);
            flags_arr.Set(33  ,  Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En);
            flags_arr.Set(34  ,  Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En);
            flags_arr.Set(35  ,  Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En);
            flags_arr.Set(36  ,  Ajuste.Config.AuxOutFlags6.TacoMode);
            flags_arr.Set(37  ,  Ajuste.Config.AuxOutFlags6.BlipInputMode);            
            flags_arr.Set(38  ,  Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act);
            flags_arr.Set(39  ,  Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act);
            flags_arr.Set(40  ,  Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv);
            flags_arr.Set(41  ,  Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv);
            flags_arr.Set(42  ,  Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv);
            flags_arr.Set(43  ,  Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv);
            flags_arr.Set(44  ,  Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv);
            flags_arr.Set(45  ,  Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv);
            flags_arr.Set(46  ,  Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv);
            flags_arr.Set(47  ,  Ajuste.Config.AuxOutFlags6.Alert_Out_Inv);
            flags_arr.Set(48  ,  Ajuste.Config.AuxOutFlags6.TimeBased_Cil_RetardEN);
            flags_arr.Set(49  ,  Ajuste.Config.AuxOutFlags6.TimeBased_Cil_EnrichEN);
            flags_arr.Set(50  ,  Ajuste.Config.AuxOutFlags6.Alert_Out_UntilReset);
            flags_arr.Set(51  ,  Ajuste.Config.AuxOutFlags6.Eletro1_AfterEngineStart_En);            
            flags_arr.Set(52  ,  Ajuste.Config.AuxOutFlags6.Eletro2_AfterEngineStart_En);            
            // AC_Mode at indices 53–54 and FuelCalc_Cons_Mode at 56–57 are two-bit values stored
            // high bit first.
            flags_arr.Set(53  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AC_Mode    , 1));
            flags_arr.Set(54  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AC_Mode    , 0));
            flags_arr.Set(55  ,  Ajuste.Config.AuxOutFlags6.Shift_Out_Inv);            
            flags_arr.Set(56  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode    , 1));
            flags_arr.Set(57  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode    , 0));
            flags_arr.Set(58  ,  Ajuste.Config.AuxOutFlags6.FuelCalc_Level_Mode);            
            flags_arr.Set(59  ,  Ajuste.Config.AuxOutFlags6.FuelCalc_ResetButton_Inv);
            // Nitro2_Mode is the widest field in this class, with four bits running from bit 3 at
            // index 60 down to bit 0 at index 63. Mode 5 (binary 0101) sets indices 61 and 63.
            flags_arr.Set(60  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode ,3));
            flags_arr.Set(61  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode ,2));
            flags_arr.Set(62  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode ,1));
            flags_arr.Set(63  ,  Utils.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode ,0));

            byte[] binary = Utils.BitMisc.FromReverseBitArray(flags_arr);
            buf.Add(binary);


            return buf;
        }

        /// <summary>
        /// Encodes the gear-change manager settings into a 32-bit word using indices 0 to 23.
        /// Indices 24 to 31 stay false.
        /// </summary>
        private Utils.ByteArray Gearchgmngr_Flags_GetBuffer()
        {
            Utils.ByteArray buf = new Utils.ByteArray();
            
            BitArray flags_arr = new BitArray(32, false);
            flags_arr.Set(0 , Ajuste.Config.Gearchgmngr_Flags.Enabled);
            // Mode takes three bits, from bit 2 at index 1 down to bit 0 at index 3. A Mode of 6
            // (binary 110) sets indices 1 and 2 and leaves 3 false.
            flags_arr.Set(1 , Utils.BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode , 2));
            flags_arr.Set(2 , Utils.BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode , 1));
            flags_arr.Set(3 , Utils.BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode , 0));
            flags_arr.Set(4 , Ajuste.Config.Gearchgmngr_Flags.LockTime_EN);
            flags_arr.Set(5 , Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En);
            flags_arr.Set(6 , Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En);
            flags_arr.Set(7 , Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv);
            flags_arr.Set(8 , Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En);
            // Only bit 0 of each power-reduction mode is sent, placed right after its enable flag.
            flags_arr.Set(9 , Utils.BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode , 0));
            flags_arr.Set(10 , Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En);
            flags_arr.Set(11 , Utils.BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode , 0));
            flags_arr.Set(12 , Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En);
            flags_arr.Set(13 , Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En);
            flags_arr.Set(14 , Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv);
            flags_arr.Set(15 , Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En);
            flags_arr.Set(16 , Utils.BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode , 0));
            flags_arr.Set(17 , Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En);
            flags_arr.Set(18 , Utils.BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode , 0));
            flags_arr.Set(19 , Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En);
            flags_arr.Set(20 , Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En);
            flags_arr.Set(21 , Utils.BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode , 0));
            flags_arr.Set(22 , Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En);
            flags_arr.Set(23 , Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel);
            
            byte[] binary = Utils.BitMisc.FromReverseBitArray(flags_arr);
            buf.Add(binary);

            return buf;
        }

        /// <summary>
        /// Writes four UInt16 values for each MAF setup entry in this order: input frequency, input
        /// airflow in tenths, output airflow in tenths, then filter. An empty table yields an empty
        /// buffer.
        /// </summary>
        private Utils.ByteArray MAFTable_GetBuffer()
        {
            Utils.ByteArray buf = new Utils.ByteArray();

            Functions.MAFSetupItem T = null;
            // Entries appear in the order Table.Keys enumerates them. This method does not sort
            // the keys, so the table type's key order decides the output order.
            foreach (int key in Ajuste.Config.MAFSetupTable.Table.Keys)
            {
                // T is reassigned for each key, and a null item would throw NullReferenceException
                // at the first property read.
                T = Ajuste.Config.MAFSetupTable.Table[key];
                // Convert.ToUInt16 rounds fractional values to the nearest integer. It throws
                // OverflowException for negative values or anything above 65535.
                buf.Add(Convert.ToUInt16(T.Input_Hz));
                // Dividing by 0.1 keeps one decimal place, so an airflow of 12.3 becomes 123. The
                // largest airflow that fits is 6553.5.
                buf.Add(Convert.ToUInt16(T.Input_Airflow / 0.1));
                buf.Add(Convert.ToUInt16(T.Output_Airflow / 0.1));
                buf.Add(Convert.ToUInt16(T.Filter));
            }
           
            return buf;
        }

        /// <summary>
        /// Encodes an output's fall time and hold time as two Int16 values, fall time first. Each
        /// is expressed in thousandths of its stored unit.
        /// </summary>
        private Utils.ByteArray AutoGearboxOutTimeConfig_GetBuffer(
            Config.AutoGearbox.AutoGearboxOutTimeConfig autoGearboxOutTime)
        {
            Utils.ByteArray buf = new Utils.ByteArray();
            
            // As with RampTime, 0.5 becomes 500. Times above 32.767 or below -32.768 make
            // Convert.ToInt16 throw OverflowException.
            buf.Add(Convert.ToInt16(autoGearboxOutTime.FallTime / 0.001));
            buf.Add(Convert.ToInt16(autoGearboxOutTime.HoldTime / 0.001));
            
            return buf;
        }
    }
}
