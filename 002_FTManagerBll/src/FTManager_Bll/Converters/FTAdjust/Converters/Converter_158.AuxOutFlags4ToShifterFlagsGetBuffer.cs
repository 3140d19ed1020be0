/*
 * Serializes tuning settings into ByteArray blocks, reading either from Ajuste.Config or from a
 * settings object passed in, and builds a new buffer on each call. Each flags method fills a
 * fixed-size BitArray position by position and hands it to BitMisc.FromReverseBitArray for the
 * bytes. Multi-bit enum or mode values are spread over neighbouring positions with their most
 * significant bit at the lowest position. Numeric values are divided by a resolution step and
 * converted to Int16 or UInt16, so they become fixed-point integers. The composite builders
 * (MechFuelStage, VVTI, CamSensor, Config_V2) add a flags block first, then fields in a fixed
 * order, and that order is the output layout.
 */
using System;
using System.Collections;

using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_158 : IConverter
    {
        /// <summary>
        /// Packs 64 AuxOutFlags4 settings into one flags word, filling every position from 0 to 63.
        /// Booleans map to a single position each, and mode values take two, three or four
        /// neighbouring positions.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray _experimentalFeaturesBits = new BitArray(64, false);
            // A BitArray built from an int array has 32 bits, where bit i matches bit i of the
            // integer. Convert.ToInt16 on the enum throws OverflowException if its value does not
            // fit Int16. Only bits 1 and 0 are read below, so any higher bits of the mode are
            // dropped.
            BitArray _airflowInputMode_Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            // The most significant bit goes first. For a mode value of 2 (binary 10), position 0
            // gets true and position 1 gets false.
            _experimentalFeaturesBits.Set(0, _airflowInputMode_Bits[1]);
            _experimentalFeaturesBits.Set(1, _airflowInputMode_Bits[0]);
            _experimentalFeaturesBits.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);
            _experimentalFeaturesBits.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            _experimentalFeaturesBits.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            _experimentalFeaturesBits.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            _experimentalFeaturesBits.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            _experimentalFeaturesBits.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            _experimentalFeaturesBits.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            _experimentalFeaturesBits.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);
            _experimentalFeaturesBits.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            _experimentalFeaturesBits.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            _experimentalFeaturesBits.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            _experimentalFeaturesBits.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);
            _experimentalFeaturesBits.Set(14, Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
            _experimentalFeaturesBits.Set(15, Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);
            _experimentalFeaturesBits.Set(16, Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            // Only the ON value sets this position, and every other enum value leaves it false.
            _experimentalFeaturesBits.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
            _experimentalFeaturesBits.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            _experimentalFeaturesBits.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
            _experimentalFeaturesBits.Set(20, Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
            _experimentalFeaturesBits.Set(21, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            _experimentalFeaturesBits.Set(22, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);
            _experimentalFeaturesBits.Set(23, Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);
            // GetBit is called with index 1 and then 0, which keeps the same
            // most-significant-first order as the BitArray approach above.
            _experimentalFeaturesBits.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1));
            _experimentalFeaturesBits.Set(25, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0));
            _experimentalFeaturesBits.Set(26, Ajuste.Config.AuxOutFlags4.FlexFuel_En);
            _experimentalFeaturesBits.Set(27, Ajuste.Config.AuxOutFlags4.MechFuel_En);
            _experimentalFeaturesBits.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1));
            _experimentalFeaturesBits.Set(29, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0));
            _experimentalFeaturesBits.Set(30, Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);
            _experimentalFeaturesBits.Set(31, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);
            _experimentalFeaturesBits.Set(32, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);
            _experimentalFeaturesBits.Set(33, Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv);
            _experimentalFeaturesBits.Set(34, Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv);
            _experimentalFeaturesBits.Set(35, Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2);
            _experimentalFeaturesBits.Set(36, Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput);
            // Nitro2_Mode_OLD takes three positions, 37 to 39, starting with its bit 2.
            _experimentalFeaturesBits.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 2));
            _experimentalFeaturesBits.Set(38, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 1));
            _experimentalFeaturesBits.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 0));
            _experimentalFeaturesBits.Set(40, Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);
            // The comparison uses the AuxOutFlagsType enum, not AuxOutFlags4Type. Only Invertida
            // sets position 41.
            _experimentalFeaturesBits.Set(41, Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            _experimentalFeaturesBits.Set(42, Ajuste.Config.AuxOutFlags4.Nitro2_TempEN);
            _experimentalFeaturesBits.Set(43, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 1));
            _experimentalFeaturesBits.Set(44, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 0));
            _experimentalFeaturesBits.Set(45, Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput);
            _experimentalFeaturesBits.Set(46, Ajuste.Config.AuxOutFlags4.FlyWheel_En);
            _experimentalFeaturesBits.Set(47, Ajuste.Config.AuxOutFlags4.ComVar_En);
            _experimentalFeaturesBits.Set(48, Ajuste.Config.AuxOutFlags4.VVTI_En);
            _experimentalFeaturesBits.Set(49, Ajuste.Config.AuxOutFlags4.Blip_En);
            _experimentalFeaturesBits.Set(50, Ajuste.Config.AuxOutFlags4.Blip_Button_Inv);
            _experimentalFeaturesBits.Set(51, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 1));
            _experimentalFeaturesBits.Set(52, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 0));
            _experimentalFeaturesBits.Set(53, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 1));
            _experimentalFeaturesBits.Set(54, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 0));
            // Only the High resolution sets position 55, and any other value leaves it false.
            _experimentalFeaturesBits.Set(55, Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum.High);
            _experimentalFeaturesBits.Set(56, Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En);
            _experimentalFeaturesBits.Set(57, Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En);
            _experimentalFeaturesBits.Set(58, Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv);
            _experimentalFeaturesBits.Set(59, Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv);
            // GearDetectionMode_New fills the last four positions, with bit 3 first. For example,
            // a value of 5 (binary 0101) gives 60=false, 61=true, 62=false, 63=true. Bits above 3
            // are ignored.
            BitArray gearDetectionMode_Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.GearDetectionMode_New) });
            _experimentalFeaturesBits.Set(60, gearDetectionMode_Bits[3]);
            _experimentalFeaturesBits.Set(61, gearDetectionMode_Bits[2]);
            _experimentalFeaturesBits.Set(62, gearDetectionMode_Bits[1]);
            _experimentalFeaturesBits.Set(63, gearDetectionMode_Bits[0]);
            // The position numbers set above are what FromReverseBitArray turns into bytes. Moving
            // a flag to another position changes its place in the output.
            byte[] _experimentalFeaturesByte = BitMisc.FromReverseBitArray(_experimentalFeaturesBits);
            buffer.Add(_experimentalFeaturesByte);     // Palavra Flags 4
            return buffer;
        }

        /// <summary>
        /// Packs the traction control flags into a 64-bit array. Positions 0 to 27 are set and
        /// positions 28 to 63 stay false from the constructor.
        /// </summary>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray TractionCtrlFlags_Bits = new BitArray(64, false);
            TractionCtrlFlags_Bits.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);
            // Activation_Mode takes three positions with its bit 2 first. A value of 6 (binary
            // 110) gives 1=true, 2=true, 3=false. A value of 8 or more loses its higher bits
            // because only bits 0 to 2 are read.
            BitArray Activation_Mode_Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
            TractionCtrlFlags_Bits.Set(1, Activation_Mode_Bits[2]);
            TractionCtrlFlags_Bits.Set(2, Activation_Mode_Bits[1]);
            TractionCtrlFlags_Bits.Set(3, Activation_Mode_Bits[0]);
            TractionCtrlFlags_Bits.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
            TractionCtrlFlags_Bits.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            TractionCtrlFlags_Bits.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            TractionCtrlFlags_Bits.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);
            // Initialization_Mode takes only two positions, so only its bits 1 and 0 are kept.
            BitArray Initialization_Mode_Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
            TractionCtrlFlags_Bits.Set(8, Initialization_Mode_Bits[1]);
            TractionCtrlFlags_Bits.Set(9, Initialization_Mode_Bits[0]);
            // Selection_Mode takes three positions, 10 to 12, in the same most-significant-first
            // order.
            BitArray Selection_Mode_Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
            TractionCtrlFlags_Bits.Set(10, Selection_Mode_Bits[2]);
            TractionCtrlFlags_Bits.Set(11, Selection_Mode_Bits[1]);
            TractionCtrlFlags_Bits.Set(12, Selection_Mode_Bits[0]);
            TractionCtrlFlags_Bits.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            TractionCtrlFlags_Bits.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            TractionCtrlFlags_Bits.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            TractionCtrlFlags_Bits.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            TractionCtrlFlags_Bits.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            TractionCtrlFlags_Bits.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            TractionCtrlFlags_Bits.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            TractionCtrlFlags_Bits.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);
            // Control_Mode is packed the same way into positions 21 to 23, just before the
            // actuator booleans.
            BitArray Control_Mode_Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode) });
            TractionCtrlFlags_Bits.Set(21, Control_Mode_Bits[2]);
            TractionCtrlFlags_Bits.Set(22, Control_Mode_Bits[1]);
            TractionCtrlFlags_Bits.Set(23, Control_Mode_Bits[0]);
            TractionCtrlFlags_Bits.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            TractionCtrlFlags_Bits.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            TractionCtrlFlags_Bits.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            TractionCtrlFlags_Bits.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);
            byte[] flags = BitMisc.FromReverseBitArray(TractionCtrlFlags_Bits);
            buffer.Add(flags);              // Flags
            return buffer;
        }

        /// <summary>
        /// Builds a 16-bit flags block from the settings object passed in and reads nothing from
        /// Ajuste. The same layout therefore serves any generic output given to it. A null argument
        /// throws NullReferenceException at the first member access. Positions 0 to 11 are used and
        /// 12 to 15 stay false.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(FTManager_Bll.FTAdjust.Configuration.FlagsType.GenericOutputFlagsType genericOutput)
        {
            ByteArray buffer = new ByteArray();
            BitArray GenericOutputFlags_Bits = new BitArray(16, false);
            GenericOutputFlags_Bits.Set(0, genericOutput.Enabled);
            // ActivationMode, InputSource and OutputMode each take three positions with bit 2
            // first. An ActivationMode of 3 (binary 011) gives 1=false, 2=true, 3=true.
            BitArray ActivationMode_Bits = new BitArray(new int[] { Convert.ToInt16(genericOutput.ActivationMode) });
            GenericOutputFlags_Bits.Set(1, ActivationMode_Bits[2]);
            GenericOutputFlags_Bits.Set(2, ActivationMode_Bits[1]);
            GenericOutputFlags_Bits.Set(3, ActivationMode_Bits[0]);
            BitArray InputSource_Bits = new BitArray(new int[] { Convert.ToInt16(genericOutput.InputSource) });
            GenericOutputFlags_Bits.Set(4, InputSource_Bits[2]);
            GenericOutputFlags_Bits.Set(5, InputSource_Bits[1]);
            GenericOutputFlags_Bits.Set(6, InputSource_Bits[0]);
            GenericOutputFlags_Bits.Set(7, genericOutput.InputInverted);
            BitArray OutputMode_Bits = new BitArray(new int[] { Convert.ToInt16(genericOutput.OutputMode) });
            GenericOutputFlags_Bits.Set(8, OutputMode_Bits[2]);
            GenericOutputFlags_Bits.Set(9, OutputMode_Bits[1]);
            GenericOutputFlags_Bits.Set(10, OutputMode_Bits[0]);
            GenericOutputFlags_Bits.Set(11, genericOutput.OutputInverted);
            byte[] flags = BitMisc.FromReverseBitArray(GenericOutputFlags_Bits);
            buffer.Add(flags);              // Flags
            return buffer;
        }

        /// <summary>
        /// Layout: the flags block, then RPM_Lo and RPM_Hi without scaling, then six ignition and
        /// timing On/Off values in hundredths. The nested flags builder runs first, so its bytes
        /// come before the numbers.
        /// </summary>
        private ByteArray MechFuelStage_GetBuffer(FTManager_Bll.FTAdjust.Configuration.MechFuel.MechFuelStage mechFuelStage)
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));
            // RPM values are written as they are. Convert.ToInt16 throws OverflowException for
            // anything outside -32768 to 32767.
            buffer.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
            buffer.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));
            // Dividing by 0.01 gives hundredths. For example, 12.5 becomes 1250. Convert.ToInt16
            // rounds a double to the nearest integer, so a quotient such as 1249.9999999999998
            // still gives 1250. The usable range is about -327.68 to 327.67.
            buffer.Add(Convert.ToInt16(mechFuelStage.Ign_On / 0.01));
            buffer.Add(Convert.ToInt16(mechFuelStage.Ign_Off / 0.01));
            buffer.Add(Convert.ToInt16(mechFuelStage.T1_On / 0.01));
            buffer.Add(Convert.ToInt16(mechFuelStage.T1_Off / 0.01));
            buffer.Add(Convert.ToInt16(mechFuelStage.T2_On / 0.01));
            buffer.Add(Convert.ToInt16(mechFuelStage.T2_Off / 0.01));
            buffer.Add(Convert.ToInt16(mechFuelStage.T3_On / 0.01));
            buffer.Add(Convert.ToInt16(mechFuelStage.T3_Off / 0.01));
            return buffer;
        }

        /// <summary>
        /// Uses three of the 16 positions, Enabled, Output_Inv and Transbrake_On, and leaves the
        /// rest false.
        /// </summary>
        private ByteArray MechFuelStageFlags_GetBuffer(FTManager_Bll.FTAdjust.Configuration.MechFuel.MechFuelStageFlagsType mechFuelStageFlags)
        {
            BitArray MechFuelStageFlags_Bits = new BitArray(16, false);
            MechFuelStageFlags_Bits.Set(0, mechFuelStageFlags.Enabled);
            MechFuelStageFlags_Bits.Set(1, mechFuelStageFlags.Output_Inv);
            MechFuelStageFlags_Bits.Set(2, mechFuelStageFlags.Transbrake_On);
            byte[] flags = BitMisc.FromReverseBitArray(MechFuelStageFlags_Bits);
            ByteArray buffer = new ByteArray();
            buffer.Add(flags);              // Flags
            return buffer;
        }

        /// <summary>
        /// Layout: the VVTI flags, the output frequency as is, the three duty values in tenths, and
        /// the three PID gains in thousandths.
        /// </summary>
        private ByteArray VVTI_GetBuffer(FTManager_Bll.FTAdjust.Configuration.VVTI.VVTISettings vvti)
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(VVTIFlags_GetBuffer(vvti.VVTIFlags));
            buffer.Add(Convert.ToInt16(vvti.Output_Freq));
            // Tenths scaling: a duty of 45.5 becomes 455.
            buffer.Add(Convert.ToInt16(vvti.Duty_Min / 0.1));
            buffer.Add(Convert.ToInt16(vvti.Duty_Max / 0.1));
            buffer.Add(Convert.ToInt16(vvti.Duty_Base / 0.1));
            // Thousandths scaling: a gain of 0.25 becomes 250. Gains above 32.767 overflow Int16
            // and throw.
            buffer.Add(Convert.ToInt16(vvti.P_Gain / 0.001));
            buffer.Add(Convert.ToInt16(vvti.I_Gain / 0.001));
            buffer.Add(Convert.ToInt16(vvti.D_Gain / 0.001));
            return buffer;
        }

        /// <summary>
        /// Packs five VVTI flag positions. Sensor_Type takes two positions, and Actuator_Mode takes
        /// one.
        /// </summary>
        private ByteArray VVTIFlags_GetBuffer(FTManager_Bll.FTAdjust.Configuration.VVTI.VVTIFlagsType vVTIFlags)
        {
            BitArray VVTIFlags_Bits = new BitArray(16, false);
            VVTIFlags_Bits.Set(0, vVTIFlags.Enabled);
            VVTIFlags_Bits.Set(1, BitMisc.GetBit(vVTIFlags.Sensor_Type, 1));
            VVTIFlags_Bits.Set(2, BitMisc.GetBit(vVTIFlags.Sensor_Type, 0));
            VVTIFlags_Bits.Set(3, vVTIFlags.Output_Inv);
            // Only bit 0 of Actuator_Mode is written, so a mode of 2 is written the same as 0.
            VVTIFlags_Bits.Set(4, BitMisc.GetBit(vVTIFlags.Actuator_Mode, 0));
            byte[] flags = BitMisc.FromReverseBitArray(VVTIFlags_Bits);
            ByteArray buffer = new ByteArray();
            buffer.Add(flags);              // Flags
            return buffer;
        }

        /// <summary>
        /// Writes a start/end pair for each cam sync entry, then pads with default items up to
        /// CAMSYNCSETUPTABLECAPACITY. The result has a fixed number of pairs whenever the table
        /// holds no more than that capacity.
        /// </summary>
        private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
        {
            ByteArray buffer = new ByteArray();
            CamSyncSetupItem _item = null;
            // Pairs are written in the order the Table's keys enumerate. The key values themselves
            // are not written.
            foreach (int key in table.Table.Keys)
            {
                _item = table.Table[key];
                // Tooth positions are stored in tenths as UInt16. For example, 12.5 becomes 125. A
                // negative value or one above 6553.5 throws OverflowException.
                buffer.Add(Convert.ToUInt16(_item.TeethStart * 10));
                buffer.Add(Convert.ToUInt16(_item.TeethEnd * 10));
            }
            // When Count is equal to or larger than the capacity, this loop does not run. A table
            // with more entries than the capacity produces a longer buffer.
            for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count; i++)
            {
                // Each padding pair comes from a newly constructed CamSyncSetupItem. Its start and
                // end are written without the factor of 10 used above.
                _item = new CamSyncSetupItem();
                buffer.Add(Convert.ToUInt16(_item.TeethStart));
                buffer.Add(Convert.ToUInt16(_item.TeethEnd));
            }
            return buffer;
        }

        /// <summary>
        /// Layout: the cam flags, the sensor position in tenths, the window as is, the tooth
        /// tolerance in tenths, and then the padded teeth table. The table comes last, so its
        /// length does not shift the earlier fields.
        /// </summary>
        private ByteArray CamSensor_GetBuffer(FTManager_Bll.FTAdjust.Configuration.CamSensor.CamSensorSettings camSensor)
        {
            ByteArray buffer = new ByteArray();
            buffer.Add(CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));
            buffer.Add(Convert.ToInt16(camSensor.Sensor_Position / 0.1));
            buffer.Add(Convert.ToInt16(camSensor.Sensor_Window));
            buffer.Add(Convert.ToInt16(camSensor.Teeth_Tolerance / 0.1));
            buffer.Add(CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));
            return buffer;
        }

        /// <summary>
        /// Packs three cam sensor positions. The edge choice is one boolean and the mode takes two
        /// positions, starting with its bit 1.
        /// </summary>
        private ByteArray CamSensorFlags_GetBuffer(FTManager_Bll.FTAdjust.Configuration.CamSensor.CamSensorFlagsType camSensorFlags)
        {
            BitArray Flags_Bits = new BitArray(16, false);
            // Only Descida sets position 0, and any other border value leaves it false.
            Flags_Bits.Set(0, camSensorFlags.CamSensor_Border == FTManager_Bll.FTAdjust.Configuration.CamSensor.CamSensorFlagsType.CamSensorBorderEnum.Descida);
            Flags_Bits.Set(1, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 1));
            Flags_Bits.Set(2, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 0));
            byte[] flags = BitMisc.FromReverseBitArray(Flags_Bits);
            ByteArray buffer = new ByteArray();
            buffer.Add(flags);              // Flags
            return buffer;
        }

        /// <summary>
        /// Builds the extended configuration block by appending per-gear arrays, then auto gearbox,
        /// lockup, shifter and other settings. The sequence of Add calls alone sets each field's
        /// offset. Inserting, removing or reordering a line shifts every field after it.
        /// </summary>
        private ByteArray Config_V2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Each per-gear loop runs to its array's Length, so the array size sets how many
            // values that block has. A different size shifts all later fields.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)          // 10x Gears
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop_NEW[i]));

            for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)       // 10x Gears
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio_NEW[i] / 0.01));

            // Gear analog levels also use hundredths, which caps them at 327.67.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)     // 10x Gears
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels_NEW[i] / 0.01));

            for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)     // 10x Gears
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRpm_NEW[i]));

            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)    // 10x Gears
                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear_NEW[i]));

            // Cut duration and cut level are written as is, and the cut ignition between them uses
            // tenths.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)     // 10x Gears
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration_NEW[i]));

            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)     // 10x Gears
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] / 0.1));

            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)     // 10x Gears
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level_NEW[i]));

            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)     // 10x Gears
                buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] / 0.001));      

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)     // 10x Gears
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i]));

            // The power reduction ignition uses tenths, while its duration and cut values are
            // written as is.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)     // 10x Gears
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] / 0.1));

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)     // 10x Gears
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i]));

            for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)     // 10x Gears
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay_NEW[i]));

            // The traction control gear map closes the per-gear section and is written without
            // scaling.
            for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)    // 10x Gears
                buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Gear_Map[i]));

            // AutoGearbox
            buffer.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOn / 0.1));
            // The brake pressure On/Off pair in tenths starts the auto gearbox section. The
            // shifter flags block follows right after it.
            buffer.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOff / 0.1));
            // This calls ShifterFlags_GetBuffer below, which gives a 32-position flags block.
            buffer.Add(ShifterFlags_GetBuffer());
            // Shifter voltages are stored in thousandths. For example, 2.5 V becomes 2500.
            for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_Analog_Volts[i] / 0.001));
            buffer.Add(Shifter_Position_Map_GetBuffer());
            buffer.Add(AutoGearboxFlags_GetBuffer());
            // Ten output configs follow in this order: solenoids 1 to 8, then PRESS, then ACC.
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_PRESS));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_ACC));
            // The up-shift map comes before the down-shift map. The transbrake map is added later,
            // after the shifter PWM duties.
            buffer.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));
            buffer.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));
            // Maximum RPM and minimum speed per entry are written as is, and each loop's length
            // follows its array.
            for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_RPM_Max[i]));
            for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Speed_Min[i]));
            // Lockup block: duty limits in tenths, ramps and disable times in thousandths, minimum
            // gear and brake RPM as is, and temperatures in tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Min / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Max / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_On / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_Off / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Gear_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_EngTemp_Min / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Min / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Force / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Up_DisTime / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Down_DisTime / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Brake_RPM));
            // The lockup flags sit between the lockup brake RPM and the lockup output frequency.
            buffer.Add(LockupFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Change_MinTmr / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_Anl_Window / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl / 0.1));
            // The AuxOutFlags5 block sits in the middle of this section, after the two-step oil
            // pressure value.
            buffer.Add(AuxOutFlags5_GetBuffer());
            // MapOut2 limits use thousandths, its RPM is written as is, and its TPS uses tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_HiVal / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_LoVal / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_TPS / 0.1));
            // Bracket and two-step timing values use thousandths, except TwoStep_Cut_RPM_2, which
            // is written as is.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_UP / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_DN / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_SuperBump / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Launch_Delay_2 / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2_Time / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Self_Time / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Opp_Time / 0.001));
            // Shifter PWM duties are written in tenths, one per array element.
            for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Duty[i] / 0.1));
            // The transbrake output map uses its own builder, separate from the up and down maps
            // above.
            buffer.Add(AutoGearboxOutMap_Transb_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Transb));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_AutoGearbox_Corr / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Window / 0.1));
            // The downshift speed limits are written as is, one per array element.
            for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_P_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_I_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_D_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro1_PedalingReturnPerc / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PedalingReturnPerc / 0.1));
            // The line-lock TPS minimum is the last field. Anything added after it lands at the
            // end of this block.
            buffer.Add(Convert.ToInt16(Ajuste.Config.LineLock_Tps_Min / 0.1));
            return buffer;
        }

        /// <summary>
        /// Packs the shifter mode and 14 position and input booleans into a 32-bit array. Positions
        /// 0 to 15 are set and 16 to 31 stay false.
        /// </summary>
        private ByteArray ShifterFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray ShifterFlags_Bits = new BitArray(32, false);
            // ShifterMode takes two positions with bit 1 first. A mode of 1 gives 0=false and
            // 1=true.
            BitArray ShifterMode_Bits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode) });
            ShifterFlags_Bits.Set(0, ShifterMode_Bits[1]);
            ShifterFlags_Bits.Set(1, ShifterMode_Bits[0]);
            ShifterFlags_Bits.Set(2, Ajuste.Config.ShifterFlags.Pos_P_En);
            ShifterFlags_Bits.Set(3, Ajuste.Config.ShifterFlags.Pos_N_En);
            ShifterFlags_Bits.Set(4, Ajuste.Config.ShifterFlags.Pos_R_En);
            ShifterFlags_Bits.Set(5, Ajuste.Config.ShifterFlags.Pos_D_En);
            ShifterFlags_Bits.Set(6, Ajuste.Config.ShifterFlags.Pos_S_En);
            ShifterFlags_Bits.Set(7, Ajuste.Config.ShifterFlags.Pos_1_En);
            ShifterFlags_Bits.Set(8, Ajuste.Config.ShifterFlags.Pos_2_En);
            ShifterFlags_Bits.Set(9, Ajuste.Config.ShifterFlags.Pos_3_En);
            ShifterFlags_Bits.Set(10, Ajuste.Config.ShifterFlags.Pos_4_En);
            ShifterFlags_Bits.Set(11, Ajuste.Config.ShifterFlags.In_A_Inv);
            ShifterFlags_Bits.Set(12, Ajuste.Config.ShifterFlags.In_B_Inv);
            ShifterFlags_Bits.Set(13, Ajuste.Config.ShifterFlags.In_C_Inv);
            ShifterFlags_Bits.Set(14, Ajuste.Config.ShifterFlags.In_D_Inv);
            ShifterFlags_Bits.Set(15, Ajuste.Config.ShifterFlags.In_PWM_Inv);
            // Turns all 32 positions into bytes, including the unused upper ones, which stay
            // false.
            byte[] flags = BitMisc.FromReverseBitArray(ShifterFlags_Bits);
            buffer.Add(flags);              // Flags
            return buffer;
        }
    }
}
