/*
 * Decodes raw firmware buffers into the adjustment configuration model. Bit-flag blocks become
 * booleans and enums, and short fields become scaled doubles. AuxOutFlags4_SetData and
 * TractionCtrlFlags_SetData write straight into Ajuste.Config, while the other methods fill the
 * settings object passed to them. The composite readers for mechanical fuel stages, VVTI and the
 * cam sensor share one index, passed by ref, across a run of reads. Each first hands a two-unit
 * slice to its matching flags reader and then reads numeric fields in a fixed order, so the
 * statement order is the buffer layout. Every flags reader expands its buffer with
 * BitMisc.ToReverseBitArray and rejects it when too few bits come back.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Conversor de ajuste para o firmware 1.66
    /// </summary>
    /// <remarks>
    /// Alteração 66.64
    /// - Adição do flags AuxOutFlags4 com os novos sistemas.
    /// - Adição do bloco de configuração com CamSensor, Gerenciador de combustível mecânico e VVTI.
    /// </remarks>
    public partial class Converter_166 : IConverter
    {
        /// <summary>
        /// Unpacks the fourth auxiliary output flag block into Ajuste.Config.AuxOutFlags4. Each
        /// boolean setting maps to one bit position. Multi-bit fields are gathered into an array,
        /// turned into an integer by BitMisc.BitsToInt, and then mapped onto their enum by
        /// TryParseEnum.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            BitArray auxOutFlags4 = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Bits up to index 63 are read below, so fewer than 64 bits is rejected before any
            // property changes. A longer result passes the check, and bits past 63 are never read.
            if (auxOutFlags4.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            
            // Multi-bit fields list their bit indexes from highest to lowest, here 1 then 0. Every
            // such field in this file keeps that order, so a new field should follow it too.
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = Extensions.TryParseEnum<AuxOutFlags4Type.InjLambdaFastProtModeEnum>(BitMisc.BitsToInt(new[] {auxOutFlags4.Get(1), auxOutFlags4.Get(0)}));
            Ajuste.Config.AuxOutFlags4.GPS_En = auxOutFlags4[2];
            Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = auxOutFlags4[3];
            Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = auxOutFlags4[4];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_En = auxOutFlags4[5];
            Ajuste.Config.AuxOutFlags4.GPSSpeed_En = auxOutFlags4[6];
            Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = auxOutFlags4[7];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = auxOutFlags4[8];
            Ajuste.Config.AuxOutFlags4.Idle_Speed_En = auxOutFlags4[9];
            Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv = auxOutFlags4[10];
            Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv = auxOutFlags4[11];
            Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv = auxOutFlags4[12];
            Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv = auxOutFlags4[13];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En = auxOutFlags4[14];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En = auxOutFlags4[15];
            Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN = auxOutFlags4[16];
            // Single-bit enums are cast directly from 0 or 1, with no TryParseEnum step.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = (AuxOutFlags4Type.Burnout_Initialization_ModeEnum)(auxOutFlags4[17] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = auxOutFlags4[18];
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = auxOutFlags4[19];
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = auxOutFlags4[20];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = auxOutFlags4[21];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = auxOutFlags4[22];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = auxOutFlags4[23];
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = Extensions.TryParseEnum<AuxOutFlags4Type.GearDetectionAnlModeEnum>(BitMisc.BitsToInt(new[] {auxOutFlags4.Get(25), auxOutFlags4.Get(24)}));
            Ajuste.Config.AuxOutFlags4.FlexFuel_En = auxOutFlags4[26];
            Ajuste.Config.AuxOutFlags4.MechFuel_En = auxOutFlags4[27];
            Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = Extensions.TryParseEnum<AuxOutFlags4Type.MechFuel_StartModeEnum>(BitMisc.BitsToInt(new[] { auxOutFlags4.Get(29), auxOutFlags4.Get(28) }));
            Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = auxOutFlags4[30];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = auxOutFlags4[31];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = auxOutFlags4[32];
            Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = auxOutFlags4[33];
            Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = auxOutFlags4[34];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = auxOutFlags4[35];
            Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = auxOutFlags4[36];
            // Bits 39 down to 37 form this three-bit mode, which reuses an enum type from
            // AuxOutFlagsType rather than AuxOutFlags4Type.
            Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = Extensions.TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(BitMisc.BitsToInt(new[] { auxOutFlags4.Get(39), auxOutFlags4.Get(38), auxOutFlags4.Get(37) }));
            Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = auxOutFlags4[40];
            Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(auxOutFlags4[41] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = auxOutFlags4[42];
            // This switch mode, and the gear-change output duration mode further down, use enum
            // types declared in AuxOutFlags2Type.
            Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = Extensions.TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>(BitMisc.BitsToInt(new[] { auxOutFlags4.Get(44), auxOutFlags4.Get(43) }));
            Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = auxOutFlags4[45];
            Ajuste.Config.AuxOutFlags4.FlyWheel_En = auxOutFlags4[46];
            Ajuste.Config.AuxOutFlags4.ComVar_En = auxOutFlags4[47];
            Ajuste.Config.AuxOutFlags4.VVTI_En = auxOutFlags4[48];
            Ajuste.Config.AuxOutFlags4.Blip_En = auxOutFlags4[49];
            Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = auxOutFlags4[50];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = Extensions.TryParseEnum<AuxOutFlags2Type.GearChangeOutDurationModeEnum>(BitMisc.BitsToInt(new[] { auxOutFlags4.Get(52), auxOutFlags4.Get(51) }));
            Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = Extensions.TryParseEnum<AuxOutFlags4Type.CamSensorDecoderEdgeEnum>(BitMisc.BitsToInt(new[] { auxOutFlags4.Get(54), auxOutFlags4.Get(53) }));
            // From here on, bits are read with Get instead of the indexer. On a BitArray both
            // return the same bit.
            Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = (AuxOutFlags4Type.DriveshaftResolutionEnum)(auxOutFlags4.Get(55)?1:0);
            Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = auxOutFlags4.Get(56);
            Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = auxOutFlags4.Get(57);
            Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = auxOutFlags4.Get(58);
            Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = auxOutFlags4.Get(59);
            // The top four bits, 63 down to 60, form the gear detection mode, which is the widest
            // field in this block.
            Ajuste.Config.AuxOutFlags4.GearDetectionMode_New = Extensions.TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>(BitMisc.BitsToInt(new[] { auxOutFlags4.Get(63), auxOutFlags4.Get(62), auxOutFlags4.Get(61), auxOutFlags4.Get(60) }));
        }
        
        /// <summary>
        /// Unpacks traction control flags into Ajuste.Config.TractionCtrlFlags. Only bits 0 to 27
        /// are read, yet at least 64 bits are required, so bits 28 and up are ignored.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            BitArray tractionCtrlFlags = BitMisc.ToReverseBitArray(buffer.ToArray());
            
            if (tractionCtrlFlags.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            
            Ajuste.Config.TractionCtrlFlags.Enabled = tractionCtrlFlags[0];
            // Unlike the AuxOutFlags4 reader, these TryParseEnum calls also pass the property's
            // current value as a second argument, so that value must already be set when this
            // runs.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = Extensions.TryParseEnum<TractionCtrlFlagsType.ACT_ActivationModeEnum>(BitMisc.BitsToInt(new[] { tractionCtrlFlags[3], tractionCtrlFlags[2], tractionCtrlFlags[1] }), Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = tractionCtrlFlags[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = tractionCtrlFlags[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = tractionCtrlFlags[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = tractionCtrlFlags[7];
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = Extensions.TryParseEnum<TractionCtrlFlagsType.ACT_InitializationModeEnum>(BitMisc.BitsToInt(new[] { tractionCtrlFlags[9], tractionCtrlFlags[8] }), Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = Extensions.TryParseEnum<TractionCtrlFlagsType.ACT_SelectionModeEnum>(BitMisc.BitsToInt(new[] { tractionCtrlFlags[12], tractionCtrlFlags[11], tractionCtrlFlags[10] }), Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = tractionCtrlFlags[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = tractionCtrlFlags[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = tractionCtrlFlags[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = tractionCtrlFlags[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = tractionCtrlFlags[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = tractionCtrlFlags[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = tractionCtrlFlags[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = tractionCtrlFlags[20];
            // The control mode takes bits 23 down to 21, directly after the last table input
            // inversion bit.
            Ajuste.Config.TractionCtrlFlags.Control_Mode = Extensions.TryParseEnum<TractionCtrlFlagsType.ACT_ControlModeEnum>(BitMisc.BitsToInt(new[] { tractionCtrlFlags[23], tractionCtrlFlags[22], tractionCtrlFlags[21] }), Ajuste.Config.TractionCtrlFlags.Control_Mode);
            // The actuator bits are independent booleans, so retard, cut and ETC can be enabled in
            // any combination.
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = tractionCtrlFlags[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = tractionCtrlFlags[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = tractionCtrlFlags[26];
            Ajuste.Config.TractionCtrlFlags.Output_Inv = tractionCtrlFlags[27];
        }
        
        /// <summary>
        /// Fills the given generic output object rather than Ajuste.Config, so one method serves
        /// any number of outputs. At least 16 bits are required, bits 0 to 11 are read, and higher
        /// bits are ignored.
        /// </summary>
        private void GenericOutput_SetData(GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            var genOut = BitMisc.ToReverseBitArray(buffer.ToArray());
                
            if (genOut.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            genericOutput.Enabled = genOut[0];
            // Each three-bit field passes the object's current value to TryParseEnum as the second
            // argument, as in the traction control reader.
            genericOutput.ActivationMode = Extensions.TryParseEnum<GenericOutputFlagsType.GenOut_ActivationModeEnum>(BitMisc.BitsToInt(new [] {genOut[3], genOut[2], genOut[1]}), genericOutput.ActivationMode);
            genericOutput.InputSource = Extensions.TryParseEnum<GenericOutputFlagsType.GenOut_InputSourceEnum>(BitMisc.BitsToInt(new [] {genOut[6], genOut[5], genOut[4]}), genericOutput.InputSource);
            genericOutput.InputInverted = genOut[7];
            genericOutput.OutputMode = Extensions.TryParseEnum<GenericOutputFlagsType.GenOut_OutputModeEnum>(BitMisc.BitsToInt(new [] {genOut[10],genOut[9], genOut[8]}), genericOutput.OutputMode);
            genericOutput.OutputInverted = genOut[11];
        }

        /// <summary>
        /// Reads one mechanical fuel stage: a two-unit flag slice followed by ten shorts. idx is
        /// shared by ref so that each read continues where the last one stopped. Inserting or
        /// reordering a statement would shift every field after it.
        /// </summary>
        private void MechFuelStage_SetData(MechFuelStage mechFuelStage, ByteArray buffer)
        {
            int idx = 0;
            MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref idx, 2));
            // The RPM limits are stored unscaled, while every on/off value below is scaled.
            mechFuelStage.RPM_Lo = buffer.ToShort(ref idx);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref idx);
            // On/off values are stored as hundredths. For example, a raw 1250 becomes 12.5, and a
            // negative short gives a negative value.
            mechFuelStage.Ign_On = buffer.ToShort(ref idx) * 0.01;
            mechFuelStage.Ign_Off = buffer.ToShort(ref idx) * 0.01;
            mechFuelStage.T1_On = buffer.ToShort(ref idx) * 0.01;
            mechFuelStage.T1_Off = buffer.ToShort(ref idx) * 0.01;
            mechFuelStage.T2_On = buffer.ToShort(ref idx) * 0.01;
            mechFuelStage.T2_Off = buffer.ToShort(ref idx) * 0.01;
            mechFuelStage.T3_On = buffer.ToShort(ref idx) * 0.01;
            mechFuelStage.T3_Off = buffer.ToShort(ref idx) * 0.01;
        }
        /// <summary>
        /// Only bits 0 to 2 carry data here. The caller passes a two-unit slice, and at least 16
        /// bits must result from it.
        /// </summary>
        private void MechFuelStageFlags_SetData(MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer)
        {
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (flags.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            mechFuelStageFlags.Enabled = flags[0];
            mechFuelStageFlags.Output_Inv = flags[1];
            mechFuelStageFlags.Transbrake_On = flags[2];
        }

        /// <summary>
        /// Reads the VVTI settings in buffer order: the flag slice, the output frequency, three
        /// duty values and three gains. All of them share idx by ref.
        /// </summary>
        private void VVTI_SetData(VVTISettings vvti, ByteArray buffer)
        {
            int idx = 0;
            VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref idx, 2));
            vvti.Output_Freq = buffer.ToShort(ref idx);
            // Duty values are stored as tenths. For example, a raw 455 gives 45.5. The frequency
            // read just before is taken unscaled.
            vvti.Duty_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            vvti.Duty_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            vvti.Duty_Base = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            // Gains are stored as thousandths. For example, a raw 1500 gives 1.5, and a negative
            // short gives a negative gain.
            vvti.P_Gain = buffer.ToShort(ref idx) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref idx) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref idx) * 0.001;
        }

        /// <summary>
        /// Decodes the VVTI flag word into the given flags object. Bits 0 to 4 are read, and the
        /// rest of the required 16 bits are ignored.
        /// </summary>
        private void VVTIFlags_SetData(VVTIFlagsType vvtiFlags, ByteArray buffer)
        {
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (flags.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            vvtiFlags.Enabled = flags[0];
            // The sensor type is two bits, 2 then 1. Like the AuxOutFlags4 enums, it uses the
            // TryParseEnum overload without a current value.
            vvtiFlags.Sensor_Type = Extensions.TryParseEnum<VVTIFlagsType.VVTISensorTypeEnum>(BitMisc.BitsToInt(new []{flags.Get(2), flags.Get(1)}));
            vvtiFlags.Output_Inv = flags[3];
            // The actuator mode is a one-bit field, but unlike the single-bit enums elsewhere it
            // still goes through BitsToInt and TryParseEnum.
            vvtiFlags.Actuator_Mode = Extensions.TryParseEnum<VVTIFlagsType.VVTIActuatorModeEnum>(BitMisc.BitsToInt(new []{flags.Get(4)}));
        }
        
        /// <summary>
        /// Rebuilds the cam sync teeth table from scratch. One item is read per slot up to
        /// CAMSYNCSETUPTABLECAPACITY, keyed by its slot index.
        /// </summary>
        private void CamSyncTeethTable_SetData(CamSyncSetupTable camSyncTeethTable, ByteArray buffer)
        {
            int idx = 0;
            // Clearing first means the keys 0 to capacity minus 1 are added into an empty table,
            // so no entries from an earlier load remain.
            camSyncTeethTable.Table.Clear();

            for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; i++)
            {
                var item = new CamSyncSetupItem();
                // Teeth positions are read as unsigned shorts in tenths. For example, a raw 3605
                // becomes 360.5. Start and end alternate for each item.
                item.TeethStart = Convert.ToDouble(buffer.ToUShort(ref idx)) / 10;
                item.TeethEnd = Convert.ToDouble(buffer.ToUShort(ref idx)) / 10;
                camSyncTeethTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Reads the cam sensor settings in order: a two-unit flag slice, three shorts, and then a
        /// 32-unit slice that holds the teeth table. All of these share idx by ref.
        /// </summary>
        private void CamSensor_SetData(CamSensorSettings camSensor, ByteArray buffer)
        {
            int idx = 0;
            CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref idx, 2));
            // Position and tolerance are stored as tenths, so a raw 125 becomes 12.5. The window
            // between them is converted without scaling.
            camSensor.Sensor_Position = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            camSensor.Sensor_Window = Convert.ToDouble(buffer.ToShort(ref idx));
            camSensor.Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref idx, 32));
        }

        /// <summary>
        /// Decodes the cam sensor flag word. Bits 0 to 4 are read out of the at least 16 required.
        /// </summary>
        private void CamSensorFlags_SetData(CamSensorFlagsType camSensorFlags, ByteArray buffer)
        {
            var camSensorFlag = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (camSensorFlag.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The edge setting is a single bit cast directly to its enum. The mode and decoder
            // edge take two bits each, read highest index first.
            camSensorFlags.CamSensor_Border = (CamSensorFlagsType.CamSensorBorderEnum)(camSensorFlag.Get(0) ? 1 : 0);
            camSensorFlags.CamSensor_Mode = Extensions.TryParseEnum<CamSensorFlagsType.CamSensorModeEnum>(BitMisc.BitsToInt(new[] {camSensorFlag.Get(2), camSensorFlag.Get(1)}));
            camSensorFlags.CamSensor_DecoderBorder = Extensions.TryParseEnum<CamSensorFlagsType.CamSensorDecoderBorderEnum>(BitMisc.BitsToInt(new[] {camSensorFlag.Get(4), camSensorFlag.Get(3)}));

        }
    }
}
