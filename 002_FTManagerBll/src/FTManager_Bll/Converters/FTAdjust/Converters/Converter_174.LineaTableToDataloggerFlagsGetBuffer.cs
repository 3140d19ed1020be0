/*
 * Serializes an adjustment held in Ajuste into ByteArray buffers: the interface settings, the dash
 * item lists, the CAN settings, the sensor flags, the datalogger settings and the linear sensor
 * tables. Each GetBuffer method creates a new buffer and adds fields in a fixed sequence. The
 * aggregate methods (InterfaceGetBuffer, CanSettingsGetBuffer, SensorsSettingsGetBuffer,
 * DataloggerGetBuffer) call their child methods in that same fixed order. Boolean and small
 * multi-bit settings are packed into a BitArray, with each multi-bit field placed highest bit
 * first, and then passed through FromReverseBitArray; the two CAN enable lists use BitArray.CopyTo
 * instead. Ajuste is only read here, and values outside the range of the target integer type make
 * Convert throw OverflowException instead of being clipped.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System.Linq;
using FTManager_Bll.FTAdjust.CAN;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Conversor de ajuste FTAdjust - Assembly 1.7.4
    /// </summary>
    public partial class Converter_174 : IConverter
    {

        /// <summary>
        /// Busca buffer associado ao sensor
        /// </summary>
        /// <param name="inSensor"></param>
        /// <returns></returns>
        private ByteArray LineaTable_GetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor)
        {
            // Builds the linear table as two parallel blocks, tensions first and sensor values
            // second, each exactly IN_SENSOR_SIZE entries long.
            ByteArray buffer = new ByteArray();

            // Convert.ToUInt16 throws OverflowException for any tension outside 0..65535,
            // including a negative one, and Convert.ToInt16 does the same for a value outside the
            // signed 16-bit range.
            ushort[] values = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            short[] values_sensor_value = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();
            // Resize pads with zeros or truncates, so a 3-row table with a larger IN_SENSOR_SIZE
            // gets zeros after row 3, and rows beyond the size are dropped; both arrays are
            // resized to the same length so index i still pairs tension i with value i.
            Array.Resize(ref values, FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref values_sensor_value, FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE);

            // All tensions are added before any value, as two whole blocks rather than interleaved
            // pairs.
            buffer.Add(values);
            buffer.Add(values_sensor_value);

            return buffer;
        }

        /// <summary>
        /// Realiza a conversão das configurações da interface de um ajuste
        /// </summary>
        /// <returns></returns>
        private ByteArray InterfaceGetBuffer()
        {
            // The flags word comes first, followed by the scalar settings, the main dash items and
            // then the later unit fields, in this exact sequence.
            ByteArray buffer = new ByteArray();

            buffer.Add(InterfaceFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitPress)); 
            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));

            // The number of dash items written follows the array length only; nothing pads the
            // list or checks it against Dash_Qtty, which is written separately further down.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

            buffer.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
            // FuelFlowUnit goes through ToFixedArrayBytes with width 4, so this field keeps the
            // same width whatever the string length.
            buffer.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitCapacity));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitPower));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitTorque));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitConsumption));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitDensity));
            
            return buffer;
        }
        /// <summary>
        /// Gera o buffer das flags da interface
        /// </summary>
        /// <returns></returns>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // All 32 bits start false, so the positions never assigned here (2, 3 and 18 to 31)
            // always go out as zero.
            BitArray flags = new BitArray(32, false);//32 bits finais para flags.

            // The BitArray(int[]) constructor puts the least significant bit at index 0, so
            // copying index 1 to flags[0] stores the 2-bit field highest bit first; for example,
            // BuzzerMode 2 (binary 10) gives flags[0] true and flags[1] false, and any bits above
            // the low two are dropped.
            var BuzzerMode = new BitArray(new int[] {Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode)}); //2 bits
            flags[0] = BuzzerMode[1];
            flags[1] = BuzzerMode[0];
            flags[4] = Ajuste.Interface.InterfaceFlags.WizardExec;
            flags[5] = Ajuste.Interface.InterfaceFlags.TpsCalExec;
            flags[6] = Ajuste.Interface.InterfaceFlags.Demo_EN;
            flags[7] = Ajuste.Interface.InterfaceFlags.FuelType_Undefined;
            flags[8] = Ajuste.Interface.InterfaceFlags.InjFlow_Undefined;
            // The same highest-bit-first placement applies to this 3-bit field: BackLightMode 6
            // (binary 110) gives flags[9] true, flags[10] true and flags[11] false.
            var BackLightMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });/* 3 bits */
            flags[9] = BackLightMode[2];
            flags[10] = BackLightMode[1];
            flags[11] = BackLightMode[0];
            flags[12] = Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv;
            flags[13] = Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv;
            // DragGame_Mode is read through GetBit with indices 2, 1 and 0, keeping the same
            // high-to-low order as the other multi-bit fields.
            flags[14] = Ajuste.Interface.InterfaceFlags.DragGame_Mode.GetBit(2);
            flags[15] = Ajuste.Interface.InterfaceFlags.DragGame_Mode.GetBit(1);
            flags[16] = Ajuste.Interface.InterfaceFlags.DragGame_Mode.GetBit(0);
            flags[17] = Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep;

            // Every flags method in this class ends with FromReverseBitArray, so the bit indices
            // chosen above are what give each setting its place in the output.
            byte[] flagsB = flags.FromReverseBitArray();

            buffer.Add(flagsB);
            return buffer;
        }

        private ByteArray DashItem_GetBuffer(FTManager_Bll.FTAdjust.Interface.InterfaceDashItem interfaceDashItem)
        {
            ByteArray buffer = new ByteArray();

            // Each dash item always produces eleven 16-bit values in this order. ComponentType,
            // DashItem and AlarmType use ToUInt16, so a negative value in any of them throws
            // OverflowException.
            buffer.Add(Convert.ToInt16(interfaceDashItem.Row));
            buffer.Add(Convert.ToInt16(interfaceDashItem.Column));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            buffer.Add(Convert.ToUInt16((0x0)));//Temp bar style //FTAdjust não utiliza atualmente e dá falha nos ajustes do reteste
            buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            buffer.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return buffer;
        }

        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            try
            {
                // Uses the same per-item layout as the main dash list. Any exception raised by an
                // item is rethrown to the caller, so no partly built buffer is returned, and a
                // null array fails on Length.
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return buffer;
        }

        private ByteArray DashSecondary_2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            try
            {
                // The second secondary list follows the same per-item layout and exception
                // handling as the first.
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return buffer;
        }

        private ByteArray DashSecondary_3_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            try
            {
                // The third secondary list follows the same per-item layout and exception handling
                // as the first.
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return buffer;
        }

        private ByteArray CanSettingsGetBuffer()
        {
            // The sequence is not grouped by device: CanOemVehicle sits between the GMLan list and
            // the 4-channel keypad, and the 4-channel EGT groups come last, after the 8-channel
            // keypad, so reordering these calls changes what is produced.
            ByteArray buffer = new ByteArray();

            buffer.Add(CanFlags_GetBuffer());
            buffer.Add(CanAlarmFlags_GetBuffer());
            buffer.Add(CanDataID_EN_GetBuffer());
            buffer.Add(CanEgt8_A_Channels_GetBuffer());
            buffer.Add(CanEgt8_B_Channels_GetBuffer());
            buffer.Add(CanKeyPad_8_Channels_GetBuffer());
            buffer.Add(CanGMLan_EN_GetBuffer());
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));
            buffer.Add(CanKeyPad_4_Channels_GetBuffer());
            buffer.Add(CanKeyPad_5_Channels_GetBuffer());
            buffer.Add(CanKeyPad_8M_Channels_GetBuffer());
            buffer.Add(CanEgt4_A_Channels_GetBuffer());
            buffer.Add(CanEgt4_B_Channels_GetBuffer());
            buffer.Add(CanEgt4_C_Channels_GetBuffer());
            buffer.Add(CanEgt4_D_Channels_GetBuffer());

            return buffer;
        }

        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The 16 bits hold the CAN B block in bits 2 to 7 and the CAN A block in bits 10 to
            // 15; bits 0, 1, 8 and 9 are always false.
            BitArray flags = new BitArray(16, false);

            flags[0] =  false;
            flags[1] =  false;
            flags[2] =  Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple;
            flags[3] =  Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN;
            flags[4] =  Ajuste.CanConfig.CanFlags.CAN_B_EN;
            // The CAN mode is a 3-bit field written highest bit first: a mode of 5 (binary 101)
            // sets flags[5] true, flags[6] false and flags[7] true. Values above 7 lose their
            // upper bits.
            var aux_CAN_B_Mode = new BitArray(new int[] {Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode)}); /* 3 bits */
            flags[5] = aux_CAN_B_Mode[2];
            flags[6] = aux_CAN_B_Mode[1];
            flags[7] = aux_CAN_B_Mode[0];

            // 2 bits to complete 8-9 
            flags[8] =  false;
            flags[9] =  false;

            // The CAN A block repeats the CAN B layout exactly, shifted up by eight positions.
            flags[10] = Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple;
            flags[11] = Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN;
            flags[12] = Ajuste.CanConfig.CanFlags.CAN_A_EN;
            var aux_CAN_A_Mode = new BitArray(new int[] {Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode)}); /* 3 bits */
            flags[13] = aux_CAN_A_Mode[2];
            flags[14] = aux_CAN_A_Mode[1];
            flags[15] = aux_CAN_A_Mode[0];

            //Converte Little-indian & B-Indian
            byte[] flagsB = flags.FromReverseBitArray();

            buffer.Add(flagsB);

            return buffer;
        }

        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Holds one bit per data ID index. The loop reads CANDATAID_EN_SIZE entries from
            // CanDataID_EN, so the source must have at least that many.
            BitArray bitFlags = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bitFlags[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            // Integer division gives CANDATAID_EN_SIZE / 8 bytes. CopyTo throws ArgumentException
            // when the array cannot hold every bit, so the size has to be a multiple of 8.
            byte[] bitFlagsB = new byte[CanSettings.CANDATAID_EN_SIZE / 8];

            // CopyTo packs bits least significant first (bit 0 goes to the lowest bit of byte 0,
            // and bit 9 to bit 1 of byte 1), and FromReverseBitArray is not applied to this list.
            bitFlags.CopyTo(bitFlagsB, 0);
            buffer.Add(bitFlagsB);


            return buffer;
        }

        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The GMLan list is sized and read with the same CANDATAID_EN_SIZE, so it has the same
            // length and packing as the data ID list.
            BitArray bitFlags = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bitFlags[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }

            byte[] bitFlagsB = new byte[CanSettings.CANDATAID_EN_SIZE / 8];

            bitFlags.CopyTo(bitFlagsB, 0);

            buffer.Add(bitFlagsB);


            return buffer;
        }

        private ByteArray CanEgt8_A_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // This group reads CanEgt_A_Channels and adds eight values, each through ToUInt16, so
            // any negative channel throws OverflowException.
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

            return buffer;
        }

        private ByteArray CanEgt8_B_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // This group reads CanEgt_B_Channels and uses the same eight-value layout as the A
            // group.
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return buffer;
        }

        private ByteArray CanEgt4_A_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Each 4-channel EGT group (A to D) adds exactly four unsigned values, Channel_1 to
            // Channel_4 in order.
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4));
            
            return buffer;
        }

        private ByteArray CanEgt4_B_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4));
            
            return buffer;
        }

        private ByteArray CanEgt4_C_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4));
            
            return buffer;
        }

        private ByteArray CanEgt4_D_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4));
            
            return buffer;
        }

        private ByteArray CanKeyPad_8_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The 8-channel keypad adds eight unsigned values in channel order.
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));

            return buffer;
        }

        private ByteArray CanKeyPad_8M_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The 8M keypad uses the same eight-value layout as the 8-channel keypad, but reads
            // its own settings.
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8));

            return buffer;
        }

        private ByteArray CanKeyPad_5_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The 5-channel keypad adds five values in channel order.
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5));

            return buffer;
        }

        private ByteArray CanKeyPad_4_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The 4-channel keypad adds four values in channel order.
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4));

            return buffer;
        }

        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Only bits 0 to 4 are assigned here, so bits 5 to 15 always go out as zero.
            BitArray flags = new BitArray(16, false);

            flags[0] = Ajuste.CanConfig.CanAlarmFlags.BoostController2;
            flags[1] = Ajuste.CanConfig.CanAlarmFlags.GearController;
            flags[2] = Ajuste.CanConfig.CanAlarmFlags.KnockMeter;
            flags[3] = Ajuste.CanConfig.CanAlarmFlags.AlcoholO2;
            flags[4] = Ajuste.CanConfig.CanAlarmFlags.WBO2;

            //Converte Little-indian & B-Indian
            byte[] flagsB = flags.FromReverseBitArray();

            buffer.Add(flagsB);

            return buffer;
        }


        private ByteArray SensorsSettingsGetBuffer()
        {
            // The lambda flags are written before the EGT flags; both use the same three-bit
            // layout in a 16-bit word.
            ByteArray buffer = new ByteArray();

            buffer.Add(SensorLambdaFlags_GetBuffer());
            buffer.Add(SensorEgtFlags_GetBuffer());

            return buffer;
        }

        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Bits 0 to 2 hold the cylinder, side and exhaust options; bits 3 to 15 stay zero.
            BitArray flags = new BitArray(16, false);

            flags[0] = Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors;
            flags[1] = Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors;
            flags[2] = Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor;
            //Converte Little-indian & B-Indian
            byte[] flagsB = flags.FromReverseBitArray();

            buffer.Add(flagsB);

            return buffer;
        }
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Uses the same bit positions as the lambda flags, so both words decode the same way.
            BitArray flags = new BitArray(16, false);

            flags[0] = Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors;
            flags[1] = Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors;
            flags[2] = Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor;
            //Converte Little-indian & B-Indian
            byte[] flagsB = flags.FromReverseBitArray();

            buffer.Add(flagsB);

            return buffer;
        }

        private ByteArray DataloggerGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The flags word comes first, then the scalar settings, then the channel pairs padded
            // to the capacity constant.
            buffer.Add(DataloggerFlags_GetBuffer());
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // Dividing by 0.01 scales the timeout by 100, and Convert rounds to the nearest whole
            // number rather than truncating, so 1.5 becomes 150 even if the quotient lands
            // slightly below a whole number. Timeouts above 655.35 overflow and throw.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
            buffer.Add(Convert.ToUInt16(0)); //DataloggerChannelCount_Uarts continua depreciado
            // ChannelCount is taken from its own property, not from Channels.Count, while the
            // loops below use the list, so the two figures can differ.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

            // Each channel is written as an ID followed by its clock divider.
            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }

            // Pads the output with default channel pairs up to DATALOGGER_CHANNELS_CAPACITY_256:
            // with 10 channels, capacity minus 10 filler pairs follow. If the list is longer than
            // the capacity, the bound is negative, the loop is skipped, and the full list goes out
            // unpadded.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count; i++)
            {
                // A new default DataloggerChannelItem supplies each filler value, so the padding
                // always matches that type's initial ChannelID and ChannelDivClock.
                buffer.Add(Convert.ToUInt16(new FTManager_Bll.FTAdjust.Datalogger.DataloggerChannelItem().ChannelID));
                buffer.Add(Convert.ToUInt16(new FTManager_Bll.FTAdjust.Datalogger.DataloggerChannelItem().ChannelDivClock));
            }

            return buffer;
        }

        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Bits 0 to 9 are assigned below; bits 10 to 15 always go out as zero.
            BitArray flags = new BitArray(16, false);

            flags[0] = Ajuste.Datalogger.DataloggerFlags.Enabled;
            flags[1] = Ajuste.Datalogger.DataloggerFlags.Auto_Start;
            flags[2] = Ajuste.Datalogger.DataloggerFlags.Dash_Button;
            flags[3] = Ajuste.Datalogger.DataloggerFlags.Auto_Finish;
            // This bit is true only when the start reference is Speed; any other reference value
            // gives 0.
            flags[4] = Ajuste.Datalogger.DataloggerFlags.Auto_Reference == FTManager_Bll.FTAdjust.Datalogger.DataloggerFlagsType.DataloggerStartRefEnum.Speed;
            // StartMode is a 2-bit field written highest bit first: a mode of 1 sets flags[5]
            // false and flags[6] true, and any higher bits are dropped.
            var StartMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            flags[5] = StartMode[1];
            flags[6] = StartMode[0];
            flags[7] = Ajuste.Datalogger.DataloggerFlags.ExportMap_EN;
            flags[8] = Ajuste.Datalogger.DataloggerFlags.SwitchInv;
            flags[9] = Ajuste.Datalogger.DataloggerFlags.AutoErase_EN;

            //Converte Little-indian & B-Indian
            byte[] flagsB = flags.FromReverseBitArray();

            buffer.Add(flagsB);

            return buffer;
        }
    }
}
