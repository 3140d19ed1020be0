/*
 * Serializes parts of the adjustment held in Ajuste into ByteArray buffers: flag groups for
 * AuxOutFlags5, AuxOutFlags6, the gear-change manager, the interface and CAN settings, plus input
 * and output sensor records and dashboard items. Flag groups are packed by filling a fixed-width
 * BitArray, position by position, from boolean fields and selected bits of numeric fields, then
 * turning it into bytes with BitMisc.FromReverseBitArray. Record builders append typed values in a
 * fixed sequence and nest the output of smaller builders, such as ChConfig and linearization
 * tables inside an input-sensor record, or flag words and dash items inside the interface block.
 * The layout comes only from the sequence of Add calls and bit positions, so reordering any of
 * them changes the produced buffer.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_164 : IConverter
    {



        /// <summary>
        /// Packs 64 flag positions and assigns every one of them. Multi-bit settings spread over
        /// adjacent positions, with the position given GetBit index 1 placed before the one given
        /// index 0. For settings given a single position, only their GetBit index 0 is placed, so
        /// the rest of their value is not carried in this word.
        /// </summary>
        private ByteArray AuxOutFlags5_GetBuffer()
        {
            ByteArray data = new ByteArray();

            BitArray ba = new BitArray(64, false);

            //AUXOUTFLAGS5
            //0
            ba.Set(0, Ajuste.Config.AuxOutFlags5.MapOut_2_En);
            //1
            ba.Set(1, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 1));
            ba.Set(2, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 0));
            //3
            ba.Set(3, Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En);
            ba.Set(4, Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En);
            ba.Set(5, Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput);
            ba.Set(6, Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En);
            ba.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode, 0));
            //8
            ba.Set(8, Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En);
            ba.Set(9, Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override);
            ba.Set(10, Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv);
            ba.Set(11, Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv);
            //12
            ba.Set(12, Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv);
            ba.Set(13, Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv);
            ba.Set(14, Ajuste.Config.AuxOutFlags5.Bracket_Dial_En);
            //15
            ba.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source, 0));
            ba.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source, 0));
            ba.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro1_Source, 0));
            ba.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
            ba.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.AccSource, 0));
            ba.Set(20, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 1));
            ba.Set(21, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 0));
            ba.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 1));
            //23
            ba.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 0));

            ba.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStepCutMode, 0));
            ba.Set(25, Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En);
            ba.Set(26, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource, 0));
            ba.Set(27, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError, 0));

            ba.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError, 0));
            ba.Set(29, Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On);
            ba.Set(30, Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On);
            ba.Set(31, Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On);

            ba.Set(32, Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On);
            ba.Set(33, Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On);
            ba.Set(34, Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On);
            ba.Set(35, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc, 0));

            ba.Set(36, Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En);
            ba.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode, 0));
            ba.Set(38, Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN);
            // Eletro2_Source_old2 appears twice: its index 0 bit at position 18, and a
            // two-position copy at 39 (index 1) and 40 (index 0).
            ba.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 1));

            //40
            ba.Set(40, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
            ba.Set(41, Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn);
            ba.Set(42, Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn);
            ba.Set(43, Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout);

            ba.Set(44, Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn);
            ba.Set(45, Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn);
            ba.Set(46, Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch);
            ba.Set(47, Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake);

            ba.Set(48, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP);
            ba.Set(49, Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN);
            ba.Set(50, Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn);
            ba.Set(51, Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn);

            ba.Set(52, Ajuste.Config.AuxOutFlags5.P2P_En);
            ba.Set(53, Ajuste.Config.AuxOutFlags5.P2P_Button_Inv);
            ba.Set(54, Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En);


            //55
            var xba = new BitArray(new int[]
            { Convert.ToInt16(Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode) });
            // Convert.ToInt16 throws OverflowException outside -32768..32767. The int array gives
            // a 32-element BitArray whose element 0 is the least significant bit, so a mode of 2
            // (binary 10) sets position 55 and clears 56.
            ba.Set(55, xba[1]);
            ba.Set(56, xba[0]);
            ba.Set(57, Ajuste.Config.AuxOutFlags5.ALS_En);
            //58
            ba.Set(58, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 1));
            ba.Set(59, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_EnMode, 0));

            ba.Set(60, Ajuste.Config.AuxOutFlags5.ALS_BrakeEn);
            ba.Set(61, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_BrakeMode, 0));
            //62
            ba.Set(62, Ajuste.Config.AuxOutFlags5.ALS_ClutchEn);
            //63
            ba.Set(63, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.ALS_ClutchMode, 0));

            // The whole 64-position array becomes the single payload of this buffer. The
            // bit-to-byte order is decided by BitMisc.FromReverseBitArray, so the positions used
            // above are indices into ba, not bit numbers inside a byte.
            var temp = BitMisc.FromReverseBitArray(ba);

            data.Add(temp);

            return data;
        }


        /// <summary>
        /// Same 64-position width, but only positions 0 to 27 are assigned. Positions 28 to 63 keep
        /// the false they were created with, so the word still has its full length.
        /// </summary>
        private ByteArray AuxOutFlags6_GetBuffer()
        {
            ByteArray data = new ByteArray();

            BitArray ba = new BitArray(64, false);

            //AUXOUTFLAGS6
            //0
            ba.Set(0, Ajuste.Config.AuxOutFlags6.ALS_OnStart);
            ba.Set(1, Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En);
            ba.Set(2, Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En);
            // ALS_Opening_Mode, Lambda_ALS_Mode, both wheel-side selections, the oil-pressure RPM
            // source and AirCompressor_Mode each take two positions, with GetBit index 1 first.
            ba.Set(3, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 1));

            ba.Set(4, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode, 0));

            ba.Set(5, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode, 0));

            ba.Set(6, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 1));
            ba.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode, 0));

            ba.Set(8, Ajuste.Config.AuxOutFlags6.ALS_Button_Inv);
            ba.Set(9, Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv);
            ba.Set(10, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.ALS_Button_Mode, 0));
            ba.Set(11, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos, 0));

            ba.Set(12, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Direction, 0));
            ba.Set(13, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.Accel_Signal, 0));
            ba.Set(14, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 1));
            ba.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected, 0));

            ba.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 1));
            ba.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.RearWheelSideSelected, 0));
            ba.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 1));
            ba.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource, 0));

            ba.Set(20, Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv);
            ba.Set(21, Ajuste.Config.AuxOutFlags6.AirCompressor_EN);
            ba.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 1));
            ba.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags6.AirCompressor_Mode, 0));

            ba.Set(24, Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv);
            ba.Set(25, Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN);
            ba.Set(26, Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En);
            // VVT_Source_Select is a boolean here and takes a single position.
            ba.Set(27, Ajuste.Config.AuxOutFlags6.VVT_Source_Select);


            var temp = BitMisc.FromReverseBitArray(ba);

            data.Add(temp);

            return data;
        }

        /// <summary>
        /// Uses a 32-position array in which positions 0 to 23 are assigned and 24 to 31 stay
        /// false.
        /// </summary>
        private ByteArray Gearchgmngr_Flags_GetBuffer()
        {
            ByteArray data = new ByteArray();

            BitArray ba = new BitArray(32, false);

            //Gearchgmngr_Flags
            //0
            ba.Set(0, Ajuste.Config.Gearchgmngr_Flags.Enabled);
            // Mode spans three positions, from GetBit index 2 at position 1 down to index 0 at
            // position 3. Other mode settings in this group keep only index 0.
            ba.Set(1, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 2));

            ba.Set(2, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 1));

            ba.Set(3, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Mode, 0));
            ba.Set(4, Ajuste.Config.Gearchgmngr_Flags.LockTime_EN);
            ba.Set(5, Ajuste.Config.Gearchgmngr_Flags.Upshift_Auto_En);

            ba.Set(6, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_En);
            ba.Set(7, Ajuste.Config.Gearchgmngr_Flags.Upshift_Out_Inv);
            ba.Set(8, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_En);
            ba.Set(9, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Mode, 0));

            ba.Set(10, Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_CL_En);
            ba.Set(11, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Upshift_PwrRed_Ign_Mode, 0));
            ba.Set(12, Ajuste.Config.Gearchgmngr_Flags.Downshift_Auto_En);
            ba.Set(13, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_En);

            ba.Set(14, Ajuste.Config.Gearchgmngr_Flags.Downshift_Out_Inv);
            ba.Set(15, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_En);
            ba.Set(16, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Mode, 0));
            ba.Set(17, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_CL_En);

            ba.Set(18, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed_Ign_Mode, 0));
            ba.Set(19, Ajuste.Config.Gearchgmngr_Flags.Downshift_ETC_En);
            ba.Set(20, Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_En);
            ba.Set(21, BitMisc.GetBit(Ajuste.Config.Gearchgmngr_Flags.Downshift_PwrRed2_Mode, 0));

            ba.Set(22, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_En);
            ba.Set(23, Ajuste.Config.Gearchgmngr_Flags.Downshift_Schedule_UpCancel);

            var temp = BitMisc.FromReverseBitArray(ba);

            data.Add(temp);

            return data;
        }

        /// <summary>
        /// Emits three values: OutputFunction and OutputMode as unsigned 16-bit values, then
        /// PWMTimeBase as stored. Convert.ToUInt16 throws for negative values or values above
        /// 65535.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            var data = new ByteArray();

            data.Add(Convert.ToUInt16(outSensor.OutputFunction));
            data.Add(Convert.ToUInt16(outSensor.OutputMode));
            data.Add(outSensor.PWMTimeBase);
            return data;
        }

        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            var data = new ByteArray();
            // A size of 0 is written back to the sensor as 1 before serializing. The caller's
            // object is therefore changed, and the size field later in the record never carries 0.
            if (inSensor.LineaTableSize == 0)
                inSensor.LineaTableSize = 1;

            data.Add(Convert.ToUInt16(inSensor.SensorType));
            data.Add(Convert.ToUInt16(inSensor.MeasureType));
            data.Add(Convert.ToInt16(inSensor.OffSet));
            // The ChConfig flag word and the full linearization table are nested in the middle of
            // the record, so their widths shift every later field.
            data.Add(ChConfig_GetBuffer(inSensor));
            data.Add(Convert.ToInt16(inSensor.Maximum));
            data.Add(Convert.ToInt16(inSensor.Minimum));
            data.Add(LineaTable_GetBuffer(inSensor));

            data.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            // AvrgPoints and DeltaPercentSamples are single bytes; values outside 0..255 make
            // Convert.ToByte throw.
            data.Add(Convert.ToByte(inSensor.AvrgPoints));
            data.Add(Convert.ToByte(inSensor.DeltaPercentSamples));


            data.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            data.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            data.Add(Convert.ToUInt16(inSensor.FreqMult));
            data.Add(Convert.ToUInt16(inSensor.FreqDiv));
            data.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // Text fields get fixed widths of 3, 21 and 8 bytes through Strings.ToFixedArrayBytes,
            // so the record length does not depend on string length.
            data.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            data.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            data.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            data.Add(Convert.ToUInt16(inSensor.SensorDivider));
            data.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // Q is scaled by 100 into a 16-bit integer. Convert.ToInt16 rounds rather than
            // truncates, so 0.71, whose quotient can come out just under 71 in double arithmetic,
            // still gives 71. Values above about 327.67 overflow and throw.
            data.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            data.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            data.Add(inSensor.Vago_01);


            return data;
        }


        /// <summary>
        /// Builds a 16-position flag word in which positions 11 to 15 stay false.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            var data = new ByteArray();

            var ba = new BitArray(16, false);


            var chModeBits = new BitArray(new byte[]
            { Convert.ToByte(inSensor.ChConfig.ChMode) });
            // ChMode and ChOffSet each use two positions, with the byte's bit 1 first; a ChMode of
            // 1 (binary 01) clears position 0 and sets position 1. Convert.ToByte throws outside
            // 0..255, and bits above bit 1 are dropped.
            ba.Set(0, chModeBits[1]);
            ba.Set(1, chModeBits[0]);

            ba.Set(2, inSensor.ChConfig.LineaTableEnabled);

            var chOffSetBits = new BitArray(new byte[]
            { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            ba.Set(3, chOffSetBits[1]);
            ba.Set(4, chOffSetBits[0]);

            ba.Set(5, inSensor.ChConfig.MaxMinEnabled);
            ba.Set(6, inSensor.ChConfig.PercentMode);
            ba.Set(7, inSensor.ChConfig.PuSel);
            ba.Set(8, inSensor.ChConfig.DigitalInverted);
            ba.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            ba.Set(10, inSensor.ChConfig.Calibrated);

            var temp = BitMisc.FromReverseBitArray(ba);

            data.Add(temp);

            return data;
        }

        /// <summary>
        /// Writes every tension first, then every value, as two parallel arrays rather than as
        /// interleaved pairs.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            var data = new ByteArray();

            var tension = inSensor.LineaTable.Tabela
            .Select(v => Convert.ToUInt16(v.Tension)).ToArray();

            var value = inSensor.LineaTable.Tabela
            .Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Resizing pads with zeros when the table has fewer than IN_SENSOR_SIZE rows and drops
            // extra rows when it has more. The block therefore always holds IN_SENSOR_SIZE
            // tensions followed by IN_SENSOR_SIZE values. A negative tension makes
            // Convert.ToUInt16 throw while the array is built.
            Array.Resize(ref tension, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref value, InSensorLineaTable.IN_SENSOR_SIZE);

            data.Add(tension);
            data.Add(value);

            return data;
        }

        /// <summary>
        /// Writes the flag word, then the 16-bit display settings, one record per dash item, the
        /// demo time and the fixed 4-byte fuel-flow unit, and finally Dash_Qtty and UnitFlow.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            var data = new ByteArray();

            data.Add(InterfaceFlags_GetBuffer());

            data.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
            data.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));

            data.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
            data.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));

            data.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
            data.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
            data.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
            data.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
            data.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));

            data.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));

            // The number of dash records follows the array length, not Dash_Qtty, which is written
            // separately further down.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                data.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

            data.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));

            data.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));

            data.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            data.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));
            return data;
        }

        /// <summary>
        /// A 32-position word in which positions 2, 3 and 18 to 31 are never set and stay false.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray data = new ByteArray();

            BitArray ba = new BitArray(32, false);


            //Byte 01
            var xba = new BitArray(new int[]
            { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            // BuzzerMode keeps its two low bits, with bit 1 at position 0. BackLightMode below
            // keeps three, with bit 2 at position 9, so a value of 5 (binary 101) sets positions 9
            // and 11 and clears 10.
            ba.Set(0, xba[1]);
            ba.Set(1, xba[0]);

            ba.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            ba.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            ba.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            ba.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            ba.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            var backLightModeBits = new BitArray(new int[]
            { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            ba.Set(9, backLightModeBits[2]);
            ba.Set(10, backLightModeBits[1]);
            ba.Set(11, backLightModeBits[0]);

            ba.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            ba.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

            // DragGame_Mode likewise fills three positions, with GetBit index 2 first.
            ba.Set(14, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 2));
            ba.Set(15, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 1));
            ba.Set(16, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 0));

            ba.Set(17, Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep);

            var temp = BitMisc.FromReverseBitArray(ba);


            data.Add(temp);

            return data;
        }

        /// <summary>
        /// Each item contributes eleven 16-bit values in this order. Row, Column and the display
        /// and alarm limits are signed, while ComponentType, DashItem and AlarmType are unsigned.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            var data = new ByteArray();
            data.Add(Convert.ToInt16(interfaceDashItem.Row));
            data.Add(Convert.ToInt16(interfaceDashItem.Column));

            data.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            data.Add(Convert.ToUInt16(interfaceDashItem.DashItem));

            // The fifth value is always zero; removing it would shift ExibMin and every later
            // field of the item.
            data.Add(Convert.ToUInt16(0));

            data.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            data.Add(Convert.ToInt16(interfaceDashItem.ExibMax));

            data.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            data.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            data.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            data.Add(Convert.ToInt16(interfaceDashItem.CautionValue));
            return data;
        }

        /// <summary>
        /// Serializes each item of the first secondary dash in array order, using the same per-item
        /// layout as the main dash. Conversion exceptions reach the caller.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            var data = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    data.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }


            return data;
        }

        /// <summary>
        /// Same as the first secondary dash, over DashItems_Secondary_2.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            var data = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    data.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }


            return data;
        }

        /// <summary>
        /// Same as the first secondary dash, over DashItems_Secondary_3.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            var data = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    data.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }


            return data;
        }


        /// <summary>
        /// Concatenates the CAN sections in a fixed order. CanOemVehicle sits as a single unsigned
        /// 16-bit value between the GMLan block and the 4-key keypad block, so moving it changes
        /// where every later channel block begins.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            var data = new ByteArray();
            data.Add(CanFlags_GetBuffer());
            data.Add(CanAlarmFlags_GetBuffer());
            data.Add(CanDataID_EN_GetBuffer());
            data.Add(CanEgt8_A_Channels_GetBuffer());
            data.Add(CanEgt8_B_Channels_GetBuffer());
            data.Add(CanKeyPad_8_Channels_GetBuffer());
            data.Add(CanGMLan_EN_GetBuffer());

            data.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));

            data.Add(CanKeyPad_4_Channels_GetBuffer());
            data.Add(CanKeyPad_5_Channels_GetBuffer());
            data.Add(CanKeyPad_8M_Channels_GetBuffer());
            data.Add(CanEgt4_A_Channels_GetBuffer());
            data.Add(CanEgt4_B_Channels_GetBuffer());
            data.Add(CanEgt4_C_Channels_GetBuffer());
            data.Add(CanEgt4_D_Channels_GetBuffer());
            return data;
        }


        /// <summary>
        /// Positions 0 to 7 describe CAN B and 8 to 15 describe CAN A, with the same layout: two
        /// positions fixed at false, broadcast-simple, broadcast enable, bus enable and a
        /// three-position mode.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray data = new ByteArray();

            BitArray ba = new BitArray(16, false);

            ba.Set(0, false);
            ba.Set(1, false);
            ba.Set(2, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);
            ba.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            ba.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);

            var CAN_BModeBits = new BitArray(new int[]
            { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            // Mode bits go most significant first, so a CAN_B_Mode of 6 (binary 110) sets
            // positions 5 and 6 and clears 7.
            ba.Set(5, CAN_BModeBits[2]);
            ba.Set(6, CAN_BModeBits[1]);
            ba.Set(7, CAN_BModeBits[0]);

            ba.Set(8, false);
            ba.Set(9, false);
            ba.Set(10, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);
            ba.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            ba.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);
            var CAN_AModeBits = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode)
            });
            // CAN A follows the same pattern: a mode of 3 (binary 011) clears position 13 and sets
            // 14 and 15.
            ba.Set(13, CAN_AModeBits[2]);
            ba.Set(14, CAN_AModeBits[1]);
            ba.Set(15, CAN_AModeBits[0]);

            var temp = BitMisc.FromReverseBitArray(ba);

            data.Add(temp);

            return data;
        }

    }
}
