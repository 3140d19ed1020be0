/*
 * Decodes binary configuration blocks into the tuning model reached through Ajuste, filling flag
 * sets, per-feature settings, input and output sensors and dashboard layouts. Flag blocks are
 * turned into a bit array with BitMisc.ToReverseBitArray and read bit by bit. Multi-bit fields are
 * gathered into a small bool array, turned into an integer and mapped to an enum. Structured
 * blocks share one integer cursor passed by ref to ToShort, ToUShort and SubArrayFromRefIdx, so
 * each read moves it forward. Nested blocks are sliced off and handed to their own flag or table
 * decoder, so the order of reads must match the byte layout exactly.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using AuxOutFlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType;
using AuxOutFlags2Type = FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using AuxOutFlags4Type = FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type;
using GenericOutputFlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType.GenericOutputFlagsType;
using MechFuelStage = FTManager_Bll.FTAdjust.Configuration.MechFuel.MechFuelStage;
using MechFuelStageFlagsType = FTManager_Bll.FTAdjust.Configuration.MechFuel.MechFuelStageFlagsType;
using VVTISettings = FTManager_Bll.FTAdjust.Configuration.VVTI.VVTISettings;
using VVTIFlagsType = FTManager_Bll.FTAdjust.Configuration.VVTI.VVTIFlagsType;
using CamSensor = FTManager_Bll.FTAdjust.Configuration.CamSensor;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_156 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags4 from a packed flag block, reading bits 0 to 54. Bits
        /// above 54 are not read even though 64 are required.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            // Every decoder in this class that reads flags uses this same conversion, so bit
            // numbers here follow the ordering that ToReverseBitArray produces.
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Rejects a buffer that yields fewer than 64 bits before any property is written, so a
            // short buffer leaves the flag set untouched.
            if (bitArray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Two-bit field from bits 0 and 1, passed with the higher bit index first. The same
            // pattern repeats for every multi-bit field below.
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = Extensions.TryParseEnum<AuxOutFlags4Type.InjLambdaFastProtModeEnum>(BitMisc.BitsToInt(new bool[] { bitArray.Get(1), bitArray.Get(0) }));
            Ajuste.Config.AuxOutFlags4.GPS_En = bitArray[2];
            Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = bitArray[3];
            Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = bitArray[4];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_En = bitArray[5];
            Ajuste.Config.AuxOutFlags4.GPSSpeed_En = bitArray[6];
            Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = bitArray[7];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = bitArray[8];
            Ajuste.Config.AuxOutFlags4.Idle_Speed_En = bitArray[9];
            Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv = bitArray[10];
            Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv = bitArray[11];
            Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv = bitArray[12];
            Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv = bitArray[13];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En = bitArray[14];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En = bitArray[15];
            Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN = bitArray[16];
            // A single bit is cast straight to the enum instead of going through TryParseEnum. A
            // set bit gives the member with value 1, a clear bit the member with value 0.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = (AuxOutFlags4Type.Burnout_Initialization_ModeEnum)(bitArray[17] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = bitArray[18];
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = bitArray[19];
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = bitArray[20];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = bitArray[21];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = bitArray[22];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = bitArray[23];
            // Bits 24 and 25 are combined for the analog gear detection mode. The two-bit groups
            // that follow (28–29, 43–44, 51–52, 53–54) use the same layout.
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = Extensions.TryParseEnum<AuxOutFlags4Type.GearDetectionAnlModeEnum>(BitMisc.BitsToInt(new bool[] { bitArray.Get(25), bitArray.Get(24) }));
            Ajuste.Config.AuxOutFlags4.FlexFuel_En = bitArray[26];
            Ajuste.Config.AuxOutFlags4.MechFuel_En = bitArray[27];
            Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = Extensions.TryParseEnum<AuxOutFlags4Type.MechFuel_StartModeEnum>(BitMisc.BitsToInt(new bool[] { bitArray.Get(29), bitArray.Get(28) }));
            Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = bitArray[30];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = bitArray[31];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = bitArray[32];
            Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = bitArray[33];
            Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = bitArray[34];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = bitArray[35];
            Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = bitArray[36];
            // The only three-bit field in this block, taken from bits 37 to 39. It reuses the
            // nitro mode enum from AuxOutFlagsType.
            Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = Extensions.TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(BitMisc.BitsToInt(new bool[] { bitArray.Get(39), bitArray.Get(38), bitArray.Get(37) }));
            Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = bitArray[40];
            Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bitArray[41] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = bitArray[42];
            // Reuses the AuxOutFlags2Type switch-mode enum, so both nitro channels share one set
            // of values.
            Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = Extensions.TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>(BitMisc.BitsToInt(new bool[] { bitArray.Get(44), bitArray.Get(43) }));
            Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = bitArray[45];
            Ajuste.Config.AuxOutFlags4.FlyWheel_En = bitArray[46];
            Ajuste.Config.AuxOutFlags4.ComVar_En = bitArray[47];
            Ajuste.Config.AuxOutFlags4.VVTI_En = bitArray[48];
            Ajuste.Config.AuxOutFlags4.Blip_En = bitArray[49];
            Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = bitArray[50];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = Extensions.TryParseEnum<AuxOutFlags2Type.GearChangeOutDurationModeEnum>(BitMisc.BitsToInt(new bool[] { bitArray.Get(52), bitArray.Get(51) }));
            Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = Extensions.TryParseEnum<AuxOutFlags4Type.CamSensorDecoderEdgeEnum>(BitMisc.BitsToInt(new bool[] { bitArray.Get(54), bitArray.Get(53) }));
        }

        /// <summary>
        /// Fills Ajuste.Config.TractionCtrlFlags from bits 0 to 27 of a block that must yield at
        /// least 64 bits.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.TractionCtrlFlags.Enabled = bitArray[0];
            // This TryParseEnum overload takes the property's current value as its second
            // argument, and the generic type is inferred from it.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = Extensions.TryParseEnum(BitMisc.BitsToInt(new bool[] { bitArray[3], bitArray[2], bitArray[1] }), Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = bitArray[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = bitArray[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = bitArray[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = bitArray[7];
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = Extensions.TryParseEnum(BitMisc.BitsToInt(new bool[] { bitArray[9], bitArray[8] }), Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = Extensions.TryParseEnum(BitMisc.BitsToInt(new bool[] { bitArray[12], bitArray[11], bitArray[10] }), Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = bitArray[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = bitArray[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = bitArray[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = bitArray[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = bitArray[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = bitArray[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = bitArray[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = bitArray[20];
            // Bits 21 to 23 give the control mode. Bits 24 to 26 are separate on/off switches for
            // each actuator, not a single packed field.
            Ajuste.Config.TractionCtrlFlags.Control_Mode = Extensions.TryParseEnum(BitMisc.BitsToInt(new bool[] { bitArray[23], bitArray[22], bitArray[21] }), Ajuste.Config.TractionCtrlFlags.Control_Mode);
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = bitArray[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = bitArray[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = bitArray[26];
            Ajuste.Config.TractionCtrlFlags.Output_Inv = bitArray[27];
        }

        /// <summary>
        /// Decodes one generic output's flags into the object passed in, so the same routine serves
        /// any GenericOutputFlagsType instance. It requires at least 16 bits and reads bits 0 to
        /// 11.
        /// </summary>
        private void GenericOutput_SetData(GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            genericOutput.Enabled = bitArray[0];
            // Activation mode, input source and output mode are each three-bit groups (1–3, 4–6,
            // 8–10). The single bits 7 and 11 between them are inversion switches.
            genericOutput.ActivationMode = Extensions.TryParseEnum(BitMisc.BitsToInt(new bool[] { bitArray[3], bitArray[2], bitArray[1] }), genericOutput.ActivationMode);
            genericOutput.InputSource = Extensions.TryParseEnum(BitMisc.BitsToInt(new bool[] { bitArray[6], bitArray[5], bitArray[4] }), genericOutput.InputSource);
            genericOutput.InputInverted = bitArray[7];
            genericOutput.OutputMode = Extensions.TryParseEnum(BitMisc.BitsToInt(new bool[] { bitArray[10], bitArray[9], bitArray[8] }), genericOutput.OutputMode);
            genericOutput.OutputInverted = bitArray[11];
        }

        /// <summary>
        /// Decodes one mechanical fuel stage into the object passed in. The first two bytes are its
        /// flags, and the rest is read in order through the shared cursor.
        /// </summary>
        private void MechFuelStage_SetData(MechFuelStage mechFuelStage, ByteArray buffer)
        {
            int index = 0;
            // SubArrayFromRefIdx slices the flag bytes and moves index past them, so the RPM reads
            // start right after the flags.
            MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref index, 2));
            mechFuelStage.RPM_Lo = buffer.ToShort(ref index);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref index);
            // Ignition and T1 to T3 on/off values are stored as hundredths. For example, a raw
            // 1250 becomes 12.5.
            mechFuelStage.Ign_On = buffer.ToShort(ref index) * 0.01;
            mechFuelStage.Ign_Off = buffer.ToShort(ref index) * 0.01;
            mechFuelStage.T1_On = buffer.ToShort(ref index) * 0.01;
            mechFuelStage.T1_Off = buffer.ToShort(ref index) * 0.01;
            mechFuelStage.T2_On = buffer.ToShort(ref index) * 0.01;
            mechFuelStage.T2_Off = buffer.ToShort(ref index) * 0.01;
            mechFuelStage.T3_On = buffer.ToShort(ref index) * 0.01;
            mechFuelStage.T3_Off = buffer.ToShort(ref index) * 0.01;
        }

        /// <summary>
        /// Reads three single-bit flags (enable, output inversion, transbrake) from a block of at
        /// least 16 bits.
        /// </summary>
        private void MechFuelStageFlags_SetData(MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            mechFuelStageFlags.Enabled = bitArray[0];
            mechFuelStageFlags.Output_Inv = bitArray[1];
            mechFuelStageFlags.Transbrake_On = bitArray[2];
        }

        /// <summary>
        /// Decodes VVTI settings in the same way as a fuel stage: a two-byte flag slice, then
        /// values read in sequence from the shared cursor.
        /// </summary>
        private void VVTI_SetData(VVTISettings vvti, ByteArray buffer)
        {
            int index = 0;
            VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref index, 2));
            vvti.Output_Freq = buffer.ToShort(ref index);
            // The three duty values are stored in tenths, so a raw 455 gives 45.5. Output_Freq
            // above is kept unscaled.
            vvti.Duty_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            vvti.Duty_Max = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            vvti.Duty_Base = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            // PID gains are stored in thousandths. For example, a raw 1500 gives a gain of 1.5.
            vvti.P_Gain = buffer.ToShort(ref index) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref index) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref index) * 0.001;
        }

        /// <summary>
        /// Decodes the VVTI enable bit, the two-bit sensor type (bits 1–2), the output inversion
        /// bit and the actuator mode.
        /// </summary>
        private void VVTIFlags_SetData(VVTIFlagsType vvtiFlags, ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            vvtiFlags.Enabled = bitArray[0];
            vvtiFlags.Sensor_Type = Extensions.TryParseEnum<VVTIFlagsType.VVTISensorTypeEnum>(BitMisc.BitsToInt(new bool[] { bitArray.Get(2), bitArray.Get(1) }));
            vvtiFlags.Output_Inv = bitArray[3];
            // Actuator mode is built from a one-element array, so only bit 4 decides it and the
            // value can only be 0 or 1.
            vvtiFlags.Actuator_Mode = Extensions.TryParseEnum<VVTIFlagsType.VVTIActuatorModeEnum>(BitMisc.BitsToInt(new bool[] { bitArray.Get(4) }));
        }

        /// <summary>
        /// Rebuilds a cam sync teeth table from scratch, with exactly CAMSYNCSETUPTABLECAPACITY
        /// entries read in order.
        /// </summary>
        private void CamSyncTeethTable_SetData(CamSyncSetupTable camSyncTeethTable, ByteArray buffer) {
            int index = 0;
            // Entries are added under keys 0 upward on every load, so the table is emptied first
            // and old entries never mix with new ones.
            camSyncTeethTable.Table.Clear();
            for (int tableIndex = 0; tableIndex < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; tableIndex++) {
                var item = new CamSyncSetupItem();
                // Start and end teeth are unsigned values in tenths. For example, a raw 365 gives
                // 36.5.
                item.TeethStart = Convert.ToDouble(buffer.ToUShort(ref index)) / 10.0;
                item.TeethEnd = Convert.ToDouble(buffer.ToUShort(ref index)) / 10.0;
                camSyncTeethTable.Table.Add(tableIndex, item);
            }
        }

        /// <summary>
        /// Decodes cam sensor settings. It reads a two-byte flag slice, three signed values, then a
        /// 32-byte slice for the teeth table.
        /// </summary>
        private void CamSensor_SetData(CamSensor.CamSensorSettings camSensor, ByteArray buffer) {
            int index = 0;
            this.CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref index, 2));
            // Position and tolerance are scaled by 0.1, while Sensor_Window is kept as the raw
            // whole number.
            camSensor.Sensor_Position = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            camSensor.Sensor_Window = Convert.ToDouble(buffer.ToShort(ref index));
            camSensor.Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            // The teeth table gets a fresh slice with its own cursor starting at 0, so its reads
            // do not depend on the offsets used here.
            this.CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref index, 32));
        }

        /// <summary>
        /// Reads the cam sensor edge from bit 0 and the two-bit mode from bits 1 and 2, from a
        /// block of at least 16 bits.
        /// </summary>
        private void CamSensorFlags_SetData(CamSensor.CamSensorFlagsType camSensorFlags, ByteArray buffer) {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // A set bit 0 maps to the border enum member with value 1, a clear bit to the member
            // with value 0.
            camSensorFlags.CamSensor_Border = (CamSensor.CamSensorFlagsType.CamSensorBorderEnum)(bitArray.Get(0) ? 1 : 0);
            camSensorFlags.CamSensor_Mode = Extensions.TryParseEnum<CamSensor.CamSensorFlagsType.CamSensorModeEnum>(BitMisc.BitsToInt(new bool[] { bitArray.Get(2), bitArray.Get(1) }));
        }

        /// <summary>
        /// Decodes one output sensor: two unsigned codes mapped to enums, then a 32-bit PWM time
        /// base. The name parameter is not read.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                int index = 0;
                // Each enum uses the current property value as the second argument of
                // TryParseEnum, the same form as the flag decoders.
                outSensor.OutputFunction = Extensions.TryParseEnum(buffer.ToUShort(ref index), outSensor.OutputFunction);
                outSensor.OutputMode = Extensions.TryParseEnum(buffer.ToUShort(ref index), outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref index);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Decodes one input sensor record in fixed field order. It covers type codes, a
        /// channel-config slice, limits, a linearisation table, digital trigger and frequency
        /// settings, text labels and filter constants.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int index = 0;
                inSensor.SensorType = Extensions.TryParseEnum(buffer.ToUShort(ref index), inSensor.SensorType);
                inSensor.MeasureType = Extensions.TryParseEnum(buffer.ToUShort(ref index), inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref index);
                // Channel configuration takes two bytes and is decoded from its own slice. Maximum
                // and Minimum follow right after it.
                this.ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref index, 2));
                inSensor.Maximum = buffer.ToShort(ref index);
                inSensor.Minimum = buffer.ToShort(ref index);
                // The linearisation table is a 128-byte slice. LineaTableSize is read after the
                // table, not before it.
                this.LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref index, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref index);
                // These two values are single bytes read straight from the buffer, with index
                // advanced by one each.
                inSensor.AvrgPoints = buffer[index++];
                inSensor.DeltaPercentSamples = buffer[index++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref index);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref index);
                inSensor.FreqMult = buffer.ToUShort(ref index);
                inSensor.FreqDiv = buffer.ToUShort(ref index);
                inSensor.DigitalConfig = Extensions.TryParseEnum(buffer.ToUShort(ref index), inSensor.DigitalConfig);
                // Unit, description and short description are fixed-width fields of 3, 21 and 8
                // bytes. Every NUL character in them is removed, not only the trailing padding.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref index, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref index, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref index, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref index);
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref index));
                // The filter Q factor is stored in hundredths, so a raw 70 gives 0.7. The cutoff
                // frequency and calibration constant stay unscaled.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref index));
                inSensor.Vago_01 = buffer.ToUShort(ref index);
                // Runs only after all fields are read, so a zero divider from the buffer is stored
                // as 1 and the stored divider is never zero.
                if (inSensor.SensorDivider == 0)
                    inSensor.SensorDivider = 1;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Decodes the input channel configuration bits. Two two-bit enums are built with
        /// System.Collections.BitArray rather than BitMisc.BitsToInt.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] chModeByteArray = new byte[1];
            // BitArray.CopyTo puts element 0 in the lowest bit of the byte, so bit 1 becomes the
            // value's low bit and bit 0 its high bit. For example, bit 1 set and bit 0 clear gives
            // 1, and the reverse gives 2.
            BitArray chModeBitArray = new BitArray(new bool[] { bitArray.Get(1), bitArray.Get(0) });
            chModeBitArray.CopyTo(chModeByteArray, 0);
            inSensor.ChConfig.ChMode = Extensions.TryParseEnum((int)chModeByteArray[0], inSensor.ChConfig.ChMode);
            inSensor.ChConfig.LineaTableEnabled = bitArray[2];
            byte[] chOffSetByteArray = new byte[1];
            BitArray chOffSetBitArray = new BitArray(new bool[] { bitArray.Get(4), bitArray.Get(3) });
            chOffSetBitArray.CopyTo(chOffSetByteArray, 0);
            // Channel offset is built the same way from bits 4 and 3, with bit 4 as the low bit of
            // the value.
            inSensor.ChConfig.ChOffSet = Extensions.TryParseEnum((int)chOffSetByteArray[0], inSensor.ChConfig.ChOffSet);
            inSensor.ChConfig.MaxMinEnabled = bitArray[5];
            inSensor.ChConfig.PercentMode = bitArray[6];
            inSensor.ChConfig.PuSel = bitArray[7];
            inSensor.ChConfig.DigitalInverted = bitArray[8];
            inSensor.ChConfig.DigitalFilter_EN = bitArray[9];
            inSensor.ChConfig.Calibrated = bitArray[10];
        }

        /// <summary>
        /// Rebuilds an input sensor's linearisation table from a block that holds every ADC point
        /// first and then every output value. Each table item pairs the j-th entry of both halves.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Cleared first because items are appended, so reloading the same sensor does not
            // double the table.
            inSensor.LineaTable.Tabela.Clear();
            int index = 0;
            List<double> adcValues = new List<double>();
            // The first half is read as unsigned ADC values and kept in a list until the second
            // half is read.
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                adcValues.Add(Convert.ToDouble(buffer.ToUShort(ref index)));
            }
            // The second half continues with the same cursor and reads signed values. Each one is
            // combined with the ADC value at the same position.
            for (int j = 0; j < InSensorLineaTable.IN_SENSOR_SIZE; j++)
            {
                var linearItem = new InSensorLineaItem(adcValues[j], Convert.ToDouble(buffer.ToShort(ref index)));
                inSensor.LineaTable.Tabela.Add(linearItem);
            }
        }

        /// <summary>
        /// Decodes the dashboard interface block into Ajuste.Interface: a four-byte flag slice,
        /// display and unit settings, every main dash item, then demo time, flow-unit text, dash
        /// count and flow unit.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int index = 0;
                // The flag slice is four bytes, which matches the 32-bit minimum checked in
                // InterfaceFlags_SetData.
                this.InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));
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
                // The number of dash items read comes from the length of the DashItems array. The
                // buffer must hold that many SIZE_BYTES slices, or every field after them shifts.
                for (int dashItemIndex = 0; dashItemIndex < Ajuste.Interface.DashItems.Length; dashItemIndex++)
                {
                    this.DashItem_SetData(Ajuste.Interface.DashItems[dashItemIndex], buffer.SubArrayFromRefIdx(ref index, InterfaceDashItem.SIZE_BYTES));
                }
                Ajuste.Interface.DemoTime = buffer.ToShort(ref index);
                // The fuel flow unit is a four-byte text field with all NUL characters removed.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref index, 4).ToArray()).Replace("\0", "");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref index);
                Ajuste.Interface.UnitFlow = buffer.ToShort(ref index);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Decodes one dash item from its own slice, starting a new cursor at 0. Position,
        /// component and source codes, display range, alarm type and limits, and caution value are
        /// read in order.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int index = 0;
            interfaceDashItem.Row = buffer.ToShort(ref index);
            interfaceDashItem.Column = buffer.ToShort(ref index);
            // Component type, dash item and alarm type are read as unsigned codes. Row, column and
            // the numeric limits are read as signed values.
            interfaceDashItem.ComponentType = Extensions.TryParseEnum(buffer.ToUShort(ref index), interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = Extensions.TryParseEnum(buffer.ToUShort(ref index), interfaceDashItem.DashItem);
            int pinPosition = buffer.ToShort(ref index);
            interfaceDashItem.ExibMin = buffer.ToShort(ref index);
            interfaceDashItem.ExibMax = buffer.ToShort(ref index);
            interfaceDashItem.AlarmType = Extensions.TryParseEnum(buffer.ToUShort(ref index), interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref index);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref index);
            interfaceDashItem.CautionValue = buffer.ToShort(ref index);
        }

        /// <summary>
        /// Decodes the interface flags into Ajuste.Interface.InterfaceFlags from a block of at
        /// least 32 bits. Bits 2 and 3 and bits above 13 are not read.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] buzzerModeByteArray = new byte[1];
            // Built with BitArray.CopyTo, so bit 1 is the low bit of the buzzer mode and bit 0 the
            // high bit. For example, only bit 0 set gives 2.
            BitArray buzzerModeBitArray = new BitArray(new bool[] { bitArray.Get(1), bitArray.Get(0) });
            buzzerModeBitArray.CopyTo(buzzerModeByteArray, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = Extensions.TryParseEnum((int)buzzerModeByteArray[0], Ajuste.Interface.InterfaceFlags.BuzzerMode);
            // Bits 4 to 8 are plain booleans: wizard run, TPS calibration run, demo, and whether
            // fuel type and injector flow are still undefined.
            Ajuste.Interface.InterfaceFlags.WizardExec = bitArray[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bitArray[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = bitArray[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bitArray[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bitArray[8];
            byte[] backLightModeByteArray = new byte[1];
            // A three-bit group copied low-bit first, so bit 11 counts 1, bit 10 counts 2 and bit
            // 9 counts 4. For example, only bit 9 set gives a backlight mode of 4.
            BitArray backLightModeBitArray = new BitArray(new bool[] { bitArray.Get(11), bitArray.Get(10), bitArray.Get(9) });
            backLightModeBitArray.CopyTo(backLightModeByteArray, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = Extensions.TryParseEnum((int)backLightModeByteArray[0], Ajuste.Interface.InterfaceFlags.BackLightMode);
            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bitArray[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bitArray[13];
        }

        /// <summary>
        /// Fills every item of the first secondary dash page from consecutive SIZE_BYTES slices.
        /// The number of items comes from the DashItems_Secondary_1 array length.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int index = 0;
                for (int dashItemIndex = 0; dashItemIndex < Ajuste.Interface.DashItems_Secondary_1.Length; dashItemIndex++)
                    this.DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[dashItemIndex], buffer.SubArrayFromRefIdx(ref index, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Does the same for the second secondary dash page, reading DashItems_Secondary_2.Length
        /// slices of SIZE_BYTES each.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int index = 0;
                for (int dashItemIndex = 0; dashItemIndex < Ajuste.Interface.DashItems_Secondary_2.Length; dashItemIndex++)
                    this.DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[dashItemIndex], buffer.SubArrayFromRefIdx(ref index, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
