/*
 * Serializes configuration held in Ajuste into ByteArray buffers, one method per settings section
 * or flag group. Composite methods such as InterfaceGetBuffer, CanSettingsGetBuffer,
 * SensorsSettingsGetBuffer and DataloggerGetBuffer append their sub-buffers in a fixed order, so
 * the sequence of Add calls is the binary layout. Flag groups are built in a BitArray whose
 * positions are set one by one, with each multi-bit enum field written highest bit at the lowest
 * position, and are then turned into bytes by FromReverseBitArray; the two CAN enable bitmaps use
 * BitArray.CopyTo instead. Numeric fields go through Convert to fixed-width integer types, which
 * throws OverflowException instead of wrapping. The methods read Ajuste or a passed item and
 * return a new buffer, but InSensorGetBuffer also writes LineaTableSize back onto its sensor.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_153 : IConverter
    {

        /// <summary>
        /// Packs the AuxOutFlags4 options of Ajuste.Config into a 64-position BitArray and returns
        /// its bytes; positions 26 to 63 are never set and stay false.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            ByteArray _tmpBuff = new ByteArray();
            BitArray auxOutFlags4 = new BitArray(64, false);
            // Convert.ToInt16 turns the enum into its number (OverflowException outside the Int16
            // range), and the int-array BitArray exposes that number's bits with index 0 lowest;
            // only indexes 0 and 1 are read, so only the two low bits of the mode are carried.
            BitArray _tmp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            // The higher bit goes to the lower position: mode 2 (binary 10) gives position 0 true
            // and position 1 false, while mode 1 gives false then true.
            auxOutFlags4.Set(0, _tmp[1]);
            auxOutFlags4.Set(1, _tmp[0]);
            auxOutFlags4.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);
            auxOutFlags4.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            auxOutFlags4.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            auxOutFlags4.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            auxOutFlags4.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            auxOutFlags4.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            auxOutFlags4.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            auxOutFlags4.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);

            auxOutFlags4.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            auxOutFlags4.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            auxOutFlags4.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            auxOutFlags4.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);


            auxOutFlags4.Set(14, Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
            auxOutFlags4.Set(15, Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);

            auxOutFlags4.Set(16, Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            // Only the ON member sets this position; any other Burnout_Initialization_Mode value
            // writes false.
            auxOutFlags4.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
            auxOutFlags4.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            auxOutFlags4.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
            auxOutFlags4.Set(20, Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
            auxOutFlags4.Set(21, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            auxOutFlags4.Set(22, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);
            auxOutFlags4.Set(23, Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);
            // The GetBit(1) result is placed before GetBit(0), the same high-then-low order used
            // for the mode at positions 0 and 1.
            auxOutFlags4.Set(24, Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode.GetBit(1));
            auxOutFlags4.Set(25, Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode.GetBit(0));

            // The position indexes above define the packed layout handed to FromReverseBitArray;
            // moving a flag to another index changes the bytes produced.
            byte[] Aux = auxOutFlags4.FromReverseBitArray();
            _tmpBuff.Add(Aux);

            return _tmpBuff;
        }

        /// <summary>
        /// Packs TractionCtrlFlags into a 64-position BitArray: an enable bit, four multi-bit enum
        /// fields each written highest bit first, per-table input inversion flags and actuator
        /// selections, leaving positions 28 to 63 false.
        /// </summary>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            ByteArray _tmpBuff = new ByteArray();


            BitArray _tmpBits;

            BitArray TractionCtrlFlags = new BitArray(64, false);

            TractionCtrlFlags.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);
            // Activation_Mode keeps its three low bits; value 5 (binary 101) sets positions 1 and
            // 3 and clears position 2.
            _tmpBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
            TractionCtrlFlags.Set(1, _tmpBits[2]);
            TractionCtrlFlags.Set(2, _tmpBits[1]);
            TractionCtrlFlags.Set(3, _tmpBits[0]);
            TractionCtrlFlags.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);

            TractionCtrlFlags.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            TractionCtrlFlags.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            TractionCtrlFlags.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);

            // Initialization_Mode is a two-bit field, so only bits 1 and 0 are read and a value
            // above 3 loses its upper bits.
            _tmpBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
            TractionCtrlFlags.Set(8, _tmpBits[1]);
            TractionCtrlFlags.Set(9, _tmpBits[0]);
            // Selection_Mode occupies positions 10 to 12, highest bit first; value 4 (binary 100)
            // sets only position 10.
            _tmpBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
            TractionCtrlFlags.Set(10, _tmpBits[2]);
            TractionCtrlFlags.Set(11, _tmpBits[1]);
            TractionCtrlFlags.Set(12, _tmpBits[0]);

            TractionCtrlFlags.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            TractionCtrlFlags.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            TractionCtrlFlags.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            TractionCtrlFlags.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);

            TractionCtrlFlags.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            TractionCtrlFlags.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);

            TractionCtrlFlags.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            TractionCtrlFlags.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);

            // Control_Mode follows the table-input flags at positions 21 to 23, in the same
            // highest-bit-first order.
            _tmpBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode) });
            TractionCtrlFlags.Set(21, _tmpBits[2]);
            TractionCtrlFlags.Set(22, _tmpBits[1]);
            TractionCtrlFlags.Set(23, _tmpBits[0]);

            TractionCtrlFlags.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            TractionCtrlFlags.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            TractionCtrlFlags.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            TractionCtrlFlags.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);

            byte[] tractionCtrl = TractionCtrlFlags.FromReverseBitArray();
            _tmpBuff.Add(tractionCtrl);

            return _tmpBuff;
        }

        /// <summary>
        /// Encodes one GenericOutputFlagsType given by the caller, so one routine serves any
        /// generic output; the 16 positions hold the enable bit, three 3-bit enum fields each
        /// highest bit first, and two inversion flags, leaving positions 12 to 15 false.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(GenericOutputFlagsType genericOutput)
        {
            ByteArray _tmpBuff = new ByteArray();


            BitArray _tmpBits;

            BitArray genericOut = new BitArray(16, false);

            genericOut.Set(0, genericOutput.Enabled);

            _tmpBits = new BitArray(new int[] { Convert.ToInt16(genericOutput.ActivationMode) });
            genericOut.Set(1, _tmpBits[2]);
            genericOut.Set(2, _tmpBits[1]);
            genericOut.Set(3, _tmpBits[0]);

            // InputSource keeps only its three low bits; value 6 (binary 110) sets positions 4 and
            // 5 and clears position 6.
            _tmpBits = new BitArray(new int[] { Convert.ToInt16(genericOutput.InputSource) });


            genericOut.Set(4, _tmpBits[2]);
            genericOut.Set(5, _tmpBits[1]);
            genericOut.Set(6, _tmpBits[0]);

            genericOut.Set(7, genericOutput.InputInverted);


            _tmpBits = new BitArray(new int[] { Convert.ToInt16(genericOutput.OutputMode) });


            genericOut.Set(8, _tmpBits[2]);
            genericOut.Set(9, _tmpBits[1]);
            genericOut.Set(10, _tmpBits[0]);

            genericOut.Set(11, genericOutput.OutputInverted);




            // The packed 16 positions become the only content of the returned buffer.
            byte[] autoCrank = genericOut.FromReverseBitArray();
            _tmpBuff.Add(autoCrank);

            return _tmpBuff;
        }

        /// <summary>
        /// Writes an output sensor as OutputFunction and OutputMode, each converted to an unsigned
        /// 16-bit value (a negative value throws OverflowException), followed by PWMTimeBase in the
        /// form the ByteArray.Add overload for its type produces.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            ByteArray _tmpBuff = new ByteArray();

            _tmpBuff.Add(Convert.ToUInt16(outSensor.OutputFunction));
            _tmpBuff.Add(Convert.ToUInt16(outSensor.OutputMode));
            _tmpBuff.Add(outSensor.PWMTimeBase);

            return _tmpBuff;
        }

        /// <summary>
        /// Serializes one input sensor field by field; the order of the Add calls is the record
        /// layout, with the channel configuration flags and the linearization table embedded
        /// between scalar fields.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray _tmpBuff = new ByteArray();

            // The size is raised from 0 to 1 on the passed object itself, so the caller's sensor
            // keeps LineaTableSize 1 after serialization.
            if (inSensor.LineaTableSize == 0)
                inSensor.LineaTableSize = 1;

            _tmpBuff.Add(Convert.ToUInt16(inSensor.SensorType));
            _tmpBuff.Add(Convert.ToUInt16(inSensor.MeasureType));
            // OffSet, Maximum and Minimum are signed 16-bit, while the type and trigger fields are
            // unsigned; Convert throws OverflowException when a value does not fit.
            _tmpBuff.Add(Convert.ToInt16(inSensor.OffSet));

            _tmpBuff.Add(ChConfig_GetBuffer(inSensor));

            _tmpBuff.Add(Convert.ToInt16(inSensor.Maximum));
            _tmpBuff.Add(Convert.ToInt16(inSensor.Minimum));
            // The whole table is written before its size field, so the size follows the tension
            // and value arrays.
            _tmpBuff.Add(LineaTable_GetBuffer(inSensor));
            _tmpBuff.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            _tmpBuff.Add(Convert.ToByte(inSensor.AvrgPoints));
            _tmpBuff.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            _tmpBuff.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            _tmpBuff.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            // DigitalFrequency is the one 32-bit field in the record.
            _tmpBuff.Add(Convert.ToUInt32(inSensor.DigitalFrequency));
            _tmpBuff.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // The text fields are passed with the length arguments 3, 21 and 8, the same for every
            // sensor whatever the length of each string.
            _tmpBuff.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            _tmpBuff.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            _tmpBuff.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            _tmpBuff.Add(Convert.ToUInt16(inSensor.SensorDivider));

            _tmpBuff.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // DigFilterQ is stored in hundredths: 0.71 / 0.01 can come out slightly below 71 in
            // floating point, and Convert.ToInt16 rounds to nearest, so it still writes 71 rather
            // than 70.
            _tmpBuff.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));

            _tmpBuff.Add(Convert.ToInt16(inSensor.CalibrationConstant));

            // Vago_01 closes the record; its byte form is chosen by the Add overload for its type.
            _tmpBuff.Add(inSensor.Vago_01);

            return _tmpBuff;
        }

        /// <summary>
        /// Packs the sensor's ChConfig into 16 positions: ChMode at 0 and 1, LineaTableEnabled at
        /// 2, ChOffSet at 3 and 4, and six boolean flags at 5 to 10, leaving 11 to 15 false.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray _tmpBuff = new ByteArray();
            BitArray _tmpBits;

            BitArray sensorChConfig = new BitArray(16, false);

            // Convert.ToByte limits ChMode to 0 to 255 (OverflowException above), and the
            // byte-array BitArray has bit 0 lowest; only bits 1 and 0 are used, so ChMode 3 sets
            // both positions and ChMode 1 sets only position 1.
            _tmpBits = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            sensorChConfig.Set(0, _tmpBits[1] == true);
            sensorChConfig.Set(1, _tmpBits[0] == true);

            sensorChConfig.Set(2, inSensor.ChConfig.LineaTableEnabled);

            // ChOffSet uses the same two-bit, highest-bit-first encoding at positions 3 and 4.
            _tmpBits = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            sensorChConfig.Set(3, _tmpBits[1] == true);
            sensorChConfig.Set(4, _tmpBits[0] == true);

            sensorChConfig.Set(5, inSensor.ChConfig.MaxMinEnabled == true);
            sensorChConfig.Set(6, inSensor.ChConfig.PercentMode == true);
            sensorChConfig.Set(7, inSensor.ChConfig.PuSel == true);
            sensorChConfig.Set(8, inSensor.ChConfig.DigitalInverted == true);
            sensorChConfig.Set(9, inSensor.ChConfig.DigitalFilter_EN == true);
            sensorChConfig.Set(10, inSensor.ChConfig.Calibrated == true);

            byte[] chConfig = sensorChConfig.FromReverseBitArray();
            _tmpBuff.Add(chConfig);

            return _tmpBuff;
        }

        /// <summary>
        /// Writes the linearization table as two parallel arrays, all tensions first and then all
        /// values, not as interleaved pairs.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray _tmpBuff = new ByteArray();

            // Tensions become unsigned 16-bit and values signed 16-bit; a negative tension or an
            // out-of-range value makes Convert throw OverflowException.
            ushort[] tensoes = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            short[] valores = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Resizing fixes each array at IN_SENSOR_SIZE entries: a shorter table is padded with
            // zeros and a longer one is cut, so the written length never follows Tabela's count;
            // with 3 points, every later entry is 0.
            Array.Resize(ref tensoes, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref valores, InSensorLineaTable.IN_SENSOR_SIZE);

            _tmpBuff.Add(tensoes);

            _tmpBuff.Add(valores);

            return _tmpBuff;
        }



        /// <summary>
        /// Builds the interface section: packed flags, ten signed 16-bit settings, one
        /// DashItem_GetBuffer record per DashItems entry, DemoTime, the fuel-flow unit text with
        /// length argument 4, and Dash_Qtty.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray _tmpBuff = new ByteArray();

            _tmpBuff.Add(InterfaceFlags_GetBuffer());
            _tmpBuff.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
            _tmpBuff.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
            _tmpBuff.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
            _tmpBuff.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
            _tmpBuff.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
            _tmpBuff.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
            _tmpBuff.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
            _tmpBuff.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
            _tmpBuff.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
            _tmpBuff.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));

            // The number of dash records written follows DashItems.Length, not Dash_Qtty, so the
            // section grows with the array while Dash_Qtty is only written as a value at the end.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++) _tmpBuff.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

            _tmpBuff.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));

            _tmpBuff.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));

            _tmpBuff.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));

            return _tmpBuff;
        }

        /// <summary>
        /// Packs InterfaceFlags into 32 positions; positions 2 and 3 are never set and stay false,
        /// as do 14 to 31.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray _tmpBuff = new ByteArray();
            BitArray _tmpBits;
            BitArray interfaceFlags = new BitArray(32, false);

            // BuzzerMode is a two-bit field written highest bit first, so value 2 sets position 0
            // only.
            _tmpBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            interfaceFlags.Set(0, _tmpBits[1]);
            interfaceFlags.Set(1, _tmpBits[0]);

            interfaceFlags.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            interfaceFlags.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            interfaceFlags.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            interfaceFlags.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            interfaceFlags.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            // BackLightMode takes three bits at positions 9 to 11; value 3 (binary 011) clears 9
            // and sets 10 and 11.
            _tmpBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            interfaceFlags.Set(9, _tmpBits[2]);
            interfaceFlags.Set(10, _tmpBits[1]);
            interfaceFlags.Set(11, _tmpBits[0]);

            interfaceFlags.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            interfaceFlags.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

            byte[] interfaceBytes = interfaceFlags.FromReverseBitArray();
            _tmpBuff.Add(interfaceBytes);

            return _tmpBuff;
        }

        /// <summary>
        /// Writes one dash item as eleven 16-bit values in fixed order; the main dash list and the
        /// three secondary lists all use it, so a change here alters all four layouts.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray tmpBuff = new ByteArray();

            tmpBuff.Add(Convert.ToInt16(interfaceDashItem.Row));
            tmpBuff.Add(Convert.ToInt16(interfaceDashItem.Column));
            tmpBuff.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            tmpBuff.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // A constant zero is written between DashItem and ExibMin, keeping that slot in the
            // record without a source property.
            tmpBuff.Add(Convert.ToUInt16(0));
            tmpBuff.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            tmpBuff.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            tmpBuff.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            tmpBuff.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            tmpBuff.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            tmpBuff.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return tmpBuff;
        }

        /// <summary>
        /// Serializes DashItems_Secondary_1 with the shared per-item layout; an exception from any
        /// item is rethrown, so no partial buffer is returned.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray _tmpBuff = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++) _tmpBuff.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch (Exception e)
            {
                throw e;
            }
            return _tmpBuff;
        }

        /// <summary>
        /// Serializes DashItems_Secondary_2 the same way, one record per array entry.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            ByteArray _tmpBuff = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++) _tmpBuff.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
            }
            catch (Exception e)
            {
                throw e;
            }
            return _tmpBuff;
        }

        /// <summary>
        /// Serializes DashItems_Secondary_3 the same way, one record per array entry.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            ByteArray _tmpBuff = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++) _tmpBuff.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
            }
            catch (Exception e)
            {
                throw e;
            }
            return _tmpBuff;
        }


        /// <summary>
        /// Builds the CAN section in this order: mode flags, alarm flags, data-ID enable bitmap,
        /// EGT A and EGT B channel lists, keypad channel list, GMLan enable bitmap, and the OEM
        /// vehicle value as an unsigned 16-bit number.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray _tmpBuff = new ByteArray();

            _tmpBuff.Add(CanFlags_GetBuffer());
            _tmpBuff.Add(CanAlarmFlags_GetBuffer());
            _tmpBuff.Add(CanDataID_EN_GetBuffer());
            _tmpBuff.Add(CanEgt_A_Channels_GetBuffer());
            _tmpBuff.Add(CanEgt_B_Channels_GetBuffer());
            _tmpBuff.Add(CanKeyPadChannels_GetBuffer());
            _tmpBuff.Add(CanGMLan_EN_GetBuffer());
            _tmpBuff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));//(ushort OEM Vehicle)


            return _tmpBuff;
        }

        /// <summary>
        /// Packs both CAN buses into 16 positions, CAN B in 0 to 7 and CAN A in 8 to 15, each with
        /// three positions held false, a broadcast flag, an enable flag and a three-bit mode.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray _tmpBuff = new ByteArray();
            BitArray _tmpBits;
            BitArray canFlags = new BitArray(16, false);

            // Positions 0 to 2 and 8 to 10 are written false whatever the configuration holds.
            canFlags.Set(0, false);
            canFlags.Set(1, false);
            canFlags.Set(2, false);
            canFlags.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            canFlags.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);
            _tmpBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            canFlags.Set(5, _tmpBits[2]);
            canFlags.Set(6, _tmpBits[1]);
            canFlags.Set(7, _tmpBits[0]);
            canFlags.Set(8, false);
            canFlags.Set(9, false);
            canFlags.Set(10, false);
            canFlags.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            canFlags.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);
            // CAN_A_Mode value 3 (binary 011) clears position 13 and sets 14 and 15.
            _tmpBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            canFlags.Set(13, _tmpBits[2]);
            canFlags.Set(14, _tmpBits[1]);
            canFlags.Set(15, _tmpBits[0]);

            byte[] canFlgbytes = canFlags.FromReverseBitArray();
            _tmpBuff.Add(canFlgbytes);

            return _tmpBuff;
        }

        /// <summary>
        /// Reads exactly CANDATAID_EN_SIZE entries of CanDataID_EN into a bitmap, independent of
        /// the source's own length.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray _tmpBuff = new ByteArray();

            BitArray canDataIDEN = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                canDataIDEN[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            // BitArray.CopyTo packs entry i into byte i / 8 at bit i % 8, lowest bit first; entry
            // 9 set gives byte 1 the value 0x02. The array holds SIZE / 8 bytes, so SIZE must be a
            // multiple of 8 or CopyTo throws ArgumentException for a destination too small.
            byte[] data = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            canDataIDEN.CopyTo(data, 0);
            _tmpBuff.Add(data);

            return _tmpBuff;
        }

        /// <summary>
        /// Builds the GMLan enable bitmap with the same size and bit packing as
        /// CanDataID_EN_GetBuffer, reading CanGMLan_EN instead.
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray _tmpBuff = new ByteArray();

            BitArray canDataIDEN = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                canDataIDEN[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }
            byte[] data = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            canDataIDEN.CopyTo(data, 0);
            _tmpBuff.Add(data);

            return _tmpBuff;
        }

        /// <summary>
        /// Writes the eight EGT A channel settings as unsigned 16-bit values, Channel_1 first.
        /// </summary>
        private ByteArray CanEgt_A_Channels_GetBuffer()
        {
            ByteArray _tmpBuff = new ByteArray();

            _tmpBuff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            _tmpBuff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            _tmpBuff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            _tmpBuff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            _tmpBuff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            _tmpBuff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            _tmpBuff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            _tmpBuff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

            return _tmpBuff;

        }

        /// <summary>
        /// Writes the eight EGT B channel settings with the same layout as EGT A.
        /// </summary>
        private ByteArray CanEgt_B_Channels_GetBuffer()
        {
            ByteArray _tmpBuff = new ByteArray();

            _tmpBuff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            _tmpBuff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            _tmpBuff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            _tmpBuff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            _tmpBuff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            _tmpBuff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            _tmpBuff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            _tmpBuff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return _tmpBuff;

        }

        /// <summary>
        /// Writes the eight keypad channel settings as unsigned 16-bit values, Channel_1 first.
        /// </summary>
        private ByteArray CanKeyPadChannels_GetBuffer()
        {
            ByteArray _tmpBuff = new ByteArray();

            _tmpBuff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            _tmpBuff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            _tmpBuff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            _tmpBuff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            _tmpBuff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            _tmpBuff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            _tmpBuff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            _tmpBuff.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));

            return _tmpBuff;
        }

        /// <summary>
        /// Packs five CAN alarm flags into positions 0 to 4 of a 16-position array; positions 5 to
        /// 15 stay false.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray _tmpBuff = new ByteArray();
            BitArray canAlarmFlags = new BitArray(16, false);

            canAlarmFlags.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            canAlarmFlags.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            canAlarmFlags.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            canAlarmFlags.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            canAlarmFlags.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            byte[] can_Alarm_Flags = canAlarmFlags.FromReverseBitArray();
            _tmpBuff.Add(can_Alarm_Flags);

            return _tmpBuff;
        }


        /// <summary>
        /// The sensor settings are the lambda flag group followed by the EGT flag group, each
        /// packed from 16 positions.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray _tmpBuff = new ByteArray();

            _tmpBuff.Add(SensorLambdaFlags_GetBuffer());
            _tmpBuff.Add(SensorEgtFlags_GetBuffer());

            return _tmpBuff;
        }

        /// <summary>
        /// Sets the three lambda sensor placement flags at positions 0 to 2; positions 3 to 15 stay
        /// false.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray _tmpBuff = new ByteArray();
            BitArray sensorLambdaFlags = new BitArray(16, false);

            sensorLambdaFlags.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            sensorLambdaFlags.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            sensorLambdaFlags.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            byte[] bytes = sensorLambdaFlags.FromReverseBitArray();
            _tmpBuff.Add(bytes);

            return _tmpBuff;
        }
        /// <summary>
        /// Sets the EGT placement flags at the same three positions used for lambda.
        /// </summary>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray _tmpBuff = new ByteArray();
            BitArray sensorEgtFlags = new BitArray(16, false);

            sensorEgtFlags.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            sensorEgtFlags.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            sensorEgtFlags.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            byte[] bytes = sensorEgtFlags.FromReverseBitArray();
            _tmpBuff.Add(bytes);

            return _tmpBuff;
        }

        /// <summary>
        /// Builds the datalogger section: packed flags, start and rate settings, the timeout, a
        /// zero slot, the channel count, then channel slots filled up to
        /// DATALOGGER_CHANNELS_CAPACITY_256 when the list fits.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            var tmpBuff = new ByteArray();

            tmpBuff.Add(DataloggerFlags_GetBuffer());
            tmpBuff.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            tmpBuff.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            tmpBuff.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // TimeOut_Finish is stored in hundredths, so 1.5 becomes 150; a negative result or one
            // above 65535 makes Convert.ToUInt16 throw OverflowException.
            tmpBuff.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
            tmpBuff.Add(Convert.ToUInt16(0));
            // ChannelCount is written as stored, not derived from Channels.Count, so the two can
            // differ in the output.
            tmpBuff.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

            // Each configured channel writes its ID and then its clock divider.
            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                tmpBuff.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                tmpBuff.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }

            // Pads with default DataloggerChannelItem values until the capacity is filled; with 10
            // configured channels it adds capacity minus 10 pairs. If Channels.Count exceeds
            // capacity the bound is negative, no padding runs, and every channel is still written,
            // so the section grows longer.
            for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count; i++)
            {
                tmpBuff.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                tmpBuff.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }

            return tmpBuff;
        }
    }
}
