/*
 * Packs configuration settings into byte buffers. Each flag group is built as a fixed-size
 * BitArray in which position 0 is the first flag, and multi-bit fields are laid out
 * most-significant bit first. The array is then turned into bytes with BitMisc.FromReverseBitArray
 * and appended to a new ByteArray. Numeric settings become fixed-point integers by dividing by
 * their resolution and are appended as 16-bit values. AuxOutFlags4, TractionCtrlFlags and
 * EGateCtrl_Flags read from Ajuste.Config. The other methods take a settings object, and the
 * composite ones append their flag word before their numeric fields.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using CamSensor = FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;
using MechFuel = FTManager_Bll.FTAdjust.Configuration.MechFuel;
using VVTI = FTManager_Bll.FTAdjust.Configuration.VVTI;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_185 : IConverter
    {

        #region "Get Configuration Buffer"

        /// <summary>
        /// Fills all 64 positions, so any change to the flag order or to a field's width shifts
        /// every later bit in the output bytes.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            ByteArray buffer    =   new ByteArray();
            BitArray x          =   new BitArray(64, false);            

            // Converte os valores de parâmetros de tipos enum para array de bits
            BitArray gearDetectionModeNewBits         =   new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.GearDetectionMode_New) });

            // A BitArray built from an int[] holds 32 bits, and index n is bit n of the value
            // counted from the least significant bit. Convert.ToInt16 throws OverflowException for
            // an enum value outside the Int16 range.
            BitArray injLambdaFastProtModeBits     =   new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });            

            // Only bits 1 and 0 of the mode are kept, high bit first. For example, a value of 2
            // (binary 10) sets position 0 true and position 1 false, and any higher bits are
            // dropped.
            x.Set(0, injLambdaFastProtModeBits[1]);
            x.Set(1, injLambdaFastProtModeBits[0]);

            // Parâmetros
            x.Set( 2, Ajuste.Config.AuxOutFlags4.GPS_En);
            x.Set( 3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            x.Set( 4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            x.Set( 5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            x.Set( 6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            x.Set( 7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            x.Set( 8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            x.Set( 9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);

            x.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            x.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            x.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            x.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);
            x.Set(14, Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
            x.Set(15, Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);
            x.Set(16, Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            // An enum compared with one member packs into a single bit: it is true only for ON,
            // and every other enum value gives false.
            x.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
            x.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            x.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
            x.Set(20, Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
            x.Set(21, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            x.Set(22, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);
            x.Set(23, Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);
            // Two-bit field written with bit 1 at position 24 and bit 0 at position 25, the same
            // high-bit-first order as the BitArray-derived fields.
            x.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1));
            x.Set(25, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0));
            x.Set(26, Ajuste.Config.AuxOutFlags4.FlexFuel_En);
            x.Set(27, Ajuste.Config.AuxOutFlags4.MechFuel_En);
            x.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1));
            x.Set(29, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0));
            x.Set(30, Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);
            x.Set(31, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);
            x.Set(32, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);
            x.Set(33, Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv);
            x.Set(34, Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv);
            x.Set(35, Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2);
            x.Set(36, Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput);
            // Three-bit field occupying positions 37–39, highest bit first.
            x.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 2));
            x.Set(38, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 1));
            x.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 0));
            x.Set(40, Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);
            // True only when the output signal is Invertida; any other value packs as 0.
            x.Set(41, Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            x.Set(42, Ajuste.Config.AuxOutFlags4.Nitro2_TempEN);
            x.Set(43, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 1));
            x.Set(44, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 0));
            x.Set(45, Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput);
            x.Set(46, Ajuste.Config.AuxOutFlags4.FlyWheel_En);
            x.Set(47, Ajuste.Config.AuxOutFlags4.ComVar_En);
            x.Set(48, Ajuste.Config.AuxOutFlags4.VVTI_En);
            x.Set(49, Ajuste.Config.AuxOutFlags4.Blip_En);
            x.Set(50, Ajuste.Config.AuxOutFlags4.Blip_Button_Inv);
            x.Set(51, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 1));
            x.Set(52, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 0));
            x.Set(53, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 1));
            x.Set(54, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 0));
            x.Set(55, Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum.High);
            x.Set(56, Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En);
            x.Set(57, Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En);
            x.Set(58, Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv);
            x.Set(59, Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv);            

            // The four low bits of GearDetectionMode_New fill the last four positions, high bit
            // first. For example, a value of 5 (0101) gives 60=false, 61=true, 62=false, 63=true.
            // Bits above bit 3 are not written.
            x.Set(60, gearDetectionModeNewBits[3]);
            x.Set(61, gearDetectionModeNewBits[2]);
            x.Set(62, gearDetectionModeNewBits[1]);
            x.Set(63, gearDetectionModeNewBits[0]);

            // Every position from 0 to 63 has been set at this point, so the bytes depend only on
            // the current AuxOutFlags4 values.
            byte[] _ui   = BitMisc.FromReverseBitArray(x);
            buffer.Add(_ui);
            return buffer;
        }

        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // 64 positions are allocated but only 0–32 are set below. Positions 33–63 stay false,
            // so they always pack as zero.
            BitArray x = new BitArray(64, false);
                        
            // Activation, control and selection modes each contribute three bits and
            // initialization mode two. Bits above those widths are not written.
            BitArray activationModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
            BitArray controlModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode) });
            BitArray initializationModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
            BitArray selectionModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode) });

            // Parâmetros
            x.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);
            // Three-bit activation mode, high bit first. For example, 3 (011) gives 1=false,
            // 2=true, 3=true.
            x.Set(1, activationModeBits[2]);
            x.Set(2, activationModeBits[1]);
            x.Set(3, activationModeBits[0]);
            x.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);

            x.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            x.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            x.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);
            x.Set(8, initializationModeBits[1]);
            x.Set(9, initializationModeBits[0]);
            x.Set(10, selectionModeBits[2]);
            x.Set(11, selectionModeBits[1]);
            x.Set(12, selectionModeBits[0]);
            x.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            x.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            x.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            x.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            x.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            x.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            x.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            x.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);
            x.Set(21, controlModeBits[2]);
            x.Set(22, controlModeBits[1]);
            x.Set(23, controlModeBits[0]);
            x.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            x.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            x.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            x.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);
            x.Set(28, Ajuste.Config.TractionCtrlFlags.BoostController1_EN);
            x.Set(29, Ajuste.Config.TractionCtrlFlags.BoostController2_EN);
            x.Set(30, Ajuste.Config.TractionCtrlFlags.eGate_EN);
            x.Set(31, Ajuste.Config.TractionCtrlFlags.RPM_Ref);
            x.Set(32, Ajuste.Config.TractionCtrlFlags.Actuator_Torque);

            byte[] _ui = BitMisc.FromReverseBitArray(x);
            buffer.Add(_ui);
            return buffer;
        }

        /// <summary>
        /// Takes the output's settings as a parameter, so the same 16-bit layout serves any
        /// GenericOutputFlagsType instance passed in.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(FlagsType.GenericOutputFlagsType genericOutput)
        {
            ByteArray buffer = new ByteArray();
            // Positions 0–11 are set below, and 12–15 remain false.
            BitArray x = new BitArray(16, false);
            
            BitArray activationModeBits = new BitArray(new int[] { Convert.ToInt16(genericOutput.ActivationMode) });
            BitArray inputSourceBits = new BitArray(new int[] { Convert.ToInt16(genericOutput.InputSource) });
            BitArray outputModeBits = new BitArray(new int[] { Convert.ToInt16(genericOutput.OutputMode) });
            
            x.Set(0, genericOutput.Enabled);
            x.Set(1, activationModeBits[2]);
            x.Set(2, activationModeBits[1]);
            x.Set(3, activationModeBits[0]);

            x.Set(4, inputSourceBits[2]);
            x.Set(5, inputSourceBits[1]);
            x.Set(6, inputSourceBits[0]);
            x.Set(7, genericOutput.InputInverted);
            
            x.Set(8, outputModeBits[2]);
            x.Set(9, outputModeBits[1]);
            x.Set(10, outputModeBits[0]);
            x.Set(11, genericOutput.OutputInverted);

            byte[] _ui = BitMisc.FromReverseBitArray(x);
            buffer.Add(_ui);
            return buffer;
        }

        /// <summary>
        /// Writes the stage flag word and then ten 16-bit words: the raw RPM limits, followed by
        /// ignition and T1–T3 on/off values scaled by 1/0.01. For example, Ign_On = 12.34 becomes
        /// 1234. Convert.ToInt16 rounds to the nearest integer (ties to even), which absorbs
        /// floating-point error such as 1233.9999…. It throws OverflowException for values above
        /// 327.67 or below −327.68.
        /// </summary>
        private ByteArray MechFuelStage_GetBuffer(MechFuel.MechFuelStage mechFuelStage)
        {
            // Order of the Add calls is the byte order of the stage record, so fields must not be
            // reordered.
            ByteArray buffer = new ByteArray();

            // byte1 / byte2
            buffer.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));

            // byte3 / byte4            
            buffer.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));

            // byte5 / byte6
            buffer.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));

            // byte7 / byte8
            buffer.Add(Convert.ToInt16(mechFuelStage.Ign_On / 0.01));

            // byte9 / byte10
            buffer.Add(Convert.ToInt16(mechFuelStage.Ign_Off / 0.01));

            // byte11 / byte12
            buffer.Add(Convert.ToInt16(mechFuelStage.T1_On / 0.01));

            // byte13 / byte14
            buffer.Add(Convert.ToInt16(mechFuelStage.T1_Off / 0.01));

            // byte15 / byte16
            buffer.Add(Convert.ToInt16(mechFuelStage.T2_On / 0.01));

            // byte17 / byte18
            buffer.Add(Convert.ToInt16(mechFuelStage.T2_Off / 0.01));

            // byte19 / byte20
            buffer.Add(Convert.ToInt16(mechFuelStage.T3_On / 0.01));

            // byte21 / byte22
            buffer.Add(Convert.ToInt16(mechFuelStage.T3_Off / 0.01));
            
            return buffer;
        }

        /// <summary>
        /// Only positions 0–2 are used. The other 13 of the 16 positions stay false.
        /// </summary>
        private ByteArray MechFuelStageFlags_GetBuffer(MechFuel.MechFuelStageFlagsType mechFuelStageFlags)
        {
            BitArray x      = new BitArray(16, false);

            x.Set(0, mechFuelStageFlags.Enabled);
            x.Set(1, mechFuelStageFlags.Output_Inv);
            x.Set(2, mechFuelStageFlags.Transbrake_On);

            byte[] b        = BitMisc.FromReverseBitArray(x);

            ByteArray result = new ByteArray();
            result.Add(b);
            return result;
        }

        /// <summary>
        /// Writes the flag word, then frequency as-is, duty values scaled by 1/0.1 and PID gains
        /// scaled by 1/0.001.
        /// </summary>
        private ByteArray VVTI_GetBuffer(VVTI.VVTISettings vvti)
        {
            // Scaling examples: Duty_Base = 45.5 becomes 455, and P_Gain = 1.25 becomes 1250. Any
            // gain at or beyond about ±32.767 overflows Int16 and makes Convert.ToInt16 throw.
            ByteArray buffer = new ByteArray();

            // byte1 / byte2
            buffer.Add(VVTIFlags_GetBuffer(vvti.VVTIFlags));

            // byte3 / byte4
            buffer.Add(Convert.ToInt16(vvti.Output_Freq));

            // byte5 / byte6
            buffer.Add(Convert.ToInt16(vvti.Duty_Min / 0.1));

            // byte7 / byte8
            buffer.Add(Convert.ToInt16(vvti.Duty_Max / 0.1));

            // byte9 / byte10
            buffer.Add(Convert.ToInt16(vvti.Duty_Base / 0.1));

            // byte11 / byte12
            buffer.Add(Convert.ToInt16(vvti.P_Gain / 0.001));

            // byte13 / byte14
            buffer.Add(Convert.ToInt16(vvti.I_Gain / 0.001));

            // byte15 / byte16
            buffer.Add(Convert.ToInt16(vvti.D_Gain / 0.001));

            return buffer;
        }

        private ByteArray VVTIFlags_GetBuffer(VVTI.VVTIFlagsType vVTIFlags)
        {
            BitArray x = new BitArray(16, false);

            x.Set(0, vVTIFlags.Enabled);
            x.Set(1, BitMisc.GetBit(vVTIFlags.Sensor_Type, 1));
            x.Set(2, BitMisc.GetBit(vVTIFlags.Sensor_Type, 0));
            x.Set(3, vVTIFlags.Output_Inv);
            // Only bit 0 of Actuator_Mode is written, so higher bits of that value are lost.
            x.Set(4, BitMisc.GetBit(vVTIFlags.Actuator_Mode, 0));

            byte[] b = BitMisc.FromReverseBitArray(x);

            ByteArray result = new ByteArray();
            result.Add(b);
            return result;
        }

        /// <summary>
        /// Writes two UInt16 words per table entry, in the order table.Table.Keys enumerates.
        /// Default entries are then appended until CAMSYNCSETUPTABLECAPACITY entries have been
        /// written.
        /// </summary>
        private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
        {
            ByteArray buffer = new ByteArray();
            CamSyncSetupItem item = null;

            foreach(int i in table.Table.Keys)
            {
                item = table.Table[i];
                // Tooth positions are stored in tenths: 12.5 becomes 125. A negative or too-large
                // value makes Convert.ToUInt16 throw OverflowException.
                buffer.Add(Convert.ToUInt16(item.TeethStart * 10d));
                buffer.Add(Convert.ToUInt16(item.TeethEnd * 10d));                
            }

            // Padding keeps the record at the capacity length. If the table already holds capacity
            // entries or more, the bound is zero or negative, the loop does not run, and nothing
            // is padded.
            for(int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count; i++)
            {
                item = new CamSyncSetupItem();
                // Padding entries are written from a fresh CamSyncSetupItem without the ×10
                // scaling used for real entries.
                buffer.Add(Convert.ToUInt16(item.TeethStart));
                buffer.Add(Convert.ToUInt16(item.TeethEnd));
            }

            return buffer;
        }

        /// <summary>
        /// Writes the flag word, the position and tolerance scaled by 1/0.1 (e.g. 5.5 becomes 55),
        /// and the raw window. The padded teeth table comes last.
        /// </summary>
        private ByteArray CamSensor_GetBuffer(CamSensor.CamSensorSettings camSensor)
        {
            ByteArray buffer = new ByteArray();

            // byte1 / byte2
            buffer.Add(CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));

            // byte3 / byte4
            buffer.Add(Convert.ToInt16(camSensor.Sensor_Position / 0.1));

            // byte5 / byte6
            buffer.Add(Convert.ToInt16(camSensor.Sensor_Window));

            // byte7 / byte8
            buffer.Add(Convert.ToInt16(camSensor.Teeth_Tolerance / 0.1));

            // Placed after the fixed 8-byte header. Its length is fixed only while the table holds
            // no more entries than its capacity.
            buffer.Add(CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));

            return buffer;
        }

        private ByteArray CamSensorFlags_GetBuffer(CamSensor.CamSensorFlagsType camSensorFlags)
        {
            BitArray x = new BitArray(16, false);

            // Position 0 is true only for the Descida border; any other border value gives false.
            x.Set(0, camSensorFlags.CamSensor_Border == CamSensor.CamSensorFlagsType.CamSensorBorderEnum.Descida);
            x.Set(1, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 1));
            x.Set(2, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 0));
            x.Set(3, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 1));
            x.Set(4, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 0));

            byte[] b = BitMisc.FromReverseBitArray(x);
            
            ByteArray result = new ByteArray();
            result.Add(b);

            return result;
        }

        /// <summary>
        /// Sets positions 0–28 of a 32-bit word. Positions 29–31 stay false.
        /// </summary>
        private ByteArray EGateCtrlFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray x = new BitArray(32, false);

            // Converte os valores de parâmetros de tipos enum para array de bits
            BitArray mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.Mode) });
            BitArray operationTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.OperationType) });
            BitArray controlReaction = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.ControlReaction) });
            BitArray idlePosMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode) });

            // Parâmetros
            x.Set(0, Ajuste.Config.EGateCtrl_Flags.Enabled);
            // Four-bit mode, high bit first. For example, 9 (1001) gives 1=true, 2=false, 3=false,
            // 4=true. Bits above bit 3 are not written.
            x.Set(1, mode[3]);
            x.Set(2, mode[2]);
            x.Set(3, mode[1]);
            x.Set(4, mode[0]);
            // Operation type also takes four bits, in positions 5–8.
            x.Set(5, operationTypeBits[3]);
            x.Set(6, operationTypeBits[2]);
            x.Set(7, operationTypeBits[1]);
            x.Set(8, operationTypeBits[0]);
            x.Set(9, Ajuste.Config.EGateCtrl_Flags.BoostPlus_En);
            x.Set(10, Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V);
            // Six-bit control reaction spanning positions 11–16. For example, 37 (100101) gives
            // 11=true, 12=false, 13=false, 14=true, 15=false, 16=true.
            x.Set(11, controlReaction[5]);
            x.Set(12, controlReaction[4]);
            x.Set(13, controlReaction[3]);
            x.Set(14, controlReaction[2]);
            x.Set(15, controlReaction[1]);
            x.Set(16, controlReaction[0]);
            x.Set(17, Ajuste.Config.EGateCtrl_Flags.ALS_En);
            x.Set(18, Ajuste.Config.EGateCtrl_Flags.OffSet_En);
            x.Set(19, Ajuste.Config.EGateCtrl_Flags.IdlePos_En);
            // Only the two low bits of IdlePos_Mode are written, high bit first.
            x.Set(20, idlePosMode[1]);
            x.Set(21, idlePosMode[0]);
            x.Set(22, Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl);
            x.Set(23, Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated);
            x.Set(24, Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated);
            x.Set(25, Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En);
            x.Set(26, Ajuste.Config.EGateCtrl_Flags.CorrectionByTPS_En);
            x.Set(27, Ajuste.Config.EGateCtrl_Flags.PosProtect_Off);
            x.Set(28, Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En);            

            // The conversion output is added as one block, so the caller receives a single buffer
            // holding the whole eGate flag word.
            byte[] _ui = BitMisc.FromReverseBitArray(x);
            buffer.Add(_ui);
            return buffer;
        }
        
        #endregion
    }
}
