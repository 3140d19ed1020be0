/*
 * Decodes raw configuration buffers into the shared Ajuste object. Each *_SetData method takes a
 * ByteArray slice and writes the decoded values straight into properties of Ajuste.Config,
 * Ajuste.Interface or a given sensor object, returning nothing. Flag words are turned into bit
 * arrays and read bit by bit, and multi-bit groups are rebuilt into small integers that are stored
 * raw or mapped onto enums through TryParseEnum. Record readers such as InSensorSetData,
 * InterfaceSetData and CanSettingsSetData walk one running idx through the buffer and hand
 * fixed-size slices to the flag and table readers. Every field must therefore be read in the exact
 * wire order and width, or every later field shifts.
 */
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags3Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Tables;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_136 : IConverter
    {
        /// <summary>
        /// Unpacks the AuxOutFlags2 word into Ajuste.Config.AuxOutFlags2. The fields run from bit 0
        /// through bit 63 of the decoded array, so the layout spans 64 bits. Single bits map to
        /// booleans, and 2- or 3-bit groups become enum or integer values.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // Every index below refers to a position in the array returned by
            // BitMisc.ToReverseBitArray, not to raw bit positions inside the bytes.
            var f0 = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (f0.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = f0[0];
            var iValT2 = new byte[1];
            // Multi-bit fields are rebuilt by listing the bits highest index first, because
            // BitArray.CopyTo puts element 0 in the byte's least significant bit. Here bit 3 has
            // weight 1, bit 2 weight 2 and bit 1 weight 4. Example: bits 1, 2 and 3 = true, false,
            // true gives 4 + 1 = 5, while bit 1 alone gives 4 and bit 3 alone gives 1.
            new System.Collections.BitArray(new []{ f0.Get( 3), f0.Get( 2), f0.Get( 1) }).CopyTo(iValT2, 0);
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)iValT2[0]).TryParseEnum<AuxLambdaTypeEnum>(Ajuste.Config.AuxOutFlags2.AuxLambdaType);
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = f0[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = f0[5];
            var iValT3 = new byte[1];
            // Two-bit groups follow the same rule: bit 7 has weight 1 and bit 6 weight 2, so the
            // value runs from 0 to 3.
            new System.Collections.BitArray(new []{ f0.Get( 7), f0.Get( 6) }).CopyTo(iValT3, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)iValT3[0]).TryParseEnum<TimeBasedOutputActivationModeEnum>(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = f0[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = f0[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = f0[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = f0[11];
            var iValT4 = new byte[1];
            new System.Collections.BitArray(new []{ f0.Get( 13), f0.Get( 12) }).CopyTo(iValT4, 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)iValT4[0]).TryParseEnum<MapOutputModeEnum>(Ajuste.Config.AuxOutFlags2.MapOutputMode);
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = f0[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = f0[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = f0[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = f0[17];
            var iValT10 = new byte[1];
            new System.Collections.BitArray(new[] { f0.Get(19), f0.Get(18) }).CopyTo(iValT10, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)iValT10[0]).TryParseEnum<NitroSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = f0[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = f0[21];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = f0[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = f0[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = f0[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = f0[25];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = f0[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = f0[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = f0[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = f0[29];
            var iValT17 = new byte[1];
            new System.Collections.BitArray(new[] { f0.Get(31), f0.Get(30) }).CopyTo(iValT17, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)iValT17[0]).TryParseEnum<WheelieStagesModeEnum>(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);

            // From here on, the fields sit in the second 32-bit half of the decoded array, bits 32
            // to 63.
            var iValT18 = new byte[1];
            new System.Collections.BitArray(new[] { f0.Get(33), f0.Get(32) }).CopyTo(iValT18, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)iValT18[0]).TryParseEnum<LambdaClosedLoopCutModeEnum>(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = f0[34];
            var iValT37 = new byte[1];
            new System.Collections.BitArray(new[] { f0.Get(36), f0.Get(35) }).CopyTo(iValT37, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)iValT37[0]).TryParseEnum<BurnoutSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
            var iValT57 = new byte[1];
            new System.Collections.BitArray(new[] { f0.Get(38), f0.Get(37) }).CopyTo(iValT57, 0);
            // The two fuel-flow decimal-quantity fields keep the raw 0–3 integer instead of going
            // through TryParseEnum. Example: bit 37 set and bit 38 clear gives 2.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = iValT57[0];
            var iValT67 = new byte[1];
            new System.Collections.BitArray(new[] { f0.Get(40), f0.Get(39) }).CopyTo(iValT67, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = iValT67[0];
            var iValT82 = new byte[1];
            new System.Collections.BitArray(new[] { f0.Get(42), f0.Get(41) }).CopyTo(iValT82, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)iValT82[0]).TryParseEnum<GearChangeOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = f0.Get(43);
            var iValT102 = new byte[1];
            new System.Collections.BitArray(new[] { f0.Get(45), f0.Get(44) }).CopyTo(iValT102, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)iValT102[0]).TryParseEnum<GearChangeResetSourceEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = f0.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = f0.Get(47);
            var iValT112 = new byte[1];
            new System.Collections.BitArray(new[] { f0.Get(49), f0.Get(48) }).CopyTo(iValT112, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)iValT112[0]).TryParseEnum<GearChangeMultiOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
            // Bit 50 is a plain switch between two enum members: set means KeepActive, clear means
            // Pulse.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = f0.Get(50) ? GearChangeOutDurationModeEnum.KeepActive : GearChangeOutDurationModeEnum.Pulse;
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = f0.Get(51);
            Ajuste.Config.AuxOutFlags2.GearController_EN = f0.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = f0.Get(53);
            var iValT119 = new byte[1];
            // The shifter type spans three bits, with bit 56 as weight 1 and bit 54 as weight 4,
            // giving 0 to 7 before TryParseEnum.
            new System.Collections.BitArray(new[] { f0.Get(56), f0.Get(55), f0.Get(54) }).CopyTo(iValT119, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)iValT119[0]).TryParseEnum<StGageShifterTypeEnum>(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = f0.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = f0.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = f0.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = f0.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = f0.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = f0.Get(62);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = f0.Get(63);
        }

        /// <summary>
        /// Reads a 4-byte word of per-cylinder, bank and exhaust lambda flags into
        /// Ajuste.Config.InjLambdaSensorsFlags. Unlike the other flag readers it uses a plain
        /// BitArray, so index 0 is the least significant bit of the first byte and index 8 the
        /// least significant bit of the second byte.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // 4 bytes
            var flags = new System.Collections.BitArray(buffer.ToArray());
            if (flags.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = flags[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = flags[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = flags[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = flags[3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = flags[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = flags[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = flags[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = flags[7];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = flags[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = flags[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = flags[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = flags[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = flags[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = flags[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = flags[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = flags[15];
            // Indexes 16 to 18 come from the third byte, and the fourth byte is not read at all.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = flags[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = flags[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = flags[18];
        }

        /// <summary>
        /// Decodes the 4-byte wastegate flag word into Ajuste.Config.WstgtFlags through the same
        /// bit-array helper as AuxOutFlags2. Bits 23 to 31 are not read.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            // 4 bytes
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (flags.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.WstgtFlags.Enabled = flags.Get(0);
            var valT2 = new byte[1];
            new System.Collections.BitArray(new[] { flags.Get(3), flags.Get(2), flags.Get(1) }).CopyTo(valT2, 0);
            Ajuste.Config.WstgtFlags.Mode = ((int)valT2[0]).TryParseEnum<WastegateCtrlModeEnum>(Ajuste.Config.WstgtFlags.Mode);
            Ajuste.Config.WstgtFlags.MinTPS_En = flags.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = flags.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = flags.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = flags.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = flags.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = flags.Get(9);
            var valT3 = new byte[1];
            new System.Collections.BitArray(new[] { flags.Get(11), flags.Get(10) }).CopyTo(valT3, 0);
            Ajuste.Config.WstgtFlags.SystemPressure = ((int)valT3[0]).TryParseEnum<SystemPressureEnum>(Ajuste.Config.WstgtFlags.SystemPressure);
            var valT4 = new byte[1];
            new System.Collections.BitArray(new[] { flags.Get(13), flags.Get(12) }).CopyTo(valT4, 0);
            Ajuste.Config.WstgtFlags.ValveType = ((int)valT4[0]).TryParseEnum<ValveTypeEnum>(Ajuste.Config.WstgtFlags.ValveType);
            var valT5 = new byte[1];
            new System.Collections.BitArray(new[] { flags.Get(15), flags.Get(14) }).CopyTo(valT5, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = ((int)valT5[0]).TryParseEnum<ValveSpeedEnum>(Ajuste.Config.WstgtFlags.ValveSpeed);
            var valT6 = new byte[1];
            // ControlReaction spans four bits, with bit 19 as weight 1 and bit 16 as weight 8, and
            // is stored as a raw byte from 0 to 15. Example: bits 16 and 19 set gives 8 + 1 = 9.
            new System.Collections.BitArray(new[] { flags.Get(19), flags.Get(18), flags.Get(17), flags.Get(16) }).CopyTo(valT6, 0);
            Ajuste.Config.WstgtFlags.ControlReaction = valT6[0];
            // Bit 20 selects the control algorithm: set means PID, clear means Aproximacao.
            Ajuste.Config.WstgtFlags.ControlType = flags.Get(20) ? ControlTypeEnum.PID : ControlTypeEnum.Aproximacao;
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = flags.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = flags.Get(22);
        }

        /// <summary>
        /// Decodes the AuxOutFlags3 word. Only bits 0 to 6 carry data, and the remaining bits of
        /// the 32 are ignored.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            // 4 bytes
            var f = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (f.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = f[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = f[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = f[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = f[3];
            var iValT5 = new byte[1];
            // The sensor type is a 3-bit field with bit 6 as weight 1 and bit 4 as weight 4.
            new System.Collections.BitArray(new[] { f.Get(6), f.Get(5), f.Get(4) }).CopyTo(iValT5, 0);
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = ((int)iValT5[0]).TryParseEnum<GearControllerSensorTypeEnum>(Ajuste.Config.AuxOutFlags3.GearController_SensorType);
        }


        /// <summary>
        /// Fills an output sensor from the start of its buffer: a 16-bit function code, a 16-bit
        /// mode code and a 32-bit PWM time base, read in that order. The shared idx moves forward
        /// after each read.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                var idx = 0;
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref idx)).TryParseEnum<OutSensor.OutputFunctionEnum>(outSensor.OutputFunction);
                outSensor.OutputMode = ((int)buffer.ToUShort(ref idx)).TryParseEnum<OutSensor.OutputModeEnum>(outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref idx);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fills an input sensor by walking idx through its record field by field. The order and
        /// widths below are the wire layout, so inserting, removing or resizing a read shifts every
        /// later field. The ChConfig word and the linear table are cut out as fixed 2- and 128-byte
        /// slices and decoded by ChConfig_SetData and LineaTable_SetData.
        /// </summary>
        private void InSensorSetData(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                var idx = 0;
                inSensor.SensorType = ((int)buffer.ToUShort(ref idx)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.SensorTypeEnum>(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref idx)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref idx); // Offset

                // The ChConfig slice is exactly 2 bytes, matching the 16 bits that
                // ChConfig_SetData requires.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx,2)); // ChConfig

                inSensor.Maximum = buffer.ToShort(ref idx); // Maximum
                inSensor.Minimum = buffer.ToShort(ref idx); // Minimum

                // The 128-byte slice holds the whole linear table. LineaTableSize is read only
                // after it, so the table is decoded before its stored size is known and always
                // gets IN_SENSOR_SIZE entries.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 128)); //LinearTable
                inSensor.LineaTableSize = buffer.ToShort(ref idx); // LinearTableSize


                // These two single-byte fields use a post-increment, so idx moves by exactly one
                // for each.
                inSensor.AvrgPoints = buffer[idx++];
                inSensor.DeltaPercentSamples = buffer[idx++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref idx);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref idx);
                inSensor.DigitalFrequency = buffer.ToUInt32(ref idx);
                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref idx)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.DigitalConfigEnum>(inSensor.DigitalConfig);


                // The three text fields are fixed-width slots of 3, 21 and 8 bytes. Every NUL
                // character is stripped, not only the trailing ones, so "V\0\0" becomes "V".
                var txt = buffer.SubArrayFromRefIdx(ref idx, 3).ToArray();
                inSensor.SensorUnit = Strings.GetString(txt).Replace("\0", "");

                txt = buffer.SubArrayFromRefIdx(ref idx, 21).ToArray();
                inSensor.SensorDescription = Strings.GetString(txt).Replace("\0", "");

                txt = buffer.SubArrayFromRefIdx(ref idx, 8).ToArray();
                inSensor.SensorShortDesc = Strings.GetString(txt).Replace("\0", "");

                inSensor.SensorDivider = buffer.ToUShort(ref idx);
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref idx));
                // Q is stored as hundredths, so a raw 150 becomes 1.5, while Fc and the
                // calibration constant are taken as whole numbers.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref idx));

                // Vago_01 is read last, so the record is consumed to its end even though nothing
                // here uses the value.
                inSensor.Vago_01 = buffer.ToUShort(ref idx);

                // The replacement runs after the whole record is read, so it does not move idx. A
                // raw 0 ends up as 1, and any other value is kept.
                if (inSensor.SensorDivider == 0)
                    inSensor.SensorDivider = 1; // prevenir erros
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes the sensor's 16-bit channel configuration into inSensor.ChConfig. Bits 0 to 10
        /// are used, and bits 11 to 15 are ignored.
        /// </summary>
        private void ChConfig_SetData(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor, ByteArray buffer)
        {
            System.Collections.BitArray bits = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            var iValRef0 = new byte[1];
            // ChMode is a 2-bit field where bit 1 has weight 1 and bit 0 weight 2. ChOffSet below
            // follows the same rule with bits 4 and 3.
            new System.Collections.BitArray(new[] { bits.Get(1), bits.Get(0) }).CopyTo(iValRef0, 0);
            inSensor.ChConfig.ChMode = ((int)iValRef0[0]).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.ChConfigFlagsType.ChModeEnum>(inSensor.ChConfig.ChMode);
            inSensor.ChConfig.LineaTableEnabled = bits[2];
            var iValOS0 = new byte[1];
            new System.Collections.BitArray(new[] { bits.Get(4), bits.Get(3) }).CopyTo(iValOS0, 0);
            inSensor.ChConfig.ChOffSet = ((int)iValOS0[0]).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.ChConfigFlagsType.ChOffSetEnum>(inSensor.ChConfig.ChOffSet);  
            inSensor.ChConfig.MaxMinEnabled = bits[5];
            inSensor.ChConfig.PercentMode = bits[6];
            inSensor.ChConfig.PuSel = bits[7];
            inSensor.ChConfig.DigitalInverted = bits[8];
            inSensor.ChConfig.DigitalFilter_EN = bits[9];
            inSensor.ChConfig.Calibrated = bits[10];
        }

        /// <summary>
        /// Rebuilds the sensor's linear table. The buffer holds all IN_SENSOR_SIZE voltages first
        /// and then all IN_SENSOR_SIZE values, not interleaved pairs. So the first pass collects
        /// the voltages, and the second pairs each voltage with the value at the same index. With
        /// two 16-bit numbers per entry, the 128-byte slice fits 32 entries.
        /// </summary>
        private void LineaTable_SetData(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor, ByteArray buffer)
        {
            // Clearing first keeps a reload from appending to the old entries, so the table ends
            // with exactly IN_SENSOR_SIZE items.
            inSensor.LineaTable.Tabela.Clear();
            var idx = 0;

            List<double> voltagens = new List<double>();
            for (var i = 0; i < FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // Voltages are unsigned 16-bit raw numbers converted to double without any
                // scaling.
                voltagens.Add(Convert.ToDouble(buffer.ToUShort(ref idx)));
            }

            for (var i = 0; i < FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // The second loop continues from the idx where the first one stopped, so value i
                // comes from the second half of the buffer.
                var _item = new FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaItem(voltagens[i],buffer.ToShort(ref idx));                    
                inSensor.LineaTable.Tabela.Add(_item);
            }

        }

        /// <summary>
        /// Decodes the interface record into Ajuste.Interface with one running idx. In order, it
        /// reads a 4-byte flag word, ten 16-bit settings, one fixed-size slice per dash item, the
        /// demo time and a 4-byte fuel-flow unit text.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                var idx = 0;
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref idx);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref idx);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref idx);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref idx);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref idx);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref idx);

                // The number of dash items read comes from the existing DashItems array, so the
                // layout depends on that array already having its final length. Items are filled
                // in place, not created.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref idx);

                // The fuel-flow unit is a 4-byte text slot with all NUL characters removed.
                var txt = buffer.SubArrayFromRefIdx(ref idx, 4).ToArray();
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(txt).Replace("\0", "");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads one dash item's eleven 16-bit fields in order from the start of its slice.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int idx = 0;
            interfaceDashItem.Row = buffer.ToShort(ref idx);
            interfaceDashItem.Column = buffer.ToShort(ref idx);
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InterfaceDashItem.ComponentTypeEnum>(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InterfaceDashItem.DashItemsEnum>(interfaceDashItem.DashItem); //Referencia
            // The component id is read into a local and not stored. The read must stay so that
            // ExibMin and the fields after it start at the right offset.
            int _componentId = buffer.ToUShort(ref idx); // ComponentId
            interfaceDashItem.ExibMin = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InterfaceDashItem.AlarmTypeEnum>(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref idx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref idx);
        }

        /// <summary>
        /// Decodes the 4-byte interface flag word. Bits 2, 3 and 13 to 31 are not read.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            // 4 bytes
            var f0 = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (f0.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            // BuzzerMode is a 2-bit field with bit 1 as weight 1 and bit 0 as weight 2.
            var iValInt0 = new byte[1];
            new System.Collections.BitArray(new[] { f0.Get(1), f0.Get(0) }).CopyTo(iValInt0, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)iValInt0[0]).TryParseEnum<InterfaceFlagsType.BuzzerModeEnum>(Ajuste.Interface.InterfaceFlags.BuzzerMode);
            Ajuste.Interface.InterfaceFlags.WizardExec = f0[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = f0[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = f0[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = f0[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = f0[8];
            var iValBack0 = new byte[1];
            // BackLightMode spans three bits, from bit 11 as weight 1 to bit 9 as weight 4, so the
            // value runs from 0 to 7.
            new System.Collections.BitArray(new[] { f0.Get(11), f0.Get(10), f0.Get(9) }).CopyTo(iValBack0, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)iValBack0[0]).TryParseEnum<InterfaceFlagsType.BackLightModeEnum>(Ajuste.Interface.InterfaceFlags.BackLightMode);
            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = f0[12];
        }

        /// <summary>
        /// Splits the CAN settings record into five consecutive slices of 2, 2, 128, 16 and 16
        /// bytes, 164 in all, and hands each to its own decoder in that order. Changing one slice
        /// size moves every slice after it.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                var idx = 0;

                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref idx, 128));
                CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
