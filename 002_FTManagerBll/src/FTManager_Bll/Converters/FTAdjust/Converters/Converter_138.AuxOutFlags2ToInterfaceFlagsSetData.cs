/*
 * Decodes raw byte buffers into the tuning model: flag words fill Ajuste.Config and
 * Ajuste.Interface.InterfaceFlags, and packed records fill OutSensor, InSensor and dash items.
 * Flag words are first turned into a BitArray, most of them through BitMisc.ToReverseBitArray.
 * Single positions become booleans, and groups of two to four positions are rebuilt into a small
 * integer that is then mapped to an enum or stored as a number. Records are read field by field
 * through one int idx passed by ref, so each read starts where the previous one ended. Nested
 * readers (ChConfig_SetData, LineaTable_SetData, InterfaceFlags_SetData, DashItem_SetData) get
 * their own sub-slice cut at the current idx, so the order of reads fixes the byte layout.
 */
using System;
using System.Collections;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_138 : IConverter
    {
        /// <summary>
        /// Unpacks a 64-position flag word into Ajuste.Config.AuxOutFlags2. The guard below only
        /// demands 32 positions, but the body reads up to index 63, so the buffer must give at
        /// least eight bytes; BitArray.Get throws ArgumentOutOfRangeException for any index at or
        /// past Count.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // Every index in this method refers to the array built by BitMisc.ToReverseBitArray,
            // not to the bit numbering of the raw bytes that new BitArray would give (compare
            // InjLambdaSensorsFlags_SetData).
            BitArray tmpBuffer = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (tmpBuffer.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = tmpBuffer[ 0];

            byte[] tmpByte0 = new byte[1];
            // BitArray.CopyTo puts element 0 into the lowest bit of the byte, so the highest
            // listed position becomes the least significant bit. Example: [1]=1, [2]=0, [3]=1
            // gives {true,false,true}, which is byte 5.
            new BitArray(new bool[] { tmpBuffer.Get(3), tmpBuffer.Get(2), tmpBuffer.Get(1) }).CopyTo(tmpByte0, 0);

            // The rebuilt number is converted to the enum, and the property's current value is
            // passed as the second argument to TryParseEnum.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)tmpByte0[0]).TryParseEnum<AuxOutFlags2Type.AuxLambdaTypeEnum>(Ajuste.Config.AuxOutFlags2.AuxLambdaType);
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = tmpBuffer[ 4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = tmpBuffer[ 5];

            byte[] tmpByte1 = new byte[1];
            // Two-bit field at positions 6–7 with 7 as the low bit. Example: [6]=1, [7]=0 gives
            // {false,true}, which is byte 2.
            new BitArray(new bool[] { tmpBuffer.Get(7), tmpBuffer.Get(6) }).CopyTo(tmpByte1, 0);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)tmpByte1[0]).TryParseEnum<AuxOutFlags2Type.TimeBasedOutputActivationModeEnum>(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = tmpBuffer[ 8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = tmpBuffer[ 9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = tmpBuffer[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = tmpBuffer[11];

            byte[] tmpByte2 = new byte[1];
            new BitArray(new bool[] { tmpBuffer.Get(13), tmpBuffer.Get(12) }).CopyTo(tmpByte2, 0);
            Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)tmpByte2[0]).TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>(Ajuste.Config.AuxOutFlags2.MapOutputMode);
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = tmpBuffer[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = tmpBuffer[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = tmpBuffer[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = tmpBuffer[17];

            byte[] tmpByte3 = new byte[1];
            new BitArray(new bool[] { tmpBuffer.Get(19), tmpBuffer.Get(18) }).CopyTo(tmpByte3, 0);
            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)tmpByte3[0]).TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);

            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = tmpBuffer[20];
            Ajuste.Config.AuxOutFlags2.MapOutputInverted = tmpBuffer[21];

            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = tmpBuffer[22];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = tmpBuffer[23];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = tmpBuffer[24];
            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = tmpBuffer[25];

            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = tmpBuffer[26];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = tmpBuffer[27];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = tmpBuffer[28];
            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = tmpBuffer[29];

            byte[] tmpByte4 = new byte[1];
            new BitArray(new bool[] { tmpBuffer.Get(31), tmpBuffer.Get(30) }).CopyTo(tmpByte4, 0);
            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)tmpByte4[0]).TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);

            byte[] tmpByte5 = new byte[1];
            new BitArray(new bool[] { tmpBuffer.Get(33), tmpBuffer.Get(32) }).CopyTo(tmpByte5, 0);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)tmpByte5[0]).TryParseEnum<AuxOutFlags2Type.LambdaClosedLoopCutModeEnum>(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);

            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = tmpBuffer[34];

            byte[] tmpByte6 = new byte[1];
            new BitArray(new bool[] { tmpBuffer.Get(36), tmpBuffer.Get(35) }).CopyTo(tmpByte6, 0);
            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)tmpByte6[0]).TryParseEnum<AuxOutFlags2Type.BurnoutSwitchModeEnum>(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);

            byte[] tmpByte7 = new byte[1];
            new BitArray(new bool[] { tmpBuffer.Get(38), tmpBuffer.Get(37) }).CopyTo(tmpByte7, 0);
            // These two-bit quantities are stored as the raw number 0–3, with no enum mapping.
            // Example: [37]=1, [38]=1 gives 3.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = tmpByte7[0];

            byte[] tmpByte8 = new byte[1];
            new BitArray(new bool[] { tmpBuffer.Get(40), tmpBuffer.Get(39) }).CopyTo(tmpByte8, 0);
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = tmpByte8[0];

            byte[] tmpByte9 = new byte[1];
            new BitArray(new bool[] { tmpBuffer.Get(42), tmpBuffer.Get(41) }).CopyTo(tmpByte9, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)tmpByte9[0]).TryParseEnum<AuxOutFlags2Type.GearChangeOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = tmpBuffer.Get(43);

            byte[] tmpByte10 = new byte[1];
            new BitArray(new bool[] { tmpBuffer.Get(45), tmpBuffer.Get(44) }).CopyTo(tmpByte10, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)tmpByte10[0]).TryParseEnum<AuxOutFlags2Type.GearChangeResetSourceEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = tmpBuffer.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = tmpBuffer.Get(47);

            byte[] tmpByte11 = new byte[1];
            new BitArray(new bool[] { tmpBuffer.Get(49), tmpBuffer.Get(48) }).CopyTo(tmpByte11, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)tmpByte11[0]).TryParseEnum<AuxOutFlags2Type.GearChangeMultiOutModeEnum>(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);

            // A single bit picks between two enum values: set means KeepActive, clear means Pulse.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = tmpBuffer.Get(50) ? AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive : AuxOutFlags2Type.GearChangeOutDurationModeEnum.Pulse;
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = tmpBuffer.Get(51);
            Ajuste.Config.AuxOutFlags2.GearController_EN = tmpBuffer.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = tmpBuffer.Get(53);

            byte[] tmpByte12 = new byte[1];
            // Three-bit field spanning 54–56, with 56 as the low bit, so the value ranges 0–7
            // before enum conversion.
            new BitArray(new bool[] { tmpBuffer.Get(56), tmpBuffer.Get(55), tmpBuffer.Get(54) }).CopyTo(tmpByte12, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)tmpByte12[0]).TryParseEnum<AuxOutFlags2Type.StGageShifterTypeEnum>(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);

            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = tmpBuffer.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = tmpBuffer.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = tmpBuffer.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = tmpBuffer.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = tmpBuffer.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = tmpBuffer.Get(62);
            // Position 63 is the last one read, which is why eight bytes of input are needed.
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = tmpBuffer.Get(63);
        }

        /// <summary>
        /// Unlike the other flag readers, this one builds the BitArray directly, so index 0 is the
        /// lowest bit of the first byte. Example: a first byte of 0x05 sets Inj_Lambda_O2_Cil1 and
        /// Inj_Lambda_O2_Cil3 and clears Cil2 and Cil4–Cil8. Only positions 0–18 are read.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            BitArray tmpBuffer = new BitArray(buffer.ToArray());

            if (tmpBuffer.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = tmpBuffer[ 0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = tmpBuffer[ 1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = tmpBuffer[ 2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = tmpBuffer[ 3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = tmpBuffer[ 4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = tmpBuffer[ 5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = tmpBuffer[ 6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = tmpBuffer[ 7];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = tmpBuffer[ 8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = tmpBuffer[ 9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = tmpBuffer[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = tmpBuffer[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = tmpBuffer[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = tmpBuffer[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = tmpBuffer[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = tmpBuffer[15];

            // Positions 16–18 are the three lowest bits of the third byte.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank  = tmpBuffer[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = tmpBuffer[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust    = tmpBuffer[18];
        }

        /// <summary>
        /// Unpacks the wastegate flag word into Ajuste.Config.WstgtFlags. It uses the same reversed
        /// bit order as AuxOutFlags2_SetData and reads positions 0–22.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            BitArray tmpBuffer = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (tmpBuffer.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = tmpBuffer.Get(0);

            byte[] tmpByte0 = new byte[1];
            // Three-bit mode at 1–3 with 3 as the low bit. Example: only [1] set gives
            // {false,false,true}, which is 4.
            new BitArray(new bool[] { tmpBuffer.Get(3), tmpBuffer.Get(2), tmpBuffer.Get(1) }).CopyTo(tmpByte0, 0);
            Ajuste.Config.WstgtFlags.Mode = ((int)tmpByte0[0]).TryParseEnum<WstgtFlagsType.WastegateCtrlModeEnum>(Ajuste.Config.WstgtFlags.Mode);

            Ajuste.Config.WstgtFlags.MinTPS_En = tmpBuffer.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = tmpBuffer.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = tmpBuffer.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = tmpBuffer.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = tmpBuffer.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = tmpBuffer.Get(9);

            byte[] tmpByte1 = new byte[1];
            new BitArray(new bool[] { tmpBuffer.Get(11), tmpBuffer.Get(10) }).CopyTo(tmpByte1, 0);
            Ajuste.Config.WstgtFlags.SystemPressure = ((int)tmpByte1[0]).TryParseEnum<WstgtFlagsType.SystemPressureEnum>(Ajuste.Config.WstgtFlags.SystemPressure);

            byte[] tmpByte2 = new byte[1];
            new BitArray(new bool[] { tmpBuffer.Get(13), tmpBuffer.Get(12) }).CopyTo(tmpByte2, 0);
            Ajuste.Config.WstgtFlags.ValveType = ((int)tmpByte2[0]).TryParseEnum<WstgtFlagsType.ValveTypeEnum>(Ajuste.Config.WstgtFlags.ValveType);

            byte[] tmpByte3 = new byte[1];
            new BitArray(new bool[] { tmpBuffer.Get(15), tmpBuffer.Get(14) }).CopyTo(tmpByte3, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = ((int)tmpByte3[0]).TryParseEnum<WstgtFlagsType.ValveSpeedEnum>(Ajuste.Config.WstgtFlags.ValveSpeed);

            byte[] tmpByte4 = new byte[1];
            // Four-bit value at 16–19 with 19 as the low bit, stored directly as a number 0–15.
            // Example: [16]=1, [19]=1 gives {true,false,false,true}, which is 9.
            new BitArray(new bool[] { tmpBuffer.Get(19), tmpBuffer.Get(18), tmpBuffer.Get(17), tmpBuffer.Get(16) }).CopyTo(tmpByte4, 0);
            Ajuste.Config.WstgtFlags.ControlReaction = tmpByte4[0];

            // Bit set selects PID, and bit clear selects Aproximacao.
            Ajuste.Config.WstgtFlags.ControlType = tmpBuffer.Get(20) ? WstgtFlagsType.ControlTypeEnum.PID : WstgtFlagsType.ControlTypeEnum.Aproximacao;
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = tmpBuffer.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = tmpBuffer.Get(22);
        }

        /// <summary>
        /// Unpacks the third auxiliary-output flag word. It reads positions 0–16 in the reversed
        /// order.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            BitArray tmpBuffer = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (tmpBuffer.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = tmpBuffer[ 0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = tmpBuffer[ 1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = tmpBuffer[ 2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = tmpBuffer[ 3];

            byte[] tmpByte0 = new byte[1];
            // Three-bit sensor type at 4–6, with 6 as the low bit.
            new BitArray(new bool[] { tmpBuffer.Get(6), tmpBuffer.Get(5), tmpBuffer.Get(4) }).CopyTo(tmpByte0, 0);
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = ((int)tmpByte0[0]).TryParseEnum<AuxOutFlags3Type.GearControllerSensorTypeEnum>(Ajuste.Config.AuxOutFlags3.GearController_SensorType);

            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = tmpBuffer[ 7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = tmpBuffer[ 8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = tmpBuffer[ 9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = tmpBuffer[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = tmpBuffer[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = tmpBuffer[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = tmpBuffer[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = tmpBuffer[14];

            byte[] tmpByte1 = new byte[1];
            new BitArray(new bool[] { tmpBuffer.Get(16), tmpBuffer.Get(15) }).CopyTo(tmpByte1, 0);
            // Two-bit mode at 15–16, converted with the same WheelieStagesModeEnum type that
            // AuxOutFlags2 uses.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = ((int)tmpByte1[0]).TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
        }

        /// <summary>
        /// Reads an output channel record laid out as two 16-bit enum codes followed by a 32-bit
        /// PWMTimeBase.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                int idx = 0;

                // idx is shared by ref, so each reader continues from where the previous read
                // stopped. Swapping lines would shift every later field.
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
        /// Reads an input channel record in a fixed order, handing the bit-flag word and the
        /// linearization table to their own readers on sub-slices. Each slice also moves idx
        /// forward, so the reads after a slice pick up at the byte following it.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int idx = 0;

                inSensor.SensorType = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.SensorTypeEnum>(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref idx);

                // The channel configuration starts after three 16-bit values (SensorType,
                // MeasureType, OffSet), at byte 6, and takes the next 2 bytes.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 2));

                inSensor.Maximum = buffer.ToShort(ref idx);
                inSensor.Minimum = buffer.ToShort(ref idx);

                // The linearization table takes a fixed 128-byte slice, whatever LineaTableSize
                // (read just after it) holds.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 128));

                inSensor.LineaTableSize = buffer.ToShort(ref idx);
                // These two fields are single bytes read with idx++, not 16-bit reads.
                inSensor.AvrgPoints = buffer[idx++];
                inSensor.DeltaPercentSamples = buffer[idx++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref idx);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref idx);
                inSensor.DigitalFrequency = buffer.ToUInt32(ref idx);
                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.DigitalConfigEnum>(inSensor.DigitalConfig);

                // Text fields have fixed widths of 3, 21 and 8 bytes. String.Replace removes every
                // NUL character, not only the padding at the end; for example "bar\0\0" becomes
                // "bar".
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 8).ToArray()).Replace("\0", "");

                inSensor.SensorDivider = buffer.ToUShort(ref idx);
                // The filter cut-off is a signed 16-bit value taken as is.
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref idx));
                // Q is stored in hundredths: a raw 70 becomes 0.70, and a raw -5 becomes -0.05.
                inSensor.DigFilterQ = (Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01);

                inSensor.CalibrationConstant = Convert.ToDouble((buffer.ToShort(ref idx)));

                // Vago_01 is read so that the record is consumed to its end.
                inSensor.Vago_01 = buffer.ToUShort(ref idx);

                // This runs after all reads, so a zero divider from the buffer is stored as 1.
                if (inSensor.SensorDivider == 0)
                    inSensor.SensorDivider = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unpacks the 16-bit channel configuration word into inSensor.ChConfig in reversed bit
        /// order, reading positions 0–10.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            BitArray tmpBuffer = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (tmpBuffer.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] tmpByte0 = new byte[1];
            // Two-bit channel mode at 0–1, with 1 as the low bit. Example: [0]=1, [1]=0 gives 2.
            new BitArray(new bool[] { tmpBuffer.Get(1), tmpBuffer.Get(0) }).CopyTo(tmpByte0, 0);
            inSensor.ChConfig.ChMode = ((int)tmpByte0[0]).TryParseEnum<ChConfigFlagsType.ChModeEnum>(inSensor.ChConfig.ChMode);

            inSensor.ChConfig.LineaTableEnabled = tmpBuffer.Get(2);

            byte[] tmpByte1 = new byte[1];
            // Two-bit offset selector at 3–4, with 4 as the low bit.
            new BitArray(new bool[] { tmpBuffer.Get(4), tmpBuffer.Get(3) }).CopyTo(tmpByte1, 0);
            inSensor.ChConfig.ChOffSet = ((int)tmpByte1[0]).TryParseEnum<ChConfigFlagsType.ChOffSetEnum>(inSensor.ChConfig.ChOffSet);

            inSensor.ChConfig.MaxMinEnabled = tmpBuffer.Get(5);
            inSensor.ChConfig.PercentMode = tmpBuffer.Get(6);
            inSensor.ChConfig.PuSel = tmpBuffer.Get(7);
            inSensor.ChConfig.DigitalInverted = tmpBuffer.Get(8);
            inSensor.ChConfig.DigitalFilter_EN = tmpBuffer.Get(9);
            inSensor.ChConfig.Calibrated = tmpBuffer.Get(10);
        }

        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // The table is cleared first so that loading a second buffer replaces the rows instead
            // of appending to them.
            inSensor.LineaTable.Tabela.Clear();

            int idx = 0;

            System.Collections.Generic.List<double> lstX = new System.Collections.Generic.List<double>();
            // The slice holds all IN_SENSOR_SIZE X values first, as unsigned 16-bit values,
            // followed by all Y values.
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                lstX.Add(Convert.ToDouble(buffer.ToUShort(ref idx)));
            }

            // The second pass reads the signed Y values and pairs each one with the X at the same
            // index, so row i is (lstX[i], Y[i]).
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                var tmp = new InSensorLineaItem(
                    lstX[i],
                    Convert.ToDouble(buffer.ToShort(ref idx)));

                inSensor.LineaTable.Tabela.Add(tmp);
            }
        }

        /// <summary>
        /// Reads the interface block: a 4-byte flag word, ten signed 16-bit settings, the dash
        /// items, then DemoTime, the fuel flow unit text and Dash_Qtty. Byte 24 is where the first
        /// dash item starts.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;

                // The flags come from the first 4 bytes, and the cut moves idx to 4 for the
                // settings that follow.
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

                // The item count comes from the length of the existing DashItems array, not from
                // Dash_Qtty, which is read only after the items. Each item takes
                // InterfaceDashItem.SIZE_BYTES.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref idx);
                // Four-byte text field with its NUL characters removed.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 4).ToArray()).Replace("\0", "");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref idx);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads one dash item as eleven 16-bit values in order. Row, Column and the limit fields
        /// are signed; the three enum codes are read unsigned.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int idx = 0;

            interfaceDashItem.Row = buffer.ToShort(ref idx);
            interfaceDashItem.Column = buffer.ToShort(ref idx);
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InterfaceDashItem.ComponentTypeEnum>(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InterfaceDashItem.DashItemsEnum>(interfaceDashItem.DashItem);
            // The value at this position is read into a local so that idx moves past it and
            // ExibMin comes from the next field.
            int tmpID = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMin = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InterfaceDashItem.AlarmTypeEnum>(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref idx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref idx);
        }

        /// <summary>
        /// Unpacks the interface flag word into Ajuste.Interface.InterfaceFlags using the reversed
        /// bit order.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray tmpBuffer = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (tmpBuffer.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] tmpByte0 = new byte[1];
            // Two-bit buzzer mode at 0–1, with 1 as the low bit.
            new BitArray(new bool[] { tmpBuffer.Get(1), tmpBuffer.Get(0) }).CopyTo(tmpByte0, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)tmpByte0[0]).TryParseEnum<InterfaceFlagsType.BuzzerModeEnum>(Ajuste.Interface.InterfaceFlags.BuzzerMode);

            // Positions 2 and 3 are passed over; reading resumes at 4.
            Ajuste.Interface.InterfaceFlags.WizardExec = tmpBuffer.Get(4);
            Ajuste.Interface.InterfaceFlags.TpsCalExec = tmpBuffer.Get(5);
            Ajuste.Interface.InterfaceFlags.Demo_EN = tmpBuffer.Get(6);
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = tmpBuffer.Get(7);
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = tmpBuffer.Get(8);

            byte[] tmpByte1 = new byte[1];
            // Three-bit backlight mode at 9–11, with 11 as the low bit. Example: [9]=1, [11]=1
            // gives {true,false,true}, which is 5.
            new BitArray(new bool[] { tmpBuffer.Get(11), tmpBuffer.Get(10), tmpBuffer.Get(9) }).CopyTo(tmpByte1, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)tmpByte1[0]).TryParseEnum<InterfaceFlagsType.BackLightModeEnum>(Ajuste.Interface.InterfaceFlags.BackLightMode);

            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = tmpBuffer.Get(12);
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = tmpBuffer.Get(13);
        }
    }
}
