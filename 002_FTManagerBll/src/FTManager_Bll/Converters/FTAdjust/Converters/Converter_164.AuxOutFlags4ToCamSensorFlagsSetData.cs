/*
 * Decodes packed binary configuration blocks into the tuning model in Ajuste.Config and into
 * setting objects passed in by callers. Each flag block becomes a BitArray through
 * BitMisc.ToReverseBitArray and is checked for a minimum bit count. Its fields are then read
 * either as single bits or as small bit groups that BitMisc.BitsToInt combines and that are mapped
 * to enums. The mechanical fuel stage, VVTI and cam sensor blocks walk one Offset through their
 * buffer: the first two bytes go to the matching flags method, and 16-bit values follow, scaled by
 * fixed factors. CamSensor_SetData also hands a 32-byte slice to CamSyncTeethTable_SetData, which
 * rebuilds the cam sync table.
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
    public partial class Converter_164 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config.AuxOutFlags4 and needs at least 64 bits. Every index from 0 to 63 is
        /// consumed, so inserting or widening one field shifts every field after it. Multi-bit
        /// fields pass their bits to BitsToInt with the highest index first: for example, bits[1]
        /// then bits[0] for Inj_Lambda_FastProt_Mode.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = Util.Extensions.TryParseEnum<AuxOutFlags4Type.InjLambdaFastProtModeEnum>(BitMisc.BitsToInt(new[] { bits[1], bits[0] }));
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
            // Single-bit enum fields such as Burnout_Initialization_Mode are cast directly from 0
            // or 1 instead of going through TryParseEnum.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = (AuxOutFlags4Type.Burnout_Initialization_ModeEnum)(bits[17] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = bits[18];
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = bits[19];
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = bits[20];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = bits[21];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = bits[22];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = bits[23];
            // GearDetection_Anl_Mode takes bits 25 and 24, so the flags that follow start at index
            // 26.
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = Util.Extensions.TryParseEnum<AuxOutFlags4Type.GearDetectionAnlModeEnum>(BitMisc.BitsToInt(new[] { bits[25], bits[24] }));
            Ajuste.Config.AuxOutFlags4.FlexFuel_En = bits[26];
            Ajuste.Config.AuxOutFlags4.MechFuel_En = bits[27];
            Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = Util.Extensions.TryParseEnum<AuxOutFlags4Type.MechFuel_StartModeEnum>(BitMisc.BitsToInt(new[] { bits[29], bits[28] }));
            Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = bits[30];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = bits[31];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = bits[32];
            Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = bits[33];
            Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = bits[34];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = bits[35];
            Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = bits[36];
            // Nitro2_Mode_OLD is a three-bit group, bits 39, 38 and 37, and reuses the mode enum
            // from AuxOutFlagsType. Nitro2_SwitchMode below likewise reuses an enum from
            // AuxOutFlags2Type.
            Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = Util.Extensions.TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(BitMisc.BitsToInt(new[] { bits[39], bits[38], bits[37] }));
            Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = bits[40];
            Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bits[41] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = bits[42];
            Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = Util.Extensions.TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>(BitMisc.BitsToInt(new[] { bits[44], bits[43] }));
            Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = bits[45];
            Ajuste.Config.AuxOutFlags4.FlyWheel_En = bits[46];
            Ajuste.Config.AuxOutFlags4.ComVar_En = bits[47];
            Ajuste.Config.AuxOutFlags4.VVTI_En = bits[48];
            Ajuste.Config.AuxOutFlags4.Blip_En = bits[49];
            Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = bits[50];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = Util.Extensions.TryParseEnum<AuxOutFlags2Type.GearChangeOutDurationModeEnum>(BitMisc.BitsToInt(new[] { bits[52], bits[51] }));
            Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = Util.Extensions.TryParseEnum<AuxOutFlags4Type.CamSensorDecoderEdgeEnum>(BitMisc.BitsToInt(new[] { bits[54], bits[53] }));
            // From here the code reads with bits.Get(i), which returns the same value as bits[i]
            // on a BitArray.
            Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = (AuxOutFlags4Type.DriveshaftResolutionEnum)(bits.Get(55) ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = bits.Get(56);
            Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = bits.Get(57);
            Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = bits.Get(58);
            Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = bits.Get(59);
            // The four-bit GearDetectionMode_New group uses indexes 60 to 63, the last positions
            // the 64-bit length check allows.
            Ajuste.Config.AuxOutFlags4.GearDetectionMode_New = Util.Extensions.TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>(BitMisc.BitsToInt(new[] { bits[63], bits[62], bits[61], bits[60] }));
        }

        /// <summary>
        /// Only bits 0 to 27 are read, yet the check still demands 64 bits, so a buffer shorter
        /// than that is rejected even though the unused bits are ignored.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.TractionCtrlFlags.Enabled = bits[0];
            // This extension form of TryParseEnum receives the property's current value, and the
            // generic enum type is inferred from it. The three-bit group here is bits 3, 2 and 1.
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
            // Control_Mode takes bits 23, 22 and 21. The actuator flags and the output inversion
            // that follow sit at 24 to 27.
            Ajuste.Config.TractionCtrlFlags.Control_Mode = BitMisc.BitsToInt(new[] { bits[23], bits[22], bits[21] }).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Control_Mode);
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = bits[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = bits[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = bits[26];
            Ajuste.Config.TractionCtrlFlags.Output_Inv = bits[27];
        }

        /// <summary>
        /// Writes into the object it is given rather than into Ajuste.Config, so one routine serves
        /// any generic output block. It needs 16 bits but reads only bits 0 to 11: one enable bit,
        /// three three-bit groups and two inversion flags.
        /// </summary>
        private void GenericOutput_SetData(GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            genericOutput.Enabled = bits[0];
            genericOutput.ActivationMode = BitMisc.BitsToInt(new[] { bits[3], bits[2], bits[1] }).TryParseEnum(genericOutput.ActivationMode);
            genericOutput.InputSource = BitMisc.BitsToInt(new[] { bits[6], bits[5], bits[4] }).TryParseEnum(genericOutput.InputSource);
            genericOutput.InputInverted = bits[7];
            genericOutput.OutputMode = BitMisc.BitsToInt(new[] { bits[10], bits[9], bits[8] }).TryParseEnum(genericOutput.OutputMode);
            genericOutput.OutputInverted = bits[11];
        }

        /// <summary>
        /// Layout: two flag bytes, then ten ToShort values. Offset starts at 0 and is passed by ref
        /// to each read, so the order of these lines decides which bytes each field takes.
        /// </summary>
        private void MechFuelStage_SetData(MechFuelStage mechFuelStage, ByteArray buffer)
        {
            Int32 Offset = 0;
            MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref Offset, 2));
            // The two RPM limits are stored unscaled. The eight Ign and T values after them are
            // multiplied by 0.01: a raw 1250 gives 12.5.
            mechFuelStage.RPM_Lo = buffer.ToShort(ref Offset);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref Offset);
            mechFuelStage.Ign_On = buffer.ToShort(ref Offset) * 0.01;
            mechFuelStage.Ign_Off = buffer.ToShort(ref Offset) * 0.01;
            mechFuelStage.T1_On = buffer.ToShort(ref Offset) * 0.01;
            mechFuelStage.T1_Off = buffer.ToShort(ref Offset) * 0.01;
            mechFuelStage.T2_On = buffer.ToShort(ref Offset) * 0.01;
            mechFuelStage.T2_Off = buffer.ToShort(ref Offset) * 0.01;
            mechFuelStage.T3_On = buffer.ToShort(ref Offset) * 0.01;
            mechFuelStage.T3_Off = buffer.ToShort(ref Offset) * 0.01;
        }

        /// <summary>
        /// Requires 16 bits but uses only bits 0 to 2. The remaining bits of the two-byte flag word
        /// are ignored.
        /// </summary>
        private void MechFuelStageFlags_SetData(MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            mechFuelStageFlags.Enabled = bits[0];
            mechFuelStageFlags.Output_Inv = bits[1];
            mechFuelStageFlags.Transbrake_On = bits[2];
        }

        /// <summary>
        /// Follows the same pattern as MechFuelStage_SetData: two flag bytes, then seven ToShort
        /// values read in order through the shared Offset.
        /// </summary>
        private void VVTI_SetData(VVTISettings vvti, ByteArray buffer)
        {
            Int32 Offset = 0;
            VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref Offset, 2));
            vvti.Output_Freq = buffer.ToShort(ref Offset);
            // The duty values are converted to double and scaled by 0.1, so a raw 455 becomes
            // 45.5.
            vvti.Duty_Min = Convert.ToDouble(buffer.ToShort(ref Offset)) * 0.1;
            vvti.Duty_Max = Convert.ToDouble(buffer.ToShort(ref Offset)) * 0.1;
            vvti.Duty_Base = Convert.ToDouble(buffer.ToShort(ref Offset)) * 0.1;
            // PID gains are scaled by 0.001: a raw 1500 gives 1.5.
            vvti.P_Gain = buffer.ToShort(ref Offset) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref Offset) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref Offset) * 0.001;
        }

        private void VVTIFlags_SetData(VVTIFlagsType vvtiFlags, ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            vvtiFlags.Enabled = bits[0];
            // Sensor_Type comes from bits 2 and 1 through the generic TryParseEnum, which names
            // its enum type explicitly instead of inferring it from a current value.
            vvtiFlags.Sensor_Type = BitMisc.BitsToInt(new[] { bits.Get(2), bits.Get(1) }).TryParseEnum<VVTIFlagsType.VVTISensorTypeEnum>();
            vvtiFlags.Output_Inv = bits[3];
            // Actuator_Mode is a one-bit group, but it still goes through BitsToInt and
            // TryParseEnum rather than a direct cast.
            vvtiFlags.Actuator_Mode = BitMisc.BitsToInt(new[] { bits.Get(4) }).TryParseEnum<VVTIFlagsType.VVTIActuatorModeEnum>();
        }

        private void CamSyncTeethTable_SetData(CamSyncSetupTable camSyncTeethTable, ByteArray buffer)
        {
            Int32 Offset = 0;
            // Clearing first means the table ends up holding only this buffer's entries, keyed 0
            // to CAMSYNCSETUPTABLECAPACITY minus 1, even when it is loaded more than once.
            camSyncTeethTable.Table.Clear();
            for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; ++i)
            {
                CamSyncSetupItem item = new CamSyncSetupItem();
                // Each item reads two unsigned values. Converting to double before dividing by 10
                // keeps the fraction: a raw 125 gives 12.5, whereas integer division would give
                // 12.
                item.TeethStart = Convert.ToDouble(buffer.ToUShort(ref Offset)) / 10;
                item.TeethEnd = Convert.ToDouble(buffer.ToUShort(ref Offset)) / 10;
                camSyncTeethTable.Table.Add(i, item);
            }
        }

        private void CamSensor_SetData(CamSensorSettings camSensor, ByteArray buffer)
        {
            Int32 Offset = 0;
            CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref Offset, 2));
            // Sensor_Position and Teeth_Tolerance are scaled by 0.1, while Sensor_Window is stored
            // as the raw count converted to double.
            camSensor.Sensor_Position = Convert.ToDouble(buffer.ToShort(ref Offset)) * 0.1;
            camSensor.Sensor_Window = Convert.ToDouble(buffer.ToShort(ref Offset));
            camSensor.Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref Offset)) * 0.1;
            // The 32-byte slice starts where the three preceding values ended.
            // CamSyncTeethTable_SetData then walks that slice with its own Offset starting from 0.
            CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref Offset, 32));
        }

        private void CamSensorFlags_SetData(CamSensorFlagsType camSensorFlags, ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            // CamSensor_Border is a single bit cast directly. Mode takes bits 2 and 1, and
            // DecoderBorder takes bits 4 and 3. Bits above 4 in the 16-bit word are not read.
            camSensorFlags.CamSensor_Border = (CamSensorFlagsType.CamSensorBorderEnum)(bits.Get(0) ? 1 : 0);
            camSensorFlags.CamSensor_Mode = BitMisc.BitsToInt(new[] { bits.Get(2), bits.Get(1) }).TryParseEnum<CamSensorFlagsType.CamSensorModeEnum>();
            camSensorFlags.CamSensor_DecoderBorder = BitMisc.BitsToInt(new[] { bits.Get(4), bits.Get(3) }).TryParseEnum<CamSensorFlagsType.CamSensorDecoderBorderEnum>();
        }
    }
}
