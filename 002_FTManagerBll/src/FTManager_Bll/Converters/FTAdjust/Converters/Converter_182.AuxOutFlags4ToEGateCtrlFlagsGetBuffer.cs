/*
 * Packs configuration flag groups and settings blocks into ByteArray buffers. Each flag method
 * sets booleans and enum fields at fixed positions in a zero-filled BitArray, hands it to
 * BitMisc.FromReverseBitArray and wraps the returned bytes in a ByteArray. Multi-bit fields are
 * written most significant bit first. The settings-block methods (mech fuel stage, VVTI, cam
 * sensor) first append their own flags buffer, then append scaled 16-bit values in a fixed order.
 * The cam sensor block also pads its teeth table to capacity. Three methods read
 * this.Ajuste.Config directly, and the others take the object to encode as a parameter, so the
 * order in which values are appended is the layout the consumer depends on.
 */
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    using FTManager_Bll;
    using FTManager_Bll.FTAdjust;
    using FTManager_Bll.FTAdjust.Configuration;
    using FTManager_Bll.FTAdjust.Configuration.CamSensor;
    using FTManager_Bll.FTAdjust.Configuration.MechFuel;
    using FTManager_Bll.FTAdjust.Configuration.VVTI;
    using FTManager_Bll.Util;
    using System;
    using System.Collections;

    public partial class Converter_182 : FTManager_Bll.Converters.FTAdjust.IConverter
    {

        /// <summary>
        /// Reads this.Ajuste.Config.AuxOutFlags4 and explicitly sets every one of the 64 positions,
        /// so no position keeps its constructor default.
        /// </summary>
        private FTManager_Bll.Util.ByteArray AuxOutFlags4_GetBuffer()
        {
            FTManager_Bll.Util.ByteArray array = new FTManager_Bll.Util.ByteArray();
            BitArray bits = new BitArray(0x40, false);
            // The enum is cast to int and passed to Convert.ToInt16, which throws
            // OverflowException outside the Int16 range. The BitArray built from the int array
            // holds 32 bits, and index 0 is the least significant. The next two lines write index
            // 1 before index 0, so a mode value of 2 (binary 10) sets position 0 true and position
            // 1 false.
            BitArray injLambdaFastProtModeBits = new BitArray(new int[] { Convert.ToInt16((int) this.Ajuste.Config.AuxOutFlags4.Inj_Lambda_FastProt_Mode) });
            bits.Set(0, injLambdaFastProtModeBits[1]);
            bits.Set(1, injLambdaFastProtModeBits[0]);
            bits.Set(2, this.Ajuste.Config.AuxOutFlags4.GPS_En);
            bits.Set(3, this.Ajuste.Config.AuxOutFlags4.TwoStep_MaxETC_En);
            bits.Set(4, this.Ajuste.Config.AuxOutFlags4.MAP_ExternalSensor_En);
            bits.Set(5, this.Ajuste.Config.AuxOutFlags4.WheelSpeed_En);
            bits.Set(6, this.Ajuste.Config.AuxOutFlags4.GPSSpeed_En);
            bits.Set(7, this.Ajuste.Config.AuxOutFlags4.AcelerometerSpeed_En);
            bits.Set(8, this.Ajuste.Config.AuxOutFlags4.WheelSpeed_Lock_En);
            bits.Set(9, this.Ajuste.Config.AuxOutFlags4.Idle_Speed_En);
            bits.Set(10, this.Ajuste.Config.AuxOutFlags4.LeftTurn_Input_Inv);
            bits.Set(11, this.Ajuste.Config.AuxOutFlags4.RightTurn_Input_Inv);
            bits.Set(12, this.Ajuste.Config.AuxOutFlags4.LowBeam_Input_Inv);
            bits.Set(13, this.Ajuste.Config.AuxOutFlags4.HighBeam_Input_Inv);
            bits.Set(14, this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_2Step_En);
            bits.Set(15, this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_3Step_En);
            bits.Set(0x10, this.Ajuste.Config.AuxOutFlags4.ThreeStepLockTimeEN);
            // Burnout mode collapses to one bit, which is true only for the ON value; every other
            // enum value writes false.
            bits.Set(0x11, this.Ajuste.Config.AuxOutFlags4.Burnout_Initialization_Mode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.Burnout_Initialization_ModeEnum.ON);
            bits.Set(0x12, this.Ajuste.Config.AuxOutFlags4.TwoStep_Cut_On);
            bits.Set(0x13, this.Ajuste.Config.AuxOutFlags4.TwoStep_Ret_On);
            bits.Set(20, this.Ajuste.Config.AuxOutFlags4.GearController_PwrRed_Dyn);
            bits.Set(0x15, this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_2Step_En);
            bits.Set(0x16, this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_Align_3Step_En);
            bits.Set(0x17, this.Ajuste.Config.AuxOutFlags4.GearChangeOut_PwrRed_Dyn);
            // GetBit is called with index 1 before index 0, which keeps the same high-bit-first
            // order as the BitArray-based fields.
            bits.Set(0x18, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 1));
            bits.Set(0x19, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.GearDetection_Anl_Mode, 0));
            bits.Set(0x1a, this.Ajuste.Config.AuxOutFlags4.FlexFuel_En);
            bits.Set(0x1b, this.Ajuste.Config.AuxOutFlags4.MechFuel_En);
            bits.Set(0x1c, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 1));
            bits.Set(0x1d, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.MechFuel_StartMode, 0));
            bits.Set(30, this.Ajuste.Config.AuxOutFlags4.MechFuel_Input_Inv);
            bits.Set(0x1f, this.Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Crank);
            bits.Set(0x20, this.Ajuste.Config.AuxOutFlags4.FlexFuel_Ignore_Load);
            bits.Set(0x21, this.Ajuste.Config.AuxOutFlags4.GearDetect_R_Switch_Inv);
            bits.Set(0x22, this.Ajuste.Config.AuxOutFlags4.GearDetect_D_Switch_Inv);
            bits.Set(0x23, this.Ajuste.Config.AuxOutFlags4.TransbreakPulse_InvertOutput2);
            bits.Set(0x24, this.Ajuste.Config.AuxOutFlags4.Eletro2_InvertOutput);
            // Nitro2_Mode_OLD occupies three positions, 0x25 to 0x27, with index 2 written first.
            bits.Set(0x25, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 2));
            bits.Set(0x26, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 1));
            bits.Set(0x27, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_Mode_OLD, 0));
            bits.Set(40, this.Ajuste.Config.AuxOutFlags4.Nitro2_SaidaProgressivaEN);
            // The comparison uses the Invertida value of the enum nested in AuxOutFlagsType; any
            // other value writes false.
            bits.Set(0x29, this.Ajuste.Config.AuxOutFlags4.Nitro2_SinalSaida == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            bits.Set(0x2a, this.Ajuste.Config.AuxOutFlags4.Nitro2_TempEN);
            bits.Set(0x2b, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 1));
            bits.Set(0x2c, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.Nitro2_SwitchMode, 0));
            bits.Set(0x2d, this.Ajuste.Config.AuxOutFlags4.Nitro2_InvertInput);
            bits.Set(0x2e, this.Ajuste.Config.AuxOutFlags4.FlyWheel_En);
            bits.Set(0x2f, this.Ajuste.Config.AuxOutFlags4.ComVar_En);
            bits.Set(0x30, this.Ajuste.Config.AuxOutFlags4.VVTI_En);
            bits.Set(0x31, this.Ajuste.Config.AuxOutFlags4.Blip_En);
            bits.Set(50, this.Ajuste.Config.AuxOutFlags4.Blip_Button_Inv);
            bits.Set(0x33, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 1));
            bits.Set(0x34, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.GearChangeOut_DurationMode, 0));
            bits.Set(0x35, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 1));
            bits.Set(0x36, BitMisc.GetBit(this.Ajuste.Config.AuxOutFlags4.CamSensorDecoderEdge, 0));
            // The bit is set only when the resolution equals High and is cleared for any other
            // value.
            bits.Set(0x37, this.Ajuste.Config.AuxOutFlags4.Driveshaft_Resolution == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags4Type.DriveshaftResolutionEnum.High);
            bits.Set(0x38, this.Ajuste.Config.AuxOutFlags4.RPMRead_Filter_En);
            bits.Set(0x39, this.Ajuste.Config.AuxOutFlags4.DtLog_AdvancedDiag_En);
            bits.Set(0x3a, this.Ajuste.Config.AuxOutFlags4.DownShift_Button_Inv);
            bits.Set(0x3b, this.Ajuste.Config.AuxOutFlags4.BrakeSwitch_Inv);
            // This four-bit field fills the last positions, 60 to 63. A mode of 5 (binary 0101)
            // sets positions 61 and 63 and clears 60 and 62. Only indices 0 to 3 are read, so bits
            // above them are dropped.
            BitArray gearDetectionModeNewBits = new BitArray(new int[] { Convert.ToInt16((int) this.Ajuste.Config.AuxOutFlags4.GearDetectionMode_New) });
            bits.Set(60, gearDetectionModeNewBits[3]);
            bits.Set(0x3d, gearDetectionModeNewBits[2]);
            bits.Set(0x3e, gearDetectionModeNewBits[1]);
            bits.Set(0x3f, gearDetectionModeNewBits[0]);
            // The mapping from bit positions to bytes belongs to BitMisc.FromReverseBitArray, so
            // the positions chosen above must match what it expects.
            byte[] buffer = BitMisc.FromReverseBitArray(bits);
            array.Add(buffer);
            return array;
        }

        /// <summary>
        /// Uses positions 0 through 0x20 of a 64-bit array; positions 33 to 63 stay false. Some
        /// fields are read through the flagsType local and some through the full path, but both
        /// refer to the same TractionCtrlFlags object.
        /// </summary>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            ByteArray array = new ByteArray();
            FTManager_Bll.FTAdjust.Configuration.FlagsType.TractionCtrlFlagsType flagsType = this.Ajuste.Config.TractionCtrlFlags;
            BitArray bits = new BitArray(0x40, false);
            bits.Set(0, flagsType.Enabled);
            // Activation mode takes three bits at positions 1 to 3, index 2 first. A value of 3
            // (binary 011) gives position 1 false and positions 2 and 3 true.
            BitArray activationModeBits = new BitArray(new int[] { Convert.ToInt16((int) this.Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
            bits.Set(1, activationModeBits[2]);
            bits.Set(2, activationModeBits[1]);
            bits.Set(3, activationModeBits[0]);
            bits.Set(4, flagsType.Activation_Input_Inv);
            bits.Set(5, flagsType.MaxSpeed_En);
            bits.Set(6, flagsType.GearChange_Lock_En);
            bits.Set(7, flagsType.ValidLaunch_Lock_En);
            // Initialization mode has only two bits, so a value above 3 is reduced to its low two
            // bits.
            BitArray initializationModeBits = new BitArray(new int[] { Convert.ToInt16((int) this.Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
            bits.Set(8, initializationModeBits[1]);
            bits.Set(9, initializationModeBits[0]);
            // Selection mode takes three bits at positions 10 to 12, in the same high-first order.
            BitArray selectionModeBits = new BitArray(new int[] { Convert.ToInt16((int) this.Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
            bits.Set(10, selectionModeBits[2]);
            bits.Set(11, selectionModeBits[1]);
            bits.Set(12, selectionModeBits[0]);
            bits.Set(13, this.Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            bits.Set(14, this.Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            bits.Set(15, this.Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            bits.Set(0x10, this.Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            bits.Set(0x11, this.Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            bits.Set(0x12, this.Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            bits.Set(0x13, this.Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            bits.Set(20, this.Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);
            // Control mode takes three bits at positions 0x15 to 0x17.
            BitArray controlModeBits = new BitArray(new int[] { Convert.ToInt16((int) this.Ajuste.Config.TractionCtrlFlags.Control_Mode) });
            bits.Set(0x15, controlModeBits[2]);
            bits.Set(0x16, controlModeBits[1]);
            bits.Set(0x17, controlModeBits[0]);
            // The four actuator flags are independent bits, so any combination of them can be set
            // at once.
            bits.Set(0x18, this.Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            bits.Set(0x19, this.Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            bits.Set(0x1a, this.Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            bits.Set(0x1b, this.Ajuste.Config.TractionCtrlFlags.Output_Inv);
            bits.Set(0x1c, this.Ajuste.Config.TractionCtrlFlags.BoostController1_EN);
            bits.Set(0x1d, this.Ajuste.Config.TractionCtrlFlags.BoostController2_EN);
            bits.Set(30, this.Ajuste.Config.TractionCtrlFlags.eGate_EN);
            bits.Set(0x1f, this.Ajuste.Config.TractionCtrlFlags.RPM_Ref);
            bits.Set(0x20, this.Ajuste.Config.TractionCtrlFlags.Actuator_Torque);
            byte[] buffer = BitMisc.FromReverseBitArray(bits);
            array.Add(buffer);
            return array;
        }

        /// <summary>
        /// Encodes whichever generic output object the caller passes. It uses positions 0 to 11 of
        /// a 16-bit array: enable, a three-bit activation mode, a three-bit input source, the input
        /// inversion flag, a three-bit output mode and the output inversion flag. Positions 12 to
        /// 15 stay false.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(FTManager_Bll.FTAdjust.Configuration.FlagsType.GenericOutputFlagsType genericOutput)
        {
            ByteArray array = new ByteArray();
            BitArray bits = new BitArray(0x10, false);
            bits.Set(0, genericOutput.Enabled);
            BitArray activationModeBits = new BitArray(new int[] { Convert.ToInt16((int) genericOutput.ActivationMode) });
            bits.Set(1, activationModeBits[2]);
            bits.Set(2, activationModeBits[1]);
            bits.Set(3, activationModeBits[0]);
            BitArray inputSourceBits = new BitArray(new int[] { Convert.ToInt16((int) genericOutput.InputSource) });
            bits.Set(4, inputSourceBits[2]);
            bits.Set(5, inputSourceBits[1]);
            bits.Set(6, inputSourceBits[0]);
            bits.Set(7, genericOutput.InputInverted);
            BitArray outputModeBits = new BitArray(new int[] { Convert.ToInt16((int) genericOutput.OutputMode) });
            bits.Set(8, outputModeBits[2]);
            bits.Set(9, outputModeBits[1]);
            bits.Set(10, outputModeBits[0]);
            bits.Set(11, genericOutput.OutputInverted);
            byte[] buffer = BitMisc.FromReverseBitArray(bits);
            array.Add(buffer);
            return array;
        }

        /// <summary>
        /// Writes the stage flags buffer first, then ten Int16 values in a fixed order: the low and
        /// high RPM, then the on/off pairs for ignition, T1, T2 and T3.
        /// </summary>
        private ByteArray MechFuelStage_GetBuffer(MechFuelStage mechFuelStage)
        {
            ByteArray array = new ByteArray();
            array.Add(this.MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));
            // Convert.ToInt16 throws OverflowException if the RPM value falls outside the Int16
            // range.
            array.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
            array.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));
            // Dividing by 0.01 scales the value by 100. Convert.ToInt16(double) rounds to the
            // nearest integer, with ties to even, so 12.5 becomes 1250 and small floating-point
            // error in the quotient is absorbed. Values beyond ±327.67 throw OverflowException.
            array.Add(Convert.ToInt16((double) (((double) mechFuelStage.Ign_On) / 0.01)));
            array.Add(Convert.ToInt16((double) (((double) mechFuelStage.Ign_Off) / 0.01)));
            array.Add(Convert.ToInt16((double) (((double) mechFuelStage.T1_On) / 0.01)));
            array.Add(Convert.ToInt16((double) (((double) mechFuelStage.T1_Off) / 0.01)));
            array.Add(Convert.ToInt16((double) (((double) mechFuelStage.T2_On) / 0.01)));
            array.Add(Convert.ToInt16((double) (((double) mechFuelStage.T2_Off) / 0.01)));
            array.Add(Convert.ToInt16((double) (((double) mechFuelStage.T3_On) / 0.01)));
            array.Add(Convert.ToInt16((double) (((double) mechFuelStage.T3_Off) / 0.01)));
            return array;
        }

        /// <summary>
        /// Only positions 0 to 2 of the 16-bit array are set; the rest stay false.
        /// </summary>
        private ByteArray MechFuelStageFlags_GetBuffer(FTManager_Bll.FTAdjust.Configuration.MechFuel.MechFuelStageFlagsType mechFuelStageFlags)
        {
            BitArray bits = new BitArray(0x10, false);
            bits.Set(0, mechFuelStageFlags.Enabled);
            bits.Set(1, mechFuelStageFlags.Output_Inv);
            bits.Set(2, mechFuelStageFlags.Transbrake_On);
            byte[] buffer = BitMisc.FromReverseBitArray(bits);
            ByteArray array = new ByteArray();
            array.Add(buffer);
            return array;
        }

        /// <summary>
        /// Writes the VVTI flags buffer, then seven Int16 values. The output frequency is converted
        /// unscaled.
        /// </summary>
        private ByteArray VVTI_GetBuffer(VVTISettings vvti)
        {
            ByteArray array = new ByteArray();
            array.Add(this.VVTIFlags_GetBuffer(vvti.VVTIFlags));
            array.Add(Convert.ToInt16(vvti.Output_Freq));
            // Duty values are scaled by 10, so 45.5 becomes 455. They must stay within ±3276.7 to
            // fit Int16.
            array.Add(Convert.ToInt16((double) (((double) vvti.Duty_Min) / 0.1)));
            array.Add(Convert.ToInt16((double) (((double) vvti.Duty_Max) / 0.1)));
            array.Add(Convert.ToInt16((double) (((double) vvti.Duty_Base) / 0.1)));
            // Gains are scaled by 1000, so 1.25 becomes 1250. A gain above 32.767 or below -32.768
            // throws OverflowException.
            array.Add(Convert.ToInt16((double) (((double) vvti.P_Gain) / 0.001)));
            array.Add(Convert.ToInt16((double) (((double) vvti.I_Gain) / 0.001)));
            array.Add(Convert.ToInt16((double) (((double) vvti.D_Gain) / 0.001)));
            return array;
        }

        /// <summary>
        /// Sensor type takes two bits at positions 1 and 2. Only bit 0 of Actuator_Mode is written,
        /// at position 4, and any higher bits of it are dropped.
        /// </summary>
        private ByteArray VVTIFlags_GetBuffer(FTManager_Bll.FTAdjust.Configuration.VVTI.VVTIFlagsType vVTIFlags)
        {
            BitArray bits = new BitArray(0x10, false);
            bits.Set(0, vVTIFlags.Enabled);
            bits.Set(1, BitMisc.GetBit(vVTIFlags.Sensor_Type, 1));
            bits.Set(2, BitMisc.GetBit(vVTIFlags.Sensor_Type, 0));
            bits.Set(3, vVTIFlags.Output_Inv);
            bits.Set(4, BitMisc.GetBit(vVTIFlags.Actuator_Mode, 0));
            byte[] buffer = BitMisc.FromReverseBitArray(bits);
            ByteArray array = new ByteArray();
            array.Add(buffer);
            return array;
        }

        /// <summary>
        /// Emits two UInt16 values per entry. While the table holds no more entries than
        /// CAMSYNCSETUPTABLECAPACITY, the output always has exactly that capacity worth of entries.
        /// </summary>
        private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
        {
            ByteArray array = new ByteArray();
            CamSyncSetupItem item = null;
            // Entries are written in the order the Keys collection yields them, not sorted by key.
            foreach (int key in table.Table.Keys)
            {
                item = table.Table[key];
                // Teeth positions are scaled by 10, so 3.5 becomes 35. Convert.ToUInt16 throws
                // OverflowException for negative results or results above 65535.
                array.Add(Convert.ToUInt16((double) (item.TeethStart * 10.0)));
                array.Add(Convert.ToUInt16((double) (item.TeethEnd * 10.0)));
            }
            // The padding count is the capacity minus the current count. If the table holds more
            // entries than the capacity, this loop runs zero times and the buffer comes out longer
            // than the fixed size.
            for (int i = 0; i < (CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count); i++)
            {
                // Each padding entry is a freshly constructed CamSyncSetupItem, and its TeethStart
                // and TeethEnd are written as they are, without the ×10 applied to real entries.
                item = new CamSyncSetupItem();
                array.Add(Convert.ToUInt16(item.TeethStart));
                array.Add(Convert.ToUInt16(item.TeethEnd));
            }
            return array;
        }

        /// <summary>
        /// Appends, in order: the flags buffer, Sensor_Position ×10 (12.3 becomes 123),
        /// Sensor_Window unscaled, Teeth_Tolerance ×10, and then the padded teeth table.
        /// </summary>
        private ByteArray CamSensor_GetBuffer(CamSensorSettings camSensor)
        {
            ByteArray array = new ByteArray();
            array.Add(this.CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));
            array.Add(Convert.ToInt16((double) (((double) camSensor.Sensor_Position) / 0.1)));
            array.Add(Convert.ToInt16(camSensor.Sensor_Window));
            array.Add(Convert.ToInt16((double) (((double) camSensor.Teeth_Tolerance) / 0.1)));
            array.Add(this.CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));
            return array;
        }

        /// <summary>
        /// Position 0 is true only for the Descida border value. Mode and decoder border each take
        /// two bits, written high bit first at positions 1 and 2 and at positions 3 and 4.
        /// </summary>
        private ByteArray CamSensorFlags_GetBuffer(CamSensorFlagsType camSensorFlags)
        {
            BitArray bits = new BitArray(0x10, false);
            bits.Set(0, camSensorFlags.CamSensor_Border == FTManager_Bll.FTAdjust.Configuration.CamSensor.CamSensorFlagsType.CamSensorBorderEnum.Descida);
            bits.Set(1, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 1));
            bits.Set(2, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 0));
            bits.Set(3, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 1));
            bits.Set(4, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 0));
            byte[] buffer = BitMisc.FromReverseBitArray(bits);
            ByteArray array = new ByteArray();
            array.Add(buffer);
            return array;
        }

        /// <summary>
        /// Reads this.Ajuste.Config.EGateCtrl_Flags into a 32-bit array and uses positions 0 to
        /// 0x1c; positions 29 to 31 stay false.
        /// </summary>
        private ByteArray EGateCtrlFlags_GetBuffer()
        {
            ByteArray array = new ByteArray();
            BitArray bits = new BitArray(0x20, false);
            bits.Set(0, this.Ajuste.Config.EGateCtrl_Flags.Enabled);
            // Mode and, below, OperationType each take four bits, index 3 first, at positions 1 to
            // 4 and 5 to 8.
            BitArray modeBits = new BitArray(new int[] { Convert.ToInt16((int) this.Ajuste.Config.EGateCtrl_Flags.Mode) });
            bits.Set(1, modeBits[3]);
            bits.Set(2, modeBits[2]);
            bits.Set(3, modeBits[1]);
            bits.Set(4, modeBits[0]);
            BitArray operationTypeBits = new BitArray(new int[] { Convert.ToInt16((int) this.Ajuste.Config.EGateCtrl_Flags.OperationType) });
            bits.Set(5, operationTypeBits[3]);
            bits.Set(6, operationTypeBits[2]);
            bits.Set(7, operationTypeBits[1]);
            bits.Set(8, operationTypeBits[0]);
            bits.Set(9, this.Ajuste.Config.EGateCtrl_Flags.BoostPlus_En);
            bits.Set(10, this.Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V);
            // ControlReaction is passed to Convert.ToInt16 without a cast to int. Its six low bits
            // fill positions 11 to 16 with index 5 first, so 37 (binary 100101) sets positions 11,
            // 14 and 16. Values of 64 or more lose their upper bits.
            BitArray controlReactionBits = new BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EGateCtrl_Flags.ControlReaction) });
            bits.Set(11, controlReactionBits[5]);
            bits.Set(12, controlReactionBits[4]);
            bits.Set(13, controlReactionBits[3]);
            bits.Set(14, controlReactionBits[2]);
            bits.Set(15, controlReactionBits[1]);
            bits.Set(0x10, controlReactionBits[0]);
            bits.Set(0x11, this.Ajuste.Config.EGateCtrl_Flags.ALS_En);
            bits.Set(0x12, this.Ajuste.Config.EGateCtrl_Flags.OffSet_En);
            bits.Set(0x13, this.Ajuste.Config.EGateCtrl_Flags.IdlePos_En);
            // Idle position mode takes two bits at positions 20 and 21; a value above 3 keeps only
            // its low two bits.
            BitArray idlePosModeBits = new BitArray(new int[] { Convert.ToInt16((int) this.Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode) });
            bits.Set(20, idlePosModeBits[1]);
            bits.Set(0x15, idlePosModeBits[0]);
            bits.Set(0x16, this.Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl);
            bits.Set(0x17, this.Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated);
            bits.Set(0x18, this.Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated);
            bits.Set(0x19, this.Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En);
            bits.Set(0x1a, this.Ajuste.Config.EGateCtrl_Flags.CorrectionByTPS_En);
            bits.Set(0x1b, this.Ajuste.Config.EGateCtrl_Flags.PosProtect_Off);
            bits.Set(0x1c, this.Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En);
            // Like the other flag methods, this relies on BitMisc.FromReverseBitArray to turn the
            // positions into bytes.
            byte[] buffer = BitMisc.FromReverseBitArray(bits);
            array.Add(buffer);
            return array;
        }
    }
}
