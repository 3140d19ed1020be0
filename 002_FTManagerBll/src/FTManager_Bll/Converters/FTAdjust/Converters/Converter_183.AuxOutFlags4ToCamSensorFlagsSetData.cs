/*
 * Decodes raw configuration byte buffers into the settings objects under Ajuste.Config. Packed
 * flag words become bit arrays whose single bits map to booleans and whose bit groups map to enum
 * codes. Record readers for the mechanical fuel stage, VVTI and cam sensor first hand a 2-byte
 * slice to the matching flags reader, then read consecutive 16-bit fields and scale them. Those
 * readers share a local cursor, buffIdx, that each read takes by ref, so the order of statements
 * must match the byte layout exactly.
 */
using System;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_183 : IConverter
    {
        #region properties
        #endregion
        #region private functions
        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags4 from one packed word. Each bit position is fixed, so
        /// moving, inserting or removing an assignment shifts the meaning of the stored
        /// configuration. Enum groups pass their bits to BitsToInt with the higher index first, for
        /// example {bit 1, bit 0}. New groups should keep that order so codes line up with the
        /// other groups.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Every index up to 63 is read below, so the length check stops a short buffer before
            // any property has been changed.
            if (bitArray.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = BitMisc.BitsToInt(new[] { bitArray.Get(1), bitArray.Get(0) }).TryParseEnum<AuxOutFlags4Type.InjLambdaFastProtModeEnum>(); 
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
            // A single bit is cast straight to the enum, so only the enum values 0 and 1 can come
            // out of this field.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = (AuxOutFlags4Type.Burnout_Initialization_ModeEnum) (bitArray[17] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = bitArray[18];
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = bitArray[19];
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = bitArray[20];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = bitArray[21];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = bitArray[22];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = bitArray[23];
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = BitMisc.BitsToInt(new[] { bitArray.Get(25), bitArray.Get(24) }).TryParseEnum<AuxOutFlags4Type.GearDetectionAnlModeEnum>();
            Ajuste.Config.AuxOutFlags4.FlexFuel_En = bitArray[26];
            Ajuste.Config.AuxOutFlags4.MechFuel_En = bitArray[27];
            Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = BitMisc.BitsToInt(new[] { bitArray.Get(29), bitArray.Get(28) }).TryParseEnum<AuxOutFlags4Type.MechFuel_StartModeEnum>();
            Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = bitArray[30];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = bitArray[31];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = bitArray[32];
            Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = bitArray[33];
            Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = bitArray[34];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = bitArray[35];
            Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = bitArray[36]; 
            // Three bits give codes 0 to 7. They are parsed into the enum type shared with
            // AuxOutFlagsType, not into an AuxOutFlags4 type.
            Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = BitMisc.BitsToInt(new []{bitArray.Get(39), bitArray.Get(38), bitArray.Get(37)}).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN  = bitArray[40];
            Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum) (bitArray[41] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = bitArray[42];
            // The switch mode uses the enum type from AuxOutFlags2Type, so both flag groups decode
            // it with the same code table.
            Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = BitMisc.BitsToInt(new []{bitArray.Get(44), bitArray.Get(43)}).TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = bitArray[45];
            Ajuste.Config.AuxOutFlags4.FlyWheel_En = bitArray[46];
            Ajuste.Config.AuxOutFlags4.ComVar_En = bitArray[47];
            Ajuste.Config.AuxOutFlags4.VVTI_En = bitArray[48];
            Ajuste.Config.AuxOutFlags4.Blip_En = bitArray[49];
            Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = bitArray[50];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = BitMisc.BitsToInt(new[] { bitArray.Get(52), bitArray.Get(51) }).TryParseEnum<AuxOutFlags2Type.GearChangeOutDurationModeEnum>();
            Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = BitMisc.BitsToInt(new[] { bitArray.Get(54), bitArray.Get(53) }).TryParseEnum<AuxOutFlags4Type.CamSensorDecoderEdgeEnum>();
            // From bit 55 on, the code reads bits through Get(...) rather than the indexer. Both
            // forms read the same BitArray position.
            Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = (AuxOutFlags4Type.DriveshaftResolutionEnum) (bitArray.Get(55) ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = bitArray.Get(56);
            Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = bitArray.Get(57);
            Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = bitArray.Get(58);
            Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = bitArray.Get(59);
            // Four bits, 63 down to 60, give codes 0 to 15 for the gear detection mode.
            Ajuste.Config.AuxOutFlags4.GearDetectionMode_New = BitMisc.BitsToInt(new[] { bitArray.Get(63), bitArray.Get(62), bitArray.Get(61), bitArray.Get(60) }).TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>();
        }

        /// <summary>
        /// Fills Ajuste.Config.TractionCtrlFlags from a packed word, using the same bit layout
        /// conventions as the AuxOutFlags4 reader.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.TractionCtrlFlags.Enabled = bitArray[0];
            // Unlike the AuxOutFlags4 reader, each enum group here passes the property's current
            // value to TryParseEnum. Keep that argument when adding modes so the handling stays
            // consistent.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = BitMisc.BitsToInt(new[] { bitArray[3], bitArray[2], bitArray[1] }).TryParseEnum<TractionCtrlFlagsType.ACT_ActivationModeEnum>(Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = bitArray[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = bitArray[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = bitArray[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = bitArray[7];
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = BitMisc.BitsToInt(new[] { bitArray[9], bitArray[8] }).TryParseEnum<TractionCtrlFlagsType.ACT_InitializationModeEnum>(Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = BitMisc.BitsToInt(new[] { bitArray[12], bitArray[11], bitArray[10] }).TryParseEnum<TractionCtrlFlagsType.ACT_SelectionModeEnum>(Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = bitArray[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = bitArray[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = bitArray[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = bitArray[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = bitArray[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = bitArray[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = bitArray[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = bitArray[20];
            Ajuste.Config.TractionCtrlFlags.Control_Mode = BitMisc.BitsToInt(new[] { bitArray[23], bitArray[22], bitArray[21] }).TryParseEnum<TractionCtrlFlagsType.ACT_ControlModeEnum>(Ajuste.Config.TractionCtrlFlags.Control_Mode);
            // Bits 24 to 26 and bit 32 are separate booleans, so more than one actuator can be
            // enabled at the same time.
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = bitArray[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = bitArray[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = bitArray[26];  

            Ajuste.Config.TractionCtrlFlags.Output_Inv = bitArray[27];
            Ajuste.Config.TractionCtrlFlags.BoostController1_EN = bitArray[28];
            Ajuste.Config.TractionCtrlFlags.BoostController2_EN = bitArray[29];
            Ajuste.Config.TractionCtrlFlags.eGate_EN = bitArray[30];
            Ajuste.Config.TractionCtrlFlags.RPM_Ref = bitArray[31];
            Ajuste.Config.TractionCtrlFlags.Actuator_Torque = bitArray[32];

        }


        /// <summary>
        /// Decodes one generic output's flags into the object the caller passes in. Because it
        /// writes to that parameter, the same method serves any number of outputs. Bits 0 to 11 are
        /// used, and each three-bit group yields a code from 0 to 7.
        /// </summary>
        private void GenericOutput_SetData(GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            genericOutput.Enabled = bitArray[0];
            // The property's existing value goes to TryParseEnum along with the decoded bits, as
            // in the traction control reader.
            genericOutput.ActivationMode = BitMisc.BitsToInt(new[] { bitArray[3], bitArray[2], bitArray[1] }).TryParseEnum<GenericOutputFlagsType.GenOut_ActivationModeEnum>(genericOutput.ActivationMode);
            genericOutput.InputSource = BitMisc.BitsToInt(new[] { bitArray[6], bitArray[5], bitArray[4] }).TryParseEnum<GenericOutputFlagsType.GenOut_InputSourceEnum>(genericOutput.InputSource);
            genericOutput.InputInverted = bitArray[7]; 
            genericOutput.OutputMode = BitMisc.BitsToInt(new[] { bitArray[10], bitArray[9], bitArray[8] }).TryParseEnum<GenericOutputFlagsType.GenOut_OutputModeEnum>(genericOutput.OutputMode);
            genericOutput.OutputInverted = bitArray[11];
        }

        /// <summary>
        /// Layout is 2 flag bytes followed by ten signed 16-bit fields in the order shown. Each
        /// call advances buffIdx, so the buffer must hold at least 22 bytes from its start.
        /// </summary>
        private void MechFuelStage_SetData(MechFuelStage mechFuelStage, ByteArray buffer)
        {
            var buffIdx = 0;
            // The flags slice is taken from the cursor first, which moves buffIdx to 2 so the RPM
            // fields start right after it.
            MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref buffIdx, 2));
            // RPM limits are stored unscaled.
            mechFuelStage.RPM_Lo = buffer.ToShort(ref buffIdx);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref buffIdx);
            // The raw shorts are scaled by 0.01. For example, a raw 1250 becomes 12.5 and a raw
            // -300 becomes -3.0, because ToShort is signed.
            mechFuelStage.Ign_On = buffer.ToShort(ref buffIdx) * 0.01;
            mechFuelStage.Ign_Off = buffer.ToShort(ref buffIdx) * 0.01;
            mechFuelStage.T1_On = buffer.ToShort(ref buffIdx) * 0.01;
            mechFuelStage.T1_Off = buffer.ToShort(ref buffIdx) * 0.01;
            mechFuelStage.T2_On = buffer.ToShort(ref buffIdx) * 0.01;
            mechFuelStage.T2_Off = buffer.ToShort(ref buffIdx) * 0.01;
            mechFuelStage.T3_On = buffer.ToShort(ref buffIdx) * 0.01;
            mechFuelStage.T3_Off = buffer.ToShort(ref buffIdx) * 0.01;
        }

        /// <summary>
        /// Only bits 0 to 2 of the 16-bit flags word are used here.
        /// </summary>
        private void MechFuelStageFlags_SetData(MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            mechFuelStageFlags.Enabled = bitArray[0];
            mechFuelStageFlags.Output_Inv = bitArray[1];
            mechFuelStageFlags.Transbrake_On = bitArray[2];
        }

        /// <summary>
        /// Layout is 2 flag bytes, then frequency, three duty values and three gains, each a 16-bit
        /// field, which makes 16 bytes in total.
        /// </summary>
        private void VVTI_SetData(VVTISettings vvti, ByteArray buffer)
        {
            var buffIdx = 0;
            VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref buffIdx, 2));
            // The output frequency is stored as the raw integer, with no scaling.
            vvti.Output_Freq = buffer.ToShort(ref buffIdx);
            // Duty values are tenths. For example, a raw 455 becomes 45.5.
            vvti.Duty_Min = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
            vvti.Duty_Max = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
            vvti.Duty_Base = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
            // Gains are thousandths. For example, a raw 1500 becomes 1.5 and a raw -20 becomes
            // -0.02.
            vvti.P_Gain = buffer.ToShort(ref buffIdx) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref buffIdx) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref buffIdx) * 0.001;
        }

        /// <summary>
        /// Decodes the VVTI flags word. Bits 1 and 2 form the sensor type and bit 4 alone forms the
        /// actuator mode.
        /// </summary>
        private void VVTIFlags_SetData(VVTIFlagsType vvtiFlags, ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            vvtiFlags.Enabled = bitArray[0];
            vvtiFlags.Sensor_Type = BitMisc.BitsToInt(new bool[] { bitArray.Get(2), bitArray.Get(1) }).TryParseEnum<VVTIFlagsType.VVTISensorTypeEnum>();
            vvtiFlags.Output_Inv = bitArray[3];
            // A one-element array makes BitsToInt return 0 or 1, so only the first two actuator
            // mode codes can be produced.
            vvtiFlags.Actuator_Mode = BitMisc.BitsToInt(new bool[] { bitArray.Get(4) }).TryParseEnum<VVTIFlagsType.VVTIActuatorModeEnum>();
        }

        /// <summary>
        /// Rebuilds the cam sync teeth table from a buffer of unsigned 16-bit pairs, one pair per
        /// table slot.
        /// </summary>
        private void CamSyncTeethTable_SetData(CamSyncSetupTable camSyncTeethTable, ByteArray buffer)
        {
            var buffIdx = 0;
            // The table is cleared before filling, so it ends up holding only the entries read
            // here, keyed from 0 up to CAMSYNCSETUPTABLECAPACITY minus one.
            camSyncTeethTable.Table.Clear();
            // Exactly CAMSYNCSETUPTABLECAPACITY items are read, each using two 16-bit values, so
            // the buffer needs four bytes per slot.
            for (var i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; i++)
            {
                // The object initializer evaluates TeethStart before TeethEnd, which keeps the two
                // reads in buffer order.
                var item = new CamSyncSetupItem()
                {
                    TeethStart = Convert.ToDouble(buffer.ToUShort(ref buffIdx)) / 10.0,
                    TeethEnd = Convert.ToDouble(buffer.ToUShort(ref buffIdx)) / 10.0
                };
                camSyncTeethTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Layout is 2 flag bytes, then position, window and tolerance as signed 16-bit fields,
        /// then a 32-byte teeth table. That is 40 bytes consumed in order through buffIdx.
        /// </summary>
        private void CamSensor_SetData(CamSensorSettings camSensor, ByteArray buffer)
        {
            var buffIdx = 0;
            CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref buffIdx, 2));
            // Position and tolerance are tenths. For example, a raw 300 gives 30.0.
            camSensor.Sensor_Position = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
            // The window is kept in raw units, unlike its neighbours.
            camSensor.Sensor_Window =  Convert.ToDouble(buffer.ToShort(ref buffIdx));
            camSensor.Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref buffIdx)) * 0.1;
            // The 32-byte slice is what CamSyncTeethTable_SetData reads from. With four bytes per
            // slot, it covers eight slots.
            CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref buffIdx, 32));
        }

        /// <summary>
        /// Decodes the cam sensor flags word from bits 0 to 4. Bit 0 maps straight to the border
        /// enum, and bits 1–2 and 3–4 give two-bit codes from 0 to 3.
        /// </summary>
        private void CamSensorFlags_SetData(CamSensorFlagsType camSensorFlags, ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            // The single bit is cast directly, so only the border enum values 0 and 1 can occur.
            camSensorFlags.CamSensor_Border = (CamSensorFlagsType.CamSensorBorderEnum) (bitArray.Get(0) ? 1 : 0);
            camSensorFlags.CamSensor_Mode = BitMisc.BitsToInt(new bool[] { bitArray.Get(2), bitArray.Get(1) }).TryParseEnum<CamSensorFlagsType.CamSensorModeEnum>();
            camSensorFlags.CamSensor_DecoderBorder = BitMisc.BitsToInt(new bool[] { bitArray.Get(4), bitArray.Get(3) }).TryParseEnum<CamSensorFlagsType.CamSensorDecoderBorderEnum>();
        }
        #endregion
    }
}
