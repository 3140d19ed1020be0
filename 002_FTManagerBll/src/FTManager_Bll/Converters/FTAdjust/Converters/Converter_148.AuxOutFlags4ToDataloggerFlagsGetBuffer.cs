/*
 * Serializes parts of the configuration held in Ajuste into Util.ByteArray buffers, one builder
 * method per block. Flag blocks follow a single pattern: booleans and the low bits of enum values
 * are written into a BitArray at fixed indexes, and FromReverseBitArray turns that array into
 * bytes. Composite builders such as InterfaceGetBuffer, CanSettingsGetBuffer,
 * SensorsSettingsGetBuffer and DataloggerGetBuffer append sub-buffers and 16-bit words in a fixed
 * sequence, so the order of the Add calls defines the byte layout. Most methods only read Ajuste;
 * InSensorGetBuffer also changes the sensor passed to it.
 */
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    using FTManager_Bll;
    using System;
    using System.Collections;
    using System.Linq;
	using FTManager_Bll.FTAdjust;
	using FTManager_Bll.FTAdjust.Datalogger;
	using FTManager_Bll.FTAdjust.IOSensors.IN;
	using FTManager_Bll.FTAdjust.IOSensors.OUT;
	using FTManager_Bll.FTAdjust.Interface;
	using FTManager_Bll.Util;


    public partial class Converter_148 : IConverter
    {

        /// <summary>
        /// Packs the fourth auxiliary-output flag word into a 64-bit array of which only indexes 0
        /// to 13 are set; the rest stay false.
        /// </summary>
        private Util.ByteArray AuxOutFlags4_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();
            BitArray tearOrder = new BitArray(64, false);
            // Only bits 0 and 1 of the mode are read below, so a mode value above 3 loses its
            // higher bits.
            BitArray shType = new BitArray(new int[]
            {
                (int) Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode
            });


            // Two-bit fields go in high bit first: a mode of 2 (binary 10) sets index 0 to true
            // and index 1 to false.
            tearOrder.Set(0, shType[1]);
            tearOrder.Set(1, shType[0]);
            tearOrder.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);
            tearOrder.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            tearOrder.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            tearOrder.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            tearOrder.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            tearOrder.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            tearOrder.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            tearOrder.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);
            tearOrder.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            tearOrder.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            tearOrder.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            tearOrder.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);

            // The bytes come from FromReverseBitArray, so the index numbers here count in that
            // helper's bit order and not in the order BitArray.CopyTo would use.
            var bytes = tearOrder.FromReverseBitArray();
            buffer.Add(bytes);
            return buffer;
        }
        /// <summary>
        /// Packs the traction control flags into indexes 0 to 27 of a 64-bit array; three-bit enum
        /// fields are written high bit first, like the two-bit fields elsewhere in this class.
        /// </summary>
        private Util.ByteArray TractionCtrlFlags_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();
            BitArray tearOrder = new BitArray(64, false);
            BitArray shType;


            tearOrder.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);

            // A fresh BitArray is built for each enum, and only bits 0 to 2 are read. An
            // Activation_Mode of 5 (binary 101) therefore sets indexes 1 and 3 and clears index 2.
            shType = new BitArray(new int[] { (int)Ajuste.Config.TractionCtrlFlags.Activation_Mode });
            tearOrder.Set(1, shType[2]);
            tearOrder.Set(2, shType[1]);
            tearOrder.Set(3, shType[0]);
            tearOrder.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);

            tearOrder.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            tearOrder.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            tearOrder.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);

            // Initialization_Mode keeps only two bits, so values from 0 to 3 are the only ones
            // that survive.
            shType = new BitArray(new int[] { (int)Ajuste.Config.TractionCtrlFlags.Initialization_Mode });
            tearOrder.Set(8, shType[1]);
            tearOrder.Set(9, shType[0]);

            shType = new BitArray(new int[] { (int)Ajuste.Config.TractionCtrlFlags.Selection_Mode });
            tearOrder.Set(10, shType[2]);
            tearOrder.Set(11, shType[1]);
            tearOrder.Set(12, shType[0]);
            tearOrder.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            tearOrder.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            tearOrder.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            tearOrder.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            tearOrder.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            tearOrder.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            tearOrder.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            tearOrder.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);

            shType = new BitArray(new int[] { (int)Ajuste.Config.TractionCtrlFlags.Control_Mode });
            tearOrder.Set(21, shType[2]);
            tearOrder.Set(22, shType[1]);
            tearOrder.Set(23, shType[0]);

            tearOrder.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            tearOrder.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            tearOrder.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);

            tearOrder.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);

            var bytes = tearOrder.FromReverseBitArray();
            buffer.Add(bytes);
            return buffer;
        }
        /// <summary>
        /// Packs one generic output's settings into a 16-bit array. Indexes 0 to 11 are used and 12
        /// to 15 stay false. The output is taken as a parameter instead of being read from Ajuste,
        /// so one method serves every generic output.
        /// </summary>
        private Util.ByteArray GenericOutput_GetBuffer(FTManager_Bll.FTAdjust.Configuration.FlagsType.GenericOutputFlagsType genericOutput)
        {
            Util.ByteArray buffer = new Util.ByteArray();
            BitArray tearOrder = new BitArray(16, false);
            BitArray shType;

            tearOrder.Set(0, genericOutput.Enabled);

            shType = new BitArray(new int[] { (int)genericOutput.ActivationMode });
            // ActivationMode, InputSource and OutputMode each take three bits, high bit first. An
            // InputSource of 6 (binary 110) gives true, true, false at indexes 4, 5 and 6.
            tearOrder.Set(1, shType[2]);
            tearOrder.Set(2, shType[1]);
            tearOrder.Set(3, shType[0]);

            shType = new BitArray(new int[] { (int)genericOutput.InputSource });
            tearOrder.Set(4, shType[2]);
            tearOrder.Set(5, shType[1]);
            tearOrder.Set(6, shType[0]);
            tearOrder.Set(7, genericOutput.InputInverted);

            shType = new BitArray(new int[] { (int)genericOutput.OutputMode });
            tearOrder.Set(8, shType[2]);
            tearOrder.Set(9, shType[1]);
            tearOrder.Set(10, shType[0]);
            tearOrder.Set(11, genericOutput.OutputInverted);


            var bytes = tearOrder.FromReverseBitArray();
            buffer.Add(bytes);

            return buffer;
        }
        /// <summary>
        /// Writes an output sensor as its function and mode, each as an unsigned 16-bit value,
        /// followed by its PWM time base added as it is.
        /// </summary>
        private Util.ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            Util.ByteArray buffer = new Util.ByteArray();

            // Convert.ToUInt16 throws OverflowException when the value is negative or above 65535.
            buffer.Add( Convert.ToUInt16(outSensor.OutputFunction) );
            buffer.Add( Convert.ToUInt16(outSensor.OutputMode) );
            buffer.Add( outSensor.PWMTimeBase );

            return buffer;
        }
        /// <summary>
        /// Serializes one input sensor in a fixed field order. Scalars, a packed channel-config
        /// word, the linearization table, fixed-width text fields and the filter and calibration
        /// values follow one another, so changing the order changes the layout the reader expects.
        /// </summary>
        private Util.ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            Util.ByteArray buffer = new Util.ByteArray();

            // Changes the caller's sensor: a table size of 0 is stored back as 1 before anything
            // is written, so the size written at the next step is never 0.
            if (inSensor.LineaTableSize == 0) inSensor.LineaTableSize = 1;

            buffer.Add( Convert.ToUInt16(inSensor.SensorType) );
            buffer.Add( Convert.ToUInt16(inSensor.MeasureType) );
            buffer.Add( Convert.ToInt16(inSensor.OffSet) );
            // The channel-config flags sit between OffSet and Maximum, not at the start of the
            // record.
            buffer.Add( ChConfig_GetBuffer(inSensor) );
            buffer.Add( Convert.ToInt16(inSensor.Maximum) );
            buffer.Add( Convert.ToInt16(inSensor.Minimum) );
            // The table always fills IN_SENSOR_SIZE entries per column, whatever its size field
            // says; the size itself follows as a separate word.
            buffer.Add( LineaTable_GetBuffer(inSensor) );
            buffer.Add( Convert.ToUInt16(inSensor.LineaTableSize) );
            buffer.Add( Convert.ToByte(inSensor.AvrgPoints) );
            buffer.Add( Convert.ToByte(inSensor.DeltaPercentSamples) );
            buffer.Add( Convert.ToUInt16(inSensor.DigitalTriggerHi) );
            buffer.Add( Convert.ToUInt16(inSensor.DigitalTriggerLo) );
            buffer.Add( Convert.ToUInt32(inSensor.DigitalFrequency) );
            buffer.Add( Convert.ToUInt16(inSensor.DigitalConfig) );

            // Text fields are passed to ToFixedArrayBytes with widths 3, 21 and 8, so each takes a
            // set slot in the record.
            buffer.Add( FTManager_Bll.Util.Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3)  );
            buffer.Add( FTManager_Bll.Util.Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21) );
            buffer.Add( FTManager_Bll.Util.Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8) );
            buffer.Add( Convert.ToUInt16(inSensor.SensorDivider) );
            buffer.Add( Convert.ToInt16(inSensor.DigFilterFc) );
            // Q is scaled by 100 before conversion: 0.75 becomes 75. Convert.ToInt16 rounds to the
            // nearest integer, with ties going to the even one, and throws when the result is
            // outside the short range.
            buffer.Add( Convert.ToInt16(inSensor.DigFilterQ / 0.01) );
            buffer.Add( Convert.ToInt16(inSensor.CalibrationConstant) );
            buffer.Add( inSensor.Vago_01 );

            return buffer;
        }
        /// <summary>
        /// Packs the channel configuration into a 16-bit array using indexes 0 to 10. ChMode and
        /// ChOffSet each take two bits, high bit first.
        /// </summary>
        private Util.ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            Util.ByteArray buffer = new Util.ByteArray();
            BitArray tearOrder = new BitArray(16, false);
            BitArray shType;

            // The enum is cast to a byte, so the BitArray holds 8 bits, and only the two lowest
            // are used.
            shType = new BitArray(new byte[] { (byte)inSensor.ChConfig.ChMode });

            tearOrder.Set(0, shType[1]);
            tearOrder.Set(1, shType[0]);

            tearOrder.Set(2, inSensor.ChConfig.LineaTableEnabled);

            shType = new BitArray(new byte[] { (byte)inSensor.ChConfig.ChOffSet });
            tearOrder.Set(3, shType[1]);
            tearOrder.Set(4, shType[0]);

            tearOrder.Set(5, inSensor.ChConfig.MaxMinEnabled);
            tearOrder.Set(6, inSensor.ChConfig.PercentMode);
            tearOrder.Set(7, inSensor.ChConfig.PuSel);
            tearOrder.Set(8, inSensor.ChConfig.DigitalInverted);
            tearOrder.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            tearOrder.Set(10, inSensor.ChConfig.Calibrated);


            var bytes = tearOrder.FromReverseBitArray();
            buffer.Add(bytes);

            return buffer;
        }
        /// <summary>
        /// Writes the linearization table as two parallel columns: every tension first, then every
        /// value, instead of interleaved pairs.
        /// </summary>
        private Util.ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            Util.ByteArray buffer = new Util.ByteArray();

            // Convert.ToUInt16 and Convert.ToInt16 throw on out-of-range entries, such as a
            // negative tension.
            ushort[] tension = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            short[]  value   = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Array.Resize pads with zeros or drops entries at the end to reach IN_SENSOR_SIZE.
            // With 3 points and a larger size, three tensions are followed by zeros, and the value
            // column follows the same pattern.
            Array.Resize(ref tension, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref value,   InSensorLineaTable.IN_SENSOR_SIZE);

            buffer.Add(tension);
            buffer.Add(value);

            return buffer;
        }
        /// <summary>
        /// Builds the interface block: a flag word, ten 16-bit settings, every main dash item in
        /// array order, then demo time, a 4-wide fuel-flow unit string and the dash quantity.
        /// </summary>
        private Util.ByteArray InterfaceGetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();

            buffer.Add( InterfaceFlags_GetBuffer() );
            buffer.Add( Convert.ToInt16( Ajuste.Interface.BuzzerVolume_Interface ) );
            buffer.Add( Convert.ToInt16( Ajuste.Interface.BuzzerVolume_Alertas ) );
            buffer.Add( Convert.ToInt16( Ajuste.Interface.BackLight_Day ) );
            buffer.Add( Convert.ToInt16( Ajuste.Interface.BackLight_Night ) );
            buffer.Add( Convert.ToInt16( Ajuste.Interface.UnitPress ) );
            buffer.Add( Convert.ToInt16( Ajuste.Interface.UnitTemp ) );
            buffer.Add( Convert.ToInt16( Ajuste.Interface.UnitLambda ) );
            buffer.Add( Convert.ToInt16( Ajuste.Interface.UnitSpeed ) );
            buffer.Add( Convert.ToInt16( Ajuste.Interface.StartScreen ) );
            buffer.Add( Convert.ToInt16( Ajuste.Interface.DashRPM_BarLimit ) );

            // The loop writes as many items as the array holds. Dash_Qtty is written on its own
            // after them and is not checked against this count.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                buffer.Add( DashItem_GetBuffer( Ajuste.Interface.DashItems[i] ) );

            buffer.Add( Convert.ToInt16( Ajuste.Interface.DemoTime ) );
            buffer.Add( Util.Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4) );
            buffer.Add( Convert.ToInt16( Ajuste.Interface.Dash_Qtty ) );

            return buffer;
        }
        /// <summary>
        /// Packs the interface flags into a 32-bit array that uses indexes 0 to 13.
        /// </summary>
        private Util.ByteArray InterfaceFlags_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();
            BitArray tearOrder = new BitArray(32, false);

            BitArray bkType      = new BitArray(new int[] { (int)Ajuste.Interface.InterfaceFlags.BuzzerMode });
            BitArray BackLighType = new BitArray(new int[] { (int)Ajuste.Interface.InterfaceFlags.BackLightMode });

            // BuzzerMode takes two bits, high bit first, at indexes 0 and 1. Indexes 2 and 3 are
            // never set and stay false.
            tearOrder.Set( 0, bkType[1]);
            tearOrder.Set( 1, bkType[0]);
            tearOrder.Set( 4, Ajuste.Interface.InterfaceFlags.WizardExec);
            tearOrder.Set( 5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            tearOrder.Set( 6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            tearOrder.Set( 7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            tearOrder.Set( 8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);
            // BackLightMode takes three bits, high bit first: a value of 4 (binary 100) sets index
            // 9 only.
            tearOrder.Set( 9, BackLighType[2]);
            tearOrder.Set(10, BackLighType[1]);
            tearOrder.Set(11, BackLighType[0]);
            tearOrder.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            tearOrder.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);


            var bytes = tearOrder.FromReverseBitArray();
            buffer.Add(bytes);

            return buffer;
        }
        /// <summary>
        /// Writes one dash item as eleven 16-bit values in a fixed order. Row, column, the minimum
        /// and maximum values, the alarm limits and the caution value are signed; the type fields
        /// are unsigned.
        /// </summary>
        private Util.ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            Util.ByteArray buffer = new Util.ByteArray();
            
            buffer.Add( Convert.ToInt16(interfaceDashItem.Row) );
            buffer.Add( Convert.ToInt16(interfaceDashItem.Column) );
            buffer.Add( Convert.ToUInt16(interfaceDashItem.ComponentType) );
            buffer.Add( Convert.ToUInt16(interfaceDashItem.DashItem) );
            // A constant zero word keeps the fifth slot of the record, between DashItem and
            // ExibMin.
            buffer.Add( Convert.ToUInt16(0x00) );
            buffer.Add( Convert.ToInt16(interfaceDashItem.ExibMin) );
            buffer.Add( Convert.ToInt16(interfaceDashItem.ExibMax) );
            buffer.Add( Convert.ToUInt16(interfaceDashItem.AlarmType) );
            buffer.Add( Convert.ToInt16(interfaceDashItem.AlarmMin) );
            buffer.Add( Convert.ToInt16(interfaceDashItem.AlarmMax) );
            buffer.Add( Convert.ToInt16(interfaceDashItem.CautionValue) );

            return buffer;
        }
        /// <summary>
        /// Writes every item of the first secondary dash in array order, using the same per-item
        /// layout as the main dash. An exception from any item leaves the method, and no partial
        /// buffer is returned.
        /// </summary>
        private Util.ByteArray DashSecondary_1_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch (Exception ex) { throw ex; }
            return buffer;
        }
        /// <summary>
        /// Same layout as the first secondary dash, read from the second secondary array.
        /// </summary>
        private Util.ByteArray DashSecondary_2_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
            }
            catch (Exception ex) { throw ex; }
            return buffer;
        }
        /// <summary>
        /// Same layout again, read from the third secondary array.
        /// </summary>
        private Util.ByteArray DashSecondary_3_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
            }
            catch (Exception ex) { throw ex; }
            return buffer;
        }

        /// <summary>
        /// Builds the CAN block in a set order: the mode flags, alarm flags, the data-ID enable
        /// bits, two EGT channel groups, the keypad channels, the GMLan enable bits and finally the
        /// OEM vehicle as an unsigned 16-bit value.
        /// </summary>
        private Util.ByteArray CanSettingsGetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();

            buffer.Add( CanFlags_GetBuffer() );
            buffer.Add( CanAlarmFlags_GetBuffer() );
            buffer.Add( CanDataID_EN_GetBuffer() );
            buffer.Add( CanEgt_A_Channels_GetBuffer() );
            buffer.Add( CanEgt_B_Channels_GetBuffer() );
            buffer.Add( CanKeyPadChannels_GetBuffer() );
            buffer.Add( CanGMLan_EN_GetBuffer() );
            buffer.Add( Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle) );

            return buffer;
        }
        /// <summary>
        /// Packs both CAN buses into 16 bits. Bus B takes indexes 3 to 7 and bus A takes 11 to 15,
        /// with a broadcast bit, an enable bit and a three-bit mode for each.
        /// </summary>
        private Util.ByteArray CanFlags_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();
            BitArray tearOrder = new BitArray(16, false);
            BitArray shType ; 

            // Indexes 0 to 2, and 8 to 10 further down, are written false on purpose so that each
            // bus's fields stay at fixed positions.
            tearOrder.Set(0, false);
            tearOrder.Set(1, false);
            tearOrder.Set(2, false);

            tearOrder.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);

            tearOrder.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);

            // Mode is written high bit first: a CAN_B_Mode of 3 (binary 011) gives false, true,
            // true at indexes 5, 6 and 7.
            shType = new BitArray(new int[] { (int)Ajuste.CanConfig.CanFlags.CAN_B_Mode });
            tearOrder.Set(5, shType[2]);
            tearOrder.Set(6, shType[1]);
            tearOrder.Set(7, shType[0]);

            tearOrder.Set(8, false);
            tearOrder.Set(9, false);
            tearOrder.Set(10, false);

            tearOrder.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);


            tearOrder.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);

            shType = new BitArray(new int[] { (int)Ajuste.CanConfig.CanFlags.CAN_A_Mode });
            tearOrder.Set(13, shType[2]);
            tearOrder.Set(14, shType[1]);
            tearOrder.Set(15, shType[0]);


            var bytes = tearOrder.FromReverseBitArray();
            buffer.Add(bytes);

            return buffer;
        }
        /// <summary>
        /// Convert the can_DataID_EN list to a Bytearray
        /// </summary>
        /// <returns></returns>
        private Util.ByteArray CanDataID_EN_GetBuffer()
        {
            // Unlike the flag words, these bits go to bytes through BitArray.CopyTo, which puts
            // index 0 in the lowest bit of the first byte; FromReverseBitArray is not used here.
            Util.ByteArray buffer = new Util.ByteArray();
            BitArray tearOrder = new BitArray(FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE, false);
            // CanDataID_EN must have at least CANDATAID_EN_SIZE entries, or the indexer throws.
            for (int i = 0; i < FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE; i++)
            {
                tearOrder[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            // The array holds CANDATAID_EN_SIZE / 8 bytes. CopyTo throws when that is too short,
            // so the size must be a multiple of 8; 64 bits, for example, give 8 bytes.
            byte[] bytes = new byte[FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE / 8];
            tearOrder.CopyTo(bytes, 0);

            buffer.Add(bytes);

            return buffer;
        }
        /// <summary>
        /// Convert the CanGMLan_EN list to a Bytearray
        /// </summary>
        /// <returns></returns>
        private Util.ByteArray CanGMLan_EN_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();
            // The GMLan bits are sized by the same CANDATAID_EN_SIZE constant as the data-ID bits
            // and are copied the same way.
            BitArray tearOrder = new BitArray(FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE; i++)
            {
                // CanGMLan_EN must have at least CANDATAID_EN_SIZE entries, or the indexer throws.
                tearOrder[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }

            byte[] bytes = new byte[FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE / 8];
            tearOrder.CopyTo(bytes, 0);

            buffer.Add(bytes);

            return buffer;
        }
        /// <summary>
        /// Convert the CanEgt_A_Channels to a Bytearray
        /// </summary>
        /// <returns></returns>
        private Util.ByteArray CanEgt_A_Channels_GetBuffer()
        {
            // Eight unsigned 16-bit channel values, written from channel 1 to channel 8; a
            // negative value makes Convert.ToUInt16 throw.
            Util.ByteArray buffer = new Util.ByteArray();

            buffer.Add( Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1) );
            buffer.Add( Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2) );
            buffer.Add( Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3) );
            buffer.Add( Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4) );
            buffer.Add( Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5) );
            buffer.Add( Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6) );
            buffer.Add( Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7) );
            buffer.Add( Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8) );


            return buffer;
        }
        /// <summary>
        /// Convert the CanEgt_B_Channels to a Bytearray
        /// </summary>
        /// <returns></returns>
        private Util.ByteArray CanEgt_B_Channels_GetBuffer()
        {
            // Same eight-word layout as group A, read from group B.
            Util.ByteArray buffer = new Util.ByteArray();

            buffer.Add( Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1) );
            buffer.Add( Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2) );
            buffer.Add( Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3) );
            buffer.Add( Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4) );
            buffer.Add( Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5) );
            buffer.Add( Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6) );
            buffer.Add( Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7) );
            buffer.Add( Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8) );

            return buffer;
        }
        /// <summary>
        /// Convert the CanKeyPad_8_Channels to a Bytearray
        /// </summary>
        /// <returns></returns>
        private Util.ByteArray CanKeyPadChannels_GetBuffer()
        {
            // Same eight-word layout as the EGT groups, read from the keypad channels.
            Util.ByteArray buffer = new Util.ByteArray();

            buffer.Add( Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1) );
            buffer.Add( Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2) );
            buffer.Add( Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3) );
            buffer.Add( Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4) );
            buffer.Add( Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5) );
            buffer.Add( Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6) );
            buffer.Add( Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7) );
            buffer.Add( Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8) );

            return buffer;
        }
        /// <summary>
        /// Packs five alarm enable bits into indexes 0 to 4 of a 16-bit array; indexes 5 to 15 stay
        /// false.
        /// </summary>
        private Util.ByteArray CanAlarmFlags_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();
            BitArray tearOrder = new BitArray(16, false);

            tearOrder.Set( 0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            tearOrder.Set( 1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            tearOrder.Set( 2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            tearOrder.Set( 3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            tearOrder.Set( 4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            var bytes = tearOrder.FromReverseBitArray();
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// The sensor block is just the lambda flag word followed by the EGT flag word, each
        /// produced by the same three-bit pattern.
        /// </summary>
        private Util.ByteArray SensorsSettingsGetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();

            buffer.Add( SensorLambdaFlags_GetBuffer() );
            buffer.Add( SensorEgtFlags_GetBuffer() );

            return buffer;
        }
        /// <summary>
        /// Cylinder, side and exhaust sensor enables go to indexes 0, 1 and 2; the rest of the 16
        /// bits stay false.
        /// </summary>
        private Util.ByteArray SensorLambdaFlags_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();
            BitArray tearOrder = new BitArray(16, false);

            tearOrder.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            tearOrder.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            tearOrder.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            var bytes = tearOrder.FromReverseBitArray();
            buffer.Add(bytes);

            return buffer;
        }
        /// <summary>
        /// Same bit positions as the lambda flags, read from the EGT flags.
        /// </summary>
        private Util.ByteArray SensorEgtFlags_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();
            BitArray tearOrder = new BitArray(16, false);

            tearOrder.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            tearOrder.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            tearOrder.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            var bytes = tearOrder.FromReverseBitArray();
            buffer.Add(bytes);

            return buffer;
        }



        /// <summary>
        /// Builds the datalogger block: the flag word, five 16-bit settings, then channel ID and
        /// clock-divider pairs padded out to the channel capacity.
        /// </summary>
        private Util.ByteArray DataloggerGetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();

            buffer.Add( DataloggerFlags_GetBuffer() );
            buffer.Add( Convert.ToUInt16(Ajuste.Datalogger.RPM_Start) );
            buffer.Add( Convert.ToUInt16(Ajuste.Datalogger.SampleRate) );
            buffer.Add( Convert.ToUInt16(Ajuste.Datalogger.Speed_Start) );
            // The timeout is scaled by 100: 1.5 becomes 150. Convert.ToUInt16 rounds to the
            // nearest integer and throws on negative results.
            buffer.Add( Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01) );
            // A zero word fills the slot between the timeout and the channel count.
            buffer.Add( Convert.ToUInt16(0) ); //  PositionReference
            // ChannelCount is written as stored and is not derived from Channels.Count.
            buffer.Add( Convert.ToUInt16(Ajuste.Datalogger.ChannelCount) );

            // Each channel is written as an ID word followed by a clock-divider word.
            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }
            // Pads with default channel items until the capacity is reached: with 10 channels and
            // capacity C, C minus 10 default pairs are added. When Channels.Count is above the
            // capacity the loop does not run, and every channel has already been written.
            for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_128 - Ajuste.Datalogger.Channels.Count; i++)
            {
                buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }


            return buffer;
        }
        /// <summary>
        /// Packs the datalogger flags into indexes 0 to 9 of a 16-bit array.
        /// </summary>
        private Util.ByteArray DataloggerFlags_GetBuffer()
        {
            Util.ByteArray buffer = new Util.ByteArray();
            BitArray tearOrder = new BitArray(16, false);
            BitArray shType;

            tearOrder.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            tearOrder.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            tearOrder.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            tearOrder.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            // Only the Speed start reference sets this bit; every other Auto_Reference value
            // writes false.
            tearOrder.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);

            // StartMode keeps two bits, high bit first: a value of 1 (binary 01) gives false at
            // index 5 and true at index 6.
            shType = new BitArray(new int[] { (int)Ajuste.Datalogger.DataloggerFlags.StartMode });
            tearOrder.Set(5, shType[1]);
            tearOrder.Set(6, shType[0]);

            tearOrder.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            tearOrder.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
            tearOrder.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

            var bytes = tearOrder.FromReverseBitArray();
            buffer.Add(bytes);


            return buffer;
        }
    }
}
