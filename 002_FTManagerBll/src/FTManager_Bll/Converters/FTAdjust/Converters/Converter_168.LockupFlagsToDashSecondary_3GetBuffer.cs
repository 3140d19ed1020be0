/*
 * Serializes parts of the configuration held in Ajuste into ByteArray buffers, one private method
 * per block. Flag blocks copy booleans and single bits of multi-bit settings into a fixed-length
 * BitArray at set positions, then turn it into bytes with FromReverseBitArray. Value blocks append
 * converted numbers and fixed-width strings in a set order. InSensorGetBuffer nests
 * ChConfig_GetBuffer and LineaTable_GetBuffer, and InterfaceGetBuffer nests
 * InterfaceFlags_GetBuffer and DashItem_GetBuffer, which the three secondary dash methods also
 * reuse. The order of Add calls and the bit positions are the layout itself, so moving either
 * changes the bytes produced.
 */
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_168 : IConverter
    {
        #region Gerar Buffer de Bytes de todas as Configurações

        /// <summary>
        /// Packs three lockup flags into positions 0 to 2 of a 16-bit array. Positions 3 to 15 are
        /// never set, stay false and go out as zero bits.
        /// </summary>
        private ByteArray LockupFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.Config.LockupFlags.Enabled);
            bitArray.Set(1, Ajuste.Config.LockupFlags.OutInverted);
            bitArray.Set(2, Ajuste.Config.LockupFlags.LockupOnBrake);
            

            // FromReverseBitArray decides which byte and bit each position lands in, so the
            // position numbers used here count in that helper's order, not necessarily in plain
            // BitArray order.
            var bytes = bitArray.FromReverseBitArray();
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Fills all 64 positions. Multi-bit settings put their higher bit at the lower position:
        /// MapOut_2_Mode value 2 gives GetBit(1) true at position 1 and GetBit(0) false at position
        /// 2. Settings written with only GetBit(0) contribute just their lowest bit, so any higher
        /// bits of those values are not carried into the buffer.
        /// </summary>
        private ByteArray AuxOutFlags5_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitArray = new BitArray(64, false);
            bitArray.Set(0, Ajuste.Config.AuxOutFlags5.MapOut_2_En);
            bitArray.Set(1, Ajuste.Config.AuxOutFlags5.MapOut_2_Mode.GetBit(1));
            bitArray.Set(2, Ajuste.Config.AuxOutFlags5.MapOut_2_Mode.GetBit(0));
            bitArray.Set(3, Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En);
            // Positions 39 and 40 carry bits 1 and 0 of Eletro2_Source_old2, high bit first like
            // the other two-bit fields in this block.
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
            bitArray.Set(39, Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2.GetBit(1));
            bitArray.Set(40, Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2.GetBit(0));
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
            // Inj_Lambda_GearProt_Mode is split through a BitArray built from an int, where index
            // 0 is the least significant bit. Convert.ToInt16 throws OverflowException outside the
            // short range. A negative short is sign-extended, but only indexes 0 and 1 are read.
            // Mode 2 gives index 1 true and index 0 false, so position 55 is set and 56 cleared.
            BitArray injLambdaGearProtBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode) });
            bitArray.Set(55, injLambdaGearProtBits[1]);
            bitArray.Set(56, injLambdaGearProtBits[0]);

            // ALS_EnMode again goes high bit first, at 58 then 59, while the brake and clutch
            // modes keep only their lowest bit.
            bitArray.Set(57, Ajuste.Config.AuxOutFlags5.ALS_En);
            bitArray.Set(58, Ajuste.Config.AuxOutFlags5.ALS_EnMode.GetBit(1));
            bitArray.Set(59, Ajuste.Config.AuxOutFlags5.ALS_EnMode.GetBit(0));
            bitArray.Set(60, Ajuste.Config.AuxOutFlags5.ALS_BrakeEn);
            bitArray.Set(61, Ajuste.Config.AuxOutFlags5.ALS_BrakeMode.GetBit(0));
            bitArray.Set(62, Ajuste.Config.AuxOutFlags5.ALS_ClutchEn);
            bitArray.Set(63, Ajuste.Config.AuxOutFlags5.ALS_ClutchMode.GetBit(0));

            var bytes = bitArray.FromReverseBitArray();
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Packs flags into positions 0 to 46 of a 64-bit array. Positions 47 to 63 are never set
        /// and stay false. Two-bit fields such as ALS_Opening_Mode, Lambda_ALS_Mode, the wheel
        /// sides, AlertMinOilPressRpmSource and AirCompressor_Mode place bit 1 before bit 0.
        /// </summary>
        private ByteArray AuxOutFlags6_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitArray = new BitArray(64, false);
            bitArray.Set(0, Ajuste.Config.AuxOutFlags6.ALS_OnStart);
            bitArray.Set(1, Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En);
            bitArray.Set(2, Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En);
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
            // Worked case: FrontWheelSideSelected value 3 sets both 14 and 15, and value 1 leaves
            // 14 false and sets 15.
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
            bitArray.Set(29, Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En);
            bitArray.Set(30, Ajuste.Config.AuxOutFlags6.TacoFunction_En);
            bitArray.Set(31, Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv);

            // External control flags fill 32 to 39, between ExtIgn_1_Inv at 31 and the remaining
            // ExtIgn inversion flags.
            bitArray.Set(32, Ajuste.Config.AuxOutFlags6.ExtCtrl_En);
            bitArray.Set(33, Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En);
            bitArray.Set(34, Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En);
            bitArray.Set(35, Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En);
            bitArray.Set(36, Ajuste.Config.AuxOutFlags6.TacoMode);
            bitArray.Set(37, Ajuste.Config.AuxOutFlags6.BlipInputMode);
            bitArray.Set(38, Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act);
            bitArray.Set(39, Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act);

            // Inversion flags for ExtIgn 2 to 8 sit at 40 to 46, separate from ExtIgn_1_Inv at 31.
            bitArray.Set(40, Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv);
            bitArray.Set(41, Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv);
            bitArray.Set(42, Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv);
            bitArray.Set(43, Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv);
            bitArray.Set(44, Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv);
            bitArray.Set(45, Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv);
            bitArray.Set(46, Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv);

            var bytes = bitArray.FromReverseBitArray();
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Packs gear change manager flags into positions 0 to 23 of a 32-bit array, leaving 24 to
        /// 31 false. Mode is the only three-bit field: value 5, binary 101, gives position 1 true,
        /// 2 false and 3 true.
        /// </summary>
        private ByteArray Gearchgmngr_Flags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitArray = new BitArray(32, false);
            bitArray.Set(0, Ajuste.Config.Gearchgmngr_Flags.Enabled);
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

            // Downshift flags take 12 to 19 in the same order as the upshift flags at 5 to 11,
            // with Downshift_ETC_En added at 19.
            bitArray.Set(12, Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En);
            bitArray.Set(13, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En);
            bitArray.Set(14, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv);
            bitArray.Set(15, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En);
            bitArray.Set(16, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode.GetBit(0));
            bitArray.Set(17, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En);
            bitArray.Set(18, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode.GetBit(0));
            bitArray.Set(19, Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En);

            bitArray.Set(20, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En);
            bitArray.Set(21, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode.GetBit(0));
            bitArray.Set(22, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En);
            bitArray.Set(23, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel);

            var bytes = bitArray.FromReverseBitArray();
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Writes three fields of one output sensor in fixed order: function and mode as UInt16,
        /// then PWMTimeBase in whatever form ByteArray.Add takes for its type. Convert.ToUInt16
        /// throws OverflowException for negative values or values above 65535, which aborts
        /// building the buffer.
        /// </summary>
        private ByteArray OutSensorGetBuffer(FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor outSensor, string name)
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(outSensor.OutputFunction));
            buffer.Add(Convert.ToUInt16(outSensor.OutputMode));
            buffer.Add(outSensor.PWMTimeBase);

            return buffer;
        }

        /// <summary>
        /// Writes one input sensor's full record in a fixed field order. The channel flag word
        /// follows OffSet, and the linearization table sits between Minimum and LineaTableSize.
        /// Signed fields go through Convert.ToInt16 and unsigned ones through Convert.ToUInt16 or
        /// ToByte, each of which throws OverflowException when the value does not fit.
        /// </summary>
        private ByteArray InSensorGetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor, string name)
        {
            ByteArray buffer = new ByteArray();
                        
            // A table size of zero is replaced by 1 before writing. The change is made on the
            // passed sensor object itself, so it remains after the call.
            if (inSensor.LineaTableSize == 0)
                inSensor.LineaTableSize = 1;

            buffer.Add(Convert.ToUInt16(inSensor.SensorType));
            buffer.Add(Convert.ToUInt16(inSensor.MeasureType));
            buffer.Add(Convert.ToInt16(inSensor.OffSet));
            buffer.Add(ChConfig_GetBuffer(inSensor));
            buffer.Add(Convert.ToInt16(inSensor.Maximum));
            buffer.Add(Convert.ToInt16(inSensor.Minimum));
            buffer.Add(LineaTable_GetBuffer(inSensor));
            // The count is written after the table, and the table block itself always holds
            // IN_SENSOR_SIZE entries whatever this count says.
            buffer.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            buffer.Add(Convert.ToByte(inSensor.AvrgPoints));
            buffer.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            buffer.Add(Convert.ToUInt16(inSensor.FreqMult));
            buffer.Add(Convert.ToUInt16(inSensor.FreqDiv));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // Text fields go through ToFixedArrayBytes with widths 3, 21 and 8. These widths are
            // part of the record layout.
            buffer.Add(inSensor.SensorUnit.ToFixedArrayBytes(3));
            buffer.Add(inSensor.SensorDescription.ToFixedArrayBytes(21));
            buffer.Add(inSensor.SensorShortDesc.ToFixedArrayBytes(8));
            buffer.Add(Convert.ToUInt16(inSensor.SensorDivider));
            buffer.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // DigFilterQ is scaled by 100 to an integer. 0.71 / 0.01 evaluates to about 70.99999,
            // and Convert.ToInt16 rounds to the nearest value, giving 71 rather than truncating to
            // 70. A Q above about 327.67 no longer fits Int16 and throws.
            buffer.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            buffer.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            buffer.Add(inSensor.Vago_01);

            return buffer;
        }

        /// <summary>
        /// Builds the 16-bit channel configuration word with positions 0 to 10 set and 11 to 15
        /// left false. ChMode and ChOffSet are each reduced to two bits through a byte-based
        /// BitArray.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor)
        {
            ByteArray buffer = new ByteArray();

            BitArray bitArray = new BitArray(16, false);

            // A BitArray made from one byte indexes bits from the least significant, so ChMode 1
            // puts false at position 0 and true at 1. Convert.ToByte throws OverflowException
            // outside 0 to 255, and bits above index 1 are ignored.
            BitArray chMode = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            bitArray.Set(0, chMode[1]);
            bitArray.Set(1, chMode[0]);
            bitArray.Set(2, inSensor.ChConfig.LineaTableEnabled);

            BitArray chOffSet = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            bitArray.Set(3, chOffSet[1]);
            bitArray.Set(4, chOffSet[0]);
            bitArray.Set(5, inSensor.ChConfig.MaxMinEnabled);
            bitArray.Set(6, inSensor.ChConfig.PercentMode);
            bitArray.Set(7, inSensor.ChConfig.PuSel);

            bitArray.Set(8, inSensor.ChConfig.DigitalInverted);
            bitArray.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            bitArray.Set(10, inSensor.ChConfig.Calibrated);

            var bytes = bitArray.FromReverseBitArray();
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Writes the linearization table as two parallel blocks, every tension as UInt16 and then
        /// every value as Int16, not interleaved.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor)
        {
            ByteArray buffer = new ByteArray();

            // Convert.ToUInt16 throws on a negative tension, and Convert.ToInt16 throws on a value
            // outside the short range.
            var tensions = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            var values = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Array.Resize forces both blocks to IN_SENSOR_SIZE entries. A shorter table is padded
            // with zeros, and a longer one is cut to its first IN_SENSOR_SIZE points. With three
            // points, every slot after index 2 holds 0 in both blocks.
            Array.Resize(ref tensions, FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref values, FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE);

            buffer.Add(tensions);
            buffer.Add(values);

            return buffer;
        }

        #region Interface

        /// <summary>
        /// Writes the interface block: the flag word, ten settings as Int16, one record per entry
        /// of DashItems in array order, then DemoTime, the fuel flow unit text, Dash_Qtty and
        /// UnitFlow. The number of dash records follows DashItems.Length, so the block grows with
        /// that array, and an empty array writes no records.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray buffer = new ByteArray();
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

            // Each item's record is appended directly after the previous one, with no count or
            // separator written here.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
            {
                var dashItem = Ajuste.Interface.DashItems[i];
                var buffAux = DashItem_GetBuffer(dashItem);
                buffer.Add(buffAux);

            }

            buffer.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));

            // FuelFlowUnit goes through ToFixedArrayBytes with width 4, which is part of the
            // layout.
            buffer.Add(Ajuste.Interface.FuelFlowUnit.ToFixedArrayBytes(4));
            // Dash_Qtty is written as stored, and nothing here ties it to DashItems.Length.
            buffer.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));

            return buffer;
        }

        /// <summary>
        /// Packs interface flags into positions 0 to 17 of a 32-bit array. Positions 2, 3 and 18 to
        /// 31 are never set and stay false.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitArray = new BitArray(32, false);
            // BuzzerMode is cut to its two low bits from an int-based BitArray, where index 0 is
            // the least significant bit. Mode 2 sets position 0 and clears position 1.
            BitArray buzzerMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            bitArray.Set(0, buzzerMode[1]);
            bitArray.Set(1, buzzerMode[0]);
            bitArray.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            bitArray.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            bitArray.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            bitArray.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            bitArray.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);
            // BackLightMode takes three bits, high bit first. Mode 5, binary 101, sets 9 and 11
            // and clears 10.
            BitArray backLightMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            bitArray.Set(9, backLightMode[2]);
            bitArray.Set(10, backLightMode[1]);
            bitArray.Set(11, backLightMode[0]);
            bitArray.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            bitArray.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);
            bitArray.Set(14, Ajuste.Interface.InterfaceFlags.DragGame_Mode.GetBit(2));
            bitArray.Set(15, Ajuste.Interface.InterfaceFlags.DragGame_Mode.GetBit(1));
            bitArray.Set(16, Ajuste.Interface.InterfaceFlags.DragGame_Mode.GetBit(0));
            bitArray.Set(17, Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep);

            var bytes = bitArray.FromReverseBitArray();
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Writes one dash item as eleven 16-bit values in fixed order. Row, column, display limits
        /// and alarm limits are signed, while component, item and alarm type are unsigned. A
        /// negative type value therefore throws OverflowException.
        /// </summary>
        private ByteArray DashItem_GetBuffer(FTManager_Bll.FTAdjust.Interface.InterfaceDashItem interfaceDashItem)
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(Convert.ToInt16(interfaceDashItem.Row));
            buffer.Add(Convert.ToInt16(interfaceDashItem.Column));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // A constant zero fills the slot after DashItem, so ExibMin and the later fields keep
            // their offsets in the record.
            buffer.Add(Convert.ToUInt16(0));
            buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            buffer.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return buffer;
        }

        /// <summary>
        /// Writes one record per entry of DashItems_Secondary_1 in array order, using the same
        /// record layout as the main dash. The catch throws any exception again, so no partial
        /// buffer is returned.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                {
                    var dashItemSec = Ajuste.Interface.DashItems_Secondary_1[i];
                    buffer.Add(DashItem_GetBuffer(dashItemSec));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return buffer;
        }

        /// <summary>
        /// Follows the same pattern as DashSecondary_1_GetBuffer but over DashItems_Secondary_2. An
        /// empty array yields an empty buffer.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                {
                    var dashItemSec = Ajuste.Interface.DashItems_Secondary_2[i];
                    buffer.Add(DashItem_GetBuffer(dashItemSec));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return buffer;
        }
        /// <summary>
        /// Follows the same pattern over DashItems_Secondary_3, one DashItem_GetBuffer record per
        /// entry in array order.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                {
                    var dashItemSec = Ajuste.Interface.DashItems_Secondary_3[i];
                    buffer.Add(DashItem_GetBuffer(dashItemSec));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return buffer;
        }

        #endregion


        #endregion
    }
}
