/*
 * Decodes raw byte buffers into the settings object Ajuste: an interface flag word, three lists of
 * secondary dash items and a 380-byte CAN settings block. Flag words become BitArrays, and single
 * bits or small bit groups are copied into boolean and enum properties. Multi-byte blocks are
 * walked with a local cursor, bufferIdx, passed by ref to SubArrayFromRefIdx or ToUShort, so each
 * read starts where the last ended. CanSettingsSetData is the entry point for the CAN block and
 * hands fixed-size slices to the other CAN decoders in a fixed order, so that order and those
 * lengths define the byte layout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_175 : IConverter
    {
        #region Properties ----------------------------------------------

        #endregion  Properties ------------------------------------------


        #region InterfaceFlags ------------------------------------------

        /// <summary>
        /// Fills Ajuste.Interface.InterfaceFlags from one flag word; bits 0–18 are read, and the
        /// buzzer, backlight and drag-game modes each come from a small group of adjacent bits.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least 32 bits (4 bytes) are required even though nothing above bit 18 is read, so
            // a shorter buffer fails here before any property is changed.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            var numberbyte = new byte[1];

            // A BitArray copied into a byte puts its element 0 in the lowest bit, so this makes
            // bits[1] worth 1 and bits[0] worth 2; e.g. bits[0]=true and bits[1]=false give 2.
            var bitArray = new BitArray(new [] {bits.Get(1), bits.Get(0)});
            bitArray.CopyTo(numberbyte, 0 );
            Ajuste.Interface.InterfaceFlags.BuzzerMode = Extensions.TryParseEnum<InterfaceFlagsType.BuzzerModeEnum>(numberbyte[0], Ajuste.Interface.InterfaceFlags.BuzzerMode);

            // Bits 2 and 3 are skipped; WizardExec through InjFlow_Undefined take bits 4 to 8 one
            // for one.
            Ajuste.Interface.InterfaceFlags.WizardExec = bits[4];

            Ajuste.Interface.InterfaceFlags.TpsCalExec = bits[5];

            Ajuste.Interface.InterfaceFlags.Demo_EN = bits[6];

            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bits[7];

            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bits[8];

            var numberbyte1 = new byte[1];
            // Same packing over three bits: bits[11] is worth 1, bits[10] 2 and bits[9] 4, so only
            // bits[9] set gives 4 and all three set give 7.
            var bitArray1 = new BitArray(new [] {bits.Get(11), bits.Get(10), bits.Get(9)});
            bitArray1.CopyTo(numberbyte1, 0 );
            Ajuste.Interface.InterfaceFlags.BackLightMode = Extensions.TryParseEnum<InterfaceFlagsType.BackLightModeEnum>(numberbyte1[0], Ajuste.Interface.InterfaceFlags.BackLightMode);
            
            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bits[12];

            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bits[13];

            // This mode goes through BitMisc.BitsToInt rather than the BitArray and CopyTo path
            // used for the other modes, with the bits again listed highest index first.
            Ajuste.Interface.InterfaceFlags.DragGame_Mode = Extensions.TryParseEnum<InterfaceFlagsType.DragGameModeEnum>(BitMisc.BitsToInt(new[] {bits[16], bits[15], bits[14]}), Ajuste.Interface.InterfaceFlags.DragGame_Mode);

            Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = bits[17];

            // Bit 18 is the last one used; bits 19–31 of the required 32 are not read.
            Ajuste.Interface.InterfaceFlags.Dash_MainBar = bits[18];
        }
        #endregion  InterfaceFlags --------------------------------------

        #region DashSecondary -------------------------------------------

        /// <summary>
        /// Splits the buffer into consecutive InterfaceDashItem.SIZE_BYTES slices, one per entry of
        /// DashItems_Secondary_1, and decodes each in place, so the buffer must hold at least
        /// Length × SIZE_BYTES bytes.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                // Cursor moved by SubArrayFromRefIdx through its ref parameter, so item i gets the
                // i-th slice.
                var bufferIdx = 0;
                for (var i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref bufferIdx, InterfaceDashItem.SIZE_BYTES));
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
                var bufferIdx = 0;
                for (var i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref bufferIdx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same slicing as DashSecondary_1_SetData, applied to DashItems_Secondary_3.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                var bufferIdx = 0;

                for (var i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref bufferIdx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion  DashSecondary ---------------------------------------

        #region CAN -----------------------------------------------------
        /// <summary>
        /// Decodes the whole CAN block by reading fields back to back from one cursor; the lengths
        /// sum to 380 bytes, and changing any length or the order shifts every field after it.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                // Shared cursor for every read below; after the last baud-rate read it stands at
                // 380.
                var bufferIdx = 0;

                // Two 2-byte flag words at offsets 0 and 2, each decoded into 16 bits.
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 2));

                // 128-byte bitmask at offset 4, i.e. 1024 enable bits; the GMLan mask at offset
                // 180 has the same size.
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 128));
                // Offsets 132, 148 and 164: three 16-byte slices, each eight 2-byte channel codes.
                CanEgt8_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 16));
                CanEgt8_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 16));
                CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 16));
                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 128));
                // A single 2-byte value read straight from the block at offset 308, without
                // slicing, since it is not a group.
                Ajuste.CanConfig.CanOemVehicle = Extensions.TryParseEnum<CanSettings.CanOemVehicleEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanOemVehicle);
                CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 8));
                // The 5-channel keypad takes 10 bytes at offset 318, the one group whose size is
                // not a multiple of 8.
                CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 10));
                CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 16));
                // Four 8-byte slices at offsets 344, 352, 360 and 368, each holding four 2-byte
                // channel codes.
                CanEgt4_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 8));
                CanEgt4_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 8));
                CanEgt4_C_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 8));
                CanEgt4_D_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 8));
                // The two baud-rate codes are read from offsets 376 and 378 and close the 380-byte
                // block.
                Ajuste.CanConfig.CAN_A_EV_Baudrate =  Extensions.TryParseEnum<CanSettings.CanEvBaudrateEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CAN_A_EV_Baudrate);
                Ajuste.CanConfig.CAN_B_EV_Baudrate =  Extensions.TryParseEnum<CanSettings.CanEvBaudrateEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CAN_B_EV_Baudrate);

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Decodes the 16-bit CAN flag word: bits 1–4 and 5–7 configure CAN B, bits 9–12 and 13–15
        /// configure CAN A, and bits 0 and 8 are not read.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The four CAN B booleans take bits 1 to 4 in the order listed.
            Ajuste.CanConfig.CanFlags.CAN_B_EV_Broadcast_EN = bits[1];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = bits[2];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bits[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = bits[4];
            
            var numberbyte1 = new byte[1];
            // Mode packing as in the interface flags: bits[7] is worth 1, bits[6] 2 and bits[5] 4,
            // so bits 5 and 7 set give 5.
            var bitArray1 = new BitArray(new[] {bits.Get(7), bits.Get(6), bits.Get(5)});
            bitArray1.CopyTo(numberbyte1, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = Extensions.TryParseEnum<CanSettings.CanOperationModeEnum>(numberbyte1[0], Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            
            // CAN A mirrors CAN B eight bits higher: booleans in bits 9–12, mode in 13–15.
            Ajuste.CanConfig.CanFlags.CAN_A_EV_Broadcast_EN = bits[9];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = bits[10];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bits[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = bits[12];
            
            var numberbyte = new byte[1];
            // bits[15] is worth 1, bits[14] 2 and bits[13] 4, e.g. only bits[14] set gives 2.
            var bitArray = new BitArray(new[] {bits.Get(15), bits.Get(14), bits.Get(13)});
            bitArray.CopyTo(numberbyte, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = Extensions.TryParseEnum<CanSettings.CanOperationModeEnum>(numberbyte[0], Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        /// <summary>
        /// Copies a raw enable bitmask into CanDataID_EN, one boolean per bit.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            // Unlike the flag words, this uses a plain BitArray, so index i is bit (i mod 8) of
            // byte (i / 8), lowest bit first: byte 0 = 0x01 sets index 0, byte 1 = 0x80 sets index
            // 15.
            var bits = new BitArray(buffer.ToArray());
            if (bits.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The loop runs to the number of bits in the buffer, not to the size constant, so
            // CanDataID_EN must have at least that many entries, 1024 for the 128-byte slice.
            for (var i = 0; i < bits.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = bits[i];
            }
        }

        /// <summary>
        /// Same plain BitArray mapping into CanGMLan_EN, checked against the same CANDATAID_EN_SIZE
        /// minimum as the data-ID mask.
        /// </summary>
        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            var bits = new BitArray(buffer.ToArray());
            if (bits.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // As with the data-ID mask, every bit of the buffer is written, so CanGMLan_EN must be
            // at least as long as the buffer in bits.
            for (var i = 0; i < bits.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = bits[i]; 
            }
        }

        /// <summary>
        /// Needs a 16-bit word but reads only bits 0–4, one boolean per alarm source.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            
            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bits[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = bits[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bits[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bits[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bits[4];
        }

        /// <summary>
        /// Reads eight consecutive 2-byte codes, channel 1 first, from a 16-byte slice into
        /// CanEgt_A_Channels, each passed through TryParseEnum as an InSensor.MeasureTypeEnum.
        /// </summary>
        private void CanEgt8_A_Channels_SetData(ByteArray buffer)
        {
            // The cursor starts at 0 because the caller already cut this slice out of the CAN
            // block.
            var bufferIdx = 0;
            
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same eight-code layout as the A group, written into CanEgt_B_Channels.
        /// </summary>
        private void CanEgt8_B_Channels_SetData(ByteArray buffer)
        {
            var bufferIdx = 0;

            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }
        
        /// <summary>
        /// Four 2-byte codes from an 8-byte slice into CanEgt4_A_Channels, channel 1 first.
        /// </summary>
        private void CanEgt4_A_Channels_SetData(ByteArray buffer)
        {
            var bufferIdx = 0;

            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4);
        }

        /// <summary>
        /// Same four-code layout, written into CanEgt4_B_Channels.
        /// </summary>
        private void CanEgt4_B_Channels_SetData(ByteArray buffer)
        {
            var bufferIdx = 0;

            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4);
        }
        
        /// <summary>
        /// Same four-code layout, written into CanEgt4_C_Channels.
        /// </summary>
        private void CanEgt4_C_Channels_SetData(ByteArray buffer)
        {
            var bufferIdx = 0;

            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4);
        }

        /// <summary>
        /// Same four-code layout, written into CanEgt4_D_Channels.
        /// </summary>
        private void CanEgt4_D_Channels_SetData(ByteArray buffer)
        {
            var bufferIdx = 0;

            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4);
        }

        /// <summary>
        /// Eight 2-byte codes from the 16-byte keypad slice at offset 164 of the CAN block, channel
        /// 1 first.
        /// </summary>
        private void CanKeyPad_8_Channels_SetData(ByteArray buffer)
        {
            var bufferIdx = 0;

            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        /// <summary>
        /// Eight 2-byte codes from the 16-byte slice at offset 328, written into
        /// CanKeyPad_8M_Channels.
        /// </summary>
        private void CanKeyPad_8M_Channels_SetData(ByteArray buffer)
        {
            var bufferIdx = 0;

            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8);
        }

        /// <summary>
        /// Five 2-byte codes fill exactly the 10-byte slice at offset 318; channel 5 is read from
        /// bytes 8 and 9.
        /// </summary>
        private void CanKeyPad_5_Channels_SetData(ByteArray buffer)
        {
            var bufferIdx = 0;

            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);
        }
        #endregion  CAN --------------------------------------------------
    }
}
