/*
 * Decodes raw configuration buffers into the adjustment model. Each flag word is expanded with
 * BitMisc.ToReverseBitArray. Every bit then becomes a boolean property. Each group of bits becomes
 * an enum through BitsToInt and TryParseEnum. The records for a mechanical fuel stage, VVTI and
 * the cam sensor share one running index refI across a buffer. Each starts with a 2-byte flags
 * slice handed to its matching flags method, then reads consecutive 16-bit values and scales them
 * to doubles. No method returns anything: each writes into Ajuste.Config or into the object passed
 * in.
 */
using System;
using System.Linq;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    using FTAdjust = FTManager_Bll.FTAdjust;

    public partial class Converter_161 : IConverter
    {

        #region FlagsType

        /// <summary>
        /// Decodes the 64-bit AuxOutFlags4 word into Ajuste.Config.AuxOutFlags4, using every
        /// position from 0 to 63. Bit groups at 0–1, 24–25, 28–29, 37–39, 43–44, 51–52, 53–54 and
        /// 60–63 become enums, and every other bit is a boolean. Several enum types are borrowed
        /// from the AuxOutFlags and AuxOutFlags2 groups, so the codes read here must fit those
        /// enums.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            // The indices used below are positions in this bit array, not the raw byte layout of
            // the buffer.
            var bitBuffer = BitMisc.ToReverseBitArray(buffer.ToArray());

            // At least 64 bits, meaning 8 bytes, are required. A shorter buffer throws before any
            // property is written, so the configuration is left untouched. Longer buffers are
            // accepted and their extra bits ignored.
            if (bitBuffer.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");


            // Multi-bit fields pass the higher-indexed bit first, here {bit 1, bit 0}. Reversing
            // that order would swap the weights of the two bits and select a different enum
            // member.
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = BitMisc.BitsToInt(new bool[] { bitBuffer.Get(1), bitBuffer.Get(0) }).TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.InjLambdaFastProtModeEnum>();
            Ajuste.Config.AuxOutFlags4.GPS_En = bitBuffer[2];
            Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = bitBuffer[3];
            Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = bitBuffer[4];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_En = bitBuffer[5];
            Ajuste.Config.AuxOutFlags4.GPSSpeed_En = bitBuffer[6];
            Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = bitBuffer[7];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = bitBuffer[8];
            Ajuste.Config.AuxOutFlags4.Idle_Speed_En = bitBuffer[9];
            Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv = bitBuffer[10];
            Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv = bitBuffer[11];
            Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv = bitBuffer[12];
            Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv = bitBuffer[13];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En = bitBuffer[14];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En = bitBuffer[15];
            Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN = bitBuffer[16];
            // A single bit is cast straight to the enum: true gives the member with value 1, false
            // the member with value 0, without going through TryParseEnum.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = (FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum)(bitBuffer[17] == true ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = bitBuffer[18];
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = bitBuffer[19];
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = bitBuffer[20];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = bitBuffer[21];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = bitBuffer[22];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = bitBuffer[23];
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = BitMisc.BitsToInt(new bool[] { bitBuffer.Get(25), bitBuffer.Get(24) }).TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.GearDetectionAnlModeEnum>();
            Ajuste.Config.AuxOutFlags4.FlexFuel_En = bitBuffer[26];
            Ajuste.Config.AuxOutFlags4.MechFuel_En = bitBuffer[27];
            Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = BitMisc.BitsToInt(new bool[] { bitBuffer.Get(29), bitBuffer.Get(28)}).TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.MechFuel_StartModeEnum>();
            Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = bitBuffer[30];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = bitBuffer[31];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = bitBuffer[32];
            Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = bitBuffer[33];
            Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = bitBuffer[34];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = bitBuffer[35];
            Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = bitBuffer[36];
            // This three-bit field is read as {39, 38, 37}, giving codes 0 to 7. Its enum type
            // comes from the AuxOutFlags group rather than AuxOutFlags4.
            Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = BitMisc.BitsToInt(new bool[] { bitBuffer.Get(39), bitBuffer.Get(38), bitBuffer.Get(37) }).TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = bitBuffer[40];
            Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = (FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bitBuffer[41] == true ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = bitBuffer[42];
            Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = BitMisc.BitsToInt(new bool[] { bitBuffer.Get(44), bitBuffer.Get(43) }).TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.NitroSwitchModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = bitBuffer[45];
            Ajuste.Config.AuxOutFlags4.FlyWheel_En = bitBuffer[46];
            Ajuste.Config.AuxOutFlags4.ComVar_En = bitBuffer[47];
            Ajuste.Config.AuxOutFlags4.VVTI_En = bitBuffer[48];
            Ajuste.Config.AuxOutFlags4.Blip_En = bitBuffer[49];
            Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = bitBuffer[50];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = BitMisc.BitsToInt(new bool[] { bitBuffer.Get(52), bitBuffer.Get(51) }).TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum>();
            Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = BitMisc.BitsToInt(new bool[] { bitBuffer.Get(54), bitBuffer.Get(53) }).TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.CamSensorDecoderEdgeEnum>();
            Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = (FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum)(bitBuffer.Get(55) == true ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = bitBuffer.Get(56);
            Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = bitBuffer.Get(57);
            Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = bitBuffer.Get(58);
            Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = bitBuffer.Get(59);
            // The four top bits, passed as {63, 62, 61, 60}, form a code from 0 to 15 for the gear
            // detection mode enum shared with AuxOutFlags.
            Ajuste.Config.AuxOutFlags4.GearDetectionMode_New = BitMisc.BitsToInt(new bool[] { bitBuffer.Get(63), bitBuffer.Get(62), bitBuffer.Get(61), bitBuffer.Get(60) }).TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlagsType.GearDetectionModeEnum>();
        }

        /// <summary>
        /// Decodes the traction control word into Ajuste.Config.TractionCtrlFlags. Only bits 0–27
        /// are read, although 64 bits are required, so higher bits are ignored.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            var bitBuffer = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitBuffer.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");


            Ajuste.Config.TractionCtrlFlags.Enabled = bitBuffer[0];
            // Unlike the calls with an explicit type argument above, TryParseEnum here receives
            // the property's current value. The target enum type therefore follows the property's
            // declared type.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = BitMisc.BitsToInt(new bool[] { bitBuffer[3], bitBuffer[2], bitBuffer[1] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = bitBuffer[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = bitBuffer[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = bitBuffer[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = bitBuffer[7];
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = BitMisc.BitsToInt(new bool[] { bitBuffer[9], bitBuffer[8] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = BitMisc.BitsToInt(new bool[] { bitBuffer[12], bitBuffer[11], bitBuffer[10] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = bitBuffer[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = bitBuffer[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = bitBuffer[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = bitBuffer[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = bitBuffer[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = bitBuffer[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = bitBuffer[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = bitBuffer[20];
            // Bits 21–23 carry the control mode as {23, 22, 21}. The actuator flags that follow
            // are independent booleans, so any combination of them can be set.
            Ajuste.Config.TractionCtrlFlags.Control_Mode = BitMisc.BitsToInt(new bool[] { bitBuffer[23], bitBuffer[22], bitBuffer[21] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Control_Mode);
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = bitBuffer[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = bitBuffer[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = bitBuffer[26];
            Ajuste.Config.TractionCtrlFlags.Output_Inv = bitBuffer[27];
        }

        /// <summary>
        /// Fills whichever GenericOutputFlagsType object the caller passes, so the same method
        /// serves every generic output. It reads bits 0–11: the enable bit, three 3-bit selectors
        /// at 1–3, 4–6 and 8–10, and two inversion flags at 7 and 11.
        /// </summary>
        private void GenericOutput_SetData(FTAdjust.Configuration.FlagsType.GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            var bitBuffer = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitBuffer.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");


            genericOutput.Enabled = bitBuffer[0];
            genericOutput.ActivationMode = BitMisc.BitsToInt(new bool[] { bitBuffer[3], bitBuffer[2], bitBuffer[1] }).TryParseEnum(genericOutput.ActivationMode);
            genericOutput.InputSource = BitMisc.BitsToInt(new bool[] { bitBuffer[6], bitBuffer[5], bitBuffer[4] }).TryParseEnum(genericOutput.InputSource);
            genericOutput.InputInverted = bitBuffer[7];
            genericOutput.OutputMode = BitMisc.BitsToInt(new bool[] { bitBuffer[10], bitBuffer[9], bitBuffer[8] }).TryParseEnum(genericOutput.OutputMode);
            genericOutput.OutputInverted = bitBuffer[11];
        }

        /// <summary>
        /// Reads one mechanical fuel stage laid out as 2 flag bytes followed by ten 16-bit values,
        /// 22 bytes in all. All reads share refI, so the order of the statements is the byte order
        /// of the record. Moving or removing one read shifts every later field.
        /// </summary>
        private void MechFuelStage_SetData(FTAdjust.Configuration.MechFuel.MechFuelStage mechFuelStage, ByteArray buffer)
        {

            int refI = 0;

            // The flags come from a 2-byte slice taken at the current offset, and refI is passed
            // by ref so the reads below continue after it.
            this.MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref refI, 2));

            // The RPM limits are used as read, without scaling.
            mechFuelStage.RPM_Lo = buffer.ToShort(ref refI);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref refI);
            // The eight timing values are hundredths: a raw 1550 becomes 15.5.
            mechFuelStage.Ign_On = buffer.ToShort(ref refI) * 0.01;
            mechFuelStage.Ign_Off = buffer.ToShort(ref refI) * 0.01;
            mechFuelStage.T1_On = buffer.ToShort(ref refI) * 0.01;
            mechFuelStage.T1_Off = buffer.ToShort(ref refI) * 0.01;
            mechFuelStage.T2_On = buffer.ToShort(ref refI) * 0.01;
            mechFuelStage.T2_Off = buffer.ToShort(ref refI) * 0.01;
            mechFuelStage.T3_On = buffer.ToShort(ref refI) * 0.01;
            mechFuelStage.T3_Off = buffer.ToShort(ref refI) * 0.01;
        }

        /// <summary>
        /// Only bits 0–2 of the 16 required bits are read.
        /// </summary>
        private void MechFuelStageFlags_SetData(FTAdjust.Configuration.MechFuel.MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer)
        {
            var bitBuffer = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitBuffer.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");


            mechFuelStageFlags.Enabled = bitBuffer[0];
            mechFuelStageFlags.Output_Inv = bitBuffer[1];
            mechFuelStageFlags.Transbrake_On = bitBuffer[2];
        }

        /// <summary>
        /// Reads a VVTI record: 2 flag bytes, then seven 16-bit values, 16 bytes in all, consumed
        /// in order through refI.
        /// </summary>
        private void VVTI_SetData(FTAdjust.Configuration.VVTI.VVTISettings vvti, ByteArray buffer)
        {
            int refI = 0;

            this.VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref refI, 2));

            // Output_Freq is the only value in this record stored unscaled.
            vvti.Output_Freq = buffer.ToShort(ref refI);
            // The duty values are tenths: a raw 455 gives 45.5.
            vvti.Duty_Min = Convert.ToDouble(buffer.ToShort(ref refI)) * 0.1;
            vvti.Duty_Max = Convert.ToDouble(buffer.ToShort(ref refI)) * 0.1;
            vvti.Duty_Base = Convert.ToDouble(buffer.ToShort(ref refI)) * 0.1;
            // The gains are thousandths: a raw 250 gives 0.25.
            vvti.P_Gain = buffer.ToShort(ref refI) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref refI) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref refI) * 0.001;
        }

        private void VVTIFlags_SetData(FTAdjust.Configuration.VVTI.VVTIFlagsType vvtiFlags, ByteArray buffer)
        {
            var bitBuffer = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitBuffer.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");


            vvtiFlags.Enabled = bitBuffer[0];
            vvtiFlags.Sensor_Type = BitMisc.BitsToInt(new bool[] { bitBuffer.Get(2), bitBuffer.Get(1) }).TryParseEnum<FTAdjust.Configuration.VVTI.VVTIFlagsType.VVTISensorTypeEnum>();
            vvtiFlags.Output_Inv = bitBuffer[3];
            // The actuator mode is a single bit passed through BitsToInt, so it can only produce
            // the codes 0 or 1.
            vvtiFlags.Actuator_Mode = BitMisc.BitsToInt(new bool[] { bitBuffer.Get(4) }).TryParseEnum<FTAdjust.Configuration.VVTI.VVTIFlagsType.VVTIActuatorModeEnum>();
        }

        /// <summary>
        /// Rebuilds the cam sync table with CAMSYNCSETUPTABLECAPACITY entries. Each entry reads two
        /// unsigned 16-bit values, 4 bytes per entry, and is added under its index i.
        /// </summary>
        private void CamSyncTeethTable_SetData(FTAdjust.Configuration.CamSyncSetupTable camSyncTeethTable, ByteArray buffer)
        {
            int refI = 0;

            // Clearing first means the table holds only the entries read here, keyed from 0
            // upward, with nothing left from an earlier load.
            camSyncTeethTable.Table.Clear();

            for(int i = 0; i < FTAdjust.Configuration.CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; i++)
            {
                var item = new FTAdjust.Configuration.CamSyncSetupItem();

                // Dividing by 10 makes these values tenths: a raw 125 gives 12.5.
                item.TeethStart = Convert.ToDouble(buffer.ToUShort(ref refI)) / 10;
                item.TeethEnd = Convert.ToDouble(buffer.ToUShort(ref refI)) / 10;

                camSyncTeethTable.Table.Add(i, item);
            }
        }
        /// <summary>
        /// Reads the cam sensor record: 2 flag bytes, three 16-bit values, then a 32-byte teeth
        /// table, 40 bytes in all, consumed in order through refI.
        /// </summary>
        private void CamSensor_SetData(FTAdjust.Configuration.CamSensor.CamSensorSettings camSensor, ByteArray buffer)
        {
            int refI = 0;

            this.CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref refI, 2));

            camSensor.Sensor_Position = Convert.ToDouble(buffer.ToShort(ref refI)) * 0.1;
            // Sensor_Window is converted without scaling, unlike the position and tolerance beside
            // it.
            camSensor.Sensor_Window = Convert.ToDouble(buffer.ToShort(ref refI));
            camSensor.Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref refI)) * 0.1;

            // The teeth table receives exactly a 32-byte slice starting after the three values
            // above. CamSyncTeethTable_SetData reads 4 bytes per entry from that slice.
            this.CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref refI, 32));
        }

        private void CamSensorFlags_SetData(FTAdjust.Configuration.CamSensor.CamSensorFlagsType camSensorFlags, ByteArray buffer)
        {
            var bitBuffer = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitBuffer.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");


            // Bit 0 is cast straight to the border enum, with true giving 1 and false giving 0.
            // Bits 1–2 then form the mode, passed as {2, 1}.
            camSensorFlags.CamSensor_Border = (FTAdjust.Configuration.CamSensor.CamSensorFlagsType.CamSensorBorderEnum)(bitBuffer.Get(0) == true ? 1 : 0);
            camSensorFlags.CamSensor_Mode = BitMisc.BitsToInt(new bool[] { bitBuffer.Get(2), bitBuffer.Get(1) }).TryParseEnum<FTAdjust.Configuration.CamSensor.CamSensorFlagsType.CamSensorModeEnum>();

        }
        #endregion



    }
}
