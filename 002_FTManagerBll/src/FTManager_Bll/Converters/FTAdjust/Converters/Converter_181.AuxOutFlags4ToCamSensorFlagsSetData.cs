/*
 * Turns raw byte blocks of the adjustment data into typed settings: packed flag words become
 * booleans and enum values, and fixed-point shorts become scaled doubles. Flag decoders first turn
 * the bytes into a bit sequence with BitMisc.ToReverseBitArray, reject buffers shorter than the
 * expected bit count, then read single bits or groups of bits combined by BitMisc.BitsToInt.
 * Composite decoders walk the buffer with one local position that each read advances, hand the
 * leading two bytes to a flag decoder, and give the rest to scalar fields or a nested table.
 * AuxOutFlags4 and TractionCtrlFlags are written into Ajuste.Config; the other decoders fill the
 * object passed in.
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
    public partial class Converter_181 : IConverter
    {

        #region . Properties .

        #endregion

        #region . AuxOutFlags4 .

        /// <summary>
        /// Decodes a 64-bit flag word into Ajuste.Config.AuxOutFlags4, reading bits 0 through 63.
        /// Multi-bit fields pass their bits to BitsToInt with the higher index first, e.g. bits 1
        /// then 0 for the lambda protection mode. A two-bit group gives a raw value from 0 to 3 and
        /// a three-bit group 0 to 7 before TryParseEnum.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Only too-short buffers are rejected; a longer buffer passes and bits past 63 are not
            // read. Nothing is assigned before this check, so a failing call leaves AuxOutFlags4
            // as it was.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = BitMisc.BitsToInt(bits.Get(1), bits.Get(0)).TryParseEnum<FlagsType.AuxOutFlags4Type.InjLambdaFastProtModeEnum>();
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
            // Single-bit enum fields are cast straight from 0 or 1 instead of going through
            // TryParseEnum, so the stored value is 0 or 1 whether or not the enum names it.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = (FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum)(bits[17] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = bits[18];
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = bits[19];
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = bits[20];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = bits[21];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = bits[22];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = bits[23];
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = BitMisc.BitsToInt(bits.Get(25), bits.Get(24)).TryParseEnum<FlagsType.AuxOutFlags4Type.GearDetectionAnlModeEnum>();
            Ajuste.Config.AuxOutFlags4.FlexFuel_En = bits[26];
            Ajuste.Config.AuxOutFlags4.MechFuel_En = bits[27];
            Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = BitMisc.BitsToInt(bits.Get(29), bits.Get(28)).TryParseEnum<FlagsType.AuxOutFlags4Type.MechFuel_StartModeEnum>();
            Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = bits[30];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = bits[31];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = bits[32];
            Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = bits[33];
            Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = bits[34];

            Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = bits[35];
            Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = bits[36];
            // The Nitro2 group in bits 37 to 45 decodes into enum types declared under
            // AuxOutFlagsType and AuxOutFlags2Type rather than AuxOutFlags4Type; this mode takes
            // bits 39, 38, 37 for a raw value from 0 to 7.
            Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = BitMisc.BitsToInt(bits.Get(39), bits.Get(38), bits.Get(37)).TryParseEnum<FlagsType.AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = bits[40];
            Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = (FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bits[41] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = bits[42];
            Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = BitMisc.BitsToInt(bits.Get(44), bits.Get(43)).TryParseEnum<FlagsType.AuxOutFlags2Type.NitroSwitchModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = bits[45];
            Ajuste.Config.AuxOutFlags4.FlyWheel_En = bits[46];
            Ajuste.Config.AuxOutFlags4.ComVar_En = bits[47];
            Ajuste.Config.AuxOutFlags4.VVTI_En = bits[48];
            Ajuste.Config.AuxOutFlags4.Blip_En = bits[49];
            Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = bits[50];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = BitMisc.BitsToInt(bits.Get(52), bits.Get(51)).TryParseEnum<FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum>();
            Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = BitMisc.BitsToInt(bits.Get(54), bits.Get(53)).TryParseEnum<FlagsType.AuxOutFlags4Type.CamSensorDecoderEdgeEnum>();
            Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = (FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum)(bits.Get(55) ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = bits.Get(56);
            Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = bits.Get(57);
            Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = bits.Get(58);
            Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = bits.Get(59);
            // The four highest bits, 60 to 63, form the widest field of the word, a raw range of 0
            // to 15 for TryParseEnum.
            Ajuste.Config.AuxOutFlags4.GearDetectionMode_New = BitMisc.BitsToInt(bits.Get(63), bits.Get(62), bits.Get(61), bits.Get(60)).TryParseEnum<FlagsType.AuxOutFlagsType.GearDetectionModeEnum>();
        }

        #endregion

        #region . TractionCtrlFlags .

        /// <summary>
        /// Decodes the traction control flag word into Ajuste.Config.TractionCtrlFlags. Unlike
        /// AuxOutFlags4_SetData, each TryParseEnum call here also receives the property's current
        /// value.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Eight bytes are required, while the fields below come from bits 0 to 32.
            if (bits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.TractionCtrlFlags.Enabled = bits[0];
            // Activation mode sits in bits 1 to 3, passed as 3, 2, 1; the same high-to-low order
            // holds for the initialization (8–9), selection (10–12) and control (21–23) groups.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = BitMisc.BitsToInt(bits[3], bits[2], bits[1]).TryParseEnum<FlagsType.TractionCtrlFlagsType.ACT_ActivationModeEnum>(Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = bits[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = bits[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = bits[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = bits[7];
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = BitMisc.BitsToInt(bits[9], bits[8]).TryParseEnum<FlagsType.TractionCtrlFlagsType.ACT_InitializationModeEnum>(Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = BitMisc.BitsToInt(bits[12], bits[11], bits[10]).TryParseEnum<FlagsType.TractionCtrlFlagsType.ACT_SelectionModeEnum>(Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = bits[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = bits[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = bits[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = bits[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = bits[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = bits[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = bits[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = bits[20];
            Ajuste.Config.TractionCtrlFlags.Control_Mode = BitMisc.BitsToInt(bits[23], bits[22], bits[21]).TryParseEnum<FlagsType.TractionCtrlFlagsType.ACT_ControlModeEnum>(Ajuste.Config.TractionCtrlFlags.Control_Mode);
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

        #endregion

        #region . GenericOutputsFlags .

        /// <summary>
        /// Decodes a 16-bit generic output flag word into the given object in place. Bits 0 to 11
        /// are read: an enable bit, three 3-bit groups for activation mode, input source and output
        /// mode, and two inversion bits. Each TryParseEnum call also receives the property's
        /// current value.
        /// </summary>
        private void GenericOutput_SetData(FlagsType.GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Two bytes are enough; a shorter buffer throws before the object is touched.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            genericOutput.Enabled = bits[0];
            genericOutput.ActivationMode = BitMisc.BitsToInt(bits[3], bits[2], bits[1]).TryParseEnum<FlagsType.GenericOutputFlagsType.GenOut_ActivationModeEnum>(genericOutput.ActivationMode);
            genericOutput.InputSource = BitMisc.BitsToInt(bits[6], bits[5], bits[4]).TryParseEnum<FlagsType.GenericOutputFlagsType.GenOut_InputSourceEnum>(genericOutput.InputSource);
            genericOutput.InputInverted = bits[7];
            genericOutput.OutputMode = BitMisc.BitsToInt(bits[10], bits[9], bits[8]).TryParseEnum<FlagsType.GenericOutputFlagsType.GenOut_OutputModeEnum>(genericOutput.OutputMode);
            genericOutput.OutputInverted = bits[11];
        }

        #endregion

        #region . MechFuelStage .
        /// <summary>
        /// Reads a mechanical fuel stage laid out as a two-byte flag word followed by ten 16-bit
        /// values, 22 bytes in all. Each buffer.ToShort call moves pos forward, so the assignment
        /// order below is the field order of the data and cannot be rearranged.
        /// </summary>
        private void MechFuelStage_SetData(MechFuelStage mechFuelStage, ByteArray buffer)
        {
            var pos = 0;

            // SubArrayFromRefIdx hands bytes 0 and 1 to the flag decoder and moves pos past them,
            // so the shorts start at offset 2.
            MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref pos, 2));
            mechFuelStage.RPM_Lo = buffer.ToShort(ref pos);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref pos);
            // Ignition and T1 to T3 on/off values are stored in hundredths: a raw 1250 becomes
            // 12.5. RPM_Lo and RPM_Hi above are kept unscaled.
            mechFuelStage.Ign_On = buffer.ToShort(ref pos) * 0.01;
            mechFuelStage.Ign_Off = buffer.ToShort(ref pos) * 0.01;
            mechFuelStage.T1_On = buffer.ToShort(ref pos) * 0.01;
            mechFuelStage.T1_Off = buffer.ToShort(ref pos) * 0.01;
            mechFuelStage.T2_On = buffer.ToShort(ref pos) * 0.01;
            mechFuelStage.T2_Off = buffer.ToShort(ref pos) * 0.01;
            mechFuelStage.T3_On = buffer.ToShort(ref pos) * 0.01;
            mechFuelStage.T3_Off = buffer.ToShort(ref pos) * 0.01;
        }

        #endregion

        #region . MechFuelStageFlags .

        /// <summary>
        /// Only the three lowest bits of the 16-bit stage flag word are read: enable, output
        /// inversion and transbrake.
        /// </summary>
        private void MechFuelStageFlags_SetData(MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            mechFuelStageFlags.Enabled = bits[0];
            mechFuelStageFlags.Output_Inv = bits[1];
            mechFuelStageFlags.Transbrake_On = bits[2];
        }

        #endregion

        #region . VVTI .

        /// <summary>
        /// Reads VVTI settings as a two-byte flag word followed by seven 16-bit values in sequence,
        /// 16 bytes in all, with the same advancing pos as MechFuelStage_SetData.
        /// </summary>
        private void VVTI_SetData(VVTISettings vvti, ByteArray buffer)
        {
            var pos = 0;

            VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref pos, 2));
            vvti.Output_Freq = buffer.ToShort(ref pos);
            // Duty values are stored in tenths, so raw 455 gives 45.5; Output_Freq above is taken
            // as read.
            vvti.Duty_Min = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.1;
            vvti.Duty_Max = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.1;
            vvti.Duty_Base = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.1;
            // PID gains are stored in thousandths: raw 1500 gives 1.5.
            vvti.P_Gain = buffer.ToShort(ref pos) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref pos) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref pos) * 0.001;
        }
        #endregion

        #region . VVTIFlags .

        /// <summary>
        /// Decodes the VVTI flag word: bit 0 enable, bits 1–2 sensor type (passed 2 then 1), bit 3
        /// output inversion, bit 4 actuator mode.
        /// </summary>
        private void VVTIFlags_SetData(VVTIFlagsType vvtiFlags, ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            vvtiFlags.Enabled = bits[0];
            vvtiFlags.Sensor_Type = BitMisc.BitsToInt(bits.Get(2), bits.Get(1)).TryParseEnum<VVTIFlagsType.VVTISensorTypeEnum>();
            vvtiFlags.Output_Inv = bits[3];
            // BitsToInt gets a single bit here, so the actuator mode is 0 or 1 before
            // TryParseEnum.
            vvtiFlags.Actuator_Mode = BitMisc.BitsToInt(bits.Get(4)).TryParseEnum<VVTIFlagsType.VVTIActuatorModeEnum>();
        }

        #endregion
        
        #region . CamSyncTable .

        /// <summary>
        /// Rebuilds the cam sync table from consecutive pairs of unsigned 16-bit values, a start
        /// and an end per entry, four bytes per entry. It adds exactly CAMSYNCSETUPTABLECAPACITY
        /// entries keyed from 0 upward.
        /// </summary>
        private void CamSyncTeethTable_SetData(CamSyncSetupTable camSyncTeethTable, ByteArray buffer)
        {
            var pos = 0;
            // Clearing first means the table afterwards holds only the entries read here, keyed by
            // their position in the buffer, with nothing left from an earlier load.
            camSyncTeethTable.Table.Clear();

            for (var i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; i++)
            {
                var item = new CamSyncSetupItem();
                // Teeth positions are stored in tenths and read unsigned, so raw 1235 becomes
                // 123.5 and raw values above 32767 stay positive.
                item.TeethStart = Convert.ToDouble(buffer.ToUShort(ref pos)) / 10.0;
                item.TeethEnd = Convert.ToDouble(buffer.ToUShort(ref pos)) / 10.0;
                camSyncTeethTable.Table.Add(i, item);
            }
        }


        #endregion

        #region . CamSensor .
        /// <summary>
        /// Reads cam sensor settings: two flag bytes, three 16-bit values, then a 32-byte slice for
        /// the teeth table, 40 bytes in all.
        /// </summary>
        private void CamSensor_SetData(CamSensorSettings camSensor, ByteArray buffer)
        {
            var pos = 0;

            CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref pos, 2));
            camSensor.Sensor_Position = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.1;
            // Sensor_Window is converted without scaling, while the position above and the tooth
            // tolerance below are in tenths, e.g. raw 905 becomes 90.5.
            camSensor.Sensor_Window = Convert.ToDouble(buffer.ToShort(ref pos));
            camSensor.Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref pos)) * 0.1;
            // At four bytes per entry, the 32-byte slice covers eight entries for
            // CamSyncTeethTable_SetData.
            CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref pos, 32));
        }

        #endregion

        #region . CamSensorFlags .
        /// <summary>
        /// Decodes the cam sensor flag word: bit 0 gives the border by direct cast to 0 or 1, bits
        /// 1–2 the mode and bits 3–4 the decoder border, each pair passed higher bit first.
        /// </summary>
        private void CamSensorFlags_SetData(CamSensorFlagsType camSensorFlags, ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            camSensorFlags.CamSensor_Border = (CamSensorFlagsType.CamSensorBorderEnum)(bits.Get(0) ? 1 : 0);
            camSensorFlags.CamSensor_Mode = BitMisc.BitsToInt(bits.Get(2), bits.Get(1)).TryParseEnum<CamSensorFlagsType.CamSensorModeEnum>();
            camSensorFlags.CamSensor_DecoderBorder = BitMisc.BitsToInt(bits.Get(4), bits.Get(3)).TryParseEnum<CamSensorFlagsType.CamSensorDecoderBorderEnum>();
        }

        #endregion
    }
}
