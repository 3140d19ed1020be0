/*
 * Decodes fixed-layout binary blocks into the settings model: InSensorSetData fills the InSensor
 * it is given, while the interface, dash and CAN routines write into Ajuste.Interface and
 * Ajuste.CanConfig. Each routine walks its ByteArray with a local idx passed by ref, so every read
 * moves the cursor and fields must be read in exactly the stored order. Fixed-size slices are cut
 * with SubArrayFromRefIdx and handed to helpers that restart at their own idx 0. Packed flag words
 * go through BitMisc.ToReverseBitArray, and multi-bit fields are rebuilt by feeding chosen bits
 * into a BitArray and copying it into a byte.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using static FTManager_Bll.FTAdjust.Interface.InterfaceFlagsType;
using static FTManager_Bll.FTAdjust.Interface.InterfaceDashItem;
using static FTManager_Bll.FTAdjust.IOSensors.IN.ChConfigFlagsType;
using static FTManager_Bll.FTAdjust.IOSensors.IN.InSensor;
using static FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaItem;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
  public partial class Converter_166 : IConverter
  {
        #region Entradas
        /// <summary>
        /// Fills every stored field of inSensor from one sensor record, in record order, using a
        /// single cursor.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, String name, ByteArray buffer)
        {
            // Any exception reaches the caller, and fields assigned before the failing read keep
            // their new values, so a sensor can be left partly updated.
            try
            {
                // Shared cursor for the whole record: each ToShort, ToUShort, indexer read with
                // idx++ and SubArrayFromRefIdx call moves it forward, so inserting or reordering a
                // read shifts every later field.
                int idx = 0;
                // Enum fields are read as raw ushorts, widened to int and passed to TryParseEnum
                // along with the property's current value.
                inSensor.SensorType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref idx);
                // Channel configuration is a 2-byte packed bit word, cut out here and decoded by
                // ChConfig_SetData, which indexes from the start of that slice.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 2));
                inSensor.Maximum = buffer.ToShort(ref idx);
                inSensor.Minimum = buffer.ToShort(ref idx);
                // The linearisation table occupies a fixed 128-byte slice, so the cursor always
                // lands on LineaTableSize afterwards, however LineaTable_SetData reads inside it.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref idx);
                // AvrgPoints and DeltaPercentSamples are single bytes, unlike the 16-bit fields
                // around them.
                inSensor.AvrgPoints = buffer[idx++];
                inSensor.DeltaPercentSamples = buffer[idx++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref idx);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref idx);
                inSensor.FreqMult = buffer.ToUShort(ref idx);
                inSensor.FreqDiv = buffer.ToUShort(ref idx);
                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref idx)).TryParseEnum(inSensor.DigitalConfig);
                // Text fields are fixed-width (3, 21 and 8 bytes), and every NUL is removed
                // afterwards, so padding disappears; for example "V" followed by two NUL bytes
                // becomes "V".
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref idx);
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref idx));
                // The Q value is stored as hundredths: a raw 150 becomes 1.5.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref idx));
                inSensor.Vago_01 = buffer.ToUShort(ref idx);

                // A stored divider of zero is replaced by one, so SensorDivider is never zero once
                // loading finishes.
                if (inSensor.SensorDivider == 0)
                    inSensor.SensorDivider = 1;
            }
            catch (Exception e)
            {
                // Rethrows the caught exception to the caller.
                throw e;
            }
        }

        /// <summary>
        /// Unpacks the channel configuration bits of a 2-byte slice into inSensor.ChConfig;
        /// positions 0 to 10 of the reversed bit array are read.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Bit positions below refer to the array returned by BitMisc.ToReverseBitArray, not to
            // the raw byte order of the slice.
            BitArray structBits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Rejects a slice yielding fewer than 16 bits before any ChConfig property is changed.
            if (structBits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            //ChMode
            byte[] byteChMode = new byte[1];
            // A BitArray built from bools treats its first element as the least significant bit
            // when copied to a byte, so structBits[1] is bit 0 and structBits[0] is bit 1; with
            // structBits[0] set and structBits[1] clear ChMode is 2.
            BitArray bitsChMode = new BitArray(new bool[] { structBits[1], structBits[0] });
            bitsChMode.CopyTo(byteChMode, 0);
            int ChMode = byteChMode[0];
            inSensor.ChConfig.ChMode = ChMode.TryParseEnum<ChModeEnum>(inSensor.ChConfig.ChMode);

            inSensor.ChConfig.LineaTableEnabled = structBits[2];

            //ChOffSet
            byte[] byteChOffSet = new byte[1];
            // Same two-bit packing as ChMode using positions 4 and 3: structBits[4] is the low
            // bit, so only position 3 set gives 2 and both set give 3.
            BitArray bitsChOffSet = new BitArray(new bool[] { structBits[4], structBits[3] });
            bitsChOffSet.CopyTo(byteChOffSet, 0);
            int ChOffSet = byteChOffSet[0];
            inSensor.ChConfig.ChOffSet = ChOffSet.TryParseEnum<ChOffSetEnum>(inSensor.ChConfig.ChOffSet);

            inSensor.ChConfig.MaxMinEnabled = structBits[5];
            inSensor.ChConfig.PercentMode = structBits[6];
            inSensor.ChConfig.PuSel = structBits[7];
            inSensor.ChConfig.DigitalInverted = structBits[8];
            inSensor.ChConfig.DigitalFilter_EN = structBits[9];
            inSensor.ChConfig.Calibrated = structBits[10];
        }

        /// <summary>
        /// Rebuilds inSensor.LineaTable.Tabela from the table slice, producing IN_SENSOR_SIZE
        /// entries.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Clearing first keeps repeated loads from appending to entries left by a previous
            // load.
            inSensor.LineaTable.Tabela.Clear();

            int idx = 0;
            List<double> input = new List<double>();

            // The slice stores all input values first and all output values after them, so inputs
            // are collected before any item is built.
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                input.Add(Convert.ToDouble(buffer.ToUShort(ref idx)));
            }

            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // The i-th signed output read here is paired with the i-th input collected above;
                // reading input and output alternately would pair the wrong values.
                InSensorLineaItem lineaItem = new InSensorLineaItem(input[i], buffer.ToShort(ref idx));
                inSensor.LineaTable.Tabela.Add(lineaItem);
            }
        }
        #endregion

        #region Interface
        /// <summary>
        /// Decodes the interface settings block into Ajuste.Interface: a 4-byte flag word, ten
        /// 16-bit settings, the primary dash items, then demo time, fuel flow unit text, dash
        /// quantity and flow unit.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                // Single cursor over the whole block; every slice and read advances it in stored
                // order.
                int idx = 0;

                // The first four bytes are the packed interface flags, decoded separately by
                // InterfaceFlags_SetData.
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref idx);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref idx);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref idx);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref idx);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref idx);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref idx);

                // The number of dash records read equals the length of the existing DashItems
                // array, each taking InterfaceDashItem.SIZE_BYTES bytes, so the array size fixes
                // where DemoTime starts.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref idx);
                // Fuel flow unit text is a fixed 4-byte field with every NUL removed.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 4).ToArray()).Replace("\0", "");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitFlow = buffer.ToShort(ref idx);
            }
            catch (Exception e)
            {
                // Rethrows to the caller; properties assigned before the failure keep their new
                // values.
                throw e;
            }
        }

        /// <summary>
        /// Fills one dash item from its fixed-size record, starting at offset 0 of the slice it
        /// receives.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int idx = 0;

            interfaceDashItem.Row = buffer.ToShort(ref idx);
            interfaceDashItem.Column = buffer.ToShort(ref idx);
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.DashItem);

            // This value is read but not assigned to the item; reading it advances idx so ExibMin
            // and the following fields are taken from the right offsets.
            int fieldSize = buffer.ToShort(ref idx);

            interfaceDashItem.ExibMin = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref idx);
            // AlarmType is decoded from a ushort with its current value passed to TryParseEnum,
            // the same way as ComponentType and DashItem.
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref idx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref idx);
        }

        /// <summary>
        /// Unpacks the 4-byte interface flag word into Ajuste.Interface.InterfaceFlags, reading bit
        /// positions 0, 1 and 4 to 17 of the reversed bit array.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray structBits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Rejects a slice yielding fewer than 32 bits before any flag is changed.
            if (structBits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] byteBuzzerMode = new byte[1];
            // Two-bit buzzer mode with structBits[1] as the low bit: only position 0 set gives 2,
            // both set give 3.
            BitArray bitsBuzzerMode = new BitArray(new bool[] { structBits[1], structBits[0] });
            bitsBuzzerMode.CopyTo(byteBuzzerMode, 0);
            int BuzzerMode = byteBuzzerMode[0];
            Ajuste.Interface.InterfaceFlags.BuzzerMode = BuzzerMode.TryParseEnum<BuzzerModeEnum>(Ajuste.Interface.InterfaceFlags.BuzzerMode);

            Ajuste.Interface.InterfaceFlags.WizardExec = structBits[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = structBits[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = structBits[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = structBits[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = structBits[8];

            byte[] byteBackLightMode = new byte[1];
            // Three-bit backlight mode where the first array element is the low bit, so
            // structBits[11] weighs 1, [10] weighs 2 and [9] weighs 4; positions 9 and 11 set give
            // 5.
            BitArray bitsBackLightMode = new BitArray(new bool[] { structBits[11], structBits[10], structBits[9] });
            bitsBackLightMode.CopyTo(byteBackLightMode, 0);
            int BackLightMode = byteBackLightMode[0];
            Ajuste.Interface.InterfaceFlags.BackLightMode = BackLightMode.TryParseEnum<BackLightModeEnum>(Ajuste.Interface.InterfaceFlags.BackLightMode);

            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = structBits[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = structBits[13];

            // Drag game mode takes positions 16, 15 and 14 in the same order as the other
            // multi-bit fields, here combined through BitMisc.BitsToInt.
            var intDragGameMode = BitMisc.BitsToInt(new bool[] { structBits[16], structBits[15], structBits[14] });
            Ajuste.Interface.InterfaceFlags.DragGame_Mode = intDragGameMode.TryParseEnum<DragGameModeEnum>(Ajuste.Interface.InterfaceFlags.DragGame_Mode);

            Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = structBits[17];
        }

        /// <summary>
        /// Fills every item of DashItems_Secondary_1 from consecutive SIZE_BYTES records; the
        /// buffer must hold at least Length times SIZE_BYTES bytes.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;

                // Each iteration cuts the next record at idx, so items are filled in array order
                // from the start of the buffer.
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same layout as DashSecondary_1_SetData, writing into DashItems_Secondary_2.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same layout as DashSecondary_1_SetData, writing into DashItems_Secondary_3.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        #region CanSetings
        /// <summary>
        /// Decodes the CAN settings block into Ajuste.CanConfig by cutting consecutive fixed-size
        /// slices and handing each to its decoder.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                // Slice sizes fix the layout: 2, 2, 128, 16, 16, 16 and 128 bytes come before the
                // vehicle value, and 8, 10, 16 and four 8-byte slices follow it; changing one size
                // or moving a call shifts everything after it.
                int idx = 0;

                // Both flag words are decoded through the reversed bit order, unlike the two
                // 128-byte enable tables, which use plain BitArray order.
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref idx, 128));
                CanEgt8_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                CanEgt8_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref idx, 128));


                //ushort
                Ajuste.CanConfig.CanOemVehicle = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanOemVehicle);


                CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 10));
                CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                CanEgt4_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                CanEgt4_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                CanEgt4_C_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                CanEgt4_D_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
            }
            catch (Exception e)
            {
                // Rethrows to the caller; CanConfig sections decoded before the failure keep their
                // new values.
                throw e;
            }
        }

        /// <summary>
        /// Unpacks the 2-byte CAN flag word into Ajuste.CanConfig.CanFlags, with bus B settings in
        /// positions 2 to 7 and bus A settings in positions 10 to 15.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            BitArray structBits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Rejects a slice yielding fewer than 16 bits before any flag is changed.
            if (structBits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = structBits[2];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = structBits[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = structBits[4];

            byte[] byteOperationMode_B = new byte[1];
            // Three-bit mode where structBits[7] is the low bit and structBits[5] the high bit:
            // positions 5 and 7 set give 4 + 1 = 5.
            BitArray bitsOperationMode_B = new BitArray(new bool[] { structBits[7], structBits[6], structBits[5] });
            bitsOperationMode_B.CopyTo(byteOperationMode_B, 0);
            int OperationMode_B = byteOperationMode_B[0];
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = OperationMode_B.TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = structBits[10];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = structBits[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = structBits[12];

            byte[] byteOperationMode_A = new byte[1];
            // Bus A mode uses the same packing one byte further on: structBits[15] weighs 1, [14]
            // weighs 2, [13] weighs 4.
            BitArray bitsOperationMode_A = new BitArray(new bool[] { structBits[15], structBits[14], structBits[13] });
            bitsOperationMode_A.CopyTo(byteOperationMode_A, 0);
            int OperationMode_A = byteOperationMode_A[0];
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = OperationMode_A.TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        /// <summary>
        /// Copies the 128-byte enable table into CanDataID_EN, one bool per bit.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            // Uses the plain BitArray byte constructor, which takes each byte least significant
            // bit first, so a first byte of 0x05 sets entries 0 and 2.
            BitArray structBits = new BitArray(buffer.ToArray());

            // Rejects a buffer holding fewer bits than CanSettings.CANDATAID_EN_SIZE before any
            // entry is written.
            if (structBits.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Writes one CanDataID_EN entry for every bit in structBits, so the destination must
            // have at least structBits.Count entries.
            for (int i = 0; i < structBits.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = structBits[i];
            }
        }

        /// <summary>
        /// Copies the 128-byte GMLan enable table into CanGMLan_EN with the same bit order as
        /// CanDataID_EN_SetData.
        /// </summary>
        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            BitArray structBits = new BitArray(buffer.ToArray());

            // Checked against the same CANDATAID_EN_SIZE constant as the data ID table.
            if (structBits.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (int i = 0; i < structBits.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = structBits[i];
            }
        }

        /// <summary>
        /// Unpacks the alarm flag word into CanAlarmFlags from reversed bit positions 0 to 4.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray structBits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Rejects a slice yielding fewer than 16 bits before any alarm flag is changed.
            if (structBits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = structBits[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = structBits[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = structBits[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = structBits[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = structBits[4];
        }

        /// <summary>
        /// Reads eight consecutive ushort channel selections from a 16-byte slice into
        /// CanEgt_A_Channels, in channel order.
        /// </summary>
        private void CanEgt8_A_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            // Each selection goes through TryParseEnum together with the channel's current value.
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same eight-channel layout as the A group, written into CanEgt_B_Channels.
        /// </summary>
        private void CanEgt8_B_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// Reads four consecutive ushort channel selections from an 8-byte slice into
        /// CanEgt4_A_Channels, in channel order.
        /// </summary>
        private void CanEgt4_A_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4);
        }

        /// <summary>
        /// Same four-channel layout, written into CanEgt4_B_Channels.
        /// </summary>
        private void CanEgt4_B_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4);
        }

        /// <summary>
        /// Same four-channel layout, written into CanEgt4_C_Channels.
        /// </summary>
        private void CanEgt4_C_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4);
        }

        /// <summary>
        /// Same four-channel layout, written into CanEgt4_D_Channels; its slice is the last one cut
        /// by CanSettingsSetData.
        /// </summary>
        private void CanEgt4_D_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4);
        }
        #endregion
    }
}
