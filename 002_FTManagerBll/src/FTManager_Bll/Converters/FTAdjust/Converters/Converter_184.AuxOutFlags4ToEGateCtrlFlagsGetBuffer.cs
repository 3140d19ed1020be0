/*
 * Turns sections of the adjustment configuration into ByteArray buffers, either packed bit-flag
 * words or sequences of scaled integers. Flag methods fill a fixed-length BitArray position by
 * position, turn it into bytes with FromReverseBitArray, and wrap the result in a ByteArray.
 * Record methods append a flags buffer followed by numeric fields, so the order of their Add calls
 * fixes the record layout. Some methods read Ajuste.Config directly; others take the section as a
 * parameter. MechFuelStage, VVTI and CamSensor each call their own flags helper first, and
 * CamSensor also appends the cam sync teeth table.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.Util;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_184 : IConverter
    {

        /// <summary>
        /// Packs the AuxOutFlags4 section into one 64-bit flag word in which every position from 0
        /// to 63 is assigned, so a new flag needs a position taken from an existing one.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            ByteArray @out = new ByteArray();
            // Positions not set below stay false, because the array starts all false.
            BitArray bitArray = new BitArray(64, false);
            // Wrapping the enum value in an int array gives a BitArray whose index 0 is the least
            // significant bit. Convert.ToInt16 throws OverflowException if the enum value is
            // outside the Int16 range.
            BitArray injLambdaFastProtModeBits = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode)
            });
            // Multi-bit fields are written most significant bit first. For example, a mode value
            // of 2 (binary 10) gives position 0 true and position 1 false. Only the low two bits
            // are kept, so any higher bits of the value are dropped.
            bitArray.Set(0, injLambdaFastProtModeBits[1]);
            bitArray.Set(1, injLambdaFastProtModeBits[0]);
            bitArray.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);
            bitArray.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            bitArray.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            bitArray.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            bitArray.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            bitArray.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            bitArray.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            bitArray.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);
            bitArray.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            bitArray.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            bitArray.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            bitArray.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);
            bitArray.Set(14, Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
            bitArray.Set(15, Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);
            bitArray.Set(16, Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            // The position is true only for the ON member; every other Burnout_Initialization_Mode
            // value writes false.
            bitArray.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
            bitArray.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            bitArray.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
            bitArray.Set(20, Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
            bitArray.Set(21, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            bitArray.Set(22, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);
            bitArray.Set(23, Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);
            // Two-bit fields read through BitMisc.GetBit use index 1 for the lower position and
            // index 0 for the next, the same high-to-low order as the BitArray-based fields.
            bitArray.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1));
            bitArray.Set(25, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0));
            bitArray.Set(26, Ajuste.Config.AuxOutFlags4.FlexFuel_En);
            bitArray.Set(27, Ajuste.Config.AuxOutFlags4.MechFuel_En);
            bitArray.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1));
            bitArray.Set(29, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0));
            bitArray.Set(30, Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);
            bitArray.Set(31, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);
            bitArray.Set(32, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);
            bitArray.Set(33, Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv);
            bitArray.Set(34, Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv);
            bitArray.Set(35, Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2);
            bitArray.Set(36, Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput);
            // Nitro2_Mode_OLD takes three positions, 37 to 39, read at indices 2, 1 and 0.
            bitArray.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 2));
            bitArray.Set(38, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 1));
            bitArray.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 0));
            bitArray.Set(40, Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);
            // This compares against the enum nested in AuxOutFlagsType, not AuxOutFlags4Type. Only
            // the Invertida member sets the position.
            bitArray.Set(41, Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            bitArray.Set(42, Ajuste.Config.AuxOutFlags4.Nitro2_TempEN);
            bitArray.Set(43, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 1));
            bitArray.Set(44, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 0));
            bitArray.Set(45, Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput);
            bitArray.Set(46, Ajuste.Config.AuxOutFlags4.FlyWheel_En);
            bitArray.Set(47, Ajuste.Config.AuxOutFlags4.ComVar_En);
            bitArray.Set(48, Ajuste.Config.AuxOutFlags4.VVTI_En);
            bitArray.Set(49, Ajuste.Config.AuxOutFlags4.Blip_En);
            bitArray.Set(50, Ajuste.Config.AuxOutFlags4.Blip_Button_Inv);
            bitArray.Set(51, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 1));
            bitArray.Set(52, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 0));
            bitArray.Set(53, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 1));
            bitArray.Set(54, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 0));
            // True only for the High resolution member; any other member writes false.
            bitArray.Set(55, Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum.High);
            bitArray.Set(56, Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En);
            bitArray.Set(57, Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En);
            bitArray.Set(58, Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv);
            bitArray.Set(59, Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv);
            // GearDetectionMode_New fills the last four positions. For example, 5 (binary 0101)
            // gives positions 60 to 63 as false, true, false, true. Values above 15 lose their
            // higher bits.
            BitArray gearDetectionModeNewBits = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.AuxOutFlags4.GearDetectionMode_New)
            });
            bitArray.Set(60, gearDetectionModeNewBits[3]);
            bitArray.Set(61, gearDetectionModeNewBits[2]);
            bitArray.Set(62, gearDetectionModeNewBits[1]);
            bitArray.Set(63, gearDetectionModeNewBits[0]);
            // The 64-position array becomes the byte sequence appended as this method's whole
            // output.
            byte[] array = bitArray.FromReverseBitArray();
            @out.Add(array);
            return @out;
        }

        /// <summary>
        /// Packs the TractionCtrlFlags section into a 64-position word. Only positions 0 to 32 are
        /// assigned, so positions 33 to 63 are always false.
        /// </summary>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            ByteArray @out = new ByteArray();
            BitArray bitArray = new BitArray(64, false);
            bitArray.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);
            // Activation_Mode takes three positions, most significant bit first. For example, 5
            // (binary 101) gives positions 1 to 3 as true, false, true. Values above 7 lose their
            // higher bits.
            BitArray activationModeBits = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode)
            });
            bitArray.Set(1, activationModeBits[2]);
            bitArray.Set(2, activationModeBits[1]);
            bitArray.Set(3, activationModeBits[0]);
            bitArray.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
            bitArray.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            bitArray.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            bitArray.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);
            BitArray initializationModeBits = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode)
            });
            // Initialization_Mode keeps only its low two bits, at positions 8 and 9.
            bitArray.Set(8, initializationModeBits[1]);
            bitArray.Set(9, initializationModeBits[0]);
            BitArray selectionModeBits = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode)
            });
            bitArray.Set(10, selectionModeBits[2]);
            bitArray.Set(11, selectionModeBits[1]);
            bitArray.Set(12, selectionModeBits[0]);
            bitArray.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            bitArray.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            bitArray.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            bitArray.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            bitArray.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            bitArray.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            bitArray.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            bitArray.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);
            // Control_Mode takes positions 21 to 23 in the same three-bit, high-bit-first form as
            // Activation_Mode.
            BitArray controlModeBits = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode)
            });
            bitArray.Set(21, controlModeBits[2]);
            bitArray.Set(22, controlModeBits[1]);
            bitArray.Set(23, controlModeBits[0]);
            bitArray.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            bitArray.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            bitArray.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            bitArray.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);
            bitArray.Set(28, Ajuste.Config.TractionCtrlFlags.BoostController1_EN);
            bitArray.Set(29, Ajuste.Config.TractionCtrlFlags.BoostController2_EN);
            bitArray.Set(30, Ajuste.Config.TractionCtrlFlags.eGate_EN);
            bitArray.Set(31, Ajuste.Config.TractionCtrlFlags.RPM_Ref);
            bitArray.Set(32, Ajuste.Config.TractionCtrlFlags.Actuator_Torque);
            // Positions 33 to 63 are still false when the word is turned into bytes.
            byte[] array = bitArray.FromReverseBitArray();
            @out.Add(array);
            return @out;
        }

        /// <summary>
        /// Packs one generic output's settings into a 16-position word. The section comes in as a
        /// parameter, so the same layout serves any output the caller passes. Positions 12 to 15
        /// are always false.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(FlagsType.GenericOutputFlagsType genericOutput)
        {
            ByteArray @out = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, genericOutput.Enabled);
            BitArray activationModeBits = new BitArray(new int[]
            {
                Convert.ToInt16(genericOutput.ActivationMode)
            });
            bitArray.Set(1, activationModeBits[2]);
            bitArray.Set(2, activationModeBits[1]);
            bitArray.Set(3, activationModeBits[0]);
            // ActivationMode, InputSource and OutputMode each keep their low three bits, written
            // high bit first. For example, an InputSource of 3 (binary 011) gives positions 4 to 6
            // as false, true, true.
            BitArray inputSourceBits = new BitArray(new int[]
            {
                Convert.ToInt16(genericOutput.InputSource)
            });
            bitArray.Set(4, inputSourceBits[2]);
            bitArray.Set(5, inputSourceBits[1]);
            bitArray.Set(6, inputSourceBits[0]);
            bitArray.Set(7, genericOutput.InputInverted);
            BitArray outputModeBits = new BitArray(new int[]
            {
                Convert.ToInt16(genericOutput.OutputMode)
            });
            bitArray.Set(8, outputModeBits[2]);
            bitArray.Set(9, outputModeBits[1]);
            bitArray.Set(10, outputModeBits[0]);
            bitArray.Set(11, genericOutput.OutputInverted);
            byte[] array = bitArray.FromReverseBitArray();
            @out.Add(array);
            return @out;
        }

        /// <summary>
        /// Builds one mechanical fuel stage record: the flags word, two RPM values, then eight
        /// values scaled to hundredths.
        /// </summary>
        private ByteArray MechFuelStage_GetBuffer(MechFuelStage mechFuelStage)
        {
            ByteArray @out = new ByteArray();
            // The flags buffer comes first, ahead of the numeric fields.
            @out.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));
            @out.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
            @out.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));
            // Dividing by 0.01 gives hundredths, and Convert.ToInt16 rounds to the nearest integer
            // instead of truncating. For example, 12.34 / 0.01 evaluates to about
            // 1233.9999999999998 and rounds to 1234. Values outside about ±327.67 throw
            // OverflowException.
            @out.Add(Convert.ToInt16(mechFuelStage.Ign_On / 0.01));
            @out.Add(Convert.ToInt16(mechFuelStage.Ign_Off / 0.01));
            @out.Add(Convert.ToInt16(mechFuelStage.T1_On / 0.01));
            @out.Add(Convert.ToInt16(mechFuelStage.T1_Off / 0.01));
            @out.Add(Convert.ToInt16(mechFuelStage.T2_On / 0.01));
            @out.Add(Convert.ToInt16(mechFuelStage.T2_Off / 0.01));
            @out.Add(Convert.ToInt16(mechFuelStage.T3_On / 0.01));
            @out.Add(Convert.ToInt16(mechFuelStage.T3_Off / 0.01));
            return @out;
        }

        /// <summary>
        /// Only positions 0 to 2 of the 16-position word are used; the rest are false.
        /// </summary>
        private ByteArray MechFuelStageFlags_GetBuffer(MechFuelStageFlagsType mechFuelStageFlags)
        {
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, mechFuelStageFlags.Enabled);
            bitArray.Set(1, mechFuelStageFlags.Output_Inv);
            bitArray.Set(2, mechFuelStageFlags.Transbrake_On);
            byte[] array = bitArray.FromReverseBitArray();
            ByteArray @out = new ByteArray();
            @out.Add(array);
            return @out;
        }

        /// <summary>
        /// Builds the VVTI record: the flags word, the output frequency unscaled, the three duty
        /// values in tenths and the three PID gains in thousandths.
        /// </summary>
        private ByteArray VVTI_GetBuffer(VVTISettings vvti)
        {
            ByteArray @out = new ByteArray();
            @out.Add(VVTIFlags_GetBuffer(vvti.VVTIFlags));
            @out.Add(Convert.ToInt16(vvti.Output_Freq));
            // Tenths: a duty of 45.5 becomes 455. Results beyond the Int16 range throw
            // OverflowException.
            @out.Add(Convert.ToInt16(vvti.Duty_Min / 0.1));
            @out.Add(Convert.ToInt16(vvti.Duty_Max / 0.1));
            @out.Add(Convert.ToInt16(vvti.Duty_Base / 0.1));
            // Thousandths: a gain of 1.25 becomes 1250. Gains above about 32.767 in size overflow
            // Int16 and throw.
            @out.Add(Convert.ToInt16(vvti.P_Gain / 0.001));
            @out.Add(Convert.ToInt16(vvti.I_Gain / 0.001));
            @out.Add(Convert.ToInt16(vvti.D_Gain / 0.001));
            return @out;
        }

        /// <summary>
        /// Packs the VVTI flags into a 16-position word using positions 0 to 4.
        /// </summary>
        private ByteArray VVTIFlags_GetBuffer(VVTIFlagsType vVTIFlags)
        {
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, vVTIFlags.Enabled);
            bitArray.Set(1, BitMisc.GetBit(vVTIFlags.Sensor_Type, 1));
            bitArray.Set(2, BitMisc.GetBit(vVTIFlags.Sensor_Type, 0));
            bitArray.Set(3, vVTIFlags.Output_Inv);
            // Actuator_Mode gets one position, so only the bit that GetBit returns for index 0 is
            // stored.
            bitArray.Set(4, BitMisc.GetBit(vVTIFlags.Actuator_Mode, 0));
            byte[] array = bitArray.FromReverseBitArray();
            ByteArray @out = new ByteArray();
            @out.Add(array);
            return @out;
        }

        /// <summary>
        /// Writes the cam sync teeth table as start/end pairs, then pads it with default items up
        /// to CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY entries.
        /// </summary>
        private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
        {
            ByteArray @out = new ByteArray();
            CamSyncSetupItem camSyncSetupItem = null;
            // Entries are written in the order the Keys collection enumerates them, not sorted by
            // key.
            foreach (int index in table.Table.Keys)
            {
                camSyncSetupItem = table.Table[index];
                // Tooth positions are stored in tenths as unsigned 16-bit values. For example, 3.5
                // becomes 35. A negative value, or one above 6553.5, throws OverflowException.
                @out.Add(Convert.ToUInt16(camSyncSetupItem.TeethStart * 10.0));
                @out.Add(Convert.ToUInt16(camSyncSetupItem.TeethEnd * 10.0));
            }
            // The padding count is capacity minus the table count. If the table holds more entries
            // than the capacity, the count is zero or negative, no padding is added, and the
            // output is longer than the capacity.
            for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count; i++)
            {
                camSyncSetupItem = new CamSyncSetupItem();
                // Padding entries write the default item's values directly, without the ×10
                // scaling used for real entries.
                @out.Add(Convert.ToUInt16(camSyncSetupItem.TeethStart));
                @out.Add(Convert.ToUInt16(camSyncSetupItem.TeethEnd));
            }
            return @out;
        }

        /// <summary>
        /// Builds the cam sensor record: the flags word, position and tolerance in tenths, the
        /// window unscaled, and then the padded teeth table.
        /// </summary>
        private ByteArray CamSensor_GetBuffer(CamSensorSettings camSensor)
        {
            ByteArray @out = new ByteArray();
            @out.Add(CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));
            // Tenths: a position of 72.5 becomes 725. Convert.ToInt16 rounds to nearest and throws
            // outside the Int16 range.
            @out.Add(Convert.ToInt16(camSensor.Sensor_Position / 0.1));
            @out.Add(Convert.ToInt16(camSensor.Sensor_Window));
            @out.Add(Convert.ToInt16(camSensor.Teeth_Tolerance / 0.1));
            // The teeth table is appended last, so its variable-length content comes after all
            // fixed fields.
            @out.Add(CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));
            return @out;
        }

        /// <summary>
        /// Packs the cam sensor flags into a 16-position word using positions 0 to 4.
        /// </summary>
        private ByteArray CamSensorFlags_GetBuffer(CamSensorFlagsType camSensorFlags)
        {
            BitArray bitArray = new BitArray(16, false);
            // Position 0 is true only for the Descida border member; any other member writes
            // false.
            bitArray.Set(0, camSensorFlags.CamSensor_Border == CamSensorFlagsType.CamSensorBorderEnum.Descida);
            bitArray.Set(1, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 1));
            bitArray.Set(2, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 0));
            bitArray.Set(3, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 1));
            bitArray.Set(4, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 0));
            byte[] array = bitArray.FromReverseBitArray();
            ByteArray @out = new ByteArray();
            @out.Add(array);
            return @out;
        }

        /// <summary>
        /// Packs the EGateCtrl_Flags section into a 32-position word. Only positions 0 to 28 are
        /// assigned, so positions 29 to 31 are always false.
        /// </summary>
        private ByteArray EGateCtrlFlags_GetBuffer()
        {
            ByteArray @out = new ByteArray();
            BitArray bitArray = new BitArray(32, false);
            bitArray.Set(0, Ajuste.Config.EGateCtrl_Flags.Enabled);
            // Mode and OperationType each keep their low four bits, high bit first. For example, a
            // Mode of 9 (binary 1001) gives positions 1 to 4 as true, false, false, true.
            BitArray modeBits = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.Mode)
            });
            bitArray.Set(1, modeBits[3]);
            bitArray.Set(2, modeBits[2]);
            bitArray.Set(3, modeBits[1]);
            bitArray.Set(4, modeBits[0]);
            BitArray operationTypeBits = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.OperationType)
            });
            bitArray.Set(5, operationTypeBits[3]);
            bitArray.Set(6, operationTypeBits[2]);
            bitArray.Set(7, operationTypeBits[1]);
            bitArray.Set(8, operationTypeBits[0]);
            bitArray.Set(9, Ajuste.Config.EGateCtrl_Flags.BoostPlus_En);
            bitArray.Set(10, Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V);
            // ControlReaction takes six positions, 11 to 16. For example, 37 (binary 100101) gives
            // true, false, false, true, false, true. Values above 63 lose their higher bits.
            BitArray controlReactionBits = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.ControlReaction)
            });
            bitArray.Set(11, controlReactionBits[5]);
            bitArray.Set(12, controlReactionBits[4]);
            bitArray.Set(13, controlReactionBits[3]);
            bitArray.Set(14, controlReactionBits[2]);
            bitArray.Set(15, controlReactionBits[1]);
            bitArray.Set(16, controlReactionBits[0]);
            bitArray.Set(17, Ajuste.Config.EGateCtrl_Flags.ALS_En);
            bitArray.Set(18, Ajuste.Config.EGateCtrl_Flags.OffSet_En);
            bitArray.Set(19, Ajuste.Config.EGateCtrl_Flags.IdlePos_En);
            BitArray idlePosModeBits = new BitArray(new int[]
            {
                Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode)
            });
            // IdlePos_Mode keeps only its low two bits, at positions 20 and 21.
            bitArray.Set(20, idlePosModeBits[1]);
            bitArray.Set(21, idlePosModeBits[0]);
            bitArray.Set(22, Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl);
            bitArray.Set(23, Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated);
            bitArray.Set(24, Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated);
            bitArray.Set(25, Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En);
            bitArray.Set(26, Ajuste.Config.EGateCtrl_Flags.CorrectionByTPS_En);
            bitArray.Set(27, Ajuste.Config.EGateCtrl_Flags.PosProtect_Off);
            bitArray.Set(28, Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En);
            // The whole 32-position array, including the unused high positions, is turned into
            // bytes and appended.
            byte[] array = bitArray.FromReverseBitArray();
            @out.Add(array);
            return @out;
        }
    }
}
