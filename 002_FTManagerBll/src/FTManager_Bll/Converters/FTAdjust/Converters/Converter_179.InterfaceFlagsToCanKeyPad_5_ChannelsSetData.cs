/*
 * Decodes binary configuration blocks and writes the results into the interface flags, the three
 * secondary dash item lists and the CAN settings held under Ajuste. Each SetData method takes a
 * ByteArray slice, reads it from offset zero and assigns properties directly, returning nothing.
 * Flag blocks are turned into a BitArray, and multi-bit fields are packed back into small integers
 * before being passed to TryParseEnum. CanSettingsSetData carves one larger buffer into
 * consecutive slices with a single running offset and hands each slice to the matching helper, so
 * the call order fixes the byte layout. Several helpers throw InvalidOperationException when the
 * bit count is below what they index.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_179 : IConverter
    {

        #region Set Data Methods

        /// <summary>
        /// Reads a flags block of at least 32 bits into Ajuste.Interface.InterfaceFlags. Bits 2, 3
        /// and 23 to 31 are not read here, so the properties decoded below come only from bits 0, 1
        /// and 4 to 22.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray ba = buffer.ToArray().ToReverseBitArray();

            // Indexes up to 22 are read below, so the 32-bit minimum covers every access. A
            // shorter buffer is rejected before any property changes, so the flags are never left
            // half updated.
            if (ba.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] valueBytes = new byte[1];
            BitArray valueBits;

            // BitArray.CopyTo packs element 0 into the least significant bit, so passing ba[1]
            // before ba[0] makes ba[0] the high bit. For example, ba[0] = true and ba[1] = false
            // gives the byte 2, which is the number handed to TryParseEnum.
            valueBits = new BitArray(new bool[] { ba[1], ba[0] });
            valueBits.CopyTo(valueBytes, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)valueBytes[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BuzzerMode);

            // Bits 4 to 8 map one to one onto boolean flags with no packing.
            Ajuste.Interface.InterfaceFlags.WizardExec = ba[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = ba[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = ba[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = ba[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = ba[8];

            valueBytes = new byte[1];
            // Same packing as BuzzerMode, over three bits: ba[11] is weight 1, ba[10] weight 2 and
            // ba[9] weight 4. With ba[9] = true, ba[10] = false and ba[11] = true the byte is 5.
            valueBits = new BitArray(new bool[] { ba[11], ba[10], ba[9] });
            valueBits.CopyTo(valueBytes, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)valueBytes[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BackLightMode);

            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = ba[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = ba[13];
            // Bits 14 to 16 are given highest index first, the same ordering used for the
            // BitArray-packed fields above, but here BitMisc.BitsToInt does the conversion.
            Ajuste.Interface.InterfaceFlags.DragGame_Mode = BitMisc.BitsToInt(new bool[] { ba[16], ba[15], ba[14] }).TryParseEnum(Ajuste.Interface.InterfaceFlags.DragGame_Mode);
            Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = ba[17];
            Ajuste.Interface.InterfaceFlags.Dash_MainBar = ba[18];
            Ajuste.Interface.InterfaceFlags.Dash_ScrOnRecharge = ba[19];
            // Unlike the other multi-bit fields, this two-bit value is stored as a plain int with
            // no enum parse.
            Ajuste.Interface.InterfaceFlags.Dash_ScrOnRechargeIdx = BitMisc.BitsToInt(new bool[] { ba[21], ba[20] });
            Ajuste.Interface.InterfaceFlags.Dash_LockOnCharge = ba[22];
        }

        /// <summary>
        /// Fills each entry of DashItems_Secondary_1 from consecutive fixed-size slices of the
        /// buffer. The buffer must hold at least Length times InterfaceDashItem.SIZE_BYTES bytes.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int idxOffset = 0;
                // SubArrayFromRefIdx moves idxOffset forward by each slice it returns, so item i
                // starts at byte i times SIZE_BYTES. Each item is handed to DashItem_SetData.
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i],
                        buffer.SubArrayFromRefIdx(ref idxOffset, InterfaceDashItem.SIZE_BYTES));
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Same decoding as DashSecondary_1_SetData, writing into DashItems_Secondary_2 instead.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int idxOffset = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i],
                        buffer.SubArrayFromRefIdx(ref idxOffset, InterfaceDashItem.SIZE_BYTES));
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Same decoding as DashSecondary_1_SetData, writing into DashItems_Secondary_3 instead.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int idxOffset = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i],
                        buffer.SubArrayFromRefIdx(ref idxOffset, InterfaceDashItem.SIZE_BYTES));
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Splits the CAN settings block into its fixed-size sections in this order: flags 2, alarm
        /// flags 2, data ID enables 128, EGT8 A 16, EGT8 B 16, keypad 8 16, GMLan enables 128, OEM
        /// vehicle ushort, keypad 4 8, keypad 5 10, keypad 8M 16, four EGT4 blocks of 8, then two
        /// baud rate ushorts. Those sizes add up to 380 bytes.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                // One offset is shared by every slice and ushort read below. Inserting, removing
                // or reordering a call shifts every later section and decodes the wrong bytes.
                int idxOffset = 0;

                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref idxOffset, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref idxOffset, 2));

                // The data ID enables start at byte 4, after the 2-byte flags and 2-byte alarm
                // flags slices.
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref idxOffset, 128));
                CanEgt8_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref idxOffset, 16));
                CanEgt8_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref idxOffset, 16));
                CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref idxOffset, 16));

                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref idxOffset, 128));
                // Read inline rather than through a helper. It follows the GMLan block, which ends
                // at byte 307 when the earlier sections take their stated sizes.
                Ajuste.CanConfig.CanOemVehicle = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanOemVehicle);

                // The keypad sizes follow two bytes per channel: 8 bytes for the four-channel pad
                // and 10 for the five-channel pad, whose helper reads exactly five ushorts.
                CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref idxOffset, 8));
                CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref idxOffset, 10));
                CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref idxOffset, 16));

                // The four EGT4 blocks have identical 8-byte layouts and differ only in which
                // CanConfig object they fill.
                CanEgt4_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref idxOffset, 8));
                CanEgt4_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref idxOffset, 8));
                CanEgt4_C_Channels_SetData(buffer.SubArrayFromRefIdx(ref idxOffset, 8));
                CanEgt4_D_Channels_SetData(buffer.SubArrayFromRefIdx(ref idxOffset, 8));

                // The two baud rates are the last values read. Any bytes after them are ignored.
                Ajuste.CanConfig.CAN_A_EV_Baudrate = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CAN_A_EV_Baudrate);
                Ajuste.CanConfig.CAN_B_EV_Baudrate = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CAN_B_EV_Baudrate);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Decodes the 16-bit CAN flags. Bits 1 to 7 describe CAN B and bits 9 to 15 describe CAN A
        /// in the same pattern shifted by 8. Bits 0 and 8 are not read.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            BitArray ba = buffer.ToArray().ToReverseBitArray();
            // The highest index read is 15, so 16 bits is the minimum. A shorter buffer throws
            // before any property is set.
            if (ba.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanFlags.CAN_B_EV_Broadcast_EN = ba[1];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = ba[2];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = ba[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = ba[4];

            byte[] valueBytes = new byte[1];
            BitArray valueBits;
            // Three-bit mode packed with ba[7] as weight 1 and ba[5] as weight 4. For example,
            // ba[5] = false, ba[6] = true and ba[7] = true gives 3.
            valueBits = new BitArray(new bool[] { ba[7], ba[6], ba[5] });
            valueBits.CopyTo(valueBytes, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)valueBytes[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            Ajuste.CanConfig.CanFlags.CAN_A_EV_Broadcast_EN = ba[9];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = ba[10];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = ba[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = ba[12];
            valueBytes = new byte[1];
            // Same packing as CAN_B_Mode, eight bits higher: ba[15] weight 1, ba[14] weight 2,
            // ba[13] weight 4.
            valueBits = new BitArray(new bool[] { ba[15], ba[14], ba[13] });
            valueBits.CopyTo(valueBytes, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)valueBytes[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        /// <summary>
        /// Builds the BitArray straight from the bytes rather than through ToReverseBitArray. The
        /// standard BitArray byte constructor puts bit k of byte n at index 8n + k, least
        /// significant bit first, so each byte covers eight consecutive IDs.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            BitArray ba = new BitArray(buffer.ToArray());
            if (ba.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The loop runs to ba.Count, not to CANDATAID_EN_SIZE. The 128-byte slice from
            // CanSettingsSetData gives 1024 bits, so CanDataID_EN must hold at least that many
            // entries or the indexer throws.
            for (int i = 0; i < ba.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = ba[i];
            }
        }

        /// <summary>
        /// Decodes the GMLan enables with the same bit order and the same CANDATAID_EN_SIZE minimum
        /// as CanDataID_EN_SetData.
        /// </summary>
        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            BitArray ba = new BitArray(buffer.ToArray());
            if (ba.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // As in the data ID loop, every bit of the slice is copied, so CanGMLan_EN must be at
            // least ba.Count long.
            for (int i = 0; i < ba.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = ba[i];
            }
        }

        /// <summary>
        /// Decodes the alarm flags from a 16-bit block. Only the first five bits are read, but the
        /// full 16-bit size is still required.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray ba = buffer.ToArray().ToReverseBitArray();
            if (ba.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = ba[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = ba[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = ba[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = ba[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = ba[4];
        }

        /// <summary>
        /// Reads eight consecutive ushorts from the 16-byte slice, one per channel. Channel n is
        /// taken from bytes 2(n−1) and 2(n−1)+1, so Channel_3 comes from bytes 4 and 5.
        /// </summary>
        private void CanEgt8_A_Channels_SetData(ByteArray buffer)
        {
            int idxOffset = 0;
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same layout as the EGT8 A block, written into CanEgt_B_Channels.
        /// </summary>
        private void CanEgt8_B_Channels_SetData(ByteArray buffer)
        {
            int idxOffset = 0;
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// Four consecutive ushorts from an 8-byte slice. Channel_4 is taken from bytes 6 and 7.
        /// </summary>
        private void CanEgt4_A_Channels_SetData(ByteArray buffer)
        {
            int idxOffset = 0;
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4);
        }

        /// <summary>
        /// Same four-channel layout as the EGT4 A block, written into CanEgt4_B_Channels.
        /// </summary>
        private void CanEgt4_B_Channels_SetData(ByteArray buffer)
        {
            int idxOffset = 0;
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4);
        }

        /// <summary>
        /// Same four-channel layout, written into CanEgt4_C_Channels.
        /// </summary>
        private void CanEgt4_C_Channels_SetData(ByteArray buffer)
        {
            int idxOffset = 0;
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4);
        }

        /// <summary>
        /// Same four-channel layout, written into CanEgt4_D_Channels.
        /// </summary>
        private void CanEgt4_D_Channels_SetData(ByteArray buffer)
        {
            int idxOffset = 0;
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4);
        }

        /// <summary>
        /// Eight ushort channel assignments read in order from a 16-byte slice, following the same
        /// two-bytes-per-channel rule as the EGT blocks.
        /// </summary>
        private void CanKeyPad_8_Channels_SetData(ByteArray buffer)
        {
            int idxOffset = 0;
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        /// <summary>
        /// Same eight-channel layout as CanKeyPad_8_Channels_SetData, written into
        /// CanKeyPad_8M_Channels.
        /// </summary>
        private void CanKeyPad_8M_Channels_SetData(ByteArray buffer)
        {
            int idxOffset = 0;
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8);
        }

        /// <summary>
        /// Five ushort channel assignments filling the whole 10-byte slice that CanSettingsSetData
        /// passes. Channel_5 is taken from bytes 8 and 9.
        /// </summary>
        private void CanKeyPad_5_Channels_SetData(ByteArray buffer)
        {
            int idxOffset = 0;
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = ((int)buffer.ToUShort(ref idxOffset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);
        }

        #endregion
    }
}
