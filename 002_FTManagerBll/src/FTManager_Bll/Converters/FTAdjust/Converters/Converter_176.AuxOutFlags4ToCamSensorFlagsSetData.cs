/*
 * Decodes raw configuration bytes from a converter buffer into the adjustment's settings objects.
 * Packed flag words become booleans and enum modes, and 16-bit fields become scaled doubles. Each
 * flag decoder turns its slice into a bit array and throws before writing anything if the array
 * holds too few bits; it then maps fixed bit positions onto properties. The composite decoders for
 * the mechanical fuel stage, VVTI and cam sensor move one index i through their buffer. Each hands
 * the first two bytes to its matching flag decoder and then reads its numeric fields in sequence,
 * so the order of reads is the byte layout.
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
    public partial class Converter_176 : IConverter
    {
        #region Public Properties

        #endregion Public Properties

        #region Private Methods

        /// <summary>
        /// Unpacks a 64-bit flag block into Config.AuxOutFlags4. Single-bit fields are copied
        /// straight across. For a multi-bit mode, the bits are gathered into a bool array that
        /// lists the higher-numbered bit first. BitMisc.BitsToInt turns that array into an integer,
        /// and TryParseEnum maps the integer to the enum.
        /// </summary>
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            var t = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The guard runs before any assignment, so a buffer shorter than 64 bits throws and
            // leaves AuxOutFlags4 as it was. Indexes up to 63 are read below, so the bound must
            // cover all of them.
            if (t.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bits 1 and 0 form a two-bit code. This method always calls the one-argument
            // TryParseEnum, unlike the traction and generic-output decoders, which also pass the
            // property's current value.
            this.Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = Extensions.TryParseEnum<AuxOutFlags4Type.InjLambdaFastProtModeEnum>(BitMisc.BitsToInt(new bool[] { t.Get(1), t.Get(0) }));
            this.Ajuste.Config.AuxOutFlags4.GPS_En = t[2];
            this.Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = t[3];

            this.Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = t[4];
            this.Ajuste.Config.AuxOutFlags4.WheelSpeed_En = t[5];

            this.Ajuste.Config.AuxOutFlags4.GPSSpeed_En = t[6];

            this.Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = t[7];
            this.Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = t[8];
            this.Ajuste.Config.AuxOutFlags4.Idle_Speed_En = t[9];

            this.Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv = t[10];
            this.Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv = t[11];
            this.Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv = t[12];
            this.Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv = t[13];

            this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En = t[14];
            this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En = t[15];
            this.Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN = t[16];
            // A direct cast instead of TryParseEnum. The single bit can only give 0 or 1, so the
            // enum value is taken without parsing.
            this.Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = (AuxOutFlags4Type.Burnout_Initialization_ModeEnum)(t[17] ? 1 : 0);
            this.Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = t[18];
            this.Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = t[19];

            this.Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = t[20];
            this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = t[21];
            this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = t[22];
            this.Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = t[23];

            this.Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = Extensions.TryParseEnum<AuxOutFlags4Type.GearDetectionAnlModeEnum>(BitMisc.BitsToInt(new bool[] { t.Get(25), t.Get(24) }));
            this.Ajuste.Config.AuxOutFlags4.FlexFuel_En = t[26];
            this.Ajuste.Config.AuxOutFlags4.MechFuel_En = t[27];
            this.Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = Extensions.TryParseEnum<AuxOutFlags4Type.MechFuel_StartModeEnum>(BitMisc.BitsToInt(new bool[] { t.Get(29), t.Get(28) }));
            this.Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = t[30];
            this.Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = t[31];

            this.Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = t[32];
            this.Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = t[33];
            this.Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = t[34];
            this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = t[35];
            this.Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = t[36];
            // Three bits, 39 down to 37, feed an enum declared on AuxOutFlagsType rather than
            // AuxOutFlags4Type. Nitro2_SwitchMode and GearChangeOut_DurationMode below likewise
            // reuse enums from AuxOutFlags2Type.
            this.Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = Extensions.TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(BitMisc.BitsToInt(new bool[] { t.Get(39), t.Get(38), t.Get(37) }));
            this.Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = t[40];
            this.Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(t[41] ? 1 : 0);
            this.Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = t[42];
            this.Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = Extensions.TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>(BitMisc.BitsToInt(new bool[] { t.Get(44), t.Get(43) }));
            this.Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = t[45];
            this.Ajuste.Config.AuxOutFlags4.FlyWheel_En = t[46];
            this.Ajuste.Config.AuxOutFlags4.ComVar_En = t[47];
            this.Ajuste.Config.AuxOutFlags4.VVTI_En = t[48];
            this.Ajuste.Config.AuxOutFlags4.Blip_En = t[49];
            this.Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = t[50];
            this.Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = Extensions.TryParseEnum<AuxOutFlags2Type.GearChangeOutDurationModeEnum>(BitMisc.BitsToInt(new bool[] { t.Get(52), t.Get(51) }));
            this.Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = Extensions.TryParseEnum<AuxOutFlags4Type.CamSensorDecoderEdgeEnum>(BitMisc.BitsToInt(new bool[] { t.Get(54), t.Get(53) }));
            // Bit 55 is cast directly to the resolution enum, so the stored value is always 0 or
            // 1.
            this.Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = (AuxOutFlags4Type.DriveshaftResolutionEnum)(t.Get(55) ? 1 : 0);
            this.Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = t.Get(56);
            this.Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = t.Get(57);
            this.Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = t.Get(58);
            this.Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = t.Get(59);
            // The four highest bits, 63 down to 60, form the gear detection mode, which fills the
            // top of the 64-bit block.
            this.Ajuste.Config.AuxOutFlags4.GearDetectionMode_New = Extensions.TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>(BitMisc.BitsToInt(new bool[] { t.Get(63), t.Get(62), t.Get(61), t.Get(60) }));
        }

        /// <summary>
        /// Decodes the traction control flag block into Config.TractionCtrlFlags. Only bits 0 to 30
        /// are mapped, but the check below requires 64 bits, so a block shorter than eight bytes is
        /// rejected before any property changes.
        /// </summary>
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            var t = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (t.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.Config.TractionCtrlFlags.Enabled = t[0];

            // Each multi-bit mode in this method passes the property's current value to
            // TryParseEnum as a second argument. Here it goes alongside the three-bit code built
            // from bits 3 down to 1.
            this.Ajuste.Config.TractionCtrlFlags.Activation_Mode = Extensions.TryParseEnum<TractionCtrlFlagsType.ACT_ActivationModeEnum>(BitMisc.BitsToInt(new bool[] { t[3], t[2], t[1] }), this.Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            this.Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = t[4];
            this.Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = t[5];
            this.Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = t[6];
            this.Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = t[7];

            this.Ajuste.Config.TractionCtrlFlags.Initialization_Mode = Extensions.TryParseEnum<TractionCtrlFlagsType.ACT_InitializationModeEnum>(BitMisc.BitsToInt(new bool[] { t[9], t[8] }), this.Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            this.Ajuste.Config.TractionCtrlFlags.Selection_Mode = Extensions.TryParseEnum<TractionCtrlFlagsType.ACT_SelectionModeEnum>(BitMisc.BitsToInt(new bool[] { t[12], t[11], t[10] }), this.Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            this.Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = t[13];
            this.Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = t[14];
            this.Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = t[15];
            this.Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = t[16];
            this.Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = t[17];
            this.Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = t[18];
            this.Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = t[19];
            this.Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = t[20];

            this.Ajuste.Config.TractionCtrlFlags.Control_Mode = Extensions.TryParseEnum<TractionCtrlFlagsType.ACT_ControlModeEnum>(BitMisc.BitsToInt(new bool[] { t[23], t[22], t[21] }), this.Ajuste.Config.TractionCtrlFlags.Control_Mode);
            this.Ajuste.Config.TractionCtrlFlags.Actuator_Retard = t[24];
            this.Ajuste.Config.TractionCtrlFlags.Actuator_CUT = t[25];
            this.Ajuste.Config.TractionCtrlFlags.Actuator_ETC = t[26];
            this.Ajuste.Config.TractionCtrlFlags.Output_Inv = t[27];
            this.Ajuste.Config.TractionCtrlFlags.BoostController1_EN = t[28];
            this.Ajuste.Config.TractionCtrlFlags.BoostController2_EN = t[29];
            this.Ajuste.Config.TractionCtrlFlags.eGate_EN = t[30];
        }

        /// <summary>
        /// Fills the given generic output flags object from a block of at least 16 bits; bits 12 to
        /// 15 are not read. Three three-bit modes sit in bits 1–3, 4–6 and 8–10, and each passes
        /// its current value to TryParseEnum. Bits 7 and 11 hold the input and output inversion
        /// flags.
        /// </summary>
        private void GenericOutput_SetData(GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            var t = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (t.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            genericOutput.Enabled = t[0];

            genericOutput.ActivationMode = Extensions.TryParseEnum<GenericOutputFlagsType.GenOut_ActivationModeEnum>(BitMisc.BitsToInt(new bool[] { t[3], t[2], t[1] }), genericOutput.ActivationMode);
            genericOutput.InputSource = Extensions.TryParseEnum<GenericOutputFlagsType.GenOut_InputSourceEnum>(BitMisc.BitsToInt(new bool[] { t[6], t[5], t[4] }), genericOutput.InputSource);
            genericOutput.InputInverted = t[7];

            genericOutput.OutputMode = Extensions.TryParseEnum<GenericOutputFlagsType.GenOut_OutputModeEnum>(BitMisc.BitsToInt(new bool[] { t[10], t[9], t[8] }), genericOutput.OutputMode);
            genericOutput.OutputInverted = t[11];
        }

        /// <summary>
        /// Reads one mechanical fuel stage as a 2-byte flag block followed by ten 16-bit values, 22
        /// bytes in all, with i advancing past each field. The RPM limits stay raw. The ignition
        /// and T1 to T3 on/off values are scaled by 0.01, so a raw 1250 becomes 12.5.
        /// </summary>
        private void MechFuelStage_SetData(MechFuelStage mechFuelStage, ByteArray buffer)
        {
            var i = 0;

            // SubArrayFromRefIdx takes the two flag bytes and moves i past them, so the first
            // ToShort below starts at byte 2.
            MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref i, 2));

            mechFuelStage.RPM_Lo = buffer.ToShort(ref i);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref i);
            mechFuelStage.Ign_On = buffer.ToShort(ref i) * 0.01;
            mechFuelStage.Ign_Off = buffer.ToShort(ref i) * 0.01;
            mechFuelStage.T1_On = buffer.ToShort(ref i) * 0.01;
            mechFuelStage.T1_Off = buffer.ToShort(ref i) * 0.01;
            mechFuelStage.T2_On = buffer.ToShort(ref i) * 0.01;
            mechFuelStage.T2_Off = buffer.ToShort(ref i) * 0.01;
            mechFuelStage.T3_On = buffer.ToShort(ref i) * 0.01;
            mechFuelStage.T3_Off = buffer.ToShort(ref i) * 0.01;
        }

        /// <summary>
        /// Requires at least 16 bits but reads only bits 0 to 2, which set enabled, output
        /// inversion and transbrake.
        /// </summary>
        private void MechFuelStageFlags_SetData(MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer)
        {
            var t = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (t.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            mechFuelStageFlags.Enabled = t[0];
            mechFuelStageFlags.Output_Inv = t[1];
            mechFuelStageFlags.Transbrake_On = t[2];
        }

        /// <summary>
        /// Reads VVTI settings in this order, all as 16-bit values after the flags: 2 flag bytes,
        /// output frequency, three duty values, three gains. Frequency stays raw. Duties are scaled
        /// by 0.1, so 455 gives 45.5, and gains by 0.001, so 1500 gives 1.5. Changing the order of
        /// these reads would shift every later field.
        /// </summary>
        private void VVTI_SetData(VVTISettings vvti, ByteArray buffer)
        {
            var i = 0;

            VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref i, 2));

            vvti.Output_Freq = buffer.ToShort(ref i);
            vvti.Duty_Min = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
            vvti.Duty_Max = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
            vvti.Duty_Base = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
            vvti.P_Gain = buffer.ToShort(ref i) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref i) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref i) * 0.001;
        }

        private void VVTIFlags_SetData(VVTIFlagsType vvtiFlags, ByteArray buffer)
        {
            var t = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (t.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            vvtiFlags.Enabled = t[0];
            vvtiFlags.Sensor_Type = Extensions.TryParseEnum<VVTIFlagsType.VVTISensorTypeEnum>(BitMisc.BitsToInt(new bool[] { t.Get(2), t.Get(1) }));
            vvtiFlags.Output_Inv = t[3];
            // Actuator mode is a one-bit code from bit 4, so only 0 or 1 reaches TryParseEnum.
            vvtiFlags.Actuator_Mode = Extensions.TryParseEnum<VVTIFlagsType.VVTIActuatorModeEnum>(BitMisc.BitsToInt(new bool[] { t.Get(4) }));
        }

        /// <summary>
        /// Rebuilds the cam sync table. For each of CAMSYNCSETUPTABLECAPACITY entries, it reads a
        /// start and an end as unsigned 16-bit values divided by 10, so a raw 3605 becomes 360.5.
        /// Each entry is added under its index.
        /// </summary>
        private void CamSyncTeethTable_SetData(CamSyncSetupTable camSyncTeethTable, ByteArray buffer)
        {
            var i = 0;

            // Clearing first means the keyed Add calls below start from an empty table, so no
            // entry from an earlier load stays beside the new ones.
            camSyncTeethTable.Table.Clear();

            for (var x = 0; x < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; x++)
            {
                var t = new CamSyncSetupItem();

                t.TeethStart = Convert.ToDouble(buffer.ToUShort(ref i)) / 10d;
                t.TeethEnd = Convert.ToDouble(buffer.ToUShort(ref i)) / 10d;

                camSyncTeethTable.Table.Add(x, t);
            }
        }

        /// <summary>
        /// Reads the cam sensor block, 40 bytes in all. It starts with 2 flag bytes. Three signed
        /// 16-bit values follow: position scaled by 0.1, window kept raw, and tooth tolerance
        /// scaled by 0.1. A final 32-byte slice goes to the sync table, enough for eight start/end
        /// pairs at four bytes each.
        /// </summary>
        private void CamSensor_SetData(CamSensorSettings camSensor, ByteArray buffer)
        {
            var i = 0;

            CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref i, 2));

            camSensor.Sensor_Position = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
            camSensor.Sensor_Window = Convert.ToDouble(buffer.ToShort(ref i));
            camSensor.Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
            CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref i, 32));
        }

        /// <summary>
        /// Bit 0 is cast straight to the border enum. Bits 2–1 and bits 4–3 are two-bit codes
        /// parsed with TryParseEnum. The other bits of the 16 required are not read.
        /// </summary>
        private void CamSensorFlags_SetData(CamSensorFlagsType camSensorFlags, ByteArray buffer)
        {
            var t = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (t.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            camSensorFlags.CamSensor_Border = (CamSensorFlagsType.CamSensorBorderEnum)(t.Get(0) ? 1 : 0);
            camSensorFlags.CamSensor_Mode = Extensions.TryParseEnum<CamSensorFlagsType.CamSensorModeEnum>(BitMisc.BitsToInt(new bool[] { t.Get(2), t.Get(1) }));
            camSensorFlags.CamSensor_DecoderBorder = Extensions.TryParseEnum<CamSensorFlagsType.CamSensorDecoderBorderEnum>(BitMisc.BitsToInt(new bool[] { t.Get(4), t.Get(3) }));
        }

        #endregion Private Methods
    }
}
