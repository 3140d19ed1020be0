/*
 * Decodes raw byte buffers into the tuning configuration held in Ajuste, for auxiliary-output,
 * wastegate, lambda-sensor, input/output sensor, dashboard-interface and CAN settings. Packed flag
 * words are unpacked bit by bit into booleans, small integers and enums. Multi-bit fields are
 * rebuilt by listing their bits highest position first and copying them into a byte. Record
 * parsers keep a local pos cursor that every read advances, so fields must be read in exactly the
 * order they sit in the buffer. Sub-buffers are sliced off with SubArrayFromRefIdx and handed to
 * nested parsers, for example sensor → channel config and linearization table, and interface →
 * flags and dash items.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using Interface = FTManager_Bll.FTAdjust.Interface;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_135 : IConverter
    {

        

        /// <summary>
        /// Unpacks the second auxiliary-output flag word into Ajuste.Config.AuxOutFlags2. Single
        /// bits map straight to booleans. Groups of two or three bits become enum codes or small
        /// counts.
        /// </summary>
        private void AuxOutFlags2_SetData(ByteArray buffer)
        {
            // The reverse-ordered bit array sets the index convention that every bits[n] and
            // bits.Get(n) below relies on.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Fails when fewer than 32 bits are present. Indices above 31 further down still
            // depend on the buffer's real length.
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bit 0 is a plain on/off flag. Bits 1–3 that follow form one three-bit field.
            Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bits[0];

            var tempArray0 = new byte[1];

            // A BitArray built from a bool array puts the first element at index 0, and CopyTo
            // packs index 0 into the byte's least significant bit. Listing bit 3 first therefore
            // makes the highest stream position the low-order bit. Example: bits 1,2,3 =
            // true,false,true gives 1·1 + 0·2 + 1·4 = 5.
            var tempBitArray0 = new BitArray(new[] {
            /*
             * EN_LAMBDA_PROTECTION_TYPE0
             * EN_LAMBDA_PROTECTION_TYPE1
             * EN_LAMBDA_PROTECTION_TYPE2
             */
            bits.Get(3), bits.Get(2), bits.Get(1) });

            // A three-bit field fits in one byte, so the single-element array holds the entire
            // value, from 0 to 7.
            tempBitArray0.CopyTo(tempArray0, 0);

            // The numeric code is handed to TryParseEnum together with the property's current
            // value as the second argument, instead of being cast directly.
            Ajuste.Config.AuxOutFlags2.AuxLambdaType = Extensions.
                TryParseEnum<AuxOutFlags2Type.AuxLambdaTypeEnum>(tempArray0[0], Ajuste.Config.AuxOutFlags2.AuxLambdaType);

            Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bits[4];

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bits[5];

            var tempArray1 = new byte[1];

            // Same packing as above, for a two-bit field. Bit 7 is the low bit and bit 6 the high
            // bit, giving values 0–3. Example: bit 6 set and bit 7 clear gives 2.
            var tempBitArray1 = new BitArray(new[] {
            /*
             * EN_TimeBasedOutputActivationMode0
             * EN_TimeBasedOutputActivationMode1
             */
            bits.Get(7), bits.Get(6) });

            tempBitArray1.CopyTo(tempArray1, 0);

            Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = Extensions.
                TryParseEnum<AuxOutFlags2Type.TimeBasedOutputActivationModeEnum>(tempArray1[0], Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bits[8];

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bits[9];

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bits[10];

            Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bits[11];

            var tempArray3 = new byte[1];

            // Two-bit map-output mode. Bit 13 is the low bit and bit 12 the high bit. Bits 14 and
            // 15 that follow are independent flags.
            var tempBitArray3 = new BitArray(new[] {
            /*
             * EN_MapOutputMode0
             * EN_MapOutputMode1
             */
            bits.Get(13), bits.Get(12) });

            tempBitArray3.CopyTo(tempArray3, 0);

            Ajuste.Config.AuxOutFlags2.MapOutputMode = Extensions.
                TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>(tempArray3[0], Ajuste.Config.AuxOutFlags2.MapOutputMode);

            Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bits[14];

            Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bits[15];

            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bits[16];

            Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bits[17];

            var tempArray5 = new byte[1];

            // Two-bit nitro switch mode from bits 18–19, with bit 19 as the low bit. Bits 16 and
            // 17 before it are separate booleans.
            var tempBitArray5 = new BitArray(new[] {
            /*
             * EN_NitroSwitchMode0
             * EN_NitroSwitchMode1
             */
            bits.Get(19), bits.Get(18) });

            tempBitArray5.CopyTo(tempArray5, 0);

            Ajuste.Config.AuxOutFlags2.NitroSwitchMode = Extensions.
                TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>(tempArray5[0], Ajuste.Config.AuxOutFlags2.NitroSwitchMode);

            Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = bits[20];

            Ajuste.Config.AuxOutFlags2.MapOutputInverted = bits[21];

            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = bits[22];

            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = bits[23];

            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = bits[24];

            Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = bits[25];

            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = bits[26];

            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = bits[27];

            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = bits[28];

            Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = bits[29];

            var tempArray6 = new byte[1];

            // Two-bit wheelie stage mode from bits 30–31, with bit 31 as the low bit. These are
            // the last two bits of the first 32-bit word.
            var tempBitArray6 = new BitArray(new[] {
            /*
             * EN_Wheelie_Stages_Mode0
             * EN_Wheelie_Stages_Mode1
             */
            bits.Get(31), bits.Get(30) });

            tempBitArray6.CopyTo(tempArray6, 0);

            Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = Extensions.
                TryParseEnum<AuxOutFlags2Type.WheelieStagesModeEnum>(tempArray6[0], Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);

            var tempArray7 = new byte[1];

            // From here on the indices pass 31. Bits 32–63 belong to a second 32-bit word of the
            // same flag block.
            var tempBitArray7 = new BitArray(new[] {
            /*
             * EN_LAMBDA_CUT_MODE0
             * EN_LAMBDA_CUT_MODE1
             */
            bits.Get(33), bits.Get(32) });

            tempBitArray7.CopyTo(tempArray7, 0);

            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = Extensions.
                TryParseEnum<AuxOutFlags2Type.LambdaClosedLoopCutModeEnum>(tempArray7[0], Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);

            Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bits[34];

            var tempArray9 = new byte[1];

            var tempBitArray9 = new BitArray(new[] {
            /*
             * EN_BurnoutSwitchMode0
             * EN_BurnoutSwitchMode1
             */
            bits.Get(36), bits.Get(35) });

            tempBitArray9.CopyTo(tempArray9, 0);

            Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = Extensions.
                TryParseEnum<AuxOutFlags2Type.BurnoutSwitchModeEnum>(tempArray9[0], Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);

            var tempArray10 = new byte[1];

            // Two-bit quantity for bank A. Bit 38 is the low bit and bit 37 the high bit.
            var tempBitArray10 = new BitArray(new[] {
            /*
             * En_Inj_Bank_A_Fuel_Flow_Dec_Qtty0
             * En_Inj_Bank_A_Fuel_Flow_Dec_Qtty1
             */
            bits.Get(38), bits.Get(37) });

            tempBitArray10.CopyTo(tempArray10, 0);

            // Unlike the enum fields, the decoded value (0–3) is stored as a raw number with no
            // enum validation.
            Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = tempArray10[0];

            var tempArray11 = new byte[1];

            var tempBitArray11 = new BitArray(new[] {
            /*
             * En_Inj_Bank_B_Fuel_Flow_Dec_Qtty0
             * En_Inj_Bank_B_Fuel_Flow_Dec_Qtty1
             */
            bits.Get(40), bits.Get(39) });

            tempBitArray11.CopyTo(tempArray11, 0);

            // Bank B uses the same two-bit layout one position later: bit 40 is the low bit and
            // bit 39 the high bit.
            Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = tempArray11[0];

            var tempArray13 = new byte[1];

            var tempBitArray13 = new BitArray(new[] {
            /*
             * EN_GEAR_CHANGE_OUT_MODE_0
             * EN_GEAR_CHANGE_OUT_MODE_1
             */
            bits.Get(42), bits.Get(41) });

            tempBitArray13.CopyTo(tempArray13, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = Extensions.
                TryParseEnum<AuxOutFlags2Type.GearChangeOutModeEnum>(tempArray13[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);

            // Bit 43 sits between the two-bit output-mode field at 41–42 and the reset-source
            // field at 44–45.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bits.Get(43);

            var tempArray15 = new byte[1];

            var tempBitArray15 = new BitArray(new[] {
            /*
             * EN_GEAR_CHANGE_RESET_SOURCE0
             * EN_GEAR_CHANGE_RESET_SOURCE1
             */
            bits.Get(45), bits.Get(44) });
            tempBitArray15.CopyTo(tempArray15, 0);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = Extensions.
                TryParseEnum<AuxOutFlags2Type.GearChangeResetSourceEnum>(tempArray15[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);

            Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bits.Get(46);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bits.Get(47);

            var tempArray18 = new byte[1];
            // Two-bit multi-output mode. Bit 49 is the low bit and bit 48 the high bit.
            var tempBitArray18 = new BitArray(new[] {    
            bits.Get(49), bits.Get(48) });
            tempBitArray18.CopyTo(tempArray18, 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = Extensions.
                TryParseEnum<AuxOutFlags2Type.GearChangeMultiOutModeEnum>(tempArray18[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);

            // A single bit is cast straight to the enum: false gives 0 and true gives 1.
            // TryParseEnum is not used here, so no other code can appear.
            Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (AuxOutFlags2Type.GearChangeOutDurationModeEnum)(bits.Get(50) ? 1 : 0);
            Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bits.Get(51);

            Ajuste.Config.AuxOutFlags2.GearController_EN = bits.Get(52);
            Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN = bits.Get(53);

            var tempArray21 = new byte[1];

            // Three-bit shifter type from bits 54–56. Bit 56 is the low bit and bit 54 the high
            // bit, giving values 0–7.
            var tempBitArray21 = new BitArray(new[] {

             /*
              * EN_GEAR_CTRL_ST_GAGE_SHIFTER_TYPE0
              * EN_GEAR_CTRL_ST_GAGE_SHIFTER_TYPE1
              * EN_GEAR_CTRL_ST_GAGE_SHIFTER_TYPE2
              */
             bits.Get(56), bits.Get(55), bits.Get(54) });

            tempBitArray21.CopyTo(tempArray21, 0);
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type = Extensions.
                TryParseEnum<AuxOutFlags2Type.StGageShifterTypeEnum>(tempArray21[0], Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type);

            // Bits 57–63 are all single flags. Bit 63 is the last bit of the 64-bit block read
            // here.
            Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv = bits.Get(57);

            Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput = bits.Get(58);
            Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput = bits.Get(59);
            Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput = bits.Get(60);
            Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = bits.Get(61);

            Ajuste.Config.AuxOutFlags2.TransbreakPulse_En = bits.Get(62);
            Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput = bits.Get(63);
            
        }

        /// <summary>
        /// Reads per-cylinder, per-bank and exhaust lambda sensor assignments, one boolean per bit.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // This uses the standard BitArray byte constructor, not the reversed helper. Index 0
            // is therefore the least significant bit of the first byte, so this word is numbered
            // differently from the other flag words in this class.
            var bits = new BitArray(buffer.ToArray());

            // Only bits 0–18 are read. Bits beyond 18 in the 32 checked are ignored.
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = bits[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = bits[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = bits[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = bits[3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = bits[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = bits[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = bits[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = bits[7];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = bits[8];

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = bits[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = bits[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = bits[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = bits[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = bits[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = bits[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = bits[15];

            // Bits 16–18 follow the sixteen cylinder flags and select bank-level and exhaust
            // sensors.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bits[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bits[17];

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bits[18];
        }

        /// <summary>
        /// Unpacks the wastegate control flag word into Ajuste.Config.WstgtFlags, using the same
        /// reversed-bit convention and high-position-as-low-bit packing as the auxiliary flags.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            // Reversed ordering, as in the auxiliary-output parser, so bit indices here line up
            // with that convention.
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = bits.Get(0);

            var tempArray0 = new byte[1];

            // Three-bit control mode. Bit 3 is the low bit and bit 1 the high bit. Bit 0 is the
            // separate enable flag.
            var tempBitArray0 = new BitArray(new[] {
            /*
             * EN_MODE_CTRL_WST0
             * EN_MODE_CTRL_WST1
             * EN_MODE_CTRL_WST2
             */
            bits.Get(3), bits.Get(2), bits.Get(1) });

            tempBitArray0.CopyTo(tempArray0, 0);

            Ajuste.Config.WstgtFlags.Mode = Extensions.
                TryParseEnum<WstgtFlagsType.WastegateCtrlModeEnum>(tempArray0[0], Ajuste.Config.WstgtFlags.Mode);

            Ajuste.Config.WstgtFlags.MinTPS_En = bits.Get(4);

            Ajuste.Config.WstgtFlags.MinMAP_En = bits.Get(5);

            Ajuste.Config.WstgtFlags.BoostPlus_En = bits.Get(6);

            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bits.Get(7);

            Ajuste.Config.WstgtFlags.InvertOutputs = bits.Get(8);

            Ajuste.Config.WstgtFlags.ProgressiveOut_En = bits.Get(9);

            var tempArray1 = new byte[1];

            var tempBitArray1 = new BitArray(new[] {
            /*
             * EN_SUMP_PRESSURE_0
             * EN_SUMP_PRESSURE_1
             */
            bits.Get(11), bits.Get(10) });

            tempBitArray1.CopyTo(tempArray1, 0);

            Ajuste.Config.WstgtFlags.SystemPressure = Extensions.
                TryParseEnum<WstgtFlagsType.SystemPressureEnum>(tempArray1[0], Ajuste.Config.WstgtFlags.SystemPressure);

            var tempArray2 = new byte[1];

            var tempBitArray2 = new BitArray(new[] {
            /*
             * EN_VALVE_TYPE_0
             * EN_VALVE_TYPE_1
             */
            bits.Get(13), bits.Get(12) });

            tempBitArray2.CopyTo(tempArray2, 0);

            Ajuste.Config.WstgtFlags.ValveType = Extensions.
                TryParseEnum<WstgtFlagsType.ValveTypeEnum>(tempArray2[0], Ajuste.Config.WstgtFlags.ValveType);

            var tempArray3 = new byte[1];

            var tempBitArray3 = new BitArray(new[] {
            /*
             * EN_VALVE_SPEED_0
             * EN_VALVE_SPEED_1
             */
            bits.Get(15), bits.Get(14) });

            tempBitArray3.CopyTo(tempArray3, 0);

            Ajuste.Config.WstgtFlags.ValveSpeed = Extensions.
                TryParseEnum<WstgtFlagsType.ValveSpeedEnum>(tempArray3[0], Ajuste.Config.WstgtFlags.ValveSpeed);

            var tempArray4 = new byte[1];

            // A four-bit field fills the low nibble of the byte. Bit 19 is worth 1, bit 18 is
            // worth 2, bit 17 is worth 4 and bit 16 is worth 8. Example: only bits 16 and 19 set
            // gives 8 + 1 = 9.
            var tempBitArray4 = new BitArray(new[] {
            /*
             * EN_CONTROL_REACTION_0
             * EN_CONTROL_REACTION_1
             * EN_CONTROL_REACTION_2
             * EN_CONTROL_REACTION_3
             */
            bits.Get(19), bits.Get(18), bits.Get(17), bits.Get(16) });

            tempBitArray4.CopyTo(tempArray4, 0);

            // The reaction level is kept as a raw number from 0 to 15, not as an enum.
            Ajuste.Config.WstgtFlags.ControlReaction = tempArray4[0];

            // The control type is a one-bit enum cast straight from the bit: 0 or 1.
            Ajuste.Config.WstgtFlags.ControlType = (WstgtFlagsType.ControlTypeEnum)(bits.Get(20) ? 1 : 0);

            Ajuste.Config.WstgtFlags.Max_MapPressure_En = bits.Get(21);
            Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En = bits.Get(22);
        }

        /// <summary>
        /// Reads the third auxiliary-output flag word. Only bits 0–6 are used.
        /// </summary>
        private void AuxOutFlags3_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput = bits[0];

            Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput = bits[1];

            Ajuste.Config.AuxOutFlags3.Burnout_InvertInput = bits[2];

            Ajuste.Config.AuxOutFlags3.GearController_Ignition_En = bits[3];

            var tempArray0 = new byte[1];

            // Three-bit sensor type. Bit 6 is the low bit and bit 4 the high bit.
            var tempBitArray0 = new BitArray(new[] {
            /*
             * EN_GEAR_CTRL_SENSOR_TYPE0
             * EN_GEAR_CTRL_SENSOR_TYPE1
             * EN_GEAR_CTRL_SENSOR_TYPE2
             */

            bits.Get(6), bits.Get(5), bits.Get(4) });

            tempBitArray0.CopyTo(tempArray0, 0);

            Ajuste.Config.AuxOutFlags3.GearController_SensorType = Extensions.
                TryParseEnum<AuxOutFlags3Type.GearControllerSensorTypeEnum>(tempArray0[0], Ajuste.Config.AuxOutFlags3.GearController_SensorType);
        }

        /// <summary>
        /// Parses an output sensor record: a function code, a mode code and a PWM time base, read
        /// in that order.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                // Cursor into the buffer. Each typed read advances it, so the order of the reads
                // below defines the record layout.
                var pos = 0;

                // Both leading fields are read as unsigned 16-bit codes and validated through
                // TryParseEnum, with the current value passed along.
                outSensor.OutputFunction = Extensions.TryParseEnum<OutSensor.OutputFunctionEnum>(buffer.ToUShort(ref pos), outSensor.OutputFunction);

                outSensor.OutputMode = Extensions.TryParseEnum<OutSensor.OutputModeEnum>(buffer.ToUShort(ref pos), outSensor.OutputMode);

                // The time base is read as a 32-bit signed integer right after the two 16-bit
                // codes.
                outSensor.PWMTimeBase = buffer.ToInt32(ref pos);

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Parses a full input sensor record. It covers identification, channel flags, range
        /// limits, a linearization table, digital trigger settings, fixed-width text labels and
        /// filter parameters, each read at the cursor in sequence.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                // Every field and sub-slice below advances the same cursor, so inserting, removing
                // or reordering a read shifts every later field.
                var pos = 0;

                inSensor.SensorType = Extensions.TryParseEnum<InSensor.SensorTypeEnum>(buffer.ToUShort(ref pos), inSensor.SensorType);

                inSensor.MeasureType = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref pos), inSensor.MeasureType);

                inSensor.OffSet = buffer.ToShort(ref pos);

                // A 2-byte slice holds the packed channel-configuration flags. Taking the slice
                // moves pos past those 2 bytes before Maximum is read.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref pos, 2));

                inSensor.Maximum = buffer.ToShort(ref pos);

                inSensor.Minimum = buffer.ToShort(ref pos);

                // The linearization table takes a fixed 128-byte slice, which is decoded
                // separately. LineaTableSize is read right after it.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref pos, 128));

                inSensor.LineaTableSize = buffer.ToShort(ref pos);

                // Two single-byte fields are read by index with a post-increment, which moves the
                // cursor by exactly one byte each.
                inSensor.AvrgPoints = buffer[pos++];

                inSensor.DeltaPercentSamples = buffer[pos++];

                inSensor.DigitalTriggerHi = buffer.ToUShort(ref pos);

                inSensor.DigitalTriggerLo = buffer.ToUShort(ref pos);

                inSensor.DigitalFrequency = buffer.ToUInt32(ref pos);

                inSensor.DigitalConfig = Extensions.TryParseEnum<InSensor.DigitalConfigEnum>(buffer.ToUShort(ref pos), inSensor.DigitalConfig);

                // Text fields are fixed-width byte slices of 3, 21 and 8 bytes. Every NUL
                // character is removed, so padding vanishes and a label shorter than its slot
                // comes out shorter.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref pos, 3).ToArray()).Replace("\0", "");

                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref pos, 21).ToArray()).Replace("\0", "");

                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref pos, 8).ToArray()).Replace("\0", "");

                inSensor.SensorDivider = buffer.ToUShort(ref pos);

                // The filter cutoff is stored as a whole number and widened to double without
                // scaling.
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref pos));

                // The Q factor is stored in hundredths. Example: a raw 150 becomes 1.5.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.01;

                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref pos));

                inSensor.Vago_01 = buffer.ToUShort(ref pos);

                // Runs after all reads. A divider of 0 from the buffer is replaced by 1, so the
                // stored value is never zero.
                if (inSensor.SensorDivider == 0) inSensor.SensorDivider = 1;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes the 16-bit channel configuration of an input sensor into inSensor.ChConfig, with
        /// the reversed bit order and high-position-as-low-bit packing.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The slice passed in by InSensorSetData is 2 bytes, which meets this 16-bit minimum.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            var chModeValue = new byte[1];

            // Two-bit channel mode. Bit 1 is the low bit and bit 0 the high bit. Example: bit 0
            // set and bit 1 clear gives 2.
            var chModeBits = new BitArray(new[] {
            /*
             * CH_MODE_0
             * CH_MODE_1
             */
            bits.Get(1), bits.Get(0) });

            chModeBits.CopyTo(chModeValue, 0);

            inSensor.ChConfig.ChMode = Extensions.TryParseEnum<ChConfigFlagsType.ChModeEnum>(chModeValue[0], inSensor.ChConfig.ChMode);

            inSensor.ChConfig.LineaTableEnabled = bits[2]; //CH_FUNCTION_LINEA_ENABLED

            var chOffSetValue = new byte[1];

            // Two-bit offset selector from bits 3–4. Bit 4 is the low bit. Bit 2 between the two
            // fields is the linearization-enable flag.
            var chOffSetBits = new BitArray(new[] {
            /*
             * CH_OFFSET_0
             * CH_OFFSET_1
             */
            bits.Get(4), bits.Get(3) });

            chOffSetBits.CopyTo(chOffSetValue, 0);

            inSensor.ChConfig.ChOffSet = Extensions.TryParseEnum<ChConfigFlagsType.ChOffSetEnum>(chOffSetValue[0], inSensor.ChConfig.ChOffSet);

            inSensor.ChConfig.MaxMinEnabled = bits[5]; //CH_MAX_MIN_FUNCTION_ENABLED

            inSensor.ChConfig.PercentMode = bits[6]; //CH_MEAS_PERCENT_MODE_ENABLED

            inSensor.ChConfig.PuSel = bits[7]; //CH_PULLUP_ENABLED

            inSensor.ChConfig.DigitalInverted = bits[8]; //CH_DIGITAL_INVERTED

            inSensor.ChConfig.DigitalFilter_EN = bits[9]; //CH_DIGITAL_FILTER_ENABLED

            inSensor.ChConfig.Calibrated = bits[10]; //CH_SENSOR_CALIBRATED
        }

        /// <summary>
        /// Rebuilds the input sensor's linearization table from a buffer laid out as two parallel
        /// blocks. First come IN_SENSOR_SIZE unsigned frequency values, then IN_SENSOR_SIZE signed
        /// values, paired by index.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // The table is cleared first, so loading twice replaces the entries instead of adding
            // to them.
            inSensor.LineaTable.Tabela.Clear();

            var pos = 0;

            var tempLstFreq = new System.Collections.Generic.List<double>();

            // All frequencies are buffered before any item is built, because the value for entry i
            // only appears after the whole frequency block.
            for (var i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                tempLstFreq.Add(Convert.ToDouble(buffer.ToUShort(ref pos)));
            }

            // Second pass: each signed value read at the cursor is paired with the frequency at
            // the same index, giving IN_SENSOR_SIZE items in buffer order.
            for (var i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                var item = new InSensorLineaItem(tempLstFreq[i], buffer.ToShort(ref pos));

                inSensor.LineaTable.Tabela.Add(item);
            }
        }


        /// <summary>
        /// Parses the dashboard interface block into Ajuste.Interface. It reads 4 bytes of flags,
        /// then a run of 16-bit settings, then one fixed-size slice per dash item, and finally the
        /// demo time and a 4-byte unit label.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                var pos = 0;

                // The flags occupy the first 4 bytes. Slicing them off advances pos to the first
                // 16-bit setting.
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref pos, 4));

                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref pos);

                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref pos);

                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref pos);

                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref pos);

                Ajuste.Interface.UnitPress = buffer.ToShort(ref pos);

                Ajuste.Interface.UnitTemp = buffer.ToShort(ref pos);

                Ajuste.Interface.UnitLambda = buffer.ToShort(ref pos);

                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref pos);

                Ajuste.Interface.StartScreen = buffer.ToShort(ref pos);

                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref pos);

                // The loop runs over the existing DashItems array and fills each element in place.
                // Its length fixes how many SIZE_BYTES slices are consumed before DemoTime is
                // read.
                for (var i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i],
                        buffer.SubArrayFromRefIdx(ref pos, Interface.InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref pos);

                // The 4-byte unit label has its NUL padding stripped in the same way as the sensor
                // text fields.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref pos, 4).ToArray()).Replace("\0", "");

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fills one existing dash item from its own slice. The cursor starts at 0 inside that
        /// slice, so offsets are relative to the item.
        /// </summary>
        private void DashItem_SetData(Interface.InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {

            var pos = 0;

            interfaceDashItem.Row = buffer.ToShort(ref pos);

            interfaceDashItem.Column = buffer.ToShort(ref pos);

            interfaceDashItem.ComponentType = Extensions.TryParseEnum<
                Interface.InterfaceDashItem.ComponentTypeEnum>(buffer.ToUShort(ref pos), interfaceDashItem.ComponentType);

            interfaceDashItem.DashItem = Extensions.TryParseEnum<
                Interface.InterfaceDashItem.DashItemsEnum>(buffer.ToUShort(ref pos), interfaceDashItem.DashItem);

            // This read advances the cursor past one 16-bit field, so that ExibMin and the fields
            // after it line up. Its value is not assigned to the item.
            var tmp = buffer.ToUShort(ref pos);

            interfaceDashItem.ExibMin = buffer.ToShort(ref pos);

            interfaceDashItem.ExibMax = buffer.ToShort(ref pos);

            interfaceDashItem.AlarmType = Extensions.TryParseEnum<
                Interface.InterfaceDashItem.AlarmTypeEnum>(buffer.ToUShort(ref pos), interfaceDashItem.AlarmType);

            interfaceDashItem.AlarmMin = buffer.ToShort(ref pos);

            interfaceDashItem.AlarmMax = buffer.ToShort(ref pos);

            interfaceDashItem.CautionValue = buffer.ToShort(ref pos);

        }

        

        /// <summary>
        /// Unpacks the interface flag word into Ajuste.Interface.InterfaceFlags with the reversed
        /// bit order.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

           var tempArray0 = new byte[1];

            // Two-bit buzzer mode. Bit 1 is the low bit and bit 0 the high bit.
            var tempBitArray0 = new BitArray(new[] {
            bits.Get(1), bits.Get(0) });

            tempBitArray0.CopyTo(tempArray0, 0);

            Ajuste.Interface.InterfaceFlags.BuzzerMode = Extensions.
                TryParseEnum<Interface.InterfaceFlagsType.BuzzerModeEnum>(tempArray0[0], Ajuste.Interface.InterfaceFlags.BuzzerMode);

            // Single flags start at bit 4. Bits 2 and 3 are not read.
            Ajuste.Interface.InterfaceFlags.WizardExec = bits[4];

            Ajuste.Interface.InterfaceFlags.TpsCalExec = bits[5];

            Ajuste.Interface.InterfaceFlags.Demo_EN = bits[6];

            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bits[7];

            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bits[8];


            var tempArray1 = new byte[1];

            // Three-bit backlight mode. Bit 11 is the low bit and bit 9 the high bit. Example:
            // only bit 9 set gives 4.
            var tempBitArray1 = new BitArray(new[] {
            bits.Get(11), bits.Get(10), bits.Get(9) });

            tempBitArray1.CopyTo(tempArray1, 0);

            Ajuste.Interface.InterfaceFlags.BackLightMode = Extensions.
                TryParseEnum<Interface.InterfaceFlagsType.BackLightModeEnum>(tempArray1[0], Ajuste.Interface.InterfaceFlags.BackLightMode);

            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bits[12];

        }

        /// <summary>
        /// Splits the CAN settings buffer into consecutive slices of 2, 2, 128, 16 and 16 bytes.
        /// Each slice goes to the parser for that group in this fixed order.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                // Each SubArrayFromRefIdx call moves pos past its slice, so the next group starts
                // right after the previous one. For example, the 128-byte data-ID slice begins at
                // byte 4.
                var pos = 0;

                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref pos, 2));

                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref pos, 2));

                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref pos, 128));

                CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref pos, 16));

                CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref pos, 16));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
