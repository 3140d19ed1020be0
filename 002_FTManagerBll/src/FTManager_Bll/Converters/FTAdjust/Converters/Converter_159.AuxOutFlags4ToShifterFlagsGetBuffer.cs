/*
 * Converts the tuning configuration held in Ajuste.Config, plus objects passed in by callers, into
 * ByteArray blocks whose field order and bit positions form a fixed binary layout. Flag blocks
 * start from an all-false BitArray of the stated width. Each position is then set from a bool,
 * from an enum comparison or from single bits of a numeric mode, and BitMisc.FromReverseBitArray
 * packs the result into bytes. Numeric parameters are divided by a scale step and converted to
 * Int16 or UInt16 before being appended. Config_V2_GetBuffer chains many of these blocks, so the
 * order of its Add calls fixes the offset of every later field. No method keeps state between
 * calls; each builds a new buffer.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using Configuration = FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_159 : IConverter
    {
        #region Blocos I2C - Shared

        /////////////////////////////////////////////
        //Bloco de Flags AuxOut4 - 64 bits / 8 Bytes
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            // A new buffer is created per call, so repeated conversions never carry bytes over
            // from an earlier call.
            ByteArray buffer = new ByteArray();

            // All 64 positions start false, and every one of them, 0 to 63, is assigned below, so
            // the block depends only on the current configuration.
            BitArray memoryBits = new BitArray(64, false);
            BitArray auxFlagBits;

            // The Int16 is widened into a one-element Int32 array, which gives a 32-bit BitArray
            // in which index 0 is the least significant bit. Only bits 1 and 0 are copied, so this
            // mode occupies two positions and any higher bits of its value are dropped.
            auxFlagBits = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            // The higher bit goes to the lower position. A mode value of 2 (binary 10) sets
            // position 0 true and position 1 false, and a value of 1 gives the reverse.
            memoryBits.Set(0, auxFlagBits[1]);
            memoryBits.Set(1, auxFlagBits[0]);
            // From here each position takes one value straight from the configuration, so
            // reordering these lines moves a flag to a different bit of the layout.
            memoryBits.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);
            memoryBits.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            memoryBits.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            memoryBits.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            memoryBits.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            memoryBits.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            memoryBits.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            memoryBits.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);
            memoryBits.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            memoryBits.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            memoryBits.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            memoryBits.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);
            memoryBits.Set(14, Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
            memoryBits.Set(15, Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);
            memoryBits.Set(16, Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            // Any Burnout_Initialization_Mode other than ON encodes as false, so the block cannot
            // tell the remaining enum values apart.
            memoryBits.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
            memoryBits.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            memoryBits.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
            memoryBits.Set(20, Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
            memoryBits.Set(21, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            memoryBits.Set(22, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);
            memoryBits.Set(23, Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);
            // Two-bit numeric fields read bit 1 and then bit 0 through BitMisc.GetBit, in the same
            // high-bit-first order as the enum fields above. For GearDetection_Anl_Mode = 3, both
            // positions 24 and 25 are true, and bits above 1 are not written.
            memoryBits.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1));
            memoryBits.Set(25, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0));
            memoryBits.Set(26, Ajuste.Config.AuxOutFlags4.FlexFuel_En);
            memoryBits.Set(27, Ajuste.Config.AuxOutFlags4.MechFuel_En);
            memoryBits.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1));
            memoryBits.Set(29, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0));
            memoryBits.Set(30, Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);
            memoryBits.Set(31, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);
            memoryBits.Set(32, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);
            memoryBits.Set(33, Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv);
            memoryBits.Set(34, Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv);
            memoryBits.Set(35, Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2);
            memoryBits.Set(36, Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput);
            // Nitro2_Mode_OLD gets three positions, with bit 2 at 37 down to bit 0 at 39. A value
            // of 5 (binary 101) sets 37 and 39 and clears 38.
            memoryBits.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 2));
            memoryBits.Set(38, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 1));
            memoryBits.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 0));
            memoryBits.Set(40, Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);
            // Only the Invertida choice sets this position; any other output-signal value leaves
            // it false.
            memoryBits.Set(41, Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            memoryBits.Set(42, Ajuste.Config.AuxOutFlags4.Nitro2_TempEN);
            memoryBits.Set(43, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 1));
            memoryBits.Set(44, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 0));
            memoryBits.Set(45, Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput);
            memoryBits.Set(46, Ajuste.Config.AuxOutFlags4.FlyWheel_En);
            memoryBits.Set(47, Ajuste.Config.AuxOutFlags4.ComVar_En);
            memoryBits.Set(48, Ajuste.Config.AuxOutFlags4.VVTI_En);
            memoryBits.Set(49, Ajuste.Config.AuxOutFlags4.Blip_En);
            memoryBits.Set(50, Ajuste.Config.AuxOutFlags4.Blip_Button_Inv);
            memoryBits.Set(51, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 1));
            memoryBits.Set(52, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 0));
            memoryBits.Set(53, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 1));
            memoryBits.Set(54, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 0));
            // This is true only for the High resolution; all other enum values write false.
            memoryBits.Set(55, Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == AuxOutFlags4Type.DriveshaftResolutionEnum.High);
            memoryBits.Set(56, Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En);
            memoryBits.Set(57, Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En);
            memoryBits.Set(58, Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv);
            memoryBits.Set(59, Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv);
            // auxFlagBits is rebuilt from GearDetectionMode_New, and its four low bits fill the
            // last four positions, bit 3 first. A value of 9 (binary 1001) sets 60 and 63, and
            // values of 16 or more lose their upper bits.
            auxFlagBits = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.GearDetectionMode_New) });
            memoryBits.Set(60, auxFlagBits[3]);
            memoryBits.Set(61, auxFlagBits[2]);
            memoryBits.Set(62, auxFlagBits[1]);
            memoryBits.Set(63, auxFlagBits[0]);

            // BitMisc.FromReverseBitArray packs the full 64-position array into bytes. Every flag
            // block in this class goes through the same helper, so all of them share one
            // bit-to-byte ordering.
            byte[] memory = BitMisc.FromReverseBitArray(memoryBits);
            buffer.Add(memory);
            return buffer;
        }

        /////////////////////////////////////////////
        //Bloco TractionCtrlFlags - 64 bits / 8 Bytes
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Only positions 0 to 27 are assigned below. Positions 28 to 63 keep the false value
            // set here, so they always go out cleared.
            BitArray memoryBits = new BitArray(64, false);
            BitArray auxFlagBits;

            memoryBits.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);
            // Activation_Mode takes three positions (1 to 3), bit 2 first. A value of 4 (binary
            // 100) sets only position 1, and values of 8 or more lose their upper bits.
            auxFlagBits = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
            memoryBits.Set(1, auxFlagBits[2]);
            memoryBits.Set(2, auxFlagBits[1]);
            memoryBits.Set(3, auxFlagBits[0]);
            memoryBits.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
            memoryBits.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            memoryBits.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            memoryBits.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);
            // Initialization_Mode is a two-bit field at 8 and 9, so only values 0 to 3 survive
            // intact.
            auxFlagBits = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
            memoryBits.Set(8, auxFlagBits[1]);
            memoryBits.Set(9, auxFlagBits[0]);
            // Selection_Mode uses the same three-bit, high-first pattern at positions 10 to 12.
            auxFlagBits = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
            memoryBits.Set(10, auxFlagBits[2]);
            memoryBits.Set(11, auxFlagBits[1]);
            memoryBits.Set(12, auxFlagBits[0]);
            memoryBits.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            memoryBits.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            memoryBits.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            memoryBits.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            memoryBits.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            memoryBits.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            memoryBits.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            memoryBits.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);
            
            // auxFlagBits is reassigned before each read, so no bits carry over from
            // Selection_Mode into Control_Mode at 21 to 23.
            auxFlagBits = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode) });
            memoryBits.Set(21, auxFlagBits[2]);
            memoryBits.Set(22, auxFlagBits[1]);
            memoryBits.Set(23, auxFlagBits[0]);
            // The three actuator choices are independent positions, so more than one can be set at
            // the same time.
            memoryBits.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            memoryBits.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            memoryBits.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            memoryBits.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);


            // The packed result still covers all 64 positions, including the unassigned tail.
            byte[] memory = BitMisc.FromReverseBitArray(memoryBits);
            buffer.Add(memory);
            return buffer;
        }

        /////////////////////////////////////////////
        //Bloco GenericOutput - 16 bits / 2 Bytes
        private ByteArray GenericOutput_GetBuffer(GenericOutputFlagsType genericOutput)
        {
            ByteArray buffer = new ByteArray();

            // The layout is built from the caller-supplied object rather than Ajuste.Config, so
            // any output instance can be encoded the same way. A null genericOutput throws
            // NullReferenceException at the first property read.
            BitArray memoryBits = new BitArray(16, false);
            BitArray auxFlagBits;

            memoryBits.Set(0, genericOutput.Enabled);
            // ActivationMode, InputSource and OutputMode each get three positions, high bit first.
            // InputSource = 6 (binary 110) sets positions 4 and 5 and clears 6, and values of 8 or
            // more lose their upper bits.
            auxFlagBits = new BitArray(new Int32[] { Convert.ToInt16(genericOutput.ActivationMode) });
            memoryBits.Set(1, auxFlagBits[2]);
            memoryBits.Set(2, auxFlagBits[1]);
            memoryBits.Set(3, auxFlagBits[0]);
            auxFlagBits = new BitArray(new Int32[] { Convert.ToInt16(genericOutput.InputSource) });
            memoryBits.Set(4, auxFlagBits[2]);
            memoryBits.Set(5, auxFlagBits[1]);
            memoryBits.Set(6, auxFlagBits[0]);
            memoryBits.Set(7, genericOutput.InputInverted);
            auxFlagBits = new BitArray(new Int32[] { Convert.ToInt16(genericOutput.OutputMode) });
            memoryBits.Set(8, auxFlagBits[2]);
            memoryBits.Set(9, auxFlagBits[1]);
            memoryBits.Set(10, auxFlagBits[0]);
            memoryBits.Set(11, genericOutput.OutputInverted);
            
            //Reservado = 4 bits

            byte[] memory = BitMisc.FromReverseBitArray(memoryBits);
            buffer.Add(memory);
            return buffer;
        }
        #endregion Blocos I2C - Shared

        #region Blocos I2C - MechFuelStage

        /////////////////////////////////////////////
        //Bloco MechFuelStage - 176 bits / 22 Bytes
        private ByteArray MechFuelStage_GetBuffer(MechFuelStage mechFuelStage)
        {
            // The flag block comes first, followed by ten Int16 values in the fixed order below.
            // mechFuelStage must not be null, because its flags are read before anything else.
            ByteArray buffer = new ByteArray();
            
            buffer.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));

            // RPM limits are written unscaled, so a value outside −32768 to 32767 makes
            // Convert.ToInt16 throw OverflowException and no buffer is returned.
            buffer.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
            buffer.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));
            // Angles and times are stored in steps of 0.01, so Ign_On = 12.5 becomes 1250.
            // Convert.ToInt16 on a double rounds to the nearest integer with ties to even, which
            // absorbs small floating-point errors from the division. Anything above 327.67 or
            // below −327.68 overflows and throws.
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

        /////////////////////////////////////////////
        //Bloco MechFuelStageFlags - 16 bits / 2 Bytes
        private ByteArray MechFuelStageFlags_GetBuffer(MechFuelStageFlagsType mechFuelStageFlags)
        {
            BitArray memoryBits = new BitArray(16, false);

            // Each of the three bools fills one position; this block has no multi-bit fields.
            memoryBits.Set(0, mechFuelStageFlags.Enabled);
            memoryBits.Set(1, mechFuelStageFlags.Output_Inv);
            memoryBits.Set(2, mechFuelStageFlags.Transbrake_On);

            //Reservado = 13 bits

            byte[] memory = BitMisc.FromReverseBitArray(memoryBits);
            ByteArray buffer = new ByteArray();
            buffer.Add(memory);

            return buffer;
        }

        #endregion Blocos I2C - MechFuelStage

        #region Blocos I2C - VVTI

        /////////////////////////////////////////////
        //Bloco VVTI - 128 bits / 16 Bytes
        private ByteArray VVTI_GetBuffer(VVTISettings vvti)
        {
            ByteArray buffer = new ByteArray();

            // The flag block is followed by seven 16-bit parameters. vvti must not be null,
            // because its flags are read first.
            buffer.Add(VVTIFlags_GetBuffer(vvti.VVTIFlags));
            buffer.Add(Convert.ToInt16(vvti.Output_Freq));
            // Output_Freq above is sent as-is, while the duty values use 0.1 steps. Duty_Max =
            // 85.5 becomes 855, and the ceiling before overflow is 3276.7.
            buffer.Add(Convert.ToInt16(vvti.Duty_Min / 0.1));
            buffer.Add(Convert.ToInt16(vvti.Duty_Max / 0.1));
            buffer.Add(Convert.ToInt16(vvti.Duty_Base / 0.1));
            // Gains use 0.001 steps, so P_Gain = 1.25 becomes 1250, and any gain above 32.767
            // makes Convert.ToInt16 throw.
            buffer.Add(Convert.ToInt16(vvti.P_Gain / 0.001));
            buffer.Add(Convert.ToInt16(vvti.I_Gain / 0.001));
            buffer.Add(Convert.ToInt16(vvti.D_Gain / 0.001));            

            return buffer;
        }

        /////////////////////////////////////////////
        //Bloco VVTIFlags - 16 bits / 2 Bytes
        private ByteArray VVTIFlags_GetBuffer(VVTIFlagsType vVTIFlags)
        {
            BitArray memoryBits = new BitArray(16, false);

            memoryBits.Set(0, vVTIFlags.Enabled);
            //Sensor
            memoryBits.Set(1, BitMisc.GetBit(vVTIFlags.Sensor_Type, 1));
            // Sensor_Type keeps its two low bits, high bit first. Actuator_Mode, two lines below,
            // contributes only bit 0, so Actuator_Mode = 2 encodes the same as 0.
            memoryBits.Set(2, BitMisc.GetBit(vVTIFlags.Sensor_Type, 0));
            //Active Level
            memoryBits.Set(3, vVTIFlags.Output_Inv);
            //Actuator Mode
            memoryBits.Set(4, BitMisc.GetBit(vVTIFlags.Actuator_Mode, 0));

            //Reserved = 11 bits

            byte[] memory = BitMisc.FromReverseBitArray(memoryBits);
            ByteArray buffer = new ByteArray();
            buffer.Add(memory);

            return buffer;
        }

        #endregion Blocos I2C - VVTI

        #region Blocos I2C - CamSensor

        /////////////////////////////////////////////
        //Bloco cam_sync_teeth_table
        private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
        {
            ByteArray buffer = new ByteArray();

            CamSyncSetupItem item = null;
            // Entries are written in the enumeration order of table.Table.Keys, each as a pair of
            // UInt16 values, so the layout follows that collection's ordering rather than the key
            // values.
            foreach (Int32 item_key in table.Table.Keys)
            {
                item = table.Table[item_key];
                // Teeth positions are scaled by 10, so TeethStart = 12.5 becomes 125.
                // Convert.ToUInt16 throws OverflowException for a negative product or one above
                // 65535.
                buffer.Add(Convert.ToUInt16(item.TeethStart * 10));
                buffer.Add(Convert.ToUInt16(item.TeethEnd * 10));
            }

            //Caso nao esteja todos padronizar como 0
            for (int i = 0; i < Configuration.CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count; i++)
            {
                // Padding brings the table up to CAMSYNCSETUPTABLECAPACITY entries using newly
                // constructed items, so a table of 3 entries with a capacity of 8 gets 5 filler
                // pairs. If Count already exceeds the capacity, the loop runs zero times and
                // nothing is trimmed.
                item = new CamSyncSetupItem();
                buffer.Add(Convert.ToUInt16(item.TeethStart));
                buffer.Add(Convert.ToUInt16(item.TeethEnd));
            }
            
            return buffer;
        }

        /////////////////////////////////////////////
        //Bloco CamSensor
        private ByteArray CamSensor_GetBuffer(CamSensorSettings camSensor)
        {
            ByteArray buffer = new ByteArray();
            
            buffer.Add(CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));

            // Sensor_Position and Teeth_Tolerance use 0.1 steps, so a position of 90.5 becomes
            // 905. Sensor_Window is written unscaled.
            buffer.Add(Convert.ToInt16(camSensor.Sensor_Position / 0.1));
            buffer.Add(Convert.ToInt16(camSensor.Sensor_Window));
            buffer.Add(Convert.ToInt16(camSensor.Teeth_Tolerance / 0.1));
            // The padded teeth table is appended last, so its entry count fixes where this block
            // ends. A null Teeth_Table throws when its Table is read.
            buffer.Add(CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));

            return buffer;
        }

        /////////////////////////////////////////////
        //Bloco CamSensorFlags - 16 bits / 2 Bytes
        private ByteArray CamSensorFlags_GetBuffer(CamSensorFlagsType camSensorFlags)
        {
            BitArray memoryBits = new BitArray(16, false);
            
            // This is true only when the border is Descida; every other border value writes false.
            memoryBits.Set(0, camSensorFlags.CamSensor_Border == CamSensorFlagsType.CamSensorBorderEnum.Descida);
            //CamSensorFlags.CamSensor_Mode(32 BGM SYNC) = 2 bits
            memoryBits.Set(1, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 1));
            memoryBits.Set(2, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 0));
            //CamSensorFlags.CamSensor_DecoderBorder(Down Active) bit0 = Bordaa usada para clculo do RPM (macro 1). Bit1 = Borda usada para medio do comprimento do pulso (macro 2).
            memoryBits.Set(3, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 1));
            memoryBits.Set(4, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 0));

            //Reservado = 11 bits

            byte[] memory = BitMisc.FromReverseBitArray(memoryBits);
            ByteArray buffer = new ByteArray();
            buffer.Add(memory);

            return buffer;
        }

        #endregion Blocos I2C - CamSensor

        #region Blocos I2C - V2

        /////////////////////////////////////////////
        //Bloco Config_V2
        private ByteArray Config_V2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            //GEAR CTRL BOOST => Condicionamento de troca por rotação. O motor pode estar numa faixa de rotação para trocar e poderá trocar numa rotação acima, mas obviamente nunca abaixo.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop_NEW[i]));
            // Each loop writes as many values as its array holds, so lengthening any array shifts
            // the offset of every field after it. Ratios here use 0.01 steps, so a
            // GearSpeedRatio_NEW element of 2.85 becomes 285.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio_NEW[i] / 0.01));
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels_NEW[i] / 0.01));
            for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRpm_NEW[i]));
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear_NEW[i]));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration_NEW[i]));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level_NEW[i]));
            // WSTGT_Target_Fast_Gear_NEW uses 0.001 steps, which limits each element to about
            // ±32.767 before Convert.ToInt16 throws.
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] / 0.001));

            //GEAR CTRL NEW => Parâmetros de controle de potencia por marcha, independente da rotação atingida.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i]));
            // Ignition reductions in these gear-control groups use 0.1 steps, while the durations
            // and cut values go out unscaled.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i]));

            //GEAR CTRL V1 => Trecho utilizado nas versões ANTERIORES onde os parâmetros de controle de potencia era pela marcha por controle de rotação.
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay_NEW[i]));
            // If any of these arrays is null, reading its Length throws NullReferenceException and
            // the whole block is abandoned.
            for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Gear_Map[i]));

            //BREAK CTRL BOOST => Condiciona acionamento para redução de potencia via pressao do freio.
            buffer.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOn / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOff / 0.1));

            //SHIFTER => Configurações de shifter BOOST
            buffer.Add(ShifterFlags_GetBuffer());
            // ShifterFlags_GetBuffer is placed ahead of the analog voltages, which use 0.001
            // steps. A value of 2.5 becomes 2500, and anything above 32.767 throws.
            for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_Analog_Volts[i] / 0.001));
            buffer.Add(Shifter_Position_Map_GetBuffer());

            //AUTO GEARBOX => Configurações para cambios automaticos BOOST
            buffer.Add(AutoGearboxFlags_GetBuffer());
            // Ten output configurations follow in a fixed order, eight solenoids and then PRESS
            // and ACC, all encoded by the same builder. Swapping two of these lines swaps their
            // positions in the stream.
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1)); //AUTO GEARBOX_CFG SOLENOID 1
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2)); //AUTO GEARBOX_CFG SOLENOID 2
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3)); //AUTO GEARBOX_CFG SOLENOID 3
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4)); //AUTO GEARBOX_CFG SOLENOID 4
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5)); //AUTO GEARBOX_CFG SOLENOID 5
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6)); //AUTO GEARBOX_CFG SOLENOID 6
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7)); //AUTO GEARBOX_CFG SOLENOID 7
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8)); //AUTO GEARBOX_CFG SOLENOID 8
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_PRESS));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_ACC));
            // The upshift map is written before the downshift map, and both use the same builder.
            buffer.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));
            buffer.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));

            for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_RPM_Max[i]));
            for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Speed_Min[i]));

            //Automatic => Parâmetros de controle do cambio automatico BOOST
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Min / 0.1));
            // Lockup duty limits use 0.1 steps and ramp values use 0.001 steps, so Lockup_Ramp_On
            // = 0.25 becomes 250.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Max / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_On / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_Off / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Gear_Min));
            // Temperatures use 0.1 steps, so 85.0 becomes 850. Negative settings stay negative
            // because the target is a signed Int16.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_EngTemp_Min / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Min / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Force / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Up_DisTime / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Down_DisTime / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Brake_RPM));
            // LockupFlags sits between the brake RPM and the output frequency rather than at the
            // start of the group.
            buffer.Add(LockupFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency));

            // These four settings mix scales: 0.001 for the timer and the window, none for the RPM
            // minimum, and 0.1 for the oil-pressure control.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Change_MinTmr / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_Anl_Window / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl / 0.1));

            //AUX OUT 5
            buffer.Add(AuxOutFlags5_GetBuffer());
            // AuxOutFlags5_GetBuffer is placed ahead of the MapOut2 values. The two limit values
            // use 0.001 steps, so the largest value that fits is 32.767.
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_HiVal / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_LoVal / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_TPS / 0.1));

            //PARAMETROS TWOSTEP
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_UP / 0.001));
            // Bracket and TwoStep timing values use 0.001 steps, so 0.15 becomes 150, while
            // TwoStep_Cut_RPM_2 is sent unscaled.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_DN / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_SuperBump / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Launch_Delay_2 / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2_Time / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Self_Time / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Opp_Time / 0.001));

            //SHIFTER => Configurações de shifter
            for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Duty[i] / 0.1));

            //AUTO GEARBOX => Configurações para cambios automaticos
            buffer.Add(AutoGearboxOutMap_Transb_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Transb));

            // Shifter and gearbox settings appear in two separate places in this stream. These
            // fields come after the transbrake map and must stay there to keep their offsets.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_AutoGearbox_Corr / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Window / 0.1));
            for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i]));

            //PARAMETROS TWOSTEP
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_P_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_I_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_D_Gain));

            //PARAMETROS BOOST JOYSTICK ORIG
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro1_PedalingReturnPerc / 0.1));
            // Pedaling-return percentages use 0.1 steps, so 12.5 becomes 125.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PedalingReturnPerc / 0.1));

            //PARAMETROS BOOST AJUSTE LINELOCK COM TPS mínimo
            buffer.Add(Convert.ToInt16(Ajuste.Config.LineLock_Tps_Min / 0.1));

            // The result concatenates every block in call order. An exception from any single
            // conversion aborts the whole block, so no partial buffer is ever returned.
            return buffer;
        }
        #endregion Blocos I2C - V2

        #region Blocos I2C Habilitados na V158+

        /////////////////////////////////////////////
        //Bloco ShifterFlags - 32 bits / 4 Bytes
        private ByteArray ShifterFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // The block is 32 positions wide. ShifterMode takes two positions and every other
            // entry takes one.
            BitArray memoryBits = new BitArray(32, false);
            BitArray auxFlagBits;            

            //ShifterFlags

            auxFlagBits = new BitArray(new Int32[] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode) });
            // ShifterMode uses two positions, high bit first. A value of 1 sets position 1 only,
            // and values of 4 or more lose their upper bits.
            memoryBits.Set(0, auxFlagBits[1]);
            memoryBits.Set(1, auxFlagBits[0]);
            // Positions 2 to 10 each enable one selector position, and 11 to 15 each invert one
            // input, all taken directly from bools.
            memoryBits.Set(2, Ajuste.Config.ShifterFlags.Pos_P_En);
            memoryBits.Set(3, Ajuste.Config.ShifterFlags.Pos_N_En);
            memoryBits.Set(4, Ajuste.Config.ShifterFlags.Pos_R_En);
            memoryBits.Set(5, Ajuste.Config.ShifterFlags.Pos_D_En);
            memoryBits.Set(6, Ajuste.Config.ShifterFlags.Pos_S_En);
            memoryBits.Set(7, Ajuste.Config.ShifterFlags.Pos_1_En);
            memoryBits.Set(8, Ajuste.Config.ShifterFlags.Pos_2_En);
            memoryBits.Set(9, Ajuste.Config.ShifterFlags.Pos_3_En);
            memoryBits.Set(10, Ajuste.Config.ShifterFlags.Pos_4_En);
            memoryBits.Set(11, Ajuste.Config.ShifterFlags.In_A_Inv);
            memoryBits.Set(12, Ajuste.Config.ShifterFlags.In_B_Inv);
            memoryBits.Set(13, Ajuste.Config.ShifterFlags.In_C_Inv);
            memoryBits.Set(14, Ajuste.Config.ShifterFlags.In_D_Inv);
            memoryBits.Set(15, Ajuste.Config.ShifterFlags.In_PWM_Inv);

            //Reservado = 16 bits

            byte[] memory = BitMisc.FromReverseBitArray(memoryBits);
            buffer.Add(memory);
            return buffer;
        }
        #endregion Blocos I2C Habilitados na V158+
    }
}
