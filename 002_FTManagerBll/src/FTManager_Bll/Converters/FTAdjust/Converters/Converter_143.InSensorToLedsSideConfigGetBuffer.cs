/*
 * Turns configuration objects into ByteArray buffers: analog input sensors, the dashboard
 * interface, CAN settings, sensor flags, the datalogger and the LEDs. Each section method starts a
 * fresh ByteArray and fills it through smaller *_GetBuffer helpers, so the order of the Add calls
 * is the byte layout. Groups of flags are packed into BitArrays of 8, 16 or 32 bits and passed
 * through FromReverseBitArray, and enums that take several bits are placed highest bit first. Most
 * sections read the shared Ajuste object, but InSensorGetBuffer takes its sensor as an argument.
 * Two methods write back into their input: one into the sensor's LineaTableSize, the other into
 * the FTManager channel list.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_143 : IConverter
    {

        #region InSensor

        /// <summary>
        /// Writes one input sensor as a run of fields in a fixed order. Inserting, removing or
        /// resizing any Add shifts every field after it. The channel flag word and the
        /// linearization table are built by the two helpers below and placed inline at their
        /// positions. The name argument is not read here.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            var byteArray = new ByteArray();

            // A table size of zero is changed to 1 on the sensor object itself, so the caller's
            // InSensor is altered and later reads see 1.
            if (inSensor.LineaTableSize == 0) inSensor.LineaTableSize = 1;

            // Convert.ToUInt16 and Convert.ToByte throw OverflowException for negative or
            // too-large values, so an out-of-range setting makes the whole buffer fail rather than
            // wrap around.
            byteArray.Add(Convert.ToUInt16(inSensor.SensorType));
            byteArray.Add(Convert.ToUInt16(inSensor.MeasureType));
            byteArray.Add(Convert.ToInt16(inSensor.OffSet));
            byteArray.Add(ChConfig_GetBuffer(inSensor));
            byteArray.Add(Convert.ToInt16(inSensor.Maximum));
            byteArray.Add(Convert.ToInt16(inSensor.Minimum));
            byteArray.Add(LineaTable_GetBuffer(inSensor));
            byteArray.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            byteArray.Add(Convert.ToByte(inSensor.AvrgPoints));
            byteArray.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            byteArray.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            byteArray.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            byteArray.Add(Convert.ToUInt32(inSensor.DigitalFrequency));
            byteArray.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // The three text fields get the widths 3, 21 and 8 from these literals, and the fields
            // that follow sit after them.
            byteArray.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            byteArray.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            byteArray.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            byteArray.Add(Convert.ToUInt16(inSensor.SensorDivider));

            byteArray.Add(Convert.ToInt16(inSensor.DigFilterFc));

            // fator 0.01 foi puxado do adjust
            byteArray.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            
            byteArray.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            
            byteArray.Add(inSensor.Vago_01);

            return byteArray;
        }

        /// <summary>
        /// Packs the channel configuration into one 16-bit word. Bits 0–1 hold ChMode, bit 2 the
        /// table enable, bits 3–4 ChOffSet, and bits 5–10 single flags. Bits 11–15 stay clear.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            var byteArray = new ByteArray();

            var bitArray = new BitArray(16);
            bitArray.SetAll(false);

            // BitArray built from a byte indexes its bits from the least significant, so chMode[1]
            // is the high bit. Writing it to position 0 puts the two-bit value highest bit first:
            // ChMode 2 (binary 10) sets bit 0 and clears bit 1.
            var chMode = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            bitArray.Set(0, chMode[1]);
            bitArray.Set(1, chMode[0]);
            bitArray.Set(2, inSensor.ChConfig.LineaTableEnabled);

            var chOffSet = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            bitArray.Set(3, chOffSet[1]);
            bitArray.Set(4, chOffSet[0]);

            bitArray.Set(5, inSensor.ChConfig.MaxMinEnabled);
            bitArray.Set(6, inSensor.ChConfig.PercentMode);
            bitArray.Set(7, inSensor.ChConfig.PuSel);
            bitArray.Set(8, inSensor.ChConfig.DigitalInverted);
            bitArray.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            bitArray.Set(10, inSensor.ChConfig.Calibrated);
            // The 16 positions are handed to FromReverseBitArray, and its result is the word
            // stored in the sensor record.
            var da = bitArray.FromReverseBitArray();

            byteArray.Add(da);

            return byteArray;
        }

        /// <summary>
        /// Writes the table as two parallel blocks, all tensions first and then all values, rather
        /// than interleaved pairs.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            var byteArray = new ByteArray();

            // Tensions become unsigned and values signed, so a negative tension throws during
            // conversion.
            var dataArray = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            var valueArray = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Array.Resize pads with zeros or cuts off entries so both blocks always hold exactly
            // IN_SENSOR_SIZE elements. A table with fewer points is zero-filled, and extra points
            // are silently dropped.
            Array.Resize(ref dataArray, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref valueArray, InSensorLineaTable.IN_SENSOR_SIZE);

            byteArray.Add(dataArray);
            byteArray.Add(valueArray);

            return byteArray;
        }

        #endregion

    #region Interface
    /// <summary>
    /// Builds the interface section: the 32-bit flag word, ten scalar settings, one block per main
    /// dash item, then DemoTime, the fuel flow unit text and Dash_Qtty.
    /// </summary>
    private ByteArray InterfaceGetBuffer()
    {
        var byteArray = new ByteArray();

        byteArray.Add(InterfaceFlags_GetBuffer());
        byteArray.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
        byteArray.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
        byteArray.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
        byteArray.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
        byteArray.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
        byteArray.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
        byteArray.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
        byteArray.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
        byteArray.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
        byteArray.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));

        // The number of item blocks written follows the array's length, not Dash_Qtty, so the
        // section grows with the array.
        for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
            byteArray.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

        byteArray.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
        // The fuel flow unit is written with a width of 4.
        byteArray.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
        byteArray.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));

        return byteArray;
    }

    /// <summary>
    /// Packs the interface flags into 32 bits. Bits 0–1 hold BuzzerMode, bits 4–8 single flags,
    /// bits 9–11 BackLightMode and bits 12–13 the switch inversions. Bits 2–3 and 14–31 stay clear.
    /// </summary>
    private ByteArray InterfaceFlags_GetBuffer()
    {
        var byteArray = new ByteArray();

        var bitArray = new BitArray(32);
        bitArray.SetAll(false);

        // The enum is converted to a 16-bit value and widened into a 32-bit int for the BitArray,
        // and only its two low bits are used. A mode of 1 sets bit 1 and clears bit 0.
        var buzzerModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
        bitArray.Set(0, buzzerModeBits[1]);
        bitArray.Set(1, buzzerModeBits[0]);

        bitArray.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
        bitArray.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
        bitArray.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);

        bitArray.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
        bitArray.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

        // Three bits of BackLightMode are placed highest first. For example, mode 4 (binary 100)
        // sets bit 9 and clears bits 10 and 11.
        var backLight = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
        bitArray.Set(9, backLight[2]);
        bitArray.Set(10, backLight[1]);
        bitArray.Set(11, backLight[0]);

        bitArray.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
        bitArray.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

        var da = bitArray.FromReverseBitArray();

        // length 32 bit
        byteArray.Add(da);

        return byteArray;
    }

    /// <summary>
    /// Every dash item is written as the same eleven values, shared by the main and secondary dash
    /// lists.
    /// </summary>
    private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
    {
        var byteArray = new ByteArray();

        byteArray.Add(Convert.ToInt16(interfaceDashItem.Row));
        byteArray.Add(Convert.ToInt16(interfaceDashItem.Column));
        byteArray.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
        byteArray.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
        // A constant zero always occupies the fifth slot, between DashItem and ExibMin, keeping
        // the later fields at their positions.
        byteArray.Add(Convert.ToUInt16(0));
        byteArray.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
        byteArray.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
        byteArray.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
        byteArray.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
        byteArray.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
        byteArray.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

        return byteArray;
    }

    /// <summary>
    /// Writes the first secondary dash list in the same item format. Any exception from an item is
    /// rethrown, so no partial buffer is returned.
    /// </summary>
    private ByteArray DashSecondary_1_GetBuffer()
    {
        var byteArray = new ByteArray();

        try
        {
            for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                byteArray.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
        }
        catch (Exception ex)
        {
            throw ex;
        }

        return byteArray;
    }

    /// <summary>
    /// Same layout as the first secondary list, reading DashItems_Secondary_2.
    /// </summary>
    private ByteArray DashSecondary_2_GetBuffer()
    {
        var byteArray = new ByteArray();

        try
        {
            for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                byteArray.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
        }
        catch (Exception ex)
        {
            throw ex;
        }

        return byteArray;
    }

    /// <summary>
    /// Same layout as the first secondary list, reading DashItems_Secondary_3.
    /// </summary>
    private ByteArray DashSecondary_3_GetBuffer()
    {
        var byteArray = new ByteArray();

        try
        {
            for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                byteArray.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
        }
        catch (Exception ex)
        {
            throw ex;
        }

        return byteArray;
    }

    #endregion

    #region CAN Settings

    /// <summary>
    /// Assembles the CAN section in this order: flags, alarm flags, data ID enables, EGT A
    /// channels, EGT B channels, keypad channels and GMLan enables.
    /// </summary>
    private ByteArray CanSettingsGetBuffer()
    {
        var byteArray = new ByteArray();

        byteArray.Add(CanFlags_GetBuffer());
        byteArray.Add(CanAlarmFlags_GetBuffer());
        byteArray.Add(CanDataID_EN_GetBuffer());
        byteArray.Add(CanEgt_A_Channels_GetBuffer());
        byteArray.Add(CanEgt_B_Channels_GetBuffer());
        byteArray.Add(CanKeyPadChannels_GetBuffer());
        byteArray.Add(CanGMLan_EN_GetBuffer());

        return byteArray;
    }

    /// <summary>
    /// Packs the two CAN buses into one 16-bit word. CAN B uses bits 3–7 and CAN A bits 11–15, each
    /// as broadcast enable, enable, then a three-bit mode written highest bit first.
    /// </summary>
    private ByteArray CanFlags_GetBuffer()
    {
        var byteArray = new ByteArray();

        var bitArray = new BitArray(16);
        bitArray.SetAll(false);

        // bits vagos
        bitArray.Set(0, false);
        bitArray.Set(1, false);
        bitArray.Set(2, false);

        bitArray.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
        bitArray.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);

        // Only the three low bits of the mode are used. A mode of 5 (binary 101) sets bits 5 and 7
        // and clears bit 6.
        var CAN_B_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
        bitArray.Set(5, CAN_B_Mode[2]);
        bitArray.Set(6, CAN_B_Mode[1]);
        bitArray.Set(7, CAN_B_Mode[0]);

        // bits vagos
        bitArray.Set(8, false);
        bitArray.Set(9, false);
        bitArray.Set(10, false);

        bitArray.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
        bitArray.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);

        var CAN_A_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
        bitArray.Set(13, CAN_A_Mode[2]);
        bitArray.Set(14, CAN_A_Mode[1]);
        bitArray.Set(15, CAN_A_Mode[0]);

        var da = bitArray.FromReverseBitArray();

        byteArray.Add(da);

        return byteArray;
    }

    /// <summary>
    /// Copies the per-ID enable flags into a bit field. The source must have at least
    /// CANDATAID_EN_SIZE entries, or the indexing throws.
    /// </summary>
    private ByteArray CanDataID_EN_GetBuffer()
    {
        var byteArray = new ByteArray();

        var bitArray = new BitArray(CanSettings.CANDATAID_EN_SIZE);
        bitArray.SetAll(false);

        for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
        {
            bitArray[i] = Ajuste.CanConfig.CanDataID_EN[i];
        }
        // BitArray.CopyTo packs bit i into byte i/8 at bit position i%8, lowest bit first, without
        // going through FromReverseBitArray. The size must be a multiple of 8, or the array is too
        // small and CopyTo throws.
        var outputBytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];

        bitArray.CopyTo(outputBytes, 0);

        byteArray.Add(outputBytes);

        return byteArray;
    }

    /// <summary>
    /// Uses the same size constant and packing as the data ID enables, so both blocks come out the
    /// same byte length and CanGMLan_EN must be at least that long.
    /// </summary>
    private ByteArray CanGMLan_EN_GetBuffer()
    {
        var byteArray = new ByteArray();

        var bitArray = new BitArray(CanSettings.CANDATAID_EN_SIZE);
        bitArray.SetAll(false);

        for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
        {
            bitArray[i] = Ajuste.CanConfig.CanGMLan_EN[i];
        }
        var outputBytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];

        bitArray.CopyTo(outputBytes, 0);

        byteArray.Add(outputBytes);

        return byteArray;
    }

    /// <summary>
    /// Writes eight EGT channel settings for bus A as unsigned 16-bit values, in channel order. A
    /// negative value throws.
    /// </summary>
    private ByteArray CanEgt_A_Channels_GetBuffer()
    {
        var byteArray = new ByteArray();

        byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
        byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
        byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
        byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
        byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
        byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
        byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
        byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

        return byteArray;
    }

    /// <summary>
    /// Same eight-channel layout as bus A, reading the B channel set.
    /// </summary>
    private ByteArray CanEgt_B_Channels_GetBuffer()
    {
        var byteArray = new ByteArray();

        byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
        byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
        byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
        byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
        byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
        byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
        byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
        byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

        return byteArray;
    }

    /// <summary>
    /// Same eight-channel layout, reading the keypad channel set.
    /// </summary>
    private ByteArray CanKeyPadChannels_GetBuffer()
    {
        var byteArray = new ByteArray();

        byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
        byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
        byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
        byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
        byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
        byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
        byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
        byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));

        return byteArray;
    }

    /// <summary>
    /// Five alarm flags fill bits 0–4 of a 16-bit word, and the rest stay clear.
    /// </summary>
    private ByteArray CanAlarmFlags_GetBuffer()
    {
        var byteArray = new ByteArray();

        var bitArray = new BitArray(16);
        bitArray.SetAll(false);

        bitArray.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
        bitArray.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
        bitArray.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
        bitArray.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
        bitArray.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

        var da = bitArray.FromReverseBitArray();

        byteArray.Add(da);

        return byteArray;
    }
    #endregion

    #region Sensors Settings

    /// <summary>
    /// The sensors section is just the lambda flag word followed by the EGT flag word.
    /// </summary>
    private ByteArray SensorsSettingsGetBuffer()
    {
        var byteArray = new ByteArray();

        byteArray.Add(SensorLambdaFlags_GetBuffer());
        byteArray.Add(SensorEgtFlags_GetBuffer());

        return byteArray;
    }

    /// <summary>
    /// Bits 0–2 mark cylinder, side and exhaust sensors, and the other 13 bits stay clear.
    /// </summary>
    private ByteArray SensorLambdaFlags_GetBuffer()
    {
        var byteArray = new ByteArray();

        var bitArray = new BitArray(16);
        bitArray.SetAll(false);

        bitArray.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
        bitArray.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
        bitArray.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

        var da = bitArray.FromReverseBitArray();

        byteArray.Add(da);

        return byteArray;
    }

    /// <summary>
    /// Same bit layout as the lambda flags, reading the EGT flag set.
    /// </summary>
    private ByteArray SensorEgtFlags_GetBuffer()
    {
        var byteArray = new ByteArray();

        var bitArray = new BitArray(16);
        bitArray.SetAll(false);

        bitArray.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
        bitArray.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
        bitArray.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

        var da = bitArray.FromReverseBitArray();

        byteArray.Add(da);

        return byteArray;
    }

    #endregion

    #region Datalogger

    /// <summary>
    /// Writes the datalogger header, then a channel table that is padded with default items so its
    /// entry count stays at DATALOGGER_CHANNELS_CAPACITY_128. ChannelCount is written as stored and
    /// is not checked against Channels.Count.
    /// </summary>
    private ByteArray DataloggerGetBuffer()
    {
        var byteArray = new ByteArray();

        byteArray.Add(DataloggerFlags_GetBuffer());
        byteArray.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
        byteArray.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
        byteArray.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
        // The timeout is stored in hundredths: a TimeOut_Finish of 2.5 becomes 250.
        byteArray.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / .01));
        // A constant zero always fills this slot before the channel count.
        byteArray.Add(Convert.ToUInt16(0));
        byteArray.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));
        
        for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
        {
            byteArray.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
            byteArray.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
        }
        // The padding loop runs capacity minus Count times, writing the ID and clock divider of a
        // freshly constructed item. When Count already exceeds the capacity, the bound is
        // negative, nothing is padded and the table is longer than the capacity.
        for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_128 - Ajuste.Datalogger.Channels.Count; i++)
        {
            byteArray.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
            byteArray.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
        }

        return byteArray;
    }

    /// <summary>
    /// Packs the datalogger flags into 16 bits. Bits 0–3 are enables, bit 4 records the auto
    /// reference, bits 5–6 hold StartMode and bits 7–8 further flags.
    /// </summary>
    private ByteArray DataloggerFlags_GetBuffer()
    {
        var byteArray = new ByteArray();
        var bitArray = new BitArray(16, false);

        bitArray.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
        bitArray.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
        bitArray.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
        bitArray.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
        // Bit 4 is set only when the auto reference is Speed. Every other reference leaves it
        // clear.
        bitArray.Set(4, 
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference == 
            DataloggerFlagsType.DataloggerStartRefEnum.Speed);

        // StartMode's two low bits are written highest first: a mode of 2 sets bit 5 and clears
        // bit 6.
        var beginType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
        bitArray.Set(5, beginType[1]);
        bitArray.Set(6, beginType[0]);

        bitArray.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
        bitArray.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);

        var da = bitArray.FromReverseBitArray();

        // length 16 bit
        byteArray.Add(da);

        return byteArray;
    }

    /// <summary>
    /// Writes the FTManager channel settings as a count followed by one record per channel. It then
    /// copies the result into a zero-filled buffer of FTMANAGER_SETTINGS_BUFFER_SIZE_V1 bytes. The
    /// list in Ajuste is filtered and trimmed in place, so those removals persist after the call.
    /// </summary>
    private ByteArray DataloggerFTManagerSettingsGetBuffer()
    {
        var byteArray = new ByteArray();

        // retirando os canais que não fazem parte do FTManager
        Ajuste.Datalogger.FTManagerChannels.RemoveAll(x =>
            x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
        // Each RemoveAll drops every entry with that ID, including duplicates.
        Ajuste.Datalogger.FTManagerChannels.RemoveAll(x =>
            x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
        Ajuste.Datalogger.FTManagerChannels.RemoveAll(x =>
           x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
        Ajuste.Datalogger.FTManagerChannels.RemoveAll(x =>
          x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);

        // retirando excesso de canais
        if (Ajuste.Datalogger.FTManagerChannels.Count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
            Ajuste.Datalogger.FTManagerChannels.RemoveRange(DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1,
                Ajuste.Datalogger.FTManagerChannels.Count - DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1);

        // adiciona a contagem de canais utilizados pelo FTManager
        byteArray.Add(Convert.ToUInt16(Ajuste.Datalogger.FTManagerChannels.Count));

        // guarda os dados escolhidos pelo usuário
        for (int i = 0; i < Ajuste.Datalogger.FTManagerChannels.Count; i++)
        {
            var channel = Ajuste.Datalogger.FTManagerChannels[i];

            byteArray.Add(Convert.ToUInt16(channel.ChannelID));

            // The per-channel flags fill bits 0–5 of one byte, and bits 6–7 stay clear.
            var bitArray = new BitArray(8);
            bitArray.SetAll(false);

            bitArray.Set(0, channel.Enable);
            bitArray.Set(1, channel.Visible);
            bitArray.Set(2, channel.FixScale);
            bitArray.Set(3, channel.MinAuto);
            bitArray.Set(4, channel.MaxAuto);
            bitArray.Set(5, channel.TimeBased);

            var da = bitArray.FromReverseBitArray();

            // length 8 bit
            byteArray.Add(da);
            // Colour, Smooth, Group and Order are each written as one byte. Any value above 255 or
            // below 0 throws.
            byteArray.Add(Convert.ToByte(channel.ColorR));
            byteArray.Add(Convert.ToByte(channel.ColorG));
            byteArray.Add(Convert.ToByte(channel.ColorB));
            byteArray.Add(Convert.ToByte(channel.Smooth));
            byteArray.Add(Convert.ToByte(channel.Group));
            byteArray.Add(Convert.ToByte(channel.Order));

            // MinValue e MaxValue precisam ser salvos multiplicados por 10^(-measureAdjust) a fim de se preservar o número de casas decimais.
            // O valor multiplicado precisa ser inteiro, então todos os décimos são arredondados.
            double measureAdjust = MeasureValueUtils.GetMeasureValue(channel.ChannelID, 1, Ajuste, VERSION);

            // Dividing by the scale for a raw value of 1 turns the stored min and max into the
            // integer units written below. For example, a scale of 0.1 turns a MinValue of 25.3
            // into 253.
            double minValue = channel.MinValue / measureAdjust;
            double maxValue = channel.MaxValue / measureAdjust;

            // NaN becomes 0. Other results, including infinities from a zero scale, are clamped to
            // the short range so that Convert.ToInt16 rounds instead of throwing
            // OverflowException.
            if (double.IsNaN(minValue)) minValue = 0;
            if (double.IsNaN(maxValue)) maxValue = 0;
            if (minValue < short.MinValue) minValue = short.MinValue;
            if (minValue > short.MaxValue) minValue = short.MaxValue;
            if (maxValue < short.MinValue) maxValue = short.MinValue;
            if (maxValue > short.MaxValue) maxValue = short.MaxValue;

            byteArray.Add(Convert.ToInt16(minValue));
            byteArray.Add(Convert.ToInt16(maxValue));
        }

        // importante adicionar quantidade fixada de seções (MODBUSLEN) para não zerar alguns canais do FTManager
        var arrComplement = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_V1]);

        // Bytes beyond the fixed buffer size are dropped, and a shorter result leaves the
        // remaining bytes zero, so the returned buffer always has exactly that length.
        for (int i = 0; i < byteArray.Count; i++)
            if (i < arrComplement.Count) arrComplement[i] = byteArray[i];

        return arrComplement;
    }
    #endregion

    #region Leds Config

    /// <summary>
    /// Builds the LED section: the 32-bit flag word, day and night brightness, then the four side
    /// LED blocks in order 1 to 4.
    /// </summary>
    private ByteArray LedsConfigGetBuffer()
    {
        var byteArray = new ByteArray();

        byteArray.Add(LedsFlags_GetBuffer());
        byteArray.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
        byteArray.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));

        byteArray.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
        byteArray.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
        byteArray.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
        byteArray.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

        return byteArray;
    }

    /// <summary>
    /// Packs the LED bar flags into 32 bits. Bit 0 is the RPM bar enable, bits 1–2 the bar mode and
    /// bits 3–4 the alert mode, each two-bit value written highest bit first. Bits 5–31 stay clear.
    /// </summary>
    private ByteArray LedsFlags_GetBuffer()
    {
        var byteArray = new ByteArray();

        var bitArray = new BitArray(32);
        bitArray.SetAll(false);

        bitArray.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

        // Convert.ToByte throws for mode values outside 0–255, and only the two low bits are
        // copied. A mode of 3 sets both bits 1 and 2.
        var ledBarRPMModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
        bitArray.Set(1, ledBarRPMModeBits[1]);
        bitArray.Set(2, ledBarRPMModeBits[0]);

        var _1 = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
        bitArray.Set(3, _1[1]);
        bitArray.Set(4, _1[0]);

        var da = bitArray.FromReverseBitArray();

        // length 32 bit
        byteArray.Add(da);

        return byteArray;
    }

    /// <summary>
    /// Writes one side LED as its colour, its flag buffer, then three condition buffers in the
    /// order Condition_1 to Condition_3. All four side LEDs share this layout.
    /// </summary>
    private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
    {
        var byteArray = new ByteArray();

        byteArray.Add(Convert.ToInt16(ledSideConfig.Color));
        byteArray.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
        byteArray.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
        byteArray.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
        byteArray.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

        return byteArray;
    }

    #endregion

    }
}
