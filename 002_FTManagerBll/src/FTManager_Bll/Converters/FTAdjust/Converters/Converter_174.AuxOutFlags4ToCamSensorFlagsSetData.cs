/*
 * Unpacks raw byte buffers into adjustment configuration objects, with one routine for each
 * configuration block. Flag blocks go through BitMisc.ToReverseBitArray and a minimum bit-count
 * check. Single bits then become booleans, and runs of one to four bits are combined with
 * BitMisc.BitsToInt and mapped to enums. The mech fuel stage, VVTI and cam sensor blocks walk
 * their buffer with a local index passed by ref. Each hands its leading slice to its flags routine
 * and then reads scaled numeric fields in a fixed order. The cam sensor routine passes a trailing
 * slice on to the cam sync teeth table loader.
 */
using System;
using System.Linq;
using FTManager_Bll.FTAdjust;
using System.Collections;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration;
using CamSensor = FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;
using MechFuel = FTManager_Bll.FTAdjust.Configuration.MechFuel;
using VVTI = FTManager_Bll.FTAdjust.Configuration.VVTI;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Converte um buffer de bytes para o formato de ajustes
    /// </summary>
    public partial class Converter_174 : IConverter
    {

        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags4 from one flag word. The size check runs before any
        /// assignment, so a short buffer throws and leaves every field unchanged. Fields wider than
        /// one bit pass their bits highest index first; for example, bits 1 and 0 together form
        /// Inj_Lambda_FastProt_Mode.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check counts the bits produced from the whole buffer, and this method reads
            // every index from 0 through 63.
            if (ba.Count < 64) { throw new InvalidOperationException("Buffer de tamanho inválido."); }
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = Extensions.TryParseEnum<FlagsType.AuxOutFlags4Type.InjLambdaFastProtModeEnum>
                (BitMisc.BitsToInt(new bool[] { ba.Get(1), ba.Get(0) }));
            Ajuste.Config.AuxOutFlags4.GPS_En = ba[2];
            Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = ba[3];
            Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = ba[4];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_En = ba[5];
            Ajuste.Config.AuxOutFlags4.GPSSpeed_En = ba[6];
            Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = ba[7];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = ba[8];
            Ajuste.Config.AuxOutFlags4.Idle_Speed_En = ba[9];
            Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv = ba[10];
            Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv = ba[11];
            Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv = ba[12];
            Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv = ba[13];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En = ba[14];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En = ba[15];
            Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN = ba[16];
            // One bit is cast straight to the enum rather than going through TryParseEnum, so a
            // set bit means enum value 1 and a clear bit means value 0.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = (FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum)(ba[17] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = ba[18];
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = ba[19];
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = ba[20];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = ba[21];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = ba[22];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = ba[23];
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = Extensions.TryParseEnum<FlagsType.AuxOutFlags4Type.GearDetectionAnlModeEnum>
                (BitMisc.BitsToInt(new bool[] { ba.Get(25), ba.Get(24) }));
            Ajuste.Config.AuxOutFlags4.FlexFuel_En = ba[26];
            Ajuste.Config.AuxOutFlags4.MechFuel_En = ba[27];
            Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = Extensions.TryParseEnum<FlagsType.AuxOutFlags4Type.MechFuel_StartModeEnum>
                (BitMisc.BitsToInt(new bool[] { ba.Get(29), ba.Get(28) }));
            Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = ba[30];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = ba[31];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = ba[32];
            Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = ba[33];
            Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = ba[34];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = ba[35];
            Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = ba[36];
            // This three-bit field, bits 37 to 39, is parsed into the enum type declared under
            // AuxOutFlagsType, not AuxOutFlags4Type.
            Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = Extensions.TryParseEnum<FlagsType.AuxOutFlagsType.BOOST_NITRO_ModeEnum>
                (BitMisc.BitsToInt(new bool[] { ba.Get(39), ba.Get(38), ba.Get(37) }));
            Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = ba[40];
            Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = (FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(ba[41] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = ba[42];
            // Both this field and GearChangeOut_DurationMode below take their enum types from
            // AuxOutFlags2Type.
            Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = Extensions.TryParseEnum<FlagsType.AuxOutFlags2Type.NitroSwitchModeEnum>
                (BitMisc.BitsToInt(new bool[] { ba.Get(44), ba.Get(43) }));
            Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = ba[45];
            Ajuste.Config.AuxOutFlags4.FlyWheel_En = ba[46];
            Ajuste.Config.AuxOutFlags4.ComVar_En = ba[47];
            Ajuste.Config.AuxOutFlags4.VVTI_En = ba[48];
            Ajuste.Config.AuxOutFlags4.Blip_En = ba[49];
            Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = ba[50];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = Extensions.TryParseEnum<FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum>
                (BitMisc.BitsToInt(new bool[] { ba.Get(52), ba.Get(51) }));
            Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = Extensions.TryParseEnum<FlagsType.AuxOutFlags4Type.CamSensorDecoderEdgeEnum>
                (BitMisc.BitsToInt(new bool[] { ba.Get(54), ba.Get(53) }));
            // From here on the code reads bits with Get instead of the indexer; on a BitArray both
            // return the same bit.
            Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = (FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum)(ba.Get(55) ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = ba.Get(56);
            Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = ba.Get(57);
            Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = ba.Get(58);
            Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = ba.Get(59);
            // The last four bits, 60 to 63, form the widest field in the word and are passed as
            // 63, 62, 61, 60.
            Ajuste.Config.AuxOutFlags4.GearDetectionMode_New = Extensions.TryParseEnum<FlagsType.AuxOutFlagsType.GearDetectionModeEnum>
                                    (BitMisc.BitsToInt(new bool[] { ba.Get(63), ba.Get(62), ba.Get(61), ba.Get(60) }));
        }

        /// <summary>
        /// Uses the same pattern for the traction control word and needs at least 64 bits, though
        /// the assignments below stop at bit 27. The non-generic TryParseEnum calls receive the
        /// property's current value as their second argument. C# infers the enum type from that
        /// argument, so no type argument is written.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 64) { throw new InvalidOperationException("Buffer de tamanho inválido."); }
            Ajuste.Config.TractionCtrlFlags.Enabled = ba[0];
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = Extensions.TryParseEnum
                (BitMisc.BitsToInt(new bool[] { ba[3], ba[2], ba[1] }), Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = ba[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = ba[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = ba[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = ba[7];
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = Extensions.TryParseEnum
                (BitMisc.BitsToInt(new bool[] { ba[9], ba[8] }), Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            // Selection_Mode spans bits 10 to 12, and Control_Mode below spans bits 21 to 23; both
            // are listed from the highest bit down.
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = Extensions.TryParseEnum
                (BitMisc.BitsToInt(new bool[] { ba[12], ba[11], ba[10] }), Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = ba[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = ba[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = ba[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = ba[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = ba[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = ba[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = ba[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = ba[20];
            Ajuste.Config.TractionCtrlFlags.Control_Mode = Extensions.TryParseEnum
                (BitMisc.BitsToInt(new bool[] { ba[23], ba[22], ba[21] }), Ajuste.Config.TractionCtrlFlags.Control_Mode);
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = ba[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = ba[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = ba[26];
            Ajuste.Config.TractionCtrlFlags.Output_Inv = ba[27];
        }

        /// <summary>
        /// Writes into the GenericOutputFlagsType object the caller passes in rather than into
        /// Ajuste.Config, so one routine serves any generic output. It needs at least 16 bits and
        /// reads bits 0 to 11 as an enable bit, three three-bit enums and two inversion bits.
        /// </summary>
        private void GenericOutput_SetData(FlagsType.GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }
            genericOutput.Enabled = ba[0];
            genericOutput.ActivationMode = Extensions.TryParseEnum
                (BitMisc.BitsToInt(new bool[] { ba[3], ba[2], ba[1] }), genericOutput.ActivationMode);
            genericOutput.InputSource = Extensions.TryParseEnum
                (BitMisc.BitsToInt(new bool[] { ba[6], ba[5], ba[4] }), genericOutput.InputSource);
            genericOutput.InputInverted = ba[7];
            genericOutput.OutputMode = Extensions.TryParseEnum
                (BitMisc.BitsToInt(new bool[] { ba[10], ba[9], ba[8] }), genericOutput.OutputMode);
            genericOutput.OutputInverted = ba[11];
        }

        /// <summary>
        /// Reads a stage block in sequence. The index starts at 0, and each SubArrayFromRefIdx or
        /// ToShort call moves it forward, so the statement order is the buffer layout. Swapping two
        /// lines would shift every later field. A flags slice of length 2 comes first, then the two
        /// RPM values unscaled, then eight values scaled by 0.01.
        /// </summary>
        private void MechFuelStage_SetData(MechFuel.MechFuelStage mechFuelStage, ByteArray buffer)
        {
            int index = 0;
            MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref index, 2));
            mechFuelStage.RPM_Lo = buffer.ToShort(ref index);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref index);
            // These are hundredths, so a raw 1250 becomes 12.5.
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
        /// Requires 16 bits but reads only bits 0 to 2.
        /// </summary>
        private void MechFuelStageFlags_SetData(MechFuel.MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }
            mechFuelStageFlags.Enabled = ba[0];
            mechFuelStageFlags.Output_Inv = ba[1];
            mechFuelStageFlags.Transbrake_On = ba[2];
        }

        /// <summary>
        /// Follows the same sequential layout as the mech fuel stage. A flags slice of length 2
        /// comes first, then the output frequency unscaled, three duty values in tenths and three
        /// gains in thousandths.
        /// </summary>
        private void VVTI_SetData(VVTI.VVTISettings vvti, ByteArray buffer)
        {
            int index = 0;
            VVTIFlags_SetData(vvti.VVTIFlags,
                buffer.SubArrayFromRefIdx(ref index, 2));
            vvti.Output_Freq = buffer.ToShort(ref index);
            // These are tenths, so a raw 455 gives a duty of 45.5.
            vvti.Duty_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            vvti.Duty_Max = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            vvti.Duty_Base = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            // These are thousandths, so a raw 1500 gives a gain of 1.5.
            vvti.P_Gain = buffer.ToShort(ref index) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref index) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref index) * 0.001;
        }

        /// <summary>
        /// Sensor_Type takes bits 2 and 1, and Output_Inv is bit 3.
        /// </summary>
        private void VVTIFlags_SetData(VVTI.VVTIFlagsType vvtiFlags, ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }
            vvtiFlags.Enabled = ba[0];
            vvtiFlags.Sensor_Type = Extensions.TryParseEnum<VVTI.VVTIFlagsType.VVTISensorTypeEnum>(
                BitMisc.BitsToInt(new bool[] { ba.Get(2), ba.Get(1) }));
            vvtiFlags.Output_Inv = ba[3];
            // The bit array here has one element, so BitsToInt sees only bit 4.
            vvtiFlags.Actuator_Mode = Extensions.TryParseEnum<VVTI.VVTIFlagsType.VVTIActuatorModeEnum>
                (BitMisc.BitsToInt(new bool[] { ba.Get(4) }));
        }

        /// <summary>
        /// Rebuilds the table. Clear runs first, so the Add calls for keys 0 up to
        /// CAMSYNCSETUPTABLECAPACITY minus one start from an empty table instead of joining entries
        /// from an earlier load. Each entry takes two ToUShort reads, start then end, each divided
        /// by 10.0. For example, raw values 125 and 180 give 12.5 and 18.0.
        /// </summary>
        private void CamSyncTeethTable_SetData(CamSyncSetupTable camSyncTeethTable, ByteArray buffer)
        {
            int index = 0;
            camSyncTeethTable.Table.Clear();
            for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; i++)
            {
                CamSyncSetupItem item = new CamSyncSetupItem();
                item.TeethStart = Convert.ToDouble(buffer.ToUShort(ref index)) / 10.0;
                item.TeethEnd = Convert.ToDouble(buffer.ToUShort(ref index)) / 10.0;
                camSyncTeethTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Sequential like the other structured blocks: a flags slice of length 2, sensor position
        /// in tenths, the window unscaled and teeth tolerance in tenths. A slice of length 32 then
        /// goes to CamSyncTeethTable_SetData, which starts reading that slice at its own index 0.
        /// </summary>
        private void CamSensor_SetData(CamSensor.CamSensorSettings camSensor, ByteArray buffer)
        {
            int index = 0;
            CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref index, 2));
            camSensor.Sensor_Position = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            // This value is converted to double without scaling, unlike the fields on either side.
            camSensor.Sensor_Window = Convert.ToDouble(buffer.ToShort(ref index));
            camSensor.Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref index, 32));
        }

        /// <summary>
        /// Bit 0 is cast directly to the border enum as 0 or 1. Bits 1–2 and 3–4 each form a
        /// two-bit enum, passed higher bit first.
        /// </summary>
        private void CamSensorFlags_SetData(CamSensor.CamSensorFlagsType camSensorFlags, ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }
            camSensorFlags.CamSensor_Border = (CamSensor.CamSensorFlagsType.CamSensorBorderEnum)(ba.Get(0) ? 1 : 0);
            camSensorFlags.CamSensor_Mode = Extensions.TryParseEnum<CamSensor.CamSensorFlagsType.CamSensorModeEnum>(
                BitMisc.BitsToInt(new bool[] { ba.Get(2), ba.Get(1) }));
            camSensorFlags.CamSensor_DecoderBorder = Extensions.TryParseEnum<CamSensor.CamSensorFlagsType.CamSensorDecoderBorderEnum>(
                BitMisc.BitsToInt(new bool[] { ba.Get(4), ba.Get(3) }));
        }
    }
}
