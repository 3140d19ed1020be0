/*
 * Serializes the in-memory adjustment settings held in Ajuste into flat byte buffers, with one
 * method per block of output, input-sensor, interface/dashboard and CAN settings. Each method
 * creates a fresh ByteArray, appends fields in a fixed order and returns it. Composite methods
 * such as InSensorGetBuffer, InterfaceGetBuffer and CanSettingsGetBuffer append the buffers of
 * smaller helpers, so the order of Add calls is the byte layout. Boolean options are packed into
 * BitArray words of 16, 32 or 64 bits, and numeric fields go through Convert.ToInt16, ToUInt16 or
 * ToByte, which throw OverflowException on out-of-range values. Multi-bit modes are spread over
 * adjacent positions with their highest bit at the lowest position. Only InSensorGetBuffer changes
 * its input, raising a zero LineaTableSize to 1.
 */
using System;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;

// ReSharper disable once CheckNamespace
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_161 : IConverter
    {
        #region OUTPUT Buffer

        /// <summary>
        /// Packs the shifter options into a 32-bit word: the two-bit ShifterMode takes positions 0
        /// and 1, fourteen booleans take positions 2 to 15, and positions 16 to 31 stay false.
        /// </summary>
        private ByteArray ShifterFlags_GetBuffer()
        {
            ByteArray buff = new ByteArray();
            System.Collections.BitArray arrayLsb = new System.Collections.BitArray(32, false);
            // ShifterMode is converted to Int16 and widened into a one-int BitArray, where index 0
            // is the value's least significant bit; a mode outside the Int16 range throws
            // OverflowException.
            System.Collections.BitArray ba = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode) });
            // The mode's bits are placed high bit first: mode 2 (binary 10) gives position 0 true
            // and position 1 false, and mode 1 gives the opposite.
            arrayLsb.Set(0, ba[1]);
            arrayLsb.Set(1, ba[0]);
            arrayLsb.Set(2, Ajuste.Config.ShifterFlags.Pos_P_En);
            arrayLsb.Set(3, Ajuste.Config.ShifterFlags.Pos_N_En);
            arrayLsb.Set(4, Ajuste.Config.ShifterFlags.Pos_R_En);
            arrayLsb.Set(5, Ajuste.Config.ShifterFlags.Pos_D_En);
            arrayLsb.Set(6, Ajuste.Config.ShifterFlags.Pos_S_En);
            arrayLsb.Set(7, Ajuste.Config.ShifterFlags.Pos_1_En);
            arrayLsb.Set(8, Ajuste.Config.ShifterFlags.Pos_2_En);
            arrayLsb.Set(9, Ajuste.Config.ShifterFlags.Pos_3_En);
            arrayLsb.Set(10, Ajuste.Config.ShifterFlags.Pos_4_En);
            arrayLsb.Set(11, Ajuste.Config.ShifterFlags.In_A_Inv);
            arrayLsb.Set(12, Ajuste.Config.ShifterFlags.In_B_Inv);
            arrayLsb.Set(13, Ajuste.Config.ShifterFlags.In_C_Inv);
            arrayLsb.Set(14, Ajuste.Config.ShifterFlags.In_D_Inv);
            arrayLsb.Set(15, Ajuste.Config.ShifterFlags.In_PWM_Inv);
            // FromReverseBitArray turns the bit array into the bytes that are appended; every
            // other flag word here uses the same helper, except CanDataID_EN and CanGMLan_EN,
            // which use BitArray.CopyTo.
            byte[] bytes = arrayLsb.FromReverseBitArray();
            buff.Add(bytes);
            return buff;
        }

        /// <summary>
        /// Writes one 16-bit word per position-map entry, with sensors A to D in positions 0 to 3
        /// and the rest false; the number of words equals Items.Length, so an empty Items array
        /// yields an empty buffer.
        /// </summary>
        private ByteArray Shifter_Position_Map_GetBuffer()
        {
            ByteArray buff = new ByteArray();
            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                System.Collections.BitArray arrayLsb = new System.Collections.BitArray(16, false);
                arrayLsb.Set(0, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A);
                arrayLsb.Set(1, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B);
                arrayLsb.Set(2, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C);
                arrayLsb.Set(3, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D);
                byte[] bytes = arrayLsb.FromReverseBitArray();
                buff.Add(bytes);
            }
            return buff;
        }

        /// <summary>
        /// Packs five flags into a 16-bit word; Drive1to4_Mode contributes only its lowest bit
        /// through GetBit(0), so any higher bits of that value are not written.
        /// </summary>
        private ByteArray AutoGearboxFlags_GetBuffer()
        {
            ByteArray buff = new ByteArray();
            System.Collections.BitArray arrayLsb = new System.Collections.BitArray(16, false);
            arrayLsb.Set(0, Ajuste.Config.AutoGearboxFlags.Enabled);
            arrayLsb.Set(1, Ajuste.Config.AutoGearboxFlags.Transbrake_En);
            arrayLsb.Set(2, Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);
            arrayLsb.Set(3, Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode.GetBit(0));
            arrayLsb.Set(4, Ajuste.Config.AutoGearboxFlags.SustainOnTPS);
            byte[] bytes = arrayLsb.FromReverseBitArray();
            buff.Add(bytes);
            return buff;
        }

        /// <summary>
        /// Layout is one 16-bit flag word with Enabled at position 0 and Inverted at position 1,
        /// then Frequency as Int16, then the ramp time in thousandths.
        /// </summary>
        private ByteArray AutoGearboxOutConfig_GetBuffer(AutoGearboxOutConfig autoGearboxOut)
        {
            ByteArray buff = new ByteArray();
            System.Collections.BitArray arrayLsb = new System.Collections.BitArray(16, false);
            arrayLsb.Set(0, autoGearboxOut.Enabled);
            arrayLsb.Set(1, autoGearboxOut.Inverted);
            byte[] bytes = arrayLsb.FromReverseBitArray();
            buff.Add(bytes);
            buff.Add(Convert.ToInt16(autoGearboxOut.Frequency));
            // RampTime is divided by 0.001 to get an integer count, so 0.25 becomes 250.
            // Convert.ToInt16 rounds to the nearest integer (ties to even), which absorbs tiny
            // floating-point error, and it throws OverflowException for a RampTime above 32.767.
            buff.Add(Convert.ToInt16(autoGearboxOut.RampTime / 0.001));
            return buff;
        }

        /// <summary>
        /// Writes one 16-bit word per map entry, with solenoids 1 to 8 in positions 0 to 7 and the
        /// upper eight positions always false.
        /// </summary>
        private ByteArray AutoGearboxOutMap_GetBuffer(AutoGearboxOutMap autoGearboxOutMap)
        {
            ByteArray buff = new ByteArray();
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                System.Collections.BitArray arrayLsb = new System.Collections.BitArray(16, false);
                arrayLsb.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                arrayLsb.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                arrayLsb.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                arrayLsb.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                arrayLsb.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                arrayLsb.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                arrayLsb.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                arrayLsb.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);
                byte[] bytes = arrayLsb.FromReverseBitArray();
                buff.Add(bytes);
            }
            return buff;
        }

        /// <summary>
        /// Uses the same per-entry word layout as AutoGearboxOutMap_GetBuffer, applied to the items
        /// of the transbrake table.
        /// </summary>
        private ByteArray AutoGearboxOutMap_Transb_GetBuffer(AutoGearboxOutTransbreak autoGearboxOutTransb)
        {
            ByteArray buff = new ByteArray();
            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                System.Collections.BitArray arrayLsb = new System.Collections.BitArray(16, false);
                arrayLsb.Set(0, autoGearboxOutTransb.Items[i].Solenoid_1);
                arrayLsb.Set(1, autoGearboxOutTransb.Items[i].Solenoid_2);
                arrayLsb.Set(2, autoGearboxOutTransb.Items[i].Solenoid_3);
                arrayLsb.Set(3, autoGearboxOutTransb.Items[i].Solenoid_4);
                arrayLsb.Set(4, autoGearboxOutTransb.Items[i].Solenoid_5);
                arrayLsb.Set(5, autoGearboxOutTransb.Items[i].Solenoid_6);
                arrayLsb.Set(6, autoGearboxOutTransb.Items[i].Solenoid_7);
                arrayLsb.Set(7, autoGearboxOutTransb.Items[i].Solenoid_8);
                byte[] bytes = arrayLsb.FromReverseBitArray();
                buff.Add(bytes);
            }
            return buff;
        }

        /// <summary>
        /// Places the three lockup options in positions 0 to 2 of a 16-bit word; the other
        /// positions stay false.
        /// </summary>
        private ByteArray LockupFlags_GetBuffer()
        {
            ByteArray buff = new ByteArray();
            System.Collections.BitArray arrayLsb = new System.Collections.BitArray(16, false);
            arrayLsb.Set(0, Ajuste.Config.LockupFlags.Enabled);
            arrayLsb.Set(1, Ajuste.Config.LockupFlags.OutInverted);
            arrayLsb.Set(2, Ajuste.Config.LockupFlags.LockupOnBrake);
            byte[] bytes = arrayLsb.FromReverseBitArray();
            buff.Add(bytes);
            return buff;
        }

        /// <summary>
        /// Packs the auxiliary output options into a 64-bit word. Position 18 is never set and
        /// positions 45 to 63 stay false, so the word keeps its full width whatever the settings.
        /// </summary>
        private ByteArray AuxOutFlags5_GetBuffer()
        {
            ByteArray buff = new ByteArray();
            System.Collections.BitArray arrayLsb = new System.Collections.BitArray(64, false);
            arrayLsb.Set(0, Ajuste.Config.AuxOutFlags5.MapOut_2_En);
            // Two-bit fields are written with bit 1 of the value at the lower position, so
            // MapOut_2_Mode 2 sets position 1 true and position 2 false.
            arrayLsb.Set(1, Ajuste.Config.AuxOutFlags5.MapOut_2_Mode.GetBit(1));
            arrayLsb.Set(2, Ajuste.Config.AuxOutFlags5.MapOut_2_Mode.GetBit(0));
            arrayLsb.Set(3, Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En);
            arrayLsb.Set(4, Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En);
            arrayLsb.Set(5, Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput);
            arrayLsb.Set(6, Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En);
            // A field taken with GetBit(0) alone carries only its lowest bit, and the same holds
            // for the source and error-mode values further down.
            arrayLsb.Set(7, Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode.GetBit(0));
            arrayLsb.Set(8, Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En);
            arrayLsb.Set(9, Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override);
            arrayLsb.Set(10, Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv);
            arrayLsb.Set(11, Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv);
            arrayLsb.Set(12, Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv);
            arrayLsb.Set(13, Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv);
            arrayLsb.Set(14, Ajuste.Config.AuxOutFlags5.Bracket_Dial_En);

            arrayLsb.Set(15, Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source.GetBit(0));
            arrayLsb.Set(16, Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source.GetBit(0));

            // Position 18 is skipped and remains false.
            arrayLsb.Set(17, Ajuste.Config.AuxOutFlags5.Eletro1_Source.GetBit(0));

            arrayLsb.Set(19, Ajuste.Config.AuxOutFlags5.AccSource.GetBit(0));
            // GearChange_CutMode and GearController_CutMode each take two positions, high bit
            // first: a value of 3 sets both positions, and a value of 1 sets only position 21 (or
            // 23).
            arrayLsb.Set(20, Ajuste.Config.AuxOutFlags5.GearChange_CutMode.GetBit(1));
            arrayLsb.Set(21, Ajuste.Config.AuxOutFlags5.GearChange_CutMode.GetBit(0));
            arrayLsb.Set(22, Ajuste.Config.AuxOutFlags5.GearController_CutMode.GetBit(1));
            arrayLsb.Set(23, Ajuste.Config.AuxOutFlags5.GearController_CutMode.GetBit(0));
            arrayLsb.Set(24, Ajuste.Config.AuxOutFlags5.TwoStepCutMode.GetBit(0));
            arrayLsb.Set(25, Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En);
            arrayLsb.Set(26, Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource.GetBit(0));
            arrayLsb.Set(27, Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError.GetBit(0));
            arrayLsb.Set(28, Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError.GetBit(0));

            arrayLsb.Set(29, Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On);
            arrayLsb.Set(30, Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On);
            arrayLsb.Set(31, Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On);
            arrayLsb.Set(32, Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On);
            arrayLsb.Set(33, Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On);
            arrayLsb.Set(34, Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On);
            arrayLsb.Set(35, Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc.GetBit(0));

            arrayLsb.Set(36, Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En);
            arrayLsb.Set(37, Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode.GetBit(0));
            arrayLsb.Set(38, Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN);
            // Eletro2_Source_old2 also takes two positions, with bit 1 at position 39 and bit 0 at
            // position 40.
            arrayLsb.Set(39, Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2.GetBit(1));
            arrayLsb.Set(40, Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2.GetBit(0));

            arrayLsb.Set(41, Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn);
            arrayLsb.Set(42, Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn);
            arrayLsb.Set(43, Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout);
            arrayLsb.Set(44, Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn);

            byte[] bytes = arrayLsb.FromReverseBitArray();
            buff.Add(bytes);
            return buff;
        }

        /// <summary>
        /// Writes OutputFunction and OutputMode as UInt16, then PWMTimeBase through ByteArray.Add's
        /// overload for its type; a negative enum value makes Convert.ToUInt16 throw
        /// OverflowException.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name = null)
        {
            ByteArray buff = new ByteArray();
            buff.Add(Convert.ToUInt16(outSensor.OutputFunction));
            buff.Add(Convert.ToUInt16(outSensor.OutputMode));
            buff.Add(outSensor.PWMTimeBase);
            return buff;
        }

        #endregion

        #region INPUT Buffer

        /// <summary>
        /// Builds one input sensor's block in this fixed order: type and measure fields, offset,
        /// channel config word, limits, linearization table and its size, averaging and trigger
        /// settings, text labels, divider, filter values, calibration constant, and Vago_01.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name = null)
        {
            ByteArray buff = new ByteArray();
            // A zero LineaTableSize is raised to 1 on the sensor object itself before serializing,
            // so the caller's settings change as a side effect and the size written is never 0.
            if (inSensor.LineaTableSize == 0)
                inSensor.LineaTableSize = 1;

            buff.Add(Convert.ToUInt16(inSensor.SensorType));
            buff.Add(Convert.ToUInt16(inSensor.MeasureType));
            buff.Add(Convert.ToInt16(inSensor.OffSet));
            // The channel configuration word sits between OffSet and Maximum.
            buff.Add(ChConfig_GetBuffer(inSensor));
            buff.Add(Convert.ToInt16(inSensor.Maximum));
            buff.Add(Convert.ToInt16(inSensor.Minimum));
            // The full resized table is written before LineaTableSize, so the size field follows
            // the table rather than preceding it.
            buff.Add(LineaTable_GetBuffer(inSensor));

            buff.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            // AvrgPoints and DeltaPercentSamples take one byte each; Convert.ToByte throws
            // OverflowException for values outside 0 to 255.
            buff.Add(Convert.ToByte(inSensor.AvrgPoints));
            buff.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            buff.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            buff.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            buff.Add(Convert.ToUInt16(inSensor.FreqMult));
            buff.Add(Convert.ToUInt16(inSensor.FreqDiv));
            buff.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // The unit, description and short description go through Strings.ToFixedArrayBytes
            // with lengths 3, 21 and 8.
            buff.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            buff.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            buff.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            buff.Add(Convert.ToUInt16(inSensor.SensorDivider));
            buff.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // Q is stored in hundredths: 0.7 / 0.01 is not exactly 70 in floating point, but
            // Convert.ToInt16 rounds it to 70. A Q above 327.67 throws OverflowException.
            buff.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));   //* 100
            buff.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            // Vago_01 is appended last through ByteArray.Add's overload for its type.
            buff.Add(inSensor.Vago_01);

            return buff;
        }

        /// <summary>
        /// Packs the channel settings into a 16-bit word: the two-bit ChMode at positions 0 and 1,
        /// LineaTableEnabled at 2, the two-bit ChOffSet at 3 and 4, six flags at 5 to 10, and
        /// positions 11 to 15 false.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray buff = new ByteArray();
            System.Collections.BitArray arrayLsb = new System.Collections.BitArray(16, false);
            // ChMode goes through Convert.ToByte, so a value above 255 throws. Only its two lowest
            // bits are used, high bit first: ChMode 1 sets position 1, and ChMode 2 sets position
            // 0.
            System.Collections.BitArray ba = new System.Collections.BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            arrayLsb.Set(0, ba[1]);
            arrayLsb.Set(1, ba[0]);

            arrayLsb.Set(2, inSensor.ChConfig.LineaTableEnabled);

            // ChOffSet is encoded the same way into positions 3 and 4.
            System.Collections.BitArray ba1 = new System.Collections.BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            arrayLsb.Set(3, ba1[1]);
            arrayLsb.Set(4, ba1[0]);

            arrayLsb.Set(5, inSensor.ChConfig.MaxMinEnabled);
            arrayLsb.Set(6, inSensor.ChConfig.PercentMode);
            arrayLsb.Set(7, inSensor.ChConfig.PuSel);
            arrayLsb.Set(8, inSensor.ChConfig.DigitalInverted);
            arrayLsb.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            arrayLsb.Set(10, inSensor.ChConfig.Calibrated);
            byte[] bytes = arrayLsb.FromReverseBitArray();
            buff.Add(bytes);
            return buff;
        }

        /// <summary>
        /// Writes every Tension entry as UInt16, then every Value entry as Int16, with each array
        /// resized to IN_SENSOR_SIZE; the two columns are written one after the other, not
        /// interleaved.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray buff = new ByteArray();
            // Tension is made unsigned, so a negative tension throws OverflowException, while
            // Value keeps its sign.
            ushort[] ref_01 = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            short[] ref_02 = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();
            // Array.Resize pads a short table with zeros and cuts a long one, so the number of
            // entries written depends only on IN_SENSOR_SIZE. With a size of 16, a 3-point table
            // writes 3 real points followed by 13 zeros in each column.
            Array.Resize(ref ref_01, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref ref_02, InSensorLineaTable.IN_SENSOR_SIZE);
            buff.Add(ref_01);
            buff.Add(ref_02);
            return buff;
        }

        #endregion

        #region INTERFACE Buffer

        /// <summary>
        /// Writes the interface flags word, buzzer and backlight levels, display units, start
        /// screen and RPM bar limit, then one block per main dash item, then the demo time,
        /// fuel-flow unit text, Dash_Qtty and flow unit.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray buff = new ByteArray();
            buff.Add(InterfaceFlags_GetBuffer());
            buff.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
            buff.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
            buff.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
            buff.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
            buff.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
            buff.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
            buff.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
            buff.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
            buff.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
            buff.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));
            // The number of dash item blocks equals DashItems.Length, and no count precedes them;
            // Dash_Qtty is written separately further down and is not taken from the array length
            // here.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                buff.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));
            buff.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
            // FuelFlowUnit goes through ToFixedArrayBytes with length 4.
            buff.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            buff.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            buff.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));
            return buff;
        }

        /// <summary>
        /// Packs the interface flags into a 32-bit word, leaving positions 2 and 3 and positions 18
        /// to 31 false.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray buff = new ByteArray();
            System.Collections.BitArray arrayLsb = new System.Collections.BitArray(32, false);
            // BuzzerMode takes positions 0 and 1 with bit 1 first, like the other two-bit fields.
            System.Collections.BitArray ba = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            arrayLsb.Set(0, ba[1]);
            arrayLsb.Set(1, ba[0]);

            arrayLsb.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            arrayLsb.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            arrayLsb.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            arrayLsb.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            arrayLsb.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            // BackLightMode uses three bits, highest first: mode 4 (binary 100) sets only position
            // 9, and mode 1 sets only position 11.
            System.Collections.BitArray ba1 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            arrayLsb.Set(9, ba1[2]);
            arrayLsb.Set(10, ba1[1]);
            arrayLsb.Set(11, ba1[0]);

            arrayLsb.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            arrayLsb.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

            // DragGame_Mode likewise spans positions 14 to 16, with bit 2 at position 14.
            arrayLsb.Set(14, Ajuste.Interface.InterfaceFlags.DragGame_Mode.GetBit(2));
            arrayLsb.Set(15, Ajuste.Interface.InterfaceFlags.DragGame_Mode.GetBit(1));
            arrayLsb.Set(16, Ajuste.Interface.InterfaceFlags.DragGame_Mode.GetBit(0));

            arrayLsb.Set(17, Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep);

            byte[] bytes = arrayLsb.FromReverseBitArray();
            buff.Add(bytes);

            return buff;
        }

        /// <summary>
        /// Writes each dash item as eleven Int16 or UInt16 values: Row, Column, the display limits
        /// and the alarm thresholds are signed, and the component, item and alarm types are
        /// unsigned.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray buff = new ByteArray();
            buff.Add(Convert.ToInt16(interfaceDashItem.Row));
            buff.Add(Convert.ToInt16(interfaceDashItem.Column));
            buff.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            buff.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // A constant zero fills the slot between DashItem and ExibMin, so the fields after it
            // keep the same place in every item.
            buff.Add(Convert.ToUInt16(0));
            buff.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            buff.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            buff.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            buff.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            buff.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            buff.Add(Convert.ToInt16(interfaceDashItem.CautionValue));
            return buff;
        }

        /// <summary>
        /// Serializes the first secondary dash list with the same per-item layout as the main list;
        /// an empty array gives an empty buffer.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray buff = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    buff.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch (Exception e)
            {

                throw e;
            }
            return buff;
        }

        /// <summary>
        /// Serializes the second secondary dash list with the same per-item layout.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            ByteArray buff = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    buff.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
            }
            catch (Exception e)
            {

                throw e;
            }
            return buff;
        }

        /// <summary>
        /// Serializes the third secondary dash list with the same per-item layout.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            ByteArray buff = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    buff.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
            }
            catch (Exception e)
            {

                throw e;
            }
            return buff;
        }

        #endregion

        #region CAN Buffer

        /// <summary>
        /// Concatenates the CAN blocks in a fixed order, with CanOemVehicle written as a UInt16
        /// between the GMLan bit set and the KeyPad 4 channels; reordering these calls changes the
        /// byte layout.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray buff = new ByteArray();
            buff.Add(CanFlags_GetBuffer());
            buff.Add(CanAlarmFlags_GetBuffer());
            buff.Add(CanDataID_EN_GetBuffer());
            buff.Add(CanEgt8_A_Channels_GetBuffer());
            buff.Add(CanEgt8_B_Channels_GetBuffer());
            buff.Add(CanKeyPad_8_Channels_GetBuffer());
            buff.Add(CanGMLan_EN_GetBuffer());
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));
            buff.Add(CanKeyPad_4_Channels_GetBuffer());
            buff.Add(CanKeyPad_5_Channels_GetBuffer());
            buff.Add(CanKeyPad_8M_Channels_GetBuffer());
            buff.Add(CanEgt4_A_Channels_GetBuffer());
            buff.Add(CanEgt4_B_Channels_GetBuffer());
            buff.Add(CanEgt4_C_Channels_GetBuffer());
            buff.Add(CanEgt4_D_Channels_GetBuffer());
            return buff;
        }

        /// <summary>
        /// Builds a 16-bit word: positions 0 to 7 hold the CAN B settings and positions 8 to 15
        /// hold the matching CAN A settings in the same arrangement, with positions 0, 1, 8 and 9
        /// set false explicitly.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray buff = new ByteArray();
            System.Collections.BitArray ba = new System.Collections.BitArray(16, false);
            ba.Set(0, false);
            ba.Set(1, false);

            ba.Set(2, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);
            ba.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            ba.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);

            // CAN_B_Mode takes three bits, highest first: mode 5 (binary 101) sets positions 5 and
            // 7 and clears position 6.
            System.Collections.BitArray cab3 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            ba.Set(5, cab3[2]);
            ba.Set(6, cab3[1]);
            ba.Set(7, cab3[0]);

            ba.Set(8, false);
            ba.Set(9, false);

            ba.Set(10, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);
            ba.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            ba.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);

            // CAN_A_Mode is laid out the same way in positions 13 to 15.
            System.Collections.BitArray cab12 = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            ba.Set(13, cab12[2]);
            ba.Set(14, cab12[1]);
            ba.Set(15, cab12[0]);

            byte[] bytes = ba.FromReverseBitArray();
            buff.Add(bytes);
            return buff;
        }

        /// <summary>
        /// Copies CANDATAID_EN_SIZE enable flags into a bit array and then into bytes with
        /// BitArray.CopyTo, which puts flag 0 in the least significant bit of the first byte.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray buff = new ByteArray();
            // CanDataID_EN must hold at least CANDATAID_EN_SIZE entries, or the indexing in the
            // loop throws.
            System.Collections.BitArray ba = new System.Collections.BitArray(CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                ba[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }
            // Integer division sizes the array, and CopyTo needs room for every bit. A size that
            // is not a multiple of 8 makes CopyTo throw ArgumentException: a size of 12 allocates
            // 1 byte where 2 are needed.
            byte[] bytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            ba.CopyTo(bytes, 0);
            buff.Add(bytes);
            return buff;
        }

        /// <summary>
        /// Encodes CanGMLan_EN the same way, also sized by CANDATAID_EN_SIZE, so that array must
        /// have at least that many entries as well.
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray buff = new ByteArray();
            System.Collections.BitArray ba = new System.Collections.BitArray(CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                ba[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }
            byte[] bytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            ba.CopyTo(bytes, 0);
            buff.Add(bytes);
            return buff;
        }

        /// <summary>
        /// Writes EGT channels 1 to 8 of CanEgt_A_Channels as eight UInt16 values in channel order;
        /// a negative or over-range channel value throws OverflowException.
        /// </summary>
        private ByteArray CanEgt8_A_Channels_GetBuffer()
        {
            ByteArray buff = new ByteArray();
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            buff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));
            return buff;
        }

        #endregion
    }
}
