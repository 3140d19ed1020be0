/*
 * Serializes settings from Ajuste.Config into byte blocks for the fourth auxiliary-output flag
 * word, traction control, generic outputs, mechanical fuel stages, VVTI, cam sensor and electronic
 * wastegate. Each flag method fills a fixed-width BitArray with one bit per boolean. Multi-bit
 * fields are spread over neighbouring positions, most significant bit at the lowest position. The
 * array then goes through BitMisc.FromReverseBitArray, and the bytes are wrapped in a ByteArray.
 * Composite methods append a flags block first and then scaled 16-bit values, so changing the
 * order of Add calls changes the produced layout.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.Util;
using System;
using System.Collections;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_180 : IConverter
    {

        #region [ Private Methods ]

        /// <summary>
        /// Builds the 64-position flag word for AuxOutFlags4, and every position from 0 to 63 is
        /// assigned.
        /// </summary>
        private ByteArray AuxOutFlags4_GetBuffer()
        {
            ByteArray retorno = new ByteArray();
            // All positions start false, so any position a method never sets goes out as a cleared
            // bit.
            BitArray bits = new BitArray(64, false);

            // The BitArray(int[]) constructor puts bit 0 of the integer at index 0, so index 1 is
            // the higher bit and is written first. For example, a value of 2 (binary 10) sets
            // position 0 true and position 1 false. Only the two low bits are copied, and higher
            // bits are dropped.
            BitArray shiftPoints = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            bits.Set(0, shiftPoints[1]);
            bits.Set(1, shiftPoints[0]);

            bits.Set(2, Ajuste.Config.AuxOutFlags4.GPS_En);
            bits.Set(3, Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            bits.Set(4, Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            bits.Set(5, Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            bits.Set(6, Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            bits.Set(7, Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            bits.Set(8, Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            bits.Set(9, Ajuste.Config.AuxOutFlags4.Idle_Speed_En);
            bits.Set(10, Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            bits.Set(11, Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            bits.Set(12, Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            bits.Set(13, Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);
            bits.Set(14, Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
            bits.Set(15, Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);
            bits.Set(16, Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            // Only the ON value sets this bit, and every other enum value writes false.
            bits.Set(17, Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
            bits.Set(18, Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            bits.Set(19, Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
            bits.Set(20, Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
            bits.Set(21, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            bits.Set(22, Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);
            bits.Set(23, Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);
            // BitMisc.GetBit is read at index 1 before index 0, keeping the same high-bit-first
            // order used for the BitArray-split fields.
            bits.Set(24, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1));
            bits.Set(25, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0));
            bits.Set(26, Ajuste.Config.AuxOutFlags4.FlexFuel_En);
            bits.Set(27, Ajuste.Config.AuxOutFlags4.MechFuel_En);
            bits.Set(28, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1));
            bits.Set(29, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0));
            bits.Set(30, Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);
            bits.Set(31, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);
            bits.Set(32, Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);
            bits.Set(33, Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv);
            bits.Set(34, Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv);
            bits.Set(35, Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2);
            bits.Set(36, Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput);
            // Nitro2_Mode_OLD takes three positions, 37 to 39, from GetBit indexes 2, 1 and 0.
            bits.Set(37, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 2));
            bits.Set(38, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 1));
            bits.Set(39, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 0));
            bits.Set(40, Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);
            // The comparison uses the enum declared under AuxOutFlagsType, not AuxOutFlags4Type,
            // and only Invertida sets the bit.
            bits.Set(41, Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            bits.Set(42, Ajuste.Config.AuxOutFlags4.Nitro2_TempEN);
            bits.Set(43, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 1));
            bits.Set(44, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 0));
            bits.Set(45, Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput);

            bits.Set(46, Ajuste.Config.AuxOutFlags4.FlyWheel_En);
            bits.Set(47, Ajuste.Config.AuxOutFlags4.ComVar_En);
            bits.Set(48, Ajuste.Config.AuxOutFlags4.VVTI_En);
            bits.Set(49, Ajuste.Config.AuxOutFlags4.Blip_En);
            bits.Set(50, Ajuste.Config.AuxOutFlags4.Blip_Button_Inv);

            bits.Set(51, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 1));
            bits.Set(52, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 0));

            bits.Set(53, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 1));
            bits.Set(54, BitMisc.GetBit(Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 0));
            // High sets the bit, and any other resolution value writes false.
            bits.Set(55, Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum.High);
            bits.Set(56, Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En);
            bits.Set(57, Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En);
            bits.Set(58, Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv);
            bits.Set(59, Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv);

            // GearDetectionMode_New fills the last four positions, covering values 0 to 15. For
            // example, 9 (binary 1001) writes true, false, false, true into positions 60 to 63.
            BitArray shiftMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags4.GearDetectionMode_New) });
            bits.Set(60, shiftMode[3]);
            bits.Set(61, shiftMode[2]);
            bits.Set(62, shiftMode[1]);
            bits.Set(63, shiftMode[0]);

            // All 64 positions are handed over at once, and the byte count and bit packing are
            // decided by BitMisc.
            byte[] result = BitMisc.FromReverseBitArray(bits);
            retorno.Add(result);
            return retorno;
        }

        /// <summary>
        /// Builds the traction control flag word. Only positions 0 to 32 carry settings, and
        /// positions 33 to 63 stay false but are still included in the output.
        /// </summary>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            ByteArray retorno = new ByteArray();
            BitArray bits = new BitArray(64, false);

            bits.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);

            // Activation_Mode keeps three bits (values 0 to 7), written high bit first into
            // positions 1 to 3.
            BitArray activationMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
            bits.Set(1, activationMode[2]);
            bits.Set(2, activationMode[1]);
            bits.Set(3, activationMode[0]);

            bits.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
            bits.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            bits.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            bits.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);

            // Initialization_Mode keeps only its two low bits.
            BitArray initializationMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
            bits.Set(8, initializationMode[1]);
            bits.Set(9, initializationMode[0]);

            // Selection_Mode keeps three bits, written into positions 10 to 12.
            BitArray selectionMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
            bits.Set(10, selectionMode[2]);
            bits.Set(11, selectionMode[1]);
            bits.Set(12, selectionMode[0]);

            bits.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            bits.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            bits.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            bits.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            bits.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            bits.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            bits.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            bits.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);

            // Control_Mode keeps three bits, written into positions 21 to 23.
            BitArray controlMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode) });
            bits.Set(21, controlMode[2]);
            bits.Set(22, controlMode[1]);
            bits.Set(23, controlMode[0]);
            bits.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            bits.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            bits.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            bits.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);
            bits.Set(28, Ajuste.Config.TractionCtrlFlags.BoostController1_EN);
            bits.Set(29, Ajuste.Config.TractionCtrlFlags.BoostController2_EN);
            bits.Set(30, Ajuste.Config.TractionCtrlFlags.eGate_EN);
            bits.Set(31, Ajuste.Config.TractionCtrlFlags.RPM_Ref);
            bits.Set(32, Ajuste.Config.TractionCtrlFlags.Actuator_Torque);

            byte[] result = BitMisc.FromReverseBitArray(bits);
            retorno.Add(result);
            return retorno;
        }

        /// <summary>
        /// The output's settings come in as a parameter, so the same encoder can serve any generic
        /// output. A null argument throws NullReferenceException at the first member access.
        /// Positions 12 to 15 stay false.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(FlagsType.GenericOutputFlagsType genericOutput)
        {
            ByteArray retorno = new ByteArray();
            BitArray bits = new BitArray(16, false);

            bits.Set(0, genericOutput.Enabled);

            // ActivationMode, InputSource and OutputMode each keep three low bits, written high
            // bit first.
            BitArray activationMode = new BitArray(new int[] { Convert.ToInt16(genericOutput.ActivationMode) });
            bits.Set(1, activationMode[2]);
            bits.Set(2, activationMode[1]);
            bits.Set(3, activationMode[0]);

            BitArray inputSource = new BitArray(new int[] { Convert.ToInt16(genericOutput.InputSource) });
            bits.Set(4, inputSource[2]);
            bits.Set(5, inputSource[1]);
            bits.Set(6, inputSource[0]);

            bits.Set(7, genericOutput.InputInverted);

            BitArray outputMode = new BitArray(new int[] { Convert.ToInt16(genericOutput.OutputMode) });
            bits.Set(8, outputMode[2]);
            bits.Set(9, outputMode[1]);
            bits.Set(10, outputMode[0]);

            bits.Set(11, genericOutput.OutputInverted);

            byte[] result = BitMisc.FromReverseBitArray(bits);
            retorno.Add(result);
            return retorno;
        }

        /// <summary>
        /// Block order is the stage flag word, the two RPM limits as raw Int16, then the ignition
        /// and T1 to T3 on/off values in hundredths.
        /// </summary>
        private ByteArray MechFuelStage_GetBuffer(MechFuelStage mechFuelStage)
        {
            ByteArray retorno = new ByteArray();

            retorno.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));

            retorno.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
            retorno.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));
            // Dividing by 0.01 turns the value into hundredths, so 12.34 becomes about 1233.9999.
            // Convert.ToInt16(double) rounds to the nearest integer (ties to even), giving 1234.
            // Values above 327.67 or below -327.68 throw OverflowException.
            retorno.Add(Convert.ToInt16(mechFuelStage.Ign_On / 0.01));
            retorno.Add(Convert.ToInt16(mechFuelStage.Ign_Off / 0.01));

            retorno.Add(Convert.ToInt16(mechFuelStage.T1_On / 0.01));
            retorno.Add(Convert.ToInt16(mechFuelStage.T1_Off / 0.01));
            retorno.Add(Convert.ToInt16(mechFuelStage.T2_On / 0.01));
            retorno.Add(Convert.ToInt16(mechFuelStage.T2_Off / 0.01));
            retorno.Add(Convert.ToInt16(mechFuelStage.T3_On / 0.01));
            retorno.Add(Convert.ToInt16(mechFuelStage.T3_Off / 0.01));

            return retorno;
        }

        /// <summary>
        /// Only three flags are used, and positions 3 to 15 of the 16-bit word stay false.
        /// </summary>
        private ByteArray MechFuelStageFlags_GetBuffer(MechFuelStageFlagsType mechFuelStageFlags)
        {
            BitArray bits = new BitArray(16, false);

            bits.Set(0, mechFuelStageFlags.Enabled);
            bits.Set(1, mechFuelStageFlags.Output_Inv);
            bits.Set(2, mechFuelStageFlags.Transbrake_On);

            byte[] result = BitMisc.FromReverseBitArray(bits);

            ByteArray retorno = new ByteArray();
            retorno.Add(result);
            return retorno;
        }

        /// <summary>
        /// Block order is the VVTI flag word, Output_Freq as a raw Int16, three duty values in
        /// tenths, then three gains in thousandths.
        /// </summary>
        private ByteArray VVTI_GetBuffer(VVTISettings vvti)
        {
            ByteArray retorno = new ByteArray();

            retorno.Add(VVTIFlags_GetBuffer(vvti.VVTIFlags));

            retorno.Add(Convert.ToInt16(vvti.Output_Freq));
            // Duty values are sent in tenths, so 45.5 becomes 455.
            retorno.Add(Convert.ToInt16(vvti.Duty_Min / 0.1));
            retorno.Add(Convert.ToInt16(vvti.Duty_Max / 0.1));
            retorno.Add(Convert.ToInt16(vvti.Duty_Base / 0.1));
            // Gains are sent in thousandths, so 1.25 becomes 1250. Gains above 32.767 overflow
            // Int16 and throw.
            retorno.Add(Convert.ToInt16(vvti.P_Gain / 0.001));
            retorno.Add(Convert.ToInt16(vvti.I_Gain / 0.001));
            retorno.Add(Convert.ToInt16(vvti.D_Gain / 0.001));

            return retorno;
        }

        private ByteArray VVTIFlags_GetBuffer(VVTIFlagsType vVTIFlags)
        {
            BitArray bits = new BitArray(16, false);

            bits.Set(0, vVTIFlags.Enabled);
            // Sensor_Type takes two positions, high bit first.
            bits.Set(1, BitMisc.GetBit(vVTIFlags.Sensor_Type, 1));
            bits.Set(2, BitMisc.GetBit(vVTIFlags.Sensor_Type, 0));
            bits.Set(3, vVTIFlags.Output_Inv);
            // Only the lowest bit of Actuator_Mode is written, and any higher bits are ignored.
            bits.Set(4, BitMisc.GetBit(vVTIFlags.Actuator_Mode, 0));

            byte[] result = BitMisc.FromReverseBitArray(bits);

            ByteArray retorno = new ByteArray();
            retorno.Add(result);
            return retorno;
        }

        /// <summary>
        /// Writes one pair of UInt16 values per table entry, then pads, so a table within capacity
        /// always yields CAMSYNCSETUPTABLECAPACITY pairs.
        /// </summary>
        private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
        {
            ByteArray retorno = new ByteArray();
            CamSyncSetupItem item = null;

            // Entries are written in the order the Keys collection enumerates them, not sorted by
            // key here.
            foreach (int key in table.Table.Keys)
            {
                item = table.Table[key];
                // Teeth positions are sent in tenths as unsigned values, so 12.5 becomes 125. A
                // negative value or one above 6553.5 throws OverflowException.
                retorno.Add(Convert.ToUInt16(item.TeethStart * 10d));
                retorno.Add(Convert.ToUInt16(item.TeethEnd * 10d));
            }

            // Pads the remaining slots with fresh default items. With three entries, capacity
            // minus three padding pairs follow. If Count exceeds the capacity, the loop body never
            // runs and the buffer grows past the fixed size.
            for (int i = 0; i < (CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count); i++)
            {
                item = new CamSyncSetupItem();
                // Padding values are converted without the ×10 scaling used for real entries.
                retorno.Add(Convert.ToUInt16(item.TeethStart));
                retorno.Add(Convert.ToUInt16(item.TeethEnd));
            }

            return retorno;
        }

        /// <summary>
        /// Block order is the cam flag word, Sensor_Position in tenths, Sensor_Window raw,
        /// Teeth_Tolerance in tenths, then the padded teeth table.
        /// </summary>
        private ByteArray CamSensor_GetBuffer(CamSensorSettings camSensor)
        {
            ByteArray retorno = new ByteArray();

            retorno.Add(CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));

            retorno.Add(Convert.ToInt16(camSensor.Sensor_Position / 0.1));
            retorno.Add(Convert.ToInt16(camSensor.Sensor_Window));
            retorno.Add(Convert.ToInt16(camSensor.Teeth_Tolerance / 0.1));

            // The teeth table is appended last, so its variable content never shifts the offsets
            // of the three scalar values before it.
            retorno.Add(CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));

            return retorno;
        }

        private ByteArray CamSensorFlags_GetBuffer(CamSensorFlagsType camSensorFlags)
        {
            BitArray bits = new BitArray(16, false);

            // The Descida border sets position 0, and any other border writes false.
            bits.Set(0, camSensorFlags.CamSensor_Border == CamSensorFlagsType.CamSensorBorderEnum.Descida);
            // CamSensor_Mode and CamSensor_DecoderBorder take two positions each, high bit first.
            // Positions 5 to 15 stay false.
            bits.Set(1, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 1));
            bits.Set(2, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 0));
            bits.Set(3, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 1));
            bits.Set(4, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 0));

            byte[] result = BitMisc.FromReverseBitArray(bits);

            ByteArray retorno = new ByteArray();
            retorno.Add(result);
            return retorno;
        }

        /// <summary>
        /// Builds the 32-position wastegate flag word. Positions 0 to 28 are mapped and 29 to 31
        /// stay false.
        /// </summary>
        private ByteArray EGateCtrlFlags_GetBuffer()
        {
            ByteArray retorno = new ByteArray();
            BitArray bits = new BitArray(32, false);

            bits.Set(0, Ajuste.Config.EGateCtrl_Flags.Enabled);

            // Mode and OperationType each keep four bits (values 0 to 15), written high bit first.
            BitArray mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.Mode) });
            bits.Set(1, mode[3]);
            bits.Set(2, mode[2]);
            bits.Set(3, mode[1]);
            bits.Set(4, mode[0]);

            BitArray operation = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.OperationType) });
            bits.Set(5, operation[3]);
            bits.Set(6, operation[2]);
            bits.Set(7, operation[1]);
            bits.Set(8, operation[0]);

            bits.Set(9, Ajuste.Config.EGateCtrl_Flags.BoostPlus_En);
            bits.Set(10, Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V);

            // ControlReaction keeps six bits (values 0 to 63). For example, 37 (binary 100101)
            // writes true, false, false, true, false, true into positions 11 to 16.
            BitArray controlReaction = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.ControlReaction) });
            bits.Set(11, controlReaction[5]);
            bits.Set(12, controlReaction[4]);
            bits.Set(13, controlReaction[3]);
            bits.Set(14, controlReaction[2]);
            bits.Set(15, controlReaction[1]);
            bits.Set(16, controlReaction[0]);

            bits.Set(17, Ajuste.Config.EGateCtrl_Flags.ALS_En);
            bits.Set(18, Ajuste.Config.EGateCtrl_Flags.OffSet_En);
            bits.Set(19, Ajuste.Config.EGateCtrl_Flags.IdlePos_En);

            // IdlePos_Mode keeps only its two low bits, in positions 20 and 21.
            BitArray idlePosMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode) });
            bits.Set(20, idlePosMode[1]);
            bits.Set(21, idlePosMode[0]);

            bits.Set(22, Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl);
            bits.Set(23, Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated);
            bits.Set(24, Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated);

            bits.Set(25, Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En);
            bits.Set(26, Ajuste.Config.EGateCtrl_Flags.CorrectionByTPS_En);
            bits.Set(27, Ajuste.Config.EGateCtrl_Flags.PosProtect_Off);
            bits.Set(28, Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En);

            byte[] result = BitMisc.FromReverseBitArray(bits);
            retorno.Add(result);
            return retorno;
        }

        #endregion
    }
}
