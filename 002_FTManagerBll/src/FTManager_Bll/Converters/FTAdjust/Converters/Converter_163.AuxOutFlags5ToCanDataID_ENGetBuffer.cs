/*
 * Serializes the adjustment settings held in Ajuste, plus the sensor objects passed in, into
 * ByteArray buffers whose field order fixes the byte layout. Flag groups pack booleans and the low
 * bits of mode fields into fixed-size BitArrays at fixed positions and turn them into bytes with
 * BitMisc.FromReverseBitArray. Sensor, dash-item and CAN methods append converted numbers,
 * fixed-width strings and nested buffers in a set sequence. InterfaceGetBuffer and
 * CanSettingsGetBuffer call their helpers in a fixed order, so reordering any Add call shifts
 * every later field. InSensorGetBuffer also writes back to the sensor it serializes.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_163 : IConverter
    {
        #region Flags

        /// <summary>
        /// Fills every one of the 64 positions, 0 through 63, from Ajuste.Config.AuxOutFlags5, so
        /// the result is one 8-byte flag block whose meaning depends only on position.
        /// </summary>
        private ByteArray AuxOutFlags5_GetBuffer()
        {
            var buffer = new ByteArray();

            // Bits not set explicitly start as false, so the position of each Set call alone
            // decides where a flag ends up in the output bytes.
            var data = new BitArray(64);


            data.Set(0 + 0, Ajuste.Config.AuxOutFlags5.MapOut_2_En);       //EN             
            // Two-bit fields are written high index first: GetBit index 1 goes to position 1 and
            // index 0 to position 2, so a MapOut_2_Mode of 2 (binary 10) gives position 1 true and
            // position 2 false.
            data.Set(1 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 1));       //MODE           
            data.Set(2 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 0));       //MODE           
            data.Set(3 + 0, Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En);       //EN             
            data.Set(4 + 0, Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En);       //EN             
            data.Set(5 + 0, Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput);  //Invert         
            data.Set(6 + 0, Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En);     //Bracket        
            // Only bit 0 of TwoStep_ButtonMode is packed, so any value above 1 loses its higher
            // bits here; the same holds for every other single GetBit(…, 0) call below.
            data.Set(7 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode, 0));   //Two Step Mode  
            data.Set(8 + 0, Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En); //Two-Step
            data.Set(9 + 0, Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override); //Bracket-Delay
            data.Set(10 + 0, Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv); //Bracket-BumpInv
            data.Set(11 + 0, Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv); //Bracket-BumpInv
            data.Set(12 + 0, Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv); //Bracket-BumpInv
            data.Set(13 + 0, Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv); //Bracket-BumpInv
            data.Set(14 + 0, Ajuste.Config.AuxOutFlags5.Bracket_Dial_En); //Bracket-Dial
            data.Set(15 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source, 0));//TimeBased_RPM_Cut/TimeBased_RPM_Ret
            data.Set(16 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source, 0));//TimeBased_RPM_Cut/TimeBased_RPM_Ret
            data.Set(17 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro1_Source, 0));//Eletro1 Source               
            // Eletro2_Source_old2 appears three times: its bit 0 at position 18 and again at 40,
            // and its bit 1 at 39.
            data.Set(18 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));//Eletro2 Source
            data.Set(19 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.AccSource, 0));//Acc Source           
            data.Set(20 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 1));   //Gear Change Mode     
            data.Set(21 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 0));   //Gear Change Mode     
            data.Set(22 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 1));   //Controller Mode      
            data.Set(23 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 0));   //Controller Mode      
            data.Set(24 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStepCutMode, 0)); //Two Step Cut Mode
            data.Set(25 + 0, Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En); //Linelock Multi-Function En
            data.Set(26 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource, 0));//Wheelie_PitchSource    
            data.Set(27 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError, 0));//Wheelie_HeightOnError  
            data.Set(28 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError, 0));//Wheelie_PitchOnError   
            data.Set(29 + 0, Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On); //Nitro1_TwoStep_On
            data.Set(30 + 0, Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On); //Nitro1_ThreeStep_On
            data.Set(31 + 0, Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On); //Nitro1_Burnout_On
            data.Set(32 + 0, Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On); //Nitro2_TwoStep_On
            data.Set(33 + 0, Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On); //Nitro2_ThreeStep_On
            data.Set(34 + 0, Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On); //Nitro2_Burnout_On
            data.Set(35 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc, 0));//GearChangeOutRpmSrc
            data.Set(36 + 0, Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En); //Linelock_TPS_Min_En
            data.Set(37 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode, 0));//Bracket_TimerRunMode
            data.Set(38 + 0, Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN);
            data.Set(39 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 1));//Eletro2 Source
            data.Set(40 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));//Eletro2 Source
            data.Set(41 + 0, Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn); //StarterBtnTimeoutEn
            data.Set(42 + 0, Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn); //StarterBtnAutoStartEn
            data.Set(43 + 0, Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout); //LineLock_TwoStepBurnout
            data.Set(44 + 0, Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn); //GearChangeOut_Out_TPS_MinEn
            data.Set(45 + 0, Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn); //StarterBtnProtectEn
            data.Set(46 + 0, Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch); //StarterBtnProtectClutch
            data.Set(47 + 0, Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake); //StarterBtnProtectBrake
            data.Set(48 + 0, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP); //StarterBtnProtectShiftP
            data.Set(49 + 0, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN); //StarterBtnProtectShiftN
            data.Set(50 + 0, Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn); //ETC_EngineOffTimeoutEn
            data.Set(51 + 0, Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn); //Idle_EngineOffTimeoutEn
            data.Set(52 + 0, Ajuste.Config.AuxOutFlags5.P2P_En); //P2P_En
            data.Set(53 + 0, Ajuste.Config.AuxOutFlags5.P2P_Button_Inv); //P2P_Button_Inv
            data.Set(54 + 0, Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En); //Inj_Lambda_GearProt_En
            // The mode goes through Convert.ToInt16, which throws OverflowException outside the
            // short range, and is then widened to int; BitArray index 0 is the lowest bit, so a
            // mode of 1 sets position 56 and clears 55.
            BitArray Inj_Lambda_GearProt_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode) });
            data.Set(55 + 0, Inj_Lambda_GearProt_Mode[1]); //Inj_Lambda_GearProt_Mode
            data.Set(56 + 0, Inj_Lambda_GearProt_Mode[0]); //Inj_Lambda_GearProt_Mode
            data.Set(57 + 0, Ajuste.Config.AuxOutFlags5.ALS_En); //ALS_En
            data.Set(58 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 1));//ALS_EnMode
            data.Set(59 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 0));//ALS_EnMode
            data.Set(60 + 0, Ajuste.Config.AuxOutFlags5.ALS_BrakeEn); //ALS_BrakeEn
            data.Set(61 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_BrakeMode, 0));//ALS_BrakeMode
            data.Set(62 + 0, Ajuste.Config.AuxOutFlags5.ALS_ClutchEn); //ALS_ClutchEn
            data.Set(63 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_ClutchMode, 0));//ALS_ClutchMode
            // The same conversion step closes each flag method here except CanDataID_EN_GetBuffer,
            // which uses BitArray.CopyTo instead, so the two paths must not be mixed for one
            // block.
            byte[] bytes = BitMisc.FromReverseBitArray(data);
            buffer.Add(bytes);

            return buffer;
        }
        /// <summary>
        /// Only positions 0 to 25 are assigned; 26 to 63 stay false, yet the full 64-bit array is
        /// converted, so the block keeps an 8-byte size.
        /// </summary>
        private ByteArray AuxOutFlags6_GetBuffer()
        {
            var buffer = new ByteArray();

            var data = new BitArray(64);

            data.Set(0 + 0, Ajuste.Config.AuxOutFlags6.ALS_OnStart);
            data.Set(1 + 0, Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En);
            data.Set(2 + 0, Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En);
            // The two-bit fields in this block follow the same high-bit-first order as in
            // AuxOutFlags5, e.g. ALS_Opening_Mode 1 gives position 3 false and position 4 true.
            data.Set(3 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 1));       //ALS_Opening_Mode
            data.Set(4 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 0));       //ALS_Opening_Mode
            data.Set(5 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode, 0));       //ALS_Cutoff_Mode
            data.Set(6 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 1));        //Lambda_ALS_Mode
            data.Set(7 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 0));        //Lambda_ALS_Mode
            data.Set(8 + 0, Ajuste.Config.AuxOutFlags6.ALS_Button_Inv);
            data.Set(9 + 0, Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv);
            data.Set(10 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Button_Mode, 0));
            data.Set(11 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos, 0));  //Accel_ECU_Pos
            data.Set(12 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Direction, 0));//Accel_Direction
            data.Set(13 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Signal, 0));    //Accel_Signal
            data.Set(14 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 1));//FrontWheelSideSelected
            data.Set(15 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 0));//FrontWheelSideSelected
            data.Set(16 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 1));//RearWheelSideSelected
            data.Set(17 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 0));//RearWheelSideSelected
            data.Set(18 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 1));//AlertMinOilPressRpmSource
            data.Set(19 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 0));//AlertMinOilPressRpmSource
            data.Set(20 + 0, Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv);//Interlock_Button_Inv
            data.Set(21 + 0, Ajuste.Config.AuxOutFlags6.AirCompressor_EN);//AirCompressor_EN
            data.Set(22 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 1));
            data.Set(23 + 0, Util.BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 0));
            data.Set(24 + 0, Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv);
            data.Set(25 + 0, Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN);

            byte[] bytes = BitMisc.FromReverseBitArray(data);
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// A 32-bit block in which positions 24 to 31 are never set and stay false.
        /// </summary>
        private ByteArray Gearchgmngr_Flags_GetBuffer()
        {
            var buffer = new ByteArray();
            var data = new BitArray(32);

            data.Set(0 + 0, Ajuste.Config.Gearchgmngr_Flags.Enabled);
            // Mode takes three positions, high bit first: a Mode of 5 (binary 101) gives position
            // 1 true, 2 false, 3 true; values of 8 or more lose their upper bits.
            data.Set(1 + 0, Util.BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 2));
            data.Set(2 + 0, Util.BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 1));
            data.Set(3 + 0, Util.BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 0));

            data.Set(4 + 0, Ajuste.Config.Gearchgmngr_Flags.LockTime_EN);
            data.Set(5 + 0, Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En);
            data.Set(6 + 0, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En);
            data.Set(7 + 0, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv);

            data.Set(8 + 0, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En);
            data.Set(9 + 0, Util.BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode, 0));
            data.Set(10 + 0, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En);
            data.Set(11 + 0, Util.BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode, 0));
            data.Set(12 + 0, Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En);
            data.Set(13 + 0, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En);
            data.Set(14 + 0, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv);

            data.Set(15 + 0, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En);
            data.Set(16 + 0, Util.BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode, 0));
            data.Set(17 + 0, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En);
            data.Set(18 + 0, Util.BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode, 0));
            data.Set(19 + 0, Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En);

            data.Set(20 + 0, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En);
            data.Set(21 + 0, Util.BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode, 0));

            data.Set(22 + 0, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En);
            data.Set(23 + 0, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel);

            byte[] bytes = BitMisc.FromReverseBitArray(data);
            buffer.Add(bytes);

            return buffer;
        }

        #endregion Flags

        #region Sensors

        #region Saidas

        /// <summary>
        /// Writes three values in order: function, mode, then PWM time base.
        /// </summary>
        private ByteArray OutSensorGetBuffer(
            FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor outSensor,
            string name)
        {
            var buffer = new ByteArray();

            // Convert.ToUInt16 throws OverflowException for negative or too large values.
            buffer.Add(Convert.ToUInt16(outSensor.OutputFunction));

            buffer.Add(Convert.ToUInt16(outSensor.OutputMode));

            // PWMTimeBase is added without conversion, so its declared type picks the Add overload
            // and so the field width.
            buffer.Add(outSensor.PWMTimeBase);

            return buffer;
        }

        #endregion

        #region Entradas 

        /// <summary>
        /// Output order here is the sensor's byte layout; the nested ChConfig and LineaTable
        /// buffers are spliced in at fixed places between the scalar fields.
        /// </summary>
        private ByteArray InSensorGetBuffer(
            FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor,
            string name)
        {
            var buffer = new ByteArray();

            if (inSensor.LineaTableSize == 0)
                inSensor.LineaTableSize = 1;

            buffer.Add(Convert.ToUInt16(inSensor.SensorType));
            buffer.Add(Convert.ToUInt16(inSensor.MeasureType));
            // Signed fields use Convert.ToInt16 and unsigned ones Convert.ToUInt16; both throw
            // OverflowException when the value is out of range for 16 bits.
            buffer.Add(Convert.ToInt16(inSensor.OffSet));
            // The 16-bit channel-config word sits between the offset and the maximum.
            buffer.Add(ChConfig_GetBuffer(inSensor));
            buffer.Add(Convert.ToInt16(inSensor.Maximum));
            buffer.Add(Convert.ToInt16(inSensor.Minimum));
            // The whole voltage and value table comes before its size field, and the table part
            // always has IN_SENSOR_SIZE entries whatever LineaTableSize says.
            buffer.Add(LineaTable_GetBuffer(inSensor));
            buffer.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            // Single-byte fields: Convert.ToByte throws for values below 0 or above 255.
            buffer.Add(Convert.ToByte(inSensor.AvrgPoints));
            buffer.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            buffer.Add(Convert.ToUInt16(inSensor.FreqMult));
            buffer.Add(Convert.ToUInt16(inSensor.FreqDiv));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // Unit, description and short description are given fixed widths of 3, 21 and 8, so
            // the fields after them keep fixed offsets.
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            buffer.Add(Convert.ToUInt16(inSensor.SensorDivider));
            buffer.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // Q is scaled by 100 and rounded by Convert.ToInt16 rather than truncated, so a Q of
            // 0.7 (0.7 / 0.01 being just under 70 in floating point) is sent as 70; a Q above
            // 327.67 overflows.
            buffer.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            buffer.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            // Vago_01 is added without conversion, so its own type sets its width.
            buffer.Add(inSensor.Vago_01);

            return buffer;
        }

        /// <summary>
        /// Packs the channel config into 16 positions; 0 to 10 are used and 11 to 15 stay false.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor)
        {
            var buffer = new ByteArray();
            var data = new BitArray(16);

            // Only bits 1 and 0 of ChMode are kept, high bit first, so a ChMode of 2 sets position
            // 0 and clears 1; Convert.ToByte throws for negative values or values over 255.
            BitArray InSensorChConfig_ChMode = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            data.Set(0 + 0, InSensorChConfig_ChMode[1]);    //ChMode
            data.Set(1 + 0, InSensorChConfig_ChMode[0]);    //ChMode
            data.Set(2 + 0, inSensor.ChConfig.LineaTableEnabled);

            // ChOffSet is packed the same way as ChMode, into positions 3 and 4.
            BitArray _InSensorChConfig_ChOffSet = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            data.Set(3 + 0, _InSensorChConfig_ChOffSet[1]);     //ChOffSet
            data.Set(4 + 0, _InSensorChConfig_ChOffSet[0]);     //ChOffSet

            data.Set(5 + 0, inSensor.ChConfig.MaxMinEnabled);

            data.Set(6 + 0, inSensor.ChConfig.PercentMode);
            data.Set(7 + 0, inSensor.ChConfig.PuSel);
            data.Set(8 + 0, inSensor.ChConfig.DigitalInverted);
            data.Set(9 + 0, inSensor.ChConfig.DigitalFilter_EN);
            data.Set(10 + 0, inSensor.ChConfig.Calibrated);

            byte[] bytes = BitMisc.FromReverseBitArray(data);
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Writes the voltage column and the value column of the linearization table, each forced
        /// to IN_SENSOR_SIZE entries.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor)
        {
            var buffer = new ByteArray();

            // Convert.ToUInt16 and Convert.ToInt16 round to the nearest integer, ties to even,
            // when the source is floating point, and throw when the result is out of range.
            ushort[] volt = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            short[] value = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();
            // Array.Resize pads a short table with zeros and cuts a long one, e.g. 3 points give 3
            // real entries followed by zeros up to IN_SENSOR_SIZE.
            Array.Resize(ref volt, FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref value, FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE);

            // Columns are written one after the other, all voltages then all values, not as
            // interleaved pairs.
            buffer.Add(volt);
            buffer.Add(value);

            return buffer;
        }

        #endregion

        #endregion Sensors

        #region Interface

        /// <summary>
        /// Writes the flag block first, then volumes, backlight, units, screen and bar limit, the
        /// main dash items, and finally demo time, flow unit text, dash quantity and flow unit.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            var buffer = new ByteArray();

            buffer.Add(InterfaceFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
            // The fuel flow unit text is given a fixed width of 4.
            buffer.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));

            return buffer;
        }

        /// <summary>
        /// A 32-bit flag block in which only positions 0, 1 and 4 to 17 are set.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            var data = new BitArray(32);

            // BuzzerMode is narrowed by Convert.ToInt16, then its bit 1 goes to position 0 and its
            // bit 0 to position 1.
            BitArray Interface_BuzzerMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            data.Set(0, Interface_BuzzerMode[1]);
            data.Set(1, Interface_BuzzerMode[0]);

            // Positions 2 and 3 are never set and stay false.
            data.Set(4 + 0, Ajuste.Interface.InterfaceFlags.WizardExec);
            data.Set(5 + 0, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            data.Set(6 + 0, Ajuste.Interface.InterfaceFlags.Demo_EN);
            data.Set(7 + 0, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            data.Set(8 + 0, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            // BackLightMode uses three positions, high bit first: a value of 4 (binary 100) sets
            // position 9 and clears 10 and 11.
            BitArray BackLightMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            data.Set(9 + 0, BackLightMode[2]);
            data.Set(10 + 0, BackLightMode[1]);
            data.Set(11 + 0, BackLightMode[0]);
            data.Set(12 + 0, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            data.Set(13 + 0, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);
            // DragGame_Mode is packed the same three-bit way at positions 14 to 16.
            data.Set(14 + 0, Util.BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 2));
            data.Set(15 + 0, Util.BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 1));
            data.Set(16 + 0, Util.BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 0));
            data.Set(17 + 0, Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep);

            byte[] bytes = BitMisc.FromReverseBitArray(data);
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Emits eleven 16-bit values per dash item in a fixed order, so every item has the same
        /// size and items can be laid back to back.
        /// </summary>
        private ByteArray DashItem_GetBuffer(FTManager_Bll.FTAdjust.Interface.InterfaceDashItem interfaceDashItem)
        {
            var buffer = new ByteArray();

            buffer.Add(Convert.ToInt16(interfaceDashItem.Row));         //InterfaceDashItem_Row

            buffer.Add(Convert.ToInt16(interfaceDashItem.Column));      //InterfaceDashItem_Col

            buffer.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));                  //InterfaceDashItem_CompType

            buffer.Add(Convert.ToUInt16(interfaceDashItem.DashItem));                       //InterfaceDashItem_ItemType

            // A constant zero word sits between the item type and the display minimum, holding
            // that slot so the following fields stay at their offsets.
            buffer.Add(Convert.ToUInt16(0));

            buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMin));

            buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMax));

            // Alarm type is unsigned, while the limits and caution value around it are signed.
            buffer.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));                      //InterfaceDashItem_AlarmMode
            
            buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            
            buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));

            buffer.Add(Convert.ToInt16(interfaceDashItem.CautionValue));


            return buffer;
        }
        
        /// <summary>
        /// Appends each secondary item in array order; an empty array gives an empty buffer, and
        /// any exception from a conversion is thrown again to the caller.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            var buffer = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return buffer;
        }
        /// <summary>
        /// Same item-by-item serialization as the first secondary dash, over DashItems_Secondary_2.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            var buffer = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return buffer;
        }
        /// <summary>
        /// Same item-by-item serialization, over DashItems_Secondary_3.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            var buffer = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return buffer;
        }

        #endregion Interface
         
        #region CAN
        /// <summary>
        /// The call order fixes the CAN section layout: flags, alarm flags, data-ID enables, EGT
        /// and keypad channels, GMLan enables, the OEM vehicle word, more keypads, then four EGT4
        /// groups.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            var buffer = new ByteArray();

            buffer.Add(CanFlags_GetBuffer());
            buffer.Add(CanAlarmFlags_GetBuffer());
            buffer.Add(CanDataID_EN_GetBuffer());
            buffer.Add(CanEgt8_A_Channels_GetBuffer());
            buffer.Add(CanEgt8_B_Channels_GetBuffer());
            buffer.Add(CanKeyPad_8_Channels_GetBuffer());
            buffer.Add(CanGMLan_EN_GetBuffer());
            // The OEM vehicle value is written inline as a 16-bit word between the GMLan block and
            // the KeyPad 4 block.
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));
            buffer.Add(CanKeyPad_4_Channels_GetBuffer());
            buffer.Add(CanKeyPad_5_Channels_GetBuffer());
            buffer.Add(CanKeyPad_8M_Channels_GetBuffer());

            buffer.Add(CanEgt4_A_Channels_GetBuffer());
            buffer.Add(CanEgt4_B_Channels_GetBuffer());
            buffer.Add(CanEgt4_C_Channels_GetBuffer());
            buffer.Add(CanEgt4_D_Channels_GetBuffer());


            return buffer;
        }

        /// <summary>
        /// Packs both CAN buses into 16 positions, all assigned: bus B in positions 0 to 7 and bus
        /// A in 8 to 15, with matching layouts.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            var data = new BitArray(16);

            // Reserved positions 0, 1, 8 and 9 are always written as false.
            data.Set(0 + 0, false);     //CanReserv
            data.Set(1 + 0, false);     //CanReserv
            data.Set(2 + 0, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);
            data.Set(3 + 0, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            data.Set(4 + 0, Ajuste.CanConfig.CanFlags.CAN_B_EN);

            // The bus mode takes three positions, high bit first; a CAN_B_Mode of 3 (binary 011)
            // gives position 5 false, 6 true, 7 true.
            BitArray CAN_B_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            data.Set(5 + 0, CAN_B_Mode[2]);
            data.Set(6 + 0, CAN_B_Mode[1]);
            data.Set(7 + 0, CAN_B_Mode[0]);
            data.Set(8 + 0, false);     //CanReserv
            data.Set(9 + 0, false);     //CanReserv
            data.Set(10 + 0, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);
            data.Set(11 + 0, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            data.Set(12 + 0, Ajuste.CanConfig.CanFlags.CAN_A_EN);

            BitArray CAN_A_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            data.Set(13 + 0, CAN_A_Mode[2]);
            data.Set(14 + 0, CAN_A_Mode[1]);
            data.Set(15 + 0, CAN_A_Mode[0]);

            byte[] bytes = BitMisc.FromReverseBitArray(data);
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Packs CANDATAID_EN_SIZE enable flags into bytes, one bit per data ID.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            var buffer = new ByteArray();
            var data = new BitArray(FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE);

            for (int i = 0; i < FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE; i++)
            {
                // Reads indices 0 to CANDATAID_EN_SIZE − 1 of CanDataID_EN, so that collection
                // needs at least that many entries.
                data[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            // Integer division sizes the array, e.g. 64 flags give 8 bytes; BitArray.CopyTo puts
            // index 0 in the lowest bit of byte 0, so this block's bit order comes from CopyTo
            // rather than from FromReverseBitArray.
            byte[] bytes = new byte[FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE / 8];
            data.CopyTo(bytes, 0);
            buffer.Add(bytes);

            return buffer;
        }
        #endregion CAN

    }
}
