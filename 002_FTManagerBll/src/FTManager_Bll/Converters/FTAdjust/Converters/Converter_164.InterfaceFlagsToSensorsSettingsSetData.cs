/*
 * Decodes raw configuration byte buffers into the shared Ajuste object, covering interface flags,
 * three secondary dash item lists, CAN settings and the start of the sensor settings. The
 * composite decoders walk one buffer with a single running index that SubArrayFromRefIdx advances,
 * handing fixed-size slices to per-block decoders, so the call order and slice sizes define the
 * byte layout. Flag blocks are turned into a bit array by BitMisc.ToReverseBitArray and read by
 * position. Multi-bit fields are packed into a byte and mapped onto their enum by TryParseEnum,
 * which also receives the field's current value. Channel blocks read consecutive 16-bit codes with
 * ToUShort, each decoder using its own local index from 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using static FTManager_Bll.FTAdjust.Adjust;
using static FTManager_Bll.FTAdjust.CAN.CanSettings;
using static FTManager_Bll.FTAdjust.IOSensors.IN.InSensor;
using static FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_164 : IConverter
    {
        //=====================================================================
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            // Every index below refers to positions in the array returned by
            // BitMisc.ToReverseBitArray, not to raw byte bit numbers. The 32-bit minimum is
            // checked before any field is assigned, so a short buffer throws and leaves
            // InterfaceFlags unchanged.
            BitArray data = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (data.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] bArray;

            // A fresh one-byte buffer receives the packed bits. BitArray.CopyTo puts the first
            // element in the least significant bit, so data[1] becomes bit 0 and data[0] bit 1.
            // With data[0] true and data[1] false the byte is 2, and TryParseEnum maps that onto
            // BuzzerMode.
            bArray = new byte[1];
            BitArray bitArray0 = new BitArray(new bool[] { data.Get(1), data.Get(0) });
            bitArray0.CopyTo(bArray, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)bArray[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BuzzerMode);

            // Positions 4 to 8 map one-to-one onto boolean flags.
            Ajuste.Interface.InterfaceFlags.WizardExec = data[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = data[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = data[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = data[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = data[8];

            // Same packing with three bits: data[11] is the low bit and data[9] the high bit. So
            // data[9] set alone gives 4, and all three set gives 7.
            bArray = new byte[1];
            BitArray bitArray1 = new BitArray(new bool[] { data.Get(11), data.Get(10), data.Get(9) });
            bitArray1.CopyTo(bArray, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)bArray[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BackLightMode);

            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = data[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = data[13];

            // This field is built with BitMisc.BitsToInt instead of BitArray.CopyTo. The bits are
            // passed highest index first, the same order used for the other multi-bit fields, and
            // the int goes through TryParseEnum like the others.
            Ajuste.Interface.InterfaceFlags.DragGame_Mode = BitMisc.BitsToInt(new bool[] { data[16], data[15], data[14] }).TryParseEnum(Ajuste.Interface.InterfaceFlags.DragGame_Mode);
            Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = data[17];
        }
        /// <summary>
        /// Fills each entry of DashItems_Secondary_1 in array order from consecutive
        /// InterfaceDashItem.SIZE_BYTES-byte slices. SubArrayFromRefIdx moves dataIdx past each
        /// slice, so entry i starts at byte i * SIZE_BYTES and the loop consumes Length *
        /// SIZE_BYTES bytes.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int dataIdx = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref dataIdx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same slicing as DashSecondary_1_SetData, applied to DashItems_Secondary_2.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int dataIdx = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref dataIdx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same slicing again, applied to DashItems_Secondary_3.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int dataIdx = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref dataIdx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //====================================================================================================================
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                // Every step shares dataIdx, so the call order is the byte layout. Flags sit at
                // 0-1, alarm flags 2-3, data-ID enables 4-131, EGT8 A 132-147, EGT8 B 148-163,
                // keypad 8 164-179, GMLan enables 180-307 and the OEM vehicle code 308-309. Keypad
                // 4 follows at 310-317, keypad 5 at 318-327 and keypad 8M at 328-343, then four
                // 8-byte EGT4 blocks end at byte 375, 376 bytes in all. Resizing or reordering a
                // block shifts every later offset.
                int dataIdx = 0;

                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref dataIdx, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref dataIdx, 2));
                // Each 128-byte enable table carries 1024 bits, one per entry.
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref dataIdx, 128));
                CanEgt8_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref dataIdx, 16));
                CanEgt8_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref dataIdx, 16));
                CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref dataIdx, 16));
                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref dataIdx, 128));
                // The OEM vehicle code is read straight from the parent buffer, not from a slice.
                // ToUShort takes dataIdx by reference and advances it past the value, so the next
                // keypad slice starts right after it.
                Ajuste.CanConfig.CanOemVehicle = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanOemVehicle);

                CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref dataIdx, 8));
                CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref dataIdx, 10));
                CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref dataIdx, 16));
                CanEgt4_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref dataIdx, 8));
                CanEgt4_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref dataIdx, 8));
                CanEgt4_C_Channels_SetData(buffer.SubArrayFromRefIdx(ref dataIdx, 8));
                CanEgt4_D_Channels_SetData(buffer.SubArrayFromRefIdx(ref dataIdx, 8));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private void CanFlags_SetData(ByteArray buffer)
        {
            // At least 16 positions, two bytes, are required before any CAN flag is written.
            BitArray data = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (data.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Positions 2 to 4 hold the CAN B booleans and positions 10 to 12 the matching CAN A
            // booleans, so both channels share one layout offset by 8 positions.
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = data[2];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = data[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = data[4];

            byte[] bArray = new byte[1];

            // CAN B mode: data[7] is the low bit and data[5] the high bit, so data[5] set alone
            // yields 4 before TryParseEnum maps it.
            BitArray bitArray0 = new BitArray(new bool[] { data.Get(7), data.Get(6), data.Get(5) });
            bitArray0.CopyTo(bArray, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)bArray[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = data[10];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = data[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = data[12];

            bArray = new byte[1];
            // CAN A mode packs positions 15, 14 and 13 the same way, 8 positions above the CAN B
            // mode bits.
            BitArray bitArray1 = new BitArray(new bool[] { data.Get(15), data.Get(14), data.Get(13) });
            bitArray1.CopyTo(bArray, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)bArray[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            // Unlike the flag decoders, this uses the plain BitArray byte constructor, so bit i is
            // bit i % 8 of byte i / 8, least significant first. A first byte of 0x05 enables
            // entries 0 and 2.
            BitArray data = new BitArray(buffer.ToArray());

            // Only a lower bound is checked, and the loop copies data.Count bits. CanDataID_EN
            // therefore needs at least as many entries as the slice has bits: 1024 for the 128
            // bytes passed by CanSettingsSetData.
            if (data.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (int i = 0; i < data.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = data[i];
            }
        }
        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            // Same bit order and copy loop as CanDataID_EN_SetData, writing into CanGMLan_EN. It
            // is also checked against CANDATAID_EN_SIZE.
            BitArray data = new BitArray(buffer.ToArray());

            if (data.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (int i = 0; i < data.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = data[i];
            }
        }
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            // Only the first five positions of the array from BitMisc.ToReverseBitArray are
            // assigned, each to one alarm flag.
            BitArray data = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (data.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
  
            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = data[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = data[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = data[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = data[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = data[4];
        }
        private void CanEgt8_A_Channels_SetData(ByteArray buffer)
        {
            // The index starts at 0 because the caller passes this block its own 16-byte slice.
            // Each ToUShort call consumes one 16-bit value, so Channel_n comes from bytes 2(n-1)
            // and 2n-1, for example Channel_3 from bytes 4 and 5. TryParseEnum then maps each
            // value.
            int dataIdx = 0;

            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }
        private void CanEgt8_B_Channels_SetData(ByteArray buffer)
        {
            // Same decoding for the second eight-channel EGT block, writing into
            // CanEgt_B_Channels.
            int dataIdx = 0;

            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }
        private void CanEgt4_A_Channels_SetData(ByteArray buffer)
        {
            // Four 16-bit channel codes fill the 8-byte slice exactly, Channel_4 taking bytes 6
            // and 7.
            int dataIdx = 0;

            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4);
        }
        private void CanEgt4_B_Channels_SetData(ByteArray buffer)
        {
            // Same four-channel decoding, writing into CanEgt4_B_Channels.
            int dataIdx = 0;

            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4);
        }
        private void CanEgt4_C_Channels_SetData(ByteArray buffer)
        {
            // Same four-channel decoding, writing into CanEgt4_C_Channels.
            int dataIdx = 0;

            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4);
        }
        private void CanEgt4_D_Channels_SetData(ByteArray buffer)
        {
            // Same four-channel decoding for the last block, whose slice ends at byte 375 of the
            // CAN settings buffer.
            int dataIdx = 0;

            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4);
        }
        private void CanKeyPad_8_Channels_SetData(ByteArray buffer)
        {
            // Eight keypad channel codes, one 16-bit value each, from a 16-byte slice.
            int dataIdx = 0;

            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }
        private void CanKeyPad_8M_Channels_SetData(ByteArray buffer)
        {
            // Same eight-channel decoding, writing into CanKeyPad_8M_Channels from bytes 328-343
            // of the parent buffer.
            int dataIdx = 0;

            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8);
        }
        private void CanKeyPad_5_Channels_SetData(ByteArray buffer)
        {
            // Five channel codes fill the 10-byte slice exactly, the only odd-sized channel block
            // in the CAN layout.
            int dataIdx = 0;

            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);
        }
        private void CanKeyPad_4_Channels_SetData(ByteArray buffer)
        {
            // Four channel codes from the 8-byte slice at bytes 310-317 of the parent buffer, just
            // after the OEM vehicle value.
            int dataIdx = 0;

            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
        }

        //==================================================================================================================
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                // The shared index places the lambda flag block at bytes 0-1 and the EGT flag
                // block at bytes 2-3. Each decoder receives its own two-byte slice.
                int dataIdx = 0;

                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref dataIdx, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref dataIdx, 2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
