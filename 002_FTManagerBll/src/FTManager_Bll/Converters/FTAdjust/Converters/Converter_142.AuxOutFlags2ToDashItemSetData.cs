/*
 * Decodes raw byte buffers into the adjustment model held by Ajuste. Packed flag words are turned
 * into bit arrays and spread over the boolean, enum and small numeric properties of Ajuste.Config.
 * Records for output sensors, input sensors and the dash interface are read field by field. The
 * record readers keep a local offset i and pass it by ref to each ByteArray read, so each read
 * starts where the previous one stopped and the order of the statements is the byte layout.
 * InSensorSetData hands fixed slices to ChConfig_SetData and LineaTable_SetData, and
 * InterfaceSetData hands one slice per dash item to DashItem_SetData, all of them filling existing
 * objects in place.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_142 : IConverter
    {
        #region Converter Properties
        #endregion
        #region Converter Methods
        /// <summary>
        /// Spreads the AuxOutFlags2 bit word over Ajuste.Config.AuxOutFlags2. Single bits become
        /// booleans, and runs of two or three adjacent bits are packed into a small integer that is
        /// mapped onto the matching enum or stored as a number.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // Bits are taken through ToReverseBitArray, so the indices below follow that helper's
            // order rather than the plain BitArray order. The guard only rejects buffers shorter
            // than 32 bits.
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bitArray[0];
            // Multi-bit fields are listed highest index first, and BitArray.CopyTo puts element 0
            // into the lowest bit of the byte, so bit 3 weighs 1, bit 2 weighs 2 and bit 1 weighs
            // 4. For example, with only bit 1 set, the array is {false,false,true} and the byte is
            // 4. The integer goes to TryParseEnum along with the property's current value.
            byte[] aa = new byte[1]; BitArray ba = new BitArray(new bool[] { bitArray.Get(3), bitArray.Get(2), bitArray.Get(1) }); ba.CopyTo(aa, 0); Ajuste.Config.AuxOutFlags2.AuxLambdaType = ((int)aa[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.AuxLambdaType);
            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bitArray[4];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bitArray[5];
            // The same packing applied to two bits gives the range 0 to 3, with bit 7 as the low
            // bit and bit 6 as the high bit.
            byte[] ba0 = new byte[1]; BitArray bar0 = new BitArray(new bool[] { bitArray.Get(7), bitArray.Get(6) }); bar0.CopyTo(ba0, 0); Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = ((int)ba0[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bitArray[8];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bitArray[9];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bitArray[10];
            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bitArray[11];
            byte[] ba1 = new byte[1]; BitArray bar1 = new BitArray(new bool[] { bitArray.Get(13), bitArray.Get(12) }); bar1.CopyTo(ba1, 0); Ajuste.Config.AuxOutFlags2.MapOutputMode = ((int)ba1[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.MapOutputMode);
            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bitArray[14];
            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bitArray[15];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bitArray[16];
            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bitArray[17];
            byte[] ba2 = new byte[1]; BitArray bar2 = new BitArray(new bool[] { bitArray.Get(19), bitArray.Get(18) }); bar2.CopyTo(ba2, 0); Ajuste.Config.AuxOutFlags2.NitroSwitchMode = ((int)ba2[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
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
            byte[] ba3 = new byte[1]; BitArray bar3 = new BitArray(new bool[] { bitArray.Get(31), bitArray.Get(30) }); bar3.CopyTo(ba3, 0); Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = ((int)ba3[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
            byte[] ba4 = new byte[1]; BitArray bar4 = new BitArray(new bool[] { bitArray.Get(33), bitArray.Get(32) }); bar4.CopyTo(ba4, 0); Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = ((int)ba4[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);
            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bitArray[34];
            byte[] ba5 = new byte[1]; BitArray bar5 = new BitArray(new bool[] { bitArray.Get(36), bitArray.Get(35) }); bar5.CopyTo(ba5, 0); Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = ((int)ba5[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);
            // Unlike the enum fields, the two-bit fuel-flow quantities for banks A and B are
            // stored as raw byte values from 0 to 3.
            byte[] ba6 = new byte[1]; BitArray bar6 = new BitArray(new bool[] { bitArray.Get(38), bitArray.Get(37) }); bar6.CopyTo(ba6, 0); Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = ba6[0];
            byte[] ba7 = new byte[1]; BitArray bar7 = new BitArray(new bool[] { bitArray.Get(40), bitArray.Get(39) }); bar7.CopyTo(ba7, 0); Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = ba7[0];
            byte[] ba8 = new byte[1]; BitArray bar8 = new BitArray(new bool[] { bitArray.Get(42), bitArray.Get(41) }); bar8.CopyTo(ba8, 0); Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = ((int)ba8[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bitArray.Get(43);
            byte[] ba9 = new byte[1]; BitArray bar9 = new BitArray(new bool[] { bitArray.Get(45), bitArray.Get(44) }); bar9.CopyTo(ba9, 0); Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = ((int)ba9[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bitArray.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bitArray.Get(47);
            byte[] ba10 = new byte[1]; BitArray bar10 = new BitArray(new bool[] { bitArray.Get(49), bitArray.Get(48) }); bar10.CopyTo(ba10, 0); Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = ((int)ba10[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);
            // Bit 50 selects the duration mode directly: set means KeepActive and clear means
            // Pulse.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = bitArray.Get(50) ? AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive : AuxOutFlags2Type.GearChangeOutDurationModeEnum.Pulse;
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bitArray.Get(51);
            Ajuste.Config.AuxOutFlags2.GearController_EN = bitArray.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bitArray.Get(53);
            // Three bits, 54 to 56, form a value from 0 to 7, with bit 56 as the lowest bit.
            byte[] ba12 = new byte[1]; BitArray bar12 = new BitArray(new bool[] { bitArray.Get(56), bitArray.Get(55), bitArray.Get(54) }); bar12.CopyTo(ba12, 0); Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = ((int)ba12[0]).TryParseEnum(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bitArray.Get(57);
            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bitArray.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bitArray.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bitArray.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bitArray.Get(61);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bitArray.Get(62);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bitArray.Get(63);
        }
        /// <summary>
        /// Maps one flag per cylinder lambda sensor, then the left bank, right bank and exhaust
        /// sensors, onto Ajuste.Config.InjLambdaSensorsFlags.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // This word uses the plain BitArray(byte[]) constructor, so index 0 is the least
            // significant bit of the first byte and index 8 is the least significant bit of the
            // second byte. The other flag readers here go through ToReverseBitArray instead.
            BitArray bitArray = new BitArray(buffer.ToArray());
            if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = bitArray[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = bitArray[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = bitArray[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = bitArray[3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = bitArray[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = bitArray[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = bitArray[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = bitArray[7];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = bitArray[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = bitArray[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = bitArray[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = bitArray[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = bitArray[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = bitArray[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = bitArray[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = bitArray[15];
            // After the sixteen cylinder bits, indices 16 to 18 select the bank and exhaust
            // sensors, and higher bits are not read.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bitArray[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bitArray[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bitArray[18];
        }
        /// <summary>
        /// Decodes the wastegate flag word into Ajuste.Config.WstgtFlags, using the same reversed
        /// bit order and highest-index-first packing for multi-bit fields as AuxOutFlags2.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = bitArray.Get(0);
            // The mode spans bits 1 to 3, with bit 3 weighted 1 and bit 1 weighted 4, giving a
            // value from 0 to 7 before the enum lookup.
            byte[] wstgtMode = new byte[1]; BitArray wstgtModeBits = new BitArray(new bool[] { bitArray.Get(3), bitArray.Get(2), bitArray.Get(1) }); wstgtModeBits.CopyTo(wstgtMode, 0); Ajuste.Config.WstgtFlags.Mode = ((int)wstgtMode[0]).TryParseEnum(Ajuste.Config.WstgtFlags.Mode);
            Ajuste.Config.WstgtFlags.MinTPS_En = bitArray.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = bitArray.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = bitArray.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bitArray.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = bitArray.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = bitArray.Get(9);
            byte[] systemPressure = new byte[1]; BitArray systemPressureBits = new BitArray(new bool[] { bitArray.Get(11), bitArray.Get(10) }); systemPressureBits.CopyTo(systemPressure, 0); Ajuste.Config.WstgtFlags.SystemPressure = ((int)systemPressure[0]).TryParseEnum(Ajuste.Config.WstgtFlags.SystemPressure);
            byte[] valveType = new byte[1]; BitArray valveTypeBits = new BitArray(new bool[] { bitArray.Get(13), bitArray.Get(12) }); valveTypeBits.CopyTo(valveType, 0); Ajuste.Config.WstgtFlags.ValveType = ((int)valveType[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveType);
            byte[] valveSpeed = new byte[1]; BitArray valveSpeedBits = new BitArray(new bool[] { bitArray.Get(15), bitArray.Get(14) }); valveSpeedBits.CopyTo(valveSpeed, 0); Ajuste.Config.WstgtFlags.ValveSpeed = ((int)valveSpeed[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveSpeed);
            // Bit 20 picks the control strategy: set selects PID and clear selects Aproximacao.
            Ajuste.Config.WstgtFlags.ControlType = bitArray.Get(20) ? WstgtFlagsType.ControlTypeEnum.PID : WstgtFlagsType.ControlTypeEnum.Aproximacao;
            Ajuste.Config.WstgtFlags.Max_MapPressure_En = bitArray.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bitArray.Get(22);
            // Six bits, 23 to 28, form the reaction value, stored as a number from 0 to 63. Bit 28
            // is the lowest bit and bit 23 the highest, so a word with only bit 23 set gives 32.
            byte[] controlReaction = new byte[1]; BitArray controlReactionBits = new BitArray(new bool[] { bitArray.Get(28), bitArray.Get(27), bitArray.Get(26), bitArray.Get(25), bitArray.Get(24), bitArray.Get(23) }); controlReactionBits.CopyTo(controlReaction, 0); Ajuste.Config.WstgtFlags.ControlReaction = controlReaction[0];
        }
        /// <summary>
        /// Decodes the third auxiliary-output flag word into Ajuste.Config.AuxOutFlags3. Multi-bit
        /// fields are combined with BitMisc.BitsToInt instead of the CopyTo pattern.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bitArray[0];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bitArray[1];
            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bitArray[2];
            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bitArray[3];
            // The sensor type comes from bits 4 to 6, passed highest index first as in the other
            // multi-bit fields, and is then matched to the enum through TryParseEnum.
            Ajuste.Config.AuxOutFlags3.GearController_SensorType = BitMisc.BitsToInt(new bool[] { bitArray.Get(6), bitArray.Get(5), bitArray.Get(4) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.GearController_SensorType);
            Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled = bitArray[7];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On = bitArray[8];
            Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On = bitArray[9];
            Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv = bitArray[10];
            Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput = bitArray[11];
            Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN = bitArray[12];
            Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En = bitArray[13];
            Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput = bitArray[14];
            // A two-bit field from bits 15 and 16, passed with the higher index first.
            Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode = BitMisc.BitsToInt(new bool[] { bitArray.Get(16), bitArray.Get(15) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode);
            Ajuste.Config.AuxOutFlags3.FuelPump_En = bitArray.Get(17);
            Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput = bitArray.Get(18);
            Ajuste.Config.AuxOutFlags3.AuxPump_En = bitArray.Get(19);
            Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput = bitArray.Get(20);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_En = bitArray.Get(21);
            Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput = bitArray.Get(22);
            Ajuste.Config.AuxOutFlags3.Eletro1_EN = bitArray.Get(23);
            Ajuste.Config.AuxOutFlags3.Eletro2_EN = bitArray.Get(24);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_EN = bitArray.Get(25);
            // The button mode and the H-bridge mode each take two adjacent bits, 26–27 and 28–29.
            Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode = BitMisc.BitsToInt(new bool[] { bitArray.Get(27), bitArray.Get(26) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode);
            Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode = BitMisc.BitsToInt(new bool[] { bitArray.Get(29), bitArray.Get(28) }).TryParseEnum(Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode);
            Ajuste.Config.AuxOutFlags3.LineLock_EN = bitArray.Get(30);
            Ajuste.Config.AuxOutFlags3.LineLock_Burnout = bitArray.Get(31);
            Ajuste.Config.AuxOutFlags3.LineLock_TwoStep = bitArray.Get(32);
            Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep = bitArray.Get(33);
            Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN = bitArray.Get(34);
        }
        /// <summary>
        /// Reads an output sensor record: two 16-bit unsigned enum codes for function and mode,
        /// followed by a 32-bit PWM time base, all from the start of the buffer.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                int i = 0;
                // i starts at 0 and advances with each ref read, so the three fields must be read
                // in this order.
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref i)).TryParseEnum(outSensor.OutputFunction);
                outSensor.OutputMode = ((int)buffer.ToUShort(ref i)).TryParseEnum(outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref i);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads an input sensor record in a fixed sequence. Scalars are read inline, while the
        /// channel config word and the linearisation table are sliced out and decoded by their own
        /// methods.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int i = 0;
                // Each enum code is read as an unsigned short and passed to TryParseEnum together
                // with the property's current value.
                inSensor.SensorType = ((int)buffer.ToUShort(ref i)).TryParseEnum(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref i)).TryParseEnum(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref i);
                // The two-byte channel config slice also advances i, so Maximum is read from the
                // bytes that follow it.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref i, 2));
                inSensor.Maximum = buffer.ToShort(ref i);
                inSensor.Minimum = buffer.ToShort(ref i);
                // The linearisation table takes a fixed 128-byte slice, and its size field comes
                // right after it.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref i, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref i);
                // Averaging points and delta-percent samples are single bytes, read by index with
                // a post-increment.
                inSensor.AvrgPoints = buffer[i++];
                inSensor.DeltaPercentSamples = buffer[i++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref i);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref i);
                inSensor.DigitalFrequency = buffer.ToUInt32(ref i);
                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref i)).TryParseEnum(inSensor.DigitalConfig);
                // Text fields have fixed widths of 3, 21 and 8 bytes. NUL padding is removed, so a
                // 3-byte field holding two characters and a zero byte gives a two-character
                // string.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref i);
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref i));
                // Q is stored as a scaled integer, so a raw value of 150 becomes 1.5.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref i));
                inSensor.Vago_01 = buffer.ToUShort(ref i);
                // A zero divider is replaced with 1 after all fields are read, so a record with a
                // zero divider never leaves SensorDivider at 0.
                if (inSensor.SensorDivider == 0) inSensor.SensorDivider = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Decodes the 16-bit channel configuration word into inSensor.ChConfig, using bits 0 to
        /// 10.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] chMode = new byte[1]; BitArray chModeBits = new BitArray(new bool[] { bitArray.Get(1), bitArray.Get(0) }); chModeBits.CopyTo(chMode, 0); inSensor.ChConfig.ChMode = ((int)chMode[0]).TryParseEnum(inSensor.ChConfig.ChMode);
            inSensor.ChConfig.LineaTableEnabled = bitArray[2];
            byte[] chOffSet = new byte[1]; BitArray chOffSetBits = new BitArray(new bool[] { bitArray.Get(4), bitArray.Get(3) }); chOffSetBits.CopyTo(chOffSet, 0); inSensor.ChConfig.ChOffSet = ((int)chOffSet[0]).TryParseEnum(inSensor.ChConfig.ChOffSet);
            inSensor.ChConfig.MaxMinEnabled = bitArray[5];
            inSensor.ChConfig.PercentMode = bitArray[6];
            inSensor.ChConfig.PuSel = bitArray[7];
            inSensor.ChConfig.DigitalInverted = bitArray[8];
            inSensor.ChConfig.DigitalFilter_EN = bitArray[9];
            inSensor.ChConfig.Calibrated = bitArray[10];
        }
        /// <summary>
        /// Rebuilds the sensor's linearisation table from two consecutive arrays of IN_SENSOR_SIZE
        /// entries: unsigned values first, then signed values.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Existing entries are cleared first, so decoding again replaces the table instead of
            // appending to it.
            inSensor.LineaTable.Tabela.Clear();
            int i = 0;

            var vavg = new List<double>();
            // The first pass reads every unsigned value before any signed one, because the buffer
            // stores the two columns one after the other, not as interleaved pairs.
            for (int j = 0; j < InSensorLineaTable.IN_SENSOR_SIZE; j++)
            {
                vavg.Add(Convert.ToDouble(buffer.ToUShort(ref i)));
            }

            for (int j = 0; j < InSensorLineaTable.IN_SENSOR_SIZE; j++)
            {
                // Item j pairs the j-th unsigned value, converted to double, with the next signed
                // value, whose offset i continues past the first column.
                InSensorLineaItem inSensorLineaItem = new InSensorLineaItem(vavg[j], buffer.ToShort(ref i));

                inSensor.LineaTable.Tabela.Add(inSensorLineaItem);
            }
        }
        /// <summary>
        /// Reads the dash interface block into Ajuste.Interface: a 4-byte flags word, ten signed
        /// 16-bit settings, one fixed-size record per dash item, the demo time, a 4-byte fuel flow
        /// unit text and the dash quantity.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                //Interface Flags
                int i = 0;
                // The flags take the first four bytes, and the slice advances i to the buzzer
                // volume that follows.
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));
                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref i);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref i);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref i);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref i);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref i);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref i);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref i);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref i);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref i);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref i);
                // The number of records read is the length of the DashItems array, and each one
                // consumes exactly InterfaceDashItem.SIZE_BYTES. Dash_Qtty is read only after the
                // loop and does not limit it.
                for (int o = 0; o < Ajuste.Interface.DashItems.Length; o++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[o], buffer.SubArrayFromRefIdx(ref i, InterfaceDashItem.SIZE_BYTES));
                }
                Ajuste.Interface.DemoTime = buffer.ToShort(ref i);
                // The unit text occupies 4 bytes, and NUL padding is removed from it as in the
                // sensor strings.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 4).ToArray()).Replace("\0", "");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref i);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads one dash item record from its own slice, starting at offset 0: position, component
        /// and item codes, a skipped field, display range, alarm type and limits, and caution
        /// value.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int i = 0;
            interfaceDashItem.Row = buffer.ToShort(ref i);
            interfaceDashItem.Column = buffer.ToShort(ref i);
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref i)).TryParseEnum(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref i)).TryParseEnum(interfaceDashItem.DashItem);
            // This 16-bit field is read into a local that is not assigned anywhere, which moves i
            // to the display minimum.
            int vago = buffer.ToShort(ref i);
            interfaceDashItem.ExibMin = buffer.ToShort(ref i);
            interfaceDashItem.ExibMax = buffer.ToShort(ref i);
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref i)).TryParseEnum(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref i);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref i);
            interfaceDashItem.CautionValue = buffer.ToShort(ref i);
        }
        #endregion
    }
}
