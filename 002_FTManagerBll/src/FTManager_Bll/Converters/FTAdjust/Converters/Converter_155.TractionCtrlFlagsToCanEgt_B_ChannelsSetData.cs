/*
 * Decodes raw byte buffers into the shared Ajuste configuration object and into sensor, output and
 * stage objects passed in by the caller. Fixed-layout records are read in order with an integer
 * cursor passed by ref, which each ToShort, ToUShort, ToInt32 or SubArrayFromRefIdx call moves
 * past what it consumed. A nested section is cut out as a sub-buffer and given to a helper that
 * starts its own cursor at zero. InSensorSetData, InterfaceSetData and CanSettingsSetData call the
 * section helpers this way, so the order of the reads is the wire layout: moving a line shifts
 * every field after it. Flag words are turned into bit arrays, where single bits become booleans
 * and groups of bits are combined into numbers for TryParseEnum. Values are written in place as
 * they are read, so an exception part way through leaves the earlier fields already changed.
 */
using System;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_155 : IConverter
    {
        #region Atributos

        #endregion Atributos

        #region Métodos Auxiliares

        //Funções
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            // The flag numbers used below index the array that ToReverseBitArray returns, not raw
            // byte positions.
            var bits = buffer.ToArray().ToReverseBitArray();

            // At least 64 bits are required, but only bits 0 to 27 are mapped. Because the check
            // comes before any assignment, a short buffer leaves TractionCtrlFlags unchanged.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.TractionCtrlFlags.Enabled = bits[0];
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = new[] { bits[3], bits[2], bits[1] }.BitsToInt().TryParseEnum(Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = bits[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = bits[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = bits[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = bits[7];
            // This two-bit field takes bits 8 and 9, between the single flags of bits 4 to 7 and
            // the three-bit selection field at bits 10 to 12.
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = new[] { bits[9], bits[8] }.BitsToInt().TryParseEnum(Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = new[] { bits[12], bits[11], bits[10] }.BitsToInt().TryParseEnum(Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = bits[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = bits[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = bits[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = bits[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = bits[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = bits[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = bits[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = bits[20];
            Ajuste.Config.TractionCtrlFlags.Control_Mode = new[] { bits[23], bits[22], bits[21] }.BitsToInt().TryParseEnum(Ajuste.Config.TractionCtrlFlags.Control_Mode);
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = bits[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = bits[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = bits[26];
            Ajuste.Config.TractionCtrlFlags.Output_Inv = bits[27];
        }

        /// <summary>
        /// Writes into the flags object the caller passes in, so the same decoder can serve any
        /// generic output.
        /// </summary>
        private void GenericOutput_SetData(GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            // Requires 16 bits and reads bits 0 to 11: one enable bit, three three-bit enum fields
            // and two inversion flags.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            genericOutput.Enabled = bits[0];
            genericOutput.ActivationMode = new[] { bits[3], bits[2], bits[1] }.BitsToInt().TryParseEnum(genericOutput.ActivationMode);
            genericOutput.InputSource = new[] { bits[6], bits[5], bits[4] }.BitsToInt().TryParseEnum(genericOutput.InputSource);
            genericOutput.InputInverted = bits[7];
            genericOutput.OutputMode = new[] { bits[10], bits[9], bits[8] }.BitsToInt().TryParseEnum(genericOutput.OutputMode);
            genericOutput.OutputInverted = bits[11];
        }

        /// <summary>
        /// Layout is a two-byte flag word followed by ten signed shorts. The flag slice is cut
        /// first so the cursor reaches RPM_Lo at offset 2.
        /// </summary>
        private void MechFuelStage_SetData(MechFuelStage mechFuelStage, ByteArray buffer)
        {
            var i = 0;
            MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref i, 2));
            mechFuelStage.RPM_Lo = buffer.ToShort(ref i);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref i);
            // The ignition and T1 to T3 on/off values are stored in hundredths, so a raw 1250
            // becomes 12.5. The RPM limits above are taken unscaled.
            mechFuelStage.Ign_On = buffer.ToShort(ref i) * 0.01;
            mechFuelStage.Ign_Off = buffer.ToShort(ref i) * 0.01;
            mechFuelStage.T1_On = buffer.ToShort(ref i) * 0.01;
            mechFuelStage.T1_Off = buffer.ToShort(ref i) * 0.01;
            mechFuelStage.T2_On = buffer.ToShort(ref i) * 0.01;
            mechFuelStage.T2_Off = buffer.ToShort(ref i) * 0.01;
            mechFuelStage.T3_On = buffer.ToShort(ref i) * 0.01;
            mechFuelStage.T3_Off = buffer.ToShort(ref i) * 0.01;
        }

        private void MechFuelStageFlags_SetData(MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            // Requires 16 bits, but only bits 0, 1 and 2 carry meaning here.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            mechFuelStageFlags.Enabled = bits[0];
            mechFuelStageFlags.Output_Inv = bits[1];
            mechFuelStageFlags.Transbrake_On = bits[2];
        }


        /// <summary>
        /// Layout is two unsigned 16-bit enum codes followed by a 32-bit PWMTimeBase.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                var i = 0;

                // The unsigned value is cast to int before TryParseEnum, the form used for every
                // enum decode in this class.
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref i)).TryParseEnum(outSensor.OutputFunction);
                outSensor.OutputMode = ((int)buffer.ToUShort(ref i)).TryParseEnum(outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref i);
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// Reads one input-sensor record in a fixed order. Three 16-bit words come first, then the
        /// two-byte channel-config word at offset 6, the limits, and the 128-byte linearization
        /// block at offset 12.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                var i = 0;

                inSensor.SensorType = ((int)buffer.ToUShort(ref i)).TryParseEnum(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref i)).TryParseEnum(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref i);

                // The channel-config flags get their own two-byte slice, so ChConfig_SetData
                // indexes bits from zero whatever the record offset.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref i, 2));

                inSensor.Maximum = buffer.ToShort(ref i);
                inSensor.Minimum = buffer.ToShort(ref i);

                // The table is filled from this 128-byte slice alone. LineaTableSize is read only
                // after it and does not limit how many entries are built.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref i, 128));

                inSensor.LineaTableSize = buffer.ToShort(ref i);
                // These two fields are single bytes. The indexer with post-increment moves the
                // cursor by one instead of two.
                inSensor.AvrgPoints = buffer[i++];
                inSensor.DeltaPercentSamples = buffer[i++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref i);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref i);
                inSensor.FreqMult = buffer.ToUShort(ref i);
                inSensor.FreqDiv = buffer.ToUShort(ref i);
                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref i)).TryParseEnum(inSensor.DigitalConfig);
                // The text fields have fixed widths of 3, 21 and 8 bytes. Every NUL character is
                // removed, not only trailing padding, so the strings carry no fill bytes.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref i);
                // The filter frequency and calibration constant are whole numbers converted to
                // double, while Q is stored in hundredths (a raw 70 gives 0.7).
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref i));
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref i));
                inSensor.Vago_01 = buffer.ToUShort(ref i);
                
                // Runs after all fields are read, so a stored zero divider becomes 1 and the
                // property never keeps 0 when this method returns normally.
                if (inSensor.SensorDivider == 0)
                    inSensor.SensorDivider = 1;
            }
            catch (Exception ex)
            { throw ex; }
        }

        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Requires 16 bits. Bits 0 to 10 are used and bits 11 to 15 are not read.
            var bits = buffer.ToArray().ToReverseBitArray();

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            var chModeComposition = new byte[1];
            // A BitArray built from a bool array puts the first element at index 0, and CopyTo
            // into a byte packs index 0 as the least significant bit. So ChMode = bits[1] +
            // 2·bits[0]; with bits[0] set and bits[1] clear, the code is 2.
            var chModeArray = new BitArray(new BitArray(new[] { bits.Get(1), bits.Get(0) }));
            chModeArray.CopyTo(chModeComposition, 0);

            inSensor.ChConfig.ChMode = ((int)chModeComposition[0]).TryParseEnum(inSensor.ChConfig.ChMode);
            inSensor.ChConfig.LineaTableEnabled = bits[2];

            var chOffSetComposition = new byte[1];
            // Same composition for the offset: bits[4] is the low bit and bits[3] the high bit,
            // giving values 0 to 3.
            var chOffSetArray = new BitArray(new[] { bits.Get(4), bits.Get(3) });
            chOffSetArray.CopyTo(chOffSetComposition, 0);

            inSensor.ChConfig.ChOffSet = ((int)chOffSetComposition[0]).TryParseEnum(inSensor.ChConfig.ChOffSet);
            // The remaining flags map one bit each, from bit 5 through bit 10.
            inSensor.ChConfig.MaxMinEnabled = bits[5];
            inSensor.ChConfig.PercentMode = bits[6];
            inSensor.ChConfig.PuSel = bits[7];
            inSensor.ChConfig.DigitalInverted = bits[8];
            inSensor.ChConfig.DigitalFilter_EN = bits[9];
            inSensor.ChConfig.Calibrated = bits[10];
        }

        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // The existing entries are cleared first, so decoding again replaces the table instead
            // of appending to it.
            inSensor.LineaTable.Tabela.Clear();

            var j = 0;
            var values0ToMaxList = new List<double>();
            // First pass: reads IN_SENSOR_SIZE unsigned values, which become the first member of
            // each item.
            for (var k = 0; k < InSensorLineaTable.IN_SENSOR_SIZE; k++)
            {
                values0ToMaxList.Add(Convert.ToDouble(buffer.ToUShort(ref j)));
            }

            // Second pass continues on the same cursor with signed values. Item k pairs
            // first-block value k with second-block value k, so the buffer holds two whole blocks
            // in a row, not interleaved pairs.
            for (var i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                var ftf = new InSensorLineaItem(values0ToMaxList[i], buffer.ToShort(ref j));
                inSensor.LineaTable.Tabela.Add(ftf);
            }
        }

        /// <summary>
        /// Layout: a four-byte flag word, ten 16-bit settings, the primary dash items, then
        /// DemoTime, a four-byte unit text, Dash_Qtty and UnitFlow.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                var i = 0;
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));

                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref i);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref i);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref i);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref i);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref i);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref i);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref i);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref i);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref i);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref i);

                // The item count comes from the length of the existing DashItems array. The buffer
                // must supply Length × InterfaceDashItem.SIZE_BYTES bytes here, and every later
                // offset depends on that length.
                for (var j = 0; j < Ajuste.Interface.DashItems.Length; j++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[j], buffer.SubArrayFromRefIdx(ref i, InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref i);

                // Fixed four-byte text field with all NUL characters removed.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 4).ToArray()).Replace("\0", "");

                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref i);
                Ajuste.Interface.UnitFlow = buffer.ToShort(ref i);
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// Each dash item is decoded from its own slice with a fresh cursor, reading 16-bit fields
        /// in wire order: position, type codes, display range, alarm settings and caution value.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            var i = 0;
            interfaceDashItem.Row = buffer.ToShort(ref i);
            interfaceDashItem.Column = buffer.ToShort(ref i);
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref i)).TryParseEnum(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref i)).TryParseEnum(interfaceDashItem.DashItem);

            var exibMinMax = (int)buffer.ToShort(ref i);

            interfaceDashItem.ExibMin = buffer.ToShort(ref i);
            interfaceDashItem.ExibMax = buffer.ToShort(ref i);
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref i)).TryParseEnum(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref i);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref i);
            interfaceDashItem.CautionValue = buffer.ToShort(ref i);
        }

        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            // Requires 32 bits and maps bits 0, 1 and 4 to 13. Bits 2, 3 and 14 upward are not
            // read here.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            var buzzerComposition = new byte[1];
            // BuzzerMode = bits[1] + 2·bits[0], following the same BitArray-to-byte packing as the
            // channel mode.
            var buzzerArray = new BitArray(new BitArray(new[] { bits.Get(1), bits.Get(0) }));
            buzzerArray.CopyTo(buzzerComposition, 0);

            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)buzzerComposition[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BuzzerMode);

            Ajuste.Interface.InterfaceFlags.WizardExec = bits[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bits[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = bits[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bits[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bits[8];

            var backLightComposition = new byte[1];
            // BackLightMode = bits[11] + 2·bits[10] + 4·bits[9]; with only bit 9 set, the code is
            // 4.
            var backLightArray = new BitArray(new BitArray(new[] { bits.Get(11), bits.Get(10), bits.Get(9) }));
            backLightArray.CopyTo(backLightComposition, 0);

            Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)backLightComposition[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BackLightMode);

            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bits[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bits[13];
        }

        /// <summary>
        /// The secondary dash items lie back to back, one SIZE_BYTES slice per entry of the target
        /// array. The two methods below differ from this one only in which array they fill.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            { 
                var i = 0;

                for (var j = 0; j < Ajuste.Interface.DashItems_Secondary_1.Length; j++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[j], buffer.SubArrayFromRefIdx(ref i, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// Same slicing as DashSecondary_1_SetData, applied to the second secondary array.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                var i = 0;

                for (var j = 0; j < Ajuste.Interface.DashItems_Secondary_2.Length; j++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[j], buffer.SubArrayFromRefIdx(ref i, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// Same slicing again, applied to the third secondary array.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                var i = 0;

                for (var j = 0; j < Ajuste.Interface.DashItems_Secondary_3.Length; j++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[j], buffer.SubArrayFromRefIdx(ref i, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// Byte offsets follow from the slice sizes: flags at 0, alarm flags at 2, data-ID enables
        /// at 4 to 131, EGT A at 132, EGT B at 148, keypad at 164, GM LAN enables at 180 to 307,
        /// and the OEM vehicle code at 308.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                var i = 0;

                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref i, 128));
                CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 16));
                CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 16));
                CanKeyPadChannels_SetData(buffer.SubArrayFromRefIdx(ref i, 16));
                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref i, 128));

                Ajuste.CanConfig.CanOemVehicle = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanOemVehicle);
            }
            catch (Exception ex)
            { throw ex; }
        }

        private void CanFlags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            // Requires 16 bits. The A-side fields mirror the B side eight bits higher (3↔11, 4↔12,
            // 5–7↔13–15), and bits 0 to 2 and 8 to 10 are not read.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            //CAN_B_Broadcast_EN
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bits[3];

            //CAN_B_EN
            Ajuste.CanConfig.CanFlags.CAN_B_EN = bits[4];

            //CAN_B_Mode
            var canBModeComposition = new byte[1];
            // CAN_B_Mode = bits[7] + 2·bits[6] + 4·bits[5]; with only bit 6 set, the mode code is
            // 2.
            var canBModeArray = new BitArray(new BitArray(new[] { bits.Get(7), bits.Get(6), bits.Get(5) }));
            canBModeArray.CopyTo(canBModeComposition, 0);

            Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)canBModeComposition[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_B_Mode);
            
            //CAN_A_Broadcast
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bits[11];

            //CAN_A_EN
            Ajuste.CanConfig.CanFlags.CAN_A_EN = bits[12];

            //CAN_A_Mode
            var canAModeComposition = new byte[1];
            // Same three-bit packing for the A side, with bits[15] as the low bit.
            var canAModeArray = new BitArray(new BitArray(new[] { bits.Get(15), bits.Get(14), bits.Get(13) }));
            canAModeArray.CopyTo(canAModeComposition, 0);

            Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)canAModeComposition[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            // Uses a plain BitArray instead of ToReverseBitArray, so entry k is bit k mod 8 of
            // byte k / 8, counted from the least significant bit; a first byte with only its
            // lowest bit set enables entry 0.
            var bits = new BitArray(buffer.ToArray());

            if (bits.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The loop covers every bit in the buffer, not just CANDATAID_EN_SIZE. The 128-byte
            // slice gives 1024 bits, so the target array must have at least that many entries.
            for (var i = 0; i < bits.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = bits[i];
            }
        }

        /// <summary>
        /// Same bit order and copy loop as CanDataID_EN_SetData, and also checked against
        /// CANDATAID_EN_SIZE.
        /// </summary>
        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            var bits = new BitArray(buffer.ToArray());

            if (bits.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (var i = 0; i < bits.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = bits[i];
            }
        }

        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            var bits = buffer.ToArray().ToReverseBitArray();

            // Requires 16 bits, but only bits 0 to 4 are mapped to alarm flags.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bits[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = bits[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bits[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bits[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bits[4];
        }

        /// <summary>
        /// The 16-byte slice holds eight unsigned 16-bit channel codes, channel 1 first, each cast
        /// to int for TryParseEnum.
        /// </summary>
        private void CanEgt_A_Channels_SetData(ByteArray buffer)
        {
            var i = 0;

            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same eight-code layout as the A channels, written to the B-channel object.
        /// </summary>
        private void CanEgt_B_Channels_SetData(ByteArray buffer)
        {
            var i = 0;

            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }
        #endregion Métodos Auxiliares
    }
}
