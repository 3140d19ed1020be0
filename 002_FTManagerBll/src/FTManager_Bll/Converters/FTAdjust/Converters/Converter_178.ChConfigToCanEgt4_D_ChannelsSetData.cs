/*
 * Decodes raw configuration buffers into the shared Ajuste settings and into InSensor objects:
 * input channel configuration and linearization tables, dashboard interface settings and dash item
 * pages, and the CAN settings block. Each parser keeps a local bufferIdx, and ToShort, ToUShort
 * and SubArrayFromRefIdx advance it by reference, so fields are read strictly in the order the
 * statements appear. Composite parsers such as InterfaceSetData and CanSettingsSetData cut
 * fixed-size slices and hand them to per-section parsers, which restart at index 0 on their own
 * slice. Flag words are expanded into a BitArray, and individual bit positions are copied to
 * boolean properties. Small multi-bit fields are reassembled into integers and mapped to enums
 * through TryParseEnum.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_178 : IConverter
    {

        #region Inputs

        /// <summary>
        /// Decodes the input channel's configuration word from the bit array returned by
        /// BitMisc.ToReverseBitArray. At least 16 bits are required; otherwise an
        /// InvalidOperationException is thrown before any property changes. Only bits 0 to 10 are
        /// read.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {            
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] value = new byte[1] { 0 };
            // BitArray.CopyTo places element 0 in the lowest bit of the byte, so bits[1] carries
            // weight 1 and bits[0] weight 2. For example, bits[0]=true and bits[1]=false give
            // ChMode code 2.
            new BitArray(new bool[] { bits[1], bits[0] }).CopyTo(value, 0);
            inSensor.ChConfig.ChMode = ((int)value[0]).TryParseEnum(inSensor.ChConfig.ChMode);

            inSensor.ChConfig.LineaTableEnabled = bits[2];

            // The byte is cleared before reuse so the second field starts from zero.
            value[0] = 0;
            // Same two-bit scheme for ChOffSet: bits[4] carries weight 1 and bits[3] weight 2.
            new BitArray(new bool[] { bits[4], bits[3] }).CopyTo(value, 0);
            inSensor.ChConfig.ChOffSet = ((int)value[0]).TryParseEnum(inSensor.ChConfig.ChOffSet);

            inSensor.ChConfig.MaxMinEnabled = bits[5];
            inSensor.ChConfig.PercentMode = bits[6];
            inSensor.ChConfig.PuSel = bits[7];
            inSensor.ChConfig.DigitalInverted = bits[8];
            inSensor.ChConfig.DigitalFilter_EN = bits[9];
            inSensor.ChConfig.Calibrated = bits[10];

            
        }

        /// <summary>
        /// Rebuilds the sensor's linearization table. It is cleared first so a repeated load
        /// replaces the entries instead of appending to them.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            inSensor.LineaTable.Tabela.Clear();

            int bufferIdx = 0;

            // The buffer holds all IN_SENSOR_SIZE unsigned breakpoints first, then the same number
            // of signed values. The first loop collects the breakpoints so the second loop can
            // pair them by position. If the size were 3, the layout would be id0 id1 id2 v0 v1 v2,
            // yielding the pairs (id0,v0), (id1,v1) and (id2,v2).
            List<double> ids = new List<double>();
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                ids.Add(Convert.ToDouble(buffer.ToUShort(ref bufferIdx)));
            }
            
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // bufferIdx continues from where the first loop stopped, so value i lines up with
                // ids[i].
                InSensorLineaItem tabela = new InSensorLineaItem(ids[i], buffer.ToShort(ref bufferIdx)); ;
                inSensor.LineaTable.Tabela.Add(tabela);
            }

            
        }

        #endregion

        #region Interface
        /// <summary>
        /// Parses the interface block into Ajuste.Interface in a fixed sequence: a 4-byte flag
        /// word, the scalar settings, one fixed-size slice per main dash item, then the remaining
        /// scalars. Every read advances the shared bufferIdx, so inserting or reordering a
        /// statement shifts all following fields.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int bufferIdx = 0;
                // The first four bytes are the flag word; InterfaceFlags_SetData needs at least 32
                // bits from them.
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 4));
                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref bufferIdx);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref bufferIdx);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref bufferIdx);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref bufferIdx);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref bufferIdx);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref bufferIdx);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref bufferIdx);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref bufferIdx);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref bufferIdx);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref bufferIdx);
                
                // The number of dash items read comes from the length of the existing DashItems
                // array, not from the buffer, so that array must already be allocated. Dash_Qtty,
                // read later, does not affect this loop.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref bufferIdx, InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref bufferIdx);                

                // The 4-byte unit text is converted to a string and its null characters are
                // removed, so a shorter unit padded with zero bytes comes out without trailing
                // nulls.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref bufferIdx, 4).ToArray()).Replace("\0",""); ;
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref bufferIdx);
                Ajuste.Interface.UnitFlow = buffer.ToShort(ref bufferIdx);
                Ajuste.Interface.UnitCapacity = buffer.ToShort(ref bufferIdx);
                Ajuste.Interface.UnitPower = buffer.ToShort(ref bufferIdx);
                Ajuste.Interface.UnitTorque = buffer.ToShort(ref bufferIdx);
                Ajuste.Interface.UnitConsumption = buffer.ToShort(ref bufferIdx);
                Ajuste.Interface.UnitDensity = buffer.ToShort(ref bufferIdx);                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fills one dash item from its own SIZE_BYTES slice, starting at index 0 of that slice, so
        /// the reads here never move the parent buffer's position.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int bufferIdx = 0;
            interfaceDashItem.Row = buffer.ToShort(ref bufferIdx);
            interfaceDashItem.Column = buffer.ToShort(ref bufferIdx);
            // ComponentType, DashItem and AlarmType are read as unsigned values and cast to int
            // before the enum lookup.
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(interfaceDashItem.DashItem);
            // This value is read and not stored; the read keeps ExibMin and the later fields at
            // their correct positions.
            buffer.ToShort(ref bufferIdx);
            interfaceDashItem.ExibMin = buffer.ToShort(ref bufferIdx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref bufferIdx);

            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref bufferIdx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref bufferIdx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref bufferIdx);            
        }

        /// <summary>
        /// Decodes the 32-bit interface flag word into InterfaceFlags. Bits 2, 3 and 23 upward are
        /// not read. Single-bit flags map directly, and multi-bit fields list the higher index
        /// first so it lands in the lowest bit of the result.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] value = new byte[1] { 0 };
            new BitArray(new bool[] { bits[1], bits[0] }).CopyTo(value, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)value[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BuzzerMode);
            Ajuste.Interface.InterfaceFlags.WizardExec = bits[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bits[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = bits[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bits[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bits[8];

            value[0] = 0;
            // Three-bit field: bits[11] carries weight 1, bits[10] weight 2 and bits[9] weight 4.
            // For example, bits 9 and 11 set give BackLightMode code 5.
            new BitArray(new bool[] { bits[11], bits[10], bits[9] }).CopyTo(value, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)value[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BackLightMode);

            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bits[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bits[13];

            // BitsToInt builds the drag game mode from bits 14 to 16, using the same descending
            // index list as the other multi-bit fields.
            Ajuste.Interface.InterfaceFlags.DragGame_Mode = BitMisc.BitsToInt(new bool[] { bits[16], bits[15], bits[14] }).TryParseEnum(Ajuste.Interface.InterfaceFlags.DragGame_Mode);
            Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = bits[17];

            Ajuste.Interface.InterfaceFlags.Dash_MainBar = bits[18];

            Ajuste.Interface.InterfaceFlags.Dash_ScrOnRecharge = bits[19];
            // Two-bit index from bits 20 and 21, stored as a plain int without an enum mapping.
            Ajuste.Interface.InterfaceFlags.Dash_ScrOnRechargeIdx = BitMisc.BitsToInt(new bool[] { bits[21], bits[20] });
            Ajuste.Interface.InterfaceFlags.Dash_LockOnCharge = bits[22];

            
        }

        /// <summary>
        /// Fills the first secondary dash page with consecutive SIZE_BYTES slices, one per element
        /// of the existing array. The buffer must therefore hold Length times SIZE_BYTES bytes.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int bufferIdx = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref bufferIdx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same layout as DashSecondary_1_SetData, writing to the second secondary page.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int bufferIdx = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref bufferIdx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same layout again, writing to the third secondary page.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int bufferIdx = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref bufferIdx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region CanSettings

        /// <summary>
        /// Splits the CAN settings buffer into sections in a fixed order. The slice sizes put
        /// CanFlags at bytes 0-1, CanAlarmFlags at 2-3, CanDataID_EN at 4-131, the two
        /// eight-channel EGT blocks at 132-163, KeyPad 8 at 164-179 and CanGMLan_EN at 180-307.
        /// CanOemVehicle starts at byte 308, and every later section follows from the shared index.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int bufferIdx = 0;
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 2));
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 128));
                CanEgt8_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 16));
                CanEgt8_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 16));

                CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 16));

                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 128));

                Ajuste.CanConfig.CanOemVehicle = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanOemVehicle);

                CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 8));
                CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 10));
                CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 16));

                // Four four-channel EGT blocks of 8 bytes each follow the keypad sections and are
                // read in the order A, B, C, D.
                CanEgt4_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 8));
                CanEgt4_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 8));
                CanEgt4_C_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 8));
                CanEgt4_D_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 8));

                Ajuste.CanConfig.CAN_A_EV_Baudrate = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CAN_A_EV_Baudrate);
                Ajuste.CanConfig.CAN_B_EV_Baudrate = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CAN_B_EV_Baudrate);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes the two-byte CAN flag word. Bits 0 and 8 are not read. Bits 1-7 describe CAN B
        /// and bits 9-15 describe CAN A, each with four flags followed by a three-bit mode.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {      
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanFlags.CAN_B_EV_Broadcast_EN = bits[1];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = bits[2];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bits[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = bits[4];

            byte[] value = new byte[1] { 0 };
            // bits[7] carries weight 1, bits[6] weight 2 and bits[5] weight 4. For example, bits 5
            // and 6 set with bit 7 clear give CAN_B_Mode code 6.
            new BitArray(new bool[] { bits[7], bits[6], bits[5] }).CopyTo(value, 0);            
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)value[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_B_Mode);
                        
            Ajuste.CanConfig.CanFlags.CAN_A_EV_Broadcast_EN = bits[9];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = bits[10];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bits[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = bits[12];

            value[0] = 0;
            // Same three-bit scheme for CAN_A_Mode, using bits 13 to 15.
            new BitArray(new bool[] { bits[15], bits[14], bits[13] }).CopyTo(value, 0);            
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)value[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        /// <summary>
        /// Unlike the flag words, this uses the plain BitArray constructor, so bit i is bit (i mod
        /// 8) of byte (i / 8), counted from the least significant bit. The 128-byte slice therefore
        /// yields 1024 enable flags. The slice must provide at least CANDATAID_EN_SIZE bits, and
        /// every bit in the slice is copied by index.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            BitArray bits = new BitArray(buffer.ToArray());
            if (bits.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            for(int i=0; i < bits.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = bits[i];
            }
        }

        /// <summary>
        /// Same bit order and the same CanSettings.CANDATAID_EN_SIZE check as CanDataID_EN_SetData,
        /// filling CanGMLan_EN from its own 128-byte slice.
        /// </summary>
        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            BitArray bits = new BitArray(buffer.ToArray());
            if (bits.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (int i = 0; i < bits.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = bits[i];
            }
        }

        /// <summary>
        /// Requires a 16-bit word but maps only bits 0 to 4 to alarm flags.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bits[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = bits[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bits[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bits[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bits[4];            
        }

        /// <summary>
        /// Reads eight consecutive unsigned channel codes from the 16-byte slice into
        /// CanEgt_A_Channels, starting with Channel_1.
        /// </summary>
        private void CanEgt8_A_Channels_SetData(ByteArray buffer)
        {
            int bufferIdx = 0;
            
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
                        
        }

        /// <summary>
        /// Same layout as the A block, written to CanEgt_B_Channels.
        /// </summary>
        private void CanEgt8_B_Channels_SetData(ByteArray buffer)
        {
            int bufferIdx = 0;
            
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
            
        }

        /// <summary>
        /// Reads four consecutive channel codes from the 8-byte slice into CanEgt4_A_Channels. The
        /// B, C and D methods below use the same layout for their own blocks.
        /// </summary>
        private void CanEgt4_A_Channels_SetData(ByteArray buffer)
        {
            int bufferIdx = 0;
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4);
        }

        private void CanEgt4_B_Channels_SetData(ByteArray buffer)
        {
            int bufferIdx = 0;
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4);
        }

        private void CanEgt4_C_Channels_SetData(ByteArray buffer)
        {
            int bufferIdx = 0;
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4);
        }

        /// <summary>
        /// Last of the four-channel blocks. Its slice is the final one handed out before the two
        /// baud rate codes.
        /// </summary>
        private void CanEgt4_D_Channels_SetData(ByteArray buffer)
        {
            int bufferIdx = 0;
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4 = ((int)buffer.ToUShort(ref bufferIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4);
        }

        #endregion

    }
}
