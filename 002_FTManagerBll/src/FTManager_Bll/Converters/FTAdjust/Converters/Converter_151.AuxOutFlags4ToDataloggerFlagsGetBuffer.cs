/*
 * Serializes the tuning configuration held in the shared Ajuste object, plus sensor and output
 * objects passed in as parameters, into ByteArray buffers whose field order is the record layout.
 * Flag groups are built by setting positions in a BitArray, with each multi-bit enum written most
 * significant bit first, and the array is then handed to BitMisc.FromReverseBitArray. The
 * composite sections (interface, CAN, sensors, datalogger, input sensor) call their helpers in a
 * fixed order and append each result, so changing the order of calls changes the layout.
 * Variable-length lists are either padded to a fixed capacity or written at their current length,
 * depending on the section.
 */
using System;
using System.Collections;
using System.Linq;

using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_151 : IConverter
    {
        //Lambda Aux Out4
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            ByteArray buffer = new ByteArray();


            // Only positions 0 to 19 are assigned; the remaining positions of the 64 stay false
            // and are still handed to the packing helper.
            BitArray bitArray = new BitArray(64, false);

            // The enum goes through Convert.ToInt16 into an int-array BitArray, so index 0 is its
            // lowest bit. Only the two low bits are used, and they are swapped: mode 2 (binary 10)
            // puts true at position 0 and false at position 1. Higher bits are dropped, and a
            // value outside the Int16 range makes Convert throw OverflowException.
            BitArray INJ_LAMBDA_FAST_PROT_MODE = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });

            /*0*/
            bitArray.Set(0, INJ_LAMBDA_FAST_PROT_MODE[1]);
            /*1*/
            bitArray.Set(1, INJ_LAMBDA_FAST_PROT_MODE[0]);
            /*2*/
            bitArray.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);
            /*3*/
            bitArray.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            /*4*/
            bitArray.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            /*5*/
            bitArray.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            /*6*/
            bitArray.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            /*7*/
            bitArray.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            /*8*/
            bitArray.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            /*9*/
            bitArray.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);
            /*10*/
            bitArray.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            /*11*/
            bitArray.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            /*12*/
            bitArray.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            /*13*/
            bitArray.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);
            /*14*/
            bitArray.Set(14, Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
            /*15*/
            bitArray.Set(15, Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);
            /*16*/
            bitArray.Set(16, Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            /*17*/
            bitArray.Set(17,
                Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode ==
                FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
            /*18*/
            bitArray.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            /*19*/
            bitArray.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);


            // The packed array goes through BitMisc.FromReverseBitArray and its result is the
            // whole content of this section, so bit positions above follow whatever order that
            // helper expects.
            buffer.Add(BitMisc.FromReverseBitArray(bitArray));



            return buffer;
        }

        //Traction Control
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Positions 0 to 27 are used out of 64. Three 3-bit enums and one 2-bit enum are
            // interleaved with single flags, so moving any field shifts every later bit.
            BitArray bitArray = new BitArray(64, false);

            bitArray.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);
            // Activation_Mode takes three bits with the highest first: value 6 (binary 110) sets
            // position 1 true, position 2 true and position 3 false. Bits above the third are
            // discarded.
            BitArray bitActivationMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode), });
            bitArray.Set(1, bitActivationMode[2]);
            bitArray.Set(2, bitActivationMode[1]);
            bitArray.Set(3, bitActivationMode[0]);
            bitArray.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
            bitArray.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            bitArray.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            bitArray.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);
            // Initialization_Mode has only two bits, so values above 3 lose their upper bits: 5
            // (binary 101) would be written as 01.
            BitArray bitInitializationMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode), });
            bitArray.Set(8, bitInitializationMode[1]);
            bitArray.Set(9, bitInitializationMode[0]);
            // Selection_Mode fills positions 10 to 12 with the highest bit at 10, following the
            // same rule as Activation_Mode.
            BitArray bitSelectionMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode), });
            bitArray.Set(10, bitSelectionMode[2]);
            bitArray.Set(11, bitSelectionMode[1]);
            bitArray.Set(12, bitSelectionMode[0]);
            bitArray.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            bitArray.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            bitArray.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            bitArray.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            bitArray.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            bitArray.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            bitArray.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            bitArray.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);
            // Control_Mode fills positions 21 to 23 with the highest bit at 21.
            BitArray bitControlMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode), });
            bitArray.Set(21, bitControlMode[2]);
            bitArray.Set(22, bitControlMode[1]);
            bitArray.Set(23, bitControlMode[0]);
            bitArray.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            bitArray.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            bitArray.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            bitArray.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);

            buffer.Add(BitMisc.FromReverseBitArray(bitArray));

            return buffer;
        }

        //Generic Output
        private ByteArray GenericOutput_GetBuffer(FTManager_Bll.FTAdjust.Configuration.FlagsType.GenericOutputFlagsType genericOutput)
        {
            // Reads only the parameter and not Ajuste, so the same routine packs any generic
            // output. Twelve of its 16 bits are used: enable, then three 3-bit fields each
            // followed or preceded by single flags.
            ByteArray buffer = new ByteArray();

            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, genericOutput.Enabled);
            // ActivationMode 3 (binary 011) gives false at position 1, true at 2 and true at 3.
            // The InputSource and OutputMode fields use the same highest-bit-first order.
            BitArray bitMode = new BitArray(new int[] { Convert.ToInt16(genericOutput.ActivationMode), });
            bitArray.Set(1, bitMode[2]);
            bitArray.Set(2, bitMode[1]);
            bitArray.Set(3, bitMode[0]);
            BitArray bitInputSource = new BitArray(new int[] { Convert.ToInt16(genericOutput.InputSource), });
            bitArray.Set(4, bitInputSource[2]);
            bitArray.Set(5, bitInputSource[1]);
            bitArray.Set(6, bitInputSource[0]);
            bitArray.Set(7, genericOutput.InputInverted);
            BitArray bitOutputMode = new BitArray(new int[] { Convert.ToInt16(genericOutput.OutputMode), });
            bitArray.Set(8, bitOutputMode[2]);
            bitArray.Set(9, bitOutputMode[1]);
            bitArray.Set(10, bitOutputMode[0]);
            bitArray.Set(11, genericOutput.OutputInverted);

            buffer.Add(BitMisc.FromReverseBitArray(bitArray));

            return buffer;
        }

        //Out Sensor (1, 2, 3 e ignicao)
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            // Writes three fields in order: the function and mode as unsigned 16-bit values, then
            // PWMTimeBase as is. The width of PWMTimeBase therefore depends on the Add overload
            // its type selects.
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToUInt16(outSensor.OutputFunction));
            buffer.Add(Convert.ToUInt16(outSensor.OutputMode));
            buffer.Add(outSensor.PWMTimeBase);
            return buffer;
        }

        //IN Sensor
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray buffer = new ByteArray();
            // Changes the caller's sensor object: a table size of 0 is stored back as 1 before
            // anything is written, and it stays 1 after the call.
            if (inSensor.LineaTableSize == 0) inSensor.LineaTableSize = 1;
            buffer.Add(Convert.ToUInt16(inSensor.SensorType));
            buffer.Add(Convert.ToUInt16(inSensor.MeasureType));
            buffer.Add(Convert.ToInt16(inSensor.OffSet));
            // The channel flag word sits between the offset and the maximum, so its width shifts
            // the positions of every later field.
            buffer.Add(ChConfig_GetBuffer(inSensor));
            buffer.Add(Convert.ToInt16(inSensor.Maximum));
            buffer.Add(Convert.ToInt16(inSensor.Minimum));
            // The full padded table (all tensions, then all values) comes before its size field.
            // The size is written separately and does not change how many rows the table
            // contributes.
            buffer.Add(LineaTable_GetBuffer(inSensor));
            buffer.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            buffer.Add(Convert.ToByte(inSensor.AvrgPoints));
            buffer.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            buffer.Add(Convert.ToUInt32(inSensor.DigitalFrequency));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // Text fields are written at fixed lengths of 3, 21 and 8 through ToFixedArrayBytes,
            // so each keeps the same span whatever the string length.
            buffer.Add(inSensor.SensorUnit.ToFixedArrayBytes(3));
            buffer.Add(inSensor.SensorDescription.ToFixedArrayBytes(21));
            buffer.Add(inSensor.SensorShortDesc.ToFixedArrayBytes(8));
            buffer.Add(Convert.ToUInt16(inSensor.SensorDivider));
            buffer.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // Q is scaled by 100 before conversion. Convert.ToInt16 of a double rounds to the
            // nearest integer (ties to even), so 0.71, whose quotient is slightly under 71, still
            // gives 71. A Q above 327.67 makes the conversion throw OverflowException.
            buffer.Add(Convert.ToInt16((inSensor.DigFilterQ / 0.01)));
            buffer.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            // Vago_01 is appended without conversion, so its width is whatever its own type maps
            // to in ByteArray.Add.
            buffer.Add(inSensor.Vago_01);
            return buffer;
        }

        //IN Sensor - Chanel bits
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray buffer = new ByteArray();

            // Positions 0 to 10 of 16 are used. Positions 11 to 15 stay false.
            BitArray bitArray = new BitArray(16, false);
            // Uses a byte-array BitArray, so index 0 is the lowest bit of the converted byte.
            // Convert.ToByte throws for values outside 0 to 255, and only the two low bits are
            // kept, swapped into positions 0 and 1.
            BitArray bitChMode = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            bitArray.Set(0, bitChMode[1]);
            bitArray.Set(1, bitChMode[0]);
            bitArray.Set(2, inSensor.ChConfig.LineaTableEnabled);
            // ChOffSet uses the same two-bit, highest-first rule at positions 3 and 4. A value of
            // 2 puts true at 3 and false at 4.
            BitArray bitChOffSet = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });    
            bitArray.Set(3, bitChOffSet[1]);
            bitArray.Set(4, bitChOffSet[0]);
            bitArray.Set(5, inSensor.ChConfig.MaxMinEnabled);
            bitArray.Set(6, inSensor.ChConfig.PercentMode);
            bitArray.Set(7, inSensor.ChConfig.PuSel);
            bitArray.Set(8, inSensor.ChConfig.DigitalInverted);
            bitArray.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            bitArray.Set(10, inSensor.ChConfig.Calibrated);

            buffer.Add(BitMisc.FromReverseBitArray(bitArray));

            return buffer;
        }

        //IN Sensor - Linea Table
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray buffer = new ByteArray();

            // Tensions are converted to unsigned and values to signed 16-bit numbers. Either
            // conversion throws OverflowException for out-of-range entries.
            var tens = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            var vals = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Array.Resize truncates or zero-pads both arrays to IN_SENSOR_SIZE, so the table
            // always has the same length. Rows beyond the capacity are silently dropped, and
            // missing rows become zero tension and zero value.
            Array.Resize(ref tens, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref vals, InSensorLineaTable.IN_SENSOR_SIZE);

            // All tensions are written before all values, not as interleaved pairs.
            buffer.Add(tens);
            buffer.Add(vals);

            return buffer;
        }

        //Interiace
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The flag word comes first, followed by the volume, backlight and unit settings in
            // fixed order.
            buffer.Add(this.InterfaceFlags_GetBuffer());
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

            // One dash record is written for each DashItems entry with no padding, so this block
            // grows or shrinks with the array's length.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                buffer.Add(this.DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

            buffer.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
            // The fuel flow unit is written as a fixed 4-byte text field through
            // ToFixedArrayBytes.
            buffer.Add(Ajuste.Interface.FuelFlowUnit.ToFixedArrayBytes(4));
            // Dash_Qtty is taken from its own property after the items. It is not derived from
            // DashItems.Length, so the two can differ.
            buffer.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            return buffer;
        }

        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Positions 2 and 3 are never assigned and stay false. Positions 14 to 31 also stay
            // false.
            BitArray bitArray = new BitArray(32, false);
            // BuzzerMode keeps two bits, swapped into positions 0 and 1. Mode 1 puts false at 0
            // and true at 1.
            BitArray bitBuzzerMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            bitArray.Set(0, bitBuzzerMode[1]);
            bitArray.Set(1, bitBuzzerMode[0]);
            bitArray.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            bitArray.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            bitArray.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            bitArray.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            bitArray.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            // BackLightMode uses three bits with the highest at position 9 and the lowest at 11.
            BitArray bitBackLightMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            bitArray.Set(9, bitBackLightMode[2]);
            bitArray.Set(10, bitBackLightMode[1]);
            bitArray.Set(11, bitBackLightMode[0]);
            bitArray.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            bitArray.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

            buffer.Add(BitMisc.FromReverseBitArray(bitArray));

            return buffer;
        }

        /// <summary>
        /// Each dash item becomes eleven values in a fixed order. The main dash and the three
        /// secondary dashes all use this record.
        /// </summary>
        private ByteArray DashItem_GetBuffer(FTManager_Bll.FTAdjust.Interface.InterfaceDashItem interfaceDashItem)
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(Convert.ToInt16(interfaceDashItem.Row));
            buffer.Add(Convert.ToInt16(interfaceDashItem.Column));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // A constant zero occupies the fifth slot, so the display limits and alarm fields that
            // follow keep their positions.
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
        /// Writes one dash record per entry of the first secondary list, with no count or padding,
        /// so the length follows the array.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            try
            {

                // A null list or null entry surfaces here as an exception, which reaches the
                // caller through the catch block.
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    buffer.Add(this.DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }


            return buffer;
        }

        /// <summary>
        /// Same layout as the first secondary dash, taken from the second secondary list.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            try
            {

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    buffer.Add(this.DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return buffer;
        }

        /// <summary>
        /// Same layout again, taken from the third secondary list.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            try
            {

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    buffer.Add(this.DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }


            return buffer;
        }

        //CanSettings
        private ByteArray CanSettingsGetBuffer()
        {
            // The CAN section order is: flags, alarm flags, data-ID enable bits, EGT A channels,
            // EGT B channels, keypad channels, GMLan enable bits, then the OEM vehicle code.
            ByteArray buffer = new ByteArray();
            buffer.Add(this.CanFlags_GetBuffer());
            buffer.Add(this.CanAlarmFlags_GetBuffer());
            buffer.Add(this.CanDataID_EN_GetBuffer());
            buffer.Add(this.CanEgt_A_Channels_GetBuffer());
            buffer.Add(this.CanEgt_B_Channels_GetBuffer());
            buffer.Add(this.CanKeyPadChannels_GetBuffer());
            buffer.Add(this.CanGMLan_EN_GetBuffer());
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));

            return buffer;
        }

        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The 16 bits hold two mirrored groups: CAN B in positions 3 to 7 and CAN A in
            // positions 11 to 15. Positions 0 to 2 and 8 to 10 are always written false.
            BitArray bitArray = new BitArray(16, false);

            bitArray.Set(0, false);
            bitArray.Set(1, false);
            bitArray.Set(2, false);
            bitArray.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            bitArray.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);
            // Each bus mode takes three bits, highest first. CAN_B_Mode 4 (binary 100) sets
            // position 5 true and positions 6 and 7 false.
            BitArray bitCAN_B_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            bitArray.Set(5, bitCAN_B_Mode[2]);
            bitArray.Set(6, bitCAN_B_Mode[1]);
            bitArray.Set(7, bitCAN_B_Mode[0]);
            bitArray.Set(8, false);
            bitArray.Set(9, false);
            bitArray.Set(10, false);
            bitArray.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            bitArray.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);
            BitArray bitCAN_A_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            bitArray.Set(13, bitCAN_A_Mode[2]);
            bitArray.Set(14, bitCAN_A_Mode[1]);
            bitArray.Set(15, bitCAN_A_Mode[0]);

            buffer.Add(BitMisc.FromReverseBitArray(bitArray));
            return buffer;
        }

        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Unlike the flag words, these bits are packed by BitArray.CopyTo rather than
            // FromReverseBitArray. Index i lands in byte i/8 at bit i%8 from the least significant
            // end, so entry 10 becomes bit 2 of byte 1.
            BitArray bitArray = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                // The source array must hold at least CANDATAID_EN_SIZE entries, otherwise the
                // indexer throws IndexOutOfRangeException.
                bitArray[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            // The output length is CANDATAID_EN_SIZE / 8 bytes, which is the space CopyTo fills
            // from index 0.
            byte[] val = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bitArray.CopyTo(val, 0);

            buffer.Add(val);
            return buffer;
        }

        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // The GMLan bits reuse CANDATAID_EN_SIZE for both their count and their byte length,
            // so this field is the same size as the data-ID field. CanGMLan_EN must hold at least
            // that many entries.
            BitArray bitArray = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bitArray[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }

            byte[] val = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bitArray.CopyTo(val, 0);

            buffer.Add(val);
            return buffer;
        }

        private ByteArray CanEgt_A_Channels_GetBuffer()
        {
            // Writes the eight channel assignments in order as unsigned 16-bit values. Each
            // conversion throws OverflowException outside 0 to 65535.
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

        private ByteArray CanEgt_B_Channels_GetBuffer()
        {
            // Same eight-channel layout as bank A, read from the B bank.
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

        private ByteArray CanKeyPadChannels_GetBuffer()
        {
            // Keypad channels follow the same eight-value, unsigned 16-bit layout as the EGT
            // banks.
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

        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Five alarm enables fill positions 0 to 4. The other eleven bits stay false.
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            bitArray.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            bitArray.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            bitArray.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            bitArray.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            buffer.Add(BitMisc.FromReverseBitArray(bitArray));

            return buffer;
        }

        //Sensors
        private ByteArray SensorsSettingsGetBuffer()
        {
            // Lambda flags come first, then EGT flags. Each is one packed 16-bit group.
            ByteArray buffer = new ByteArray();

            buffer.Add(this.SensorLambdaFlags_GetBuffer());
            buffer.Add(this.SensorEgtFlags_GetBuffer());

            return buffer;
        }

        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The three lambda sensor placements fill positions 0 to 2.
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bitArray.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bitArray.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            buffer.Add(BitMisc.FromReverseBitArray(bitArray));
            return buffer;
        }

        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Uses the same position layout as the lambda flags, so the two words can be read by
            // the same rule.
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            bitArray.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            bitArray.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            buffer.Add(BitMisc.FromReverseBitArray(bitArray));
            return buffer;
        }

        //Datalogger
        private ByteArray DataloggerGetBuffer()
        {
            // The datalogger section is written in this order: flag word, start thresholds, sample
            // rate, scaled timeout, a zero slot, the channel count, then the padded channel table.
            ByteArray buffer = new ByteArray();

            buffer.Add(DataloggerFlags_GetBuffer());
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // The timeout is multiplied by 100 through the division, so 2.5 becomes 250.
            // Convert.ToUInt16 rounds to the nearest value and throws for negative results or
            // results above 65535.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
            // A constant zero keeps the channel count and table at their fixed offsets.
            buffer.Add(Convert.ToUInt16(0)); //SPARE1
            /*reg 6*/
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

            // Each configured channel contributes a pair: its ID, then its clock divider. The
            // count written above comes from ChannelCount rather than Channels.Count, so the two
            // are not forced to agree.
            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                /* reg n*/
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));

                /* reg n+1*/
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }


            // The table is padded to DATALOGGER_CHANNELS_CAPACITY_128 pairs using the values of a
            // freshly constructed DataloggerChannelItem, so 10 channels give 118 default pairs. If
            // the list exceeds the capacity, this loop runs zero times and every channel is still
            // written.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_128 - Ajuste.Datalogger.Channels.Count; i++)
            {
                /* reg n*/
                buffer.Add(Convert.ToUInt16(new FTManager_Bll.FTAdjust.Datalogger.DataloggerChannelItem().ChannelID));

                /* reg n+1*/
                buffer.Add(Convert.ToUInt16(new FTManager_Bll.FTAdjust.Datalogger.DataloggerChannelItem().ChannelDivClock));
            }
            return buffer;
        }

        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Positions 0 to 9 are used out of 16.
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            bitArray.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bitArray.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bitArray.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            // The flag is true only when Auto_Reference equals Speed. Every other reference value
            // writes false.
            bitArray.Set(4, (Ajuste.Datalogger.DataloggerFlags.Auto_Reference == FTManager_Bll.FTAdjust.Datalogger.DataloggerFlagsType.DataloggerStartRefEnum.Speed));

            // StartMode keeps two bits, swapped into positions 5 and 6. Mode 2 sets position 5
            // true and position 6 false.
            BitArray bitStartMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            bitArray.Set(5, bitStartMode[1]);
            bitArray.Set(6, bitStartMode[0]);

            bitArray.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            bitArray.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
            bitArray.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

            buffer.Add(BitMisc.FromReverseBitArray(bitArray));

            return buffer;
        }
    }
}
