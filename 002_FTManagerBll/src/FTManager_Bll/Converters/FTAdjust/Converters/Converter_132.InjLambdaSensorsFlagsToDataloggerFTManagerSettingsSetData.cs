/*
 * Decodes byte buffers into the configuration held in Ajuste, one section per method: lambda and
 * wastegate flags, input and output sensors, interface, CAN, sensor flags and datalogger. Section
 * readers keep a local cursor i that every reader advances by ref. They hand fixed-length slices
 * taken with SubArrayFromRefIdx to helper methods, which restart their own cursor at zero. Packed
 * flag words are expanded into BitArray instances and read by index, and multi-bit fields are
 * rebuilt into small integers before enum conversion. The order of the reads is the buffer layout,
 * so moving, adding or removing one read shifts every field after it; values are written as they
 * are read, so a failure partway leaves earlier fields already updated.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_132 : IConverter
    {
        /*
         * Lambda O2
         */
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // The plain BitArray constructor takes bits least significant first within each byte,
            // so index 0 is the lowest bit of the first byte and index 8 is the lowest bit of the
            // second byte; most other flag readers here go through BitMisc.ToReverseBitArray
            // instead.
            var b1 = new BitArray(buffer.ToArray());
            // The check runs after the conversion, so any buffer shorter than four bytes throws
            // here; only indices 0 to 18 are then read into the cylinder, bank and exhaust flags.
            if (b1.Count < 32) { throw new InvalidOperationException("Buffer de tamanho inválido."); }
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = b1[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = b1[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = b1[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = b1[3];

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = b1[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = b1[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = b1[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = b1[7];

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = b1[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = b1[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = b1[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = b1[11];

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = b1[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = b1[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = b1[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = b1[15];

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = b1[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = b1[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = b1[18];
        }

        /*
         * WSTGT FLAGS
         */
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            // Indices here are positions in the array returned by BitMisc.ToReverseBitArray, not
            // in the plain BitArray layout used for the lambda and CAN data ID flags; keep the two
            // conventions apart when adding or moving fields.
            var b1 = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (b1.Count < 32) { throw new InvalidOperationException("Buffer de tamanho inválido."); }
            Ajuste.Config.WstgtFlags.Enabled = b1.Get(0);

            var modeValue = new byte[1];
            // The bool array becomes a BitArray whose element 0 is b1[3], and CopyTo packs element
            // 0 into the lowest bit of the byte, so b1[1] is the most significant bit of the
            // three-bit mode. Example: b1[1]=true, b1[2]=false, b1[3]=true gives 1 + 4 = 5.
            var modeBits = new BitArray(new[] { b1.Get(3), b1.Get(2), b1.Get(1) });
            modeBits.CopyTo(modeValue, 0);
            Ajuste.Config.WstgtFlags.Mode = ((int)modeValue[0]).TryParseEnum<WstgtFlagsType.WastegateCtrlModeEnum>(Ajuste.Config.WstgtFlags.Mode);

            Ajuste.Config.WstgtFlags.MinTPS_En = b1.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = b1.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = b1.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = b1.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = b1.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = b1.Get(9);

            var systemPressureValue = new byte[1];
            // Two-bit fields use the same packing with the higher index as the low bit:
            // b1[10]=true, b1[11]=false gives 2. ValveType and ValveSpeed below follow the same
            // pattern over bits 12-13 and 14-15.
            var systemPressureBits = new BitArray(new[] { b1.Get(11), b1.Get(10) });
            systemPressureBits.CopyTo(systemPressureValue, 0);
            Ajuste.Config.WstgtFlags.SystemPressure = ((int)systemPressureValue[0]).TryParseEnum<WstgtFlagsType.SystemPressureEnum>(Ajuste.Config.WstgtFlags.SystemPressure);

            var valveTypeValue = new byte[1];
            var valveTypeBits = new BitArray(new[] { b1.Get(13), b1.Get(12) });
            valveTypeBits.CopyTo(valveTypeValue, 0);
            Ajuste.Config.WstgtFlags.ValveType = ((int)valveTypeValue[0]).TryParseEnum<WstgtFlagsType.ValveTypeEnum>(Ajuste.Config.WstgtFlags.ValveType);

            var valveSpeedValue = new byte[1];
            var valveSpeedBits = new BitArray(new[] { b1.Get(15), b1.Get(14) });
            valveSpeedBits.CopyTo(valveSpeedValue, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = ((int)valveSpeedValue[0]).TryParseEnum<WstgtFlagsType.ValveSpeedEnum>(Ajuste.Config.WstgtFlags.ValveSpeed);

            var controlReactionValue = new byte[1];
            // Bits 16 to 19 give a value from 0 to 15, with bit 16 the most significant; for
            // example only b1[16] and b1[19] set yields 8 + 1 = 9. This value is stored as a plain
            // number with no enum conversion.
            var controlReactionBits = new BitArray(new[] { b1.Get(19), b1.Get(18), b1.Get(17), b1.Get(16) });
            controlReactionBits.CopyTo(controlReactionValue, 0);
            Ajuste.Config.WstgtFlags.ControlReaction = controlReactionValue[0];

            // A single bit becomes enum value 1 when set and 0 when clear, cast directly rather
            // than passed through TryParseEnum.
            Ajuste.Config.WstgtFlags.ControlType = (WstgtFlagsType.ControlTypeEnum)(b1.Get(20) ? 0x01 : 0x00);
        }

        /*
         * CONFIGURAÇÕES DE OUTPUT SENSORS
         */
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                // The output sensor record is read in the order output function, output mode, PWM
                // time base, each continuing where the previous read left the cursor; outSensor is
                // updated in place.
                int i = 0;

                //OUTPUT_FUNCTION
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref i)).TryParseEnum<OutSensor.OutputFunctionEnum>(outSensor.OutputFunction);

                //OUTPUT_MODE
                outSensor.OutputMode = ((int)buffer.ToUShort(ref i)).TryParseEnum<OutSensor.OutputModeEnum>(outSensor.OutputMode);

                //PWM_TIME_BASE    
                outSensor.PWMTimeBase = buffer.ToInt32(ref i);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /*
         * CONFIGURAÇÕES DE INPUT SENSORS
         */
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                // One cursor walks the whole input sensor record. The nested blocks are fixed
                // slices of 2 bytes (channel config) and 128 bytes (LineaTable), so those lengths,
                // not what the helpers read, decide how far the record cursor moves. The unit,
                // description and short description are fixed slices of 3, 21 and 8 bytes with
                // every NUL character removed, wherever it sits. DigFilterQ is the signed raw
                // value times 0.01, so raw 70 becomes 0.7, while DigFilterFc and
                // CalibrationConstant are converted to double unscaled.
                int i = 0;

                //SENSOR_TYPE
                inSensor.SensorType = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.SensorTypeEnum>(inSensor.SensorType);

                //MEASURE_TYPE
                inSensor.MeasureType = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(inSensor.MeasureType);

                //OFFSET
                inSensor.OffSet = buffer.ToShort(ref i);

                //CH_CONFIG
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref i, 2));

                //MAXIMUM
                inSensor.Maximum = buffer.ToShort(ref i);

                //MINIMUM
                inSensor.Minimum = buffer.ToShort(ref i);

                //LINEA_TABLE
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref i, 128));

                //LINEA_TABLE_SIZE
                inSensor.LineaTableSize = buffer.ToShort(ref i);

                //AVRG_POINTS
                inSensor.AvrgPoints = buffer[i++];

                //DELTA_PERCENT_SAMPLES
                inSensor.DeltaPercentSamples = buffer[i++];

                //DIGITAL_TRIGGER_HI
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref i);

                //DIGITAL_TRIGGER_LO
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref i);

                //DIGITAL_FREQUENCY
                inSensor.DigitalFrequency = buffer.ToUInt32(ref i);

                //DIGITAL_CONFIG
                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.DigitalConfigEnum>(inSensor.DigitalConfig);

                //UNIT
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 3).ToArray()).Replace("\0", "");

                //DESCRIPTION
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 21).ToArray()).Replace("\0", "");

                //SHORT_DESC
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 8).ToArray()).Replace("\0", "");

                //SENSOR_DIVIDER
                inSensor.SensorDivider = buffer.ToUShort(ref i);

                //DIG_FILTER_FC
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref i));

                //DIG_FILTER_Q
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                //CALIBRATION_CONSTANT
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref i));

                //VAGO_01
                inSensor.Vago_01 = buffer.ToUShort(ref i);

                // Runs after every field has been read, so a divider of 0 in the buffer is stored
                // as 1 and the raw 0 is not kept.
                if (inSensor.SensorDivider == 0) { inSensor.SensorDivider = 1; }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes the 16-bit channel configuration word of an input sensor into inSensor.ChConfig,
        /// using two two-bit fields and single-bit flags at indices 2 and 5 to 10.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            var b1 = BitMisc.ToReverseBitArray(buffer.ToArray());

            // A slice shorter than two bytes fails this check; indices above 10 are not read.
            if (b1.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            var chModeValue = new byte[1];
            // ChMode is a two-bit value with b1[0] as the high bit and b1[1] as the low bit, so
            // b1[0]=true, b1[1]=false gives 2. ChOffSet below uses bits 3 (high) and 4 (low) the
            // same way.
            var chModeBits = new BitArray(new[] { b1.Get(1), b1.Get(0) });
            chModeBits.CopyTo(chModeValue, 0);
            inSensor.ChConfig.ChMode = ((int)chModeValue[0]).TryParseEnum<ChConfigFlagsType.ChModeEnum>(inSensor.ChConfig.ChMode);

            inSensor.ChConfig.LineaTableEnabled = b1[2];

            var chOffSetValue = new byte[1];
            var chOffSetBits = new BitArray(new[] { b1.Get(4), b1.Get(3) });
            chOffSetBits.CopyTo(chOffSetValue, 0);
            inSensor.ChConfig.ChOffSet = ((int)chOffSetValue[0]).TryParseEnum<ChConfigFlagsType.ChOffSetEnum>(inSensor.ChConfig.ChOffSet);

            inSensor.ChConfig.MaxMinEnabled = b1[5];
            inSensor.ChConfig.PercentMode = b1[6];
            inSensor.ChConfig.PuSel = b1[7];
            inSensor.ChConfig.DigitalInverted = b1[8];
            inSensor.ChConfig.DigitalFilter_EN = b1[9];
            inSensor.ChConfig.Calibrated = b1[10];
        }

        /// <summary>
        /// Rebuilds inSensor.LineaTable.Tabela from the 128-byte slice that InSensorSetData passes
        /// in.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // The table is emptied first so a reload replaces the points instead of appending to
            // them; if the second loop stops on an exception, the table keeps only the items
            // already added.
            inSensor.LineaTable.Tabela.Clear();

            int i = 0;
            // The slice holds two consecutive runs of IN_SENSOR_SIZE values: first all unsigned
            // values for the Y axis, then all signed values. They are not interleaved.
            var yAxis = new List<double> { };
            for (int j = 0; j < InSensorLineaTable.IN_SENSOR_SIZE; j++)
            {
                yAxis.Add(Convert.ToDouble(buffer.ToUShort(ref i)));
            }

            for (int j = 0; j < InSensorLineaTable.IN_SENSOR_SIZE; j++)
            {
                // Item j pairs the j-th value of the first run with the j-th value of the second
                // run: item 0 takes the first value of each run, item 1 the second, and so on.
                var inTableItem = new InSensorLineaItem(yAxis[j], buffer.ToShort(ref i));
                inSensor.LineaTable.Tabela.Add(inTableItem);
            }
        }

        /*
         * CONFIGURAÇÕES DE INTERFACE
         */
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                // Interface record order: a 4-byte flags slice, ten signed settings from buzzer
                // volumes to the RPM bar limit, one fixed-size slice per dash item, demo time, and
                // a 4-byte fuel flow unit text with NUL characters removed.
                int i = 0;

                //INTERFACE_FLAGS
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));
                //BUZZER_VOLUME_INTERFACE
                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref i);
                //BUZZER_VOLUME_ALERTAS
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref i);
                //BACK_LIGHT_DAY
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref i);
                //BACK_LIGHT_NIGHT
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref i);
                //UNIT_PRESS
                Ajuste.Interface.UnitPress = buffer.ToShort(ref i);
                //UNIT_TEMP
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref i);
                //UNIT_LAMBDA
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref i);
                //UNIT_SPEED
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref i);
                //START_SCREEN
                Ajuste.Interface.StartScreen = buffer.ToShort(ref i);
                //DASH_RPM_BAR_LIMIT
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref i);

                //DASH_ITEMS
                for (int iDashItem = 0; iDashItem < Ajuste.Interface.DashItems.Length; iDashItem++)
                {
                    // The number of dash items read is the length of the existing DashItems array,
                    // not a count from the buffer, and each existing item is overwritten in place.
                    // Each slice is InterfaceDashItem.SIZE_BYTES long, so the cursor moves by that
                    // amount per item.
                    DashItem_SetData(Ajuste.Interface.DashItems[iDashItem], buffer.SubArrayFromRefIdx(ref i, InterfaceDashItem.SIZE_BYTES));
                }

                //DEMO_TIME
                Ajuste.Interface.DemoTime = buffer.ToShort(ref i);

                //FUEL_FLOW_UNIT
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 4).ToArray()).Replace("\0", "");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fills one dash item from its slice: position, component type, item kind, a multiplier
        /// word, display limits, alarm type, alarm limits and caution value.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            // Each read continues from where the previous one ended, so the fields must stay in
            // this order to match the record.
            int i = 0;

            //ROW
            interfaceDashItem.Row = buffer.ToShort(ref i);
            //COLUMN
            interfaceDashItem.Column = buffer.ToShort(ref i);

            //COMPONENT_TYPE
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref i)).TryParseEnum<InterfaceDashItem.ComponentTypeEnum>(interfaceDashItem.ComponentType);

            //DASH_ITEMS
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref i)).TryParseEnum<InterfaceDashItem.DashItemsEnum>(interfaceDashItem.DashItem);

            //AJUSTE_MULTIPLICADOR
            int ajusteMultiplicador = buffer.ToUShort(ref i);

            //EXIB_MIN
            interfaceDashItem.ExibMin = buffer.ToShort(ref i);
            //EXIB_MAX
            interfaceDashItem.ExibMax = buffer.ToShort(ref i);

            //ALARM_TYPE
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref i)).TryParseEnum<InterfaceDashItem.AlarmTypeEnum>(interfaceDashItem.AlarmType);

            //ALARM_MIN
            interfaceDashItem.AlarmMin = buffer.ToShort(ref i);
            //ALARM_MAX
            interfaceDashItem.AlarmMax = buffer.ToShort(ref i);

            //CAUTION_VALUE
            interfaceDashItem.CautionValue = buffer.ToShort(ref i);
        }

        /// <summary>
        /// Decodes the 4-byte interface flags word into Ajuste.Interface.InterfaceFlags.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            var b1 = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (b1.Count < 32) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            var buzzerModeValue = new byte[1];
            // BuzzerMode uses b1[0] as the high bit and b1[1] as the low bit; both set gives 3.
            var buzzerModeBits = new BitArray(new[] { b1.Get(1), b1.Get(0) });
            buzzerModeBits.CopyTo(buzzerModeValue, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)buzzerModeValue[0]).TryParseEnum<InterfaceFlagsType.BuzzerModeEnum>(Ajuste.Interface.InterfaceFlags.BuzzerMode);

            // Backlight mode is bit 2 mapped to enum 1 or 0; the boolean flags that follow start
            // at bit 4.
            Ajuste.Interface.InterfaceFlags.BackLightMode = (InterfaceFlagsType.BackLightModeEnum)(b1[2] ? 0x01 : 0x00);

            Ajuste.Interface.InterfaceFlags.WizardExec = b1[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = b1[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = b1[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = b1[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = b1[8];
        }

        /*
         * CONFIGURAÇÕES DE CAN BUS
         */
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                // CAN record: a mode word read as a signed short and widened to int, so raw 0xFFFF
                // reaches TryParseEnum as -1. Then come slices of 2, 128, 16 and 16 bytes for
                // alarm flags, data ID enables, and EGT channel groups A and B.
                int i = 0;

                Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)buffer.ToShort(ref i)).TryParseEnum<CanSettings.CanOperationModeEnum>(Ajuste.CanConfig.CanFlags.CAN_A_Mode);

                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));

                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref i, 128));

                CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 16));

                CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 16));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies the CAN data ID enable bits one to one into Ajuste.CanConfig.CanDataID_EN.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            // Plain BitArray, least significant bit first in each byte, so ID bit n lives in byte
            // n / 8 under mask 1 << (n % 8); for example bit 10 is byte 1, mask 0x04.
            var b1 = new BitArray(buffer.ToArray());

            // The check only sets a minimum. The loop copies every bit in the slice, so
            // CanDataID_EN needs room for b1.Count entries, which is 1024 for the 128-byte slice
            // passed by CanSettingsSetData.
            if (b1.Count < CanSettings.CANDATAID_EN_SIZE) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            for (int i = 0; i < b1.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = b1[i];
            }
        }

        /// <summary>
        /// Reads alarm enables from bits 0 to 4 of a 2-byte flag word; a shorter slice throws.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            var b1 = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (b1.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = b1[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = b1[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = b1[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = b1[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = b1[4];
        }

        private void CanEgt_A_Channels_SetData(ByteArray buffer)
        {
            // Eight consecutive words fill Channel_1 to Channel_8 in order, each converted to an
            // input measure type. CanEgt_B_Channels_SetData below does the same for group B.
            int i = 0;

            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        private void CanEgt_B_Channels_SetData(ByteArray buffer)
        {
            int i = 0;

            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /*
         * CONFIGURAÇÕES DOS SENSORES
         */
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                // Two independent 2-byte flag words, lambda first and then EGT, each decoded from
                // bits 0 to 2.
                int i = 0;

                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            var b1 = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (b1.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = b1[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = b1[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = b1[2];
        }

        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            var b1 = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (b1.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = b1[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = b1[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = b1[2];
        }

        /*
         * CONFIGURAÇÕES DO DATALOGGER
         */
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                // Datalogger record: 2-byte flags, RPM start, sample rate, speed start, finish
                // timeout, a skipped word, the configured channel count, then that many channel
                // entries. The timeout is the unsigned raw value times 0.01, so 250 becomes 2.5
                // seconds.
                int i = 0;

                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));

                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref i);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref i)).TryParseEnum<DataloggerSettings.SampleRateEnum>(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref i);

                // OBS: Exibido em segundos no aplicativo. Convertido com precisão de 2 decimais
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref i) * 0.01;

                // Lê a posição que define quantos canais serão lidos...
                var channelCountIndex = i;

                // Pula a quantidade de canais e lê a quantidade efetiva configurada:
                i += 2;

                // The word after the timeout is stepped over by the i += 2 above, and the count
                // read here alone decides how many channel entries are read next.
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref i);

                // Prepara os canais:
                Ajuste.Datalogger.Channels.Clear();
                
                // The channel list has just been cleared, so it is rebuilt from scratch; each
                // entry is a measure-type ID followed by a clock divider.
                for (int iChannel = 0; iChannel < Ajuste.Datalogger.ChannelCount; iChannel++)
                {
                    var chItem = new DataloggerChannelItem();

                    // Prepara:
                    chItem.ChannelID = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(chItem.ChannelID);
                    chItem.ChannelDivClock = buffer.ToUShort(ref i);

                    // Adiciona:
                    Ajuste.Datalogger.Channels.Add(chItem);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes the datalogger flag word: booleans at bits 0 to 3, the start reference at bit 4,
        /// and a two-bit start mode.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            var b1 = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (b1.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.Datalogger.DataloggerFlags.Enabled = b1[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = b1[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = b1[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = b1[3];
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum)(b1[4] ? 0x01 : 0x00);

            var startModeValue = new byte[1];
            // StartMode uses b1[5] as the high bit and b1[6] as the low bit, so b1[5]=false,
            // b1[6]=true gives 1.
            var startModeBits = new BitArray(new[] { b1.Get(6), b1.Get(5) });
            startModeBits.CopyTo(startModeValue, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)startModeValue[0]).TryParseEnum<DataloggerFlagsType.DataloggerStartModeEnum>(Ajuste.Datalogger.DataloggerFlags.StartMode);
        }

        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            // A new list replaces the previous one before parsing, so earlier channel settings are
            // dropped even when the buffer holds no records.
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();

            int i = 0;
            int ftManagerCount = buffer.ToUShort(ref i);
            // A count above FTMANAGER_SETTINGS_CAPACITY_V1 is reduced to it, so only that many
            // records are read and any bytes after them are left unread.
            if (ftManagerCount > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1) { ftManagerCount = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1; }

            for (int iFTManager = 0; iFTManager < ftManagerCount; iFTManager++)
            {
                var ftman = new FTManagerChannelConfig();

                // Prepara:
                ftman.ChannelID = ((int)buffer.ToUShort(ref i)).TryParseEnum<InSensor.MeasureTypeEnum>(ftman.ChannelID);

                // Each record's flags come from a single one-byte slice, with bits 0 to 5 read;
                // unlike the wider flag words, no length check comes before these reads.
                var b1 = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref i, 1).ToArray());
                ftman.Enable = b1[0];
                ftman.Visible = b1[1];
                ftman.FixScale = b1[2];
                ftman.MinAuto = b1[3];
                ftman.MaxAuto = b1[4];
                ftman.TimeBased = b1[5];

                // Colour, smoothing, group and order are single bytes read with post-increment, so
                // each one moves the cursor by one.
                ftman.ColorR = buffer[i++];
                ftman.ColorG = buffer[i++];
                ftman.ColorB = buffer[i++];

                ftman.Smooth = buffer[i++];
                ftman.Group = buffer[i++];
                ftman.Order = buffer[i++];

                // ChannelID must already be set, because GetMeasureValue receives it together with
                // Ajuste and VERSION to turn the signed raw limits into measure values. Reading
                // the limits first would pass the ID that the new object was constructed with.
                ftman.MinValue = MeasureValueUtils.GetMeasureValue(ftman.ChannelID, buffer.ToShort(ref i), Ajuste, VERSION);
                ftman.MaxValue = MeasureValueUtils.GetMeasureValue(ftman.ChannelID, buffer.ToShort(ref i), Ajuste, VERSION);

                // Adiciona:
                Ajuste.Datalogger.FTManagerChannels.Add(ftman);
            }
        }

    }
}
