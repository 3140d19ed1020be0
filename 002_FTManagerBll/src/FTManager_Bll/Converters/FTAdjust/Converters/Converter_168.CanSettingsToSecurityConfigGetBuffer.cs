/*
 * Serializes the configuration held in Ajuste into the flat byte layouts the device reads, with
 * one builder for each section: CAN, sensor flags, datalogger, FTManager channel display settings,
 * LEDs and security. Each builder creates a fresh ByteArray and appends sub-buffers in a fixed
 * order, so the order of the Add calls is the layout, and moving one call shifts every later
 * field. Boolean options are gathered into fixed-width BitArrays at positions taken from the flag
 * enums and turned into bytes by BitMisc.FromReverseBitArray. Numeric fields go through Convert,
 * which throws OverflowException when a value is out of range. The FTManager builder also removes
 * entries from Ajuste.Datalogger.FTManagerChannels, so it changes the configuration it reads.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Sensors;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_168 : IConverter
    {


        /// <summary>
        /// Concatenates the CAN section in wire order: flag word, alarm word, data-ID enable bits,
        /// EGT-8 A and B channels, 8-key keypad, GMLan enable bits, OEM vehicle, the 4-, 5- and
        /// 8M-key keypads, and finally EGT-4 A to D. Each channel entry is one UInt16, so an EGT-8
        /// block contributes eight values and an EGT-4 block four.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray position = new ByteArray();

            // CAN Settings
            position.Add(CanFlags_GetBuffer());
            position.Add(CanAlarmFlags_GetBuffer());
            position.Add(CanDataID_EN_GetBuffer());
            position.Add(CanEgt8_A_Channels_GetBuffer());
            position.Add(CanEgt8_B_Channels_GetBuffer());
            position.Add(CanKeyPad_8_Channels_GetBuffer());


            position.Add(CanGMLan_EN_GetBuffer());

            // The OEM vehicle value sits between the GMLan bits and the 4-key keypad block.
            // Convert.ToUInt16 throws if the value is negative or above 65535.
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));

            position.Add(CanKeyPad_4_Channels_GetBuffer());
            position.Add(CanKeyPad_5_Channels_GetBuffer());
            position.Add(CanKeyPad_8M_Channels_GetBuffer());

            position.Add(CanEgt4_A_Channels_GetBuffer());
            position.Add(CanEgt4_B_Channels_GetBuffer());
            position.Add(CanEgt4_C_Channels_GetBuffer());
            position.Add(CanEgt4_D_Channels_GetBuffer());

            return position;
        }

        /// <summary>
        /// Packs the CAN bus options into a 16-bit array. The three-bit A and B modes are spread
        /// across separate bit positions. For example, CAN_A_Mode 5 (binary 101) sets
        /// CAN_A_Mode_Bit2 and CAN_A_Mode_Bit0 and clears CAN_A_Mode_Bit1; any mode bits above bit
        /// 2 are dropped.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray position = new ByteArray();

            BitArray bitArrayCanFlags = new BitArray(16, false);

            // Aux mode and the IN1/OUT1 enables are written as zero whatever the configuration
            // holds. The array already starts all false, so these calls only make that explicit.
            bitArrayCanFlags.Set((int)CanFlagsType.Flags.Aux_Mode_Bit_0, false);
            bitArrayCanFlags.Set((int)CanFlagsType.Flags.Aux_Mode_Bit_1, false);

            bitArrayCanFlags.Set((int)CanFlagsType.Flags.CAN_B_Broadcast_Simple_EN, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);
            bitArrayCanFlags.Set((int)CanFlagsType.Flags.CAN_B_Braodcast_EN, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            bitArrayCanFlags.Set((int)CanFlagsType.Flags.CAN_B_EN, Ajuste.CanConfig.CanFlags.CAN_B_EN);

            // The mode is widened into a 32-bit BitArray so its low bits can be read by index.
            // Convert.ToInt16 throws for a mode outside the Int16 range.
            BitArray canBModeBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            bitArrayCanFlags.Set((int)CanFlagsType.Flags.CAN_B_Mode_Bit2, canBModeBitArray[2]);
            bitArrayCanFlags.Set((int)CanFlagsType.Flags.CAN_B_Mode_Bit1, canBModeBitArray[1]);
            bitArrayCanFlags.Set((int)CanFlagsType.Flags.CAN_B_Mode_Bit0, canBModeBitArray[0]);

            bitArrayCanFlags.Set((int)CanFlagsType.Flags.IN1_EN, false);
            bitArrayCanFlags.Set((int)CanFlagsType.Flags.OUT1_EN, false);

            bitArrayCanFlags.Set((int)CanFlagsType.Flags.CAN_A_Broadcast_Simple_EN, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);
            bitArrayCanFlags.Set((int)CanFlagsType.Flags.CAN_A_Broadcast_EN, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            bitArrayCanFlags.Set((int)CanFlagsType.Flags.CAN_A_EN, Ajuste.CanConfig.CanFlags.CAN_A_EN);

            BitArray canAModeBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            bitArrayCanFlags.Set((int)CanFlagsType.Flags.CAN_A_Mode_Bit2, canAModeBitArray[2]);
            bitArrayCanFlags.Set((int)CanFlagsType.Flags.CAN_A_Mode_Bit1, canAModeBitArray[1]);
            bitArrayCanFlags.Set((int)CanFlagsType.Flags.CAN_A_Mode_Bit0, canAModeBitArray[0]);

            byte[] byteArrayCanFlags = BitMisc.FromReverseBitArray(bitArrayCanFlags);

            position.Add(byteArrayCanFlags);

            return position;
        }

        /// <summary>
        /// Copies the data-ID enable flags into a bit array and packs them into CANDATAID_EN_SIZE /
        /// 8 bytes with BitArray.CopyTo. CopyTo puts flag i in byte i / 8 at bit i % 8, least
        /// significant first; for example, flag 10 lands in byte 1, bit 2. Unlike the flag words,
        /// this block does not pass through FromReverseBitArray. CANDATAID_EN_SIZE must be a
        /// multiple of 8, because otherwise the integer division leaves the byte array one short
        /// and CopyTo throws. CanDataID_EN must hold at least that many entries.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray position = new ByteArray();

            BitArray bitArrayDataID_EN = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bitArrayDataID_EN[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            byte[] byteArrayDataID_EN = new byte[CanSettings.CANDATAID_EN_SIZE / 8];

            bitArrayDataID_EN.CopyTo(byteArrayDataID_EN, 0);

            position.Add(byteArrayDataID_EN);

            return position;
        }

        /// <summary>
        /// Uses the same LSB-first CopyTo packing as the data-ID enables, but for CanGMLan_EN, and
        /// its length is also taken from CANDATAID_EN_SIZE. CanGMLan_EN therefore needs at least
        /// that many entries.
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray position = new ByteArray();

            BitArray bitArrayDataID_EN = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bitArrayDataID_EN[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }

            byte[] byteArrayDataID_EN = new byte[CanSettings.CANDATAID_EN_SIZE / 8];

            bitArrayDataID_EN.CopyTo(byteArrayDataID_EN, 0);

            position.Add(byteArrayDataID_EN);

            return position;
        }

        /// <summary>
        /// Writes the eight EGT-8 bus A channel assignments as UInt16 values in channel order, from
        /// 1 to 8.
        /// </summary>
        private ByteArray CanEgt8_A_Channels_GetBuffer()
        {
            ByteArray position = new ByteArray();

            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

            return position;
        }

        /// <summary>
        /// Uses the same eight-value layout as the bus A block, read from the bus B channel set.
        /// </summary>
        private ByteArray CanEgt8_B_Channels_GetBuffer()
        {
            ByteArray position = new ByteArray();

            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return position;
        }

        /// <summary>
        /// Each EGT-4 block writes four UInt16 channel values in channel order. Blocks A, B, C and
        /// D share this layout and follow one another at the end of the CAN section.
        /// </summary>
        private ByteArray CanEgt4_A_Channels_GetBuffer()
        {
            ByteArray position = new ByteArray();

            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4));

            return position;
        }

        private ByteArray CanEgt4_B_Channels_GetBuffer()
        {
            ByteArray position = new ByteArray();

            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4));

            return position;
        }

        private ByteArray CanEgt4_C_Channels_GetBuffer()
        {
            ByteArray position = new ByteArray();

            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4));

            return position;
        }

        private ByteArray CanEgt4_D_Channels_GetBuffer()
        {
            ByteArray position = new ByteArray();

            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4));

            return position;
        }

        /// <summary>
        /// Writes the 8-key keypad assignments as eight UInt16 values in key order. The 8M, 5-key
        /// and 4-key keypad blocks use the same one-value-per-channel layout with eight, five and
        /// four entries.
        /// </summary>
        private ByteArray CanKeyPad_8_Channels_GetBuffer()
        {
            ByteArray position = new ByteArray();

            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));

            return position;
        }

        /// <summary>
        /// The 8M keypad block is written after the 4-key and 5-key blocks, not next to the 8-key
        /// block.
        /// </summary>
        private ByteArray CanKeyPad_8M_Channels_GetBuffer()
        {
            ByteArray position = new ByteArray();

            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8));

            return position;
        }

        private ByteArray CanKeyPad_5_Channels_GetBuffer()
        {
            ByteArray position = new ByteArray();

            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5));

            return position;
        }

        private ByteArray CanKeyPad_4_Channels_GetBuffer()
        {
            ByteArray position = new ByteArray();

            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3));
            position.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4));

            return position;
        }

        /// <summary>
        /// Packs the five alarm enables into a 16-bit array at their enum positions. Every other
        /// bit stays zero.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray position = new ByteArray();

            BitArray bitArrayCanFlags = new BitArray(16, false);

            bitArrayCanFlags.Set((int)CanAlarmFlagsType.Enum.BoostController2, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            bitArrayCanFlags.Set((int)CanAlarmFlagsType.Enum.GearController, Ajuste.CanConfig.CanAlarmFlags.GearController);
            bitArrayCanFlags.Set((int)CanAlarmFlagsType.Enum.KnockMeter, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            bitArrayCanFlags.Set((int)CanAlarmFlagsType.Enum.AlcoholO2, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            bitArrayCanFlags.Set((int)CanAlarmFlagsType.Enum.WBO2, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            byte[] byteArrayCanFlags = BitMisc.FromReverseBitArray(bitArrayCanFlags);

            position.Add(byteArrayCanFlags);

            return position;
        }

        /// <summary>
        /// Builds the sensors section: the lambda flag word followed by the EGT flag word.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray position = new ByteArray();

            // Sensors Settings
            position.Add(SensorLambdaFlags_GetBuffer());
            position.Add(SensorEgtFlags_GetBuffer());

            return position;
        }

        /// <summary>
        /// Sets the three lambda sensor placement options (cylinder, side, exhaust bank) at their
        /// enum positions in a 16-bit array. The remaining bits stay zero.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray position = new ByteArray();

            BitArray bitArraySensorLambdaFlags = new BitArray(16, false);

            bitArraySensorLambdaFlags.Set((int)SensorLambdaFlagsType.Enum.Cyl, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bitArraySensorLambdaFlags.Set((int)SensorLambdaFlagsType.Enum.Side, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bitArraySensorLambdaFlags.Set((int)SensorLambdaFlagsType.Enum.Exaust_Bank, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);
            byte[] byteArraySensorLambdaFlags = BitMisc.FromReverseBitArray(bitArraySensorLambdaFlags);

            position.Add(byteArraySensorLambdaFlags);

            return position;
        }

        /// <summary>
        /// Uses the same three-option, 16-bit layout as the lambda flags, read from the EGT sensor
        /// settings.
        /// </summary>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray position = new ByteArray();

            BitArray bitArraySensorEgtFlags = new BitArray(16, false);

            bitArraySensorEgtFlags.Set((int)SensorEgtFlagsType.Enum.Cyl, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            bitArraySensorEgtFlags.Set((int)SensorEgtFlagsType.Enum.Side, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            bitArraySensorEgtFlags.Set((int)SensorEgtFlagsType.Enum.Exaust, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);
            byte[] byteArraySensorEgtFlags = BitMisc.FromReverseBitArray(bitArraySensorEgtFlags);

            position.Add(byteArraySensorEgtFlags);

            return position;
        }

        /// <summary>
        /// Builds the datalogger section: flag word, RPM start, sample rate, speed start, finish
        /// timeout, a reserved zero, channel count, then channel ID and divider pairs. The pairs
        /// are padded to DATALOGGER_CHANNELS_CAPACITY_256 entries, so the section keeps a fixed
        /// length as long as Channels.Count does not exceed that capacity.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray position = new ByteArray();

            position.Add(DataloggerFlags_GetBuffer());
            position.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            position.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            position.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // The timeout is stored in hundredths; for example, 2.5 becomes 250. Convert.ToUInt16
            // rounds the double to the nearest value (ties to even) instead of truncating, so a
            // floating result such as 249.99999 still yields 250.
            position.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
            // This reserved UInt16 slot is always written as zero.
            position.Add(Convert.ToUInt16(0));
            // The count comes from ChannelCount, while the pair loops below walk Channels.Count.
            position.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));
            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                position.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                position.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }
            // Fills the remaining slots with the ID and divider of a freshly constructed
            // DataloggerChannelItem. For example, with 10 channels configured, capacity minus 10
            // default pairs follow. If Channels.Count reaches or exceeds the capacity, the loop
            // adds nothing.
            for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count; i++)
            {
                position.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                position.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }

            return position;
        }

        /// <summary>
        /// Packs the datalogger options into a 16-bit array at positions given by
        /// DataloggerFlagsType.Enum.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray position = new ByteArray();

            BitArray bitArrayDataloggerFlags = new BitArray(16, false);

            bitArrayDataloggerFlags.Set((int)DataloggerFlagsType.Enum.Enable, Ajuste.Datalogger.DataloggerFlags.Enabled);
            bitArrayDataloggerFlags.Set((int)DataloggerFlagsType.Enum.Auto_Start, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bitArrayDataloggerFlags.Set((int)DataloggerFlagsType.Enum.Dash_Button, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bitArrayDataloggerFlags.Set((int)DataloggerFlagsType.Enum.Auto_Reset, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            // The Start_RPM_Speed bit is set only when the auto-start reference is Speed; any
            // other reference clears it.
            bitArrayDataloggerFlags.Set((int)DataloggerFlagsType.Enum.Start_RPM_Speed, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);

            // Only the low two bits of StartMode are kept. For example, 3 sets both AutoStart_Mode
            // bits, and 2 sets only AutoStart_Mode1.
            BitArray autoStartModeBitArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            bitArrayDataloggerFlags.Set((int)DataloggerFlagsType.Enum.AutoStart_Mode1, autoStartModeBitArray[1]);
            bitArrayDataloggerFlags.Set((int)DataloggerFlagsType.Enum.AutoStart_Mode0, autoStartModeBitArray[0]);

            bitArrayDataloggerFlags.Set((int)DataloggerFlagsType.Enum.ExportMap_EN, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);

            bitArrayDataloggerFlags.Set((int)DataloggerFlagsType.Enum.SwitchInv, Ajuste.Datalogger.DataloggerFlags.SwitchInv);

            bitArrayDataloggerFlags.Set((int)DataloggerFlagsType.Enum.AutoErase_EN, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

            byte[] byteArrayDataloggerFlags = BitMisc.FromReverseBitArray(bitArrayDataloggerFlags);

            position.Add(byteArrayDataloggerFlags);

            return position;
        }

        /// <summary>
        /// Builds the FTManager channel display block. It writes a version, an item count and then,
        /// for each item, the ID, a flag byte, the RGB colour, smoothing, group, order and min/max
        /// limits in raw units. Everything is then copied into a zero-filled buffer of
        /// FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL bytes.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray position = new ByteArray();

            // Remove IGN CUT items
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);

            // Remove digital items
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel4Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel5Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel6Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel7Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel8Index);

            // Remove extension items
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex);

            // The removals above change Ajuste.Datalogger.FTManagerChannels itself, so the
            // excluded channel types are gone from the configuration after this call, not only
            // from the buffer. Items are counted after the removal.
            int itemCount = Ajuste.Datalogger.FTManagerChannels.Count;

            // Generate items
            if (itemCount > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
            {
                // Only the first FTMANAGER_SETTINGS_CAPACITY_V2 remaining channels are written.
                // The count header reports this clipped number, matching the items that follow.
                itemCount = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            }

            // The version comes first and the item count second; the per-item records follow them.
            position.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);

            position.Add(Convert.ToUInt16(itemCount));

            for (int i = 0; i < itemCount; i++)
            {
                FTManagerChannelConfig item = Ajuste.Datalogger.FTManagerChannels[i];

                position.Add(Convert.ToUInt16(item.ChannelID));

                // The flag positions are Enable 0, Visible 1, FixScale 2, MinAuto 3, MaxAuto 4 and
                // TimeBased 5 (6 - 6 through 6 - 1). Bits 6 and 7 stay zero.
                BitArray bitArrayItemFlags = new BitArray(8, false);

                bitArrayItemFlags.Set(6 - 6, item.Enable);
                bitArrayItemFlags.Set(6 - 5, item.Visible);
                bitArrayItemFlags.Set(6 - 4, item.FixScale);
                bitArrayItemFlags.Set(6 - 3, item.MinAuto);
                bitArrayItemFlags.Set(6 - 2, item.MaxAuto);
                bitArrayItemFlags.Set(6 - 1, item.TimeBased);

                byte[] byteArrayItemFlags = BitMisc.FromReverseBitArray(bitArrayItemFlags);

                position.Add(byteArrayItemFlags);

                // The colour components, smoothing, group and order take one byte each.
                // Convert.ToByte throws for any value outside 0 to 255.
                position.Add(Convert.ToByte(item.ColorR));
                position.Add(Convert.ToByte(item.ColorG));
                position.Add(Convert.ToByte(item.ColorB));

                position.Add(Convert.ToByte(item.Smooth));
                position.Add(Convert.ToByte(item.Group));
                position.Add(Convert.ToByte(item.Order));

                // The measure value of a raw 1 is the number of display units per raw step, so
                // dividing the user limits by it turns them back into raw counts. For example, a
                // scale of 0.1 turns a MinValue of 25 into 250.
                double scale = MeasureValueUtils.GetMeasureValue(item.ChannelID, 1,
                    Ajuste,
                    VERSION);

                double minValue = item.MinValue / scale;
                double maxValue = item.MaxValue / scale;

                // These checks keep Convert.ToInt16 from throwing. A 0/0 division from a zero
                // scale gives NaN, which becomes 0. A nonzero limit over a zero scale gives an
                // infinity, which is clamped to -32768 or 32767, and so is any finite result
                // outside the Int16 range.
                if (double.IsNaN(minValue)) minValue = 0;
                if (double.IsNaN(maxValue)) maxValue = 0;
                if (minValue < -32768) minValue = -32768;
                if (minValue > 32767) minValue = 32767;
                if (maxValue < -32768) maxValue = -32768;
                if (maxValue > 32767) maxValue = 32767;

                // Convert.ToInt16 rounds to the nearest value, so 249.6 is written as 250.
                position.Add(Convert.ToInt16(minValue));
                position.Add(Convert.ToInt16(maxValue));
            }

            // Resize to original buffer size
            ByteArray resizedBuffer = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);

            // Copies the built bytes over the zero-filled fixed buffer. Bytes past
            // FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL are dropped, and any space the items do not
            // fill stays zero.
            for (int i = 0; i < position.Count; i++)
            {
                if (i < resizedBuffer.Count)
                    resizedBuffer[i] = position[i];
            }

            return resizedBuffer;
        }

        /// <summary>
        /// Builds the LEDs section: a 32-bit flag block, day and night brightness as Int16 values,
        /// then the four side-LED blocks in order from 1 to 4.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray position = new ByteArray();

            // LEDs Config
            position.Add(LedsFlags_GetBuffer());

            position.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            position.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));

            position.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            position.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            position.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            position.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return position;
        }

        /// <summary>
        /// Packs the RPM bar options into a 32-bit array. The mode and the alert mode are each
        /// converted to a byte, so Convert.ToByte throws above 255, and only their low two bits are
        /// kept. For example, mode 2 sets LedBarRPM_Mode_1 and clears LedBarRPM_Mode_0.
        /// </summary>
        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray position = new ByteArray();

            BitArray bitArrayLedFlags = new BitArray(32, false);

            bitArrayLedFlags.Set((int)LedsFlagsType.Enum.LedBarRPM_EN, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

            BitArray ledBarRPMModeBitArray = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            bitArrayLedFlags.Set((int)LedsFlagsType.Enum.LedBarRPM_Mode_1, ledBarRPMModeBitArray[1]);
            bitArrayLedFlags.Set((int)LedsFlagsType.Enum.LedBarRPM_Mode_0, ledBarRPMModeBitArray[0]);

            BitArray ledBarRPMAlertModeBitArray = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            bitArrayLedFlags.Set((int)LedsFlagsType.Enum.LedBarRPM_Alert_Mode_1, ledBarRPMAlertModeBitArray[1]);
            bitArrayLedFlags.Set((int)LedsFlagsType.Enum.LedBarRPM_Alert_Mode_0, ledBarRPMAlertModeBitArray[0]);

            byte[] byteArrayLedFlags = BitMisc.FromReverseBitArray(bitArrayLedFlags);

            position.Add(byteArrayLedFlags);

            return position;
        }

        /// <summary>
        /// Writes one side LED as its colour (Int16), its flag word and then its three condition
        /// blocks in order. All four side LEDs share this layout.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            ByteArray position = new ByteArray();

            position.Add(Convert.ToInt16(ledSideConfig.Color));

            position.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));

            position.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            position.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            position.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return position;
        }

        /// <summary>
        /// Packs the side LED options into 16 bits: the low two bits of the colour mode at their
        /// two positions, plus the enable bit. Any higher colour mode bits are dropped.
        /// </summary>
        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray position = new ByteArray();

            BitArray bitArrayLedSideFlags = new BitArray(16, false);

            BitArray colorModeBitArray = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            bitArrayLedSideFlags.Set((int)LedsSideFlagsType.Flags.Side_ColorMode_1, colorModeBitArray[1]);
            bitArrayLedSideFlags.Set((int)LedsSideFlagsType.Flags.Side_ColorMode_0, colorModeBitArray[0]);

            bitArrayLedSideFlags.Set((int)LedsSideFlagsType.Flags.EN, ledSideFlags.Enabled);

            byte[] byteArrayLedSideFlags = BitMisc.FromReverseBitArray(bitArrayLedSideFlags);

            position.Add(byteArrayLedSideFlags);

            return position;
        }

        /// <summary>
        /// Writes one condition block. Operation, activation and dash item are unsigned, while the
        /// lower and upper thresholds are Int16 so they can be negative. Each Convert call throws
        /// when its value falls outside the target range.
        /// </summary>
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray position = new ByteArray();

            position.Add(Convert.ToUInt16(ledCondition.Operation));
            position.Add(Convert.ToUInt16(ledCondition.Activation));
            position.Add(Convert.ToUInt16(ledCondition.DashItem));
            position.Add(Convert.ToInt16(ledCondition.ValueInf));
            position.Add(Convert.ToInt16(ledCondition.ValueSup));

            return position;
        }

        /// <summary>
        /// Builds the security section by concatenating the flag, tuner password and tuner item
        /// buffers in that order. The order fixes where each part sits in the section.
        /// </summary>
        private ByteArray SecurityConfigGetBuffer()
        {
            ByteArray position = new ByteArray();

            // Tuner Config
            position.Add(SecurityFlags_GetBuffer());
            position.Add(Security_Tuner_Password_GetBuffer());
            position.Add(Security_Tuner_Items_GetBuffer());

            return position;
        }
    }
}
