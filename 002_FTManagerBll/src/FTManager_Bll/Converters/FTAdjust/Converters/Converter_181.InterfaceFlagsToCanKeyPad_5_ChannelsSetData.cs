/*
 * Decodes raw configuration bytes into the interface and CAN settings held in this.Ajuste. Each
 * *_SetData method receives a ByteArray slice and writes the parsed values into properties of the
 * model. CanSettingsSetData and the dash-group methods cut one buffer into consecutive fixed-size
 * slices, using a shared offset passed by reference. Flag words become bit arrays: single bits map
 * to booleans, and multi-bit fields are packed into integers and given to Extensions.TryParseEnum
 * together with the property's current value. Channel blocks are read as consecutive 2-byte
 * unsigned values, one per channel, and converted the same way.
 */
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_181 : IConverter
    {

        #region "Set Interface Data"

        /// <summary>
        /// Reads a 32-bit interface flag word. Bits come from BitMisc.ToReverseBitArray, so the
        /// positions used below index that helper's ordering rather than the raw byte order.
        /// Positions 2, 3 and 23 upward are not read by this method.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {

            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Fewer than 32 bits, meaning a buffer under 4 bytes, throws before any property is
            // written, so the model is left unchanged on short input.
            if (bitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] buzzerModeValue = new byte[1];
            // CopyTo into a byte array puts BitArray index 0 in the least significant bit, so bit
            // 1 gets weight 1 and bit 0 gets weight 2; for example, bit 0 set and bit 1 clear
            // gives 2, and both set gives 3.
            BitArray buzzerModeBits = new BitArray(new bool[] { bitArray.Get(1), bitArray.Get(0) });
            buzzerModeBits.CopyTo(buzzerModeValue, 0);
            // The decoded number and the current BuzzerMode are both passed to TryParseEnum, and
            // its result replaces BuzzerMode.
            this.Ajuste.Interface.InterfaceFlags.BuzzerMode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Interface.InterfaceFlagsType.BuzzerModeEnum>((int)buzzerModeValue[0], this.Ajuste.Interface.InterfaceFlags.BuzzerMode);
            this.Ajuste.Interface.InterfaceFlags.WizardExec = bitArray[4];
            this.Ajuste.Interface.InterfaceFlags.TpsCalExec = bitArray[5];
            this.Ajuste.Interface.InterfaceFlags.Demo_EN = bitArray[6];
            this.Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bitArray[7];
            this.Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bitArray[8];
            byte[] backLightModeValue = new byte[1];
            // Same packing with three bits: bit 11 has weight 1, bit 10 weight 2 and bit 9 weight
            // 4, so bits 9 and 11 set with bit 10 clear gives 5. The range is 0 to 7.
            BitArray backLightModeBits = new BitArray(new bool[] { bitArray.Get(11), bitArray.Get(10), bitArray.Get(9) });
            backLightModeBits.CopyTo(backLightModeValue, 0);
            this.Ajuste.Interface.InterfaceFlags.BackLightMode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Interface.InterfaceFlagsType.BackLightModeEnum>((int)backLightModeValue[0], this.Ajuste.Interface.InterfaceFlags.BackLightMode);
            this.Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bitArray[12];
            this.Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bitArray[13];
            // DragGame_Mode combines bits 16, 15 and 14, in that order, through BitMisc.BitsToInt
            // instead of BitArray.CopyTo, so the weight each position gets depends on that helper.
            this.Ajuste.Interface.InterfaceFlags.DragGame_Mode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Interface.InterfaceFlagsType.DragGameModeEnum>(BitMisc.BitsToInt(new bool[] { bitArray[16], bitArray[15], bitArray[14] }), this.Ajuste.Interface.InterfaceFlags.DragGame_Mode);
            this.Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = bitArray[17];
            this.Ajuste.Interface.InterfaceFlags.Dash_MainBar = bitArray[18];
            this.Ajuste.Interface.InterfaceFlags.Dash_ScrOnRecharge = bitArray[19];
            // Dash_ScrOnRechargeIdx stores the integer built from bits 21 and 20 directly, with no
            // enum conversion and no fallback value.
            this.Ajuste.Interface.InterfaceFlags.Dash_ScrOnRechargeIdx = BitMisc.BitsToInt(new bool[] { bitArray[21], bitArray[20] });
            this.Ajuste.Interface.InterfaceFlags.Dash_LockOnCharge = bitArray[22];
        }

        /// <summary>
        /// Splits the buffer into consecutive blocks of InterfaceDashItem.SIZE_BYTES, one per entry
        /// of DashItems_Secondary_1 in index order, and passes each block with its item to
        /// DashItem_SetData. The array length, not the buffer length, decides how many blocks are
        /// read, so the buffer must hold at least Length times SIZE_BYTES bytes.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                // refIdx is passed by reference so SubArrayFromRefIdx can move it past each slice.
                // Starting at 0 means the buffer holds only this group's items.
                int refIdx = 0;
                for (int i = 0; i < this.Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                {
                    this.DashItem_SetData(this.Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref refIdx, FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.SIZE_BYTES));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same slicing as DashSecondary_1_SetData, filling DashItems_Secondary_2; item i starts at
        /// i times SIZE_BYTES, so item 2 begins at 2 × SIZE_BYTES.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                // Each group restarts its own offset at 0 because it receives a separate buffer.
                int refIdx = 0;
                for (int i = 0; i < this.Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                {
                    this.DashItem_SetData(this.Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref refIdx, FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.SIZE_BYTES));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same slicing again, filling DashItems_Secondary_3 one SIZE_BYTES block per entry.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int refIdx = 0;
                for (int i = 0; i < this.Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                {
                    this.DashItem_SetData(this.Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref refIdx, FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.SIZE_BYTES));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region "Set CAN Data"

        /// <summary>
        /// Cuts the CAN settings block into its sub-fields in a fixed order and size, and every
        /// call shares refIdx, so reordering or resizing one line shifts every later field. With
        /// 2-byte ToUShort reads, the layout is: flags at 0, alarm flags at 2, data-ID enables at
        /// 4–131, EGT8 A at 132–147, EGT8 B at 148–163, keypad 8 at 164–179, GMLan enables at
        /// 180–307, OEM vehicle at 308–309, keypad 4 at 310–317, keypad 5 at 318–327, keypad 8M at
        /// 328–343 and EGT4 A–D at 344–375. The two baud rates follow at 376 and 378, for 380 bytes
        /// in all.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                // A single cursor for the whole block, advanced by both SubArrayFromRefIdx and
                // ToUShort.
                int refIdx = 0;
                this.CanFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
                this.CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
                this.CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 128));
                this.CanEgt8_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 16));
                this.CanEgt8_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 16));
                this.CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 16));
                this.CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 128));
                // CanOemVehicle is read inline as one 2-byte value, so the cursor advances by 2
                // between the GMLan block and the 4-channel keypad block.
                this.Ajuste.CanConfig.CanOemVehicle = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.CAN.CanSettings.CanOemVehicleEnum>(buffer.ToUShort(ref refIdx), this.Ajuste.CanConfig.CanOemVehicle);
                this.CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 8));
                // 10 bytes is five 2-byte channels, which matches the five reads in
                // CanKeyPad_5_Channels_SetData.
                this.CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 10));
                this.CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 16));
                // The four EGT4 groups each take 8 bytes, four 2-byte channels apiece, in the
                // order A, B, C, D.
                this.CanEgt4_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 8));
                this.CanEgt4_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 8));
                this.CanEgt4_C_Channels_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 8));
                this.CanEgt4_D_Channels_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 8));
                // Both baud rates are read inline as 2-byte values at the end of the block, CAN A
                // before CAN B.
                this.Ajuste.CanConfig.CAN_A_EV_Baudrate = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.CAN.CanSettings.CanEvBaudrateEnum>(buffer.ToUShort(ref refIdx), this.Ajuste.CanConfig.CAN_A_EV_Baudrate);
                this.Ajuste.CanConfig.CAN_B_EV_Baudrate = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.CAN.CanSettings.CanEvBaudrateEnum>(buffer.ToUShort(ref refIdx), this.Ajuste.CanConfig.CAN_B_EV_Baudrate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes a 16-bit word that holds one group per CAN bus: positions 1–7 describe bus B and
        /// positions 9–15 describe bus A, with the same layout shifted by 8. Positions 0 and 8 are
        /// not read.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {

            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Fewer than 16 bits, meaning a buffer under 2 bytes, throws before any flag is
            // written.
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.CanConfig.CanFlags.CAN_B_EV_Broadcast_EN = bitArray[1];
            this.Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = bitArray[2];
            this.Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bitArray[3];
            this.Ajuste.CanConfig.CanFlags.CAN_B_EN = bitArray[4];
            byte[] canBModeValue = new byte[1];
            // The bus B mode packs bits 7, 6 and 5 with weights 1, 2 and 4 through
            // BitArray.CopyTo; for example, only bit 5 set gives 4, and bits 7 and 6 set give 3.
            BitArray canBModeBits = new BitArray(new bool[] { bitArray.Get(7), bitArray.Get(6), bitArray.Get(5) });
            canBModeBits.CopyTo(canBModeValue, 0);
            this.Ajuste.CanConfig.CanFlags.CAN_B_Mode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.CAN.CanSettings.CanOperationModeEnum>((int)canBModeValue[0], this.Ajuste.CanConfig.CanFlags.CAN_B_Mode);
            this.Ajuste.CanConfig.CanFlags.CAN_A_EV_Broadcast_EN = bitArray[9];
            this.Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = bitArray[10];
            this.Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bitArray[11];
            this.Ajuste.CanConfig.CanFlags.CAN_A_EN = bitArray[12];
            byte[] canAModeValue = new byte[1];
            // The bus A mode uses the same scheme on bits 15, 14 and 13, so bit 15 carries weight
            // 1 and bit 13 weight 4.
            BitArray canAModeBits = new BitArray(new bool[] { bitArray.Get(15), bitArray.Get(14), bitArray.Get(13) });
            canAModeBits.CopyTo(canAModeValue, 0);
            this.Ajuste.CanConfig.CanFlags.CAN_A_Mode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.CAN.CanSettings.CanOperationModeEnum>((int)canAModeValue[0], this.Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        /// <summary>
        /// Expands the enable mask into one bool per bit of CanDataID_EN. Unlike the flag words, it
        /// uses a plain BitArray, where index 0 is the least significant bit of the first byte and
        /// index 8 the least significant bit of the second. A 128-byte slice therefore gives 1024
        /// entries.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {

            var bitArray = new BitArray(buffer.ToArray());

            // Throws when the slice has fewer bits than CanSettings.CANDATAID_EN_SIZE, before any
            // entry changes.
            if (bitArray.Count < FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The loop runs over every bit of the slice rather than up to the constant, so
            // CanDataID_EN must have at least as many entries as the slice has bits.
            for (int i = 0; i < bitArray.Count; i++)
            {
                this.Ajuste.CanConfig.CanDataID_EN[i] = bitArray[i];
            }
        }

        /// <summary>
        /// Same bit expansion as CanDataID_EN_SetData, writing into CanGMLan_EN and checked against
        /// the same CANDATAID_EN_SIZE constant.
        /// </summary>
        private void CanGMLan_EN_SetData(ByteArray buffer)
        {

            var bitArray = new BitArray(buffer.ToArray());

            if (bitArray.Count < FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // As above, the destination array needs one entry per bit of the slice; for the
            // 128-byte slice that is 1024.
            for (int i = 0; i < bitArray.Count; i++)
            {
                this.Ajuste.CanConfig.CanGMLan_EN[i] = bitArray[i];
            }
        }

        /// <summary>
        /// Decodes a 16-bit alarm flag word through BitMisc.ToReverseBitArray. Only positions 0–4
        /// are read, and the other eleven are ignored.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {

            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Fewer than 16 bits throws before any alarm flag is set.
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bitArray[0];
            this.Ajuste.CanConfig.CanAlarmFlags.GearController = bitArray[1];
            this.Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bitArray[2];
            this.Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bitArray[3];
            this.Ajuste.CanConfig.CanAlarmFlags.WBO2 = bitArray[4];
        }

        /// <summary>
        /// Reads eight consecutive 2-byte values and converts each through TryParseEnum into
        /// MeasureTypeEnum: Channel_1 comes from bytes 0–1, through Channel_8 from bytes 14–15. The
        /// slice must be at least 16 bytes.
        /// </summary>
        private void CanEgt8_A_Channels_SetData(ByteArray buffer)
        {

            // byteIdx starts at 0 because the caller has already cut this slice out of the CAN
            // block; each ToUShort call advances it by reference.
            int byteIdx = 0;

            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same layout as CanEgt8_A_Channels_SetData, filling CanEgt_B_Channels from its own
        /// 16-byte slice, which sits at offset 148 of the CAN block.
        /// </summary>
        private void CanEgt8_B_Channels_SetData(ByteArray buffer)
        {

            int byteIdx = 0;

            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// Four-channel variant: it reads four 2-byte values, with Channel_4 from bytes 6–7, so it
        /// consumes exactly the 8-byte slice that CanSettingsSetData passes at offset 344.
        /// </summary>
        private void CanEgt4_A_Channels_SetData(ByteArray buffer)
        {
            int byteIdx = 0;

            this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1);
            this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2);
            this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3);
            this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4);
        }

        /// <summary>
        /// Same four reads into CanEgt4_B_Channels, from the slice at offset 352.
        /// </summary>
        private void CanEgt4_B_Channels_SetData(ByteArray buffer)
        {
            int byteIdx = 0;

            this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1);
            this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2);
            this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3);
            this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4);
        }

        /// <summary>
        /// Same four reads into CanEgt4_C_Channels, from the slice at offset 360.
        /// </summary>
        private void CanEgt4_C_Channels_SetData(ByteArray buffer)
        {
            int byteIdx = 0;

            this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1);
            this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2);
            this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3);
            this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4);
        }

        /// <summary>
        /// Same four reads into CanEgt4_D_Channels, from the slice at offset 368, the last slice
        /// before the baud rates.
        /// </summary>
        private void CanEgt4_D_Channels_SetData(ByteArray buffer)
        {
            int byteIdx = 0;

            this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1);
            this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2);
            this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3);
            this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4);
        }

        /// <summary>
        /// Eight 2-byte channel codes for CanKeyPad_8_Channels, read like the EGT blocks into
        /// MeasureTypeEnum; this matches the 16-byte slice at offset 164 of the CAN block.
        /// </summary>
        private void CanKeyPad_8_Channels_SetData(ByteArray buffer)
        {

            // Local offset into this slice only, starting at 0 and moved 2 bytes by each ToUShort
            // call.
            int byteIdx = 0;

            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        /// <summary>
        /// Eight 2-byte channel codes for CanKeyPad_8M_Channels, taken from the 16-byte slice at
        /// offset 328 of the CAN block.
        /// </summary>
        private void CanKeyPad_8M_Channels_SetData(ByteArray buffer)
        {
            int byteIdx = 0;

            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8);
        }

        /// <summary>
        /// Five 2-byte channel codes, with Channel_5 from bytes 8–9, consuming the 10-byte slice
        /// that starts at offset 318 of the CAN block.
        /// </summary>
        private void CanKeyPad_5_Channels_SetData(ByteArray buffer)
        {

            // Starts at 0 within the slice; after the fifth read it reaches 10, the full slice
            // length.
            int byteIdx = 0;

            this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);
            this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);
            this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);
            this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);
            this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToUShort(ref byteIdx), this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);
        }

        #endregion
    }
}
