/*
 * Packs configuration values into ByteArray buffers with fixed layouts: input-sensor channel
 * settings and linearization tables, the interface and dash screens, CAN settings, lambda/EGT
 * sensor flags and the datalogger. Boolean options are packed into a BitArray, where each
 * multi-bit enum or number is spread over adjacent positions with its highest bit first, and
 * BitMisc.FromReverseBitArray turns the array into bytes. Numeric fields are appended as 16-bit
 * values, and groups of fields come from helper methods whose buffers are added in sequence. The
 * order of the Add calls is the layout, so moving, adding or removing one shifts every field after
 * it. Apart from the sensor passed in to the first two methods, values are read from the shared
 * Ajuste object, and only a new local buffer is written.
 */
using System;
using System.Collections;
using System.Linq;


using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Sensors;
using FTManager_Bll.Util;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_185 : IConverter
    {


        #region IO SENSORS

        /// <summary>
        /// Builds one 16-bit flag word for an input channel. Positions 11 to 15 are never set and
        /// stay false.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray result = new ByteArray();
            BitArray bits = new BitArray(16, false);

            // Convert.ToByte throws OverflowException for a mode above 255. Only its two low bits
            // are read, and they are written highest first, so mode 2 (binary 10) sets position 0
            // and clears position 1.
            BitArray bitsChMode = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            bits.Set(0, bitsChMode[1]);
            bits.Set(1, bitsChMode[0]);
            bits.Set(2, inSensor.ChConfig.LineaTableEnabled);

            // The offset is split the same way as the mode: its bit 1 goes to position 3 and its
            // bit 0 to position 4. Bits above bit 1 are dropped.
            BitArray bitsChOffSet = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            bits.Set(3, bitsChOffSet[1]);
            bits.Set(4, bitsChOffSet[0]);

            bits.Set(5, inSensor.ChConfig.MaxMinEnabled);

            bits.Set(6, inSensor.ChConfig.PercentMode);
            bits.Set(7, inSensor.ChConfig.PuSel);
            bits.Set(8, inSensor.ChConfig.DigitalInverted);
            bits.Set(9, inSensor.ChConfig.DigitalFilter_EN);

            bits.Set(10, inSensor.ChConfig.Calibrated);

            byte[] bytes = BitMisc.FromReverseBitArray(bits);
            result.Add(bytes);

            return result;
        }

        /// <summary>
        /// Writes every tension value first and then every table value, as two blocks rather than
        /// as pairs. Each block is padded or truncated to exactly IN_SENSOR_SIZE entries.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray result = new ByteArray();
            // Convert.ToUInt16 throws OverflowException for a tension below 0 or above 65535.
            // Convert.ToInt16 on the next line does the same for values outside -32768 to 32767.
            ushort[] v = inSensor.LineaTable.Tabela.Select(item => Convert.ToUInt16(item.Tension)).ToArray();
            short[] x = inSensor.LineaTable.Tabela.Select(item => Convert.ToInt16(item.Value)).ToArray();

            // Array.Resize fills new slots with 0 and drops entries past the size. If the table
            // has 3 rows, the last IN_SENSOR_SIZE - 3 tensions and values are written as zeros, so
            // the buffer length does not depend on the row count.
            Array.Resize(ref v, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref x, InSensorLineaTable.IN_SENSOR_SIZE);

            result.Add(v);
            result.Add(x);

            return result;
        }

        #endregion

        #region ADJUST INTERFACE

        /// <summary>
        /// Lays out the interface block in this order: the 32-bit flag word, ten 16-bit settings,
        /// every main dash item, the demo time, the fuel flow unit text, the dash quantity and the
        /// remaining units. Each field's offset depends on everything written before it.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray result = new ByteArray();
            result.Add(InterfaceFlags_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
            result.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
            result.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
            result.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
            result.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
            result.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
            result.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
            result.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
            result.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
            result.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));
            // This loop writes as many dash items as the array holds, with no padding, so a
            // different array length moves every field after it.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                result.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));
            result.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
            // The unit text is written through Strings.ToFixedArrayBytes with a length of 4, which
            // keeps the next field at the same offset whatever the text's length.
            result.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            result.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            result.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));
            result.Add(Convert.ToInt16(Ajuste.Interface.UnitCapacity));
            result.Add(Convert.ToInt16(Ajuste.Interface.UnitPower));
            result.Add(Convert.ToInt16(Ajuste.Interface.UnitTorque));
            result.Add(Convert.ToInt16(Ajuste.Interface.UnitConsumption));
            result.Add(Convert.ToInt16(Ajuste.Interface.UnitDensity));

            return result;
        }

        /// <summary>
        /// Packs the interface options into 32 positions. Positions 2, 3 and 23 to 31 are never set
        /// and stay false.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray bits = new BitArray(32, false);

            // The enum is narrowed to Int16 and widened back to int to fill a 32-bit BitArray.
            // Only its two lowest bits are used, written highest first.
            BitArray bits_BuzzerMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            bits.Set(0, bits_BuzzerMode[1]);
            bits.Set(1, bits_BuzzerMode[0]);

            bits.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            bits.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            bits.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            bits.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            bits.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            // Three bits of the backlight mode go into positions 9 to 11, highest first. Mode 5
            // (binary 101) sets positions 9 and 11 and clears position 10.
            BitArray bits_BackLightMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            bits.Set(9, bits_BackLightMode[2]);
            bits.Set(10, bits_BackLightMode[1]);
            bits.Set(11, bits_BackLightMode[0]);

            bits.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            bits.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

            // The drag game mode takes three positions, reading bit 2, then 1, then 0 through
            // BitMisc.GetBit, matching the highest-first order of the other multi-bit fields.
            bits.Set(14, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 2));
            bits.Set(15, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 1));
            bits.Set(16, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 0));

            bits.Set(17, Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep);
            bits.Set(18, Ajuste.Interface.InterfaceFlags.Dash_MainBar);
            bits.Set(19, Ajuste.Interface.InterfaceFlags.Dash_ScrOnRecharge);
            // The recharge screen index takes two positions, with bit 1 at position 20 and bit 0
            // at position 21.
            bits.Set(20, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.Dash_ScrOnRechargeIdx, 1));
            bits.Set(21, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.Dash_ScrOnRechargeIdx, 0));
            bits.Set(22, Ajuste.Interface.InterfaceFlags.Dash_LockOnCharge);




            byte[] bytes = BitMisc.FromReverseBitArray(bits);
            result.Add(bytes);

            return result;
        }


        #endregion

        #region DASH

        /// <summary>
        /// Serializes one dash item as eleven 16-bit values. Row, column, display limits, alarm
        /// limits and caution value are signed, and the type fields are unsigned. A constant zero
        /// always fills the fifth slot, so ExibMin keeps its offset.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray result = new ByteArray();
            result.Add(Convert.ToInt16(interfaceDashItem.Row));
            result.Add(Convert.ToInt16(interfaceDashItem.Column));
            result.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            result.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            result.Add(Convert.ToUInt16(0));
            result.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            result.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            result.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            result.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            result.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            result.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return result;
        }

        /// <summary>
        /// Concatenates the first secondary screen's items in array order, with no padding. Its
        /// length is the item count times the size of one DashItem_GetBuffer result.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray result = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                {
                    result.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown, so any conversion failure in an item stops the whole
                // screen buffer.
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Does the same as the first secondary screen, for the second screen's item array.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            ByteArray result = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                {
                    result.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Does the same as the first secondary screen, for the third screen's item array.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            ByteArray result = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                {
                    result.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        #endregion

        #region CAN

        /// <summary>
        /// Lays out the CAN block. The sequence is not grouped by device: the OEM vehicle value
        /// sits between the GM LAN flags and the 4-channel keypad, and the two baud rates come
        /// last, so this order must match the reader exactly.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray result = new ByteArray();

            result.Add(CanFlags_GetBuffer());
            result.Add(CanAlarmFlags_GetBuffer());
            result.Add(CanDataID_EN_GetBuffer());
            result.Add(CanEgt8_A_Channels_GetBuffer());
            result.Add(CanEgt8_B_Channels_GetBuffer());
            result.Add(CanKeyPad_8_Channels_GetBuffer());
            result.Add(CanGMLan_EN_GetBuffer());
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));
            result.Add(CanKeyPad_4_Channels_GetBuffer());
            result.Add(CanKeyPad_5_Channels_GetBuffer());
            result.Add(CanKeyPad_8M_Channels_GetBuffer());
            result.Add(CanEgt4_A_Channels_GetBuffer());
            result.Add(CanEgt4_B_Channels_GetBuffer());
            result.Add(CanEgt4_C_Channels_GetBuffer());
            result.Add(CanEgt4_D_Channels_GetBuffer());
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CAN_A_EV_Baudrate));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CAN_B_EV_Baudrate));

            return result;
        }

        /// <summary>
        /// Packs both CAN buses into one 16-bit word. Bus B takes positions 0 to 7 and bus A takes
        /// positions 8 to 15, with the same layout inside each half.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray bits = new BitArray(16, false);

            // Position 0 (and position 8 for bus A) is always written as false, whatever the
            // configuration holds.
            bits.Set(0, false);
            bits.Set(1, Ajuste.CanConfig.CanFlags.CAN_B_EV_Broadcast_EN);
            bits.Set(2, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);
            bits.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            bits.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);
            // The bus mode's three low bits fill positions 5 to 7, highest first. Mode 4 (binary
            // 100) sets position 5 only.
            BitArray bits_CanMode_B = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            bits.Set(5, bits_CanMode_B[2]);
            bits.Set(6, bits_CanMode_B[1]);
            bits.Set(7, bits_CanMode_B[0]);

            bits.Set(8, false);
            bits.Set(9, Ajuste.CanConfig.CanFlags.CAN_A_EV_Broadcast_EN);
            bits.Set(10, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);
            bits.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            bits.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);
            BitArray bits_CanMode_A = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            bits.Set(13, bits_CanMode_A[2]);
            bits.Set(14, bits_CanMode_A[1]);
            bits.Set(15, bits_CanMode_A[0]);



            byte[] bytes = BitMisc.FromReverseBitArray(bits);
            result.Add(bytes);

            return result;
        }

        /// <summary>
        /// Copies CANDATAID_EN_SIZE enable flags one to one, and CanDataID_EN must hold at least
        /// that many entries or indexing throws. Unlike the flag words, this does not go through
        /// FromReverseBitArray.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray bits = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bits[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            // BitArray.CopyTo puts flag i into byte i / 8 at bit i % 8, lowest bit first. Flags 0
            // and 9 set give bytes 0x01 and 0x02. The byte array must hold every bit, so CopyTo
            // throws if CANDATAID_EN_SIZE is not a multiple of 8.
            byte[] bytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bits.CopyTo(bytes, 0);
            result.Add(bytes);

            return result;
        }

        /// <summary>
        /// Uses the same size constant and the same lowest-bit-first copy as the data ID flags, so
        /// CanGMLan_EN must hold at least CANDATAID_EN_SIZE entries.
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray bits = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bits[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }

            byte[] bytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bits.CopyTo(bytes, 0);
            result.Add(bytes);

            return result;
        }

        /// <summary>
        /// Each channel assignment is written as an unsigned 16-bit value, from channel 1 to
        /// channel 8. A negative value makes Convert.ToUInt16 throw OverflowException.
        /// </summary>
        private ByteArray CanEgt8_A_Channels_GetBuffer()
        {
            ByteArray result = new ByteArray();
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));
            return result;
        }

        /// <summary>
        /// This uses the same eight-value layout as bus A, filled from the B channel set.
        /// </summary>
        private ByteArray CanEgt8_B_Channels_GetBuffer()
        {
            ByteArray result = new ByteArray();
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));
            return result;
        }

        /// <summary>
        /// The 4-channel EGT units write four unsigned values each. Units A to D are appended one
        /// after another by the settings block.
        /// </summary>
        private ByteArray CanEgt4_A_Channels_GetBuffer()
        {
            ByteArray result = new ByteArray();
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4));
            return result;
        }

        /// <summary>
        /// This writes four unsigned values in channel order, like unit A.
        /// </summary>
        private ByteArray CanEgt4_B_Channels_GetBuffer()
        {
            ByteArray result = new ByteArray();
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4));
            return result;
        }

        /// <summary>
        /// This writes four unsigned values in channel order, like unit A.
        /// </summary>
        private ByteArray CanEgt4_C_Channels_GetBuffer()
        {
            ByteArray result = new ByteArray();
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4));
            return result;
        }

        /// <summary>
        /// This writes four unsigned values in channel order, like unit A.
        /// </summary>
        private ByteArray CanEgt4_D_Channels_GetBuffer()
        {
            ByteArray result = new ByteArray();
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4));
            return result;
        }

        /// <summary>
        /// This keypad writes eight unsigned channel values in order. Each value must fit in 0 to
        /// 65535.
        /// </summary>
        private ByteArray CanKeyPad_8_Channels_GetBuffer()
        {
            ByteArray result = new ByteArray();
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));
            return result;
        }

        /// <summary>
        /// This follows the same eight-value layout as the 8-channel keypad, filled from the 8M
        /// channel set.
        /// </summary>
        private ByteArray CanKeyPad_8M_Channels_GetBuffer()
        {
            ByteArray result = new ByteArray();
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8));
            return result;
        }

        /// <summary>
        /// This keypad variant writes five channel values, so it is shorter than the 4- and
        /// 8-channel keypads' neighbours in the block.
        /// </summary>
        private ByteArray CanKeyPad_5_Channels_GetBuffer()
        {
            ByteArray result = new ByteArray();
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5));
            return result;
        }

        /// <summary>
        /// This writes four unsigned channel values in order.
        /// </summary>
        private ByteArray CanKeyPad_4_Channels_GetBuffer()
        {
            ByteArray result = new ByteArray();
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4));
            return result;
        }

        /// <summary>
        /// Five alarm enables take positions 0 to 4 of a 16-bit word. The other eleven positions
        /// stay false.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            bits.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            bits.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            bits.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            bits.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            byte[] bytes = BitMisc.FromReverseBitArray(bits);
            result.Add(bytes);

            return result;
        }

        #endregion

        #region SENSOR SETTINGS

        /// <summary>
        /// Writes the lambda flag word followed by the EGT flag word, two 16-bit words in that
        /// order.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray result = new ByteArray();

            result.Add(SensorLambdaFlags_GetBuffer());
            result.Add(SensorEgtFlags_GetBuffer());


            return result;
        }

        /// <summary>
        /// The three sensor placements take positions 0 to 2, and positions 3 to 15 stay false.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bits.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bits.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            byte[] bytes = BitMisc.FromReverseBitArray(bits);
            result.Add(bytes);

            return result;
        }

        /// <summary>
        /// This uses the same three positions as the lambda flags, filled from the EGT settings.
        /// </summary>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            bits.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            bits.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            byte[] bytes = BitMisc.FromReverseBitArray(bits);
            result.Add(bytes);

            return result;
        }

        #endregion

        #region DATALOGGER

        /// <summary>
        /// Lays out the datalogger block: the flag word, four settings, a constant zero, the
        /// channel count, and then exactly DATALOGGER_CHANNELS_CAPACITY_256 channel slots when the
        /// list is no longer than that capacity.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray result = new ByteArray();
            result.Add(DataloggerFlags_GetBuffer());
            result.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            result.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            result.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // The timeout is stored in hundredths. For example, 1.5 / 0.01 gives a double near
            // 150, and Convert.ToUInt16 rounds it to the nearest integer, so a result like
            // 149.9999 still becomes 150. Values above 655.35 throw OverflowException.
            result.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
            result.Add(Convert.ToUInt16(0));
            // ChannelCount is written as its own field and is not derived from the Channels list
            // that follows.
            result.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));
            // Each configured channel takes two values, its ID and then its clock divider.
            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                result.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                result.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }
            // Fills the unused slots with the ID and divider of a newly constructed
            // DataloggerChannelItem. If the list exceeds the capacity, the bound is negative, no
            // padding is written and every listed channel stays in the buffer.
            for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count; i++)
            {
                result.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                result.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }
            return result;
        }

        /// <summary>
        /// Packs the datalogger options into positions 0 to 9 of a 16-bit word. Positions 10 to 15
        /// stay false.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();
            BitArray bits = new BitArray(16, false);


            bits.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            bits.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bits.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bits.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            // Position 4 is set only when the auto reference is Speed. Every other reference value
            // leaves it false.
            bits.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);
            // The two low bits of the start mode go into positions 5 and 6, highest first. Mode 1
            // (binary 01) clears position 5 and sets position 6.
            BitArray StartMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            bits.Set(5, StartMode[1]);
            bits.Set(6, StartMode[0]);
            bits.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            bits.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
            bits.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

            byte[] bytes = BitMisc.FromReverseBitArray(bits);
            result.Add(bytes);
            return result;
        }

        #endregion
    }
}
