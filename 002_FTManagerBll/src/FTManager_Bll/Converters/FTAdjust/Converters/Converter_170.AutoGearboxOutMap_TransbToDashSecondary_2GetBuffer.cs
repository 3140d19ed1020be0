/*
 * Turns tuning and interface settings into ByteArray buffers whose field order is set by the
 * sequence of Add calls. Groups of flags are packed into a fixed-length BitArray, with multi-bit
 * modes split across neighbouring indexes, and then turned into bytes by
 * BitMisc.FromReverseBitArray. Numeric fields are converted to Int16, UInt16 or Byte before being
 * appended, and strings go through Strings.ToFixedArrayBytes with a fixed length. Most methods
 * read the shared Ajuste member (Ajuste.Config or Ajuste.Interface), while the sensor and gearbox
 * builders take their object as a parameter. InterfaceGetBuffer, InSensorGetBuffer and the two
 * secondary-dash builders assemble their output from the smaller builders here.
 */
using System;
using System.Linq;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_170 : IConverter
    {
        /// <summary>
        /// Builds one packed value per gearbox output item from its eight solenoid flags, appended
        /// in item order.
        /// </summary>
        private ByteArray AutoGearboxOutMap_Transb_GetBuffer(FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutTransbreak autoGearboxOutTransb)
        {
            ByteArray ls = new ByteArray();

            // An empty Items array leaves the buffer empty, and a null Items throws before
            // anything is added.
            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                // Sixteen bits are allocated but only indexes 0 to 7 are set, so indexes 8 to 15
                // stay false for every item.
                var oT = new System.Collections.BitArray(16, false);

                oT.Set(0, autoGearboxOutTransb.Items[i].Solenoid_1);
                oT.Set(1, autoGearboxOutTransb.Items[i].Solenoid_2);
                oT.Set(2, autoGearboxOutTransb.Items[i].Solenoid_3);
                oT.Set(3, autoGearboxOutTransb.Items[i].Solenoid_4);
                oT.Set(4, autoGearboxOutTransb.Items[i].Solenoid_5);
                oT.Set(5, autoGearboxOutTransb.Items[i].Solenoid_6);
                oT.Set(6, autoGearboxOutTransb.Items[i].Solenoid_7);
                oT.Set(7, autoGearboxOutTransb.Items[i].Solenoid_8);

                var ret = BitMisc.FromReverseBitArray(oT);
                ls.Add(ret);
            }

            return ls;
        }

        /// <summary>
        /// Packs the lockup enable, inverted-output and on-brake flags into a single 16-bit group.
        /// </summary>
        private ByteArray LockupFlags_GetBuffer()
        {
            ByteArray ls = new ByteArray();

            // Only indexes 0 to 2 are set, so indexes 3 to 15 remain false.
            var oT = new System.Collections.BitArray(16, false);

            oT.Set(0, Ajuste.Config.LockupFlags.Enabled);
            oT.Set(1, Ajuste.Config.LockupFlags.OutInverted);
            oT.Set(2, Ajuste.Config.LockupFlags.LockupOnBrake);

            var ret = BitMisc.FromReverseBitArray(oT);
            ls.Add(ret);

            return ls;
        }

        /// <summary>
        /// Packs the fifth auxiliary-output flag group into 64 bits, and every index from 0 to 63
        /// is assigned before conversion.
        /// </summary>
        private ByteArray AuxOutFlags5_GetBuffer()
        {
            ByteArray ls = new ByteArray();

            var oT = new System.Collections.BitArray(64, false);


            oT.Set(0, Ajuste.Config.AuxOutFlags5.MapOut_2_En);
            // For a two-bit field, GetBit is asked for bit 1 first and bit 0 next, so the higher
            // bit takes the lower index. The same order is used for multi-bit fields throughout
            // this file.
            oT.Set(1, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 1));
            oT.Set(2, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 0));
            oT.Set(3, Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En);
            oT.Set(4, Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En);
            oT.Set(5, Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput);
            oT.Set(6, Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En);
            // Only bit 0 of TwoStep_ButtonMode is asked for, so any higher bits of that setting
            // are not carried. Each single GetBit(..., 0) below behaves the same way.
            oT.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode, 0));
            oT.Set(8, Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En);
            oT.Set(9, Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override);
            oT.Set(10, Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv);
            oT.Set(11, Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv);
            oT.Set(12, Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv);
            oT.Set(13, Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv);
            oT.Set(14, Ajuste.Config.AuxOutFlags5.Bracket_Dial_En);
            oT.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source, 0));
            oT.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source, 0));
            oT.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro1_Source, 0));
            oT.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
            oT.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.AccSource, 0));
            oT.Set(20, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 1));
            oT.Set(21, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 0));
            oT.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 1));
            oT.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 0));
            oT.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStepCutMode, 0));
            oT.Set(25, Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En);
            oT.Set(26, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource, 0));
            oT.Set(27, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError, 0));
            oT.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError, 0));
            oT.Set(29, Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On);
            oT.Set(30, Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On);
            oT.Set(31, Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On);
            oT.Set(32, Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On);
            oT.Set(33, Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On);
            oT.Set(34, Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On);
            oT.Set(35, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc, 0));
            oT.Set(36, Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En);
            oT.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode, 0));
            oT.Set(38, Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN);
            oT.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 1));
            oT.Set(40, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
            oT.Set(41, Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn);
            oT.Set(42, Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn);
            oT.Set(43, Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout);
            oT.Set(44, Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn);
            oT.Set(45, Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn);
            oT.Set(46, Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch);
            oT.Set(47, Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake);
            oT.Set(48, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP);
            oT.Set(49, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN);
            oT.Set(50, Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn);
            oT.Set(51, Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn);
            oT.Set(52, Ajuste.Config.AuxOutFlags5.P2P_En);
            oT.Set(53, Ajuste.Config.AuxOutFlags5.P2P_Button_Inv);
            oT.Set(54, Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En);

            // BitArray built from an int array puts the int's least significant bit at index 0.
            // For example, mode 2 (binary 10) gives temp[1] true and temp[0] false, so index 55
            // becomes true and index 56 false. Convert.ToInt16 throws OverflowException for a mode
            // outside the Int16 range.
            System.Collections.BitArray temp = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode) });

            oT.Set(55, temp[1]);
            oT.Set(56, temp[0]);

            oT.Set(57, Ajuste.Config.AuxOutFlags5.ALS_En);

            oT.Set(58, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 1));
            oT.Set(59, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 0));
            oT.Set(60, Ajuste.Config.AuxOutFlags5.ALS_BrakeEn);
            oT.Set(61, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_BrakeMode, 0));
            oT.Set(62, Ajuste.Config.AuxOutFlags5.ALS_ClutchEn);
            oT.Set(63, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_ClutchMode, 0));
            

            // The bit array's length, 64 here, decides how many bits are handed to
            // FromReverseBitArray.
            var ret = BitMisc.FromReverseBitArray(oT);
            ls.Add(ret);

            return ls;
        }

        /// <summary>
        /// Packs the sixth auxiliary-output flag group into 64 bits, covering ALS options,
        /// accelerometer settings, wheel-side selections, compressor and external-control flags.
        /// </summary>
        private ByteArray AuxOutFlags6_GetBuffer()
        {
            ByteArray ls = new ByteArray();

            // Only indexes 0 to 46 are assigned, so indexes 47 to 63 stay false.
            var oT = new System.Collections.BitArray(64, false);

            oT.Set(0, Ajuste.Config.AuxOutFlags6.ALS_OnStart);
            oT.Set(1, Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En);
            oT.Set(2, Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En);
            oT.Set(3, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 1));
            oT.Set(4, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 0));
            oT.Set(5, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode, 0));
            oT.Set(6, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 1));
            oT.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 0));
            oT.Set(8, Ajuste.Config.AuxOutFlags6.ALS_Button_Inv);
            oT.Set(9, Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv);
            oT.Set(10, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Button_Mode, 0));                  
            oT.Set(11, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos, 0));
            oT.Set(12, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Direction, 0));
            oT.Set(13, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Signal, 0));
            // The wheel-side selections and the oil-pressure RPM source each take two bits, with
            // the higher bit first.
            oT.Set(14, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 1));
            oT.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 0));
            oT.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 1));
            oT.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 0));
            oT.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 1));
            oT.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 0));
            oT.Set(20, Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv);
            oT.Set(21, Ajuste.Config.AuxOutFlags6.AirCompressor_EN);
            oT.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 1));
            oT.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 0));
            oT.Set(24, Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv);
            oT.Set(25, Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN);
            oT.Set(26, Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En);
            oT.Set(27, Ajuste.Config.AuxOutFlags6.VVT_Source_Select);
            oT.Set(28, Ajuste.Config.AuxOutFlags6.DynamicGapTreshold);
            oT.Set(29, Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En);
            oT.Set(30, Ajuste.Config.AuxOutFlags6.TacoFunction_En);
            oT.Set(31, Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv);
            oT.Set(32, Ajuste.Config.AuxOutFlags6.ExtCtrl_En);
            oT.Set(33, Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En);
            oT.Set(34, Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En);
            oT.Set(35, Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En);           
            oT.Set(36, Ajuste.Config.AuxOutFlags6.TacoMode);
            oT.Set(37, Ajuste.Config.AuxOutFlags6.BlipInputMode);
            oT.Set(38, Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act);
            oT.Set(39, Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act);
            oT.Set(40, Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv);
            oT.Set(41, Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv);
            oT.Set(42, Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv);
            oT.Set(43, Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv);
            oT.Set(44, Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv);
            oT.Set(45, Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv);
            oT.Set(46, Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv);

            var ret = BitMisc.FromReverseBitArray(oT);
            ls.Add(ret);

            return ls;
        }

        /// <summary>
        /// Packs the gear-change manager flags into a 32-bit group, covering upshift and downshift
        /// enables, inversions and power-reduction modes.
        /// </summary>
        private ByteArray Gearchgmngr_Flags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            // Indexes 24 to 31 are never set and stay false.
            var oT = new System.Collections.BitArray(32, false);

            oT.Set(0, Ajuste.Config.Gearchgmngr_Flags.Enabled);
            // Mode occupies three indexes: bit 2 goes to index 1, bit 1 to index 2 and bit 0 to
            // index 3.
            oT.Set(1, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 2));
            oT.Set(2, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 1));
            oT.Set(3, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 0));
            oT.Set(4, Ajuste.Config.Gearchgmngr_Flags.LockTime_EN);
            oT.Set(5, Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En);
            oT.Set(6, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En);
            oT.Set(7, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv);
            oT.Set(8, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En);
            oT.Set(9, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode, 0));
            oT.Set(10, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En);
            oT.Set(11, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode, 0));
            oT.Set(12, Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En);
            oT.Set(13, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En);
            oT.Set(14, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv);
            oT.Set(15, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En);
            oT.Set(16, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode, 0));
            oT.Set(17, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En);
            oT.Set(18, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode, 0));
            oT.Set(19, Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En);
            oT.Set(20, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En);
            oT.Set(21, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode, 0));
            oT.Set(22, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En);
            oT.Set(23, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel);

            var ls = BitMisc.FromReverseBitArray(oT);
            ret.Add(ls);

            return ret;
        }

        /// <summary>
        /// Writes an output sensor as three values: output function, output mode, then PWM time
        /// base.
        /// </summary>
        private ByteArray OutSensorGetBuffer(FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor outSensor, string name)
        {
            ByteArray ret = new ByteArray();
            // Convert.ToUInt16 throws OverflowException when the function or mode is negative or
            // above 65535.
            ret.Add(Convert.ToUInt16(outSensor.OutputFunction));
            ret.Add(Convert.ToUInt16(outSensor.OutputMode));
            // PWMTimeBase is appended without conversion, so its declared type picks the Add
            // overload used.
            ret.Add(outSensor.PWMTimeBase);

            return ret;
        }

        /// <summary>
        /// Serialises one input sensor in a fixed order: type fields, then channel config, limits,
        /// linearisation table, averaging, digital trigger and frequency scaling, text fields, then
        /// filter and calibration values.
        /// </summary>
        private ByteArray InSensorGetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor, string name)
        {
            ByteArray ret = new ByteArray();
            // A zero table size is written back to the sensor object as 1 before anything is
            // emitted, so the caller's sensor is changed by this call.
            if (inSensor.LineaTableSize == 0)
                inSensor.LineaTableSize = 1;
            ret.Add(Convert.ToUInt16(inSensor.SensorType));
            ret.Add(Convert.ToUInt16(inSensor.MeasureType));
            ret.Add(Convert.ToInt16(inSensor.OffSet));
            // The packed channel configuration sits between the offset and the maximum.
            ret.Add(ChConfig_GetBuffer(inSensor));
            ret.Add(Convert.ToInt16(inSensor.Maximum));
            ret.Add(Convert.ToInt16(inSensor.Minimum));
            // The table points come before LineaTableSize in the output.
            ret.Add(LineaTable_GetBuffer(inSensor));
            ret.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            // AvrgPoints and DeltaPercentSamples go through Convert.ToByte, so values outside 0 to
            // 255 throw OverflowException.
            ret.Add(Convert.ToByte(inSensor.AvrgPoints));
            ret.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            ret.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            ret.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            ret.Add(Convert.ToUInt16(inSensor.FreqMult));
            ret.Add(Convert.ToUInt16(inSensor.FreqDiv));
            ret.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // The unit, description and short description are given fixed lengths of 3, 21 and 8.
            ret.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            ret.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            ret.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            ret.Add(Convert.ToUInt16(inSensor.SensorDivider));
            ret.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // The filter Q is scaled by 100 and rounded to the nearest integer. For example, 0.707
            // becomes 70.7, which is stored as 71. A Q above about 327.67 overflows Int16 and
            // throws.
            ret.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            ret.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            // Vago_01 is appended as is, so its declared type picks the Add overload.
            ret.Add(inSensor.Vago_01);
            return ret;
        }

        /// <summary>
        /// Packs an input sensor's channel settings into 16 bits, with two-bit fields for channel
        /// mode and offset and single flags after them.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor)
        {
            ByteArray ret = new ByteArray();
            var chCfg = new System.Collections.BitArray(16, false);

            // A byte-backed BitArray puts the least significant bit at index 0, so only the two
            // low bits of ChMode are used, high bit first. ChMode 2 sets index 0 true and index 1
            // false. A mode above 255 makes Convert.ToByte throw.
            System.Collections.BitArray cMode = new System.Collections.BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            chCfg.Set(0, cMode[1]);
            chCfg.Set(1, cMode[0]);

            chCfg.Set(2, inSensor.ChConfig.LineaTableEnabled);

            // ChOffSet is split into indexes 3 and 4 the same way, and its bits above bit 1 are
            // dropped.
            System.Collections.BitArray cOffSet = new System.Collections.BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            chCfg.Set(3, cOffSet[1]);
            chCfg.Set(4, cOffSet[0]);

            chCfg.Set(5, inSensor.ChConfig.MaxMinEnabled);
            chCfg.Set(6, inSensor.ChConfig.PercentMode);
            chCfg.Set(7, inSensor.ChConfig.PuSel);
            chCfg.Set(8, inSensor.ChConfig.DigitalInverted);
            chCfg.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            chCfg.Set(10, inSensor.ChConfig.Calibrated);

            // Indexes 11 to 15 stay false.
            var bytes = BitMisc.FromReverseBitArray(chCfg);

            ret.Add(bytes);

            return ret;
        }

        /// <summary>
        /// Writes every table voltage first and every table value after them, not as interleaved
        /// pairs.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor)
        {
            ByteArray ret = new ByteArray();

            // Voltages are converted to UInt16 and values to Int16, so negative voltages or
            // out-of-range values throw OverflowException.
            var tens = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            var values = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Array.Resize pads with zeros or truncates to IN_SENSOR_SIZE. For example, a table of
            // 3 points produces 3 real entries followed by IN_SENSOR_SIZE minus 3 zeros in each
            // array, and the extra points of an oversized table are lost.
            Array.Resize(ref tens, FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref values, FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE);

            ret.Add(tens);
            ret.Add(values);


            return ret;
        }

        /// <summary>
        /// Builds the interface block: packed flags, ten Int16 settings, one record per main dash
        /// item, then demo time, fuel-flow unit text, dash quantity and flow unit.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray ret = new ByteArray();

            ret.Add(InterfaceFlags_GetBuffer());

            ret.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
            ret.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
            ret.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
            ret.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
            ret.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
            ret.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
            ret.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
            ret.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
            ret.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
            ret.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));

            // The number of records written comes from the DashItems array length. Dash_Qtty is
            // written separately later and is not compared with that length.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
            {
                ret.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));
            }

            ret.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
            // The fuel-flow unit string is given a fixed length of 4.
            ret.Add(FTManager_Bll.Util.Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            ret.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            ret.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));

            return ret;
        }

        /// <summary>
        /// Packs the interface flags into 32 bits: buzzer mode at indexes 0 and 1, single flags,
        /// backlight mode at 9 to 11, drag-game mode at 14 to 16, and the screen-1 flag at 17.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            var chCfg = new System.Collections.BitArray(32, false);

            // Only the two low bits of BuzzerMode are read, high bit first. Indexes 2 and 3 are
            // skipped and stay false.
            System.Collections.BitArray Flags = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });

            chCfg.Set(0, Flags[1]);
            chCfg.Set(1, Flags[0]);

            chCfg.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            chCfg.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            chCfg.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            chCfg.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            chCfg.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            // The three low bits of BackLightMode are placed high bit first. For example, mode 5
            // (binary 101) sets index 9 true, index 10 false and index 11 true.
            System.Collections.BitArray Backlight = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });

            chCfg.Set(9, Backlight[2]);
            chCfg.Set(10, Backlight[1]);
            chCfg.Set(11, Backlight[0]);

            chCfg.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            chCfg.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

            // DragGame_Mode is requested as bits 2, 1 and 0 into indexes 14, 15 and 16.
            chCfg.Set(14, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode,2));
            chCfg.Set(15, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 1));
            chCfg.Set(16, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 0));

            chCfg.Set(17, Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep);

            // Indexes 18 to 31 are never set and stay false.
            var bytes = BitMisc.FromReverseBitArray(chCfg);
            ret.Add(bytes);

            return ret;
        }

        /// <summary>
        /// Emits one dash record of eleven values. Row, column, display limits, alarm limits and
        /// caution value are signed, while component type, item and alarm type are unsigned.
        /// </summary>
        private ByteArray DashItem_GetBuffer(FTManager_Bll.FTAdjust.Interface.InterfaceDashItem interfaceDashItem)
        {
            ByteArray ret = new ByteArray();

            ret.Add(Convert.ToInt16(interfaceDashItem.Row));
            ret.Add(Convert.ToInt16(interfaceDashItem.Column));
            ret.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            ret.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // Removing this fixed zero would shift every later field of the record.
            ret.Add(Convert.ToUInt16(0));// Reserva
            ret.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            ret.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            ret.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            ret.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            ret.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            ret.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return ret;
        }

        /// <summary>
        /// Writes the first secondary dash as back-to-back records in the same format as the main
        /// dash items, with no count or flags before them. An empty array yields an empty buffer,
        /// and an exception from any record reaches the caller.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                {
                    ret.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }

            return ret;
        }

        /// <summary>
        /// Writes the second secondary dash the same way from DashItems_Secondary_2.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                {
                    ret.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }

            return ret;
        }
      
    }

}
