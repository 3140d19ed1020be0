/*
 * Decodes raw byte slices of a configuration image into the settings objects under Ajuste.Config
 * and into objects passed in by the caller. Flag words are turned into a bit array and
 * range-checked. Each bit is then copied to a boolean property, or two to four bits are combined
 * and converted to an enum. Structured blocks (mechanical fuel stage, VVTI, cam sensor) are read
 * in order with one shared startIndex cursor. Each block passes its leading two-byte flag word to
 * a matching flags decoder and then reads signed or unsigned 16-bit values with fixed scale
 * factors. The cam sensor block also fills its teeth table from a 32-byte slice.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_158 : IConverter
    {
        // AuxOutFlags4 (8 Bytes)
        private void AuxOutFlags4_SetData(ByteArray buffer)
        {
            // The bit order comes from ToReverseBitArray, and every index below assumes that
            // order. If the conversion changes, each Bit N label stops matching its flag.
            var bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Eight bytes must give at least 64 bits, because the last field reads bits 60 to 63.
            // A shorter buffer is rejected before any property is written, so AuxOutFlags4 is
            // never left partly updated.
            if (bitarray.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Two-bit field: bit 1 is listed before bit 0, so the higher-numbered bit comes first
            // in the array given to BitsToInt. Every multi-bit field below follows the same
            // pattern.
            Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode = BitMisc.BitsToInt(new bool[] { bitarray.Get(1), bitarray.Get(0) }).TryParseEnum<AuxOutFlags4Type.InjLambdaFastProtModeEnum>();                      // Bit 0 a 1
            Ajuste.Config.AuxOutFlags4.GPS_En = bitarray[2];                                                                                                                                                                  // Bit 2
            Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En = bitarray[3];                                                                                                                                                       // Bit 3
            Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En = bitarray[4];                                                                                                                                                   // Bit 4
            Ajuste.Config.AuxOutFlags4.WheelSpeed_En = bitarray[5];                                                                                                                                                           // Bit 5
            Ajuste.Config.AuxOutFlags4.GPSSpeed_En = bitarray[6];                                                                                                                                                             // Bit 6
            Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En = bitarray[7];                                                                                                                                                    // Bit 7
            Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En = bitarray[8];                                                                                                                                                      // Bit 8
            Ajuste.Config.AuxOutFlags4.Idle_Speed_En = bitarray[9];                                                                                                                                                           // Bit 9
            Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv = bitarray[10];                                                                                                                                                     // Bit 10
            Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv = bitarray[11];                                                                                                                                                    // Bit 11
            Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv = bitarray[12];                                                                                                                                                      // Bit 12
            Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv = bitarray[13];                                                                                                                                                     // Bit 13
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En = bitarray[14];                                                                                                                                               // Bit 14
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En = bitarray[15];                                                                                                                                               // Bit 15
            Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN = bitarray[16];                                                                                                                                                    // Bit 16
            // Single bits can also map to a two-value enum. Here a set bit 17 gives ON and a clear
            // bit gives OFF, with no TryParseEnum involved.
            Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode = bitarray[17] ? AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON : AuxOutFlags4Type.Burnout_Initialization_ModeEnum.OFF;                         // Bit 17
            Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On = bitarray[18];                                                                                                                                                         // Bit 18
            Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On = bitarray[19];                                                                                                                                                         // Bit 19
            Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn = bitarray[20];                                                                                                                                              // Bit 20
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En = bitarray[21];                                                                                                                                         // Bit 21
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En = bitarray[22];                                                                                                                                         // Bit 22
            Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn = bitarray[23];                                                                                                                                               // Bit 23
            // Two-bit field taken from bits 25 and 24, again listed highest index first.
            Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode = BitMisc.BitsToInt(new bool[] { bitarray.Get(25), bitarray.Get(24) }).TryParseEnum<AuxOutFlags4Type.GearDetectionAnlModeEnum>();                  // Bit 24 a 25
            Ajuste.Config.AuxOutFlags4.FlexFuel_En = bitarray[26];                                                                                                                                                            // Bit 26
            Ajuste.Config.AuxOutFlags4.MechFuel_En = bitarray[27];                                                                                                                                                            // Bit 27
            Ajuste.Config.AuxOutFlags4.MechFuel_StartMode = BitMisc.BitsToInt(new bool[] { bitarray.Get(29), bitarray.Get(28) }).TryParseEnum<AuxOutFlags4Type.MechFuel_StartModeEnum>();                          // Bit 28 a 29
            Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv = bitarray[30];                                                                                                                                                     // Bit 30
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank = bitarray[31];                                                                                                                                                  // Bit 31
            Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load = bitarray[32];                                                                                                                                                   // Bit 32
            Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv = bitarray[33];                                                                                                                                                // Bit 33
            Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv = bitarray[34];                                                                                                                                                // Bit 34
            Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2 = bitarray[35];                                                                                                                                          // Bit 35
            Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput = bitarray[36];                                                                                                                                                   // Bit 36
            // Three-bit field over bits 37 to 39. It is parsed into an enum declared on
            // AuxOutFlagsType, not AuxOutFlags4Type, so the second nitro block shares its mode
            // values with that type.
            Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD = BitMisc.BitsToInt(new bool[] { bitarray.Get(39), bitarray.Get(38), bitarray.Get(37) }).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>();               // Bit 37 a 39
            Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN = bitarray[40];                                                                                                                                              // Bit 40 
            // A set bit 41 selects Invertida and a clear bit selects Normal, using the enum
            // declared on AuxOutFlagsType.
            Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida = bitarray[41] ? AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal;                // Bit 41 
            Ajuste.Config.AuxOutFlags4.Nitro2_TempEN = bitarray[42];                                                                                                                                                          // Bit 42 
            // Bits 43 and 44 are parsed into AuxOutFlags2Type's switch-mode enum, so values are
            // shared with that flags type.
            Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode = BitMisc.BitsToInt(new bool[] { bitarray.Get(44), bitarray.Get(43) }).TryParseEnum<AuxOutFlags2Type.NitroSwitchModeEnum>();                            // Bit 43 a 44 
            Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput = bitarray[45];                                                                                                                                                     // Bit 45 
            Ajuste.Config.AuxOutFlags4.FlyWheel_En = bitarray[46];                                                                                                                                                            // Bit 46 
            Ajuste.Config.AuxOutFlags4.ComVar_En = bitarray[47];                                                                                                                                                              // Bit 47 
            Ajuste.Config.AuxOutFlags4.VVTI_En = bitarray[48];                                                                                                                                                                // Bit 48 
            Ajuste.Config.AuxOutFlags4.Blip_En = bitarray[49];                                                                                                                                                                // Bit 49
            Ajuste.Config.AuxOutFlags4.Blip_Button_Inv = bitarray[50];                                                                                                                                                        // Bit 50
            Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode = BitMisc.BitsToInt(new bool[] { bitarray.Get(52), bitarray.Get(51) }).TryParseEnum<AuxOutFlags2Type.GearChangeOutDurationModeEnum>();           // Bit 51 a 52
            Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge = BitMisc.BitsToInt(new bool[] { bitarray.Get(54), bitarray.Get(53) }).TryParseEnum<AuxOutFlags4Type.CamSensorDecoderEdgeEnum>();                  // Bit 53 a 54
            // From here on the code uses bitarray.Get(n) instead of the indexer. It reads the same
            // bit positions. A set bit 55 gives High, otherwise Low.
            Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution = bitarray.Get(55) ? AuxOutFlags4Type.DriveshaftResolutionEnum.High : AuxOutFlags4Type.DriveshaftResolutionEnum.Low;                          // Bit 55 
            Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En = bitarray.Get(56);                                                                                                                                                  // Bit 56 
            Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En = bitarray.Get(57);                                                                                                                                              // Bit 57
            Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv = bitarray.Get(58);                                                                                                                                               // Bit 58
            Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv = bitarray.Get(59);                                                                                                                                                    // Bit 59
            // The widest field in this word has four bits, 60 to 63, listed from 63 down. It fills
            // the top nibble of the 64-bit flag word.
            Ajuste.Config.AuxOutFlags4.GearDetectionMode_New = BitMisc.BitsToInt(new bool[] { bitarray.Get(63), bitarray.Get(62), bitarray.Get(61), bitarray.Get(60) }).TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>(); // Bit 60 a 63
        }

        // TractionCtrlFlags (8 Bytes)
        private void TractionCtrlFlags_SetData(ByteArray buffer)
        {
            // TractionCtrlFlags uses the same reversed bit order and the same 64-bit minimum as
            // AuxOutFlags4, even though only bits 0 to 27 are read below. Bits 28 to 63 are
            // ignored.
            var bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Throws before any traction-control property changes if the buffer gives fewer than
            // 64 bits.
            if (bitarray.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.TractionCtrlFlags.Enabled = bitarray[0];                               // Bit 0
            // Unlike the AuxOutFlags4 fields, each enum field here passes the property's current
            // value into TryParseEnum. What happens on an unknown bit pattern therefore depends on
            // that extension and on the value already stored.
            Ajuste.Config.TractionCtrlFlags.Activation_Mode = BitMisc.BitsToInt(new bool[] { bitarray[3], bitarray[2], bitarray[1] }).TryParseEnum<TractionCtrlFlagsType.ACT_ActivationModeEnum>(Ajuste.Config.TractionCtrlFlags.Activation_Mode);                              // Bit 1 a 3
            Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv = bitarray[4];                  // Bit 4
            Ajuste.Config.TractionCtrlFlags.MaxSpeed_En = bitarray[5];                           // Bit 5
            Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En = bitarray[6];                    // Bit 6
            Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En = bitarray[7];                   // Bit 7
            // Two-bit field over bits 8 and 9, with bit 9 first. As above, the existing
            // Initialization_Mode is passed to TryParseEnum.
            Ajuste.Config.TractionCtrlFlags.Initialization_Mode = BitMisc.BitsToInt(new bool[] { bitarray[9], bitarray[8] }).TryParseEnum<TractionCtrlFlagsType.ACT_InitializationModeEnum>(Ajuste.Config.TractionCtrlFlags.Initialization_Mode);            // Bit 8 a 9
            Ajuste.Config.TractionCtrlFlags.Selection_Mode = BitMisc.BitsToInt(new bool[] { bitarray[12], bitarray[11], bitarray[10] }).TryParseEnum<TractionCtrlFlagsType.ACT_SelectionModeEnum>(Ajuste.Config.TractionCtrlFlags.Selection_Mode);                    // Bit 10 a 12
            Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv = bitarray[13];                     // Bit 13
            Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv = bitarray[14];                     // Bit 14
            Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv = bitarray[15];                     // Bit 15
            Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv = bitarray[16];                     // Bit 16
            Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv = bitarray[17];                     // Bit 17
            Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv = bitarray[18];                     // Bit 18
            Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv = bitarray[19];                    // Bit 19
            Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv = bitarray[20];                  // Bit 20
            Ajuste.Config.TractionCtrlFlags.Control_Mode = BitMisc.BitsToInt(new bool[] { bitarray[23], bitarray[22], bitarray[21] }).TryParseEnum<TractionCtrlFlagsType.ACT_ControlModeEnum>(Ajuste.Config.TractionCtrlFlags.Control_Mode);                         // Bit 21 a 23
            Ajuste.Config.TractionCtrlFlags.Actuator_Retard = bitarray[24];                      // Bit 24
            Ajuste.Config.TractionCtrlFlags.Actuator_CUT = bitarray[25];                         // Bit 25
            Ajuste.Config.TractionCtrlFlags.Actuator_ETC = bitarray[26];                         // Bit 26
            Ajuste.Config.TractionCtrlFlags.Output_Inv = bitarray[27];                           // Bit 27
        }

        // GenericOutput
        private void GenericOutput_SetData(FTManager_Bll.FTAdjust.Configuration.FlagsType.GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            // Decodes one generic output's flag word into the object the caller passes. The same
            // method can serve several outputs, and only that instance is changed.
            var bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least 16 bits are needed, though only bits 0 to 11 are read. Bits 12 to 15 are
            // ignored.
            if (bitarray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            genericOutput.Enabled = bitarray[0];                                                                                                                                                                                      // Bit 0
            // Activation mode, input source and output mode are each three-bit fields, read
            // highest bit first. Each passes its current value to TryParseEnum.
            genericOutput.ActivationMode = BitMisc.BitsToInt(new bool[] { bitarray[3], bitarray[2], bitarray[1] }).TryParseEnum<GenericOutputFlagsType.GenOut_ActivationModeEnum>(genericOutput.ActivationMode);                       // Bit 1-3
            genericOutput.InputSource = BitMisc.BitsToInt(new bool[] { bitarray[6], bitarray[5], bitarray[4] }).TryParseEnum<GenericOutputFlagsType.GenOut_InputSourceEnum>(genericOutput.InputSource);                              // Bit 4-6
            genericOutput.InputInverted = bitarray[7];                                                                                                                                                                                // Bit 7
            genericOutput.OutputMode = BitMisc.BitsToInt(new bool[] { bitarray[10], bitarray[9], bitarray[8] }).TryParseEnum<GenericOutputFlagsType.GenOut_OutputModeEnum>(genericOutput.OutputMode);                                 // Bit 8-10
            genericOutput.OutputInverted = bitarray[11];                                                                                                                                                                              // Bit 11
        }

        #region MechFuel

        /// <summary>
        /// Reads one mechanical fuel stage in a fixed order: a two-byte flag word and then ten
        /// signed 16-bit values. The statement order is the byte layout, because every read
        /// advances the shared startIndex.
        /// </summary>
        private void MechFuelStage_SetData(FTManager_Bll.FTAdjust.Configuration.MechFuel.MechFuelStage mechFuelStage, ByteArray buffer)
        {
            // The cursor starts at the beginning of this stage's slice. Each read takes startIndex
            // by ref and moves it forward for the next field.
            int startIndex = 0;

            // The first two bytes are cut out for the flags decoder. Because startIndex is passed
            // by ref, the RPM reads that follow start after the flag word and do not re-read it.
            MechFuelStageFlags_SetData(mechFuelStage.MechFuelStageFlags, buffer.SubArrayFromRefIdx(ref startIndex, 2));
            mechFuelStage.RPM_Lo = buffer.ToShort(ref startIndex);
            mechFuelStage.RPM_Hi = buffer.ToShort(ref startIndex);
            // Ignition and T1 to T3 on/off values are stored in hundredths. For example, raw 1550
            // becomes 15.5 and raw -200 becomes -2.0. The multiplication by a double makes each
            // result a double. RPM_Lo and RPM_Hi above are kept unscaled.
            mechFuelStage.Ign_On = buffer.ToShort(ref startIndex) * 0.01;
            mechFuelStage.Ign_Off = buffer.ToShort(ref startIndex) * 0.01;
            mechFuelStage.T1_On = buffer.ToShort(ref startIndex) * 0.01;
            mechFuelStage.T1_Off = buffer.ToShort(ref startIndex) * 0.01;
            mechFuelStage.T2_On = buffer.ToShort(ref startIndex) * 0.01;
            mechFuelStage.T2_Off = buffer.ToShort(ref startIndex) * 0.01;
            mechFuelStage.T3_On = buffer.ToShort(ref startIndex) * 0.01;
            mechFuelStage.T3_Off = buffer.ToShort(ref startIndex) * 0.01;
        }

        /// <summary>
        /// Needs at least 16 bits, yet reads only the three lowest flags. The other 13 bits are
        /// ignored.
        /// </summary>
        private void MechFuelStageFlags_SetData(FTManager_Bll.FTAdjust.Configuration.MechFuel.MechFuelStageFlagsType mechFuelStageFlags, ByteArray buffer)
        {
            var bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitarray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bit 0 enables the stage, bit 1 inverts its output and bit 2 ties it to transbrake.
            // Each flag is copied straight to its boolean property.
            mechFuelStageFlags.Enabled = bitarray[0];
            mechFuelStageFlags.Output_Inv = bitarray[1];
            mechFuelStageFlags.Transbrake_On = bitarray[2];
        }

        #endregion

        #region VVTI

        /// <summary>
        /// Reads the VVTI block in layout order: a two-byte flag word, then seven signed 16-bit
        /// values. Each value is read through the shared startIndex cursor.
        /// </summary>
        private void VVTI_SetData(FTManager_Bll.FTAdjust.Configuration.VVTI.VVTISettings vvti, ByteArray buffer)
        {
            int startIndex = 0;

            VVTIFlags_SetData(vvti.VVTIFlags, buffer.SubArrayFromRefIdx(ref startIndex, 2));
            // The output frequency is stored without scaling.
            vvti.Output_Freq = buffer.ToShort(ref startIndex);
            vvti.Duty_Min = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
            vvti.Duty_Max = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
            vvti.Duty_Base = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
            // PID gains are in thousandths. For example, raw 1200 gives P_Gain 1.2 and raw 25
            // gives 0.025.
            vvti.P_Gain = buffer.ToShort(ref startIndex) * 0.001;
            vvti.I_Gain = buffer.ToShort(ref startIndex) * 0.001;
            vvti.D_Gain = buffer.ToShort(ref startIndex) * 0.001;
        }

        /// <summary>
        /// Needs at least 16 bits and reads bits 0 to 4 only.
        /// </summary>
        private void VVTIFlags_SetData(FTManager_Bll.FTAdjust.Configuration.VVTI.VVTIFlagsType vvtiFlags, ByteArray buffer)
        {
            var bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitarray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            vvtiFlags.Enabled = bitarray[0];
            // The sensor type is a two-bit field over bits 1 and 2, with bit 2 listed first.
            vvtiFlags.Sensor_Type = BitMisc.BitsToInt(new bool[] { bitarray.Get(2), bitarray.Get(1) }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.VVTI.VVTIFlagsType.VVTISensorTypeEnum>();
            vvtiFlags.Output_Inv = bitarray[3];
            // The actuator mode is a single bit, but it still goes through BitsToInt and
            // TryParseEnum. So 0 and 1 are looked up as enum values instead of being tested as a
            // boolean.
            vvtiFlags.Actuator_Mode = BitMisc.BitsToInt(new bool[] { bitarray.Get(4) }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.VVTI.VVTIFlagsType.VVTIActuatorModeEnum>();
        }

        #endregion

        #region CamSensor

        /// <summary>
        /// Rebuilds the cam sync teeth table from a slice of unsigned 16-bit start/end pairs. Each
        /// table slot takes four bytes, the start value followed by the end value.
        /// </summary>
        private void CamSyncTeethTable_SetData(FTManager_Bll.FTAdjust.Configuration.CamSyncSetupTable camSyncTeethTable, ByteArray buffer)
        {
            int startIndex = 0;
            // The table is emptied first so that the Add calls below, keyed by slot index, do not
            // meet keys left over from an earlier decode.
            camSyncTeethTable.Table.Clear();

            // The number of entries is fixed by CAMSYNCSETUPTABLECAPACITY, not by the buffer
            // length. Every call refills exactly that many slots, numbered 0 upward.
            for (int Idx = 0; Idx < FTManager_Bll.FTAdjust.Configuration.CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY; Idx++)
            {
                FTManager_Bll.FTAdjust.Configuration.CamSyncSetupItem camSyncSetupItem = new FTManager_Bll.FTAdjust.Configuration.CamSyncSetupItem();
                // Converting to double before dividing by 10 keeps the tenth. Raw 125 becomes
                // 12.5, while integer division would have given 12. Values are unsigned, so 0 to
                // 6553.5 is possible.
                camSyncSetupItem.TeethStart = Convert.ToDouble(buffer.ToUShort(ref startIndex)) / 10;
                camSyncSetupItem.TeethEnd = Convert.ToDouble(buffer.ToUShort(ref startIndex)) / 10;

                // Slot Idx is keyed by its loop position, so entry order in the buffer matches key
                // order in the table.
                camSyncTeethTable.Table.Add(Idx, camSyncSetupItem);
            }
        }

        /// <summary>
        /// Reads the cam sensor block: a two-byte flag word, three signed 16-bit values, then a
        /// 32-byte teeth table. All of it is read through one cursor, so the table slice starts
        /// right after the tolerance field.
        /// </summary>
        private void CamSensor_SetData(FTManager_Bll.FTAdjust.Configuration.CamSensor.CamSensorSettings camSensor, ByteArray buffer)
        {
            int startIndex = 0;

            // The flag word is sliced off first, and startIndex moves past it before the position
            // is read.
            CamSensorFlags_SetData(camSensor.CamSensorFlags, buffer.SubArrayFromRefIdx(ref startIndex, 2));
            // Position and tooth tolerance are in tenths. Raw 3600 gives a position of 360.0, and
            // raw 15 gives a tolerance of 1.5.
            camSensor.Sensor_Position = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
            // The window is converted to double but not scaled, so raw 30 stays 30.0.
            camSensor.Sensor_Window = Convert.ToDouble(buffer.ToShort(ref startIndex));
            camSensor.Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
            // The next 32 bytes go to the teeth table decoder, which reads start/end pairs from
            // this slice with its own cursor starting at zero.
            CamSyncTeethTable_SetData(camSensor.Teeth_Table, buffer.SubArrayFromRefIdx(ref startIndex, 32));
        }

        /// <summary>
        /// Needs at least 16 bits. Only bits 0 to 2 carry data: the edge choice in bit 0 and a
        /// two-bit mode in bits 1 to 2.
        /// </summary>
        private void CamSensorFlags_SetData(FTManager_Bll.FTAdjust.Configuration.CamSensor.CamSensorFlagsType camSensorFlags, ByteArray buffer)
        {
            var bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitarray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // A set bit 0 selects Descida and a clear bit selects Subida, so the edge is chosen by
            // a plain test rather than an enum parse.
            camSensorFlags.CamSensor_Border = bitarray.Get(0) ? FTManager_Bll.FTAdjust.Configuration.CamSensor.CamSensorFlagsType.CamSensorBorderEnum.Descida : FTManager_Bll.FTAdjust.Configuration.CamSensor.CamSensorFlagsType.CamSensorBorderEnum.Subida;
            // The mode is built from bits 2 and 1, listed higher index first like every other
            // multi-bit field here.
            camSensorFlags.CamSensor_Mode = BitMisc.BitsToInt(new bool[] { bitarray.Get(2), bitarray.Get(1) }).TryParseEnum<FTManager_Bll.FTAdjust.Configuration.CamSensor.CamSensorFlagsType.CamSensorModeEnum>();
        }

        #endregion

    }
}
