/*
 * Unpacks raw configuration bytes into the Ajuste.Config objects for several features: packed flag
 * words, the mechanical fuel stage, VVTI control, and the cam sensor with its sync teeth table.
 * Each flag method turns its bytes into a bit collection with ToReverseBitArray and rejects it
 * when it holds too few bits. It then copies single bits to booleans, or groups of bits to enums
 * through BitMisc.BitsToInt and TryParseEnum. The structured methods walk their buffer with one
 * index passed by ref: they first hand a two-byte slice to the matching flags method, then read
 * 16-bit values in sequence and scale them to working units.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_173 : IConverter
    {


        /// <summary>
        /// Decodes the AuxOutFlags4 word into Ajuste.Config.AuxOutFlags4, mixing single-bit
        /// switches with two-, three- and four-bit enum fields; every bit from 0 to 63 is assigned
        /// to exactly one setting.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            var bitsData = buffer.ToArray().ToReverseBitArray();

            // The guard runs before any assignment, so a short buffer throws and leaves the config
            // untouched rather than half-updated.
            if (bitsData.Count < 64)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            // Multi-bit fields list their bits with the higher index first (here bit 1, then bit
            // 0); keep that order when adding a field, since BitsToInt receives the bits in array
            // order before TryParseEnum maps the integer onto the enum.
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = BitMisc.BitsToInt(new bool[] { bitsData.Get(1), bitsData.Get(0) }).TryParseEnum<AuxOutFlags4Type.InjLambdaFastProtModeEnum>();
            Ajuste.Config.AuxOutFlags4.GPS_En = bitsData[2];
            Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = bitsData[3];
            Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = bitsData[4];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_En = bitsData[5];
            Ajuste.Config.AuxOutFlags4.GPSSpeed_En = bitsData[6];
            Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = bitsData[7];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = bitsData[8];
            Ajuste.Config.AuxOutFlags4.Idle_Speed_En = bitsData[9];
            Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv = bitsData[10];
            Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv = bitsData[11];
            Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv = bitsData[12];
            Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv = bitsData[13];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En = bitsData[14];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En = bitsData[15];
            Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN = bitsData[16];
            // Bit 17 set selects ON and clear selects OFF, through a plain conditional instead of
            // the enum parser.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = bitsData[17] ? AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON : AuxOutFlags4Type.Burnout_Initialization_ModeEnum.OFF;
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = bitsData[18];
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = bitsData[19];
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = bitsData[20];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = bitsData[21];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = bitsData[22];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = bitsData[23];
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = BitMisc.BitsToInt(new bool[] { bitsData.Get(25), bitsData.Get(24) }).TryParseEnum<AuxOutFlags4Type.GearDetectionAnlModeEnum>();
            Ajuste.Config.AuxOutFlags4.FlexFuel_En = bitsData[26];
            Ajuste.Config.AuxOutFlags4.MechFuel_En = bitsData[27];
            Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = BitMisc.BitsToInt(new bool[] { bitsData.Get(29), bitsData.Get(28) }).TryParseEnum<AuxOutFlags4Type.MechFuel_StartModeEnum>();
            Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = bitsData[30];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = bitsData[31];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = bitsData[32];
            Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = bitsData[33];
            Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = bitsData[34];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = bitsData[35];
            Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = bitsData[36];
            // Takes three bits, 39 down to 37, and reuses the BOOST_NITRO mode enum from
            // AuxOutFlagsType; Nitro2_SwitchMode and GearChangeOut_DurationMode likewise parse
            // into AuxOutFlags2Type enums.
            Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = BitMisc.BitsToInt(new bool[] { bitsData.Get(39), bitsData.Get(38), bitsData.Get(37) }).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = bitsData[40];
            // Set bit 41 means Invertida, clear means Normal.
            Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = bitsData[41] ? AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;
            Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = bitsData[42];
            Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = BitMisc.BitsToInt(new bool[] { bitsData.Get(44), bitsData.Get(43) }).TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = bitsData[45];
            Ajuste.Config.AuxOutFlags4.FlyWheel_En = bitsData[46];
            Ajuste.Config.AuxOutFlags4.ComVar_En = bitsData[47];
            Ajuste.Config.AuxOutFlags4.VVTI_En = bitsData[48];
            Ajuste.Config.AuxOutFlags4.Blip_En = bitsData[49];
            Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = bitsData[50];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = BitMisc.BitsToInt(new bool[] { bitsData.Get(52), bitsData.Get(51) }).TryParseEnum<AuxOutFlags2Type.GearChangeOutDurationModeEnum>();
            Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = BitMisc.BitsToInt(new bool[] { bitsData.Get(54), bitsData.Get(53) }).TryParseEnum<AuxOutFlags4Type.CamSensorDecoderEdgeEnum>();
            // Bit 55 set selects High resolution, clear selects Low.
            Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = bitsData.Get(55) ? AuxOutFlags4Type.DriveshaftResolutionEnum.High : AuxOutFlags4Type.DriveshaftResolutionEnum.Low;
            Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = bitsData.Get(56);
            Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = bitsData.Get(57);
            Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = bitsData.Get(58);
            Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = bitsData.Get(59);
            // The only four-bit field in the word, bits 63 down to 60, so BitsToInt gets four
            // values and the target enum must cover whatever integer they form.
            Ajuste.Config.AuxOutFlags4.GearDetectionMode_New = BitMisc.BitsToInt(new bool[] { bitsData.Get(63), bitsData.Get(62), bitsData.Get(61), bitsData.Get(60) }).TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>();
        }

        /// <summary>
        /// Fills Ajuste.Config.TractionCtrlFlags from a word that must hold at least 64 bits,
        /// though only bits 0 to 27 are read and the rest are ignored.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {

            var bitsData = buffer.ToArray().ToReverseBitArray();

            if (bitsData.Count < 64)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.TractionCtrlFlags.Enabled = bitsData[0];
            // This overload receives the field's current value instead of a generic type argument;
            // the bits again go highest index first: 3, 2, 1.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = BitMisc.BitsToInt(new bool[] { bitsData[3], bitsData[2], bitsData[1] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = bitsData[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = bitsData[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = bitsData[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = bitsData[7];
            // Initialization_Mode uses two bits (9, 8), while Selection_Mode and Control_Mode
            // below use three each (12 to 10 and 23 to 21).
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = BitMisc.BitsToInt(new bool[] { bitsData[9], bitsData[8] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = BitMisc.BitsToInt(new bool[] { bitsData[12], bitsData[11], bitsData[10] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = bitsData[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = bitsData[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = bitsData[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = bitsData[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = bitsData[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = bitsData[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = bitsData[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = bitsData[20];
            Ajuste.Config.TractionCtrlFlags.Control_Mode = BitMisc.BitsToInt(new bool[] { bitsData[23], bitsData[22], bitsData[21] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Control_Mode);
            // Bits 24 to 26 are independent switches, so any combination of the retard, cut and
            // ETC actuators can be enabled together.
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = bitsData[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = bitsData[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = bitsData[26];
            Ajuste.Config.TractionCtrlFlags.Output_Inv = bitsData[27];
        }

        /// <summary>
        /// Writes into the GenericOutputFlagsType it is given rather than a fixed config field, so
        /// one decoder serves any output instance; it needs 16 bits and reads bits 0 to 11.
        /// </summary>
        private void GenericOutput_SetData(GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            var bitsData = buffer.ToArray().ToReverseBitArray();

            if (bitsData.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            genericOutput.Enabled = bitsData[0];
            // Three-bit groups: activation mode in bits 3 to 1, input source in bits 6 to 4 and
            // output mode in bits 10 to 8, each listed highest index first.
            genericOutput.ActivationMode = BitMisc.BitsToInt(new bool[] { bitsData[3], bitsData[2], bitsData[1] }).TryParseEnum(genericOutput.ActivationMode);
            genericOutput.InputSource = BitMisc.BitsToInt(new bool[] { bitsData[6], bitsData[5], bitsData[4] }).TryParseEnum(genericOutput.InputSource);
            genericOutput.InputInverted = bitsData[7];
            genericOutput.OutputMode = BitMisc.BitsToInt(new bool[] { bitsData[10], bitsData[9], bitsData[8] }).TryParseEnum(genericOutput.OutputMode);
            genericOutput.OutputInverted = bitsData[11];
        }

        /// <summary>
        /// Reads a mechanical fuel stage laid out as a two-byte flag word followed by ten 16-bit
        /// values in fixed order: the RPM low and high limits, then on/off pairs for Ign, T1, T2
        /// and T3.
        /// </summary>
        private void MechFuelStage_SetData(MechFuelStage mechFuelStage, ByteArray buffer)
        {
            // The index is passed by ref to every read below, and each read moves it past what it
            // consumed, so reordering these lines would shift every later field.
            var index = 0;

            MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref index, 2));
            // RPM limits are stored raw, with no scaling.
            mechFuelStage.RPM_Lo = buffer.ToShort(ref index);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref index);
            // These values are stored in hundredths: a raw 1234 becomes 12.34.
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
        /// Needs at least 16 bits, but only bits 0 to 2 carry settings: enabled, output inversion
        /// and transbrake.
        /// </summary>
        private void MechFuelStageFlags_SetData(MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer)
        {
            var bitsData = buffer.ToArray().ToReverseBitArray();

            if (bitsData.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            mechFuelStageFlags.Enabled = bitsData[0];
            mechFuelStageFlags.Output_Inv = bitsData[1];
            mechFuelStageFlags.Transbrake_On = bitsData[2];
        }

        /// <summary>
        /// Follows the fuel stage pattern: a two-byte VVTI flag word, then output frequency, three
        /// duty values and three gains, read in that order through the ref index.
        /// </summary>
        private void VVTI_SetData(VVTISettings vvti, ByteArray buffer)
        {
            var index = 0;

            VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref index, 2));
            vvti.Output_Freq = buffer.ToShort(ref index);
            // Duties are stored in tenths, so a raw 455 gives 45.5; Output_Freq above is kept raw.
            vvti.Duty_Min = System.Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            vvti.Duty_Max = System.Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            vvti.Duty_Base = System.Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            // Gains are stored in thousandths, so a raw 1500 gives 1.5; multiplying the short by a
            // double literal already yields a double, so no Convert call is needed.
            vvti.P_Gain = buffer.ToShort(ref index) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref index) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref index) * 0.001;
        }

        /// <summary>
        /// Needs 16 bits. Bit 0 enables the feature, bits 2 and 1 give the sensor type, and bit 3
        /// inverts the output.
        /// </summary>
        private void VVTIFlags_SetData(VVTIFlagsType vvtiFlags, ByteArray buffer)
        {
            var bitsData = buffer.ToArray().ToReverseBitArray();

            if (bitsData.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            vvtiFlags.Enabled = bitsData[0];
            vvtiFlags.Sensor_Type = BitMisc.BitsToInt(new bool[] { bitsData.Get(2), bitsData.Get(1) }).TryParseEnum<VVTIFlagsType.VVTISensorTypeEnum>();
            vvtiFlags.Output_Inv = bitsData[3];
            // Actuator mode is a one-bit field, passed to BitsToInt as a single-element array.
            vvtiFlags.Actuator_Mode = BitMisc.BitsToInt(new bool[] { bitsData.Get(4) }).TryParseEnum<VVTIFlagsType.VVTIActuatorModeEnum>();
        }

        /// <summary>
        /// Rebuilds the table from scratch by adding CAMSYNCSETUPTABLECAPACITY entries keyed from 0
        /// upward; each entry is two unsigned 16-bit values for the start and end tooth.
        /// </summary>
        private void CamSyncTeethTable_SetData(CamSyncSetupTable camSyncTeethTable, ByteArray buffer)
        {
            var ind = 0;

            // Clearing first ensures entries from an earlier load never remain, and the loop's
            // keys are added to an empty table.
            camSyncTeethTable.Table.Clear();

            for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; i++)
            {
                var item = new CamSyncSetupItem();
                // Tooth positions are read unsigned and stored in tenths: a raw 125 becomes 12.5.
                item.TeethStart = System.Convert.ToDouble(buffer.ToUShort(ref ind)) / 10;
                item.TeethEnd = System.Convert.ToDouble(buffer.ToUShort(ref ind)) / 10;

                camSyncTeethTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// Cam sensor block: a two-byte flag word, three 16-bit settings, then a 32-byte slice for
        /// the teeth table, all read through one advancing index.
        /// </summary>
        private void CamSensor_SetData(CamSensorSettings camSensor, ByteArray buffer)
        {
            var ind = 0;

            CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref ind, 2));
            camSensor.Sensor_Position = System.Convert.ToDouble(buffer.ToShort(ref ind)) * 0.1;
            // Sensor_Window is converted without scaling, while position and tolerance are in
            // tenths (a raw 300 gives 30.0).
            camSensor.Sensor_Window = System.Convert.ToDouble(buffer.ToShort(ref ind));
            camSensor.Teeth_Tolerance = System.Convert.ToDouble(buffer.ToShort(ref ind)) * 0.1;
            // The teeth table decoder gets its own 32-byte slice and starts its own index at 0, so
            // its offsets are relative to that slice.
            CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref ind, 32));
        }

        /// <summary>
        /// Decodes the cam sensor flag word; it needs 16 bits and reads bits 0 to 4.
        /// </summary>
        private void CamSensorFlags_SetData(CamSensorFlagsType camSensorFlags, ByteArray buffer)
        {
            var bitsData = buffer.ToArray().ToReverseBitArray();

            if (bitsData.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            // Bit 0 set selects Descida, clear selects Subida.
            camSensorFlags.CamSensor_Border = bitsData.Get(0) ? CamSensorFlagsType.CamSensorBorderEnum.Descida : CamSensorFlagsType.CamSensorBorderEnum.Subida;
            camSensorFlags.CamSensor_Mode = BitMisc.BitsToInt(new bool[] { bitsData.Get(2), bitsData.Get(1) }).TryParseEnum<CamSensorFlagsType.CamSensorModeEnum>();
            camSensorFlags.CamSensor_DecoderBorder =  BitMisc.BitsToInt(new bool[] { bitsData.Get(4), bitsData.Get(3) }).TryParseEnum<CamSensorFlagsType.CamSensorDecoderBorderEnum>();
        }
    }
}
