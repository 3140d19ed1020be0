/*
 * Decodes binary settings blocks from byte buffers into the adjustment configuration, either under
 * Ajuste.Config or into objects passed in. Flag words are turned into a BitArray, and single bits
 * or small runs of bits are copied into boolean and enum properties. Record decoders read a
 * two-byte flag word first, handing it to the matching flag method, then read consecutive 16-bit
 * values and scale them to working units. A running index, passed by ref to each read, fixes the
 * field order, so the byte layout must be read exactly in the order coded. Every flag decoder
 * throws InvalidOperationException when the buffer yields fewer bits than it requires.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_162 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags4 from a 64-bit flag word. Single bits become booleans;
        /// runs of two to four adjacent bits are listed with the highest index first, combined by
        /// BitsToInt and converted by TryParseEnum.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {

            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Bit 63 is the highest bit read below, so a shorter array is rejected before any
            // property is assigned, leaving the settings unchanged.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bits 1 and 0 form one two-bit field; every multi-bit field below follows the same
            // higher-index-first pattern.
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = BitMisc.BitsToInt(new bool[] { bits.Get(1), bits.Get(0) }).TryParseEnum<FlagsType.AuxOutFlags4Type.InjLambdaFastProtModeEnum>();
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
            // A one-bit enum is cast directly: bit 17 set gives enum value 1 and clear gives 0,
            // with no TryParseEnum step.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = (FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum)(bits[17] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = bits[18];
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = bits[19];
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = bits[20];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = bits[21];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = bits[22];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = bits[23];
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = BitMisc.BitsToInt(new bool[] { bits.Get(25), bits.Get(24) }).TryParseEnum<FlagsType.AuxOutFlags4Type.GearDetectionAnlModeEnum>();
            Ajuste.Config.AuxOutFlags4.FlexFuel_En = bits[26];
            Ajuste.Config.AuxOutFlags4.MechFuel_En = bits[27];
            Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = BitMisc.BitsToInt(new bool[] { bits.Get(29), bits.Get(28) }).TryParseEnum<FlagsType.AuxOutFlags4Type.MechFuel_StartModeEnum>();
            Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = bits[30];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = bits[31];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = bits[32];
            Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = bits[33];
            Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = bits[34];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = bits[35];
            Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = bits[36];
            // A three-bit field in bits 37 to 39, decoded with the AuxOutFlagsType enum rather
            // than an AuxOutFlags4Type one.
            Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = BitMisc.BitsToInt(new bool[] { bits.Get(39), bits.Get(38), bits.Get(37) }).TryParseEnum<FlagsType.AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = bits[40];
            Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = (FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bits[41] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = bits[42];
            // Bits 43 and 44 use the AuxOutFlags2Type nitro switch enum, as does the gear change
            // duration field in bits 51 and 52.
            Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = BitMisc.BitsToInt(new bool[] { bits.Get(44), bits.Get(43) }).TryParseEnum<FlagsType.AuxOutFlags2Type.NitroSwitchModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = bits[45];
            Ajuste.Config.AuxOutFlags4.FlyWheel_En = bits[46];
            Ajuste.Config.AuxOutFlags4.ComVar_En = bits[47];
            Ajuste.Config.AuxOutFlags4.VVTI_En = bits[48];
            Ajuste.Config.AuxOutFlags4.Blip_En = bits[49];
            Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = bits[50];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = BitMisc.BitsToInt(new bool[] { bits.Get(52), bits.Get(51) }).TryParseEnum<FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum>();
            Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = BitMisc.BitsToInt(new bool[] { bits.Get(54), bits.Get(53) }).TryParseEnum<FlagsType.AuxOutFlags4Type.CamSensorDecoderEdgeEnum>();
            Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = (FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum)(bits.Get(55) ? 1 : 0);
            // From here the code reads with Get instead of the indexer; on a BitArray both return
            // the same bit.
            Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = bits.Get(56);
            Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = bits.Get(57);
            Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = bits.Get(58);
            Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = bits.Get(59);
            // The last field takes the top four bits, 60 to 63, of the word.
            Ajuste.Config.AuxOutFlags4.GearDetectionMode_New = BitMisc.BitsToInt(new bool[] { bits.Get(63), bits.Get(62), bits.Get(61), bits.Get(60) }).TryParseEnum<FlagsType.AuxOutFlagsType.GearDetectionModeEnum>();
        }

        /// <summary>
        /// Fills Ajuste.Config.TractionCtrlFlags. Only bits 0 to 27 are read, yet the length check
        /// still requires 64 bits.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {

            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.TractionCtrlFlags.Enabled = bits[0];
            // Unlike AuxOutFlags4_SetData, every enum field here also passes the property's
            // current value to TryParseEnum along with the decoded number.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = BitMisc.BitsToInt(new bool[] { bits[3], bits[2], bits[1] }).TryParseEnum<FlagsType.TractionCtrlFlagsType.ACT_ActivationModeEnum>(Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = bits[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = bits[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = bits[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = bits[7];
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = BitMisc.BitsToInt(new bool[] { bits[9], bits[8] }).TryParseEnum<FlagsType.TractionCtrlFlagsType.ACT_InitializationModeEnum>(Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = BitMisc.BitsToInt(new bool[] { bits[12], bits[11], bits[10] }).TryParseEnum<FlagsType.TractionCtrlFlagsType.ACT_SelectionModeEnum>(Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = bits[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = bits[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = bits[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = bits[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = bits[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = bits[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = bits[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = bits[20];
            Ajuste.Config.TractionCtrlFlags.Control_Mode = BitMisc.BitsToInt(new bool[] { bits[23], bits[22], bits[21] }).TryParseEnum<FlagsType.TractionCtrlFlagsType.ACT_ControlModeEnum>(Ajuste.Config.TractionCtrlFlags.Control_Mode);
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = bits[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = bits[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = bits[26];
            Ajuste.Config.TractionCtrlFlags.Output_Inv = bits[27];
        }

        /// <summary>
        /// Decodes a 16-bit generic output flag word into the object passed in, which is changed in
        /// place. Bits 0 to 11 are used: one enable bit, three three-bit enums and two inversion
        /// bits.
        /// </summary>
        private void GenericOutput_SetData(FlagsType.GenericOutputFlagsType genericOutput, ByteArray buffer)
        {

            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            genericOutput.Enabled = bits[0];
            genericOutput.ActivationMode = BitMisc.BitsToInt(new bool[] { bits[3], bits[2], bits[1] }).TryParseEnum<FlagsType.GenericOutputFlagsType.GenOut_ActivationModeEnum>(genericOutput.ActivationMode);
            genericOutput.InputSource = BitMisc.BitsToInt(new bool[] { bits[6], bits[5], bits[4] }).TryParseEnum<FlagsType.GenericOutputFlagsType.GenOut_InputSourceEnum>(genericOutput.InputSource);
            genericOutput.InputInverted = bits[7];
            genericOutput.OutputMode = BitMisc.BitsToInt(new bool[] { bits[10], bits[9], bits[8] }).TryParseEnum<FlagsType.GenericOutputFlagsType.GenOut_OutputModeEnum>(genericOutput.OutputMode);
            genericOutput.OutputInverted = bits[11];
        }

        /// <summary>
        /// Record layout: two flag bytes, then ten 16-bit values in exactly this order, 22 bytes in
        /// total. Since index is passed by ref, each read starts where the previous one ended, and
        /// reordering these lines would shift every later field.
        /// </summary>
        private void MechFuelStage_SetData(MechFuelStage mechFuelStage, ByteArray buffer)
        {

            var index = 0;

            // The first two bytes are cut off as the flag word and decoded in place into the
            // stage's flag object.
            MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref index, 2));
            // Both RPM limits are stored raw, with no scaling.
            mechFuelStage.RPM_Lo = buffer.ToShort(ref index);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref index);

            // All six on/off values are stored in hundredths: a raw 1234 becomes 12.34 and a raw
            // -50 becomes -0.5, because ToShort is signed.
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
        /// Only bits 0 to 2 are read, though the check requires the full two-byte word.
        /// </summary>
        private void MechFuelStageFlags_SetData(MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer)
        {

            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            mechFuelStageFlags.Enabled = bits[0];
            mechFuelStageFlags.Output_Inv = bits[1];
            mechFuelStageFlags.Transbrake_On = bits[2];
        }

        /// <summary>
        /// VVTI record layout: two flag bytes, then seven 16-bit values. The frequency is taken
        /// raw, the three duty values are in tenths and the three gains are in thousandths.
        /// </summary>
        private void VVTI_SetData(VVTISettings vvti, ByteArray buffer)
        {
            var index = 0;

            VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref index, 2));

            vvti.Output_Freq = buffer.ToShort(ref index);
            // A raw 455 gives a duty of 45.5; Duty_Max and Duty_Base use the same tenths scale.
            vvti.Duty_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            vvti.Duty_Max = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            vvti.Duty_Base = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            // A raw 250 gives a gain of 0.25.
            vvti.P_Gain = buffer.ToShort(ref index) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref index) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref index) * 0.001;
        }

        private void VVTIFlags_SetData(VVTIFlagsType vvtiFlags, ByteArray buffer)
        {

            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            vvtiFlags.Enabled = bits[0];
            vvtiFlags.Sensor_Type = BitMisc.BitsToInt(new bool[] { bits.Get(2), bits.Get(1) }).TryParseEnum<VVTIFlagsType.VVTISensorTypeEnum>();
            vvtiFlags.Output_Inv = bits[3];
            // This one-bit field goes through BitsToInt and TryParseEnum, while other one-bit
            // enums in this class are cast directly.
            vvtiFlags.Actuator_Mode = BitMisc.BitsToInt(new bool[] { bits.Get(4) }).TryParseEnum<VVTIFlagsType.VVTIActuatorModeEnum>();

        }

        /// <summary>
        /// Rebuilds the cam sync table from consecutive pairs of unsigned 16-bit values, one pair
        /// per entry, so each entry consumes four bytes of the buffer.
        /// </summary>
        private void CamSyncTeethTable_SetData(CamSyncSetupTable camSyncTeethTable, ByteArray buffer)
        {
            var index = 0;

            // Clearing first means a repeated load starts from an empty table instead of adding
            // keys 0 upward next to earlier entries.
            camSyncTeethTable.Table.Clear();

            for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; i++)
            {
                // Values are read unsigned and divided by ten: a raw 3605 gives 360.5, and raw
                // values above 32767 stay positive.
                var item = new CamSyncSetupItem()
                {
                    TeethStart = Convert.ToDouble(buffer.ToUShort(ref index)) / 10d,
                    TeethEnd = Convert.ToDouble(buffer.ToUShort(ref index)) / 10d,
                };

                camSyncTeethTable.Table.Add(i, item);
            }
        }


        /// <summary>
        /// Cam sensor record layout: two flag bytes, three 16-bit values, then a 32-byte teeth
        /// table, read in that order through the shared index.
        /// </summary>
        private void CamSensor_SetData(FTManager_Bll.FTAdjust.Configuration.CamSensor.CamSensorSettings camSensor, ByteArray buffer)
        {
            var index = 0;
            CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref index, 2));
            camSensor.Sensor_Position = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            // The window is kept unscaled, while the position and the tolerance around it are both
            // in tenths.
            camSensor.Sensor_Window = Convert.ToDouble(buffer.ToShort(ref index));
            camSensor.Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            // A 32-byte slice is taken for the teeth table, which CamSyncTeethTable_SetData reads
            // from offset zero.
            CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref index, 2 * 16));
        }

        private void CamSensorFlags_SetData(CamSensorFlagsType camSensorFlags, ByteArray buffer)
        {

            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bit 0 is cast straight to the border enum, giving 1 when set and 0 when clear; bits
            // 1 and 2 then form the mode.
            camSensorFlags.CamSensor_Border = (CamSensorFlagsType.CamSensorBorderEnum)(bits.Get(0) ? 1 : 0);
            camSensorFlags.CamSensor_Mode = BitMisc.BitsToInt(new bool[] { bits.Get(2), bits.Get(1) }).TryParseEnum<CamSensorFlagsType.CamSensorModeEnum>();
        }
    }
}
