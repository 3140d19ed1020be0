/*
 * Serializes the interface, CAN, sensor and datalogger settings held in this.Ajuste into ByteArray
 * buffers, one section builder per settings group. Each section builder appends fields in a fixed
 * sequence, so that sequence alone defines the byte layout, and inserting, removing or reordering
 * an Add call shifts every later field. Boolean options are packed into BitArray words by
 * dedicated flag builders and then turned into bytes before being appended. Numeric fields go
 * through Convert.ToInt16 or Convert.ToUInt16, so a value outside the target range throws
 * OverflowException and aborts the whole buffer instead of being truncated.
 */
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using static FTManager_Bll.FTAdjust.Datalogger.DataloggerFlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_172 : IConverter
    {

        #region Interface Settings        
        /// <summary>
        /// Builds the interface section: the 32-bit flag block first, then buzzer, backlight, unit
        /// and screen settings, then every main dash item, then the remaining scalars. The number
        /// of dash items written follows DashItems.Length, and no item count is written in front of
        /// them, so the fields after the loop move whenever that length changes. Dash_Qtty is
        /// written later as its own field and is not checked against the array length.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            // The flag block comes first so it sits at the start of the section, ahead of every
            // scalar field.
            byteArray.Add(InterfaceFlags_GetBuffer());

            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.BuzzerVolume_Interface));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.BuzzerVolume_Alertas));

            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.BackLight_Day));

            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.BackLight_Night));

            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.UnitPress));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.UnitTemp));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.UnitLambda));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.UnitSpeed));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.StartScreen));

            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.DashRPM_BarLimit));

            // Each item adds eleven 16-bit values through DashItem_GetBuffer, so the block grows
            // by a fixed amount per element. A null DashItems array throws here.
            for (int i = 0; i < this.Ajuste.Interface.DashItems.Length; i++)
                byteArray.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.DemoTime));

            // FuelFlowUnit is written through Strings.ToFixedArrayBytes with a requested width of
            // 4, so this field keeps its place in the layout whatever the string's length.
            byteArray.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4)); //for compatibility
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.Dash_Qtty));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.UnitFlow));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.UnitCapacity));

            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.UnitPower));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.UnitTorque));

            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.UnitConsumption));
            byteArray.Add(Convert.ToInt16(this.Ajuste.Interface.UnitDensity));

            return byteArray;
        }

        /// <summary>
        /// Packs the interface options into a 32-bit BitArray. Indices 2, 3 and 18 to 31 are never
        /// set and stay false. Multi-bit modes are split so their most significant bit lands at the
        /// lowest index of their slot, and the finished array is turned into bytes by
        /// FromReverseBitArray.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            BitArray bitArray = new BitArray(32, false);

            // new BitArray(new int[] { v }) yields 32 bits with index i holding bit i of v,
            // counted from the least significant bit. BuzzerMode 2 (binary 10) gives buzzerMode[1]
            // = true and buzzerMode[0] = false, so index 0 is set and index 1 is cleared. Only the
            // low two bits of the mode are kept.
            BitArray buzzerMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            bitArray.Set(00, buzzerMode[1]);
            bitArray.Set(01, buzzerMode[0]);

            bitArray.Set(04, this.Ajuste.Interface.InterfaceFlags.WizardExec);

            bitArray.Set(05, this.Ajuste.Interface.InterfaceFlags.TpsCalExec);

            bitArray.Set(06, this.Ajuste.Interface.InterfaceFlags.Demo_EN);

            bitArray.Set(07, this.Ajuste.Interface.InterfaceFlags.FuelType_Undefined);

            bitArray.Set(08, this.Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            // BackLightMode takes three bits, with its high bit at index 9 and its low bit at
            // index 11. Mode 4 (binary 100) sets only index 9, and mode 1 sets only index 11.
            BitArray backLightMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Interface.InterfaceFlags.BackLightMode) });

            bitArray.Set(09, backLightMode[2]);
            bitArray.Set(10, backLightMode[1]);
            bitArray.Set(11, backLightMode[0]);

            bitArray.Set(12, this.Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);

            bitArray.Set(13, this.Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

            // DragGame_Mode follows the same high-bit-first order as the other modes, but it is
            // read through GetBit instead of an intermediate BitArray.
            bitArray.Set(14, this.Ajuste.Interface.InterfaceFlags.DragGame_Mode.GetBit(2));
            bitArray.Set(15, this.Ajuste.Interface.InterfaceFlags.DragGame_Mode.GetBit(1));
            bitArray.Set(16, this.Ajuste.Interface.InterfaceFlags.DragGame_Mode.GetBit(0));

            bitArray.Set(17, this.Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep);

            // The array is converted only after every Set call, so any bit added later must be set
            // before this line to reach the output.
            byte[] bytes = bitArray.FromReverseBitArray();

            byteArray.Add(bytes);

            return byteArray;
        }

        /// <summary>
        /// Serializes one dash item as eleven 16-bit values in this order: row, column, component
        /// type, item, a zero word, display min and max, alarm type, alarm min and max, and caution
        /// value. Row, column, limits and caution value go through the signed conversion, while the
        /// type fields and the zero word go through the unsigned one, so a negative type value
        /// throws OverflowException.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray byteArray = new ByteArray();

            byteArray.Add(Convert.ToInt16(interfaceDashItem.Row));
            byteArray.Add(Convert.ToInt16(interfaceDashItem.Column));
            byteArray.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            byteArray.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // This word is always zero and holds its position so that the display limits that
            // follow keep their offsets.
            byteArray.Add(Convert.ToUInt16(0));
            byteArray.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            byteArray.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            byteArray.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            byteArray.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            byteArray.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            byteArray.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return byteArray;
        }
        #region Secondary
        /// <summary>
        /// Serializes every item of DashItems_Secondary_1 back to back with DashItem_GetBuffer and
        /// adds no count. A conversion or null-reference exception is rethrown to the caller.
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            try
            {
                for (int i = 0; i < this.Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    byteArray.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return byteArray;
        }
        /// <summary>
        /// Serializes DashItems_Secondary_2 the same way as the first secondary set, one
        /// eleven-value block per element.
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            try
            {
                for (int i = 0; i < this.Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    byteArray.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return byteArray;
        }
        /// <summary>
        /// Serializes DashItems_Secondary_3 the same way as the other secondary sets, one
        /// eleven-value block per element.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            try
            {
                for (int i = 0; i < this.Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    byteArray.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return byteArray;
        }
        #endregion Secondary
        #endregion Interface Settings

        #region CAN Settings
        /// <summary>
        /// Builds the CAN section. The call order does not group the fields by kind: the GMLan
        /// bitmap and the OEM vehicle word sit between the 8-channel keypad and the 4-, 5- and
        /// 8M-channel keypads, and the four 4-channel EGT blocks come last. Any change to this
        /// order changes the offset of every field after it.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            byteArray.Add(CanFlags_GetBuffer());

            byteArray.Add(CanAlarmFlags_GetBuffer());

            byteArray.Add(CanDataID_EN_GetBuffer());

            byteArray.Add(CanEgt8_A_Channels_GetBuffer());
            byteArray.Add(CanEgt8_B_Channels_GetBuffer());

            byteArray.Add(CanKeyPad_8_Channels_GetBuffer());

            byteArray.Add(CanGMLan_EN_GetBuffer());

            // The OEM vehicle value is written as a single unsigned 16-bit word, so a negative
            // value throws OverflowException.
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanOemVehicle));

            byteArray.Add(CanKeyPad_4_Channels_GetBuffer());
            byteArray.Add(CanKeyPad_5_Channels_GetBuffer());
            byteArray.Add(CanKeyPad_8M_Channels_GetBuffer());

            byteArray.Add(CanEgt4_A_Channels_GetBuffer());
            byteArray.Add(CanEgt4_B_Channels_GetBuffer());
            byteArray.Add(CanEgt4_C_Channels_GetBuffer());
            byteArray.Add(CanEgt4_D_Channels_GetBuffer());

            return byteArray;
        }

        /// <summary>
        /// Packs two CAN channel configurations into 16 bits. Indices 0 to 7 hold the CAN B
        /// settings and indices 8 to 15 hold the CAN A settings, laid out identically. Indices 0,
        /// 1, 8 and 9 are explicitly cleared.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            BitArray bitArray = new BitArray(16, false);

            bitArray.Set(00, false);
            bitArray.Set(01, false);

            bitArray.Set(02, this.Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);

            bitArray.Set(03, this.Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);

            bitArray.Set(04, this.Ajuste.CanConfig.CanFlags.CAN_B_EN);

            // Only the low three bits of CAN_B_Mode are used. Mode 5 (binary 101) sets index 5
            // from bit 2, leaves index 6 clear from bit 1, and sets index 7 from bit 0.
            BitArray cAN_B_Mode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            bitArray.Set(05, cAN_B_Mode[2]);
            bitArray.Set(06, cAN_B_Mode[1]);
            bitArray.Set(07, cAN_B_Mode[0]);

            bitArray.Set(08, false);
            bitArray.Set(09, false);

            bitArray.Set(10, this.Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);

            bitArray.Set(11, this.Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);

            bitArray.Set(12, this.Ajuste.CanConfig.CanFlags.CAN_A_EN);

            // CAN_A_Mode uses the same three-bit, high-bit-first mapping, shifted to indices 13 to
            // 15.
            BitArray cAN_A_Mode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            bitArray.Set(13, cAN_A_Mode[2]);
            bitArray.Set(14, cAN_A_Mode[1]);
            bitArray.Set(15, cAN_A_Mode[0]);

            byte[] bytes = bitArray.FromReverseBitArray();

            byteArray.Add(bytes);

            return byteArray;
        }

        /// <summary>
        /// Copies CANDATAID_EN_SIZE enable flags into a bitmap. Unlike the flag words, it is packed
        /// with BitArray.CopyTo, which puts flag i into byte i / 8 at bit i % 8, counted from the
        /// least significant bit, with no reversal. Flag 9, for example, becomes bit 1 of the
        /// second byte. CanDataID_EN must hold at least CANDATAID_EN_SIZE entries, or the loop
        /// throws IndexOutOfRangeException.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            BitArray bitArray = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bitArray[i] = this.Ajuste.CanConfig.CanDataID_EN[i];
            }

            // The byte count uses integer division, so CANDATAID_EN_SIZE has to be a multiple of
            // 8. Otherwise the array is one byte too small for the bits, and CopyTo throws
            // ArgumentException.
            byte[] bytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bitArray.CopyTo(bytes, 0);
            byteArray.Add(bytes);

            return byteArray;
        }

        /// <summary>
        /// Packs the CanGMLan_EN flags exactly like the data-ID bitmap and uses the same
        /// CANDATAID_EN_SIZE constant, so CanGMLan_EN needs at least that many entries. Both
        /// bitmaps come out the same length.
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            BitArray bitArray = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bitArray[i] = this.Ajuste.CanConfig.CanGMLan_EN[i];
            }

            byte[] bytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bitArray.CopyTo(bytes, 0);
            byteArray.Add(bytes);

            return byteArray;
        }

        /// <summary>
        /// Writes the eight channel values of the first 8-channel EGT block in channel order, one
        /// unsigned 16-bit word each. A negative value throws OverflowException.
        /// </summary>
        private ByteArray CanEgt8_A_Channels_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

            return byteArray;
        }

        /// <summary>
        /// Writes the eight channel values of the second 8-channel EGT block in channel order, with
        /// the same unsigned conversion as block A.
        /// </summary>
        private ByteArray CanEgt8_B_Channels_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return byteArray;
        }

        /// <summary>
        /// Writes four unsigned channel words for the first 4-channel EGT block. The B, C and D
        /// builders below follow the same pattern and differ only in their source block.
        /// </summary>
        private ByteArray CanEgt4_A_Channels_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4));

            return byteArray;
        }

        private ByteArray CanEgt4_B_Channels_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4));

            return byteArray;
        }

        private ByteArray CanEgt4_C_Channels_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4));

            return byteArray;
        }

        private ByteArray CanEgt4_D_Channels_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4));

            return byteArray;
        }

        /// <summary>
        /// Writes the eight keypad channel values in channel order, one unsigned word each. The 8M,
        /// 5 and 4 builders below follow the same pattern with their own channel counts.
        /// </summary>
        private ByteArray CanKeyPad_8_Channels_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));

            return byteArray;
        }
        private ByteArray CanKeyPad_8M_Channels_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8));

            return byteArray;
        }
        private ByteArray CanKeyPad_5_Channels_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5));

            return byteArray;
        }
        private ByteArray CanKeyPad_4_Channels_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4));

            return byteArray;
        }

        /// <summary>
        /// Packs five alarm options into indices 0 to 4 of a 16-bit BitArray. The other indices
        /// stay false, and the array goes through the same FromReverseBitArray conversion as the
        /// other flag words.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            BitArray bitArray = new BitArray(16, false);

            bitArray.Set(00, this.Ajuste.CanConfig.CanAlarmFlags.BoostController2);

            bitArray.Set(01, this.Ajuste.CanConfig.CanAlarmFlags.GearController);

            bitArray.Set(02, this.Ajuste.CanConfig.CanAlarmFlags.KnockMeter);

            bitArray.Set(03, this.Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);

            bitArray.Set(04, this.Ajuste.CanConfig.CanAlarmFlags.WBO2);

            byte[] bytes = bitArray.FromReverseBitArray();

            byteArray.Add(bytes);
            return byteArray;
        }
        #endregion CAN Settings

        #region Sensors Settings
        /// <summary>
        /// Builds the sensor section: the lambda flag word first, then the EGT flag word, each a
        /// 16-bit BitArray converted by FromReverseBitArray.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            byteArray.Add(SensorLambdaFlags_GetBuffer());
            byteArray.Add(SensorEgtFlags_GetBuffer());

            return byteArray;
        }

        /// <summary>
        /// Only indices 0 to 2 are used, for the cylinder, side and exhaust sensor options. The
        /// other thirteen stay false.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            BitArray bitArray = new BitArray(16, false);

            bitArray.Set(00, this.Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bitArray.Set(01, this.Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bitArray.Set(02, this.Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            byte[] bytes = bitArray.FromReverseBitArray();
            byteArray.Add(bytes);
            return byteArray;
        }

        /// <summary>
        /// Uses the same three-index layout as the lambda flags, but reads from SensorEgtFlags.
        /// </summary>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            BitArray bitArray = new BitArray(16, false);

            bitArray.Set(00, this.Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            bitArray.Set(01, this.Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            bitArray.Set(02, this.Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            byte[] bytes = bitArray.FromReverseBitArray();
            byteArray.Add(bytes);

            return byteArray;
        }
        #endregion Sensors Settings

        #region Datalogger
        /// <summary>
        /// Builds the datalogger section: the flag word, the start thresholds, the sample rate, the
        /// scaled finish timeout, a zero word, the channel count, then (ChannelID, ChannelDivClock)
        /// pairs padded with default items up to DATALOGGER_CHANNELS_CAPACITY_256. The padding
        /// keeps the section the same size however many channels are configured.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            byteArray.Add(DataloggerFlags_GetBuffer());
            byteArray.Add(Convert.ToUInt16(this.Ajuste.Datalogger.RPM_Start));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.Datalogger.SampleRate));
            byteArray.Add(Convert.ToUInt16(this.Ajuste.Datalogger.Speed_Start));
            // Dividing by 0.01 gives a double, and Convert.ToUInt16 rounds it to the nearest
            // integer instead of truncating. A timeout of 1.5 therefore yields 150 even if the
            // quotient comes out as 149.999.... A negative result, or one above 65535, throws
            // OverflowException.
            byteArray.Add(Convert.ToUInt16(this.Ajuste.Datalogger.TimeOut_Finish / 0.01));
            byteArray.Add(Convert.ToUInt16(0)); //Extra fields

            // This count comes from the ChannelCount property, not from Channels.Count, so the two
            // loops below do not depend on it.
            byteArray.Add(Convert.ToUInt16(this.Ajuste.Datalogger.ChannelCount));

            for (int i = 0; i < this.Ajuste.Datalogger.Channels.Count; i++)
            {
                byteArray.Add(Convert.ToUInt16(this.Ajuste.Datalogger.Channels[i].ChannelID));
                byteArray.Add(Convert.ToUInt16(this.Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }

            // With 10 configured channels, this loop writes capacity minus 10 default pairs, so
            // the pair total equals the capacity. If Channels holds more than the capacity, the
            // bound is negative, the loop does not run, and the section comes out longer than
            // usual.
            for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - this.Ajuste.Datalogger.Channels.Count; i++)
            {
                // A new default DataloggerChannelItem is created for each field, so padding pairs
                // carry whatever values its constructor sets.
                byteArray.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                byteArray.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }

            return byteArray;
        }

        /// <summary>
        /// Packs the datalogger options into indices 0 to 9 of a 16-bit BitArray. The two-bit
        /// StartMode is stored high bit first, and indices 10 to 15 stay false.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            BitArray bitArray = new BitArray(16, false);

            bitArray.Set(00, this.Ajuste.Datalogger.DataloggerFlags.Enabled);
            bitArray.Set(01, this.Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bitArray.Set(02, this.Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bitArray.Set(03, this.Ajuste.Datalogger.DataloggerFlags.Auto_Finish);

            // Index 4 is set only when the auto reference is Speed. Any other
            // DataloggerStartRefEnum value clears it.
            bitArray.Set(04, this.Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerStartRefEnum.Speed);

            // StartMode 1 (binary 01) leaves index 5 clear and sets index 6. Only the low two bits
            // of the mode are kept.
            BitArray startMode = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Datalogger.DataloggerFlags.StartMode) });
            bitArray.Set(05, startMode[1]);
            bitArray.Set(06, startMode[0]);

            bitArray.Set(07, this.Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            bitArray.Set(08, this.Ajuste.Datalogger.DataloggerFlags.SwitchInv);

            bitArray.Set(09, this.Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

            byte[] bytes = bitArray.FromReverseBitArray();
            byteArray.Add(bytes);

            return byteArray;
        }
        #endregion Datalogger
    }
}
