/*
 * Decodes raw configuration buffers into the Ajuste settings model as part of Converter_134. Each
 * SetData method takes a ByteArray and does one of two things. It either unpacks a packed flags
 * word through BitArray, or walks the buffer with a single ref index. The results go into
 * Ajuste.Config, Ajuste.Interface, Ajuste.CanConfig or a sensor object passed in. The composite
 * readers (InSensorSetData, InterfaceSetData, CanSettingsSetData) cut fixed-size slices in order
 * and pass them to the flag and table decoders, so read order and slice sizes must match the byte
 * layout exactly.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_134 : IConverter
    {
        /// <summary>
        /// Unpacks the AuxOutFlags2 word into Ajuste.Config.AuxOutFlags2. Single flags come from
        /// one bit each. Enum fields are assembled from two or three adjacent bits and passed
        /// through TryParseEnum, with the property's current value as the second argument. Bits are
        /// read up to index 63, so callers must pass at least 8 bytes. BitArray throws
        /// ArgumentOutOfRangeException for an index at or past Count.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {

            // Every bit position below follows the order produced by ToReverseBitArray.
            // InjLambdaSensorsFlags_SetData uses the plain BitArray constructor instead, so the
            // two layouts are not interchangeable.
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();


            // The check runs before any property is written, so a buffer shorter than 4 bytes
            // leaves AuxOutFlags2 untouched.
            if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bitArray[0];

            // Bits are listed highest index first, and BitArray.CopyTo puts element 0 into the
            // lowest bit of the byte. So bit 3 becomes the field's least significant bit and bit 1
            // its most significant. Example: only bit 1 set gives {false,false,true}, byte value
            // 4; only bit 3 set gives 1.
            var auxLambdaType_bitArray = new BitArray(new bool[] { bitArray.Get(3), bitArray.Get(2), bitArray.Get(1) });
            byte[] auxLambdaType_byte = new byte[1];
            auxLambdaType_bitArray.CopyTo(auxLambdaType_byte, 0);
            // The three-bit value here ranges 0 to 7 before TryParseEnum maps it onto the
            // AuxLambdaType enum.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)auxLambdaType_byte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.AuxLambdaType);

            // Plain flags are read at their own index, with no reordering.
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bitArray[4];

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bitArray[5];
            // Two-bit field where bit 7 is the low bit and bit 6 the high bit, so values run 0 to
            // 3; bit 6 alone gives 2.
            var timeBasedOutputActivationMode_bitArray = new BitArray(new bool[] { bitArray.Get(7), bitArray.Get(6) });
            byte[] timeBasedOutputActivationMode_byte = new byte[1];
            timeBasedOutputActivationMode_bitArray.CopyTo(timeBasedOutputActivationMode_byte, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)timeBasedOutputActivationMode_byte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bitArray[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bitArray[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bitArray[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bitArray[11];

            // Same two-bit layout over bits 12 and 13, with bit 13 as the low bit.
            var mapOutputMode_bitArray = new BitArray(new bool[] { bitArray.Get(13), bitArray.Get(12) });
            byte[] mapOutputMode_byte = new byte[1];
            mapOutputMode_bitArray.CopyTo(mapOutputMode_byte, 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)mapOutputMode_byte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.MapOutputMode);

            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bitArray[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bitArray[15];
            //------------------------------------------------------------------------------------
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bitArray[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bitArray[17];

            // Nitro switch mode from bits 18 and 19, with bit 19 as the low bit, e.g. both set
            // gives 3.
            var nitroSwitchMode_bitArray = new BitArray(new bool[] { bitArray.Get(19), bitArray.Get(18) });
            byte[] nitroSwitchMode_byte = new byte[1];
            nitroSwitchMode_bitArray.CopyTo(nitroSwitchMode_byte, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)nitroSwitchMode_byte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);

            // Bits 20 to 29 are independent single flags, each mapped one to one.
            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = bitArray[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = bitArray[21];

            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = bitArray[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = bitArray[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = bitArray[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = bitArray[25];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = bitArray[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = bitArray[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = bitArray[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = bitArray[29];

            // Wheelie stage mode closes the first 32 bits: bit 31 is the low bit, bit 30 the high
            // bit.
            var wheelie_Stages_Mode_bitArray = new BitArray(new bool[] { bitArray.Get(31), bitArray.Get(30) });
            byte[] wheelie_Stages_Mode_byte = new byte[1];
            wheelie_Stages_Mode_bitArray.CopyTo(wheelie_Stages_Mode_byte, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)wheelie_Stages_Mode_byte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);

            // From here on the bits come from the second 4 bytes of the buffer.
            var lambdaClosedLoopOnCutMode_bitArray = new BitArray(new bool[] { bitArray.Get(33), bitArray.Get(32) });
            byte[] lambdaClosedLoopOnCutMode_byte = new byte[1];
            lambdaClosedLoopOnCutMode_bitArray.CopyTo(lambdaClosedLoopOnCutMode_byte, 0);

            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)lambdaClosedLoopOnCutMode_byte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);

            // Single flag sitting between two two-bit fields, so its index must not shift.
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bitArray[34];

            // Burnout switch mode from bits 35 and 36, bit 36 as the low bit.
            var burnoutSwitchMode_bitArray = new BitArray(new bool[] { bitArray.Get(36), bitArray.Get(35) });
            byte[] burnoutSwitchMode_byte = new byte[1];
            burnoutSwitchMode_bitArray.CopyTo(burnoutSwitchMode_byte, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)burnoutSwitchMode_byte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);

            var inj_BankA_FuelFlow_DecQtty_bitArray = new BitArray(new bool[] { bitArray.Get(38), bitArray.Get(37) });
            byte[] inj_BankA_FuelFlow_DecQtty_byte = new byte[1];
            inj_BankA_FuelFlow_DecQtty_bitArray.CopyTo(inj_BankA_FuelFlow_DecQtty_byte, 0);
            // This quantity is stored as the raw number 0 to 3, not mapped through an enum.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = inj_BankA_FuelFlow_DecQtty_byte[0];

            var inj_BankB_FuelFlow_DecQtty_bitArray = new BitArray(new bool[] { bitArray.Get(40), bitArray.Get(39) });
            byte[] inj_BankB_FuelFlow_DecQtty_byte = new byte[1];
            inj_BankB_FuelFlow_DecQtty_bitArray.CopyTo(inj_BankB_FuelFlow_DecQtty_byte, 0);
            // Bank B uses the same two-bit layout over bits 39 and 40 and is also stored as a raw
            // number.
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = inj_BankB_FuelFlow_DecQtty_byte[0];

            var gearChangeOut_Mode_bitArray = new BitArray(new bool[] { bitArray.Get(42), bitArray.Get(41) });
            byte[] gearChangeOut_Mode_byte = new byte[1];
            gearChangeOut_Mode_bitArray.CopyTo(gearChangeOut_Mode_byte, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)gearChangeOut_Mode_byte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);

            // Get(i) and the indexer [i] read the same bit; both forms appear in this method.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bitArray.Get(43);

            var gearChangeOut_ResetSource_bitArray = new BitArray(new bool[] { bitArray.Get(45), bitArray.Get(44) });
            byte[] gearChangeOut_ResetSource_byte = new byte[1];
            gearChangeOut_ResetSource_bitArray.CopyTo(gearChangeOut_ResetSource_byte, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)gearChangeOut_ResetSource_byte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);

            // Bits 46 and 47 select 12V activation for the reset and upshift buttons.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bitArray.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bitArray.Get(47);

            var gearChangeOut_MultiOutMode_bitArray = new BitArray(new bool[] { bitArray.Get(49), bitArray.Get(48) });
            byte[] gearChangeOut_MultiOutMode_byte = new byte[1];
            gearChangeOut_MultiOutMode_bitArray.CopyTo(gearChangeOut_MultiOutMode_byte, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)gearChangeOut_MultiOutMode_byte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);

            // Convert.ToByte(bool) yields 0 or 1, so only the enum members with those two values
            // can result from this bit.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (AuxOutFlags2Type.GearChangeOutDurationModeEnum)Convert.ToByte(bitArray.Get(50)); ;
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bitArray.Get(51);

            Ajuste.Config.AuxOutFlags2.GearController_EN = bitArray.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bitArray.Get(53);

            // Three-bit shifter type with bit 56 as the low bit and bit 54 as the high bit, range
            // 0 to 7; bits 54 and 56 set give 5.
            var gearController_StGage_Shifter_Type_bitArray = new BitArray(new bool[] { bitArray.Get(56), bitArray.Get(55), bitArray.Get(54) });
            byte[] gearController_StGage_Shifter_Type_byte = new byte[1];
            gearController_StGage_Shifter_Type_bitArray.CopyTo(gearController_StGage_Shifter_Type_byte, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)gearController_StGage_Shifter_Type_byte[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);

            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bitArray.Get(57);

            // Bits 58 to 61 are two-step flags, read one to one.
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bitArray.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bitArray.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bitArray.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bitArray.Get(61);

            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bitArray.Get(62);
            // Bit 63 is the last bit of the 8-byte word read by this method.
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bitArray.Get(63);
        }


        /// <summary>
        /// Unpacks per-cylinder and bank lambda sensor assignments with new BitArray(byte[]). In
        /// that order, index 0 is the least significant bit of the first byte and index 8 the least
        /// significant bit of the second byte. For example, a first byte of 0x05 sets Cil1 and
        /// Cil3.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {

            BitArray bitArray = new BitArray(buffer.ToArray());


            // Requires 4 bytes even though only bits 0 to 18 are read.
            if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = bitArray.Get(0);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = bitArray.Get(1);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = bitArray.Get(2);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = bitArray.Get(3);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = bitArray.Get(4);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = bitArray.Get(5);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = bitArray.Get(6);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = bitArray.Get(7);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = bitArray.Get(8);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = bitArray.Get(9);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = bitArray.Get(10);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = bitArray.Get(11);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = bitArray.Get(12);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = bitArray.Get(13);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = bitArray.Get(14);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = bitArray.Get(15);

            // Bits 16 to 18 are the least significant three bits of the third byte.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bitArray.Get(16);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bitArray.Get(17);
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bitArray.Get(18);
        }


        /// <summary>
        /// Unpacks the wastegate flags word into Ajuste.Config.WstgtFlags. It uses the same
        /// reversed bit order and highest-index-first field assembly as AuxOutFlags2_SetData.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();


            if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = bitArray.Get(0);

            // Mode uses bit 3 as the low bit and bit 1 as the high bit, range 0 to 7.
            var wstgt_mode_bitArray = new BitArray(new bool[] { bitArray.Get(3), bitArray.Get(2), bitArray.Get(1) });
            byte[] wstgt_mode_byte = new byte[1];
            wstgt_mode_bitArray.CopyTo(wstgt_mode_byte, 0);
            Ajuste.Config.WstgtFlags.Mode = ((int)wstgt_mode_byte[0]).TryParseEnum(Ajuste.Config.WstgtFlags.Mode);

            Ajuste.Config.WstgtFlags.MinTPS_En = bitArray.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = bitArray.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = bitArray.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bitArray.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = bitArray.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = bitArray.Get(9);

            // System pressure from bits 10 and 11, bit 11 as the low bit.
            var systemPressure_bitArray = new BitArray(new bool[] { bitArray.Get(11), bitArray.Get(10) });
            byte[] systemPressure_byte = new byte[1];
            systemPressure_bitArray.CopyTo(systemPressure_byte, 0);
            Ajuste.Config.WstgtFlags.SystemPressure = ((int)systemPressure_byte[0]).TryParseEnum(Ajuste.Config.WstgtFlags.SystemPressure);

            // Valve type from bits 12 and 13, bit 13 as the low bit.
            var valveType_bitArray = new BitArray(new bool[] { bitArray.Get(13), bitArray.Get(12) });
            byte[] valveType_byte = new byte[1];
            valveType_bitArray.CopyTo(valveType_byte, 0);
            Ajuste.Config.WstgtFlags.ValveType = ((int)valveType_byte[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveType);

            // Valve speed from bits 14 and 15, bit 15 as the low bit.
            var valveSpeed_bitArray = new BitArray(new bool[] { bitArray.Get(15), bitArray.Get(14) });
            byte[] valveSpeed_byte = new byte[1];
            valveSpeed_bitArray.CopyTo(valveSpeed_byte, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = ((int)valveSpeed_byte[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveSpeed);

            // Four-bit field with bit 19 as the low bit and bit 16 as the high bit, stored as a
            // plain number 0 to 15; bits 16 and 19 set give 9.
            var controlReaction_bitArray = new BitArray(new bool[] { bitArray.Get(19), bitArray.Get(18), bitArray.Get(17), bitArray.Get(16) });
            byte[] controlReaction_byte = new byte[1];
            controlReaction_bitArray.CopyTo(controlReaction_byte, 0);
            Ajuste.Config.WstgtFlags.ControlReaction = controlReaction_byte[0];

            // One bit converted to 0 or 1 and cast to ControlTypeEnum.
            Ajuste.Config.WstgtFlags.ControlType = (WstgtFlagsType.ControlTypeEnum)Convert.ToByte(bitArray.Get(20)); ;
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = bitArray.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bitArray.Get(22);
        }

        /// <summary>
        /// Reads four flags from the start of the reversed bit order, though the guard still
        /// demands a full 32 bits.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();


            if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bitArray[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bitArray[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bitArray[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bitArray[3];

        }


        /// <summary>
        /// Reads one output sensor record in order. Function and mode are read as unsigned 16-bit
        /// codes and mapped through TryParseEnum. The PWM time base is then read as a 32-bit
        /// integer. Each To* call advances index past the bytes it consumed.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                int index = 0;
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref index)).TryParseEnum(outSensor.OutputFunction);
                outSensor.OutputMode = ((int)buffer.ToUShort(ref index)).TryParseEnum(outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref index);
            }
            catch (Exception ex)
            {
                // Parsing errors propagate to the caller, and properties already assigned keep
                // their new values.
                throw ex;
            }
        }

        /// <summary>
        /// Decodes one input sensor record by walking the buffer with a single index. Adding,
        /// removing or resizing any read shifts every later field. The nested channel configuration
        /// and linearization table are cut as fixed-size slices and handed to their own decoders,
        /// with index moving past each slice.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int index = 0;
                // Sensor and measure types are unsigned 16-bit codes mapped through TryParseEnum,
                // with the current value passed as the second argument.
                inSensor.SensorType = ((int)buffer.ToUShort(ref index)).TryParseEnum(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref index)).TryParseEnum(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref index);

                // Two bytes of packed channel flags; ChConfig_SetData rejects fewer than 16 bits.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref index, 2));

                inSensor.Maximum = buffer.ToShort(ref index);
                inSensor.Minimum = buffer.ToShort(ref index);

                // A 128-byte slice holding the linearization table's input run followed by its
                // output run.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref index, 128));

                // The size is read after the table and stored separately; LineaTable_SetData fills
                // IN_SENSOR_SIZE entries whatever this value holds.
                inSensor.LineaTableSize = buffer.ToShort(ref index);

                // Single-byte fields, where the post-increment moves index by exactly one.
                inSensor.AvrgPoints = buffer[index++];

                inSensor.DeltaPercentSamples = buffer[index++];

                inSensor.DigitalTriggerHi = buffer.ToUShort(ref index);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref index);

                // The frequency is read as an unsigned 32-bit value, unlike the 16-bit trigger
                // levels before it.
                inSensor.DigitalFrequency = buffer.ToUInt32(ref index);

                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref index)).TryParseEnum(inSensor.DigitalConfig);

                // Fixed-width text fields of 3, 21 and 8 bytes, decoded with Strings.GetString.
                // Replace strips every NUL character, including trailing padding.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref index, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref index, 21).ToArray()).Replace("\0", ""); ;
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref index, 8).ToArray()).Replace("\0", ""); ;

                inSensor.SensorDivider = buffer.ToUShort(ref index);

                // The filter cutoff and calibration constant keep the raw integer value as a
                // double.
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref index));
                // Q is carried in hundredths: a raw 150 becomes 1.5.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref index));

                // Reserved word consumed so the record length is fully read; it is kept in
                // Vago_01.
                inSensor.Vago_01 = buffer.ToUShort(ref index);

                // Runs after all reads, so a zero divider from the buffer is stored as 1 and this
                // method never leaves it at zero.
                if (inSensor.SensorDivider == 0) inSensor.SensorDivider = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes the 16-bit channel configuration into inSensor.ChConfig in reversed bit order;
        /// bits 11 to 15 are not read.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();

            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Channel mode uses bit 1 as the low bit and bit 0 as the high bit; only bit 0 set
            // gives 2.
            var chMode_bitArray = new BitArray(new bool[] { bitArray.Get(1), bitArray.Get(0) });
            byte[] chMode_byte = new byte[1];
            chMode_bitArray.CopyTo(chMode_byte, 0);
            inSensor.ChConfig.ChMode = ((int)chMode_byte[0]).TryParseEnum(inSensor.ChConfig.ChMode);

            inSensor.ChConfig.LineaTableEnabled = bitArray[2];

            // Channel offset from bits 3 and 4, bit 4 as the low bit.
            var chOffSet_bitArray = new BitArray(new bool[] { bitArray.Get(4), bitArray.Get(3) });
            byte[] chOffSet_byte = new byte[1];
            chOffSet_bitArray.CopyTo(chOffSet_byte, 0);
            inSensor.ChConfig.ChOffSet = ((int)chOffSet_byte[0]).TryParseEnum(inSensor.ChConfig.ChOffSet);

            // Bits 5 to 10 are single flags mapped one to one.
            inSensor.ChConfig.MaxMinEnabled = bitArray[5];
            inSensor.ChConfig.PercentMode = bitArray[6];
            inSensor.ChConfig.PuSel = bitArray[7];
            inSensor.ChConfig.DigitalInverted = bitArray[8];
            inSensor.ChConfig.DigitalFilter_EN = bitArray[9];
            inSensor.ChConfig.Calibrated = bitArray[10];
        }

        /// <summary>
        /// Rebuilds the linearization table from a slice holding all input values first, then all
        /// output values. Item i pairs the i-th input (unsigned, converted to double) with the i-th
        /// output (signed). Clearing first stops repeated loads from appending to old entries.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            inSensor.LineaTable.Tabela.Clear();

            int index = 0;
            List<double> sensorValuesList = new List<double>();
            // The first pass buffers the inputs so they can be paired while the outputs are read
            // in the second pass.
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                sensorValuesList.Add(Convert.ToDouble(buffer.ToUShort(ref index)));
            }

            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                InSensorLineaItem inSensorLineaItem = new InSensorLineaItem(sensorValuesList[i], buffer.ToShort(ref index));
                inSensor.LineaTable.Tabela.Add(inSensorLineaItem);
            }
        }

        /// <summary>
        /// Decodes the interface block in order. It reads a 4-byte flags word, ten 16-bit settings,
        /// one fixed-size slice per DashItems entry, then the demo time and a 4-byte fuel flow unit
        /// string. The number of dash slices read comes from DashItems.Length, so that array's size
        /// must match the layout.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int index = 0;
                // The flags word sits first and is decoded in reversed bit order by
                // InterfaceFlags_SetData.
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));
                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref index);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref index);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref index);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref index);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref index);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref index);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref index);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref index);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref index);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref index);

                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    // Each item gets its own slice starting at offset zero, while the outer index
                    // moves by SIZE_BYTES per item.
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref index, InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref index);
                // A fixed 4-byte unit text with NUL padding removed.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref index, 4).ToArray()).Replace("\0", "");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads one dashboard item from its own slice with a local index starting at zero.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int index = 0;
            interfaceDashItem.Row = buffer.ToShort(ref index);
            interfaceDashItem.Column = buffer.ToShort(ref index);
            // Component type and item selection are unsigned codes mapped through TryParseEnum.
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref index)).TryParseEnum(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref index)).TryParseEnum(interfaceDashItem.DashItem);
            // Consumes this field so the display and alarm limits that follow are read at their
            // correct offsets.
            var ignore = buffer.ToUShort(ref index); //unused
            interfaceDashItem.ExibMin = buffer.ToShort(ref index);
            interfaceDashItem.ExibMax = buffer.ToShort(ref index);
            // Alarm type is an enum code; the alarm limits and caution value after it are signed.
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref index)).TryParseEnum(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref index);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref index);
            interfaceDashItem.CautionValue = buffer.ToShort(ref index);
        }

        /// <summary>
        /// Decodes interface flags in reversed bit order; bits 2, 3 and 13 to 31 are not read.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();


            if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Buzzer mode uses bit 1 as the low bit and bit 0 as the high bit, range 0 to 3.
            var buzzerMode_bitArray = new BitArray(new bool[] { bitArray.Get(1), bitArray.Get(0) });
            byte[] buzzerMode_byte = new byte[1];
            buzzerMode_bitArray.CopyTo(buzzerMode_byte, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)buzzerMode_byte[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BuzzerMode);

            Ajuste.Interface.InterfaceFlags.WizardExec = bitArray.Get(4);
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bitArray.Get(5);
            Ajuste.Interface.InterfaceFlags.Demo_EN = bitArray.Get(6);
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bitArray.Get(7);
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bitArray.Get(8);


            // Backlight mode uses bit 11 as the low bit and bit 9 as the high bit, range 0 to 7;
            // bit 9 alone gives 4.
            var backLightMode_bitArray = new BitArray(new bool[] { bitArray.Get(11), bitArray.Get(10), bitArray.Get(9) });
            byte[] backLightMode_byte = new byte[1];
            backLightMode_bitArray.CopyTo(backLightMode_byte, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)backLightMode_byte[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BackLightMode);

            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bitArray.Get(12);
        }

        /// <summary>
        /// Decodes CAN settings in order. It reads a 16-bit mode code, 2 bytes of alarm flags, a
        /// 128-byte bitmap of enabled data IDs, and two 16-byte EGT channel blocks.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int index = 0;
                Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));
                // The 128 bytes give 1024 bits to CanDataID_EN_SetData.
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref index, 128));
                CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref index, 16));
                CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref index, 16));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unpacks the data ID enable bitmap in plain BitArray order: entry i is bit (i mod 8) of
        /// byte i/8, least significant first.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            BitArray bitArray = new BitArray(buffer.ToArray());

            // Rejects a slice with fewer bits than CANDATAID_EN_SIZE.
            if (bitArray.Count < CanSettings.CANDATAID_EN_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The loop runs over every bit in the slice, not up to CANDATAID_EN_SIZE. A 128-byte
            // slice writes 1024 entries, so CanDataID_EN must hold at least that many.
            for (int i = 0; i < bitArray.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = bitArray[i];
            }
        }

        /// <summary>
        /// Alarm flags use the reversed bit order of the other flag words; only the first five of
        /// the required 16 bits are read.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();


            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bitArray[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = bitArray[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bitArray[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bitArray[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bitArray[4];
        }
    }

}
