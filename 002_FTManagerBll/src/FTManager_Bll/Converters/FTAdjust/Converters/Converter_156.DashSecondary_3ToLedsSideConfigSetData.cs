 /*
  * Decodes fixed-layout binary blocks into the settings held in Ajuste, with one entry method per
  * block: secondary dash items, CAN settings, sensor flags, datalogger, FTManager datalogger
  * channels and LED configuration. Each entry method keeps a local byte cursor and passes it by
  * ref to the buffer readers, so every read starts where the previous one ended and the order of
  * reads is the byte layout. Swapping or dropping a read shifts every later field. Sub-blocks are
  * cut as slices and handed to helper methods that start their own cursor at zero. Flag words go
  * through BitMisc.ToReverseBitArray and are read by fixed bit index, while multi-bit fields are
  * rebuilt into small integers and mapped onto enums through TryParseEnum, with the current
  * setting passed as the second argument; all results are written straight into Ajuste, so an
  * exception midway leaves earlier fields already updated.
  */
 using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Sensors;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_156 : IConverter
    {
        /// <summary>
        /// Cuts one slice of InterfaceDashItem.SIZE_BYTES per element of DashItems_Secondary_3, in
        /// array order, and passes each existing item with its slice to DashItem_SetData; the array
        /// length, not the buffer length, decides how many slices are cut, so the buffer must hold
        /// at least Length × SIZE_BYTES bytes.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int i = 0;
                for (int indx = 0; indx < Ajuste.Interface.DashItems_Secondary_3.Length; indx++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[indx], buffer.SubArrayFromRefIdx(ref i, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception erro)
            {
                throw erro;
            }
        }

        /// <summary>
        /// CAN block layout, 344 bytes in total: 2 flag bytes, 2 alarm-flag bytes, 128 bytes of
        /// data-ID enable bits, three 16-byte channel tables (EGT A, EGT B, 8-key keypad), 128
        /// bytes of GMLan enable bits, a 2-byte OEM vehicle code, then keypad tables of 8, 10 and
        /// 16 bytes; each table holds one 2-byte value per channel, so 16 bytes give 8 channels.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int order = 0;

                this.CanFlags_SetData(buffer.SubArrayFromRefIdx(ref order, 2));
                this.CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref order, 2));
                this.CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref order, 128));
                this.CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref order, 16));
                this.CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref order, 16));
                this.CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref order, 16));
                this.CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref order, 128));
                // The OEM vehicle code sits inline between the GMLan bits and the 4-key keypad
                // table, so it is read with the shared cursor instead of a slice; moving this read
                // would shift the last three tables by two bytes.
                Ajuste.CanConfig.CanOemVehicle = ((int)buffer.ToUShort(ref order)).TryParseEnum<CanSettings.CanOemVehicleEnum>(Ajuste.CanConfig.CanOemVehicle);
                this.CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref order, 8));
                this.CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref order, 10));
                this.CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref order, 16));
            }
            catch (Exception erro)
            {
                throw erro;
            }
        }

        /// <summary>
        /// Needs at least 16 bits from the bit-reversed word; the CAN B fields sit in bits 3 to 7
        /// and the CAN A fields in bits 11 to 15, while bits 0 to 2 and 8 to 10 are not read here.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bitArray[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = bitArray[4];
            byte[] canBModeValue = new byte[1];
            // BitArray.CopyTo puts element 0 in the least significant bit, so the mode is b7 +
            // 2·b6 + 4·b5; for example bits 5, 6, 7 = 1, 0, 1 give 4 + 0 + 1 = 5. The order in
            // this array literal therefore decides which flag bit is most significant.
            BitArray canBModeBits = new BitArray(new bool[3] { bitArray.Get(7), bitArray.Get(6), bitArray.Get(5) });
            canBModeBits.CopyTo(canBModeValue, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)canBModeValue[0]).TryParseEnum<CanSettings.CanOperationModeEnum>(Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bitArray[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = bitArray[12];
            byte[] canAModeValue = new byte[1];
            // Same three-bit decoding as CAN B, eight bits higher: mode = b15 + 2·b14 + 4·b13.
            BitArray canAModeBits = new BitArray(new bool[3] { bitArray.Get(15), bitArray.Get(14), bitArray.Get(13) });
            canAModeBits.CopyTo(canAModeValue, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)canAModeValue[0]).TryParseEnum<CanSettings.CanOperationModeEnum>(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        /// <summary>
        /// Unlike the flag words, this uses the plain BitArray constructor, so bit i is bit (i mod
        /// 8) of byte (i / 8), counted from the least significant bit; the 128-byte slice gives
        /// 1024 bits, and bit 10 is bit 2 of byte 1. Every bit present is copied, so CanDataID_EN
        /// must have at least as many entries as the slice has bits.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            BitArray bitArray = new BitArray(buffer.ToArray());
            // Rejects a slice with fewer bits than CANDATAID_EN_SIZE before anything is written,
            // so a short slice leaves CanDataID_EN untouched.
            if (bitArray.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (int i = 0; i < bitArray.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = bitArray[i];
            }
        }

        /// <summary>
        /// Same decoding as CanDataID_EN_SetData but into CanGMLan_EN, and it checks against the
        /// same CANDATAID_EN_SIZE constant, so both tables share that minimum length.
        /// </summary>
        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            BitArray bitArray = new BitArray(buffer.ToArray());
            if (bitArray.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (int i = 0; i < bitArray.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = bitArray[i];
            }
        }



        /// <summary>
        /// Only bits 0 to 4 of the 16-bit alarm word are mapped; the rest of the word is checked
        /// for length but otherwise ignored.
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
        /// Reads eight consecutive 2-byte values into Channel_1 to Channel_8 as measure types; the
        /// cursor restarts at zero because the caller hands over a 16-byte slice. The keypad
        /// methods below follow the same pattern with 8, 8, 5 and 4 channels.
        /// </summary>
        private void CanEgt_A_Channels_SetData(ByteArray buffer)
        {
            int i = 0;
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }
        private void CanEgt_B_Channels_SetData(ByteArray buffer)
        {
            int i = 0;
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);

        }
        private void CanKeyPad_8_Channels_SetData(ByteArray buffer)
        {
            int i = 0;
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }
        private void CanKeyPad_8M_Channels_SetData(ByteArray buffer)
        {
            int i = 0;
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8);
        }
        /// <summary>
        /// Five channels match the 10-byte slice the caller cuts for this table, five 2-byte
        /// values.
        /// </summary>
        private void CanKeyPad_5_Channels_SetData(ByteArray buffer)
        {
            int i = 0;
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);
        }

        /// <summary>
        /// Four channels match the 8-byte slice the caller cuts, four 2-byte values.
        /// </summary>
        private void CanKeyPad_4_Channels_SetData(ByteArray buffer)
        {
            int i = 0;
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
        }


        /// <summary>
        /// Two consecutive 2-byte flag words, lambda first and EGT second, 4 bytes in total.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int i = 0;
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
            }
            catch (Exception erro)
            {
                throw erro;
            }
        }

        /// <summary>
        /// Needs 16 bits; only bits 0 to 2 are used, for cylinder, side and exhaust sensors in that
        /// order.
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
        /// Same bit layout as the lambda flag word, written into SensorEgtFlags.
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

        /// <summary>
        /// Layout: 2 flag bytes, then 2-byte words for RPM_Start, SampleRate, Speed_Start,
        /// TimeOut_Finish, an unused word and ChannelCount, followed by ChannelCount entries of 4
        /// bytes (measure type, clock divider); the header is 14 bytes, so 3 channels need 26
        /// bytes.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int i = 0;
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref i);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref i)).TryParseEnum<DataloggerSettings.SampleRateEnum>(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref i);
                // The stored word counts hundredths, so a raw 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref i) * 0.01;
                // Read only to move the cursor past this word; removing the read would shift
                // ChannelCount and every channel entry by two bytes.
                int dummyData = buffer.ToUShort(ref i);
                // ChannelCount is stored before the loop and drives it with no upper limit here,
                // unlike the FTManager channel list; a count of 0 leaves Channels empty.
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref i);
                // Channels is cleared and rebuilt from the buffer, so no entry from an earlier
                // load survives.
                Ajuste.Datalogger.Channels.Clear();
                for (int channel = 0; channel < Ajuste.Datalogger.ChannelCount; channel++)
                {
                    DataloggerChannelItem newChannel = new DataloggerChannelItem();
                    // The new item's default ChannelID is the second argument to TryParseEnum.
                    newChannel.ChannelID = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(newChannel.ChannelID);
                    newChannel.ChannelDivClock = buffer.ToUShort(ref i);
                    Ajuste.Datalogger.Channels.Add(newChannel);
                }
            }
            catch (Exception erro)
            {
                throw erro;
            }
        }

        /// <summary>
        /// Needs 16 bits: bits 0 to 3 are plain booleans, bit 4 picks Auto_Reference as enum value
        /// 0 or 1 by a direct cast, bits 5 and 6 form StartMode, and bits 7 to 9 are further
        /// booleans.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = bitArray[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bitArray[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bitArray[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bitArray[3];
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum)(bitArray[4] ? 1 : 0);
            byte[] startModeValue = new byte[1];
            // Start mode = b6 + 2·b5, because element 0 lands in the least significant bit; bit 5
            // set and bit 6 clear gives 2.
            BitArray startModeBits = new BitArray(new bool[2] { bitArray.Get(6), bitArray.Get(5) });
            startModeBits.CopyTo(startModeValue, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)startModeValue[0]).TryParseEnum<DataloggerFlagsType.DataloggerStartModeEnum>(Ajuste.Datalogger.DataloggerFlags.StartMode);
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bitArray[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = bitArray[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = bitArray[9];
        }

        /// <summary>
        /// Replaces FTManagerChannels with a new list, then reads an unused word, a channel count
        /// and 13-byte entries: 2-byte measure type, 1 flag byte, six single bytes (red, green,
        /// blue, smooth, group, order) and two signed 2-byte limits; 4 channels take 4 + 52 = 56
        /// bytes.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            Ajuste.Datalogger.FTManagerChannels = new System.Collections.Generic.List<FTManagerChannelConfig>();
            int index = 0;
            int dummyData = buffer.ToUShort(ref index);
            int channelCnt = buffer.ToUShort(ref index);
            // Counts above FTMANAGER_SETTINGS_CAPACITY_V2 are clamped, so only that many entries
            // are read and any further bytes in the buffer stay unread.
            if (channelCnt > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
                channelCnt = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            for (int channel = 0; channel < channelCnt; channel++)
            {
                FTManagerChannelConfig newChannel = new FTManagerChannelConfig();
                newChannel.ChannelID = ((int)buffer.ToUShort(ref index)).TryParseEnum<InSensor.MeasureTypeEnum>(newChannel.ChannelID);
                // A one-byte slice gives 8 bits; bits 0 to 5 map to the flags below and bits 6 and
                // 7 are not used.
                var configBitArray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref index, 1).ToArray());
                newChannel.Enable = configBitArray[0];
                newChannel.Visible = configBitArray[1];
                newChannel.FixScale = configBitArray[2];
                newChannel.MinAuto = configBitArray[3];
                newChannel.MaxAuto = configBitArray[4];
                newChannel.TimeBased = configBitArray[5];
                // The indexer reads one byte and the post-increment moves the cursor, keeping
                // these six single-byte reads in step with the 2-byte reads around them.
                newChannel.ColorR = buffer[index++];
                newChannel.ColorG = buffer[index++];
                newChannel.ColorB = buffer[index++];
                newChannel.Smooth = buffer[index++];
                newChannel.Group = buffer[index++];
                newChannel.Order = buffer[index++];
                // ChannelID has to be parsed first because the raw signed limit is converted
                // according to it, together with Ajuste and VERSION; MinValue is read before
                // MaxValue, matching the byte order.
                newChannel.MinValue = FTManager_Bll.Util.MeasureValueUtils.GetMeasureValue(newChannel.ChannelID, buffer.ToShort(ref index), Ajuste, VERSION);
                newChannel.MaxValue = FTManager_Bll.Util.MeasureValueUtils.GetMeasureValue(newChannel.ChannelID, buffer.ToShort(ref index), Ajuste, VERSION);
                Ajuste.Datalogger.FTManagerChannels.Add(newChannel);
            }
        }


        /// <summary>
        /// LED block layout, 144 bytes: 4 flag bytes, two signed 2-byte brightness values widened
        /// to int, then four 34-byte blocks for SideLed_1 to SideLed_4 in that order.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int i = 0;
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));
            Ajuste.LedsConfig.Brightness_Day = System.Convert.ToInt32(buffer.ToShort(ref i));
            Ajuste.LedsConfig.Brightness_Night = System.Convert.ToInt32(buffer.ToShort(ref i));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref i, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref i, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref i, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref i, 34));
        }

        private void LedsFlags_SetData(ByteArray buffer)
        {
            // Needs 32 bits, though only bits 0 to 4 are mapped: bit 0 enables the RPM bar, bits 1
            // and 2 hold its mode, bits 3 and 4 its alert mode.
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bitArray[0];
            byte[] ledBarRPMModeValue = new byte[1];
            // Mode = b2 + 2·b1 because element 0 lands in the least significant bit; bit 1 set and
            // bit 2 clear gives 2. The alert mode below uses bits 4 and 3 the same way.
            BitArray ledBarRPMModeBits = new BitArray(new bool[2] { bitArray.Get(2), bitArray.Get(1) });
            ledBarRPMModeBits.CopyTo(ledBarRPMModeValue, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)ledBarRPMModeValue[0]).TryParseEnum<LedsFlagsType.LedBarRpmModeEnum>(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);
            byte[] ledBarRPMAlertModeValue = new byte[1];
            BitArray ledBarRPMAlertModeBits = new BitArray(new bool[2] { bitArray.Get(4), bitArray.Get(3) });
            ledBarRPMAlertModeBits.CopyTo(ledBarRPMAlertModeValue, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)ledBarRPMAlertModeValue[0]).TryParseEnum<LedsFlagsType.LedBarRpmAlertModeEnum>(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// Splits one 34-byte side block: a 2-byte colour, a 2-byte flag slice for
        /// LedsSideFlags_SetData, then three 10-byte slices for Condition_1 to Condition_3, so 2 +
        /// 2 + 30 = 34 matches the slice size the caller cuts; the side object passed in is changed
        /// in place.
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            int i = 0;
            ledSideConfig.Color = buffer.ToUShort(ref i);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref i, 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref i, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref i, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref i, 10));
        }
    }
}
