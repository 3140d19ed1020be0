/*
 * Decodes raw configuration bytes into the `Ajuste.Config` object model, one block per method.
 * Flag words are turned into a bit array, checked for a minimum bit count, and then read bit by
 * bit. Runs of two to four bits are joined with `BitMisc.BitsToInt` and turned into enum values.
 * Structured blocks (mechanical fuel stage, VVTI, cam sensor) walk the buffer with one running
 * index shared by `SubArrayFromRefIdx` and `ToShort`/`ToUShort`. Each such block starts with a
 * 2-byte flags word, which is handed to its matching flags method, followed by scaled numeric
 * fields, so the read order must follow the buffer layout exactly.
 */
using System;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.Util;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_168 : IConverter
    {
        /// <summary>
        /// Unpacks a 64-bit flags word into `AuxOutFlags4`, covering every bit from 0 to 63 with no
        /// gaps.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            var br = buffer.ToArray().ToReverseBitArray();

            // The length check runs before any assignment, so a short buffer throws and leaves
            // every field of `AuxOutFlags4` as it was.
            if (br.Length < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Two-bit field from bits 0 and 1. The higher-indexed bit is listed first in the array
            // given to `BitsToInt`, and the same ordering is used for every multi-bit field below.
            this.Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = BitMisc.BitsToInt(
                new Boolean[]{
                    br.Get(1),br.Get(0)}
                ).TryParseEnum<FlagsType.AuxOutFlags4Type.InjLambdaFastProtModeEnum>();
            this.Ajuste.Config.AuxOutFlags4.GPS_En = br[2];
            this.Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = br[3];
            this.Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = br[4];
            this.Ajuste.Config.AuxOutFlags4.WheelSpeed_En = br[5];
            this.Ajuste.Config.AuxOutFlags4.GPSSpeed_En = br[6];
            this.Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = br[7];
            this.Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = br[8];
            this.Ajuste.Config.AuxOutFlags4.Idle_Speed_En = br[9];
            this.Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv = br[10];
            this.Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv = br[11];
            this.Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv = br[12];
            this.Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv = br[13];
            this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En = br[14];
            this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En = br[15];
            this.Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN = br[16];
            // A single-bit enum is cast directly rather than parsed: a clear bit gives enum value
            // 0 and a set bit gives 1.
            this.Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = (FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum)(br[17]? 1 : 0);
            this.Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = br[18];
            this.Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = br[19];
            this.Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = br[20];
            this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = br[21];
            this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = br[22];
            this.Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = br[23];
            this.Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = BitMisc.BitsToInt(new Boolean[]
                {br.Get(25), br.Get(24)}).TryParseEnum<FlagsType.AuxOutFlags4Type.GearDetectionAnlModeEnum>();
            this.Ajuste.Config.AuxOutFlags4.FlexFuel_En = br[26];
            this.Ajuste.Config.AuxOutFlags4.MechFuel_En = br[27];
            this.Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = BitMisc.BitsToInt(
                new Boolean[] {br.Get(29),
                    br.Get(28)}
                ).TryParseEnum<FlagsType.AuxOutFlags4Type.MechFuel_StartModeEnum>();
            this.Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = br[30];
            this.Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = br[31];
            this.Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = br[32];
            this.Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = br[33];
            this.Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = br[34];
            this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = br[35];
            this.Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = br[36];
            // Three-bit field from bits 37 to 39, decoded into the enum declared under
            // `AuxOutFlagsType` rather than `AuxOutFlags4Type`.
            this.Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = BitMisc.BitsToInt(
                new Boolean[] { br.Get(39), br.Get(38), br.Get(37) }).TryParseEnum<FlagsType.AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
            this.Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = br[40];
            this.Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = (FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(br[41]? 1 : 0);
            this.Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = br[42];
            // Bits 43 and 44 are decoded into an enum declared under `AuxOutFlags2Type`.
            this.Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = BitMisc.BitsToInt(
                new Boolean[]
                {br.Get(44), br.Get(43)}
                ).TryParseEnum<FlagsType.AuxOutFlags2Type.NitroSwitchModeEnum>();
            this.Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = br[45];
            this.Ajuste.Config.AuxOutFlags4.FlyWheel_En = br[46];
            this.Ajuste.Config.AuxOutFlags4.ComVar_En = br[47];
            this.Ajuste.Config.AuxOutFlags4.VVTI_En = br[48];
            this.Ajuste.Config.AuxOutFlags4.Blip_En = br[49];
            this.Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = br[50];
            this.Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = BitMisc.BitsToInt(new Boolean[]
                { br.Get(52), br.Get(51) }
            ).TryParseEnum<FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum>();
            this.Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = BitMisc.BitsToInt(
                new Boolean[] { br.Get(54), br.Get(53) }
            ).TryParseEnum<FlagsType.AuxOutFlags4Type.CamSensorDecoderEdgeEnum>();
            this.Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = (FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum)(br.Get(55) ? 1 : 0);
            this.Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = br.Get(56);
            this.Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = br.Get(57);
            this.Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = br.Get(58);
            this.Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = br.Get(59);
            // Four-bit field from bits 60 to 63, the last bits the length check guarantees.
            this.Ajuste.Config.AuxOutFlags4.GearDetectionMode_New = BitMisc.BitsToInt(
                new Boolean[]
                {
                    br.Get(63),br.Get(62),br.Get(61),br.Get(60)
                }
                ).TryParseEnum<FlagsType.AuxOutFlagsType.GearDetectionModeEnum>();
        }

        /// <summary>
        /// Requires 64 bits but reads only bits 0 to 27, so any higher bits in the word are
        /// ignored.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            var br = buffer.ToArray().ToReverseBitArray();

            // Throws before writing anything, so a short buffer leaves `TractionCtrlFlags`
            // untouched.
            if (br.Length < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.Config.TractionCtrlFlags.Enabled = br[0];
            // `TryParseEnum` receives the property's current value instead of a named enum type
            // argument, a pattern repeated for every multi-bit field in this method.
            this.Ajuste.Config.TractionCtrlFlags.Activation_Mode = BitMisc.BitsToInt(
                new Boolean[]{
                    br[3],
                    br[2],
                    br[1]
                }).TryParseEnum(this.Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            this.Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = br[4];
            this.Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = br[5];
            this.Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = br[6];
            this.Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = br[7];
            this.Ajuste.Config.TractionCtrlFlags.Initialization_Mode = BitMisc.BitsToInt(
                new Boolean[]{
                    br[9],
                    br[8]
                }).TryParseEnum(this.Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            this.Ajuste.Config.TractionCtrlFlags.Selection_Mode = BitMisc.BitsToInt(new Boolean[]{
                br[12],
                br[11],
                br[10]}).TryParseEnum(this.Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            this.Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = br[13];
            this.Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = br[14];
            this.Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = br[15];
            this.Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = br[16];
            this.Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = br[17];
            this.Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = br[18];
            this.Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = br[19];
            this.Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = br[20];
            this.Ajuste.Config.TractionCtrlFlags.Control_Mode = BitMisc.BitsToInt(new Boolean[]{
                br[23],
                br[22],
                br[21]
            }).TryParseEnum(this.Ajuste.Config.TractionCtrlFlags.Control_Mode);
            this.Ajuste.Config.TractionCtrlFlags.Actuator_Retard = br[24];
            this.Ajuste.Config.TractionCtrlFlags.Actuator_CUT = br[25];
            this.Ajuste.Config.TractionCtrlFlags.Actuator_ETC = br[26];
            this.Ajuste.Config.TractionCtrlFlags.Output_Inv = br[27];
        }

        /// <summary>
        /// Writes into whichever `GenericOutputFlagsType` instance is passed in, so one decoder
        /// serves every generic output. It needs 16 bits but uses only bits 0 to 11.
        /// </summary>
        private void GenericOutput_SetData(FlagsType.GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            var br = buffer.ToArray().ToReverseBitArray();

            if (br.Length < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            genericOutput.Enabled = br[0];
            genericOutput.ActivationMode = BitMisc.BitsToInt(new Boolean[]
                {br[3], br[2], br[1]}).TryParseEnum(genericOutput.ActivationMode);
            genericOutput.InputSource = BitMisc.BitsToInt(
                new Boolean[]
                {
                    br[6],
                    br[5],
                    br[4]
                }).TryParseEnum(genericOutput.InputSource);
            genericOutput.InputInverted = br[7];
            genericOutput.OutputMode = BitMisc.BitsToInt(
                new Boolean[]{
                    br[10],
                    br[9],
                    br[8]
                }).TryParseEnum(genericOutput.OutputMode);
            genericOutput.OutputInverted = br[11];
        }
        /// <summary>
        /// Layout: a 2-byte flags word, then ten 16-bit values in the order assigned below. Every
        /// read advances `bufferIdx`, so swapping two lines would swap their data.
        /// </summary>
        private void MechFuelStage_SetData(MechFuelStage mechFuelStage, ByteArray buffer)
        {
            // `bufferIdx` is passed by `ref` to each read so the next read starts where the
            // previous one stopped.
            int bufferIdx = 0;

            MechFuelStageFlags_SetData(
                mechFuelStage.MechFuelStageFlags,
                buffer.SubArrayFromRefIdx(ref bufferIdx, 2));

            // RPM limits are stored unscaled.
            mechFuelStage.RPM_Lo = buffer.ToShort(ref bufferIdx);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref bufferIdx);
            // Ignition and `T1`–`T3` values are in hundredths. For example, a raw 1250 becomes
            // 12.5.
            mechFuelStage.Ign_On = buffer.ToShort(ref bufferIdx) * 0.01;
            mechFuelStage.Ign_Off = buffer.ToShort(ref bufferIdx) * 0.01;
            mechFuelStage.T1_On = buffer.ToShort(ref bufferIdx) * 0.01;
            mechFuelStage.T1_Off = buffer.ToShort(ref bufferIdx) * 0.01;
            mechFuelStage.T2_On = buffer.ToShort(ref bufferIdx) * 0.01;
            mechFuelStage.T2_Off = buffer.ToShort(ref bufferIdx) * 0.01;
            mechFuelStage.T3_On = buffer.ToShort(ref bufferIdx) * 0.01;
            mechFuelStage.T3_Off = buffer.ToShort(ref bufferIdx) * 0.01;
        }
        /// <summary>
        /// Needs at least 16 bits but reads only bits 0 to 2.
        /// </summary>
        private void MechFuelStageFlags_SetData(MechFuelStageFlagsType mechFuelStageFlags, FTManager_Bll.Util.ByteArray buffer)
        {
            var br = buffer.ToArray().ToReverseBitArray();

            if (br.Length < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            mechFuelStageFlags.Enabled = br[0];
            mechFuelStageFlags.Output_Inv = br[1];
            mechFuelStageFlags.Transbrake_On = br[2];
        }

        /// <summary>
        /// Layout: a 2-byte flags word, then seven 16-bit values, read in the order assigned below.
        /// </summary>
        private void VVTI_SetData(VVTISettings vvti, ByteArray buffer)
        {
            int bufferIdx = 0;
            this.VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref bufferIdx, 2));
            // Output frequency is stored unscaled.
            vvti.Output_Freq = buffer.ToShort(ref bufferIdx);
            // Duty values are in tenths. For example, a raw 455 becomes 45.5.
            vvti.Duty_Min = (Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1);
            vvti.Duty_Max = (Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1);
            vvti.Duty_Base = (Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1);
            // PID gains are in thousandths. For example, a raw 1500 becomes 1.5.
            vvti.P_Gain = buffer.ToShort(ref bufferIdx) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref bufferIdx) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref bufferIdx) * 0.001;
        }
        private void VVTIFlags_SetData(VVTIFlagsType vvtiFlags, FTManager_Bll.Util.ByteArray buffer)
        {
            var br = buffer.ToArray().ToReverseBitArray();

            if (br.Length < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            vvtiFlags.Enabled = br[0];
            // Two-bit sensor type from bits 1 and 2, with bit 2 listed first.
            vvtiFlags.Sensor_Type = BitMisc.BitsToInt(
                new Boolean[] {
                    br.Get(2),
                    br.Get(1)
                }).TryParseEnum<VVTIFlagsType.VVTISensorTypeEnum>();
            vvtiFlags.Output_Inv = br[3];
            // This single-bit field goes through `BitsToInt` and `TryParseEnum` instead of the
            // direct cast used for other one-bit enums.
            vvtiFlags.Actuator_Mode = BitMisc.BitsToInt(
                new Boolean[] { br.Get(4) }
            ).TryParseEnum<VVTIFlagsType.VVTIActuatorModeEnum>();
        }

        /// <summary>
        /// Rebuilds the table from `CAMSYNCSETUPTABLECAPACITY` pairs of unsigned 16-bit values,
        /// each pair being a start and an end.
        /// </summary>
        private void CamSyncTeethTable_SetData(CamSyncSetupTable camSyncTeethTable, ByteArray buffer)
        {
            var bufferIdx = 0;

            // Clearing first means the table afterwards holds only the entries read here, keyed 0
            // to capacity minus 1.
            camSyncTeethTable.Table.Clear();

            for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; i++)
            {
                var camSyncTeeth = new CamSyncSetupItem();


                // `ToUShort` makes the raw value unsigned, so the result ranges from 0 to 6553.5.
                // For example, a raw 3605 becomes 360.5.
                camSyncTeeth.TeethStart = (Convert.ToDouble(buffer.ToUShort(ref bufferIdx)) / 10);
                camSyncTeeth.TeethEnd = (Convert.ToDouble(buffer.ToUShort(ref bufferIdx)) / 10);

                camSyncTeethTable.Table.Add(i, camSyncTeeth);
            }
        }

        /// <summary>
        /// Layout: a 2-byte flags word, three 16-bit values, then a 32-byte teeth table, read in
        /// that order with one shared index.
        /// </summary>
        private void CamSensor_SetData(CamSensorSettings camSensor, ByteArray buffer)
        {
            var bufferIdx = 0;
            this.CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref bufferIdx, 2));

            // Position and teeth tolerance are in tenths. For example, a raw 125 becomes 12.5.
            camSensor.Sensor_Position = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;
            // The window is the only field in this block that is converted without scaling.
            camSensor.Sensor_Window = Convert.ToDouble(buffer.ToShort(ref bufferIdx));
            camSensor.Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref bufferIdx)) * 0.1;

            // Exactly 32 bytes are sliced off for the teeth table, which holds eight start/end
            // pairs of two 2-byte values each.
            this.CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref bufferIdx, 32));
        }

        private void CamSensorFlags_SetData(CamSensorFlagsType camSensorFlags, ByteArray buffer)
        {
            var br = buffer.ToArray().ToReverseBitArray();

            if (br.Length < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bit 0 is cast straight to the border enum: a clear bit gives 0 and a set bit gives
            // 1.
            camSensorFlags.CamSensor_Border = (CamSensorFlagsType.CamSensorBorderEnum)(br.Get(0)? 1 : 0);
            camSensorFlags.CamSensor_Mode = BitMisc.BitsToInt(
                new Boolean[] {br.Get(2), br.Get(1)}
                ).TryParseEnum<CamSensorFlagsType.CamSensorModeEnum>();
            // Two-bit decoder border from bits 3 and 4, with bit 4 listed first.
            camSensorFlags.CamSensor_DecoderBorder = BitMisc.BitsToInt(
                new Boolean[]
                {br.Get(4),
                br.Get(3)}).TryParseEnum<CamSensorFlagsType.CamSensorDecoderBorderEnum>();
        }
    }

}
