/*
 * Decodes a binary settings image into the interface and CAN sections of the shared `Ajuste`
 * object, one fixed-layout slice at a time. `CanSettingsSetData` walks a single buffer with a
 * shared cursor and hands fixed-size slices to the helpers in a fixed order. Each helper either
 * unpacks single flags and multi-bit fields from a bit array, or reads a run of 16-bit values and
 * maps each one to an enum through `TryParseEnum`. The dash-item methods walk their own buffers in
 * the same cursor style. Because every position is implied by what was read before it, the order
 * and sizes of the calls are part of the format.
 */
using System;
using System.Collections;
using System.Linq;
using System.Runtime.CompilerServices;

using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Sensors;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.CAN;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Conversões do ajuste.
    /// </summary>
    public partial class Converter_182 : IConverter
    {

   

        #region INTERFACE

        /// <summary>
        /// Unpacks a flag word of at least four bytes into `Ajuste.Interface.InterfaceFlags`. It
        /// reads single booleans by position, and builds small numbers from two or three positions
        /// either by copying them into a byte or through `BitMisc.BitsToInt`.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            // Every index below is a position in the array `ToReverseBitArray` returns.
            // `CanDataID_EN_SetData` uses a plain `BitArray` instead, so the same index need not
            // mean the same byte bit in both methods.
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // At least 32 positions (four bytes) are required, although only positions up to 22
            // are read. The check runs before any assignment, so a short buffer throws and leaves
            // every interface flag as it was.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // `BitArray.CopyTo` puts element 0 in the lowest bit of the byte, so the list order
            // sets the weights. Here `bits[1]` has weight 1 and `bits[0]` has weight 2:
            // `bits[0]`=true with `bits[1]`=false gives 2.
            var b_array = new byte[1];
            new BitArray(new bool[] { bits[1], bits[0] }).CopyTo(b_array, 0);
            // The two-bit number is passed to `TryParseEnum` together with the property's current
            // value.
            Ajuste.Interface.InterfaceFlags.BuzzerMode =
                (((int)b_array[0]).TryParseEnum<InterfaceFlagsType.BuzzerModeEnum>(Ajuste.Interface.InterfaceFlags.BuzzerMode));
            // Positions 2 and 3 are not read. Each single flag from here up to position 8 takes
            // exactly one position.
            Ajuste.Interface.InterfaceFlags.WizardExec = bits[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bits[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = bits[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bits[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bits[8];

            var b_array1 = new byte[1];
            // Three positions give 0 to 7. `bits[11]` has weight 1, `bits[10]` weight 2 and
            // `bits[9]` weight 4, so positions 9, 10, 11 = true, false, true give 4 + 0 + 1 = 5
            // before the enum lookup.
            new BitArray(new bool[] { bits[11], bits[10], bits[9] }).CopyTo(b_array1, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = (((int)b_array1[0]).TryParseEnum<InterfaceFlagsType.BackLightModeEnum>(Ajuste.Interface.InterfaceFlags.BackLightMode));
            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bits[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bits[13];
            // Positions 14 to 16 are listed highest index first, as in the `CopyTo` patterns
            // above. How they are weighted here is decided by `BitMisc.BitsToInt`.
            Ajuste.Interface.InterfaceFlags.DragGame_Mode = ((FTManager_Bll.Util.BitMisc.BitsToInt(new bool[] { bits[16], bits[15], bits[14] })).TryParseEnum<InterfaceFlagsType.DragGameModeEnum>(Ajuste.Interface.InterfaceFlags.DragGame_Mode));

            Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = bits[17];
            Ajuste.Interface.InterfaceFlags.Dash_MainBar = bits[18];
            Ajuste.Interface.InterfaceFlags.Dash_ScrOnRecharge = bits[19];
            // The index is built from positions 20 and 21 by `BitsToInt` and stored as a plain
            // int, with no enum mapping. Position 22 is the last position this method reads.
            Ajuste.Interface.InterfaceFlags.Dash_ScrOnRechargeIdx = BitMisc.BitsToInt(new bool[] { bits[21], bits[20] });
            Ajuste.Interface.InterfaceFlags.Dash_LockOnCharge = bits[22];
        }

        /// <summary>
        /// Cuts the buffer into consecutive slices of `InterfaceDashItem.SIZE_BYTES`, one per
        /// element of `DashItems_Secondary_1`, and passes each slice to `DashItem_SetData`.
        /// `SubArrayFromRefIdx` advances `inicio`, so item n gets bytes n*SIZE_BYTES onward, and
        /// the buffer has to cover `Length * SIZE_BYTES` bytes.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int inicio = 0;
                for (int idx = 0; idx < Ajuste.Interface.DashItems_Secondary_1.Length; idx++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[idx], buffer.SubArrayFromRefIdx(ref inicio, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same chunked walk as `DashSecondary_1_SetData`, filling `DashItems_Secondary_2` from its
        /// own buffer with the cursor starting at zero.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int inicio = 0;
                for (int idx = 0; idx < Ajuste.Interface.DashItems_Secondary_2.Length; idx++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[idx], buffer.SubArrayFromRefIdx(ref inicio, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same chunked walk again, for `DashItems_Secondary_3`. The element count comes from that
        /// array's length, not from the buffer size.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int inicio = 0;
                for (int idx = 0; idx < Ajuste.Interface.DashItems_Secondary_3.Length; idx++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[idx], buffer.SubArrayFromRefIdx(ref inicio, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region CAN
        /// <summary>
        /// Recupera dados do buffer para configuração Can
        /// </summary>
        /// <param name="buffer"></param>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                // `inicio` is the one cursor for the whole CAN block, and every slice or
                // `ToUShort` call moves it forward. The resulting offsets are: flags 0, alarm
                // flags 2, data-ID enables 4, EGT8 A 132, EGT8 B 148, keypad 8 at 164, GMLan
                // enables 180, OEM vehicle 308, keypad 4 at 310, keypad 5 at 318, keypad 8M at
                // 328, EGT4 A to D at 344, 352, 360 and 368, then the two baud rates at 376 and
                // 378, for 380 bytes in total. Changing any size or the order shifts every later
                // field.
                int inicio = 0;

                //Flags Can
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref inicio, 2));

                //Flags de Alarme Can
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref inicio, 2));

                //Habilitação dos IDs CAN.
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref inicio, 128));

                #region EGT 8
                //Egt8 A
                CanEgt8_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref inicio, 16));

                //Egt8 B
                CanEgt8_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref inicio, 16));
                #endregion

                #region KEYPAD 
                //KeyPad 8              
                CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref inicio, 16));
                #endregion

                //Parametros de Decodificação CanGmLan
                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref inicio, 128));

                //OEM Veiculo
                Ajuste.CanConfig.CanOemVehicle = ((int)buffer.ToUShort(ref inicio)).TryParseEnum(Ajuste.CanConfig.CanOemVehicle);

                #region KEYPAD
                //KeyPad4
                CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref inicio, 8));

                //KeyPad5
                CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref inicio, 10));
                
                //KeyPad8M
                CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref inicio, 16));
                #endregion

                #region EGT 4

                //egt4 A
                CanEgt4_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref inicio, 8));

                //egt4 B
                CanEgt4_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref inicio, 8));

                //egt4 C
                CanEgt4_C_Channels_SetData(buffer.SubArrayFromRefIdx(ref inicio, 8));

                //egt4 D
                CanEgt4_D_Channels_SetData(buffer.SubArrayFromRefIdx(ref inicio, 8));
                #endregion

                // The last two 16-bit values are the CAN A and CAN B baud rates. Each goes through
                // `TryParseEnum` with the property's current value, like the OEM vehicle field
                // read earlier.
                Ajuste.CanConfig.CAN_A_EV_Baudrate = ((int)buffer.ToUShort(ref inicio)).TryParseEnum(Ajuste.CanConfig.CAN_A_EV_Baudrate);
                Ajuste.CanConfig.CAN_B_EV_Baudrate = ((int)buffer.ToUShort(ref inicio)).TryParseEnum(Ajuste.CanConfig.CAN_B_EV_Baudrate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Recupera dados do buffer para flags de configuração Can
        /// </summary>
        /// <param name="buffer"></param>
        private void CanFlags_SetData(ByteArray buffer)
        {
            // Decodes the two-byte CAN flag word. CAN B uses positions 1 to 7 and CAN A positions
            // 9 to 15, with the same layout shifted by eight. Positions 0 and 8 are not read.
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Fewer than 16 positions throws before either channel is touched, so CAN A and CAN B
            // are never left half updated by this method.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            #region CAN B
            // CAN B keeps its four booleans in positions 1 to 4, in this order: EV broadcast,
            // simple broadcast, broadcast enable, channel enable.
            Ajuste.CanConfig.CanFlags.CAN_B_EV_Broadcast_EN = bits[1];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = bits[2];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bits[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = bits[4];

            var b_array = new byte[1];
            // The mode is `bits[5]*4 + bits[6]*2 + bits[7]`, because `CopyTo` puts the first list
            // element in the lowest bit. Positions 5, 6, 7 = false, true, true give 3 before
            // `TryParseEnum`.
            new BitArray(new bool[] { bits[7], bits[6], bits[5] }).CopyTo(b_array, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = (((int)b_array[0]).TryParseEnum<FTManager_Bll.FTAdjust.CAN.CanSettings.CanOperationModeEnum>
                                                                                                (Ajuste.CanConfig.CanFlags.CAN_B_Mode));

            #endregion

            #region CAN A
            // CAN A repeats the CAN B layout eight positions higher: positions 9 to 12 match 1 to
            // 4, and the mode field 13 to 15 matches 5 to 7.
            Ajuste.CanConfig.CanFlags.CAN_A_EV_Broadcast_EN = bits[9];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = bits[10];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bits[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = bits[12];

            var b_array1 = new byte[1];
            // Mode value is `bits[13]*4 + bits[14]*2 + bits[15]`. For example, positions 13, 14,
            // 15 = true, false, false give 4.
            new BitArray(new bool[] { bits[15], bits[14], bits[13] }).CopyTo(b_array1, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = (((int)b_array1[0]).TryParseEnum<FTManager_Bll.FTAdjust.CAN.CanSettings.CanOperationModeEnum>
                                                                                                (Ajuste.CanConfig.CanFlags.CAN_A_Mode));
            #endregion
        }

        /// <summary>
        /// Recupera a flag de habilitação dos dados CAN.
        /// </summary>
        /// <param name="buffer"></param>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            // A plain `BitArray` over the bytes puts position idx at bit idx%8, lowest bit first,
            // of byte idx/8. Position 10 is therefore the 0x04 bit of the second byte.
            var bits = new BitArray(buffer.ToArray());
            // Only a minimum length is checked. The loop copies every position the buffer
            // supplies, so the 128-byte slice from `CanSettingsSetData` writes 1024 entries into
            // `CanDataID_EN`.
            if (bits.Count < FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (int idx = 0; idx < bits.Count; idx++)
            {
                Ajuste.CanConfig.CanDataID_EN[idx] = bits[idx];
            }
        }

        /// <summary>
        /// Recupera a flag de Decodificação Can Gm
        /// </summary>
        /// <param name="buffer"></param>
        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            // Same plain, lowest-bit-first decoding as `CanDataID_EN_SetData`, checked against the
            // same `CANDATAID_EN_SIZE` minimum. It copies every position of the slice into
            // `CanGMLan_EN`.
            var bits = new BitArray(buffer.ToArray());
            if (bits.Count < FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (int idx = 0; idx < bits.Count; idx++)
            {
                Ajuste.CanConfig.CanGMLan_EN[idx] = bits[idx];
            }
        }

        /// <summary>
        /// Recupera dados do buffer para flags de alarme do CAN.
        /// </summary>
        /// <param name="buffer"></param>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            // Alarm flags come from reversed positions 0 to 4. The check still demands 16
            // positions, which matches the two-byte slice `CanSettingsSetData` passes in.
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bits[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = bits[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bits[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bits[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bits[4];

        }

        #region EGT 8

        /// <summary>
        /// configuração do CanEgt8 A
        /// </summary>
        /// <param name="buffer"></param>
        private void CanEgt8_A_Channels_SetData(ByteArray buffer)
        {
            // `inicio` starts at zero within this slice. Each `ToUShort` call reads one 16-bit
            // value and moves the cursor two bytes, so the eight channels use exactly the 16-byte
            // slice. Every value is cast to int and mapped to `MeasureTypeEnum`, with the
            // channel's current value passed alongside. The results go into `CanEgt_A_Channels`.
            int inicio = 0;
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// configuração do CanEgt8 B
        /// </summary>
        /// <param name="buffer"></param>
        private void CanEgt8_B_Channels_SetData(ByteArray buffer)
        {
            // Same eight-value read for the second EGT8 slice, stored in `CanEgt_B_Channels`. A
            // slice shorter than 16 bytes would fail partway, after the earlier channels were
            // already assigned.
            int inicio = 0;
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        #endregion


        #region EGT 4

        /// <summary>
        /// configuração do CanEgt4 A
        /// </summary>
        /// <param name="buffer"></param>
        private void CanEgt4_A_Channels_SetData(ByteArray buffer)
        {
            // Four 16-bit values, eight bytes, map to channels 1 to 4 of `CanEgt4_A_Channels`.
            // This is why `CanSettingsSetData` passes an 8-byte slice for each EGT4 block.
            int inicio = 0;
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4);
        }

        /// <summary>
        /// configuração do CanEgt4 B
        /// </summary>
        /// <param name="buffer"></param>
        private void CanEgt4_B_Channels_SetData(ByteArray buffer)
        {
            // Same four-value read into `CanEgt4_B_Channels`, with its own cursor starting at
            // zero.
            int inicio = 0;
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4);
        }

        private void CanEgt4_C_Channels_SetData(ByteArray buffer)
        {
            // Same four-value read into `CanEgt4_C_Channels` from the slice at offset 360 of the
            // CAN block.
            int inicio = 0;
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4);
        }

        private void CanEgt4_D_Channels_SetData(ByteArray buffer)
        {
            // Same four-value read into `CanEgt4_D_Channels` from the slice at offset 368. It is
            // the last channel block before the baud rates.
            int inicio = 0;
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4);
        }

        #endregion
        #region KEYPAD 8

        /// <summary>
        /// configuração do CanKeypad 8
        /// </summary>
        /// <param name="buffer"></param>
        private void CanKeyPad_8_Channels_SetData(ByteArray buffer)
        {
            // Eight 16-bit values from the 16-byte slice at offset 164 become channels 1 to 8 of
            // `CanKeyPad_8_Channels`, each mapped through `MeasureTypeEnum`.
            int inicio = 0;
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        private void CanKeyPad_8M_Channels_SetData(ByteArray buffer)
        {
            // Eight values into `CanKeyPad_8M_Channels`, read from the 16-byte slice at offset
            // 328, the one that follows keypad 5.
            int inicio = 0;
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8);
        }

        #endregion

        #region KEYPAD 5

        /// <summary>
        /// configuração do CanKeypad5
        /// </summary>
        /// <param name="buffer"></param>
        private void CanKeyPad_5_Channels_SetData(ByteArray buffer)
        {
            // Five 16-bit values take ten bytes. This is why keypad 5 gets a 10-byte slice in
            // `CanSettingsSetData` and is the only block whose size is not a multiple of eight.
            int inicio = 0;
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = ((int)buffer.ToUShort(ref inicio)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);
        }



        #endregion


        #endregion
    }
}
