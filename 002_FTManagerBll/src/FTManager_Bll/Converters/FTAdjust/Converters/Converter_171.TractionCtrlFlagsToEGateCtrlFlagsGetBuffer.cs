using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.MechFuel;
using FTManager_Bll.FTAdjust.Configuration.VVTI;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Text;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_171 : IConverter
    {
        /// <summary>
        /// Packs the traction control flags into a 64-bit field. Only bits 0 to 27 are assigned;
        /// the rest stay zero and still take space in the buffer, so the buffer length stays fixed.
        /// </summary>
        private ByteArray TractionCtrlFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();
            BitArray baFlagsB1 = new BitArray(64);
            baFlagsB1.Set(0, Ajuste.Config.TractionCtrlFlags.Enabled); // Habilitação
            // Multi-bit enum fields are written most significant bit first: the value is split
            // with BitArray (index 0 is the LSB) and its bits are copied in reverse order. An
            // Activation_Mode of 5 (binary 101) gives bit1=1, bit2=0, bit3=1. Only the low three
            // bits are packed, so values above 7 lose their upper bits.
            BitArray baTC_Act_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
            baFlagsB1.Set(1, baTC_Act_Mode[2]); // TC Activation Mode b2 (MSB)
            baFlagsB1.Set(2, baTC_Act_Mode[1]); // TC Activation Mode b1 
            baFlagsB1.Set(3, baTC_Act_Mode[0]); // TC Activation Mode b0
            baFlagsB1.Set(4, Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv); // Activation Input Inv
            baFlagsB1.Set(5, Ajuste.Config.TractionCtrlFlags.MaxSpeed_En); // Max Speed Enabled
            baFlagsB1.Set(6, Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En); // Gear Change Lock Enabled
            baFlagsB1.Set(7, Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En); // Valid Launch Lock Enabled
            BitArray baTC_Ini_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
            baFlagsB1.Set(8, baTC_Ini_Mode[1]); // TC Initialization Mode b1 (MSB)
            baFlagsB1.Set(9, baTC_Ini_Mode[0]); // TC Initialization Mode b0
            BitArray baTC_Sel_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
            baFlagsB1.Set(10, baTC_Sel_Mode[2]); // TC Selection Mode b2 (MSB)
            baFlagsB1.Set(11, baTC_Sel_Mode[1]); // TC Selection Mode b1 
            baFlagsB1.Set(12, baTC_Sel_Mode[0]); // TC Selection Mode b0
            baFlagsB1.Set(13, Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv); // TC Table1 Input Inverted
            baFlagsB1.Set(14, Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv); // TC Table2 Input Inverted
            baFlagsB1.Set(15, Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv); // TC Table3 Input Inverted
            baFlagsB1.Set(16, Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv); // TC Table4 Input Inverted
            baFlagsB1.Set(17, Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv); // TC Table5 Input Inverted
            baFlagsB1.Set(18, Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv); // TC Table6 Input Inverted
            baFlagsB1.Set(19, Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv); // TC TableUp Input Inverted
            baFlagsB1.Set(20, Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv); // TC TableDown Input Inverted
            BitArray baTC_Mode = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode)});
            baFlagsB1.Set(21, baTC_Mode[2]); // TC Control Mode b2 (MSB)
            baFlagsB1.Set(22, baTC_Mode[1]); // TC Control Mode b1 
            baFlagsB1.Set(23, baTC_Mode[0]); // TC Control Mode b0
            baFlagsB1.Set(24, Ajuste.Config.TractionCtrlFlags.Actuator_Retard); // TC Actuator Retard
            baFlagsB1.Set(25, Ajuste.Config.TractionCtrlFlags.Actuator_CUT); // TC Actuator CUT
            baFlagsB1.Set(26, Ajuste.Config.TractionCtrlFlags.Actuator_ETC); // TC Actuator ETC
            baFlagsB1.Set(27, Ajuste.Config.TractionCtrlFlags.Output_Inv); // Output Inverted

            // The flag positions used above follow the order BitMisc.FromReverseBitArray expects,
            // so renumbering a flag moves it to a different bit of the uploaded word.
            byte[] FlagsB1 = BitMisc.FromReverseBitArray(baFlagsB1);
            b.Add(FlagsB1);

            return b;
        }
        /// <summary>
        /// Builds a 16-bit flag word for one generic output. Bits 12 to 15 are unused and always
        /// zero.
        /// </summary>
        private ByteArray GenericOutput_GetBuffer(GenericOutputFlagsType genericOutput)
        {
            ByteArray b = new ByteArray();
            BitArray baFlagsB1 = new BitArray(16);
            baFlagsB1.Set(0, genericOutput.Enabled); // Habilitação
            // Convert.ToInt16 throws OverflowException if the enum value does not fit in a short;
            // only bits 0 to 2 of the value are kept.
            BitArray ActMode = new BitArray(new int[] { System.Convert.ToInt16(genericOutput.ActivationMode) });
            baFlagsB1.Set(1, ActMode[2]); // ActivationMode b2 (MSB)
            baFlagsB1.Set(2, ActMode[1]); // ActivationMode b1
            baFlagsB1.Set(3, ActMode[0]); // ActivationMode b0
            BitArray InputSource = new BitArray(new int[] { Convert.ToInt16(genericOutput.InputSource) });
            baFlagsB1.Set(4, InputSource[2]); // InputSource b2 (MSB)
            baFlagsB1.Set(5, InputSource[1]); // InputSource b1
            baFlagsB1.Set(6, InputSource[0]); // InputSource b0
            baFlagsB1.Set(7, genericOutput.InputInverted); // Input Inverted
            BitArray OutMode = new BitArray(new int[] { Convert.ToInt16(genericOutput.OutputMode) });
            baFlagsB1.Set(8, OutMode[2]); // OutputMode b2 (MSB)
            baFlagsB1.Set(9, OutMode[1]); // OutputMode b1
            baFlagsB1.Set(10, OutMode[0]); // OutputMode b0
            baFlagsB1.Set(11, genericOutput.OutputInverted); // Output Inverted

            byte[] FlagsB1 = BitMisc.FromReverseBitArray(baFlagsB1);
            b.Add(FlagsB1);

            return b;
        }
        /// <summary>
        /// Layout: the flag word, then ten 16-bit values in a fixed order. The device reads the
        /// fields by position, so the order of the Add calls is part of the format.
        /// </summary>
        private ByteArray MechFuelStage_GetBuffer(MechFuelStage mechFuelStage)
        {
            ByteArray b = new ByteArray();

            //Inclui os bits a seguir
            b.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));
            //Adiciona os valores lidos na tela a respectiva variavel de ajuste
            b.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
            b.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));
            // Ignition and stage times are stored in steps of 0.01. Convert.ToInt16 rounds to the
            // nearest integer with ties going to the even value, so 1.234 becomes 123. Values
            // above 327.67 throw OverflowException.
            b.Add(Convert.ToInt16(mechFuelStage.Ign_On / 0.01));
            b.Add(Convert.ToInt16(mechFuelStage.Ign_Off / 0.01));
            b.Add(Convert.ToInt16(mechFuelStage.T1_On / 0.01));
            b.Add(Convert.ToInt16(mechFuelStage.T1_Off / 0.01));
            b.Add(Convert.ToInt16(mechFuelStage.T2_On / 0.01));
            b.Add(Convert.ToInt16(mechFuelStage.T2_Off / 0.01));
            b.Add(Convert.ToInt16(mechFuelStage.T3_On / 0.01));
            b.Add(Convert.ToInt16(mechFuelStage.T3_Off / 0.01));

            return b;
        }
        private ByteArray MechFuelStageFlags_GetBuffer(MechFuelStageFlagsType mechFuelStageFlags)
        {
            BitArray FlagsB1 = new BitArray(16);

            FlagsB1.Set(0, mechFuelStageFlags.Enabled); //Habilitação
            FlagsB1.Set(1, mechFuelStageFlags.Output_Inv); //Output Inv 
            FlagsB1.Set(2, mechFuelStageFlags.Transbrake_On); //Transbrake On

            byte[] Flags1 = BitMisc.FromReverseBitArray(FlagsB1);

            ByteArray b = new ByteArray();

            b.Add(Flags1);

            return b;
        }
        /// <summary>
        /// Layout: the flag word, frequency, three duty values and three PID gains, each 16 bits
        /// wide.
        /// </summary>
        private ByteArray VVTI_GetBuffer(VVTISettings vvti)
        {
            ByteArray b = new ByteArray();

            b.Add(VVTIFlags_GetBuffer(vvti.VVTIFlags));

            b.Add(Convert.ToInt16(vvti.Output_Freq));
            // Duty values are stored in steps of 0.1, so 45.5 becomes 455.
            b.Add(Convert.ToInt16(vvti.Duty_Min / 0.1));
            b.Add(Convert.ToInt16(vvti.Duty_Max / 0.1));
            b.Add(Convert.ToInt16(vvti.Duty_Base / 0.1));
            // Gains are stored in steps of 0.001, so 1.25 becomes 1250. A gain above 32.767
            // overflows Int16 and throws.
            b.Add(Convert.ToInt16(vvti.P_Gain / 0.001));
            b.Add(Convert.ToInt16(vvti.I_Gain / 0.001));
            b.Add(Convert.ToInt16(vvti.D_Gain / 0.001));
            return b;
        }
        private ByteArray VVTIFlags_GetBuffer(VVTIFlagsType vVTIFlags)
        {
            BitArray FlagsB1 = new BitArray(16);

            FlagsB1.Set(0, vVTIFlags.Enabled); //Habilitação
            // Sensor_Type uses two bits, written MSB first. Only the least significant bit of
            // Actuator_Mode is packed below.
            FlagsB1.Set(1, BitMisc.GetBit(vVTIFlags.Sensor_Type, 1)); //Sensor Mode b1
            FlagsB1.Set(2, BitMisc.GetBit(vVTIFlags.Sensor_Type, 0)); //Sensor Mode b0
            FlagsB1.Set(3, vVTIFlags.Output_Inv); //Output Inv
            FlagsB1.Set(4, BitMisc.GetBit(vVTIFlags.Actuator_Mode, 0)); //Actuator Mode b0

            byte[] Flags1 = BitMisc.FromReverseBitArray(FlagsB1);

            ByteArray b = new ByteArray();

            b.Add(Flags1);
            return b;
        }
        /// <summary>
        /// Writes one pair of tooth positions per table entry in steps of 0.1, then pads with
        /// default items up to CAMSYNCSETUPTABLECAPACITY so the block always has the same length.
        /// The entries are written in the order the dictionary returns its keys.
        /// </summary>
        private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
        {
            ByteArray b = new ByteArray();

            CamSyncSetupItem csItem = null;
            foreach (int key in table.Table.Keys)
            {
                csItem = table.Table[key];

                // Convert.ToUInt16 throws OverflowException on negative results or results above
                // 65535, so a TeethStart of 6553.6 or more, or any negative value, fails. A value
                // of 12.3 becomes 123.
                b.Add(Convert.ToUInt16(csItem.TeethStart * 10));
                b.Add(Convert.ToUInt16(csItem.TeethEnd * 10));
            }

            // If the table holds more entries than the capacity, this loop does not run and the
            // block is longer than the fixed size.
            for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count; i++)
            {
                csItem = new CamSyncSetupItem();

                // Padding entries are written without the ×10 scaling applied to real entries.
                b.Add(Convert.ToUInt16(csItem.TeethStart));
                b.Add(Convert.ToUInt16(csItem.TeethEnd));
            }

            return b;
        }
        private ByteArray CamSensor_GetBuffer(CamSensorSettings camSensor)
        {
            ByteArray b = new ByteArray();

            b.Add(CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));

            // The sensor window is sent in whole units, while position and tolerance are sent in
            // tenths.
            b.Add(Convert.ToInt16(camSensor.Sensor_Position / 0.1)); // Sensor Position em unidades de 0.1
            b.Add(Convert.ToInt16(camSensor.Sensor_Window)); // Sensor window em unidades de 1 grau
            b.Add(Convert.ToInt16(camSensor.Teeth_Tolerance / 0.1)); // Sensor Teeth Tolerance em unidades de 0.1

            // The teeth table follows the three scalar fields inside the same buffer.
            b.Add(CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));
            return b;
        }
        private ByteArray CamSensorFlags_GetBuffer(CamSensorFlagsType camSensorFlags)
        {
            BitArray FlagsB1 = new BitArray(16);

            // Bit 0 is set only for the falling-edge setting; any other value leaves it cleared.
            FlagsB1.Set(0, camSensorFlags.CamSensor_Border == CamSensorFlagsType.CamSensorBorderEnum.Descida);  // Borda Descendente
            FlagsB1.Set(1, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 1)); // CamSensor Mode b1 
            FlagsB1.Set(2, BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 0)); // CamSensor Mode b0
            FlagsB1.Set(3, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 1)); // CamSensor Decoder Border b1
            FlagsB1.Set(4, BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 0)); // CamSensor Decoder Border b0

            byte[] Flags1 = BitMisc.FromReverseBitArray(FlagsB1);

            ByteArray b = new ByteArray();
            b.Add(Flags1);
            return b;
        }
        /// <summary>
        /// Packs the electronic wastegate flags into a 32-bit field. Bits 29 to 31 are unused and
        /// stay zero.
        /// </summary>
        private ByteArray EGateCtrlFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();
            BitArray baFlagsB1 = new BitArray(32);
            baFlagsB1.Set(0, Ajuste.Config.EGateCtrl_Flags.Enabled); // Habilitação

            // Mode and OperationType take four bits each and ControlReaction takes six, all
            // written MSB first. Higher bits of each value are dropped, so a ControlReaction of 70
            // is sent as 6.
            BitArray baMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.Mode) });
            baFlagsB1.Set(1, baMode[3]); // Mode b3 (MSB)
            baFlagsB1.Set(2, baMode[2]); // Mode b2
            baFlagsB1.Set(3, baMode[1]); // Mode b1
            baFlagsB1.Set(4, baMode[0]); // Mode b0

            BitArray baOperationType = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.OperationType) });
            baFlagsB1.Set(5, baOperationType[3]); // OperationType b3 (MSB)
            baFlagsB1.Set(6, baOperationType[2]); // OperationType b2
            baFlagsB1.Set(7, baOperationType[1]); // OperationType b1
            baFlagsB1.Set(8, baOperationType[0]); // OperationType b0

            baFlagsB1.Set(9, Ajuste.Config.EGateCtrl_Flags.BoostPlus_En); // BoostPlus_En
            baFlagsB1.Set(10, Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V); // BoostPlus ActBtn  = true, Boost btn 12V         = false, CommSwitch = GND
            BitArray baControlReaction = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.ControlReaction) });
            baFlagsB1.Set(11, baControlReaction[5]); // ControlReaction b5
            baFlagsB1.Set(12, baControlReaction[4]); // ControlReaction b4
            baFlagsB1.Set(13, baControlReaction[3]); // ControlReaction b3
            baFlagsB1.Set(14, baControlReaction[2]); // ControlReaction b2
            baFlagsB1.Set(15, baControlReaction[1]); // ControlReaction b1
            baFlagsB1.Set(16, baControlReaction[0]); // ControlReaction b0
            
            baFlagsB1.Set(17, Ajuste.Config.EGateCtrl_Flags.ALS_En); // ALS Enabled
            baFlagsB1.Set(18, Ajuste.Config.EGateCtrl_Flags.OffSet_En); // Enable Offset Position during fail
            baFlagsB1.Set(19, Ajuste.Config.EGateCtrl_Flags.IdlePos_En); // Acelera na saida de marcha lenta
            // IdlePos_Mode keeps only its low two bits.
            BitArray baIdlePos_Mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode) });
            baFlagsB1.Set(20, baIdlePos_Mode[1]); // IdlePos_Mode b1
            baFlagsB1.Set(21, baIdlePos_Mode[0]); // IdlePos_Mode b0
            baFlagsB1.Set(22, Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl); // Set the Position Map mode
            baFlagsB1.Set(23, Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated); // EGate1 Calibrated.
            baFlagsB1.Set(24, Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated); // EGate2 Calibrated.
            baFlagsB1.Set(25, Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En);
            baFlagsB1.Set(26, Ajuste.Config.EGateCtrl_Flags.Vago00);
            baFlagsB1.Set(27, Ajuste.Config.EGateCtrl_Flags.PosProtect_Off);
            baFlagsB1.Set(28, Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En);

            byte[] FlagsB1 = BitMisc.FromReverseBitArray(baFlagsB1);
            b.Add(FlagsB1);
            
            return b;
        }

    }
}
