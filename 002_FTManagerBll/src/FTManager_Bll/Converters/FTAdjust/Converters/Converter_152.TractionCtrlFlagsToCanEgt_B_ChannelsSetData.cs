/*
 * Decodes fixed-layout binary blocks into the `Ajuste` model: traction-control flags, generic
 * outputs, input and output sensors, interface and dashboard settings, and CAN settings. Each
 * method takes a `ByteArray` slice and reads fields in a fixed order, moving a local `idx`
 * forward. It writes into objects that already exist rather than creating new ones. The composite
 * readers (`InSensorSetData`, `InterfaceSetData`, `CanSettingsSetData`) cut sub-slices of set
 * widths and pass them to the flag, table and dash-item readers, so the call order and every slice
 * width must match the binary layout. Flag words are read bit by bit from `ToReverseBitArray`, and
 * any short flag buffer raises `InvalidOperationException`.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Text;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Converte dados binários em objetos <see cref="Adjust"/>.
    /// </summary>
    public partial class Converter_152 : IConverter
    {

        /// <summary>
        /// Converte os dados e os armazena em <see cref="TractionCtrlFlagsType"/>.
        /// </summary>
        /// <param name="buffer">Buffer contendo os dados.</param>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            // Flags are read by index from the bit array that `ToReverseBitArray` returns, so
            // every index below depends on that method's bit ordering.
            BitArray data = buffer.ToArray().ToReverseBitArray();

            // At least 64 bits (8 bytes) are required even though only bits 0 to 27 are read
            // below; a shorter buffer throws before any property is changed.
            if (data.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.TractionCtrlFlags.Enabled                = data[0];
            // The three-bit field in bits 1 to 3 is passed to `BitsToInt` highest index first. The
            // property's current value goes in as the `TryParseEnum` argument.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode        = BitMisc.BitsToInt(new[] { data[3], data[2], data[1] }).TryParseEnum<TractionCtrlFlagsType.ACT_ActivationModeEnum>(Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv   = data[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En            = data[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En     = data[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En    = data[7];
            // Two-bit field from bits 8 and 9, again passed highest index first; the same pattern
            // decodes `Selection_Mode` (bits 10 to 12) and `Control_Mode` (bits 21 to 23).
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode    = BitMisc.BitsToInt(new[] { data[9], data[8] }).TryParseEnum<TractionCtrlFlagsType.ACT_InitializationModeEnum>(Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            Ajuste.Config.TractionCtrlFlags.Selection_Mode         = BitMisc.BitsToInt(new[] { data[12], data[11], data[10] }).TryParseEnum<TractionCtrlFlagsType.ACT_SelectionModeEnum>(Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv       = data[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv       = data[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv       = data[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv       = data[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv       = data[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv       = data[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv      = data[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv    = data[20];
            Ajuste.Config.TractionCtrlFlags.Control_Mode           = BitMisc.BitsToInt(new[] { data[23], data[22], data[21] }).TryParseEnum<TractionCtrlFlagsType.ACT_ControlModeEnum>(Ajuste.Config.TractionCtrlFlags.Control_Mode);
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard        = data[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT           = data[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC           = data[26];
            Ajuste.Config.TractionCtrlFlags.Output_Inv             = data[27];
        }

        /// <summary>
        /// Converte os dados e os armazena em <see cref="GenericOutputFlagsType"/>.
        /// </summary>
        /// <param name="genericOutput">Configuração genérica de saída que será definida.</param>
        /// <param name="buffer">Buffer contendo os dados.</param>
        private void GenericOutput_SetData(GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            // A generic output occupies one 16-bit flag word; only bits 0 to 11 are read.
            BitArray data = buffer.ToArray().ToReverseBitArray();

            // A buffer under 2 bytes throws here, leaving the passed `genericOutput` untouched.
            if (data.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            genericOutput.Enabled          = data[0];
            // The word holds three three-bit fields (1 to 3, 4 to 6, 8 to 10) and three single
            // flags (0, 7, 11). Each multi-bit field is passed highest index first.
            genericOutput.ActivationMode   = BitMisc.BitsToInt(new[] { data[3], data[2], data[1] }).TryParseEnum<GenericOutputFlagsType.GenOut_ActivationModeEnum>(genericOutput.ActivationMode);
            genericOutput.InputSource      = BitMisc.BitsToInt(new[] { data[6], data[5], data[4] }).TryParseEnum<GenericOutputFlagsType.GenOut_InputSourceEnum>(genericOutput.InputSource);
            genericOutput.InputInverted    = data[7];
            genericOutput.OutputMode       = BitMisc.BitsToInt(new[] { data[10], data[9], data[8] }).TryParseEnum<GenericOutputFlagsType.GenOut_OutputModeEnum>(genericOutput.OutputMode);
            genericOutput.OutputInverted   = data[11];
        }

        /// <summary>
        /// Converte os dados e os armazena em <see cref="FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor"/>.
        /// </summary>
        /// <param name="outSensor">Sensor de saída.</param>
        /// <param name="name">Nome do sensor.</param>
        /// <param name="buffer">Buffer contendo os dados.</param>
        private void OutSensorSetData(FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor outSensor, string name, ByteArray buffer)
        {
            // The layout is 8 bytes: two `ushort` enum codes (2 bytes each) followed by a 4-byte
            // `PWMTimeBase`.
            try
            {
                var idx = 0;
                // Each `ushort` read is widened to `int` before `TryParseEnum`, with the current
                // `OutputFunction` passed as the argument.
                outSensor.OutputFunction    = ((int)buffer.ToUShort(ref idx)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor.OutputFunctionEnum>(outSensor.OutputFunction);
                outSensor.OutputMode        = ((int)buffer.ToUShort(ref idx)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor.OutputModeEnum>(outSensor.OutputMode);
                outSensor.PWMTimeBase       = buffer.ToInt32(ref idx);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Converte os dados e os armazena em <see cref="FTManager_Bll.FTAdjust.IOSensors.IN.InSensor"/>.
        /// </summary>
        /// <param name="inSensor">Sensor de entrada.</param>
        /// <param name="name">Nome do sensor.</param>
        /// <param name="buffer">Buffer contendo os dados.</param>
        private void InSensorSetData(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor, string name, ByteArray buffer)
        {
            // `idx` is the running byte offset through the whole sensor record; every read below
            // moves it forward, so the statement order is the record layout.
            int idx;
            try
            {
                idx = 0;
                inSensor.SensorType                = ((int)buffer.ToUShort(ref idx)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.SensorTypeEnum>(inSensor.SensorType);
                inSensor.MeasureType               = ((int)buffer.ToUShort(ref idx)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(inSensor.MeasureType);
                // After two `ushort` codes and the `short` offset, `idx` is 6. The 2-byte
                // channel-config word is then cut out and moves `idx` to 8.
                inSensor.OffSet                    = buffer.ToShort(ref idx);
                // `ChConfig_SetData` gets its own 2-byte slice, so its bit indexes start at 0
                // regardless of where the word sits in the record.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, sizeof(short)));
                inSensor.Maximum                   = buffer.ToShort(ref idx);
                inSensor.Minimum                   = buffer.ToShort(ref idx);

                // With `Maximum` and `Minimum` read, the linearization table starts at byte 12 and
                // spans 128 bytes, so `LineaTableSize` starts at byte 140.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 128));
                inSensor.LineaTableSize            = buffer.ToShort(ref idx);
                // `AvrgPoints` and `DeltaPercentSamples` are single bytes read by indexer with
                // post-increment, unlike the 2- and 4-byte reads around them.
                inSensor.AvrgPoints                = buffer[idx++];
                inSensor.DeltaPercentSamples       = buffer[idx++];
                inSensor.DigitalTriggerHi          = buffer.ToUShort(ref idx);
                inSensor.DigitalTriggerLo          = buffer.ToUShort(ref idx);
                inSensor.DigitalFrequency          = buffer.ToUInt32(ref idx);
                inSensor.DigitalConfig             = ((int)buffer.ToUShort(ref idx)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.DigitalConfigEnum>(inSensor.DigitalConfig);
                // The three text fields are 3, 21 and 8 bytes wide. Embedded `\0` characters are
                // removed from the decoded strings so padding does not show up in the text.
                inSensor.SensorUnit                = buffer.SubArrayFromRefIdx(ref idx, 3).ToArray().GetString().Replace("\0", "");
                inSensor.SensorDescription         = buffer.SubArrayFromRefIdx(ref idx, 21).ToArray().GetString().Replace("\0", "");
                inSensor.SensorShortDesc           = buffer.SubArrayFromRefIdx(ref idx, 8).ToArray().GetString().Replace("\0", "");
                // Offsets traced from 140: `LineaTableSize` (2), two single bytes, two triggers
                // (4), frequency (4), `DigitalConfig` (2) and 32 text bytes put `SensorDivider` at
                // byte 186. The record ends at 196 after the trailing `Vago_01`.
                inSensor.SensorDivider             = buffer.ToUShort(ref idx);
                inSensor.DigFilterFc               = Convert.ToDouble(buffer.ToShort(ref idx));
                // The raw `short` holds `Q` in hundredths; for example, a raw 70 becomes 0.7.
                inSensor.DigFilterQ                = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                inSensor.CalibrationConstant       = Convert.ToDouble(buffer.ToShort(ref idx));

                // The field is read so that `idx` still covers the full 2-byte slot at the end of
                // the record.
                inSensor.Vago_01                   = buffer.ToUShort(ref idx);

                // A stored divider of 0 is replaced with 1, so after loading `SensorDivider` is
                // never zero.
                if (inSensor.SensorDivider == 0)    inSensor.SensorDivider = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Converte os dados e os armazena em <see cref="FTManager_Bll.FTAdjust.IOSensors.IN.ChConfigFlagsType"/>.
        /// </summary>
        /// <param name="inSensor">Sensor de entrada.</param>
        /// <param name="buffer">Buffer contendo os dados.</param>
        private void ChConfig_SetData(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor, ByteArray buffer)
        {
            // The channel-config word is 16 bits; bits 0 to 10 are used.
            BitArray data = buffer.ToArray().ToReverseBitArray();

            if (data.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] ChMode = new byte[1];
            // `BitArray.CopyTo` puts element 0 into the lowest bit of the byte, so `data[1]`
            // becomes bit 0 and `data[0]` becomes bit 1. For example, `data[0]`=1 and `data[1]`=0
            // give 2.
            BitArray mode = new BitArray(new[] { data.Get(1), data.Get(0) });
            mode.CopyTo(ChMode, 0);

            inSensor.ChConfig.ChMode                   = ((int)ChMode[0]).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.ChConfigFlagsType.ChModeEnum>(inSensor.ChConfig.ChMode);
            inSensor.ChConfig.LineaTableEnabled        = data[2];

            byte[] ChOffSet = new byte[1];
            // Same two-bit assembly for bits 3 and 4: `data[4]` is the low bit and `data[3]` the
            // high bit. For example, only `data[3]` set gives 2.
            BitArray offset = new BitArray(new[] { data.Get(4), data.Get(3) });
            offset.CopyTo(ChOffSet, 0);
            inSensor.ChConfig.ChOffSet                 = ((int)ChOffSet[0]).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.ChConfigFlagsType.ChOffSetEnum>(inSensor.ChConfig.ChOffSet);

            // The remaining flags map one bit each, from bit 5 up to bit 10.
            inSensor.ChConfig.MaxMinEnabled            = data[5];
            inSensor.ChConfig.PercentMode              = data[6];
            inSensor.ChConfig.PuSel                    = data[7];
            inSensor.ChConfig.DigitalInverted          = data[8];
            inSensor.ChConfig.DigitalFilter_EN         = data[9];
            inSensor.ChConfig.Calibrated               = data[10];
        }

        /// <summary>
        /// Converte os dados e os armazena em <see cref="InSensorLineaTable"/>.
        /// </summary>
        /// <param name="inSensor">Sensor de entrada.</param>
        /// <param name="buffer">Buffer contendo os dados.</param>
        private void LineaTable_SetData(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor, ByteArray buffer)
        {
            // The list is cleared first, so loading the same sensor again replaces the table
            // instead of appending to it.
            inSensor.LineaTable.Tabela.Clear();
            // The 128-byte slice holds two blocks, not interleaved pairs: `IN_SENSOR_SIZE`
            // `ushort` values first, then `IN_SENSOR_SIZE` `short` values, so it must hold `2 *
            // IN_SENSOR_SIZE` two-byte entries.
            var idx             = 0;
            var inSensor_Table  = new List<double>();

            // First pass: unsigned values from the first block, widened to `double` and kept in
            // order.
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                inSensor_Table.Add(Convert.ToDouble(buffer.ToUShort(ref idx)));
            }

            // Second pass: `idx` continues into the second block. Entry i of the first block is
            // paired with entry i of the second block to form one item.
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaItem item = new FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaItem(inSensor_Table[i], buffer.ToShort(ref idx));
                inSensor.LineaTable.Tabela.Add(item);
            }
        }

        /// <summary>
        /// Converte os dados e os armazena em <see cref="InterfaceSettings"/>.
        /// </summary>
        /// <param name="buffer">Buffer contendo os dados.</param>
        private void InterfaceSetData(
            ByteArray buffer)
        {
            try
            {
                // The layout begins with a 4-byte flag word, then ten `short` settings (20 bytes),
                // so the dash items start at byte 24.
                var idx = 0;

                // The flag word gets its own 4-byte slice so `InterfaceFlags_SetData` can index
                // bits from 0.
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, sizeof(int)));

                Ajuste.Interface.BuzzerVolume_Interface    = buffer.ToShort(ref idx);
                Ajuste.Interface.BuzzerVolume_Alertas      = buffer.ToShort(ref idx);
                Ajuste.Interface.BackLight_Day             = buffer.ToShort(ref idx);
                Ajuste.Interface.BackLight_Night           = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitPress                 = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitTemp                  = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitLambda                = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitSpeed                 = buffer.ToShort(ref idx);
                Ajuste.Interface.StartScreen               = buffer.ToShort(ref idx);
                Ajuste.Interface.DashRPM_BarLimit          = buffer.ToShort(ref idx);

                // One `SIZE_BYTES` slice per existing entry of `DashItems`. The array length set
                // elsewhere decides how many bytes are consumed, and therefore where `DemoTime`
                // starts.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
                }
                Ajuste.Interface.DemoTime                  = buffer.ToShort(ref idx);
                // The fuel-flow unit is a 4-byte text field with embedded `\0` characters removed.
                Ajuste.Interface.FuelFlowUnit              = buffer.SubArrayFromRefIdx(ref idx, 4).ToArray().GetString().Replace("\0", "");
                Ajuste.Interface.Dash_Qtty                 = buffer.ToShort(ref idx);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Converte os dados e os armazena em <see cref="InterfaceDashItem"/>.
        /// </summary>
        /// <param name="interfaceDashItem">Objeto criado anteriormente.</param>
        /// <param name="buffer">Buffer contendo os dados.</param>
        private void DashItem_SetData(
            InterfaceDashItem interfaceDashItem,
            ByteArray buffer)
        {
            // The fields read here are eleven 2-byte values (22 bytes), read from the start of the
            // slice the caller cut.
            var idx                             = 0;
            interfaceDashItem.Row               = buffer.ToShort(ref idx);
            interfaceDashItem.Column            = buffer.ToShort(ref idx);
            interfaceDashItem.ComponentType     = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InterfaceDashItem.ComponentTypeEnum>(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem          = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InterfaceDashItem.DashItemsEnum>(interfaceDashItem.DashItem);
            // This 2-byte value is read and discarded so the following fields stay at their
            // offsets.
            var aux                             = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMin           = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMax           = buffer.ToShort(ref idx);
            // `AlarmType` is decoded like `ComponentType`: an unsigned code widened to `int` and
            // passed with the current value to `TryParseEnum`.
            interfaceDashItem.AlarmType         = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InterfaceDashItem.AlarmTypeEnum>(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin          = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmMax          = buffer.ToShort(ref idx);
            interfaceDashItem.CautionValue      = buffer.ToShort(ref idx);

        }

        /// <summary>
        /// Converte os dados e os armazena em <see cref="InterfaceSettings"/>.
        /// </summary>
        /// <param name="buffer">Buffer contendo os dados.</param>
        private void InterfaceFlags_SetData(
            ByteArray buffer)
        {
            // The interface flag word is 32 bits; only bits 0 to 13 are read, and bits 2 and 3 are
            // skipped.
            BitArray data = buffer.ToArray().ToReverseBitArray();

            if (data.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] BuzzerMode = new byte[1];
            // Two-bit buzzer mode: `data[1]` becomes the low bit and `data[0]` the high bit of the
            // byte.
            BitArray mode = new BitArray(new[] { data.Get(1), data.Get(0) });
            mode.CopyTo(BuzzerMode, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode                = ((int)BuzzerMode[0]).TryParseEnum<InterfaceFlagsType.BuzzerModeEnum>(Ajuste.Interface.InterfaceFlags.BuzzerMode);
            Ajuste.Interface.InterfaceFlags.WizardExec                = data[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec                = data[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN                   = data[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined        = data[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined         = data[8];

            byte[] BackLightMode = new byte[1];
            // Three-bit backlight mode from bits 9 to 11, lowest output bit first: `data[11]` is
            // bit 0, `data[10]` bit 1 and `data[9]` bit 2. For example, only `data[9]` set gives
            // 4.
            BitArray mode2 = new BitArray(new[] { data.Get(11), data.Get(10), data.Get(9) });
            mode2.CopyTo(BackLightMode, 0);

            Ajuste.Interface.InterfaceFlags.BackLightMode       = ((int)BackLightMode[0]).TryParseEnum<InterfaceFlagsType.BackLightModeEnum>(Ajuste.Interface.InterfaceFlags.BackLightMode);
            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv       = data[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv        = data[13];

        }

        /// <summary>
        /// Fills each existing secondary-dashboard item in turn from consecutive `SIZE_BYTES`
        /// slices, with the count taken from the array length.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                // `idx` moves forward by one item size per pass, so item i starts at i ×
                // `SIZE_BYTES`.
                var idx = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same routine as the first secondary dashboard, writing into `DashItems_Secondary_2`.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                var idx = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same routine again, writing into `DashItems_Secondary_3`.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                var idx = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Converte os dados e os armazena em <see cref="CanSettings"/>.
        /// </summary>
        /// <param name="buffer">Buffer contendo os dados.</param>
        private void CanSettingsSetData(
            ByteArray buffer)
        {
            try
            {
                // The CAN block layout: two 2-byte flag words, a 128-byte enable bitmap, three
                // 16-byte channel groups, another 128-byte bitmap and a final 2-byte code. That is
                // 310 bytes in this order.
                var idx = 0;

                // Each sub-reader gets a slice starting at offset 0. Changing the order or a width
                // here shifts every later field.
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, sizeof(ushort)));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, sizeof(ushort)));
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref idx, 128));
                // Each channel group is eight 2-byte codes: `sizeof(ushort) * 8` = 16 bytes.
                CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, sizeof(ushort) * 8));
                CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, sizeof(ushort) * 8));
                CanKeyPadChannels_SetData(buffer.SubArrayFromRefIdx(ref idx, sizeof(ushort) * 8));
                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref idx, 128));
                // `CanOemVehicle` is read directly from the parent buffer at offset 308, after
                // every sub-slice.
                Ajuste.CanConfig.CanOemVehicle = ((int)buffer.ToUShort(ref idx)).TryParseEnum<CanSettings.CanOemVehicleEnum>(Ajuste.CanConfig.CanOemVehicle);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Converte os dados e os armazena em <see cref="CanSettings"/>.
        /// </summary>
        /// <param name="buffer">Buffer contendo os dados.</param>
        private void CanFlags_SetData(
            ByteArray buffer)
        {
            // Only bits 3 to 7 and 11 to 15 are read; the lower three bits of each byte-sized half
            // are skipped.
            BitArray data = buffer.ToArray().ToReverseBitArray();

            if (data.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN  = data[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN            = data[4];

            byte[] CAN_B_Mode = new byte[1];
            // Three-bit `CAN_B` mode: `data[7]` is bit 0, `data[6]` bit 1 and `data[5]` bit 2. For
            // example, `data[5]` and `data[7]` set give 5.
            BitArray mode = new BitArray(new[] { data.Get(7), data.Get(6), data.Get(5) });
            mode.CopyTo(CAN_B_Mode, 0);

            Ajuste.CanConfig.CanFlags.CAN_B_Mode          = ((int)CAN_B_Mode[0]).TryParseEnum<CanSettings.CanOperationModeEnum>(Ajuste.CanConfig.CanFlags.CAN_B_Mode);
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN  = data[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN            = data[12];

            byte[] CAN_A_Mode = new byte[1];
            // `CAN_A` mode uses the same layout in bits 13 to 15, with `data[15]` as the low bit.
            BitArray mode2 = new BitArray(new[] { data.Get(15), data.Get(14), data.Get(13) });
            mode2.CopyTo(CAN_A_Mode, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode          = ((int)CAN_A_Mode[0]).TryParseEnum<CanSettings.CanOperationModeEnum>(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        /// <summary>
        /// Converte os dados e os armazena em <see cref="CanSettings"/>.
        /// </summary>
        /// <param name="buffer">Buffer contendo os dados.</param>
        private void CanDataID_EN_SetData(
            ByteArray buffer)
        {
            // Unlike the flag words, this bitmap is built straight from the bytes. The
            // `BitArray(byte[])` constructor numbers bits from the low bit of byte 0 upward, so
            // bit i comes from byte i/8, bit i%8.
            BitArray data = new BitArray(buffer.ToArray());

            if (data.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Every bit of the slice is copied, so a 128-byte slice writes 1024 entries of
            // `CanDataID_EN`.
            for (int i = 0; i < data.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = data[i];
            }
        }

        /// <summary>
        /// Reads the second 128-byte bitmap of the CAN block with the same byte-and-bit numbering
        /// as `CanDataID_EN_SetData`, checked against the same size constant.
        /// </summary>
        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            BitArray data = new BitArray(buffer.ToArray());

            if (data.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Every bit is copied into `CanGMLan_EN` at the same index.
            for (int i = 0; i < data.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = data[i];
            }
        }

        /// <summary>
        /// Alarm enable word of 16 bits; only bits 0 to 4 are read, one flag each.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray data = buffer.ToArray().ToReverseBitArray();

            if (data.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = data[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController   = data[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter       = data[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2        = data[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2             = data[4];

        }

        /// <summary>
        /// Reads eight consecutive 2-byte codes into `Channel_1` to `Channel_8`; each is parsed as
        /// an `InSensor.MeasureTypeEnum` with the current channel value passed in.
        /// </summary>
        private void CanEgt_A_Channels_SetData(ByteArray buffer)
        {
            var idx = 0;
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same 16-byte layout as the A group, written into `CanEgt_B_Channels`.
        /// </summary>
        private void CanEgt_B_Channels_SetData(ByteArray buffer)
        {
            var idx = 0;
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

    }
}
