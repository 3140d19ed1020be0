/*
 * Decodes raw configuration byte buffers into the in-memory tuning model held in Ajuste, as part
 * of Converter_137. Flag words are expanded into a bit array and then spread over boolean
 * properties and small packed numeric or enum fields. Larger records such as input sensors, output
 * sensors, the interface block and CAN settings are read field by field with a running position,
 * and the methods slice fixed-length sub-buffers off that position for helper parsers. Every
 * method writes into existing objects in place, so the byte layout each one expects is fixed by
 * the order of its reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_137 : IConverter
    {

        #region Auxiliar
        /// <summary>
        /// Unpacks the second auxiliary-output flag block into Ajuste.Config.AuxOutFlags2. Single
        /// flags are copied straight from one bit index. Multi-bit fields are rebuilt from two or
        /// three adjacent bits, and most of them go through TryParseEnum. The bit indices refer to
        /// the array returned by BitMisc.ToReverseBitArray, so the meaning of index 0 depends on
        /// that helper's ordering.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            var bitsAux = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The length guard only checks for at least 32 bits, while later reads reach index 63,
            // so the caller has to supply a block large enough for every index used below.
            if (bitsAux.Count < 32)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bitsAux[00];

            var bytesAux = new byte[1];
            // The lowest listed index becomes the most significant bit: the new BitArray puts bit
            // 3 at position 0, and CopyTo writes position 0 to the byte's least significant bit.
            // With bit1=1, bit2=0 and bit3=1 the value is 1 + 4 = 5. The possible range is 0 to 7.
            var bitaAux = new BitArray(new bool[] { bitsAux.Get(03), bitsAux.Get(02), bitsAux.Get(01) });
            bitaAux.CopyTo(bytesAux, 0);
            // The property's current value is passed as the second argument to TryParseEnum
            // alongside the decoded integer. The same pattern is used for every enum field in this
            // file.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = Extensions.TryParseEnum<AuxOutFlags2Type.AuxLambdaTypeEnum>((int)bytesAux[0], Ajuste.Config.AuxOutFlags2.AuxLambdaType);

            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bitsAux[04];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bitsAux[05];

            var timeBasedOutputActivationModeValue = new byte[1];
            // Two-bit fields follow the same ordering: bit 6 is the high bit and bit 7 is the low
            // bit. For example, bit6=1 and bit7=0 gives 2. The range is 0 to 3.
            var timeBasedOutputActivationModeBits = new BitArray(new bool[] { bitsAux.Get(07), bitsAux.Get(06) });
            timeBasedOutputActivationModeBits.CopyTo(timeBasedOutputActivationModeValue, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = Extensions.TryParseEnum<AuxOutFlags2Type.TimeBasedOutputActivationModeEnum>((int)timeBasedOutputActivationModeValue[0], Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bitsAux[08];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bitsAux[09];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bitsAux[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bitsAux[11];

            var mapOutputModeValue = new byte[1];
            var mapOutputModeBits = new BitArray(new bool[] { bitsAux.Get(13), bitsAux.Get(12) });
            mapOutputModeBits.CopyTo(mapOutputModeValue, 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = Extensions.TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>((int)mapOutputModeValue[0], Ajuste.Config.AuxOutFlags2.MapOutputMode);

            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bitsAux[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bitsAux[15];

            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bitsAux[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bitsAux[17];

            var nitroSwitchModeValue = new byte[1];
            var nitroSwitchModeBits = new BitArray(new bool[] { bitsAux.Get(19), bitsAux.Get(18) });
            nitroSwitchModeBits.CopyTo(nitroSwitchModeValue, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = Extensions.TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>((int)nitroSwitchModeValue[0], Ajuste.Config.AuxOutFlags2.NitroSwitchMode);

            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = bitsAux[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = bitsAux[21];

            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = bitsAux[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = bitsAux[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = bitsAux[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = bitsAux[25];

            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = bitsAux[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = bitsAux[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = bitsAux[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = bitsAux[29];

            var wheelieStagesModeValue = new byte[1];
            // Bits 30 and 31 close the first 32-bit word, and the reads that follow continue into
            // a second word of the same bit array.
            var wheelieStagesModeBits = new BitArray(new bool[] { bitsAux.Get(31), bitsAux.Get(30) });
            wheelieStagesModeBits.CopyTo(wheelieStagesModeValue, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = Extensions.TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>((int)wheelieStagesModeValue[0], Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);

            var lambdaClosedLoopOnCutModeValue = new byte[1];
            var lambdaClosedLoopOnCutModeBits = new BitArray(new bool[] { bitsAux.Get(33), bitsAux.Get(32) });
            lambdaClosedLoopOnCutModeBits.CopyTo(lambdaClosedLoopOnCutModeValue, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = Extensions.TryParseEnum<AuxOutFlags2Type.LambdaClosedLoopCutModeEnum>((int)lambdaClosedLoopOnCutModeValue[0], Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);

            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bitsAux[34];

            var burnoutSwitchModeValue = new byte[1];
            var burnoutSwitchModeBits = new BitArray(new bool[] { bitsAux.Get(36), bitsAux.Get(35) });
            burnoutSwitchModeBits.CopyTo(burnoutSwitchModeValue, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = Extensions.TryParseEnum<AuxOutFlags2Type.BurnoutSwitchModeEnum>((int)burnoutSwitchModeValue[0], Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);

            var injBankAFuelFlowDecQttyValue = new byte[1];
            var injBankAFuelFlowDecQttyBits = new BitArray(new bool[] { bitsAux.Get(38), bitsAux.Get(37) });
            injBankAFuelFlowDecQttyBits.CopyTo(injBankAFuelFlowDecQttyValue, 0);
            // Unlike the neighbouring two-bit fields, this quantity is stored as a plain number
            // from 0 to 3, without any enum conversion. Bit 37 is the high bit.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = injBankAFuelFlowDecQttyValue[0];

            var injBankBFuelFlowDecQttyValue = new byte[1];
            var injBankBFuelFlowDecQttyBits = new BitArray(new bool[] { bitsAux.Get(40), bitsAux.Get(39) });
            injBankBFuelFlowDecQttyBits.CopyTo(injBankBFuelFlowDecQttyValue, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = injBankBFuelFlowDecQttyValue[0];

            var gearChangeOutModeValue = new byte[1];
            var gearChangeOutModeBits = new BitArray(new bool[] { bitsAux.Get(42), bitsAux.Get(41) });
            gearChangeOutModeBits.CopyTo(gearChangeOutModeValue, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = Extensions.TryParseEnum<AuxOutFlags2Type.GearChangeOutModeEnum>((int)gearChangeOutModeValue[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);

            // Bit 43 stands alone between the two-bit GearChangeOut mode field and the
            // reset-source field.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bitsAux.Get(43);

            var gearChangeOutResetSourceValue = new byte[1];
            var gearChangeOutResetSourceBits = new BitArray(new bool[] { bitsAux.Get(45), bitsAux.Get(44) });
            gearChangeOutResetSourceBits.CopyTo(gearChangeOutResetSourceValue, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = Extensions.TryParseEnum<AuxOutFlags2Type.GearChangeResetSourceEnum>((int)gearChangeOutResetSourceValue[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bitsAux.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bitsAux.Get(47);

            var gearChangeOutMultiOutModeValue = new byte[1];
            var gearChangeOutMultiOutModeBits = new BitArray(new bool[] { bitsAux.Get(49), bitsAux.Get(48) });
            gearChangeOutMultiOutModeBits.CopyTo(gearChangeOutMultiOutModeValue, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = Extensions.TryParseEnum<AuxOutFlags2Type.GearChangeMultiOutModeEnum>((int)gearChangeOutMultiOutModeValue[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);

            // There is no enum parse here: a set bit 50 selects KeepActive and a clear bit selects
            // Pulse, so only those two values can result.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = bitsAux.Get(50) ? AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive : AuxOutFlags2Type.GearChangeOutDurationModeEnum.Pulse;
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bitsAux.Get(51);
            Ajuste.Config.AuxOutFlags2.GearController_EN = bitsAux.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bitsAux.Get(53);

            var gearControllerStGageShifterTypeValue = new byte[1];
            // This three-bit shifter type uses bit 54 as the most significant bit. For example,
            // bits 54..56 = 0,1,1 give 2 + 1 = 3.
            var gearControllerStGageShifterTypeBits = new BitArray(new bool[] { bitsAux.Get(56), bitsAux.Get(55), bitsAux.Get(54) });
            gearControllerStGageShifterTypeBits.CopyTo(gearControllerStGageShifterTypeValue, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = Extensions.TryParseEnum<AuxOutFlags2Type.StGageShifterTypeEnum>((int)gearControllerStGageShifterTypeValue[0], Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);

            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bitsAux.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bitsAux.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bitsAux.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bitsAux.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bitsAux.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bitsAux.Get(62);
            // Bit 63 is the last index read, so this block consumes exactly 64 bits.
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bitsAux.Get(63);

        }

        /// <summary>
        /// Maps per-cylinder, per-bank and exhaust oxygen-sensor assignments onto
        /// InjLambdaSensorsFlags. Unlike the other flag parsers, this one builds the BitArray
        /// directly from the bytes. Index 0 is therefore the least significant bit of the first
        /// byte, and index 8 is the least significant bit of the second byte.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            var bits = new BitArray(buffer.ToArray());
            if (bits.Count < 32)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = bits[00];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = bits[01];

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = bits[02];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = bits[03];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = bits[04];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = bits[05];

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = bits[06];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = bits[07];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = bits[08];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = bits[09];

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = bits[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = bits[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = bits[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = bits[13];

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = bits[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = bits[15];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bits[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bits[17];


            // Only indices 0 to 18 are used. The remaining bits of the 32-bit block are ignored.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bits[18];
        }

        /// <summary>
        /// Decodes the wastegate control flag word into Ajuste.Config.WstgtFlags, using the same
        /// reverse-bit-array indexing and packing convention as AuxOutFlags2_SetData.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Config.WstgtFlags.Enabled = bits.Get(00);

            var bytes = new byte[1];
            // The three-bit control mode has bit 1 as its high bit. For example, bits 1..3 = 1,1,0
            // give 4 + 2 = 6 before the enum parse.
            var bita = new BitArray(new bool[] { bits.Get(3), bits.Get(2), bits.Get(1) });
            bita.CopyTo(bytes, 0);
            Ajuste.Config.WstgtFlags.Mode = Extensions.TryParseEnum<WstgtFlagsType.WastegateCtrlModeEnum>((int)bytes[0], Ajuste.Config.WstgtFlags.Mode);

            Ajuste.Config.WstgtFlags.MinTPS_En = bits.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = bits.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = bits.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bits.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = bits.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = bits.Get(9);

            var systemPressureValue = new byte[1];
            var systemPressureBits = new BitArray(new bool[] { bits.Get(11), bits.Get(10) });
            systemPressureBits.CopyTo(systemPressureValue, 0);
            Ajuste.Config.WstgtFlags.SystemPressure = Extensions.TryParseEnum<WstgtFlagsType.SystemPressureEnum>((int)systemPressureValue[0], Ajuste.Config.WstgtFlags.SystemPressure);

            var valveTypeValue = new byte[1];
            var valveTypeBits = new BitArray(new bool[] { bits.Get(13), bits.Get(12) });
            valveTypeBits.CopyTo(valveTypeValue, 0);
            Ajuste.Config.WstgtFlags.ValveType = Extensions.TryParseEnum<WstgtFlagsType.ValveTypeEnum>((int)valveTypeValue[0], Ajuste.Config.WstgtFlags.ValveType);

            var valveSpeedValue = new byte[1];
            var valveSpeedBits = new BitArray(new bool[] { bits.Get(15), bits.Get(14) });
            valveSpeedBits.CopyTo(valveSpeedValue, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = Extensions.TryParseEnum<WstgtFlagsType.ValveSpeedEnum>((int)valveSpeedValue[0], Ajuste.Config.WstgtFlags.ValveSpeed);

            var controlReactionValue = new byte[1];
            // ControlReaction is a four-bit raw number from 0 to 15, with bit 16 as the high bit.
            // For example, bits 16..19 = 1,0,0,1 give 8 + 1 = 9.
            var controlReactionBits = new BitArray(new bool[] { bits.Get(19), bits.Get(18), bits.Get(17), bits.Get(16) });
            controlReactionBits.CopyTo(controlReactionValue, 0);
            Ajuste.Config.WstgtFlags.ControlReaction = controlReactionValue[0];

            // A set bit 20 selects PID and a clear bit selects Aproximacao.
            Ajuste.Config.WstgtFlags.ControlType = bits.Get(20) ? WstgtFlagsType.ControlTypeEnum.PID : WstgtFlagsType.ControlTypeEnum.Aproximacao;

            Ajuste.Config.WstgtFlags.Max_MapPressure_En = bits.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bits.Get(22);
        }

        /// <summary>
        /// Reads the few flags of the third auxiliary-output block. Only bits 0 to 6 are used,
        /// although at least 32 bits are required.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bits[00];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bits[01];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bits[02];

            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bits[03];

            var bytes = new byte[1];
            // The gear sensor type is three bits with bit 4 as the high bit, so bits 4..6 = 0,0,1
            // give 1.
            var bita = new BitArray(new bool[] { bits.Get(6), bits.Get(5), bits.Get(4) });
            bita.CopyTo(bytes, 0);
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = Extensions.TryParseEnum<AuxOutFlags3Type.GearControllerSensorTypeEnum>((int)bytes[0], Ajuste.Config.AuxOutFlags3.GearController_SensorType);

        }

        #endregion

        #region Configurações dos Sensores

        /// <summary>
        /// Reads an output channel configuration made of a two-byte function code, a two-byte mode
        /// code and a four-byte PWM time base, in that order, starting at offset 0 of the given
        /// buffer.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                // The position starts at 0 because each caller hands over a buffer that begins at
                // this sensor's record.
                int position = 0;
                outSensor.OutputFunction = Extensions.TryParseEnum<OutSensor.OutputFunctionEnum>(buffer.ToUShort(ref position), outSensor.OutputFunction);
                outSensor.OutputMode = Extensions.TryParseEnum<OutSensor.OutputModeEnum>(buffer.ToUShort(ref position), outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref position);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Fills an input sensor from its record in strict byte order. Each read advances the
        /// position, so inserting, removing or resizing a field shifts every field after it.
        /// Two-byte reads are interleaved with the fixed-length slices for the channel flags (2
        /// bytes), the linearisation table (128 bytes) and the text fields (3, 21 and 8 bytes).
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int position = 0;
                inSensor.SensorType = Extensions.TryParseEnum<InSensor.SensorTypeEnum>(buffer.ToUShort(ref position), inSensor.SensorType);
                inSensor.MeasureType = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref position), inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref position);

                // Hands the two channel-configuration bytes to ChConfig_SetData. The slice call
                // also moves the position past them, so Maximum is read from the following bytes.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref position, 2));

                inSensor.Maximum = buffer.ToShort(ref position);
                inSensor.Minimum = buffer.ToShort(ref position);

                // The 128-byte linearisation block is parsed separately. LineaTableSize, which is
                // read after it, is stored but does not limit how many entries LineaTable_SetData
                // builds.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref position, 128));

                inSensor.LineaTableSize = buffer.ToShort(ref position);
                // These two settings take one byte each through the indexer, with a post-increment
                // to advance the position.
                inSensor.AvrgPoints = (buffer[position++]);
                inSensor.DeltaPercentSamples = (buffer[position++]);
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref position);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref position);
                // The frequency is read as an unsigned 32-bit value, the only four-byte field in
                // the sensor record.
                inSensor.DigitalFrequency = buffer.ToUInt32(ref position);
                inSensor.DigitalConfig = Extensions.TryParseEnum<InSensor.DigitalConfigEnum>(buffer.ToUShort(ref position), inSensor.DigitalConfig);

                // Unit, description and short description are fixed-width text fields. Every NUL
                // character is removed after decoding, so a 3-byte unit padded with two zero bytes
                // becomes a one-character string.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref position, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref position, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref position, 8).ToArray()).Replace("\0", "");

                inSensor.SensorDivider = (buffer.ToUShort(ref position));

                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref position));
                // The filter Q is stored as a hundredths integer. A raw value of 75 becomes 0.75,
                // while the cutoff frequency above is taken unscaled.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref position)) * 0.01;

                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref position));
                inSensor.Vago_01 = buffer.ToUShort(ref position);

                // Runs only after every field has been read. A zero divider from the buffer is
                // replaced by 1, so this method never leaves SensorDivider at zero.
                if (inSensor.SensorDivider == 0)
                {
                    inSensor.SensorDivider = 1;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Unpacks the two-byte channel configuration word of one input sensor into its ChConfig. A
        /// buffer shorter than 16 bits is rejected. Only bits 0 to 10 are used.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            var chModeValue = new byte[1];
            // The channel mode uses bit 0 as the high bit and bit 1 as the low bit. For example,
            // bit0=1 and bit1=0 give 2.
            var chModeBits = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
            chModeBits.CopyTo(chModeValue, 0);
            inSensor.ChConfig.ChMode = Extensions.TryParseEnum<ChConfigFlagsType.ChModeEnum>((int)chModeValue[0], inSensor.ChConfig.ChMode);

            inSensor.ChConfig.LineaTableEnabled = bits[2];

            var chOffSetValue = new byte[1];
            // The channel offset field packs bits 3 and 4 the same way, with bit 3 as the high
            // bit.
            var chOffSetBits = new BitArray(new bool[] { bits.Get(4), bits.Get(3) });
            chOffSetBits.CopyTo(chOffSetValue, 0);
            inSensor.ChConfig.ChOffSet = Extensions.TryParseEnum<ChConfigFlagsType.ChOffSetEnum>((int)chOffSetValue[0], inSensor.ChConfig.ChOffSet);

            inSensor.ChConfig.MaxMinEnabled = bits[5];
            inSensor.ChConfig.PercentMode = bits[6];
            inSensor.ChConfig.PuSel = bits[7];

            inSensor.ChConfig.DigitalInverted = bits[8];
            inSensor.ChConfig.DigitalFilter_EN = bits[9];

            inSensor.ChConfig.Calibrated = bits[10];
        }
        /// <summary>
        /// Rebuilds the sensor's linearisation table from the 128-byte slice. The table holds all
        /// unsigned first-column values followed by all signed second-column values, rather than
        /// interleaved pairs.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Clearing first means repeated loads replace the table instead of appending to it.
            inSensor.LineaTable.Tabela.Clear();
            int position = 0;
            var tabelaCanais = new List<double>();
            // The first pass collects IN_SENSOR_SIZE unsigned readings, which are converted to
            // double.
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                tabelaCanais.Add(Convert.ToDouble(buffer.ToUShort(ref position)));
            }
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // The second pass reads the signed values from where the first pass stopped. It
                // pairs the i-th of them with the i-th reading collected earlier, so item order
                // follows the index.
                InSensorLineaItem lineaItem = new InSensorLineaItem(tabelaCanais[i], buffer.ToShort(ref position));
                inSensor.LineaTable.Tabela.Add(lineaItem);
            }
        }

        #endregion

        #region Interface

        /// <summary>
        /// Decodes the dashboard/interface block into Ajuste.Interface. The block holds a 4-byte
        /// flag word, ten two-byte settings, one fixed-size record per existing dash item, a
        /// two-byte demo time and a 4-byte fuel-flow unit text.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int position = 0;

                // The slice moves the position 4 bytes forward, so BuzzerVolume_Interface is read
                // right after the flags.
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref position, 4));

                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref position);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref position);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref position);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref position);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref position);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref position);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref position);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref position);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref position);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref position);

                // How many dash records are read comes from the length of the existing DashItems
                // array, not from the buffer. The buffer must therefore hold exactly that many
                // records of SIZE_BYTES each.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref position, FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref position);

                // The fuel-flow unit is a 4-byte text field with all NUL characters stripped.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref position, 4).ToArray()).Replace("\0", "");
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Reads one dash item record, made only of two-byte fields, from offset 0 of its own
        /// slice.
        /// </summary>
        private void DashItem_SetData(FTManager_Bll.FTAdjust.Interface.InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int position = 0;
            interfaceDashItem.Row = buffer.ToShort(ref position);
            interfaceDashItem.Column = buffer.ToShort(ref position);
            interfaceDashItem.ComponentType = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.ComponentTypeEnum>(buffer.ToUShort(ref position), interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.DashItemsEnum>(buffer.ToUShort(ref position), interfaceDashItem.DashItem);
            // This two-byte word is read but not stored. Reading it keeps the position aligned, so
            // ExibMin and the later fields come from their own offsets.
            var ajusteDashItem = buffer.ToUShort(ref position);
            interfaceDashItem.ExibMin = buffer.ToShort(ref position);
            interfaceDashItem.ExibMax = buffer.ToShort(ref position);
            interfaceDashItem.AlarmType = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.AlarmTypeEnum>(buffer.ToUShort(ref position), interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref position);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref position);
            interfaceDashItem.CautionValue = buffer.ToShort(ref position);
        }
        /// <summary>
        /// Unpacks the interface flag word. Bits 2 and 3 are skipped, and nothing above bit 12 is
        /// read.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            var bytes = new byte[1];
            // The buzzer mode uses bit 0 as the high bit. For example, bit0=0 and bit1=1 give 1.
            var bita = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
            bita.CopyTo(bytes, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Interface.InterfaceFlagsType.BuzzerModeEnum>((int)bytes[0], Ajuste.Interface.InterfaceFlags.BuzzerMode);

            Ajuste.Interface.InterfaceFlags.WizardExec = bits[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bits[05];
            Ajuste.Interface.InterfaceFlags.Demo_EN = bits[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bits[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bits[08];

            var backLightModeValue = new byte[1];
            // The backlight mode is three bits with bit 9 as the most significant bit. For
            // example, bits 9..11 = 1,0,1 give 4 + 1 = 5.
            var backLightModeBits = new BitArray(new bool[] { bits.Get(11), bits.Get(10), bits.Get(9) });
            backLightModeBits.CopyTo(backLightModeValue, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Interface.InterfaceFlagsType.BackLightModeEnum>((int)backLightModeValue[0], Ajuste.Interface.InterfaceFlags.BackLightMode);
            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bits[12];
        }

        #endregion

        #region CAN Settings
        /// <summary>
        /// Splits the CAN settings record into consecutive fixed-length slices: 2 bytes of general
        /// flags, 2 bytes of alarm flags, 128 bytes of per-ID enable data and two 16-byte EGT
        /// channel blocks. The record totals 164 bytes, and each slice is handed to its own parser
        /// in this order.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int position = 0;
                // Each SubArrayFromRefIdx call advances the position, so reordering these calls
                // would feed each parser the wrong bytes.
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref position, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref position, 2));

                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref position, 128));

                CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref position, 16));
                CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref position, 16));
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

    }
}
