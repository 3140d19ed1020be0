/*
 * Decodes packed binary configuration blocks into the tune's settings, either into `Ajuste.Config`
 * directly or into a settings object the caller passes in. Flag words are turned into a
 * `BitArray`, then single bits become booleans or two-valued enums, and groups of bits are joined
 * by `BitMisc.BitsToInt` and parsed into enums. Each record reader (mechanical fuel stage, VVTI,
 * cam sensor) first hands a 2-byte slice to its flags reader. It then reads 16-bit values in a
 * fixed order through one shared cursor and scales them to doubles. Each flag reader throws
 * `InvalidOperationException` before writing anything if the buffer yields fewer bits than its
 * fixed minimum.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_182 : IConverter
    {

        #region Métodos Privados

        #region Seta Propriedades de Configuração

        /// <summary>
        /// Fills `Ajuste.Config.AuxOutFlags4` from a 64-bit flag word. Multi-bit fields pass their
        /// bits to `BitsToInt` with the highest index first, then parse the result with
        /// `TryParseEnum`.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            BitArray bufferBits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The size check comes before any assignment, so a buffer giving fewer than 64 bits
            // throws and leaves `AuxOutFlags4` untouched rather than half-updated.
            if (bufferBits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bits 1 and 0 form a two-bit field. Bit 1 is passed first, as in every other
            // multi-bit field of this word.
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = BitMisc.BitsToInt(bufferBits.Get(1), bufferBits.Get(0)).TryParseEnum<AuxOutFlags4Type.InjLambdaFastProtModeEnum>();
            Ajuste.Config.AuxOutFlags4.GPS_En = bufferBits[2];
            Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = bufferBits[3];
            Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = bufferBits[4];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_En = bufferBits[5];
            Ajuste.Config.AuxOutFlags4.GPSSpeed_En = bufferBits[6];
            Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = bufferBits[7];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = bufferBits[8];
            Ajuste.Config.AuxOutFlags4.Idle_Speed_En = bufferBits[9];
            Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv = bufferBits[10];
            Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv = bufferBits[11];
            Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv = bufferBits[12];
            Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv = bufferBits[13];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En = bufferBits[14];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En = bufferBits[15];
            Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN = bufferBits[16];
            // Bit 17 maps to the ON/OFF enum instead of a bool: set gives ON, clear gives OFF.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = bufferBits[17] ? AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON : AuxOutFlags4Type.Burnout_Initialization_ModeEnum.OFF;
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = bufferBits[18];
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = bufferBits[19];
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = bufferBits[20];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = bufferBits[21];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = bufferBits[22];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = bufferBits[23];
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = BitMisc.BitsToInt(bufferBits.Get(25), bufferBits.Get(24)).TryParseEnum<AuxOutFlags4Type.GearDetectionAnlModeEnum>();
            Ajuste.Config.AuxOutFlags4.FlexFuel_En = bufferBits[26];
            Ajuste.Config.AuxOutFlags4.MechFuel_En = bufferBits[27];
            Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = BitMisc.BitsToInt(bufferBits.Get(29), bufferBits.Get(28)).TryParseEnum<AuxOutFlags4Type.MechFuel_StartModeEnum>();
            Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = bufferBits[30];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = bufferBits[31];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = bufferBits[32];
            Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = bufferBits[33];
            Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = bufferBits[34];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = bufferBits[35];
            Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = bufferBits[36];
            // Three-bit field from bits 39, 38 and 37. It is parsed into the `AuxOutFlagsType`
            // enum rather than an `AuxOutFlags4Type` one.
            Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = BitMisc.BitsToInt(bufferBits.Get(39), bufferBits.Get(38), bufferBits.Get(37)).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = bufferBits[40];
            Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = bufferBits[41] ? AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;
            Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = bufferBits[42];
            // Bits 44 and 43 form a two-bit field parsed with the `AuxOutFlags2Type` switch-mode
            // enum.
            Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = BitMisc.BitsToInt(bufferBits.Get(44), bufferBits.Get(43)).TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = bufferBits[45];
            Ajuste.Config.AuxOutFlags4.FlyWheel_En = bufferBits[46];
            Ajuste.Config.AuxOutFlags4.ComVar_En = bufferBits[47];
            Ajuste.Config.AuxOutFlags4.VVTI_En = bufferBits[48];
            Ajuste.Config.AuxOutFlags4.Blip_En = bufferBits[49];
            Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = bufferBits[50];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = BitMisc.BitsToInt(bufferBits.Get(52), bufferBits.Get(51)).TryParseEnum<AuxOutFlags2Type.GearChangeOutDurationModeEnum>();
            Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = BitMisc.BitsToInt(bufferBits.Get(54), bufferBits.Get(53)).TryParseEnum<AuxOutFlags4Type.CamSensorDecoderEdgeEnum>();
            // From here on bits are read with `Get(n)` instead of the indexer. Both return the
            // same bit.
            Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = bufferBits.Get(55) ? AuxOutFlags4Type.DriveshaftResolutionEnum.High : AuxOutFlags4Type.DriveshaftResolutionEnum.Low;
            Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = bufferBits.Get(56);
            Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = bufferBits.Get(57);
            Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = bufferBits.Get(58);
            Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = bufferBits.Get(59);
            // The last field takes bits 63 down to 60, so this word uses every one of its 64 bits.
            Ajuste.Config.AuxOutFlags4.GearDetectionMode_New = BitMisc.BitsToInt(bufferBits.Get(63), bufferBits.Get(62), bufferBits.Get(61), bufferBits.Get(60)).TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>();
        }

        /// <summary>
        /// Fills `Ajuste.Config.TractionCtrlFlags`. It requires 64 bits but reads only bits 0
        /// through 32. Its enum fields use the `TryParseEnum` overload that receives the property's
        /// current value.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            BitArray bufferBits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bufferBits.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.TractionCtrlFlags.Enabled = bufferBits[0];
            // Bits 3, 2 and 1 form a three-bit field, highest index first.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = BitMisc.BitsToInt(bufferBits[3], bufferBits[2], bufferBits[1]).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = bufferBits[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = bufferBits[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = bufferBits[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = bufferBits[7];
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = BitMisc.BitsToInt(bufferBits[9], bufferBits[8]).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = BitMisc.BitsToInt(bufferBits[12], bufferBits[11], bufferBits[10]).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = bufferBits[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = bufferBits[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = bufferBits[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = bufferBits[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = bufferBits[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = bufferBits[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = bufferBits[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = bufferBits[20];
            Ajuste.Config.TractionCtrlFlags.Control_Mode = BitMisc.BitsToInt(bufferBits[23], bufferBits[22], bufferBits[21]).TryParseEnum(Ajuste.Config.TractionCtrlFlags.Control_Mode);
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = bufferBits[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = bufferBits[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = bufferBits[26];
            Ajuste.Config.TractionCtrlFlags.Output_Inv = bufferBits[27];
            Ajuste.Config.TractionCtrlFlags.BoostController1_EN = bufferBits[28];
            Ajuste.Config.TractionCtrlFlags.BoostController2_EN = bufferBits[29];
            Ajuste.Config.TractionCtrlFlags.eGate_EN = bufferBits[30];
            Ajuste.Config.TractionCtrlFlags.RPM_Ref = bufferBits[31];
            // Bit 32 is the last bit read; bits 33 to 63 are not assigned to anything here.
            Ajuste.Config.TractionCtrlFlags.Actuator_Torque = bufferBits[32];
        }

        /// <summary>
        /// Writes into the `GenericOutputFlagsType` it is given, so the same method serves any
        /// generic output slot. It needs 16 bits, reads bits 0 to 11, and its three three-bit
        /// fields each start right after the previous field.
        /// </summary>
        private void GenericOutput_SetData(GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            BitArray bufferBits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bufferBits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            genericOutput.Enabled = bufferBits[0];
            genericOutput.ActivationMode = BitMisc.BitsToInt(bufferBits[3], bufferBits[2], bufferBits[1]).TryParseEnum(genericOutput.ActivationMode);
            genericOutput.InputSource = BitMisc.BitsToInt(bufferBits[6], bufferBits[5], bufferBits[4]).TryParseEnum(genericOutput.InputSource);
            genericOutput.InputInverted = bufferBits[7];
            genericOutput.OutputMode = BitMisc.BitsToInt(bufferBits[10], bufferBits[9], bufferBits[8]).TryParseEnum(genericOutput.OutputMode);
            genericOutput.OutputInverted = bufferBits[11];
        }

        /// <summary>
        /// Layout: a 2-byte flag word, then ten signed 16-bit values. `RPM_Lo` and `RPM_Hi` are
        /// stored raw and the eight `Ign`/`T` values are scaled by 0.01, for 22 bytes in all.
        /// </summary>
        private void MechFuelStage_SetData(MechFuelStage mechFuelStage, ByteArray buffer)
        {
            // `bufferIni` is passed by ref to every read, so each read starts where the previous
            // one ended. Reordering these lines changes which bytes each field receives.
            int bufferIni = 0;

            // The first 2 bytes go to the flags reader, which needs at least 16 bits from them.
            MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref bufferIni, 2));

            mechFuelStage.RPM_Lo = buffer.ToShort(ref bufferIni);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref bufferIni);
            // The short times a double literal gives a double with two decimals. For example, raw
            // 1250 becomes 12.5, and raw -300 becomes -3.0 because `ToShort` is signed.
            mechFuelStage.Ign_On = buffer.ToShort(ref bufferIni) * 0.01;
            mechFuelStage.Ign_Off = buffer.ToShort(ref bufferIni) * 0.01;
            mechFuelStage.T1_On = buffer.ToShort(ref bufferIni) * 0.01;
            mechFuelStage.T1_Off = buffer.ToShort(ref bufferIni) * 0.01;
            mechFuelStage.T2_On = buffer.ToShort(ref bufferIni) * 0.01;
            mechFuelStage.T2_Off = buffer.ToShort(ref bufferIni) * 0.01;
            mechFuelStage.T3_On = buffer.ToShort(ref bufferIni) * 0.01;
            mechFuelStage.T3_Off = buffer.ToShort(ref bufferIni) * 0.01;
        }

        /// <summary>
        /// Only bits 0, 1 and 2 of the 16-bit word are read.
        /// </summary>
        private void MechFuelStageFlags_SetData(MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer)
        {
            BitArray bufferBits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bufferBits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            mechFuelStageFlags.Enabled = bufferBits[0];
            mechFuelStageFlags.Output_Inv = bufferBits[1];
            mechFuelStageFlags.Transbrake_On = bufferBits[2];
        }

        /// <summary>
        /// Layout: a 2-byte flag word, `Output_Freq` raw, three duty values scaled by 0.1, then
        /// three gains scaled by 0.001, for 16 bytes in all.
        /// </summary>
        private void VVTI_SetData(VVTISettings vvti, ByteArray buffer)
        {
            int bufferIni = 0;

            VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref bufferIni, 2));

            vvti.Output_Freq = buffer.ToShort(ref bufferIni);
            // Duty values keep one decimal: raw 455 becomes 45.5.
            vvti.Duty_Min = Convert.ToDouble(buffer.ToShort(ref bufferIni)) * 0.1;
            vvti.Duty_Max = Convert.ToDouble(buffer.ToShort(ref bufferIni)) * 0.1;
            vvti.Duty_Base = Convert.ToDouble(buffer.ToShort(ref bufferIni)) * 0.1;
            // Gains keep three decimals: raw 1500 becomes 1.5, and raw -25 becomes -0.025.
            vvti.P_Gain = buffer.ToShort(ref bufferIni) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref bufferIni) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref bufferIni) * 0.001;
        }

        /// <summary>
        /// Reads a 16-bit VVTI flag word. Bit 0 enables, bits 2 and 1 give the sensor type, and bit
        /// 3 inverts the output.
        /// </summary>
        private void VVTIFlags_SetData(VVTIFlagsType vvtiFlags, ByteArray buffer)
        {
            BitArray bufferBits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bufferBits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            vvtiFlags.Enabled = bufferBits[0];
            vvtiFlags.Sensor_Type = BitMisc.BitsToInt(bufferBits.Get(2), bufferBits.Get(1)).TryParseEnum<VVTIFlagsType.VVTISensorTypeEnum>();
            vvtiFlags.Output_Inv = bufferBits[3];
            // A single bit is passed to `BitsToInt` so the one-bit actuator mode goes through the
            // same enum parsing as the wider fields.
            vvtiFlags.Actuator_Mode = BitMisc.BitsToInt(bufferBits.Get(4)).TryParseEnum<VVTIFlagsType.VVTIActuatorModeEnum>();
        }

        /// <summary>
        /// Rebuilds the cam sync table from consecutive 4-byte entries, each an unsigned start
        /// value followed by an unsigned end value. It reads `CAMSYNCSETUPTABLECAPACITY` entries
        /// from the buffer it is given.
        /// </summary>
        private void CamSyncTeethTable_SetData(CamSyncSetupTable camSyncTeethTable, ByteArray buffer)
        {
            int bufferIni = 0;

            // Clearing first drops entries from an earlier load and keeps the index keys added
            // below from colliding with old ones.
            camSyncTeethTable.Table.Clear();

            for (int item = 0; item < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; item++)
            {
                CamSyncSetupItem camSyncTeethItem = new CamSyncSetupItem();

                // `ToUShort` is unsigned and the division is done on a double, so raw 3605 becomes
                // 360.5 and no value can come out negative.
                camSyncTeethItem.TeethStart = Convert.ToDouble(buffer.ToUShort(ref bufferIni)) / 10;
                camSyncTeethItem.TeethEnd = Convert.ToDouble(buffer.ToUShort(ref bufferIni)) / 10;

                // Each entry is keyed by its position in the buffer, from 0 up to the capacity
                // minus one.
                camSyncTeethTable.Table.Add(item, camSyncTeethItem);
            }
        }

        /// <summary>
        /// Layout: a 2-byte flag word, `Sensor_Position` scaled by 0.1, `Sensor_Window` unscaled,
        /// `Teeth_Tolerance` scaled by 0.1, then a 32-byte teeth table, for 40 bytes in all.
        /// </summary>
        private void CamSensor_SetData(CamSensorSettings camSensor, ByteArray buffer)
        {
            int bufferIni = 0;

            CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref bufferIni, 2));

            camSensor.Sensor_Position = Convert.ToDouble(buffer.ToShort(ref bufferIni)) * 0.1;
            // Unlike its neighbours, the window value is not scaled: raw 45 stays 45.0.
            camSensor.Sensor_Window = Convert.ToDouble(buffer.ToShort(ref bufferIni));
            camSensor.Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref bufferIni)) * 0.1;

            // The 32-byte slice holds eight 4-byte start/end pairs. The table reader reads as many
            // pairs as its capacity constant, so the two must agree.
            CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref bufferIni, 32));
        }

        /// <summary>
        /// Bit 0 selects `Descida` when set and `Subida` when clear. Bits 2–1 and 4–3 are two-bit
        /// enum fields, and bits 5 to 15 are not read.
        /// </summary>
        private void CamSensorFlags_SetData(CamSensorFlagsType camSensorFlags, ByteArray buffer)
        {
            BitArray bufferBits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bufferBits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            camSensorFlags.CamSensor_Border = bufferBits.Get(0) ? CamSensorFlagsType.CamSensorBorderEnum.Descida : CamSensorFlagsType.CamSensorBorderEnum.Subida;
            camSensorFlags.CamSensor_Mode = BitMisc.BitsToInt(bufferBits.Get(2), bufferBits.Get(1)).TryParseEnum<CamSensorFlagsType.CamSensorModeEnum>();
            camSensorFlags.CamSensor_DecoderBorder = BitMisc.BitsToInt(bufferBits.Get(4), bufferBits.Get(3)).TryParseEnum<CamSensorFlagsType.CamSensorDecoderBorderEnum>();
        }

        #endregion

        #endregion
    }
}
