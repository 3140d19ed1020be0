/*
 * Decodes raw byte blocks into the configuration model: one input-sensor record into a given
 * InSensor, and the interface, secondary dash pages and CAN settings into Ajuste.Interface and
 * Ajuste.CanConfig. Each reader walks its buffer with a local cursor ptr passed by ref to the
 * ByteArray readers, so the order of reads must match the byte layout exactly. Nested blocks are
 * cut out as fixed-size slices with SubArrayFromRefIdx and handed to helpers that restart at
 * offset zero. Flag words become BitArrays whose single bits map to booleans and whose small bit
 * groups are repacked into enum codes.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using static FTManager_Bll.FTAdjust.Interface.InterfaceDashItem;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_165 : IConverter
    {
        /// <summary>
        /// Fills one InSensor from a single packed record, reading fields strictly in wire order
        /// with a shared cursor ptr. Each read advances ptr, so inserting, removing or reordering a
        /// line shifts every later field. Counting two bytes per ToShort/ToUShort read, the record
        /// spans 196 bytes. That includes the 2-byte channel-config slice, the 128-byte table slice
        /// and 32 bytes of fixed-width text.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int ptr = 0;
                // Enum fields arrive as unsigned 16-bit codes. Each is widened to int and
                // converted by TryParseEnum, which also receives the property's current value.
                inSensor.SensorType = ((int)buffer.ToUShort(ref ptr)).
                    TryParseEnum<InSensor.SensorTypeEnum>(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref ptr)).
                    TryParseEnum<InSensor.MeasureTypeEnum>(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref ptr);
                // The two config bytes are passed as their own slice, so ChConfig_SetData indexes
                // from zero while ptr here has already moved past them.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref ptr, 2));
                inSensor.Maximum = buffer.ToShort(ref ptr);
                inSensor.Minimum = buffer.ToShort(ref ptr);
                // The line table occupies a fixed 128-byte block, whatever LineaTableSize says is
                // in use. The size field comes after the block.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref ptr, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref ptr);
                // Averaging points and the delta percentage are single bytes. They are read by
                // index with a post-increment instead of a two-byte reader.
                inSensor.AvrgPoints = buffer[ptr++];
                inSensor.DeltaPercentSamples = buffer[ptr++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref ptr);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref ptr);
                inSensor.FreqMult = buffer.ToUShort(ref ptr);
                inSensor.FreqDiv = buffer.ToUShort(ref ptr);

                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref ptr)).
                    TryParseEnum<InSensor.DigitalConfigEnum>(inSensor.DigitalConfig);
                // Text fields are fixed-width (3, 21 and 8 bytes), and every NUL character is
                // stripped. A short name padded with zeros comes back without the padding, and an
                // all-NUL field yields an empty string.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref ptr, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref ptr, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref ptr, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref ptr);
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref ptr));
                // The filter Q is stored as a scaled integer: a raw value of 70 becomes 0.7.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref ptr)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref ptr));
                inSensor.Vago_01 = buffer.ToUShort(ref ptr);

                // A zero divider from the buffer is stored as 1, so after a successful return
                // SensorDivider is never zero. The check runs after all reads, so it does not move
                // ptr or affect parsing.
                if (inSensor.SensorDivider == 0) inSensor.SensorDivider = 1;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Decodes the 16-bit channel configuration word into ChConfig. A slice yielding fewer than
        /// 16 bits throws InvalidOperationException before any property is changed.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer) //2 bytes
        {
            // The bytes are expanded with ToReverseBitArray, and every index below refers to a
            // position in that result.
            BitArray bit = buffer.ToArray().ToReverseBitArray();
            if (bit.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            //Mode
            byte[] bitMode = new byte[1];
            // BitArray.CopyTo packs element 0 into the lowest bit of the byte. Listing bit 1 first
            // therefore makes bit 0 the high bit of the two-bit mode: bit 0 set and bit 1 clear
            // gives {false, true}, which is value 2.
            BitArray workMode = new BitArray(new bool[] { bit.Get(1), bit.Get(0) });
            workMode.CopyTo(bitMode, 0);
            inSensor.ChConfig.ChMode = ((int)bitMode[0]).TryParseEnum<ChConfigFlagsType.ChModeEnum>(inSensor.ChConfig.ChMode);
            //LineaTable
            inSensor.ChConfig.LineaTableEnabled = bit[2];
            //OffSet
            byte[] bitOffSet = new byte[1];
            // The two-bit offset mode from bits 3 and 4 uses the same packing. Bit 3 set and bit 4
            // clear gives {false, true}, value 2; both set gives 3.
            BitArray workOffSet = new BitArray(new bool[] { bit.Get(4), bit.Get(3) });
            workOffSet.CopyTo(bitOffSet, 0);
            inSensor.ChConfig.ChOffSet = ((int)bitOffSet[0]).TryParseEnum<ChConfigFlagsType.ChOffSetEnum>(inSensor.ChConfig.ChOffSet);
            //MaxMin
            inSensor.ChConfig.MaxMinEnabled = bit[5];
            //Percent Mode
            inSensor.ChConfig.PercentMode = bit[6];
            //PullUp Select
            inSensor.ChConfig.PuSel = bit[7];
            //Digital Inverted
            inSensor.ChConfig.DigitalInverted = bit[8];
            //Digital Filter
            inSensor.ChConfig.DigitalFilter_EN = bit[9];
            //Calibrated
            inSensor.ChConfig.Calibrated = bit[10];
        }
        /// <summary>
        /// Rebuilds the sensor's line table from the 128-byte block, clearing it first so repeated
        /// loads replace entries instead of appending. The block holds two consecutive arrays of
        /// IN_SENSOR_SIZE entries: first all x values as unsigned 16-bit numbers, then all y values
        /// as signed 16-bit numbers. Entries are paired by index.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer) //128 bytes
        {
            inSensor.LineaTable.Tabela.Clear();
            int ptr = 0;
            System.Collections.Generic.List<double> ListaFreq = new System.Collections.Generic.List<double>();
            // The first pass collects every x value before any item is created, because the
            // matching y values only start after the whole x array.
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                ListaFreq.Add(Convert.ToDouble(buffer.ToUShort(ref ptr)));
            }
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // ptr continues from where the first loop stopped, so item i takes ListaFreq[i]
                // together with the i-th signed value of the second array.
                InSensorLineaItem InSensorItem = new InSensorLineaItem(ListaFreq[i], Convert.ToDouble(buffer.ToShort(ref ptr)));
                inSensor.LineaTable.Tabela.Add(InSensorItem);
            }
        }

        /// <summary>
        /// Loads the interface settings into Ajuste.Interface from one buffer, in this order: a
        /// 4-byte flag word, ten signed 16-bit settings, one SIZE_BYTES slice per element of
        /// DashItems, demo time, a 4-byte fuel-flow unit text, then two more 16-bit values. The
        /// number of dash records consumed depends on the DashItems array length. That length must
        /// match the buffer layout, or every later field is misread.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer) 
        {
            try
            {
                int ptr = 0;
                // The flag word is sliced off first so InterfaceFlags_SetData can address bit
                // positions from zero.
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 4));

                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref ptr);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref ptr);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref ptr);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref ptr);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref ptr);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref ptr);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref ptr);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref ptr);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref ptr);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref ptr);
                // Each dash record gets its own slice, so DashItem_SetData always starts at offset
                // zero. ptr here advances by exactly SIZE_BYTES per item, whatever the record
                // reader consumes.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++) DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref ptr, InterfaceDashItem.SIZE_BYTES));

                Ajuste.Interface.DemoTime = buffer.ToShort(ref ptr);
                // Four-byte text with all NUL characters removed, like the sensor text fields.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref ptr, 4).ToArray()).Replace("\0", "");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref ptr);
                Ajuste.Interface.UnitFlow = buffer.ToShort(ref ptr);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Overwrites one dash item from its record, read in order as 16-bit values: position,
        /// component and item enums, display range, alarm type and limits, then caution value.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int ptr = 0;
            interfaceDashItem.Row = buffer.ToShort(ref ptr); ; 
            interfaceDashItem.Column = buffer.ToShort(ref ptr);
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<ComponentTypeEnum>(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<DashItemsEnum>(interfaceDashItem.DashItem);
            int sensorChannel = buffer.ToShort(ref ptr);
            interfaceDashItem.ExibMin = buffer.ToShort(ref ptr);
            interfaceDashItem.ExibMax = buffer.ToShort(ref ptr);
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<AlarmTypeEnum>(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref ptr);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref ptr);
            interfaceDashItem.CautionValue = buffer.ToShort(ref ptr); 
        }
        /// <summary>
        /// Decodes the 32-bit interface flag word into Ajuste.Interface.InterfaceFlags; fewer than
        /// 32 bits throws before anything is assigned. Two- and three-bit fields are rebuilt with
        /// the highest bit index listed first, so that bit lands in the lowest bit of the result.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray bit = buffer.ToArray().ToReverseBitArray();
            if (bit.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            //BuzzerMode;
            byte[] bitMode = new byte[1];
            // Buzzer mode comes from bits 0 and 1, with bit 1 as the low bit, so only bit 0 set
            // yields 2.
            BitArray workMode = new BitArray(new bool[] { bit.Get(1), bit.Get(0) });
            workMode.CopyTo(bitMode, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)bitMode[0]).TryParseEnum<InterfaceFlagsType.BuzzerModeEnum>(Ajuste.Interface.InterfaceFlags.BuzzerMode);
            //WizardExec
            Ajuste.Interface.InterfaceFlags.WizardExec = bit[4];
            //TpsCalExec
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bit[5];
            //Demo_EN
            Ajuste.Interface.InterfaceFlags.Demo_EN = bit[6];
            //FuelType_Undefined
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bit[7];
            //InjFlow_Undefined    
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bit[8];
            //BackLightMode;
            byte[] bitBackLight = new byte[1];
            // Three-bit backlight mode, with bit 11 as the low bit and bit 9 as the high bit. Only
            // bit 9 set gives {false, false, true}, value 4; bits 9 and 11 set give 5.
            BitArray workBackLight = new BitArray(new bool[] { bit.Get(11), bit.Get(10), bit.Get(9) });
            workBackLight.CopyTo(bitBackLight, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)bitBackLight[0]).TryParseEnum<InterfaceFlagsType.BackLightModeEnum>(Ajuste.Interface.InterfaceFlags.BackLightMode);
            //DayNight_Switch_Inv
            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bit[12];
            //DashBtn_Switch_Inv
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bit[13];
            //DragGame_Mode;
            Ajuste.Interface.InterfaceFlags.DragGame_Mode = BitMisc.BitsToInt(new bool[] { bit[16], bit[15], bit[14] }).
                TryParseEnum<InterfaceFlagsType.DragGameModeEnum>(Ajuste.Interface.InterfaceFlags.DragGame_Mode);
            //Dash_Scr1OnTwoStep
            Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = bit[17];
        }

       //DashItens_Secondary_1
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                // Fills every element of DashItems_Secondary_1 from consecutive SIZE_BYTES
                // records, so the buffer must hold at least Length × SIZE_BYTES bytes. This
                // follows the same pattern as the primary dash array in InterfaceSetData.
                int ptr = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref ptr, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //DashItems_Secondary_2
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                // Same record walk for DashItems_Secondary_2: item i reads from offset i ×
                // SIZE_BYTES, and a short buffer fails on the first record that does not fit.
                int ptr = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref ptr, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //DashItems_Secondary_3
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                // Same walk for DashItems_Secondary_3, one SIZE_BYTES slice per array element in
                // index order.
                int ptr = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref ptr, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //-------------------CAN---------------------

        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                // Splits the CAN settings block into fixed-size slices in wire order: 2-byte
                // flags, 2-byte alarm flags, 128-byte data-ID enables, three 16-byte channel
                // blocks, 128-byte GMLan enables, and a 2-byte vehicle code. These are followed by
                // 8-, 10- and 16-byte keypad blocks and four 8-byte four-channel blocks. The
                // slices add up to 376 bytes, the minimum this block must contain.
                int ptr = 0;            //index
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref ptr, 2));
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref ptr, 128));
                CanEgt8_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref ptr, 16));
                CanEgt8_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref ptr, 16));
                CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref ptr, 16));
                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref ptr, 128));
                // The vehicle code is the only field read directly here. It sits between the GMLan
                // block and the four-channel keypad block, so moving it shifts every later slice.
                Ajuste.CanConfig.CanOemVehicle = ((int)buffer.ToUShort(ref ptr)).
                    TryParseEnum<CanSettings.CanOemVehicleEnum>(Ajuste.CanConfig.CanOemVehicle);
                CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref ptr, 8));
                CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref ptr, 10));
                CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref ptr, 16));
                CanEgt4_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref ptr, 8));
                CanEgt4_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref ptr, 8));
                CanEgt4_C_Channels_SetData(buffer.SubArrayFromRefIdx(ref ptr, 8));
                CanEgt4_D_Channels_SetData(buffer.SubArrayFromRefIdx(ref ptr, 8));

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Decodes the 16-bit CAN flag word into Ajuste.CanConfig.CanFlags. Bus B uses bits 2–7,
        /// and bus A uses the same layout eight bits higher (10–15). Bits 0, 1, 8 and 9 are not
        /// read here, and fewer than 16 bits throws.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            BitArray bit = buffer.ToArray().ToReverseBitArray();
            if (bit.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            //CAN_B_Broadcast_Simple
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = bit[2];
            //CAN_B_Broadcast_EN
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bit[3];
            //CAN_B_EN
            Ajuste.CanConfig.CanFlags.CAN_B_EN = bit[4];
            //CAN_B_Mode;
            byte[] bitCanBMode = new byte[1];
            // Three-bit mode for bus B, with bit 7 as the low bit and bit 5 as the high bit. Only
            // bit 5 set gives value 4, and bits 6 and 7 set give 3.
            BitArray workCanBMode = new BitArray(new bool[] { bit.Get(7), bit.Get(6), bit.Get(5) });
            workCanBMode.CopyTo(bitCanBMode, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)bitCanBMode[0]).TryParseEnum<CanSettings.CanOperationModeEnum>(Ajuste.CanConfig.CanFlags.CAN_B_Mode);
            //CAN_A_Broadcast_Simple
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = bit[10];
            //CAN_A_Broadcast_EN
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bit[11];
            //CAN_A_EN
            Ajuste.CanConfig.CanFlags.CAN_A_EN = bit[12];
            //CAN_A_Mode;
            byte[] bitCanAMode = new byte[1];
            // Bus A mode uses bits 13–15 with bit 15 as the low bit, mirroring bus B.
            BitArray workCanAMode = new BitArray(new bool[] { bit.Get(15), bit.Get(14), bit.Get(13) });
            workCanAMode.CopyTo(bitCanAMode, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)bitCanAMode[0]).TryParseEnum<CanSettings.CanOperationModeEnum>(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }
        /// <summary>
        /// Copies the 128-byte data-ID enable block bit by bit. Unlike the flag words, this uses
        /// the plain BitArray(byte[]) constructor. There, bit i is bit (i mod 8) of byte (i / 8),
        /// counting from the least significant bit, so 128 bytes give 1024 flags.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer) //128
        {
            BitArray bit = new BitArray(buffer.ToArray());            
            // Fewer bits than CANDATAID_EN_SIZE throws. The loop then copies all bit.Count bits,
            // so CanDataID_EN must accept every index below bit.Count.
            if (bit.Count < CanSettings.CANDATAID_EN_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");
            for (int i = 0; i < bit.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = bit[i];
            }
        }
        /// <summary>
        /// Same bit-by-bit copy into CanGMLan_EN, with the same byte and bit ordering and the same
        /// size check against CANDATAID_EN_SIZE.
        /// </summary>
        private void CanGMLan_EN_SetData(ByteArray buffer) //128
        {
            BitArray bit = new BitArray(buffer.ToArray());
            if (bit.Count < CanSettings.CANDATAID_EN_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");
            for (int i = 0; i < bit.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = bit[i];
            }
        }
        /// <summary>
        /// Decodes the 2-byte alarm flag word. Only bits 0–4 map to properties, and fewer than 16
        /// bits throws.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray bit = buffer.ToArray().ToReverseBitArray();
            if (bit.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            //BoostController2
            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bit[0];
            //GearController
            Ajuste.CanConfig.CanAlarmFlags.GearController = bit[1];
            //KnockMeter
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bit[2];
            //AlcoholO2
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bit[3];
            //WBO2
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bit[4];
        }
        /// <summary>
        /// Reads eight channel codes of two bytes each for block A, converting each through
        /// TryParseEnum to InSensor.MeasureTypeEnum. The 16-byte slice holds exactly eight codes,
        /// channel 1 first.
        /// </summary>
        private void CanEgt8_A_Channels_SetData(ByteArray buffer) //16
        {
            int ptr = 0;            //index
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }
        /// <summary>
        /// Same eight-code layout, written to CanEgt_B_Channels in channel order.
        /// </summary>
        private void CanEgt8_B_Channels_SetData(ByteArray buffer) //16
        {
            int ptr = 0;            //index
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// Four-channel variant: the 8-byte slice holds four 16-bit codes for CanEgt4_A_Channels,
        /// channel 1 first.
        /// </summary>
        private void CanEgt4_A_Channels_SetData(ByteArray buffer) //8
        {
            int ptr = 0;            //index
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4);
        }
        /// <summary>
        /// Same four-code layout, written to CanEgt4_B_Channels.
        /// </summary>
        private void CanEgt4_B_Channels_SetData(ByteArray buffer) //8
        {
            int ptr = 0;            //index
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4);
        }
        /// <summary>
        /// Same four-code layout, written to CanEgt4_C_Channels.
        /// </summary>
        private void CanEgt4_C_Channels_SetData(ByteArray buffer) //8
        {
            int ptr = 0;            //index

            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4);
        }
        /// <summary>
        /// Same four-code layout, written to CanEgt4_D_Channels. This is the last slice of the CAN
        /// block, ending at byte 376.
        /// </summary>
        private void CanEgt4_D_Channels_SetData(ByteArray buffer) //8
        {
            int ptr = 0;            //index

            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4 = ((int)buffer.ToUShort(ref ptr)).
                TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4);
        }
    }
}
