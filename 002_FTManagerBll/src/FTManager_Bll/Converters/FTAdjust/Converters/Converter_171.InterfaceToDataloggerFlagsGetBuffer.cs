/*
 * Turns the adjustment data held in Ajuste into byte packets, one section per method: display
 * interface settings and dashboard items, CAN settings, lambda and EGT sensor flags, and
 * datalogger settings. Each method starts a fresh ByteArray and appends values in a fixed order,
 * and the section methods append the buffers built by smaller helpers, so the order of the Add
 * calls is the packet layout. Groups of booleans and small enum values are packed into a BitArray
 * before being added as bytes. The methods only read Ajuste and keep no state between calls, so
 * they can be called in any order. Out-of-range values make the Convert calls throw
 * OverflowException.
 */
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_171 : IConverter
    {
        #region Propriedades

        #endregion

        #region Metodos

        // Converte a classe "FTAdjust.Adjust.Interface" para um pacote de bytes.

        private ByteArray InterfaceGetBuffer()
        {
            // Builds the interface section: the flag bytes first, then the scalar settings as
            // 16-bit values, every main dashboard item, the demo time, the fuel flow unit text and
            // the remaining unit selections. A receiver reads these by position, so inserting or
            // moving a field shifts everything after it.
            ByteArray dataBuffer = new ByteArray();

            dataBuffer.Add(this.InterfaceFlags_GetBuffer());
            // Convert.ToInt16 takes enums and numbers alike; a value outside -32768..32767 throws
            // OverflowException, and a floating value is rounded to the nearest integer first.
            dataBuffer.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
            dataBuffer.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
            dataBuffer.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
            dataBuffer.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
            dataBuffer.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
            dataBuffer.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
            dataBuffer.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
            dataBuffer.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
            dataBuffer.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
            dataBuffer.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));
            // Every entry of DashItems is written, each as one DashItem_GetBuffer block. The
            // length of this block follows the array length, not Dash_Qtty.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                dataBuffer.Add(this.DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));
            dataBuffer.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
            // The fuel flow unit text is written at a fixed width of 4, as passed to
            // Strings.ToFixedArrayBytes, so the fields after it stay at fixed offsets whatever the
            // string length.
            dataBuffer.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            // Dash_Qtty is copied as stored and is not checked against the number of DashItems
            // written above.
            dataBuffer.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            dataBuffer.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));
            dataBuffer.Add(Convert.ToInt16(Ajuste.Interface.UnitCapacity));
            dataBuffer.Add(Convert.ToInt16(Ajuste.Interface.UnitPower));
            dataBuffer.Add(Convert.ToInt16(Ajuste.Interface.UnitTorque));
            dataBuffer.Add(Convert.ToInt16(Ajuste.Interface.UnitConsumption));
            dataBuffer.Add(Convert.ToInt16(Ajuste.Interface.UnitDensity));

            return dataBuffer;
        }

        // Gera "flags" para a classe "FTAdjust.Adjust.Interface".

        private ByteArray InterfaceFlags_GetBuffer()
        {
            // Packs the interface flags into one 32-bit BitArray. Indices 2, 3 and 18 to 31 are
            // never set, so they stay false.
            ByteArray dataBuffer = new ByteArray();

            BitArray finalFlags = new BitArray(32, false);
            // The BitArray(int[]) constructor puts bit 0 of the integer at index 0. The Int16
            // result widens to int, so a negative value fills every higher bit, but only the low
            // bits are read.
            BitArray bits_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            // BuzzerMode takes two indices with its higher bit first. Example: BuzzerMode 2
            // (binary 10) gives index 0 = true and index 1 = false. Any bit of the value above bit
            // 1 is dropped.
            finalFlags.Set(0, bits_1[1]);
            finalFlags.Set(1, bits_1[0]);
            // Plain boolean settings each take one index, 4 through 8.
            finalFlags.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            finalFlags.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            finalFlags.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            finalFlags.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            finalFlags.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);
            BitArray bits_2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            // BackLightMode takes three indices with its highest bit first. Example: 5 (binary
            // 101) gives index 9 = true, index 10 = false and index 11 = true. Values of 8 or more
            // lose their upper bits.
            finalFlags.Set(9, bits_2[2]);
            finalFlags.Set(10, bits_2[1]);
            finalFlags.Set(11, bits_2[0]);
            finalFlags.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            finalFlags.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);
            // DragGame_Mode is read with BitMisc.GetBit at positions 2, 1 and 0 into indices 14,
            // 15 and 16, the same descending order used for the other multi-bit fields.
            finalFlags.Set(14, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 2));
            finalFlags.Set(15, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 1));
            finalFlags.Set(16, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 0));
            finalFlags.Set(17, Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep);

            // The finished 32-bit array goes through BitMisc.FromReverseBitArray, and the bytes it
            // returns are the flag field. The same helper is used for every flag group in this
            // class, so the index numbering above is that helper's bit order.
            byte[] result = BitMisc.FromReverseBitArray(finalFlags);
            dataBuffer.Add(result);

            return dataBuffer;
        }

        // Converte a classe "FTAdjust.Adjust.Interface.InterfaceDashItem" para pacote de bytes

        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            // Writes one dashboard item as eleven 16-bit values. Row, Column, ExibMin, ExibMax,
            // AlarmMin, AlarmMax and CautionValue go through ToInt16, while ComponentType,
            // DashItem and AlarmType go through ToUInt16, so a negative value in one of the latter
            // throws.
            ByteArray dataBuffer = new ByteArray();

            dataBuffer.Add(Convert.ToInt16(interfaceDashItem.Row));
            dataBuffer.Add(Convert.ToInt16(interfaceDashItem.Column));
            dataBuffer.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            dataBuffer.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // The slot for the display unit is always written as 0, whatever the item holds, so
            // the item keeps its fixed length.
            dataBuffer.Add(Convert.ToUInt16(0));    // ExibUnit
            dataBuffer.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            dataBuffer.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            dataBuffer.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            dataBuffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            dataBuffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            dataBuffer.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return dataBuffer;
        }

        // Converte a classe "FTAdjust.Adjust.Interface.InterfaceDashItem[]" (Dash Secundário 1) para pacote de bytes

        private ByteArray DashSecondary_1_GetBuffer()
        {
            // Writes every item of DashItems_Secondary_1 in array order with the same per-item
            // layout as the main dashboard. An empty array gives an empty buffer.
            ByteArray dataBuffer = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                {
                    dataBuffer.Add(this.DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
                }
            }
            catch(Exception e)
            {
                // The catch only rethrows, so a conversion failure in any item reaches the caller
                // and no partial buffer is returned.
                throw e;
            }

            return dataBuffer;
        }

        // Converte a classe "FTAdjust.Adjust.Interface.InterfaceDashItem[]" (Dash Secundário 2) para pacote de bytes

        private ByteArray DashSecondary_2_GetBuffer()
        {
            // Same layout as the first secondary dashboard, taken from DashItems_Secondary_2.
            ByteArray dataBuffer = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                {
                    dataBuffer.Add(this.DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return dataBuffer;
        }

        // Converte a classe "FTAdjust.Adjust.Interface.InterfaceDashItem[]" (Dash Secundário 3) para pacote de bytes

        private ByteArray DashSecondary_3_GetBuffer()
        {
            // Same layout as the first secondary dashboard, taken from DashItems_Secondary_3.
            ByteArray dataBuffer = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                {
                    dataBuffer.Add(this.DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return dataBuffer;
        }

        // Converte a classe "FTAdjust.CAN.CanSettings" para um pacote de bytes.

        private ByteArray CanSettingsGetBuffer()
        {
            // Builds the CAN section from the sub-buffers in the order listed here. This order is
            // not the order of the helper methods in this class: CanOemVehicle sits between the
            // GMLan bitmap and the 4-channel keypad, and the EGT4 blocks come last. Keep this
            // sequence when adding fields.
            ByteArray dataBuffer = new ByteArray();

            dataBuffer.Add(this.CanFlags_GetBuffer());                      // CanFlags
            dataBuffer.Add(this.CanAlarmFlags_GetBuffer());                 // CanAlarmFlags
            dataBuffer.Add(this.CanDataID_EN_GetBuffer());                  // CanDataID_EN
            dataBuffer.Add(this.CanEgt8_A_Channels_GetBuffer());            // CanEgt_A_Channels
            dataBuffer.Add(this.CanEgt8_B_Channels_GetBuffer());            // CanEgt_B_Channels
            dataBuffer.Add(this.CanKeyPad_8_Channels_GetBuffer());          // CanKeyPad_8_Channels
            dataBuffer.Add(this.CanGMLan_EN_GetBuffer());                   // CanGMLan_EN
            // The OEM vehicle selection is a single unsigned 16-bit value, so negative enum values
            // throw.
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));   // CanOemVehicle
            dataBuffer.Add(this.CanKeyPad_4_Channels_GetBuffer());          // CanKeyPad_4_Channels
            dataBuffer.Add(this.CanKeyPad_5_Channels_GetBuffer());          // CanKeyPad_5_Channels
            dataBuffer.Add(this.CanKeyPad_8M_Channels_GetBuffer());         // CanKeyPad_8M_Channels
            dataBuffer.Add(this.CanEgt4_A_Channels_GetBuffer());            // CanEgt4_A_Channels
            dataBuffer.Add(this.CanEgt4_B_Channels_GetBuffer());            // CanEgt4_B_Channels
            dataBuffer.Add(this.CanEgt4_C_Channels_GetBuffer());            // CanEgt4_C_Channels
            dataBuffer.Add(this.CanEgt4_D_Channels_GetBuffer());            // CanEgt4_D_Channels

            return dataBuffer;
        }

        // Converte a parte de "FTAdjust.CAN.CanSettings" referente as flags para um pacote de bytes.

        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray dataBuffer = new ByteArray();

            // Sixteen indices hold the CAN B flags in 0 to 7 and the CAN A flags in 8 to 15, with
            // the same layout in each half.
            BitArray finalFlags = new BitArray(16, false);
            // Indices 0, 1, 8 and 9 are written as false on purpose, so those positions are always
            // zero in the output.
            finalFlags.Set(0, false);                                               // [16 Bits]
            finalFlags.Set(1, false);                                               // Não Utilizado
            finalFlags.Set(2, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);    // CAN_B_Broadcast_Simple
            finalFlags.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);        // CAN_B_Broadcast_EN
            finalFlags.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);                  // CAN_B_EN
            // The 3-bit CAN_B_Mode is spread over indices 5 to 7 with its highest bit first.
            // Example: mode 3 (binary 011) gives index 5 = false, index 6 = true and index 7 =
            // true.
            BitArray bits_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            finalFlags.Set(5, bits_1[2]);                                           // CAN_B_Mode
            finalFlags.Set(6, bits_1[1]);
            finalFlags.Set(7, bits_1[0]);
            finalFlags.Set(8, false);                                               // [8 Bits]
            finalFlags.Set(9, false);                                               // Não Utilizado
            finalFlags.Set(10, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);   // CAN_A_Broadcast_Simple
            finalFlags.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);       // CAN_A_Broadcast_EN
            finalFlags.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);                 // CAN_A_EN
            // CAN_A_Mode uses the same 3-bit, highest-first scheme at indices 13 to 15. Bits of
            // the mode above bit 2 are dropped.
            BitArray bits_2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            finalFlags.Set(13, bits_2[2]);                                          // CAN_A_Mode
            finalFlags.Set(14, bits_2[1]);
            finalFlags.Set(15, bits_2[0]);

            // The CAN flags go through the same BitMisc conversion as the other flag groups,
            // unlike the data-ID bitmaps below, which use BitArray.CopyTo.
            byte[] result = BitMisc.FromReverseBitArray(finalFlags);
            dataBuffer.Add(result);

            return dataBuffer;
        }

        // Converte a parte de "FTAdjust.CAN.CanSettings" referente as ID's do canal de dados para um pacote de bytes.

        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray dataBuffer = new ByteArray();

            // Copies the first CANDATAID_EN_SIZE entries of CanDataID_EN into a bitmap. The source
            // must have at least that many entries or the indexer fails.
            BitArray data = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                data[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }
            // The byte count is the integer division of the size by 8, so the size must be a
            // multiple of 8. Otherwise BitArray.CopyTo throws ArgumentException because the array
            // is too short.
            byte[] result = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            // BitArray.CopyTo into a byte array puts index 0 in the lowest bit of the first byte.
            // Example: entries 0 and 3 enabled give a first byte of 0x09.
            data.CopyTo(result, 0);
            dataBuffer.Add(result);

            return dataBuffer;
        }

        // Converte a parte de "FTAdjust.CAN.CanSettings" referente as ID's da rede GMLan para um pacote de bytes.

        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray dataBuffer = new ByteArray();

            // The GMLan bitmap uses the same size constant and the same packing as the data-ID
            // bitmap, so CanGMLan_EN must also hold at least CANDATAID_EN_SIZE entries.
            BitArray data = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                data[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }
            // Same multiple-of-8 requirement as the data-ID bitmap, and the same LSB-first byte
            // layout.
            byte[] result = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            data.CopyTo(result, 0);
            dataBuffer.Add(result);

            return dataBuffer;
        }

        // Converte a parte de "FTAdjust.CAN.CanSettings" referente ao canais EGT Expansion de Porta A para um pacote de bytes.

        private ByteArray CanEgt8_A_Channels_GetBuffer()
        {
            ByteArray dataBuffer = new ByteArray();

            // Eight channel selections for the first 8-channel EGT block, each as an unsigned
            // 16-bit value in channel order. The B block below has the same layout.
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

            return dataBuffer;
        }

        // Converte a parte de "FTAdjust.CAN.CanSettings" referente ao canais EGT Expansion de Porta B para um pacote de bytes.

        private ByteArray CanEgt8_B_Channels_GetBuffer()
        {
            ByteArray dataBuffer = new ByteArray();

            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return dataBuffer;
        }

        // Converte a parte de "FTAdjust.CAN.CanSettings" referente ao canais EGT Expansion de Porta A para um pacote de bytes.

        private ByteArray CanEgt4_A_Channels_GetBuffer()
        {
            ByteArray dataBuffer = new ByteArray();

            // The 4-channel EGT blocks A to D have the same per-channel layout as the 8-channel
            // ones, with only four entries each.
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4));

            return dataBuffer;
        }

        // Converte a parte de "FTAdjust.CAN.CanSettings" referente ao canais EGT Expansion de Porta B para um pacote de bytes.

        private ByteArray CanEgt4_B_Channels_GetBuffer()
        {
            ByteArray dataBuffer = new ByteArray();

            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4));

            return dataBuffer;
        }

        // Converte a parte de "FTAdjust.CAN.CanSettings" referente ao canais EGT Expansion de Porta C para um pacote de bytes.

        private ByteArray CanEgt4_C_Channels_GetBuffer()
        {
            ByteArray dataBuffer = new ByteArray();

            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4));

            return dataBuffer;
        }

        // Converte a parte de "FTAdjust.CAN.CanSettings" referente ao canais EGT Expansion de Porta D para um pacote de bytes.

        private ByteArray CanEgt4_D_Channels_GetBuffer()
        {
            ByteArray dataBuffer = new ByteArray();

            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4));

            return dataBuffer;
        }

        // Converte a parte de "FTAdjust.CAN.CanSettings" referente ao canais KeyPad Expansion para um pacote de bytes.

        private ByteArray CanKeyPad_8_Channels_GetBuffer()
        {
            ByteArray dataBuffer = new ByteArray();

            // Keypad channel blocks are written in channel order as unsigned 16-bit values: eight
            // entries here and in the 8M block, five and four in the smaller keypads.
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));

            return dataBuffer;
        }

        // Converte a parte de "FTAdjust.CAN.CanSettings" referente ao canais KeyPad Expansion para um pacote de bytes.

        private ByteArray CanKeyPad_8M_Channels_GetBuffer()
        {
            ByteArray dataBuffer = new ByteArray();

            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8));

            return dataBuffer;
        }

        // Converte a parte de "FTAdjust.CAN.CanSettings" referente ao canais KeyPad Expansion para um pacote de bytes.

        private ByteArray CanKeyPad_5_Channels_GetBuffer()
        {
            ByteArray dataBuffer = new ByteArray();

            // Five entries, matching the 5-channel keypad variant; its position in the CAN section
            // is set by CanSettingsGetBuffer, after the 4-channel block.
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5));

            return dataBuffer;
        }

        // Converte a parte de "FTAdjust.CAN.CanSettings" referente ao canais KeyPad Expansion para um pacote de bytes.

        private ByteArray CanKeyPad_4_Channels_GetBuffer()
        {
            ByteArray dataBuffer = new ByteArray();

            // Four entries for the 4-channel keypad, written first among the keypad blocks that
            // follow CanOemVehicle.
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3));
            dataBuffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4));

            return dataBuffer;
        }

        // Converte a parte de "FTAdjust.CAN.CanSettings" referente as flags de alarmes para um pacote de bytes.

        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray dataBuffer = new ByteArray();

            // Only indices 0 to 4 carry alarm flags; the other eleven of the 16 stay false.
            BitArray finalFlags = new BitArray(16, false);
            finalFlags.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);     // BoostController2
            finalFlags.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);       // GearController
            finalFlags.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);           // KnockMeter
            finalFlags.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);            // AlcoholO2
            finalFlags.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);                 // WBO2

            // Converted with the same BitMisc helper, so the bit numbering matches the other
            // 16-bit flag words.
            byte[] result = BitMisc.FromReverseBitArray(finalFlags);
            dataBuffer.Add(result);

            return dataBuffer;
        }

        // Converte a classe "FTAdjust.Sensors.Settings" para um pacote de bytes.

        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray dataBuffer = new ByteArray();

            // The sensor section is just two flag words, lambda then EGT.
            dataBuffer.Add(this.SensorLambdaFlags_GetBuffer());                    // SensorLambdaFlags
            dataBuffer.Add(this.SensorEgtFlags_GetBuffer());                       // SensorEgtFlags

            return dataBuffer;
        }

        // Converte a parte de "FTAdjust.Sensors.Settings" referente as flags dos sensores de lambda para um pacote de bytes.
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray dataBuffer = new ByteArray();

            // Indices 0 to 2 hold the three lambda sensor layout choices, and the rest of the 16
            // stay false. Nothing here stops more than one of them being set.
            BitArray finalFlags = new BitArray(16, false);
            finalFlags.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);        // Sensor Segue Bancada
            finalFlags.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);       // Sensor Segue Lado
            finalFlags.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);      // Sensor Segue Exaustor

            byte[] result = BitMisc.FromReverseBitArray(finalFlags);
            dataBuffer.Add(result);

            return dataBuffer;
        }
        // Converte a parte de "FTAdjust.Sensors.Settings" referente as flags dos sensores de temperatura para um pacote de bytes.
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray dataBuffer = new ByteArray();

            BitArray finalFlags = new BitArray(16, false);
            // EGT sensor flags use exactly the same index layout as the lambda flags.
            finalFlags.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);            // Sensor Segue Bancada
            finalFlags.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);           // Sensor Segue Lado
            finalFlags.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);          // Sensor Segue Exaustor

            byte[] result = BitMisc.FromReverseBitArray(finalFlags);
            dataBuffer.Add(result);

            return dataBuffer;
        }

        // Converte a classe "FTAdjust.Datalogger" para um pacote de bytes.

        private ByteArray DataloggerGetBuffer()
        {
            ByteArray dataBuffer = new ByteArray();

            // Builds the datalogger section: the flag word, the start and timing settings, a
            // reserved zero, the channel count, and then a channel table padded to a fixed number
            // of entries.
            dataBuffer.Add(this.DataloggerFlags_GetBuffer());                               // DataloggerFlags
            dataBuffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));                   // RPM_Start
            dataBuffer.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));                  // SampleRate
            dataBuffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));                 // Speed_Start
            // The timeout is scaled by 1/0.01 before conversion. Example: 1.5 gives 150.
            // Convert.ToUInt16 rounds the double, so a tiny floating error such as 149.9999 still
            // yields 150, while a negative or over-65535 result throws.
            dataBuffer.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));       // TimeOut_Finish
            // A zero placeholder keeps ChannelCount and the channel table at their expected
            // offsets.
            dataBuffer.Add(Convert.ToUInt16(0));                                            // Reservado
            // ChannelCount is written as stored and is independent of Channels.Count, which
            // decides how many real entries follow.
            dataBuffer.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));               // ChannelCount
            // Each configured channel becomes an ID followed by its clock divider, in list order.
            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)                      // Canais configurados
            {
                dataBuffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                dataBuffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }
            // Fills the table with default entries up to DATALOGGER_CHANNELS_CAPACITY_256.
            // Example: with 10 channels, 246 default pairs follow, so the table always has the
            // capacity's number of pairs. If Count exceeds the capacity, the bound is negative,
            // nothing is padded, and the table is longer.
            for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count; i++)       // Preenche os canais no final
            {
                // A new DataloggerChannelItem is built for each field just to read its default ID
                // and divider.
                dataBuffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                dataBuffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }

            return dataBuffer;
        }

        // Converte a parte de "FTAdjust.Datalogger" referente as flags para um pacote de bytes.

        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray dataBuffer = new ByteArray();

            // Indices 0 to 9 hold the datalogger flags, and indices 10 to 15 stay false.
            BitArray finalFlags = new BitArray(16, false);
            finalFlags.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);           // Enabled
            finalFlags.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);        // Auto_Start
            finalFlags.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);       // Dash_Button
            finalFlags.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);       // Auto_Finish
            // Auto_Reference is reduced to one bit: true only for the Speed reference, and false
            // for every other enum value.
            finalFlags.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);       // Auto_Reference
            // StartMode takes two indices, highest bit first. Example: StartMode 1 gives index 5 =
            // false and index 6 = true. Values of 4 or more lose their upper bits.
            BitArray bits_3 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            finalFlags.Set(5, bits_3[1]);                                           // StartMode
            finalFlags.Set(6, bits_3[0]);
            finalFlags.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);      // ExportMap_EN
            finalFlags.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);         // Invert Dash Button
            finalFlags.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);      // AutoErase_EN

            // Same BitMisc conversion as the other 16-bit flag words, so it sits first in the
            // datalogger section in that format.
            byte[] result = BitMisc.FromReverseBitArray(finalFlags);
            dataBuffer.Add(result);

            return dataBuffer;
        }
        #endregion
    }
}
