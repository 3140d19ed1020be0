/*
 * Turns the tuning settings held in Ajuste (gearbox maps, lockup and auxiliary flags, input and
 * output sensors, dashboard layout and CAN options) into ByteArray buffers. Each method builds a
 * new ByteArray, packs boolean options into a BitArray word that BitMisc.FromReverseBitArray turns
 * into bytes, and appends numbers as Int16, UInt16 or byte values and text as fixed-width byte
 * strings. Composite methods such as InSensorGetBuffer, InterfaceGetBuffer and
 * CanSettingsGetBuffer concatenate helper buffers in a set sequence, so append order alone fixes
 * where each field lands. Some methods read the shared Ajuste object directly, while others encode
 * the section passed to them. The one write back to input data is in InSensorGetBuffer, which
 * raises a zero LineaTableSize to 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_158:IConverter
    {
        #region Configurations

        /// <summary>
        /// Writes one 16-bit flag word per shifter map item, with sensors A to D in positions 0 to
        /// 3 and positions 4 to 15 left false. The buffer length follows Items.Length, so an empty
        /// map gives an empty buffer.
        /// </summary>
        private ByteArray Shifter_Position_Map_GetBuffer()
        {
            ByteArray ret =new ByteArray();

            for(int i=0;i< Ajuste.Config.Shifter_Position_Map.Items.Length;i++)
            {
                BitArray ba = new BitArray(16, false);

                ba.Set(0, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A);
                ba.Set(1, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B);
                ba.Set(2, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C);
                ba.Set(3, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D);

                var bytes = BitMisc.FromReverseBitArray(ba);
                ret.Add(bytes);
            }
            return ret;
        }

        /// <summary>
        /// Produces a single 16-bit flag word. Positions 4 to 15 stay false.
        /// </summary>
        private ByteArray AutoGearboxFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            BitArray ba = new BitArray(16, false);

            ba.Set(0, Ajuste.Config.AutoGearboxFlags.Enabled);
            ba.Set(1, Ajuste.Config.AutoGearboxFlags.Transbrake_En);
            ba.Set(2, Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);
            // Drive1to4_Mode contributes only the bit that BitMisc.GetBit returns for index 0.
            ba.Set(3, BitMisc.GetBit(Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode,0));


            var bytes = BitMisc.FromReverseBitArray(ba);
            ret.Add(bytes);

            return ret;
        }

        /// <summary>
        /// Layout is a flag word (Enabled, Inverted), then Frequency, then RampTime as a scaled
        /// Int16.
        /// </summary>
        private ByteArray AutoGearboxOutConfig_GetBuffer(AutoGearboxOutConfig autoGearboxOut)
        {
            ByteArray ret = new ByteArray();

            BitArray ba = new BitArray(16, false);

            ba.Set(0, autoGearboxOut.Enabled);
            ba.Set(1, autoGearboxOut.Inverted);

            var bytes = BitMisc.FromReverseBitArray(ba);
            ret.Add(bytes);

            // Convert.ToInt16 rounds a fractional Frequency to the nearest integer and throws
            // OverflowException outside -32768 to 32767.
            ret.Add(Convert.ToInt16(autoGearboxOut.Frequency));
            // Dividing by 0.001 stores the ramp time in thousandths, so 0.25 becomes 250. Values
            // above 32.767 overflow Int16 and make Convert.ToInt16 throw.
            ret.Add(Convert.ToInt16(autoGearboxOut.RampTime/0.001));

            return ret;
        }

        /// <summary>
        /// One 16-bit word per map item, with Solenoid_1 to Solenoid_8 in positions 0 to 7 and the
        /// upper eight positions false.
        /// </summary>
        private ByteArray AutoGearboxOutMap_GetBuffer(AutoGearboxOutMap autoGearboxOutMap)
        {
            ByteArray ret = new ByteArray();

            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                BitArray ba = new BitArray(16, false);

                ba.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                ba.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                ba.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                ba.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                ba.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                ba.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                ba.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                ba.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);

                var bytes = BitMisc.FromReverseBitArray(ba);
                ret.Add(bytes);
            }

            return ret;
        }

        /// <summary>
        /// Uses the same per-item solenoid bit layout as AutoGearboxOutMap_GetBuffer, applied to
        /// the transbrake map type.
        /// </summary>
        private ByteArray AutoGearboxOutMap_Transb_GetBuffer(AutoGearboxOutTransbreak autoGearboxOutTransb)
        {
            ByteArray ret = new ByteArray();

            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                BitArray ba = new BitArray(16, false);

                ba.Set(0, autoGearboxOutTransb.Items[i].Solenoid_1);
                ba.Set(1, autoGearboxOutTransb.Items[i].Solenoid_2);
                ba.Set(2, autoGearboxOutTransb.Items[i].Solenoid_3);
                ba.Set(3, autoGearboxOutTransb.Items[i].Solenoid_4);
                ba.Set(4, autoGearboxOutTransb.Items[i].Solenoid_5);
                ba.Set(5, autoGearboxOutTransb.Items[i].Solenoid_6);
                ba.Set(6, autoGearboxOutTransb.Items[i].Solenoid_7);
                ba.Set(7, autoGearboxOutTransb.Items[i].Solenoid_8);

                var bytes = BitMisc.FromReverseBitArray(ba);
                ret.Add(bytes);
            }

            return ret;
        }

        /// <summary>
        /// One flag word: Enabled, OutInverted and LockupOnBrake in positions 0 to 2.
        /// </summary>
        private ByteArray LockupFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            BitArray ba = new BitArray(16, false);

            ba.Set(0, Ajuste.Config.LockupFlags.Enabled);
            ba.Set(1, Ajuste.Config.LockupFlags.OutInverted);
            ba.Set(2, Ajuste.Config.LockupFlags.LockupOnBrake);

            var bytes = BitMisc.FromReverseBitArray(ba);
            ret.Add(bytes);

            return ret;
        }

        private ByteArray AuxOutFlags5_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            // The array is 64 bits wide, but only positions 0 to 36 are assigned. Positions 37 to
            // 63 are always false.
            BitArray ba = new BitArray(64, false);

            ba.Set(0, Ajuste.Config.AuxOutFlags5.MapOut_2_En);
            // Two-bit settings are written with the bit read at index 1 first. For example,
            // MapOut_2_Mode lands in positions 1 and 2, and GearChange_CutMode and
            // GearController_CutMode use the same order at 20/21 and 22/23.
            ba.Set(1, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 1));
            ba.Set(2, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.MapOut_2_Mode, 0));
            ba.Set(3, Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En);
            ba.Set(4, Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En);
            ba.Set(5, Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput);
            ba.Set(6, Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En);
            // Multi-valued settings here contribute just the bit that BitMisc.GetBit returns for
            // index 0, so the other bits of those values are not encoded.
            ba.Set(7, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode, 0));
            ba.Set(8, Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En);
            ba.Set(9, Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override);
            ba.Set(10, Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv);
            ba.Set(11, Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv);
            ba.Set(12, Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv);
            ba.Set(13, Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv);
            ba.Set(14, Ajuste.Config.AuxOutFlags5.Bracket_Dial_En);
            ba.Set(15, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source, 0));
            ba.Set(16, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source, 0));
            ba.Set(17, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro1_Source, 0));
            ba.Set(18, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2, 0));
            ba.Set(19, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.AccSource, 0));
            ba.Set(20, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 1));
            ba.Set(21, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearChange_CutMode, 0));
            ba.Set(22, BitMisc.GetBit(Ajuste.Config.AuxOutFlags5.GearController_CutMode, 1));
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

            var bytes = BitMisc.FromReverseBitArray(ba);
            ret.Add(bytes);

            return ret;
        }
        #endregion

        #region IO Sensors

        /// <summary>
        /// Output sensor block: OutputFunction and OutputMode as UInt16, then PWMTimeBase.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            ByteArray ret = new ByteArray();

            ret.Add(Convert.ToUInt16(outSensor.OutputFunction));
            ret.Add(Convert.ToUInt16(outSensor.OutputMode));
            // PWMTimeBase is added without conversion, so the width it takes depends on its
            // declared type and the matching ByteArray.Add overload.
            ret.Add(outSensor.PWMTimeBase);

            return ret;
        }

        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray ret = new ByteArray();
            // A table size of 0 is raised to 1 on the sensor object itself before encoding. The
            // caller's InSensor therefore reads 1 afterwards, and the size field is never written
            // as zero.
            if (inSensor.LineaTableSize == 0)
                inSensor.LineaTableSize = 1;

            // The field order below is the block layout. Inserting or moving any Add shifts every
            // later field, including the unit and description strings.
            ret.Add(Convert.ToUInt16(inSensor.SensorType));
            ret.Add(Convert.ToUInt16(inSensor.MeasureType));
            ret.Add(Convert.ToInt16(inSensor.OffSet));
            // The channel configuration flag word sits between OffSet and Maximum.
            ret.Add(ChConfig_GetBuffer(inSensor));
            ret.Add(Convert.ToInt16(inSensor.Maximum));
            ret.Add(Convert.ToInt16(inSensor.Minimum));
            // The linearisation table block, made of tensions followed by values, comes before its
            // size count rather than after it.
            ret.Add(LineaTable_GetBuffer(inSensor));
            ret.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            // Convert.ToByte throws OverflowException for AvrgPoints or DeltaPercentSamples
            // outside 0 to 255.
            ret.Add(Convert.ToByte(inSensor.AvrgPoints));
            ret.Add(Convert.ToByte(inSensor.DeltaPercentSamples));


            ret.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            ret.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            ret.Add(Convert.ToUInt16(inSensor.FreqMult));
            ret.Add(Convert.ToUInt16(inSensor.FreqDiv));
            ret.Add(Convert.ToUInt16(inSensor.DigitalConfig));

            // Unit, description and short description are written at fixed widths of 3, 21 and 8.
            // This keeps the fields after them at constant offsets whatever the text length.
            ret.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            ret.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            ret.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));

            ret.Add(Convert.ToUInt16(inSensor.SensorDivider));

            ret.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // Q is stored in hundredths. Convert.ToInt16 rounds to nearest rather than truncating,
            // so a quotient such as 69.99999999999999 from floating-point division becomes 70, not
            // 69.
            ret.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            ret.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            ret.Add(inSensor.Vago_01);

            return ret;
        }

        /// <summary>
        /// Builds the channel configuration word: ChMode in positions 0 and 1, then
        /// LineaTableEnabled, ChOffSet in positions 3 and 4, then single flags in positions 5 to
        /// 10.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray ret = new ByteArray();

            BitArray ba = new BitArray(16, false);

            // ChMode goes through a byte so that BitArray indexes its bits, and it is written high
            // bit first. ChMode 2 (binary 10) sets position 0 and clears position 1. Only the low
            // two bits survive, so 5 encodes like 1. Convert.ToByte throws above 255.
            var bitArray = new BitArray(new[] { Convert.ToByte(inSensor.ChConfig.ChMode) });

            ba.Set(0, bitArray[1]);
            ba.Set(1, bitArray[0]);
            ba.Set(2, inSensor.ChConfig.LineaTableEnabled);
            // ChOffSet uses the same two-bit, high-first packing in positions 3 and 4.
            var bitArray2 = new BitArray(new[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            ba.Set(3, bitArray2[1]);
            ba.Set(4, bitArray2[0]);
            ba.Set(5, inSensor.ChConfig.MaxMinEnabled);
            ba.Set(6, inSensor.ChConfig.PercentMode);
            ba.Set(7, inSensor.ChConfig.PuSel);
            ba.Set(8, inSensor.ChConfig.DigitalInverted);
            ba.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            ba.Set(10, inSensor.ChConfig.Calibrated);

            var bytes = BitMisc.FromReverseBitArray(ba);
            ret.Add(bytes);

            return ret;
        }

        /// <summary>
        /// Writes every tension as UInt16, then every value as Int16, as two separate runs rather
        /// than interleaved pairs. A negative tension makes Convert.ToUInt16 throw.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray ret = new ByteArray();

            ushort[] tensoesTable = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            short[] valoresTable = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Array.Resize pads with zeros or truncates to IN_SENSOR_SIZE. Both runs therefore
            // always have that length, whatever the number of table entries.
            Array.Resize(ref tensoesTable, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref valoresTable, InSensorLineaTable.IN_SENSOR_SIZE);

            ret.Add(tensoesTable);
            ret.Add(valoresTable);

            return ret;
        }
        #endregion

        #region Interface Configuration

        /// <summary>
        /// Interface block: flag word, ten Int16 settings, the primary dash items, then DemoTime,
        /// the fuel flow unit, Dash_Qtty and UnitFlow. Its length varies with DashItems.Length.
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

            // Each dash item contributes the same eleven 16-bit fields that DashItem_GetBuffer
            // writes.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                ret.Add(this.DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

            ret.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
            // FuelFlowUnit is written at a fixed width of 4.
            ret.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            ret.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            ret.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));
            

            return ret;
        }

        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            // 32-bit flag word. Positions 2 and 3, and 18 to 31, are never set and stay false.
            BitArray ba = new BitArray(32, false);

            // BuzzerMode is narrowed to Int16 and widened to int, so the BitArray holds its 32
            // bits. Only bits 1 and 0 are copied, high bit first, into positions 0 and 1.
            var bitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            ba.Set(0, bitArray[1]);
            ba.Set(1, bitArray[0]);

            ba.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            ba.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            ba.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            ba.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            ba.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);
            // BackLightMode's low three bits go high-first into positions 9 to 11. A value of 5
            // (binary 101) sets positions 9 and 11 and clears 10.
            var bitArray1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            ba.Set(9, bitArray1[2]);
            ba.Set(10, bitArray1[1]);
            ba.Set(11, bitArray1[0]);
            ba.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            ba.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);
            // DragGame_Mode also takes three positions, read at indices 2, 1 and 0 in that order.
            ba.Set(14, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 2));
            ba.Set(15, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 1));
            ba.Set(16, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 0));
            ba.Set(17, Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep);

            var bytes = BitMisc.FromReverseBitArray(ba);
            ret.Add(bytes);
            return ret;

        }

        /// <summary>
        /// Each dash item is eleven 16-bit fields. Type and identifier fields use UInt16, while
        /// positions and limits use Int16, so negative positions or limits fit but a negative type
        /// throws.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray ret = new ByteArray();

            ret.Add(Convert.ToInt16(interfaceDashItem.Row));
            ret.Add(Convert.ToInt16(interfaceDashItem.Column));
            ret.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            ret.Add(Convert.ToUInt16(interfaceDashItem.DashItem));

            // A constant zero word fills this slot, so ExibMin and the fields after it keep their
            // offsets.
            ret.Add(Convert.ToUInt16(0));
            ret.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            ret.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            ret.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            ret.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            ret.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            ret.Add(Convert.ToInt16(interfaceDashItem.CautionValue));
            return ret;
        }

        /// <summary>
        /// Encodes the first secondary dash page with the same per-item layout as the primary page.
        /// A failure in any item aborts the whole buffer.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            var ret = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    ret.Add(this.DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));

            }
            catch (Exception e)
            {

                throw (e);
            }

            return ret;
        }

        /// <summary>
        /// Second secondary dash page, with the same layout and behaviour as
        /// DashSecondary_1_GetBuffer.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {

            var ret = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    ret.Add(this.DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));

            }
            catch (Exception e)
            {

                throw (e);
            }

            return ret;

        }

        /// <summary>
        /// Third secondary dash page, with the same layout and behaviour as the other two.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            var ret = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    ret.Add(this.DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));

            }
            catch (Exception e)
            {
                throw (e);
            }

            return ret;
        }
        #endregion

        #region CAN Settings
        /// <summary>
        /// Concatenates the CAN sub-blocks. The offset of each block depends on the sizes of all
        /// blocks before it, so reordering these calls moves everything after the change.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray ret = new ByteArray();

            ret.Add(this.CanFlags_GetBuffer());
            ret.Add(this.CanAlarmFlags_GetBuffer());
            ret.Add(this.CanDataID_EN_GetBuffer());
            ret.Add(this.CanEgt_A_Channels_GetBuffer());
            ret.Add(this.CanEgt_B_Channels_GetBuffer());
            ret.Add(this.CanKeyPad_8_Channels_GetBuffer());
            ret.Add(this.CanGMLan_EN_GetBuffer());
            // The OEM vehicle selector is a single UInt16 placed between the GMLan enables and the
            // four-key keypad channels.
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));
            ret.Add(this.CanKeyPad_4_Channels_GetBuffer());
            ret.Add(this.CanKeyPad_5_Channels_GetBuffer());
            ret.Add(this.CanKeyPad_8M_Channels_GetBuffer());

            return ret;
        }

        /// <summary>
        /// One 16-bit word with CAN B in the low byte and CAN A in the high byte. Positions 0, 1, 8
        /// and 9 are always written false.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            BitArray ba = new BitArray(16, false);

            ba.Set(0, false);
            ba.Set(1, false);
            ba.Set(2, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);
            ba.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            ba.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);

            // The mode's low three bits go high-first into positions 5 to 7. A mode of 3 (binary
            // 011) gives position 5 false and positions 6 and 7 true. CAN_A_Mode uses the same
            // packing in positions 13 to 15.
            var b = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });

            ba.Set(5, b[2]);
            ba.Set(6, b[1]);
            ba.Set(7, b[0]);

            ba.Set(8, false);
            ba.Set(9, false);
            ba.Set(10, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);
            ba.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            ba.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);

            var a = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });

            ba.Set(13, a[2]);
            ba.Set(14, a[1]);
            ba.Set(15, a[0]);

            byte[] bytes = BitMisc.FromReverseBitArray(ba);
            ret.Add(bytes);

            return ret;
        }

        /// <summary>
        /// Copies CanDataID_EN into a bit array. CanDataID_EN must have at least CANDATAID_EN_SIZE
        /// entries, or the indexer throws.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            BitArray ba = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                ba[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            // BitArray.CopyTo packs bit i into byte i/8 at bit i%8, low bit first, without going
            // through FromReverseBitArray. The size must be a multiple of 8, or the destination is
            // too short and CopyTo throws.
            byte[] bytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            ba.CopyTo(bytes, 0);
            ret.Add(bytes);

            return ret;
        }

        /// <summary>
        /// Packs CanGMLan_EN exactly as CanDataID_EN_GetBuffer packs its list, sized by the same
        /// CANDATAID_EN_SIZE constant.
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            BitArray ba = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                ba[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }

            byte[] bytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            ba.CopyTo(bytes, 0);
            ret.Add(bytes);

            return ret;
        }

        /// <summary>
        /// Eight UInt16 channel selectors for the EGT A module, in channel order 1 to 8. A negative
        /// selector makes Convert.ToUInt16 throw.
        /// </summary>
        private ByteArray CanEgt_A_Channels_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

            return ret;
        }

        /// <summary>
        /// Same eight-word layout as the EGT A block, for EGT B.
        /// </summary>
        private ByteArray CanEgt_B_Channels_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return ret;
        }

        /// <summary>
        /// Eight UInt16 channel assignments for the eight-key keypad, in order 1 to 8.
        /// </summary>
        private ByteArray CanKeyPad_8_Channels_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));

            return ret;
        }
        #endregion
    }
}
