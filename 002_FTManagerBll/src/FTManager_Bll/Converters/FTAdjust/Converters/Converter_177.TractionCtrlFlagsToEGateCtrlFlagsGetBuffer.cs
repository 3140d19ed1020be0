/*
 * Builds the binary payloads for several adjustment blocks: traction control flags, generic
 * outputs, mechanical fuel stages, VVTI, the cam sensor with its teeth table, and E-Gate control
 * flags. Each flags method packs booleans and small enum fields into a fixed-size BitArray and
 * passes it to BitMisc.FromReverseBitArray to get the bytes. Multi-bit fields are written most
 * significant bit first. Settings methods append their flags buffer first and then the numeric
 * fields, each divided by its resolution to give an integer, so the order of the Add calls is the
 * record layout. The traction and E-Gate methods read the shared Ajuste.Config, and the others
 * take their settings as arguments.
 */
using System;
using System.Collections;

using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_177 : IConverter
    {


        #region [ Traction Control ]

        /// <summary>
        ///   Get the traction control flags into a byte array.
        /// </summary>
        /// <returns>Bytes array</returns>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            var byteArray = new ByteArray();
            // 64 bits give the traction record an eight-byte flag field; indices 0 to 32 are
            // assigned below and the rest stay false.
            var bits = new BitArray(64, false);

            bits.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled);
            // A BitArray built from an int array exposes that int's bits, with index 0 as the
            // least significant bit. Convert.ToInt16 turns the enum into its number and throws
            // OverflowException above 32767. For example, Activation_Mode 5 (binary 101) gives
            // mode[2]=1, mode[1]=0 and mode[0]=1, which are written to bits 1, 2 and 3 in that
            // order.
            var mode = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode)});
            bits.Set(1, mode[2]);
            bits.Set(2, mode[1]);
            bits.Set(3, mode[0]);
            bits.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
            bits.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
            bits.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
            bits.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);
            // This two-bit field goes in bits 8 and 9, high bit first, so value 2 writes true and
            // then false. Bits above index 1 are dropped, so values of 4 or more lose their upper
            // bits.
            var initializationMode = new BitArray(new int[]
                {Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode)});
            bits.Set(8, initializationMode[1]);
            bits.Set(9, initializationMode[0]);
            // This three-bit field goes in bits 10 to 12, in the same high-to-low order as the
            // activation mode.
            var selectionMode = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode)});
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
            // Control mode takes bits 21 to 23 in the same order, so value 3 writes false, true,
            // true.
            var controlMode = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode)});
            bits.Set(21, controlMode[2]);
            bits.Set(22, controlMode[1]);
            bits.Set(23, controlMode[0]);
            // Actuators are separate booleans: retard, cut and ETC are in bits 24 to 26 and torque
            // is in bit 32, so several can be set at once.
            bits.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
            bits.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
            bits.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
            bits.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv);
            bits.Set(28, Ajuste.Config.TractionCtrlFlags.BoostController1_EN);
            bits.Set(29, Ajuste.Config.TractionCtrlFlags.BoostController2_EN);
            bits.Set(30, Ajuste.Config.TractionCtrlFlags.eGate_EN);
            bits.Set(31, Ajuste.Config.TractionCtrlFlags.RPM_Ref);
            bits.Set(32, Ajuste.Config.TractionCtrlFlags.Actuator_Torque);
            // The indices above are positions in the BitArray handed to FromReverseBitArray, which
            // decides the final bit and byte order.
            var bytes = BitMisc.FromReverseBitArray(bits);
            byteArray.Add(bytes);
            return byteArray;
        }

        #endregion

        #region [ Generic Output ]
        /// <summary>
        /// Packs one generic output into a 16-bit flag field. Enable is in bit 0, followed by the
        /// activation mode, input source and output mode as three-bit fields, high bit first. The
        /// input and output fields are each followed by their inversion flag. Bits 12 to 15 are
        /// never set. For example, InputSource 6 (110) writes true, true, false to bits 4 to 6.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(GenericOutputFlagsType genericOutput)
        {
            var byteArray = new ByteArray();
            var bits = new BitArray(16, false);

            bits.Set(0, genericOutput.Enabled);
            var mode = new BitArray(new int[] {Convert.ToInt16(genericOutput.ActivationMode)});
            bits.Set(1, mode[2]);
            bits.Set(2, mode[1]);
            bits.Set(3, mode[0]);
            var inputSource = new BitArray(new int[] {Convert.ToInt16(genericOutput.InputSource)});
            bits.Set(4, inputSource[2]);
            bits.Set(5, inputSource[1]);
            bits.Set(6, inputSource[0]);
            bits.Set(7, genericOutput.InputInverted);
            var outputMode = new BitArray(new int[] {Convert.ToInt16(genericOutput.OutputMode)});
            bits.Set(8, outputMode[2]);
            bits.Set(9, outputMode[1]);
            bits.Set(10, outputMode[0]);
            bits.Set(11, genericOutput.OutputInverted);
            var bytes = BitMisc.FromReverseBitArray(bits);
            byteArray.Add(bytes);
            return byteArray;
        }
        #endregion

        #region [ MechFuel ]
        /// <summary>
        ///   Get the mecFuel stage into a byte array
        /// </summary>
        /// <param name = "mechFuelStage">MechFuel Stage</param>
        /// <returns>Byte Array</returns>
        private ByteArray MechFuelStage_GetBuffer(MechFuelStage mechFuelStage)
        {
            var byteArray = new ByteArray();

            // The flags buffer comes first, followed by ten 16-bit values in the order of these
            // Add calls.
            byteArray.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));
            // RPM limits are stored unscaled. Convert.ToInt16 rounds a fractional value to the
            // nearest integer, with halves going to even, and throws OverflowException above
            // 32767.
            byteArray.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
            byteArray.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));
            // Times are sent in hundredths. Ign_On 12.5 gives 12.5 / 0.01, which can come out a
            // hair under 1250 in floating point; Convert rounds it to 1250 rather than truncating
            // it to 1249. Values above 327.67 overflow Int16 and throw.
            byteArray.Add(Convert.ToInt16(mechFuelStage.Ign_On / 0.01));
            byteArray.Add(Convert.ToInt16(mechFuelStage.Ign_Off / 0.01));
            byteArray.Add(Convert.ToInt16(mechFuelStage.T1_On / 0.01));
            byteArray.Add(Convert.ToInt16(mechFuelStage.T1_Off / 0.01));
            byteArray.Add(Convert.ToInt16(mechFuelStage.T2_On / 0.01));
            byteArray.Add(Convert.ToInt16(mechFuelStage.T2_Off / 0.01));
            byteArray.Add(Convert.ToInt16(mechFuelStage.T3_On / 0.01));
            byteArray.Add(Convert.ToInt16(mechFuelStage.T3_Off / 0.01));

            return byteArray;
        }

        /// <summary>
        /// Three booleans go in bits 0 to 2 of a 16-bit field, and bits 3 to 15 stay false.
        /// </summary>
        private ByteArray MechFuelStageFlags_GetBuffer(MechFuelStageFlagsType mechFuelStageFlags)
        {
            var bits = new BitArray(16, false);
            bits.Set(0, mechFuelStageFlags.Enabled);
            bits.Set(1, mechFuelStageFlags.Output_Inv);
            bits.Set(2, mechFuelStageFlags.Transbrake_On);

            var bytes = BitMisc.FromReverseBitArray(bits);

            var bytesValue = new ByteArray();
            bytesValue.Add(bytes);

            return bytesValue;
        }

        #endregion

        #region [ VVTI ]
        /// <summary>
        ///   Get the VVTI setttings into a byte array
        /// </summary>
        /// <param name = "vvti">VVTI Settings</param>
        /// <returns>Byte Array</returns>
        private ByteArray VVTI_GetBuffer(VVTISettings vvti)
        {
            var byteArray = new ByteArray();

            byteArray.Add(VVTIFlags_GetBuffer(vvti.VVTIFlags));
            // The output frequency is sent unscaled and rounded to the nearest integer.
            byteArray.Add(Convert.ToInt16(vvti.Output_Freq));
            // Duty values are sent in tenths, so Duty_Min 35.5 becomes 355.
            byteArray.Add(Convert.ToInt16(vvti.Duty_Min / 0.1));
            byteArray.Add(Convert.ToInt16(vvti.Duty_Max / 0.1));
            byteArray.Add(Convert.ToInt16(vvti.Duty_Base / 0.1));
            // Gains are sent in thousandths, so P_Gain 1.234 becomes 1234. A gain above 32.767
            // exceeds Int16, and Convert then throws OverflowException, which aborts the whole
            // buffer.
            byteArray.Add(Convert.ToInt16(vvti.P_Gain / 0.001));
            byteArray.Add(Convert.ToInt16(vvti.I_Gain / 0.001));
            byteArray.Add(Convert.ToInt16(vvti.D_Gain / 0.001));

            return byteArray;
        }

        /// <summary>
        /// Sensor_Type is a two-bit field read through BitMisc.GetBit, with index 1 going into bit
        /// 1 and index 0 into bit 2, the same high-to-low order used for the BitArray fields.
        /// Actuator_Mode contributes only index 0, in bit 4.
        /// </summary>
        private ByteArray VVTIFlags_GetBuffer(VVTIFlagsType vVTIFlags)
        {
            var bits = new BitArray(16, false);
            bits.Set(0, vVTIFlags.Enabled); // Habilitado
            bits.Set(1, BitMisc.GetBit(vVTIFlags.Sensor_Type, 1)); // Tipo de medicao
            bits.Set(2, BitMisc.GetBit(vVTIFlags.Sensor_Type, 0)); // Tipo de medicao
            bits.Set(3, vVTIFlags.Output_Inv); // Saida invertida
            bits.Set(4, BitMisc.GetBit(vVTIFlags.Actuator_Mode, 0)); // Tipo de atuador

            var bytes = BitMisc.FromReverseBitArray(bits);

            var bytesValue = new ByteArray();
            bytesValue.Add(bytes);

            return bytesValue;
        }
        #endregion

        #region [ CamSync ]
        /// <summary>
        /// Writes the teeth table as a fixed-length list of start and end pairs. Real entries come
        /// first, in the order table.Table.Keys yields them, followed by padding pairs up to
        /// CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY.
        /// </summary>
        private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
        {
            var byteArray = new ByteArray();

            //Preenche com qtd. dente passados na tabela
            CamSyncSetupItem item = null;
            foreach (int key in table.Table.Keys)
            {
                item = table.Table[key];
                // Teeth positions are stored in tenths as unsigned 16-bit values, so TeethStart
                // 3.5 becomes 35. Negative values or values above about 6553.5 make
                // Convert.ToUInt16 throw.
                byteArray.Add(Convert.ToUInt16(item.TeethStart * 10.0)); //Dente Inicial (10x maior)
                byteArray.Add(Convert.ToUInt16(item.TeethEnd * 10.0)); //Dente Final (10x maior)
            }

            //Preenche o resto com 0
            for (var i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count; i++)
            {
                // The padding loop runs capacity minus used entries times; with 3 of 8 slots used
                // it adds 5 pairs. If Count exceeds the capacity, the condition fails at once and
                // nothing is padded. Padding pairs come from a fresh CamSyncSetupItem and are
                // written without the tenfold scaling.
                item = new CamSyncSetupItem();
                byteArray.Add(Convert.ToUInt16(item.TeethStart));
                byteArray.Add(Convert.ToUInt16(item.TeethEnd));
            }
            
            return byteArray;
        }

        /// <summary>
        /// The cam sensor record holds the flags, then position and tolerance in tenths and the
        /// window unscaled, then the padded teeth table. Its length therefore depends on the table
        /// capacity, not on how many entries are filled.
        /// </summary>
        private ByteArray CamSensor_GetBuffer(CamSensorSettings camSensor) {
            var byteArray = new ByteArray();

            byteArray.Add(CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));
            // Position is in tenths, so Sensor_Position 12.3 becomes 123 after rounding.
            byteArray.Add(Convert.ToInt16(camSensor.Sensor_Position / 0.1));
            byteArray.Add(Convert.ToInt16(camSensor.Sensor_Window));
            byteArray.Add(Convert.ToInt16(camSensor.Teeth_Tolerance / 0.1));
            byteArray.Add(CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));

            return byteArray;
        }
        
        /// <summary>
        /// Bit 0 is true only when the border equals Descida, and any other border gives false.
        /// Mode and decoder border are two-bit fields read through BitMisc.GetBit, index 1 before
        /// index 0, placed in bits 1–2 and 3–4.
        /// </summary>
        private ByteArray CamSensorFlags_GetBuffer(CamSensorFlagsType camSensorFlags) {
            var bits = new BitArray(16, false);
                        
            bits.Set(0, camSensorFlags.CamSensor_Border == CamSensorFlagsType.CamSensorBorderEnum.Descida); // Borda do sensor
            bits.Set(1, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 1)); // Tipo do sensor
            bits.Set(2, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 0)); // Tipo do sensor
            bits.Set(3, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 1)); //Borda em que o decoder opera
            bits.Set(4, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 0)); // Borda em que o decoder opera

            var bytes = BitMisc.FromReverseBitArray(bits);

            var bytesValue = new ByteArray();
            bytesValue.Add(bytes);

            return bytesValue;
        }
        #endregion
        
        #region [ E-Gate Control ]
        /// <summary>
        ///   Get the E-Gate control flags into a byte array
        /// </summary>
        /// <returns>Byte Array</returns>
        private ByteArray EGateCtrlFlags_GetBuffer()
        {
            var byteArray = new ByteArray();

            // This record uses 32 bits; indices 0 to 28 are assigned and 29 to 31 stay false.
            var bits = new BitArray(32, false);

            bits.Set(0, Ajuste.Config.EGateCtrl_Flags.Enabled); //Habilitado
            // Mode is a four-bit field in bits 1 to 4, most significant bit first. Mode 9 (1001)
            // writes true, false, false, true. Bits above index 3 are dropped.
            var mode = new BitArray(new int[]{Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.Mode)}); //Modo de operação
            bits.Set(1, mode[3]); // Modo de operação
            bits.Set(2, mode[2]); //Modo de operação
            bits.Set(3, mode[1]); //Modo de operação
            bits.Set(4, mode[0]); //Modo de operação
            // Operation type uses the same four-bit, high-first layout in bits 5 to 8.
            var operationType = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.OperationType)}); //Tipo de operação
            bits.Set(5, operationType[3]); //Tipo de operação
            bits.Set(6, operationType[2]); //Tipo de operação
            bits.Set(7, operationType[1]); //Tipo de operação
            bits.Set(8, operationType[0]); //Tipo de operação
            bits.Set(9, Ajuste.Config.EGateCtrl_Flags.BoostPlus_En); //Boost Plus ativado
            bits.Set(10, Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V); //Boost Plus - Boost+ no 12v            
            // Control reaction is the widest field, six bits in positions 11 to 16. Value 37
            // (100101) writes true, false, false, true, false, true. Values of 64 or more lose
            // their upper bits.
            var typeReaction = new BitArray(new int[]{Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.ControlReaction)}); // Reação
            bits.Set(11, typeReaction[5]); // Tipo de reação
            bits.Set(12, typeReaction[4]); //Tipo de reação
            bits.Set(13, typeReaction[3]); // Tipo de reação
            bits.Set(14, typeReaction[2]); // Tipo de reação
            bits.Set(15, typeReaction[1]); // Tipo de reação
            bits.Set(16, typeReaction[0]); // Tipo de reação
            bits.Set(17, Ajuste.Config.EGateCtrl_Flags.ALS_En); // Limitacao de pressao por magnitude dos ultimos engates no 12V
            bits.Set(18, Ajuste.Config.EGateCtrl_Flags.OffSet_En); //Habilita o Off-Set da parte integral do PID com base no Waste-Gate
            bits.Set(19, Ajuste.Config.EGateCtrl_Flags.IdlePos_En); // Controle de posicao do Motor na Marcha-Lenta
            // Idle position mode keeps two bits, 20 and 21, high bit first. It is written whether
            // or not IdlePos_En in bit 19 is set.
            var idleModeType = new BitArray(new int[]{Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode)}); //Controle de posicao do E-GATE na Marcha-Lenta
            bits.Set(20, idleModeType[1]); // Controle de posicao do E-GATE na Marcha-Lenta
            bits.Set(21, idleModeType[0]); // Controle de posicao do E-GATE na Marcha-Lenta
            bits.Set(22, Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl); //Calibraçãoo sem app
            bits.Set(23, Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated); //EGatecontrol 1-Calibrado
            bits.Set(24, Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated); //EGatecontrol 2-Calibrado
            bits.Set(25, Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En); // Integral WindUp habilitado
            bits.Set(26, Ajuste.Config.EGateCtrl_Flags.CorrectionByTPS_En); // Correcao do corte do Boost pelo TPS
            bits.Set(27, Ajuste.Config.EGateCtrl_Flags.PosProtect_Off); // Desliga o PosProtect do Eg-Gate2
            bits.Set(28, Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En); // E-Gate fechado durante o pre-load


            // Converted through BitMisc.FromReverseBitArray like every other flag block in this
            // class.
            var bytes = BitMisc.FromReverseBitArray(bits);

            byteArray.Add(bytes);

            return byteArray;
        }

        #endregion

    }
}
