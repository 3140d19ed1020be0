/*
 * Decodes packed binary configuration blocks from ByteArray buffers into Ajuste.Config and into
 * settings objects passed in by the caller. Flag blocks go through BitMisc.ToReverseBitArray and a
 * minimum-length check. Single bits then become booleans or two-way enums, and groups of adjacent
 * bits go through BitMisc.BitsToInt and TryParseEnum. Composite blocks (mech fuel stage, VVTI, cam
 * sensor) pass a local refIdx by reference to every read, so each field is taken from where the
 * previous one ended. They hand their leading 2 bytes to the matching flags decoder, then read
 * 16-bit fields in a fixed order with scale factors.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.Util;
using System;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_178 : IConverter
    {

        /// <summary>
        /// Decodes the 64-bit AuxOutFlags4 word straight into Ajuste.Config. Every bit from 0 to 63
        /// is used, as a boolean, a two-way enum or part of a multi-bit enum field. In multi-bit
        /// fields the higher bit index is always listed first in the array given to BitsToInt.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The length check runs before any assignment, so a buffer shorter than 8 bytes throws
            // and leaves every AuxOutFlags4 property unchanged.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bits 1 and 0 form a two-bit mode field. The generic TryParseEnum names the target
            // enum type explicitly.
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = BitMisc.BitsToInt(new[] { bits.Get(1), bits.Get(0) }).TryParseEnum<AuxOutFlags4Type.InjLambdaFastProtModeEnum>();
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
            // A single bit picks between two enum members: set gives ON, clear gives OFF.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = bits[17] ? AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON : AuxOutFlags4Type.Burnout_Initialization_ModeEnum.OFF;
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = bits[18];
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = bits[19];
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = bits[20];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = bits[21];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = bits[22];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = bits[23];
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = BitMisc.BitsToInt(new[] { bits.Get(25), bits.Get(24) }).TryParseEnum<AuxOutFlags4Type.GearDetectionAnlModeEnum>();
            Ajuste.Config.AuxOutFlags4.FlexFuel_En = bits[26];
            Ajuste.Config.AuxOutFlags4.MechFuel_En = bits[27];
            Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = BitMisc.BitsToInt(new[] { bits.Get(29), bits.Get(28) }).TryParseEnum<AuxOutFlags4Type.MechFuel_StartModeEnum>();
            Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = bits[30];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = bits[31];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = bits[32];
            Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = bits[33];
            Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = bits[34];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = bits[35];
            Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = bits[36];
            // Three bits, 37 to 39, feed an enum declared on AuxOutFlagsType rather than
            // AuxOutFlags4Type.
            Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = BitMisc.BitsToInt(new[] { bits.Get(39), bits.Get(38), bits.Get(37) }).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = bits[40];
            // Set means Invertida and clear means Normal, using the output-signal enum from
            // AuxOutFlagsType.
            Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = bits[41] ? AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;
            Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = bits[42];
            // Bits 43 and 44 are parsed into the switch-mode enum declared on AuxOutFlags2Type.
            Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = BitMisc.BitsToInt(new[] { bits.Get(44), bits.Get(43) }).TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = bits[45];
            Ajuste.Config.AuxOutFlags4.FlyWheel_En = bits[46];
            Ajuste.Config.AuxOutFlags4.ComVar_En = bits[47];
            Ajuste.Config.AuxOutFlags4.VVTI_En = bits[48];
            Ajuste.Config.AuxOutFlags4.Blip_En = bits[49];
            Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = bits[50];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = BitMisc.BitsToInt(new[] { bits.Get(52), bits.Get(51) }).TryParseEnum<AuxOutFlags2Type.GearChangeOutDurationModeEnum>();
            Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = BitMisc.BitsToInt(new[] { bits.Get(54), bits.Get(53) }).TryParseEnum<AuxOutFlags4Type.CamSensorDecoderEdgeEnum>();
            // Bit 55 set selects High resolution and clear selects Low.
            Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = bits.Get(55) ? AuxOutFlags4Type.DriveshaftResolutionEnum.High : AuxOutFlags4Type.DriveshaftResolutionEnum.Low;
            Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = bits.Get(56);
            Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = bits.Get(57);
            Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = bits.Get(58);
            Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = bits.Get(59);
            // Bits 60 to 63 form the only four-bit field here and use up the last bits of the
            // 64-bit word.
            Ajuste.Config.AuxOutFlags4.GearDetectionMode_New = BitMisc.BitsToInt(new[] { bits.Get(63), bits.Get(62), bits.Get(61), bits.Get(60) }).TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>();
        }

        /// <summary>
        /// Decodes the traction-control flag word into Ajuste.Config.TractionCtrlFlags. It demands
        /// at least 64 bits, but only bits 0 to 32 are assigned.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.TractionCtrlFlags.Enabled = bits[0];
            // This overload takes the property's current value as its argument, so the enum type
            // is inferred from the property instead of named.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = BitMisc.BitsToInt(new[] { bits[3], bits[2], bits[1] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = bits[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = bits[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = bits[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = bits[7];
            // Bits 8 and 9 form a two-bit field, with the higher bit listed first like the other
            // groups.
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = BitMisc.BitsToInt(new[] { bits[9], bits[8] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = BitMisc.BitsToInt(new[] { bits[12], bits[11], bits[10] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = bits[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = bits[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = bits[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = bits[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = bits[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = bits[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = bits[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = bits[20];
            // Bits 21 to 23 form a three-bit field.
            Ajuste.Config.TractionCtrlFlags.Control_Mode = BitMisc.BitsToInt(new[] { bits[23], bits[22], bits[21] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Control_Mode);
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = bits[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = bits[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = bits[26];
            Ajuste.Config.TractionCtrlFlags.Output_Inv = bits[27];
            Ajuste.Config.TractionCtrlFlags.BoostController1_EN = bits[28];
            Ajuste.Config.TractionCtrlFlags.BoostController2_EN = bits[29];
            Ajuste.Config.TractionCtrlFlags.eGate_EN = bits[30];
            Ajuste.Config.TractionCtrlFlags.RPM_Ref = bits[31];
            Ajuste.Config.TractionCtrlFlags.Actuator_Torque = bits[32];
        }

        /// <summary>
        /// Fills the caller-supplied generic output object from a 16-bit flag word. Bits 0 to 11
        /// are read: one enable bit, three 3-bit enum fields and two inversion bits.
        /// </summary>
        private void GenericOutput_SetData(GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            genericOutput.Enabled = bits[0];
            // Each group of three bits is given to BitsToInt highest index first, then parsed into
            // the property's own enum type.
            genericOutput.ActivationMode = BitMisc.BitsToInt(new[] { bits[3], bits[2], bits[1] }).TryParseEnum(genericOutput.ActivationMode);
            genericOutput.InputSource = BitMisc.BitsToInt(new[] { bits[6], bits[5], bits[4] }).TryParseEnum(genericOutput.InputSource);
            genericOutput.InputInverted = bits[7];
            genericOutput.OutputMode = BitMisc.BitsToInt(new[] { bits[10], bits[9], bits[8] }).TryParseEnum(genericOutput.OutputMode);
            genericOutput.OutputInverted = bits[11];
        }

        /// <summary>
        /// Reads one mech fuel stage from a fixed layout of 22 bytes. It takes 2 flag bytes, then
        /// ten 16-bit values in order: RPM_Lo, RPM_Hi, then the Ign, T1, T2 and T3 on/off pairs.
        /// </summary>
        private void MechFuelStage_SetData(MechFuelStage mechFuelStage, ByteArray buffer)
        {
            // The same refIdx is passed by reference to every read, so the statement order below
            // must match the byte order of the buffer.
            var refIdx = 0;

            MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref refIdx, 2));
            // RPM limits are stored unscaled, while the eight values that follow are in
            // hundredths.
            mechFuelStage.RPM_Lo = buffer.ToShort(ref refIdx);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref refIdx);
            // Scaling example: a raw value of 1250 is stored as 12.5.
            mechFuelStage.Ign_On = buffer.ToShort(ref refIdx) * 0.01;
            mechFuelStage.Ign_Off = buffer.ToShort(ref refIdx) * 0.01;
            mechFuelStage.T1_On = buffer.ToShort(ref refIdx) * 0.01;
            mechFuelStage.T1_Off = buffer.ToShort(ref refIdx) * 0.01;
            mechFuelStage.T2_On = buffer.ToShort(ref refIdx) * 0.01;
            mechFuelStage.T2_Off = buffer.ToShort(ref refIdx) * 0.01;
            mechFuelStage.T3_On = buffer.ToShort(ref refIdx) * 0.01;
            mechFuelStage.T3_Off = buffer.ToShort(ref refIdx) * 0.01;
        }

        /// <summary>
        /// Checks for a full 16-bit flag word but only uses bits 0, 1 and 2.
        /// </summary>
        private void MechFuelStageFlags_SetData(MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            mechFuelStageFlags.Enabled = bits[0];
            mechFuelStageFlags.Output_Inv = bits[1];
            mechFuelStageFlags.Transbrake_On = bits[2];
        }

        /// <summary>
        /// Reads a VVTI block of 16 bytes: 2 flag bytes followed by seven 16-bit values.
        /// </summary>
        private void VVTI_SetData(VVTISettings vvti, ByteArray buffer)
        {
            var refIdx = 0;

            VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref refIdx, 2));
            // The output frequency is kept as read, with no scaling.
            vvti.Output_Freq = buffer.ToShort(ref refIdx);
            // Duty values are in tenths, so a raw 455 becomes 45.5.
            vvti.Duty_Min = buffer.ToShort(ref refIdx) * 0.1;
            vvti.Duty_Max = buffer.ToShort(ref refIdx) * 0.1;
            vvti.Duty_Base = buffer.ToShort(ref refIdx) * 0.1;
            // Gains are in thousandths, so a raw 1500 becomes 1.5.
            vvti.P_Gain = buffer.ToShort(ref refIdx) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref refIdx) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref refIdx) * 0.001;
        }
        
        private void VVTIFlags_SetData(VVTIFlagsType vvtiFlags, ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            vvtiFlags.Enabled = bits[0];
            // Bits 1 and 2 select the sensor type.
            vvtiFlags.Sensor_Type = BitMisc.BitsToInt(new[] { bits.Get(2), bits.Get(1) }).TryParseEnum<VVTIFlagsType.VVTISensorTypeEnum>();
            vvtiFlags.Output_Inv = bits[3];
            // A single bit still goes through BitsToInt so that it can be parsed into the
            // actuator-mode enum.
            vvtiFlags.Actuator_Mode = BitMisc.BitsToInt(new[] { bits.Get(4) }).TryParseEnum<VVTIFlagsType.VVTIActuatorModeEnum>();
        }

        /// <summary>
        /// Rebuilds the cam sync teeth table from consecutive pairs of unsigned 16-bit values.
        /// There is one pair per entry and the loop runs CAMSYNCSETUPTABLECAPACITY times.
        /// </summary>
        private void CamSyncTeethTable_SetData(CamSyncSetupTable camSyncTeethTable, ByteArray buffer)
        {
            var refIdx = 0;

            // Clearing first makes a repeated decode replace the table instead of adding to it.
            // Entries are then keyed 0 to capacity minus one.
            camSyncTeethTable.Table.Clear();

            for (var i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; i++)
            {
                var nItem = new CamSyncSetupItem();
                // Values are read as unsigned and divided by 10 in double arithmetic, so a raw 365
                // becomes 36.5 without integer truncation.
                nItem.TeethStart = Convert.ToDouble(buffer.ToUShort(ref refIdx)) / 10;
                nItem.TeethEnd = Convert.ToDouble(buffer.ToUShort(ref refIdx)) / 10;

                camSyncTeethTable.Table.Add(i, nItem);
            }
        }

        /// <summary>
        /// Reads a cam sensor block in this order: 2 flag bytes, Sensor_Position, Sensor_Window and
        /// Teeth_Tolerance as 16-bit values, then a 32-byte teeth table.
        /// </summary>
        private void CamSensor_SetData(CamSensorSettings camSensor, ByteArray buffer)
        {
            var refIdx = 0;

            CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref refIdx, 2));
            // Position and tolerance are in tenths, so a raw 720 becomes 72.0. The window value is
            // stored unscaled.
            camSensor.Sensor_Position = buffer.ToShort(ref refIdx) * 0.1;
            camSensor.Sensor_Window = buffer.ToShort(ref refIdx);
            camSensor.Teeth_Tolerance = buffer.ToShort(ref refIdx) * 0.1;
            // The table is handed over as its own 32-byte slice, and each table entry uses 4 bytes
            // of it.
            CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref refIdx, 32));
        }

        /// <summary>
        /// Decodes the cam sensor flag word, using bits 0 to 4 out of the 16 it requires.
        /// </summary>
        private void CamSensorFlags_SetData(CamSensorFlagsType camSensorFlags, ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bit 0 picks the edge: set gives Descida and clear gives Subida.
            camSensorFlags.CamSensor_Border = bits.Get(0) ? CamSensorFlagsType.CamSensorBorderEnum.Descida : CamSensorFlagsType.CamSensorBorderEnum.Subida;
            // Bits 1 and 2 give the sensor mode, and bits 3 and 4 give the decoder edge setting on
            // the next line.
            camSensorFlags.CamSensor_Mode = BitMisc.BitsToInt(new[] { bits.Get(2), bits.Get(1) }).TryParseEnum<CamSensorFlagsType.CamSensorModeEnum>();
            camSensorFlags.CamSensor_DecoderBorder = BitMisc.BitsToInt(new[] { bits.Get(4), bits.Get(3) }).TryParseEnum<CamSensorFlagsType.CamSensorDecoderBorderEnum>();
        }
    }
}
