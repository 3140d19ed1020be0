/*
 * Decodes binary configuration buffers into the objects under Ajuste: traction-control flags,
 * generic outputs, mechanical fuel stages, input and output sensors, the interface and dash
 * layout, and CAN settings. Each record parser walks its buffer with a local idxByte that every
 * read advances by ref, and it cuts nested sections out with SubArrayFromRefIdx and hands them to
 * smaller parsers. Flag words go through BitMisc.ToReverseBitArray and are then read bit by bit,
 * with multi-bit fields built from several bits. Enum fields pass through TryParseEnum, which also
 * receives the field's current value. Reads must stay in buffer order, because each offset depends
 * on every read before it.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;
using static FTManager_Bll.FTAdjust.CAN.CanSettings;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.GenericOutputFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.TractionCtrlFlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_154 : IConverter
    {

        /// <summary>
        /// Fills Ajuste.Config.TractionCtrlFlags from a packed flag word. Bits 0–27 are assigned
        /// and any higher bits are ignored.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The guard only rejects buffers that give fewer than 64 bits, and it throws before
            // any field is changed, so a short buffer leaves the previous flags untouched.
            if (bits.Count < 64)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Config.TractionCtrlFlags.Enabled = bits[0];
            // The three-bit mode field sits in bits 1–3 and is handed to BitsToInt with the
            // highest index first. The same pattern decodes Initialization_Mode (bits 8–9),
            // Selection_Mode (10–12) and Control_Mode (21–23).
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = BitMisc.BitsToInt(new[] { bits[3], bits[2], bits[1] }).TryParseEnum<ACT_ActivationModeEnum>(Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = bits[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = bits[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = bits[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = bits[7];
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = BitMisc.BitsToInt(new[] { bits[9], bits[8] }).TryParseEnum<ACT_InitializationModeEnum>(Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = BitMisc.BitsToInt(new[] { bits[12], bits[11], bits[10] }).TryParseEnum<ACT_SelectionModeEnum>(Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = bits[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = bits[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = bits[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = bits[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = bits[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = bits[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = bits[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = bits[20];
            // Bits 24–26 are three separate actuator booleans and are not combined into one value
            // like the mode fields above.
            Ajuste.Config.TractionCtrlFlags.Control_Mode = BitMisc.BitsToInt(new[] { bits[23], bits[22], bits[21] }).TryParseEnum<ACT_ControlModeEnum>(Ajuste.Config.TractionCtrlFlags.Control_Mode);
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = bits[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = bits[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = bits[26];
            Ajuste.Config.TractionCtrlFlags.Output_Inv = bits[27];
        }

        /// <summary>
        /// Writes into the GenericOutputFlagsType passed by the caller, not into Ajuste, so one
        /// routine can serve several output instances. It reads bits 0–11 and needs at least 16
        /// bits.
        /// </summary>
        private void GenericOutput_SetData(GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            genericOutput.Enabled = bits[0];
            genericOutput.ActivationMode = BitMisc.BitsToInt(new[] { bits[3], bits[2], bits[1] }).TryParseEnum<GenOut_ActivationModeEnum>(genericOutput.ActivationMode);
            // The input source uses bits 4–6, placed between the activation mode (1–3) and the
            // input-inversion flag (bit 7).
            genericOutput.InputSource = BitMisc.BitsToInt(new[] { bits[6], bits[5], bits[4] }).TryParseEnum<GenOut_InputSourceEnum>(genericOutput.InputSource);
            genericOutput.InputInverted = bits[7];
            genericOutput.OutputMode = BitMisc.BitsToInt(new[] { bits[10], bits[9], bits[8] }).TryParseEnum<GenOut_OutputModeEnum>(genericOutput.OutputMode);
            genericOutput.OutputInverted = bits[11];
        }

        /// <summary>
        /// Decodes one mechanical fuel stage. A 2-byte flag word comes first, then RPM bounds and
        /// six on/off thresholds, all read in sequence from offset 0.
        /// </summary>
        private void MechFuelStage_SetData(MechFuelStage mechFuelStage, ByteArray buffer)
        {
            int idxByte = 0;

            // SubArrayFromRefIdx moves idxByte past the 2 flag bytes, so the RPM read that follows
            // starts right after them.
            MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref idxByte, 2));
            mechFuelStage.RPM_Lo = buffer.ToShort(ref idxByte);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref idxByte);
            // The six threshold values are stored as hundredths. For example, a raw 1250 becomes
            // 12.5, and a raw -300 becomes -3.0.
            mechFuelStage.Ign_On = buffer.ToShort(ref idxByte) * 0.01;
            mechFuelStage.Ign_Off = buffer.ToShort(ref idxByte) * 0.01;
            mechFuelStage.T1_On = buffer.ToShort(ref idxByte) * 0.01;
            mechFuelStage.T1_Off = buffer.ToShort(ref idxByte) * 0.01;
            mechFuelStage.T2_On = buffer.ToShort(ref idxByte) * 0.01;
            mechFuelStage.T2_Off = buffer.ToShort(ref idxByte) * 0.01;
            mechFuelStage.T3_On = buffer.ToShort(ref idxByte) * 0.01;
            mechFuelStage.T3_Off = buffer.ToShort(ref idxByte) * 0.01;
        }

        /// <summary>
        /// Sets only bits 0–2 (Enabled, Output_Inv, Transbrake_On) on the given flags object, but
        /// still requires at least 16 bits.
        /// </summary>
        private void MechFuelStageFlags_SetData(MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            mechFuelStageFlags.Enabled = bits[0];
            mechFuelStageFlags.Output_Inv = bits[1];
            mechFuelStageFlags.Transbrake_On = bits[2];
        }

        /// <summary>
        /// Reads output function and mode as unsigned values converted to their enums, followed by
        /// the PWM time base. The name argument is not read.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                int idxByte = 0;
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref idxByte)).TryParseEnum<OutSensor.OutputFunctionEnum>(outSensor.OutputFunction);
                outSensor.OutputMode = ((int)buffer.ToUShort(ref idxByte)).TryParseEnum<OutSensor.OutputModeEnum>(outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref idxByte);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Decodes one input sensor record field by field. Its layout includes a 2-byte
        /// channel-config word, a 128-byte linearization table, single-byte fields and fixed-width
        /// text, so any change to field order or widths shifts every later field.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int idxByte = 0;
                inSensor.SensorType = ((int)buffer.ToUShort(ref idxByte)).TryParseEnum<InSensor.SensorTypeEnum>(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref idxByte)).TryParseEnum<InSensor.MeasureTypeEnum>(inSensor.MeasureType);

                inSensor.OffSet = buffer.ToShort(ref idxByte);

                // The channel-config word sits between OffSet and Maximum and is decoded by
                // ChConfig_SetData.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idxByte, 2));

                inSensor.Maximum = buffer.ToShort(ref idxByte);
                inSensor.Minimum = buffer.ToShort(ref idxByte);

                // The 128-byte slice is decoded by LineaTable_SetData. The table length that
                // follows is read separately and does not limit how many points that parser loads.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idxByte, 128));

                inSensor.LineaTableSize = buffer.ToShort(ref idxByte);

                // AvrgPoints and DeltaPercentSamples take one byte each, read by indexing the
                // buffer and advancing idxByte by hand.
                inSensor.AvrgPoints = buffer[idxByte++];

                inSensor.DeltaPercentSamples = buffer[idxByte++];

                inSensor.DigitalTriggerHi = buffer.ToUShort(ref idxByte);

                inSensor.DigitalTriggerLo = buffer.ToUShort(ref idxByte);

                inSensor.FreqMult = buffer.ToUShort(ref idxByte);

                inSensor.FreqDiv = buffer.ToUShort(ref idxByte);

                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref idxByte)).TryParseEnum<InSensor.DigitalConfigEnum>(inSensor.DigitalConfig);

                // Unit, description and short description are fixed-width fields of 3, 21 and 8
                // bytes. Every NUL character is stripped, so padding disappears from the stored
                // text.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idxByte, 3).ToArray()).Replace("\0", "");

                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref idxByte, 21).ToArray()).Replace("\0", "");

                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref idxByte, 8).ToArray()).Replace("\0", "");

                inSensor.SensorDivider = buffer.ToUShort(ref idxByte);

                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref idxByte));

                // The filter Q value is stored as hundredths. For example, a raw 70 becomes 0.7,
                // while Fc and the calibration constant are used unscaled.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref idxByte)) * 0.01;

                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref idxByte));

                inSensor.Vago_01 = buffer.ToUShort(ref idxByte);

                // A divider read as 0 is stored as 1, so after this method SensorDivider is never
                // zero.
                if (inSensor.SensorDivider == 0)
                {
                    inSensor.SensorDivider = 1;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Unpacks the 2-byte channel-config word into inSensor.ChConfig, using bits 0–10. Two-bit
        /// fields are assembled by copying a small BitArray into a byte.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            byte[] chModeBytes = new byte[1];
            // BitArray.CopyTo puts element 0 in the least significant bit, so bits[1] is worth 1
            // and bits[0] is worth 2. For example, bits[0]=true and bits[1]=false give ChMode
            // value 2.
            BitArray chModeBits = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
            chModeBits.CopyTo(chModeBytes, 0);

            inSensor.ChConfig.ChMode = ((int)chModeBytes[0]).TryParseEnum<ChConfigFlagsType.ChModeEnum>(inSensor.ChConfig.ChMode);
            inSensor.ChConfig.LineaTableEnabled = bits[2];

            byte[] chOffsetBytes = new byte[1];
            // The same packing applies to the offset field in bits 3–4, with bits[4] as the low
            // bit and bits[3] as the high bit.
            BitArray chOffsetBits = new BitArray(new bool[] { bits.Get(4), bits.Get(3) });
            chOffsetBits.CopyTo(chOffsetBytes, 0);

            inSensor.ChConfig.ChOffSet = ((int)chOffsetBytes[0]).TryParseEnum<ChConfigFlagsType.ChOffSetEnum>(inSensor.ChConfig.ChOffSet);
            inSensor.ChConfig.MaxMinEnabled = bits[5];
            inSensor.ChConfig.PercentMode = bits[6];
            inSensor.ChConfig.PuSel = bits[7];
            inSensor.ChConfig.DigitalInverted = bits[8];
            inSensor.ChConfig.DigitalFilter_EN = bits[9];
            inSensor.ChConfig.Calibrated = bits[10];
        }

        /// <summary>
        /// Rebuilds inSensor.LineaTable.Tabela from the 128-byte section. All X values are stored
        /// first and all Y values after them.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Clearing first means repeated loads replace the table instead of adding to it.
            inSensor.LineaTable.Tabela.Clear();

            int idxByte = 0;
            // Processa os X primeiro
            var tempForX = new System.Collections.Generic.List<double>();
            // X values are read as unsigned and converted to double. Exactly IN_SENSOR_SIZE values
            // are read, whatever LineaTableSize says.
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                tempForX.Add(Convert.ToDouble(buffer.ToUShort(ref idxByte)));
            }
            // Processa os Y e insere junto com os X correspondentes
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // Item i pairs the i-th X value with the i-th Y value, which is read as signed.
                var item = new InSensorLineaItem(tempForX[i], buffer.ToShort(ref idxByte));
                inSensor.LineaTable.Tabela.Add(item);
            }
        }

        /// <summary>
        /// Loads Ajuste.Interface. A 4-byte flag word comes first, then ten scalar settings, the
        /// main dash items, and the trailing demo, fuel-flow-unit and count fields.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int idxByte = 0;

                // The 4-byte flag slice yields the 32 bits that InterfaceFlags_SetData requires.
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref idxByte, 4));

                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref idxByte);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref idxByte);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref idxByte);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref idxByte);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref idxByte);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref idxByte);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref idxByte);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref idxByte);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref idxByte);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref idxByte);

                // One fixed-size slice of InterfaceDashItem.SIZE_BYTES is read for each existing
                // element, so the buffer must hold exactly DashItems.Length items for the later
                // fields to line up.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref idxByte, InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref idxByte);
                // The fuel-flow unit is a 4-byte fixed-width text field with NULs removed.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idxByte, 4).ToArray()).Replace("\0", "");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref idxByte);
                Ajuste.Interface.UnitFlow = buffer.ToShort(ref idxByte);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Decodes one dash item in place, starting at offset 0 of its own slice.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int idxByte = 0;

            interfaceDashItem.Row = buffer.ToShort(ref idxByte);
            interfaceDashItem.Column = buffer.ToShort(ref idxByte);
            // ComponentType, DashItem and AlarmType are read as unsigned values, while position,
            // display range and alarm thresholds are signed.
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref idxByte)).TryParseEnum<InterfaceDashItem.ComponentTypeEnum>(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref idxByte)).TryParseEnum<InterfaceDashItem.DashItemsEnum>(interfaceDashItem.DashItem);

            // This value is read so that ExibMin and all later fields land at their offsets, and
            // it is not stored on the item.
            var measureType = buffer.ToShort(ref idxByte);

            interfaceDashItem.ExibMin = buffer.ToShort(ref idxByte);

            interfaceDashItem.ExibMax = buffer.ToShort(ref idxByte);

            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref idxByte)).TryParseEnum<InterfaceDashItem.AlarmTypeEnum>(interfaceDashItem.AlarmType);

            interfaceDashItem.AlarmMin = buffer.ToShort(ref idxByte);

            interfaceDashItem.AlarmMax = buffer.ToShort(ref idxByte);

            interfaceDashItem.CautionValue = buffer.ToShort(ref idxByte);
        }

        /// <summary>
        /// Unpacks the interface flag word into Ajuste.Interface.InterfaceFlags and needs at least
        /// 32 bits. Bits 2–3 and anything above 13 are not read.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            byte[] BuzzerModeBytes = new byte[1];
            // Buzzer mode uses bits 0–1 in the same CopyTo packing, with bits[1] as the low bit.
            BitArray BuzzerModeBits = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
            BuzzerModeBits.CopyTo(BuzzerModeBytes, 0);

            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)BuzzerModeBytes[0]).TryParseEnum<InterfaceFlagsType.BuzzerModeEnum>(Ajuste.Interface.InterfaceFlags.BuzzerMode);
            // Bits 4–8 are separate booleans for wizard, TPS calibration, demo and the two
            // "undefined" markers.
            Ajuste.Interface.InterfaceFlags.WizardExec = bits[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bits[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = bits[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bits[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bits[8];

            byte[] BackLightModeBytes = new byte[1];
            // The backlight mode is three bits: bits[11] is worth 1, bits[10] worth 2 and bits[9]
            // worth 4. For example, only bits[9] set gives 4.
            BitArray BackLightModeBits = new BitArray(new bool[] { bits.Get(11), bits.Get(10), bits.Get(9) });
            BackLightModeBits.CopyTo(BackLightModeBytes, 0);

            Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)BackLightModeBytes[0]).TryParseEnum<InterfaceFlagsType.BackLightModeEnum>(Ajuste.Interface.InterfaceFlags.BackLightMode);
            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bits[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bits[13];
        }

        /// <summary>
        /// Fills every item of secondary dash 1 from consecutive SIZE_BYTES slices, reusing
        /// DashItem_SetData. The buffer must hold one slice per array element.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int idxByte = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref idxByte, InterfaceDashItem.SIZE_BYTES));

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same layout as secondary dash 1, applied to DashItems_Secondary_2.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int idxByte = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref idxByte, InterfaceDashItem.SIZE_BYTES));

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same layout again, applied to DashItems_Secondary_3.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int idxByte = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref idxByte, InterfaceDashItem.SIZE_BYTES));

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Loads Ajuste.CanConfig from consecutive sections: flags (2 bytes), alarm flags (2),
        /// data-ID enables (128), EGT A and B channel maps (16 each), keypad channels (16), GMLan
        /// enables (128), then the OEM vehicle value.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int idxByte = 0;

                // Each sub-parser gets only its own slice, so a length check failing inside one
                // stops the whole load through the rethrow.
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref idxByte, 2));

                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref idxByte, 2));

                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref idxByte, 128));

                CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref idxByte, 16));

                CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref idxByte, 16));

                CanKeyPadChannels_SetData(buffer.SubArrayFromRefIdx(ref idxByte, 16));

                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref idxByte, 128));

                // The OEM vehicle value is read right after the last 128-byte section and is the
                // only field read directly from this buffer.
                Ajuste.CanConfig.CanOemVehicle = ((int)buffer.ToUShort(ref idxByte)).TryParseEnum<CanOemVehicleEnum>(Ajuste.CanConfig.CanOemVehicle);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// CAN bus B settings occupy bits 3–7 and bus A bits 11–15, in the same arrangement shifted
        /// by 8. Bits 0–2 and 8–10 are not read.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bits[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = bits[4];

            byte[] modeBytes = new byte[1];
            // The mode field has bits[7] as the low bit and bits[5] as the high bit. For example,
            // bits[5] set alone gives 4, and bits[7] set alone gives 1.
            BitArray modeBits = new BitArray(new bool[] { bits.Get(7), bits.Get(6), bits.Get(5) });
            modeBits.CopyTo(modeBytes, 0);

            Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)modeBytes[0]).TryParseEnum<CanOperationModeEnum>(Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            // Bus A repeats the bus B pattern: broadcast at 11, enable at 12, and mode from bits
            // 13–15 with bits[15] as the low bit.
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bits[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = bits[12];

            byte[] modeBytes2 = new byte[1];
            BitArray modeBits2 = new BitArray(new bool[] { bits.Get(15), bits.Get(14), bits.Get(13) });
            modeBits2.CopyTo(modeBytes2, 0);

            Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)modeBytes2[0]).TryParseEnum<CanOperationModeEnum>(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        /// <summary>
        /// Unlike the flag parsers, this one builds the BitArray straight from the bytes. Bit i is
        /// therefore bit i%8, counted from the least significant end, of byte i/8. For example,
        /// byte 0 = 0x01 enables index 0.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            BitArray bits = new BitArray(buffer.ToArray());

            // Only a too-short input is rejected. Every bit present is then copied, so
            // CanDataID_EN must have room for the full bit count of the slice (1024 for the
            // 128-byte slice).
            if (bits.Count < CANDATAID_EN_SIZE)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            for (int i = 0; i < bits.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = bits[i];
            }
        }

        /// <summary>
        /// Same byte-order and length rules as CanDataID_EN_SetData, checked against the same
        /// CANDATAID_EN_SIZE and written into CanGMLan_EN.
        /// </summary>
        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            BitArray bits = new BitArray(buffer.ToArray());

            if (bits.Count < CANDATAID_EN_SIZE)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            for (int i = 0; i < bits.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = bits[i];
            }
        }

        /// <summary>
        /// Sets five alarm-source booleans from bits 0–4 and requires at least 16 bits.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bits[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = bits[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bits[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bits[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bits[4];
        }

        /// <summary>
        /// Reads eight consecutive unsigned values from the 16-byte slice, one for each EGT A
        /// channel, each converted to a sensor measure type.
        /// </summary>
        private void CanEgt_A_Channels_SetData(ByteArray buffer)
        {
            int idxByte = 0;

            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref idxByte)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref idxByte)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref idxByte)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref idxByte)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref idxByte)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref idxByte)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref idxByte)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref idxByte)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same layout as the EGT A map, written to the EGT B channels.
        /// </summary>
        private void CanEgt_B_Channels_SetData(ByteArray buffer)
        {
            int idxByte = 0;

            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref idxByte)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref idxByte)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref idxByte)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref idxByte)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref idxByte)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref idxByte)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref idxByte)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref idxByte)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }
    }
}
