/*
 * Unpacks raw configuration buffers into the settings held by Ajuste and into the InSensor and
 * OutSensor objects passed in. Each top-level reader walks its buffer with one int cursor passed
 * by ref, reads fixed-width fields in a fixed order, and hands fixed-size slices to helper methods
 * that start their own cursor at zero. The flag helpers expand bytes into a BitArray. They copy
 * single bits to bools, or gather a multi-bit group into a small BitArray, copy it into one byte
 * and convert that number with TryParseEnum. Because every read moves the shared cursor, the order
 * of the reads is the wire layout: moving, adding or removing one read shifts every later field.
 * Each bit-flag helper throws InvalidOperationException when the expanded bit count is below its
 * expected size.
 */
using FTManager_Bll.FTAdjust;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_133 : IConverter
    {

        #region Config
        /// <summary>
        /// Sets the injection lambda sensor flags from a flag word: one bool per cylinder, then the
        /// bank and exhaust flags.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // Uses the plain BitArray constructor, unlike the other flag helpers, which use
            // BitMisc.ToReverseBitArray. Here bit 0 is the least significant bit of the first byte
            // and bit 8 is the least significant bit of the second byte, so bit numbers in this
            // method can't be compared with those in the other helpers.
            BitArray receivedBitArray = new BitArray(buffer.ToArray());

            // The buffer must hold at least 4 bytes (32 bits), even though only bits 0 to 18 are
            // read; any bits after 18 are ignored.
            if (receivedBitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bits 0 to 15 map in order to cylinders 1 to 16.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = receivedBitArray[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = receivedBitArray[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = receivedBitArray[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = receivedBitArray[3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = receivedBitArray[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = receivedBitArray[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = receivedBitArray[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = receivedBitArray[7];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = receivedBitArray[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = receivedBitArray[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = receivedBitArray[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = receivedBitArray[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = receivedBitArray[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = receivedBitArray[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = receivedBitArray[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = receivedBitArray[15];
            // Bits 16, 17 and 18 hold the left bank, right bank and exhaust flags.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = receivedBitArray[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = receivedBitArray[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = receivedBitArray[18];
        }

        /// <summary>
        /// Sets the wastegate configuration from a flag word of at least 32 bits. Single bits
        /// become bools, and the groups of two to four bits become numbers.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            // The comment above each assignment gives the source bit indices, listed from the one
            // used as most significant down to the one used as least significant.
            BitArray receivedBitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (receivedBitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // 0___________________________________________________________________1
            Ajuste.Config.WstgtFlags.Enabled = receivedBitArray.Get(0);

            // 3_____________2________________1__________________________________4
            byte[] wstgtMode = new byte[1];
            // The first element of the new BitArray becomes the least significant bit, so received
            // bit 3 is weight 1, bit 2 is weight 2 and bit 1 is weight 4. For example, bits 3=1,
            // 2=0 and 1=1 give 1 + 4 = 5.
            BitArray modeBitArray = new BitArray(new bool[] { receivedBitArray.Get(3), receivedBitArray.Get(2), receivedBitArray.Get(1) });
            // CopyTo into a one-byte array packs the up to 8 bools into wstgtMode[0], with element
            // 0 as bit 0, so the value is always between 0 and 7 here.
            modeBitArray.CopyTo(wstgtMode, 0);
            // The packed number is converted with TryParseEnum, and the current Mode is passed as
            // the second argument.
            Ajuste.Config.WstgtFlags.Mode = Util.Extensions.TryParseEnum((int)wstgtMode[0], Ajuste.Config.WstgtFlags.Mode);

            // 4__________________________________________________________________2
            Ajuste.Config.WstgtFlags.MinTPS_En = receivedBitArray.Get(4);

            // 5__________________________________________________________________3
            Ajuste.Config.WstgtFlags.MinMAP_En = receivedBitArray.Get(5);

            // 6__________________________________________________________________4
            Ajuste.Config.WstgtFlags.BoostPlus_En = receivedBitArray.Get(6);

            // 7___________________________________________________________________5
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = receivedBitArray.Get(7);

            // 8___________________________________________________________________6
            Ajuste.Config.WstgtFlags.InvertOutputs = receivedBitArray.Get(8);

            // 9___________________________________________________________________7
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = receivedBitArray.Get(9);

            // 11_________________10_____________________________________________8
            byte[] systemPressure = new byte[1];
            // Two-bit group in which received bit 11 is weight 1 and bit 10 is weight 2. For
            // example, bit 11 = 0 and bit 10 = 1 give 2.
            BitArray systemPressreBitArray = new BitArray(new bool[] { receivedBitArray.Get(11), receivedBitArray.Get(10) });
            systemPressreBitArray.CopyTo(systemPressure, 0);
            Ajuste.Config.WstgtFlags.SystemPressure = Util.Extensions.TryParseEnum((int)systemPressure[0], Ajuste.Config.WstgtFlags.SystemPressure);

            // 13________________12_________________________________________________9
            byte[] _valveType = new byte[1];
            // Same two-bit packing for the valve type: bit 13 is weight 1 and bit 12 is weight 2,
            // giving 0 to 3.
            BitArray valveTypeBitArray = new BitArray(new bool[] { receivedBitArray.Get(13), receivedBitArray.Get(12) });
            valveTypeBitArray.CopyTo(_valveType, 0);
            Ajuste.Config.WstgtFlags.ValveType = Util.Extensions.TryParseEnum((int)_valveType[0], Ajuste.Config.WstgtFlags.ValveType);

            // 15_______________14__________________________________________________10
            byte[] _valveSpeed = new byte[1];
            // Same two-bit packing for the valve speed: bit 15 is weight 1 and bit 14 is weight 2.
            BitArray valveSpeedBitArray = new BitArray(new bool[] { receivedBitArray.Get(15), receivedBitArray.Get(14) });
            valveSpeedBitArray.CopyTo(_valveSpeed, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = Util.Extensions.TryParseEnum((int)_valveSpeed[0], Ajuste.Config.WstgtFlags.ValveSpeed);

            // 19___18___17___16_________________________________________________11___
            byte[] controlReaction = new byte[1];
            // Four-bit group with bit 19 as weight 1, 18 as 2, 17 as 4 and 16 as 8, giving 0 to
            // 15. For example, bits 19 and 16 set give 1 + 8 = 9.
            BitArray controlReactionBitArray = new BitArray(new bool[] { receivedBitArray.Get(19), receivedBitArray.Get(18), receivedBitArray.Get(17), receivedBitArray.Get(16) });
            controlReactionBitArray.CopyTo(controlReaction, 0);
            // ControlReaction keeps the raw 0 to 15 number; no enum conversion is applied.
            Ajuste.Config.WstgtFlags.ControlReaction = controlReaction[0];

            // 20__________________________________________________________________12
            Ajuste.Config.WstgtFlags.ControlType = receivedBitArray.Get(20) ? ControlTypeEnum.PID : ControlTypeEnum.Aproximacao;

            // 21__________________________________________________________________13
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = receivedBitArray.Get(21);

            // 22__________________________________________________________________14
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = receivedBitArray.Get(22);
        }
        #endregion

        #region I/O
        /// <summary>
        /// Fills an output sensor from its buffer: two enum codes (the function, then the mode),
        /// then the PWM time base.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                // One cursor drives all three reads, so OutputMode is read from where
                // OutputFunction ended.
                int i = 0;
                outSensor.OutputFunction = Util.Extensions.TryParseEnum(buffer.ToUShort(ref i), outSensor.OutputFunction);
                outSensor.OutputMode = Util.Extensions.TryParseEnum(buffer.ToUShort(ref i), outSensor.OutputMode);
                // PWMTimeBase is read as a 32-bit integer straight after the two unsigned short
                // codes.
                outSensor.PWMTimeBase = buffer.ToInt32(ref i);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fills an input sensor from one buffer in a fixed order: type codes, offset, channel
        /// flags, limits, linearisation table, averaging, digital trigger settings, three text
        /// fields, then filter and calibration numbers.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            int i = 0;
            try
            {
                inSensor.SensorType = Util.Extensions.TryParseEnum(buffer.ToUShort(ref i), inSensor.SensorType);
                inSensor.MeasureType = Util.Extensions.TryParseEnum(buffer.ToUShort(ref i), inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref i);
                // The next 2 bytes are a channel flag word, parsed by ChConfig_SetData.
                // SubArrayFromRefIdx moves i past them, so Maximum is read from the bytes that
                // follow.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref i, 2));
                inSensor.Maximum = buffer.ToShort(ref i);
                inSensor.Minimum = buffer.ToShort(ref i);
                // A 128-byte slice holds the linearisation table, and LineaTableSize comes after
                // it.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref i, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref i);
                // AvrgPoints and DeltaPercentSamples are single bytes. The post-increment moves
                // the cursor by one for each.
                inSensor.AvrgPoints = buffer[i++];
                inSensor.DeltaPercentSamples = buffer[i++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref i);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref i);
                inSensor.DigitalFrequency = buffer.ToUInt32(ref i);
                inSensor.DigitalConfig = Util.Extensions.TryParseEnum(buffer.ToUShort(ref i), inSensor.DigitalConfig);
                // Text fields have fixed widths of 3, 21 and 8 bytes. After decoding, every NUL
                // character is removed, so zero padding disappears and shorter text keeps only its
                // characters.
                inSensor.SensorUnit =
                    Util.Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription =
                    Util.Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc =
                    Util.Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref i);
                // The filter cut-off and calibration constant are signed whole numbers stored as
                // doubles without scaling.
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref i));
                // Q is sent in hundredths: a raw 150 becomes 1.5, and a raw -20 becomes -0.2.
                inSensor.DigFilterQ = (Convert.ToDouble(buffer.ToShort(ref i)) * 0.01d);
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref i));
                inSensor.Vago_01 = buffer.ToUShort(ref i);

                // Runs after every field is read, so a zero divider from the buffer is stored as 1
                // and never as 0.
                if (inSensor.SensorDivider == 0)
                    inSensor.SensorDivider = 1;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Decodes an input channel's flag word of at least 16 bits into its mode, offset selection
        /// and enable bits. Bits above 10 are ignored.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            BitArray receivedBitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (receivedBitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // 1_____________0_______________________________________________________0
            byte[] _ChMode = new byte[1];
            // Bit 1 is weight 1 and bit 0 is weight 2. For example, bit 1 = 1 and bit 0 = 0 give
            // mode value 1.
            BitArray ChModeBitArray = new BitArray(new bool[] { receivedBitArray.Get(1), receivedBitArray.Get(0) });
            ChModeBitArray.CopyTo(_ChMode, 0);
            inSensor.ChConfig.ChMode = Util.Extensions.TryParseEnum((int)_ChMode[0], inSensor.ChConfig.ChMode);

            // 2___________________________________________________________________1
            inSensor.ChConfig.LineaTableEnabled = receivedBitArray[2];

            // 4_____________3_______________________________________________________2
            byte[] _ChOffSet = new byte[1];
            // Same two-bit packing for the channel offset: bit 4 is weight 1 and bit 3 is weight
            // 2, giving 0 to 3.
            BitArray ChOffSetBitArray = new BitArray(new bool[] { receivedBitArray.Get(4), receivedBitArray.Get(3) });
            ChOffSetBitArray.CopyTo(_ChOffSet, 0);
            inSensor.ChConfig.ChOffSet = Util.Extensions.TryParseEnum((int)_ChOffSet[0], inSensor.ChConfig.ChOffSet);

            // 5__________________________________________________________________3
            inSensor.ChConfig.MaxMinEnabled = receivedBitArray[5];

            // 6__________________________________________________________________4
            inSensor.ChConfig.PercentMode = receivedBitArray[6];

            // 7__________________________________________________________________5
            inSensor.ChConfig.PuSel = receivedBitArray[7];

            // 8__________________________________________________________________6
            inSensor.ChConfig.DigitalInverted = receivedBitArray[8];

            // 9__________________________________________________________________7
            inSensor.ChConfig.DigitalFilter_EN = receivedBitArray[9];

            // 10_________________________________________________________________8
            inSensor.ChConfig.Calibrated = receivedBitArray[10];
        }

        /// <summary>
        /// Rebuilds the sensor's linearisation table from a slice laid out as all X values followed
        /// by all Y values, with IN_SENSOR_SIZE of each.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Clearing first means the table holds exactly IN_SENSOR_SIZE points from this buffer,
            // and never points from an earlier load.
            inSensor.LineaTable.Tabela.Clear();

            int index = 0;

            //lê todos os valores de x
            System.Collections.Generic.List<double> listaX = new System.Collections.Generic.List<double>();
            // X values are read as unsigned numbers, so they cannot be negative.
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                listaX.Add(Convert.ToDouble(buffer.ToUShort(ref index)));
            }

            //lê todos os valores de y, e constroi a lista de objetos InSensorLineaItem, com x e y
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // Y values are signed, and each is paired with the X at the same position. The
                // first Y starts only after the last X, not straight after its own X.
                InSensorLineaItem item = new InSensorLineaItem(listaX[i], Convert.ToDouble(buffer.ToShort(ref index)));
                inSensor.LineaTable.Tabela.Add(item);
            }
        }
        #endregion

        #region Interface
        /// <summary>
        /// Fills the dash interface settings. The order is: a 4-byte flag word, eleven signed
        /// settings, one fixed-size block per existing dash item, the demo time, and a 4-byte fuel
        /// flow unit text.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int index = 0;
                // The flag word comes first; InterfaceFlags_SetData needs these 4 bytes to give at
                // least 32 bits.
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));
                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref index);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref index);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref index);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref index);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref index);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref index);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref index);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref index);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref index);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref index);
                // The number of dash blocks read comes from the length of the existing DashItems
                // array, not from the buffer. Each block uses InterfaceDashItem.SIZE_BYTES bytes,
                // so DemoTime's position depends on that length.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref index, InterfaceDashItem.SIZE_BYTES));
                }
                Ajuste.Interface.DemoTime = buffer.ToShort(ref index);
                // The fuel flow unit is a fixed 4-byte text with its NUL padding removed.
                Ajuste.Interface.FuelFlowUnit = Util.Strings.GetString(buffer.SubArrayFromRefIdx(ref index, 4).ToArray()).Replace("\0", "");

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fills one dash item from its own slice: position, component and item codes, a measure
        /// code, display range, alarm type, alarm limits and caution value.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int index = 0;

            interfaceDashItem.Row = buffer.ToShort(ref index);
            interfaceDashItem.Column = buffer.ToShort(ref index);
            interfaceDashItem.ComponentType = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), interfaceDashItem.DashItem);
            // This read moves index past the measure code, so ExibMin and the fields after it are
            // read from the right place.
            var intMeasureType = (int)buffer.ToUShort(ref index);
            interfaceDashItem.ExibMin = buffer.ToShort(ref index);
            interfaceDashItem.ExibMax = buffer.ToShort(ref index);
            interfaceDashItem.AlarmType = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref index);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref index);
            interfaceDashItem.CautionValue = buffer.ToShort(ref index);
        }

        /// <summary>
        /// Decodes the interface flag word. Bits 0 and 1 form the buzzer mode, bit 2 picks night
        /// (set) or day (clear) backlight, and bits 4 to 8 are single flags. Bit 3 and bits above 8
        /// are not read.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray receivedBitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (receivedBitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // 1_0__________________________________________________________________0
            byte[] _buzzerMode = new byte[1];
            // Bit 1 is weight 1 and bit 0 is weight 2. For example, bit 1 = 0 and bit 0 = 1 give
            // buzzer mode value 2.
            BitArray buzzerModeBitArray = new BitArray(new bool[] { receivedBitArray.Get(1), receivedBitArray.Get(0) });
            buzzerModeBitArray.CopyTo(_buzzerMode, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = Util.Extensions.TryParseEnum((int)_buzzerMode[0], Ajuste.Interface.InterfaceFlags.BuzzerMode);

            // 2___________________________________________________________________2
            Ajuste.Interface.InterfaceFlags.BackLightMode = receivedBitArray[2] ? InterfaceFlagsType.BackLightModeEnum.Night : InterfaceFlagsType.BackLightModeEnum.Day;

            // 4___________________________________________________________________3
            Ajuste.Interface.InterfaceFlags.WizardExec = receivedBitArray[4];

            // 5___________________________________________________________________4
            Ajuste.Interface.InterfaceFlags.TpsCalExec = receivedBitArray[5];

            // 6___________________________________________________________________5
            Ajuste.Interface.InterfaceFlags.Demo_EN = receivedBitArray[6];

            // 7___________________________________________________________________6
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = receivedBitArray[7];

            // 8___________________________________________________________________7
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = receivedBitArray[8];
        }
        #endregion

        #region CAN
        /// <summary>
        /// Fills the CAN settings. The order is: the CAN A mode, a 2-byte alarm flag word, a
        /// 128-byte data ID enable bitmap, then 16 bytes each for the EGT A and EGT B channel maps.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int i = 0;
                // The CAN A mode is read with ToShort, so it is a signed value, while the other
                // enum codes in this file are read unsigned.
                Ajuste.CanConfig.CanFlags.CAN_A_Mode = Util.Extensions.TryParseEnum(buffer.ToShort(ref i), Ajuste.CanConfig.CanFlags.CAN_A_Mode);
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref i, 128));
                CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 16));
                CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 16));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Expands the data ID enable bitmap into one bool per bit with the plain BitArray
        /// constructor. Bit 0 is the least significant bit of the first byte, and the 128-byte
        /// slice from CanSettingsSetData gives 1024 bits.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            BitArray receivedBitArray = new BitArray(buffer.ToArray());

            // The slice must give at least CanSettings.CANDATAID_EN_SIZE bits.
            if (receivedBitArray.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Copies every expanded bit in order, so CanDataID_EN[i] matches bit i of the bitmap.
            for (int i = 0; i < receivedBitArray.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = receivedBitArray[i];
            }
        }

        /// <summary>
        /// Decodes the CAN alarm flag word of at least 16 bits. Only bits 0 to 4 are used, each as
        /// one device's alarm enable.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray receivedBitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (receivedBitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = receivedBitArray[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = receivedBitArray[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = receivedBitArray[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = receivedBitArray[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = receivedBitArray[4];
        }

        /// <summary>
        /// Reads eight unsigned enum codes in order into EGT A channels 1 to 8, using the 16-byte
        /// slice. There is no size check here.
        /// </summary>
        private void CanEgt_A_Channels_SetData(ByteArray buffer)
        {
            int i = 0;
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same layout as the EGT A reader, applied to the EGT B channels.
        /// </summary>
        private void CanEgt_B_Channels_SetData(ByteArray buffer)
        {
            int i = 0;
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }
        #endregion

        #region Sensors Settings
        /// <summary>
        /// Reads two 2-byte flag words in order: the lambda sensor flags first, then the EGT sensor
        /// flags.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int i = 0;
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes the lambda sensor flag word. Bits 0, 1 and 2 enable the cylinder, side and
        /// exhaust sensors.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            BitArray receivedBitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (receivedBitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            //0___________________________________________________________________0
            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = receivedBitArray[0];

            //1___________________________________________________________________1
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = receivedBitArray[1];

            //2___________________________________________________________________2
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = receivedBitArray[2];
        }

        /// <summary>
        /// Same bit layout as the lambda flags, applied to the EGT sensor flags.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            BitArray receivedBitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (receivedBitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            //0___________________________________________________________________0
            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = receivedBitArray[0];

            //1___________________________________________________________________1
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = receivedBitArray[1];

            //2___________________________________________________________________2
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = receivedBitArray[2];
        }
        #endregion

        #region Datalogger
        /// <summary>
        /// Fills the datalogger settings. The order is: a 2-byte flag word, start and stop
        /// settings, one more 16-bit field, the channel count, then that many two-value channel
        /// entries.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int i = 0;
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));

                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref i);
                Ajuste.Datalogger.SampleRate = Util.Extensions.TryParseEnum(buffer.ToUShort(ref i), Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref i);
                // The finish timeout is sent in hundredths: a raw 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref i) * 0.01d;

                #region Channels
                // This read moves the cursor past one 16-bit field, so ChannelCount is read from
                // the next position.
                int index = buffer.ToUShort(ref i);

                // The channel count comes from the buffer, and it also sets how many channel
                // entries the loop reads after this point.
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref i);
                // Clearing before the loop means the list ends with exactly ChannelCount entries,
                // even if it was filled before.
                Ajuste.Datalogger.Channels.Clear();
                for (int j = 0; j < Ajuste.Datalogger.ChannelCount; j++)
                {
                    var ch = new DataloggerChannelItem();
                    // Each channel entry is two unsigned values: the channel ID code, then its
                    // clock divider.
                    ch.ChannelID = Util.Extensions.TryParseEnum(buffer.ToUShort(ref i), ch.ChannelID);
                    ch.ChannelDivClock = buffer.ToUShort(ref i);
                    Ajuste.Datalogger.Channels.Add(ch);
                }
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes the datalogger flag word. Bits 0 to 3 are single flags, bit 4 picks Speed (set)
        /// or RPM (clear) as the auto reference, and bits 5 and 6 form the start mode.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray receivedBitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (receivedBitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            //0___________________________________________________________________0
            Ajuste.Datalogger.DataloggerFlags.Enabled = receivedBitArray[0];

            //1___________________________________________________________________1
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = receivedBitArray[1];

            //2___________________________________________________________________2
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = receivedBitArray[2];

            //3___________________________________________________________________3
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = receivedBitArray[3];

            //4___________________________________________________________________4
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = receivedBitArray[4] ? DataloggerFlagsType.DataloggerStartRefEnum.Speed : DataloggerFlagsType.DataloggerStartRefEnum.RPM;

            //6_____________5_______________________________________________________5
            byte[] _startMode = new byte[1];
            // Bit 6 is weight 1 and bit 5 is weight 2. For example, bit 6 = 1 and bit 5 = 1 give
            // start mode value 3.
            BitArray startModeBitArray = new BitArray(new bool[] { receivedBitArray.Get(6), receivedBitArray.Get(5) });
            startModeBitArray.CopyTo(_startMode, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = Util.Extensions.TryParseEnum((int)_startMode[0], Ajuste.Datalogger.DataloggerFlags.StartMode);
        }
        #endregion
    }
}
