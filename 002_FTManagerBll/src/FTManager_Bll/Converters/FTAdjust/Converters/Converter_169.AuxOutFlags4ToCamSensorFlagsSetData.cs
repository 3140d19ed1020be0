/*
 * Decodes packed configuration bytes into the fields of the Ajuste.Config model and into settings
 * objects passed in by the caller. Flag words are expanded with BitMisc.ToReverseBitArray, and
 * each position or group of positions is mapped to a boolean or enum field. The larger records
 * (mechanical fuel stage, VVTI, cam sensor) share one pattern. A local dataIdx cursor is advanced
 * by ref, first through a 2-byte flags slice handed to the matching flags decoder, then through
 * consecutive scaled values. The reads must therefore stay in record order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.FTAdjust.Sensors;
using FTManager_Bll.Util;
using System;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_169 : IConverter
    {
        /// <summary>
        /// Maps all 64 positions of the AuxOutFlags4 word onto Ajuste.Config.AuxOutFlags4, mixing
        /// single-bit booleans with 2-, 3- and 4-bit enum groups that sit between them.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The highest position read below is 63, so anything shorter than 64 bits is rejected
            // before any field is touched; the model is never left half-updated by a short buffer.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");
            // Multi-bit fields are built by passing the group's positions to BitsToInt with the
            // highest index first, here 1 then 0. Every group below follows the same highest-first
            // order, and new fields should too.
            this.Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = BitMisc.BitsToInt(new bool[] { bits.Get(1), bits.Get(0) }).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.InjLambdaFastProtModeEnum>();
            this.Ajuste.Config.AuxOutFlags4.GPS_En = bits[2];
            this.Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = bits[3];
            this.Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = bits[4];
            this.Ajuste.Config.AuxOutFlags4.WheelSpeed_En = bits[5];
            this.Ajuste.Config.AuxOutFlags4.GPSSpeed_En = bits[6];
            this.Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = bits[7];
            this.Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = bits[8];
            this.Ajuste.Config.AuxOutFlags4.Idle_Speed_En = bits[9];
            this.Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv = bits[10];
            this.Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv = bits[11];
            this.Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv = bits[12];
            this.Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv = bits[13];
            this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En = bits[14];
            this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En = bits[15];
            this.Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN = bits[16];
            // One-bit enums are cast straight from 0 or 1 rather than going through TryParseEnum,
            // so the enum needs members for both values.
            this.Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = (global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum)(bits[17] ? 1 : 0);
            this.Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = bits[18];
            this.Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = bits[19];
            this.Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = bits[20];
            this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = bits[21];
            this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = bits[22];
            this.Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = bits[23];
            this.Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = BitMisc.BitsToInt(new bool[] { bits.Get(25), bits.Get(24) }).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.GearDetectionAnlModeEnum>();
            this.Ajuste.Config.AuxOutFlags4.FlexFuel_En = bits[26];
            this.Ajuste.Config.AuxOutFlags4.MechFuel_En = bits[27];
            this.Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = BitMisc.BitsToInt(new bool[] { bits.Get(29), bits.Get(28) }).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.MechFuel_StartModeEnum>();
            this.Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = bits[30];
            this.Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = bits[31];
            this.Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = bits[32];
            this.Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = bits[33];
            this.Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = bits[34];
            this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = bits[35];
            this.Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = bits[36];
            // This 3-bit group (positions 39 to 37) is parsed into the BOOST_NITRO mode enum of
            // AuxOutFlagsType, not AuxOutFlags4Type. Nitro2_SwitchMode and
            // GearChangeOut_DurationMode below likewise borrow enums from other flag types.
            this.Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = BitMisc.BitsToInt(new bool[] { bits.Get(39), bits.Get(38), bits.Get(37) }).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
            this.Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = bits[40];
            this.Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = (global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bits[41] ? 1 : 0);
            this.Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = bits[42];
            this.Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = BitMisc.BitsToInt(new bool[] { bits.Get(44), bits.Get(43) }).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.NitroSwitchModeEnum>();
            this.Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = bits[45];
            this.Ajuste.Config.AuxOutFlags4.FlyWheel_En = bits[46];
            this.Ajuste.Config.AuxOutFlags4.ComVar_En = bits[47];
            this.Ajuste.Config.AuxOutFlags4.VVTI_En = bits[48];
            this.Ajuste.Config.AuxOutFlags4.Blip_En = bits[49];
            this.Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = bits[50];
            this.Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = BitMisc.BitsToInt(new bool[] { bits.Get(52), bits.Get(51) }).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum>();
            this.Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = BitMisc.BitsToInt(new bool[] { bits.Get(54), bits.Get(53) }).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.CamSensorDecoderEdgeEnum>();
            this.Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = (global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum)(bits.Get(55) ? 1 : 0);
            this.Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = bits.Get(56);
            this.Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = bits.Get(57);
            this.Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = bits.Get(58);
            this.Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = bits.Get(59);
            // The only 4-bit group, positions 63 down to 60, uses the last bits of the word.
            this.Ajuste.Config.AuxOutFlags4.GearDetectionMode_New = BitMisc.BitsToInt(new bool[] { bits.Get(63), bits.Get(62), bits.Get(61), bits.Get(60) }).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.GearDetectionModeEnum>();
        }

        /// <summary>
        /// Reads the traction control word, requiring 64 bits, and maps positions 0 to 27 onto
        /// Ajuste.Config.TractionCtrlFlags.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");
            this.Ajuste.Config.TractionCtrlFlags.Enabled = bits[0];
            // Unlike the AuxOutFlags4 parses, each TryParseEnum call here also receives the
            // field's current value. Whatever TryParseEnum does with that argument applies to
            // every enum field of this method.
            this.Ajuste.Config.TractionCtrlFlags.Activation_Mode = BitMisc.BitsToInt(new bool[] { bits[3], bits[2], bits[1] }).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.TractionCtrlFlagsType.ACT_ActivationModeEnum>(this.Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            this.Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = bits[4];
            this.Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = bits[5];
            this.Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = bits[6];
            this.Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = bits[7];
            this.Ajuste.Config.TractionCtrlFlags.Initialization_Mode = BitMisc.BitsToInt(new bool[] { bits[9], bits[8] }).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.TractionCtrlFlagsType.ACT_InitializationModeEnum>(this.Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            this.Ajuste.Config.TractionCtrlFlags.Selection_Mode = BitMisc.BitsToInt(new bool[] { bits[12], bits[11], bits[10] }).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.TractionCtrlFlagsType.ACT_SelectionModeEnum>(this.Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            this.Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = bits[13];
            this.Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = bits[14];
            this.Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = bits[15];
            this.Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = bits[16];
            this.Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = bits[17];
            this.Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = bits[18];
            this.Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = bits[19];
            this.Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = bits[20];
            this.Ajuste.Config.TractionCtrlFlags.Control_Mode = BitMisc.BitsToInt(new bool[] { bits[23], bits[22], bits[21] }).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.TractionCtrlFlagsType.ACT_ControlModeEnum>(this.Ajuste.Config.TractionCtrlFlags.Control_Mode);
            this.Ajuste.Config.TractionCtrlFlags.Actuator_Retard = bits[24];
            this.Ajuste.Config.TractionCtrlFlags.Actuator_CUT = bits[25];
            this.Ajuste.Config.TractionCtrlFlags.Actuator_ETC = bits[26];
            this.Ajuste.Config.TractionCtrlFlags.Output_Inv = bits[27];
        }

        /// <summary>
        /// Decodes a 16-bit generic output word into the caller's GenericOutputFlagsType instance.
        /// Only positions 0 to 11 are mapped, as three 3-bit enum groups and three booleans.
        /// </summary>
        private void GenericOutput_SetData(FlagsType.GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            genericOutput.Enabled = bits[0];
            // ActivationMode, InputSource and OutputMode each hand their current value to
            // TryParseEnum, as the traction control fields do.
            genericOutput.ActivationMode = BitMisc.BitsToInt(new bool[] { bits[3], bits[2], bits[1] }).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.GenericOutputFlagsType.GenOut_ActivationModeEnum>(genericOutput.ActivationMode);
            genericOutput.InputSource = BitMisc.BitsToInt(new bool[] { bits[6], bits[5], bits[4] }).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.GenericOutputFlagsType.GenOut_InputSourceEnum>(genericOutput.InputSource);
            genericOutput.InputInverted = bits[7];
            genericOutput.OutputMode = BitMisc.BitsToInt(new bool[] { bits[10], bits[9], bits[8] }).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.FlagsType.GenericOutputFlagsType.GenOut_OutputModeEnum>(genericOutput.OutputMode);
            genericOutput.OutputInverted = bits[11];
        }

        /// <summary>
        /// Reads a mechanical fuel stage record: a 2-byte flag slice, then ten shorts in the fixed
        /// order RPM_Lo, RPM_Hi, Ign, T1, T2, T3 (each On then Off).
        /// </summary>
        private void MechFuelStage_SetData(MechFuelStage mechFuelStage, ByteArray buffer)
        {
            int dataIdx = 0;
            // SubArrayFromRefIdx moves dataIdx past the flag bytes, so the first ToShort starts at
            // the first value after them.
            this.MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref dataIdx, 2));
            mechFuelStage.RPM_Lo = buffer.ToShort(ref dataIdx);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref dataIdx);
            // The RPM limits are stored as read, but the Ign and T fields are hundredths. For
            // example, a raw 1250 becomes 12.5.
            mechFuelStage.Ign_On = buffer.ToShort(ref dataIdx) * 0.01;
            mechFuelStage.Ign_Off = buffer.ToShort(ref dataIdx) * 0.01;
            mechFuelStage.T1_On = buffer.ToShort(ref dataIdx) * 0.01;
            mechFuelStage.T1_Off = buffer.ToShort(ref dataIdx) * 0.01;
            mechFuelStage.T2_On = buffer.ToShort(ref dataIdx) * 0.01;
            mechFuelStage.T2_Off = buffer.ToShort(ref dataIdx) * 0.01;
            mechFuelStage.T3_On = buffer.ToShort(ref dataIdx) * 0.01;
            mechFuelStage.T3_Off = buffer.ToShort(ref dataIdx) * 0.01;
        }

        /// <summary>
        /// Only positions 0 to 2 of the 16-bit stage flags are mapped; the check still requires the
        /// full 16 bits.
        /// </summary>
        private void MechFuelStageFlags_SetData(MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            mechFuelStageFlags.Enabled = bits[0];
            mechFuelStageFlags.Output_Inv = bits[1];
            mechFuelStageFlags.Transbrake_On = bits[2];
        }

        /// <summary>
        /// Reads a VVTI record: the 2-byte flag slice, then the output frequency, three duty values
        /// and three PID gains, each as one short.
        /// </summary>
        private void VVTI_SetData(VVTISettings vvti, ByteArray buffer)
        {
            int dataIdx = 0;
            this.VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref dataIdx, 2));
            // Output_Freq is kept unscaled.
            vvti.Output_Freq = buffer.ToShort(ref dataIdx);
            // Duty values are tenths. For example, a raw 455 gives 45.5.
            vvti.Duty_Min = Convert.ToDouble(buffer.ToShort(ref dataIdx)) * 0.1;
            vvti.Duty_Max = Convert.ToDouble(buffer.ToShort(ref dataIdx)) * 0.1;
            vvti.Duty_Base = Convert.ToDouble(buffer.ToShort(ref dataIdx)) * 0.1;
            // Gains are thousandths, so a raw 1500 gives a gain of 1.5 and a raw -250 gives -0.25.
            vvti.P_Gain = buffer.ToShort(ref dataIdx) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref dataIdx) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref dataIdx) * 0.001;
        }

        /// <summary>
        /// Decodes the VVTI flag word, requiring 16 bits and mapping positions 0 to 4.
        /// </summary>
        private void VVTIFlags_SetData(VVTIFlagsType vvtiFlags, ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            vvtiFlags.Enabled = bits[0];
            vvtiFlags.Sensor_Type = BitMisc.BitsToInt(new bool[] { bits.Get(2), bits.Get(1) }).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.VVTI.VVTIFlagsType.VVTISensorTypeEnum>();
            vvtiFlags.Output_Inv = bits[3];
            // A one-element array makes the actuator mode a 1-bit group. It goes through
            // TryParseEnum, whereas other single-bit enums in this class are cast directly.
            vvtiFlags.Actuator_Mode = BitMisc.BitsToInt(new bool[] { bits.Get(4) }).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.VVTI.VVTIFlagsType.VVTIActuatorModeEnum>();
        }

        /// <summary>
        /// Rebuilds the cam sync table with one item per slot, keyed 0 to CAMSYNCSETUPTABLECAPACITY
        /// - 1. Each item reads two unsigned shorts in order: TeethStart, then TeethEnd.
        /// </summary>
        private void CamSyncTeethTable_SetData(CamSyncSetupTable camSyncTeethTable, ByteArray buffer)
        {
            int dataIdx = 0;
            // Clearing first lets the keyed Add calls start from an empty table. Reading into an
            // existing table would otherwise add keys that are already present.
            camSyncTeethTable.Table.Clear();
            for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; ++i)
            {
                CamSyncSetupItem camSyncSetupItem = new CamSyncSetupItem();
                // Values are unsigned tenths of a tooth. For example, a raw 1234 gives 123.4, and
                // values cannot come out negative.
                camSyncSetupItem.TeethStart = Convert.ToDouble(buffer.ToUShort(ref dataIdx)) / 10.0;
                camSyncSetupItem.TeethEnd = Convert.ToDouble(buffer.ToUShort(ref dataIdx)) / 10.0;
                camSyncTeethTable.Table.Add(i, camSyncSetupItem);
            }
        }

        /// <summary>
        /// Reads a cam sensor record: the 2-byte flag slice, three shorts (position, window,
        /// tolerance), then a 32-byte slice for the teeth table.
        /// </summary>
        private void CamSensor_SetData(CamSensorSettings camSensor, ByteArray buffer)
        {
            int dataIdx = 0;
            this.CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref dataIdx, 2));
            camSensor.Sensor_Position = Convert.ToDouble(buffer.ToShort(ref dataIdx)) * 0.1;
            // Sensor_Window is the only value here taken without scaling, while position and
            // tolerance are tenths.
            camSensor.Sensor_Window = Convert.ToDouble(buffer.ToShort(ref dataIdx));
            camSensor.Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref dataIdx)) * 0.1;
            // The teeth table decoder reads CAMSYNCSETUPTABLECAPACITY pairs from this 32-byte
            // slice. The slice length and that constant have to describe the same number of
            // entries.
            this.CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref dataIdx, 32));
        }

        /// <summary>
        /// Decodes the cam sensor flag word, requiring 16 bits and mapping position 0 plus two
        /// 2-bit groups at positions 2-1 and 4-3.
        /// </summary>
        private void CamSensorFlags_SetData(CamSensorFlagsType camSensorFlags, ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            // CamSensor_Border is cast directly from position 0 as 0 or 1, while the two 2-bit
            // groups below go through TryParseEnum.
            camSensorFlags.CamSensor_Border = (global::FTManager_Bll.FTAdjust.Configuration.CamSensor.CamSensorFlagsType.CamSensorBorderEnum)(bits.Get(0) ? 1 : 0);
            camSensorFlags.CamSensor_Mode = BitMisc.BitsToInt(new bool[] { bits.Get(2), bits.Get(1) }).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.CamSensor.CamSensorFlagsType.CamSensorModeEnum>();
            camSensorFlags.CamSensor_DecoderBorder = BitMisc.BitsToInt(new bool[] { bits.Get(4), bits.Get(3) }).TryParseEnum<global::FTManager_Bll.FTAdjust.Configuration.CamSensor.CamSensorFlagsType.CamSensorDecoderBorderEnum>();
        }
    }
}
