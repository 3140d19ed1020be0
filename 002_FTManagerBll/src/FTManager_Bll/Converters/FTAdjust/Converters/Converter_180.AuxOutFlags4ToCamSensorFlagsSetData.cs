/*
 * Decodes packed binary configuration data into the adjustment model: the 64-bit auxiliary-output
 * and traction-control flag words, generic outputs, mechanical fuel stages, variable valve timing
 * and cam sensor settings. Each flag decoder turns its buffer into a BitArray through
 * BitMisc.ToReverseBitArray and throws if it has too few bits. It then copies single bits into
 * booleans and joins runs of two to four bits into enum values. Each record decoder walks its
 * buffer with a local dataPosition cursor: the first two bytes go to the matching flags decoder,
 * then 16-bit fields are read in a fixed order and scaled. Results go into Ajuste.Config or into
 * the object the caller passes, so the read order here must match the buffer layout exactly.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_180 : IConverter
    {

        // SetData
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            // Every bit index below refers to the order produced by BitMisc.ToReverseBitArray, so
            // the field positions depend on that helper's ordering.
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The length check runs before any assignment, so a short buffer throws and leaves
            // AuxOutFlags4 unchanged; this word uses all 64 bits, 0 through 63.
            if (bitArray.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");
            // Multi-bit fields pass their highest index to BitsToInt first, here bit 1 then bit 0,
            // and TryParseEnum maps the combined number onto the enum; every later multi-bit field
            // follows the same convention.
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = BitMisc.BitsToInt(bitArray.Get(1), bitArray.Get(0)).TryParseEnum<AuxOutFlags4Type.InjLambdaFastProtModeEnum>();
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
            // A single bit is cast straight to the enum: a set bit gives enum value 1, a clear bit
            // gives 0.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = (AuxOutFlags4Type.Burnout_Initialization_ModeEnum)(bitArray[17] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = bitArray[18];
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = bitArray[19];
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = bitArray[20];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = bitArray[21];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = bitArray[22];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = bitArray[23];
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = BitMisc.BitsToInt(bitArray.Get(25), bitArray.Get(24)).TryParseEnum<AuxOutFlags4Type.GearDetectionAnlModeEnum>();
            Ajuste.Config.AuxOutFlags4.FlexFuel_En = bitArray[26];
            Ajuste.Config.AuxOutFlags4.MechFuel_En = bitArray[27];
            Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = BitMisc.BitsToInt(bitArray.Get(29), bitArray.Get(28)).TryParseEnum<AuxOutFlags4Type.MechFuel_StartModeEnum>();
            Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = bitArray[30];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = bitArray[31];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = bitArray[32];
            Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = bitArray[33];
            Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = bitArray[34];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = bitArray[35];
            Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = bitArray[36];
            // Bits 37 to 39 form a three-bit mode that reuses the BOOST_NITRO enum from
            // AuxOutFlagsType rather than an AuxOutFlags4 enum.
            Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = BitMisc.BitsToInt(bitArray.Get(39), bitArray.Get(38), bitArray.Get(37)).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = bitArray[40];
            Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bitArray[41] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = bitArray[42];
            // The switch mode takes its enum from AuxOutFlags2Type, as does the gear change
            // duration mode at bits 51 and 52.
            Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = BitMisc.BitsToInt(bitArray.Get(44), bitArray.Get(43)).TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = bitArray[45];
            Ajuste.Config.AuxOutFlags4.FlyWheel_En = bitArray[46];
            Ajuste.Config.AuxOutFlags4.ComVar_En = bitArray[47];
            Ajuste.Config.AuxOutFlags4.VVTI_En = bitArray[48];
            Ajuste.Config.AuxOutFlags4.Blip_En = bitArray[49];
            Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = bitArray[50];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = BitMisc.BitsToInt(bitArray.Get(52), bitArray.Get(51)).TryParseEnum<AuxOutFlags2Type.GearChangeOutDurationModeEnum>();
            Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = BitMisc.BitsToInt(bitArray.Get(54), bitArray.Get(53)).TryParseEnum<AuxOutFlags4Type.CamSensorDecoderEdgeEnum>();
            Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = (AuxOutFlags4Type.DriveshaftResolutionEnum)(bitArray.Get(55) ? 1 : 0);
            // BitArray.Get(n) and bitArray[n] return the same bit, so mixing the two forms does
            // not change the result.
            Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = bitArray.Get(56);
            Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = bitArray.Get(57);
            Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = bitArray.Get(58);
            Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = bitArray.Get(59);
            // The last field packs four bits, 60 to 63, passed highest first, which completes the
            // 64-bit word.
            Ajuste.Config.AuxOutFlags4.GearDetectionMode_New = BitMisc.BitsToInt(bitArray.Get(63), bitArray.Get(62), bitArray.Get(61), bitArray.Get(60)).TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>();
        }

        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The word must hold 64 bits, yet only bits 0 to 32 are read; the remaining bits do
            // not affect any setting.
            if (bitArray.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.TractionCtrlFlags.Enabled = bitArray[0];
            // The enum type comes from passing the property's current value to TryParseEnum
            // instead of naming it as a type argument.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = BitMisc.BitsToInt(bitArray[3], bitArray[2], bitArray[1]).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = bitArray[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = bitArray[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = bitArray[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = bitArray[7];
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = BitMisc.BitsToInt(bitArray[9], bitArray[8]).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = BitMisc.BitsToInt(bitArray[12], bitArray[11], bitArray[10]).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = bitArray[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = bitArray[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = bitArray[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = bitArray[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = bitArray[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = bitArray[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = bitArray[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = bitArray[20];
            Ajuste.Config.TractionCtrlFlags.Control_Mode = BitMisc.BitsToInt(bitArray[23], bitArray[22], bitArray[21]).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Control_Mode);
            // The actuator selections in bits 24 to 26 and bit 32 are independent booleans, so
            // several can be enabled together.
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = bitArray[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = bitArray[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = bitArray[26];
            Ajuste.Config.TractionCtrlFlags.Output_Inv = bitArray[27];
            Ajuste.Config.TractionCtrlFlags.BoostController1_EN = bitArray[28];
            Ajuste.Config.TractionCtrlFlags.BoostController2_EN = bitArray[29];
            Ajuste.Config.TractionCtrlFlags.eGate_EN = bitArray[30];
            Ajuste.Config.TractionCtrlFlags.RPM_Ref = bitArray[31];
            Ajuste.Config.TractionCtrlFlags.Actuator_Torque = bitArray[32];
        }

        /// <summary>
        /// The caller supplies the target object and it is filled in place, so one decoder serves
        /// any generic output instance.
        /// </summary>
        private void GenericOutput_SetData(GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least 16 bits are required, but only bits 0 to 11 carry fields.
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            genericOutput.Enabled = bitArray[0];
            genericOutput.ActivationMode = BitMisc.BitsToInt(bitArray[3], bitArray[2], bitArray[1]).TryParseEnum(genericOutput.ActivationMode);
            genericOutput.InputSource = BitMisc.BitsToInt(bitArray[6], bitArray[5], bitArray[4]).TryParseEnum(genericOutput.InputSource);
            genericOutput.InputInverted = bitArray[7];
            genericOutput.OutputMode = BitMisc.BitsToInt(bitArray[10], bitArray[9], bitArray[8]).TryParseEnum(genericOutput.OutputMode);
            genericOutput.OutputInverted = bitArray[11];
        }

        /// <summary>
        /// The buffer holds two flag bytes followed by ten signed 16-bit values in exactly the
        /// order read below.
        /// </summary>
        private void MechFuelStage_SetData(MechFuelStage mechFuelStage, ByteArray buffer)
        {
            // The cursor is passed by ref so the flag slice and each ToShort read continue where
            // the previous read stopped.
            int dataPosition = 0;
            MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref dataPosition, 2)); // Setando o valor dos flags manualmente
            // The RPM limits are stored as read, with no scaling.
            mechFuelStage.RPM_Lo = buffer.ToShort(ref dataPosition);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref dataPosition);
            // Angles are stored in hundredths: raw 1500 becomes 15.0, and because ToShort is
            // signed, raw -250 becomes -2.5.
            mechFuelStage.Ign_On = buffer.ToShort(ref dataPosition) * 0.01;
            mechFuelStage.Ign_Off = buffer.ToShort(ref dataPosition) * 0.01;
            // The three T on/off pairs use the same 0.01 scale and follow the ignition pair in the
            // layout.
            mechFuelStage.T1_On = buffer.ToShort(ref dataPosition) * 0.01;
            mechFuelStage.T1_Off = buffer.ToShort(ref dataPosition) * 0.01;
            mechFuelStage.T2_On = buffer.ToShort(ref dataPosition) * 0.01;
            mechFuelStage.T2_Off = buffer.ToShort(ref dataPosition) * 0.01;
            mechFuelStage.T3_On = buffer.ToShort(ref dataPosition) * 0.01;
            mechFuelStage.T3_Off = buffer.ToShort(ref dataPosition) * 0.01;
        }
        private void MechFuelStageFlags_SetData(MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Only bits 0 to 2 are read from the required 16.
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            mechFuelStageFlags.Enabled = bitArray[0];
            mechFuelStageFlags.Output_Inv = bitArray[1];
            mechFuelStageFlags.Transbrake_On = bitArray[2];
        }

        private void VVTI_SetData(VVTISettings vvti, ByteArray buffer)
        {
            int dataPosition = 0;
            VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref dataPosition, 2)); // Setando o valor dos flags manualmente
            // The output frequency is stored as read, with no scaling.
            vvti.Output_Freq = buffer.ToShort(ref dataPosition);
            vvti.Duty_Min = Convert.ToDouble(buffer.ToShort(ref dataPosition)) * 0.1;
            vvti.Duty_Max = Convert.ToDouble(buffer.ToShort(ref dataPosition)) * 0.1;
            vvti.Duty_Base = Convert.ToDouble(buffer.ToShort(ref dataPosition)) * 0.1;
            // The gains are in thousandths: raw 1250 becomes 1.25, and a signed raw -40 becomes
            // -0.04.
            vvti.P_Gain = buffer.ToShort(ref dataPosition) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref dataPosition) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref dataPosition) * 0.001;
        }
        private void VVTIFlags_SetData(VVTIFlagsType vvtiFlags, ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            vvtiFlags.Enabled = bitArray[0];
            // Bits 1 and 2 form the sensor type, with bit 2 passed first.
            vvtiFlags.Sensor_Type = BitMisc.BitsToInt(bitArray.Get(2), bitArray.Get(1)).TryParseEnum<VVTIFlagsType.VVTISensorTypeEnum>();
            vvtiFlags.Output_Inv = bitArray[3];
            // This one-bit field goes through BitsToInt and TryParseEnum rather than the direct
            // cast used for other single-bit enums.
            vvtiFlags.Actuator_Mode = BitMisc.BitsToInt(bitArray.Get(4)).TryParseEnum<VVTIFlagsType.VVTIActuatorModeEnum>();
        }

        private void CamSyncTeethTable_SetData(CamSyncSetupTable camSyncTeethTable, ByteArray buffer)
        {
            // The cursor starts at zero because CamSensor_SetData passes only the 32-byte slice
            // that belongs to the table.
            int dataPosition = 0;
            // Clearing first leaves the table holding only the entries decoded now, so the index
            // keys added below do not meet entries from an earlier decode.
            camSyncTeethTable.Table.Clear();
            // The entry count comes from the table's capacity constant, not from the buffer
            // length.
            for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; i++)
            {
                CamSyncSetupItem item = new CamSyncSetupItem();
                // Tooth positions are unsigned tenths: raw 3605 becomes 360.5, and the range runs
                // from 0 to 6553.5; start and end are read as a consecutive pair.
                item.TeethStart = Convert.ToDouble(buffer.ToUShort(ref dataPosition)) / 10;
                item.TeethEnd = Convert.ToDouble(buffer.ToUShort(ref dataPosition)) / 10;
                // Each entry is keyed by its loop index, so keys run from 0 to capacity minus one
                // in buffer order.
                camSyncTeethTable.Table.Add(i, item);
            }
        }

        private void CamSensor_SetData(CamSensorSettings camSensor, ByteArray buffer)
        {
            int dataPosition = 0;
            // The first two bytes are the cam sensor flags, and the slice call moves the cursor
            // past them.
            CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref dataPosition, 2));
            // Position is a signed value in tenths: raw 1800 becomes 180.0.
            camSensor.Sensor_Position = Convert.ToDouble(buffer.ToShort(ref dataPosition)) * 0.1;
            // The window is converted to double with no scaling.
            camSensor.Sensor_Window = Convert.ToDouble(buffer.ToShort(ref dataPosition));
            camSensor.Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref dataPosition)) * 0.1;
            // After the flags and three 16-bit fields, the next 32 bytes belong to the teeth
            // table.
            CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref dataPosition, 32));
        }
        private void CamSensorFlags_SetData(CamSensorFlagsType camSensorFlags, ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            // Bit 0 is cast straight to the border enum: a set bit gives value 1, a clear bit
            // gives 0.
            camSensorFlags.CamSensor_Border = (CamSensorFlagsType.CamSensorBorderEnum)(bitArray.Get(0) ? 1 : 0);
            camSensorFlags.CamSensor_Mode = BitMisc.BitsToInt(bitArray.Get(2), bitArray.Get(1)).TryParseEnum<CamSensorFlagsType.CamSensorModeEnum>();
            // Bits 3 and 4 form the decoder border; bits 5 to 15 are not read.
            camSensorFlags.CamSensor_DecoderBorder = BitMisc.BitsToInt(bitArray.Get(4), bitArray.Get(3)).TryParseEnum<CamSensorFlagsType.CamSensorDecoderBorderEnum>();
        }
    }
}
