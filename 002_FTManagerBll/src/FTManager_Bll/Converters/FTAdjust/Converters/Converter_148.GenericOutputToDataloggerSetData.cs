/*
 * Decodes fixed-layout binary blocks into configuration objects. Each method walks a
 * Util.ByteArray with a local index passed by ref, so fields must be read in exactly the byte
 * order the block uses; reordering or dropping a read shifts every later field.
 * GenericOutput_SetData, OutSensorSetData and InSensorSetData fill an object passed in, while
 * InterfaceSetData, the DashSecondary readers, CanSettingsSetData, SensorsSettingsSetData and
 * DataloggerSetData write into sections of the shared Ajuste object. Composite blocks cut
 * sub-slices with SubArrayFromRefIdx and hand them to helpers that decode flag words bit by bit,
 * enum channel lists, dash items or the LineaTable. The flag decoders shown here throw
 * InvalidOperationException when the slice yields fewer bits than the word needs.
 */
namespace FTManager_Bll.Converters.FTAdjust.Converters;

using System;
using System.Collections;
using System.Collections.Generic;
using FTAdjust = global::FTManager_Bll.FTAdjust;
using IOSensors = global::FTManager_Bll.FTAdjust.IOSensors;
using Configuration = global::FTManager_Bll.FTAdjust.Configuration;

public partial class Converter_148 : IConverter
{

    /// <summary>
    /// Decodes a packed flag word into genericOutput. Bit 0 enables it, bits 1–3, 4–6 and 8–10 are
    /// three-bit codes for ActivationMode, InputSource and OutputMode, and bits 7 and 11 are the
    /// inversion flags. Bits from 12 up are not read, but the check still demands at least 16 bits.
    /// </summary>
    private void GenericOutput_SetData(Configuration.FlagsType.GenericOutputFlagsType genericOutput, Util.ByteArray buffer)
    {
        var bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());

        if (bits.Count < 16)
            throw new InvalidOperationException("Buffer de tamanho inválido.");

        genericOutput.Enabled = bits[0];
        // The three bits go to BitsToInt with the highest index first, and InputSource and
        // OutputMode use the same ordering. Each decoded number goes through TryParseEnum with the
        // property's current value as the second argument.
        genericOutput.ActivationMode = Util.Extensions.TryParseEnum(Util.BitMisc.BitsToInt(new bool[] { bits[3], bits[2], bits[1] }), genericOutput.ActivationMode);
        genericOutput.InputSource = Util.Extensions.TryParseEnum(Util.BitMisc.BitsToInt(new bool[] { bits[6], bits[5], bits[4] }), genericOutput.InputSource);
        genericOutput.InputInverted = bits[7];
        genericOutput.OutputMode = Util.Extensions.TryParseEnum(Util.BitMisc.BitsToInt(new bool[] { bits[10], bits[9], bits[8] }), genericOutput.OutputMode);
        genericOutput.OutputInverted = bits[11];
    }

    /// <summary>
    /// Reads an output sensor record: two 2-byte enum codes (OutputFunction, OutputMode) and then a
    /// 4-byte PWMTimeBase, 8 bytes in all when each read advances idx by its type's width.
    /// </summary>
    private void OutSensorSetData(IOSensors.OUT.OutSensor outSensor, String name, Util.ByteArray buffer)
    {
        try
        {
            var idx = 0;

            outSensor.OutputFunction = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), outSensor.OutputFunction);
            outSensor.OutputMode = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), outSensor.OutputMode);
            outSensor.PWMTimeBase = buffer.ToInt32(ref idx);
        }
        catch (Exception x)
        {
            throw x;
        }
    }

    /// <summary>
    /// Reads an input sensor record field by field. Taking shorts as 2 bytes and the frequency as
    /// 4, the offsets run: enums 0–3, OffSet 4, ChConfig 6–7, Maximum 8, Minimum 10, LineaTable
    /// 12–139, LineaTableSize 140, the two single bytes 142–143, the triggers 144–147,
    /// DigitalFrequency 148, DigitalConfig 152, the text fields 154–185, then the five trailing
    /// 2-byte values 186–195, giving 196 bytes.
    /// </summary>
    private void InSensorSetData(IOSensors.IN.InSensor inSensor, String name, Util.ByteArray buffer)
    {
        try
        {
            var idx = 0;

            inSensor.SensorType = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), inSensor.SensorType);
            inSensor.MeasureType = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), inSensor.MeasureType);

            inSensor.OffSet = buffer.ToShort(ref idx);

            // The 2-byte channel config word is cut out as its own slice so ChConfig_SetData can
            // index bits from 0, and idx moves past it.
            ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 2));

            inSensor.Maximum = buffer.ToShort(ref idx);
            inSensor.Minimum = buffer.ToShort(ref idx);

            // The table occupies a fixed 128-byte slice whatever LineaTableSize says; the size
            // field is read only after it.
            LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 128));               //UInt16[] = 128

            inSensor.LineaTableSize = buffer.ToShort(ref idx);

            // These two fields are single bytes read through the indexer, so the post-increment
            // moves idx by one each time instead of two.
            inSensor.AvrgPoints = buffer[idx++];
            inSensor.DeltaPercentSamples = buffer[idx++];

            inSensor.DigitalTriggerHi = buffer.ToUShort(ref idx);
            inSensor.DigitalTriggerLo = buffer.ToUShort(ref idx);

            inSensor.DigitalFrequency = buffer.ToUInt32(ref idx);
            inSensor.DigitalConfig = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), inSensor.DigitalConfig);

            // Text fields have fixed widths of 3, 21 and 8 bytes. Every NUL is stripped, so a
            // 3-byte unit holding one character and two NUL pad bytes comes out as a one-character
            // string.
            inSensor.SensorUnit = Util.Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 3).ToArray()).Replace("\0", "");
            inSensor.SensorDescription = Util.Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 21).ToArray()).Replace("\0", "");
            inSensor.SensorShortDesc = Util.Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 8).ToArray()).Replace("\0", "");

            inSensor.SensorDivider = buffer.ToUShort(ref idx);
            inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref idx));
            // Q is stored in hundredths: a raw value of 150 becomes 1.5. Fc and
            // CalibrationConstant are converted without scaling.
            inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
            inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref idx));
            inSensor.Vago_01 = buffer.ToUShort(ref idx);

            // Runs after all reads so that a stored 0 is replaced by 1 and SensorDivider never
            // holds zero after loading.
            if (inSensor.SensorDivider == 0)
                inSensor.SensorDivider = 1;
        }
        catch (Exception x)
        {
            throw x;
        }
    }

    /// <summary>
    /// Decodes the channel config word: bits 0–1 hold ChMode, bit 2 the table switch, bits 3–4
    /// ChOffSet, and bits 5–10 single flags. At least 16 bits are required.
    /// </summary>
    private void ChConfig_SetData(IOSensors.IN.InSensor inSensor, Util.ByteArray buffer)
    {
        var bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());

        if (bits.Count < 16)
            throw new InvalidOperationException("Buffer de tamanho inválido.");

        var bytes0 = new Byte[1];
        // A BitArray built from a bool array puts element 0 in the lowest bit of the byte, so
        // bits[1] is worth 1 and bits[0] is worth 2. With bits[0] set and bits[1] clear, the code
        // handed to TryParseEnum is 2.
        new BitArray(new Boolean[] { bits.Get(1), bits.Get(0) }).CopyTo(bytes0, 0);
        inSensor.ChConfig.ChMode = Util.Extensions.TryParseEnum(bytes0[0], inSensor.ChConfig.ChMode);

        inSensor.ChConfig.LineaTableEnabled = bits[2];

        var bytes1 = new Byte[1];
        // Same two-bit packing as ChMode: bits[4] gives the value 1 and bits[3] the value 2.
        new BitArray(new Boolean[] { bits.Get(4), bits.Get(3) }).CopyTo(bytes1, 0);
        inSensor.ChConfig.ChOffSet = Util.Extensions.TryParseEnum(bytes1[0], inSensor.ChConfig.ChOffSet);

        inSensor.ChConfig.MaxMinEnabled = bits[5];
        inSensor.ChConfig.PercentMode = bits[6];
        inSensor.ChConfig.PuSel = bits[7];
        inSensor.ChConfig.DigitalInverted = bits[8];
        inSensor.ChConfig.DigitalFilter_EN = bits[9];
        inSensor.ChConfig.Calibrated = bits[10];
    }

    /// <summary>
    /// Rebuilds the LineaTable from its slice. The slice holds IN_SENSOR_SIZE unsigned x values
    /// followed by IN_SENSOR_SIZE signed y values, stored as two separate arrays and not as
    /// interleaved pairs.
    /// </summary>
    private void LineaTable_SetData(IOSensors.IN.InSensor inSensor, Util.ByteArray buffer)
    {
        // Clearing first means a repeated load replaces the table instead of appending a second
        // copy of the points.
        inSensor.LineaTable.Tabela.Clear();

        var idx = 0;

        var xAxis = new List<Double>();

        // First pass reads every x value, since no y value appears until all the x values have
        // been read.
        for (var i = 0; i < IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE; i++)
        {
            xAxis.Add(Convert.ToDouble(buffer.ToUShort(ref idx)));
        }

        // Second pass continues from where idx stopped and pairs the i-th signed y value with the
        // i-th x value.
        for (var i = 0; i < IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE; i++)
        {
            var inSensorLineaItem = new IOSensors.IN.InSensorLineaItem(xAxis[i], buffer.ToShort(ref idx));
            inSensor.LineaTable.Tabela.Add(inSensorLineaItem);
        }
    }

    /// <summary>
    /// Reads the interface block: a 4-byte flag word, ten 2-byte settings, one fixed-size record
    /// per primary dash item, DemoTime, a 4-byte FuelFlowUnit text and finally Dash_Qtty.
    /// </summary>
    private void InterfaceSetData(Util.ByteArray buffer)
    {
        try
        {
            var idx = 0;

            // The flags take 4 bytes here, unlike the 2-byte flag words elsewhere, which is why
            // InterfaceFlags_SetData requires 32 bits.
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

            // The number of dash records read is set by the length of the DashItems array, not by
            // Dash_Qtty, which is only read at the end of the block.
            for (var i = 0; i < Ajuste.Interface.DashItems.Length; i++)
            {
                DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref idx, FTAdjust.Interface.InterfaceDashItem.SIZE_BYTES));
            }

            Ajuste.Interface.DemoTime = buffer.ToShort(ref idx);
            Ajuste.Interface.FuelFlowUnit = Util.Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 4).ToArray()).Replace("\0", "");

            Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref idx);
        }
        catch (Exception x)
        {
            throw x;
        }
    }

    /// <summary>
    /// Reads one dash item: eleven 2-byte values, 22 bytes, in the order shown. The slice passed in
    /// is SIZE_BYTES long and idx starts at 0 within it.
    /// </summary>
    private void DashItem_SetData(FTAdjust.Interface.InterfaceDashItem interfaceDashItem, Util.ByteArray buffer)
    {
        var idx = 0;

        interfaceDashItem.Row = buffer.ToShort(ref idx);
        interfaceDashItem.Column = buffer.ToShort(ref idx);

        interfaceDashItem.ComponentType = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), interfaceDashItem.ComponentType);
        interfaceDashItem.DashItem = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), interfaceDashItem.DashItem);

        // This reserved value is read only to move idx forward; without it ExibMin and every later
        // field would be read 2 bytes early.
        var vago_1 = buffer.ToShort(ref idx);  // Vago 1
        interfaceDashItem.ExibMin = buffer.ToShort(ref idx);
        interfaceDashItem.ExibMax = buffer.ToShort(ref idx);
        interfaceDashItem.AlarmType = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), interfaceDashItem.AlarmType);
        interfaceDashItem.AlarmMin = buffer.ToShort(ref idx);
        interfaceDashItem.AlarmMax = buffer.ToShort(ref idx);
        interfaceDashItem.CautionValue = buffer.ToShort(ref idx);
    }

    /// <summary>
    /// Decodes the 32-bit interface flag word. Bits 0–1 hold BuzzerMode, bits 4–8 and 12–13 are
    /// single flags and bits 9–11 hold BackLightMode; bits 2–3 and 14 up are not read.
    /// </summary>
    private void InterfaceFlags_SetData(Util.ByteArray buffer)
    {
        var bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());

        if (bits.Count < 32)
            throw new InvalidOperationException("Buffer de tamanho inválido.");

        var bytes0 = new Byte[1];
        // bits[1] is worth 1 and bits[0] is worth 2 in the resulting byte, as in ChConfig_SetData.
        new BitArray(new Boolean[] { bits.Get(1), bits.Get(0) }).CopyTo(bytes0, 0);
        Ajuste.Interface.InterfaceFlags.BuzzerMode = Util.Extensions.TryParseEnum(bytes0[0], Ajuste.Interface.InterfaceFlags.BuzzerMode);

        Ajuste.Interface.InterfaceFlags.WizardExec = bits[4];
        Ajuste.Interface.InterfaceFlags.TpsCalExec = bits[5];

        Ajuste.Interface.InterfaceFlags.Demo_EN = bits[6];

        Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bits[7];
        Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bits[8];

        var bytes1 = new Byte[1];
        // Element 0 goes to the lowest bit, so bits[11] gives 1, bits[10] gives 2 and bits[9]
        // gives 4. With bits[9] and bits[11] set the code is 5.
        new BitArray(new Boolean[] { bits.Get(11), bits.Get(10), bits.Get(9) }).CopyTo(bytes1, 0);
        Ajuste.Interface.InterfaceFlags.BackLightMode = Util.Extensions.TryParseEnum(bytes1[0], Ajuste.Interface.InterfaceFlags.BackLightMode);

        Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bits[12];
        Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bits[13];
    }

    /// <summary>
    /// Fills the first secondary dash set with consecutive SIZE_BYTES records, as many as the array
    /// holds.
    /// </summary>
    private void DashSecondary_1_SetData(Util.ByteArray buffer)
    {
        try
        {
            var idx = 0;

            for (var i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref idx, FTAdjust.Interface.InterfaceDashItem.SIZE_BYTES));
        }
        catch (Exception x)
        {
            throw x;
        }
    }

    /// <summary>
    /// Same record layout as the first secondary set, written into DashItems_Secondary_2.
    /// </summary>
    private void DashSecondary_2_SetData(Util.ByteArray buffer)
    {
        try
        {
            var idx = 0;

            for (var i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref idx, FTAdjust.Interface.InterfaceDashItem.SIZE_BYTES));
        }
        catch (Exception x)
        {
            throw x;
        }
    }

    /// <summary>
    /// Same record layout again, written into DashItems_Secondary_3.
    /// </summary>
    private void DashSecondary_3_SetData(Util.ByteArray buffer)
    {
        try
        {
            var idx = 0;

            for (var i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref idx, FTAdjust.Interface.InterfaceDashItem.SIZE_BYTES));
        }
        catch (Exception x)
        {
            throw x;
        }
    }

    /// <summary>
    /// Reads the CAN block in order: 2-byte flags, 2-byte alarm flags, a 128-byte enable bitmap,
    /// three 16-byte channel lists, a second 128-byte bitmap and a 2-byte vehicle code, 310 bytes
    /// in all.
    /// </summary>
    private void CanSettingsSetData(Util.ByteArray buffer)
    {
        try
        {
            var idx = 0;

            CanFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
            CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
            CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref idx, 128));
            CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
            CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
            CanKeyPadChannels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
            CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref idx, 128));
            Ajuste.CanConfig.CanOemVehicle = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanOemVehicle);
        }
        catch (Exception x)
        {
            throw x;
        }
    }

    /// <summary>
    /// Decodes the CAN flag word: bits 3–4 and the three-bit mode in 5–7 belong to CAN_B, while
    /// bits 11–12 and the mode in 13–15 belong to CAN_A.
    /// </summary>
    private void CanFlags_SetData(Util.ByteArray buffer)
    {
        var bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());

        if (bits.Count < 16)
            throw new InvalidOperationException("Buffer de tamanho inválido.");

        Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bits[3];
        Ajuste.CanConfig.CanFlags.CAN_B_EN = bits[4];

        var bytes0 = new Byte[1];
        // bits[7] gives 1, bits[6] gives 2 and bits[5] gives 4, so bits[5] and bits[7] set yield
        // CAN_B_Mode code 5. CAN_A_Mode below packs bits 15, 14 and 13 the same way.
        new BitArray(new Boolean[] { bits.Get(7), bits.Get(6), bits.Get(5) }).CopyTo(bytes0, 0);
        Ajuste.CanConfig.CanFlags.CAN_B_Mode = Util.Extensions.TryParseEnum(bytes0[0], Ajuste.CanConfig.CanFlags.CAN_B_Mode);

        Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bits[11];
        Ajuste.CanConfig.CanFlags.CAN_A_EN = bits[12];

        var bytes1 = new Byte[1];
        new BitArray(new Boolean[] { bits.Get(15), bits.Get(14), bits.Get(13) }).CopyTo(bytes1, 0);
        Ajuste.CanConfig.CanFlags.CAN_A_Mode = Util.Extensions.TryParseEnum(bytes1[0], Ajuste.CanConfig.CanFlags.CAN_A_Mode);
    }

    /// <summary>
    /// Unlike the flag words, this bitmap uses a plain BitArray, so bit i is bit i % 8 of byte i /
    /// 8, lowest bit first. For example, bit 10 is mask 0x04 of byte 1, and 128 bytes give 1024
    /// bits.
    /// </summary>
    private void CanDataID_EN_SetData(Util.ByteArray buffer)
    {
        var bits = new BitArray(buffer.ToArray());

        if (bits.Count < FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE)
            throw new InvalidOperationException("Buffer de tamanho inválido.");

        // The loop copies every bit of the buffer, bits.Count of them, not CANDATAID_EN_SIZE, so
        // CanDataID_EN must have room for bits.Count entries.
        for (var i = 0; i < bits.Count; i++)
        {
            Ajuste.CanConfig.CanDataID_EN[i] = bits[i];
        }
    }

    /// <summary>
    /// Same plain bit order and size check as CanDataID_EN_SetData, written into CanGMLan_EN; the
    /// check uses the same constant.
    /// </summary>
    private void CanGMLan_EN_SetData(Util.ByteArray buffer)
    {
        var bits = new BitArray(buffer.ToArray());

        if (bits.Count < FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE)
            throw new InvalidOperationException("Buffer de tamanho inválido.");

        for (var i = 0; i < bits.Count; i++)
        {
            Ajuste.CanConfig.CanGMLan_EN[i] = bits[i];
        }
    }

    /// <summary>
    /// Only bits 0–4 of the alarm word are decoded, each into one device flag.
    /// </summary>
    private void CanAlarmFlags_SetData(Util.ByteArray buffer)
    {
        var bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());

        if (bits.Count < 16)
            throw new InvalidOperationException("Buffer de tamanho inválido.");

        Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bits[0];
        Ajuste.CanConfig.CanAlarmFlags.GearController = bits[1];
        Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bits[2];
        Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bits[3];
        Ajuste.CanConfig.CanAlarmFlags.WBO2 = bits[4];
    }

    /// <summary>
    /// Eight consecutive 2-byte enum codes, one per channel, fill the 16-byte slice for EGT group
    /// A.
    /// </summary>
    private void CanEgt_A_Channels_SetData(Util.ByteArray buffer)
    {
        var idx = 0;

        Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
        Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
        Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
        Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
        Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
        Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
        Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
        Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
    }

    /// <summary>
    /// Same 16-byte layout as group A, written into CanEgt_B_Channels.
    /// </summary>
    private void CanEgt_B_Channels_SetData(Util.ByteArray buffer)
    {
        var idx = 0;

        Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
        Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
        Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
        Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
        Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
        Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
        Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
        Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
    }

    /// <summary>
    /// Same eight-code, 16-byte layout, written into CanKeyPad_8_Channels.
    /// </summary>
    private void CanKeyPadChannels_SetData(Util.ByteArray buffer)
    {
        var idx = 0;

        Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
        Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
        Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
        Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
        Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
        Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
        Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
        Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
    }

    /// <summary>
    /// Reads two 2-byte flag words in sequence, lambda first and then EGT.
    /// </summary>
    private void SensorsSettingsSetData(Util.ByteArray buffer)
    {
        try
        {
            var idx = 0;

            SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
            SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
        }
        catch (Exception x)
        {
            throw x;
        }
    }

    /// <summary>
    /// Bits 0–2 of the word select the cylinder, side and exhaust lambda sensors.
    /// </summary>
    private void SensorLambdaFlags_SetData(Util.ByteArray buffer)
    {
        var bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());

        if (bits.Count < 16)
            throw new InvalidOperationException("Buffer de tamanho inválido.");

        Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bits[0];
        Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bits[1];
        Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bits[2];
    }

    /// <summary>
    /// Same bit positions as the lambda word, written into the EGT flags.
    /// </summary>
    private void SensorEgtFlags_SetData(Util.ByteArray buffer)
    {
        var bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());

        if (bits.Count < 16)
            throw new InvalidOperationException("Buffer de tamanho inválido.");

        Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bits[0];
        Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bits[1];
        Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bits[2];
    }

    /// <summary>
    /// Reads the datalogger block: a 2-byte flag word, five 2-byte settings (one reserved) and a
    /// channel count followed by that many 4-byte channel entries.
    /// </summary>
    private void DataloggerSetData(Util.ByteArray buffer)
    {
        try
        {
            var idx = 0;

            DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

            Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref idx);
            Ajuste.Datalogger.SampleRate = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.Datalogger.SampleRate);
            Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref idx);
            // The timeout is stored in hundredths: a raw value of 250 becomes 2.5.
            Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref idx) * 0.01;
            // Reserved value read only so that ChannelCount comes from the right offset.
            var vago_1 = buffer.ToUShort(ref idx);
            Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref idx);
            // Cleared so that the list holds exactly the channels in this buffer and not those
            // from an earlier load.
            Ajuste.Datalogger.Channels.Clear();
            // ChannelCount is read from the buffer just above, so the entries read depend on the
            // data itself. Each entry is a 2-byte ChannelID code followed by a 2-byte clock
            // divider.
            for (var i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
            {
                var item = new FTAdjust.Datalogger.DataloggerChannelItem();
                item.ChannelID = Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), item.ChannelID);
                item.ChannelDivClock = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.Channels.Add(item);
            }
        }
        catch (Exception x)
        {
            throw x;
        }
    }
}
