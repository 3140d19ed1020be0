/*
 * Decodes packed binary configuration blocks into the adjustment's configuration objects. Flag
 * decoders turn a byte slice into a bit array and reject it if it is too short. They then map
 * single bits to booleans or 0/1 enum casts, and groups of bits, listed highest index first,
 * through BitsToInt and TryParseEnum. Record decoders walk a buffer with a local stride cursor
 * passed by ref. The first two bytes go to the matching flag decoder, then 16-bit fields are read
 * in a fixed order and scaled. CamSensor_SetData nests one level further, handing a 32-byte slice
 * to the cam sync table decoder.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.Util;
using System;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_163 : IConverter
    {
        /// <summary>
        /// Writes straight into Ajuste.Config.AuxOutFlags4 and overwrites every field on each call,
        /// so the buffer must carry the whole 64-bit block. Multi-bit fields pass their bits with
        /// the higher index first; reordering an array changes the decoded value.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            var m_Bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The check runs before any assignment, so a short buffer throws with the
            // configuration still untouched rather than half-updated.
            if (m_Bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bits 1 and 0 form a two-bit field; here the enum type is named explicitly, unlike
            // TractionCtrlFlags_SetData, which passes the current property value instead.
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = BitMisc.BitsToInt(new bool[] { m_Bits.Get(1), m_Bits.Get(0) }).TryParseEnum<FlagsType.AuxOutFlags4Type.InjLambdaFastProtModeEnum>();
            Ajuste.Config.AuxOutFlags4.GPS_En = m_Bits[2];
            Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = m_Bits[3];
            Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = m_Bits[4];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_En = m_Bits[5];
            Ajuste.Config.AuxOutFlags4.GPSSpeed_En = m_Bits[6];
            Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = m_Bits[7];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = m_Bits[8];
            Ajuste.Config.AuxOutFlags4.Idle_Speed_En = m_Bits[9];
            Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv = m_Bits[10];
            Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv = m_Bits[11];
            Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv = m_Bits[12];
            Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv = m_Bits[13];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En = m_Bits[14];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En = m_Bits[15];
            Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN = m_Bits[16];
            // A single bit picks the underlying value 0 or 1 by a direct cast, without going
            // through TryParseEnum.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = (FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum)((m_Bits[17]) ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = m_Bits[18];
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = m_Bits[19];
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = m_Bits[20];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = m_Bits[21];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = m_Bits[22];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = m_Bits[23];
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = BitMisc.BitsToInt(new bool[] { m_Bits.Get(25), m_Bits.Get(24) }).TryParseEnum<FlagsType.AuxOutFlags4Type.GearDetectionAnlModeEnum>();
            Ajuste.Config.AuxOutFlags4.FlexFuel_En = m_Bits[26];
            Ajuste.Config.AuxOutFlags4.MechFuel_En = m_Bits[27];
            Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = BitMisc.BitsToInt(new bool[] { m_Bits.Get(29), m_Bits.Get(28) }).TryParseEnum<FlagsType.AuxOutFlags4Type.MechFuel_StartModeEnum>();
            Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = m_Bits[30];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = m_Bits[31];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = m_Bits[32];
            Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = m_Bits[33];
            Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = m_Bits[34];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = m_Bits[35];
            Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = m_Bits[36];
            // Three bits, 39 down to 37, feed an enum declared on AuxOutFlagsType rather than
            // AuxOutFlags4Type; the Nitro2 fields up to bit 45 reuse enum types from the other
            // flag groups.
            Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = BitMisc.BitsToInt(new bool[] { m_Bits.Get(39), m_Bits.Get(38), m_Bits.Get(37) }).TryParseEnum<FlagsType.AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = m_Bits[40];
            Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = (FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)((m_Bits[41]) ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = m_Bits[42];
            Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = BitMisc.BitsToInt(new bool[] { m_Bits.Get(44), m_Bits.Get(43) }).TryParseEnum<FlagsType.AuxOutFlags2Type.NitroSwitchModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = m_Bits[45];
            Ajuste.Config.AuxOutFlags4.FlyWheel_En = m_Bits[46];
            Ajuste.Config.AuxOutFlags4.ComVar_En = m_Bits[47];
            Ajuste.Config.AuxOutFlags4.VVTI_En = m_Bits[48];
            Ajuste.Config.AuxOutFlags4.Blip_En = m_Bits[49];
            Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = m_Bits[50];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = BitMisc.BitsToInt(new bool[] { m_Bits.Get(52), m_Bits.Get(51) }).TryParseEnum<FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum>();
            Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = BitMisc.BitsToInt(new bool[] { m_Bits.Get(54), m_Bits.Get(53) }).TryParseEnum<FlagsType.AuxOutFlags4Type.CamSensorDecoderEdgeEnum>();
            Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = (FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum)((m_Bits.Get(55)) ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = m_Bits.Get(56);
            Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = m_Bits.Get(57);
            Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = m_Bits.Get(58);
            Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = m_Bits.Get(59);
            // The top four bits, 63 down to 60, form the only four-bit field and the last one
            // read, which is what makes the 64-bit minimum necessary.
            Ajuste.Config.AuxOutFlags4.GearDetectionMode_New = BitMisc.BitsToInt(new bool[] { m_Bits.Get(63), m_Bits.Get(62), m_Bits.Get(61), m_Bits.Get(60) }).TryParseEnum<FlagsType.AuxOutFlagsType.GearDetectionModeEnum>();
        }

        /// <summary>
        /// Fills Ajuste.Config.TractionCtrlFlags from the same reversed bit layout, with its fields
        /// in bits 0 to 27.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            var m_Bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (m_Bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.TractionCtrlFlags.Enabled = m_Bits[0];
            // Multi-bit fields here pass the property's current value to TryParseEnum rather than
            // naming the enum type.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = BitMisc.BitsToInt(new bool[] { m_Bits[3], m_Bits[2], m_Bits[1] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = m_Bits[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = m_Bits[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = m_Bits[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = m_Bits[7];
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = BitMisc.BitsToInt(new bool[] { m_Bits[9], m_Bits[8] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = BitMisc.BitsToInt(new bool[] { m_Bits[12], m_Bits[11], m_Bits[10] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = m_Bits[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = m_Bits[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = m_Bits[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = m_Bits[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = m_Bits[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = m_Bits[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = m_Bits[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = m_Bits[20];
            Ajuste.Config.TractionCtrlFlags.Control_Mode = BitMisc.BitsToInt(new bool[] { m_Bits[23], m_Bits[22], m_Bits[21] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Control_Mode);
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = m_Bits[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = m_Bits[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = m_Bits[26];
            Ajuste.Config.TractionCtrlFlags.Output_Inv = m_Bits[27];
        }

        /// <summary>
        /// Decodes one generic output's 16-bit flags into the instance passed in, so the same
        /// method serves any number of outputs. Enabled, three 3-bit enum fields and two inversion
        /// flags occupy bits 0 to 11.
        /// </summary>
        private void GenericOutput_SetData(FlagsType.GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            var m_Bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (m_Bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            genericOutput.Enabled = m_Bits[0];
            genericOutput.ActivationMode  = BitMisc.BitsToInt(new bool[] { m_Bits[3], m_Bits[2], m_Bits[1] }).TryParseEnum(genericOutput.ActivationMode);
            genericOutput.InputSource  = BitMisc.BitsToInt(new bool[] { m_Bits[6], m_Bits[5], m_Bits[4] }).TryParseEnum(genericOutput.InputSource);
            genericOutput.InputInverted = m_Bits[7];
            genericOutput.OutputMode  = BitMisc.BitsToInt(new bool[] { m_Bits[10], m_Bits[9], m_Bits[8] }).TryParseEnum(genericOutput.OutputMode);
            genericOutput.OutputInverted = m_Bits[11];
        }

        /// <summary>
        /// Reads one mechanical fuel stage: 2 flag bytes, then ten signed 16-bit values in a fixed
        /// order. The RPM limits stay raw, while the eight on/off values are hundredths; for
        /// example, raw 1234 gives 12.34 and raw -250 gives -2.5.
        /// </summary>
        private void MechFuelStage_SetData(MechFuelStage mechFuelStage, ByteArray buffer)
        {
            // stride is the read cursor that every call below shares via ref; moving or removing
            // one read shifts every later field.
            var stride = 0;

            MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref stride, 2));
            mechFuelStage.RPM_Lo = buffer.ToShort(ref stride);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref stride);
            mechFuelStage.Ign_On = buffer.ToShort(ref stride) * 0.01;
            mechFuelStage.Ign_Off = buffer.ToShort(ref stride) * 0.01;
            mechFuelStage.T1_On = buffer.ToShort(ref stride) * 0.01;
            mechFuelStage.T1_Off = buffer.ToShort(ref stride) * 0.01;
            mechFuelStage.T2_On = buffer.ToShort(ref stride) * 0.01;
            mechFuelStage.T2_Off = buffer.ToShort(ref stride) * 0.01;
            mechFuelStage.T3_On = buffer.ToShort(ref stride) * 0.01;
            mechFuelStage.T3_Off = buffer.ToShort(ref stride) * 0.01;
        }

        /// <summary>
        /// Only bits 0 to 2 carry data; the 16-bit minimum matches the two-byte slice the caller
        /// passes.
        /// </summary>
        private void MechFuelStageFlags_SetData(MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer)
        {
            var m_Bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (m_Bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            mechFuelStageFlags.Enabled = m_Bits[0];
            mechFuelStageFlags.Output_Inv = m_Bits[1];
            mechFuelStageFlags.Transbrake_On = m_Bits[2];
        }

        private void VVTI_SetData(VVTISettings vvti, ByteArray buffer)
        {
            var stride = 0;

            VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref stride, 2));
            vvti.Output_Freq = buffer.ToShort(ref stride);
            vvti.Duty_Min = Convert.ToDouble(buffer.ToShort(ref stride)) * 0.1;
            vvti.Duty_Max = Convert.ToDouble(buffer.ToShort(ref stride)) * 0.1;
            vvti.Duty_Base = Convert.ToDouble(buffer.ToShort(ref stride)) * 0.1;
            vvti.P_Gain = buffer.ToShort(ref stride) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref stride) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref stride) * 0.001;
        }

        private void VVTIFlags_SetData(VVTIFlagsType vvtiFlags, ByteArray buffer)
        {
            var m_Bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (m_Bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            vvtiFlags.Enabled = m_Bits[0];
            vvtiFlags.Sensor_Type = BitMisc.BitsToInt(new bool[] { m_Bits.Get(2), m_Bits.Get(1) }).TryParseEnum<VVTIFlagsType.VVTISensorTypeEnum>();
            vvtiFlags.Output_Inv = m_Bits[3];
            // Actuator_Mode comes from the single bit 4, yet it still goes through BitsToInt and
            // TryParseEnum like the wider fields.
            vvtiFlags.Actuator_Mode = BitMisc.BitsToInt(new bool[] { m_Bits.Get(4) }).TryParseEnum<VVTIFlagsType.VVTIActuatorModeEnum>();
        }

        /// <summary>
        /// Rebuilds the table from scratch, and clearing it first keeps the Add calls, keyed 0 up
        /// to capacity minus one, from meeting existing keys. Each entry reads two unsigned 16-bit
        /// values in tenths, so raw 725 gives 72.5 and no value can be negative.
        /// </summary>
        private void CamSyncTeethTable_SetData(CamSyncSetupTable camSyncTeethTable, ByteArray buffer)
        {
            var stride = 0;

            camSyncTeethTable.Table.Clear();
            // The loop count comes from the constant, not the buffer length, so the slice must
            // hold capacity times two 16-bit values.
            for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; i++)
            {
                var camSyncTeethItem = new CamSyncSetupItem();
                camSyncTeethItem.TeethStart = Convert.ToDouble(buffer.ToUShort(ref stride)) / 10;
                camSyncTeethItem.TeethEnd = Convert.ToDouble(buffer.ToUShort(ref stride)) / 10;
                camSyncTeethTable.Table.Add(i, camSyncTeethItem);
            }
        }

        /// <summary>
        /// Reads the cam sensor block in order: flags, position in tenths, window unscaled,
        /// tolerance in tenths, then a 32-byte teeth table. The table slice starts only after the
        /// three 16-bit fields have advanced stride past them.
        /// </summary>
        private void CamSensor_SetData(CamSensorSettings camSensor, ByteArray buffer)
        {
            var stride = 0;

            CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref stride, 2));
            camSensor.Sensor_Position = Convert.ToDouble(buffer.ToShort(ref stride)) * 0.1;
            camSensor.Sensor_Window = Convert.ToDouble(buffer.ToShort(ref stride));
            camSensor.Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref stride)) * 0.1;
            CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref stride, 32));

        }

        /// <summary>
        /// Bit 0 is cast directly to the border enum, while bits 2-1 and 4-3 form two-bit enums,
        /// with the higher bit first as elsewhere in this class.
        /// </summary>
        private void CamSensorFlags_SetData(CamSensorFlagsType camSensorFlags, ByteArray buffer)
        {
            var m_Bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (m_Bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            camSensorFlags.CamSensor_Border = (CamSensorFlagsType.CamSensorBorderEnum)((m_Bits.Get(0)) ? 1 : 0);
            camSensorFlags.CamSensor_Mode = BitMisc.BitsToInt(new bool[] { m_Bits.Get(2), m_Bits.Get(1) }).TryParseEnum< CamSensorFlagsType.CamSensorModeEnum >();
            camSensorFlags.CamSensor_DecoderBorder = BitMisc.BitsToInt(new bool[] { m_Bits.Get(4), m_Bits.Get(3) }).TryParseEnum< CamSensorFlagsType.CamSensorDecoderBorderEnum>();
        }
    }
}
