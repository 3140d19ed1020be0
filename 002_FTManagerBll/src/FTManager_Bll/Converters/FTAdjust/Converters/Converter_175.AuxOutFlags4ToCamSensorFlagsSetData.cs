/*
 * Decodes raw byte blocks from the firmware configuration into settings objects, either
 * Ajuste.Config or objects passed in by the caller. Flag blocks are turned into a bit array,
 * checked for minimum length, and each bit or small group of bits is copied into a boolean or enum
 * property. Composite blocks (mechanical fuel stage, VVTI, cam sensor) first hand a 2-byte slice
 * to their flag decoder, then read scaled 16-bit values in sequence through one running index.
 * None of the methods return anything; their only output is the properties they set.
 */
using System;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.Util;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Converte a versão 1.75 do Firmware
    /// </summary>
    public partial class Converter_175 : IConverter
    {

        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags4 from a block of at least 64 bits, and uses every bit
        /// from 0 to 63.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            var b = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The length check runs before any assignment, so a short buffer throws and leaves the
            // existing AuxOutFlags4 values unchanged.
            if (b.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Multi-bit fields list the higher-indexed bit first in the array given to BitsToInt;
            // here bits 1 and 0 form the 2-bit fast protection mode.
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = Extensions.TryParseEnum<InjLambdaFastProtModeEnum>(BitMisc.BitsToInt(new bool[] { b.Get(1), b.Get(0) }));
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
            // Single bits that map to two-valued enums are chosen directly: a set bit 17 gives ON,
            // a clear one gives OFF.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = b[17] ? Burnout_Initialization_ModeEnum.ON : Burnout_Initialization_ModeEnum.OFF;
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = b[18];
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = b[19];
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = b[20];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = b[21];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = b[22];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = b[23];
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = Extensions.TryParseEnum<GearDetectionAnlModeEnum>(BitMisc.BitsToInt(new bool[] { b.Get(25), b.Get(24) }));
            Ajuste.Config.AuxOutFlags4.FlexFuel_En = b[26];
            Ajuste.Config.AuxOutFlags4.MechFuel_En = b[27];
            Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = Extensions.TryParseEnum<MechFuel_StartModeEnum>(BitMisc.BitsToInt(new bool[] { b.Get(29), b.Get(28) }));
            Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = b[30];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = b[31];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = b[32];
            Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = b[33];
            Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = b[34];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = b[35];
            Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = b[36];
            // This is the only 3-bit field in the block, built from bits 39, 38 and 37.
            Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = Extensions.TryParseEnum<BOOST_NITRO_ModeEnum>(BitMisc.BitsToInt(new bool[] { b.Get(39), b.Get(38), b.Get(37) }));
            Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = b[40];
            Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = b[41] ? BOOST_NITRO_SinalSaidaEnum.Invertida : BOOST_NITRO_SinalSaidaEnum.Normal;
            Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = b[42];
            Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = Extensions.TryParseEnum<NitroSwitchModeEnum>(BitMisc.BitsToInt(new bool[] { b.Get(44), b.Get(43) }));
            Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = b[45];
            Ajuste.Config.AuxOutFlags4.FlyWheel_En = b[46];
            Ajuste.Config.AuxOutFlags4.ComVar_En = b[47];
            Ajuste.Config.AuxOutFlags4.VVTI_En = b[48];
            Ajuste.Config.AuxOutFlags4.Blip_En = b[49];
            Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = b[50];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = Extensions.TryParseEnum<GearChangeOutDurationModeEnum>(BitMisc.BitsToInt(new bool[] { b.Get(52), b.Get(51) }));
            Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = Extensions.TryParseEnum<CamSensorDecoderEdgeEnum>(BitMisc.BitsToInt(new bool[] { b.Get(54), b.Get(53) }));
            // From bit 55 on, the code reads with b.Get instead of the indexer, but the bit
            // positions continue in the same sequence.
            Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = b.Get(55) ? DriveshaftResolutionEnum.High : DriveshaftResolutionEnum.Low;
            Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = b.Get(56);
            Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = b.Get(57);
            Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = b.Get(58);
            Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = b.Get(59);
            // The widest field here takes four bits, 60 down to 61, listed from bit 63 to bit 60,
            // and uses up the last bits of the 64-bit block.
            Ajuste.Config.AuxOutFlags4.GearDetectionMode_New = Extensions.TryParseEnum<GearDetectionModeEnum>(BitMisc.BitsToInt(new bool[] { b.Get(63), b.Get(62), b.Get(61), b.Get(60) }));
        }

        /// <summary>
        /// Fills Ajuste.Config.TractionCtrlFlags. It requires 64 bits but reads only bits 0 to 30.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            var b = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (b.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.TractionCtrlFlags.Enabled = b[0];
            // Unlike the AuxOutFlags4 enum reads, each enum parse here also passes the property's
            // current value as a second argument to TryParseEnum.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = Extensions.TryParseEnum<TractionCtrlFlagsType.ACT_ActivationModeEnum>(BitMisc.BitsToInt(new bool[] { b[3], b[2], b[1] }), Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = b[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = b[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = b[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = b[7];
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = Extensions.TryParseEnum<TractionCtrlFlagsType.ACT_InitializationModeEnum>(BitMisc.BitsToInt(new bool[] { b[9], b[8] }), Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = Extensions.TryParseEnum<TractionCtrlFlagsType.ACT_SelectionModeEnum>(BitMisc.BitsToInt(new bool[] { b[12], b[11], b[10] }), Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = b[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = b[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = b[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = b[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = b[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = b[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = b[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = b[20];
            // Bits 21 to 23 select the control mode, and the three actuator bits that follow
            // (retard, cut, ETC) are separate booleans, so more than one can be set at once.
            Ajuste.Config.TractionCtrlFlags.Control_Mode = Extensions.TryParseEnum<TractionCtrlFlagsType.ACT_ControlModeEnum>(BitMisc.BitsToInt(new bool[] { b[23], b[22], b[21] }), Ajuste.Config.TractionCtrlFlags.Control_Mode);
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = b[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = b[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = b[26];
            Ajuste.Config.TractionCtrlFlags.Output_Inv = b[27];
            Ajuste.Config.TractionCtrlFlags.BoostController1_EN = b[28];
            Ajuste.Config.TractionCtrlFlags.BoostController2_EN = b[29];
            // Bit 30 is the last one decoded; bits 31 to 63 of the required 64 are not read.
            Ajuste.Config.TractionCtrlFlags.eGate_EN = b[30];
        }

        /// <summary>
        /// Decodes the flags of one generic output into the object passed in, so the same routine
        /// can serve any number of outputs.
        /// </summary>
        private void GenericOutput_SetData(GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            var b = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Only 16 bits are required, and only bits 0 to 11 are read: enable, two 3-bit enums
            // with an invert bit after each, then the output invert bit.
            if (b.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            genericOutput.Enabled = b[0];
            // As in the traction flags, the current ActivationMode is passed as the second
            // TryParseEnum argument.
            genericOutput.ActivationMode = Extensions.TryParseEnum<GenericOutputFlagsType.GenOut_ActivationModeEnum>(BitMisc.BitsToInt(new bool[] { b[3], b[2], b[1] }), genericOutput.ActivationMode);
            genericOutput.InputSource = Extensions.TryParseEnum<GenericOutputFlagsType.GenOut_InputSourceEnum>(BitMisc.BitsToInt(new bool[] { b[6], b[5], b[4] }), genericOutput.InputSource);
            genericOutput.InputInverted = b[7];
            genericOutput.OutputMode = Extensions.TryParseEnum<GenericOutputFlagsType.GenOut_OutputModeEnum>(BitMisc.BitsToInt(new bool[] { b[10], b[9], b[8] }), genericOutput.OutputMode);
            genericOutput.OutputInverted = b[11];
        }

        /// <summary>
        /// Reads a stage laid out as a 2-byte flag word followed by ten 16-bit values, in the order
        /// assigned below.
        /// </summary>
        private void MechFuelStage_SetData(MechFuelStage mechFuelStage, ByteArray buffer)
        {
            // idx is passed by ref to every read, so each read starts where the previous one
            // stopped; reordering these lines would shift every later field.
            int idx = 0;

            // The flags take the first two bytes, and the shorts that follow begin after them.
            MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref idx, 2));
            // RPM limits are stored unscaled.
            mechFuelStage.RPM_Lo = buffer.ToShort(ref idx);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref idx);
            // Angle and time values are hundredths: a raw 1250 becomes 12.5.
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
        /// Needs 16 bits but uses only bits 0 to 2 for enable, output invert and transbrake.
        /// </summary>
        private void MechFuelStageFlags_SetData(MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer)
        {
            var b = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (b.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            mechFuelStageFlags.Enabled = b[0];
            mechFuelStageFlags.Output_Inv = b[1];
            mechFuelStageFlags.Transbrake_On = b[2];
        }

        /// <summary>
        /// Uses the same layout pattern as the fuel stage: a 2-byte flag word, then seven 16-bit
        /// values read in sequence through idx.
        /// </summary>
        private void VVTI_SetData(VVTISettings vvti, ByteArray buffer)
        {
            int idx = 0;

            VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref idx, 2));
            // The frequency is taken as read, with no scaling.
            vvti.Output_Freq = buffer.ToShort(ref idx);
            // Duty values are tenths: a raw 455 becomes 45.5.
            vvti.Duty_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            vvti.Duty_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            vvti.Duty_Base = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            // PID gains are thousandths: a raw 1500 becomes 1.5.
            vvti.P_Gain = buffer.ToShort(ref idx) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref idx) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref idx) * 0.001;
        }

        /// <summary>
        /// Decodes bits 0 to 4 of a 16-bit VVTI flag word into the object passed in.
        /// </summary>
        private void VVTIFlags_SetData(VVTIFlagsType vvtiFlags, ByteArray buffer)
        {
            var b = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (b.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            vvtiFlags.Enabled = b[0];
            // Sensor type is a 2-bit field made from bits 2 and 1.
            vvtiFlags.Sensor_Type = Extensions.TryParseEnum<VVTIFlagsType.VVTISensorTypeEnum>(BitMisc.BitsToInt(new bool[] { b.Get(2), b.Get(1) }));
            vvtiFlags.Output_Inv = b[3];
            // Actuator mode comes from a single bit, still passed through BitsToInt and
            // TryParseEnum so that the result is the enum type.
            vvtiFlags.Actuator_Mode = Extensions.TryParseEnum<VVTIFlagsType.VVTIActuatorModeEnum>(BitMisc.BitsToInt(new bool[] { b.Get(4) }));
        }

        /// <summary>
        /// Rebuilds the table from consecutive pairs of unsigned 16-bit values, one pair per entry.
        /// </summary>
        private void CamSyncTeethTable_SetData(CamSyncSetupTable camSyncTeethTable, ByteArray buffer)
        {
            int idx = 0;

            // Clearing first matters because entries are added by index key; without it, loading
            // again would add keys 0 and up that already exist.
            camSyncTeethTable.Table.Clear();

            // The entry count is fixed by CAMSYNCSETUPTABLECAPACITY, not taken from the buffer
            // length, so the buffer must hold that many 4-byte pairs.
            for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; i++)
            {
                var item = new CamSyncSetupItem();
                // Tooth positions are tenths: a raw 125 becomes 12.5, and being unsigned they
                // cannot come out negative.
                item.TeethStart = Convert.ToDouble(buffer.ToUShort(ref idx)) / 10.0;
                item.TeethEnd = Convert.ToDouble(buffer.ToUShort(ref idx)) / 10.0;
                camSyncTeethTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Reads a 2-byte flag word, three 16-bit settings and then a 32-byte slice for the sync
        /// teeth table.
        /// </summary>
        private void CamSensor_SetData(CamSensorSettings camSensor, ByteArray buffer)
        {
            int idx = 0;

            CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref idx, 2));
            // Position and tolerance are tenths, while the window is used as read; for example, a
            // raw 3600 position becomes 360.0.
            camSensor.Sensor_Position = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            camSensor.Sensor_Window = Convert.ToDouble(buffer.ToShort(ref idx));
            camSensor.Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            // This 32-byte slice is everything CamSyncTeethTable_SetData can read, so
            // CAMSYNCSETUPTABLECAPACITY pairs of ushort must fit in it.
            CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref idx, 32));
        }

        /// <summary>
        /// Decodes bits 0 to 4 of the cam sensor flag word; the remaining bits of the required 16
        /// are not read.
        /// </summary>
        private void CamSensorFlags_SetData(CamSensorFlagsType camSensorFlags, ByteArray buffer)
        {
            var b = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (b.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // A set bit 0 selects Descida and a clear one selects Subida.
            camSensorFlags.CamSensor_Border = b.Get(0) ? CamSensorFlagsType.CamSensorBorderEnum.Descida : CamSensorFlagsType.CamSensorBorderEnum.Subida;
            // Mode and decoder border are 2-bit fields, taken from bits 2 and 1 and from bits 4
            // and 3.
            camSensorFlags.CamSensor_Mode = Extensions.TryParseEnum<CamSensorFlagsType.CamSensorModeEnum>(BitMisc.BitsToInt(new bool[] { b.Get(2), b.Get(1) }));
            camSensorFlags.CamSensor_DecoderBorder = Extensions.TryParseEnum<CamSensorFlagsType.CamSensorDecoderBorderEnum>(BitMisc.BitsToInt(new bool[] { b.Get(4), b.Get(3) }));
        }
    }
}
