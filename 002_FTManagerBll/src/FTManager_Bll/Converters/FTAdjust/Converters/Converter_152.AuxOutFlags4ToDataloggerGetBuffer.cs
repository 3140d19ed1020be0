/*
 * Turns the adjustment settings held in Ajuste into the byte layouts the converter sends, one
 * block at a time. Booleans and small enum values are packed into zero-filled BitArrays, and those
 * arrays are turned into bytes by BitMisc.FromReverseBitArray. Numeric fields are appended one
 * after another, and each field's width follows the type its Convert call targets. The composite
 * builders (input sensor, interface, CAN, sensors and datalogger) join the outputs of their
 * helpers in a fixed order, and that order is the layout. Every method reads the shared Ajuste
 * model and returns a new ByteArray; only InSensorGetBuffer also writes back to its argument.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_152 : IConverter
    {

        #region AuxOutFlags4

        /// <summary>
        /// Packs the AuxOutFlags4 options into a 64-bit array, so bits 26–63 stay false. A bit's
        /// index is its position in the array passed to FromReverseBitArray, so moving a Set call
        /// moves the flag on the wire.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray b = new BitArray(64, false);

            // The enum becomes an Int16 and is widened into an int, which gives a 32-bit BitArray
            // whose index 0 is the least significant bit. Only bits 1 and 0 are used, so any value
            // above 3 loses its higher bits.
            BitArray injLambdaFastProtModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            // The two-bit mode is stored most significant bit first. For example, mode 2 (binary
            // 10) sets bit 0 to true and bit 1 to false.
            b.Set(0, injLambdaFastProtModeBits[1]);
            b.Set(1, injLambdaFastProtModeBits[0]);
            b.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);
            b.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            b.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            b.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            b.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            b.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            b.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            b.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);
            b.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            b.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            b.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            b.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);
            b.Set(14, Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
            b.Set(15, Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);
            b.Set(16, Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            // This bit is true only for the ON member; every other enum value stores false.
            b.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
            b.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            b.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
            b.Set(20, Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
            b.Set(21, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            b.Set(22, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);
            b.Set(23, Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);
            // Bit positions 1 and 0 are read from GearDetection_Anl_Mode in that order, the same
            // high-then-low order used for the enum fields above.
            b.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1));
            b.Set(25, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0));

            // Only bits 0–25 were set; the rest of the 64 positions go to the helper as false.
            byte[] buf = BitMisc.FromReverseBitArray(b);

            ret.Add(buf);
            return ret;
        }

        #endregion

        #region TractionCtrl

        /// <summary>
        /// Builds the 64-bit traction control flag block, which holds single flags and several
        /// multi-bit enum fields, each stored most significant bit first. Bits 28–63 stay false.
        /// </summary>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray b = new BitArray(64, false);

            b.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);

            // The activation mode takes bits 1–3 as a three-bit field. For example, value 5
            // (binary 101) gives bit 1 true, bit 2 false and bit 3 true. Values above 7 lose their
            // higher bits: 9 (1001) is stored as 001.
            BitArray activationModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
            b.Set(1, activationModeBits[2]);
            b.Set(2, activationModeBits[1]);
            b.Set(3, activationModeBits[0]);

            b.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
            b.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            b.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            b.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);

            // The initialization mode keeps only its two low bits, written to positions 8 and 9
            // with bit 1 first.
            BitArray initializationModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
            b.Set(8, initializationModeBits[1]);
            b.Set(9, initializationModeBits[0]);

            BitArray selectionModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
            b.Set(10, selectionModeBits[2]);
            b.Set(11, selectionModeBits[1]);
            b.Set(12, selectionModeBits[0]);

            b.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            b.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            b.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            b.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            b.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            b.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            b.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            b.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);

            // Control_Mode goes in bits 21–23 in the same high-to-low order as the other three-bit
            // modes.
            BitArray controlModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode) });
            b.Set(21, controlModeBits[2]);
            b.Set(22, controlModeBits[1]);
            b.Set(23, controlModeBits[0]);

            b.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            b.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            b.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            b.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);

            byte[] buf = BitMisc.FromReverseBitArray(b);

            ret.Add(buf);
            return ret;
        }

        #endregion

        #region GenericOutput

        /// <summary>
        /// Packs one generic output configuration into 16 bits. The caller chooses which output is
        /// passed in. Each of the three-bit enum fields keeps only bits 2..0, written high bit
        /// first, and bits 12–15 stay false.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(FTManager_Bll.FTAdjust.Configuration.FlagsType.GenericOutputFlagsType genericOutput)
        {
            ByteArray ret = new ByteArray();
            BitArray b = new BitArray(16, false);

            b.Set(0, genericOutput.Enabled);

            // An ActivationMode of 3 (binary 011) gives bit 1 false, bit 2 true and bit 3 true.
            BitArray activationModeBits = new BitArray(new int[] { Convert.ToInt16(genericOutput.ActivationMode) });
            b.Set(1, activationModeBits[2]);
            b.Set(2, activationModeBits[1]);
            b.Set(3, activationModeBits[0]);

            BitArray inputSourceBits = new BitArray(new int[] { Convert.ToInt16(genericOutput.InputSource) });
            b.Set(4, inputSourceBits[2]);
            b.Set(5, inputSourceBits[1]);
            b.Set(6, inputSourceBits[0]);

            b.Set(7, genericOutput.InputInverted);

            BitArray outputModeBits = new BitArray(new int[] { Convert.ToInt16(genericOutput.OutputMode) });
            b.Set(8, outputModeBits[2]);
            b.Set(9, outputModeBits[1]);
            b.Set(10, outputModeBits[0]);

            b.Set(11, genericOutput.OutputInverted);

            byte[] buf = BitMisc.FromReverseBitArray(b);

            ret.Add(buf);
            return ret;
        }

        #endregion

        #region Sensors Out

        /// <summary>
        /// Writes an output sensor as its function, its mode and its PWM time base, in that order.
        /// </summary>
        private ByteArray OutSensorGetBuffer(FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor outSensor, string name)
        {
            ByteArray ret = new ByteArray();

            // Both enums are written as UInt16 values. Convert throws OverflowException for a
            // negative value or one above 65535.
            ret.Add(Convert.ToUInt16(outSensor.OutputFunction));
            ret.Add(Convert.ToUInt16(outSensor.OutputMode));
            ret.Add(outSensor.PWMTimeBase);

            return ret;
        }

        #endregion

        #region Sensors

        /// <summary>
        /// Serialises one input sensor. The fixed order of Add calls is the record layout, so the
        /// bit-packed channel config and the linearisation table sit inside it, between the other
        /// numeric fields.
        /// </summary>
        private ByteArray InSensorGetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor, string name)
        {
            ByteArray ret = new ByteArray();

            // A table size of zero is replaced with 1 on the sensor object itself, so the caller's
            // model is changed and the size written further down is never 0.
            if (inSensor.LineaTableSize == 0)
                inSensor.LineaTableSize = 1;

            ret.Add(Convert.ToUInt16(inSensor.SensorType));
            ret.Add(Convert.ToUInt16(inSensor.MeasureType));
            ret.Add(Convert.ToInt16(inSensor.OffSet));
            // The channel config block goes between OffSet and Maximum.
            ret.Add(ChConfig_GetBuffer(inSensor));
            ret.Add(Convert.ToInt16(inSensor.Maximum));
            ret.Add(Convert.ToInt16(inSensor.Minimum));
            // The full padded table goes before its used size, which comes from LineaTableSize
            // rather than from the number of table entries.
            ret.Add(LineaTable_GetBuffer(inSensor));
            ret.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            ret.Add(Convert.ToByte(inSensor.AvrgPoints));
            ret.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            ret.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            ret.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            ret.Add(Convert.ToUInt32(inSensor.DigitalFrequency));
            ret.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // Unit, description and short description take fixed lengths of 3, 21 and 8, so the
            // fields after them stay at constant offsets whatever the length of the text.
            ret.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            ret.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            ret.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            ret.Add(Convert.ToUInt16(inSensor.SensorDivider));
            ret.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // Q is stored in hundredths. Convert.ToInt16 rounds the double to the nearest value,
            // so 0.707 gives 70.7, which is stored as 71. Floating-point error such as 70.9999
            // also rounds to the intended 71. Any Q above 327.67 throws OverflowException.
            ret.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            ret.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            ret.Add(inSensor.Vago_01);

            return ret;
        }

        /// <summary>
        /// Packs the channel configuration into 16 bits. ChMode and ChOffSet are two-bit fields,
        /// and bits 11–15 stay false.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor)
        {
            ByteArray ret = new ByteArray();
            BitArray b = new BitArray(16, false);

            // Convert.ToByte gives an 8-bit BitArray and throws for any value outside 0–255. Only
            // bits 1 and 0 are stored, high bit first.
            BitArray chModeBits = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            b.Set(0, chModeBits[1]);
            b.Set(1, chModeBits[0]);

            b.Set(2, inSensor.ChConfig.LineaTableEnabled);

            BitArray chOffSetBits = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            b.Set(3, chOffSetBits[1]);
            b.Set(4, chOffSetBits[0]);

            b.Set(5, inSensor.ChConfig.MaxMinEnabled);
            b.Set(6, inSensor.ChConfig.PercentMode);
            b.Set(7, inSensor.ChConfig.PuSel);
            b.Set(8, inSensor.ChConfig.DigitalInverted);
            b.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            b.Set(10, inSensor.ChConfig.Calibrated);

            byte[] buf = BitMisc.FromReverseBitArray(b);

            ret.Add(buf);
            return ret;
        }

        /// <summary>
        /// Writes the linearisation table as two parallel arrays: every tension, then every value,
        /// not pairs side by side.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor)
        {
            ByteArray ret = new ByteArray();
            // Convert throws OverflowException for a tension outside the UInt16 range or a value
            // outside the Int16 range.
            ushort[] a = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            short[] b = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Both arrays are fixed at IN_SENSOR_SIZE. A shorter table is padded with zeros and a
            // longer one is truncated, so the block length does not depend on the number of
            // entries.
            Array.Resize(ref a, FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref b, FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE);

            ret.Add(a);
            ret.Add(b);

            return ret;
        }

        #endregion

        #region Interface

        /// <summary>
        /// Builds the interface block: the packed flags, eleven Int16 settings, every dash item,
        /// the demo time, the four-byte fuel flow unit and then Dash_Qtty.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray ret = new ByteArray();

            ret.Add(InterfaceFlags_GetBuffer());
            ret.Add(Convert.ToInt16((Ajuste.Interface.BuzzerVolume_Interface)));
            ret.Add(Convert.ToInt16((Ajuste.Interface.BuzzerVolume_Alertas)));
            ret.Add(Convert.ToInt16((Ajuste.Interface.BackLight_Day)));
            ret.Add(Convert.ToInt16((Ajuste.Interface.BackLight_Night)));
            ret.Add(Convert.ToInt16((Ajuste.Interface.UnitPress)));
            ret.Add(Convert.ToInt16((Ajuste.Interface.UnitTemp)));
            ret.Add(Convert.ToInt16((Ajuste.Interface.UnitLambda)));
            ret.Add(Convert.ToInt16((Ajuste.Interface.UnitSpeed)));
            ret.Add(Convert.ToInt16((Ajuste.Interface.StartScreen)));
            ret.Add(Convert.ToInt16((Ajuste.Interface.DashRPM_BarLimit)));

            // Every element of DashItems is written with no padding, so the block length grows
            // with the array length.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                ret.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

            ret.Add(Convert.ToInt16((Ajuste.Interface.DemoTime)));

            // 4 Bytes
            ret.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));

            // Dash_Qtty is written from its own property, and the number of items serialised above
            // is not checked against it.
            ret.Add(Convert.ToInt16((Ajuste.Interface.Dash_Qtty)));

            return ret;
        }

        /// <summary>
        /// Packs the interface flags into 32 bits. Bits 2–3 and 14–31 are never set and stay false.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray b = new BitArray(32, false);

            // The buzzer mode keeps only its two low bits, at positions 0 and 1, high bit first.
            BitArray buzzerModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            b.Set(0, buzzerModeBits[1]);
            b.Set(1, buzzerModeBits[0]);

            b.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            b.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            b.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            b.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            b.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            // The backlight mode is a three-bit field at positions 9–11. For example, value 6
            // (binary 110) sets bits 9 and 10 and clears bit 11.
            BitArray backLightModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            b.Set(9, backLightModeBits[2]);
            b.Set(10, backLightModeBits[1]);
            b.Set(11, backLightModeBits[0]);

            b.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            b.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

            ret.Add(BitMisc.FromReverseBitArray(b));

            return ret;
        }

        /// <summary>
        /// Serialises one dash item as eleven 16-bit fields, and this order is the record layout.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray ret = new ByteArray();

            ret.Add(Convert.ToInt16(interfaceDashItem.Row));
            ret.Add(Convert.ToInt16(interfaceDashItem.Column));
            ret.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            ret.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // This constant zero fills the fifth field between DashItem and ExibMin, which keeps
            // ExibMin and every later field at its fixed position.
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
        /// Concatenates the items of the first secondary dash in array order. An empty array gives
        /// an empty buffer, and any exception from the loop is thrown again to the caller.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    ret.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ret;
        }

        private ByteArray DashSecondary_2_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    ret.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ret;
        }

        private ByteArray DashSecondary_3_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    ret.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ret;
        }
        #endregion

        #region CAN Settings

        /// <summary>
        /// Builds the CAN block in a fixed order: flags, alarm flags, data ID enable bits, EGT A
        /// channels, EGT B channels, keypad channels, GMLan enable bits and then the OEM vehicle
        /// code.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray ret = new ByteArray();

            ret.Add(CanFlags_GetBuffer());
            ret.Add(CanAlarmFlags_GetBuffer());
            ret.Add(CanDataID_EN_GetBuffer());
            ret.Add(CanEgt_A_Channels_GetBuffer());
            ret.Add(CanEgt_B_Channels_GetBuffer());
            ret.Add(CanKeyPadChannels_GetBuffer());
            ret.Add(CanGMLan_EN_GetBuffer());

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));

            return ret;
        }

        /// <summary>
        /// Packs both CAN buses into 16 bits. CAN B uses bits 3–7 and CAN A uses bits 11–15, each
        /// laid out as broadcast, enable and a three-bit mode.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray b = new BitArray(16, false);
            // Bits 0–2 and 8–10 are set to false, the same as the constructor default, so they
            // stay clear.
            b.Set(0, false);
            b.Set(1, false);
            b.Set(2, false);

            b.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            b.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);

            // The CAN B mode keeps bits 2..0, written to positions 5–7 with the high bit first.
            BitArray canBModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });

            b.Set(5, canBModeBits[2]);
            b.Set(6, canBModeBits[1]);
            b.Set(7, canBModeBits[0]);

            b.Set(8, false);
            b.Set(9, false);
            b.Set(10, false);
            b.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            b.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);

            // The CAN A mode is laid out the same way in positions 13–15. Values above 7 lose
            // their higher bits.
            BitArray v2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });

            b.Set(13, v2[2]);
            b.Set(14, v2[1]);
            b.Set(15, v2[0]);

            byte[] buf = BitMisc.FromReverseBitArray(b);

            ret.Add(buf);
            return ret;
        }

        /// <summary>
        /// Copies the CanDataID_EN booleans into a bit array of CANDATAID_EN_SIZE bits. The source
        /// must hold at least that many entries, or indexing throws.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            BitArray b = new BitArray(FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE; i++)
            {
                b[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            // Integer division sets the byte count. If CANDATAID_EN_SIZE is not a multiple of 8,
            // the buffer is one byte short and CopyTo throws ArgumentException.
            byte[] buf = new byte[FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE / 8];
            // BitArray.CopyTo packs the bits least significant first, unlike the
            // FromReverseBitArray blocks. For example, entry 10 ends up in byte 1 as value 0x04.
            b.CopyTo(buf, 0);

            ret.Add(buf);
            return ret;
        }

        /// <summary>
        /// Packs CanGMLan_EN the same way as the data ID bits. It reuses CANDATAID_EN_SIZE for both
        /// the bit count and the byte count, so CanGMLan_EN needs at least that many entries.
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            BitArray b = new BitArray(FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE; i++)
            {
                b[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }

            byte[] buf = new byte[FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE / 8];
            b.CopyTo(buf, 0);

            ret.Add(buf);
            return ret;
        }

        /// <summary>
        /// Writes the eight CAN EGT A channel assignments as UInt16 values, channel 1 first.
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
        /// Writes the eight CAN EGT B channel assignments as UInt16 values in the same order as the
        /// A channels.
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
        /// Writes the eight keypad channel settings as UInt16 values, channel 1 first.
        /// </summary>
        private ByteArray CanKeyPadChannels_GetBuffer()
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

        /// <summary>
        /// Packs five alarm enable flags into bits 0–4 of a 16-bit array, and the remaining bits
        /// stay false.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray b = new BitArray(16, false);

            b.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            b.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            b.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            b.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            b.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            byte[] buf = BitMisc.FromReverseBitArray(b);

            ret.Add(buf);
            return ret;
        }
        #endregion

        #region Sensors Settings

        /// <summary>
        /// Joins the lambda flag block and then the EGT flag block, each holding 16 bits.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray ret = new ByteArray();

            ret.Add(SensorLambdaFlags_GetBuffer());
            ret.Add(SensorEgtFlags_GetBuffer());

            return ret;
        }

        /// <summary>
        /// The three lambda sensor placement flags take bits 0–2, and bits 3–15 stay false.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray b = new BitArray(16, false);

            b.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            b.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            b.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            byte[] buf = BitMisc.FromReverseBitArray(b);

            ret.Add(buf);
            return ret;
        }

        /// <summary>
        /// The EGT flags use the same three-bit layout as the lambda flags.
        /// </summary>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            BitArray b = new BitArray(16, false);

            b.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            b.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            b.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            byte[] buf = BitMisc.FromReverseBitArray(b);

            ret.Add(buf);
            return ret;
        }

        #endregion

        #region Datalogger

        /// <summary>
        /// Builds the datalogger block: a fixed header, then one ID and clock-divider pair per
        /// channel, padded out to DATALOGGER_CHANNELS_CAPACITY_256 pairs.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray ret = new ByteArray();

            // Byte 1-2
            ret.Add(DataloggerFlags_GetBuffer());
            // Byte 3-4
            ret.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            // Byte 5-6
            ret.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            // Byte 7-8
            ret.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // Byte 9-10
            ret.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
            // Byte 11-12
            ret.Add(Convert.ToUInt16(0));

            // Count
            // Byte 13-14
            ret.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

            // VAR Item
            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                // Each channel writes its ID and then its clock divider. The count written in the
                // header comes from ChannelCount, not from Channels.Count, and the two are not
                // compared.
                ret.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                ret.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }

            // Fills the remaining slots so that the list always has the capacity's number of
            // entries. If Channels.Count exceeds the capacity, this loop does not run and every
            // channel is still written.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count; i++)
            {
                // Filler entries hold the default ID and divider of a newly constructed
                // DataloggerChannelItem, and a new instance is created for each field.
                ret.Add(Convert.ToUInt16(new FTManager_Bll.FTAdjust.Datalogger.DataloggerChannelItem().ChannelID));
                ret.Add(Convert.ToUInt16(new FTManager_Bll.FTAdjust.Datalogger.DataloggerChannelItem().ChannelDivClock));
            }

            return ret;
        }

        #endregion
    }
}
