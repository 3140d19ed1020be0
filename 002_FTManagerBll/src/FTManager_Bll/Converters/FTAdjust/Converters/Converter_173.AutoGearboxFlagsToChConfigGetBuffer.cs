/*
 * Serializes the tuning configuration held in Ajuste.Config, plus the sensor and output-map
 * objects passed in, into ByteArray buffers. Flag groups are first set as booleans at fixed
 * positions in a BitArray of 16, 32 or 64 entries. The BitArray then goes through
 * FromReverseBitArray, and the result is appended as a single value. Sensor records append their
 * scalar fields one after another. InSensorGetBuffer also nests the ChConfig_GetBuffer word and
 * the LineaTable_GetBuffer table in the middle of the record. In every method the order of the Add
 * calls fixes the byte layout, so moving a call shifts every field after it.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Ajuste
    /// </summary>
    public partial class Converter_173 : IConverter
    {

        /// <summary>
        /// Preenche o Buffer de dados com a config AutoGearboxFlags
        /// </summary>
        private ByteArray AutoGearboxFlags_GetBuffer()
        {
            // Reads the shared Ajuste.Config object of the partial class, so Ajuste must be set
            // before this is called.
            var buffer = new ByteArray();
            // All 16 entries start false, so positions 5 to 15 are always sent as zero, because
            // only positions 0 to 4 are written below.
            var bits = new BitArray(16, false);
            bits.Set(0, Ajuste.Config.AutoGearboxFlags.Enabled);
            bits.Set(1, Ajuste.Config.AutoGearboxFlags.Transbrake_En);
            bits.Set(2, Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);
            // Only GetBit(0) of Drive1to4_Mode is taken, so the value gets a single bit in this
            // word and any higher bits it holds are not sent.
            bits.Set(3, Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode.GetBit(0));
            bits.Set(4, Ajuste.Config.AutoGearboxFlags.SustainOnTPS);
            // The positions chosen above are the ones handed to FromReverseBitArray, and that
            // helper decides where each position lands in the output. To add a flag, use an unused
            // position rather than renumbering existing ones.
            var dataBits = bits.FromReverseBitArray();
            buffer.Add(dataBits);
            return buffer;
        }

        /// <summary>
        /// Preenche o Buffer de dados com a config OUT Configs
        /// </summary>
        /// <returns></returns>
        private ByteArray AutoGearboxOutConfig_GetBuffer(AutoGearboxOutConfig autoGearboxOut)
        {
            // The layout is a 16-bit flag word, then Frequency as Int16, then the ramp time as
            // Int16, in that order.
            var buffer = new ByteArray();
            var bits = new BitArray(16, false);
            bits.Set(0, autoGearboxOut.Enabled);
            bits.Set(1, autoGearboxOut.Inverted);
            var dataBits = bits.FromReverseBitArray();
            buffer.Add(dataBits);
            // Convert.ToInt16 throws OverflowException when a numeric Frequency falls outside
            // -32768 to 32767.
            buffer.Add(Convert.ToInt16(autoGearboxOut.Frequency));
            // Dividing by 0.001 sends the ramp time as a count of thousandths. For example, a
            // RampTime of 0.25 becomes 250. Convert.ToInt16 rounds a double to the nearest
            // integer, so a tiny float error such as 249.99999 still gives 250. Values above
            // 32.767 overflow and throw.
            buffer.Add(Convert.ToInt16(autoGearboxOut.RampTime / 0.001));
            return buffer;
        }

        /// <summary>
        /// Preenche o Buffer de dados com os Out Map
        /// </summary>
        /// <returns></returns>
        private ByteArray AutoGearboxOutMap_GetBuffer(AutoGearboxOutMap autoGearboxOutMap)
        {
            // An empty Items array produces an empty buffer.
            var buffer = new ByteArray();
            // Each item adds one 16-bit word, so the buffer length grows with Items.Length and the
            // items are sent in array order.
            for (var i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                // Only positions 0 to 7 carry solenoid states, and positions 8 to 15 stay false.
                var bits = new BitArray(16, false);
                bits.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                bits.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                bits.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                bits.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                bits.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                bits.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                bits.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                bits.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);
                var dataBits = bits.FromReverseBitArray();
                buffer.Add(dataBits);
            }
            return buffer;
        }

        /// <summary>
        /// Preenche o Buffer de dados com os Out Map Intermediario
        /// </summary>
        /// <returns></returns>
        private ByteArray AutoGearboxOutIntermMap_GetBuffer(AutoGearboxOutIntermMap autoGearboxOutMap)
        {
            var buffer = new ByteArray();
            // Uses the same per-item layout as AutoGearboxOutMap_GetBuffer, with one 16-bit word
            // per item and Solenoid_1 to Solenoid_8 at positions 0 to 7.
            for (var i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                var bits = new BitArray(16, false);
                bits.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                bits.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                bits.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                bits.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                bits.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                bits.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                bits.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                bits.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);
                var dataBits = bits.FromReverseBitArray();
                buffer.Add(dataBits);
            }
            return buffer;
        }

        /// <summary>
        /// Preenche o Buffer de dados com os Out Map Intermediario Transbreak
        /// </summary>
        /// <returns></returns>
        private ByteArray AutoGearboxOutMap_Transb_GetBuffer(AutoGearboxOutTransbreak autoGearboxOutTransb)
        {
            var buffer = new ByteArray();
            // Uses the same per-item word layout as the other two map methods, applied to the
            // AutoGearboxOutTransbreak items.
            for (var i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                var bits = new BitArray(16, false);
                bits.Set(0, autoGearboxOutTransb.Items[i].Solenoid_1);
                bits.Set(1, autoGearboxOutTransb.Items[i].Solenoid_2);
                bits.Set(2, autoGearboxOutTransb.Items[i].Solenoid_3);
                bits.Set(3, autoGearboxOutTransb.Items[i].Solenoid_4);
                bits.Set(4, autoGearboxOutTransb.Items[i].Solenoid_5);
                bits.Set(5, autoGearboxOutTransb.Items[i].Solenoid_6);
                bits.Set(6, autoGearboxOutTransb.Items[i].Solenoid_7);
                bits.Set(7, autoGearboxOutTransb.Items[i].Solenoid_8);
                var dataBits = bits.FromReverseBitArray();
                buffer.Add(dataBits);
            }
            return buffer;
        }

        /// <summary>
        /// Preenche o Buffer de dados com a config Lockup Flags
        /// </summary>
        private ByteArray LockupFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            // Only positions 0 to 2 are used, and the other thirteen positions of the 16-bit word
            // stay false.
            var bits = new BitArray(16, false);
            bits.Set(0, Ajuste.Config.LockupFlags.Enabled);
            bits.Set(1, Ajuste.Config.LockupFlags.OutInverted);
            bits.Set(2, Ajuste.Config.LockupFlags.LockupOnBrake);
            var dataBits = bits.FromReverseBitArray();
            buffer.Add(dataBits);
            return buffer;
        }

        /// <summary>
        /// Preenche o Buffer de dados com a config AuxOutFlags5
        /// </summary>
        private ByteArray AuxOutFlags5_GetBuffer()
        {
            var buffer = new ByteArray();
            // Every position from 0 to 63 is written below, so this 64-bit word has no spare
            // positions for a new flag.
            var bits = new BitArray(64, false);
            bits.Set(0, Ajuste.Config.AuxOutFlags5.MapOut_2_En);
            // Multi-bit fields are written higher bit first. GetBit(1) lands at position 1 and
            // GetBit(0) at position 2. The two-bit fields further down follow the same pattern.
            bits.Set(1, Ajuste.Config.AuxOutFlags5.MapOut_2_Mode.GetBit(1));
            bits.Set(2, Ajuste.Config.AuxOutFlags5.MapOut_2_Mode.GetBit(0));
            bits.Set(3, Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En);
            bits.Set(4, Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En);
            bits.Set(5, Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput);
            bits.Set(6, Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En);
            // Single-bit fields of this kind, such as TwoStep_ButtonMode and the sources below,
            // send only GetBit(0) of their value.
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
            // Unlike the neighbouring fields, Inj_Lambda_GearProt_Mode is unpacked with the
            // BitArray(int[]) constructor, where index 0 is the least significant bit.
            // Convert.ToInt16 throws if the value is outside the Int16 range.
            var gearProtBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode) });
            // Bit 1 is placed before bit 0. For example, a mode of 2 gives gearProtBits[1] = true
            // and gearProtBits[0] = false, so position 55 is true and position 56 is false. Any
            // bits above bit 1 are dropped.
            bits.Set(55, gearProtBits[1]);
            bits.Set(56, gearProtBits[0]);
            bits.Set(57, Ajuste.Config.AuxOutFlags5.ALS_En);
            // ALS_EnMode follows the same higher-bit-first order at positions 58 and 59.
            bits.Set(58, Ajuste.Config.AuxOutFlags5.ALS_EnMode.GetBit(1));
            bits.Set(59, Ajuste.Config.AuxOutFlags5.ALS_EnMode.GetBit(0));
            bits.Set(60, Ajuste.Config.AuxOutFlags5.ALS_BrakeEn);
            bits.Set(61, Ajuste.Config.AuxOutFlags5.ALS_BrakeMode.GetBit(0));
            bits.Set(62, Ajuste.Config.AuxOutFlags5.ALS_ClutchEn);
            bits.Set(63, Ajuste.Config.AuxOutFlags5.ALS_ClutchMode.GetBit(0));
            var dataBits = bits.FromReverseBitArray();
            buffer.Add(dataBits);
            return buffer;
        }

        /// <summary>
        /// Preenche o Buffer de dados com a config AuxOutFlags6
        /// </summary>
        private ByteArray AuxOutFlags6_GetBuffer()
        {
            var buffer = new ByteArray();
            // As with AuxOutFlags5, all 64 positions are assigned, and multi-bit modes put their
            // higher bit at the lower position.
            var bits = new BitArray(64, false);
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
            // The front and rear wheel side selections each take two positions, with GetBit(1)
            // written before GetBit(0).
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
            // Nitro2_Mode takes the last four positions, 60 to 63, with GetBit(3) at position 60
            // down to GetBit(0) at position 63.
            bits.Set(60, Ajuste.Config.AuxOutFlags6.Nitro2_Mode.GetBit(3));
            bits.Set(61, Ajuste.Config.AuxOutFlags6.Nitro2_Mode.GetBit(2));
            bits.Set(62, Ajuste.Config.AuxOutFlags6.Nitro2_Mode.GetBit(1));
            bits.Set(63, Ajuste.Config.AuxOutFlags6.Nitro2_Mode.GetBit(0));
            var dataBits = bits.FromReverseBitArray();
            buffer.Add(dataBits);
            return buffer;
        }

        /// <summary>
        /// Preenche o Buffer de dados com a config Gearchgmngr_Flags
        /// </summary>
        private ByteArray Gearchgmngr_Flags_GetBuffer()
        {
            var buffer = new ByteArray();
            // The word is 32 bits wide, but only positions 0 to 23 are written, so positions 24 to
            // 31 are always sent as false.
            var bits = new BitArray(32, false);
            bits.Set(0, Ajuste.Config.Gearchgmngr_Flags.Enabled);
            // The three-bit Mode is written as GetBit(2), GetBit(1), GetBit(0) at positions 1, 2
            // and 3.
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
            var dataBits = bits.FromReverseBitArray();
            buffer.Add(dataBits);
            return buffer;
        }

        /// <summary>
        /// Preenche o Buffer de dados com os dados de configuração dos sensores de saida
        /// </summary>
        /// <returns>Retorna os dados a serem enviados</returns>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            var buffer = new ByteArray();
            // The layout is OutputFunction and OutputMode as UInt16, followed by PWMTimeBase. The
            // Add overload used for PWMTimeBase, and so its width, is chosen by that property's
            // own type. Convert.ToUInt16 throws OverflowException on negative values or values
            // above 65535.
            buffer.Add(Convert.ToUInt16(outSensor.OutputFunction));
            buffer.Add(Convert.ToUInt16(outSensor.OutputMode));
            buffer.Add(outSensor.PWMTimeBase);

            return buffer;
        }

        /// <summary>
        /// Preenche o Buffer de dados com os dados de configuração dos sensores de entrada
        /// </summary>
        /// <returns>Retorna os dados a serem enviados</returns>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            var buffer = new ByteArray();

            // This step changes the caller's InSensor object, not only the buffer. A zero
            // LineaTableSize is replaced with 1 before anything is written, so both
            // LineaTable_GetBuffer and the size field below see 1, and the object keeps that value
            // afterwards.
            if (inSensor.LineaTableSize == 0) inSensor.LineaTableSize = 1;

            // The record is built strictly in call order, and each field's width comes from the
            // Convert type used. The width of the Add argument is the only place that width is
            // set.
            buffer.Add(Convert.ToUInt16(inSensor.SensorType));
            buffer.Add(Convert.ToUInt16(inSensor.MeasureType));
            buffer.Add(Convert.ToInt16(inSensor.OffSet));
            // The 16-bit channel-config word from ChConfig_GetBuffer sits between OffSet and
            // Maximum.
            buffer.Add(ChConfig_GetBuffer(inSensor));
            buffer.Add(Convert.ToInt16(inSensor.Maximum));
            buffer.Add(Convert.ToInt16(inSensor.Minimum));
            // The table buffer from LineaTable_GetBuffer is written before LineaTableSize, not
            // after it.
            buffer.Add(LineaTable_GetBuffer(inSensor));
            buffer.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            // Convert.ToByte limits AvrgPoints and DeltaPercentSamples to 0 to 255 and throws
            // OverflowException outside that range.
            buffer.Add(Convert.ToByte(inSensor.AvrgPoints));
            buffer.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            buffer.Add(Convert.ToUInt16(inSensor.FreqMult));
            buffer.Add(Convert.ToUInt16(inSensor.FreqDiv));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // Strings.ToFixedArrayBytes is called with lengths 3, 21 and 8 for the unit,
            // description and short description. The field offsets that follow assume those
            // lengths.
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            buffer.Add(Convert.ToUInt16(inSensor.SensorDivider));
            buffer.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // Q is sent in hundredths. For example, a DigFilterQ of 0.71 divides to
            // 70.99999999999999, and Convert.ToInt16 rounds that to 71 rather than truncating it
            // to 70. Values above 327.67 overflow.
            buffer.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            buffer.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            // Vago_01 is appended as it stands, with its width set by its own type, and it closes
            // the record.
            buffer.Add(inSensor.Vago_01);

            return buffer;
        }

        /// <summary>
        /// Packs the channel configuration into one 16-bit word. Only positions 0 to 10 are used,
        /// and positions 11 to 15 stay false.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            var buffer = new ByteArray();
            var bits = new BitArray(16, false);
            // The BitArray(byte[]) constructor puts the least significant bit of the byte at index
            // 0. Convert.ToByte throws when ChMode is negative or above 255.
            var mode = new BitArray(new[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            // Bit 1 is written before bit 0, and any higher bits of ChMode are dropped. For
            // example, a ChMode of 2 gives mode[1] = true and mode[0] = false, so position 0 is
            // true and position 1 is false.
            bits.Set(0, mode[1]);
            bits.Set(1, mode[0]);
            bits.Set(2, inSensor.ChConfig.LineaTableEnabled);
            // ChOffSet uses the same two-bit, higher-bit-first packing. For example, a value of 1
            // leaves position 3 false and sets position 4 true.
            var chOffSet = new BitArray(new[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            bits.Set(3, chOffSet[1]);
            bits.Set(4, chOffSet[0]);
            bits.Set(5, inSensor.ChConfig.MaxMinEnabled);
            bits.Set(6, inSensor.ChConfig.PercentMode);
            bits.Set(7, inSensor.ChConfig.PuSel);
            bits.Set(8, inSensor.ChConfig.DigitalInverted);
            bits.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            bits.Set(10, inSensor.ChConfig.Calibrated);
            // The positions set here pass through FromReverseBitArray in the same way as the other
            // flag words, so this word follows the same bit-order convention.
            var dataBits = bits.FromReverseBitArray();
            buffer.Add(dataBits);
            return buffer;
        }
    }
}
