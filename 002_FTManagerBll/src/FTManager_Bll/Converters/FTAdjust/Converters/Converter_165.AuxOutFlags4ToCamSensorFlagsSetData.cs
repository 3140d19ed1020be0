/*
 * Decodes raw byte buffers into the tuning configuration, writing packed flag words bit by bit
 * into booleans and enums and fixed-layout records of 16-bit fields into scaled doubles. Every
 * flag decoder first turns its buffer into a BitArray with BitMisc.ToReverseBitArray and checks
 * for a minimum bit count before reading. Multi-bit fields are built by passing bits to BitsToInt,
 * higher index first, and then mapping the result with TryParseEnum. The record readers share a
 * running idx passed by ref, so each read advances it. Nested flag words and the teeth table are
 * cut out as slices and handed to their own decoders.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_165 : IConverter
    {
        void AuxOutFlags4_SetData(ByteArray buffer)
        {
            // Bit positions below refer to the array produced by ToReverseBitArray, not to raw
            // byte offsets. The size check runs before any assignment, so a short buffer throws
            // and leaves AuxOutFlags4 unchanged, while bits beyond 63 are ignored.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");
            // Two-bit field built from bits 1 and 0, higher index first. Every multi-bit field
            // below follows this pattern and uses the parameterless TryParseEnum.
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = BitMisc.BitsToInt(new bool[] { bits.Get(1), bits.Get(0) }).TryParseEnum<AuxOutFlags4Type.InjLambdaFastProtModeEnum>();
            Ajuste.Config.AuxOutFlags4.GPS_En = bits[2];
            Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = bits[3];
            Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = bits[4];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_En = bits[5];
            Ajuste.Config.AuxOutFlags4.GPSSpeed_En = bits[6];
            Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = bits[7];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = bits[8];
            Ajuste.Config.AuxOutFlags4.Idle_Speed_En = bits[9];
            Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv = bits[10];
            Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv = bits[11];
            Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv = bits[12];
            Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv = bits[13];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En = bits[14];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En = bits[15];
            Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN = bits[16];
            // Single-bit enum fields are cast directly from 0 or 1 rather than going through
            // TryParseEnum.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = (AuxOutFlags4Type.Burnout_Initialization_ModeEnum)(bits[17] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = bits[18];
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = bits[19];
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = bits[20];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = bits[21];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = bits[22];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = bits[23];
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = BitMisc.BitsToInt(new bool[] { bits.Get(25), bits.Get(24) }).TryParseEnum<AuxOutFlags4Type.GearDetectionAnlModeEnum>();
            Ajuste.Config.AuxOutFlags4.FlexFuel_En = bits[26];
            Ajuste.Config.AuxOutFlags4.MechFuel_En = bits[27];
            Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = BitMisc.BitsToInt(new bool[] { bits.Get(29), bits.Get(28) }).TryParseEnum<AuxOutFlags4Type.MechFuel_StartModeEnum>();
            Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = bits[30];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = bits[31];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = bits[32];
            Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = bits[33];
            Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = bits[34];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = bits[35];
            Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = bits[36];
            // Three-bit field spanning bits 37 to 39, typed with AuxOutFlagsType's enum;
            // Nitro2_SwitchMode below uses AuxOutFlags2Type's enum instead.
            Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = BitMisc.BitsToInt(new bool[] { bits.Get(39), bits.Get(38), bits.Get(37) }).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = bits[40];
            Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bits[41] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = bits[42];
            Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = BitMisc.BitsToInt(new bool[] { bits.Get(44), bits.Get(43) }).TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = bits[45];
            Ajuste.Config.AuxOutFlags4.FlyWheel_En = bits[46];
            Ajuste.Config.AuxOutFlags4.ComVar_En = bits[47];
            Ajuste.Config.AuxOutFlags4.VVTI_En = bits[48];
            Ajuste.Config.AuxOutFlags4.Blip_En = bits[49];
            Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = bits[50];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = BitMisc.BitsToInt(new bool[] { bits.Get(52), bits.Get(51) }).TryParseEnum<AuxOutFlags2Type.GearChangeOutDurationModeEnum>();
            Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = BitMisc.BitsToInt(new bool[] { bits.Get(54), bits.Get(53) }).TryParseEnum<AuxOutFlags4Type.CamSensorDecoderEdgeEnum>();
            Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = (AuxOutFlags4Type.DriveshaftResolutionEnum)(bits.Get(55) ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = bits.Get(56);
            Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = bits.Get(57);
            Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = bits.Get(58);
            Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = bits.Get(59);
            // Widest field here: four bits, 60 to 63, the last bits the 64-bit check guarantees.
            Ajuste.Config.AuxOutFlags4.GearDetectionMode_New = BitMisc.BitsToInt(new bool[] { bits.Get(63), bits.Get(62), bits.Get(61), bits.Get(60) }).TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>();
        }

        void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Requires 64 bits, but only bits 0 to 27 are read; the rest of the word is ignored.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.TractionCtrlFlags.Enabled = bits[0];
            // This TryParseEnum overload also receives the property's current value, unlike the
            // AuxOutFlags4 calls, and every enum field in this method is decoded the same way.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = BitMisc.BitsToInt(new bool[] { bits[3], bits[2], bits[1] }).TryParseEnum<TractionCtrlFlagsType.ACT_ActivationModeEnum>(Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = bits[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = bits[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = bits[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = bits[7];
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = BitMisc.BitsToInt(new bool[] { bits[9], bits[8] }).TryParseEnum<TractionCtrlFlagsType.ACT_InitializationModeEnum>(Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = BitMisc.BitsToInt(new bool[] { bits[12], bits[11], bits[10] }).TryParseEnum<TractionCtrlFlagsType.ACT_SelectionModeEnum>(Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = bits[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = bits[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = bits[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = bits[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = bits[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = bits[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = bits[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = bits[20];
            Ajuste.Config.TractionCtrlFlags.Control_Mode = BitMisc.BitsToInt(new bool[] { bits[23], bits[22], bits[21] }).TryParseEnum<TractionCtrlFlagsType.ACT_ControlModeEnum>(Ajuste.Config.TractionCtrlFlags.Control_Mode);
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = bits[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = bits[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = bits[26];
            Ajuste.Config.TractionCtrlFlags.Output_Inv = bits[27];
        }

        /// <summary>
        /// Decodes one generic output's 16-bit flag word into the instance passed in, so the caller
        /// chooses which output is filled. Bits 0 to 11 are read, bits 12 to 15 are ignored, and
        /// the enum fields pass their current values to TryParseEnum.
        /// </summary>
        void GenericOutput_SetData(GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            genericOutput.Enabled = bits[0];
            genericOutput.ActivationMode = BitMisc.BitsToInt(new bool[] { bits[3], bits[2], bits[1] }).TryParseEnum<GenericOutputFlagsType.GenOut_ActivationModeEnum>(genericOutput.ActivationMode);
            genericOutput.InputSource = BitMisc.BitsToInt(new bool[] { bits[6], bits[5], bits[4] }).TryParseEnum<GenericOutputFlagsType.GenOut_InputSourceEnum>(genericOutput.InputSource);
            genericOutput.InputInverted = bits[7];
            genericOutput.OutputMode = BitMisc.BitsToInt(new bool[] { bits[10], bits[9], bits[8] }).TryParseEnum<GenericOutputFlagsType.GenOut_OutputModeEnum>(genericOutput.OutputMode);
            genericOutput.OutputInverted = bits[11];
        }

        /// <summary>
        /// Reads a fixed record: a 2-byte flag word, then ten 16-bit values, 22 bytes in all.
        /// Because idx is shared by ref across every read, the statement order is the layout, and
        /// reordering lines would shift every later field.
        /// </summary>
        void MechFuelStage_SetData(MechFuelStage mechFuelStage, ByteArray buffer)
        {
            int idx = 0;
            MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref idx, 2));
            mechFuelStage.RPM_Lo = buffer.ToShort(ref idx);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref idx);
            // Signed raw values are scaled by 0.01, so raw 1250 gives 12.5 and raw -300 gives
            // -3.0.
            mechFuelStage.Ign_On = buffer.ToShort(ref idx) * 0.01;
            mechFuelStage.Ign_Off = buffer.ToShort(ref idx) * 0.01;
            mechFuelStage.T1_On = buffer.ToShort(ref idx) * 0.01;
            mechFuelStage.T1_Off = buffer.ToShort(ref idx) * 0.01;
            mechFuelStage.T2_On = buffer.ToShort(ref idx) * 0.01;
            mechFuelStage.T2_Off = buffer.ToShort(ref idx) * 0.01;
            mechFuelStage.T3_On = buffer.ToShort(ref idx) * 0.01;
            mechFuelStage.T3_Off = buffer.ToShort(ref idx) * 0.01;
        }

        void MechFuelStageFlags_SetData(MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Only the first three bits carry settings, yet the check still demands a full 16-bit
            // word.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            mechFuelStageFlags.Enabled = bits[0];
            mechFuelStageFlags.Output_Inv = bits[1];
            mechFuelStageFlags.Transbrake_On = bits[2];
        }

        void VVTI_SetData(VVTISettings vvti, ByteArray buffer)
        {
            // Layout: 2 flag bytes, the frequency, three duty values and three gains, 16 bytes in
            // all, consumed in this order through the shared idx.
            int idx = 0;
            VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref idx, 2));
            vvti.Output_Freq = buffer.ToShort(ref idx);
            // Duty values are in tenths (raw 455 gives 45.5), while the gains below are in
            // thousandths (raw 1500 gives 1.5).
            vvti.Duty_Min = buffer.ToShort(ref idx) * 0.1;
            vvti.Duty_Max = buffer.ToShort(ref idx) * 0.1;
            vvti.Duty_Base = buffer.ToShort(ref idx) * 0.1;
            vvti.P_Gain = buffer.ToShort(ref idx) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref idx) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref idx) * 0.001;
        }

        void VVTIFlags_SetData(VVTIFlagsType vvtiFlags, ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            vvtiFlags.Enabled = bits[0];
            vvtiFlags.Sensor_Type = BitMisc.BitsToInt(new bool[] { bits.Get(2), bits.Get(1) }).TryParseEnum<VVTIFlagsType.VVTISensorTypeEnum>();
            vvtiFlags.Output_Inv = bits[3];
            // Actuator_Mode is a single bit but still goes through BitsToInt and TryParseEnum,
            // unlike the direct casts used for other one-bit enums.
            vvtiFlags.Actuator_Mode = BitMisc.BitsToInt(new bool[] { bits.Get(4) }).TryParseEnum<VVTIFlagsType.VVTIActuatorModeEnum>();
        }

        void CamSyncTeethTable_SetData(CamSyncSetupTable camSyncTeethTable, ByteArray buffer)
        {
            int idx = 0;
            // Clearing first means the table holds only the entries read here, keyed from 0 up to
            // the capacity constant.
            camSyncTeethTable.Table.Clear();
            for (int x = 0; x < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; x++)
            {
                CamSyncSetupItem itemToAdd = new CamSyncSetupItem();
                // Unsigned 16-bit raw values are divided by 10, so they cannot go negative: raw
                // 365 gives 36.5, and the largest, 65535, gives 6553.5. Each entry consumes 4
                // bytes.
                itemToAdd.TeethStart = buffer.ToUShort(ref idx) / 10D;
                itemToAdd.TeethEnd = buffer.ToUShort(ref idx) / 10D;
                camSyncTeethTable.Table.Add(x, itemToAdd);
            }
        }

        void CamSensor_SetData(CamSensorSettings camSensor, ByteArray buffer)
        {
            // Layout: 2 flag bytes, three 16-bit values, then a 32-byte teeth table. The flags and
            // the table go to their own decoders as slices, and idx keeps advancing past them.
            int idx = 0;
            CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref idx, 2));
            // Position and tolerance are in tenths (raw 1800 gives 180.0); Sensor_Window is taken
            // unscaled.
            camSensor.Sensor_Position = buffer.ToShort(ref idx) * 0.1;
            camSensor.Sensor_Window = buffer.ToShort(ref idx);
            camSensor.Teeth_Tolerance = buffer.ToShort(ref idx) * 0.1;
            // The teeth slice starts at byte 8, after the 2 flag bytes and three shorts.
            CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref idx, 32));
        }

        void CamSensorFlags_SetData(CamSensorFlagsType camSensorFlags, ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            // Bit 0 is cast straight to the border enum, and bits 1–2 and 3–4 form two-bit fields,
            // higher index first. Bits 5 to 15 are not read.
            camSensorFlags.CamSensor_Border = (CamSensorFlagsType.CamSensorBorderEnum)(bits.Get(0) ? 1 : 0);
            camSensorFlags.CamSensor_Mode = BitMisc.BitsToInt(new bool[] { bits.Get(2), bits.Get(1) }).TryParseEnum<CamSensorFlagsType.CamSensorModeEnum>();
            camSensorFlags.CamSensor_DecoderBorder = BitMisc.BitsToInt(new bool[] { bits.Get(4), bits.Get(3) }).TryParseEnum<CamSensorFlagsType.CamSensorDecoderBorderEnum>();
        }
    }
}
