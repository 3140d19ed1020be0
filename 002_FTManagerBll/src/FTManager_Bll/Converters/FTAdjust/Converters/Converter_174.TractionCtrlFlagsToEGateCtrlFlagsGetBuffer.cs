/*
 * Serializes parts of the tune configuration into ByteArray buffers for processor memory. Flag
 * sets go into a BitArray one position at a time, in a fixed order. Multi-bit enum fields are
 * copied high bit first. The result is turned into bytes by BitMisc.FromReverseBitArray. Numeric
 * settings are divided by a fixed step and converted to 16-bit integers, and composite buffers
 * start with their flags buffer before appending their values. TractionCtrlFlags_GetBuffer and
 * EGateCtrlFlags_GetBuffer read Ajuste.Config directly; the other methods only read the object
 * passed to them.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_174 : IConverter
    {

        #region Serialization
        /// <summary>
        /// Gets an array of bytes from the TractionCtrlFlags to be written 
        /// to the processor memory
        /// </summary>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            ByteArray array = new ByteArray();
            // The array has 64 positions but only 0 to 27 are set below, so positions 28 to 63
            // always stay false and the buffer length is fixed by this size, not by the number of
            // flags.
            var _items = new BitArray(64, false);
            _items.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);
            // The enum is converted to Int16 and widened to int; a BitArray built from an int
            // array holds the value's lowest bit at index 0. Activation_Mode 5 (binary 101) gives
            // indexes 0=1, 1=0, 2=1, which land in positions 1, 2, 3 as 1, 0, 1. Only three bits
            // are copied, so any value above 7 loses its higher bits.
            BitArray _activation = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
            _items.Set(1, _activation[2]);
            _items.Set(2, _activation[1]);
            _items.Set(3, _activation[0]);
            _items.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
            _items.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            _items.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            _items.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);
            // Only two bits of Initialization_Mode are kept, so values 0 to 3 are encoded and
            // higher bits are dropped.
            BitArray _initialization = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
            _items.Set(8, _initialization[1]);
            _items.Set(9, _initialization[0]);
            BitArray _selection = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
            _items.Set(10, _selection[2]);
            _items.Set(11, _selection[1]);
            _items.Set(12, _selection[0]);
            _items.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            _items.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            _items.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            _items.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            _items.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            _items.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            _items.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            _items.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);
            // Control_Mode takes positions 21 to 23 high bit first, like the other three-bit
            // fields.
            BitArray _control = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode) });
            _items.Set(21, _control[2]);
            _items.Set(22, _control[1]);
            _items.Set(23, _control[0]);
            _items.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            _items.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            _items.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            _items.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);

            // All positions, including the unset false ones, are handed over in the order built
            // above; that order is what fixes each flag's place in the bytes.
            byte[] _b = BitMisc.FromReverseBitArray(_items);

            array.Add(_b);

            return array;
        }

        /// <summary>
        /// Gets an array of bytes from the GenericOutput to be written to the processor memory
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(GenericOutputFlagsType genericOutput)
        {
            ByteArray array = new ByteArray();
            // Positions 12 to 15 are never set, so they stay false and only pad the 16-position
            // word.
            var _items = new BitArray(16, false);
            _items.Set(0, genericOutput.Enabled);
            BitArray _activation = new BitArray(new int[] { Convert.ToInt16(genericOutput.ActivationMode) });
            _items.Set(1, _activation[2]);
            _items.Set(2, _activation[1]);
            _items.Set(3, _activation[0]);
            // InputSource and OutputMode are each limited to three bits, so values above 7 lose
            // their higher bits.
            BitArray _input = new BitArray(new int[] { Convert.ToInt16(genericOutput.InputSource) });
            _items.Set(4, _input[2]);
            _items.Set(5, _input[1]);
            _items.Set(6, _input[0]);
            _items.Set(7, genericOutput.InputInverted);
            BitArray _output = new BitArray(new int[] { Convert.ToInt16(genericOutput.OutputMode) });
            _items.Set(8, _output[2]);
            _items.Set(9, _output[1]);
            _items.Set(10, _output[0]);
            _items.Set(11, genericOutput.OutputInverted);

            byte[] _b = BitMisc.FromReverseBitArray(_items);

            array.Add(_b);

            return array;
        }

        private ByteArray MechFuelStage_GetBuffer(MechFuelStage mechFuelStage)
        {
            ByteArray array = new ByteArray();
            // The flags word comes first; the order of the Add calls below fixes each value's
            // offset in the buffer.
            array.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));
            array.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
            array.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));
            // Times are stored in steps of 0.01: an Ign_On of 12.5 becomes 1250. Convert.ToInt16
            // rounds the quotient to the nearest integer, which absorbs floating-point error such
            // as 1249.9999. It throws OverflowException when the result is outside the Int16
            // range, for example any value above 327.67.
            array.Add(Convert.ToInt16(mechFuelStage.Ign_On / 0.01));
            array.Add(Convert.ToInt16(mechFuelStage.Ign_Off / 0.01));
            array.Add(Convert.ToInt16(mechFuelStage.T1_On / 0.01));
            array.Add(Convert.ToInt16(mechFuelStage.T1_Off / 0.01));
            array.Add(Convert.ToInt16(mechFuelStage.T2_On / 0.01));
            array.Add(Convert.ToInt16(mechFuelStage.T2_Off / 0.01));
            array.Add(Convert.ToInt16(mechFuelStage.T3_On / 0.01));
            array.Add(Convert.ToInt16(mechFuelStage.T3_Off / 0.01));
            return array;
        }

        private ByteArray MechFuelStageFlags_GetBuffer(MechFuelStageFlagsType mechFuelStageFlags)
        {
            // Only positions 0 to 2 are used; the rest of the 16 stay false.
            var _items = new BitArray(16, false);
            _items.Set(0, mechFuelStageFlags.Enabled);
            _items.Set(1, mechFuelStageFlags.Output_Inv);
            _items.Set(2, mechFuelStageFlags.Transbrake_On);
            byte[] _b = BitMisc.FromReverseBitArray(_items);
            ByteArray array = new ByteArray();
            array.Add(_b);
            return array;
        }

        private ByteArray VVTI_GetBuffer(VVTISettings vvti)
        {
            ByteArray array = new ByteArray();
            array.Add(VVTIFlags_GetBuffer(vvti.VVTIFlags));
            // Output_Freq is written without scaling, so its value is only rounded to a whole
            // number.
            array.Add(Convert.ToInt16(vvti.Output_Freq));
            // Duty values use a step of 0.1, so a Duty_Min of 45.5 becomes 455.
            array.Add(Convert.ToInt16(vvti.Duty_Min / 0.1));
            array.Add(Convert.ToInt16(vvti.Duty_Max / 0.1));
            array.Add(Convert.ToInt16(vvti.Duty_Base / 0.1));
            // Gains use a step of 0.001, so a P_Gain of 1.25 becomes 1250 and any gain above
            // 32.767 overflows Int16.
            array.Add(Convert.ToInt16(vvti.P_Gain / 0.001));
            array.Add(Convert.ToInt16(vvti.I_Gain / 0.001));
            array.Add(Convert.ToInt16(vvti.D_Gain / 0.001));
            return array;
        }

        private ByteArray VVTIFlags_GetBuffer(VVTIFlagsType vVTIFlags)
        {
            var _items = new BitArray(16, false);
            _items.Set(0, vVTIFlags.Enabled);
            // The result of BitMisc.GetBit for index 1 is placed before the one for index 0,
            // matching the high-first order of the enum fields in the other methods.
            _items.Set(1, BitMisc.GetBit(vVTIFlags.Sensor_Type, 1));
            _items.Set(2, BitMisc.GetBit(vVTIFlags.Sensor_Type, 0));
            _items.Set(3, vVTIFlags.Output_Inv);
            // Only index 0 of Actuator_Mode is written; nothing else of that value reaches the
            // buffer.
            _items.Set(4, BitMisc.GetBit(vVTIFlags.Actuator_Mode, 0));
            byte[] _b = BitMisc.FromReverseBitArray(_items);
            ByteArray array = new ByteArray();
            array.Add(_b);
            return array;
        }

        private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
        {
            ByteArray array = new ByteArray();

            CamSyncSetupItem _row = null;
            // Rows are written in the order the Keys collection enumerates them, with two unsigned
            // 16-bit values per row.
            foreach (int key in table.Table.Keys)
            {
                _row = table.Table[key];

                // Teeth positions are stored in tenths: a TeethStart of 3.5 becomes 35.
                // Convert.ToUInt16 throws OverflowException for negative values or results above
                // 65535.
                array.Add(Convert.ToUInt16(_row.TeethStart * 10));
                array.Add(Convert.ToUInt16(_row.TeethEnd * 10));
            }

            // Padding keeps the buffer at CAMSYNCSETUPTABLECAPACITY rows no matter how many rows
            // are filled. If the table holds that many rows or more, this loop runs zero times and
            // no padding is written.
            for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count; i++)
            {
                // Padding rows take whatever a new CamSyncSetupItem holds and are written without
                // the multiplication by 10 used for real rows.
                _row = new CamSyncSetupItem();
                array.Add(Convert.ToUInt16(_row.TeethStart));
                array.Add(Convert.ToUInt16(_row.TeethEnd));
            }
            return array;
        }

        private ByteArray CamSensor_GetBuffer(CamSensorSettings camSensor)
        {
            ByteArray array = new ByteArray();
            array.Add(CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));
            // Sensor_Position and Teeth_Tolerance use a step of 0.1, so 12.3 becomes 123.
            // Sensor_Window is written unscaled between them.
            array.Add(Convert.ToInt16(camSensor.Sensor_Position / 0.1));
            array.Add(Convert.ToInt16(camSensor.Sensor_Window));
            array.Add(Convert.ToInt16(camSensor.Teeth_Tolerance / 0.1));
            // The whole padded teeth table is appended last, so it follows the flags word and the
            // three values above.
            array.Add(CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));
            return array;
        }

        private ByteArray CamSensorFlags_GetBuffer(CamSensorFlagsType camSensorFlags)
        {
            var _items = new BitArray(16, false);
            // Position 0 is true only when the border equals CamSensorBorderEnum.Descida; every
            // other value writes false.
            _items.Set(0, (camSensorFlags.CamSensor_Border == CamSensorFlagsType.CamSensorBorderEnum.Descida));
            _items.Set(1, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 1));
            _items.Set(2, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 0));
            _items.Set(3, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 1));
            _items.Set(4, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 0));
            byte[] _b = BitMisc.FromReverseBitArray(_items);
            ByteArray array = new ByteArray();
            array.Add(_b);
            return array;
        }

        /// <summary>
        /// Gets an array of bytes from the EGateCtrlFlags to be written 
        /// to the processor memory
        /// </summary>
        private ByteArray EGateCtrlFlags_GetBuffer()
        {
            ByteArray array = new ByteArray();
            // The 32 positions hold flags in 0 to 28, so positions 29 to 31 always stay false.
            var _items = new BitArray(32, false);
            _items.Set(0, Ajuste.Config.EGateCtrl_Flags.Enabled);        // Enabled
            // Mode and OperationType are four-bit fields, so only values 0 to 15 survive intact.
            BitArray _mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.Mode) });
            _items.Set(1, _mode[3]);
            _items.Set(2, _mode[2]);
            _items.Set(3, _mode[1]);
            _items.Set(4, _mode[0]);

            BitArray _operTyp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.OperationType) });
            _items.Set(5, _operTyp[3]);
            _items.Set(6, _operTyp[2]);
            _items.Set(7, _operTyp[1]);
            _items.Set(8, _operTyp[0]);

            _items.Set(9, Ajuste.Config.EGateCtrl_Flags.BoostPlus_En);
            _items.Set(10, Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V);

            // ControlReaction is a six-bit field written high bit first into positions 11 to 16. A
            // value of 37 (binary 100101) sets them to 1, 0, 0, 1, 0, 1. Values above 63 lose
            // their higher bits.
            BitArray _contReact = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.ControlReaction) });
            _items.Set(11, _contReact[5]);
            _items.Set(12, _contReact[4]);
            _items.Set(13, _contReact[3]);
            _items.Set(14, _contReact[2]);
            _items.Set(15, _contReact[1]);
            _items.Set(16, _contReact[0]);

            _items.Set(17, Ajuste.Config.EGateCtrl_Flags.ALS_En);
            _items.Set(18, Ajuste.Config.EGateCtrl_Flags.OffSet_En);
            _items.Set(19, Ajuste.Config.EGateCtrl_Flags.IdlePos_En);

            // IdlePos_Mode keeps two bits, so only values 0 to 3 are encoded intact.
            BitArray _idlePosMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode) });
            _items.Set(20, _idlePosMode[1]);
            _items.Set(21, _idlePosMode[0]);

            _items.Set(22, Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl);
            _items.Set(23, Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated);
            _items.Set(24, Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated);
            _items.Set(25, Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En);
            _items.Set(26, Ajuste.Config.EGateCtrl_Flags.Vago00);
            _items.Set(27, Ajuste.Config.EGateCtrl_Flags.PosProtect_Off);
            _items.Set(28, Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En);

            // The bytes are produced from positions in the order set above, so moving any Set call
            // changes where that flag lands.
            byte[] _b = BitMisc.FromReverseBitArray(_items);
            array.Add(_b);
            return array;
        }
        #endregion
    }
}
