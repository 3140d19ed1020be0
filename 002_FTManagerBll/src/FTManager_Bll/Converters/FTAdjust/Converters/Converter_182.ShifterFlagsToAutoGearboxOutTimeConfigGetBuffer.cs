/*
 * Packs the shifter, automatic gearbox, lockup, auxiliary output, gear change manager and MAF
 * table settings into byte buffers. Flag groups are written bit by bit into a fixed-size BitArray
 * and turned into bytes by BitMisc.FromReverseBitArray, while scaled numbers are rounded and added
 * as 16-bit integers. Most methods read the shared Ajuste.Config directly; the AutoGearboxOut ones
 * take the object to encode as a parameter, so one routine can serve any instance passed in. Each
 * method only reads its input and returns a new ByteArray, so no call depends on another having
 * run first.
 */
using System;
using System.Collections;

using FTManager_Bll.Util;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_182 : IConverter
    {

        /// <summary>
        /// Builds one 32-bit flag image, with positions 0 to 19 holding shifter settings and 20 to
        /// 31 left false.
        /// </summary>
        private Util.ByteArray ShifterFlags_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();

            // The BitArray length fixes the size of the output, so unused positions still go out
            // as zero bits.
            BitArray bits = new BitArray(32, false);
            BitArray temp;

            // A BitArray built from an int array puts bit i of the value at temp[i], so temp[1] is
            // the value's bit 1. The two-bit mode is written high bit first: ShifterMode_Old = 2
            // puts true at position 0 and false at position 1. Bits above bit 1 are dropped, and
            // Convert.ToInt16 throws OverflowException for a numeric value outside the Int16
            // range.
            temp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode_Old) });
            bits.Set(0, temp[1]);
            bits.Set(1, temp[0]);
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

            // Four-bit mode, again high bit first: ShifterMode = 5 (binary 0101) gives positions
            // 16 to 19 the values false, true, false, true. Values above 15 lose their upper bits.
            temp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode) });
            bits.Set(16, temp[3]);
            bits.Set(17, temp[2]);
            bits.Set(18, temp[1]);
            bits.Set(19, temp[0]);

            // Every method in this class turns its bits into bytes through this converter, so
            // moving a field to another index changes where it lands in the output.
            byte[] tempData = Util.BitMisc.FromReverseBitArray(bits);
            buffer.Add(tempData);

            return buffer;
        }

        /// <summary>
        /// Writes one 16-bit record per map item, in Items index order; an empty Items array gives
        /// an empty buffer.
        /// </summary>
        private Util.ByteArray Shifter_Position_Map_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();

            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // Only the four sensor states at positions 0 to 3 are used; positions 4 to 15 stay
                // false as padding.
                BitArray bits = new BitArray(16, false);
                bits.Set(0, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A);
                bits.Set(1, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B);
                bits.Set(2, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C);
                bits.Set(3, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D);

                byte[] tempData = Util.BitMisc.FromReverseBitArray(bits);
                buffer.Add(tempData);
            }

            return buffer;
        }

        /// <summary>
        /// Packs five automatic gearbox flags into a 16-bit word, with positions 5 to 15 left
        /// false.
        /// </summary>
        private Util.ByteArray AutoGearboxFlags_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();

            BitArray bits = new BitArray(16, false);
            bits.Set(0, Ajuste.Config.AutoGearboxFlags.Enabled);
            bits.Set(1, Ajuste.Config.AutoGearboxFlags.Transbrake_En);
            bits.Set(2, Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);
            // Only bit 0 of Drive1to4_Mode is taken, so any higher bits of that setting are not
            // written.
            bits.Set(3, BitMisc.GetBit(Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode, 0));
            bits.Set(4, Ajuste.Config.AutoGearboxFlags.SustainOnTPS);

            byte[] tempData = Util.BitMisc.FromReverseBitArray(bits);
            buffer.Add(tempData);

            return buffer;
        }

        /// <summary>
        /// The output is a 16-bit flag word holding Enabled and Inverted, followed by Frequency and
        /// RampTime as two Int16 values, in that order.
        /// </summary>
        private Util.ByteArray AutoGearboxOutConfig_GetBuffer(FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutConfig autoGearboxOut)
        {
            Util.ByteArray buffer = new Util.ByteArray();

            BitArray bits = new BitArray(16, false);
            bits.Set(0, autoGearboxOut.Enabled);
            bits.Set(1, autoGearboxOut.Inverted);

            byte[] tempData = Util.BitMisc.FromReverseBitArray(bits);
            buffer.Add(tempData);

            // Frequency is written without scaling; Convert.ToInt16 rounds a fractional value to
            // the nearest integer and throws OverflowException outside -32768 to 32767.
            buffer.Add(Convert.ToInt16(autoGearboxOut.Frequency));
            // RampTime is divided by 0.001, so it is sent in thousandths: 0.25 becomes 250.
            // Convert.ToInt16 rounds rather than truncates, so a floating result such as 249.9999
            // still gives 250. Values above about 32.767 overflow.
            buffer.Add(Convert.ToInt16((autoGearboxOut.RampTime / 0.001)));

            return buffer;
        }

        /// <summary>
        /// Each map item becomes one 16-bit word, with solenoids 1 to 8 at positions 0 to 7 and the
        /// upper eight positions false. The items are written in array order.
        /// </summary>
        private Util.ByteArray AutoGearboxOutMap_GetBuffer(FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutMap autoGearboxOutMap)
        {
            Util.ByteArray buffer = new Util.ByteArray();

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

                byte[] tempData = Util.BitMisc.FromReverseBitArray(bits);
                buffer.Add(tempData);
            }

            return buffer;
        }

        /// <summary>
        /// Same per-item layout as AutoGearboxOutMap_GetBuffer, for a different map type. The two
        /// are separate code, so a change to one layout does not carry over to the other.
        /// </summary>
        private Util.ByteArray AutoGearboxOutIntermMap_GetBuffer(FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutIntermMap autoGearboxOutMap)
        {
            Util.ByteArray buffer = new Util.ByteArray();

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

                byte[] tempData = Util.BitMisc.FromReverseBitArray(bits);
                buffer.Add(tempData);
            }

            return buffer;
        }

        /// <summary>
        /// Same eight-solenoid, 16-bit-per-item layout, applied to the transbrake output table.
        /// </summary>
        private Util.ByteArray AutoGearboxOutMap_Transb_GetBuffer(FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutTransbreak autoGearboxOutTransb)
        {
            Util.ByteArray buffer = new Util.ByteArray();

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

                byte[] tempData = Util.BitMisc.FromReverseBitArray(bits);
                buffer.Add(tempData);
            }

            return buffer;
        }

        /// <summary>
        /// Three lockup flags at positions 0 to 2 of a 16-bit word; the rest are zero.
        /// </summary>
        private Util.ByteArray LockupFlags_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();

            BitArray bits = new BitArray(16, false);
            bits.Set(0, Ajuste.Config.LockupFlags.Enabled);
            bits.Set(1, Ajuste.Config.LockupFlags.OutInverted);
            bits.Set(2, Ajuste.Config.LockupFlags.LockupOnBrake);

            byte[] tempData = Util.BitMisc.FromReverseBitArray(bits);
            buffer.Add(tempData);

            return buffer;
        }


        /// <summary>
        /// Fills a 64-bit flag image in which each position from 0 to 63 is set once. Multi-bit
        /// fields are written with the higher GetBit index at the lower position. Fields given only
        /// GetBit index 0 contribute a single bit.
        /// </summary>
        private Util.ByteArray AuxOutFlags5_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();

            BitArray bits = new BitArray(64, false);

            bits.Set(0, Ajuste.Config.AuxOutFlags5.MapOut_2_En);
            // MapOut_2_Mode takes two positions: bit 1 at position 1 and bit 0 at position 2.
            bits.Set(1, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 1));
            bits.Set(2, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 0));
            bits.Set(3, Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En);
            bits.Set(4, Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En);
            bits.Set(5, Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput);
            bits.Set(6, Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En);
            bits.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode, 0));
            bits.Set(8, Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En);
            bits.Set(9, Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override);
            bits.Set(10, Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv);
            bits.Set(11, Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv);
            bits.Set(12, Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv);
            bits.Set(13, Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv);
            bits.Set(14, Ajuste.Config.AuxOutFlags5.Bracket_Dial_En);
            bits.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source, 0));
            bits.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source, 0));
            bits.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro1_Source, 0));
            // Bit 0 of Eletro2_Source_old2 is also written at position 40 below, so this setting
            // affects both positions.
            bits.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
            bits.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.AccSource, 0));
            // GearChange_CutMode and GearController_CutMode each take two adjacent positions, high
            // bit first.
            bits.Set(20, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 1));
            bits.Set(21, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 0));
            bits.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 1));
            bits.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 0));
            bits.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStepCutMode, 0));
            bits.Set(25, Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En);
            bits.Set(26, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource, 0));
            bits.Set(27, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError, 0));
            bits.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError, 0));
            bits.Set(29, Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On);
            bits.Set(30, Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On);
            bits.Set(31, Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On);
            bits.Set(32, Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On);
            bits.Set(33, Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On);
            bits.Set(34, Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On);
            bits.Set(35, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc, 0));
            bits.Set(36, Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En);
            bits.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode, 0));
            bits.Set(38, Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN);
            bits.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 1));
            bits.Set(40, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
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

            // This field uses the BitArray extraction rather than GetBit, with the same high-first
            // order: Inj_Lambda_GearProt_Mode = 1 gives false at 55 and true at 56.
            // Convert.ToInt16 throws OverflowException for a numeric value outside the Int16
            // range.
            BitArray temp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode) });
            bits.Set(55, temp[1]);
            bits.Set(56, temp[0]);

            bits.Set(57, Ajuste.Config.AuxOutFlags5.ALS_En);
            // ALS_EnMode takes two positions high bit first; the ALS brake and clutch modes that
            // follow contribute only bit 0 each.
            bits.Set(58, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 1));
            bits.Set(59, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 0));
            bits.Set(60, Ajuste.Config.AuxOutFlags5.ALS_BrakeEn);
            bits.Set(61, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_BrakeMode, 0));
            bits.Set(62, Ajuste.Config.AuxOutFlags5.ALS_ClutchEn);
            bits.Set(63, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_ClutchMode, 0));

            byte[] tempData = Util.BitMisc.FromReverseBitArray(bits);
            buffer.Add(tempData);

            return buffer;
        }


        /// <summary>
        /// A second 64-bit image in which all positions 0 to 63 are set once, using the same
        /// high-bit-first rule for multi-bit fields.
        /// </summary>
        private Util.ByteArray AuxOutFlags6_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();

            BitArray bits = new BitArray(64, false);

            bits.Set(0, Ajuste.Config.AuxOutFlags6.ALS_OnStart);
            bits.Set(1, Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En);
            bits.Set(2, Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En);
            // ALS_Opening_Mode and Lambda_ALS_Mode each take two positions, while ALS_Cutoff_Mode
            // keeps only bit 0.
            bits.Set(3, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 1));
            bits.Set(4, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 0));
            bits.Set(5, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode, 0));
            bits.Set(6, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 1));
            bits.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 0));
            bits.Set(8, Ajuste.Config.AuxOutFlags6.ALS_Button_Inv);
            bits.Set(9, Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv);
            bits.Set(10, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Button_Mode, 0));
            bits.Set(11, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos, 0));
            bits.Set(12, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Direction, 0));
            bits.Set(13, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Signal, 0));
            // Front and rear wheel side selections each take two positions: a value of 2 gives
            // true then false.
            bits.Set(14, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 1));
            bits.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 0));
            bits.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 1));
            bits.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 0));
            bits.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 1));
            bits.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 0));
            bits.Set(20, Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv);
            bits.Set(21, Ajuste.Config.AuxOutFlags6.AirCompressor_EN);
            bits.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 1));
            bits.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 0));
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
            // AC_Mode and FuelCalc_Cons_Mode each take two positions, high bit first.
            bits.Set(53, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AC_Mode, 1));
            bits.Set(54, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AC_Mode, 0));
            bits.Set(55, Ajuste.Config.AuxOutFlags6.Shift_Out_Inv);
            bits.Set(56, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode, 1));
            bits.Set(57, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode, 0));
            bits.Set(58, Ajuste.Config.AuxOutFlags6.FuelCalc_Level_Mode);
            bits.Set(59, Ajuste.Config.AuxOutFlags6.FuelCalc_ResetButton_Inv);
            // Nitro2_Mode takes the last four positions, high bit first: 9 (binary 1001) gives
            // true, false, false, true at 60 to 63. Bits above bit 3 are not written.
            bits.Set(60, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 3));
            bits.Set(61, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 2));
            bits.Set(62, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 1));
            bits.Set(63, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Nitro2_Mode, 0));

            byte[] tempData = Util.BitMisc.FromReverseBitArray(bits);
            buffer.Add(tempData);

            return buffer;
        }

        /// <summary>
        /// Packs the gear change manager flags into positions 0 to 23 of a 32-bit word; positions
        /// 24 to 31 stay false.
        /// </summary>
        private Util.ByteArray Gearchgmngr_Flags_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();

            BitArray bits = new BitArray(32, false);
            bits.Set(0, Ajuste.Config.Gearchgmngr_Flags.Enabled);
            // Mode takes three positions high bit first: 6 (binary 110) gives true, true, false at
            // positions 1 to 3.
            bits.Set(1, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 2));
            bits.Set(2, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 1));
            bits.Set(3, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 0));
            bits.Set(4, Ajuste.Config.Gearchgmngr_Flags.LockTime_EN);
            bits.Set(5, Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En);
            bits.Set(6, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En);
            bits.Set(7, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv);
            bits.Set(8, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En);
            // The power reduction and ignition mode fields for upshift and downshift each keep
            // only bit 0.
            bits.Set(9, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode, 0));
            bits.Set(10, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En);
            bits.Set(11, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode, 0));
            bits.Set(12, Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En);
            bits.Set(13, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En);
            bits.Set(14, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv);
            bits.Set(15, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En);
            bits.Set(16, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode, 0));
            bits.Set(17, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En);
            bits.Set(18, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode, 0));
            bits.Set(19, Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En);
            bits.Set(20, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En);
            bits.Set(21, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode, 0));
            bits.Set(22, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En);
            bits.Set(23, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel);

            byte[] tempData = Util.BitMisc.FromReverseBitArray(bits);
            buffer.Add(tempData);

            return buffer;
        }

        /// <summary>
        /// Writes four UInt16 values per MAF table entry: input frequency, input airflow, output
        /// airflow and filter. An empty table gives an empty buffer.
        /// </summary>
        private Util.ByteArray MAFTable_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();

            FTManager_Bll.FTAdjust.Functions.MAFSetupItem tableItem = null;
            // No sorting happens here, so entries are written in the order the Table's key
            // collection enumerates them.
            foreach (int index in Ajuste.Config.MAFSetupTable.Table.Keys)
            {
                tableItem = Ajuste.Config.MAFSetupTable.Table[index];

                // Convert.ToUInt16 rounds a fractional value and throws OverflowException for
                // negative values or values above 65535.
                buffer.Add(Convert.ToUInt16(tableItem.Input_Hz));
                // Airflow is sent in tenths: 12.3 becomes 123. Values above 6553.5 or below zero
                // overflow.
                buffer.Add(Convert.ToUInt16(tableItem.Input_Airflow / 0.1));
                buffer.Add(Convert.ToUInt16(tableItem.Output_Airflow / 0.1));
                buffer.Add(Convert.ToUInt16(tableItem.Filter));
            }

            return buffer;
        }

        /// <summary>
        /// Writes FallTime then HoldTime as two Int16 values in thousandths, using the same scaling
        /// as RampTime above.
        /// </summary>
        private Util.ByteArray AutoGearboxOutTimeConfig_GetBuffer(FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutTimeConfig autoGearboxOutTime)
        {
            Util.ByteArray buffer = new Util.ByteArray();

            // FallTime 0.05 becomes 50. Rounding absorbs floating error in the division, and
            // values above about 32.767 throw OverflowException.
            buffer.Add(Convert.ToInt16((autoGearboxOutTime.FallTime / 0.001)));
            buffer.Add(Convert.ToInt16((autoGearboxOutTime.HoldTime / 0.001)));

            return buffer;
        }
    }
}
