/*
 * Decodes raw device buffers into the adjustment configuration reached through Ajuste.Config, or
 * into a sub-object passed in by the caller. Each flag block is turned into a BitArray by
 * BitMisc.ToReverseBitArray and checked for a minimum length before any property is assigned.
 * Single bits map to booleans or two-value enums, and multi-bit fields are built by handing
 * BitMisc.BitsToInt the bits with the higher-numbered one listed first. Composite blocks (mech
 * fuel stage, VVTI, cam sensor) take a 2-byte flags word first and then read consecutive 16-bit
 * values through one index passed by ref, scaling each by a fixed factor.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
    public partial class Converter_185 : IConverter {
        #region Properties

        #endregion

        /// <summary>
        /// Needs at least 64 bits (8 bytes) and consumes every bit from 0 through 63, writing
        /// straight into Ajuste.Config.AuxOutFlags4. The length check runs before any assignment,
        /// so a short buffer throws and leaves the existing flags as they were.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer) {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Two-bit field from bits 1 and 0, with bit 1 listed first; the same high-to-low
            // ordering is used for every grouped field below.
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
            // A one-bit enum is cast directly, so a cleared bit gives enum value 0 and a set bit
            // gives 1.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = (AuxOutFlags4Type.Burnout_Initialization_ModeEnum)(bits[17] ? 1 : 0);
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
            // Three-bit field from bits 39 to 37, decoded with the enum type defined on
            // AuxOutFlagsType rather than AuxOutFlags4Type.
            Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = BitMisc.BitsToInt(new[] { bits.Get(39), bits.Get(38), bits.Get(37) }).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = bits[40];
            Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bits[41] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = bits[42];
            // Two-bit field from bits 44 and 43, parsed with an enum from AuxOutFlags2Type.
            Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = BitMisc.BitsToInt(new[] { bits.Get(44), bits.Get(43) }).TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = bits[45];
            Ajuste.Config.AuxOutFlags4.FlyWheel_En = bits[46];
            Ajuste.Config.AuxOutFlags4.ComVar_En = bits[47];
            Ajuste.Config.AuxOutFlags4.VVTI_En = bits[48];
            Ajuste.Config.AuxOutFlags4.Blip_En = bits[49];
            Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = bits[50];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = BitMisc.BitsToInt(new[] { bits.Get(52), bits.Get(51) }).TryParseEnum<AuxOutFlags2Type.GearChangeOutDurationModeEnum>();
            Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = BitMisc.BitsToInt(new[] { bits.Get(54), bits.Get(53) }).TryParseEnum<AuxOutFlags4Type.CamSensorDecoderEdgeEnum>();
            Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = (AuxOutFlags4Type.DriveshaftResolutionEnum)(bits.Get(55) ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = bits.Get(56);
            Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = bits.Get(57);
            Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = bits.Get(58);
            Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = bits.Get(59);
            // The last four bits, 63 down to 60, form one field parsed as
            // AuxOutFlagsType.GearDetectionModeEnum.
            Ajuste.Config.AuxOutFlags4.GearDetectionMode_New = BitMisc.BitsToInt(new[] { bits.Get(63), bits.Get(62), bits.Get(61), bits.Get(60) }).TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>();
        }

        /// <summary>
        /// Requires 64 bits like the previous block, but only bits 0 through 32 are read. Bits 33
        /// to 63 are accepted and left unread.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer) {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.TractionCtrlFlags.Enabled = bits[0];
            // This overload of TryParseEnum receives the property's current value instead of a
            // generic type argument. The same pattern is used for every grouped field in this
            // method and in GenericOutput_SetData.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = BitMisc.BitsToInt(new[] { bits[3], bits[2], bits[1] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = bits[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = bits[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = bits[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = bits[7];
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
        /// Fills the GenericOutputFlagsType instance supplied by the caller rather than a fixed
        /// config member. It requires 16 bits and reads only bits 0 through 11 in four groups:
        /// enable, a 3-bit activation mode, a 3-bit input source plus its inversion bit, and a
        /// 3-bit output mode plus its inversion bit.
        /// </summary>
        private void GenericOutput_SetData(GenericOutputFlagsType genericOutput, ByteArray buffer) {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            genericOutput.Enabled = bits[0];
            genericOutput.ActivationMode = BitMisc.BitsToInt(new[] { bits[3], bits[2], bits[1] }).TryParseEnum(genericOutput.ActivationMode);
            genericOutput.InputSource = BitMisc.BitsToInt(new[] { bits[6], bits[5], bits[4] }).TryParseEnum(genericOutput.InputSource);
            genericOutput.InputInverted = bits[7];
            genericOutput.OutputMode = BitMisc.BitsToInt(new[] { bits[10], bits[9], bits[8] }).TryParseEnum(genericOutput.OutputMode);
            genericOutput.OutputInverted = bits[11];
        }

        /// <summary>
        /// Layout is a 2-byte flags word followed by ten 16-bit values, 22 bytes in all. The reads
        /// must stay in this exact order because each one continues from the index left by the
        /// previous call.
        /// </summary>
        private void MechFuelStage_SetData(MechFuelStage mechFuelStage, ByteArray buffer) {
            Int32 index = 0;
            // Index starts at 0 and is passed by ref, so the flags take the first two bytes and
            // the ToShort calls below continue after them.
            MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref index, 2));

            // RPM limits are stored unscaled, while the ignition and T1 to T3 on/off values are
            // multiplied by 0.01, so a raw 1250 becomes 12.5.
            mechFuelStage.RPM_Lo = buffer.ToShort(ref index);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref index);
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
        /// Needs 16 bits but reads only bits 0 to 2, each as a plain boolean.
        /// </summary>
        private void MechFuelStageFlags_SetData(MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer) {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            mechFuelStageFlags.Enabled = bits[0];
            mechFuelStageFlags.Output_Inv = bits[1];
            mechFuelStageFlags.Transbrake_On = bits[2];
        }

        /// <summary>
        /// Layout is a 2-byte flags word, then seven 16-bit values: frequency, three duty values
        /// and three gains, 16 bytes in total.
        /// </summary>
        private void VVTI_SetData(VVTISettings vvti, ByteArray buffer) {
            Int32 index = 0;
            VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref index, 2));

            vvti.Output_Freq = buffer.ToShort(ref index);
            // Duty values carry one decimal place, so a raw 455 becomes 45.5. Output_Freq above is
            // taken unscaled.
            vvti.Duty_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            vvti.Duty_Max = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            vvti.Duty_Base = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            // PID gains use a 0.001 factor, so a raw 1500 becomes 1.5.
            vvti.P_Gain = buffer.ToShort(ref index) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref index) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref index) * 0.001;
        }

        private void VVTIFlags_SetData(VVTIFlagsType vvtiFlags, ByteArray buffer) {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            vvtiFlags.Enabled = bits[0];
            // Bits 2 and 1 form the sensor type, and bit 3 is the output inversion flag.
            vvtiFlags.Sensor_Type = BitMisc.BitsToInt(new[] { bits.Get(2), bits.Get(1) }).TryParseEnum<VVTIFlagsType.VVTISensorTypeEnum>();
            vvtiFlags.Output_Inv = bits[3];
            // The actuator mode comes from a single bit, bit 4, but is still run through BitsToInt
            // and TryParseEnum with a one-element array, unlike the single-bit casts used
            // elsewhere.
            vvtiFlags.Actuator_Mode = BitMisc.BitsToInt(new[] { bits.Get(4) }).TryParseEnum<VVTIFlagsType.VVTIActuatorModeEnum>();
        }

        /// <summary>
        /// Rebuilds the table from scratch with CAMSYNCSETUPTABLECAPACITY entries keyed 0 upward,
        /// each made from two unsigned 16-bit values (4 bytes).
        /// </summary>
        private void CamSyncTeethTable_SetData(CamSyncSetupTable camSyncTeethTable, ByteArray buffer) {
            Int32 index = 0;
            // Clearing first means the keys added by the loop below are not already present when
            // Add is called on a table that was filled before.
            camSyncTeethTable.Table.Clear();
            for(Int32 i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; i++) {
                CamSyncSetupItem newItem = new CamSyncSetupItem();
                // Teeth positions are unsigned and divided by 10, so a raw 355 becomes 35.5.
                newItem.TeethStart = Convert.ToDouble(buffer.ToUShort(ref index)) / 10.0;
                newItem.TeethEnd = Convert.ToDouble(buffer.ToUShort(ref index)) / 10.0;
                camSyncTeethTable.Table.Add(i, newItem);
            }
        }

        /// <summary>
        /// Layout is a 2-byte flags word, three 16-bit values (position, window, tolerance), then a
        /// 32-byte teeth table, 40 bytes in total. The 32-byte slice holds eight 4-byte start/end
        /// pairs for CamSyncTeethTable_SetData.
        /// </summary>
        private void CamSensor_SetData(CamSensorSettings camSensor, ByteArray buffer) {
            Int32 index = 0;
            CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref index, 2));

            // Position and tolerance use a 0.1 factor, so a raw 125 becomes 12.5, while the window
            // is converted to double without scaling.
            camSensor.Sensor_Position = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            camSensor.Sensor_Window = Convert.ToDouble(buffer.ToShort(ref index));
            camSensor.Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
            // The table slice is taken at the index left after the three reads above, so it begins
            // at byte 8 of this buffer.
            CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref index, 32));
        }

        private void CamSensorFlags_SetData(CamSensorFlagsType camSensorFlags, ByteArray buffer) {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bit 0 is cast straight to the border enum (0 or 1), bits 2 and 1 give the sensor
            // mode, and bits 4 and 3 give the decoder border. The remaining bits of the 16 are not
            // read.
            camSensorFlags.CamSensor_Border = (CamSensorFlagsType.CamSensorBorderEnum)(bits.Get(0) ? 1 : 0);
            camSensorFlags.CamSensor_Mode = BitMisc.BitsToInt(new[] { bits.Get(2), bits.Get(1) }).TryParseEnum<CamSensorFlagsType.CamSensorModeEnum>();
            camSensorFlags.CamSensor_DecoderBorder = BitMisc.BitsToInt(new[] { bits.Get(4), bits.Get(3) }).TryParseEnum<CamSensorFlagsType.CamSensorDecoderBorderEnum>();
        }
    }
}
