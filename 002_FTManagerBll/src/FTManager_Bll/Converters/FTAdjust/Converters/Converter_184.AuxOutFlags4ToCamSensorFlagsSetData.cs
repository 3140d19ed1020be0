/*
 * Unpacks fixed binary blocks into the configuration objects under Ajuste.Config, turning flag
 * words into booleans and enums and larger blocks into scaled numeric settings. Each flags decoder
 * turns its slice into a bit sequence with BitMisc.ToReverseBitArray. It rejects the slice when
 * too few bits result, then maps bit positions to properties, building multi-bit enum fields with
 * BitMisc.BitsToInt and TryParseEnum. The block decoders for mechanical fuel stages, VVTI and the
 * cam sensor all walk one shared offset. They first cut a 2-byte flags slice, then read 16-bit
 * values in sequence, so the order of the reads is the byte layout of the block.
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
    public partial class Converter_184 : IConverter
    {

        /// <summary>
        /// Decodes the 64-bit AuxOutFlags4 word, and every bit from 0 to 63 is mapped. Single flags
        /// take one bit each, while grouped fields take adjacent bits listed to BitsToInt from the
        /// highest index down, for example bits 1 and 0 for Inj_Lambda_FastProt_Mode. Several
        /// fields reuse enum types from AuxOutFlagsType and AuxOutFlags2Type, so their values
        /// follow those types.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Anything under 64 bits is rejected before any property is assigned, so a short
            // buffer leaves the configuration as it was instead of half-written.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = BitMisc.BitsToInt(new bool[] { bits[1], bits[0] }).TryParseEnum<AuxOutFlags4Type.InjLambdaFastProtModeEnum>();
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
            // One-bit enum fields are cast straight from 0 or 1 rather than passing through
            // TryParseEnum.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = (AuxOutFlags4Type.Burnout_Initialization_ModeEnum)(bits[17] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = bits[18];
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = bits[19];
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = bits[20];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = bits[21];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = bits[22];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = bits[23];
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = BitMisc.BitsToInt(new bool[] { bits[25], bits[24] }).TryParseEnum<AuxOutFlags4Type.GearDetectionAnlModeEnum>();
            Ajuste.Config.AuxOutFlags4.FlexFuel_En = bits[26];
            Ajuste.Config.AuxOutFlags4.MechFuel_En = bits[27];
            Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = BitMisc.BitsToInt(new bool[] { bits[29], bits[28] }).TryParseEnum<AuxOutFlags4Type.MechFuel_StartModeEnum>();
            Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = bits[30];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = bits[31];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = bits[32];
            Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = bits[33];
            Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = bits[34];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = bits[35];
            Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = bits[36];
            // Three-bit field spanning bits 37 to 39, decoded into the BOOST_NITRO mode enum that
            // AuxOutFlagsType also uses.
            Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = BitMisc.BitsToInt(new bool[] { bits[39], bits[38], bits[37] }).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = bits[40];
            Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bits[41] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = bits[42];
            Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = BitMisc.BitsToInt(new bool[] { bits[44], bits[43] }).TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = bits[45];
            Ajuste.Config.AuxOutFlags4.FlyWheel_En = bits[46];
            Ajuste.Config.AuxOutFlags4.ComVar_En = bits[47];
            Ajuste.Config.AuxOutFlags4.VVTI_En = bits[48];
            Ajuste.Config.AuxOutFlags4.Blip_En = bits[49];
            Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = bits[50];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = BitMisc.BitsToInt(new bool[] { bits[52], bits[51] }).TryParseEnum<AuxOutFlags2Type.GearChangeOutDurationModeEnum>();
            Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = BitMisc.BitsToInt(new bool[] { bits[54], bits[53] }).TryParseEnum<AuxOutFlags4Type.CamSensorDecoderEdgeEnum>();
            // From bit 55 on, bits are read with Get, which returns the same bit as the indexer
            // used above.
            Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = (AuxOutFlags4Type.DriveshaftResolutionEnum)(bits.Get(55) ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = bits.Get(56);
            Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = bits.Get(57);
            Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = bits.Get(58);
            Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = bits.Get(59);
            // Highest field in the word, four bits from 60 to 63, so no bit is left unread after
            // it.
            Ajuste.Config.AuxOutFlags4.GearDetectionMode_New = BitMisc.BitsToInt(new bool[] { bits[63], bits[62], bits[61], bits[60] }).TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>();
        }

        /// <summary>
        /// Decodes the traction-control flag word. The length check asks for 64 bits, but only bits
        /// 0 to 32 are mapped, and higher bits are not read here.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.TractionCtrlFlags.Enabled = bits[0];
            // This overload takes the property's current value as its argument, so the enum type
            // is inferred from the property instead of being named as a type argument.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = BitMisc.BitsToInt(new bool[] { bits[3], bits[2], bits[1] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = bits[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = bits[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = bits[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = bits[7];
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = BitMisc.BitsToInt(new bool[] { bits[9], bits[8] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = BitMisc.BitsToInt(new bool[] { bits[12], bits[11], bits[10] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = bits[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = bits[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = bits[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = bits[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = bits[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = bits[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = bits[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = bits[20];
            Ajuste.Config.TractionCtrlFlags.Control_Mode = BitMisc.BitsToInt(new bool[] { bits[23], bits[22], bits[21] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Control_Mode);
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
        /// Decodes a 16-bit generic output flag word into the object passed in rather than into a
        /// fixed Ajuste.Config member, so the same method can fill any GenericOutputFlagsType
        /// instance. Bits 0 to 11 are mapped, and bits 12 to 15 are not read.
        /// </summary>
        private void GenericOutput_SetData(GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            genericOutput.Enabled = bits[0];
            genericOutput.ActivationMode = BitMisc.BitsToInt(new bool[] { bits[3], bits[2], bits[1] }).TryParseEnum(genericOutput.ActivationMode);
            genericOutput.InputSource = BitMisc.BitsToInt(new bool[] { bits[6], bits[5], bits[4] }).TryParseEnum(genericOutput.InputSource);
            genericOutput.InputInverted = bits[7];
            genericOutput.OutputMode = BitMisc.BitsToInt(new bool[] { bits[10], bits[9], bits[8] }).TryParseEnum(genericOutput.OutputMode);
            genericOutput.OutputInverted = bits[11];
        }

        /// <summary>
        /// Decodes one mechanical fuel stage: a 2-byte flags slice, then ten 16-bit values read
        /// back to back through the shared offset. The RPM limits are stored unscaled, while the
        /// ignition and T1 to T3 on/off values are in hundredths, so a raw 1250 becomes 12.5.
        /// </summary>
        private void MechFuelStage_SetData(MechFuelStage mechFuelStage, ByteArray buffer)
        {
            var offset = 0;
            // The flags slice is taken through the same ref offset that the value reads use, so
            // the values are read from the bytes that follow the flags.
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
        /// Maps only the first three bits of a 16-bit stage flag word, and the remaining bits are
        /// not read.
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
        /// Decodes VVTI settings with the same flags-then-values layout. Output_Freq is taken as
        /// read, the duties are in tenths (a raw 455 gives 45.5) and the three PID gains are in
        /// thousandths (a raw 1500 gives 1.5). Moving any read shifts every value after it.
        /// </summary>
        private void VVTI_SetData(VVTISettings vvti, ByteArray buffer)
        {
            var offset = 0;
            VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref offset, 2));
            vvti.Output_Freq = buffer.ToShort(ref offset);
            vvti.Duty_Min = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
            vvti.Duty_Max = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
            vvti.Duty_Base = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
            vvti.P_Gain = buffer.ToShort(ref offset) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref offset) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref offset) * 0.001;
        }

        private void VVTIFlags_SetData(VVTIFlagsType vvtiFlags, ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            vvtiFlags.Enabled = bits[0];
            vvtiFlags.Sensor_Type = BitMisc.BitsToInt(new bool[] { bits[2], bits[1] }).TryParseEnum<VVTIFlagsType.VVTISensorTypeEnum>();
            vvtiFlags.Output_Inv = bits[3];
            // A single bit still goes through BitsToInt and TryParseEnum, the same path as the
            // wider fields.
            vvtiFlags.Actuator_Mode = BitMisc.BitsToInt(new bool[] { bits[4] }).TryParseEnum<VVTIFlagsType.VVTIActuatorModeEnum>();
        }

        /// <summary>
        /// Rebuilds the cam sync table with CAMSYNCSETUPTABLECAPACITY entries keyed from 0 upward,
        /// each built from a pair of unsigned 16-bit values. Start and end are stored in tenths, so
        /// raw values of 365 and 720 become 36.5 and 72.0.
        /// </summary>
        private void CamSyncTeethTable_SetData(CamSyncSetupTable camSyncTeethTable, ByteArray buffer)
        {
            var offset = 0;

            // Clearing first keeps entries from an earlier load out of the rebuilt table, and the
            // index keys added below start again from 0.
            camSyncTeethTable.Table.Clear();
            for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; i++)
            {
                var tableItem = new CamSyncSetupItem();

                tableItem.TeethStart = Convert.ToDouble(buffer.ToUShort(ref offset)) / 10.0;
                tableItem.TeethEnd = Convert.ToDouble(buffer.ToUShort(ref offset)) / 10.0;

                camSyncTeethTable.Table.Add(i, tableItem);
            }
        }

        /// <summary>
        /// Decodes cam sensor settings: the flags first, then position and tooth tolerance in
        /// tenths and the window unscaled, then a 32-byte slice for the sync tooth table. The table
        /// slice starts wherever the offset stands after the three values, so it has to be read
        /// last.
        /// </summary>
        private void CamSensor_SetData(CamSensorSettings camSensor, ByteArray buffer)
        {
            var offset = 0;
            CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref offset, 2));
            camSensor.Sensor_Position = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
            camSensor.Sensor_Window = Convert.ToDouble(buffer.ToShort(ref offset));
            camSensor.Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.1;
            CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref offset, 32));
        }

        /// <summary>
        /// Decodes the 16-bit cam sensor flag word using bits 0 to 4: a one-bit border cast
        /// directly to its enum, then the two-bit mode and decoder-border fields.
        /// </summary>
        private void CamSensorFlags_SetData(CamSensorFlagsType camSensorFlags, ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            camSensorFlags.CamSensor_Border = (CamSensorFlagsType.CamSensorBorderEnum)(bits.Get(0) ? 1 : 0);
            camSensorFlags.CamSensor_Mode = BitMisc.BitsToInt(new bool[] { bits[2], bits[1] }).TryParseEnum<CamSensorFlagsType.CamSensorModeEnum>();
            camSensorFlags.CamSensor_DecoderBorder = BitMisc.BitsToInt(new bool[] { bits[4], bits[3] }).TryParseEnum<CamSensorFlagsType.CamSensorDecoderBorderEnum>();
        }
    }
}
