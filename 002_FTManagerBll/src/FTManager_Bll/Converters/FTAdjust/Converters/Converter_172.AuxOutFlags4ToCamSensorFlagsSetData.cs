/*
 * Decodes packed binary configuration blocks into the settings objects under Ajuste.Config and
 * into the objects passed in. Each flags method turns its byte buffer into a bit array with
 * BitMisc.ToReverseBitArray, checks a minimum bit count, then copies single bits into booleans and
 * groups of bits, through BitMisc.BitsToInt, into enum values. The composite methods for
 * mechanical fuel stages, VVTI and the cam sensor share one index variable, passed by reference,
 * across every read of their buffer. They hand the first two bytes to the matching flags method
 * and then read 16-bit values in a fixed order and scale them, so the order of the reads decides
 * which bytes land in which field.
 */
using System;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.TractionCtrlFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type;
using static FTManager_Bll.FTAdjust.Configuration.VVTI.VVTIFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.CamSensor.CamSensorFlagsType;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.GenericOutputFlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_172 : IConverter
    {

        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags4 from a 64-bit flag block, writing every bit from 0 to
        /// 63 to some property.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            var buf = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Requiring at least 64 bits guarantees that every index read below, up to 63, exists;
            // any bits past 63 are ignored.
            if (buf.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            // Two-bit fields pass the higher bit index first, here bit 1 then bit 0, and that
            // ordering is repeated for every multi-bit field in this file.
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = BitMisc.BitsToInt(new bool[] { buf.Get(1), buf.Get(0) }).TryParseEnum<InjLambdaFastProtModeEnum>();
            Ajuste.Config.AuxOutFlags4.GPS_En = buf[2];
            Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = buf[3];
            Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = buf[4];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_En = buf[5];
            Ajuste.Config.AuxOutFlags4.GPSSpeed_En = buf[6];
            Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = buf[7];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = buf[8];
            Ajuste.Config.AuxOutFlags4.Idle_Speed_En = buf[9];
            Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv = buf[10];
            Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv = buf[11];
            Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv = buf[12];
            Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv = buf[13];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En = buf[14];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En = buf[15];
            Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN = buf[16];
            // A single bit is cast straight to the enum, giving 0 when clear and 1 when set,
            // without passing through TryParseEnum.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = (Burnout_Initialization_ModeEnum)(buf[17] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = buf[18];
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = buf[19];
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = buf[20];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = buf[21];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = buf[22];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = buf[23];
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = BitMisc.BitsToInt(new bool[] { buf.Get(25), buf.Get(24) }).TryParseEnum<GearDetectionAnlModeEnum>();
            Ajuste.Config.AuxOutFlags4.FlexFuel_En = buf[26];
            Ajuste.Config.AuxOutFlags4.MechFuel_En = buf[27];
            Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = BitMisc.BitsToInt(new bool[] { buf.Get(29), buf.Get(28) }).TryParseEnum<MechFuel_StartModeEnum>();
            Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = buf[30];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = buf[31];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = buf[32];
            Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = buf[33];
            Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = buf[34];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = buf[35];
            Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = buf[36];
            // This mode spans three bits, listed as 39, 38, 37.
            Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = BitMisc.BitsToInt(new bool[] { buf.Get(39), buf.Get(38), buf.Get(37) }).TryParseEnum<BOOST_NITRO_ModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = buf[40];
            Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = (BOOST_NITRO_SinalSaidaEnum)(buf[41] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = buf[42];
            Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = BitMisc.BitsToInt(new bool[] { buf.Get(44), buf.Get(43) }).TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = buf[45];
            Ajuste.Config.AuxOutFlags4.FlyWheel_En = buf[46];
            Ajuste.Config.AuxOutFlags4.ComVar_En = buf[47];
            Ajuste.Config.AuxOutFlags4.VVTI_En = buf[48];
            Ajuste.Config.AuxOutFlags4.Blip_En = buf[49];
            Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = buf[50];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = BitMisc.BitsToInt(new bool[] { buf.Get(52), buf.Get(51) }).TryParseEnum<AuxOutFlags2Type.GearChangeOutDurationModeEnum>();
            Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = BitMisc.BitsToInt(new bool[] { buf.Get(54), buf.Get(53) }).TryParseEnum<CamSensorDecoderEdgeEnum>();
            Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = (DriveshaftResolutionEnum)(buf.Get(55) ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = buf.Get(56);
            Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = buf.Get(57);
            Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = buf.Get(58);
            Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = buf.Get(59);
            // The gear detection mode uses the top four bits, 63 down to 60, the widest field in
            // this block.
            Ajuste.Config.AuxOutFlags4.GearDetectionMode_New = BitMisc.BitsToInt(new bool[] { buf.Get(63), buf.Get(62), buf.Get(61), buf.Get(60) }).TryParseEnum<GearDetectionModeEnum>();
        }

        /// <summary>
        /// Fills Ajuste.Config.TractionCtrlFlags; the check demands 64 bits, but only bits 0 to 27
        /// are read.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            var buf = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (buf.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.TractionCtrlFlags.Enabled = buf[0];
            // Unlike AuxOutFlags4_SetData, each enum parse here also passes the property's current
            // value to TryParseEnum.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = BitMisc.BitsToInt(new bool[] { buf[3], buf[2], buf[1] }).TryParseEnum<ACT_ActivationModeEnum>(
                    Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = buf[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = buf[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = buf[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = buf[7];
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = BitMisc.BitsToInt(new bool[] { buf[9], buf[8] }).TryParseEnum<ACT_InitializationModeEnum>(
                    Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = BitMisc.BitsToInt(new bool[] { buf[12], buf[11], buf[10] }).TryParseEnum<ACT_SelectionModeEnum>(
                    Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = buf[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = buf[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = buf[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = buf[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = buf[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = buf[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = buf[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = buf[20];
            Ajuste.Config.TractionCtrlFlags.Control_Mode = BitMisc.BitsToInt(new bool[] { buf[23], buf[22], buf[21] }).TryParseEnum<ACT_ControlModeEnum>(
                    Ajuste.Config.TractionCtrlFlags.Control_Mode);
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = buf[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = buf[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = buf[26];
            Ajuste.Config.TractionCtrlFlags.Output_Inv = buf[27];
        }

        /// <summary>
        /// Decodes one generic output's flags into the object it is given, so the same routine
        /// serves any GenericOutputFlagsType instance; bits 0 to 11 of the required 16 are used.
        /// </summary>
        private void GenericOutput_SetData(GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            var buf = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (buf.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            genericOutput.Enabled = buf[0];
            // Activation mode, input source and output mode are each three-bit fields at bits 1–3,
            // 4–6 and 8–10, with the inversion flags at bits 7 and 11 between them.
            genericOutput.ActivationMode = BitMisc.BitsToInt(new bool[] { buf[3], buf[2], buf[1] }).TryParseEnum<GenOut_ActivationModeEnum>(
                    genericOutput.ActivationMode);
            genericOutput.InputSource = BitMisc.BitsToInt(new bool[] { buf[6], buf[5], buf[4] }).TryParseEnum<GenOut_InputSourceEnum>(
                    genericOutput.InputSource);
            genericOutput.InputInverted = buf[7];
            genericOutput.OutputMode = BitMisc.BitsToInt(new bool[] { buf[10], buf[9], buf[8] }).TryParseEnum<GenOut_OutputModeEnum>(
                    genericOutput.OutputMode);
            genericOutput.OutputInverted = buf[11];
        }

        /// <summary>
        /// Decodes one mechanical fuel stage: two flag bytes, then ten 16-bit values read in order
        /// through the shared index.
        /// </summary>
        private void MechFuelStage_SetData(MechFuelStage mechFuelStage, ByteArray buffer)
        {

            // The index starts at the beginning of this buffer and advances with each read, so
            // reordering these lines would shift every later field.
            int index = 0;
            MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref index, 2));
            // RPM limits are stored as plain integers with no scaling.
            mechFuelStage.RPM_Lo = buffer.ToShort(ref index);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref index);
            // The timing values are stored in hundredths, so a raw 1234 becomes 12.34 and a raw
            // -50 becomes -0.5.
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
        /// Needs two bytes (16 bits) but only reads bits 0 to 2.
        /// </summary>
        private void MechFuelStageFlags_SetData(MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer)
        {

            var buf = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (buf.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            mechFuelStageFlags.Enabled = buf[0];
            mechFuelStageFlags.Output_Inv = buf[1];
            mechFuelStageFlags.Transbrake_On = buf[2];

        }

        /// <summary>
        /// Decodes the VVTI block: two flag bytes, the output frequency unscaled, three duty values
        /// in tenths, then three gains in thousandths.
        /// </summary>
        private void VVTI_SetData(VVTISettings vvti, ByteArray buffer)
        {

            int index = 0;
            VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref index, 2));
            vvti.Output_Freq = buffer.ToShort(ref index);
            // Duty values are in tenths: a raw 455 becomes 45.5.
            vvti.Duty_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            vvti.Duty_Max = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            vvti.Duty_Base = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            // Gains are in thousandths: a raw 250 becomes 0.25, and because the value is a signed
            // short, a raw -100 becomes -0.1.
            vvti.P_Gain = buffer.ToShort(ref index) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref index) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref index) * 0.001;

        }

        /// <summary>
        /// Decodes the VVTI flag word; of the 16 bits required, bits 0 to 4 are read.
        /// </summary>
        private void VVTIFlags_SetData(VVTIFlagsType vvtiFlags, ByteArray buffer)
        {

            var buf = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (buf.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            vvtiFlags.Enabled = buf[0];
            vvtiFlags.Sensor_Type = BitMisc.BitsToInt(new bool[] { buf.Get(2), buf.Get(1) }).TryParseEnum<VVTISensorTypeEnum>();
            vvtiFlags.Output_Inv = buf[3];
            // The actuator mode is a one-element bit array, so only bit 4 feeds TryParseEnum.
            vvtiFlags.Actuator_Mode = BitMisc.BitsToInt(new bool[] { buf.Get(4) }).TryParseEnum<VVTIActuatorModeEnum>();

        }

        /// <summary>
        /// Rebuilds the cam sync tooth table from consecutive unsigned 16-bit pairs, one start/end
        /// pair per table position.
        /// </summary>
        private void CamSyncTeethTable_SetData(CamSyncSetupTable camSyncTeethTable, ByteArray buffer)
        {

            int index = 0;
            // Clearing first means the table holds only the entries rebuilt from this buffer,
            // keyed by their position i.
            camSyncTeethTable.Table.Clear();
            for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; i++)
            {
                CamSyncSetupItem camSyncTeethTableItem = new CamSyncSetupItem();
                // Tooth positions are unsigned tenths: a raw 1205 becomes 120.5, and negative
                // values cannot occur.
                camSyncTeethTableItem.TeethStart = Convert.ToDouble(buffer.ToUShort(ref index)) / 10.0;
                camSyncTeethTableItem.TeethEnd = Convert.ToDouble(buffer.ToUShort(ref index)) / 10.0;
                camSyncTeethTable.Table.Add(i, camSyncTeethTableItem);
            }
        }

        /// <summary>
        /// Decodes the cam sensor block in this order: two flag bytes, position, window, tolerance,
        /// then a 32-byte tooth table.
        /// </summary>
        private void CamSensor_SetData(CamSensorSettings camSensor, ByteArray buffer)
        {
            int index = 0;
            CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref index, 2));
            // Position and tolerance are scaled by 0.1, while the window on the next line is taken
            // as read.
            camSensor.Sensor_Position = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            camSensor.Sensor_Window = Convert.ToDouble(buffer.ToShort(ref index));
            camSensor.Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            // The table slice is cut from the same running index after the three scalar reads; at
            // four bytes per item, 32 bytes gives room for eight items.
            CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref index, 32));
        }

        /// <summary>
        /// Decodes the cam sensor flag word from 16 required bits, reading bits 0 to 4.
        /// </summary>
        private void CamSensorFlags_SetData(CamSensorFlagsType camSensorFlags, ByteArray buffer)
        {

            var buf = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (buf.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            // Bit 0 is cast directly to the border enum as 0 or 1; the two-bit mode and decoder
            // border fields follow at bits 1–2 and 3–4.
            camSensorFlags.CamSensor_Border = (CamSensorBorderEnum)(buf.Get(0) ? 1 : 0);
            camSensorFlags.CamSensor_Mode = BitMisc.BitsToInt(new bool[] { buf.Get(2), buf.Get(1) }).TryParseEnum<CamSensorModeEnum>();
            camSensorFlags.CamSensor_DecoderBorder = BitMisc.BitsToInt(new bool[] { buf.Get(4), buf.Get(3) }).TryParseEnum<CamSensorDecoderBorderEnum>();

        }
    }
}
