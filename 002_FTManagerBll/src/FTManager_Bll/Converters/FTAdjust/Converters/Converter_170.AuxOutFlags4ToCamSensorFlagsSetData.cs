/*
 * Decodes raw configuration bytes into the Ajuste.Config object model. Packed flag words become
 * booleans and enums, and fixed-layout records become scaled numbers. Each flag decoder turns its
 * buffer into a bit collection with Util.BitMisc.ToReverseBitArray and rejects it if it has fewer
 * bits than required. It then maps single bits to bools or two-valued enums, and groups of
 * adjacent bits to enums through BitsToInt and TryParseEnum. Each record decoder walks its buffer
 * with one index passed by ref to every ToShort, ToUShort and SubArrayFromRefIdx call, so the
 * order of the reads is the wire layout. The stage, VVTI and cam sensor records open with a 2-byte
 * flag block handed to the matching flags decoder.
 */
using System;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    using FTAdjust = FTManager_Bll.FTAdjust;

    public partial class Converter_170 : IConverter
    {
        /// <summary>
        /// Decodes the 64-bit AuxOutFlags4 word, reading every bit index from 0 to 63. The
        /// multi-bit fields sit at bits 0-1, 24-25, 28-29, 37-39, 43-44, 51-52, 53-54 and 60-63.
        /// </summary>
        private void AuxOutFlags4_SetData(Util.ByteArray buffer)
        {
            var bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            // The size check runs before any assignment, so a short buffer throws and leaves
            // AuxOutFlags4 unchanged.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            // Bits are handed to BitsToInt highest index first, here bit 1 then bit 0. Every
            // multi-bit field below follows the same highest-first order, and the array length
            // sets the field width.
            Ajuste.Config.AuxOutFlags4
                  .Inj_Lambda_FastProt_Mode = Util.BitMisc
                                                  .BitsToInt(new bool[] { bits.Get(1), bits.Get(0) })
                                                  .TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.InjLambdaFastProtModeEnum>();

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
            // This single bit picks enum value 0 or 1 by a direct cast rather than going through
            // TryParseEnum.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = (FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum)(bits[17] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = bits[18];
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = bits[19];
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = bits[20];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = bits[21];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = bits[22];
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = bits[23];
            Ajuste.Config.AuxOutFlags4
                  .GearDetection_Anl_Mode = Util.BitMisc
                                                .BitsToInt(new bool[] { bits.Get(25), bits.Get(24) })
                                                .TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.GearDetectionAnlModeEnum>();
            Ajuste.Config.AuxOutFlags4.FlexFuel_En = bits[26];
            Ajuste.Config.AuxOutFlags4.MechFuel_En = bits[27];
            Ajuste.Config.AuxOutFlags4
                  .MechFuel_StartMode = Util.BitMisc
                                              .BitsToInt(new bool[] { bits.Get(29), bits.Get(28) })
                                              .TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.MechFuel_StartModeEnum>();
            Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = bits[30];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = bits[31];
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = bits[32];
            Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = bits[33];
            Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = bits[34];
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = bits[35];
            Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = bits[36];
            // Three bits, 39 down to 37, form this field. Its enum type comes from
            // AuxOutFlagsType, so the meaning of each value follows that type's definition.
            Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = Util.BitMisc
                                                             .BitsToInt(new bool[] { bits.Get(39), bits.Get(38), bits.Get(37) })
                                                             .TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_ModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = bits[40];
            Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = (FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bits[41] ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = bits[42];
            // Bits 44 and 43 are decoded with the NitroSwitchModeEnum borrowed from
            // AuxOutFlags2Type.
            Ajuste.Config.AuxOutFlags4
                  .Nitro2_SwitchMode = Util.BitMisc
                                           .BitsToInt(new bool[] { bits.Get(44), bits.Get(43) })
                                           .TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.NitroSwitchModeEnum>();
            Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = bits[45];
            Ajuste.Config.AuxOutFlags4.FlyWheel_En = bits[46];
            Ajuste.Config.AuxOutFlags4.ComVar_En = bits[47];
            Ajuste.Config.AuxOutFlags4.VVTI_En = bits[48];
            Ajuste.Config.AuxOutFlags4.Blip_En = bits[49];
            Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = bits[50];
            // Bits 52 and 51 use an enum from AuxOutFlags2Type, while the next field, at bits 54
            // and 53, uses one defined on AuxOutFlags4Type.
            Ajuste.Config.AuxOutFlags4
                  .GearChangeOut_DurationMode = Util.BitMisc
                                                    .BitsToInt(new bool[] { bits.Get(52), bits.Get(51) })
                                                    .TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum>();
            Ajuste.Config.AuxOutFlags4
                  .CamSensorDecoderEdge = Util.BitMisc
                                              .BitsToInt(new bool[] { bits.Get(54), bits.Get(53) })
                                              .TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.CamSensorDecoderEdgeEnum>();
            Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = (FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum)(bits.Get(55) ? 1 : 0);
            Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = bits.Get(56);
            Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = bits.Get(57);
            Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = bits.Get(58);
            Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = bits.Get(59);
            // The top four bits, 63 down to 60, form the last field and use the gear detection
            // enum from AuxOutFlagsType.
            Ajuste.Config.AuxOutFlags4
                  .GearDetectionMode_New = Util.BitMisc
                                               .BitsToInt(new bool[] { bits.Get(63), bits.Get(62), bits.Get(61), bits.Get(60) })
                                               .TryParseEnum<FTAdjust.Configuration.FlagsType.AuxOutFlagsType.GearDetectionModeEnum>();
        }

        /// <summary>
        /// Decodes the traction control flag word into Ajuste.Config.TractionCtrlFlags. It requires
        /// 64 bits but assigns fields only from bits 0 to 27. The TryParseEnum calls receive the
        /// property's current value, which lets the compiler infer the enum type instead of naming
        /// it.
        /// </summary>
        private void TractionCtrlFlags_SetData(Util.ByteArray buffer)
        {
            var bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Config.TractionCtrlFlags.Enabled = bits[0];
            // Three bits, 3 down to 1, give the activation mode.
            Ajuste.Config.TractionCtrlFlags
                  .Activation_Mode = Util.BitMisc
                                         .BitsToInt(new bool[] { bits[3], bits[2], bits[1] })
                                         .TryParseEnum(Ajuste.Config.TractionCtrlFlags.Activation_Mode);
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = bits[4];
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = bits[5];
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = bits[6];
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = bits[7];
            Ajuste.Config.TractionCtrlFlags
                  .Initialization_Mode = Util.BitMisc
                                             .BitsToInt(new bool[] { bits[9], bits[8] })
                                             .TryParseEnum(Ajuste.Config.TractionCtrlFlags.Initialization_Mode);
            // Bits 12 down to 10 give the selection mode, followed by eight single input-inversion
            // bits at 13 to 20.
            Ajuste.Config.TractionCtrlFlags
                  .Selection_Mode = Util.BitMisc
                                        .BitsToInt(new bool[] { bits[12], bits[11], bits[10] })
                                        .TryParseEnum(Ajuste.Config.TractionCtrlFlags.Selection_Mode);
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = bits[13];
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = bits[14];
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = bits[15];
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = bits[16];
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = bits[17];
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = bits[18];
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = bits[19];
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = bits[20];
            // Bits 23 down to 21 give the control mode. The three actuator bits that follow are
            // independent bools, so any combination can be set.
            Ajuste.Config.TractionCtrlFlags
                  .Control_Mode = Util.BitMisc
                                      .BitsToInt(new bool[] { bits[23], bits[22], bits[21] })
                                      .TryParseEnum(Ajuste.Config.TractionCtrlFlags.Control_Mode);
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = bits[24];
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = bits[25];
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = bits[26];
            Ajuste.Config.TractionCtrlFlags.Output_Inv = bits[27];
        }

        /// <summary>
        /// Fills the output object passed in rather than a fixed config member, so one decoder
        /// serves every generic output. It needs 16 bits and reads bits 0 to 11: an enable bit,
        /// three 3-bit enum fields and two inversion bits.
        /// </summary>
        private void GenericOutput_SetData(FTAdjust.Configuration.FlagsType.GenericOutputFlagsType genericOutput, Util.ByteArray buffer)
        {
            var bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            genericOutput.Enabled = bits[0];
            genericOutput.ActivationMode = Util.BitMisc
                                               .BitsToInt(new bool[] { bits[3], bits[2], bits[1] })
                                               .TryParseEnum(genericOutput.ActivationMode);
            genericOutput.InputSource = Util.BitMisc
                                            .BitsToInt(new bool[] { bits[6], bits[5], bits[4] })
                                            .TryParseEnum(genericOutput.InputSource);
            genericOutput.InputInverted = bits[7];
            genericOutput.OutputMode = Util.BitMisc
                                           .BitsToInt(new bool[] { bits[10], bits[9], bits[8] })
                                           .TryParseEnum(genericOutput.OutputMode);
            genericOutput.OutputInverted = bits[11];
        }

        /// <summary>
        /// The layout is a 2-byte flag block followed by ten short values, read strictly in this
        /// order.
        /// </summary>
        private void MechFuelStage_SetData(FTAdjust.Configuration.MechFuel.MechFuelStage mechFuelStage, Util.ByteArray buffer)
        {
            var index = 0;
            // Slicing the first 2 bytes through the ref index also moves the index past them, so
            // the first ToShort reads the RPM low value.
            MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref index, 2));
            // The RPM limits are stored unscaled.
            mechFuelStage.RPM_Lo = buffer.ToShort(ref index);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref index);
            // Ignition and the T1 to T3 values are in hundredths, so a raw 1250 becomes 12.5 and a
            // raw -300 becomes -3.0.
            mechFuelStage.Ign_On = buffer.ToShort(ref index) * 0.01d;
            mechFuelStage.Ign_Off = buffer.ToShort(ref index) * 0.01d;
            mechFuelStage.T1_On = buffer.ToShort(ref index) * 0.01d;
            mechFuelStage.T1_Off = buffer.ToShort(ref index) * 0.01d;
            mechFuelStage.T2_On = buffer.ToShort(ref index) * 0.01d;
            mechFuelStage.T2_Off = buffer.ToShort(ref index) * 0.01d;
            mechFuelStage.T3_On = buffer.ToShort(ref index) * 0.01d;
            mechFuelStage.T3_Off = buffer.ToShort(ref index) * 0.01d;
        }
        /// <summary>
        /// Requires the whole 16-bit block, though only bits 0, 1 and 2 are assigned.
        /// </summary>
        private void MechFuelStageFlags_SetData(FTAdjust.Configuration.MechFuel.MechFuelStageFlagsType mechFuelStageFlags, Util.ByteArray buffer)
        {
            var bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            mechFuelStageFlags.Enabled = bits[0];
            mechFuelStageFlags.Output_Inv = bits[1];
            mechFuelStageFlags.Transbrake_On = bits[2];
        }

        /// <summary>
        /// The layout is a 2-byte flag block and then seven short values: frequency unscaled, three
        /// duty values in tenths and three gains in thousandths.
        /// </summary>
        private void VVTI_SetData(FTAdjust.Configuration.VVTI.VVTISettings vvti, Util.ByteArray buffer)
        {
            var index = 0;
            VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref index, 2));
            vvti.Output_Freq = buffer.ToShort(ref index);
            // The duty values are in tenths, so a raw 455 becomes 45.5.
            vvti.Duty_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1d;
            vvti.Duty_Max = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1d;
            vvti.Duty_Base = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1d;
            // The gains are in thousandths, so a raw 1500 becomes 1.5, and the signed short range
            // limits them to -32.768 through 32.767.
            vvti.P_Gain = buffer.ToShort(ref index) * 0.001d;
            vvti.I_Gain = buffer.ToShort(ref index) * 0.001d;
            vvti.D_Gain = buffer.ToShort(ref index) * 0.001d;
        }
        private void VVTIFlags_SetData(FTAdjust.Configuration.VVTI.VVTIFlagsType vvtiFlags, Util.ByteArray buffer)
        {
            var bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            vvtiFlags.Enabled = bits[0];
            // The sensor type occupies bits 2 and 1, given highest first.
            vvtiFlags.Sensor_Type = Util.BitMisc
                                        .BitsToInt(new bool[] { bits.Get(2), bits.Get(1) })
                                        .TryParseEnum<FTAdjust.Configuration.VVTI.VVTIFlagsType.VVTISensorTypeEnum>();
            vvtiFlags.Output_Inv = bits[3];
            // The single-element array makes BitsToInt carry one bit. That sends the actuator mode
            // through TryParseEnum rather than the direct cast used for other one-bit enums in
            // this file.
            vvtiFlags.Actuator_Mode = Util.BitMisc
                                          .BitsToInt(new bool[] { bits.Get(4) })
                                          .TryParseEnum<FTAdjust.Configuration.VVTI.VVTIFlagsType.VVTIActuatorModeEnum>();
        }

        /// <summary>
        /// Rebuilds the table from the buffer with exactly CAMSYNCSETUPTABLECAPACITY entries, each
        /// made of two unsigned 16-bit values, a start and an end, read in that order.
        /// </summary>
        private void CamSyncTeethTable_SetData(FTAdjust.Configuration.CamSyncSetupTable camSyncTeethTable, Util.ByteArray buffer)
        {
            var index = 0;
            // Clearing first means a repeated decode replaces the previous entries instead of
            // adding the keys 0 to capacity-1 a second time.
            camSyncTeethTable.Table.Clear();
            for (var i = 0; i < FTAdjust.Configuration.CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; i++)
            {
                var item = new FTAdjust.Configuration.CamSyncSetupItem();
                // The values are in tenths of a tooth and unsigned, so a raw 305 becomes 30.5 and
                // the range is 0 to 6553.5.
                item.TeethStart = Convert.ToDouble(buffer.ToUShort(ref index) / 10d);
                item.TeethEnd = Convert.ToDouble(buffer.ToUShort(ref index) / 10d);
                // Each entry is keyed by its loop position, so key order matches buffer order.
                camSyncTeethTable.Table.Add(i, item);
            }
        }

        /// <summary>
        /// The layout is a 2-byte flag block, three short values and then a 32-byte teeth table.
        /// The shared index must pass through them in this order for the table slice to start at
        /// the right byte.
        /// </summary>
        private void CamSensor_SetData(FTAdjust.Configuration.CamSensor.CamSensorSettings camSensor, Util.ByteArray buffer)
        {
            var index = 0;
            CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref index, 2));
            // Position and tolerance are in tenths, so a raw 1800 becomes 180.0.
            camSensor.Sensor_Position = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1d;
            // Unlike the fields on either side, the window is taken unscaled.
            camSensor.Sensor_Window = Convert.ToDouble(buffer.ToShort(ref index));
            camSensor.Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1d;
            // The table decoder starts its own index at zero, so it receives exactly its 32-byte
            // slice rather than the whole record.
            CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref index, 32));
        }
        /// <summary>
        /// Needs 16 bits and reads bit 0 as a two-valued border enum, then bits 2 and 1 and bits 4
        /// and 3 as two 2-bit enum fields.
        /// </summary>
        private void CamSensorFlags_SetData(FTAdjust.Configuration.CamSensor.CamSensorFlagsType camSensorFlags, Util.ByteArray buffer)
        {
            var bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            camSensorFlags.CamSensor_Border = (FTAdjust.Configuration.CamSensor.CamSensorFlagsType.CamSensorBorderEnum)(bits.Get(0) ? 1 : 0);
            camSensorFlags
                .CamSensor_Mode = Util.BitMisc
                                      .BitsToInt(new bool[] { bits.Get(2), bits.Get(1) })
                                      .TryParseEnum<FTAdjust.Configuration.CamSensor.CamSensorFlagsType.CamSensorModeEnum>();
            camSensorFlags
                .CamSensor_DecoderBorder = Util.BitMisc
                                               .BitsToInt(new bool[] { bits.Get(4), bits.Get(3) })
                                               .TryParseEnum<FTAdjust.Configuration.CamSensor.CamSensorFlagsType.CamSensorDecoderBorderEnum>();
        }
    }
}
