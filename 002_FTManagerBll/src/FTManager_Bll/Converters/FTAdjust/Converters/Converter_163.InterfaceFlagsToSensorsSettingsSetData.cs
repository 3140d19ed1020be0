/*
 * Decodes raw settings bytes into the shared Ajuste object: interface flags, the three secondary
 * dash item lists, the CAN configuration and the first sensor flag blocks. The top-level routines
 * (the DashSecondary methods, CanSettingsSetData and SensorsSettingsSetData) walk their buffer
 * with a local index passed by ref. They hand fixed-length slices to per-block decoders in a fixed
 * order, so where each block starts depends on the lengths of all blocks before it. Flag blocks
 * are read as bit arrays by position, and multi-bit fields are packed into a byte before enum
 * conversion. Channel blocks are read as consecutive 16-bit values. Every decoder writes straight
 * into Ajuste and returns nothing.
 */
using FTManager_Bll.FTAdjust;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_163 : IConverter
    {
        /// <summary>
        /// Reads a flag word from buffer into Ajuste.Interface.InterfaceFlags by bit position in
        /// the array produced by ToReverseBitArray; positions 2, 3 and 18 onward are not read here.
        /// </summary>
        private void InterfaceFlags_SetData(Util.ByteArray buffer)
        {
            BitArray dataBits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // A buffer yielding fewer than 32 bits is rejected before any flag is changed, so a
            // short buffer leaves InterfaceFlags untouched.
            if (dataBits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // One-byte scratch buffer reused for every multi-bit field below; each CopyTo
            // overwrites the whole byte.
            byte[] buffByte = new byte[1];
            BitArray bitArray;

            // A bool[]-built BitArray puts its first element in the lowest bit when copied to a
            // byte, so BuzzerMode = bit1 + 2*bit0; for example, bit0 true and bit1 false gives 2.
            bitArray = new BitArray(new bool[] { dataBits.Get(1), dataBits.Get(0) });
            bitArray.CopyTo(buffByte, 0);

            // The numeric value and the current BuzzerMode are both handed to TryParseEnum, and
            // its result replaces the setting.
            Ajuste.Interface.InterfaceFlags.BuzzerMode = Util.Extensions.TryParseEnum(buffByte[0], Ajuste.Interface.InterfaceFlags.BuzzerMode);
            Ajuste.Interface.InterfaceFlags.WizardExec = dataBits[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = dataBits[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = dataBits[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = dataBits[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = dataBits[8];

            // Three-bit field packed the same way: value = bit11 + 2*bit10 + 4*bit9, range 0 to 7;
            // for example, bit9 and bit11 set gives 1 + 4 = 5.
            bitArray = new BitArray(new bool[] { dataBits.Get(11), dataBits.Get(10), dataBits.Get(9) });
            bitArray.CopyTo(buffByte, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = Util.Extensions.TryParseEnum(buffByte[0], Ajuste.Interface.InterfaceFlags.BackLightMode);

            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = dataBits[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = dataBits[13];

            // DragGame_Mode takes bits 16, 15 and 14 through BitsToInt instead of the
            // BitArray/CopyTo packing used for the other multi-bit fields.
            Ajuste.Interface.InterfaceFlags.DragGame_Mode = Util.Extensions.TryParseEnum(Util.BitMisc.BitsToInt(new bool[] { dataBits[16], dataBits[15], dataBits[14] }), Ajuste.Interface.InterfaceFlags.DragGame_Mode);

            Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = dataBits[17];
        }

        /// <summary>
        /// Fills each entry of DashItems_Secondary_1 from consecutive SIZE_BYTES slices; the slice
        /// index advances through ref, so entry i reads from offset i * SIZE_BYTES.
        /// </summary>
        private void DashSecondary_1_SetData(Util.ByteArray buffer)
        {
            try
            {
                int index = 0;
                // The loop count comes from the array length, not from the buffer, so the buffer
                // must hold Length * SIZE_BYTES bytes.
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Same slicing as DashSecondary_1_SetData, writing into DashItems_Secondary_2.
        /// </summary>
        private void DashSecondary_2_SetData(Util.ByteArray buffer)
        {
            try
            {
                int index = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Same slicing as DashSecondary_1_SetData, writing into DashItems_Secondary_3.
        /// </summary>
        private void DashSecondary_3_SetData(Util.ByteArray buffer)
        {
            try
            {
                int index = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Decodes the CAN block by reading slices in a fixed order, so each block's start offset
        /// depends on every earlier length.
        /// </summary>
        private void CanSettingsSetData(Util.ByteArray buffer)
        {
            try
            {
                // With each read advancing the index by its length, the offsets are: flags 0,
                // alarms 2, data IDs 4, Egt8 A 132, Egt8 B 148, keypad 8 at 164, GM LAN 180, OEM
                // vehicle 308, keypad 4 at 310, keypad 5 at 318, keypad 8M at 328 and Egt4 A to D
                // at 344, 352, 360 and 368, which makes 376 bytes in total.
                int index = 0;
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref index, 128));
                CanEgt8_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref index, 16));
                CanEgt8_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref index, 16));
                CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref index, 16));
                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref index, 128));
                // The OEM vehicle value is a single 16-bit number read in place between the
                // slices, so it moves the index by two bytes.
                Ajuste.CanConfig.CanOemVehicle = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanOemVehicle);
                CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref index, 8));
                // Ten bytes here means five 16-bit channels, which matches the five reads in
                // CanKeyPad_5_Channels_SetData.
                CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref index, 10));
                CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref index, 16));
                CanEgt4_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref index, 8));
                CanEgt4_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref index, 8));
                CanEgt4_C_Channels_SetData(buffer.SubArrayFromRefIdx(ref index, 8));
                CanEgt4_D_Channels_SetData(buffer.SubArrayFromRefIdx(ref index, 8));
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Decodes the two-byte CAN flag word: each bus has three booleans and a three-bit mode,
        /// with bus B in positions 2 to 7 and bus A in 10 to 15; positions 0, 1, 8 and 9 are not
        /// read.
        /// </summary>
        private void CanFlags_SetData(Util.ByteArray buffer)
        {
            BitArray dataBits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (dataBits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = dataBits[2];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = dataBits[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = dataBits[4];

            byte[] buffByte = new byte[1];
            BitArray bitArray;

            // CAN_B_Mode = bit7 + 2*bit6 + 4*bit5, for example bits 5 and 6 set gives 4 + 2 = 6.
            bitArray = new BitArray(new bool[] { dataBits.Get(7), dataBits.Get(6), dataBits.Get(5) });
            bitArray.CopyTo(buffByte, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = Util.Extensions.TryParseEnum(buffByte[0], Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = dataBits[10];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = dataBits[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = dataBits[12];

            // CAN_A_Mode uses the same layout shifted by eight positions: bit15 + 2*bit14 +
            // 4*bit13.
            bitArray = new BitArray(new bool[] { dataBits.Get(15), dataBits.Get(14), dataBits.Get(13) });
            bitArray.CopyTo(buffByte, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = Util.Extensions.TryParseEnum(buffByte[0], Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        /// <summary>
        /// Unlike the flag decoders, this one uses a plain BitArray over the bytes, so bit i is bit
        /// (i mod 8) of byte i / 8, counting from the least significant bit; for example, index 9
        /// is bit 1 of byte 1.
        /// </summary>
        private void CanDataID_EN_SetData(Util.ByteArray buffer)
        {
            BitArray dataBits = new BitArray(buffer.ToArray());
            // The size check only sets a minimum; the loop below copies every bit the buffer
            // yields, so CanDataID_EN must have at least that many entries.
            if (dataBits.Count < FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (int i = 0; i < dataBits.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = dataBits[i];
            }
        }

        /// <summary>
        /// Same least-significant-bit-first layout as CanDataID_EN_SetData, and it is checked
        /// against the same CANDATAID_EN_SIZE constant.
        /// </summary>
        private void CanGMLan_EN_SetData(Util.ByteArray buffer)
        {
            BitArray dataBits = new BitArray(buffer.ToArray());
            if (dataBits.Count < FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (int i = 0; i < dataBits.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = dataBits[i];
            }
        }

        /// <summary>
        /// Reads five alarm enable bits from positions 0 to 4 of the array produced by
        /// ToReverseBitArray; the remaining eleven positions of the required sixteen are not read.
        /// </summary>
        private void CanAlarmFlags_SetData(Util.ByteArray buffer)
        {
            BitArray dataBits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (dataBits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = dataBits[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = dataBits[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = dataBits[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = dataBits[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = dataBits[4];
        }

        /// <summary>
        /// Reads eight consecutive 16-bit values into CanEgt_A_Channels; the order of the
        /// assignments sets the channel mapping, with channel n taken from byte offset 2*(n-1).
        /// </summary>
        private void CanEgt8_A_Channels_SetData(Util.ByteArray buffer)
        {
            // The index is local and starts at zero because the caller already passes a slice that
            // begins at this block.
            int index = 0;

            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same layout as the Egt8 A decoder, writing into CanEgt_B_Channels from the 16-byte slice
        /// at CAN offset 148.
        /// </summary>
        private void CanEgt8_B_Channels_SetData(Util.ByteArray buffer)
        {
            int index = 0;

            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// Four 16-bit channels from an 8-byte slice; the Egt4 A to D decoders differ only in which
        /// settings object they fill.
        /// </summary>
        private void CanEgt4_A_Channels_SetData(Util.ByteArray buffer)
        {
            int index = 0;

            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4);
        }

        /// <summary>
        /// Same layout as CanEgt4_A_Channels_SetData, filling CanEgt4_B_Channels.
        /// </summary>
        private void CanEgt4_B_Channels_SetData(Util.ByteArray buffer)
        {
            int index = 0;

            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4);
        }

        /// <summary>
        /// Same layout as CanEgt4_A_Channels_SetData, filling CanEgt4_C_Channels.
        /// </summary>
        private void CanEgt4_C_Channels_SetData(Util.ByteArray buffer)
        {
            int index = 0;

            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4);
        }

        /// <summary>
        /// Same layout as CanEgt4_A_Channels_SetData, filling CanEgt4_D_Channels.
        /// </summary>
        private void CanEgt4_D_Channels_SetData(Util.ByteArray buffer)
        {
            int index = 0;

            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4);
        }

        /// <summary>
        /// Eight 16-bit keypad channels read in order from the 16-byte slice at CAN offset 164.
        /// </summary>
        private void CanKeyPad_8_Channels_SetData(Util.ByteArray buffer)
        {
            int index = 0;

            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        /// <summary>
        /// Same eight-channel layout as the keypad 8 decoder, filled from the slice at CAN offset
        /// 328.
        /// </summary>
        private void CanKeyPad_8M_Channels_SetData(Util.ByteArray buffer)
        {
            int index = 0;

            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8);
        }

        /// <summary>
        /// Five 16-bit channels, which consume all ten bytes of the slice given by
        /// CanSettingsSetData.
        /// </summary>
        private void CanKeyPad_5_Channels_SetData(Util.ByteArray buffer)
        {
            int index = 0;

            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);
        }

        /// <summary>
        /// Four 16-bit channels from the 8-byte slice at CAN offset 310.
        /// </summary>
        private void CanKeyPad_4_Channels_SetData(Util.ByteArray buffer)
        {
            int index = 0;

            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = Util.Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
        }

        /// <summary>
        /// Reads the lambda flags from bytes 0 to 1 and the EGT flags from bytes 2 to 3; swapping
        /// the calls would give each decoder the other's bytes.
        /// </summary>
        private void SensorsSettingsSetData(Util.ByteArray buffer)
        {
            try
            {
                int index = 0;
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));
            }
            catch (Exception ex) { throw ex; }
        }
    }
}
