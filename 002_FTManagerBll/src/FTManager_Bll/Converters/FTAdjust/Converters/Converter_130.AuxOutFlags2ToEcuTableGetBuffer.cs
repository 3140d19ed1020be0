/*
 * Turns the adjustment held in Ajuste, plus sensor objects passed in, into ByteArray blocks for
 * format 130, with each value in a fixed place. Each *_GetBuffer method builds a new ByteArray,
 * appends fields in a set order and returns it. The grouping methods for input sensors, interface,
 * CAN, sensor flags and datalogger append the buffers of smaller helpers, so the bytes come out in
 * the order of those calls. Flag groups are packed into BitArrays, with multi-bit enum fields
 * written most significant bit first, and are then turned into bytes by
 * BitMisc.FromReverseBitArray or by BitArray.CopyTo. EcuTableGetBuffer writes a two-axis table,
 * scaling each axis and the cells by their own factor and filling with zeros up to a requested
 * size.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Conversor do <see cref="Adjust"/> em formato 130.
    /// </summary>
    public partial class Converter_130 : IConverter
    {
        /// <summary>
        /// Format number of this converter, the same 130 that the class summary names.
        /// </summary>
        private static readonly int VERSION = 130;


        #region Adjust Config

        /// <summary>
        /// Obtém os blocos de dados de Auxiliar Output Flags 2.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            //cria um array de bytes.
            ByteArray ret = new ByteArray();

            //cria um array de bitflags no tamanho apropriado.
            BitArray bitflags = new BitArray(64, false);

            //Guarda os flags na posição certa.
            bitflags.Set(00, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);
            // BitArray built from an int reads bit 0 as the least significant bit. The lambda type
            // therefore fills flags 1..3 most significant bit first, and only its low three bits
            // are kept. Example: value 5 (binary 101) sets flag 1, clears flag 2 and sets flag 3.
            BitArray bitsLambda = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            bitflags.Set(01, bitsLambda[2]);
            bitflags.Set(02, bitsLambda[1]);
            bitflags.Set(03, bitsLambda[0]);
            // Single booleans go straight to their own bit. The flag index is the position the
            // reader of the block expects, so indexes must not be reordered.
            bitflags.Set(04, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            bitflags.Set(05, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            // Two-bit field written high bit first into flags 6 and 7. For example, value 2
            // (binary 10) sets flag 6 and clears flag 7. Any bits above bit 1 are dropped.
            BitArray bitsTimeBasedOutputActivationMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            bitflags.Set(06, bitsTimeBasedOutputActivationMode[1]);
            bitflags.Set(07, bitsTimeBasedOutputActivationMode[0]);
            bitflags.Set(08, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            bitflags.Set(09, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            bitflags.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            bitflags.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            // Map output mode uses the same high-bit-first two-bit packing, into flags 12 and 13.
            BitArray bitsMapOutputMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            bitflags.Set(12, bitsMapOutputMode[1]);
            bitflags.Set(13, bitsMapOutputMode[0]);
            bitflags.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            bitflags.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            bitflags.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            bitflags.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            // Nitro switch mode goes into flags 18 and 19, high bit first. Values above 3 lose
            // their upper bits and do not raise an error.
            BitArray bitsNOSAct = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            bitflags.Set(18, bitsNOSAct[1]);
            bitflags.Set(19, bitsNOSAct[0]);
            bitflags.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            bitflags.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            bitflags.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            bitflags.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            bitflags.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            bitflags.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            bitflags.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            bitflags.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            bitflags.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            bitflags.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            //Wheelie_Stages_Mode:
            BitArray bitsWheelie_Stages_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            // Bit 1 of the mode goes first into flag 30 and bit 0 into flag 31, which fills the
            // first 32 flags.
            bitflags.Set(30, bitsWheelie_Stages_Mode[1]);
            bitflags.Set(31, bitsWheelie_Stages_Mode[0]);

            //LambdaClosedLoopOnCutMode:
            BitArray bitsLambdaClosedLoopOnCutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            // Flags 32..33 are the first to reach past 32 bits, which is why the BitArray was
            // created with 64 positions.
            bitflags.Set(32, bitsLambdaClosedLoopOnCutMode[1]);
            bitflags.Set(33, bitsLambdaClosedLoopOnCutMode[0]);

            // Single enable bit placed between two 2-bit fields; moving it would shift every field
            // after it.
            bitflags.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            //Burnout
            BitArray bitsbssb = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            // Burnout switch mode, high bit first into flags 35 and 36.
            bitflags.Set(35, bitsbssb[1]);
            bitflags.Set(36, bitsbssb[0]);

            //Inj_BankA_FuelFlow_DecQtty
            BitArray bitsbankAFuelFlowDecQtty = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            // Fuel flow decrease quantity for bank A is packed as two bits, so only values 0..3
            // survive whole.
            bitflags.Set(37, bitsbankAFuelFlowDecQtty[1]);
            bitflags.Set(38, bitsbankAFuelFlowDecQtty[0]);


            //Inj_BankB_FuelFlow_DecQtty
            BitArray bitsbankBFuelFlowDecQtty = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            // Same two-bit packing for bank B in flags 39 and 40.
            bitflags.Set(39, bitsbankBFuelFlowDecQtty[1]);
            bitflags.Set(40, bitsbankBFuelFlowDecQtty[0]);

            //GearChangeOut_Mode
            BitArray bitsGearChangeOutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            // Gear change output mode, high bit first in flags 41 and 42.
            bitflags.Set(41, bitsGearChangeOutMode[1]);
            bitflags.Set(42, bitsGearChangeOutMode[0]);
            // Power reduction enable sits right after the mode bits.
            bitflags.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);


            //GearChangeOut_ResetSource
            BitArray bitsGearChangeOutResetSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            // Reset source uses two bits; a value of 3 sets both flags 44 and 45.
            bitflags.Set(44, bitsGearChangeOutResetSource[1]);
            bitflags.Set(45, bitsGearChangeOutResetSource[0]);

            // Bits 46 and 47 are plain booleans for the reset and upshift button activation.
            bitflags.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            bitflags.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            //Outputs Activation Method
            BitArray bitsGearChangeOutMultiOutMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            // Multi-output mode, high bit first into flags 48 and 49.
            bitflags.Set(48, bitsGearChangeOutMultiOutMode[1]);
            bitflags.Set(49, bitsGearChangeOutMultiOutMode[0]);

            //Outputs Duration Mode
            bitflags.Set(50, (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive ==
                                      Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode));

            // Last flag used is 51. Flags 52..63 stay false but are still part of the 64-bit
            // buffer.
            bitflags.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);

            //inverte lista para ordem do micro.
            byte[] bytes = BitMisc.FromReverseBitArray(bitflags);

            //stores the bits in the blocks list.
            ret.Add(bytes);

            // The returned block holds the bytes of all 64 flags, whether or not they are used.
            return ret;
        }

        /// <summary>
        /// Obtém os blocos de dados de Injector and Lambda Sensors Enable Flags.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            //cria um array de bytes.
            ByteArray ret = new ByteArray();

            //cria um array de bitflags no tamanho apropriado.
            BitArray bitflags = new BitArray(32, false);

            //Guarda os flags na posição certa.
            bitflags.Set(00, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            // Cylinder sensors 1..16 take flags 0..15 in order.
            bitflags.Set(01, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            bitflags.Set(02, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            bitflags.Set(03, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            bitflags.Set(04, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            bitflags.Set(05, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            bitflags.Set(06, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            bitflags.Set(07, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            bitflags.Set(08, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            bitflags.Set(09, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            bitflags.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            bitflags.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            bitflags.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            bitflags.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            bitflags.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            bitflags.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            // Bank and exhaust sensors follow in flags 16..18. Flags 19..31 stay false.
            bitflags.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            bitflags.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            bitflags.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // 32 flags divided by 8 gives 4 bytes.
            byte[] bytes = new byte[(bitflags.Count / 8)];
            // This block uses CopyTo instead of BitMisc.FromReverseBitArray. CopyTo puts flag n
            // into byte n/8 at bit n%8, counting from the least significant bit, so cylinder 9
            // lands in bit 0 of byte 1.
            bitflags.CopyTo(bytes, 0);

            //stores the bits in the blocks list.
            ret.Add(bytes);

            // Returns the 4-byte flag block.
            return ret;
        }

        /// <summary>
        /// Obtém os blocos de dados do OUTPUT SENSOR.
        /// </summary>
        private ByteArray OutSensorGetBuffer(FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor outSensor, string name)
        {
            //Cria o array de bytes bruto.
            ByteArray ret = new ByteArray();
            // Output sensor block: function, mode and PWM time base, in that order.
            try
            {
                //guarda os dados no array resultante.
                ret.Add(Convert.ToUInt16(outSensor.OutputFunction));
                // Convert.ToUInt16 on the enum uses its numeric value and throws OverflowException
                // if that value is negative or above 65535.
                ret.Add(Convert.ToUInt16(outSensor.OutputMode));
                // PWMTimeBase is added as its own type, with no Convert call.
                ret.Add(outSensor.PWMTimeBase);
            }
            catch (Exception ex)
            {
                // Conversion errors leave the method through this rethrow, so callers get no
                // partial block.
                throw ex;
            }

            //retorna os dados alinhados.
            return ret;
        }
        #endregion
        #region IO Sensors

        /// <summary>
        /// Builds the full input sensor block in the order below.
        /// </summary>
        private ByteArray InSensorGetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor, string name)
        {
            // Each ret.Add appends after the previous one, so the field order below is the byte
            // layout.
            ByteArray ret = new ByteArray();
            try
            {
                // A table size of 0 is stored back on the sensor as 1 before it is written, which
                // changes the caller's object as well as the buffer.
                if (inSensor.LineaTableSize == 0) inSensor.LineaTableSize = 1;

                ret.Add(Convert.ToUInt16(inSensor.SensorType));
                ret.Add(Convert.ToUInt16(inSensor.MeasureType));
                // Offset, maximum and minimum are signed 16-bit, while the type fields are
                // unsigned. Any value outside the short range throws OverflowException.
                ret.Add(Convert.ToInt16(inSensor.OffSet));
                // Channel configuration flags are embedded here as their own sub-block.
                ret.Add(ChConfig_GetBuffer(inSensor));
                ret.Add(Convert.ToInt16(inSensor.Maximum));
                ret.Add(Convert.ToInt16(inSensor.Minimum));
                // Linearization table: a fixed number of X values followed by the same number of Y
                // values, whatever the table's real length.
                ret.Add(LineaTable_GetBuffer(inSensor));
                // Written after the table, and after the 0-to-1 correction above.
                ret.Add(Convert.ToUInt16(inSensor.LineaTableSize));
                // Averaging points and delta percent must fit in a byte (0..255), or Convert
                // throws.
                ret.Add(Convert.ToByte(inSensor.AvrgPoints));
                ret.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
                ret.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
                ret.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
                // Frequency is the only 32-bit unsigned field in this block.
                ret.Add(Convert.ToUInt32(inSensor.DigitalFrequency));
                ret.Add(Convert.ToUInt16(inSensor.DigitalConfig));
                // Text fields are written at fixed lengths of 3, 21 and 8 so the fields after them
                // stay at fixed places.
                ret.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
                ret.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
                ret.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
                ret.Add(Convert.ToUInt16(inSensor.SensorDivider));
                ret.Add(Convert.ToInt16(inSensor.DigFilterFc));
                // Q is stored in hundredths. Example: 0.71 / 0.01 gives 70.999..., which
                // Convert.ToInt16 rounds to 71 instead of cutting it to 70.
                ret.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
                ret.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            }
            catch (Exception ex)
            {
                // Any conversion failure above stops the whole sensor block.
                throw ex;
            }
            return ret;
        }

        /// <summary>
        /// Packs the sensor channel settings into 16 flags.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor)
        {
            ByteArray ret = new ByteArray();

            //cria um array de bitflags no tamanho apropriado.
            BitArray bitflags = new BitArray(16, false);

            //Guarda os flags na posição certa.
            BitArray chModeBits = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            bitflags.Set(00, chModeBits[1]);
            bitflags.Set(01, chModeBits[0]);
            // Linearization table enable at flag 2.
            bitflags.Set(02, inSensor.ChConfig.LineaTableEnabled);
            // Channel offset is also two bits, high bit first in flags 3 and 4.
            BitArray chOffSetBits = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            bitflags.Set(3, chOffSetBits[1]);
            bitflags.Set(4, chOffSetBits[0]);
            // Flags 5..10 are single booleans. Flags 11..15 stay false.
            bitflags.Set(5, inSensor.ChConfig.MaxMinEnabled);
            bitflags.Set(6, inSensor.ChConfig.PercentMode);
            bitflags.Set(7, inSensor.ChConfig.PuSel);
            bitflags.Set(8, inSensor.ChConfig.DigitalInverted);
            bitflags.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            bitflags.Set(10, inSensor.ChConfig.Calibrated);

            //inverte lista para ordem do micro.
            byte[] bytes = BitMisc.FromReverseBitArray(bitflags);

            //stores the bits in the blocks list.
            ret.Add(bytes);

            // Returns the 16-bit channel flag block.
            return ret;
        }

        /// <summary>
        /// Builds the X (tension) and Y (value) arrays of the linearization table.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor)
        {
            ByteArray ret = new ByteArray();

            // Tension is stored unsigned, so a negative tension throws OverflowException.
            ushort[] xbytes =
                (from v in inSensor.LineaTable.Tabela select Convert.ToUInt16(v.Tension)).ToArray();

            // Values are signed 16-bit and must lie in -32768..32767.
            short[] ybytes =
                (from v in inSensor.LineaTable.Tabela select Convert.ToInt16(v.Value)).ToArray();

            // Resize cuts or pads both arrays to IN_SENSOR_SIZE, filling with zeros, so the block
            // size does not depend on how many points the table has. A table with 3 points and a
            // size of 10 gives 7 zero entries in each array.
            Array.Resize(ref xbytes, FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref ybytes, FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE);


            // All X values come before all Y values, not interleaved pairs.
            ret.Add(xbytes);
            ret.Add(ybytes);

            return ret;
        }
        #endregion
        #region Interface Setting
        /// <summary>
        /// Builds the interface block: flags, volumes, backlight, units, screen settings, dash
        /// items, demo time and fuel flow unit.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray ret = new ByteArray();
            try
            {
                // Interface flags come first, before the numeric settings.
                ret.Add(InterfaceFlags_GetBuffer());
                // Each setting is written as a signed 16-bit value, so values outside
                // -32768..32767 throw.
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
                // One dash item block per array entry in array order. The number of entries sets
                // how many bytes follow, so the array length is part of the layout.
                for (Int32 i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    ret.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));
                }
                // Demo time follows the last dash item.
                ret.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
                // The fuel flow unit text is written at a fixed length of 4.
                ret.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            }
            catch (Exception ex)
            {
                // Rethrows any conversion error from the fields above.
                throw ex;
            }
            return ret;
        }

        /// <summary>
        /// Packs the interface flags into a 32-bit buffer.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            //cria um array de bitflags no tamanho apropriado.
            BitArray bitflags = new BitArray(32, false);

            //Guarda os flags na posição certa.
            BitArray buzzerModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            bitflags.Set(00, buzzerModeBits[1]);
            bitflags.Set(01, buzzerModeBits[0]);
            // Flag 2 is set only when backlight mode is Night. Any other enum value writes false.
            bitflags.Set(2, Ajuste.Interface.InterfaceFlags.BackLightMode == InterfaceFlagsType.BackLightModeEnum.Night);
            //bit 3 - reserved
            bitflags.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            // Flags 5..8 are single booleans. Everything from flag 9 up stays false.
            bitflags.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            bitflags.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            bitflags.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            bitflags.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            //inverte lista para ordem do micro.
            byte[] bytes = BitMisc.FromReverseBitArray(bitflags);

            //stores the bits in the blocks list.
            ret.Add(bytes);

            // Returns the 32-bit interface flag block.
            return ret;
        }

        /// <summary>
        /// Writes one dash item as 11 sixteen-bit values in a fixed order.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray ret = new ByteArray();

            // Row and column are signed; the type and item enums are unsigned.
            ret.Add(Convert.ToInt16(interfaceDashItem.Row));
            ret.Add(Convert.ToInt16(interfaceDashItem.Column));
            ret.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            ret.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // Fixed zero placeholder for background color, kept so the fields after it stay in
            // place.
            ret.Add(Convert.ToUInt16(0)); //BkgColor - Reservado.
            // Display and alarm limits are signed, so negative limits are allowed but must fit in
            // a short.
            ret.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            ret.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            ret.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            ret.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            ret.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            ret.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            // Returns the 11-value dash item block.
            return ret;
        }
        #endregion
        #region CAN Settings

        /// <summary>
        /// CAN block order: A mode, alarm flags, data ID enables, then EGT channels A and B.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray ret = new ByteArray();
            try
            {
                // CAN A mode enum written unsigned 16-bit.
                ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode));
                ret.Add(CanAlarmFlags_GetBuffer());
                // Variable-length pieces follow; their sizes come from the constants and flag
                // widths in the helpers.
                ret.Add(CanDataID_EN_GetBuffer());
                ret.Add(CanEgt_A_Channels_GetBuffer());
                ret.Add(CanEgt_B_Channels_GetBuffer());
            }
            catch (Exception ex)
            {
                // Any helper failure ends the whole CAN block.
                throw ex;
            }
            return ret;
        }

        /// <summary>
        /// Copies CanDataID_EN into a bit field of CANDATAID_EN_SIZE bits.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            // All bits start false and are then overwritten one by one.
            BitArray bits = new BitArray(FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE, false);

            // CanDataID_EN must have at least CANDATAID_EN_SIZE entries, or the indexer throws.
            for (int i = 0; i < FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bits[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }
            //converte uma BitArray em um array de bytes.
            byte[] bytes = new byte[(FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE / 8)];
            // CopyTo packs flag i into byte i/8 at bit i%8, least significant bit first, with no
            // reversal step.
            bits.CopyTo(bytes, 0);

            // Appends the packed bytes.
            ret.Add(bytes);


            return ret;
        }

        /// <summary>
        /// Writes the eight EGT A channel assignments as unsigned 16-bit values, channel 1 first.
        /// </summary>
        private ByteArray CanEgt_A_Channels_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));
            // Returns the EGT A channel block.
            return ret;

        }

        /// <summary>
        /// Same layout as the EGT A block, for the eight B channels.
        /// </summary>
        private ByteArray CanEgt_B_Channels_GetBuffer()
        {
            ByteArray ret = new ByteArray();
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));
            // Returns the EGT B channel block.
            return ret;
        }

        /// <summary>
        /// Five CAN alarm booleans in flags 0..4 of a 16-bit field; the rest stay false.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            //cria um array de bitflags no tamanho apropriado.
            BitArray bitflags = new BitArray(16, false);

            //Guarda os flags na posição certa.
            bitflags.Set(00, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            bitflags.Set(01, Ajuste.CanConfig.CanAlarmFlags.GearController);
            bitflags.Set(02, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            bitflags.Set(03, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            bitflags.Set(04, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            //inverte lista para ordem do micro.
            byte[] bytes = BitMisc.FromReverseBitArray(bitflags);

            //stores the bits in the blocks list.
            ret.Add(bytes);

            // Returns the 16-bit CAN alarm flag block.
            return ret;
        }
        #endregion
        #region Sensors Flags

        /// <summary>
        /// Lambda flags first, then EGT flags, each 16 bits.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray ret = new ByteArray();
            try
            {
                // Lambda sensor flag sub-block.
                ret.Add(SensorLambdaFlags_GetBuffer());
                // EGT sensor flag sub-block.
                ret.Add(SensorEgtFlags_GetBuffer());
            }
            catch (Exception ex)
            {
                // Rethrows a failure from either sub-block.
                throw ex;
            }
            return ret;
        }

        /// <summary>
        /// Lambda sensor placement flags: cylinder, side and exhaust in flags 0..2.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            //cria um array de bitflags no tamanho apropriado.
            BitArray bitflags = new BitArray(16, false);

            //Guarda os flags na posição certa.
            bitflags.Set(00, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bitflags.Set(01, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bitflags.Set(02, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            //inverte lista para ordem do micro.
            byte[] bytes = BitMisc.FromReverseBitArray(bitflags);

            //stores the bits in the blocks list.
            ret.Add(bytes);

            // Returns the 16-bit lambda flag block.
            return ret;
        }

        /// <summary>
        /// Same three-flag layout as the lambda flags, read from the EGT settings.
        /// </summary>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            //cria um array de bitflags no tamanho apropriado.
            BitArray bitflags = new BitArray(16, false);

            //Guarda os flags na posição certa.
            bitflags.Set(00, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            bitflags.Set(01, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            bitflags.Set(02, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            //inverte lista para ordem do micro.
            byte[] bytes = BitMisc.FromReverseBitArray(bitflags);

            //stores the bits in the blocks list.
            ret.Add(bytes);

            // Returns the 16-bit EGT flag block.
            return ret;
        }
        #endregion
        #region Datalogger

        /// <summary>
        /// Datalogger block: flags, start conditions, timeout, a zero slot, channel count, then the
        /// channel list filled to full capacity.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray ret = new ByteArray();
            try
            {
                // Datalogger flags come first.
                ret.Add(DataloggerFlags_GetBuffer());
                ret.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
                ret.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
                ret.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
                // Timeout is stored in hundredths. Example: 2.5 becomes 250. Values above 655.35
                // or below zero throw OverflowException.
                ret.Add(Convert.ToUInt16((Ajuste.Datalogger.TimeOut_Finish / 0.01)));
                // Fixed zero placeholder that keeps the channel fields at their places.
                ret.Add(Convert.ToUInt16(0)); //Reservado.
                // ChannelCount is written from its own property, apart from the Channels list that
                // follows.
                ret.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));
                // Each configured channel writes its ID and clock divider, in list order.
                for (Int32 i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
                {
                    ret.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                    ret.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
                }
                //Completa o resto com canais padrão.
                for (int j = 0; j < (FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_128 - Ajuste.Datalogger.Channels.Count); j++)
                {
                    // A new default item is created for each field, so the padding holds whatever
                    // the item's defaults are.
                    ret.Add(Convert.ToUInt16(new FTManager_Bll.FTAdjust.Datalogger.DataloggerChannelItem().ChannelID));
                    ret.Add(Convert.ToUInt16(new FTManager_Bll.FTAdjust.Datalogger.DataloggerChannelItem().ChannelDivClock));
                }
            }
            catch (Exception ex)
            {
                // Rethrows conversion errors from the datalogger fields.
                throw ex;
            }
            return ret;
        }

        /// <summary>
        /// Packs datalogger flags into 16 bits.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            //cria um array de bitflags no tamanho apropriado.
            BitArray bitflags = new BitArray(16, false);

            //Guarda os flags na posição certa.
            bitflags.Set(00, Ajuste.Datalogger.DataloggerFlags.Enabled);
            bitflags.Set(01, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bitflags.Set(02, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bitflags.Set(03, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            // Flag 4 is set only when the auto reference is Speed. Any other reference writes
            // false.
            bitflags.Set(04, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == FTManager_Bll.FTAdjust.Datalogger.DataloggerFlagsType.DataloggerStartRefEnum.Speed);
            // Start mode keeps two bits, high bit first in flags 5 and 6. Flags 7..15 stay false.
            BitArray bitsStartMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            bitflags.Set(05, bitsStartMode[1]);
            bitflags.Set(06, bitsStartMode[0]);

            //inverte lista para ordem do micro.
            byte[] bytes = BitMisc.FromReverseBitArray(bitflags);

            //stores the bits in the blocks list.
            ret.Add(bytes);

            // Returns the 16-bit datalogger flag block.
            return ret;
        }
        #endregion

        /// <summary>
        /// Converte uma tabela.
        /// </summary>
        /// <param name="ecuTable">Tabela.</param>
        /// <param name="name">Nome do bloco que termina com _t (para compatibilidade).</param>
        /// <param name="rowType">Tipo da célula em X.</param>
        /// <param name="colType">Tipo da célula em y.</param>
        /// <param name="valType">Tipo da célula (valor) de z.</param>
        /// <returns>Array de bytes.</returns>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            // Passes the table's own counts plus one. The other overload subtracts one from each,
            // so the table is written at its exact size with no padding.
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        /// <summary>
        /// Converte uma tabela.
        /// </summary>
        /// <param name="ecuTable">Tabela.</param>
        /// <param name="name">Nome do bloco que termina com _t (para compatibilidade).</param>
        /// <param name="rowType">Tipo da célula em X.</param>
        /// <param name="colType">Tipo da célula em y.</param>
        /// <param name="valType">Tipo da célula (valor) de z.</param>
        /// <param name="rows">Número de linhas da tabela.</param>
        /// <param name="cols">Número de colunas da tabela.</param>
        /// <returns>Array de bytes.</returns>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            // Table layout: row count byte, column count byte, column axis, then for each row its
            // axis value followed by its cells.
            ByteArray buffertable = new ByteArray();
            try
            {
                //diminui uma unidade para uniformizar com o C.
                rows--;
                cols--;

                //recupera os fatores de conversão.
                double xFactor = EcuTable.FatorConversao(rowType);
                double yFactor = EcuTable.FatorConversao(colType);
                double zFactor = EcuTable.FatorConversao(valType);

                //armazena a quantidade de linhas e colunas da tabela.
                buffertable.Add(Convert.ToByte(ecuTable.Linhas.Count));
                buffertable.Add(Convert.ToByte(ecuTable.Colunas.Count));

                //Serialização das colunas.
                double curX = 0;
                // Writes cols column values. Positions past the real columns get 0, and if cols is
                // smaller than the real count the extra columns are dropped while the header still
                // gives the real count.
                for (int j = 0; j < cols; j++)
                {
                    if (j < ecuTable.Colunas.Count)
                        curX = ecuTable.Colunas[j];
                    else
                        curX = 0;
                    // Scaled result is rounded to the nearest short; a product outside
                    // -32768..32767 throws.
                    buffertable.Add(Convert.ToInt16(curX * yFactor));
                }

                //Serialização das linhas e do valores das células.
                double curY = 0;
                // Example: 2 rows and 3 columns called with rows=5 and cols=5 gives 4 and 4. The
                // output is header 2,3, then 4 column values (one zero), then 4 records of 1 row
                // value plus 4 cells, with the last two records all zeros: 24 sixteen-bit values
                // after the header.
                for (int i = 0; i < rows; i++)
                {
                    if (i < ecuTable.Linhas.Count)
                    {
                        // Cells are looked up by the row and column axis values themselves, not by
                        // index.
                        curY = ecuTable.Linhas[i];
                        buffertable.Add(Convert.ToInt16(curY * xFactor));

                        double v = 0;
                        for (int j = 0; j < cols; j++)
                        {
                            if (j < ecuTable.Colunas.Count)
                                v = ecuTable.Tabela[curY][ecuTable.Colunas[j]];
                            else
                                v = 0;
                            // Each cell is scaled by the value factor; padded columns write 0.
                            buffertable.Add(Convert.ToInt16(v * zFactor));
                        }
                    }
                    else
                    {
                        // Rows past the real count write a 0 axis value and cols zero cells, so
                        // every row record has the same length.
                        curY = 0;
                        buffertable.Add(Convert.ToInt16(curY * xFactor));
                        double v = 0;
                        for (int j = 0; j < cols; j++)
                        {
                            buffertable.Add(Convert.ToInt16(v * zFactor));
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any overflow or lookup failure ends the whole table conversion.
                throw ex;
            }
            // Returns the header, column axis and row records as one buffer.
            return buffertable;

        }
    }
}
