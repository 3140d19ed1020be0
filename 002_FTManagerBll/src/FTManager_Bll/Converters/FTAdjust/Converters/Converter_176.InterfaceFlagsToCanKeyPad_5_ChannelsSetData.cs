/*
 * Decodes binary configuration blocks into the Ajuste settings object: an interface flag word,
 * three secondary dashboard item lists and one CAN settings block. CanSettingsSetData walks a
 * single buffer with a shared offset and hands fixed-size slices to the CAN helpers in a fixed
 * sequence, so the order of calls is the byte layout. Flag words become a bit array whose single
 * entries are copied to booleans, while multi-bit fields are repacked into small integers and
 * channel lists are read as successive 16-bit values. Numbers are mapped to enums through
 * TryParseEnum, with the property's current value as the second argument, and short flag buffers
 * raise InvalidOperationException.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Sensors;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_176 : IConverter
    {

        /// <summary>
        /// Bit indices below address the array returned by BitMisc.ToReverseBitArray, not the raw
        /// bits of each byte, so a new field must be placed by its position in that array.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Fewer than 32 entries stops decoding with InvalidOperationException before any
            // property is touched, so a short buffer leaves the interface flags unchanged.
            if (b.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //BuzzerMode
            byte[] buzzerModeValue = new byte[1];
            // The two-bit buzzer field puts b[1] at BitArray index 0 and b[0] at index 1; CopyTo
            // packs index 0 into the lowest bit of the byte, so b[0] is the high bit. Example:
            // b[0]=true, b[1]=false gives 2.
            System.Collections.BitArray buzzerModeBits = new System.Collections.BitArray(new bool[] { b.Get(1), b.Get(0) });

            // One byte holds the two copied bits, and the unused high bits of a new array stay
            // zero, so the byte equals the field value.
            buzzerModeBits.CopyTo(buzzerModeValue, 0);

            // The byte is widened to int for TryParseEnum, and the current BuzzerMode is passed as
            // the second argument.
            this.Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)buzzerModeValue[0]).TryParseEnum<InterfaceFlagsType.BuzzerModeEnum>(Ajuste.Interface.InterfaceFlags.BuzzerMode);

            //WizardExec
            Ajuste.Interface.InterfaceFlags.WizardExec = b[4];

            //TpsCalExec
            Ajuste.Interface.InterfaceFlags.TpsCalExec = b[5];

            //Demo_EN
            Ajuste.Interface.InterfaceFlags.Demo_EN = b[6];

            //FuelType_Undefined
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = b[7];

            //InjFlow_Undefined
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = b[8];


            //BackLightMode
            byte[] backLightModeValue = new byte[1];
            // Three-bit field with b[11] as the lowest bit and b[9] as the highest: b[9]=true,
            // b[10]=false, b[11]=true gives 4 + 0 + 1 = 5.
            System.Collections.BitArray backLightModeBits = new System.Collections.BitArray(new bool[] { b.Get(11), b.Get(10), b.Get(9) });

            // Three bits still fit in the single byte, so the value range is 0 to 7.
            backLightModeBits.CopyTo(backLightModeValue, 0);

            // The 0 to 7 result is mapped onto BackLightModeEnum, with the current BackLightMode
            // as the second argument.
            this.Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)backLightModeValue[0]).TryParseEnum<InterfaceFlagsType.BackLightModeEnum>(Ajuste.Interface.InterfaceFlags.BackLightMode);

            //DayNight_Switch_Inv
            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = b[12];

            //DashBtn_Switch_Inv
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = b[13];

            //DragGame_Mode
            Ajuste.Interface.InterfaceFlags.DragGame_Mode = BitMisc.BitsToInt(new bool[] { b[16], b[15], b[14] }).TryParseEnum<InterfaceFlagsType.DragGameModeEnum>(Ajuste.Interface.InterfaceFlags.DragGame_Mode);

            //Dash_Scr1OnTwoStep
            Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = b[17];

            //Dash_MainBar
            Ajuste.Interface.InterfaceFlags.Dash_MainBar = b[18];
        }

        /// <summary>
        /// The item count comes from the existing DashItems_Secondary_1 array, not from the buffer,
        /// so the buffer must provide Length * InterfaceDashItem.SIZE_BYTES bytes; each slice is
        /// decoded into the existing item in place by DashItem_SetData.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                // Passed by ref to SubArrayFromRefIdx so each iteration reads the slice after the
                // previous one; it starts at zero because this buffer holds only the dash list.
                int offset = 0;

                for (int i = 0; i < this.Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    this.DashItem_SetData(this.Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref offset, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same slicing as DashSecondary_1_SetData, filling DashItems_Secondary_2 item by item in
        /// array order.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int offset = 0;

                for (int i = 0; i < this.Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    this.DashItem_SetData(this.Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref offset, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same slicing again for DashItems_Secondary_3, so the third list must also match Length *
        /// SIZE_BYTES bytes.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int offset = 0;

                for (int i = 0; i < this.Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    this.DashItem_SetData(this.Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref offset, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// With the slice sizes below and two bytes per ushort, the block spans 380 bytes: flags at
        /// 0 and 2, data IDs at 4, EGT8 A and B at 132 and 148, keypad 8 at 164, GMLan at 180, OEM
        /// vehicle at 308, keypads 4, 5 and 8M at 310, 318 and 328, EGT4 A to D from 344, and baud
        /// rates at 376 and 378.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                // One cursor is shared by every slice and ToUShort call, so inserting, removing or
                // resizing any step shifts every later field and must match the buffer's layout
                // exactly.
                int offset = 0;

                //CanFlags
                this.CanFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));

                //CanAlarmFlags
                this.CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));

                //CanDataID_EN
                this.CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref offset, 128));

                //CanEgtChannels
                this.CanEgt8_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset, 16));
                // The B block directly follows the 16-byte A block, so both use the eight-channel
                // layout of two bytes per channel.
                this.CanEgt8_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset, 16));

                //CanKeyPad
                this.CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset, 16));

                //CanGMLan
                this.CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref offset, 128));
                // The OEM vehicle selector is read straight from the outer buffer between the
                // GMLan bitmap and the 4-channel keypad, not from a slice.
                this.Ajuste.CanConfig.CanOemVehicle = ((int)buffer.ToUShort(ref offset)).TryParseEnum<CanSettings.CanOemVehicleEnum>(this.Ajuste.CanConfig.CanOemVehicle);

                //CanKeyPad
                this.CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));
                // Five channels of two bytes each give the 10-byte slice, unlike the 8- and
                // 16-byte neighbours.
                this.CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset, 10));
                this.CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset, 16));

                //Can Egt4
                this.CanEgt4_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));
                // The four EGT4 blocks follow one another at 8 bytes each, A through D in that
                // order.
                this.CanEgt4_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));
                this.CanEgt4_C_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));
                this.CanEgt4_D_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));

                //EV Baudrate
                this.Ajuste.CanConfig.CAN_A_EV_Baudrate = ((int)buffer.ToUShort(ref offset)).TryParseEnum<CanSettings.CanEvBaudrateEnum>(this.Ajuste.CanConfig.CAN_A_EV_Baudrate);
                // The two baud rate words close the block, CAN A before CAN B, leaving the cursor
                // at 380.
                this.Ajuste.CanConfig.CAN_B_EV_Baudrate = ((int)buffer.ToUShort(ref offset)).TryParseEnum<CanSettings.CanEvBaudrateEnum>(this.Ajuste.CanConfig.CAN_B_EV_Baudrate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Positions 1 to 7 describe CAN B and 9 to 15 describe CAN A; each group holds four enable
        /// bits and then a three-bit mode.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The caller passes a 2-byte slice; fewer than 16 entries throws before any CAN flag
            // changes.
            if (b.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //CAN B EV Broadcast Enable
            this.Ajuste.CanConfig.CanFlags.CAN_B_EV_Broadcast_EN = b[1];

            //CAN B Simple Packets Enable
            this.Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = b[2];

            //CAN B Broadcast Enable
            this.Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = b[3];

            //CAN B Enable
            this.Ajuste.CanConfig.CanFlags.CAN_B_EN = b[4];


            //CAN B Mode
            byte[] canBModeValue = new byte[1];
            // b[7] becomes the lowest bit and b[5] the highest, so b[5]=false, b[6]=true,
            // b[7]=true yields 2 + 1 = 3.
            System.Collections.BitArray canBModeBits = new System.Collections.BitArray(new bool[] { b.Get(7), b.Get(6), b.Get(5) });

            canBModeBits.CopyTo(canBModeValue, 0);

            // The 0 to 7 mode number is mapped onto CanOperationModeEnum, with the current
            // CAN_B_Mode as the second argument.
            this.Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)canBModeValue[0]).TryParseEnum<CanSettings.CanOperationModeEnum>(this.Ajuste.CanConfig.CanFlags.CAN_B_Mode);


            //CAN A EV Broadcast Enable
            Ajuste.CanConfig.CanFlags.CAN_A_EV_Broadcast_EN = b[9];

            //CAN A Simple Packets Enable
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = b[10];

            //CAN A Broadcast Enable
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = b[11];

            //CAN A Enable
            Ajuste.CanConfig.CanFlags.CAN_A_EN = b[12];


            //CAN A Mode
            byte[] canAModeValue = new byte[1];
            // Same packing for CAN A, eight positions higher: b[15] is the lowest bit and b[13]
            // the highest.
            System.Collections.BitArray canAModeBits = new System.Collections.BitArray(new bool[] { b.Get(15), b.Get(14), b.Get(13) });

            canAModeBits.CopyTo(canAModeValue, 0);

            this.Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)canAModeValue[0]).TryParseEnum<CanSettings.CanOperationModeEnum>(this.Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        /// <summary>
        /// Unlike the flag decoders, this builds the BitArray straight from the bytes, so entry i
        /// is bit i%8 of byte i/8, least significant first; a first byte of 0x05 sets entries 0 and
        /// 2.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            System.Collections.BitArray bitarray = new System.Collections.BitArray(buffer.ToArray());
            // The guard compares against CanSettings.CANDATAID_EN_SIZE, but the loop runs over
            // every bit the buffer holds, so CanDataID_EN must have at least eight entries per
            // buffer byte; the caller's 128-byte slice gives 1024.
            if (bitarray.Count < CanSettings.CANDATAID_EN_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (int i = 0; i < bitarray.Count; i++)
            {
                this.Ajuste.CanConfig.CanDataID_EN[i] = bitarray[i];
            }
        }
        /// <summary>
        /// Same bit order and CANDATAID_EN_SIZE check as CanDataID_EN_SetData, writing into
        /// CanGMLan_EN from the 128-byte GMLan slice.
        /// </summary>
        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            System.Collections.BitArray bitarray = new System.Collections.BitArray(buffer.ToArray());
            if (bitarray.Count < CanSettings.CANDATAID_EN_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (int i = 0; i < bitarray.Count; i++)
            {
                // Entry i follows bit i of the buffer directly, without the reversal used for the
                // flag words.
                this.Ajuste.CanConfig.CanGMLan_EN[i] = bitarray[i];
            }
        }

        /// <summary>
        /// Positions 0 to 4 of the reversed bit array each feed one alarm flag, yet the 16-entry
        /// guard still demands the full two-byte word the caller slices out.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (b.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //BoostController2
            this.Ajuste.CanConfig.CanAlarmFlags.BoostController2 = b[0];

            //GearController
            this.Ajuste.CanConfig.CanAlarmFlags.GearController = b[1];

            //KnockMeter
            this.Ajuste.CanConfig.CanAlarmFlags.KnockMeter = b[2];

            //AlcoholO2
            this.Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = b[3];

            //WBO2
            this.Ajuste.CanConfig.CanAlarmFlags.WBO2 = b[4];
        }

        /// <summary>
        /// Eight consecutive 16-bit values fill Channel_1 to Channel_8 in order, each converted to
        /// InSensor.MeasureTypeEnum with that channel's current value as the second TryParseEnum
        /// argument.
        /// </summary>
        private void CanEgt8_A_Channels_SetData(ByteArray buffer)
        {
            // A local cursor starting at zero, because the caller has already cut this 16-byte
            // block out of the CAN buffer.
            int offset = 0;

            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same eight-channel layout as the EGT8 A decoder, filling CanEgt_B_Channels from the
        /// slice at byte 148.
        /// </summary>
        private void CanEgt8_B_Channels_SetData(ByteArray buffer)
        {
            int offset = 0;

            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// Four 16-bit channel values in 8 bytes, the layout shared by the B, C and D decoders
        /// below.
        /// </summary>
        private void CanEgt4_A_Channels_SetData(ByteArray buffer)
        {
            int offset = 0;

            this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1);
            this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2);
            this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3);
            this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4);
        }

        /// <summary>
        /// Same four-channel read for CanEgt4_B_Channels, from the slice at byte 352.
        /// </summary>
        private void CanEgt4_B_Channels_SetData(ByteArray buffer)
        {
            int offset = 0;

            this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1);
            this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2);
            this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3);
            this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4);
        }

        /// <summary>
        /// Same four-channel read for CanEgt4_C_Channels, from the slice at byte 360.
        /// </summary>
        private void CanEgt4_C_Channels_SetData(ByteArray buffer)
        {
            int offset = 0;

            this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1);
            this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2);
            this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3);
            this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4);
        }

        /// <summary>
        /// Same four-channel read for CanEgt4_D_Channels, from the last EGT4 slice at byte 368.
        /// </summary>
        private void CanEgt4_D_Channels_SetData(ByteArray buffer)
        {
            int offset = 0;

            this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1);
            this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2);
            this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3);
            this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4);
        }

        /// <summary>
        /// Eight 16-bit channel values from the 16-byte slice at byte 164, Channel_1 first.
        /// </summary>
        private void CanKeyPad_8_Channels_SetData(ByteArray buffer)
        {
            int offset = 0;

            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        /// <summary>
        /// Same eight-channel layout as CanKeyPad_8_Channels_SetData, filling CanKeyPad_8M_Channels
        /// from the later slice at byte 328.
        /// </summary>
        private void CanKeyPad_8M_Channels_SetData(ByteArray buffer)
        {
            int offset = 0;

            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8);
        }

        /// <summary>
        /// Five channel values in 10 bytes, from the slice at byte 318 between the 4-channel and 8M
        /// keypads.
        /// </summary>
        private void CanKeyPad_5_Channels_SetData(ByteArray buffer)
        {
            int offset = 0;

            this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);
            this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);
            this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);
            this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);
            // Channel_5 takes the last two bytes of the slice, leaving the local cursor at 10.
            this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);
        }
    }
}
