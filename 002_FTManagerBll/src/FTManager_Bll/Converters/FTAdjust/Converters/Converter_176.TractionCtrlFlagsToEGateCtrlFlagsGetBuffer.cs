/*
 * Converts tuning configuration into the byte buffers that Converter_176 emits. Each flag group is
 * packed into a zeroed BitArray in the field order given by the struct comment, and
 * BitMisc.FromReverseBitArray turns it into bytes. Multi-bit fields go in with their most
 * significant bit at the lowest position. Numeric settings are divided by a fixed step and
 * converted to integers. Composite methods put their flag buffer first and then their values in a
 * fixed order. The traction and eGate flag methods read the shared Ajuste.Config, while the others
 * pack only the object passed in.
 */
using System;
using System.Collections;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_176 : IConverter
    {





        #region TractionCtrlFlags methods

        /// <summary>
        /// Builds the traction control flag word from Ajuste.Config.TractionCtrlFlags, setting
        /// positions 0 to 30 in the order of the struct comment below.
        /// </summary>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            // Sixty-four positions are allocated but only 0 to 30 are set, so positions 31 to 63
            // reach FromReverseBitArray as false.
            BitArray data = new BitArray(64);
            data.SetAll(false);

            /* DWORD Enabled:1;
             * DWORD Activation_Mode:3;
             * DWORD Activation_Input_Inv:1;
             * DWORD MaxSpeed_En:1;
             * DWORD GearChange_Lock_En:1;
             * DWORD ValidLaunch_Lock_En:1;
             * DWORD Initialization_Mode:2;
             * DWORD Selection_Mode:3;
             * DWORD Table1_Input_Inv:1;
             * DWORD Table2_Input_Inv:1;
             * DWORD Table3_Input_Inv:1;
             * DWORD Table4_Input_Inv:1;
             * DWORD Table5_Input_Inv:1;
             * DWORD Table6_Input_Inv:1;
             * DWORD TableUp_Input_Inv:1;
             * DWORD TableDown_Input_Inv:1;
             * DWORD Control_Mode:3;
             * DWORD Actuator_Retard:1;
             * DWORD Actuator_CUT:1;
             * DWORD Actuator_ETC:1;
             * DWORD Output_Inv:1;
             * DWORD BoostController1_EN:1;
             * DWORD BoostController2_EN:1;
             * DWORD eGate_EN:1;
            */

            data.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);

            // BitArray(int[]) stores bit 0 of the integer at index 0, so index 2 is the top bit of
            // the 3-bit field and is written first. Example: Activation_Mode 5 (binary 101) sets
            // positions 1, 2 and 3 to true, false, true. Bits above index 2 are ignored, so values
            // above 7 lose their high bits.
            var act_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
            data.Set(1, act_Mode[2]);
            data.Set(2, act_Mode[1]);
            data.Set(3, act_Mode[0]);

            data.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
            data.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            data.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            data.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);

            var init_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
            data.Set(8, init_Mode[1]);
            data.Set(9, init_Mode[0]);

            var sel_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
            data.Set(10, sel_Mode[2]);
            data.Set(11, sel_Mode[1]);
            data.Set(12, sel_Mode[0]);

            data.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            data.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            data.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            data.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            data.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            data.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            data.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            data.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);

            var ctr_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode) });
            data.Set(21, ctr_Mode[2]);
            data.Set(22, ctr_Mode[1]);
            data.Set(23, ctr_Mode[0]);

            data.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            data.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            data.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            data.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);
            data.Set(28, Ajuste.Config.TractionCtrlFlags.BoostController1_EN);
            data.Set(29, Ajuste.Config.TractionCtrlFlags.BoostController2_EN);
            data.Set(30, Ajuste.Config.TractionCtrlFlags.eGate_EN);
            // The byte layout depends on the order of the Set calls above, so renumbering a
            // position changes every field after it.
            byte[] b = BitMisc.FromReverseBitArray(data);
            ret.Add(b);
            return ret;
        }

        #endregion


        #region GenericOutput methods

        /// <summary>
        /// Packs one generic output's flags into a 16-bit field set with the same
        /// most-significant-first ordering for its three 3-bit fields.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(FTManager_Bll.FTAdjust.Configuration.FlagsType.GenericOutputFlagsType genericOutput)
        {
            ByteArray ret = new ByteArray();

            // Only positions 0 to 11 are written, so 12 to 15 stay false.
            BitArray data = new BitArray(16);
            data.SetAll(false);

            /* DWORD Enabled:1;
                 * DWORD ActivationMode:3;
                 * DWORD InputSource:3;
                 * DWORD InputInverted:1;
                 * DWORD OutputMode:3;
                 * DWORD OutputInverted:1;
            */

            data.Set(0, genericOutput.Enabled);

            // Example: ActivationMode 3 (binary 011) writes false, true, true into positions 1 to
            // 3.
            var act_Mode = new BitArray(new int[] { Convert.ToInt16(genericOutput.ActivationMode) });
            data.Set(1, act_Mode[2]);
            data.Set(2, act_Mode[1]);
            data.Set(3, act_Mode[0]);

            var in_Mode = new BitArray(new int[] { Convert.ToInt16(genericOutput.InputSource) });
            data.Set(4, in_Mode[2]);
            data.Set(5, in_Mode[1]);
            data.Set(6, in_Mode[0]);

            data.Set(7, genericOutput.InputInverted);

            var out_Mode = new BitArray(new int[] { Convert.ToInt16(genericOutput.OutputMode) });
            data.Set(8, out_Mode[2]);
            data.Set(9, out_Mode[1]);
            data.Set(10, out_Mode[0]);

            data.Set(11, genericOutput.OutputInverted);
            byte[] b = BitMisc.FromReverseBitArray(data);
            ret.Add(b);
            return ret;
        }

        #endregion


        #region VariableMechFuelStage methods

        /// <summary>
        /// Emits a mechanical fuel stage as its flag buffer, the two RPM limits, then the on and
        /// off values for Ign, T1, T2 and T3, in exactly this order.
        /// </summary>
        private ByteArray MechFuelStage_GetBuffer(FTManager_Bll.FTAdjust.Configuration.MechFuel.MechFuelStage mechFuelStage)
        {
            ByteArray ret = new ByteArray();
            ret.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));
            ret.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
            ret.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));
            // Dividing by 0.01 stores hundredths. Convert.ToInt16 rounds to the nearest integer,
            // so 12.34, which computes to just under 1234, still becomes 1234. Results outside the
            // Int16 range throw OverflowException.
            ret.Add(Convert.ToInt16(mechFuelStage.Ign_On / 0.01));
            ret.Add(Convert.ToInt16(mechFuelStage.Ign_Off / 0.01));
            ret.Add(Convert.ToInt16(mechFuelStage.T1_On / 0.01));
            ret.Add(Convert.ToInt16(mechFuelStage.T1_Off / 0.01));
            ret.Add(Convert.ToInt16(mechFuelStage.T2_On / 0.01));
            ret.Add(Convert.ToInt16(mechFuelStage.T2_Off / 0.01));
            ret.Add(Convert.ToInt16(mechFuelStage.T3_On / 0.01));
            ret.Add(Convert.ToInt16(mechFuelStage.T3_Off / 0.01));
            return ret;
        }

        /// <summary>
        /// Only the first three of the sixteen positions carry flags, and the rest remain false.
        /// </summary>
        private ByteArray MechFuelStageFlags_GetBuffer(FTManager_Bll.FTAdjust.Configuration.MechFuel.MechFuelStageFlagsType mechFuelStageFlags)
        {
            var data = new BitArray(16);
            data.SetAll(false);

            /* DWORD Enabled:1;
             * DWORD Output_Inv:1;
             * DWORD Transbrake_On:1;
            */

            data.Set(0, mechFuelStageFlags.Enabled);
            data.Set(1, mechFuelStageFlags.Output_Inv);
            data.Set(2, mechFuelStageFlags.Transbrake_On);
            byte[] b = BitMisc.FromReverseBitArray(data);
            ByteArray ret = new ByteArray();
            ret.Add(b);
            return ret;
        }

        #endregion


        #region VVTI methods

        /// <summary>
        /// Emits the VVTI flag buffer followed by the seven words listed in the comment, in that
        /// order.
        /// </summary>
        private ByteArray VVTI_GetBuffer(FTManager_Bll.FTAdjust.Configuration.VVTI.VVTISettings vvti)
        {
            /* WORD Output_Freq;
             * WORD Duty_Min;
             * WORD Duty_Max;
             * WORD Duty_Base;
             * WORD P_Gain;
             * WORD I_Gain;
             * WORD D_Gain;
            */
            ByteArray ret = new ByteArray();
            ret.Add(VVTIFlags_GetBuffer(vvti.VVTIFlags));
            ret.Add(Convert.ToInt16(vvti.Output_Freq));
            // Duty values are stored in tenths, so 45.5 becomes 455.
            ret.Add(Convert.ToInt16(vvti.Duty_Min / 0.1));
            ret.Add(Convert.ToInt16(vvti.Duty_Max / 0.1));
            ret.Add(Convert.ToInt16(vvti.Duty_Base / 0.1));
            // Gains are stored in thousandths, so 1.25 becomes 1250. A gain above about 32.767
            // rounds past Int16.MaxValue and makes Convert.ToInt16 throw.
            ret.Add(Convert.ToInt16(vvti.P_Gain / 0.001));
            ret.Add(Convert.ToInt16(vvti.I_Gain / 0.001));
            ret.Add(Convert.ToInt16(vvti.D_Gain / 0.001));
            return ret;
        }

        /// <summary>
        /// Packs the VVTI flags. Sensor_Type takes two positions and Actuator_Mode one, as the
        /// struct comment describes.
        /// </summary>
        private ByteArray VVTIFlags_GetBuffer(FTManager_Bll.FTAdjust.Configuration.VVTI.VVTIFlagsType vVTIFlags)
        {
            var data = new BitArray(16);
            data.SetAll(false);

            /* DWORD Enabled:1;
             * DWORD Sensor_Type:2; - 0: Sensor por fora, 1 e 2: sensor por dentro
             * DWORD Output_Inv:1;
             * DWORD Actuator_Mode:1; - 0: Modo por duas portas, 1: Modo por quatro portas
            */

            data.Set(0, vVTIFlags.Enabled);
            // Index 1 of Sensor_Type is written before index 0, the same high-first order the
            // BitArray-based fields use.
            data.Set(1, vVTIFlags.Sensor_Type.GetBit(1));
            data.Set(2, vVTIFlags.Sensor_Type.GetBit(0));
            data.Set(3, vVTIFlags.Output_Inv);
            // Only index 0 of Actuator_Mode is read, matching its 1-bit width.
            data.Set(4, vVTIFlags.Actuator_Mode.GetBit(0));
            byte[] b = BitMisc.FromReverseBitArray(data);
            ByteArray ret = new ByteArray();
            ret.Add(b);
            return ret;
        }

        #endregion


        #region CamSensor methods

        /// <summary>
        /// Writes a start and end pair for each table entry, then pads with pairs from a fresh
        /// CamSyncSetupItem until CAMSYNCSETUPTABLECAPACITY pairs are written.
        /// </summary>
        private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
        {
            ByteArray ret = new ByteArray();
            CamSyncSetupItem item = null;
            // Pairs come out in the enumeration order of table.Table.Keys.
            foreach (int key in table.Table.Keys)
            {
                item = table.Table[key];
                // Teeth values are stored in tenths, so 12.5 becomes 125. Convert.ToUInt16 throws
                // on negative or too-large results.
                ret.Add(Convert.ToUInt16(item.TeethStart * 10.0));
                ret.Add(Convert.ToUInt16(item.TeethEnd * 10.0));
            }
            // With 3 entries and a capacity of 8 this adds 5 padding pairs. If Count reaches or
            // exceeds the capacity the loop does not run, and nothing is trimmed.
            for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count; i++)
            {
                item = new CamSyncSetupItem();
                ret.Add(Convert.ToUInt16(item.TeethStart));
                ret.Add(Convert.ToUInt16(item.TeethEnd));
            }
            return ret;
        }

        /// <summary>
        /// Emits the cam sensor flags, then position and tolerance in tenths with the window
        /// unscaled, then the full teeth table last.
        /// </summary>
        private ByteArray CamSensor_GetBuffer(FTManager_Bll.FTAdjust.Configuration.CamSensor.CamSensorSettings camSensor)
        {
            ByteArray ret = new ByteArray();
            ret.Add(CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));
            // Example: a Sensor_Position of 72.3 is written as 723.
            ret.Add(Convert.ToInt16(camSensor.Sensor_Position / 0.1));
            ret.Add(Convert.ToInt16(camSensor.Sensor_Window));
            ret.Add(Convert.ToInt16(camSensor.Teeth_Tolerance / 0.1));
            ret.Add(CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));
            return ret;
        }

        /// <summary>
        /// Packs the cam sensor flags into positions 0 to 4. The 2-bit fields are read index 1
        /// before index 0.
        /// </summary>
        private ByteArray CamSensorFlags_GetBuffer(FTManager_Bll.FTAdjust.Configuration.CamSensor.CamSensorFlagsType camSensorFlags)
        {
            var data = new BitArray(16);
            data.SetAll(false);

            /* DWORD CamSensor_Border:1;
             * DWORD CamSensor_Mode:2;
             * DWORD CamSensor_DecoderBorder:2;
             * byte Padding[1];
            */

            data.Set(0, camSensorFlags.CamSensor_Border == FTManager_Bll.FTAdjust.Configuration.CamSensor.CamSensorFlagsType.CamSensorBorderEnum.Descida);
            data.Set(1, camSensorFlags.CamSensor_Mode.GetBit(1));
            data.Set(2, camSensorFlags.CamSensor_Mode.GetBit(0));
            data.Set(3, camSensorFlags.CamSensor_DecoderBorder.GetBit(1));
            data.Set(4, camSensorFlags.CamSensor_DecoderBorder.GetBit(0));
            byte[] b = BitMisc.FromReverseBitArray(data);
            ByteArray ret = new ByteArray();
            ret.Add(b);
            return ret;
        }

        #endregion


        #region EGateCtrl methods


        /// <summary>
        /// Builds the eGate control flag word from Ajuste.Config.EGateCtrl_Flags using positions 0
        /// to 28.
        /// </summary>
        private ByteArray EGateCtrlFlags_GetBuffer()
        {
            ByteArray ret = new ByteArray();

            // Positions 29 to 31 are never set and stay false.
            BitArray data = new BitArray(32);
            data.SetAll(false);

            /* DWORD Enabled:1;
             * DWORD Mode:4;
             * DWORD OperationType:4;
             * DWORD BoostPlus_En:1;
             * DWORD BoostPlus_BtnAct_12V:1;
             * DWORD ControlReaction:6;
             * DWORD ALS_En:1;
             * DWORD OffSet_En:1;
             * DWORD IdlePos_En:1;
             * DWORD IdlePos_Mode:2;
             * DWORD Map_PosCtrl:1;
             * DWORD EGate1_Calibrated:1;
             * DWORD EGate2_Calibrated:1;
             * DWORD IntegralWindUp_En:1;
             * DWORD CorrectionByTPS_En:1;
             * DWORD PosProtect_Off:1;
             * DWORD EGatePreLoadClosed_En:1;
             * byte Padding[2];
            */

            data.Set(0, Ajuste.Config.EGateCtrl_Flags.Enabled);

            // Mode and OperationType are 4-bit fields taken high bit first. Example: Mode 6
            // (binary 0110) writes false, true, true, false into positions 1 to 4.
            var mod = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.Mode) });
            data.Set(1, mod[3]);
            data.Set(2, mod[2]);
            data.Set(3, mod[1]);
            data.Set(4, mod[0]);

            var ope = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.OperationType) });
            data.Set(5, ope[3]);
            data.Set(6, ope[2]);
            data.Set(7, ope[1]);
            data.Set(8, ope[0]);

            data.Set(9, Ajuste.Config.EGateCtrl_Flags.BoostPlus_En);
            data.Set(10, Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V);

            // ControlReaction spans six positions, so values 0 to 63 fit. Example: 40 (binary
            // 101000) sets position 11 and position 13 only.
            var crl = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.ControlReaction) });
            data.Set(11, crl[5]);
            data.Set(12, crl[4]);
            data.Set(13, crl[3]);
            data.Set(14, crl[2]);
            data.Set(15, crl[1]);
            data.Set(16, crl[0]);

            data.Set(17, Ajuste.Config.EGateCtrl_Flags.ALS_En);
            data.Set(18, Ajuste.Config.EGateCtrl_Flags.OffSet_En);
            data.Set(19, Ajuste.Config.EGateCtrl_Flags.IdlePos_En);

            // IdlePos_Mode uses two positions. Example: 2 (binary 10) writes true into position 20
            // and false into 21.
            var ipm = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode) });
            data.Set(20, ipm[1]);
            data.Set(21, ipm[0]);

            data.Set(22, Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl);
            data.Set(23, Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated);
            data.Set(24, Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated);
            data.Set(25, Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En);
            data.Set(26, Ajuste.Config.EGateCtrl_Flags.CorrectionByTPS_En);
            data.Set(27, Ajuste.Config.EGateCtrl_Flags.PosProtect_Off);
            data.Set(28, Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En);

            // The conversion must run after all Set calls, because the returned bytes are not tied
            // to data afterwards.
            byte[] b = BitMisc.FromReverseBitArray(data);
            ret.Add(b);
            return ret;
        }


        #endregion
    }
}
