/*
 * Builds the byte images of Converter_184's configuration blocks: an input channel's flag word and
 * linearisation table, the interface and dashboard block, the CAN block, the sensor flag words and
 * the datalogger block. Each block method creates a new ByteArray and appends fields in a fixed
 * order. Nested structures are built by smaller *_GetBuffer helpers whose results are appended in
 * turn, so the append order is the layout. Most flag words are filled into a zeroed BitArray, with
 * multi-bit fields written most significant bit first, and packed by
 * Util.BitMisc.FromReverseBitArray; the two enable tables use BitArray.CopyTo instead. Values are
 * read from the shared Ajuste object or the InSensor argument, and each call returns a fresh
 * buffer.
 */
#region using directives

using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_184 : IConverter
    {

        #region Conversion

        /// <summary>
        /// Packs one input channel's ChConfig into a single 16-bit flag word. Positions 11 to 15
        /// are never set, so they stay zero.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor)
        {
            var array = new ByteArray();

            // The positions set here are in the order the FromReverseBitArray packing step
            // expects, not in the order of a plain BitArray.
            var Bits = new BitArray(16, false);
            // ChMode takes positions 0 and 1, with its bit 1 going first. For example, ChMode = 2
            // (binary 10) sets position 0 to 1 and position 1 to 0. Bits of ChMode above bit 1 are
            // dropped, and Convert.ToByte throws OverflowException for values outside 0 to 255.
            Bits.Set(0, new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) })[1]);
            Bits.Set(1, new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) })[0]);

            Bits.Set(2, inSensor.ChConfig.LineaTableEnabled);

            //ChConfig.ChOffSet = bits[3:4]
            Bits.Set(3, new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) })[1]);
            // ChOffSet follows the same two-bit, high-bit-first pattern as ChMode, at positions 3
            // and 4.
            Bits.Set(4, new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) })[0]);

            // Single-bit booleans fill positions 5 through 10 in the order shown, so inserting a
            // flag shifts every later one.
            Bits.Set(5, inSensor.ChConfig.MaxMinEnabled);
            Bits.Set(6, inSensor.ChConfig.PercentMode);
            Bits.Set(7, inSensor.ChConfig.PuSel);
            Bits.Set(8, inSensor.ChConfig.DigitalInverted);
            Bits.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            Bits.Set(10, inSensor.ChConfig.Calibrated);

            // The packed bytes are appended as one unit, so the buffer length comes from the
            // 16-bit array.
            var cBytes = Util.BitMisc.FromReverseBitArray(Bits);
            array.Add(cBytes);

            return array;
        }


        /// <summary>
        /// offsetof(FtCoreCfg_t, ChTable.Data.avg);
        /// </summary>
        private ByteArray LineaTable_GetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor)
        {
            // The table is written as two separate blocks, first every tension and then every
            // value, rather than as interleaved pairs.
            var array = new ByteArray();

            // Tensions become unsigned 16-bit and values signed 16-bit. Convert throws
            // OverflowException for any entry that does not fit, for example a negative tension.
            ushort[] avgx4 = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            short[] val = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Array.Resize fixes both arrays at IN_SENSOR_SIZE entries, padding with zeros when
            // the table is shorter and truncating when it is longer. This keeps the second block
            // at a fixed offset whatever the table length.
            Array.Resize(ref avgx4, FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref val, FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE);

            array.Add(avgx4);
            array.Add(val);

            return array;
        }



        /// <summary>
        /// offsetof(FtCoreCfg_t, Interface.InterfaceFlags)
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            // The flag word comes first, followed by the scalar settings as signed 16-bit values,
            // in the order they are read back.
            var array = new ByteArray();

            array.Add(InterfaceFlags_GetBuffer());

            array.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
            array.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
            array.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
            array.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));

            array.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
            array.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
            array.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));
            // Every entry of DashItems is written in full with the 11-field layout from
            // DashItem_GetBuffer, so the block length grows with the array length.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                array.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

            array.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));

            // FuelFlowUnit is passed to Strings.ToFixedArrayBytes with length 4, so this field
            // occupies a 4-byte slot between two 16-bit fields.
            array.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            // These unit settings are appended after the string, so their offsets depend on the
            // 4-byte width above.
            array.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitCapacity));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitPower));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitTorque));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitConsumption));
            array.Add(Convert.ToInt16(Ajuste.Interface.UnitDensity));

            return array;
        }

        /// <summary>
        /// Packs the interface flags into a 32-bit word. Positions 2, 3 and 23 to 31 are never set
        /// and stay zero.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            var array = new ByteArray();

            var Bits = new BitArray(32, false);
            // BuzzerMode is widened into a 32-bit BitArray, and only its bits 1 and 0 are copied,
            // high bit first, to positions 0 and 1.
            Bits.Set(0, new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) })[1]);
            Bits.Set(1, new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) })[0]);

            // Positions 2 and 3 are skipped, so these flags begin at position 4.
            Bits.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            Bits.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            Bits.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            Bits.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            Bits.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            //InterfaceFlags.BacklightMode = bits[9:11]
            Bits.Set(9, new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) })[2]);
            Bits.Set(10, new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) })[1]);
            Bits.Set(11, new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) })[0]);

            Bits.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            Bits.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);
            //InterfaceFlags.DragGame_Mode = bits[14:16]
            Bits.Set(14, Util.BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 2));
            Bits.Set(15, Util.BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 1));
            Bits.Set(16, Util.BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 0));
            Bits.Set(17, Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep);
            Bits.Set(18, Ajuste.Interface.InterfaceFlags.Dash_MainBar);
            Bits.Set(19, Ajuste.Interface.InterfaceFlags.Dash_ScrOnRecharge);
            // Only the two low bits of Dash_ScrOnRechargeIdx are stored, so an index above 3 loses
            // its upper bits.
            Bits.Set(20, Util.BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.Dash_ScrOnRechargeIdx, 1));
            Bits.Set(21, Util.BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.Dash_ScrOnRechargeIdx, 0));
            Bits.Set(22, Ajuste.Interface.InterfaceFlags.Dash_LockOnCharge);

            // FromReverseBitArray receives all 32 positions, so this word is wider than the 16-bit
            // words built elsewhere in this class.
            var cBytes = Util.BitMisc.FromReverseBitArray(Bits);
            array.Add(cBytes);

            return array;
        }

        /// <summary>
        /// Serializes one dashboard item as eleven 16-bit fields. The code is shared by the main
        /// and secondary dashboard blocks, so a change here alters all of them.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            var array = new ByteArray();

            // Row, Column, display limits, alarm limits and the caution value are signed.
            // ComponentType, DashItem and AlarmType are unsigned, so a negative value in those
            // throws OverflowException.
            array.Add(Convert.ToInt16(interfaceDashItem.Row));
            array.Add(Convert.ToInt16(interfaceDashItem.Column));
            array.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            array.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // The fifth field is always written as zero, keeping the display limits at their fixed
            // positions after it.
            array.Add(Convert.ToUInt16(0));
            array.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            array.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            array.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            array.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            array.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            array.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return array;
        }

        /// <summary>
        /// Writes every item of DashItems_Secondary_1 in order with the shared item layout. An
        /// empty array yields an empty buffer.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            var array = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    array.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return array;
        }

        /// <summary>
        /// Same as the first secondary block, but reads DashItems_Secondary_2.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            var array = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    array.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return array;
        }

        /// <summary>
        /// Same as the first secondary block, but reads DashItems_Secondary_3.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            var array = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    array.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return array;
        }



        /// <summary>
        /// offsetof(FtCoreCfg_t, CAN)
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            // Appends the CAN sub-blocks in this fixed order. CanOemVehicle sits between the GMLan
            // table and the four-channel keypad, and the two baudrates come last, after the
            // four-channel EGT blocks.
            var array = new ByteArray();

            array.Add(CanFlags_GetBuffer());
            array.Add(CanAlarmFlags_GetBuffer());
            array.Add(CanDataID_EN_GetBuffer());
            array.Add(CanEgt8_A_Channels_GetBuffer());
            array.Add(CanEgt8_B_Channels_GetBuffer());
            array.Add(CanKeyPad_8_Channels_GetBuffer());
            array.Add(CanGMLan_EN_GetBuffer());
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));
            array.Add(CanKeyPad_4_Channels_GetBuffer());
            array.Add(CanKeyPad_5_Channels_GetBuffer());
            array.Add(CanKeyPad_8M_Channels_GetBuffer());

            array.Add(CanEgt4_A_Channels_GetBuffer());
            array.Add(CanEgt4_B_Channels_GetBuffer());
            array.Add(CanEgt4_C_Channels_GetBuffer());
            array.Add(CanEgt4_D_Channels_GetBuffer());

            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CAN_A_EV_Baudrate));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CAN_B_EV_Baudrate));

            return array;
        }



        /// <summary>
        /// size: 0x02, n*2
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            // Produces one 16-bit word holding the settings for both buses, with bus B in
            // positions 0 to 7 and bus A in positions 8 to 15.
            var array = new ByteArray();

            var Bits = new BitArray(16, false);
            //Reserved = bits[0], always '0'
            Bits.Set(0, false);
            Bits.Set(1, Ajuste.CanConfig.CanFlags.CAN_B_EV_Broadcast_EN);
            Bits.Set(2, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);
            Bits.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            Bits.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);
            //CanFlags.CAN_B_Mode = bits[5:7]
            Bits.Set(5, new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) })[2]);
            Bits.Set(6, new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) })[1]);
            Bits.Set(7, new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) })[0]);

            // Position 8 is the reserved bit of the bus A half and mirrors position 0.
            Bits.Set(8, false);
            Bits.Set(9, Ajuste.CanConfig.CanFlags.CAN_A_EV_Broadcast_EN);
            Bits.Set(10, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);
            Bits.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            Bits.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);
            //CanFlags.CAN_A_Mode = bits[13:15]
            Bits.Set(13, new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) })[2]);
            Bits.Set(14, new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) })[1]);
            Bits.Set(15, new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) })[0]);

            var cBytes = Util.BitMisc.FromReverseBitArray(Bits);
            array.Add(cBytes);

            return array;
        }

        /// <summary>
        /// Packs the per-ID enable list into a bit table of CANDATAID_EN_SIZE bits. CanDataID_EN
        /// must hold at least that many entries, or the loop throws.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            var array = new ByteArray();

            var Bits = new BitArray(FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE; i++)
            {
                Bits[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            // BitArray.CopyTo puts bit i into byte i / 8 at bit i % 8, low bit first and without
            // the reversal used for the flag words. For example, entry 10 lands in byte 1, bit 2.
            // The target holds SIZE / 8 bytes, so SIZE must be a multiple of 8, or CopyTo throws
            // because the array is too small.
            var bytes = new byte[FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE / 8];
            Bits.CopyTo(bytes, 0);

            array.Add(bytes);

            return array;
        }

        /// <summary>
        /// Uses the same layout as CanDataID_EN_GetBuffer and is sized by the same
        /// CANDATAID_EN_SIZE constant, but reads the CanGMLan_EN list.
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            var array = new ByteArray();

            var Bits = new BitArray(FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE; i++)
            {
                Bits[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }

            var bytes = new byte[FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE / 8];
            Bits.CopyTo(bytes, 0);

            array.Add(bytes);

            return array;
        }



        /// <summary>
        /// size: 0x10, n*16
        /// </summary>
        private ByteArray CanEgt8_A_Channels_GetBuffer()
        {
            // Eight unsigned 16-bit channel assignments in channel order. This method reads
            // CanEgt_A_Channels.
            var array = new ByteArray();

            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

            return array;
        }



        /// <summary>
        /// size: 0x10, n*16
        /// </summary>
        private ByteArray CanEgt8_B_Channels_GetBuffer()
        {
            // Same eight-channel layout as the A block, reading CanEgt_B_Channels.
            var array = new ByteArray();

            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return array;
        }

        /// <summary>
        /// The four-channel EGT blocks, A to D, each write four unsigned 16-bit values, half the
        /// size of an eight-channel block.
        /// </summary>
        private ByteArray CanEgt4_A_Channels_GetBuffer()
        {
            var array = new ByteArray();

            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4));

            return array;
        }

        private ByteArray CanEgt4_B_Channels_GetBuffer()
        {
            var array = new ByteArray();

            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4));

            return array;
        }

        private ByteArray CanEgt4_C_Channels_GetBuffer()
        {
            var array = new ByteArray();

            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4));

            return array;
        }

        private ByteArray CanEgt4_D_Channels_GetBuffer()
        {
            var array = new ByteArray();

            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4));

            return array;
        }

        /// <summary>
        /// size: 0x10, n*16
        /// </summary>
        private ByteArray CanKeyPad_8_Channels_GetBuffer()
        {
            // Eight unsigned 16-bit assignments for the eight-button keypad. Like the other
            // channel writers, it throws if a value is negative.
            var array = new ByteArray();

            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));

            return array;
        }

        /// <summary>
        /// Same layout as CanKeyPad_8_Channels_GetBuffer, reading CanKeyPad_8M_Channels.
        /// </summary>
        private ByteArray CanKeyPad_8M_Channels_GetBuffer()
        {
            var array = new ByteArray();

            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8));

            return array;
        }

        /// <summary>
        /// Five 16-bit assignments. This is an odd count, unlike the four- and eight-channel
        /// blocks.
        /// </summary>
        private ByteArray CanKeyPad_5_Channels_GetBuffer()
        {
            var array = new ByteArray();

            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5));

            return array;
        }

        /// <summary>
        /// Four 16-bit assignments, written in the CAN block directly after CanOemVehicle.
        /// </summary>
        private ByteArray CanKeyPad_4_Channels_GetBuffer()
        {
            var array = new ByteArray();

            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3));
            array.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4));

            return array;
        }



        /// <summary>
        /// Five alarm flags occupy positions 0 to 4 of a 16-bit word, and positions 5 to 15 stay
        /// zero.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            var array = new ByteArray();

            var Bits = new BitArray(16, false);
            Bits.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            Bits.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            Bits.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            Bits.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            Bits.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            var cBytes = Util.BitMisc.FromReverseBitArray(Bits);
            array.Add(cBytes);

            return array;
        }



        /// <summary>
        /// offsetof(FtCoreCfg_t, Sensors)	
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            // Lambda flags come first, then EGT flags, giving two consecutive 16-bit words.
            var array = new ByteArray();

            array.Add(SensorLambdaFlags_GetBuffer());
            array.Add(SensorEgtFlags_GetBuffer());

            return array;
        }

        /// <summary>
        /// Three single-bit flags at positions 0 to 2, and the rest of the word is zero.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            var array = new ByteArray();

            var Bits = new BitArray(16, false);
            Bits.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            Bits.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            Bits.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            var cBytes = Util.BitMisc.FromReverseBitArray(Bits);
            array.Add(cBytes);

            return array;
        }

        /// <summary>
        /// Uses the same three-position layout as the lambda word, read from SensorEgtFlags.
        /// </summary>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            var array = new ByteArray();

            var Bits = new BitArray(16, false);
            Bits.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            Bits.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            Bits.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            var cBytes = Util.BitMisc.FromReverseBitArray(Bits);
            array.Add(cBytes);

            return array;
        }



        /// <summary>
        /// offsetof(FtCoreCfg_t, Datalogger)	
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            // Writes the header words first and then a channel table that always has
            // DATALOGGER_CHANNELS_CAPACITY_256 entries when the list is within capacity.
            var array = new ByteArray();

            array.Add(DataloggerFlags_GetBuffer());

            array.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            array.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            array.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // The timeout is stored in hundredths. For example, 2.5 becomes 250, since the
            // division gives a double near 250 and Convert.ToUInt16 rounds it to the nearest
            // integer. Values above about 655.35 or below zero throw OverflowException.
            array.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
            // A fixed zero word keeps ChannelCount at its expected offset.
            array.Add(Convert.ToUInt16(0));
            // ChannelCount is written as stored, independently of Channels.Count, which drives the
            // two loops below.
            array.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

            // Each configured channel is written as an ID word followed by a clock divider word.
            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                array.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                array.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }
            // The remaining slots are filled with the ID and divider of a newly constructed
            // DataloggerChannelItem. When Channels.Count is at or above the capacity, this loop
            // runs zero times.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count; i++)
            {
                array.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                array.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }

            return array;
        }

        /// <summary>
        /// Ten flags occupy positions 0 to 9 of a 16-bit word, and positions 10 to 15 stay zero.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            var array = new ByteArray();

            var Bits = new BitArray(16, false);
            Bits.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            Bits.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            Bits.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            Bits.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            // Position 4 is 1 only when Auto_Reference is Speed, and any other reference writes 0.
            Bits.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);
            // StartMode's two low bits go high-first to positions 5 and 6. For example, mode 1
            // gives 5 = 0 and 6 = 1.
            Bits.Set(5, new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) })[1]);
            Bits.Set(6, new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) })[0]);
            Bits.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            Bits.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
            Bits.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

            var bytes = Util.BitMisc.FromReverseBitArray(Bits);
            array.Add(bytes);

            return array;
        }

        #endregion
    }
}
