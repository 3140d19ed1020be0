/*
 * Decodes raw ECU byte buffers into configuration objects by unpacking flag words into a BitArray
 * and copying single bits or small bit groups into boolean and enum properties. Settings records
 * start with a two-byte flag word, followed by 16-bit fields that are read through one index
 * passed by reference. MechFuelStage_SetData, VVTI_SetData and CamSensor_SetData slice the flag
 * bytes off the front, pass them to the matching flags method, and keep reading from the advanced
 * offset. The order of statements in each method therefore mirrors the buffer layout.
 * AuxOutFlags4_SetData and TractionCtrlFlags_SetData write into Ajuste.Config, while the other
 * methods fill the object they are given.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_160 : IConverter
    {

        /// <summary>
        /// Método auxiliar que converte um array de bytes da ECU em uma estrutura de flags.
        /// </summary>
        void AuxOutFlags4_SetData(ByteArray buffer)
        {
            // All flag readers below index the BitArray returned by ToReverseBitArray, so bit
            // numbers refer to that array's order, not directly to the raw byte order.
            BitArray bitMap = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Only a lower bound is checked: a buffer yielding at least 64 bits is accepted, and
            // any bits past 63 are ignored. A shorter one throws before any property is changed,
            // so the config is never left half-updated.
            if (bitMap.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Multi-bit fields are built by passing their bits highest index first, here bit 1
            // then bit 0. TryParseEnum maps the resulting integer onto the enum type named in the
            // generic argument.
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = Extensions.TryParseEnum<FlagsType.AuxOutFlags4Type.InjLambdaFastProtModeEnum>(BitMisc.BitsToInt(new bool[] { bitMap.Get(1), bitMap.Get(0) }));
            Ajuste.Config.AuxOutFlags4.GPS_En = bitMap[2];
            Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = bitMap[3];
            Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = bitMap[4];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_En = bitMap[5];
            Ajuste.Config.AuxOutFlags4.GPSSpeed_En = bitMap[6];
            Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = bitMap[7];
            Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = bitMap[8];
            Ajuste.Config.AuxOutFlags4.Idle_Speed_En = bitMap[9];
            Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv = bitMap[10];
            Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv = bitMap[11];
            Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv = bitMap[12];
            Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv = bitMap[13];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En = bitMap[14];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En = bitMap[15];
            Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN = bitMap[16];
            // A one-bit enum is cast directly from 0 or 1 rather than going through TryParseEnum,
            // so only the enum's first two numeric values can result.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = (FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum)(bitMap[17] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = bitMap[18];
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = bitMap[19];
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = bitMap[20];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = bitMap[21];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = bitMap[22];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = bitMap[23];
            // Bits 25 and 24 form this field; the same high-then-low pattern recurs for every
            // two-bit group below.
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = Extensions.TryParseEnum<FlagsType.AuxOutFlags4Type.GearDetectionAnlModeEnum>(BitMisc.BitsToInt(new bool[] { bitMap.Get(25), bitMap.Get(24) }));
            Ajuste.Config.AuxOutFlags4.FlexFuel_En = bitMap[26];
            Ajuste.Config.AuxOutFlags4.MechFuel_En = bitMap[27];
            Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = Extensions.TryParseEnum<FlagsType.AuxOutFlags4Type.MechFuel_StartModeEnum>(BitMisc.BitsToInt(new bool[] { bitMap.Get(29), bitMap.Get(28) }));
            Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = bitMap[30];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = bitMap[31];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = bitMap[32];
            Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = bitMap[33];
            Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = bitMap[34];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = bitMap[35];
            Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = bitMap[36];
            // This three-bit group (bits 39, 38, 37) decodes into an enum type shared with
            // AuxOutFlagsType rather than one defined under AuxOutFlags4Type.
            Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = Extensions.TryParseEnum<FlagsType.AuxOutFlagsType.BOOST_NITRO_ModeEnum>(BitMisc.BitsToInt(new bool[] { bitMap.Get(39), bitMap.Get(38), bitMap.Get(37) }));
            Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = bitMap[40];
            Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = (FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bitMap[41] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = bitMap[42];
            // Nitro2 switch mode and, further down, gear-change duration mode reuse enum types
            // declared under AuxOutFlags2Type.
            Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = Extensions.TryParseEnum<FlagsType.AuxOutFlags2Type.NitroSwitchModeEnum>(BitMisc.BitsToInt(new bool[] { bitMap.Get(44), bitMap.Get(43) }));
            Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = bitMap[45];
            Ajuste.Config.AuxOutFlags4.FlyWheel_En = bitMap[46];
            Ajuste.Config.AuxOutFlags4.ComVar_En = bitMap[47];
            Ajuste.Config.AuxOutFlags4.VVTI_En = bitMap[48];
            Ajuste.Config.AuxOutFlags4.Blip_En = bitMap[49];
            Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = bitMap[50];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = Extensions.TryParseEnum<FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum>(BitMisc.BitsToInt(new bool[] { bitMap.Get(52), bitMap.Get(51) }));
            Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = Extensions.TryParseEnum<FlagsType.AuxOutFlags4Type.CamSensorDecoderEdgeEnum>(BitMisc.BitsToInt(new bool[] { bitMap.Get(54), bitMap.Get(53) }));
            // From here on the code reads through Get instead of the indexer; on a BitArray both
            // return the same bit.
            Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = (FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum)(bitMap.Get(55) ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = bitMap.Get(56);
            Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = bitMap.Get(57);
            Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = bitMap.Get(58);
            Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = bitMap.Get(59);
            // The last four bits, 63 down to 60, form a four-bit mode and exhaust the 64 bits
            // required above.
            Ajuste.Config.AuxOutFlags4.GearDetectionMode_New = Extensions.TryParseEnum<FlagsType.AuxOutFlagsType.GearDetectionModeEnum>(BitMisc.BitsToInt(new bool[] { bitMap.Get(63), bitMap.Get(62), bitMap.Get(61), bitMap.Get(60) }));
        }


        /// <summary>
        /// Método auxiliar que converte um array de bytes da ECU em uma estrutura de flags.
        /// </summary>
        void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            BitArray bitMap = BitMisc.ToReverseBitArray(buffer.ToArray());
            // The length check demands 64 bits, but only bits 0 through 27 are decoded; the rest
            // are skipped.
            if (bitMap.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.TractionCtrlFlags.Enabled = bitMap[0];
            // In this overload the current property value is passed as the second argument, which
            // also lets the compiler infer the enum type. The three bits 3, 2 and 1 are supplied
            // highest first.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = Extensions.TryParseEnum(BitMisc.BitsToInt(bitMap[3], bitMap[2], bitMap[1]), Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = bitMap[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = bitMap[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = bitMap[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = bitMap[7];
            // Initialization mode uses two bits (9, 8); Selection_Mode and Control_Mode below each
            // use three.
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = Extensions.TryParseEnum(BitMisc.BitsToInt(bitMap[9], bitMap[8]), Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = Extensions.TryParseEnum(BitMisc.BitsToInt(bitMap[12], bitMap[11], bitMap[10]), Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = bitMap[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = bitMap[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = bitMap[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = bitMap[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = bitMap[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = bitMap[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = bitMap[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = bitMap[20];
            Ajuste.Config.TractionCtrlFlags.Control_Mode = Extensions.TryParseEnum(BitMisc.BitsToInt(bitMap[23], bitMap[22], bitMap[21]), Ajuste.Config.TractionCtrlFlags.Control_Mode);
            // Bits 24 to 26 are independent booleans, so any combination of actuators can be
            // enabled at once.
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = bitMap[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = bitMap[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = bitMap[26];
            Ajuste.Config.TractionCtrlFlags.Output_Inv = bitMap[27];
        }


        /// <summary>
        /// Método auxiliar que converte um array de bytes da ECU em uma estrutura de flags.
        /// </summary>
        void GenericOutput_SetData(FlagsType.GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            // The genericOutput instance is filled in place, which lets one method serve every
            // output that uses the same flag-word layout.
            BitArray bitMap = BitMisc.ToReverseBitArray(buffer.ToArray());
            // A 16-bit minimum is enforced, yet only bits 0 to 11 are read.
            if (bitMap.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            genericOutput.Enabled = bitMap[0];
            // Activation mode, input source and output mode each occupy three bits, decoded
            // highest index first, with the property's current value passed alongside.
            genericOutput.ActivationMode = Extensions.TryParseEnum(BitMisc.BitsToInt(bitMap[3], bitMap[2], bitMap[1]), genericOutput.ActivationMode);
            genericOutput.InputSource = Extensions.TryParseEnum(BitMisc.BitsToInt(bitMap[6], bitMap[5], bitMap[4]), genericOutput.InputSource);
            genericOutput.InputInverted = bitMap[7];
            genericOutput.OutputMode = Extensions.TryParseEnum(BitMisc.BitsToInt(bitMap[10], bitMap[9], bitMap[8]), genericOutput.OutputMode);
            genericOutput.OutputInverted = bitMap[11];
        }


        /// <summary>
        /// Método auxiliar que converte um array de bytes da ECU em uma estrutura de flags.
        /// </summary>
        void MechFuelStage_SetData(MechFuelStage mechFuelStage, ByteArray buffer)
        {
            // idx is shared by every read below and advanced by each one, so the statement order
            // is the record layout.
            int idx = 0;

            // The first two bytes are the stage flag word; after this slice idx points at RPM_Lo.
            MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref idx, 2));
            // RPM limits are stored unscaled, as raw signed 16-bit values.
            mechFuelStage.RPM_Lo = buffer.ToShort(ref idx);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref idx);
            // Timing values are hundredths; for example a raw 1250 becomes 12.5.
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
        /// Método auxiliar que converte um array de bytes da ECU em uma estrutura de flags.
        /// </summary>
        void MechFuelStageFlags_SetData(MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer)
        {
            // Requires at least 16 bits, although only the lowest three are used.
            BitArray bitMap = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitMap.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            mechFuelStageFlags.Enabled = bitMap[0];
            mechFuelStageFlags.Output_Inv = bitMap[1];
            mechFuelStageFlags.Transbrake_On = bitMap[2];
        }


        /// <summary>
        /// Método auxiliar que converte um array de bytes da ECU em uma estrutura de flags.
        /// </summary>
        void VVTI_SetData(VVTISettings vvti, ByteArray buffer)
        {
            // Layout: a two-byte flag word, then seven signed 16-bit fields read in order through
            // the shared idx.
            int idx = 0;

            VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref idx, 2));
            vvti.Output_Freq = buffer.ToShort(ref idx);
            // Duty values are tenths; a raw 455 gives 45.5.
            vvti.Duty_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            vvti.Duty_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            vvti.Duty_Base = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            // PID gains are thousandths; a raw 250 gives 0.25, and a negative raw value gives a
            // negative gain.
            vvti.P_Gain = buffer.ToShort(ref idx) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref idx) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref idx) * 0.001;
        }


        /// <summary>
        /// Método auxiliar que converte um array de bytes da ECU em uma estrutura de flags.
        /// </summary>
        void VVTIFlags_SetData(VVTIFlagsType vvtiFlags, ByteArray buffer)
        {
            // The flags object passed in is updated in place, and bits 5 to 15 of the word are
            // ignored.
            BitArray bitMap = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitMap.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            vvtiFlags.Enabled = bitMap[0];
            vvtiFlags.Sensor_Type = Extensions.TryParseEnum<VVTIFlagsType.VVTISensorTypeEnum>(BitMisc.BitsToInt(bitMap.Get(2), bitMap.Get(1)));
            vvtiFlags.Output_Inv = bitMap[3];
            // Actuator mode is a single bit, passed through BitsToInt as a one-element group so
            // TryParseEnum can map it.
            vvtiFlags.Actuator_Mode = Extensions.TryParseEnum<VVTIFlagsType.VVTIActuatorModeEnum>(BitMisc.BitsToInt(bitMap.Get(4)));
        }


        /// <summary>
        /// Método auxiliar que converte um array de bytes da ECU em uma estrutura de flags.
        /// </summary>
        void CamSyncTeethTable_SetData(CamSyncSetupTable camSyncTeethTable, ByteArray buffer)
        {
            // idx starts at 0 because the caller passes only the table slice, not the whole
            // camera-sensor record.
            int idx = 0;

            // The table is cleared first, so each call refills it with keys 0 up to capacity minus
            // one and no entries from a previous load remain.
            camSyncTeethTable.Table.Clear();
            // The loop runs exactly CAMSYNCSETUPTABLECAPACITY times whatever the buffer length,
            // reading two unsigned 16-bit values per entry.
            for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; i++)
            {
                CamSyncSetupItem camSyncSetupItem = new CamSyncSetupItem();

                // Tooth positions are tenths read as unsigned values; for example a raw 125
                // becomes 12.5.
                camSyncSetupItem.TeethStart = Convert.ToDouble(buffer.ToUShort(ref idx)) / 10;
                camSyncSetupItem.TeethEnd = Convert.ToDouble(buffer.ToUShort(ref idx)) / 10;

                camSyncTeethTable.Table.Add(i, camSyncSetupItem);
            }
        }


        /// <summary>
        /// Método auxiliar que converte um array de bytes da ECU em uma estrutura de flags.
        /// </summary>
        void CamSensor_SetData(CamSensorSettings camSensor, ByteArray buffer)
        {
            // The record is a two-byte flag word, three signed 16-bit values and a 32-byte tooth
            // table, consumed in that order through idx.
            int idx = 0;

            CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref idx, 2));
            // Position and tooth tolerance are scaled by 0.1, but the window is kept unscaled, so
            // a raw 30 stays 30.
            camSensor.Sensor_Position = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            camSensor.Sensor_Window = Convert.ToDouble(buffer.ToShort(ref idx));
            camSensor.Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            // The table slice starts after the three fields above; moving or resizing any of them
            // shifts where this slice is taken.
            CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref idx, 32));
        }


        /// <summary>
        /// Método auxiliar que converte um array de bytes da ECU em uma estrutura de flags.
        /// </summary>
        void CamSensorFlags_SetData(CamSensorFlagsType camSensorFlags, ByteArray buffer)
        {
            // Only bits 0 to 4 of the 16-bit word are decoded.
            BitArray bitMap = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitMap.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bit 0 is cast straight to the border enum as 0 or 1. Bits 2–1 and 4–3 form two-bit
            // values mapped via TryParseEnum.
            camSensorFlags.CamSensor_Border = (CamSensorFlagsType.CamSensorBorderEnum)(bitMap.Get(0) ? 1 : 0);
            camSensorFlags.CamSensor_Mode = Extensions.TryParseEnum<CamSensorFlagsType.CamSensorModeEnum>(BitMisc.BitsToInt(bitMap.Get(2), bitMap.Get(1)));
            camSensorFlags.CamSensor_DecoderBorder = Extensions.TryParseEnum<CamSensorFlagsType.CamSensorDecoderBorderEnum>(BitMisc.BitsToInt(bitMap.Get(4), bitMap.Get(3)));
        }
    }

}
