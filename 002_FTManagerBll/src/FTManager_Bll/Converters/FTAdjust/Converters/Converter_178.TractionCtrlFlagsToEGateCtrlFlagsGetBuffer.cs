/*
 * Turns tuning settings into ByteArray buffers. Some come from Ajuste.Config and some from objects
 * passed in. Booleans and small enumerated values are packed into a BitArray at fixed positions,
 * with multi-bit values written most significant bit first, and each array is turned into bytes by
 * BitMisc.FromReverseBitArray. Decimal values are divided by a fixed step and converted to 16-bit
 * integers. The MechFuelStage, VVTI and CamSensor builders each write their own flag buffer first
 * and then their scaled fields, so the order of the Add calls is the layout of the result.
 */
using System;
using System.Collections;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_178 : IConverter
    {

        /// <summary>
        /// Packs the traction control flags from Ajuste.Config into a 64-bit array. Only positions
        /// 0 to 32 are written, and the rest stay false.
        /// </summary>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            ByteArray buffer_auxArray = new ByteArray();
            BitArray buffer_flags = new BitArray(64, false);

            buffer_flags.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);

            // BitArray built from an int holds the value's low bit at index 0. Reading indexes 2,
            // 1, 0 into positions 1 to 3 puts the high bit first. For example, Activation_Mode 5
            // (binary 101) gives positions 1, 2, 3 = true, false, true. Only three bits are taken,
            // and Convert.ToInt16 throws OverflowException for values outside the Int16 range.
            var buffer_Activation_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
            buffer_flags.Set(1, buffer_Activation_Mode[2]);
            buffer_flags.Set(2, buffer_Activation_Mode[1]);
            buffer_flags.Set(3, buffer_Activation_Mode[0]);

            buffer_flags.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
            buffer_flags.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            buffer_flags.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            buffer_flags.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);

            // Initialization_Mode gets only two positions, so only bits 1 and 0 of its value are
            // kept.
            var buffer_Initialization_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
            buffer_flags.Set(8, buffer_Initialization_Mode[1]);
            buffer_flags.Set(9, buffer_Initialization_Mode[0]);

            var buffer_Selection_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
            buffer_flags.Set(10, buffer_Selection_Mode[2]);
            buffer_flags.Set(11, buffer_Selection_Mode[1]);
            buffer_flags.Set(12, buffer_Selection_Mode[0]);

            buffer_flags.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            buffer_flags.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            buffer_flags.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            buffer_flags.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            buffer_flags.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            buffer_flags.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            buffer_flags.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            buffer_flags.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);

            // Same three-bit, high-bit-first packing as Activation_Mode.
            var buffer_Control_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode) });
            buffer_flags.Set(21, buffer_Control_Mode[2]);
            buffer_flags.Set(22, buffer_Control_Mode[1]);
            buffer_flags.Set(23, buffer_Control_Mode[0]);

            buffer_flags.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            buffer_flags.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            buffer_flags.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            buffer_flags.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);
            buffer_flags.Set(28, Ajuste.Config.TractionCtrlFlags.BoostController1_EN);
            buffer_flags.Set(29, Ajuste.Config.TractionCtrlFlags.BoostController2_EN);
            buffer_flags.Set(30, Ajuste.Config.TractionCtrlFlags.eGate_EN);
            buffer_flags.Set(31, Ajuste.Config.TractionCtrlFlags.RPM_Ref);

            // The only flag past bit 31.
            buffer_flags.Set(32, Ajuste.Config.TractionCtrlFlags.Actuator_Torque);

            var buffer = BitMisc.FromReverseBitArray(buffer_flags);
            buffer_auxArray.Add(buffer);
            return buffer_auxArray;
        }
        /// <summary>
        /// Packs one generic output's settings into a 16-bit array. Positions 0 to 11 are used and
        /// 12 to 15 stay false. The settings object is passed in rather than read from
        /// Ajuste.Config.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(GenericOutputFlagsType genericOutput)
        {
            ByteArray buffer_auxArray = new ByteArray();
            BitArray buffer_flags = new BitArray(16, false);

            buffer_flags.Set(0, genericOutput.Enabled);

            // ActivationMode, InputSource and OutputMode each take three positions, high bit
            // first. For example, InputSource 6 (binary 110) fills positions 4, 5, 6 with true,
            // true, false.
            var buffer_ActivationMode = new BitArray(new int[] { Convert.ToInt16(genericOutput.ActivationMode) });
            buffer_flags.Set(1, buffer_ActivationMode[2]);
            buffer_flags.Set(2, buffer_ActivationMode[1]);
            buffer_flags.Set(3, buffer_ActivationMode[0]);

            var buffer_InputSource = new BitArray(new int[] { Convert.ToInt16(genericOutput.InputSource) });
            buffer_flags.Set(4, buffer_InputSource[2]);
            buffer_flags.Set(5, buffer_InputSource[1]);
            buffer_flags.Set(6, buffer_InputSource[0]);

            buffer_flags.Set(7, genericOutput.InputInverted);

            var buffer_OutputMode = new BitArray(new int[] { Convert.ToInt16(genericOutput.OutputMode) });
            buffer_flags.Set(8, buffer_OutputMode[2]);
            buffer_flags.Set(9, buffer_OutputMode[1]);
            buffer_flags.Set(10, buffer_OutputMode[0]);

            buffer_flags.Set(11, genericOutput.OutputInverted);

            var buffer = BitMisc.FromReverseBitArray(buffer_flags);
            buffer_auxArray.Add(buffer);
            return buffer_auxArray;
        }
        /// <summary>
        /// Writes the stage flag buffer first, then the RPM limits, then six timing values in
        /// hundredths, in this exact order.
        /// </summary>
        private ByteArray MechFuelStage_GetBuffer(FTManager_Bll.FTAdjust.Configuration.MechFuel.MechFuelStage mechFuelStage)
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));
            // RPM values are only converted to Int16, with no scaling. Convert.ToInt16 on a double
            // rounds to the nearest integer.
            buffer.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
            buffer.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));
            // Dividing by 0.01 stores hundredths. For example, 12.34 / 0.01 gives 1233.9999…,
            // which rounds to 1234. The rounding in Convert.ToInt16 is what keeps this from
            // becoming 1233. Values beyond ±327.67 throw OverflowException.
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
        /// Three flags go in positions 0 to 2 of a 16-bit array, and the remaining positions stay
        /// false.
        /// </summary>
        private ByteArray MechFuelStageFlags_GetBuffer(MechFuelStageFlagsType mechFuelStageFlags)
        {
            BitArray buffer_flags = new BitArray(16, false);
            byte[] MechFuelStageFlags;
            ByteArray buffer = new ByteArray();

            buffer_flags.Set(0, mechFuelStageFlags.Enabled);
            buffer_flags.Set(1, mechFuelStageFlags.Output_Inv);
            buffer_flags.Set(2, mechFuelStageFlags.Transbrake_On);

            MechFuelStageFlags = BitMisc.FromReverseBitArray(buffer_flags);
            buffer.Add(MechFuelStageFlags);

            return buffer;
        }
        /// <summary>
        /// Writes the VVTI flag buffer, then the frequency, the three duty values in tenths and the
        /// three gains in thousandths.
        /// </summary>
        private ByteArray VVTI_GetBuffer(VVTISettings vvti)
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(VVTIFlags_GetBuffer(vvti.VVTIFlags));
            buffer.Add(Convert.ToInt16(vvti.Output_Freq));
            // Duty values are stored in tenths, so 45.5 is stored as 455.
            buffer.Add(Convert.ToInt16(vvti.Duty_Min / 0.1));
            buffer.Add(Convert.ToInt16(vvti.Duty_Max / 0.1));
            buffer.Add(Convert.ToInt16(vvti.Duty_Base / 0.1));
            // Gains are stored in thousandths, so 1.25 is stored as 1250. Values outside ±32.767
            // throw OverflowException.
            buffer.Add(Convert.ToInt16(vvti.P_Gain / 0.001));
            buffer.Add(Convert.ToInt16(vvti.I_Gain / 0.001));
            buffer.Add(Convert.ToInt16(vvti.D_Gain / 0.001));

            return buffer;
        }
        private ByteArray VVTIFlags_GetBuffer(VVTIFlagsType vVTIFlags)
        {
            BitArray buffer_flags = new BitArray(16, false);
            byte[] VVTIFlags;
            ByteArray buffer = new ByteArray();

            buffer_flags.Set(0, vVTIFlags.Enabled);
            // Sensor_Type takes two positions, with GetBit index 1 placed before index 0, the same
            // high-first order used elsewhere. Actuator_Mode below contributes only the bit read
            // with index 0.
            buffer_flags.Set(1, BitMisc.GetBit(vVTIFlags.Sensor_Type, 1));
            buffer_flags.Set(2, BitMisc.GetBit(vVTIFlags.Sensor_Type, 0));
            buffer_flags.Set(3, vVTIFlags.Output_Inv);
            buffer_flags.Set(4, BitMisc.GetBit(vVTIFlags.Actuator_Mode, 0));

            VVTIFlags = BitMisc.FromReverseBitArray(buffer_flags);
            buffer.Add(VVTIFlags);

            return buffer;
        }
        /// <summary>
        /// Writes start and end teeth for each table entry, in the order table.Table.Keys returns
        /// them. It then pads with pairs from newly constructed items until
        /// CAMSYNCSETUPTABLECAPACITY pairs are written. If the table holds more entries than that,
        /// the padding loop does not run and every entry is still written.
        /// </summary>
        private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
        {
            ByteArray buffer = new ByteArray();
            CamSyncSetupItem item = null;

            foreach (int key in table.Table.Keys)
            {
                item = table.Table[key];
                // Teeth are stored in tenths as unsigned 16-bit values, so 12.5 becomes 125. A
                // negative result throws OverflowException.
                buffer.Add(Convert.ToUInt16(item.TeethStart * 10d));
                buffer.Add(Convert.ToUInt16(item.TeethEnd * 10d));
            }
            for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count; i++)
            {
                // Padding uses a fresh item's TeethStart and TeethEnd, converted without the ×10
                // scaling applied to real entries.
                item = new CamSyncSetupItem();
                buffer.Add(Convert.ToUInt16(item.TeethStart));
                buffer.Add(Convert.ToUInt16(item.TeethEnd));
            }
            return buffer;
        }
        /// <summary>
        /// Writes the flag buffer, then position and tolerance in tenths, then the raw window. The
        /// teeth table comes last, at its padded length.
        /// </summary>
        private ByteArray CamSensor_GetBuffer(CamSensorSettings camSensor)
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));
            // Sensor_Position is stored in tenths, so 90.5 is stored as 905.
            buffer.Add(Convert.ToInt16(camSensor.Sensor_Position / 0.1));
            buffer.Add(Convert.ToInt16(camSensor.Sensor_Window));
            buffer.Add(Convert.ToInt16(camSensor.Teeth_Tolerance / 0.1));
            buffer.Add(CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));

            return buffer;
        }
        /// <summary>
        /// Bit 0 is true only when the border setting equals Descida. Mode and DecoderBorder take
        /// two positions each, with GetBit index 1 placed before index 0.
        /// </summary>
        private ByteArray CamSensorFlags_GetBuffer(CamSensorFlagsType camSensorFlags)
        {
            BitArray buffer_flags = new BitArray(16, false);
            byte[] CamSensorFlags;
            ByteArray buffer = new ByteArray();

            buffer_flags.Set(0, (camSensorFlags.CamSensor_Border == CamSensorFlagsType.CamSensorBorderEnum.Descida));
            buffer_flags.Set(1, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 1));
            buffer_flags.Set(2, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 0));
            buffer_flags.Set(3, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 1));
            buffer_flags.Set(4, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 0));

            CamSensorFlags = BitMisc.FromReverseBitArray(buffer_flags);
            buffer.Add(CamSensorFlags);

            return buffer;
        }
        /// <summary>
        /// Packs the eGate control flags from Ajuste.Config into a 32-bit array. Positions 0 to 28
        /// are used and 29 to 31 stay false.
        /// </summary>
        private ByteArray EGateCtrlFlags_GetBuffer()
        {
            ByteArray buffer_auxArray = new ByteArray();
            BitArray buffer_flags = new BitArray(32, false);

            buffer_flags.Set(0, Ajuste.Config.EGateCtrl_Flags.Enabled);

            // Mode and OperationType each take four positions, high bit first. For example, Mode 9
            // (binary 1001) fills positions 1 to 4 with true, false, false, true.
            var buffer_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.Mode) });
            buffer_flags.Set(1, buffer_Mode[3]);
            buffer_flags.Set(2, buffer_Mode[2]);
            buffer_flags.Set(3, buffer_Mode[1]);
            buffer_flags.Set(4, buffer_Mode[0]);

            var buffer_OperationType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.OperationType) });
            buffer_flags.Set(5, buffer_OperationType[3]);
            buffer_flags.Set(6, buffer_OperationType[2]);
            buffer_flags.Set(7, buffer_OperationType[1]);
            buffer_flags.Set(8, buffer_OperationType[0]);

            buffer_flags.Set(9, Ajuste.Config.EGateCtrl_Flags.BoostPlus_En);           
            buffer_flags.Set(10, Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V);

            // ControlReaction takes six positions, 11 to 16, so values 0 to 63 fit. For example,
            // 37 (binary 100101) gives true, false, false, true, false, true. Higher bits are
            // dropped.
            var buffer_ControlReaction = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.ControlReaction) });
            buffer_flags.Set(11, buffer_ControlReaction[5]);
            buffer_flags.Set(12, buffer_ControlReaction[4]);
            buffer_flags.Set(13, buffer_ControlReaction[3]);
            buffer_flags.Set(14, buffer_ControlReaction[2]);
            buffer_flags.Set(15, buffer_ControlReaction[1]);
            buffer_flags.Set(16, buffer_ControlReaction[0]);
            
            buffer_flags.Set(17, Ajuste.Config.EGateCtrl_Flags.ALS_En);
            buffer_flags.Set(18, Ajuste.Config.EGateCtrl_Flags.OffSet_En);
            buffer_flags.Set(19, Ajuste.Config.EGateCtrl_Flags.IdlePos_En);

            // IdlePos_Mode keeps only its two low bits, in positions 20 and 21.
            var buffer_IdlePos_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode) });
            buffer_flags.Set(20, buffer_IdlePos_Mode[1]);
            buffer_flags.Set(21, buffer_IdlePos_Mode[0]);

            buffer_flags.Set(22, Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl);

            buffer_flags.Set(23, Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated);
            buffer_flags.Set(24, Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated);

            buffer_flags.Set(25, Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En);
            buffer_flags.Set(26, Ajuste.Config.EGateCtrl_Flags.CorrectionByTPS_En);
            buffer_flags.Set(27, Ajuste.Config.EGateCtrl_Flags.PosProtect_Off);
            buffer_flags.Set(28, Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En);

            var buffer = BitMisc.FromReverseBitArray(buffer_flags);
            buffer_auxArray.Add(buffer);
            return buffer_auxArray;
        }
    }
}
