using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;
using System;
using System.Collections;
using static FTManager_Bll.FTAdjust.Interface.InterfaceFlagsType;
using IOSensors = FTManager_Bll.FTAdjust.IOSensors;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_183 : IConverter
    {

        #region Metodos de atualização da estrutura

        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            // Bit indexes below follow the hex masks in the trailing comments, for example bits[4]
            // for 0x0010 and bits[12] for 0x1000.
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least 4 bytes are required, although the highest bit read below is bits[22].
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] byteArray;

            // Buzz: Modo de operação
            //---------------------
            BitArray tmpBuzz = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
            byteArray = new byte[1];
            tmpBuzz.CopyTo(byteArray, 0);
            // The current BuzzerMode is passed to TryParseEnum as the fallback for a raw value the
            // enum does not define.
            this.Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)byteArray[0]).TryParseEnum(this.Ajuste.Interface.InterfaceFlags.BuzzerMode);

            // N_Def1
            // ----------------------
            this.Ajuste.Interface.InterfaceFlags.WizardExec = bits[4];                      // 0x0010    wizard has ben executed
            this.Ajuste.Interface.InterfaceFlags.TpsCalExec = bits[5];                      // 0x0020    TPS calibration has ben executed
            this.Ajuste.Interface.InterfaceFlags.Demo_EN = bits[6];                         // 0x0040    Demo mode 

            // Def1: 
            this.Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bits[7];              // 0x0080
            this.Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bits[8];               // 0x0100


            // Backlight: Configuração do brilho do display
            // ----------------------
            BitArray tmpBkL = new BitArray(new bool[] { bits.Get(11), bits.Get(10), bits.Get(9) });
            byteArray = new byte[1];
            tmpBkL.CopyTo(byteArray, 0);
            this.Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)byteArray[0]).TryParseEnum(this.Ajuste.Interface.InterfaceFlags.BackLightMode);


            // Def2:
            this.Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bits[12];            // 0x1000
            this.Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bits[13];             // 0x2000


            // DragGame: Inicilaização do Drag game
            // ----------------------
            this.Ajuste.Interface.InterfaceFlags.DragGame_Mode = BitMisc.BitsToInt(new[] { bits[16], bits[15], bits[14] }).TryParseEnum(this.Ajuste.Interface.InterfaceFlags.DragGame_Mode);

            // Dash
            //-----------------------
            this.Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = bits[17];
            this.Ajuste.Interface.InterfaceFlags.Dash_MainBar = bits[18];

            this.Ajuste.Interface.InterfaceFlags.Dash_ScrOnRecharge = bits[19];
            // The index is built from two bits, so it ranges from 0 to 3.
            this.Ajuste.Interface.InterfaceFlags.Dash_ScrOnRechargeIdx = BitMisc.BitsToInt(new[] { bits[21], bits[20] });
            this.Ajuste.Interface.InterfaceFlags.Dash_LockOnCharge = bits[22];
        }

        /// <summary>
        /// The buffer holds the items back to back, each SIZE_BYTES long, in array order. It must
        /// be at least Length × SIZE_BYTES bytes, or the slicing fails partway through and leaves
        /// the earlier items already updated.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                for (int i = 0; i < this.Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(this.Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The layout is the same as the first secondary dash: one SIZE_BYTES slice per item, in
        /// array order.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                for (int i = 0; i < this.Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(this.Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The layout is the same as the first secondary dash: one SIZE_BYTES slice per item, in
        /// array order.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                for (int i = 0; i < this.Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(this.Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        // CAN
        // ##########################################################################

        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                // The 128 bytes give 1024 enable bits. The method that reads them needs at least
                // CANDATAID_EN_SIZE bits.
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref idx, 128));
                CanEgt8_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                CanEgt8_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                // This is also 128 bytes. It is checked against the same CANDATAID_EN_SIZE
                // constant as the data ID block.
                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref idx, 128));
                // This and the two baudrates below are plain 2-byte values read inline from the
                // shared idx. They are not slices.
                this.Ajuste.CanConfig.CanOemVehicle = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanOemVehicle);
                CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                // This keypad has 5 channels of 2 bytes each, so its slice is 10 bytes, not 8 or
                // 16 like its neighbours.
                CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 10));
                CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                CanEgt4_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                CanEgt4_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                CanEgt4_C_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                CanEgt4_D_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                this.Ajuste.CanConfig.CAN_A_EV_Baudrate = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CAN_A_EV_Baudrate);
                this.Ajuste.CanConfig.CAN_B_EV_Baudrate = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CAN_B_EV_Baudrate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The word is split into two bytes. Bits 1 to 7 belong to CAN B and bits 9 to 15 to CAN A,
        /// with the same field order in each half.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Two bytes are required. bits[0] and bits[8] are not read; the four flags and the
            // 3-bit mode of each bus fill the other positions.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] byteArray;

            // N_def1
            this.Ajuste.CanConfig.CanFlags.CAN_B_EV_Broadcast_EN = bits[1];       // CANBus B - Enable EV Broadcast
            this.Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = bits[2];      // CANBus B - Selecção de modo de operação 
            this.Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bits[3];          // CANBus B - Enable Broadcast
            this.Ajuste.CanConfig.CanFlags.CAN_B_EN = bits[4];                    // CANBus B - Enable Operação

            // CAN_B_Mode
            BitArray tmpGH = new BitArray(new bool[] { bits.Get(7), bits.Get(6), bits.Get(5) });
            byteArray = new byte[1];
            tmpGH.CopyTo(byteArray, 0);
            this.Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)byteArray[0]).TryParseEnum(this.Ajuste.CanConfig.CanFlags.CAN_B_Mode);    // CANBus B - Selecção do modo de operação

            // N_def2
            this.Ajuste.CanConfig.CanFlags.CAN_A_EV_Broadcast_EN = bits[9];       // CANBus A - Enable EV Broadcast
            this.Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = bits[10];      // CANBus A - Selecção de modo de operação 
            this.Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bits[11];          // CANBus A - Enable Broadcast
            this.Ajuste.CanConfig.CanFlags.CAN_A_EN = bits[12];                    // CANBus A - Enable Operação

            // CAN_A_Mode
            BitArray tmpLM = new BitArray(new bool[] { bits.Get(15), bits.Get(14), bits.Get(13) });
            byteArray = new byte[1];
            tmpLM.CopyTo(byteArray, 0);
            this.Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)byteArray[0]).TryParseEnum(this.Ajuste.CanConfig.CanFlags.CAN_A_Mode); // CANBus A - Selecção do modo de operação
        }

        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            // This uses a plain BitArray, not the reversed one used for the flag words. Bit i is
            // bit (i mod 8) of byte i/8, counting from the least significant bit. Example: i = 10
            // is bit 2 of byte 1.
            var bits = new BitArray(buffer.ToArray());

            if (bits.Count < CanSettings.CANDATAID_EN_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The loop runs over every bit the buffer yields, not over CANDATAID_EN_SIZE. A longer
            // buffer writes past that size, so CanDataID_EN must hold at least bits.Count entries.
            for (int i = 0; i < bits.Count; i++)
            {
                this.Ajuste.CanConfig.CanDataID_EN[i] = bits[i];
            }
        }

        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            // The bit order is the same as the data ID enables: least significant bit first within
            // each byte.
            var bits = new BitArray(buffer.ToArray());

            if (bits.Count < CanSettings.CANDATAID_EN_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // As with the data ID enables, the count comes from the buffer. CanGMLan_EN must hold
            // every bit the buffer yields.
            for (int i = 0; i < bits.Count; i++)
            {
                this.Ajuste.CanConfig.CanGMLan_EN[i] = bits[i];
            }
        }

        /// <summary>
        /// The flags here are not packed into multi-bit values. Each flag maps to one bit position.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // A full 16-bit word is required, but only bits 0 to 4 map to alarm flags.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Preenche a struct
            this.Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bits[0];
            this.Ajuste.CanConfig.CanAlarmFlags.GearController = bits[1];
            this.Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bits[2];
            this.Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bits[3];
            this.Ajuste.CanConfig.CanAlarmFlags.WBO2 = bits[4];
        }

        /// <summary>
        /// Each channel is a 2-byte sensor type read in order, so 8 channels consume the 16-byte
        /// slice exactly. The current value is passed as the fallback for an undefined code.
        /// </summary>
        private void CanEgt8_A_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);      // CANBus A - Canal 8x 50mV 1 (Sensor)
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);      // CANBus A - Canal 8x 50mV 2 (Sensor)
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);      // CANBus A - Canal 8x 50mV 3 (Sensor)
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);      // CANBus A - Canal 8x 50mV 4 (Sensor)
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);      // CANBus A - Canal 8x 50mV 5 (Sensor)
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);      // CANBus A - Canal 8x 50mV 6 (Sensor)
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);      // CANBus A - Canal 8x 50mV 7 (Sensor)
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);      // CANBus A - Canal 8x 50mV 8 (Sensor)
        }

        /// <summary>
        /// This has the same layout as EGT A: 8 two-byte sensor types in 16 bytes.
        /// </summary>
        private void CanEgt8_B_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);      // CANBus A - Canal 8x 50mV 1 (Sensor)
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);      // CANBus A - Canal 8x 50mV 2 (Sensor)
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);      // CANBus A - Canal 8x 50mV 3 (Sensor)
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);      // CANBus A - Canal 8x 50mV 4 (Sensor)
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);      // CANBus A - Canal 8x 50mV 5 (Sensor)
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);      // CANBus A - Canal 8x 50mV 6 (Sensor)
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);      // CANBus A - Canal 8x 50mV 7 (Sensor)
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);      // CANBus A - Canal 8x 50mV 8 (Sensor)
        }


        /// <summary>
        /// There are 4 channels of 2 bytes each, matching the 8-byte slice. EGT B, C and D share
        /// this layout.
        /// </summary>
        private void CanEgt4_A_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1);      // CANBus A - Canal 4x 5V 1 (Sensor)
            this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2);      // CANBus A - Canal 4x 5V 2 (Sensor)
            this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3);      // CANBus A - Canal 4x 5V 3 (Sensor)
            this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4);      // CANBus A - Canal 4x 5V 4 (Sensor)
        }

        private void CanEgt4_B_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1);      // CANBus A - Canal 4x 5V 1 (Sensor)
            this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2);      // CANBus A - Canal 4x 5V 2 (Sensor)
            this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3);      // CANBus A - Canal 4x 5V 3 (Sensor)
            this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4);      // CANBus A - Canal 4x 5V 4 (Sensor)
        }

        private void CanEgt4_C_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1);      // CANBus A - Canal 4x 5V 1 (Sensor)
            this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2);      // CANBus A - Canal 4x 5V 2 (Sensor)
            this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3);      // CANBus A - Canal 4x 5V 3 (Sensor)
            this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4);      // CANBus A - Canal 4x 5V 4 (Sensor)
        }

        private void CanEgt4_D_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1);      // CANBus A - Canal 4x 5V 1 (Sensor)
            this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2);      // CANBus A - Canal 4x 5V 2 (Sensor)
            this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3);      // CANBus A - Canal 4x 5V 3 (Sensor)
            this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4);      // CANBus A - Canal 4x 5V 4 (Sensor)
        }

        /// <summary>
        /// This keypad has 8 two-byte sensor types in a 16-byte slice.
        /// </summary>
        private void CanKeyPad_8_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);      // CANBus A - Canal 8x 50mV 1 (Sensor)
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);      // CANBus A - Canal 8x 50mV 2 (Sensor)
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);      // CANBus A - Canal 8x 50mV 3 (Sensor)
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);      // CANBus A - Canal 8x 50mV 4 (Sensor)
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);      // CANBus A - Canal 8x 50mV 5 (Sensor)
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);      // CANBus A - Canal 8x 50mV 6 (Sensor)
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);      // CANBus A - Canal 8x 50mV 7 (Sensor)
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);      // CANBus A - Canal 8x 50mV 8 (Sensor)
        }

        /// <summary>
        /// This has the same 16-byte, 8-channel layout as the 8-key keypad.
        /// </summary>
        private void CanKeyPad_8M_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1);      // CANBus A - Canal 8x 50mV 1 (Sensor)
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2);      // CANBus A - Canal 8x 50mV 2 (Sensor)
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3);      // CANBus A - Canal 8x 50mV 3 (Sensor)
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4);      // CANBus A - Canal 8x 50mV 4 (Sensor)
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5);      // CANBus A - Canal 8x 50mV 5 (Sensor)
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6);      // CANBus A - Canal 8x 50mV 6 (Sensor)
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7);      // CANBus A - Canal 8x 50mV 7 (Sensor)
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8);      // CANBus A - Canal 8x 50mV 8 (Sensor)
        }

        /// <summary>
        /// There are 5 two-byte sensor types, matching the 10-byte slice.
        /// </summary>
        private void CanKeyPad_5_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);      // CANBus A - Canal 5x 250mV 1 (Sensor)
            this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);      // CANBus A - Canal 5x 250mV 2 (Sensor)
            this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);      // CANBus A - Canal 5x 250mV 3 (Sensor)
            this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);      // CANBus A - Canal 5x 250mV 4 (Sensor)
            this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);      // CANBus A - Canal 5x 250mV 5 (Sensor)
        }
        #endregion
    }
}
