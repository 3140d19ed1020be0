using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Sensors;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Datalogger;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_146 : IConverter
    {

        /// <summary>
        /// Método que converte o TractionCtrlFlags em um buffer.
        /// </summary>
        /// <returns>Retorna o valor do buffer com o tamanho em bytes correto.</returns>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            // The TractionCtrl flags are packed into a 64-bit BitArray, so this block always has
            // the same width. Only bits 0 to 27 are set, and every other bit stays false.
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(64, false);

            // Enabled
            bits.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);

            // Activation Mode (3bits)
            BitArray b1 = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
            // Multi-bit fields go in most-significant bit first, at the lowest index. For example,
            // Activation_Mode 5 (binary 101) sets bit 1 = 1, bit 2 = 0, bit 3 = 1. Mode 6 (binary
            // 110) sets bits 1 and 2 and clears bit 3.
            bits.Set(1, b1[2]);
            bits.Set(2, b1[1]);
            bits.Set(3, b1[0]);

            // Activation_Input_Inv
            bits.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);

            //MaxSpeed_En
            bits.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);

            //GearChange_Lock_En
            bits.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);

            //ValidLaunch_Lock_En
            bits.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);

            // Initialization_Mode (2bits)
            BitArray b2 = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
            // This field is two bits wide and written high bit first. For example,
            // Initialization_Mode 2 (binary 10) sets bit 8 and clears bit 9. Any value from 4
            // upward keeps only its low two bits.
            bits.Set(8, b2[1]);
            bits.Set(9, b2[0]);

            // Selection Mode (3 bits)
            BitArray b3 = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
            bits.Set(10, b3[2]);
            bits.Set(11, b3[1]);
            bits.Set(12, b3[0]);

            //Table1_Input_Inv
            bits.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);

            //Table2_Input_Inv
            bits.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);

            //Table3_Input_Inv
            bits.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);

            //Table4_Input_Inv
            bits.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);

            //Table5_Input_Inv
            bits.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);

            //Table6_Input_Inv
            bits.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);

            //TableUp_Input_Inv
            bits.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);

            //TableDown_Input_Inv
            bits.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);

            // Control Mode (3bits)
            BitArray b4 = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode) });
            bits.Set(21, b4[2]);
            bits.Set(22, b4[1]);
            bits.Set(23, b4[0]);

            //Actuator_Retard
            bits.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);

            //Actuator_CUT
            bits.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);

            //Actuator_ETC
            bits.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);

            //Output Inv
            bits.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);

            //checa a inversao de bits, pois a ordem no firmware e' diferente
            byte[] array_reverso_1 = BitMisc.FromReverseBitArray(bits);

            buffer.Add(array_reverso_1);

            return buffer;
        }

        /// <summary>
        /// Método que converte o Generic Output em um buffer.
        /// </summary>
        /// <returns>Retorna o valor do buffer com o tamanho em bytes correto.</returns>
        private ByteArray GenericOutput_GetBuffer(GenericOutputFlagsType genericOutput)
        {
            ByteArray buffer = new ByteArray();
            // The generic output flags use 16 bits. Bits 12 to 15 are never set and stay false.
            BitArray bits = new BitArray(16, false);

            // Enable
            bits.Set(0, genericOutput.Enabled);

            // Activation Mode (3bits)
            BitArray b1 = new BitArray(new Int32[] { Convert.ToInt16(genericOutput.ActivationMode) });
            bits.Set(1, b1[2]);
            bits.Set(2, b1[1]);
            bits.Set(3, b1[0]);

            // Input Source (3bits)
            BitArray b2 = new BitArray(new Int32[] { Convert.ToInt16(genericOutput.InputSource) });
            bits.Set(4, b2[2]);
            bits.Set(5, b2[1]);
            bits.Set(6, b2[0]);

            //Input Inved
            bits.Set(7, genericOutput.InputInverted);

            // Output Mode (3bits)
            BitArray b3 = new BitArray(new Int32[] { Convert.ToInt16(genericOutput.OutputMode) });
            bits.Set(8, b3[2]);
            bits.Set(9, b3[1]);
            bits.Set(10, b3[0]);

            //Output Invet
            bits.Set(11, genericOutput.OutputInverted);

            //checa a inversao de bits, pois a ordem no firmware e' diferente
            byte[] array_reverso_1 = BitMisc.FromReverseBitArray(bits);

            buffer.Add(array_reverso_1);

            return buffer;
        }

        /// <summary>
        /// Método que converte o OutSensor em um buffer.
        /// </summary>
        /// <param name="outSensor">Objeto que será convertido em buffer.</param>
        /// <param name="name">Nome do objeto à ser convertido em buffer.</param>
        /// <returns>Retorna o valor do buffer com o tamanho em bytes correto.</returns>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(outSensor.OutputFunction));

            buffer.Add(Convert.ToUInt16(outSensor.OutputMode));

            buffer.Add(outSensor.PWMTimeBase);

            return buffer;
        }

        /// <summary>
        /// Método que converte o InSensor em um buffer.
        /// </summary>
        /// <param name="inSensor">Objeto que será convertido em buffer.</param>
        /// <param name="name">Nome do objeto à ser convertido em buffer.</param>
        /// <returns>Retorna o valor do buffer com o tamanho em bytes correto.</returns>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray buffer = new ByteArray();

            // A table size of zero is written as 1. This also changes the passed InSensor, so the
            // caller sees the new value after conversion.
            if (inSensor.LineaTableSize == 0) inSensor.LineaTableSize = 1;

            // The order of these Add calls is the field layout the firmware reads. Inserting,
            // removing or reordering a field shifts every later offset, and the same goes for
            // changing a Convert width.
            buffer.Add(Convert.ToUInt16(inSensor.SensorType));
            buffer.Add(Convert.ToUInt16(inSensor.MeasureType));
            buffer.Add(Convert.ToInt16(inSensor.OffSet));
            // The channel config flags sit between OffSet and Maximum, and the linearization table
            // sits between Minimum and its size field.
            buffer.Add(ChConfig_GetBuffer(inSensor));
            buffer.Add(Convert.ToInt16(inSensor.Maximum));
            buffer.Add(Convert.ToInt16(inSensor.Minimum));
            buffer.Add(LineaTable_GetBuffer(inSensor));
            buffer.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            buffer.Add(Convert.ToByte(inSensor.AvrgPoints));
            buffer.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            buffer.Add(Convert.ToUInt32(inSensor.DigitalFrequency));
            buffer.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // Unit, description and short description are written at fixed widths of 3, 21 and 8
            // bytes, so the offsets of later fields do not depend on the string lengths.
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            buffer.Add(Convert.ToUInt16(inSensor.SensorDivider));
            buffer.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // Q is sent scaled by 100. For example, DigFilterQ 0.75 is sent as 75. Convert.ToInt16
            // rounds a fractional result to the nearest even number, and a result outside the
            // Int16 range throws OverflowException.
            buffer.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
            buffer.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            buffer.Add(inSensor.Vago_01);
            return buffer;
        }

        /// <summary>
        /// Método que converte o Channel Config em um buffer.
        /// </summary>
        /// <param name="inSensor">Objeto que será convertido em buffer.</param>
        /// <returns>Retorna o valor do buffer com o tamanho em bytes correto.</returns>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray buffer = new ByteArray();
            // Bits 11 to 15 of the channel config are never set and stay false.
            BitArray bits = new BitArray(16, false);

            // Channel Mode (2 bits)
            BitArray chModeBits = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            bits.Set(0, chModeBits[1]);
            bits.Set(1, chModeBits[0]);

            //Line table enabled
            bits.Set(2, inSensor.ChConfig.LineaTableEnabled);

            // Channel offset (2 bits)
            BitArray chOffSetBits = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            bits.Set(3, chOffSetBits[1]);
            bits.Set(4, chOffSetBits[0]);

            //Max&Min Enabled
            bits.Set(5, inSensor.ChConfig.MaxMinEnabled);

            //Percent mode
            bits.Set(6, inSensor.ChConfig.PercentMode);

            //PU sel
            bits.Set(7, inSensor.ChConfig.PuSel);

            //Digital inverted
            bits.Set(8, inSensor.ChConfig.DigitalInverted);

            // EN Digital Filter
            bits.Set(9, inSensor.ChConfig.DigitalFilter_EN);

            // Sensor calibrado ou nao ?
            bits.Set(10, inSensor.ChConfig.Calibrated);

            //checa a inversao de bits, pois a ordem no firmware e' diferente
            byte[] array_reverso_1 = BitMisc.FromReverseBitArray(bits);

            buffer.Add(array_reverso_1);

            return buffer;
        }

        /// <summary>
        /// Método que converte o LineaTable em um buffer.
        /// </summary>
        /// <param name="inSensor">Objeto que será convertido em buffer.</param>
        /// <returns>Retorna o valor do buffer com o tamanho em bytes correto.</returns>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray buffer = new ByteArray();

            // Each Tension must fit in a UInt16 and each Value in an Int16, or Convert throws
            // OverflowException.
            UInt16[] uints = (from v in inSensor.LineaTable.Tabela select Convert.ToUInt16(v.Tension)).ToArray();
            Int16[] ints = (from v in inSensor.LineaTable.Tabela select Convert.ToInt16(v.Value)).ToArray();

            // Both arrays are forced to exactly IN_SENSOR_SIZE entries. Shorter tables are padded
            // with zeros and longer ones are cut off, which keeps the sensor block a fixed size.
            Array.Resize(ref uints, Convert.ToInt32(InSensorLineaTable.IN_SENSOR_SIZE));
            Array.Resize(ref ints, Convert.ToInt32(InSensorLineaTable.IN_SENSOR_SIZE));

            // All tensions are written first and then all values. The two arrays are not
            // interleaved.
            buffer.Add(uints);
            buffer.Add(ints);
            return buffer;
        }

        /// <summary>
        /// Método que converte o Interface em um buffer.
        /// </summary>
        /// <returns>Retorna o valor do buffer com o tamanho em bytes correto.</returns>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The interface block starts with a 32-bit flags word, then ten Int16 settings, then
            // one fixed-size record per dash item.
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

            // Dash Items
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
            {
                buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));
            }

            buffer.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
            // FuelFlowUnit is written at a fixed width of 4 bytes.
            buffer.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            buffer.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            return buffer;
        }

        /// <summary>
        /// Método que converte o InterfaceFlags em um buffer.
        /// </summary>
        /// <returns>Retorna o valor do buffer com o tamanho em bytes correto.</returns>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(32, false);

            // Buzzer Mode (2bits)
            BitArray b1 = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            bits.Set(0, b1[1]);
            bits.Set(1, b1[0]);

            bits.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);

            bits.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);

            bits.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);

            bits.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);

            bits.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            // BackLight Mode (3bits)
            BitArray b2 = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            bits.Set(9, b2[2]);
            bits.Set(10, b2[1]);
            bits.Set(11, b2[0]);

            bits.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);

            bits.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

            //checa a inversao de bits, pois a ordem no firmware e' diferente
            byte[] array_reverso_1 = BitMisc.FromReverseBitArray(bits);

            buffer.Add(array_reverso_1);

            return buffer;
        }

        /// <summary>
        /// Método que converte o DashItem em um buffer.
        /// </summary>
        /// <param name="interfaceDashItem">Objeto que será convertido em buffer.</param>
        /// <returns>Retorna o valor do buffer com o tamanho em bytes correto.</returns>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray buffer = new ByteArray();

            // Each dash item is eleven 16-bit fields, so 22 bytes. Row and Column come first, and
            // a zero reserved word follows DashItem.
            buffer.Add(Convert.ToInt16(interfaceDashItem.Row));
            buffer.Add(Convert.ToInt16(interfaceDashItem.Column));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // This reserved word keeps ExibMin and the fields after it at their fixed offsets.
            buffer.Add(Convert.ToUInt16(0)); //Reserved
            buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            buffer.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return buffer;
        }

        /// <summary>
        /// Método que converte o DashSecondary_1 em um buffer.
        /// </summary>
        /// <returns>Retorna o valor do buffer com o tamanho em bytes correto.</returns>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            try
            {
                // Dash Items
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                {
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return buffer;
        }

        /// <summary>
        /// Método que converte o DashSecondary_2 em um buffer.
        /// </summary>
        /// <returns>Retorna o valor do buffer com o tamanho em bytes correto.</returns>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            try
            {
                // Dash Items
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                {
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return buffer;
        }

        /// <summary>
        /// Método que converte o DashSecondary_3 em um buffer.
        /// </summary>
        /// <returns>Retorna o valor do buffer com o tamanho em bytes correto.</returns>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            try
            {
                // Dash Items
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                {
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return buffer;
        }

        /// <summary>
        /// Método que converte o CanSettings em um array de bytes.
        /// </summary>
        /// <returns>Retorna o valor do buffer com o tamanho em bytes correto.</returns>
        private ByteArray CanSettingsGetBuffer()
        {
            // The CAN block is laid out in this order: flags, alarm flags, DataID enable bits, EGT
            // A channels, EGT B channels, keypad channels, GMLan enable bits, then the OEM vehicle
            // word.
            ByteArray buffer = new ByteArray();
            buffer.Add(CanFlags_GetBuffer());
            buffer.Add(CanAlarmFlags_GetBuffer());
            buffer.Add(CanDataID_EN_GetBuffer());
            buffer.Add(CanEgt_A_Channels_GetBuffer());
            buffer.Add(CanEgt_B_Channels_GetBuffer());
            buffer.Add(CanKeyPadChannels_GetBuffer());
            buffer.Add(CanGMLan_EN_GetBuffer());
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));
            return buffer;
        }

        /// <summary>
        /// Método que converte o CanFlags em um array de bytes.
        /// </summary>
        /// <returns>Retorna o valor do buffer com o tamanho em bytes correto.</returns>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // The CAN flags split into two bytes' worth of fields. Bits 0 to 7 hold CAN B and bits
            // 8 to 15 hold CAN A, and in each half the first three bits are always false.
            BitArray bits = new BitArray(16, false);

            bits.Set(0, false);
            bits.Set(1, false);
            bits.Set(2, false);

            bits.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);

            bits.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);

            // CAN Mode (3bits)
            BitArray b1 = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            bits.Set(5, b1[2]);
            bits.Set(6, b1[1]);
            bits.Set(7, b1[0]);

            bits.Set(8, false);

            bits.Set(9, false);

            bits.Set(10, false);

            bits.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);

            bits.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);

            // CAN Mode (3bits)
            BitArray b2 = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            bits.Set(13, b2[2]);
            bits.Set(14, b2[1]);
            bits.Set(15, b2[0]);

            //checa a inversao de bits, pois a ordem no firmware e' diferente
            byte[] array_reverso_1 = BitMisc.FromReverseBitArray(bits);

            buffer.Add(array_reverso_1);

            return buffer;
        }

        /// <summary>
        /// Método que converte o CanDataID_EN em um array de bytes.
        /// </summary>
        /// <returns>Retorna o valor do buffer com o tamanho em bytes correto.</returns>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // These enable bits are copied straight into bytes by BitArray.CopyTo, with no
            // reordering. Bit i lands in byte i/8 at bit position i%8, counting from the least
            // significant bit.
            BitArray bits = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (Int32 i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bits[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            // The byte count uses integer division, so CANDATAID_EN_SIZE must be a multiple of 8
            // for CopyTo to fit. The source array must also hold at least that many entries, or
            // indexing throws.
            byte[] b = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bits.CopyTo(b, 0);
            buffer.Add(b);

            return buffer;
        }

        /// <summary>
        /// Método que converte o CanGMLan_EN em um array de bytes.
        /// </summary>
        /// <returns>Retorna o valor do buffer com o tamanho em bytes correto.</returns>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // This uses the same size and byte layout as the DataID enable bits.
            BitArray bits = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (Int32 i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bits[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }

            byte[] b = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bits.CopyTo(b, 0);
            buffer.Add(b);

            return buffer;
        }

        /// <summary>
        /// Método que converte o CanEgt_A_Channels em um array de bytes.
        /// </summary>
        /// <returns>Retorna o valor do buffer com o tamanho em bytes correto.</returns>
        private ByteArray CanEgt_A_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Each channel list is exactly eight UInt16 words, so 16 bytes.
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

        /// <summary>
        /// Método que converte o CanEgt_B_Channels em um array de bytes.
        /// </summary>
        /// <returns>Retorna o valor do buffer com o tamanho em bytes correto.</returns>
        private ByteArray CanEgt_B_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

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

        /// <summary>
        /// Método que converte o CanKeyPad_8_Channels em um array de bytes.
        /// </summary>
        /// <returns>Retorna o valor do buffer com o tamanho em bytes correto.</returns>
        private ByteArray CanKeyPadChannels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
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

        /// <summary>
        /// Método que converte o CanAlarmFlags em um array de bytes.
        /// </summary>
        /// <returns>Retorna o valor do buffer com o tamanho em bytes correto.</returns>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Only bits 0 to 4 are used and the rest stay false.
            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);

            bits.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);

            bits.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);

            bits.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);

            bits.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            //checa a inversao de bits, pois a ordem no firmware e' diferente
            byte[] array_reverso_1 = BitMisc.FromReverseBitArray(bits);

            buffer.Add(array_reverso_1);
            return buffer;
        }

        /// <summary>
        /// Método que converte o SensorsSettings em um array de bytes.
        /// </summary>
        /// <returns>Retorna o valor do buffer com o tamanho em bytes correto.</returns>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The sensors block is two 16-bit flag words, lambda first and then EGT.
            buffer.Add(SensorLambdaFlags_GetBuffer());
            buffer.Add(SensorEgtFlags_GetBuffer());
            return buffer;
        }

        /// <summary>
        /// Método que converte o SensorLambdaFlags em um array de bytes.
        /// </summary>
        /// <returns>Retorna o valor do buffer com o tamanho em bytes correto.</returns>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bits.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bits.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            //checa a inversao de bits, pois a ordem no firmware e' diferente
            byte[] array_reverso_1 = BitMisc.FromReverseBitArray(bits);

            buffer.Add(array_reverso_1);

            return buffer;
        }

        /// <summary>
        /// Three flags in bits 0 to 2 of a 16-bit word, in the same layout as the lambda flags.
        /// </summary>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            bits.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            bits.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            //checa a inversao de bits, pois a ordem no firmware e' diferente
            byte[] array_reverso_1 = BitMisc.FromReverseBitArray(bits);

            buffer.Add(array_reverso_1);
            
            return buffer;
        }

        /// <summary>
        /// Método que converte o Datalogger em um array de bytes.
        /// </summary>
        /// <returns>Retorna o valor do buffer com o tamanho em bytes correto.</returns>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // The order of these Add calls is the datalogger layout: flags, four UInt16 settings,
            // a zero word, ChannelCount, then 128 channel pairs.
            buffer.Add(DataloggerFlags_GetBuffer());
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // The timeout is sent in hundredths. For example, 2.5 is sent as 250. A negative
            // result, or one above 65535, throws OverflowException.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
            buffer.Add(Convert.ToUInt16(0));
            // ChannelCount is written as stored and is not taken from Channels.Count.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));
            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }
            // The table is padded with default channel items up to 128 entries, so the block keeps
            // a fixed size. For example, 10 channels add 118 padding pairs, giving 128 pairs of 4
            // bytes, which is 512 bytes. With more than 128 channels this loop does not run.
            for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_128 - Ajuste.Datalogger.Channels.Count; i++)
            {
                buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }

            return buffer;
        }

        /// <summary>
        /// Método que converte o DataloggerFlags em um array de bytes.
        /// </summary>
        /// <returns>Retorna o valor do buffer com o tamanho em bytes correto.</returns>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Bits 10 to 15 of the datalogger flags are never set and stay false.
            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            bits.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bits.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bits.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);

            //StartReferency
            if (Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed)
            {
                bits.Set(4, true);
            }
            else
            {
                bits.Set(4, false);
            }

            //SwitchMode
            BitArray b1 = new BitArray(new Int32[]{Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode)});
            bits.Set(5, b1[1]);
            bits.Set(6, b1[0]);

            bits.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
                       
            bits.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);

            bits.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

            //checa a inversao de bits, pois a ordem no firmware e' diferente
            byte[] array_reverso_1 = BitMisc.FromReverseBitArray(bits);

            buffer.Add(array_reverso_1);

            return buffer;
        }
    }
}
