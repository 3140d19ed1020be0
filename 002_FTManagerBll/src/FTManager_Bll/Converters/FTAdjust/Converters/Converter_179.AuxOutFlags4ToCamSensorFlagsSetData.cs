/*
 * Decodes packed binary configuration blocks from ByteArray buffers into the tuning configuration,
 * writing each field in place and returning nothing. Flag blocks are expanded into bit arrays and
 * length-checked, then single bits become booleans and small groups of bits become enum values.
 * Composite blocks (mechanical fuel stage, VVTI, cam sensor) decode a leading 2-byte flags
 * sub-block and then read integers in sequence through one shared ref offset, scaling them to
 * doubles. The cam sensor decoder passes its trailing 32 bytes to the cam sync teeth table
 * decoder. AuxOutFlags4 and TractionCtrlFlags are written into Ajuste.Config, and the other
 * methods fill the objects passed to them.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_179 : IConverter
    {

        /// <summary>
        /// Maps a 64-bit flag word onto Ajuste.Config.AuxOutFlags4, one bit or bit group per field
        /// at fixed positions.
        /// </summary>
        void AuxOutFlags4_SetData(ByteArray buffer)
        {
            var flags = buffer.ToArray().ToReverseBitArray();

            // The length check runs before any assignment, so a short buffer throws and leaves
            // every AuxOutFlags4 field unchanged.
            if (flags.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bits 1 and 0 form a two-bit value, listed highest index first. No default is passed
            // to TryParseEnum here, unlike the traction and generic output decoders.
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = Extensions.TryParseEnum<AuxOutFlags4Type.InjLambdaFastProtModeEnum>(new[] { flags.Get(1), flags.Get(0) }.BitsToInt());
            Ajuste.Config.AuxOutFlags4.GPS_En = flags[2];
            Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = flags[3];
            Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = flags[4];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_En = flags[5];
            Ajuste.Config.AuxOutFlags4.GPSSpeed_En = flags[6];
            Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = flags[7];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = flags[8];
            Ajuste.Config.AuxOutFlags4.Idle_Speed_En = flags[9];
            Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv = flags[10];
            Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv = flags[11];
            Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv = flags[12];
            Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv = flags[13];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En = flags[14];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En = flags[15];
            Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN = flags[16];
            // A one-bit enum is set by a cast: a set bit gives value 1 and a clear bit gives value
            // 0.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = (AuxOutFlags4Type.Burnout_Initialization_ModeEnum)(flags[17] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = flags[18];
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = flags[19];
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = flags[20];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = flags[21];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = flags[22];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = flags[23];
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = Extensions.TryParseEnum<AuxOutFlags4Type.GearDetectionAnlModeEnum>(new[] { flags.Get(25), flags.Get(24) }.BitsToInt());
            Ajuste.Config.AuxOutFlags4.FlexFuel_En = flags[26];
            Ajuste.Config.AuxOutFlags4.MechFuel_En = flags[27];
            Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = Extensions.TryParseEnum<AuxOutFlags4Type.MechFuel_StartModeEnum>(new[] { flags.Get(29), flags.Get(28) }.BitsToInt());
            Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = flags[30];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = flags[31];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = flags[32];
            Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = flags[33];
            Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = flags[34];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = flags[35];

            Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = flags[36];

            // Three bits, 39, 38 and 37, form this value, listed highest index first.
            Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = Extensions.TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(new[] { flags.Get(39), flags.Get(38), flags.Get(37) }.BitsToInt()); ;
            Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = flags[40];
            Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(flags[41] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = flags[42];
            Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = Extensions.TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>(new[] { flags.Get(44), flags.Get(43) }.BitsToInt());
            Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = flags[45];
            Ajuste.Config.AuxOutFlags4.FlyWheel_En = flags[46];

            Ajuste.Config.AuxOutFlags4.ComVar_En = flags[47];

            Ajuste.Config.AuxOutFlags4.VVTI_En = flags[48];

            Ajuste.Config.AuxOutFlags4.Blip_En = flags[49];
            Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = flags[50];

            Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = Extensions.TryParseEnum<AuxOutFlags2Type.GearChangeOutDurationModeEnum>(new[] { flags.Get(52), flags.Get(51) }.BitsToInt());
            Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = Extensions.TryParseEnum<AuxOutFlags4Type.CamSensorDecoderEdgeEnum>(new[] { flags.Get(54), flags.Get(53) }.BitsToInt());
            // Like bit 17, bit 55 is cast straight to a two-value enum without going through
            // TryParseEnum.
            Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = (AuxOutFlags4Type.DriveshaftResolutionEnum)(flags.Get(55) ? 1 : 0);

            Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = flags.Get(56);
            Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = flags.Get(57);
            Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = flags.Get(58);
            Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = flags.Get(59);

            // Bits 63 down to 60 form a four-bit value. These are the last bits read, which is why
            // the check requires 64.
            Ajuste.Config.AuxOutFlags4.GearDetectionMode_New = Extensions.TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>(new[] { flags.Get(63), flags.Get(62), flags.Get(61), flags.Get(60) }.BitsToInt());
        }

        /// <summary>
        /// Fills Ajuste.Config.TractionCtrlFlags from a flag word. The check demands at least 64
        /// bits, but only bits 0 through 32 are read.
        /// </summary>
        void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            var flags = buffer.ToArray().ToReverseBitArray();

            if (flags.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.TractionCtrlFlags.Enabled = flags[0];
            // Each enum decode here passes the field's current value as the second argument to
            // TryParseEnum, so that value is the default used for this decode.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = Extensions.TryParseEnum<TractionCtrlFlagsType.ACT_ActivationModeEnum>(new[] { flags[3], flags[2], flags[1] }.BitsToInt(), Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = flags[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = flags[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = flags[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = flags[7];
            // Bits 9 and 8 form the initialization mode, and bits 12 to 10 on the next line form
            // the selection mode.
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = Extensions.TryParseEnum<TractionCtrlFlagsType.ACT_InitializationModeEnum>(new[] { flags[9], flags[8] }.BitsToInt(), Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = Extensions.TryParseEnum<TractionCtrlFlagsType.ACT_SelectionModeEnum>(new[] { flags[12], flags[11], flags[10] }.BitsToInt(), Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = flags[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = flags[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = flags[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = flags[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = flags[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = flags[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = flags[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = flags[20];
            // Bits 23 to 21 form the control mode. The actuator and controller booleans follow at
            // bits 24 to 32.
            Ajuste.Config.TractionCtrlFlags.Control_Mode = Extensions.TryParseEnum<TractionCtrlFlagsType.ACT_ControlModeEnum>(new[] { flags[23], flags[22], flags[21] }.BitsToInt(), Ajuste.Config.TractionCtrlFlags.Control_Mode);
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = flags[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = flags[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = flags[26];
            Ajuste.Config.TractionCtrlFlags.Output_Inv = flags[27];
            Ajuste.Config.TractionCtrlFlags.BoostController1_EN = flags[28];
            Ajuste.Config.TractionCtrlFlags.BoostController2_EN = flags[29];
            Ajuste.Config.TractionCtrlFlags.eGate_EN = flags[30];
            Ajuste.Config.TractionCtrlFlags.RPM_Ref = flags[31];
            Ajuste.Config.TractionCtrlFlags.Actuator_Torque = flags[32];
        }

        /// <summary>
        /// Fills the given generic output from a flag word of at least 16 bits. Bits 0 to 11 are
        /// read as three three-bit enums with boolean flags between them.
        /// </summary>
        void GenericOutput_SetData(GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            var flags = buffer.ToArray().ToReverseBitArray();

            if (flags.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            genericOutput.Enabled = flags[0];
            // Each three-bit group is listed highest index first, with the output's current value
            // passed as the default.
            genericOutput.ActivationMode = Extensions.TryParseEnum<GenericOutputFlagsType.GenOut_ActivationModeEnum>(new[] { flags[3], flags[2], flags[1] }.BitsToInt(), genericOutput.ActivationMode);
            genericOutput.InputSource = Extensions.TryParseEnum<GenericOutputFlagsType.GenOut_InputSourceEnum>(new[] { flags[6], flags[5], flags[4] }.BitsToInt(), genericOutput.InputSource);
            genericOutput.InputInverted = flags[7];
            genericOutput.OutputMode = Extensions.TryParseEnum<GenericOutputFlagsType.GenOut_OutputModeEnum>(new[] { flags[10], flags[9], flags[8] }.BitsToInt(), genericOutput.OutputMode); ;
            genericOutput.OutputInverted = flags[11];
        }

        /// <summary>
        /// Reads a fixed record: a 2-byte flags sub-block, then ten values through ToShort. The ref
        /// offset is shared, so each read starts where the previous one ended, and reordering these
        /// lines would shift every later field.
        /// </summary>
        void MechFuelStage_SetData(MechFuelStage mechFuelStage, ByteArray buffer)
        {
            int offset = 0;
            MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref offset, 2));
            mechFuelStage.RPM_Lo = buffer.ToShort(ref offset);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref offset);
            // The ignition and T1 to T3 values are stored in hundredths; for example, raw 1234
            // becomes 12.34. The RPM limits above are kept unscaled.
            mechFuelStage.Ign_On = buffer.ToShort(ref offset) * 0.01;
            mechFuelStage.Ign_Off = buffer.ToShort(ref offset) * 0.01;
            mechFuelStage.T1_On = buffer.ToShort(ref offset) * 0.01;
            mechFuelStage.T1_Off = buffer.ToShort(ref offset) * 0.01;
            mechFuelStage.T2_On = buffer.ToShort(ref offset) * 0.01;
            mechFuelStage.T2_Off = buffer.ToShort(ref offset) * 0.01;
            mechFuelStage.T3_On = buffer.ToShort(ref offset) * 0.01;
            mechFuelStage.T3_Off = buffer.ToShort(ref offset) * 0.01;
        }

        /// <summary>
        /// Needs at least 16 bits but uses only bits 0 to 2.
        /// </summary>
        void MechFuelStageFlags_SetData(MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer)
        {
            var flags = buffer.ToArray().ToReverseBitArray();

            if (flags.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            mechFuelStageFlags.Enabled = flags[0];
            mechFuelStageFlags.Output_Inv = flags[1];
            mechFuelStageFlags.Transbrake_On = flags[2];
        }

        /// <summary>
        /// Same layout pattern as the fuel stage: a 2-byte flags sub-block, then sequential values
        /// sharing the ref offset.
        /// </summary>
        void VVTI_SetData(VVTISettings vvti, ByteArray buffer)
        {
            int offset = 0;
            VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref offset, 2));
            vvti.Output_Freq = buffer.ToShort(ref offset);
            // Duty values are in tenths, so raw 455 gives 45.5. The output frequency above is not
            // scaled.
            vvti.Duty_Min = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
            vvti.Duty_Max = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
            vvti.Duty_Base = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
            // Gains are in thousandths, so raw 250 gives 0.25.
            vvti.P_Gain = buffer.ToShort(ref offset) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref offset) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref offset) * 0.001;
        }

        void VVTIFlags_SetData(VVTIFlagsType vvtiFlags, ByteArray buffer)
        {
            var flags = buffer.ToArray().ToReverseBitArray();

            if (flags.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            vvtiFlags.Enabled = flags[0];
            // Bits 2 and 1 form the sensor type, listed highest index first.
            vvtiFlags.Sensor_Type = Extensions.TryParseEnum<VVTIFlagsType.VVTISensorTypeEnum>(new[] { flags.Get(2), flags.Get(1) }.BitsToInt());
            vvtiFlags.Output_Inv = flags[3];
            // The actuator mode is a one-element bit array built from bit 4 alone.
            vvtiFlags.Actuator_Mode = Extensions.TryParseEnum<VVTIFlagsType.VVTIActuatorModeEnum>(new[] { flags.Get(4) }.BitsToInt());
        }

        /// <summary>
        /// Rebuilds the table from the buffer, keying each entry by its index from 0 up to
        /// CAMSYNCSETUPTABLECAPACITY minus one.
        /// </summary>
        void CamSyncTeethTable_SetData(CamSyncSetupTable camSyncTeethTable, ByteArray buffer)
        {
            int offset = 0;

            // Clearing first means the table ends up holding only the entries read in this call.
            camSyncTeethTable.Table.Clear();

            for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; i++)
            {
                var camSyncSetupItem = new CamSyncSetupItem();
                // Tooth positions are unsigned tenths, so raw 3600 becomes 360.0, and negative
                // values cannot occur.
                camSyncSetupItem.TeethStart = Convert.ToDouble(buffer.ToUShort(ref offset)) / 10d;
                camSyncSetupItem.TeethEnd = Convert.ToDouble(buffer.ToUShort(ref offset)) / 10d;
                camSyncTeethTable.Table.Add(i, camSyncSetupItem);
            }
        }

        /// <summary>
        /// Decodes the flags sub-block, then three values, then the teeth table. The order must
        /// follow the buffer layout because all reads advance the same offset.
        /// </summary>
        void CamSensor_SetData(CamSensorSettings camSensor, ByteArray buffer)
        {
            int offset = 0;
            CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref offset, 2));
            // Position and tooth tolerance are in tenths; for example, raw 125 gives 12.5. The
            // window on the next line is used unscaled.
            camSensor.Sensor_Position = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
            camSensor.Sensor_Window = Convert.ToDouble(buffer.ToShort(ref offset));
            camSensor.Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
            // The teeth table receives its own 32-byte sub-array, so its reads start from offset 0
            // within that slice.
            CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref offset, 32));
        }

        /// <summary>
        /// Needs at least 16 bits and uses bits 0 to 4.
        /// </summary>
        void CamSensorFlags_SetData(CamSensorFlagsType camSensorFlags, ByteArray buffer)
        {
            var flags = buffer.ToArray().ToReverseBitArray();

            if (flags.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bit 0 is cast directly to the border enum as 1 or 0. Bits 2–1 and 4–3 then form the
            // two two-bit enums.
            camSensorFlags.CamSensor_Border = (CamSensorFlagsType.CamSensorBorderEnum)(flags.Get(0) ? 1 : 0);

            camSensorFlags.CamSensor_Mode = Extensions.TryParseEnum<CamSensorFlagsType.CamSensorModeEnum>(new[] { flags.Get(2), flags.Get(1) }.BitsToInt());
            camSensorFlags.CamSensor_DecoderBorder = Extensions.TryParseEnum<CamSensorFlagsType.CamSensorDecoderBorderEnum>(new[] { flags.Get(4), flags.Get(3) }.BitsToInt());
        }
    }
}
