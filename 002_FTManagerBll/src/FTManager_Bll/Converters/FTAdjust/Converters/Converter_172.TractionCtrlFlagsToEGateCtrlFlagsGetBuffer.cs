/*
 * Serializes parts of the tuning configuration in Ajuste into ByteArray buffers for sending.
 * Traction control and EGate flags are read straight from this.Ajuste.Config, while the generic
 * output, mechanical fuel stage, VVTI and cam sensor methods take the section to encode as an
 * argument. Flag methods pack booleans and small numeric fields into a zero-filled BitArray, most
 * significant bit first for each multi-bit field, and pass it to BitMisc.FromReverseBitArray for
 * the bytes. Settings methods append their flags buffer first, then scaled 16-bit values, so the
 * order of the Add calls defines the layout.
 */
using System;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using CamSensor = FTManager_Bll.FTAdjust.Configuration.CamSensor;
using MechFuel = FTManager_Bll.FTAdjust.Configuration.MechFuel;
using VVTI = FTManager_Bll.FTAdjust.Configuration.VVTI;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_172 : IConverter
    {

        /// <summary>
        /// Obtém o buffer de envio das Flags do Traction Control
        /// </summary>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            ByteArray _flags = new ByteArray();
            // The array holds 64 positions but only 0 to 27 are set here; the rest stay false and
            // are still passed to BitMisc.FromReverseBitArray.
            System.Collections.BitArray tempBitArray = new System.Collections.BitArray(64, false);
            tempBitArray.Set(0, this.Ajuste.Config.TractionCtrlFlags.Enabled);
            // new BitArray(int[]) puts the least significant bit of the value at index 0, so
            // indexes 2, 1 and 0 go to positions 1, 2 and 3 to put the most significant bit first;
            // Activation_Mode 5 (binary 101) makes positions 1 to 3 true, false, true. Only the
            // low three bits are kept, and Convert.ToInt16 throws OverflowException for a value
            // outside the Int16 range.
            System.Collections.BitArray tempBitArrayAux = new System.Collections.BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
            tempBitArray.Set(1, tempBitArrayAux[2]);
            tempBitArray.Set(2, tempBitArrayAux[1]);
            tempBitArray.Set(3, tempBitArrayAux[0]);
            tempBitArray.Set(4, this.Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
            tempBitArray.Set(5, this.Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            tempBitArray.Set(6, this.Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            tempBitArray.Set(7, this.Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);
            // Initialization_Mode is a two-bit field: bit 1 goes to position 8 and bit 0 to
            // position 9, so value 2 sets 8 and clears 9; any higher bits are dropped.
            tempBitArrayAux = new System.Collections.BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
            tempBitArray.Set(8, tempBitArrayAux[1]);
            tempBitArray.Set(9, tempBitArrayAux[0]);
            tempBitArrayAux = new System.Collections.BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
            tempBitArray.Set(10, tempBitArrayAux[2]);
            tempBitArray.Set(11, tempBitArrayAux[1]);
            tempBitArray.Set(12, tempBitArrayAux[0]);
            tempBitArray.Set(13, this.Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            tempBitArray.Set(14, this.Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            tempBitArray.Set(15, this.Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            tempBitArray.Set(16, this.Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            tempBitArray.Set(17, this.Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            tempBitArray.Set(18, this.Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            tempBitArray.Set(19, this.Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            tempBitArray.Set(20, this.Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);
            // Control_Mode fills positions 21 to 23 in the same most-significant-first order,
            // right after the eight table input inversion flags at 13 to 20.
            tempBitArrayAux = new System.Collections.BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.TractionCtrlFlags.Control_Mode) });
            tempBitArray.Set(21, tempBitArrayAux[2]);
            tempBitArray.Set(22, tempBitArrayAux[1]);
            tempBitArray.Set(23, tempBitArrayAux[0]);
            tempBitArray.Set(24, this.Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            tempBitArray.Set(25, this.Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            tempBitArray.Set(26, this.Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            tempBitArray.Set(27, this.Ajuste.Config.TractionCtrlFlags.Output_Inv);
            // The index of each Set call fixes where a flag lands in the bytes produced by
            // BitMisc.FromReverseBitArray, so indexes must not be shifted or reused.
            byte[] bytesFlags = BitMisc.FromReverseBitArray(tempBitArray);
            _flags.Add(bytesFlags);
            return _flags;
        }

        /// <summary>
        /// Obtém o Buffer da Configuração das Saídas Genéricas
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(FTManager_Bll.FTAdjust.Configuration.FlagsType.GenericOutputFlagsType genericOutput)
        {
            ByteArray _param = new ByteArray();
            // Sixteen positions cover the twelve bits used at 0 to 11; positions 12 to 15 stay
            // false.
            System.Collections.BitArray tempBitArray = new System.Collections.BitArray(16, false);
            tempBitArray.Set(0, genericOutput.Enabled);
            // ActivationMode, InputSource and OutputMode are each three-bit fields, most
            // significant bit first, separated by the single InputInverted flag at 7 and followed
            // by OutputInverted at 11.
            System.Collections.BitArray tempBitArrayAux = new System.Collections.BitArray(new int[] { Convert.ToInt16(genericOutput.ActivationMode) });
            tempBitArray.Set(1, tempBitArrayAux[2]);
            tempBitArray.Set(2, tempBitArrayAux[1]);
            tempBitArray.Set(3, tempBitArrayAux[0]);
            tempBitArrayAux = new System.Collections.BitArray(new int[] { Convert.ToInt16(genericOutput.InputSource) });
            tempBitArray.Set(4, tempBitArrayAux[2]);
            tempBitArray.Set(5, tempBitArrayAux[1]);
            tempBitArray.Set(6, tempBitArrayAux[0]);
            tempBitArray.Set(7, genericOutput.InputInverted);
            tempBitArrayAux = new System.Collections.BitArray(new int[] { Convert.ToInt16(genericOutput.OutputMode) });
            tempBitArray.Set(8, tempBitArrayAux[2]);
            tempBitArray.Set(9, tempBitArrayAux[1]);
            tempBitArray.Set(10, tempBitArrayAux[0]);
            tempBitArray.Set(11, genericOutput.OutputInverted);
            byte[] bytesFlags = BitMisc.FromReverseBitArray(tempBitArray);
            _param.Add(bytesFlags);
            return _param;
        }

        /// <summary>
        /// Obtém o buffer de Envio da Configuração do MechFuel
        /// </summary>
        private ByteArray MechFuelStage_GetBuffer(MechFuel.MechFuelStage mechFuelStage)
        {
            ByteArray _param = new ByteArray();
            // The stage flags buffer comes first, then RPM_Lo and RPM_Hi as whole numbers, then
            // eight timing values, each added as a 16-bit value.
            _param.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));
            _param.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
            _param.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));
            // Dividing by 0.01 sends hundredths: Ign_On 12.34 gives 1234. Convert.ToInt16(double)
            // rounds to the nearest integer, halves to even, which absorbs floating error such as
            // 1233.9999; values above 327.67 or below -327.68 throw OverflowException.
            _param.Add(Convert.ToInt16((double)((double)(mechFuelStage.Ign_On) / 0.01)));
            _param.Add(Convert.ToInt16((double)((double)(mechFuelStage.Ign_Off) / 0.01)));
            _param.Add(Convert.ToInt16((double)((double)(mechFuelStage.T1_On) / 0.01)));
            _param.Add(Convert.ToInt16((double)((double)(mechFuelStage.T1_Off) / 0.01)));
            _param.Add(Convert.ToInt16((double)((double)(mechFuelStage.T2_On) / 0.01)));
            _param.Add(Convert.ToInt16((double)((double)(mechFuelStage.T2_Off) / 0.01)));
            _param.Add(Convert.ToInt16((double)((double)(mechFuelStage.T3_On) / 0.01)));
            _param.Add(Convert.ToInt16((double)((double)(mechFuelStage.T3_Off) / 0.01)));
            return _param;
        }
        /// <summary>
        /// Obtém o Buffer de envio das Flags de Estágio do MechFuel
        /// </summary>
        private ByteArray MechFuelStageFlags_GetBuffer(MechFuel.MechFuelStageFlagsType mechFuelStageFlags)
        {
            // Only positions 0 to 2 carry flags; the remaining thirteen stay false.
            System.Collections.BitArray tempBitArray = new System.Collections.BitArray(16, false);
            tempBitArray.Set(0, mechFuelStageFlags.Enabled);
            tempBitArray.Set(1, mechFuelStageFlags.Output_Inv);
            tempBitArray.Set(2, mechFuelStageFlags.Transbrake_On);
            byte[] bytesFlags = BitMisc.FromReverseBitArray(tempBitArray);
            ByteArray _param = new ByteArray();
            _param.Add(bytesFlags);
            return _param;
        }

        /// <summary>
        /// Obtém o buffer de envio das Configurações do VVTI
        /// </summary>
        private ByteArray VVTI_GetBuffer(VVTI.VVTISettings vvti)
        {
            ByteArray _param = new ByteArray();
            _param.Add(VVTIFlags_GetBuffer(vvti.VVTIFlags));
            // Output_Freq is sent unscaled, while duty values are sent in tenths and gains in
            // thousandths.
            _param.Add(Convert.ToInt16(vvti.Output_Freq));
            // Duty_Min 45.5 divided by 0.1 gives 455; the Int16 range limits duty values to about
            // plus or minus 3276.7.
            _param.Add(Convert.ToInt16((double)((double)(vvti.Duty_Min) / 0.1)));
            _param.Add(Convert.ToInt16((double)((double)(vvti.Duty_Max) / 0.1)));
            _param.Add(Convert.ToInt16((double)((double)(vvti.Duty_Base) / 0.1)));
            // Gains are scaled by 1000: P_Gain 1.25 becomes 1250, and a gain beyond about plus or
            // minus 32.767 throws OverflowException.
            _param.Add(Convert.ToInt16((double)((double)(vvti.P_Gain) / 0.001)));
            _param.Add(Convert.ToInt16((double)((double)(vvti.I_Gain) / 0.001)));
            _param.Add(Convert.ToInt16((double)((double)(vvti.D_Gain) / 0.001)));
            return _param;
        }

        /// <summary>
        /// Obtém o buffer de envio das Flags do VVTI
        /// </summary>
        private ByteArray VVTIFlags_GetBuffer(VVTI.VVTIFlagsType vVTIFlags)
        {
            System.Collections.BitArray tempBitArray = new System.Collections.BitArray(16, false);
            tempBitArray.Set(0, vVTIFlags.Enabled);
            // Sensor_Type is written as two positions, the result of BitMisc.GetBit at index 1 in
            // position 1 and at index 0 in position 2.
            tempBitArray.Set(1, Util.BitMisc.GetBit((object)vVTIFlags.Sensor_Type, 1));
            tempBitArray.Set(2, Util.BitMisc.GetBit((object)vVTIFlags.Sensor_Type, 0));
            tempBitArray.Set(3, vVTIFlags.Output_Inv);
            // Only index 0 of Actuator_Mode is sent, at position 4.
            tempBitArray.Set(4, Util.BitMisc.GetBit((object)vVTIFlags.Actuator_Mode, 0));
            byte[] bytesFlags = BitMisc.FromReverseBitArray(tempBitArray);
            ByteArray _param = new ByteArray();
            _param.Add(bytesFlags);
            return _param;
        }

        /// <summary>
        /// Obtém o buffer de envio das Colunas da Tabela de Sincronismo de Teeth
        /// </summary>
        private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
        {
            ByteArray _param = new ByteArray();
            CamSyncSetupItem item = null;
            // Rows are written in the order the Keys collection enumerates them, each row as start
            // then end.
            foreach (int rowIndex in table.Table.Keys)
            {
                item = table.Table[rowIndex];
                // Teeth positions are sent in tenths as unsigned 16-bit values: TeethStart 2.5
                // becomes 25, and a negative value or one above 6553.5 throws OverflowException.
                _param.Add(Convert.ToUInt16((double)((double)(item.TeethStart) * 10.0)));
                _param.Add(Convert.ToUInt16((double)((double)(item.TeethEnd) * 10.0)));
            }
            // Filler rows from new CamSyncSetupItem bring the output to CAMSYNCSETUPTABLECAPACITY
            // rows so the buffer length stays fixed; with 3 rows and a capacity of 8, five filler
            // rows follow. If the table holds more rows than the capacity, this loop does not run.
            for (int j = 0; j < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count; j++)
            {
                item = new CamSyncSetupItem();
                _param.Add(Convert.ToUInt16(item.TeethStart));
                _param.Add(Convert.ToUInt16(item.TeethEnd));
            }
            return _param;
        }

        /// <summary>
        /// Obtém o buffer de envio das Configurações do CamSensor
        /// </summary>
        private ByteArray CamSensor_GetBuffer(CamSensor.CamSensorSettings camSensor)
        {
            ByteArray _param = new ByteArray();
            _param.Add(CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));
            // Sensor_Position and Teeth_Tolerance are sent in tenths, so 12.3 becomes 123, while
            // Sensor_Window is sent unscaled.
            _param.Add(Convert.ToInt16((double)((double)(camSensor.Sensor_Position) / 0.1)));
            _param.Add(Convert.ToInt16(camSensor.Sensor_Window));
            _param.Add(Convert.ToInt16((double)((double)(camSensor.Teeth_Tolerance) / 0.1)));
            // The teeth table is appended last, so its padded rows follow the flags and the three
            // 16-bit fields.
            _param.Add(CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));
            return _param;
        }
        /// <summary>
        /// Obtém o buffer de envio das Flags de configurações do CamSensor
        /// </summary>
        private ByteArray CamSensorFlags_GetBuffer(CamSensor.CamSensorFlagsType camSensorFlags)
        {
            System.Collections.BitArray tempBitArray = new System.Collections.BitArray(16, false);
            // Position 0 is true only when CamSensor_Border is Descida; every other value leaves
            // it false.
            tempBitArray.Set(0, camSensorFlags.CamSensor_Border == CamSensor.CamSensorFlagsType.CamSensorBorderEnum.Descida);
            // CamSensor_Mode and CamSensor_DecoderBorder each take two positions, with the result
            // of BitMisc.GetBit at index 1 first and index 0 second.
            tempBitArray.Set(1, Util.BitMisc.GetBit((object)camSensorFlags.CamSensor_Mode, 1));
            tempBitArray.Set(2, Util.BitMisc.GetBit((object)camSensorFlags.CamSensor_Mode, 0));
            tempBitArray.Set(3, Util.BitMisc.GetBit((object)camSensorFlags.CamSensor_DecoderBorder, 1));
            tempBitArray.Set(4, Util.BitMisc.GetBit((object)camSensorFlags.CamSensor_DecoderBorder, 0));
            byte[] bytesFlags = BitMisc.FromReverseBitArray(tempBitArray);
            ByteArray _param = new ByteArray();
            _param.Add(bytesFlags);
            return _param;
        }

        /// <summary>
        /// Obtém o buffer de Envio das Flags de Configuração do EGateCtrl
        /// </summary>
        private ByteArray EGateCtrlFlags_GetBuffer()
        {
            ByteArray _flags = new ByteArray();
            // Thirty-two positions cover the 29 flags at 0 to 28; positions 29 to 31 stay false.
            System.Collections.BitArray tempBitArray = new System.Collections.BitArray(32, false);
            tempBitArray.Set(0, this.Ajuste.Config.EGateCtrl_Flags.Enabled);
            // Mode and OperationType are four-bit fields, most significant bit first, at positions
            // 1 to 4 and 5 to 8; Mode 9 (binary 1001) sets 1 and 4 and clears 2 and 3.
            System.Collections.BitArray tempBitArrayAux = new System.Collections.BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EGateCtrl_Flags.Mode) });
            tempBitArray.Set(1, tempBitArrayAux[3]);
            tempBitArray.Set(2, tempBitArrayAux[2]);
            tempBitArray.Set(3, tempBitArrayAux[1]);
            tempBitArray.Set(4, tempBitArrayAux[0]);
            tempBitArrayAux = new System.Collections.BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EGateCtrl_Flags.OperationType) });
            tempBitArray.Set(5, tempBitArrayAux[3]);
            tempBitArray.Set(6, tempBitArrayAux[2]);
            tempBitArray.Set(7, tempBitArrayAux[1]);
            tempBitArray.Set(8, tempBitArrayAux[0]);
            tempBitArray.Set(9, this.Ajuste.Config.EGateCtrl_Flags.BoostPlus_En);
            tempBitArray.Set(10, this.Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V);
            // ControlReaction uses six bits at positions 11 to 16; value 37 (binary 100101) sets
            // 11, 14 and 16, and values of 64 or more lose their upper bits.
            tempBitArrayAux = new System.Collections.BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EGateCtrl_Flags.ControlReaction) });
            tempBitArray.Set(11, tempBitArrayAux[5]);
            tempBitArray.Set(12, tempBitArrayAux[4]);
            tempBitArray.Set(13, tempBitArrayAux[3]);
            tempBitArray.Set(14, tempBitArrayAux[2]);
            tempBitArray.Set(15, tempBitArrayAux[1]);
            tempBitArray.Set(16, tempBitArrayAux[0]);
            tempBitArray.Set(17, this.Ajuste.Config.EGateCtrl_Flags.ALS_En);
            tempBitArray.Set(18, this.Ajuste.Config.EGateCtrl_Flags.OffSet_En);
            tempBitArray.Set(19, this.Ajuste.Config.EGateCtrl_Flags.IdlePos_En);
            // IdlePos_Mode is two bits at positions 20 and 21, most significant first.
            tempBitArrayAux = new System.Collections.BitArray(new int[] { Convert.ToInt16(this.Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode) });
            tempBitArray.Set(20, tempBitArrayAux[1]);
            tempBitArray.Set(21, tempBitArrayAux[0]);
            tempBitArray.Set(22, this.Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl);
            tempBitArray.Set(23, this.Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated);
            tempBitArray.Set(24, this.Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated);
            tempBitArray.Set(25, this.Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En);
            // Vago00 is written at position 26 like any other flag, which keeps the later flags at
            // 27 and 28.
            tempBitArray.Set(26, this.Ajuste.Config.EGateCtrl_Flags.Vago00);
            tempBitArray.Set(27, this.Ajuste.Config.EGateCtrl_Flags.PosProtect_Off);
            tempBitArray.Set(28, this.Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En);
            // Each Set index is the position a flag takes in the bytes from
            // BitMisc.FromReverseBitArray, so moving or reusing an index changes the layout the
            // receiver reads.
            byte[] bytesFlags = BitMisc.FromReverseBitArray(tempBitArray);
            _flags.Add(bytesFlags);
            return _flags;
        }
    }
}
