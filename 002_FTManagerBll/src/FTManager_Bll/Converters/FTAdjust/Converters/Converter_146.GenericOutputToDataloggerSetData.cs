/*
 * Unpacks fixed-layout byte buffers into configuration objects: generic outputs, output and input
 * sensors, the interface and its dashboards, CAN settings, sensor flags and the datalogger.
 * Top-level decoders keep one running index, read fields in wire order and hand fixed-size slices
 * to smaller decoders, which restart their own indexing at zero. Flag words are expanded into a
 * BitArray and checked for a minimum bit count before any property is assigned. Sensor and output
 * objects arrive as parameters, while the other decoders write into the shared Ajuste model of
 * this partial class.
 */
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_146 : IConverter
	{

        /*************************************/
        // Configurações dos Out's e In's
        /*************************************/

        private void GenericOutput_SetData(GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            // The flag word is expanded through BitMisc, and the check below requires at least 16
            // bits, so a shorter expansion throws before any property of genericOutput is changed.
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());
            if(flags.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            genericOutput.Enabled = flags[0];

            // Each multi-bit field is three adjacent flag bits passed to BitMisc.BitsToInt highest
            // index first: bits 1 to 3, 4 to 6 and 8 to 10, with bits 7 and 11 as single inversion
            // flags and bits 12 to 15 left unread.
            genericOutput.ActivationMode = BitMisc.BitsToInt(
                new bool[] { flags[3], flags[2], flags[1] }).TryParseEnum(genericOutput.ActivationMode);
            genericOutput.InputSource = BitMisc.BitsToInt(
                new bool[] { flags[6], flags[5], flags[4] }).TryParseEnum(genericOutput.InputSource);
            genericOutput.InputInverted = flags[7];
            genericOutput.OutputMode = BitMisc.BitsToInt(
                new bool[] { flags[10], flags[9], flags[8] }).TryParseEnum(genericOutput.OutputMode);
            genericOutput.OutputInverted = flags[11];
        }

        /// <summary>
        /// Reads two ushort enum codes followed by an Int32 from the start of the buffer, so the
        /// slice handed in must begin exactly at OutputFunction.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
		{
			try
			{
                int index = 0;
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref index)).TryParseEnum(outSensor.OutputFunction);
                outSensor.OutputMode = ((int)buffer.ToUShort(ref index)).TryParseEnum(outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref index);
            }
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Decodes one input sensor block field by field with a single running index, so every read
		/// depends on all earlier ones having consumed their exact width; reordering or resizing
		/// any line shifts every field after it.
		/// </summary>
		private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
		{
            try
            {
                int index = 0;

                inSensor.SensorType = ((int)buffer.ToUShort(ref index)).TryParseEnum(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref index)).TryParseEnum(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref index);

                // The channel configuration is a 2-byte flag word between OffSet and Maximum;
                // ChConfig_SetData indexes its slice from zero, while the shared index has already
                // moved past those bytes for the next read.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref index, sizeof(short)));

                inSensor.Maximum = buffer.ToShort(ref index);
                inSensor.Minimum = buffer.ToShort(ref index);

                // The linearisation table is a fixed 128-byte slice from which LineaTable_SetData
                // reads IN_SENSOR_SIZE ushorts then IN_SENSOR_SIZE shorts, so 4 × IN_SENSOR_SIZE
                // must fit in 128; LineaTableSize, read next, does not limit how many points are
                // decoded.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref index, 128));

                inSensor.LineaTableSize = buffer.ToShort(ref index);
                // These two fields are single bytes read by indexer, each advancing index by one,
                // unlike the two-byte reads around them.
                inSensor.AvrgPoints = buffer[index++];
                inSensor.DeltaPercentSamples = buffer[index++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref index);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref index);
                inSensor.DigitalFrequency = buffer.ToUInt32(ref index);
                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref index)).TryParseEnum(inSensor.DigitalConfig);
                // Text fields are fixed-width slices of 3, 21 and 8 bytes; every NUL character is
                // removed from the decoded string, so a unit stored as one character plus two zero
                // bytes becomes a one-character string.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref index, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref index, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref index, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref index);
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref index));
                // Q is stored as a hundredth-scaled integer, so a raw 150 becomes 1.5, whereas Fc
                // and the calibration constant are converted without scaling.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref index));
                inSensor.Vago_01 = buffer.ToUShort(ref index);

                //Prevenção que o divisor será zero.
                if (inSensor.SensorDivider == 0) { inSensor.SensorDivider = 1; }
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Expands the channel flag word into mode and offset codes plus single-bit switches on
        /// inSensor.ChConfig, refusing expansions of fewer than 16 bits.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());
            if(flags.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            // BitArray.CopyTo places element 0 in the lowest bit of the byte, so flags[1] becomes
            // bit 0 and flags[0] bit 1; for flags[0] set and flags[1] clear the mode code is 2.
            byte[] modeNibbleBuffer = new byte[1];
            new BitArray(new bool[]{ flags.Get(1),flags.Get(0) }).CopyTo(modeNibbleBuffer, 0);
            inSensor.ChConfig.ChMode = ((int)modeNibbleBuffer[0]).TryParseEnum(inSensor.ChConfig.ChMode);

            // Bit 2 and bits 5 to 10 are single flags; the offset code comes from bits 3 and 4
            // with the same reversed order as the mode, and bits 11 to 15 are not read.
            inSensor.ChConfig.LineaTableEnabled = flags[2];

            byte[] offsetNibbleBuffer = new byte[1];
            new BitArray(new bool[] { flags.Get(4), flags.Get(3) }).CopyTo(offsetNibbleBuffer, 0);
            inSensor.ChConfig.ChOffSet = ((int)offsetNibbleBuffer[0]).TryParseEnum(inSensor.ChConfig.ChOffSet);

            inSensor.ChConfig.MaxMinEnabled = flags[5];
            inSensor.ChConfig.PercentMode = flags[6];
            inSensor.ChConfig.PuSel = flags[7];
            inSensor.ChConfig.DigitalInverted = flags[8];
            inSensor.ChConfig.DigitalFilter_EN = flags[9];
            inSensor.ChConfig.Calibrated = flags[10];
        }
        /// <summary>
        /// Rebuilds the table from scratch: clearing first means repeated calls replace rather than
        /// append, leaving exactly IN_SENSOR_SIZE items.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            inSensor.LineaTable.Tabela.Clear();

            // The layout is all X values first, then all Y values, so with N points the Y values
            // start at byte 2N of the slice.
            int ldx = 0;
            List<double> xValues = new List<double>();
            for (int j = 0; j < InSensorLineaTable.IN_SENSOR_SIZE; j++)
            {
                xValues.Add(Convert.ToDouble(buffer.ToUShort(ref ldx)));
            }

            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // Pairs the i-th stored X value with the i-th Y read, keeping the table in the
                // same point order as the buffer.
                InSensorLineaItem lineaItem = new InSensorLineaItem(xValues[i], buffer.ToShort(ref ldx));
                inSensor.LineaTable.Tabela.Add(lineaItem);
            }
        }

        /*************************************/
        // Configurações da Interface
        /*************************************/

        private void InterfaceSetData(ByteArray buffer)
		{
			try
			{
                int index = 0;
                // The first 4 bytes are the interface flag word, expanded to 32 bits by
                // InterfaceFlags_SetData.
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref index, sizeof(short) * 2));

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

                // Each primary dashboard item gets its own SIZE_BYTES slice, so the length of
                // DashItems decides how many bytes this loop consumes and where DemoTime starts.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref index, InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref index);
                // The fuel flow unit is a 4-byte text field with every NUL character stripped.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref index, 4).ToArray()).Replace("\0", "");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref index);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads eleven short-sized values from a slice that starts at zero, so
        /// InterfaceDashItem.SIZE_BYTES must cover them; each item's position in the outer buffer
        /// is fixed by SIZE_BYTES, not by how many bytes are read here.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int idx = 0;
            interfaceDashItem.Row = buffer.ToShort(ref idx);
            interfaceDashItem.Column = buffer.ToShort(ref idx);
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.DashItem);

            int unitID = buffer.ToShort(ref idx);

            interfaceDashItem.ExibMin = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref idx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref idx);
        }
        /// <summary>
        /// Decodes a 32-bit interface flag word: buzzer mode in bits 0 and 1, single flags in bits
        /// 4 to 8 and 12 to 13, backlight mode in bits 9 to 11; bits 2, 3 and 14 upward are not
        /// read.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());
            if(flags.Count < 32) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            byte[] buzzerModeNibbleBuffer = new byte[1];
            new BitArray(new bool[]{ flags.Get(1),flags.Get(0) }).CopyTo(buzzerModeNibbleBuffer, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)buzzerModeNibbleBuffer[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BuzzerMode);

            Ajuste.Interface.InterfaceFlags.WizardExec = flags[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = flags[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = flags[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = flags[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = flags[8];

            byte[] backLightMode = new byte[1];
            // CopyTo puts flags[11] in bit 0 and flags[9] in bit 2, so with only flags[9] set the
            // backlight mode code is 4.
            new BitArray(new bool[]{ flags.Get(11),flags.Get(10),flags.Get(9) }).CopyTo(backLightMode, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)backLightMode[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BackLightMode);

            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = flags[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = flags[13];
        }

        /// <summary>
        /// The secondary dashboard buffer holds only item blocks, back to back from offset zero,
        /// one SIZE_BYTES slice per entry of DashItems_Secondary_1.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int index = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i],
                        buffer.SubArrayFromRefIdx(ref index, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same layout as the first secondary dashboard, filling DashItems_Secondary_2.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int index = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i],
                        buffer.SubArrayFromRefIdx(ref index, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same layout again, filling DashItems_Secondary_3.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int index = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i],
                        buffer.SubArrayFromRefIdx(ref index, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /*************************************/
        // Configurações da Rede CAN
        /*************************************/

        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int index = 0;

                // Block offsets follow from the slice sizes: flags at 0, alarm flags at 2, data ID
                // bits at 4, EGT A at 132, EGT B at 148, keypad at 164, GMLAN bits at 180 and the
                // vehicle code at 308.
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref index, sizeof(short) * 1));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref index, sizeof(short) * 1));
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref index, sizeof(short) * 64));
                CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref index, sizeof(short) * 8));
                CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref index, sizeof(short) * 8));
                CanKeyPadChannels_SetData(buffer.SubArrayFromRefIdx(ref index, sizeof(short) * 8));
                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref index, sizeof(short) * 64));

                Ajuste.CanConfig.CanOemVehicle = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanOemVehicle);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
		/// <summary>
		/// Each CAN bus takes one byte-sized group of the 16 bits: bus B uses bits 3 to 7 and bus A
		/// bits 11 to 15, with bits 0 to 2 and 8 to 10 left unread.
		/// </summary>
		private void CanFlags_SetData(ByteArray buffer)
		{
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());
            if(flags.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = flags[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = flags[4];

            byte[] canBModeNibbleBuffer = new byte[1];
            // As with the other mode codes, the highest flag index lands in bit 0: for CAN B only
            // flags[7] set gives mode 1, only flags[5] set gives mode 4.
            new BitArray(new bool[]{ flags.Get(7),flags.Get(6),flags.Get(5) }).CopyTo(canBModeNibbleBuffer, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)canBModeNibbleBuffer[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = flags[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = flags[12];

            byte[] canAModeNibbleBuffer = new byte[1];
            new BitArray(new bool[]{ flags.Get(15),flags.Get(14),flags.Get(13) }).CopyTo(canAModeNibbleBuffer, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)canAModeNibbleBuffer[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }
        /// <summary>
        /// Uses a plain BitArray, which numbers bits lowest first within each byte, so a first byte
        /// of 0x05 enables entries 0 and 2; the loop covers every bit of the slice, so CanDataID_EN
        /// needs room for flags.Count entries, 1024 for the 128-byte slice.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            BitArray flags = new BitArray(buffer.ToArray());
            if(flags.Count < CanSettings.CANDATAID_EN_SIZE) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            for(int i = 0; i < flags.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = flags[i];
            }
        }
        /// <summary>
        /// Same bit layout as the data ID enables, checked against the same
        /// CanSettings.CANDATAID_EN_SIZE minimum and copied bit by bit into CanGMLan_EN.
        /// </summary>
        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            BitArray flags = new BitArray(buffer.ToArray());
            if(flags.Count < CanSettings.CANDATAID_EN_SIZE) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            for(int i = 0; i < flags.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = flags[i];
            }
        }
        /// <summary>
        /// Only bits 0 to 4 of the alarm flag word are read, one per alarm source.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());
            if(flags.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = flags[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = flags[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = flags[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = flags[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = flags[4];
        }

        /// <summary>
        /// The 16-byte slice holds eight consecutive ushort enum codes, read in channel order from
        /// offset zero.
        /// </summary>
        private void CanEgt_A_Channels_SetData(ByteArray buffer)
		{
            int index = 0;
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }
        /// <summary>
        /// Same eight-code layout as the EGT A channels.
        /// </summary>
        private void CanEgt_B_Channels_SetData(ByteArray buffer)
        {
            int index = 0;
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }
        /// <summary>
        /// Same eight-code layout, filling the keypad channels.
        /// </summary>
        private void CanKeyPadChannels_SetData(ByteArray buffer)
        {
            int index = 0;
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        /*************************************/
        // Configurações de Sensores
        /*************************************/

        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int index = 0;
                // The sensor block is two flag words of 2 bytes each, lambda first and EGT second.
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref index, sizeof(short)));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref index, sizeof(short)));
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Bits 0 to 2 select cylinder, side and exhaust sensors; the other bits are not read.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (flags.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = flags[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = flags[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = flags[2];
        }
        /// <summary>
        /// Uses the same bit positions as the lambda flags.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (flags.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = flags[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = flags[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = flags[2];
        }

        /*************************************/
        // Configurações de Datalogger
        /*************************************/

        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int index = 0;

                // After a 2-byte flag word the block holds six ushort fields, then ChannelCount
                // channel records.
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref index, sizeof(short)));

                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref index);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref index);
                // The finish timeout is stored in hundredths, so a raw 250 gives 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref index) * 0.01;

                int sampleClockBase = buffer.ToUShort(ref index);

                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref index);

                // Clearing first makes the channel list mirror the buffer rather than grow across
                // calls.
                Ajuste.Datalogger.Channels.Clear();

                // ChannelCount comes from the buffer itself and drives the loop, each channel
                // using 4 bytes, so a count of 3 reads 12 more bytes, which the buffer must hold.
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    DataloggerChannelItem item = new DataloggerChannelItem();

                    item.ChannelID = ((int)buffer.ToUShort(ref index)).TryParseEnum(item.ChannelID);
                    item.ChannelDivClock = buffer.ToUShort(ref index);

                    Ajuste.Datalogger.Channels.Add(item);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
