/*
 * Decodes raw byte buffers into the adjustment configuration under Ajuste.Config and into
 * caller-supplied settings objects. Packed flag words are expanded with BitMisc.ToReverseBitArray,
 * and each single bit or group of bits is written to a boolean or enum property. Multi-bit groups
 * are passed to BitMisc.BitsToInt with the highest index first. Composite blocks read a two-byte
 * flag word and then consecutive 16-bit fields through one offset that is advanced by ref, so the
 * order of statements is the byte layout. Each flag reader throws InvalidOperationException when
 * the expanded array has fewer bits than its layout requires.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_159 : IConverter
    {
        /// <summary>
        /// Requires at least 64 bits and uses every index from 0 to 63, so a new flag cannot be
        /// added here without moving an existing field. Enum fields use the generic
        /// TryParseEnum&lt;T&gt; form with the target enum named explicitly.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bits 0 and 1 form a two-bit value, passed as bit 1 then bit 0.
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = BitMisc.BitsToInt(bits.Get(1), bits.Get(0)).TryParseEnum<AuxOutFlags4Type.InjLambdaFastProtModeEnum>();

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
            // This flag is a two-state enum rather than a bool: a set bit 17 gives ON and a clear
            // bit gives OFF.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = bits[17] ? AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON : AuxOutFlags4Type.Burnout_Initialization_ModeEnum.OFF;
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = bits[18];
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = bits[19];
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = bits[20];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = bits[21];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = bits[22];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = bits[23];

            // Bits 24 and 25 are a two-bit group passed as 25 then 24, so the next single flag
            // starts at 26.
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = BitMisc.BitsToInt(bits.Get(25), bits.Get(24)).TryParseEnum<AuxOutFlags4Type.GearDetectionAnlModeEnum>();

            Ajuste.Config.AuxOutFlags4.FlexFuel_En = bits[26];
            Ajuste.Config.AuxOutFlags4.MechFuel_En = bits[27];

            Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = BitMisc.BitsToInt(bits.Get(29), bits.Get(28)).TryParseEnum<AuxOutFlags4Type.MechFuel_StartModeEnum>();

            Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = bits[30];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = bits[31];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = bits[32];
            Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = bits[33];
            Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = bits[34];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = bits[35];
            Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = bits[36];

            // Three bits, 37 to 39, are passed as 39, 38, 37. The enum type comes from
            // AuxOutFlagsType, not AuxOutFlags4Type, so this field shares its value set with that
            // type.
            Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = BitMisc.BitsToInt(bits.Get(39), bits.Get(38), bits.Get(37)).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>();

            Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = bits[40];
            // A set bit 41 selects Invertida and a clear bit selects Normal.
            Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = bits[41] ? AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;
            Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = bits[42];

            // The switch mode enum is taken from AuxOutFlags2Type.
            Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = BitMisc.BitsToInt(bits.Get(44), bits.Get(43)).TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>();

            Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = bits[45];
            Ajuste.Config.AuxOutFlags4.FlyWheel_En = bits[46];
            Ajuste.Config.AuxOutFlags4.ComVar_En = bits[47];
            Ajuste.Config.AuxOutFlags4.VVTI_En = bits[48];
            Ajuste.Config.AuxOutFlags4.Blip_En = bits[49];
            Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = bits[50];

            // Bits 51-52 and 53-54 hold two separate two-bit fields, each passed with the higher
            // index first.
            Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = BitMisc.BitsToInt(bits.Get(52), bits.Get(51)).TryParseEnum<AuxOutFlags2Type.GearChangeOutDurationModeEnum>();
            Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = BitMisc.BitsToInt(bits.Get(54), bits.Get(53)).TryParseEnum<AuxOutFlags4Type.CamSensorDecoderEdgeEnum>();

            // A set bit 55 gives High resolution and a clear bit gives Low.
            Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = bits.Get(55) ? AuxOutFlags4Type.DriveshaftResolutionEnum.High : AuxOutFlags4Type.DriveshaftResolutionEnum.Low;
            Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = bits.Get(56);
            Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = bits.Get(57);
            Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = bits.Get(58);
            Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = bits.Get(59);
            // The final four bits, 60 to 63, are passed as 63 down to 60 and fill the gear
            // detection mode, which closes the 64-bit layout.
            Ajuste.Config.AuxOutFlags4.GearDetectionMode_New = BitMisc.BitsToInt(bits.Get(63), bits.Get(62), bits.Get(61), bits.Get(60)).TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>();
        }

        /// <summary>
        /// Requires 64 bits but reads only indices 0 to 27, so bits 28 to 63 are ignored.
        /// TryParseEnum receives the property's current value, and its type fixes which enum is
        /// parsed.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.TractionCtrlFlags.Enabled = bits[0];
            // Activation mode spans bits 1 to 3, passed as 3, 2, 1.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = BitMisc.BitsToInt(bits[3], bits[2], bits[1]).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = bits[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = bits[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = bits[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = bits[7];
            // Initialization mode uses bits 8 and 9, and selection mode uses bits 10 to 12. The
            // groups are contiguous, so resizing one shifts every later index.
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = BitMisc.BitsToInt(bits[9], bits[8]).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Initialization_Mode);

            Ajuste.Config.TractionCtrlFlags.Selection_Mode = BitMisc.BitsToInt(bits[12], bits[11], bits[10]).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Selection_Mode);

            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = bits[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = bits[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = bits[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = bits[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = bits[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = bits[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = bits[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = bits[20];

            // Control mode spans bits 21 to 23. The three actuator flags that follow are
            // independent booleans, so more than one can be set at once.
            Ajuste.Config.TractionCtrlFlags.Control_Mode = BitMisc.BitsToInt(bits[23], bits[22], bits[21]).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Control_Mode);

            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = bits[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = bits[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = bits[26];

            Ajuste.Config.TractionCtrlFlags.Output_Inv = bits[27];
        }

        /// <summary>
        /// Fills the given object rather than Ajuste.Config, so one method can serve any generic
        /// output. It needs 16 bits and reads indices 0 to 11: four three-bit or one-bit fields in
        /// sequence.
        /// </summary>
        private void GenericOutput_SetData(GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            genericOutput.Enabled = bits[0];
            genericOutput.ActivationMode = BitMisc.BitsToInt(bits[3], bits[2], bits[1]).TryParseEnum(genericOutput.ActivationMode);
            genericOutput.InputSource = BitMisc.BitsToInt(bits[6], bits[5], bits[4]).TryParseEnum(genericOutput.InputSource);
            genericOutput.InputInverted = bits[7];
            genericOutput.OutputMode = BitMisc.BitsToInt(bits[10], bits[9], bits[8]).TryParseEnum(genericOutput.OutputMode);
            genericOutput.OutputInverted = bits[11];
        }

        /// <summary>
        /// Layout: a two-byte flag word followed by ten 16-bit signed values. The two RPM values
        /// are kept raw. The six Ign and T values are divided by 100, so a raw 1250 becomes 12.5
        /// and a raw -300 becomes -3.0.
        /// </summary>
        private void MechFuelStage_SetData(MechFuelStage mechFuelStage, ByteArray buffer)
        {
            var offset = 0; //sempre 0 pois é passado o array específico

            // SubArrayFromRefIdx moves offset past the two flag bytes. This call must run first,
            // so that the ToShort reads begin after the flags.
            MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref offset, 2));
            mechFuelStage.RPM_Lo = buffer.ToShort(ref offset);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref offset);
            mechFuelStage.Ign_On = buffer.ToShort(ref offset) * 0.01;
            mechFuelStage.Ign_Off = buffer.ToShort(ref offset) * 0.01;
            mechFuelStage.T1_On = buffer.ToShort(ref offset) * 0.01;
            mechFuelStage.T1_Off = buffer.ToShort(ref offset) * 0.01;
            mechFuelStage.T2_On = buffer.ToShort(ref offset) * 0.01;
            mechFuelStage.T2_Off = buffer.ToShort(ref offset) * 0.01;
            mechFuelStage.T3_On = buffer.ToShort(ref offset) * 0.01;
            mechFuelStage.T3_Off = buffer.ToShort(ref offset) * 0.01;
        }

        /// <summary>
        /// Checks for 16 bits but reads only bits 0 to 2. The remaining bits are ignored.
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
        /// After the two flag bytes, Output_Freq is stored unscaled. The three duty values are
        /// multiplied by 0.1 (raw 455 gives 45.5), and the three gains by 0.001 (raw 1500 gives
        /// 1.5).
        /// </summary>
        private void VVTI_SetData(VVTISettings vvti, ByteArray buffer)
        {
            var offset = 0; //sempre 0 pois é passado o array específico

            VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref offset, 2));
            vvti.Output_Freq = buffer.ToShort(ref offset);
            vvti.Duty_Min = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
            vvti.Duty_Max = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
            vvti.Duty_Base = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
            vvti.P_Gain = buffer.ToShort(ref offset) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref offset) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref offset) * 0.001;
        }

        /// <summary>
        /// Sensor type is the two-bit group 1 to 2. Actuator mode is a single bit, 4, passed alone
        /// to BitsToInt.
        /// </summary>
        private void VVTIFlags_SetData(VVTIFlagsType vvtiFlags, ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            vvtiFlags.Enabled = bits[0];
            vvtiFlags.Sensor_Type = BitMisc.BitsToInt(bits.Get(2), bits.Get(1)).TryParseEnum<VVTIFlagsType.VVTISensorTypeEnum>();
            vvtiFlags.Output_Inv = bits[3];
            vvtiFlags.Actuator_Mode = BitMisc.BitsToInt(bits.Get(4)).TryParseEnum<VVTIFlagsType.VVTIActuatorModeEnum>();
        }

        /// <summary>
        /// Rebuilds the table from scratch: Clear empties it, then exactly
        /// CAMSYNCSETUPTABLECAPACITY items are added with keys 0 upward, whatever the buffer holds
        /// beyond them.
        /// </summary>
        private void CamSyncTeethTable_SetData(CamSyncSetupTable camSyncTeethTable, ByteArray buffer)
        {
            var offset = 0; //sempre 0 pois é passado o array específico

            camSyncTeethTable.Table.Clear();
            for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; i++)
            {
                var camSync = new CamSyncSetupItem();

                // Each item reads two unsigned 16-bit values divided by 10, so a raw 365 becomes
                // 36.5 and the largest value, 65535, becomes 6553.5. Negative values cannot occur.
                camSync.TeethStart = Convert.ToDouble(buffer.ToUShort(ref offset)) / 10;
                camSync.TeethEnd = Convert.ToDouble(buffer.ToUShort(ref offset)) / 10;

                camSyncTeethTable.Table.Add(i, camSync);
            }
        }

        /// <summary>
        /// Layout: two flag bytes, then position, window and tolerance as signed 16-bit values,
        /// then a 32-byte slice for the teeth table. Each step advances the shared offset, so the
        /// table slice starts after the three scalars.
        /// </summary>
        private void CamSensor_SetData(CamSensorSettings camSensor, ByteArray buffer)
        {
            var offset = 0; //sempre 0 pois é passado o array específico

            CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref offset, 2));
            // Position and tolerance are scaled by 0.1 (raw 125 gives 12.5), while the window is
            // converted to double without scaling.
            camSensor.Sensor_Position = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
            camSensor.Sensor_Window = Convert.ToDouble(buffer.ToShort(ref offset));
            camSensor.Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
            CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref offset, 32));
        }

        private void CamSensorFlags_SetData(CamSensorFlagsType camSensorFlags, ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // A set bit 0 gives Descida and a clear bit gives Subida. The two-bit groups 1-2 and
            // 3-4 follow, each passed with the higher index first.
            camSensorFlags.CamSensor_Border = bits.Get(0) ? CamSensorFlagsType.CamSensorBorderEnum.Descida : CamSensorFlagsType.CamSensorBorderEnum.Subida;
            camSensorFlags.CamSensor_Mode = BitMisc.BitsToInt(bits.Get(2), bits.Get(1)).TryParseEnum<CamSensorFlagsType.CamSensorModeEnum>();
            camSensorFlags.CamSensor_DecoderBorder = BitMisc.BitsToInt(bits.Get(4), bits.Get(3)).TryParseEnum<CamSensorFlagsType.CamSensorDecoderBorderEnum>();
        }
    }
}
