/*
 * Serializes the adjustment settings held in Ajuste into ByteArray buffers for the linear sensor
 * table, the dash interface, the CAN configuration, the lambda/EGT sensor flags and the
 * datalogger. Each top-level builder (InterfaceGetBuffer, CanSettingsGetBuffer,
 * SensorsSettingsGetBuffer, DataloggerGetBuffer) appends the output of smaller builders in a fixed
 * order, and that order of Add calls is the buffer layout. Flag groups are built in BitArray
 * objects, where multi-bit modes are split with their bits in reversed order, and are then turned
 * into bytes. Counted lists are either padded to a fixed capacity or written at their current
 * length. No state is kept between calls: every method reads Ajuste and returns a new buffer.
 */
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_173 : IConverter
    {

        /// <summary>
        /// Convert InSensor.LineaTable in ByteArray
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            // The result is two separate blocks rather than interleaved pairs: all tensions as
            // unsigned 16-bit values, then all table values as signed 16-bit values, each block
            // exactly IN_SENSOR_SIZE entries long.
            ByteArray ret = new ByteArray();

            // Convert.ToUInt16 and Convert.ToInt16 throw OverflowException for out-of-range input
            // instead of wrapping, so a negative tension stops the whole conversion; a fractional
            // source value is rounded to nearest with halves to even (2.5 becomes 2, 3.5 becomes
            // 4).
            ushort[] inSensorsTensionTable = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            short[] inSensorsLinearTable = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            //Insere 0x0000 até completar o tamanho do InSensorTable
            Array.Resize(ref inSensorsTensionTable, InSensorLineaTable.IN_SENSOR_SIZE);
            // Array.Resize also shortens: a table with more points than IN_SENSOR_SIZE silently
            // loses the extra points, while a three-point table keeps its three entries followed
            // by zeros.
            Array.Resize(ref inSensorsLinearTable, InSensorLineaTable.IN_SENSOR_SIZE);

            // Writing the tension block before the value block fixes where each block starts;
            // swapping these two Adds would swap the meaning of the two halves.
            ret.Add(inSensorsTensionTable);
            ret.Add(inSensorsLinearTable);

            return ret;
        }

        /// <summary>
        /// Convert Interface in ByteArray
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            //Bit Field
            ByteArray ret = new ByteArray();

            // The interface block opens with the packed flag group built from a 32-position bit
            // array, and the scalar settings follow it.
            ret.Add(InterfaceFlags_GetBuffer());

            // Each setting is written as a signed 16-bit value in this exact order; inserting,
            // removing or reordering one shifts the position of every later field, including the
            // dash item records.
            ret.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
            ret.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
            ret.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
            ret.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
            ret.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
            ret.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
            ret.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
            ret.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
            ret.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
            ret.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));

            // One DashItem_GetBuffer record is added per element with no padding, so the length of
            // this block and the offset of everything after it follow DashItems.Length.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                ret.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

            ret.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));

            // FuelFlowUnit goes through Strings.ToFixedArrayBytes with a width of 4, so this text
            // setting takes a slot of requested fixed width rather than its own string length.
            ret.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));

            ret.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));

            // These unit settings come after Dash_Qtty and are also signed 16-bit values in fixed
            // order.
            ret.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));
            ret.Add(Convert.ToInt16(Ajuste.Interface.UnitCapacity));
            ret.Add(Convert.ToInt16(Ajuste.Interface.UnitPower));
            ret.Add(Convert.ToInt16(Ajuste.Interface.UnitTorque));
            ret.Add(Convert.ToInt16(Ajuste.Interface.UnitConsumption));
            ret.Add(Convert.ToInt16(Ajuste.Interface.UnitDensity));

            return ret;
        }

        /// <summary>
        /// Convert Interface_Flags in ByteArray
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            // All 32 positions start false; positions 2, 3 and 18 to 31 are never set, so they are
            // always written as false.
            BitArray bitArray = new BitArray(32, false);
            
            // new BitArray(int[]) puts bit k of the integer at index k, least significant first,
            // so buzzerModeArray[0] is the low bit; Convert.ToInt16 throws if BuzzerMode does not
            // fit in a short.
            BitArray buzzerModeArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });

            // The two low bits of BuzzerMode are stored swapped: index 1 goes to position 0 and
            // index 0 to position 1, so BuzzerMode 2 (binary 10) sets only position 0 and
            // BuzzerMode 1 sets only position 1; higher bits are dropped.
            bitArray.Set(0, buzzerModeArray[1]);                                                    // Interface.Buzzer_EN
            bitArray.Set(1, buzzerModeArray[0]);                                                    // Interface.Buzzer_Mode
            bitArray.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);                            // Interface.WizardExec
            bitArray.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);                            // Interface.TpsCalExec
            bitArray.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);                               // Interface.Demo_EN
            bitArray.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);                    // Interface.FuelType_Undefined
            bitArray.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);                     // Interface.InjFlow_Undefined

            BitArray backlightModeArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });

            // The three low bits of BackLightMode are reversed into positions 9 to 11: value 4
            // (binary 100) sets only position 9, value 1 sets only position 11, value 6 sets 9 and
            // 10.
            bitArray.Set(9, backlightModeArray[2]);                                                 // Interface.BackLightMode_0
            bitArray.Set(10, backlightModeArray[1]);                                                // Interface.BackLightMode_1
            bitArray.Set(11, backlightModeArray[0]);                                                // Interface.BackLightMode_2
            bitArray.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);                  // Interface.DayNight_Switch
            bitArray.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);                   // Interface.DashBtn_Switch
            // BitMisc.GetBit is called with indexes 2, 1, 0 for positions 14, 15, 16, which
            // follows the same descending pattern as the other multi-bit modes in this word.
            bitArray.Set(14, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 2));     // Interface.DragGame_Mode2
            bitArray.Set(15, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 1));     // Interface.DragGame_Mode1
            bitArray.Set(16, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 0));     // Interface.DragGame_Mode0
            bitArray.Set(17, Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep);                   // Interface.Dash1_Screen
            
            // The flag words here all pass through BitMisc.FromReverseBitArray, while the CAN
            // data-ID and GMLan enable blocks use BitArray.CopyTo, so the two kinds of block are
            // packed by different code.
            var bytes = BitMisc.FromReverseBitArray(bitArray);

            ret.Add(bytes);

            return ret;
        }

        /// <summary>
        /// Convert InterfaceDashItem in ByteArray
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            // Every dash item, in the main list and in the three secondary panels, is written as
            // this one record of eleven 16-bit fields, so a change here changes the layout of all
            // four dash blocks.
            ByteArray ret = new ByteArray();

            ret.Add(Convert.ToInt16(interfaceDashItem.Row));
            ret.Add(Convert.ToInt16(interfaceDashItem.Column));
            ret.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            ret.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // The fifth field is always zero, whatever the dash item itself holds.
            ret.Add(Convert.ToUInt16(0)); // 0 to Interface.DashItemFlags
            ret.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            ret.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            ret.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            ret.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            ret.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            ret.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return ret;
        }

        /// <summary>
        /// Convert InterfaceDashItens Secundário (Painel 1 do Dash de dupla tela), em ByteArray
        /// </summary>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            // Records for secondary panel 1 are joined with no padding, so the length follows
            // DashItems_Secondary_1.Length; the catch rethrows, so an overflow in any record
            // reaches the caller and no partial buffer is returned.
            ByteArray ret = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    ret.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return ret;
        }

        /// <summary>
        /// Convert InterfaceDashItens Secundário (Painel 2 do Dash de dupla tela), em ByteArray
        /// </summary>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            // Same record list for DashItems_Secondary_2, with the same length rule and the same
            // rethrow.
            ByteArray ret = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    ret.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return ret;
        }

        /// <summary>
        /// Convert InterfaceDashItens Secundário (Painel 3 do Dash de dupla tela), em ByteArray
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            // Same record list for DashItems_Secondary_3, with the same length rule and the same
            // rethrow.
            ByteArray ret = new ByteArray();

            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    ret.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return ret;
        }

        /// <summary>
        /// Convert CanSettings in ByteArray
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            // The order of the CAN sub-blocks is the layout: CanOemVehicle sits between the GMLan
            // enables and the 4-channel keypad, and the four 4-channel EGT blocks come last rather
            // than next to the 8-channel ones.
            ByteArray ret = new ByteArray();
             
            ret.Add(CanFlags_GetBuffer());
            ret.Add(CanAlarmFlags_GetBuffer());
            ret.Add(CanDataID_EN_GetBuffer());
            ret.Add(CanEgt8_A_Channels_GetBuffer());
            ret.Add(CanEgt8_B_Channels_GetBuffer());
            ret.Add(CanKeyPad_8_Channels_GetBuffer());
            ret.Add(CanGMLan_EN_GetBuffer());
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));
            ret.Add(CanKeyPad_4_Channels_GetBuffer());
            ret.Add(CanKeyPad_5_Channels_GetBuffer());
            ret.Add(CanKeyPad_8M_Channels_GetBuffer());
            ret.Add(CanEgt4_A_Channels_GetBuffer());
            ret.Add(CanEgt4_B_Channels_GetBuffer());
            ret.Add(CanEgt4_C_Channels_GetBuffer());
            ret.Add(CanEgt4_D_Channels_GetBuffer());

            return ret;
        }

        /// <summary>
        /// Convert CanSettings.CanFlags in ByteArray
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            // The 16 positions form two halves with the same pattern: CAN B uses 0 to 7 and CAN A
            // uses 8 to 15, each as two mask bits that are always false, then broadcast simple,
            // broadcast enable, enable and three mode bits.
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, false);                                                                 // CanConfig.Msk_missing_CAN_B1 
            bitArray.Set(1, false);                                                                 // CanConfig.Msk_missing_CAN_B2 
            bitArray.Set(2, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);                      // CanConfig.CanFlags_B.Broadcast_Simple
            bitArray.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);                          // CanConfig.CanFlags_B.Broadcast_EN
            bitArray.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);                                    // CanConfig.CanFlags_B.enable

            // The three low bits of CAN_B_Mode go into positions 5 to 7 in reversed order: mode 1
            // sets only position 7, and mode 6 (binary 110) sets positions 5 and 6 but not 7.
            BitArray canBModeArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });

            bitArray.Set(5, canBModeArray[2]);                                                      // CanConfig.CanFlags_B.mode0           
            bitArray.Set(6, canBModeArray[1]);                                                      // CanConfig.CanFlags_B.mode1           
            bitArray.Set(7, canBModeArray[0]);                                                      // CanConfig.CanFlags_B.mode2           
            bitArray.Set(8, false);                                                                 // CanConfig.Msk_missing_CAN_A1 
            bitArray.Set(9, false);                                                                 // CanConfig.Msk_missing_CAN_A2 
            bitArray.Set(10, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);                     // CanConfig.CanFlags_A.Broadcast_Simple
            bitArray.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);                         // CanConfig.CanFlags_A.Broadcast_EN
            bitArray.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);                                   // CanConfig.CanFlags_A.enable
            
            // CAN_A_Mode uses the same reversed layout in positions 13 to 15, so mode 1 sets only
            // position 15.
            BitArray canAModeArray = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });

            bitArray.Set(13, canAModeArray[2]);                                                     // CanConfig.CanFlags_A.mode0
            bitArray.Set(14, canAModeArray[1]);                                                     // CanConfig.CanFlags_A.mode1
            bitArray.Set(15, canAModeArray[0]);                                                     // CanConfig.CanFlags_A.mode2
            
            var bytes = BitMisc.FromReverseBitArray(bitArray);

            ret.Add(bytes);

            return ret;
        }

        /// <summary>
        /// Convert CanSettings.CanDataIds in ByteArray
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            // Flags are copied index for index, so CanDataID_EN must have at least
            // CANDATAID_EN_SIZE entries or the indexer throws.
            BitArray bitArray = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bitArray[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            // BitArray.CopyTo into a byte array puts flag i at bit i % 8 of byte i / 8, least
            // significant first and with no reversal: with only flag 9 set, byte 1 is 0x02 and
            // every other byte is 0.
            byte[] bytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bitArray.CopyTo(bytes, 0);

            ret.Add(bytes);

            return ret;
        }

        /// <summary>
        /// Convert CanSettings.CanGMLan_EN in ByteArray
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            // The GMLan enables use the same CANDATAID_EN_SIZE for the loop and the byte count, so
            // this block has the same length and the same least-significant-first packing as the
            // data-ID block.
            BitArray bitArray = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bitArray[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }

            byte[] bytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bitArray.CopyTo(bytes, 0);

            ret.Add(bytes);

            return ret;
        }

        /// <summary>
        /// Convert CanSettings.CanEgtChannels in ByteArray
        /// </summary>
        private ByteArray CanEgt8_A_Channels_GetBuffer()
        {
            // Eight unsigned 16-bit channel values, channel 1 first; Convert.ToUInt16 throws
            // OverflowException for a negative value or one above 65535 instead of wrapping.
            ByteArray ret = new ByteArray();

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

            return ret;
        }

        /// <summary>
        /// Convert CanSettings.CanEgtChannels in ByteArray
        /// </summary>
        private ByteArray CanEgt8_B_Channels_GetBuffer()
        {
            // Same eight-value layout as EGT A, read from CanEgt_B_Channels.
            ByteArray ret = new ByteArray();

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return ret;
        }

        /// <summary>
        /// Convert CanSettings.CanEgtChannels in ByteArray
        /// </summary>
        private ByteArray CanEgt4_A_Channels_GetBuffer()
        {
            // The 4-channel EGT blocks write four unsigned 16-bit values each, channel 1 first,
            // with the same overflow behaviour as the 8-channel blocks.
            ByteArray ret = new ByteArray();

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4));

            return ret;
        }

        /// <summary>
        /// Convert CanSettings.CanEgtChannels in ByteArray
        /// </summary>
        private ByteArray CanEgt4_B_Channels_GetBuffer()
        {
            // Same four-value layout, read from CanEgt4_B_Channels.
            ByteArray ret = new ByteArray();

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4));

            return ret;
        }

        /// <summary>
        /// Convert CanSettings.CanEgtChannels in ByteArray
        /// </summary>
        private ByteArray CanEgt4_C_Channels_GetBuffer()
        {
            // Same four-value layout, read from CanEgt4_C_Channels.
            ByteArray ret = new ByteArray();

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4));

            return ret;
        }

        /// <summary>
        /// Convert CanSettings.CanEgtChannels in ByteArray
        /// </summary>
        private ByteArray CanEgt4_D_Channels_GetBuffer()
        {
            // Same four-value layout, read from CanEgt4_D_Channels.
            ByteArray ret = new ByteArray();

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4));

            return ret;
        }

        /// <summary>
        /// Convert CanSettings.CanKeyPad_8_Channels in ByteArray
        /// </summary>
        private ByteArray CanKeyPad_8_Channels_GetBuffer()
        {
            // Eight unsigned 16-bit keypad channel values, channel 1 first.
            ByteArray ret = new ByteArray();

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));

            return ret;
        }

        /// <summary>
        /// Convert CanSettings.CanKeyPad_8M_Channels in ByteArray
        /// </summary>
        private ByteArray CanKeyPad_8M_Channels_GetBuffer()
        {
            // Same eight-value layout as the 8-channel keypad, read from CanKeyPad_8M_Channels.
            ByteArray ret = new ByteArray();

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8));

            return ret;
        }

        /// <summary>
        /// Convert CanSettings.CanKeyPad_5_Channels in ByteArray
        /// </summary>
        private ByteArray CanKeyPad_5_Channels_GetBuffer()
        {
            // Five values, one per keypad channel, so this block is shorter than the 8-channel
            // ones.
            ByteArray ret = new ByteArray();

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5));

            return ret;
        }

        /// <summary>
        /// Convert CanSettings.CanKeyPad_4_Channels in ByteArray
        /// </summary>
        private ByteArray CanKeyPad_4_Channels_GetBuffer()
        {
            // Four values, one per keypad channel.
            ByteArray ret = new ByteArray();

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4));

            return ret;
        }

        /// <summary>
        /// Convert CanSettings.CanAlarmFlags in ByteArray
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            // Only positions 0 to 4 carry alarm flags; positions 5 to 15 are always false.
            BitArray bitArray = new BitArray(16, false);

            bitArray.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);       // CanConfig.CanAlarmFlags.BoostController2
            bitArray.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);         // CanConfig.CanAlarmFlags.GearController
            bitArray.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);             // CanConfig.CanAlarmFlags.KnockMeter
            bitArray.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);              // CanConfig.CanAlarmFlags.AlcoholO2
            bitArray.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);                   // CanConfig.CanAlarmFlags.WBO2
            
            var bytes = BitMisc.FromReverseBitArray(bitArray);

            ret.Add(bytes);

            return ret;
        }
         

        /// <summary>
        /// Convert Sensors Settings in ByteArray
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            // The lambda flag word comes first and the EGT flag word second, each built from its
            // own 16-position array.
            ByteArray ret = new ByteArray();

            ret.Add(SensorLambdaFlags_GetBuffer());
            ret.Add(SensorEgtFlags_GetBuffer());

            return ret;
        }

        /// <summary>
        /// Convert Sensor_Lambda_Flags in ByteArray
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            // Only positions 0 to 2 are set; the other 13 positions stay false.
            BitArray bitArray = new BitArray(16, false);

            bitArray.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);       // SensorsConfig.SensorLambdaFlags.Cyl_Sensors
            bitArray.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);      // SensorsConfig.SensorLambdaFlags.Side_Sensors
            bitArray.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);     // SensorsConfig.SensorLambdaFlags.Exaust_Sensor

            var bytes = BitMisc.FromReverseBitArray(bitArray);

            ret.Add(bytes);

            return ret;
        }

        /// <summary>
        /// Convert Sensor_Egt_Flags in ByteArray
        /// </summary>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            // Same three-position layout as the lambda flags, read from SensorEgtFlags.
            BitArray bitArray = new BitArray(16, false);

            bitArray.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);       // SensorsConfig.SensorEgtFlags.Cyl_Sensors
            bitArray.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);      // SensorsConfig.SensorEgtFlags.Side_Sensors
            bitArray.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);     // SensorsConfig.SensorEgtFlags.Exaust_Sensor

            var bytes = BitMisc.FromReverseBitArray(bitArray);

            ret.Add(bytes);

            return ret;
        }

        /// <summary>
        /// Convert DataLogger in ByteArray
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            // The datalogger block is the flag word, then six 16-bit settings, then the channel
            // table of ID and divider pairs.
            ByteArray ret = new ByteArray();

            ret.Add(DataloggerFlags_GetBuffer());

            ret.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));                        // DataloggerSettings.RPM_Start
            ret.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));                       // DataloggerSettings.SampleRate
            ret.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));                      // DataloggerSettings.Speed_Start
            // The timeout is stored in hundredths: 1.5 becomes 150. Convert.ToUInt16 rounds rather
            // than truncates, so for a double of 0.29 the quotient 28.999999999999996 is written
            // as 29; a result above 65535 throws.
            ret.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));            // DataloggerSettings.TimeOut_Finish
            // This slot is always written as zero.
            ret.Add(Convert.ToUInt16(0));                                                   // 0 to DataloggerSettings.Erase_Zone_Kb
            // ChannelCount is written as stored and is not derived from Channels.Count, so the two
            // can differ.
            ret.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));                     // DataloggerSettings.ChannelCount

            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                // Each channel takes two unsigned 16-bit values, the ID first and then the clock
                // divider.
                ret.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                ret.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }

            // Completa até chegar no tamanho do Datalogger_Channels
            for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count; i++)
            {
                // The filler loop runs capacity minus Channels.Count times, so the table ends with
                // exactly DATALOGGER_CHANNELS_CAPACITY_256 pairs: with capacity C and 10 channels,
                // C minus 10 filler pairs are added. Each filler pair holds the values of newly
                // constructed DataloggerChannelItem objects, and if there are more channels than
                // the capacity, no filler is written and the table grows past the capacity.
                ret.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                ret.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }

            return ret;
        }

        /// <summary>
        /// Convert DataloggerFlags in ByteArray
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            // Positions 10 to 15 are never set, so they are always false.
            BitArray bitArray = new BitArray(16, false);
            
            bitArray.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);                             // Datalogger.Enabled
            bitArray.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);                          // Datalogger.Auto_Start
            bitArray.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);                         // Datalogger.Dash_Button
            bitArray.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);                         // Datalogger.Auto_Finish
            // Auto_Reference becomes one bit: it is true only for Speed, and any other enum value
            // is written as false.
            bitArray.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed); // Datalogger.Auto_Reference == Speed
            // The two low bits of StartMode are reversed into positions 5 and 6: StartMode 1 sets
            // only position 6, StartMode 2 sets only position 5, and higher bits are dropped.
            var startModeArr = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            bitArray.Set(5, startModeArr[1]);                                                       // Datalogger.StartMode_1
            bitArray.Set(6, startModeArr[0]);                                                       // Datalogger.StartMode_0
            bitArray.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);                        // Datalogger.ExportMap_EN
            bitArray.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);                           // Datalogger.SwitchInv
            bitArray.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);                        // Datalogger.AutoErase_EN

            var bytes = BitMisc.FromReverseBitArray(bitArray);

            ret.Add(bytes);

            return ret;
        }
    }
}
