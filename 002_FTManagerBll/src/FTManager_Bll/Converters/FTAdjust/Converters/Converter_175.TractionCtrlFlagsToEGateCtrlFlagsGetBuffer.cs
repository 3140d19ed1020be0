/*
 * Turns parts of the adjustment configuration into ByteArray buffers: traction control, generic
 * outputs, mechanical fuel stages, VVTI, cam sensor and e-gate control. Flag writers place
 * booleans and small numeric fields at fixed positions in a BitArray, then pass it to
 * BitMisc.FromReverseBitArray to get bytes. Value writers add their flags buffer first and then
 * numbers scaled to 16-bit integers, so the order of the Add calls sets the byte layout. The
 * traction and e-gate writers read from the shared Ajuste.Config, while the others take the
 * settings object as a parameter.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
    /// <summary>
    /// Converter_175 - From/To class for version 175 (0xAF) of FT250 
    /// </summary>
    public partial class Converter_175 : IConverter
    {
        #region [Properties]

        #endregion // Properties

        #region [Private Methods]

        /// <summary>
        /// Every Set call fills a fixed slot from 0 to 30, so moving one call or resizing a field
        /// shifts every later field in the output.
        /// </summary>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            var _buf = new ByteArray();
            // Only positions 0 to 30 are written. Positions 31 to 63 stay false but are still part
            // of the array converted below, so the output size follows the 64-bit length and not
            // the number of flags used.
            var flags = new BitArray(64, false);
            flags.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);
            //Activation_Mode 3 bits
            BitArray iTC_act = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
            // A BitArray built from an int puts the value's least significant bit at index 0, so
            // index 2 is the highest of the three bits and is written first. For example,
            // Activation_Mode 5 (binary 101) sets positions 1 and 3 and clears 2. Bits above index
            // 2 are ignored, so values over 7 lose their high part.
            flags.Set(1, iTC_act[2]); //Pit_Enabled
            flags.Set(2, iTC_act[1]); //Map_Enabled
            flags.Set(3, iTC_act[0]); //Input_Enabled
            flags.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv); //Activation_Input_Inv
            flags.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            flags.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            flags.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);
            //Initialize Mode 2 bits
            BitArray iInitMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
            // The two-bit field uses the same high-bit-first order: Initialization_Mode 2 (binary
            // 10) sets position 8 and clears 9.
            flags.Set(8, iInitMode[1]);
            flags.Set(9, iInitMode[0]);
            //Selection_Mode 3 bits
            BitArray iSelectionMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
            // For example, Selection_Mode 6 (binary 110) sets positions 10 and 11 and clears 12.
            flags.Set(10, iSelectionMode[2]); //Pit_Mode
            flags.Set(11, iSelectionMode[1]); //Map_Mode
            flags.Set(12, iSelectionMode[0]); //Direct_Mode
            flags.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
            flags.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
            flags.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
            flags.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
            flags.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
            flags.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
            flags.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
            flags.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);
            //3bits
            BitArray iAtuacao_Modo = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode) });
            // Only the lowest three bits of Control_Mode reach positions 21 to 23, highest bit
            // first.
            flags.Set(21, iAtuacao_Modo[2]); //Atuacao_Retard_Linear_Mode
            flags.Set(22, iAtuacao_Modo[1]); //Atuacao_Retard_Poly_Mode
            flags.Set(23, iAtuacao_Modo[0]); //Atuacao_Retard_Poly_Min_Mode
            flags.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard); //Actuator_Retard
            flags.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT); //Actuator_Cut
            flags.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC); //Actuator_ETC
            flags.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);//Output_Inv
            //Boost_Ctrol 2 Bits
            flags.Set(28, Ajuste.Config.TractionCtrlFlags.BoostController1_EN); //Boost_Ctrol1_Enabled
            flags.Set(29, Ajuste.Config.TractionCtrlFlags.BoostController2_EN);  //Boost_Ctrol2_Enabled
            flags.Set(30, Ajuste.Config.TractionCtrlFlags.eGate_EN); //eGate_Enabled


            // The bytes returned by BitMisc are appended unchanged, so this buffer holds nothing
            // but the converted flags.
            byte[] out_buf = FTManager_Bll.Util.BitMisc.FromReverseBitArray(flags);
            _buf.Add( out_buf);

            return _buf;
        }

        /// <summary>
        /// Packs one generic output into 16 bits. ActivationMode, InputSource and OutputMode each
        /// take three bits, highest bit first, and the inverted flags sit at 7 and 11. Positions 12
        /// to 15 stay false.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(GenericOutputFlagsType genericOutput)
        {
            var _buf = new ByteArray();
            var flags = new BitArray(16, false);
            flags.Set(0, genericOutput.Enabled);
            BitArray ActivationMode = new BitArray(new int[] { System.Convert.ToInt16(genericOutput.ActivationMode) });
            flags.Set(1, ActivationMode[2]); 
            flags.Set(2, ActivationMode[1]);
            flags.Set(3, ActivationMode[0]);
            // For example, InputSource 3 (binary 011) clears position 4 and sets 5 and 6. Values
            // over 7 lose their high bits.
            BitArray InputSource = new BitArray(new int[] { System.Convert.ToInt16(genericOutput.InputSource) });
            flags.Set(4, InputSource[2]);
            flags.Set(5, InputSource[1]);
            flags.Set(6, InputSource[0]); 

            flags.Set(7, genericOutput.InputInverted);

            BitArray outputMode = new BitArray(new int[] { System.Convert.ToInt16(genericOutput.OutputMode) });
            flags.Set(8, outputMode[2]); 
            flags.Set(9, outputMode[1]);
            flags.Set(10, outputMode[0]); 

            flags.Set(11, genericOutput.OutputInverted);

            byte[] out_buf = FTManager_Bll.Util.BitMisc.FromReverseBitArray(flags);
            _buf.Add(out_buf);

            return _buf;
        }


        /// <summary>
        /// The block is the stage's flags buffer followed by ten 16-bit values in this fixed order.
        /// Reordering these calls changes where every value lands.
        /// </summary>
        private ByteArray MechFuelStage_GetBuffer(MechFuelStage mechFuelStage)
        {
            var _buf = new ByteArray();           
            _buf.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));
            // The RPM limits are written unscaled. Convert.ToInt16 rounds a fractional RPM and
            // throws OverflowException above 32767 or below -32768.
            _buf.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
            _buf.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));
            // Dividing by 0.01 stores hundredths, so Ign_On 12.5 becomes 1250. Convert.ToInt16
            // rounds to nearest (ties to even) instead of truncating, so a quotient such as
            // 1249.9999999 from floating-point division still gives 1250. Values beyond ±327.67
            // throw OverflowException.
            _buf.Add(Convert.ToInt16((mechFuelStage.Ign_On / 0.01 )));
            _buf.Add(Convert.ToInt16((mechFuelStage.Ign_Off / 0.01 )));
            _buf.Add(Convert.ToInt16((mechFuelStage.T1_On / 0.01 )));
            _buf.Add(Convert.ToInt16((mechFuelStage.T1_Off / 0.01 )));           
            _buf.Add(Convert.ToInt16((mechFuelStage.T2_On / 0.01 )));
            _buf.Add(Convert.ToInt16((mechFuelStage.T2_Off / 0.01 )));
            _buf.Add(Convert.ToInt16((mechFuelStage.T3_On / 0.01 )));
            _buf.Add(Convert.ToInt16((mechFuelStage.T3_Off / 0.01 )));                        
            return _buf;
        }

        /// <summary>
        /// Only positions 0 to 2 carry data. Positions 3 to 15 stay false but still take up the
        /// 16-bit field.
        /// </summary>
        private ByteArray MechFuelStageFlags_GetBuffer(MechFuelStageFlagsType mechFuelStageFlags)
        {
            var flags = new BitArray(16, false);
            // 0 - Enabled 
            // 1 - Output_Inv
            // 2 - Transbrake_On
            flags.Set(0, mechFuelStageFlags.Enabled);
            flags.Set(1, mechFuelStageFlags.Output_Inv);
            flags.Set(2, mechFuelStageFlags.Transbrake_On);
                        
            byte[] out_buf = BitMisc.FromReverseBitArray(flags);
            ByteArray _buf = new ByteArray();
            _buf.Add(out_buf);
            
            return _buf;
        }

        /// <summary>
        /// The VVTI block is the flags buffer, then Output_Freq unscaled, three duty values in
        /// tenths and three PID gains in thousandths.
        /// </summary>
        private ByteArray VVTI_GetBuffer(VVTISettings vvti)
        {
            var _buf = new ByteArray();
            _buf.Add(VVTIFlags_GetBuffer(vvti.VVTIFlags));                        
            _buf.Add(Convert.ToInt16(vvti.Output_Freq));
            // For example, Duty_Min 45.5 becomes 455. Magnitudes above 3276.7 throw
            // OverflowException.
            _buf.Add(Convert.ToInt16((vvti.Duty_Min / 0.1 )));
            _buf.Add(Convert.ToInt16((vvti.Duty_Max / 0.1 )));
            _buf.Add(Convert.ToInt16((vvti.Duty_Base / 0.1 )));
            // The gains are scaled by 1000, so P_Gain 1.25 becomes 1250. Magnitudes above 32.767
            // throw OverflowException, which is the tightest range in this method.
            _buf.Add(Convert.ToInt16((vvti.P_Gain / 0.001 )));
            _buf.Add(Convert.ToInt16((vvti.I_Gain / 0.001 )));
            _buf.Add(Convert.ToInt16((vvti.D_Gain / 0.001 )));
            return _buf;           
        }

        private ByteArray VVTIFlags_GetBuffer(VVTIFlagsType vVTIFlags)
        {
            var flags = new BitArray(16, false);
            // 0 - Enabled 
            // 1 and 2 - Sensor_Type
            // 3 - Output_Inv
            // 4 - Actuator_Mode
            flags.Set(0, vVTIFlags.Enabled);
            // Sensor_Type is a two-bit field. GetBit index 1 goes to position 1 and index 0 to
            // position 2, the same high-first order as the other packed fields. Only index 0 of
            // Actuator_Mode is written, at position 4.
            flags.Set(1, FTManager_Bll.Util.BitMisc.GetBit(vVTIFlags.Sensor_Type, 1));
            flags.Set(2, FTManager_Bll.Util.BitMisc.GetBit(vVTIFlags.Sensor_Type, 0));
            flags.Set(3, vVTIFlags.Output_Inv);
            flags.Set(4, FTManager_Bll.Util.BitMisc.GetBit(vVTIFlags.Actuator_Mode, 0));

            byte[] out_buf = FTManager_Bll.Util.BitMisc.FromReverseBitArray(flags);             
            ByteArray _buf = new ByteArray();
            _buf.Add(out_buf);
            
            return _buf;
        }

        

        /// <summary>
        /// Preenche a tabela de dentes de sincronismo da roda fônica
        /// </summary>
        /// <param name="table">CamSync_Table</param>
        /// <returns>Vetor de inteiros</returns>
        private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
        {
            var _buf = new ByteArray();
            CamSyncSetupItem item = null; 
            // Entries are written in whatever order the table's key enumeration yields them. This
            // code does not sort them.
            foreach (int key in table.Table.Keys)
            {                
                item = table.Table[key];
                // Teeth positions are stored in tenths as unsigned 16-bit values, so TeethStart
                // 12.5 becomes 125. A negative value or one above 6553.5 throws OverflowException.
                _buf.Add(Convert.ToUInt16(item.TeethStart * 10d));
                _buf.Add(Convert.ToUInt16(item.TeethEnd * 10d));               
            }

            // When the table holds fewer entries than the capacity, this loop pads it with
            // start/end pairs from freshly constructed items so the block always fills the
            // capacity. For example, 3 entries leave capacity minus 3 padding pairs. If Count
            // exceeds the capacity, the loop does not run and every entry is written without
            // padding. Padding values are taken from the new item as they are, without the ×10
            // scaling.
            for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count; i++)
            {
                item = new CamSyncSetupItem();
                _buf.Add(Convert.ToUInt16(item.TeethStart));
                _buf.Add(Convert.ToUInt16(item.TeethEnd));
            }

            return _buf;
        }

        /// <summary>
        /// The order is flags, position, window, tolerance and then the teeth table, so any change
        /// in the table's length only moves bytes at the end of this block.
        /// </summary>
        private ByteArray CamSensor_GetBuffer(CamSensorSettings camSensor)
        {
            var _buf = new ByteArray();
            _buf.Add(CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));
            // Position is stored in tenths, so 90.5 becomes 905. Sensor_Window on the next line is
            // written unscaled.
            _buf.Add(Convert.ToInt16(camSensor.Sensor_Position / 0.1)); //Ajuste no Excell "_EF"
            _buf.Add(Convert.ToInt16(camSensor.Sensor_Window)); //Ajuste no Excell "Camsensor_Flags"
            _buf.Add(Convert.ToInt16(camSensor.Teeth_Tolerance / 0.1)); //Ajuste no Excell "_F0"
                    
            _buf.Add(CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));
            return _buf;
        }

        /// <summary>
        /// Position 0 is set only when the border equals Descida; any other value clears it.
        /// </summary>
        private ByteArray CamSensorFlags_GetBuffer(CamSensorFlagsType camSensorFlags)
        {
            var flags = new BitArray(16, false);
            // 0 - dece_Border
            // 1 to 2 - Sensor_Mode
            // 3 to 4 - Decoder_Border
            flags.Set(0, camSensorFlags.CamSensor_Border == CamSensorFlagsType.CamSensorBorderEnum.Descida);
            // CamSensor_Mode and CamSensor_DecoderBorder each take two bits, with GetBit index 1
            // written before index 0.
            flags.Set(1, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 1));
            flags.Set(2, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 0));
            flags.Set(3, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 1));
            flags.Set(4, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 0));
            byte[] out_buf = BitMisc.FromReverseBitArray(flags);
            ByteArray _buf = new ByteArray();
            _buf.Add(out_buf);

            return _buf;
        }



        /// <summary>
        /// Packs the e-gate flags from the shared Ajuste.Config into 32 bits. Positions 0 to 28 are
        /// used and positions 29 to 31 stay false.
        /// </summary>
        private ByteArray EGateCtrlFlags_GetBuffer()
        {
            var _buf = new ByteArray();
            var flags = new BitArray(32, false);
            flags.Set(0, Ajuste.Config.EGateCtrl_Flags.Enabled);

            //Mode 4 bits
            BitArray iMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.Mode) });            
            // Mode is four bits, highest first. For example, Mode 9 (binary 1001) sets positions 1
            // and 4 and clears 2 and 3. Values above 15 lose their high bits.
            flags.Set(1, iMode[3]); 
            flags.Set(2, iMode[2]); 
            flags.Set(3, iMode[1]);
            flags.Set(4, iMode[0]);


            //OperationType 4 bits
            BitArray iEGATE_OperationType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.OperationType) });
            // OperationType uses the same four-bit, high-first layout at positions 5 to 8.
            flags.Set(5, iEGATE_OperationType[3]); //EGATE_OperationType1    
            flags.Set(6, iEGATE_OperationType[2]); //EGATE_OperationType2    
            flags.Set(7, iEGATE_OperationType[1]); //EGATE_OperationType3
            flags.Set(8, iEGATE_OperationType[0]); //EGATE_OperationType4            

            //Boost_Plus 2 bits
            flags.Set(9, Ajuste.Config.EGateCtrl_Flags.BoostPlus_En);
            flags.Set(10, Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V);


            //ControlReaction 6 bits
            BitArray iReaction = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.ControlReaction) });
            // For example, ControlReaction 37 (binary 100101) sets positions 11, 14 and 16 and
            // clears 12, 13 and 15. Values above 63 are cut to their lowest six bits.
            flags.Set(11, iReaction[5]); 
            flags.Set(12, iReaction[4]); 
            flags.Set(13, iReaction[3]); 
            flags.Set(14, iReaction[2]); 
            flags.Set(15, iReaction[1]); 
            flags.Set(16, iReaction[0]); 

            flags.Set(17, Ajuste.Config.EGateCtrl_Flags.ALS_En);

            flags.Set(18, Ajuste.Config.EGateCtrl_Flags.OffSet_En);
            
            flags.Set(19, Ajuste.Config.EGateCtrl_Flags.IdlePos_En);

            BitArray iIdlePos_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode) });
            // For example, IdlePos_Mode 1 (binary 01) clears position 20 and sets 21.
            flags.Set(20, iIdlePos_Mode[1]); 
            flags.Set(21, iIdlePos_Mode[0]); 

            flags.Set(22, Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl);

            flags.Set(23, Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated);
            flags.Set(24, Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated);

            flags.Set(25, Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En);

            flags.Set(26, Ajuste.Config.EGateCtrl_Flags.CorrectionByTPS_En);
            flags.Set(27, Ajuste.Config.EGateCtrl_Flags.PosProtect_Off);
            //load e-gate close 
            flags.Set(28, Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En);
            
            // This uses the same BitMisc conversion as the other flag writers, so all the packed
            // fields share one bit-to-byte mapping.
            byte[] out_buf = FTManager_Bll.Util.BitMisc.FromReverseBitArray(flags);
            _buf.Add(out_buf);

            return _buf;

        }

        #endregion //Private Methods
    

    }
}
