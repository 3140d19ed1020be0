/*
 * Decodes raw configuration buffers into the settings objects held by Ajuste.Config or passed in
 * as arguments. Flag words become booleans and enums, and the fields that follow them become
 * scaled numbers. Each flags decoder turns its buffer into a bit array and rejects it if it has
 * too few bits. It then reads single bits, or groups of bits combined with BitMisc.BitsToInt and
 * TryParseEnum. The composite decoders (mech fuel stage, VVTI, cam sensor) move a shared index i
 * through the buffer: the first two bytes go to the matching flags decoder, and each later ToShort
 * or ToUShort call reads the next field, so the order of statements is the buffer layout.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_167 : IConverter
    {
        /// <summary>
        /// Fills AuxOutFlags4 from a 64-bit flag word, checking the size before any property is
        /// written.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {            
            // The length check below counts bits, not bytes, so it runs after the conversion.
            BitArray b = buffer.ToArray().ToReverseBitArray();            
            if (b.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            // Two-bit fields are read as a pair, with the higher bit index listed first (bits 1
            // and 0 here), and the resulting integer is mapped onto the enum.
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = BitMisc.BitsToInt(new[] { b.Get(1), b.Get(0) }).TryParseEnum<AuxOutFlags4Type.InjLambdaFastProtModeEnum>();
            Ajuste.Config.AuxOutFlags4.GPS_En = b[2];
            Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = b[3];
            Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = b[4];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_En = b[5];
            Ajuste.Config.AuxOutFlags4.GPSSpeed_En = b[6];
            Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = b[7];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = b[8];
            Ajuste.Config.AuxOutFlags4.Idle_Speed_En = b[9];
            Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv = b[10];
            Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv = b[11];
            Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv = b[12];
            Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv = b[13];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En = b[14];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En = b[15];
            Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN = b[16];
            // A single bit chooses between the two enum values: set gives ON and clear gives OFF.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = b[17] ? AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON : AuxOutFlags4Type.Burnout_Initialization_ModeEnum.OFF;
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = b[18];
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = b[19];
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = b[20];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = b[21];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = b[22];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = b[23];
            // Bits 25 and 24 form the analog gear detection mode.
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = BitMisc.BitsToInt(new[] { b.Get(25), b.Get(24) }).TryParseEnum<AuxOutFlags4Type.GearDetectionAnlModeEnum>();
            Ajuste.Config.AuxOutFlags4.FlexFuel_En = b[26];
            Ajuste.Config.AuxOutFlags4.MechFuel_En = b[27];
            Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = BitMisc.BitsToInt(new[] { b.Get(29), b.Get(28) }).TryParseEnum<AuxOutFlags4Type.MechFuel_StartModeEnum>();
            Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = b[30];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = b[31];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = b[32];
            Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = b[33];
            Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = b[34];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = b[35];
            Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = b[36];
            // This three-bit field (bits 39, 38, 37) and the Nitro2 fields after it reuse enums
            // declared on AuxOutFlagsType and AuxOutFlags2Type rather than AuxOutFlags4Type.
            Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = BitMisc.BitsToInt(new[] { b.Get(39), b.Get(38), b.Get(37) }).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = b[40];
            // Bit 41 set selects the inverted output signal, and clear selects normal.
            Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = b[41] ? AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;
            Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = b[42];
            Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = BitMisc.BitsToInt(new[] { b.Get(44), b.Get(43) }).TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = b[45];
            Ajuste.Config.AuxOutFlags4.FlyWheel_En = b[46];
            Ajuste.Config.AuxOutFlags4.ComVar_En = b[47];
            Ajuste.Config.AuxOutFlags4.VVTI_En = b[48];
            Ajuste.Config.AuxOutFlags4.Blip_En = b[49];
            Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = b[50];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = BitMisc.BitsToInt(new[] { b.Get(52), b.Get(51) }).TryParseEnum<AuxOutFlags2Type.GearChangeOutDurationModeEnum>();
            Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = BitMisc.BitsToInt(new[] { b.Get(54), b.Get(53) }).TryParseEnum<AuxOutFlags4Type.CamSensorDecoderEdgeEnum>();
            // Bit 55 set gives High driveshaft resolution, and clear gives Low.
            Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = b.Get(55) ? AuxOutFlags4Type.DriveshaftResolutionEnum.High : AuxOutFlags4Type.DriveshaftResolutionEnum.Low;
            Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = b.Get(56);
            Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = b.Get(57);
            Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = b.Get(58);
            Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = b.Get(59);
            // The last four bits of the word (63 down to 60) form the gear detection mode, so
            // every bit from 0 to 63 is consumed by this method.
            Ajuste.Config.AuxOutFlags4.GearDetectionMode_New = BitMisc.BitsToInt(new[] { b.Get(63), b.Get(62), b.Get(61), b.Get(60) }).TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>();
        }

        /// <summary>
        /// Decodes the traction control flag word. Only bits 0 to 27 are read, but the buffer must
        /// still hold at least 64 bits.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            BitArray b = buffer.ToArray().ToReverseBitArray();
            if (b.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.TractionCtrlFlags.Enabled = b[0];
            // Unlike AuxOutFlags4_SetData, each enum parse here passes the property's current
            // value to TryParseEnum along with the bits.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = BitMisc.BitsToInt(new[] { b[3], b[2], b[1] }).TryParseEnum<TractionCtrlFlagsType.ACT_ActivationModeEnum>(Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = b[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = b[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = b[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = b[7];
            // Bits 9 and 8 form the initialization mode.
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = BitMisc.BitsToInt(new[] { b[9], b[8] }).TryParseEnum<TractionCtrlFlagsType.ACT_InitializationModeEnum>(Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = BitMisc.BitsToInt(new[] { b[12], b[11], b[10] }).TryParseEnum<TractionCtrlFlagsType.ACT_SelectionModeEnum>(Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = b[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = b[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = b[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = b[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = b[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = b[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = b[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = b[20];
            // The control mode is bits 23, 22 and 21. The three actuator bits that follow are
            // separate booleans, not one field.
            Ajuste.Config.TractionCtrlFlags.Control_Mode = BitMisc.BitsToInt(new[] { b[23], b[22], b[21] }).TryParseEnum<TractionCtrlFlagsType.ACT_ControlModeEnum>(Ajuste.Config.TractionCtrlFlags.Control_Mode);
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = b[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = b[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = b[26];
            Ajuste.Config.TractionCtrlFlags.Output_Inv = b[27];
        }

        /// <summary>
        /// Decodes one generic output's 16-bit flag word into the object the caller passes. Bits 0
        /// to 11 are used.
        /// </summary>
        private void GenericOutput_SetData(GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            BitArray b = buffer.ToArray().ToReverseBitArray();
            if (b.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            genericOutput.Enabled = b[0];
            // The activation mode, input source and output mode are each three bits wide, taken
            // from bits 1-3, 4-6 and 8-10.
            genericOutput.ActivationMode = BitMisc.BitsToInt(new[] { b[3], b[2], b[1] }).TryParseEnum<GenericOutputFlagsType.GenOut_ActivationModeEnum>(genericOutput.ActivationMode);
            genericOutput.InputSource = BitMisc.BitsToInt(new[] { b[6], b[5], b[4] }).TryParseEnum<GenericOutputFlagsType.GenOut_InputSourceEnum>(genericOutput.InputSource);
            genericOutput.InputInverted = b[7];
            genericOutput.OutputMode = BitMisc.BitsToInt(new[] { b[10], b[9], b[8] }).TryParseEnum<GenericOutputFlagsType.GenOut_OutputModeEnum>(genericOutput.OutputMode);
            genericOutput.OutputInverted = b[11];
        }

        /// <summary>
        /// Expected layout: 2 flag bytes, then ten 16-bit values in the order read below. Each read
        /// moves i past the field it consumes.
        /// </summary>
        private void MechFuelStage_SetData(MechFuelStage mechFuelStage, ByteArray buffer)
        {
            int i = 0;
            MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref i, 2));
            // The RPM limits are stored unscaled.
            mechFuelStage.RPM_Lo = buffer.ToShort(ref i);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref i);
            // The ignition and T1 to T3 on/off values are stored in hundredths. For example, a raw
            // 1250 gives 12.5.
            mechFuelStage.Ign_On = buffer.ToShort(ref i) * 0.01;
            mechFuelStage.Ign_Off = buffer.ToShort(ref i) * 0.01;
            mechFuelStage.T1_On = buffer.ToShort(ref i) * 0.01;
            mechFuelStage.T1_Off = buffer.ToShort(ref i) * 0.01;
            mechFuelStage.T2_On = buffer.ToShort(ref i) * 0.01;
            mechFuelStage.T2_Off = buffer.ToShort(ref i) * 0.01;
            mechFuelStage.T3_On = buffer.ToShort(ref i) * 0.01;
            mechFuelStage.T3_Off = buffer.ToShort(ref i) * 0.01;

        }

        /// <summary>
        /// Only three flags are read from this 16-bit word: enabled, output inverted and transbrake
        /// on.
        /// </summary>
        private void MechFuelStageFlags_SetData(MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer)
        {
            BitArray b = buffer.ToArray().ToReverseBitArray();
            if (b.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            mechFuelStageFlags.Enabled = b[0];
            mechFuelStageFlags.Output_Inv = b[1];
            mechFuelStageFlags.Transbrake_On = b[2];
        }

        /// <summary>
        /// Expected layout: 2 flag bytes, then seven 16-bit values. The output frequency is
        /// unscaled, the duty values are in tenths and the PID gains are in thousandths.
        /// </summary>
        private void VVTI_SetData(VVTISettings vvti, ByteArray buffer)
        {
            int i = 0;
            VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref i, 2));
            vvti.Output_Freq = buffer.ToShort(ref i);
            // A raw duty of 455 gives 45.5.
            vvti.Duty_Min = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
            vvti.Duty_Max = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;            
            vvti.Duty_Base = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
            // A raw gain of 1500 gives 1.5.
            vvti.P_Gain = buffer.ToShort(ref i) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref i) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref i) * 0.001;
        }

        /// <summary>
        /// Decodes the VVTI flag word. Bits 0 to 4 are read.
        /// </summary>
        private void VVTIFlags_SetData(VVTIFlagsType vvtiFlags, ByteArray buffer)
        {
            BitArray b = buffer.ToArray().ToReverseBitArray();
            if (b.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            vvtiFlags.Enabled = b[0];
            vvtiFlags.Sensor_Type = BitMisc.BitsToInt(new[] { b.Get(2), b.Get(1) }).TryParseEnum<VVTIFlagsType.VVTISensorTypeEnum>();
            vvtiFlags.Output_Inv = b[3];
            // The actuator mode comes from a single bit, but it is still parsed through the enum
            // path, giving 0 or 1.
            vvtiFlags.Actuator_Mode = BitMisc.BitsToInt(new[] { b.Get(4) }).TryParseEnum<VVTIFlagsType.VVTIActuatorModeEnum>();
        }

        /// <summary>
        /// Rebuilds the cam sync teeth table from consecutive pairs of unsigned 16-bit values, one
        /// pair per entry.
        /// </summary>
        private void CamSyncTeethTable_SetData(CamSyncSetupTable camSyncTeethTable, ByteArray buffer)
        {
            int i = 0;
            // Clearing first means the table holds only the entries read in this call, keyed from
            // 0 up to the capacity minus one.
            camSyncTeethTable.Table.Clear();
            // The capacity constant alone sets how many entries are read. The buffer length is not
            // checked here.
            for (int j = 0; j < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; j++)
            {
                // Start and end are stored in tenths. For example, a raw 355 becomes 35.5.
                CamSyncSetupItem camSyncSetupItem = new CamSyncSetupItem
                {
                    TeethStart = Convert.ToDouble(buffer.ToUShort(ref i)) / 10.0, 
                    TeethEnd = Convert.ToDouble(buffer.ToUShort(ref i)) / 10.0,
                    
                };
                camSyncTeethTable.Table.Add(j, camSyncSetupItem);
            }

        }
        /// <summary>
        /// Expected layout: 2 flag bytes, three 16-bit values and a 32-byte teeth table, 40 bytes
        /// in all, read in that order.
        /// </summary>
        private void CamSensor_SetData(CamSensorSettings camSensor, ByteArray buffer)
        {
            int i = 0;
            CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref i, 2));
            // The sensor position and teeth tolerance are in tenths (a raw 1800 gives 180.0),
            // while the sensor window is taken unscaled.
            camSensor.Sensor_Position = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
            camSensor.Sensor_Window = Convert.ToDouble(buffer.ToShort(ref i));
            camSensor.Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
            // The index has already moved past the flags and the three values, so this slice
            // starts at byte 8.
            CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref i, 32));
        }

        /// <summary>
        /// Decodes the cam sensor flag word. Bits 0 to 4 are read.
        /// </summary>
        private void CamSensorFlags_SetData(CamSensorFlagsType camSensorFlags, ByteArray buffer)
        {
            BitArray b = buffer.ToArray().ToReverseBitArray();
            if (b.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            // Bit 0 set selects Descida, and clear selects Subida.
            camSensorFlags.CamSensor_Border = b.Get(0) ? CamSensorFlagsType.CamSensorBorderEnum.Descida : CamSensorFlagsType.CamSensorBorderEnum.Subida;
            camSensorFlags.CamSensor_Mode = BitMisc.BitsToInt(new[] { b.Get(2), b.Get(1) }).TryParseEnum<CamSensorFlagsType.CamSensorModeEnum>();
            // Bits 4 and 3 form the decoder edge mode.
            camSensorFlags.CamSensor_DecoderBorder = BitMisc.BitsToInt(new[] { b.Get(4), b.Get(3) }).TryParseEnum<CamSensorFlagsType.CamSensorDecoderBorderEnum>();
        }
    }
}
