/*
 * Decodes raw configuration buffers into the adjustment's configuration objects, assigning each
 * decoded value onto an existing target. Flag blocks are turned into a bit array by
 * BitMisc.ToReverseBitArray and checked against a minimum bit count; single bits become booleans,
 * and groups of bits are passed to BitMisc.BitsToInt with the higher index first, then converted
 * to an enum. Composite blocks (mechanical fuel stage, VVTI, cam sensor) walk one shared cursor
 * through the buffer, so their fields must be read in the exact order they are laid out. Nested
 * flag blocks and the cam sync table get their own slices cut from that cursor.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.Util;
using System;
using System.Linq;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_177 : IConverter
    {

        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags4 from a 64-bit flag block, mapping each bit position or
        /// bit group to one setting.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            // Every flag decoder starts with this conversion, so the bit indexes below are
            // positions in the reversed array, not raw byte bit numbers.
            System.Collections.BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Reading past the end of a BitArray would throw, so short buffers are rejected before
            // any property is changed and the configuration is left as it was.
            if (bitArray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Two-bit fields pass the higher index first, so bits 1 and 0 here form one value that
            // TryParseEnum maps onto the enum.
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = BitMisc.BitsToInt(new bool[] { bitArray.Get(1), bitArray.Get(0) }).TryParseEnum<AuxOutFlags4Type.InjLambdaFastProtModeEnum>();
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
            // A single bit is cast straight to the enum, so this setting can only take the enum
            // members with values 0 and 1, and no parsing is done.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = (AuxOutFlags4Type.Burnout_Initialization_ModeEnum)(bitArray[17] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = bitArray[18];
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = bitArray[19];
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = bitArray[20];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = bitArray[21];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = bitArray[22];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = bitArray[23];
            // Bits 24 and 25 form one two-bit group, read with the same higher-index-first order
            // as the other groups.
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = BitMisc.BitsToInt(new bool[] { bitArray.Get(25), bitArray.Get(24) }).TryParseEnum<AuxOutFlags4Type.GearDetectionAnlModeEnum>();
            Ajuste.Config.AuxOutFlags4.FlexFuel_En = bitArray[26];
            Ajuste.Config.AuxOutFlags4.MechFuel_En = bitArray[27];
            Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = BitMisc.BitsToInt(new bool[] { bitArray.Get(29), bitArray.Get(28) }).TryParseEnum<AuxOutFlags4Type.MechFuel_StartModeEnum>();
            Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = bitArray[30];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = bitArray[31];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = bitArray[32];
            Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = bitArray[33];
            Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = bitArray[34];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = bitArray[35];
            Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = bitArray[36];
            // This three-bit group (bits 37 to 39) is decoded with the enum from AuxOutFlagsType
            // rather than AuxOutFlags4Type.
            Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = BitMisc.BitsToInt(new bool[] { bitArray.Get(39), bitArray.Get(38), bitArray.Get(37) }).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = bitArray[40];
            Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bitArray[41] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = bitArray[42];
            // The switch mode uses the enum from AuxOutFlags2Type, although the value is stored on
            // AuxOutFlags4.
            Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = BitMisc.BitsToInt(new bool[] { bitArray.Get(44), bitArray.Get(43) }).TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = bitArray[45];
            Ajuste.Config.AuxOutFlags4.FlyWheel_En = bitArray[46];
            Ajuste.Config.AuxOutFlags4.ComVar_En = bitArray[47];
            Ajuste.Config.AuxOutFlags4.VVTI_En = bitArray[48];
            Ajuste.Config.AuxOutFlags4.Blip_En = bitArray[49];
            Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = bitArray[50];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = BitMisc.BitsToInt(new bool[] { bitArray.Get(52), bitArray.Get(51) }).TryParseEnum<AuxOutFlags2Type.GearChangeOutDurationModeEnum>();
            Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = BitMisc.BitsToInt(new bool[] { bitArray.Get(54), bitArray.Get(53) }).TryParseEnum<AuxOutFlags4Type.CamSensorDecoderEdgeEnum>();
            Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = (AuxOutFlags4Type.DriveshaftResolutionEnum)(bitArray.Get(55) ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = bitArray.Get(56);
            Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = bitArray.Get(57);
            Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = bitArray.Get(58);
            Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = bitArray.Get(59);
            // The top four bits (60 to 63) form the widest group in this block, again passed with
            // the highest index first.
            Ajuste.Config.AuxOutFlags4.GearDetectionMode_New = BitMisc.BitsToInt(new bool[] { bitArray.Get(63), bitArray.Get(62), bitArray.Get(61), bitArray.Get(60) }).TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>();
        }

        /// <summary>
        /// Fills Ajuste.Config.TractionCtrlFlags from a flag block that must hold at least 64 bits,
        /// although only bits 0 to 32 are read.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The length check runs before any assignment, so a short buffer leaves every traction
            // control setting unchanged.
            if (bitArray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.TractionCtrlFlags.Enabled = bitArray[0];
            // This overload passes the property's current value instead of naming the enum type,
            // unlike the generic form used for AuxOutFlags4.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = BitMisc.BitsToInt(new bool[] { bitArray[3], bitArray[2], bitArray[1] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = bitArray[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = bitArray[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = bitArray[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = bitArray[7];
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = BitMisc.BitsToInt(new bool[] { bitArray[9], bitArray[8] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = BitMisc.BitsToInt(new bool[] { bitArray[12], bitArray[11], bitArray[10] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = bitArray[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = bitArray[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = bitArray[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = bitArray[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = bitArray[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = bitArray[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = bitArray[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = bitArray[20];
            Ajuste.Config.TractionCtrlFlags.Control_Mode = BitMisc.BitsToInt(new bool[] { bitArray[23], bitArray[22], bitArray[21] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Control_Mode);
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = bitArray[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = bitArray[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = bitArray[26];
            Ajuste.Config.TractionCtrlFlags.Output_Inv = bitArray[27];
            Ajuste.Config.TractionCtrlFlags.BoostController1_EN = bitArray[28];
            Ajuste.Config.TractionCtrlFlags.BoostController2_EN = bitArray[29];
            Ajuste.Config.TractionCtrlFlags.eGate_EN = bitArray[30];
            Ajuste.Config.TractionCtrlFlags.RPM_Ref = bitArray[31];
            // Bit 32 is the last bit read here; anything above it in the buffer has no effect.
            Ajuste.Config.TractionCtrlFlags.Actuator_Torque = bitArray[32];
        }

        /// <summary>
        /// Decodes a 16-bit flag block onto the GenericOutputFlagsType instance passed in, so the
        /// caller decides which output is filled.
        /// </summary>
        private void GenericOutput_SetData(GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            System.Collections.BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // At least 16 bits are required, but only bits 0 to 11 are used.
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            genericOutput.Enabled = bitArray[0];
            // Activation mode, input source and output mode are each three-bit groups at bits 1-3,
            // 4-6 and 8-10, and each passes the higher index first.
            genericOutput.ActivationMode = BitMisc.BitsToInt(new bool[] { bitArray[3], bitArray[2], bitArray[1] }).TryParseEnum(genericOutput.ActivationMode);
            genericOutput.InputSource = BitMisc.BitsToInt(new bool[] { bitArray[6], bitArray[5], bitArray[4] }).TryParseEnum(genericOutput.InputSource);
            genericOutput.InputInverted = bitArray[7];
            genericOutput.OutputMode = BitMisc.BitsToInt(new bool[] { bitArray[10], bitArray[9], bitArray[8] }).TryParseEnum(genericOutput.OutputMode);
            genericOutput.OutputInverted = bitArray[11];
        }

        /// <summary>
        /// Reads one mechanical fuel stage: two bytes of flags followed by ten 16-bit values, all
        /// consumed through the single cursor idx.
        /// </summary>
        private void MechFuelStage_SetData(MechFuelStage mechFuelStage, ByteArray buffer)
        {
            // The cursor is advanced by every read below, so reordering any of the lines would
            // move later fields onto the wrong bytes.
            int idx = 0;

            this.MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref idx, 2));
            mechFuelStage.RPM_Lo = buffer.ToShort(ref idx);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref idx);
            // The ignition and T1 to T3 on/off values are stored in hundredths; for example, a raw
            // 1250 becomes 12.5, while RPM_Lo and RPM_Hi are kept unscaled.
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
        /// Only bits 0 to 2 of the 16-bit stage flag block carry settings: enable, output inversion
        /// and transbrake.
        /// </summary>
        private void MechFuelStageFlags_SetData(MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer)
        {
            System.Collections.BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            mechFuelStageFlags.Enabled = bitArray[0];
            mechFuelStageFlags.Output_Inv = bitArray[1];
            mechFuelStageFlags.Transbrake_On = bitArray[2];
        }

        /// <summary>
        /// Reads the VVTI settings block: two bytes of flags, then seven 16-bit values in a fixed
        /// order along one cursor.
        /// </summary>
        private void VVTI_SetData(VVTISettings vvti, ByteArray buffer)
        {
            int idxCursor = 0;

            // The flags come first, and cutting the two-byte slice moves idxCursor past them
            // before the numeric fields are read.
            this.VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref idxCursor, 2));
            vvti.Output_Freq = buffer.ToShort(ref idxCursor);
            // The duty values are stored in tenths; for example, a raw 455 becomes 45.5, while
            // Output_Freq is taken unscaled.
            vvti.Duty_Min = Convert.ToDouble(buffer.ToShort(ref idxCursor)) * 0.1;
            vvti.Duty_Max = Convert.ToDouble(buffer.ToShort(ref idxCursor)) * 0.1;
            vvti.Duty_Base = Convert.ToDouble(buffer.ToShort(ref idxCursor)) * 0.1;
            // The PID gains are stored in thousandths; for example, a raw 1500 becomes a gain of
            // 1.5.
            vvti.P_Gain = buffer.ToShort(ref idxCursor) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref idxCursor) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref idxCursor) * 0.001;
        }

        /// <summary>
        /// Decodes the VVTI flag block, which must hold at least 16 bits, of which bits 0 to 4 are
        /// used.
        /// </summary>
        private void VVTIFlags_SetData(VVTIFlagsType vvtiFlags, ByteArray buffer)
        {
            System.Collections.BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            vvtiFlags.Enabled = bitArray[0];
            vvtiFlags.Sensor_Type = BitMisc.BitsToInt(new bool[] { bitArray.Get(2), bitArray.Get(1) }).TryParseEnum<VVTIFlagsType.VVTISensorTypeEnum>();
            vvtiFlags.Output_Inv = bitArray[3];
            // The actuator mode is a one-element group, so BitsToInt receives only bit 4 before
            // the enum conversion.
            vvtiFlags.Actuator_Mode = BitMisc.BitsToInt(new bool[] { bitArray.Get(4) }).TryParseEnum<VVTIFlagsType.VVTIActuatorModeEnum>();
        }

        /// <summary>
        /// Rebuilds the cam sync teeth table from consecutive unsigned 16-bit start/end pairs, one
        /// pair per entry up to CAMSYNCSETUPTABLECAPACITY.
        /// </summary>
        private void CamSyncTeethTable_SetData(CamSyncSetupTable camSyncTeethTable, ByteArray buffer)
        {
            int idxCursor = 0;

            // Clearing first means the table ends up holding only the entries decoded from this
            // buffer, keyed 0 upward.
            camSyncTeethTable.Table.Clear();
            for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; i++)
            {
                CamSyncSetupItem camSyncSetupItem = new CamSyncSetupItem();
                // Teeth positions are stored in tenths and read as unsigned values; for example, a
                // raw 125 becomes 12.5.
                camSyncSetupItem.TeethStart = Convert.ToDouble(buffer.ToUShort(ref idxCursor)) / 10d;
                camSyncSetupItem.TeethEnd = Convert.ToDouble(buffer.ToUShort(ref idxCursor)) / 10d;
                camSyncTeethTable.Table.Add(i, camSyncSetupItem);
            }
        }


        /// <summary>
        /// Reads the cam sensor block: two bytes of flags, three 16-bit values, then a 32-byte
        /// teeth table, all along one cursor.
        /// </summary>
        private void CamSensor_SetData(CamSensorSettings camSensor, ByteArray buffer)
        {
            int idxCursor = 0;

            // The flags slice must be cut first so that idxCursor points at Sensor_Position when
            // the numeric reads begin.
            this.CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref idxCursor, 2));
            // Position and tooth tolerance are in tenths (a raw 3600 gives 360.0), while
            // Sensor_Window is converted without scaling.
            camSensor.Sensor_Position = Convert.ToDouble(buffer.ToShort(ref idxCursor)) * 0.1;
            camSensor.Sensor_Window = Convert.ToDouble(buffer.ToShort(ref idxCursor));
            camSensor.Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref idxCursor)) * 0.1;
            // The table gets its own 32-byte slice, and its loop reads CAMSYNCSETUPTABLECAPACITY
            // pairs from that slice, so the slice size and the capacity have to agree.
            this.CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref idxCursor, 32));
        }

        /// <summary>
        /// Decodes the cam sensor flag block, requiring 16 bits and using bits 0 to 4.
        /// </summary>
        private void CamSensorFlags_SetData(CamSensorFlagsType camSensorFlags, ByteArray buffer)
        {
            System.Collections.BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bit 0 is cast directly to the border enum (values 0 or 1), while bits 1-2 and 3-4
            // are two-bit groups converted through TryParseEnum.
            camSensorFlags.CamSensor_Border = (CamSensorFlagsType.CamSensorBorderEnum)(bitArray.Get(0) ? 1 : 0);
            camSensorFlags.CamSensor_Mode = BitMisc.BitsToInt(new bool[] { bitArray.Get(2), bitArray.Get(1) }).TryParseEnum<CamSensorFlagsType.CamSensorModeEnum>();
            camSensorFlags.CamSensor_DecoderBorder = BitMisc.BitsToInt(new bool[] { bitArray.Get(4), bitArray.Get(3) }).TryParseEnum<CamSensorFlagsType.CamSensorDecoderBorderEnum>();
        }

    }
}
