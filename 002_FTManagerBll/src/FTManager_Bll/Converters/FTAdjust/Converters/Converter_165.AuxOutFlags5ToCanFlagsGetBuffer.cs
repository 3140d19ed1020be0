/*
 * Serializes tuning settings from the shared Ajuste object into ByteArray buffers, one method per
 * settings block: auxiliary output flags, gear-change flags, input and output sensors, dashboard
 * interface and CAN settings. Flag blocks set positions in a BitArray, with multi-bit values split
 * across adjacent positions, and turn it into bytes with FromReverseBitArray. Record blocks append
 * converted fields in a fixed sequence. Larger blocks such as InterfaceGetBuffer and
 * CanSettingsGetBuffer nest the smaller ones in order, so reordering any Add or Set call changes
 * the layout every reader of these buffers depends on.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_165 : IConverter
    {
        #region Buffer Process

        #region Aux Out

        /// <summary>
        /// Packs the AuxOutFlags5 settings into a 64-position bit field, index by index, then turns
        /// it into one byte block. Each index is a fixed slot, so a setting moved to another index
        /// is read as a different setting.
        /// </summary>
        private Util.ByteArray AuxOutFlags5_GetBuffer()
        {
            ByteArray array = new ByteArray();
            // A new BitArray starts with every position false, so any index not set below is
            // written as zero.
            BitArray bitArray = new BitArray(32 * 2);

            bitArray.Set(0, Ajuste.Config.AuxOutFlags5.MapOut_2_En);
            // Two-bit values take two adjacent indexes, with the GetBit(1) result placed before
            // the GetBit(0) result.
            bitArray.Set(1, Ajuste.Config.AuxOutFlags5.MapOut_2_Mode.GetBit(1));
            bitArray.Set(2, Ajuste.Config.AuxOutFlags5.MapOut_2_Mode.GetBit(0));
            bitArray.Set(3, Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En);
            bitArray.Set(4, Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En);
            bitArray.Set(5, Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput);
            bitArray.Set(6, Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En);
            bitArray.Set(7, Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode.GetBit(0));
            bitArray.Set(8, Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En);
            bitArray.Set(9, Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override);
            bitArray.Set(10, Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv);
            bitArray.Set(11, Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv);
            bitArray.Set(12, Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv);
            bitArray.Set(13, Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv);
            bitArray.Set(14, Ajuste.Config.AuxOutFlags5.Bracket_Dial_En);
            bitArray.Set(15, Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source.GetBit(0));
            bitArray.Set(16, Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source.GetBit(0));
            bitArray.Set(17, Ajuste.Config.AuxOutFlags5.Eletro1_Source.GetBit(0));
            // Eletro2_Source_old2.GetBit(0) is written both here and again at index 40, so the
            // same value appears at two positions.
            bitArray.Set(18, Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2.GetBit(0));
            bitArray.Set(19, Ajuste.Config.AuxOutFlags5.AccSource.GetBit(0));
            bitArray.Set(20, Ajuste.Config.AuxOutFlags5.GearChange_CutMode.GetBit(1));
            bitArray.Set(21, Ajuste.Config.AuxOutFlags5.GearChange_CutMode.GetBit(0));
            bitArray.Set(22, Ajuste.Config.AuxOutFlags5.GearController_CutMode.GetBit(1));
            bitArray.Set(23, Ajuste.Config.AuxOutFlags5.GearController_CutMode.GetBit(0));
            bitArray.Set(24, Ajuste.Config.AuxOutFlags5.TwoStepCutMode.GetBit(0));
            bitArray.Set(25, Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En);
            bitArray.Set(26, Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource.GetBit(0));
            bitArray.Set(27, Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError.GetBit(0));
            bitArray.Set(28, Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError.GetBit(0));
            bitArray.Set(29, Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On);
            bitArray.Set(30, Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On);
            bitArray.Set(31, Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On);
            bitArray.Set(32, Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On);
            bitArray.Set(33, Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On);
            bitArray.Set(34, Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On);
            bitArray.Set(35, Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc.GetBit(0));
            bitArray.Set(36, Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En);
            bitArray.Set(37, Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode.GetBit(0));
            bitArray.Set(38, Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN);

            // Indexes 39 and 40 carry the GetBit(1) and GetBit(0) results of Eletro2_Source_old2,
            // in the same high-then-low order used for the other two-bit fields.
            bitArray.Set(39, Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2.GetBit(1));
            bitArray.Set(40, Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2.GetBit(0));

            // BitArray built from an int[] holds that int's 32 bits with index 0 as the least
            // significant bit; Convert.ToInt16 throws OverflowException for values outside the
            // short range.
            BitArray DynamicVARBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode) });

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
            // Only the two low bits of Inj_Lambda_GearProt_Mode are used. For mode 2 (binary 10),
            // DynamicVARBits[1] is true and [0] is false, so index 55 is set and 56 is cleared;
            // higher bits are dropped.
            bitArray.Set(55, DynamicVARBits[1]);
            bitArray.Set(56, DynamicVARBits[0]);

            bitArray.Set(57, Ajuste.Config.AuxOutFlags5.ALS_En);
            bitArray.Set(58, Ajuste.Config.AuxOutFlags5.ALS_EnMode.GetBit(1));
            bitArray.Set(59, Ajuste.Config.AuxOutFlags5.ALS_EnMode.GetBit(0));
            bitArray.Set(60, Ajuste.Config.AuxOutFlags5.ALS_BrakeEn);
            bitArray.Set(61, Ajuste.Config.AuxOutFlags5.ALS_BrakeMode.GetBit(0));
            bitArray.Set(62, Ajuste.Config.AuxOutFlags5.ALS_ClutchEn);
            bitArray.Set(63, Ajuste.Config.AuxOutFlags5.ALS_ClutchMode.GetBit(0));

            // All 64 positions go into the bytes, including any left at their default false.
            byte[] B = bitArray.FromReverseBitArray();

            array.Add(B);

            return array;
        }

        /// <summary>
        /// Packs the AuxOutFlags6 settings into a 64-position bit field in the same style as
        /// AuxOutFlags5_GetBuffer. Only indexes 0 to 28 are assigned, so 29 to 63 are always zero
        /// in the output.
        /// </summary>
        private Util.ByteArray AuxOutFlags6_GetBuffer()
        {
            ByteArray array = new ByteArray();
            BitArray bitArray = new BitArray(32 * 2);

            bitArray.Set(0, Ajuste.Config.AuxOutFlags6.ALS_OnStart);
            bitArray.Set(1, Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En);
            bitArray.Set(2, Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En);
            // ALS_Opening_Mode, Lambda_ALS_Mode, the wheel-side selections,
            // AlertMinOilPressRpmSource and AirCompressor_Mode each take two indexes, with
            // GetBit(1) first.
            bitArray.Set(3, Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode.GetBit(1));
            bitArray.Set(4, Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode.GetBit(0));
            bitArray.Set(5, Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode.GetBit(0));
            bitArray.Set(6, Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode.GetBit(1));
            bitArray.Set(7, Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode.GetBit(0));
            bitArray.Set(8, Ajuste.Config.AuxOutFlags6.ALS_Button_Inv);
            bitArray.Set(9, Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv);
            bitArray.Set(10, Ajuste.Config.AuxOutFlags6.ALS_Button_Mode.GetBit(0));
            bitArray.Set(11, Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos.GetBit(0));
            bitArray.Set(12, Ajuste.Config.AuxOutFlags6.Accel_Direction.GetBit(0));
            bitArray.Set(13, Ajuste.Config.AuxOutFlags6.Accel_Signal.GetBit(0));
            bitArray.Set(14, Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected.GetBit(1));
            bitArray.Set(15, Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected.GetBit(0));
            bitArray.Set(16, Ajuste.Config.AuxOutFlags6.RearWheelSideSelected.GetBit(1));
            bitArray.Set(17, Ajuste.Config.AuxOutFlags6.RearWheelSideSelected.GetBit(0));
            bitArray.Set(18, Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource.GetBit(1));
            bitArray.Set(19, Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource.GetBit(0));
            bitArray.Set(20, Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv);
            bitArray.Set(21, Ajuste.Config.AuxOutFlags6.AirCompressor_EN);
            bitArray.Set(22, Ajuste.Config.AuxOutFlags6.AirCompressor_Mode.GetBit(1));
            bitArray.Set(23, Ajuste.Config.AuxOutFlags6.AirCompressor_Mode.GetBit(0));
            bitArray.Set(24, Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv);
            bitArray.Set(25, Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN);
            bitArray.Set(26, Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En);
            bitArray.Set(27, Ajuste.Config.AuxOutFlags6.VVT_Source_Select);
            bitArray.Set(28, Ajuste.Config.AuxOutFlags6.DynamicGapTreshold);

            byte[] B = bitArray.FromReverseBitArray();

            array.Add(B);

            return array;
        }
        /// <summary>
        /// Packs gear-change manager flags into a 32-position bit field. Indexes 0 to 23 are
        /// assigned and 24 to 31 stay zero. The upshift group (5–11) and the downshift group
        /// (12–18) use the same field order, so the two groups mirror each other.
        /// </summary>
        private Util.ByteArray Gearchgmngr_Flags_GetBuffer()
        {
            ByteArray array = new ByteArray();
            BitArray bitArray = new BitArray(32);

            bitArray.Set(0, Ajuste.Config.Gearchgmngr_Flags.Enabled);
            // Mode takes three indexes, GetBit(2) at 1, GetBit(1) at 2 and GetBit(0) at 3.
            bitArray.Set(1, Ajuste.Config.Gearchgmngr_Flags.Mode.GetBit(2));
            bitArray.Set(2, Ajuste.Config.Gearchgmngr_Flags.Mode.GetBit(1));
            bitArray.Set(3, Ajuste.Config.Gearchgmngr_Flags.Mode.GetBit(0));

            bitArray.Set(4, Ajuste.Config.Gearchgmngr_Flags.LockTime_EN);

            bitArray.Set(5, Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En);
            bitArray.Set(6, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En);
            bitArray.Set(7, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv);
            bitArray.Set(8, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En);
            bitArray.Set(9, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode.GetBit(0));
            bitArray.Set(10, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En);
            bitArray.Set(11, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode.GetBit(0));

            bitArray.Set(12, Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En);
            bitArray.Set(13, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En);
            bitArray.Set(14, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv);
            bitArray.Set(15, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En);
            bitArray.Set(16, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode.GetBit(0));
            bitArray.Set(17, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En);
            bitArray.Set(18, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode.GetBit(0));

            // Indexes 19 to 23 are extra downshift settings that have no upshift counterpart.
            bitArray.Set(19, Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En);
            bitArray.Set(20, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En);
            bitArray.Set(21, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode.GetBit(0));
            bitArray.Set(22, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En);
            bitArray.Set(23, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel);

            byte[] B = bitArray.FromReverseBitArray();

            array.Add(B);
            return array;
        }

        /// <summary>
        /// Writes an output sensor as three consecutive fields: function, mode and PWM time base.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            ByteArray array = new ByteArray();

            // The conversion type picks which ByteArray.Add overload is used, so changing a cast
            // changes how that field is written.
            array.Add(Convert.ToUInt16(outSensor.OutputFunction));
            array.Add(Convert.ToUInt16(outSensor.OutputMode));
            // PWMTimeBase is added with its own declared type and no conversion.
            array.Add(outSensor.PWMTimeBase);

            return array;
        }
        #endregion

        #region Sensors
        //Must be in sequence with byte array
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            // Writes every field of one input sensor in a fixed sequence. The channel
            // configuration and the linearization table are nested between scalar fields, so both
            // must keep their own sizes for later fields to stay in place.
            ByteArray array = new ByteArray();

            // A table size of zero is replaced by 1 on the sensor object itself, so the caller's
            // InSensor is changed as a side effect and the written size is never zero.
            if (inSensor.LineaTableSize == 0)
            {
                inSensor.LineaTableSize = 1;
            }

            array.Add(Convert.ToUInt16(inSensor.SensorType));
            array.Add(Convert.ToUInt16(inSensor.MeasureType));
            array.Add(Convert.ToInt16(inSensor.OffSet));
            // The ChConfig bit block sits between OffSet and Maximum.
            array.Add(ChConfig_GetBuffer(inSensor));

            array.Add(Convert.ToInt16(inSensor.Maximum));
            array.Add(Convert.ToInt16(inSensor.Minimum));

            // The whole table comes before LineaTableSize, always at its fixed resized length,
            // whatever the size field holds.
            array.Add(LineaTable_GetBuffer(inSensor));

            array.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            // AvrgPoints and DeltaPercentSamples are each narrowed to a byte; Convert.ToByte
            // throws OverflowException for values above 255 or below 0.
            array.Add(Convert.ToByte(inSensor.AvrgPoints));
            array.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            array.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            array.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            array.Add(Convert.ToUInt16(inSensor.FreqMult));
            array.Add(Convert.ToUInt16(inSensor.FreqDiv));
            array.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // The three text fields use the fixed lengths 3, 21 and 8 passed to ToFixedArrayBytes.
            array.Add(inSensor.SensorUnit.ToFixedArrayBytes(3));
            array.Add(inSensor.SensorDescription.ToFixedArrayBytes(21));
            array.Add(inSensor.SensorShortDesc.ToFixedArrayBytes(8));
            array.Add(Convert.ToUInt16(inSensor.SensorDivider));
            array.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // DigFilterQ is stored in hundredths. Q = 0.71 divides to about 70.99999, and
            // Convert.ToInt16 rounds that to 71; a Q at or above 327.68 overflows Int16 and
            // throws.
            array.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            array.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            // Vago_01 is added with its own type and is the last field of the sensor record.
            array.Add(inSensor.Vago_01);

            return array;
        }

        /// <summary>
        /// Packs the channel configuration of one input into a 16-position bit field. Only indexes
        /// 0 to 10 are assigned, so 11 to 15 stay zero.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray array = new ByteArray();

            BitArray bitArray = new BitArray(8 * 2);

            // A BitArray from a byte[] holds 8 bits with index 0 as the least significant bit.
            // Only bits 1 and 0 of ChMode are kept: ChMode 2 sets index 0 and clears index 1, and
            // ChMode 5 is written the same as 1. Values above 255 make Convert.ToByte throw.
            BitArray mode = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            bitArray.Set(0, mode[1]);
            bitArray.Set(1, mode[0]);

            bitArray.Set(2, inSensor.ChConfig.LineaTableEnabled);

            // ChOffSet is split into two bits the same way as ChMode, taking indexes 3 and 4.
            BitArray offSet = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            bitArray.Set(3, offSet[1]);
            bitArray.Set(4, offSet[0]);

            bitArray.Set(5, inSensor.ChConfig.MaxMinEnabled);
            bitArray.Set(6, inSensor.ChConfig.PercentMode);

            bitArray.Set(7, inSensor.ChConfig.PuSel);
            bitArray.Set(8, inSensor.ChConfig.DigitalInverted);
            bitArray.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            bitArray.Set(10, inSensor.ChConfig.Calibrated);

            byte[] B = bitArray.FromReverseBitArray();

            array.Add(B);

            return array;
        }

        /// <summary>
        /// Writes the linearization table as two parallel blocks, first all tension values and then
        /// all output values, not as interleaved pairs.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray array = new ByteArray();

            // Tension is converted to unsigned and Value to signed, so a negative tension makes
            // Convert.ToUInt16 throw.
            ushort[] Tension = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            short[] Value = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Array.Resize pads a short array with zeros and cuts a long one. With three points,
            // three real entries are followed by IN_SENSOR_SIZE minus three zeros, and points
            // beyond IN_SENSOR_SIZE are dropped.
            Array.Resize(ref Tension, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref Value, InSensorLineaTable.IN_SENSOR_SIZE);

            array.Add(Tension);
            array.Add(Value);

            return array;
        }
        #endregion

        #region Interface
        /// <summary>
        /// Builds the main dashboard interface block: the flag bits, scalar display settings, each
        /// main dash item, then the last few settings. Its size grows with the number of entries in
        /// DashItems.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray array = new ByteArray();

            // The InterfaceFlags bit block comes first, ahead of every scalar field.
            array.Add(InterfaceFlags_GetBuffer());
            array.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
            array.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
            array.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
            array.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
            array.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
            array.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));

            // One record is written per entry in DashItems; the loop uses the array length, not
            // Dash_Qtty, which is written separately later.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                array.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

            array.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));

            // FuelFlowUnit is written at the fixed length 4.
            array.Add(Ajuste.Interface.FuelFlowUnit.ToFixedArrayBytes(4));

            array.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));

            array.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));

            return array;
        }

        /// <summary>
        /// Packs interface flags into a 32-position bit field. Indexes 2 and 3 and 18 to 31 are
        /// never assigned and so are always zero.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray array = new ByteArray();

            BitArray BitsArr = new BitArray(32);
            // Both mode values are expanded into their 32 bits with index 0 as the least
            // significant bit; values outside the Int16 range make Convert.ToInt16 throw.
            BitArray BuzzerMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            BitArray BackLightMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });


            // Only the two low bits of BuzzerMode are written, high bit first: BuzzerMode 1 clears
            // index 0 and sets index 1.
            BitsArr.Set(0, BuzzerMode[1]);
            BitsArr.Set(1, BuzzerMode[0]);

            BitsArr.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            BitsArr.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);

            BitsArr.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            BitsArr.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            BitsArr.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            // Three low bits of BackLightMode, high first. BackLightMode 6 (binary 110) sets
            // indexes 9 and 10 and clears 11.
            BitsArr.Set(9, BackLightMode[2]);
            BitsArr.Set(10, BackLightMode[1]);
            BitsArr.Set(11, BackLightMode[0]);
            BitsArr.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            BitsArr.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);
            // DragGame_Mode uses three indexes, GetBit(2) first.
            BitsArr.Set(14, Ajuste.Interface.InterfaceFlags.DragGame_Mode.GetBit(2));
            BitsArr.Set(15, Ajuste.Interface.InterfaceFlags.DragGame_Mode.GetBit(1));
            BitsArr.Set(16, Ajuste.Interface.InterfaceFlags.DragGame_Mode.GetBit(0));

            BitsArr.Set(17, Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep);
            

            byte[] B = BitsArr.FromReverseBitArray();

            array.Add(B);

            return array;
        }

        /// <summary>
        /// Writes one dash item as a fixed record of eleven 16-bit conversions. Position, component
        /// type and item come first, then display limits, alarm settings and the caution value.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray array = new ByteArray();

            array.Add(Convert.ToInt16(interfaceDashItem.Row));
            array.Add(Convert.ToInt16(interfaceDashItem.Column));

            array.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            array.Add(Convert.ToUInt16(interfaceDashItem.DashItem));

            // A constant zero fills this slot on every item, so ExibMin and the fields after it
            // keep their positions.
            array.Add(Convert.ToUInt16(0));

            array.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            array.Add(Convert.ToInt16(interfaceDashItem.ExibMax));

            array.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            array.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            array.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));

            array.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return array;
        }
        /// <summary>
        /// Writes one record per entry of DashItems_Secondary_1, in array order; an empty array
        /// gives an empty buffer.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray array = new ByteArray();

            // An exception from any item is thrown again, so the caller gets no partial buffer.
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                {
                    array.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return array;
        }

        /// <summary>
        /// Same layout as DashSecondary_1_GetBuffer, built from DashItems_Secondary_2.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            ByteArray array = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                {
                    array.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return array;
        }

        /// <summary>
        /// Same layout as DashSecondary_1_GetBuffer, built from DashItems_Secondary_3.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            ByteArray array = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                {
                    array.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return array;
        }
        #endregion

        #region Can Settings
        /// <summary>
        /// Builds the CAN settings block by adding its sub-blocks one after another. The order here
        /// is the layout, so a new sub-block must go where readers expect it, not be grouped with
        /// similar ones.
        /// </summary>
        private Util.ByteArray CanSettingsGetBuffer()
        {
            ByteArray array = new ByteArray();

            // The CanFlags bits come first, followed by alarm flags and data-ID enables.
            array.Add(CanFlags_GetBuffer());
            array.Add(CanAlarmFlags_GetBuffer());
            array.Add(CanDataID_EN_GetBuffer());
            array.Add(CanEgt8_A_Channels_GetBuffer());
            array.Add(CanEgt8_B_Channels_GetBuffer());
            array.Add(CanKeyPad_8_Channels_GetBuffer());
            array.Add(CanGMLan_EN_GetBuffer());
            // CanOemVehicle is a single 16-bit field placed between the GMLan block and the
            // 4-channel keypad block.
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));
            array.Add(CanKeyPad_4_Channels_GetBuffer());
            array.Add(CanKeyPad_5_Channels_GetBuffer());
            array.Add(CanKeyPad_8M_Channels_GetBuffer());
            array.Add(CanEgt4_A_Channels_GetBuffer());
            array.Add(CanEgt4_B_Channels_GetBuffer());
            array.Add(CanEgt4_C_Channels_GetBuffer());
            array.Add(CanEgt4_D_Channels_GetBuffer());

            return array;
        }
        /// <summary>
        /// Packs both CAN channels' flags into 16 positions: channel B takes indexes 0 to 7 and
        /// channel A takes 8 to 15. Each half has two zero bits, three enable bits and a three-bit
        /// mode.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray array = new ByteArray();

            BitArray bitArray = new BitArray(16);

            // These positions are already false in a new BitArray; setting them here makes the
            // zero slots visible.
            bitArray.Set(0, false);
            bitArray.Set(1, false);
            bitArray.Set(2, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);
            bitArray.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            bitArray.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);

            // The mode is expanded into its 32 bits with index 0 as the least significant bit, and
            // only bits 2, 1 and 0 are used.
            BitArray modeB = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });

            // The mode is written high bit first. CAN_B_Mode 5 (binary 101) sets index 5, clears 6
            // and sets 7; values of 8 and above lose their upper bits.
            bitArray.Set(5, modeB[2]);
            bitArray.Set(6, modeB[1]);
            bitArray.Set(7, modeB[0]);

            // Channel A's half starts here with the same layout as channel B's.
            bitArray.Set(8, false);
            bitArray.Set(9, false);

            bitArray.Set(10, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);
            bitArray.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            bitArray.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);

            // CAN_A_Mode is split the same way as CAN_B_Mode and goes to indexes 13 to 15.
            BitArray modeA = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });

            bitArray.Set(13, modeA[2]);
            bitArray.Set(14, modeA[1]);
            bitArray.Set(15, modeA[0]);

            // All 16 positions are handed to FromReverseBitArray, so the two channel halves end up
            // next to each other in the output.
            byte[] B = bitArray.FromReverseBitArray();

            array.Add(B);

            return array;
        }
        #endregion

        #endregion

    }
}
