/*
 * These private members of Converter_171 decode raw byte buffers into the adjustment settings
 * model. Flag decoders turn their buffer into a BitArray and rebuild booleans and enums from fixed
 * bit positions. They throw InvalidOperationException when there are too few bits. Composite
 * decoders (mechanical fuel stage, VVTI, cam sensor) cut the leading 2-byte flags block off with a
 * shared running index, hand it to the matching flags decoder, then read scaled 16-bit values in
 * strict order from the same index. AuxOutFlags4 and TractionCtrlFlags write straight into
 * Ajuste.Config. The others fill the object the caller passes in.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_171 : IConverter
    {

        /// <summary>
        /// Decodes a 64-bit flag word into Ajuste.Config.AuxOutFlags4, one property per bit or
        /// group of bits, overwriting the previous values.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            // Every later index refers to this reversed bit order, so the position of each field
            // depends on how BitMisc.ToReverseBitArray lays out the bytes.
            BitArray tmpArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check is on bits rather than bytes: anything shorter than 64 bits is rejected
            // before any property changes, and bits past 63 are ignored.
            if (tmpArray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            // Two-bit fields pass the higher index first, here bit 1 then bit 0, and the combined
            // integer is mapped onto the enum. The same pattern is used at 24–25, 28–29, 43–44,
            // 51–52 and 53–54.
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = 
                BitMisc.BitsToInt(
                    tmpArray.Get(1), tmpArray.Get(0)).TryParseEnum<AuxOutFlags4Type.InjLambdaFastProtModeEnum>();
            Ajuste.Config.AuxOutFlags4.GPS_En = tmpArray[2];
            Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = tmpArray[3];
            Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = tmpArray[4];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_En = tmpArray[5];
            Ajuste.Config.AuxOutFlags4.GPSSpeed_En = tmpArray[6];
            Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = tmpArray[7];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = tmpArray[8];
            Ajuste.Config.AuxOutFlags4.Idle_Speed_En = tmpArray[9];
            Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv = tmpArray[10];
            Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv = tmpArray[11];
            Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv = tmpArray[12];
            Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv = tmpArray[13];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En = tmpArray[14];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En = tmpArray[15];
            Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN = tmpArray[16];
            // A single bit selects between enum values 0 and 1 by a direct cast, with no
            // TryParseEnum step. Bits 41 and 55 are handled the same way.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = (AuxOutFlags4Type.Burnout_Initialization_ModeEnum)(tmpArray[17] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = tmpArray[18];
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = tmpArray[19];
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = tmpArray[20];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = tmpArray[21];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = tmpArray[22];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = tmpArray[23];
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = 
                BitMisc.BitsToInt(
                    tmpArray.Get(25), tmpArray.Get(24)).TryParseEnum<AuxOutFlags4Type.GearDetectionAnlModeEnum>();
            Ajuste.Config.AuxOutFlags4.FlexFuel_En = tmpArray[26];
            Ajuste.Config.AuxOutFlags4.MechFuel_En = tmpArray[27];
            Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = 
                BitMisc.BitsToInt(
                    tmpArray.Get(29), tmpArray.Get(28)).TryParseEnum<AuxOutFlags4Type.MechFuel_StartModeEnum>();
            Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = tmpArray[30];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = tmpArray[31];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = tmpArray[32];
            Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = tmpArray[33];
            Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = tmpArray[34];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = tmpArray[35];
            Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = tmpArray[36];
            // Three-bit field over bits 37–39. It takes its values from AuxOutFlagsType's
            // BOOST_NITRO mode enum, so the second nitro output shares that enum's value set.
            Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = BitMisc.BitsToInt(
                tmpArray.Get(39), tmpArray.Get(38), tmpArray.Get(37)).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = tmpArray[40];
            Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(tmpArray[41] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = tmpArray[42];
            // Like the other Nitro2 fields, it reuses an enum declared on another flags type
            // (AuxOutFlags2Type) rather than AuxOutFlags4Type.
            Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = BitMisc.BitsToInt(
                tmpArray.Get(44), tmpArray.Get(43)).TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = tmpArray[45];
            Ajuste.Config.AuxOutFlags4.FlyWheel_En = tmpArray[46];
            Ajuste.Config.AuxOutFlags4.ComVar_En = tmpArray[47];
            Ajuste.Config.AuxOutFlags4.VVTI_En = tmpArray[48];
            Ajuste.Config.AuxOutFlags4.Blip_En = tmpArray[49];
            Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = tmpArray[50];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode =
                BitMisc.BitsToInt(
                    tmpArray.Get(52), tmpArray.Get(51)).TryParseEnum<AuxOutFlags2Type.GearChangeOutDurationModeEnum>();
            Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge =
                BitMisc.BitsToInt(
                    tmpArray.Get(54), tmpArray.Get(53)).TryParseEnum<AuxOutFlags4Type.CamSensorDecoderEdgeEnum>();
            Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = (AuxOutFlags4Type.DriveshaftResolutionEnum)(tmpArray.Get(55) ? 1 : 0);
            // BitArray.Get(i) and the indexer tmpArray[i] return the same bit, so the mix of both
            // forms in this method does not change the result.
            Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = tmpArray.Get(56);
            Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = tmpArray.Get(57);
            Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = tmpArray.Get(58);
            Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = tmpArray.Get(59);
            // Four-bit field over the top bits 60–63, passed from 63 down to 60; it closes out the
            // 64-bit word.
            Ajuste.Config.AuxOutFlags4.GearDetectionMode_New = BitMisc.BitsToInt(
                tmpArray.Get(63), tmpArray.Get(62), tmpArray.Get(61), tmpArray.Get(60)).TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>();
        }

        /// <summary>
        /// Decodes the traction-control flag word into Ajuste.Config.TractionCtrlFlags. Only bits
        /// 0–27 are read even though 64 bits are required.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            BitArray tmpArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (tmpArray.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.TractionCtrlFlags.Enabled = tmpArray[0];
            // This TryParseEnum overload is given the property's current value instead of a named
            // enum type, unlike the generic calls in the AuxOutFlags4 decoder.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = 
                BitMisc.BitsToInt(tmpArray[3], tmpArray[2], tmpArray[1]).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = tmpArray[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = tmpArray[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = tmpArray[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = tmpArray[7];
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode =
                BitMisc.BitsToInt(tmpArray[9], tmpArray[8]).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = 
                BitMisc.BitsToInt(tmpArray[12], tmpArray[11], tmpArray[10]).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = tmpArray[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = tmpArray[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = tmpArray[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = tmpArray[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = tmpArray[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = tmpArray[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = tmpArray[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = tmpArray[20];
            // Three-bit field over bits 21–23, passed highest index first like the other multi-bit
            // fields here.
            Ajuste.Config.TractionCtrlFlags.Control_Mode =
                BitMisc.BitsToInt(tmpArray[23], tmpArray[22], tmpArray[21]).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Control_Mode);
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = tmpArray[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = tmpArray[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = tmpArray[26];
            Ajuste.Config.TractionCtrlFlags.Output_Inv = tmpArray[27];
        }

        /// <summary>
        /// Fills the GenericOutputFlagsType instance the caller supplies, so one routine serves any
        /// number of generic outputs. It needs at least 16 bits and reads only bits 0–11.
        /// </summary>
        private void GenericOutput_SetData(
                        GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            BitArray tmpArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (tmpArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            genericOutput.Enabled = tmpArray[0];
            // Bits 1–3 give the activation mode, 4–6 the input source and 8–10 the output mode,
            // each passed highest index first. Bits 7 and 11 are the two inversion flags between
            // them.
            genericOutput.ActivationMode =
                BitMisc.BitsToInt(tmpArray[3], tmpArray[2], tmpArray[1]).TryParseEnum(genericOutput.ActivationMode);
            genericOutput.InputSource = 
                BitMisc.BitsToInt(tmpArray[6], tmpArray[5], tmpArray[4]).TryParseEnum(genericOutput.InputSource);
            genericOutput.InputInverted = tmpArray[7];
            genericOutput.OutputMode = 
                BitMisc.BitsToInt(tmpArray[10], tmpArray[9], tmpArray[8]).TryParseEnum(genericOutput.OutputMode);
            genericOutput.OutputInverted = tmpArray[11];
        }

        /// <summary>
        /// The layout is a 2-byte flags block followed by ten 16-bit values, 22 bytes in all. The
        /// order of the reads must match that layout because every read advances idx.
        /// </summary>
        private void MechFuelStage_SetData(
                        FTManager_Bll.FTAdjust.Configuration.MechFuel.MechFuelStage mechFuelStage, ByteArray buffer)
        {
            var idx = 0;
            // SubArrayFromRefIdx takes the 2 flag bytes and moves idx past them, so the first
            // ToShort starts right after the flags.
            MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref idx, 2));
            // The RPM limits are stored unscaled; the values after them are hundredths.
            mechFuelStage.RPM_Lo = buffer.ToShort(ref idx);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref idx);
            // Raw values are in hundredths, so a stored 1250 becomes 12.5.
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
        /// Needs at least 16 bits but uses only the low three: enable, output inversion and
        /// transbrake.
        /// </summary>
        private void MechFuelStageFlags_SetData(
                        FTManager_Bll.FTAdjust.Configuration.MechFuel.MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer)
        {
            BitArray tmpArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (tmpArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            mechFuelStageFlags.Enabled = tmpArray[0];
            mechFuelStageFlags.Output_Inv = tmpArray[1];
            mechFuelStageFlags.Transbrake_On = tmpArray[2];
        }

        /// <summary>
        /// Same pattern as the fuel stage: 2 flag bytes, then seven 16-bit values read in order
        /// through the shared idx.
        /// </summary>
        private void VVTI_SetData(FTManager_Bll.FTAdjust.Configuration.VVTI.VVTISettings vvti, ByteArray buffer)
        {
            var idx = 0;
            VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref idx, 2));
            vvti.Output_Freq = buffer.ToShort(ref idx);
            // Duty values are in tenths: a raw 455 becomes 45.5. Output_Freq above is kept as
            // read.
            vvti.Duty_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            vvti.Duty_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            vvti.Duty_Base = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            // The PID gains are in thousandths, so a raw 1500 gives a gain of 1.5.
            vvti.P_Gain = buffer.ToShort(ref idx) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref idx) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref idx) * 0.001;
        }

        private void VVTIFlags_SetData(
                        FTManager_Bll.FTAdjust.Configuration.VVTI.VVTIFlagsType vvtiFlags, ByteArray buffer)
        {
            BitArray tmpArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (tmpArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            vvtiFlags.Enabled = tmpArray[0];
            vvtiFlags.Sensor_Type = BitMisc.BitsToInt(tmpArray.Get(2), tmpArray.Get(1)).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.VVTI.VVTIFlagsType.VVTISensorTypeEnum>();
            vvtiFlags.Output_Inv = tmpArray[3];
            // Actuator_Mode comes from the single bit 4, but it still goes through BitsToInt and
            // TryParseEnum like the wider fields.
            vvtiFlags.Actuator_Mode = BitMisc.BitsToInt(tmpArray.Get(4)).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.VVTI.VVTIFlagsType.VVTIActuatorModeEnum>();
        }

        /// <summary>
        /// Rebuilds the cam sync table from consecutive pairs of unsigned 16-bit values, one pair
        /// per entry, for CAMSYNCSETUPTABLECAPACITY entries.
        /// </summary>
        private void CamSyncTeethTable_SetData(FTManager_Bll.FTAdjust.Configuration.CamSyncSetupTable camSyncTeethTable, ByteArray buffer)
        {
            var tmpIdx = 0;
            // Clearing first leaves the table holding only the entries read here, keyed 0 upward
            // by their position in the buffer.
            camSyncTeethTable.Table.Clear();
            for (var tmpIdx2 = 0; tmpIdx2 < FTManager_Bll.FTAdjust.Configuration.CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; tmpIdx2++)
            {
                var tmpItem = new FTManager_Bll.FTAdjust.Configuration.CamSyncSetupItem();
                // Tooth positions are stored in tenths, so a raw 365 becomes 36.5. These are
                // unsigned reads, unlike the signed ToShort values elsewhere.
                tmpItem.TeethStart = Convert.ToDouble(buffer.ToUShort(ref tmpIdx)) / 10;
                tmpItem.TeethEnd = Convert.ToDouble(buffer.ToUShort(ref tmpIdx)) / 10;
                camSyncTeethTable.Table.Add(tmpIdx2, tmpItem);
            }
        }

        /// <summary>
        /// The layout is 2 flag bytes, three 16-bit values, then a 32-byte teeth table, 40 bytes in
        /// all, consumed in order through tmpIdx.
        /// </summary>
        private void CamSensor_SetData(FTManager_Bll.FTAdjust.Configuration.CamSensor.CamSensorSettings camSensor, ByteArray buffer)
        {
            var tmpIdx = 0;
            CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref tmpIdx, 2));
            camSensor.Sensor_Position = Convert.ToDouble(buffer.ToShort(ref tmpIdx)) * 0.1;
            // The window is only converted to double; the factor of 1 leaves the raw value
            // unchanged.
            camSensor.Sensor_Window = Convert.ToDouble(buffer.ToShort(ref tmpIdx)) * 1;
            camSensor.Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref tmpIdx)) * 0.1;
            // The table gets its own 32-byte slice. CamSyncTeethTable_SetData restarts its index
            // at zero inside that slice, so its reads cannot run into other fields.
            CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref tmpIdx, 32));
        }

        /// <summary>
        /// Needs at least 16 bits and decodes only bits 0–4.
        /// </summary>
        private void CamSensorFlags_SetData(
                        FTManager_Bll.FTAdjust.Configuration.CamSensor.CamSensorFlagsType camSensorFlags, ByteArray buffer)
        {
            BitArray tmpArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (tmpArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            // Bit 0 picks the border enum directly as 0 or 1. Bits 1–2 give the mode and bits 3–4
            // the decoder border, each passed highest index first.
            camSensorFlags.CamSensor_Border = (FTManager_Bll.FTAdjust.Configuration.CamSensor.CamSensorFlagsType.CamSensorBorderEnum)(tmpArray.Get(0) ? 1 : 0);
            camSensorFlags.CamSensor_Mode = BitMisc.BitsToInt(tmpArray.Get(2), tmpArray.Get(1)).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.CamSensor.CamSensorFlagsType.CamSensorModeEnum>();
            camSensorFlags.CamSensor_DecoderBorder = BitMisc.BitsToInt(tmpArray.Get(4), tmpArray.Get(3)).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.CamSensor.CamSensorFlagsType.CamSensorDecoderBorderEnum>();
        }
    }
}
