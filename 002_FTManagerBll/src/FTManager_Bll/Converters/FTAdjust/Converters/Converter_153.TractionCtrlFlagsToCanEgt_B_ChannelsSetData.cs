/*
 * Decodes fixed-layout binary blocks into the shared Ajuste configuration model or into the sensor
 * and dash-item objects passed in, and returns nothing. Flag words are turned into BitArrays whose
 * single bits fill booleans and whose small bit groups become enum values. Records are read field
 * by field through a cursor n passed by ref, so statement order is the byte layout. Nested blocks
 * are cut into fixed-size slices with SubArrayFromRefIdx and handed to helper readers that start
 * their own cursor at 0. Every enum read goes through TryParseEnum, which is also given the
 * property's current value.
 */
#region Required namespaces

using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.GenericOutputFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.TractionCtrlFlagsType;
using static FTManager_Bll.FTAdjust.IOSensors.IN.ChConfigFlagsType;
using static FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor;
using static FTManager_Bll.FTAdjust.Interface.InterfaceDashItem;

#endregion Required namespaces

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_153 : IConverter
    {

        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            // The flag bits are read from the array built by BitMisc.ToReverseBitArray, so the bit
            // numbers below follow that helper's ordering, not the bit order of the raw bytes.
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The flags block must give at least 64 bits, or the method throws before any property
            // is changed. Only bits 0 to 27 are read after that.
            if (ba.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.TractionCtrlFlags.Enabled = ba[0];

            // Activation_Mode is a 3-bit field in bits 1 to 3, listed highest index first. How the
            // three bits are weighted is up to BitMisc.BitsToInt.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = BitMisc.BitsToInt(new bool[] { ba[3], ba[2], ba[1] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = ba[4];

            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = ba[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = ba[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = ba[7];

            // A 2-bit field in bits 8 and 9. Bit 10 begins Selection_Mode, so the two groups are
            // adjacent and share no bit.
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = BitMisc.BitsToInt(new bool[] { ba[9], ba[8] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Initialization_Mode);

            Ajuste.Config.TractionCtrlFlags.Selection_Mode = BitMisc.BitsToInt(new bool[] { ba[12], ba[11], ba[10] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Selection_Mode);

            // Bits 13 to 20 are one inversion flag each for tables 1 to 6 and for the up and down
            // inputs.
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = ba[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = ba[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = ba[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = ba[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = ba[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = ba[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = ba[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = ba[20];

            // Control_Mode takes bits 21 to 23. The actuator flags then follow one bit each from
            // bit 24.
            Ajuste.Config.TractionCtrlFlags.Control_Mode = BitMisc.BitsToInt(new bool[] { ba[23], ba[22], ba[21] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Control_Mode);

            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = ba[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = ba[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = ba[26];
            Ajuste.Config.TractionCtrlFlags.Output_Inv = ba[27];
        }

        /// <summary>
        /// The same layout serves any GenericOutputFlagsType instance, and the results are written
        /// into the object passed in.
        /// </summary>
        private void GenericOutput_SetData(GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Requires at least 16 bits. Bits 12 and above are not read.
            if (ba.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            genericOutput.Enabled = ba[0];

            // ActivationMode, InputSource and OutputMode are three 3-bit fields at bits 1–3, 4–6
            // and 8–10. Each is listed highest index first. Inversion flags sit in the gaps at
            // bits 7 and 11.
            genericOutput.ActivationMode = BitMisc.BitsToInt(new bool[] { ba[3], ba[2], ba[1] }).TryParseEnum(genericOutput.ActivationMode);
            genericOutput.InputSource = BitMisc.BitsToInt(new bool[] { ba[6], ba[5], ba[4] }).TryParseEnum(genericOutput.InputSource);

            genericOutput.InputInverted = ba[7];

            genericOutput.OutputMode = BitMisc.BitsToInt(new bool[] { ba[10], ba[9], ba[8] }).TryParseEnum(genericOutput.OutputMode);

            genericOutput.OutputInverted = ba[11];
        }

        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                // The cursor starts at 0 because the caller hands over a buffer that begins at
                // this record.
                int n = 0;

                // Two 16-bit enum codes come before a 32-bit PWM time base. Reordering these reads
                // would shift every field after them.
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref n)).TryParseEnum(outSensor.OutputFunction);
                outSensor.OutputMode = ((int)buffer.ToUShort(ref n)).TryParseEnum(outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref n);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                // Every read below continues from n, so the order of these statements is the
                // record layout.
                int n = 0;

                inSensor.SensorType = ((int)buffer.ToUShort(ref n)).TryParseEnum(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref n)).TryParseEnum(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref n);

                // A 2-byte slice holds the channel configuration bits, which are decoded by
                // ChConfig_SetData. n moves past those 2 bytes whatever that method reads.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref n, 2));

                inSensor.Maximum = buffer.ToShort(ref n);
                inSensor.Minimum = buffer.ToShort(ref n);

                // The linearisation table takes a fixed 128-byte slice. The table size field after
                // it is therefore always read at the same place, even when fewer points are in
                // use.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref n, 128));

                inSensor.LineaTableSize = buffer.ToShort(ref n);
                // AvrgPoints and DeltaPercentSamples are single bytes taken directly with n++.
                inSensor.AvrgPoints = buffer[n++];
                inSensor.DeltaPercentSamples = buffer[n++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref n);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref n);
                inSensor.DigitalFrequency = buffer.ToUInt32(ref n);
                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref n)).TryParseEnum(inSensor.DigitalConfig);

                // The unit, description and short description are fixed-width text fields of 3, 21
                // and 8 bytes. Replace strips every NUL, not only trailing padding, so "km\0"
                // becomes "km".
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref n, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref n, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref n, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref n);

                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref n));
                // The Q factor is stored in hundredths, so a raw value of 150 becomes 1.5. The
                // cutoff and calibration constant are used unscaled.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref n)) * 0.01;

                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref n));

                inSensor.Vago_01 = buffer.ToUShort(ref n);
                // This runs after all reads, so a raw divider of 0 is stored as 1. The divider
                // property never keeps 0 after a successful load.
                if (inSensor.SensorDivider == 0) inSensor.SensorDivider = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Only the first 11 bits of the 2-byte slice carry settings.
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (ba.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] chModeValue = new byte[1];
            // new BitArray(bool[]) puts element 0 in the least significant bit, and CopyTo packs
            // it into a byte. So ba[1] weighs 1 and ba[0] weighs 2. For example, ba[0]=true and
            // ba[1]=false give 2.
            BitArray chModeBits = new BitArray(new bool[] { ba.Get(1), ba.Get(0) });

            chModeBits.CopyTo(chModeValue, 0);

            //'VELOCIDADE DE AMOSTRAGEM' (2 bits)
            inSensor.ChConfig.ChMode = ((int)chModeValue[0]).TryParseEnum(inSensor.ChConfig.ChMode);

            //'DIMENSIONAMENTO DE TABELA DO CANAL' (1 bit)
            inSensor.ChConfig.LineaTableEnabled = ba[2];

            byte[] chOffSetValue = new byte[1];
            // Uses the same packing as the mode above, with ba[4] weighing 1 and ba[3] weighing 2.
            // Bit 3 set and bit 4 clear gives 2.
            BitArray chOffSetBits = new BitArray(new bool[] { ba.Get(4), ba.Get(3) });

            chOffSetBits.CopyTo(chOffSetValue, 0);

            //'OFFSET' (2 bits)
            inSensor.ChConfig.ChOffSet = ((int)chOffSetValue[0]).TryParseEnum(inSensor.ChConfig.ChOffSet);

            //'MAX/MIN'/ 1 bit)
            inSensor.ChConfig.MaxMinEnabled = ba[5];

            //'PERCENTUAL' (1 bit)
            inSensor.ChConfig.PercentMode = ba[6];

            //'CONFIGURAÇÃO DO VALOR DE PULLUP' (1 bit)
            inSensor.ChConfig.PuSel = ba[7];

            //'SINAL DIGITAL INVERTIDO' (1 bit)
            inSensor.ChConfig.DigitalInverted = ba[8];

            //'FILTRO DIGITAL ATIVADO' (1 bit)
            inSensor.ChConfig.DigitalFilter_EN = ba[9];

            //'CANAL CALIBRADO' (1 bit)
            inSensor.ChConfig.Calibrated = ba[10];
        }

        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // The old points are cleared first, so reloading replaces the table instead of
            // appending to it.
            inSensor.LineaTable.Tabela.Clear();

            int n = 0;

            // The slice stores every X value first and then every Y value. The two arrays are not
            // interleaved, and the second loop pairs X[i] with the i-th Y read.
            List<double> xList = new List<double>();
            for (int x = 0; x < InSensorLineaTable.IN_SENSOR_SIZE; x++)
            {
                // X values are read unsigned.
                xList.Add(Convert.ToDouble(buffer.ToUShort(ref n)));
            }

            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // Y values are read signed, so negative outputs are possible.
                InSensorLineaItem item = new InSensorLineaItem(xList[i], buffer.ToShort(ref n));
                inSensor.LineaTable.Tabela.Add(item);
            }
        }

        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int n = 0;

                // The first 4 bytes of the interface block are the flag word, decoded by
                // InterfaceFlags_SetData.
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 4));

                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref n);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref n);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref n);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref n);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref n);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref n);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref n);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref n);

                Ajuste.Interface.StartScreen = buffer.ToShort(ref n);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref n);

                // The number of dash items read follows the length of the DashItems array, not any
                // count in the buffer. Each item takes exactly SIZE_BYTES, so the bytes after the
                // loop start at a fixed place.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref n, InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref n);
                // The fuel-flow unit is 4 bytes of text with every NUL removed.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref n, 4).ToArray()).Replace("\0", "");
                // Dash_Qtty is read after the items and does not change how many items were
                // decoded above.
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref n);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            // This cursor is local to the item slice, so each item starts at 0 whatever its
            // position in the outer buffer.
            int n = 0;

            interfaceDashItem.Row = buffer.ToShort(ref n);
            interfaceDashItem.Column = buffer.ToShort(ref n);

            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref n)).TryParseEnum(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref n)).TryParseEnum(interfaceDashItem.DashItem);

            // This value is read but not stored on the item. Reading it still moves n past those
            // bytes, so ExibMin and the fields after it land on their own bytes.
            int viewVar = buffer.ToShort(ref n);
            interfaceDashItem.ExibMin = buffer.ToShort(ref n);
            interfaceDashItem.ExibMax = buffer.ToShort(ref n);

            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref n)).TryParseEnum(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref n);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref n);
            interfaceDashItem.CautionValue = buffer.ToShort(ref n);
        }

        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Needs at least 32 bits. Bits 2, 3 and everything from bit 14 on are not read.
            if (ba.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] buzzerModeValue = new byte[1];
            // Packed as in ChConfig_SetData, with ba[1] weighing 1 and ba[0] weighing 2.
            BitArray buzzerModeBits = new BitArray(new bool[] { ba.Get(1), ba.Get(0) });

            buzzerModeBits.CopyTo(buzzerModeValue, 0);

            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)buzzerModeValue[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BuzzerMode);
            Ajuste.Interface.InterfaceFlags.WizardExec = ba[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = ba[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = ba[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = ba[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = ba[8];

            byte[] backLightModeValue = new byte[1];
            // Three bits are packed into one byte here: ba[11] weighs 1, ba[10] weighs 2 and ba[9]
            // weighs 4. For example, bits 9 and 11 set with bit 10 clear give 4+1=5.
            BitArray backLightModeBits = new BitArray(new bool[] { ba.Get(11), ba.Get(10), ba.Get(9) });

            backLightModeBits.CopyTo(backLightModeValue, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)backLightModeValue[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BackLightMode);
            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = ba[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = ba[13];
        }

        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int n = 0;

                // Uses the same per-item slicing as the main dash. The secondary array's length
                // sets how many SIZE_BYTES records are consumed.
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref n, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int n = 0;

                // Same layout as the first secondary dash, written into DashItems_Secondary_2.
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref n, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int n = 0;

                // Same layout again, written into DashItems_Secondary_3.
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref n, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                // The sub-blocks are 2+2+128+16+16+16+128 bytes, so the OEM vehicle code is read
                // at offset 308.
                int n = 0;

                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref n, 2));
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref n, 128));
                // Both EGT slices are 16 bytes, which the eight 16-bit channel reads in each
                // decoder fill exactly.
                CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref n, 16));
                CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref n, 16));
                CanKeyPadChannels_SetData(buffer.SubArrayFromRefIdx(ref n, 16));
                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref n, 128));

                Ajuste.CanConfig.CanOemVehicle = ((int)buffer.ToUShort(ref n)).TryParseEnum(Ajuste.CanConfig.CanOemVehicle);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void CanFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());

            // CAN B uses bits 3 to 7 and CAN A uses bits 11 to 15, the same arrangement eight bits
            // apart. Bits 0–2 and 8–10 are not read.
            if (ba.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = ba[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = ba[4];

            byte[] canBModeValue = new byte[1];
            // ba[7] weighs 1, ba[6] weighs 2 and ba[5] weighs 4, so bits 5 and 7 set give 5.
            BitArray canBModeBits = new BitArray(new bool[] { ba.Get(7), ba.Get(6), ba.Get(5) });

            canBModeBits.CopyTo(canBModeValue, 0);

            Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)canBModeValue[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = ba[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = ba[12];

            byte[] canAModeValue = new byte[1];
            // Mirrors CAN B eight bits higher: ba[15] weighs 1, ba[14] weighs 2 and ba[13] weighs
            // 4.
            BitArray canAModeBits = new BitArray(new bool[] { ba.Get(15), ba.Get(14), ba.Get(13) });

            canAModeBits.CopyTo(canAModeValue, 0);

            Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)canAModeValue[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            // This uses a plain BitArray rather than the reversing helper, so bit i is bit i%8 of
            // byte i/8. For example, index 10 is bit 2 of byte 1.
            BitArray ba = new BitArray(buffer.ToArray());

            if (ba.Count < CanSettings.CANDATAID_EN_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The loop runs over every bit of the slice, writing one enable flag per bit at the
            // matching index.
            for (int i = 0; i < ba.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = ba[i];
            }
        }

        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            BitArray ba = new BitArray(buffer.ToArray());

            // The GM LAN table is checked against the same size constant as the data-ID table, and
            // its bits are indexed the same way.
            if (ba.Count < CanSettings.CANDATAID_EN_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (int i = 0; i < ba.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = ba[i];
            }
        }

        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Only bits 0 to 4 carry alarm flags, though 16 bits are required.
            if (ba.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = ba[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = ba[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = ba[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = ba[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = ba[4];
        }

        private void CanEgt_A_Channels_SetData(ByteArray buffer)
        {
            // Each channel is a 16-bit enum code in order from channel 1 to 8.
            int n = 0;

            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref n)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref n)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref n)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref n)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref n)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref n)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref n)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref n)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        private void CanEgt_B_Channels_SetData(ByteArray buffer)
        {
            // Same layout as the A channels, written into CanEgt_B_Channels.
            int n = 0;

            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref n)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref n)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref n)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref n)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref n)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref n)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref n)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref n)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }
    }
}
