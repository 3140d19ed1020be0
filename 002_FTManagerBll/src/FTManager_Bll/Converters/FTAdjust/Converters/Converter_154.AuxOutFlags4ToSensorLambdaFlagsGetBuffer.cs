/*
 * Packs configuration held in the shared Ajuste object, plus sensor, output and fuel-stage objects
 * passed in, into ByteArray buffers with a fixed field order. Flag words are built in a BitArray,
 * with multi-bit values placed high bit first, then converted by BitMisc.FromReverseBitArray. The
 * CAN enable lists instead use BitArray.CopyTo. Composite builders (interface, CAN, sensors, fuel
 * stage, input sensor) append the buffers of smaller builders, so the order of their calls is the
 * order of the bytes. InSensorGetBuffer also writes to the sensor it serializes.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_154 : IConverter
    {

        /// <summary>
        /// Builds the AuxOutFlags4 flag word in a 64-bit array: indexes 0 to 32 carry settings and
        /// 33 to 63 stay false, so the size of the result depends on the full 64 bits, not only on
        /// the used ones.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Every index not set below keeps the false given here, so unused positions are always
            // written as zero.
            BitArray bitAux = new BitArray(64, false);

            //attach Lambda_FastProt_Mode value
            BitArray bitInit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            // The mode is turned into bits through an int, so bitInit[0] is its least significant
            // bit; writing bit 1 to index 0 and bit 0 to index 1 puts the high bit first. Only the
            // low two bits are carried: a mode of 2 gives index 0 true and index 1 false, and a
            // value of 4 would encode as 0.
            bitAux.Set(0, bitInit[1]);
            bitAux.Set(1, bitInit[0]);

            bitAux.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);
            bitAux.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            bitAux.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            bitAux.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            bitAux.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            bitAux.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            bitAux.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            bitAux.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);
            bitAux.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            bitAux.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            bitAux.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            bitAux.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);
            bitAux.Set(14, Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
            bitAux.Set(15, Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);
            bitAux.Set(16, Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            // The enum is stored as a single bit that is true only for the ON member; any other
            // member encodes as false.
            bitAux.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
            bitAux.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            bitAux.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
            bitAux.Set(20, Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
            bitAux.Set(21, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            bitAux.Set(22, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);
            bitAux.Set(23, Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);
            // The analog gear detection mode fills two indexes, bit 1 before bit 0, in the same
            // high-first order as the enum fields.
            bitAux.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1));
            bitAux.Set(25, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0));
            bitAux.Set(26, Ajuste.Config.AuxOutFlags4.FlexFuel_En);
            bitAux.Set(27, Ajuste.Config.AuxOutFlags4.MechFuel_En);
            // MechFuel_StartMode is split the same way, bit 1 to index 28 and bit 0 to index 29.
            bitAux.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1));
            bitAux.Set(29, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0));
            bitAux.Set(30, Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);
            bitAux.Set(31, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);
            // Index 32 is the last one written, which puts this flag past the first 32 positions
            // of the word.
            bitAux.Set(32, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);

            // The bit array is only turned into bytes here; any index moved above changes the
            // position of that flag in the output.
            var bufferBitArray = BitMisc.FromReverseBitArray(bitAux);

            buffer.Add(bufferBitArray);

            return buffer;
        }

        /// <summary>
        /// Builds the traction control flag word in a 64-bit array, using indexes 0 to 27, with
        /// three-bit modes written high bit first.
        /// </summary>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitAux = new BitArray(64, false);

            bitAux.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);

            BitArray bitInit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
            // Example: an Activation_Mode of 5 (binary 101) sets index 1 true, index 2 false and
            // index 3 true; values of 8 or more lose their upper bits.
            bitAux.Set(1, bitInit[2]);
            bitAux.Set(2, bitInit[1]);
            bitAux.Set(3, bitInit[0]);

            bitAux.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
            bitAux.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            bitAux.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            bitAux.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);

            BitArray bitInit_2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
            // Initialization_Mode has only two bits here, so just the values 0 to 3 keep their
            // meaning.
            bitAux.Set(8, bitInit_2[1]);
            bitAux.Set(9, bitInit_2[0]);

            BitArray bitInit_3 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
            // Selection_Mode and, further down, Control_Mode each take three indexes, in the same
            // high-to-low order.
            bitAux.Set(10, bitInit_3[2]);
            bitAux.Set(11, bitInit_3[1]);
            bitAux.Set(12, bitInit_3[0]);

            bitAux.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            bitAux.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            bitAux.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            bitAux.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            bitAux.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            bitAux.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            bitAux.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            bitAux.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);

            BitArray bitInit_4 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode) });
            bitAux.Set(21, bitInit_4[2]);
            bitAux.Set(22, bitInit_4[1]);
            bitAux.Set(23, bitInit_4[0]);

            // The actuator choices are separate bits, so more than one of them can be set at a
            // time.
            bitAux.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            bitAux.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            bitAux.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            bitAux.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);

            var bufferBitArray = BitMisc.FromReverseBitArray(bitAux);

            buffer.Add(bufferBitArray);

            return buffer;
        }

        /// <summary>
        /// Encodes one generic output into a 16-bit flag word: enable bit, three-bit activation
        /// mode, three-bit input source, input inversion, three-bit output mode and output
        /// inversion, with indexes 12 to 15 left false.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(GenericOutputFlagsType genericOutput)
        {
            ByteArray buffer = new ByteArray();
            BitArray bitAux = new BitArray(16, false);

            bitAux.Set(0, genericOutput.Enabled);

            // Convert.ToInt16 throws OverflowException for values outside the short range, so an
            // invalid mode stops the whole buffer, not just this field.
            BitArray bitInit = new BitArray(new int[] { Convert.ToInt16(genericOutput.ActivationMode) });
            bitAux.Set(1, bitInit[2]);
            bitAux.Set(2, bitInit[1]);
            bitAux.Set(3, bitInit[0]);


            BitArray bitInit_2 = new BitArray(new int[] { Convert.ToInt16(genericOutput.InputSource) });
            bitAux.Set(4, bitInit_2[2]);
            bitAux.Set(5, bitInit_2[1]);
            bitAux.Set(6, bitInit_2[0]);


            bitAux.Set(7, genericOutput.InputInverted);

            BitArray bitInit_3 = new BitArray(new int[] { Convert.ToInt16(genericOutput.OutputMode) });
            bitAux.Set(8, bitInit_3[2]);
            bitAux.Set(9, bitInit_3[1]);
            bitAux.Set(10, bitInit_3[0]);


            bitAux.Set(11, genericOutput.OutputInverted);

            var bufferBitArray = BitMisc.FromReverseBitArray(bitAux);

            buffer.Add(bufferBitArray);

            return buffer;
        }

        /// <summary>
        /// Serializes one mechanical fuel stage: its flag word, the two RPM limits, then eight
        /// timing values.
        /// </summary>
        private ByteArray MechFuelStage_GetBuffer(MechFuelStage mechFuelStage)
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));

            // RPM limits go out unscaled; Convert.ToInt16 rounds fractional values and throws
            // above 32767.
            buffer.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
            buffer.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));

            // Each time is divided by 0.01 to send hundredths as an integer, e.g. 1.25 becomes
            // 125; Convert.ToInt16 rounds to nearest with ties to even, and any time above 327.67
            // overflows.
            buffer.Add(Convert.ToInt16((mechFuelStage.Ign_On / 0.01)));
            buffer.Add(Convert.ToInt16((mechFuelStage.Ign_Off / 0.01)));
            buffer.Add(Convert.ToInt16((mechFuelStage.T1_On / 0.01)));
            buffer.Add(Convert.ToInt16((mechFuelStage.T1_Off / 0.01)));
            buffer.Add(Convert.ToInt16((mechFuelStage.T2_On / 0.01)));
            buffer.Add(Convert.ToInt16((mechFuelStage.T2_Off / 0.01)));
            buffer.Add(Convert.ToInt16((mechFuelStage.T3_On / 0.01)));
            buffer.Add(Convert.ToInt16((mechFuelStage.T3_Off / 0.01)));

            return buffer;
        }

        /// <summary>
        /// Only three of the sixteen bits carry data (enable, output inversion, transbrake); the
        /// rest are written as zero.
        /// </summary>
        private ByteArray MechFuelStageFlags_GetBuffer(MechFuelStageFlagsType mechFuelStageFlags)
        {
            BitArray bit = new BitArray(16, false);

            bit.Set(0, mechFuelStageFlags.Enabled);
            bit.Set(1, mechFuelStageFlags.Output_Inv);
            bit.Set(2, mechFuelStageFlags.Transbrake_On);

            var bufferBitArray = BitMisc.FromReverseBitArray(bit);

            var buffer = new ByteArray();
            buffer.Add(bufferBitArray);
            return buffer;
        }

        /// <summary>
        /// Writes an output sensor as its function and mode, both converted to UInt16, followed by
        /// the PWM time base in its own type.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            ByteArray buffer = new ByteArray();

            // Convert.ToUInt16 throws OverflowException for negative values, so enum members must
            // be non-negative.
            buffer.Add(Convert.ToUInt16(outSensor.OutputFunction));
            buffer.Add(Convert.ToUInt16(outSensor.OutputMode));
            buffer.Add(outSensor.PWMTimeBase);
            return buffer;
        }

        /// <summary>
        /// Writes an input sensor field by field; the order below is the layout in the buffer, and
        /// the channel configuration word and the linearization table are nested between the scalar
        /// fields.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray buffer = new ByteArray();

            //deve ao menos ser 1
            if (inSensor.LineaTableSize == 0) inSensor.LineaTableSize = 1;

            buffer.Add(Convert.ToUInt16(inSensor.SensorType));
            buffer.Add(Convert.ToUInt16(inSensor.MeasureType));
            buffer.Add(Convert.ToInt16(inSensor.OffSet));
            buffer.Add(ChConfig_GetBuffer(inSensor));
            buffer.Add(Convert.ToInt16(inSensor.Maximum));
            buffer.Add(Convert.ToInt16(inSensor.Minimum));
            // The table is written before its size field, and it always takes IN_SENSOR_SIZE
            // entries whatever LineaTableSize says.
            buffer.Add(LineaTable_GetBuffer(inSensor));
            buffer.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            // These two counts are single bytes, so Convert.ToByte throws for values above 255 or
            // below 0.
            buffer.Add(Convert.ToByte(inSensor.AvrgPoints));
            buffer.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            buffer.Add(Convert.ToUInt16(inSensor.FreqMult));
            buffer.Add(Convert.ToUInt16(inSensor.FreqDiv));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // Unit, description and short description are passed to Strings.ToFixedArrayBytes with
            // lengths 3, 21 and 8, so their slots do not depend on the text length.
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            buffer.Add(Convert.ToUInt16(inSensor.SensorDivider));
            buffer.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // The filter Q is scaled by 100 like the fuel stage times, e.g. 0.71 becomes 71.
            buffer.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            buffer.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            buffer.Add(inSensor.Vago_01);
            return buffer;
        }

        /// <summary>
        /// Builds the 16-bit channel configuration word for an input sensor, using indexes 0 to 10,
        /// with two two-bit fields written high bit first.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray buffer = new ByteArray();
            BitArray bitAux = new BitArray(16, false);

            // Converting through a byte means values above 255 or below 0 throw; only bits 1 and 0
            // are kept, so ChMode 3 sets indexes 0 and 1 both true.
            BitArray bitInit = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            bitAux.Set(0, bitInit[1]);
            bitAux.Set(1, bitInit[0]);

            bitAux.Set(2, inSensor.ChConfig.LineaTableEnabled);

            // ChOffSet follows the same two-bit pattern into indexes 3 and 4.
            BitArray bitInit_2 = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            bitAux.Set(3, bitInit_2[1]);
            bitAux.Set(4, bitInit_2[0]);

            bitAux.Set(5, inSensor.ChConfig.MaxMinEnabled);
            bitAux.Set(6, inSensor.ChConfig.PercentMode);
            bitAux.Set(7, inSensor.ChConfig.PuSel);
            bitAux.Set(8, inSensor.ChConfig.DigitalInverted);
            bitAux.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            bitAux.Set(10, inSensor.ChConfig.Calibrated);

            var bufferBitArray = BitMisc.FromReverseBitArray(bitAux);

            buffer.Add(bufferBitArray);

            return buffer;
        }

        /// <summary>
        /// Writes the linearization table as two separate blocks, all tensions first and then all
        /// values, not as interleaved pairs.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray buffer = new ByteArray();

            // Tensions are unsigned and values signed; each element is rounded by the conversion
            // and throws if out of range.
            ushort[] tensions = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            short[] values = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Array.Resize pads with zeros or drops trailing entries, so a table of 3 points
            // becomes those 3 followed by IN_SENSOR_SIZE minus 3 zeros, and extra points are cut
            // off.
            Array.Resize<ushort>(ref tensions, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize<short>(ref values, InSensorLineaTable.IN_SENSOR_SIZE);

            buffer.Add(tensions);
            buffer.Add(values);

            return buffer;
        }

        /// <summary>
        /// Serializes the display interface: flag word, ten settings, every primary dash item, then
        /// demo time, flow unit text, dash count and flow unit.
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

            // The number of dash items written follows the array length, so a different length
            // shifts every field after this loop.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++) buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

            buffer.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
            // FuelFlowUnit is given a fixed length of 4 through Strings.ToFixedArrayBytes.
            buffer.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));

            return buffer;
        }

        /// <summary>
        /// Builds the interface flag word in a 32-bit array; indexes 2 and 3 and everything from 14
        /// up are never set and stay false.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitAux = new BitArray(32, false);

            // BuzzerMode keeps only its low two bits, bit 1 at index 0 and bit 0 at index 1.
            BitArray bitInit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            bitAux.Set(0, bitInit[1]);
            bitAux.Set(1, bitInit[0]);

            bitAux.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            bitAux.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            bitAux.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            bitAux.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            bitAux.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            BitArray bitInit_2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            // BackLightMode takes three indexes, high bit at index 9, so values 0 to 7 are
            // representable.
            bitAux.Set(9, bitInit_2[2]);
            bitAux.Set(10, bitInit_2[1]);
            bitAux.Set(11, bitInit_2[0]);

            bitAux.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            bitAux.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

            var bufferBitArray = BitMisc.FromReverseBitArray(bitAux);

            buffer.Add(bufferBitArray);

            return buffer;
        }

        /// <summary>
        /// Writes one dash item as eleven 16-bit fields, signed for positions and limits, unsigned
        /// for type and alarm codes.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(Convert.ToInt16(interfaceDashItem.Row));
            buffer.Add(Convert.ToInt16(interfaceDashItem.Column));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // A constant zero word sits between the item code and ExibMin, so the fields after it
            // keep their positions.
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
        /// Writes every item of the first secondary dash, using the same per-item layout as the
        /// primary list.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            try
            {
                // If any item fails to convert, the exception reaches the caller and no partial
                // buffer is returned.
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++) buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch (Exception ex)
            {
                throw ex; ;
            }

            return buffer;
        }

        /// <summary>
        /// Same as the first secondary dash, over DashItems_Secondary_2.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++) buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
            }
            catch (Exception ex)
            {
                throw ex; ;
            }

            return buffer;
        }

        /// <summary>
        /// Same as the other secondary dashes, over DashItems_Secondary_3.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++) buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
            }
            catch (Exception ex)
            {
                throw ex; ;
            }

            return buffer;
        }

        /// <summary>
        /// Serializes the CAN settings in this order: flag word, alarm word, data-ID enables, two
        /// EGT channel lists, keypad channels, GMLan enables and the OEM vehicle code.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(CanFlags_GetBuffer());
            buffer.Add(CanAlarmFlags_GetBuffer());
            buffer.Add(CanDataID_EN_GetBuffer());
            buffer.Add(CanEgt_A_Channels_GetBuffer());
            buffer.Add(CanEgt_B_Channels_GetBuffer());
            buffer.Add(CanKeyPadChannels_GetBuffer());
            buffer.Add(CanGMLan_EN_GetBuffer());
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));

            return buffer;
        }

        /// <summary>
        /// Packs both CAN buses into one 16-bit word: bus B in indexes 3 to 7 and bus A in 11 to
        /// 15, each as broadcast flag, enable flag and three-bit mode.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitAux = new BitArray(16, false);

            // Indexes 0 to 2 and, below, 8 to 10 are always written false.
            bitAux.Set(0, false);
            bitAux.Set(1, false);
            bitAux.Set(2, false);
            bitAux.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            bitAux.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);

            // CAN_B_Mode 6 (binary 110) sets index 5 and 6 true and index 7 false.
            BitArray bitInit = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            bitAux.Set(5, bitInit[2]);
            bitAux.Set(6, bitInit[1]);
            bitAux.Set(7, bitInit[0]);

            bitAux.Set(8, false);
            bitAux.Set(9, false);
            bitAux.Set(10, false);
            bitAux.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            bitAux.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);

            BitArray bitInit_2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            bitAux.Set(13, bitInit_2[2]);
            bitAux.Set(14, bitInit_2[1]);
            bitAux.Set(15, bitInit_2[0]);

            var bufferBitArray = BitMisc.FromReverseBitArray(bitAux);

            buffer.Add(bufferBitArray);

            return buffer;
        }

        /// <summary>
        /// Copies the data-ID enable flags straight into bytes with BitArray.CopyTo, which puts
        /// flag 0 in the least significant bit of byte 0 and does not use
        /// BitMisc.FromReverseBitArray like the other flag words.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray canFlags = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                // CanDataID_EN must hold at least CANDATAID_EN_SIZE entries or the index throws.
                canFlags[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            // The byte count is the flag count divided by 8, so CANDATAID_EN_SIZE must be a
            // multiple of 8 for CopyTo to fit; 64 flags give 8 bytes.
            byte[] buff = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            canFlags.CopyTo(buff, 0);

            buffer.Add(buff);

            return buffer;
        }

        /// <summary>
        /// Uses the same flag count and byte layout as the data-ID enables, so CanGMLan_EN must
        /// also hold at least CANDATAID_EN_SIZE entries.
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray canFlags = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                canFlags[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }

            byte[] buff = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            canFlags.CopyTo(buff, 0);

            buffer.Add(buff);

            return buffer;
        }

        /// <summary>
        /// Writes the eight EGT channel assignments of bus A as UInt16 values, channel 1 first;
        /// negative values throw.
        /// </summary>
        private ByteArray CanEgt_A_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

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
        /// Same layout as bus A, for the bus B EGT channels.
        /// </summary>
        private ByteArray CanEgt_B_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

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
        /// Writes the eight keypad channel assignments as UInt16 values, channel 1 first.
        /// </summary>
        private ByteArray CanKeyPadChannels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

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

        /// <summary>
        /// Five alarm flags fill indexes 0 to 4 of a 16-bit word; the other bits stay zero.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitAux = new BitArray(16, false);

            bitAux.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            bitAux.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            bitAux.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            bitAux.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            bitAux.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            var bufferBitArray = BitMisc.FromReverseBitArray(bitAux);

            buffer.Add(bufferBitArray);

            return buffer;
        }

        /// <summary>
        /// The lambda flag word comes first and the EGT flag word after it.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(SensorLambdaFlags_GetBuffer());
            buffer.Add(SensorEgtFlags_GetBuffer());

            return buffer;
        }

        /// <summary>
        /// Only indexes 0 to 2 are used, one per lambda sensor placement; the rest of the 16 bits
        /// are written as zero.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bitAux = new BitArray(16, false);

            bitAux.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bitAux.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bitAux.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            var bufferBitArray = BitMisc.FromReverseBitArray(bitAux);

            buffer.Add(bufferBitArray);

            return buffer;
        }
    }

}
