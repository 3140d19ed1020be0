/*
 * Turns the settings held in Ajuste into byte buffers, one builder per block: alert actions,
 * wheels, gear ramps, nitro, auxiliary outputs, lambda sensors, wastegate, input and output
 * sensors, the display interface and CAN. Flag blocks start from an all-false BitArray and set
 * positions one by one, copying each multi-bit enum most-significant bit first into consecutive
 * positions, and then pack the array with BitMisc.FromReverseBitArray; two blocks pack with
 * BitArray.CopyTo instead. Numeric blocks append 16- or 32-bit integers in a fixed order, scale
 * decimals to integers and pad tables to fixed capacities, so the sequence of Add calls is the
 * layout. InSensorGetBuffer, InterfaceGetBuffer and CanSettingsGetBuffer call the smaller builders
 * and concatenate their results. Most builders read shared state from Ajuste, and
 * InSensorGetBuffer also writes back to the sensor it is given.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_132 : IConverter
    {
        #region Fields


        #endregion

        #region Methods
        /// <summary>
        /// Packs ten alert actions into three-bit fields at positions 0 to 29 of a bit array sized
        /// by AlertActionsFlagsType.SIZE_BITS; a SIZE_BITS below 30 makes a Set call throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray l_bfrRetorno = new ByteArray();
            BitArray l_bitsAcoesAlerta = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);
            BitArray l_bitsAux;

            // Wrapping the value in an int array gives a 32-bit BitArray whose index 0 is the
            // least significant bit, so index 2 is the top bit of a three-bit field and is written
            // first: ExcessRPM 5 (binary 101) sets positions 0 to 2 to true, false, true, and 6
            // (binary 110) sets them to true, true, false. Bits above index 2 are dropped, so 9 is
            // written like 1, and a value outside the short range makes Convert.ToInt16 throw
            // OverflowException.
            l_bitsAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            l_bitsAcoesAlerta.Set(00, l_bitsAux[2]);
            l_bitsAcoesAlerta.Set(01, l_bitsAux[1]);
            l_bitsAcoesAlerta.Set(02, l_bitsAux[0]);

            l_bitsAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            l_bitsAcoesAlerta.Set(03, l_bitsAux[2]);
            l_bitsAcoesAlerta.Set(04, l_bitsAux[1]);
            l_bitsAcoesAlerta.Set(05, l_bitsAux[0]);

            l_bitsAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            l_bitsAcoesAlerta.Set(06, l_bitsAux[2]);
            l_bitsAcoesAlerta.Set(07, l_bitsAux[1]);
            l_bitsAcoesAlerta.Set(08, l_bitsAux[0]);

            l_bitsAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            l_bitsAcoesAlerta.Set(09, l_bitsAux[2]);
            l_bitsAcoesAlerta.Set(10, l_bitsAux[1]);
            l_bitsAcoesAlerta.Set(11, l_bitsAux[0]);

            l_bitsAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            l_bitsAcoesAlerta.Set(12, l_bitsAux[2]);
            l_bitsAcoesAlerta.Set(13, l_bitsAux[1]);
            l_bitsAcoesAlerta.Set(14, l_bitsAux[0]);

            l_bitsAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            l_bitsAcoesAlerta.Set(15, l_bitsAux[2]);
            l_bitsAcoesAlerta.Set(16, l_bitsAux[1]);
            l_bitsAcoesAlerta.Set(17, l_bitsAux[0]);

            l_bitsAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            l_bitsAcoesAlerta.Set(18, l_bitsAux[2]);
            l_bitsAcoesAlerta.Set(19, l_bitsAux[1]);
            l_bitsAcoesAlerta.Set(20, l_bitsAux[0]);

            l_bitsAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            l_bitsAcoesAlerta.Set(21, l_bitsAux[2]);
            l_bitsAcoesAlerta.Set(22, l_bitsAux[1]);
            l_bitsAcoesAlerta.Set(23, l_bitsAux[0]);

            l_bitsAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            l_bitsAcoesAlerta.Set(24, l_bitsAux[2]);
            l_bitsAcoesAlerta.Set(25, l_bitsAux[1]);
            l_bitsAcoesAlerta.Set(26, l_bitsAux[0]);

            // The order of these blocks fixes where each action sits; inserting one would shift
            // every later field by three positions.
            l_bitsAux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            l_bitsAcoesAlerta.Set(27, l_bitsAux[2]);
            l_bitsAcoesAlerta.Set(28, l_bitsAux[1]);
            l_bitsAcoesAlerta.Set(29, l_bitsAux[0]);


            // Positions after 29 remain false in the packed result because the array was created
            // all false.
            l_bfrRetorno.Add(BitMisc.FromReverseBitArray(l_bitsAcoesAlerta));
            return l_bfrRetorno;
        }

        /// <summary>
        /// Builds a 16-bit wheel flag word using positions 0 to 7, with 8 to 15 left false. Each
        /// enum comparison sets one bit, true for exactly one choice (Slick or CAN) and false for
        /// any other value.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray l_bfr_Retorno = new ByteArray();
            BitArray l_bits_Flags = new BitArray(16, false);
            BitArray l_bits_Aux;
            l_bits_Flags.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            l_bits_Flags.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            // TractionType takes two positions with its high bit at 2 and its low bit at 3: value
            // 2 (binary 10) sets 2 true and 3 false, and values of 4 or more lose their upper
            // bits.
            l_bits_Aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            l_bits_Flags.Set(2, l_bits_Aux[1]);
            l_bits_Flags.Set(3, l_bits_Aux[0]);
            l_bits_Flags.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            l_bits_Flags.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
            l_bits_Flags.Set(6, Ajuste.Config.WheelFlags.FrontDataSource == WheelFlagsType.SpeedSourceTypeEnum.CAN);
            l_bits_Flags.Set(7, Ajuste.Config.WheelFlags.RearDataSource == WheelFlagsType.SpeedSourceTypeEnum.CAN);

            l_bfr_Retorno.Add(BitMisc.FromReverseBitArray(l_bits_Flags));
            return l_bfr_Retorno;
        }

        /// <summary>
        /// Writes each gear ramp as two 16-bit fixed-point numbers, delay times 10 and then time
        /// times 100, and pads up to GearRampTable.GEARRAMPTABLECAPACITY entries, so the block
        /// length does not depend on how many ramps are configured.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray l_bfr_Retorno = new ByteArray();
            GearRampItem l_tmp_GearRampItem = null;
            // Entries follow the enumeration order of Table.Keys; nothing here sorts them.
            foreach (int i in Ajuste.Config.GearRamps.Table.Keys)
            {
                l_tmp_GearRampItem = Ajuste.Config.GearRamps.Table[i];
                // Convert.ToInt16 rounds to the nearest integer with ties going to even: Atraso
                // 1.25 scales to 12.5 and is written as 12, and Tempo 0.35 scales to about 35 and
                // is written as 35. A scaled value above 32767 throws OverflowException.
                l_bfr_Retorno.Add(Convert.ToInt16(l_tmp_GearRampItem.Atraso * 10.0));
                l_bfr_Retorno.Add(Convert.ToInt16(l_tmp_GearRampItem.Tempo * 100.0));
            }
            //Preenchendo os campos vazios:
            for (int j = 0; j < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; j++)
            {
                // Padding entries go through the same scaling from a newly constructed
                // GearRampItem, so they carry its default values. When Table.Count reaches or
                // passes the capacity, this loop does not run and no padding is added.
                l_tmp_GearRampItem = new GearRampItem();
                l_bfr_Retorno.Add(Convert.ToInt16(l_tmp_GearRampItem.Atraso * 10.0));
                l_bfr_Retorno.Add(Convert.ToInt16(l_tmp_GearRampItem.Tempo * 100.0));
            }
            return l_bfr_Retorno;
        }

        /// <summary>
        /// Builds a 16-bit nitro flag word using positions 0 to 3: the enable flag, the two-bit
        /// StartMode with its high bit at 1 (value 1 sets only position 2), and position 3, which
        /// is true only for the Invertida output mode.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray l_bfr_Retorno = new ByteArray();
            BitArray l_bits_Aux;
            BitArray l_bits_Flags = new BitArray(16, false);
            l_bits_Flags.Set(0, Ajuste.Config.ProNitroFlags.Enabled);
            l_bits_Aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            l_bits_Flags.Set(1, l_bits_Aux[1]);
            l_bits_Flags.Set(2, l_bits_Aux[0]);
            l_bits_Flags.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);
            l_bfr_Retorno.Add(BitMisc.FromReverseBitArray(l_bits_Flags));
            return l_bfr_Retorno;
        }

        /// <summary>
        /// Builds a 64-bit auxiliary output block with positions 0 to 51 assigned and 52 to 63 left
        /// false. AuxLambdaType takes three positions, each other enum takes two with its high bit
        /// first, and each flag takes one. Because every index is part of the layout, moving one
        /// changes which setting the packed bits carry.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray l_bfr_Retorno = new ByteArray();
            BitArray l_bits_Aux;

            BitArray l_bits_Flags = new BitArray(64, false); 

            l_bits_Flags.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);
            // AuxLambdaType 3 (binary 011) sets positions 1 to 3 to false, true, true.
            l_bits_Aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            l_bits_Flags.Set(1, l_bits_Aux[2]);
            l_bits_Flags.Set(2, l_bits_Aux[1]);
            l_bits_Flags.Set(3, l_bits_Aux[0]);
            l_bits_Flags.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            l_bits_Flags.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);
            l_bits_Aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            l_bits_Flags.Set(6, l_bits_Aux[1]);
            l_bits_Flags.Set(7, l_bits_Aux[0]);
            l_bits_Flags.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            l_bits_Flags.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            l_bits_Flags.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            l_bits_Flags.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);
            l_bits_Aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            l_bits_Flags.Set(12, l_bits_Aux[1]);
            l_bits_Flags.Set(13, l_bits_Aux[0]);
            l_bits_Flags.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            l_bits_Flags.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            l_bits_Flags.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            l_bits_Flags.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);
            l_bits_Aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            l_bits_Flags.Set(18, l_bits_Aux[1]);
            l_bits_Flags.Set(19, l_bits_Aux[0]);
            l_bits_Flags.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            l_bits_Flags.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            l_bits_Flags.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            l_bits_Flags.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            l_bits_Flags.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            l_bits_Flags.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            l_bits_Flags.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            l_bits_Flags.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            l_bits_Flags.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            l_bits_Flags.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);
            l_bits_Aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            l_bits_Flags.Set(30, l_bits_Aux[1]);
            l_bits_Flags.Set(31, l_bits_Aux[0]);
            l_bits_Aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            l_bits_Flags.Set(32, l_bits_Aux[1]);
            l_bits_Flags.Set(33, l_bits_Aux[0]);
            l_bits_Flags.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);
            l_bits_Aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            l_bits_Flags.Set(35, l_bits_Aux[1]);
            l_bits_Flags.Set(36, l_bits_Aux[0]);
            l_bits_Aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            l_bits_Flags.Set(37, l_bits_Aux[1]);
            l_bits_Flags.Set(38, l_bits_Aux[0]);
            l_bits_Aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            l_bits_Flags.Set(39, l_bits_Aux[1]);
            l_bits_Flags.Set(40, l_bits_Aux[0]);
            l_bits_Aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            l_bits_Flags.Set(41, l_bits_Aux[1]);
            l_bits_Flags.Set(42, l_bits_Aux[0]);
            l_bits_Flags.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);
            l_bits_Aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            l_bits_Flags.Set(44, l_bits_Aux[1]);
            l_bits_Flags.Set(45, l_bits_Aux[0]);
            l_bits_Flags.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            l_bits_Flags.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);
            l_bits_Aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            l_bits_Flags.Set(48, l_bits_Aux[1]);
            l_bits_Flags.Set(49, l_bits_Aux[0]);
            // True only for KeepActive; any other duration mode is encoded as false.
            l_bits_Flags.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
            l_bits_Flags.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);

            l_bfr_Retorno.Add(BitMisc.FromReverseBitArray(l_bits_Flags));
            return l_bfr_Retorno;
        }
        /// <summary>
        /// Sets one bit per lambda sensor assignment: cylinders 1 to 16 at positions 0 to 15, then
        /// left bank, right bank and exhaust at 16 to 18, with 19 to 31 left false.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray l_bfr_Retorno = new ByteArray();
            BitArray l_bits_Flags = new BitArray(32, false);
            l_bits_Flags.Set(00, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            l_bits_Flags.Set(01, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            l_bits_Flags.Set(02, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            l_bits_Flags.Set(03, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            l_bits_Flags.Set(04, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            l_bits_Flags.Set(05, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            l_bits_Flags.Set(06, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            l_bits_Flags.Set(07, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            l_bits_Flags.Set(08, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            l_bits_Flags.Set(09, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            l_bits_Flags.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            l_bits_Flags.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            l_bits_Flags.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            l_bits_Flags.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            l_bits_Flags.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            l_bits_Flags.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            l_bits_Flags.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            l_bits_Flags.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            l_bits_Flags.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // This builder packs with BitArray.CopyTo, which fills each byte starting from its
            // least significant bit. The 32 bits give 4 bytes: Cil1 is 0x01 of byte 0, Cil9 is
            // 0x01 of byte 1 and Left_Bank is 0x01 of byte 2.
            byte[] myBytes = new byte[l_bits_Flags.Count / 8];
            l_bits_Flags.CopyTo(myBytes, 0);
            l_bfr_Retorno.Add(myBytes);

            return l_bfr_Retorno;
        }

        /// <summary>
        /// Builds a 32-bit wastegate flag word with positions 0 to 20 assigned. Mode is a three-bit
        /// field at 1 to 3, SystemPressure, ValveType and ValveSpeed are two-bit fields, and
        /// ControlReaction takes four bits at 16 to 19, each written with its high bit first.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray l_bfr_Retorno = new ByteArray();
            BitArray l_bits_Flags = new BitArray(32, false);
            BitArray l_bits_Aux;
            l_bits_Flags.Set(00, Ajuste.Config.WstgtFlags.Enabled);
            l_bits_Aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            l_bits_Flags.Set(01, l_bits_Aux[2]);
            l_bits_Flags.Set(02, l_bits_Aux[1]);
            l_bits_Flags.Set(03, l_bits_Aux[0]);
            l_bits_Flags.Set(04, Ajuste.Config.WstgtFlags.MinTPS_En);
            l_bits_Flags.Set(05, Ajuste.Config.WstgtFlags.MinMAP_En);
            l_bits_Flags.Set(06, Ajuste.Config.WstgtFlags.BoostPlus_En);
            l_bits_Flags.Set(07, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            l_bits_Flags.Set(08, Ajuste.Config.WstgtFlags.InvertOutputs);
            l_bits_Flags.Set(09, Ajuste.Config.WstgtFlags.ProgressiveOut_En);
            l_bits_Aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            l_bits_Flags.Set(10, l_bits_Aux[1]);
            l_bits_Flags.Set(11, l_bits_Aux[0]);
            l_bits_Aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            l_bits_Flags.Set(12, l_bits_Aux[1]);
            l_bits_Flags.Set(13, l_bits_Aux[0]);
            l_bits_Aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            l_bits_Flags.Set(14, l_bits_Aux[1]);
            l_bits_Flags.Set(15, l_bits_Aux[0]);
            // ControlReaction 10 (binary 1010) sets positions 16 to 19 to true, false, true,
            // false; values of 16 or more keep only their low four bits.
            l_bits_Aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            l_bits_Flags.Set(16, l_bits_Aux[3]);
            l_bits_Flags.Set(17, l_bits_Aux[2]);
            l_bits_Flags.Set(18, l_bits_Aux[1]);
            l_bits_Flags.Set(19, l_bits_Aux[0]);
            // True only for PID; every other control type is encoded as false.
            l_bits_Flags.Set(20, Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
            l_bfr_Retorno.Add(BitMisc.FromReverseBitArray(l_bits_Flags));
            return l_bfr_Retorno;
        }

        /// <summary>
        /// Encodes an output sensor as its function and mode, each an unsigned 16-bit value,
        /// followed by PWMTimeBase added with its own type. A negative or too-large function or
        /// mode makes Convert.ToUInt16 throw OverflowException, and the catch passes it on to the
        /// caller.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            ByteArray l_bfr_Retorno = new ByteArray();
            try
            {
                l_bfr_Retorno.Add(Convert.ToUInt16(outSensor.OutputFunction));
                l_bfr_Retorno.Add(Convert.ToUInt16(outSensor.OutputMode));
                l_bfr_Retorno.Add(outSensor.PWMTimeBase);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return l_bfr_Retorno;
        }
        /// <summary>
        /// Encodes one input sensor as a fixed sequence of fields in which the order of Add calls
        /// is the record layout, so inserting a field shifts every later one.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray l_bfr_Retorno = new ByteArray();
            try
            {
                // A table size of 0 is replaced by 1 on the sensor object itself before encoding,
                // so the caller's InSensor is changed and the size written below is never 0.
                if (inSensor.LineaTableSize == 0)
                    inSensor.LineaTableSize = 0x01;
                l_bfr_Retorno.Add(Convert.ToUInt16(inSensor.SensorType)); //SensorType
                l_bfr_Retorno.Add(Convert.ToUInt16(inSensor.MeasureType)); //MeasureType
                l_bfr_Retorno.Add(Convert.ToInt16(inSensor.OffSet)); //OffSet
                // The channel configuration bits from ChConfig_GetBuffer sit inside the record,
                // between OffSet and Maximum.
                l_bfr_Retorno.Add(ChConfig_GetBuffer(inSensor)); //ChMode + MaximumMinimum + ChOffSet
                l_bfr_Retorno.Add(Convert.ToInt16(inSensor.Maximum)); //Maximum
                l_bfr_Retorno.Add(Convert.ToInt16(inSensor.Minimum)); //Minimum
                // The table comes before its length, and it is always written at IN_SENSOR_SIZE
                // entries whatever LineaTableSize holds.
                l_bfr_Retorno.Add(LineaTable_GetBuffer(inSensor)); //linear table
                l_bfr_Retorno.Add(Convert.ToUInt16(inSensor.LineaTableSize)); //Lenght LineaTable
                // AvrgPoints and DeltaPercentSamples are narrowed to single bytes, so a value
                // above 255 or below 0 throws OverflowException.
                l_bfr_Retorno.Add(Convert.ToByte(inSensor.AvrgPoints)); //Average Points
                l_bfr_Retorno.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
                l_bfr_Retorno.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
                l_bfr_Retorno.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
                l_bfr_Retorno.Add(Convert.ToUInt32(inSensor.DigitalFrequency));
                l_bfr_Retorno.Add(Convert.ToUInt16(inSensor.DigitalConfig));
                // The three text fields get the fixed length arguments 3, 21 and 8, in the order
                // unit, description and short description.
                l_bfr_Retorno.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
                l_bfr_Retorno.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
                l_bfr_Retorno.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
                l_bfr_Retorno.Add(Convert.ToUInt16(inSensor.SensorDivider));
                l_bfr_Retorno.Add(Convert.ToInt16(inSensor.DigFilterFc));
                // DigFilterQ is stored in hundredths, so 1.5 is written as 150. Convert.ToInt16
                // rounds to nearest, so a quotient that the floating-point division leaves just
                // under an integer still lands on that integer.
                l_bfr_Retorno.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
                l_bfr_Retorno.Add(Convert.ToInt16(inSensor.CalibrationConstant));
                l_bfr_Retorno.Add(inSensor.Vago_01);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return l_bfr_Retorno;
        }
        /// <summary>
        /// Packs a sensor's channel configuration into 16 bits. ChMode sits at 0 to 1 and ChOffSet
        /// at 3 to 4 as two-bit fields with the high bit first, single flags occupy 2 and 5 to 10,
        /// and 11 to 15 stay false.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray l_bfr_Retorno = new ByteArray();
            BitArray l_bits_Flags = new BitArray(16, false); //bits de flags
            BitArray l_bits_Aux;

            // The byte constructor gives an 8-bit BitArray with index 0 as the least significant
            // bit. Convert.ToByte throws OverflowException for values outside 0 to 255, and bits
            // above index 1 are dropped, so ChMode 2 sets only position 0.
            l_bits_Aux = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });

            l_bits_Flags.Set(00, l_bits_Aux[1]);
            l_bits_Flags.Set(01, l_bits_Aux[0]);
            l_bits_Flags.Set(02, inSensor.ChConfig.LineaTableEnabled);

            l_bits_Aux = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });

            l_bits_Flags.Set(03, l_bits_Aux[1]);
            l_bits_Flags.Set(04, l_bits_Aux[0]);

            l_bits_Flags.Set(05, inSensor.ChConfig.MaxMinEnabled);
            l_bits_Flags.Set(06, inSensor.ChConfig.PercentMode);
            l_bits_Flags.Set(07, inSensor.ChConfig.PuSel);
            l_bits_Flags.Set(08, inSensor.ChConfig.DigitalInverted);
            l_bits_Flags.Set(09, inSensor.ChConfig.DigitalFilter_EN);
            l_bits_Flags.Set(10, inSensor.ChConfig.Calibrated);

            byte[] l_tmp_bytes = BitMisc.FromReverseBitArray(l_bits_Flags);

            l_bfr_Retorno.Add(l_tmp_bytes);
            return l_bfr_Retorno;
        }
        /// <summary>
        /// Writes the linear table as two parallel arrays, first all tensions as unsigned 16-bit
        /// values and then all values as signed 16-bit values, rather than as interleaved pairs.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray l_bfr_Retorno = new ByteArray();
            // Every entry is converted before the resize, so an out-of-range entry throws
            // OverflowException even if it lies past IN_SENSOR_SIZE and would be cut off.
            ushort[] l_tmp_LTabItemTens = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            short[] l_tmp_LTabItemValue = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();
            // Resize pads with zeros or truncates to IN_SENSOR_SIZE. With a size of 10 and three
            // entries, three tensions and seven zeros are written, then three values and seven
            // zeros.
            Array.Resize(ref l_tmp_LTabItemTens, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref l_tmp_LTabItemValue, InSensorLineaTable.IN_SENSOR_SIZE);
            l_bfr_Retorno.Add(l_tmp_LTabItemTens);
            l_bfr_Retorno.Add(l_tmp_LTabItemValue);
            return l_bfr_Retorno;
        }

        /// <summary>
        /// Encodes the display interface in order: the flag word, ten 16-bit settings, one record
        /// per dashboard item, the demo time and the fuel-flow unit text with length argument 4.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray l_bfr_Retorno = new ByteArray();
            try
            {
                l_bfr_Retorno.Add(InterfaceFlags_GetBuffer());


                l_bfr_Retorno.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
                l_bfr_Retorno.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
                l_bfr_Retorno.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
                l_bfr_Retorno.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
                l_bfr_Retorno.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
                l_bfr_Retorno.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
                l_bfr_Retorno.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
                l_bfr_Retorno.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
                l_bfr_Retorno.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
                l_bfr_Retorno.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));


                // The number of dashboard records follows DashItems.Length with no padding, so the
                // block grows with the array, and items are written in array order.
                for (int j = 0; j < Ajuste.Interface.DashItems.Length; j++)
                    l_bfr_Retorno.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[j]));

                l_bfr_Retorno.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));

                l_bfr_Retorno.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return l_bfr_Retorno;
        }

        /// <summary>
        /// Builds 32 interface flag bits using positions 0 to 2 and 4 to 8. Position 3 is never
        /// set, so it stays false along with 9 to 31.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray l_bfr_Retorno = new ByteArray();
            BitArray l_bits_Flags = new BitArray(32, false); //todos os bits falsos

            BitArray l_bits_Aux;

            // BuzzerMode takes two bits with the high bit first, so value 1 sets only position 1.
            l_bits_Aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            l_bits_Flags.Set(00, l_bits_Aux[1]);
            l_bits_Flags.Set(01, l_bits_Aux[0]);

            // True only for the Night backlight mode.
            l_bits_Flags.Set(02, Ajuste.Interface.InterfaceFlags.BackLightMode == InterfaceFlagsType.BackLightModeEnum.Night);
            l_bits_Flags.Set(04, Ajuste.Interface.InterfaceFlags.WizardExec);
            l_bits_Flags.Set(05, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            l_bits_Flags.Set(06, Ajuste.Interface.InterfaceFlags.Demo_EN);
            l_bits_Flags.Set(07, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            l_bits_Flags.Set(08, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

            l_bfr_Retorno.Add(BitMisc.FromReverseBitArray(l_bits_Flags));
            return l_bfr_Retorno;
        }

        /// <summary>
        /// Writes a dashboard item as eleven 16-bit values. Row, Column, the display limits, the
        /// alarm limits and the caution value are signed, while the type fields are unsigned, so a
        /// negative type throws OverflowException.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray l_bfr_Retorno = new ByteArray();
            l_bfr_Retorno.Add(Convert.ToInt16(interfaceDashItem.Row));
            l_bfr_Retorno.Add(Convert.ToInt16(interfaceDashItem.Column));
            l_bfr_Retorno.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            l_bfr_Retorno.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            l_bfr_Retorno.Add(Convert.ToUInt16(0));//reverved;
            l_bfr_Retorno.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            l_bfr_Retorno.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            l_bfr_Retorno.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            l_bfr_Retorno.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            l_bfr_Retorno.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            l_bfr_Retorno.Add(Convert.ToInt16(interfaceDashItem.CautionValue));
            return l_bfr_Retorno;
        }

        /// <summary>
        /// Concatenates the CAN blocks in a fixed order: the CAN A mode, the alarm flags, the
        /// data-ID enable bits, then the EGT channel maps for A and B.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray l_bfr_Retorno = new ByteArray();
            try
            {
                l_bfr_Retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode));
                l_bfr_Retorno.Add(CanAlarmFlags_GetBuffer()); //Alarm Flags

                l_bfr_Retorno.Add(CanDataID_EN_GetBuffer());


                l_bfr_Retorno.Add(CanEgt_A_Channels_GetBuffer());
                l_bfr_Retorno.Add(CanEgt_B_Channels_GetBuffer());

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return l_bfr_Retorno;

        }

        /// <summary>
        /// Copies the first CANDATAID_EN_SIZE entries of CanDataID_EN into a bit array and packs
        /// them with BitArray.CopyTo, least significant bit first. With a size of 64 the result is
        /// 8 bytes, and entry 9 becomes bit 0x02 of byte 1.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray l_bfr_Retorno = new ByteArray();
            BitArray l_bits_Array = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);
            byte[] myBytes;

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                l_bits_Array[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            // Integer division leaves no room for a partial byte, so CopyTo throws
            // ArgumentException unless CANDATAID_EN_SIZE is a multiple of 8.
            myBytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            l_bits_Array.CopyTo(myBytes, 0);

            l_bfr_Retorno.Add(myBytes);
            return l_bfr_Retorno;
        }

        /// <summary>
        /// Writes the eight EGT A channel assignments as unsigned 16-bit values, channel 1 first; a
        /// negative value throws OverflowException.
        /// </summary>
        private ByteArray CanEgt_A_Channels_GetBuffer()
        {
            ByteArray l_bfr_Retorno = new ByteArray();
            l_bfr_Retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            l_bfr_Retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            l_bfr_Retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            l_bfr_Retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            l_bfr_Retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            l_bfr_Retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            l_bfr_Retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            l_bfr_Retorno.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));
            return l_bfr_Retorno;
        }
        #endregion
    }
}
