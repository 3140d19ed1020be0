/*
 * Decodes fixed-layout byte buffers into the configuration object graph: generic outputs, output
 * and input sensors, interface and dashboard settings, CAN settings, sensor flags and the
 * datalogger. Each top-level *SetData method keeps an Idx cursor that typed reads and
 * SubArrayFromRefIdx advance by ref. It slices fixed-width sub-buffers and hands them to narrower
 * helpers, which restart at their own index zero. Packed flag words go through
 * BitMisc.ToReverseBitArray, after which single bits become booleans and small groups of bits
 * become enum codes. Results are written into the supplied sensor objects or the shared Ajuste
 * instance, so the read order must match the byte layout exactly.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_149 : IConverter
    {

        #region Configuration
        #region GenericOutput

        /// <summary>
        /// Reads one packed flag word that must yield at least 16 bits after conversion. Bit 0 is
        /// Enabled, bits 1..3 are the activation mode, bits 4..6 are the input source, bit 7 is
        /// input inversion, bits 8..10 are the output mode and bit 11 is output inversion. Bits
        /// 12..15 are not read.
        /// </summary>
        private void GenericOutput_SetData(GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            genericOutput.Enabled = bitArray[0];

            // Each three-bit group is gathered from the highest index down (bool1[0] is bit 3,
            // bool1[2] is bit 1) before BitsToInt turns it into the raw code. InputSource (bits
            // 6..4) and OutputMode (bits 10..8) use the same reversed gathering, so keep this
            // order if the layout changes.
            bool[] bool1 = new bool[3];
            bool1[0] = bitArray[3];
            bool1[1] = bitArray[2];
            bool1[2] = bitArray[1];
            // The property's current value is passed to TryParseEnum as the second argument
            // alongside the raw code.
            genericOutput.ActivationMode = Extensions.TryParseEnum(BitMisc.BitsToInt(bool1), genericOutput.ActivationMode);

            bool[] bool2 = new bool[3];
            bool2[0] = bitArray[6];
            bool2[1] = bitArray[5];
            bool2[2] = bitArray[4];
            genericOutput.InputSource = Extensions.TryParseEnum(BitMisc.BitsToInt(bool2), genericOutput.InputSource);

            genericOutput.InputInverted = bitArray[7];

            bool[] bool3 = new bool[3];
            bool3[0] = bitArray[10];
            bool3[1] = bitArray[9];
            bool3[2] = bitArray[8];
            genericOutput.OutputMode = Extensions.TryParseEnum(BitMisc.BitsToInt(bool3), genericOutput.OutputMode);

            genericOutput.OutputInverted = bitArray[11];
        }

        #endregion

        #region OutSensor

        /// <summary>
        /// Reads two unsigned 16-bit enum codes and then a 32-bit PWM time base from the start of
        /// the buffer. The name argument is not used.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                int Idx = 0;

                outSensor.OutputFunction = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), outSensor.OutputFunction);
                outSensor.OutputMode = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), outSensor.OutputMode);

                outSensor.PWMTimeBase = buffer.ToInt32(ref Idx);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region InSensor

        /// <summary>
        /// Walks one input sensor record with a single cursor: type codes, offset, a 2-byte
        /// channel-config word, limits, a 128-byte linearization block, then digital, text, filter
        /// and calibration fields. Every read shifts all later fields, so inserting or resizing a
        /// field means rechecking everything after it. The name argument is not used.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int Idx = 0;

                inSensor.SensorType = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), inSensor.SensorType);
                inSensor.MeasureType = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), inSensor.MeasureType);                
                inSensor.OffSet = buffer.ToShort(ref Idx);

                // The channel-config word is sliced out as exactly 2 bytes so that
                // ChConfig_SetData gets the 16 bits its size check requires.
                this.ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref Idx, 2));

                inSensor.Maximum = buffer.ToShort(ref Idx);
                inSensor.Minimum = buffer.ToShort(ref Idx);

                // LineaTable_SetData parses the 128-byte block with its own cursor, while Idx here
                // jumps past the whole block no matter how much of it the table reads.
                this.LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref Idx, 128));

                inSensor.LineaTableSize = buffer.ToShort(ref Idx);

                // Single-byte fields are read through the indexer with a post-increment, so Idx
                // advances by one for each.
                inSensor.AvrgPoints = buffer[Idx++];
                inSensor.DeltaPercentSamples = buffer[Idx++];

                inSensor.DigitalTriggerHi = buffer.ToUShort(ref Idx);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref Idx);
                inSensor.DigitalFrequency = buffer.ToUInt32(ref Idx);
                inSensor.DigitalConfig = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), inSensor.DigitalConfig);
                // The text fields are fixed-width (3, 21 and 8 bytes). Removing NUL characters
                // strips the padding, so a shorter string comes back without trailing zeros.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref Idx, 3).ToArray()).Replace("\0","");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref Idx, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref Idx, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref Idx);

                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref Idx));
                // Q is stored in hundredths: a raw 150 becomes 1.5. Fc and the calibration
                // constant are converted without scaling.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref Idx)) * 0.01;

                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref Idx));

                // This is the last field read, so the cursor ends past the whole record. The value
                // is stored as a raw unsigned number.
                inSensor.Vago_01 = buffer.ToUShort(ref Idx);

                // A zero divider is replaced with 1 only after every field has been read, so a
                // sensor loaded here never keeps a zero divider.
                if (inSensor.SensorDivider == 0)
                    inSensor.SensorDivider = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes the 16-bit channel-config word: bits 0..1 are the channel mode, bit 2 enables
        /// the table, bits 3..4 are the offset code and bits 5..10 are single flags. Bits 11..15
        /// are not read.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] bytes = new byte[1];
            // A BitArray built from bool[] puts element 0 in the least significant bit when copied
            // into a byte, so bytes[0] = bit1 + 2*bit0. For example, bit 0 set and bit 1 clear
            // gives 2. One byte holds the two copied bits.
            bool[] bool1 = new bool[2];
            bool1[0] = bitArray.Get(1);
            bool1[1] = bitArray.Get(0);
            BitArray channelModeArray = new BitArray(bool1);
            channelModeArray.CopyTo(bytes, 0);

            inSensor.ChConfig.ChMode = Extensions.TryParseEnum((int)bytes[0], inSensor.ChConfig.ChMode);
            inSensor.ChConfig.LineaTableEnabled = bitArray[2];

            byte[] chOffSetValue = new byte[1];
            // Same packing as the mode: the offset code is bit4 + 2*bit3, so bits 3 and 4 both set
            // give 3.
            bool[] bool2 = new bool[2];
            bool2[0] = bitArray.Get(4);
            bool2[1] = bitArray.Get(3);
            BitArray OffSetArray = new BitArray(bool2);
            OffSetArray.CopyTo(chOffSetValue, 0);

            inSensor.ChConfig.ChOffSet = Extensions.TryParseEnum((int)chOffSetValue[0], inSensor.ChConfig.ChOffSet);
            inSensor.ChConfig.MaxMinEnabled = bitArray[5];
            inSensor.ChConfig.PercentMode = bitArray[6];
            inSensor.ChConfig.PuSel = bitArray[7];
            inSensor.ChConfig.DigitalInverted = bitArray[8];
            inSensor.ChConfig.DigitalFilter_EN = bitArray[9];
            inSensor.ChConfig.Calibrated = bitArray[10];
        }

        /// <summary>
        /// The buffer holds IN_SENSOR_SIZE unsigned addresses followed by IN_SENSOR_SIZE signed
        /// values, and the two halves are paired by position.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Clearing first means repeated calls replace the table instead of appending to it.
            inSensor.LineaTable.Tabela.Clear();
            int Idx = 0;

            List<double> AdressTable = new List<double>();
            // The addresses are collected first because all of them come before the first value in
            // the buffer.
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                AdressTable.Add(Convert.ToDouble(buffer.ToUShort(ref Idx)));
            }

            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // Item i pairs address i with the i-th value, so the table ends with exactly
                // IN_SENSOR_SIZE items.
                InSensorLineaItem item = new InSensorLineaItem(AdressTable[i], buffer.ToShort(ref Idx));
                inSensor.LineaTable.Tabela.Add(item);
            }
        }

        #endregion
        #endregion

        #region Interface
        #region InterfaceSettings

        /// <summary>
        /// The layout is a 4-byte flag block, ten signed 16-bit settings, the dash items, the demo
        /// time, a 4-byte text field and the dash quantity. The number of dash items consumed comes
        /// from the length of Ajuste.Interface.DashItems, so changing that array's length moves
        /// where DemoTime and later fields are read.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int Idx = 0;
                // Four bytes are sliced because InterfaceFlags_SetData rejects anything under 32
                // bits.
                this.InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref Idx, 4));

                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref Idx);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref Idx);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref Idx);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref Idx);

                Ajuste.Interface.UnitPress = buffer.ToShort(ref Idx);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref Idx);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref Idx);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref Idx);

                Ajuste.Interface.StartScreen = buffer.ToShort(ref Idx);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref Idx);

                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    // Each item gets its own SIZE_BYTES slice, so DashItem_SetData's cursor starts
                    // at zero for every item while Idx advances by one item width.
                    this.DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref Idx);
                // This is a fixed 4-byte text field; removing NUL characters strips its padding.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref Idx, 4).ToArray()).Replace("\0", "");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref Idx);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads one dash item in a fixed field order. An unused field sits between DashItem and
        /// ExibMin.
        /// </summary>
        void DashItem_SetData(FTManager_Bll.FTAdjust.Interface.InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int Idx = 0;
            interfaceDashItem.Row = buffer.ToShort(ref Idx);
            interfaceDashItem.Column = buffer.ToShort(ref Idx);
            interfaceDashItem.ComponentType = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), interfaceDashItem.DashItem); ;
            // The unused field is read and discarded so that ExibMin and everything after it stay
            // aligned. Dropping this read would shift each later field by one slot.
            int Vago = buffer.ToShort(ref Idx);
            interfaceDashItem.ExibMin = buffer.ToShort(ref Idx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref Idx);
            interfaceDashItem.AlarmType = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref Idx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref Idx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref Idx);
        }

        #region InterfaceFlags

        /// <summary>
        /// Requires 32 bits. Bits 0..1 are the buzzer mode, bits 4..8 are single flags, bits 9..11
        /// are the backlight mode and bits 12..13 are switch inversions. Bits 2, 3 and 14..31 are
        /// not read.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] bytes = new byte[1];
            // The buzzer mode uses the same two-bit packing as the channel mode: bit1 + 2*bit0.
            bool[] bool1 = new bool[2];
            bool1[0] = bitArray.Get(1);
            bool1[1] = bitArray.Get(0);
            BitArray buzzerModeArray = new BitArray(bool1);
            buzzerModeArray.CopyTo(bytes, 0);

            Ajuste.Interface.InterfaceFlags.BuzzerMode = Extensions.TryParseEnum((int)bytes[0], Ajuste.Interface.InterfaceFlags.BuzzerMode);
            Ajuste.Interface.InterfaceFlags.WizardExec = bitArray[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bitArray[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = bitArray[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bitArray[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bitArray[8];

            byte[] backLightModeValue = new byte[1];
            // Three bits are packed with element 0 as the least significant bit, so the value is
            // bit11 + 2*bit10 + 4*bit9. For example, bits 9 and 11 set with bit 10 clear give 1 +
            // 4 = 5.
            bool[] bool2 = new bool[3];
            bool2[0] = bitArray.Get(11);
            bool2[1] = bitArray.Get(10);
            bool2[2] = bitArray.Get(9);
            BitArray backLightModeArray = new BitArray(bool2);
            backLightModeArray.CopyTo(backLightModeValue, 0);

            Ajuste.Interface.InterfaceFlags.BackLightMode = Extensions.TryParseEnum((int)backLightModeValue[0], Ajuste.Interface.InterfaceFlags.BackLightMode);

            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bitArray[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bitArray[13];
        }
        #endregion
        #endregion
        #endregion
        #region Dash
        #region DashSecondary_1

        /// <summary>
        /// The buffer is a back-to-back run of dash items. How many are read depends on the length
        /// of DashItems_Secondary_1, not on the buffer's length.
        /// </summary>
        private void DashSecondary_1_SetData (ByteArray buffer)
        {
            try
            {
                int Idx = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region DashSecondary_2

        /// <summary>
        /// Same layout as the first secondary set, but it fills DashItems_Secondary_2. The three
        /// secondary methods differ only in their target array.
        /// </summary>
        private void DashSecondary_2_SetData (ByteArray buffer)
        {
            try
            {
                int Idx = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region DashSecondary_3 

        private void DashSecondary_3_SetData (ByteArray buffer)
        {
            try
            {
                int Idx = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref Idx, FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #endregion

        #region CanSettings
        #region CanFlags

        /// <summary>
        /// The slices come in fixed order: CAN flags (2), alarm flags (2), data-ID enables (128),
        /// EGT A, EGT B and keypad channel codes (16 each) and GMLan enables (128). The OEM vehicle
        /// code follows at byte 308.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int Idx = 0;

                this.CanFlags_SetData(buffer.SubArrayFromRefIdx(ref Idx, 2));
                this.CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref Idx, 2));
                this.CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref Idx, 128));
                this.CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref Idx, 16));
                this.CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref Idx, 16));
                this.CanKeyPadChannels_SetData(buffer.SubArrayFromRefIdx(ref Idx, 16));
                this.CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref Idx, 128));

                Ajuste.CanConfig.CanOemVehicle = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), Ajuste.CanConfig.CanOemVehicle);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// CAN B uses bits 3..7 and CAN A mirrors it at bits 11..15. Bits 0..2 and 8..10 are not
        /// read.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bitArray[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = bitArray[4];
            byte[] bytes = new byte[1];
            // The CAN B mode packs to bit7 + 2*bit6 + 4*bit5, so bits 5 and 7 set give 5.
            bool[] bool1 = new bool[3];
            bool1[0] = bitArray.Get(7);
            bool1[1] = bitArray.Get(6);
            bool1[2] = bitArray.Get(5);
            BitArray canBModeArray = new BitArray(bool1);
            canBModeArray.CopyTo(bytes, 0);

            Ajuste.CanConfig.CanFlags.CAN_B_Mode = Extensions.TryParseEnum((int)bytes[0], Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bitArray[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = bitArray[12];
            byte[] canAModeValue = new byte[1];
            // The CAN A mode uses the same packing shifted by eight: bit15 + 2*bit14 + 4*bit13.
            bool[] bool2 = new bool[3];
            bool2[0] = bitArray.Get(15);
            bool2[1] = bitArray.Get(14);
            bool2[2] = bitArray.Get(13);
            BitArray canAModeArray = new BitArray(bool2);
            canAModeArray.CopyTo(canAModeValue, 0);

            Ajuste.CanConfig.CanFlags.CAN_A_Mode = Extensions.TryParseEnum((int)canAModeValue[0], Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        /// <summary>
        /// Unlike the flag words, this uses the plain BitArray(byte[]) constructor without
        /// reversal, so bit i is bit (i mod 8) of byte i/8, least significant first. A 128-byte
        /// slice gives 1024 flags, and the loop writes CanDataID_EN at indexes 0 to Count-1.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            BitArray bitArray = new BitArray(buffer.ToArray());
            if (bitArray.Count < FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            for(int i=0; i < bitArray.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = bitArray[i];
            }
        }

        /// <summary>
        /// Uses the same unreversed bit order as the data-ID enables, and its size check compares
        /// against CANDATAID_EN_SIZE.
        /// </summary>
        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            BitArray bitArray = new BitArray(buffer.ToArray());
            if (bitArray.Count < FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (int i = 0; i < bitArray.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = bitArray[i];
            }
        }

        /// <summary>
        /// Only bits 0..4 carry alarm enables; the remaining bits of the 16-bit word are not read.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bitArray[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = bitArray[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bitArray[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bitArray[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bitArray[4];    
        }

        /// <summary>
        /// Eight consecutive unsigned 16-bit codes fill the 16-byte slice, one for each EGT A
        /// channel.
        /// </summary>
        private void CanEgt_A_Channels_SetData(ByteArray buffer)
        {
            int Idx = 0;
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same eight-code layout as EGT A, written to the EGT B channels.
        /// </summary>
        private void CanEgt_B_Channels_SetData(ByteArray buffer)
        {
            int Idx = 0;
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// Same eight-code layout again, written to the keypad channels.
        /// </summary>
        private void CanKeyPadChannels_SetData(ByteArray buffer)
        {
            int Idx = 0;
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        #endregion
        #endregion
        #region SensorsSettings

        /// <summary>
        /// Reads two 2-byte flag words, lambda first and then EGT. Any bytes after the first four
        /// are not read.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int Idx = 0;
                this.SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref Idx, 2));
                this.SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref Idx, 2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only bits 0..2 are read: cylinder, side and exhaust sensors, in that order.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bitArray[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bitArray[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bitArray[2];            
        }

        /// <summary>
        /// Uses the same bit positions as the lambda flags, written to the EGT flag set.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bitArray[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bitArray[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bitArray[2];            
        }
        #endregion

        #region Datalogger
        #region DataloggerSetData

        /// <summary>
        /// The header is a 2-byte flag block followed by six unsigned 16-bit fields, one of them
        /// discarded, so the channel entries start at byte 14. Each channel takes two unsigned
        /// 16-bit fields, so three channels end at byte 26.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int Idx = 0;
                this.DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref Idx, 2));

                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref Idx);
                Ajuste.Datalogger.SampleRate = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref Idx);
                // The timeout is stored in hundredths: a raw 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref Idx) * 0.01;
                // The unused field is read and discarded so that ChannelCount is taken from the
                // right position.
                int Vago = buffer.ToUShort(ref Idx);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref Idx);

                // Clearing before refilling means applying a buffer again leaves exactly
                // ChannelCount entries, with no duplicates from an earlier load.
                Ajuste.Datalogger.Channels.Clear();
                // The loop is driven by the count read from the buffer itself, not by the buffer's
                // length. A count of 3 makes six reads after the header.
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    FTManager_Bll.FTAdjust.Datalogger.DataloggerChannelItem item = new FTManager_Bll.FTAdjust.Datalogger.DataloggerChannelItem();

                    // TryParseEnum receives the new item's current ChannelID alongside the raw
                    // code.
                    item.ChannelID = Extensions.TryParseEnum(buffer.ToUShort(ref Idx), item.ChannelID);
                    item.ChannelDivClock = buffer.ToUShort(ref Idx);

                    Ajuste.Datalogger.Channels.Add(item);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #endregion        
    }
}
