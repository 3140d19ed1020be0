/*
 * Packs the configuration held in Ajuste (Config and Interface) into ByteArray buffers whose
 * layout is fixed by the order of the Add calls. Flag groups are built as BitArrays of 16, 32 or
 * 64 positions, filled position by position, and each is passed once through
 * BitMisc.FromReverseBitArray before being appended. Sensors and dash items are written as runs of
 * Int16/UInt16 conversions, bytes and fixed-width strings. InterfaceGetBuffer nests
 * InterfaceFlags_GetBuffer and DashItem_GetBuffer, InSensorGetBuffer nests ChConfig_GetBuffer and
 * LineaTable_GetBuffer, and the three DashSecondary methods reuse DashItem_GetBuffer. Every method
 * reads the shared Ajuste member, and InSensorGetBuffer also writes back to the sensor it is
 * given.
 */
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_167 : IConverter
    {

        /// <summary>
        /// Uses a 16-position array but assigns only positions 0 to 2, so positions 3 to 15 always
        /// go out as false.
        /// </summary>
        private ByteArray LockupFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            var item = new BitArray(16, false);

            item.Set(0, Ajuste.Config.LockupFlags.Enabled);
            item.Set(1, Ajuste.Config.LockupFlags.OutInverted);
            item.Set(2, Ajuste.Config.LockupFlags.LockupOnBrake);

            // The whole array goes through BitMisc.FromReverseBitArray in one call, so the
            // unassigned positions still count toward the result.
            var stb = BitMisc.FromReverseBitArray(item);

            buffer.Add(stb);

            return buffer;
        }
        private ByteArray AuxOutFlags5_GetBuffer()
        {
            var buffer = new ByteArray();
            // All 64 positions, 0 to 63, are assigned below, so this group has no free position: a
            // new flag needs a larger array or a separate group.
            var item = new BitArray(64, false);

            item.Set(0, Ajuste.Config.AuxOutFlags5.MapOut_2_En);
            // Two-position fields put GetBit index 1 at the lower position and index 0 right after
            // it. GearChange_CutMode, GearController_CutMode and ALS_EnMode follow the same
            // pattern. Fields read only at index 0 take a single position, so no higher index of
            // those values is written.
            item.Set(1, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 1));
            item.Set(2, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 0));
            item.Set(3, Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En);
            item.Set(4, Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En);
            item.Set(5, Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput);
            item.Set(6, Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En);
            item.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode, 0));
            item.Set(8, Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En);
            item.Set(9, Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override);
            item.Set(10, Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv);
            item.Set(11, Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv);
            item.Set(12, Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv);
            item.Set(13, Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv);
            item.Set(14, Ajuste.Config.AuxOutFlags5.Bracket_Dial_En);
            item.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source, 0));
            item.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source, 0));
            item.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro1_Source, 0));
            item.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
            item.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.AccSource, 0));
            item.Set(20, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 1));
            item.Set(21, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 0));
            item.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 1));
            item.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 0));
            item.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStepCutMode, 0));
            item.Set(25, Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En);
            item.Set(26, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource, 0));
            item.Set(27, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError, 0));
            item.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError, 0));
            item.Set(29, Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On);
            item.Set(30, Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On);
            item.Set(31, Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On);
            item.Set(32, Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On);
            item.Set(33, Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On);
            item.Set(34, Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On);
            item.Set(35, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc, 0));
            item.Set(36, Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En);
            item.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode, 0));
            item.Set(38, Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN);
            item.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 1));
            item.Set(40, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
            item.Set(41, Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn);
            item.Set(42, Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn);
            item.Set(43, Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout);
            item.Set(44, Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn);
            item.Set(45, Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn);
            item.Set(46, Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch);
            item.Set(47, Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake);
            item.Set(48, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP);
            item.Set(49, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN);
            item.Set(50, Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn);
            item.Set(51, Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn);
            item.Set(52, Ajuste.Config.AuxOutFlags5.P2P_En);
            item.Set(53, Ajuste.Config.AuxOutFlags5.P2P_Button_Inv);
            item.Set(54, Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En);

            // A BitArray built from an int numbers its bits from the least significant, so g[0] is
            // bit 0. Convert.ToInt16 throws OverflowException outside -32768..32767. Example: mode
            // 2 gives g[1] true and g[0] false, so position 55 is true and 56 is false.
            var g = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode)});
            item.Set(55, g[1]);
            item.Set(56, g[0]);

            item.Set(57, Ajuste.Config.AuxOutFlags5.ALS_En);
            item.Set(58, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 1));
            item.Set(59, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 0));
            item.Set(60, Ajuste.Config.AuxOutFlags5.ALS_BrakeEn);
            item.Set(61, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_BrakeMode, 0));
            item.Set(62, Ajuste.Config.AuxOutFlags5.ALS_ClutchEn);
            item.Set(63, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_ClutchMode, 0));
            var stb = BitMisc.FromReverseBitArray(item);

            buffer.Add(stb);

            return buffer;
        }
        private ByteArray AuxOutFlags6_GetBuffer()
        {
            var buffer = new ByteArray();
            // Positions 0 to 46 are assigned below, so 47 to 63 stay false.
            var item = new BitArray(64, false);

            item.Set(0, Ajuste.Config.AuxOutFlags6.ALS_OnStart);
            item.Set(1, Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En);
            item.Set(2, Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En);
            // Same two-position order as the other group: GetBit index 1 at position 3, then index
            // 0 at 4.
            item.Set(3, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 1));
            item.Set(4, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 0));
            item.Set(5, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode, 0));
            item.Set(6, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 1));
            item.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 0));
            item.Set(8, Ajuste.Config.AuxOutFlags6.ALS_Button_Inv);
            item.Set(9, Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv);
            item.Set(10, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Button_Mode, 0));
            item.Set(11, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos, 0));
            item.Set(12, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Direction, 0));
            item.Set(13, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Signal, 0));
            // The wheel-side selections and AlertMinOilPressRpmSource each take two positions,
            // index 1 first.
            item.Set(14, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 1));
            item.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 0));
            item.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 1));
            item.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 0));
            item.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 1));
            item.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 0));
            item.Set(20, Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv);
            item.Set(21, Ajuste.Config.AuxOutFlags6.AirCompressor_EN);
            item.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 1));
            item.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 0));
            item.Set(24, Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv);
            item.Set(25, Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN);
            item.Set(26, Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En);
            item.Set(27, Ajuste.Config.AuxOutFlags6.VVT_Source_Select);
            item.Set(28, Ajuste.Config.AuxOutFlags6.DynamicGapTreshold);
            item.Set(29, Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En);
            item.Set(30, Ajuste.Config.AuxOutFlags6.TacoFunction_En);
            item.Set(31, Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv);
            item.Set(32, Ajuste.Config.AuxOutFlags6.ExtCtrl_En);
            item.Set(33, Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En);
            item.Set(34, Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En);
            item.Set(35, Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En);
            item.Set(36, Ajuste.Config.AuxOutFlags6.TacoMode);
            item.Set(37, Ajuste.Config.AuxOutFlags6.BlipInputMode);
            item.Set(38, Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act);
            item.Set(39, Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act);
            item.Set(40, Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv);
            item.Set(41, Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv);
            item.Set(42, Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv);
            item.Set(43, Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv);
            item.Set(44, Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv);
            item.Set(45, Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv);
            item.Set(46, Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv);

            var stb = BitMisc.FromReverseBitArray(item);

            buffer.Add(stb);

            return buffer;
        }
        private ByteArray Gearchgmngr_Flags_GetBuffer()
        {
            var buffer = new ByteArray();
            // A 32-position array of which only 0 to 23 are assigned, so 24 to 31 stay false.
            var item = new BitArray(32, false);

            item.Set(0, Ajuste.Config.Gearchgmngr_Flags.Enabled);

            // Mode takes three positions, read at GetBit indexes 2, 1 and 0 in that order, so its
            // highest index lands at the lowest position.
            item.Set(1, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 2));
            item.Set(2, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 1));
            item.Set(3, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 0));

            item.Set(4, Ajuste.Config.Gearchgmngr_Flags.LockTime_EN);
            item.Set(5, Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En);
            item.Set(6, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En);
            item.Set(7, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv);
            item.Set(8, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En);
            // The power-reduction modes below are read only at index 0 and take one position each.
            item.Set(9, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode, 0));
            item.Set(10, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En);
            item.Set(11, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode, 0));

            item.Set(12, Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En);
            item.Set(13, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En);
            item.Set(14, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv);
            item.Set(15, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En);
            item.Set(16, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode, 0));
            item.Set(17, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En);
            item.Set(18, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode, 0));
            item.Set(19, Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En);
            item.Set(20, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En);
            item.Set(21, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode, 0));
            item.Set(22, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En);
            item.Set(23, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel);

            var stb = BitMisc.FromReverseBitArray(item);

            buffer.Add(stb);

            return buffer;
        }

        /*outs*/
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            var buffer = new ByteArray();

            // Each entry is OutputFunction and OutputMode as UInt16, then PWMTimeBase added with
            // its own type. Convert.ToUInt16 throws OverflowException for values below 0 or above
            // 65535.
            buffer.Add(Convert.ToUInt16(outSensor.OutputFunction));
            buffer.Add(Convert.ToUInt16(outSensor.OutputMode));
            buffer.Add(outSensor.PWMTimeBase);

            return buffer;
        }

        /*ins*/
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            // A size of zero is replaced with 1 on the sensor object itself. The change persists
            // after the call, and the size written further down is never 0.
            if (inSensor.LineaTableSize == 0)
            {
                inSensor.LineaTableSize = 1;
            }
            var buffer = new ByteArray();

            // Field order is the layout: type, measure, offset, the channel-config bit word,
            // maximum, minimum, the table, then its size.
            buffer.Add(Convert.ToUInt16(inSensor.SensorType));
            buffer.Add(Convert.ToUInt16(inSensor.MeasureType));
            buffer.Add(Convert.ToInt16(inSensor.OffSet));
            // The ChConfig bit word sits between OffSet and Maximum, not with the other flags at
            // the end.
            buffer.Add(ChConfig_GetBuffer(inSensor));
            buffer.Add(Convert.ToInt16(inSensor.Maximum));
            buffer.Add(Convert.ToInt16(inSensor.Minimum));

            // The table columns are written before LineaTableSize, and always at the full padded
            // length whatever the size value is.
            buffer.Add(LineaTable_GetBuffer(inSensor));

            buffer.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            // AvrgPoints and DeltaPercentSamples go out as single bytes. Convert.ToByte throws
            // OverflowException outside 0..255.
            buffer.Add(Convert.ToByte(inSensor.AvrgPoints));
            buffer.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            buffer.Add(Convert.ToUInt16(inSensor.FreqMult));
            buffer.Add(Convert.ToUInt16(inSensor.FreqDiv));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // The widths 3, 21 and 8 passed to Strings.ToFixedArrayBytes are part of the layout.
            // Changing one shifts every later field.
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            buffer.Add(Convert.ToUInt16(inSensor.SensorDivider));
            buffer.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // Q is scaled by 100 into an Int16. Convert.ToInt16 on a double rounds to the nearest
            // integer (ties to even) rather than truncating, so 0.71 gives 71. A Q above roughly
            // 327.67 overflows and throws.
            buffer.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            buffer.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            // Vago_01 is added without conversion, so its own type decides how ByteArray.Add
            // writes it.
            buffer.Add(inSensor.Vago_01);

            return buffer;
        }
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            var buffer = new ByteArray();
            var item = new BitArray(16, false);

            // Convert.ToByte throws outside 0..255, and only bits 0 and 1 of ChMode are kept,
            // higher bit first. Example: ChMode 3 sets positions 0 and 1, while ChMode 4 leaves
            // both false.
            var a = new BitArray(new[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            item.Set(0, a[1]);
            item.Set(1, a[0]);
            item.Set(2, inSensor.ChConfig.LineaTableEnabled);

            // ChOffSet is handled the same way: only its two lowest bits are kept, at positions 3
            // and 4.
            var b = new BitArray(new[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            item.Set(3, b[1]);
            item.Set(4, b[0]);

            item.Set(5, inSensor.ChConfig.MaxMinEnabled);
            item.Set(6, inSensor.ChConfig.PercentMode);
            item.Set(7, inSensor.ChConfig.PuSel);
            item.Set(8, inSensor.ChConfig.DigitalInverted);
            item.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            // Positions 11 to 15 of the 16 are never assigned and stay false.
            item.Set(10, inSensor.ChConfig.Calibrated);

            var stb = BitMisc.FromReverseBitArray(item);

            buffer.Add(stb);

            return buffer;
        }
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            var buffer = new ByteArray();

            // Each row's Tension is converted to UInt16 and its Value to Int16. Convert throws
            // OverflowException for any row outside those ranges.
            var column1 = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            var column2 = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Array.Resize pads with zeros when the table has fewer rows than IN_SENSOR_SIZE and
            // drops the extra rows when it has more. Both columns are therefore always that
            // length. Example: 3 rows give 3 tensions followed by zeros up to the fixed size.
            Array.Resize(ref column1, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref column2, InSensorLineaTable.IN_SENSOR_SIZE);

            // All tensions are written first and then all values, one column after the other, not
            // interleaved row by row.
            buffer.Add(column1);
            buffer.Add(column2);

            return buffer;
        }

        /*interface*/
        private ByteArray InterfaceGetBuffer()
        {
            var buffer = new ByteArray();

            // The interface flag word comes first, ahead of the volume, backlight and unit fields.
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

            // Every element of DashItems is written with no count in front of it, so the buffer
            // length follows the array length. Dash_Qtty is written separately further down and is
            // not checked against the array here.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
            {
                buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));
            }

            buffer.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
            // FuelFlowUnit takes a fixed width of 4 in the layout, between DemoTime and Dash_Qtty.
            buffer.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));


            return buffer;
        }
        private ByteArray InterfaceFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            // Positions 2, 3 and 18 to 31 are never assigned and stay false.
            var item = new BitArray(32, false);
            // BuzzerMode keeps only its two lowest bits, bit 1 at position 0 and bit 0 at position
            // 1.
            var a = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });

            item.Set(0, a[1]);
            item.Set(1, a[0]);

            item.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            item.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            item.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            item.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            item.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            // BackLightMode keeps three bits, highest first. Example: mode 5 (binary 101) sets 9
            // true, 10 false and 11 true.
            var d = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });

            item.Set(9, d[2]);
            item.Set(10, d[1]);
            item.Set(11, d[0]);

            item.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            item.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

            // DragGame_Mode is read through GetBit at indexes 2, 1 and 0, matching the
            // highest-first order used for BackLightMode above.
            item.Set(14, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 2));
            item.Set(15, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 1));
            item.Set(16, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 0));
            item.Set(17, Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep);

            var stb = BitMisc.FromReverseBitArray(item);

            buffer.Add(stb);

            return buffer;
        }
        /// <summary>
        /// Each dash item is eleven Int16/UInt16 values in fixed order. The main list and all three
        /// secondary lists share this layout.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            var buffer = new ByteArray();

            buffer.Add(Convert.ToInt16(interfaceDashItem.Row));
            buffer.Add(Convert.ToInt16(interfaceDashItem.Column));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // The fifth value is always zero, whatever the item holds.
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
        /// Writes every item of the first secondary list through DashItem_GetBuffer with no count
        /// in front. Any exception from an item propagates to the caller, and no partial buffer is
        /// returned.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            var buffer = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                {
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
                }
            }
            catch (Exception e)
            {
                throw (e);
            }

            return buffer;
        }
        /// <summary>
        /// Same loop as the first secondary list, reading DashItems_Secondary_2, so its length
        /// alone sets the buffer size.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            var buffer = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                {
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
                }
            }
            catch (Exception e)
            {
                throw (e);
            }

            return buffer;
        }
        /// <summary>
        /// Third secondary list, using the same loop and the same no-count, propagate-on-error
        /// behaviour with DashItems_Secondary_3.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            var buffer = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                {
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
                }
            }
            catch (Exception e)
            {
                throw (e);
            }

            return buffer;
        }
    }
}
