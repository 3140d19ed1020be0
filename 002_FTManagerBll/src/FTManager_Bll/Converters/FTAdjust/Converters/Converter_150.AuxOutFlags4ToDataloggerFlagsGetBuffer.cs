/*
 * Serializes the adjustment held in Ajuste into ByteArray sections. Flag groups become packed bit
 * words, and sensor, interface, CAN and datalogger settings become fixed sequences of 16- and
 * 32-bit integers, bytes and fixed-width text. Section builders such as InterfaceGetBuffer,
 * CanSettingsGetBuffer, SensorsSettingsGetBuffer, DataloggerGetBuffer and InSensorGetBuffer
 * combine the flag and record helpers with their own scalar fields, so each buffer's layout is
 * exactly the order of its Add calls. Multi-bit enum fields are written with their most
 * significant bit at the lowest index. Most methods read the shared Ajuste object, and only
 * InSensorGetBuffer writes back to its input.
 */
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    using FTManager_Bll.FTAdjust;
    using FTManager_Bll.FTAdjust.CAN;
    using FTManager_Bll.FTAdjust.Configuration;
    using FTManager_Bll.FTAdjust.Configuration.FlagsType;
    using FTManager_Bll.FTAdjust.Datalogger;
    using FTManager_Bll.FTAdjust.Interface;
    using FTManager_Bll.FTAdjust.IOSensors.IN;
    using FTManager_Bll.FTAdjust.IOSensors.OUT;
    using FTManager_Bll.FTAdjust.Sensors;
    using FTManager_Bll.Util;
    using System.Collections;
    using System.Linq;

    /// <summary>
    /// Converte os dados de um Ajuste (Adjust) para um buffer [byte] na versao 1.5.0 [150]
    /// </summary>
    public partial class Converter_150 : IConverter
    {

        /// <summary>
        /// Packs the fourth auxiliary-output flag group into a 64-bit array; indexes 0 to 19 are
        /// assigned and the rest stay false. The two-bit mode is written higher bit first: a value
        /// of 2 (binary 10) gives index 0 = true and index 1 = false, and any bits of the value
        /// above bit 1 are dropped.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            BitArray bitArray = new BitArray(64, false);

            // Convert.ToInt16 on the enum throws OverflowException if its underlying value is
            // outside the Int16 range; a BitArray built from an int array exposes bit n of that
            // int at index n, lowest bit first.
            BitArray bitsInj_Lambda_FastProt_Mode = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            bitArray.Set(0, bitsInj_Lambda_FastProt_Mode[1]);
            bitArray.Set(1, bitsInj_Lambda_FastProt_Mode[0]);
            bitArray.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);
            bitArray.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            bitArray.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            bitArray.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            bitArray.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            bitArray.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            bitArray.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            bitArray.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);
            bitArray.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            bitArray.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            bitArray.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            bitArray.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);
            bitArray.Set(14, Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
            bitArray.Set(15, Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);
            bitArray.Set(16, Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            // Only the ON member sets index 17; every other member of the enum encodes as false.
            bitArray.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
            bitArray.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            bitArray.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);

            byteArray.Add(BitMisc.FromReverseBitArray(bitArray));

            return byteArray;
        }

        /// <summary>
        /// Builds the traction-control flag word with indexes 0 to 27 assigned in a 64-bit array.
        /// Each three-bit mode is written most significant bit first, so Activation_Mode 6 (binary
        /// 110) puts true, true, false at indexes 1, 2, 3. Initialization_Mode keeps only its two
        /// lowest bits, and any mode value above 7 loses its upper bits.
        /// </summary>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            BitArray bitArray = new BitArray(64, false);

            BitArray bitsActivation_Mode = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
            BitArray bitsInitialization_Mode = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
            BitArray bitsSelection_Mode = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
            BitArray bitsControl_Mode = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode) });

            bitArray.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);
            bitArray.Set(1, bitsActivation_Mode[2]);
            bitArray.Set(2, bitsActivation_Mode[1]);
            bitArray.Set(3, bitsActivation_Mode[0]);
            bitArray.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
            bitArray.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            bitArray.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            bitArray.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);
            bitArray.Set(8, bitsInitialization_Mode[1]);
            bitArray.Set(9, bitsInitialization_Mode[0]);
            bitArray.Set(10, bitsSelection_Mode[2]);
            bitArray.Set(11, bitsSelection_Mode[1]);
            bitArray.Set(12, bitsSelection_Mode[0]);
            bitArray.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            bitArray.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            bitArray.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            bitArray.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            bitArray.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            bitArray.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            bitArray.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            bitArray.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);
            // Control_Mode sits at 21 to 23, between the table inversion flags and the actuator
            // flags; moving it would shift the positions the actuator bits are read from.
            bitArray.Set(21, bitsControl_Mode[2]);
            bitArray.Set(22, bitsControl_Mode[1]);
            bitArray.Set(23, bitsControl_Mode[0]);
            bitArray.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            bitArray.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            bitArray.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            bitArray.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);

            byteArray.Add(BitMisc.FromReverseBitArray(bitArray));

            return byteArray;
        }

        /// <summary>
        /// Encodes one generic output into 16 bits, of which indexes 0 to 11 are used.
        /// ActivationMode, InputSource and OutputMode each take three bits, highest first:
        /// InputSource 5 (binary 101) puts true, false, true at indexes 4, 5, 6. Values above 7
        /// lose their upper bits without error.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(GenericOutputFlagsType genericOutput)
        {
            ByteArray byteArray = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, genericOutput.Enabled);

            BitArray bitsActivationMode = new BitArray(new int[] { System.Convert.ToInt16(genericOutput.ActivationMode) });
            BitArray bitsInputSource = new BitArray(new int[] { System.Convert.ToInt16(genericOutput.InputSource) });
            BitArray bitsOutputMode = new BitArray(new int[] { System.Convert.ToInt16(genericOutput.OutputMode) });

            bitArray.Set(1, bitsActivationMode[2]);
            bitArray.Set(2, bitsActivationMode[1]);
            bitArray.Set(3, bitsActivationMode[0]);
            bitArray.Set(4, bitsInputSource[2]);
            bitArray.Set(5, bitsInputSource[1]);
            bitArray.Set(6, bitsInputSource[0]);
            bitArray.Set(7, genericOutput.InputInverted);
            bitArray.Set(8, bitsOutputMode[2]);
            bitArray.Set(9, bitsOutputMode[1]);
            bitArray.Set(10, bitsOutputMode[0]);
            bitArray.Set(11, genericOutput.OutputInverted);

            byteArray.Add(BitMisc.FromReverseBitArray(bitArray));
            return byteArray;
        }

        /// <summary>
        /// Writes an output sensor as two enum-derived UInt16 codes followed by PWMTimeBase, whose
        /// width follows its own declared type through the matching ByteArray.Add overload.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            ByteArray byteArray = new ByteArray();
            byteArray.Add(System.Convert.ToUInt16(outSensor.OutputFunction));
            byteArray.Add(System.Convert.ToUInt16(outSensor.OutputMode));
            byteArray.Add(outSensor.PWMTimeBase);
            return byteArray;
        }
        /// <summary>
        /// Serializes one input sensor as a fixed sequence: enum codes, offset, the packed
        /// channel-config word, limits, the linearization table and its size, averaging and digital
        /// trigger settings, fixed-length text fields and filter values. The sequence is the record
        /// layout, so inserting, removing or reordering an Add shifts every later field.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray byteArray = new ByteArray();

            // A zero table size is stored back into the sensor as 1 before encoding, so this call
            // changes the caller's object and the size written below is never 0.
            if (inSensor.LineaTableSize == 0)
                inSensor.LineaTableSize = 1;

            byteArray.Add(System.Convert.ToUInt16(inSensor.SensorType));
            byteArray.Add(System.Convert.ToUInt16(inSensor.MeasureType));
            byteArray.Add(System.Convert.ToInt16(inSensor.OffSet));
            // The channel-config word built by ChConfig_GetBuffer sits between OffSet and Maximum.
            byteArray.Add(ChConfig_GetBuffer(inSensor));
            byteArray.Add(System.Convert.ToInt16(inSensor.Maximum));
            byteArray.Add(System.Convert.ToInt16(inSensor.Minimum));
            // All padded table data come before the count: the table block is written first, then
            // LineaTableSize.
            byteArray.Add(LineaTable_GetBuffer(inSensor));
            byteArray.Add(System.Convert.ToUInt16(inSensor.LineaTableSize));
            // Convert.ToByte throws OverflowException when AvrgPoints or DeltaPercentSamples is
            // below 0 or above 255.
            byteArray.Add(System.Convert.ToByte(inSensor.AvrgPoints));
            byteArray.Add(System.Convert.ToByte(inSensor.DeltaPercentSamples));
            byteArray.Add(System.Convert.ToUInt16(inSensor.DigitalTriggerHi));
            byteArray.Add(System.Convert.ToUInt16(inSensor.DigitalTriggerLo));
            byteArray.Add(System.Convert.ToUInt32(inSensor.DigitalFrequency));
            byteArray.Add(System.Convert.ToUInt16(inSensor.DigitalConfig));
            byteArray.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            byteArray.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            byteArray.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            byteArray.Add(System.Convert.ToUInt16(inSensor.SensorDivider));
            byteArray.Add(System.Convert.ToInt16(inSensor.DigFilterFc));
            // DigFilterQ is scaled by 100 and rounded to nearest by Convert.ToInt16: 0.7 / 0.01
            // evaluates to 69.999…, which becomes 70 where a plain cast would give 69. A Q above
            // 327.67 throws OverflowException.
            byteArray.Add(System.Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            byteArray.Add(System.Convert.ToInt16(inSensor.CalibrationConstant));
            byteArray.Add(inSensor.Vago_01);
            return byteArray;
        }

        /// <summary>
        /// Packs the channel configuration into 16 bits with indexes 0 to 10 used. ChMode and
        /// ChOffSet are converted to bytes, which throws OverflowException above 255, and only
        /// their two low bits are kept, higher first: ChOffSet 1 gives index 3 = false and index 4
        /// = true.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray byteArray = new ByteArray();
            BitArray bitArray = new BitArray(16, false);

            BitArray bitsChMode = new BitArray(new byte[] { System.Convert.ToByte(inSensor.ChConfig.ChMode) });
            BitArray bitsChOffSet = new BitArray(new byte[] { System.Convert.ToByte(inSensor.ChConfig.ChOffSet) });

            bitArray.Set(0, bitsChMode[1]);
            bitArray.Set(1, bitsChMode[0]);
            bitArray.Set(2, inSensor.ChConfig.LineaTableEnabled);
            bitArray.Set(3, bitsChOffSet[1]);
            bitArray.Set(4, bitsChOffSet[0]);
            bitArray.Set(5, inSensor.ChConfig.MaxMinEnabled);
            bitArray.Set(6, inSensor.ChConfig.PercentMode);
            bitArray.Set(7, inSensor.ChConfig.PuSel);
            bitArray.Set(8, inSensor.ChConfig.DigitalInverted);
            bitArray.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            bitArray.Set(10, inSensor.ChConfig.Calibrated);

            byteArray.Add(BitMisc.FromReverseBitArray(bitArray));
            return byteArray;
        }

        /// <summary>
        /// Writes the linearization table as two parallel blocks, every Tension as UInt16 followed
        /// by every Value as Int16, each resized to InSensorLineaTable.IN_SENSOR_SIZE. Array.Resize
        /// pads a shorter table with zeros and cuts a longer one at that size, so the block length
        /// does not depend on how many points exist.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray byteArray = new ByteArray();
            // A negative Tension, or a Value outside the Int16 range, throws OverflowException
            // while ToArray runs; a null Tabela makes Select throw ArgumentNullException.
            var values_tension = inSensor.LineaTable.Tabela.Select(v => System.Convert.ToUInt16(v.Tension)).ToArray();
            var values_value = inSensor.LineaTable.Tabela.Select(v => System.Convert.ToInt16(v.Value)).ToArray();
            System.Array.Resize(ref values_tension, InSensorLineaTable.IN_SENSOR_SIZE);
            System.Array.Resize(ref values_value, InSensorLineaTable.IN_SENSOR_SIZE);
            byteArray.Add(values_tension);
            byteArray.Add(values_value);
            return byteArray;
        }

        /// <summary>
        /// Writes the interface section: the flags word, ten Int16 settings, one record per main
        /// dash item, then DemoTime, the fuel-flow unit text at width 4, and Dash_Qtty. The number
        /// of dash records follows DashItems.Length, not Dash_Qtty, so a reader expecting a fixed
        /// count needs the array kept at that length.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            byteArray.Add(InterfaceFlags_GetBuffer());
            byteArray.Add(System.Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
            byteArray.Add(System.Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
            byteArray.Add(System.Convert.ToInt16(Ajuste.Interface.BackLight_Day));
            byteArray.Add(System.Convert.ToInt16(Ajuste.Interface.BackLight_Night));
            byteArray.Add(System.Convert.ToInt16(Ajuste.Interface.UnitPress));
            byteArray.Add(System.Convert.ToInt16(Ajuste.Interface.UnitTemp));
            byteArray.Add(System.Convert.ToInt16(Ajuste.Interface.UnitLambda));
            byteArray.Add(System.Convert.ToInt16(Ajuste.Interface.UnitSpeed));
            byteArray.Add(System.Convert.ToInt16(Ajuste.Interface.StartScreen));
            byteArray.Add(System.Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));

            // Each iteration appends an 11-field record from DashItem_GetBuffer; a null entry
            // throws NullReferenceException there.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
            {
                byteArray.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));
            }

            byteArray.Add(System.Convert.ToInt16(Ajuste.Interface.DemoTime));
            byteArray.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            byteArray.Add(System.Convert.ToInt16(Ajuste.Interface.Dash_Qtty));

            return byteArray;
        }

        /// <summary>
        /// Builds a 32-bit flag array; indexes 2 and 3 are never set and stay false, and nothing
        /// above 13 is used. BuzzerMode keeps two bits and BackLightMode three, each highest bit
        /// first: BackLightMode 3 (binary 011) gives false, true, true at 9, 10, 11.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            BitArray bitArray = new BitArray(32, false);
            BitArray bitsBuzzerMode = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            BitArray bitsBackLightMode = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });

            bitArray.Set(0, bitsBuzzerMode[1]);
            bitArray.Set(1, bitsBuzzerMode[0]);
            bitArray.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            bitArray.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            bitArray.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            bitArray.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            bitArray.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);
            bitArray.Set(9, bitsBackLightMode[2]);
            bitArray.Set(10, bitsBackLightMode[1]);
            bitArray.Set(11, bitsBackLightMode[0]);
            bitArray.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            bitArray.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

            byteArray.Add(BitMisc.FromReverseBitArray(bitArray));
            return byteArray;
        }

        /// <summary>
        /// Writes one dash item as 11 16-bit fields in fixed order. Signed values use ToInt16 and
        /// the codes use ToUInt16, so a negative code or any out-of-range value throws
        /// OverflowException.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray byteArray = new ByteArray();
            byteArray.Add(System.Convert.ToInt16(interfaceDashItem.Row));
            byteArray.Add(System.Convert.ToInt16(interfaceDashItem.Column));
            byteArray.Add(System.Convert.ToUInt16(interfaceDashItem.ComponentType));
            byteArray.Add(System.Convert.ToUInt16(interfaceDashItem.DashItem));
            // A constant zero fills the slot between DashItem and ExibMin, keeping ExibMin and the
            // fields after it at their positions.
            byteArray.Add(System.Convert.ToUInt16(0));
            byteArray.Add(System.Convert.ToInt16(interfaceDashItem.ExibMin));
            byteArray.Add(System.Convert.ToInt16(interfaceDashItem.ExibMax));
            byteArray.Add(System.Convert.ToUInt16(interfaceDashItem.AlarmType));
            byteArray.Add(System.Convert.ToInt16(interfaceDashItem.AlarmMin));
            byteArray.Add(System.Convert.ToInt16(interfaceDashItem.AlarmMax));
            byteArray.Add(System.Convert.ToInt16(interfaceDashItem.CautionValue));
            return byteArray;
        }

        /// <summary>
        /// Concatenates one DashItem_GetBuffer record per entry of the first secondary dash array,
        /// in array order. An exception from any record is caught and thrown again, so the caller
        /// receives it and gets no partial buffer.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    byteArray.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch(System.Exception e)
            {
                throw e;
            }
            return byteArray;
        }

        /// <summary>
        /// Same record loop over the second secondary dash array; its length alone sets the number
        /// of records.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    byteArray.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
            }
            catch (System.Exception e)
            {
                throw e;
            }
            return byteArray;
        }

        /// <summary>
        /// Same record loop over the third secondary dash array; its length alone sets the number
        /// of records.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    byteArray.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
            }
            catch (System.Exception e)
            {
                throw e;
            }
            return byteArray;
        }

        /// <summary>
        /// Assembles the CAN section in fixed order: flags word, alarm flags, data-ID enable
        /// bitmap, EGT A and B channel lists, keypad channels, GM LAN enable bitmap, then the OEM
        /// vehicle code. Both bitmaps take their length from CANDATAID_EN_SIZE.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            byteArray.Add(CanFlags_GetBuffer());
            byteArray.Add(CanAlarmFlags_GetBuffer());
            byteArray.Add(CanDataID_EN_GetBuffer());
            byteArray.Add(CanEgt_A_Channels_GetBuffer());
            byteArray.Add(CanEgt_B_Channels_GetBuffer());
            byteArray.Add(CanKeyPadChannels_GetBuffer());
            byteArray.Add(CanGMLan_EN_GetBuffer());
            byteArray.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));
            return byteArray;
        }

        /// <summary>
        /// Splits the 16-bit word into two halves with the same layout. CAN B uses indexes 3 to 7
        /// and CAN A uses 11 to 15, each as broadcast flag, enable flag and a three-bit mode. The
        /// new BitArray is already all false, so the explicit false writes at 0–2 and 8–10 leave
        /// the result unchanged.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, false);
            bitArray.Set(1, false);
            bitArray.Set(2, false);
            bitArray.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            bitArray.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);

            // The mode is written highest bit first: CAN_B_Mode 4 (binary 100) sets index 5 only,
            // and values above 7 lose their upper bits.
            BitArray bitsCAN_B_Mode = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            bitArray.Set(5, bitsCAN_B_Mode[2]);
            bitArray.Set(6, bitsCAN_B_Mode[1]);
            bitArray.Set(7, bitsCAN_B_Mode[0]);


            bitArray.Set(8, false);
            bitArray.Set(9, false);
            bitArray.Set(10, false);
            bitArray.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            bitArray.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);

            BitArray bitsCAN_A_Mode = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            bitArray.Set(13, bitsCAN_A_Mode[2]);
            bitArray.Set(14, bitsCAN_A_Mode[1]);
            bitArray.Set(15, bitsCAN_A_Mode[0]);

            byteArray.Add(BitMisc.FromReverseBitArray(bitArray));
            return byteArray;
        }

        /// <summary>
        /// Copies the enable list into a bitmap of CANDATAID_EN_SIZE bits and packs it with
        /// BitArray.CopyTo. CopyTo stores bit i in byte i / 8 at position i % 8, lowest bit first,
        /// unlike the flag words, which go through FromReverseBitArray. Entry 9 enabled alone gives
        /// bytes 0x00, 0x02.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            BitArray bitArray = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bitArray[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }
            // The byte count is CANDATAID_EN_SIZE / 8, so the size must be a multiple of 8 or
            // CopyTo throws ArgumentException; CanDataID_EN also needs at least that many entries.
            byte[] bytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bitArray.CopyTo(bytes, 0);
            byteArray.Add(bytes);
            return byteArray;
        }

        /// <summary>
        /// Packs CanGMLan_EN the same way, lowest bit first. Its length also comes from
        /// CANDATAID_EN_SIZE, so this list needs at least that many entries as well.
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            BitArray bitArray = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bitArray[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }
            byte[] bytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bitArray.CopyTo(bytes, 0);
            byteArray.Add(bytes);
            return byteArray;
        }

        /// <summary>
        /// Writes the eight EGT A channel settings as UInt16 in channel order 1 to 8; a negative
        /// value or one above 65535 throws OverflowException.
        /// </summary>
        private ByteArray CanEgt_A_Channels_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            byteArray.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            byteArray.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            byteArray.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            byteArray.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            byteArray.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            byteArray.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            byteArray.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            byteArray.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));
            return byteArray;
        }

        /// <summary>
        /// Same eight-word layout for the EGT B channels, written right after the A list.
        /// </summary>
        private ByteArray CanEgt_B_Channels_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            byteArray.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            byteArray.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            byteArray.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            byteArray.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            byteArray.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            byteArray.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            byteArray.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            byteArray.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));
            return byteArray;
        }

        /// <summary>
        /// Same eight-word layout for the keypad channels, placed before the GM LAN bitmap in the
        /// CAN section.
        /// </summary>
        private ByteArray CanKeyPadChannels_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            byteArray.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            byteArray.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            byteArray.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            byteArray.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            byteArray.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            byteArray.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            byteArray.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            byteArray.Add(System.Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));
            return byteArray;
        }

        /// <summary>
        /// Uses indexes 0 to 4 of a 16-bit word, one per alarm source; the remaining bits stay
        /// false.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            BitArray bitArray = new BitArray(16, false);

            bitArray.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            bitArray.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            bitArray.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            bitArray.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            bitArray.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            byteArray.Add(BitMisc.FromReverseBitArray(bitArray));
            return byteArray;
        }

        /// <summary>
        /// Writes the lambda flags word followed by the EGT flags word. Both use index 0 for
        /// cylinder sensors, 1 for side sensors and 2 for the exhaust sensor.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            byteArray.Add(SensorLambdaFlags_GetBuffer());
            byteArray.Add(SensorEgtFlags_GetBuffer());
            return byteArray;
        }

        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bitArray.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bitArray.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);
            byteArray.Add(BitMisc.FromReverseBitArray(bitArray));
            return byteArray;
        }

        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            bitArray.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            bitArray.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);
            byteArray.Add(BitMisc.FromReverseBitArray(bitArray));
            return byteArray;
        }

        /// <summary>
        /// Writes the flags word, four settings, a zero word and ChannelCount. Then comes one
        /// ChannelID and ChannelDivClock pair per configured channel, followed by default pairs up
        /// to DATALOGGER_CHANNELS_CAPACITY_128, so the channel area has a fixed size while the list
        /// stays within that capacity.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            byteArray.Add(DataloggerFlags_GetBuffer());
            byteArray.Add(System.Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            byteArray.Add(System.Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            byteArray.Add(System.Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // TimeOut_Finish is stored in hundredths and rounded to nearest: 2.5 becomes 250. A
            // negative value or one above 655.35 throws OverflowException.
            byteArray.Add(System.Convert.ToUInt16((Ajuste.Datalogger.TimeOut_Finish / 0.01)));
            byteArray.Add(System.Convert.ToUInt16(0));
            // ChannelCount is written as stored and is not derived from Channels.Count, so whoever
            // fills the list must keep the two in step.
            byteArray.Add(System.Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));
            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                byteArray.Add(System.Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                byteArray.Add(System.Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }
            // With 10 channels the loop adds capacity minus 10 default pairs. When Channels.Count
            // reaches or passes the capacity, the bound is zero or negative and no padding is
            // added.
            for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_128 - Ajuste.Datalogger.Channels.Count; i++)
            {
                // Each padding pair takes its values from a fresh DataloggerChannelItem, so
                // changing that type's defaults changes the padding bytes.
                byteArray.Add(System.Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                byteArray.Add(System.Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }
            return byteArray;
        }

        /// <summary>
        /// Uses indexes 0 to 9 of a 16-bit word. Index 4 is true only when Auto_Reference is Speed,
        /// and any other reference encodes as false. StartMode keeps two bits, higher first:
        /// StartMode 1 gives index 5 = false and index 6 = true.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            bitArray.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bitArray.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bitArray.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            bitArray.Set(4, (Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed));

            BitArray bitsStartMode = new BitArray(new int[] { System.Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            bitArray.Set(5, bitsStartMode[1]);
            bitArray.Set(6, bitsStartMode[0]);

            bitArray.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            bitArray.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
            bitArray.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);
            byteArray.Add(BitMisc.FromReverseBitArray(bitArray));
            return byteArray;
        }

    }
}
