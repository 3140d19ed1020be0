/*
 * Serializes the tuning configuration held in Ajuste into ByteArray blocks for the Converter_160
 * converter: shifter and gearbox maps, gearbox, lockup and auxiliary flags, input and output
 * sensors, dashboard interface and CAN settings. Boolean options are packed into BitArray words at
 * fixed positions, numbers are narrowed with Convert to 8- or 16-bit fields, and text goes into
 * fixed-width byte fields. Composite builders such as InSensorGetBuffer, InterfaceGetBuffer and
 * CanSettingsGetBuffer append smaller blocks in a fixed order, so that order is the record layout.
 * Every method starts from an empty ByteArray and returns it, and only InSensorGetBuffer writes
 * back to the model.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Interface;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{

    public partial class Converter_160 : IConverter
    {
        /// <summary>
        /// Builds one packed 16-bit word per shifter map entry, in list order; an empty map gives
        /// an empty buffer.
        /// </summary>
        private ByteArray Shifter_Position_Map_GetBuffer()
        {
            var buffer = new ByteArray();
            var i = 0;
            // The loop variable is ignored and entries are read through the counter i instead, so
            // enumeration order and index order must match for each word to describe its own
            // entry.
            foreach (var shift in Ajuste.Config.Shifter_Position_Map.Items)
            {
                // Only positions 0 to 3 carry sensor states A to D; the other twelve positions
                // stay false.
                var ch = new BitArray(16, false);
                ch.Set(0, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A);
                ch.Set(1, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B);
                ch.Set(2, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C);
                ch.Set(3, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D);
                // The bit array is turned into a word by BitMisc.FromReverseBitArray before it is
                // appended, like every packed flag word in this file.
                var chBits = BitMisc.FromReverseBitArray(ch);
                buffer.Add(chBits);
                i++;
            }
            return buffer;
        }

        /// <summary>
        /// Packs the global automatic gearbox switches into a single 16-bit flag word.
        /// </summary>
        private ByteArray AutoGearboxFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            var gb = new BitArray(16, false);
            gb.Set(0, Ajuste.Config.AutoGearboxFlags.Enabled);
            gb.Set(1, Ajuste.Config.AutoGearboxFlags.Transbrake_En);
            gb.Set(2, Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);
            // Drive1to4_Mode gets one position, filled from GetBit with index 0, so other bits of
            // that value are not written.
            gb.Set(3, BitMisc.GetBit(Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode, 0));

            var chBits = BitMisc.FromReverseBitArray(gb);
            buffer.Add(chBits);
            return buffer;
        }

        /// <summary>
        /// Writes one gearbox output as a flag word followed by two signed 16-bit numbers:
        /// frequency, then ramp time.
        /// </summary>
        private ByteArray AutoGearboxOutConfig_GetBuffer(AutoGearboxOutConfig autoGearboxOut)
        {
            var buffer = new ByteArray();

            var ag = new BitArray(16, false);
            // Position 0 holds Enabled and position 1 holds Inverted; positions 2 to 15 stay
            // false.
            ag.Set(0, autoGearboxOut.Enabled);
            ag.Set(1, autoGearboxOut.Inverted);
            var chBits = BitMisc.FromReverseBitArray(ag);
            buffer.Add(chBits);

            buffer.Add(Convert.ToInt16(autoGearboxOut.Frequency));
            // Ramp time is divided by 0.001 and rounded by Convert.ToInt16, so 0.25 becomes 250; a
            // result above 32767 throws OverflowException.
            buffer.Add(Convert.ToInt16(autoGearboxOut.RampTime / 0.001));
            return buffer;
        }

        /// <summary>
        /// Builds one 16-bit word per output map entry, with solenoids 1 to 8 at positions 0 to 7
        /// and positions 8 to 15 left false.
        /// </summary>
        private ByteArray AutoGearboxOutMap_GetBuffer(AutoGearboxOutMap autoGearboxOutMap)
        {
            var buffer = new ByteArray();
            var i = 0;
            // As in the shifter map, the loop is driven by the enumerator but entries are read by
            // index i.
            foreach (var autoGearboxOutTb in autoGearboxOutMap.Items)
            {
                var gb = new BitArray(16, false);
                gb.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                gb.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                gb.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                gb.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                gb.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                gb.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                gb.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                gb.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);
                var chBits = BitMisc.FromReverseBitArray(gb);
                buffer.Add(chBits);
                i++;
            }
            return buffer;
        }

        /// <summary>
        /// Encodes the transbrake output table with the same per-entry layout as
        /// AutoGearboxOutMap_GetBuffer, so both tables read the same way.
        /// </summary>
        private ByteArray AutoGearboxOutMap_Transb_GetBuffer(AutoGearboxOutTransbreak autoGearboxOutTransb)
        {
            var buffer = new ByteArray();
            var i = 0;
            // Each entry gives one word; the number of words equals the number of items.
            foreach (var autoGearboxOutTb in autoGearboxOutTransb.Items)
            {
                var gb = new BitArray(16, false);
                gb.Set(0, autoGearboxOutTransb.Items[i].Solenoid_1);
                gb.Set(1, autoGearboxOutTransb.Items[i].Solenoid_2);
                gb.Set(2, autoGearboxOutTransb.Items[i].Solenoid_3);
                gb.Set(3, autoGearboxOutTransb.Items[i].Solenoid_4);
                gb.Set(4, autoGearboxOutTransb.Items[i].Solenoid_5);
                gb.Set(5, autoGearboxOutTransb.Items[i].Solenoid_6);
                gb.Set(6, autoGearboxOutTransb.Items[i].Solenoid_7);
                gb.Set(7, autoGearboxOutTransb.Items[i].Solenoid_8);
                var chBits = BitMisc.FromReverseBitArray(gb);
                buffer.Add(chBits);
                i++;
            }
            return buffer;
        }

        /// <summary>
        /// Packs the lockup switches into one 16-bit word: Enabled at 0, OutInverted at 1,
        /// LockupOnBrake at 2.
        /// </summary>
        private ByteArray LockupFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            var ag = new BitArray(16, false);
            ag.Set(0, Ajuste.Config.LockupFlags.Enabled);
            ag.Set(1, Ajuste.Config.LockupFlags.OutInverted);
            ag.Set(2, Ajuste.Config.LockupFlags.LockupOnBrake);

            var chBits = BitMisc.FromReverseBitArray(ag);
            buffer.Add(chBits);
            return buffer;
        }

        /// <summary>
        /// Packs the fifth auxiliary flag group into a 64-bit array, of which positions 0 to 37 are
        /// set and 38 to 63 stay false.
        /// </summary>
        private ByteArray AuxOutFlags5_GetBuffer()
        {
            var buffer = new ByteArray();
            var ag = new BitArray(64, false);

            ag.Set(0, Ajuste.Config.AuxOutFlags5.MapOut_2_En);
            // Two-bit modes are split with the higher bit (index 1) at the lower position, so
            // MapOut_2_Mode bit 1 goes to position 1 and bit 0 to position 2.
            ag.Set(1, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 1));
            ag.Set(2, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 0));
            ag.Set(3, Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En);
            ag.Set(4, Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En);
            ag.Set(5, Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput);
            ag.Set(6, Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En);
            // Several mode and source values from here on get a single position, filled from
            // GetBit with index 0.
            ag.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode, 0));
            ag.Set(8, Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En);
            ag.Set(9, Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override);
            ag.Set(10, Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv);
            ag.Set(11, Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv);
            ag.Set(12, Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv);
            ag.Set(13, Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv);
            ag.Set(14, Ajuste.Config.AuxOutFlags5.Bracket_Dial_En);
            ag.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source, 0));
            ag.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source, 0));
            ag.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro1_Source, 0));
            ag.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
            ag.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.AccSource, 0));
            // GearChange_CutMode uses positions 20 and 21 and GearController_CutMode positions 22
            // and 23, each with the higher bit first like MapOut_2_Mode.
            ag.Set(20, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 1));
            ag.Set(21, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 0));
            ag.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 1));
            ag.Set(23, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 0));
            ag.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStepCutMode, 0));
            ag.Set(25, Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En);
            ag.Set(26, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource, 0));
            ag.Set(27, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError, 0));
            ag.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError, 0));
            // Positions 29 to 34 are the nitro stage switches: three for Nitro1, then the same
            // three for Nitro2.
            ag.Set(29, Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On);
            ag.Set(30, Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On);
            ag.Set(31, Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On);
            ag.Set(32, Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On);
            ag.Set(33, Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On);
            ag.Set(34, Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On);
            ag.Set(35, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc, 0));
            ag.Set(36, Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En);
            ag.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode, 0));


            // The whole 64-position array is converted at once, so all eight bytes are appended as
            // one block.
            var chBits = BitMisc.FromReverseBitArray(ag);
            buffer.Add(chBits);

            return buffer;
        }

        /// <summary>
        /// Writes an output sensor as function, mode and PWM time base; the first two become
        /// unsigned 16-bit values, and PWMTimeBase is appended with its own type.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, String name)
        {
            var buffer = new ByteArray();

            // Convert.ToUInt16 throws OverflowException for negative values or values above 65535.
            buffer.Add(Convert.ToUInt16(outSensor.OutputFunction));
            buffer.Add(Convert.ToUInt16(outSensor.OutputMode));
            buffer.Add(outSensor.PWMTimeBase);

            return buffer;
        }

        /// <summary>
        /// Serializes one input sensor record; the Add calls below define the field layout, so
        /// adding, removing or moving a call shifts every later field.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, String name)
        {
            var buffer = new ByteArray();

            // This writes back to the caller's sensor: a zero table size is changed to 1 in the
            // model itself, and the stored 1 is what goes out further down.
            if (inSensor.LineaTableSize == 0) inSensor.LineaTableSize = 1; // nunca gerar linea == 0

            buffer.Add(Convert.ToUInt16(inSensor.SensorType));
            buffer.Add(Convert.ToUInt16(inSensor.MeasureType));
            buffer.Add(Convert.ToInt16(inSensor.OffSet));
            // The channel config flag word sits between the offset and the maximum value.
            buffer.Add(ChConfig_GetBuffer(inSensor));
            buffer.Add(Convert.ToInt16(inSensor.Maximum));
            buffer.Add(Convert.ToInt16(inSensor.Minimum));
            // The lookup table always has a fixed length, set by LineaTable_GetBuffer, and is
            // followed by the table size actually in use.
            buffer.Add(LineaTable_GetBuffer(inSensor));
            buffer.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            // AvrgPoints and DeltaPercentSamples are single bytes, so values outside 0 to 255
            // throw OverflowException.
            buffer.Add(Convert.ToByte(inSensor.AvrgPoints));
            buffer.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            buffer.Add(Convert.ToUInt16(inSensor.FreqMult));
            buffer.Add(Convert.ToUInt16(inSensor.FreqDiv));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // Text fields are fixed at 3, 21 and 8 bytes through Strings.ToFixedArrayBytes, so the
            // record length does not depend on the text.
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            buffer.Add(Convert.ToUInt16(inSensor.SensorDivider));
            buffer.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // The filter Q factor is scaled by 100 and rounded, for example 0.71 becomes 71.
            buffer.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            buffer.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            // Vago_01 is appended with its own type, with no conversion.
            buffer.Add(inSensor.Vago_01);

            return buffer;
        }

        /// <summary>
        /// Packs an input channel's configuration into one 16-bit word, positions 0 to 10.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            var buffer = new ByteArray();
            var ag = new BitArray(16, false);
            // A BitArray built from a byte array has bit 0 as the least significant bit, so
            // mode[0] is bit value 1 and mode[1] is bit value 2; Convert.ToByte throws for values
            // outside 0 to 255.
            var mode = new BitArray(new[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            // Only the low two bits of ChMode are used, higher bit first: ChMode 2 (binary 10)
            // sets position 0 and clears position 1.
            ag.Set(0, mode[1]);
            ag.Set(1, mode[0]);
            ag.Set(2, inSensor.ChConfig.LineaTableEnabled);
            // ChOffSet is handled the same way, its low two bits going to positions 3 and 4,
            // higher bit first.
            var offset = new BitArray(new[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            ag.Set(3, offset[1]);
            ag.Set(4, offset[0]);
            ag.Set(5, inSensor.ChConfig.MaxMinEnabled);
            ag.Set(6, inSensor.ChConfig.PercentMode);
            ag.Set(7, inSensor.ChConfig.PuSel);
            ag.Set(8, inSensor.ChConfig.DigitalInverted);
            ag.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            ag.Set(10, inSensor.ChConfig.Calibrated);

            var chBits = BitMisc.FromReverseBitArray(ag);
            buffer.Add(chBits);
            return buffer;
        }

        /// <summary>
        /// Writes the linearization table as all tension values followed by all output values, not
        /// as interleaved pairs.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            var buffer = new ByteArray();
            // Tensions are converted to unsigned 16-bit values and outputs to signed 16-bit
            // values, so a negative tension throws OverflowException.
            var tensions = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            var values = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();
            // Array.Resize pads with zeros or cuts to IN_SENSOR_SIZE, so the block length is
            // fixed: with 3 rows, 3 tensions are written and then zeros fill the rest of the
            // tension block.
            Array.Resize(ref tensions, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref values, InSensorLineaTable.IN_SENSOR_SIZE);

            buffer.Add(tensions);
            buffer.Add(values);

            return buffer;
        }

        /// <summary>
        /// Serializes the dashboard and interface settings: the flag word, volume, backlight and
        /// unit values, then one block per main dash item, then the remaining settings.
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
            // The number of dash item blocks follows DashItems.Length, so the total size changes
            // with that array's length.
            for (var i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
            // The fuel flow unit text is fixed at 4 bytes.
            buffer.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));

            return buffer;
        }

        /// <summary>
        /// Packs the interface flags into a 32-bit array, of which positions 0 to 17 are used.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            var buffer = new ByteArray();

            var ag = new BitArray(32, false);
            // A BitArray built from an int array has bit 0 as the least significant bit of the
            // value, so mode[1] is bit value 2.
            var mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            // The low two bits of BuzzerMode go to positions 0 and 1, higher bit first; positions
            // 2 and 3 are never set.
            ag.Set(0, mode[1]);
            ag.Set(1, mode[0]);
            ag.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            ag.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            ag.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            ag.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            ag.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);
            // BackLightMode takes three positions, highest bit first: a mode of 4 (binary 100)
            // sets position 9 and clears positions 10 and 11.
            var bl = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            ag.Set(9, bl[2]);
            ag.Set(10, bl[1]);
            ag.Set(11, bl[0]);
            ag.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            ag.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);
            // DragGame_Mode also takes three positions, 14 to 16, with GetBit index 2 first.
            ag.Set(14, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 2));
            ag.Set(15, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 1));
            ag.Set(16, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 0));
            ag.Set(17, Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep);

            var chBits = BitMisc.FromReverseBitArray(ag);
            buffer.Add(chBits);

            return buffer;
        }

        /// <summary>
        /// Writes one dash item as eleven 16-bit fields; main and secondary dash items share this
        /// layout.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            var buffer = new ByteArray();

            buffer.Add(Convert.ToInt16(interfaceDashItem.Row));
            buffer.Add(Convert.ToInt16(interfaceDashItem.Column));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // The fifth field is always written as an unsigned zero, whatever the item holds.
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
        /// Writes every entry of the first secondary dash list, in order, using the shared dash
        /// item layout.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            var buffer = new ByteArray();
            try
            {
                for (var i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch (Exception ex)
            {
                // Any exception from the loop is thrown again, so callers see the same exception
                // type.
                throw ex;
            }

            return buffer;
        }

        /// <summary>
        /// Same as DashSecondary_1_GetBuffer, but for the second secondary dash list.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            var buffer = new ByteArray();
            try
            {
                for (var i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
            }
            catch (Exception ex)
            {
                // The catch hands the exception back to the caller instead of handling it.
                throw ex;
            }

            return buffer;
        }

        /// <summary>
        /// Same as the other secondary builders, but for the third secondary dash list.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            var buffer = new ByteArray();
            try
            {
                for (var i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
            }
            catch (Exception ex)
            {
                // No partial buffer is returned on failure; the exception goes to the caller.
                throw ex;
            }

            return buffer;
        }

        /// <summary>
        /// Writes the CAN settings: flag words, then channel maps and enable bitmaps, in this fixed
        /// order.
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
            // The OEM vehicle value is placed between the GMLan bitmap and the 4-key keypad
            // channels, not at the end.
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));
            buffer.Add(CanKeyPad_4_Channels_GetBuffer());
            buffer.Add(CanKeyPad_5_Channels_GetBuffer());
            buffer.Add(CanKeyPad_8M_Channels_GetBuffer());

            return buffer;
        }

        /// <summary>
        /// Packs the settings of two CAN buses into one 16-bit word: bus B in positions 2 to 7 and
        /// bus A in positions 10 to 15.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            var buffer = new ByteArray();
            var ag = new BitArray(16, false);
            // Positions 0, 1, 8 and 9 are always written as false.
            ag.Set(0, false);
            ag.Set(1, false);
            ag.Set(2, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);
            ag.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            ag.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);
            // Each bus mode uses its low three bits, highest first: CAN_A_Mode 5 (binary 101) sets
            // positions 13 and 15 and clears 14.
            var canMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            ag.Set(5, canMode[2]);
            ag.Set(6, canMode[1]);
            ag.Set(7, canMode[0]);
            ag.Set(8, false);
            ag.Set(9, false);
            ag.Set(10, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);
            ag.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            ag.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);
            canMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            ag.Set(13, canMode[2]);
            ag.Set(14, canMode[1]);
            ag.Set(15, canMode[0]);

            var chBits = BitMisc.FromReverseBitArray(ag);
            buffer.Add(chBits);
            return buffer;
        }

        /// <summary>
        /// Turns the CAN data ID enable flags into a packed byte block of CANDATAID_EN_SIZE / 8
        /// bytes.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            var buffer = new ByteArray();

            var ag = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);
            // CanDataID_EN must hold at least CANDATAID_EN_SIZE entries, or the index throws.
            for (var i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++) ag[i] = Ajuste.CanConfig.CanDataID_EN[i];

            var byteArray = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            // BitArray.CopyTo puts flag 0 in the least significant bit of byte 0, so with 32 flags
            // flag 9 ends up in bit 1 of byte 1.
            ag.CopyTo(byteArray, 0);
            buffer.Add(byteArray);

            return buffer;
        }

        /// <summary>
        /// Encodes the GMLan enable flags like CanDataID_EN_GetBuffer and sizes them with the same
        /// CANDATAID_EN_SIZE constant.
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            var buffer = new ByteArray();

            var ag = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);
            // CanGMLan_EN must therefore hold at least CANDATAID_EN_SIZE entries, or the index
            // throws.
            for (var i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++) ag[i] = Ajuste.CanConfig.CanGMLan_EN[i];

            var byteArray = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            ag.CopyTo(byteArray, 0);
            buffer.Add(byteArray);

            return buffer;
        }

        /// <summary>
        /// Writes the eight channel assignments of the first EGT CAN module as unsigned 16-bit
        /// values, channel 1 first.
        /// </summary>
        private ByteArray CanEgt8_A_Channels_GetBuffer()
        {
            var buffer = new ByteArray();

            // A negative or too-large channel value makes Convert.ToUInt16 throw
            // OverflowException.
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

            return buffer;
        }

        /// <summary>
        /// Same eight-field layout as the A module, filled from the second EGT module's channel
        /// settings.
        /// </summary>
        private ByteArray CanEgt8_B_Channels_GetBuffer()
        {
            var buffer = new ByteArray();

            // Channel 1 comes first and channel 8 last, as for the A module.
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return buffer;
        }

        /// <summary>
        /// Writes the eight channel assignments of the 8-key CAN keypad as unsigned 16-bit values,
        /// in key order.
        /// </summary>
        private ByteArray CanKeyPad_8_Channels_GetBuffer()
        {
            var buffer = new ByteArray();

            // As with the EGT channels, each value must fit in 0 to 65535 or Convert.ToUInt16
            // throws.
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));

            return buffer;
        }
    }
}
