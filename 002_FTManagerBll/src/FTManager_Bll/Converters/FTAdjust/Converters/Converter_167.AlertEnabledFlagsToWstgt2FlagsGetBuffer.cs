/*
 * Packs sections of Ajuste.Config into ByteArray buffers laid out for the ECU memory structure.
 * Each private method builds a fresh ByteArray from one configuration section and returns it. Most
 * of them set booleans and small enum fields at fixed indexes of a zero-initialised BitArray and
 * pack it with BitMisc.FromReverseBitArray. InjLambdaSensorsFlags_GetBuffer packs with
 * BitArray.CopyTo instead. GearRamps_GetBuffer writes scaled Int16 pairs and pads them to the
 * table capacity. None of the methods uses another's result, so they depend only on what
 * Ajuste.Config holds when they are called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using Configuration = FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    // Estrutura igual ao Ajuste B550
    public partial class Converter_167 : IConverter
    {
        #region AlertEnabledFlags
        /// <summary>
        /// Copiar os flags de alertas habilitadas do ajuste para a esftrutura de memaŕia do ECU
        /// </summary>
        /// <returns></returns>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray bufferAux = new ByteArray();
            // Indexes 0 to 19 are written below, so SIZE_BITS must be at least 20 or the BitArray
            // indexer throws ArgumentOutOfRangeException. Any bits past 19 stay false.
            BitArray bitsAux = new BitArray(Configuration.Alertas.AlertEnabledFlagsType.SIZE_BITS, false);  // 20 bits 

            // Each alert gets one index, in a fixed order that AlertActionsFlags_GetBuffer repeats
            // for its 3-bit groups. Inserting an alert in the middle shifts every later alert in
            // both layouts.
            bitsAux[0] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM;
            bitsAux[1] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen;
            bitsAux[2] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM;
            bitsAux[3] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP;
            bitsAux[4] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress;
            bitsAux[5] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress;
            bitsAux[6] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress;
            bitsAux[7] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp;
            bitsAux[8] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress;
            bitsAux[9] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail;
            bitsAux[10] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI;
            bitsAux[11] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO;
            bitsAux[12] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit;
            bitsAux[13] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress;
            bitsAux[14] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor;
            bitsAux[15] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError;
            bitsAux[16] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed;
            bitsAux[17] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost;
            bitsAux[18] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat;
            bitsAux[19] = Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature;

            // The packed bytes are the only content of the returned buffer, so its length follows
            // from SIZE_BITS and BitMisc.FromReverseBitArray.
            byte[] auxFlags = BitMisc.FromReverseBitArray(bitsAux);

            bufferAux.Add(auxFlags);

            return bufferAux;
        }
        #endregion AlertEnabledFlags

        #region AlertActionsFlags
        /// <summary>
        /// Stores a 3-bit action code for each of the 20 alerts, in the same order as
        /// AlertEnabledFlags_GetBuffer. The slots are 0-29 and 32-61, so SIZE_BITS must be at least
        /// 62.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray bufferAux = new ByteArray();
            // The array starts all false, so the skipped indexes 30-31 and any index above 61 go
            // out as zero.
            BitArray bitsAux = new BitArray(Configuration.Alertas.AlertActionsFlagsType.SIZE_BITS, false);

            // Convert.ToInt16 takes the enum's numeric value and throws OverflowException outside
            // the short range. Wrapping it in a one-element int array gives a 32-bit BitArray with
            // aux[0] as the least significant bit. Only aux[0..2] are read, so higher bits are
            // dropped: a value of 9 (1001) is stored as 001.
            var aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            // The most significant bit of the code goes to the lowest index of the slot. For
            // example, code 6 (110) gives bitsAux[0]=true, bitsAux[1]=true and bitsAux[2]=false.
            bitsAux[0] = aux[2];
            bitsAux[1] = aux[1];
            bitsAux[2] = aux[0];
            var injectionOpenBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            bitsAux[3] = injectionOpenBits[2];
            bitsAux[4] = injectionOpenBits[1];
            bitsAux[5] = injectionOpenBits[0];
            var minOilPressRPMBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            bitsAux[6] = minOilPressRPMBits[2];
            bitsAux[7] = minOilPressRPMBits[1];
            bitsAux[8] = minOilPressRPMBits[0];
            var excessMAPBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            bitsAux[9] = excessMAPBits[2];
            bitsAux[10] = excessMAPBits[1];
            bitsAux[11] = excessMAPBits[0];
            var highOilPressBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            bitsAux[12] = highOilPressBits[2];
            bitsAux[13] = highOilPressBits[1];
            bitsAux[14] = highOilPressBits[0];
            var lowOilPressBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            bitsAux[15] = lowOilPressBits[2];
            bitsAux[16] = lowOilPressBits[1];
            bitsAux[17] = lowOilPressBits[0];
            var lowFuelPressBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            bitsAux[18] = lowFuelPressBits[2];
            bitsAux[19] = lowFuelPressBits[1];
            bitsAux[20] = lowFuelPressBits[0];
            var highEngineTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            bitsAux[21] = highEngineTempBits[2];
            bitsAux[22] = highEngineTempBits[1];
            bitsAux[23] = highEngineTempBits[0];
            var diferentialFuelPressBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            bitsAux[24] = diferentialFuelPressBits[2];
            bitsAux[25] = diferentialFuelPressBits[1];
            bitsAux[26] = diferentialFuelPressBits[0];
            var injectorsFailBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            bitsAux[27] = injectorsFailBits[2];
            bitsAux[28] = injectorsFailBits[1];
            bitsAux[29] = injectorsFailBits[0];
            // Gap
            var egtHiBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            // The ten alerts from EGT_HI on occupy 32-61 rather than 30-59. Moving them back by
            // two would misplace every one of them.
            bitsAux[32] = egtHiBits[2];
            bitsAux[33] = egtHiBits[1];
            bitsAux[34] = egtHiBits[0];
            var egtLoBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            bitsAux[35] = egtLoBits[2];
            bitsAux[36] = egtLoBits[1];
            bitsAux[37] = egtLoBits[0];
            var mfLimitBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            bitsAux[38] = mfLimitBits[2];
            bitsAux[39] = mfLimitBits[1];
            bitsAux[40] = mfLimitBits[0];
            var flexFuelMaxPressBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });
            bitsAux[41] = flexFuelMaxPressBits[2];
            bitsAux[42] = flexFuelMaxPressBits[1];
            bitsAux[43] = flexFuelMaxPressBits[0];
            var flexFuelSensorBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });
            bitsAux[44] = flexFuelSensorBits[2];
            bitsAux[45] = flexFuelSensorBits[1];
            bitsAux[46] = flexFuelSensorBits[0];
            var rpmReadErrorBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) });
            bitsAux[47] = rpmReadErrorBits[2];
            bitsAux[48] = rpmReadErrorBits[1];
            bitsAux[49] = rpmReadErrorBits[0];
            var turboOverspeedBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed) });
            bitsAux[50] = turboOverspeedBits[2];
            bitsAux[51] = turboOverspeedBits[1];
            bitsAux[52] = turboOverspeedBits[0];
            var panVacuummPressLostBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost) });
            bitsAux[53] = panVacuummPressLostBits[2];
            bitsAux[54] = panVacuummPressLostBits[1];
            bitsAux[55] = panVacuummPressLostBits[0];
            var egtCylOverheatBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat) });
            bitsAux[56] = egtCylOverheatBits[2];
            bitsAux[57] = egtCylOverheatBits[1];
            bitsAux[58] = egtCylOverheatBits[0];
            var eGateOvertemperatureBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature) });
            bitsAux[59] = eGateOvertemperatureBits[2];
            bitsAux[60] = eGateOvertemperatureBits[1];
            bitsAux[61] = eGateOvertemperatureBits[0];

            // Same packing as the enabled flags. The buffer holds only these bytes.
            byte[] auxFlags = BitMisc.FromReverseBitArray(bitsAux);

            bufferAux.Add(auxFlags);

            return bufferAux;
        }
        #endregion AlertActionsFlags

        #region Wheel Flags
        /// <summary>
        /// A 16-bit word with bits 0-5 and 8-13 in use. Bits 6-7 and 14-15 stay zero.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray bufferAux = new ByteArray();
            BitArray bitsAux = new BitArray(16, false);

            // Only the Slick tire type sets the bit. Every other value of the enum is stored as
            // false.
            bitsAux[0] = (Ajuste.Config.WheelFlags.FrontWheelType == Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick ? true : false);
            bitsAux[1] = (Ajuste.Config.WheelFlags.RearWheelType == Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick ? true : false);

            // TractionType is a 2-bit field, most significant bit first. Value 2 (10) gives bit 2
            // true and bit 3 false. Values above 3 lose their upper bits.
            var aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) }); // 2 bits
            bitsAux[2] = aux[1];
            bitsAux[3] = aux[0];
            bitsAux[4] = (Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN ? true : false);
            // DriveshaftWheelType uses the same Slick test as the front and rear wheels.
            bitsAux[5] = (Ajuste.Config.WheelFlags.DriveshaftWheelType == Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick ? true : false);
            // GAP
            var aux2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) }); // 3 bits 
            // FrontDataSource is a 3-bit field starting at 8, after the unused 6-7. Value 5 (101)
            // sets bits 8 and 10 and clears bit 9. Values above 7 are truncated to their low three
            // bits.
            bitsAux[8] = aux2[2];
            bitsAux[9] = aux2[1];
            bitsAux[10] = aux2[0];
            var aux3 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) }); // 3 bits
            // RearDataSource follows directly at 11-13, which leaves 14-15 as zero.
            bitsAux[11] = aux3[2];
            bitsAux[12] = aux3[1];
            bitsAux[13] = aux3[0];

            bufferAux.Add(BitMisc.FromReverseBitArray(bitsAux));
            return bufferAux;
        }
        #endregion Wheel Flags

        #region GearRamps
        /// <summary>
        /// Copiar as rampas da transmissão do ajuste para a estrutura de memória da ECU
        /// </summary>
        /// <returns></returns>
        private ByteArray GearRamps_GetBuffer()
        {
            // Adds two Int16 values per ramp entry, then pads with default entries up to the table
            // capacity.
            ByteArray bufferAux = new ByteArray();
            Configuration.Gear.GearRampItem GR = null;

            // Entries are written in whatever order Table.Keys enumerates. The key values
            // themselves are not written and nothing is sorted, so the position in the buffer
            // comes only from that order.
            foreach (int key in Ajuste.Config.GearRamps.Table.Keys)
            {
                GR = Ajuste.Config.GearRamps.Table[key];
                // Atraso is scaled by 10 and Tempo by 100 into integers. Convert.ToInt16(double)
                // rounds to nearest with ties to even, and throws OverflowException outside
                // -32768..32767. For example, Atraso 1.25 becomes 12.5 and is stored as 12; Tempo
                // 0.357 becomes 35.7 and is stored as 36; a Tempo above 327.67 overflows.
                bufferAux.Add(Convert.ToInt16(GR.Atraso * 10.0));
                bufferAux.Add(Convert.ToInt16(GR.Tempo * 100.0));
            }

            // Pads so the buffer always covers GEARRAMPTABLECAPACITY entries. With a capacity of
            // 10 and 3 entries, 7 default items follow. If Count exceeds the capacity, the bound
            // is negative, no padding is written and the buffer is longer than the capacity.
            for (int i = 0; i < (Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count); i++)
            {
                // Each padding entry comes from a new GearRampItem's default Atraso and Tempo,
                // scaled exactly like real entries.
                GR = new Configuration.Gear.GearRampItem();
                bufferAux.Add(Convert.ToInt16(GR.Atraso * 10.0));
                bufferAux.Add(Convert.ToInt16(GR.Tempo * 100.0));
            }

            return bufferAux;
        }
        #endregion GearRamps

        #region ProNitroFlags
        /// <summary>
        /// Adiciona os flags do nitro pró ao buffer
        /// </summary>
        /// <returns></returns>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray bufferAux = new ByteArray();
            // Only indexes 0-3 are used. Bits 4-15 are always zero.
            BitArray bitsAux = new BitArray(16, false);  // 16 bits (original 8bits)- Está certo!         

            bitsAux[0] = Ajuste.Config.ProNitroFlags.Enabled;
            // StartMode is a 2-bit field at 1-2, most significant bit first. Value 1 (01) gives
            // bit 1 false and bit 2 true. Values above 3 are truncated.
            var aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            bitsAux[1] = aux[1];
            bitsAux[2] = aux[0];
            // Only the Invertida output mode sets bit 3. Every other mode clears it.
            bitsAux[3] = (Ajuste.Config.ProNitroFlags.OutputMode == Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Invertida ? true : false);  // Não havia gap nas flags

            bufferAux.Add(BitMisc.FromReverseBitArray(bitsAux));
            return bufferAux;
        }
        #endregion ProNitroFlags

        #region AuxOutFlags2
        /// <summary>
        /// Adiciona os flags da saída auxiliar ao buffer
        /// </summary>
        /// <returns></returns>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray bufferAux = new ByteArray();
            // All 64 indexes are written, contiguously from 0 to 63, so inserting a field here
            // means dropping or moving another.
            BitArray bitsAux = new BitArray(64, false);   // Os flags ocupam 64 bits
            // Holds the result of the duration-mode test before it is copied to bit 50.
            bool aux2 = false;

            bitsAux[0] = Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled;
            // AuxLambdaType is a 3-bit field at 1-3, most significant bit first. Value 4 (100)
            // sets bit 1 and clears bits 2 and 3.
            var aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) }); // 3 bits
            bitsAux[1] = aux[2];
            bitsAux[2] = aux[1];
            bitsAux[3] = aux[0];
            bitsAux[4] = Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN;
            bitsAux[5] = Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN;

            // From here every multi-bit mode is 2 bits wide and MSB-first, like this one at 6-7. A
            // value above 3 silently loses its upper bits.
            var aux3 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) }); // 2 bits
            bitsAux[6] = aux3[1];
            bitsAux[7] = aux3[0];
            bitsAux[8] = Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN;
            bitsAux[9] = Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN;
            bitsAux[10] = Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN;
            bitsAux[11] = Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN;

            var aux4 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });  // 2 bits
            bitsAux[12] = aux4[1];
            bitsAux[13] = aux4[0];
            bitsAux[14] = Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN;
            bitsAux[15] = Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN;
            bitsAux[16] = Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN;
            bitsAux[17] = Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS;

            var aux5 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });  // 2 bits
            bitsAux[18] = aux5[1];
            bitsAux[19] = aux5[0];
            bitsAux[20] = Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN;
            bitsAux[21] = Ajuste.Config.AuxOutFlags2.MapOutputInverted;
            bitsAux[22] = Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN;
            bitsAux[23] = Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs;
            bitsAux[24] = Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN;
            bitsAux[25] = Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN;
            bitsAux[26] = Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN;
            bitsAux[27] = Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs;
            bitsAux[28] = Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN;
            bitsAux[29] = Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN;

            var aux6 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) }); // 2 bits
            bitsAux[30] = aux6[1];
            bitsAux[31] = aux6[0];
            var aux7 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });  // 2 bits
            // LambdaClosedLoopOnCutMode is the first field past index 31. It sits at 32-33, in the
            // second half of the 64-bit word.
            bitsAux[32] = aux7[1];
            bitsAux[33] = aux7[0];
            bitsAux[34] = Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN;
            var aux8 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });  // 2 bits
            bitsAux[35] = aux8[1];
            bitsAux[36] = aux8[0];
            var aux9 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });  // 2 bits
            bitsAux[37] = aux9[1];
            bitsAux[38] = aux9[0];
            var aux10 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });  // 2 bits
            bitsAux[39] = aux10[1];
            bitsAux[40] = aux10[0];
            var aux11 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });  // 2 bits
            bitsAux[41] = aux11[1];
            bitsAux[42] = aux11[0];
            bitsAux[43] = Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En;

            // GearChangeOut_ResetSource is a 2-bit field at 44-45. The two 12V button-activation
            // flags follow at 46 and 47.
            var aux12 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) }); // 2 bits
            bitsAux[44] = aux12[1];
            bitsAux[45] = aux12[0];
            bitsAux[46] = Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V;
            bitsAux[47] = Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V;
            var aux13 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) }); // 2 bits
            bitsAux[48] = aux13[1];
            bitsAux[49] = aux13[0];
            // Only KeepActive sets bit 50. Any other duration mode writes false.
            aux2 = (Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive ? true : false);
            bitsAux[50] = aux2;
            bitsAux[51] = Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V;
            bitsAux[52] = Ajuste.Config.AuxOutFlags2.GearController_EN;
            bitsAux[53] = Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN;
            // The shifter type is the only 3-bit field after AuxLambdaType. It occupies 54-56, so
            // values above 7 are truncated.
            var aux14 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) }); // 3 bits
            bitsAux[54] = aux14[2];
            bitsAux[55] = aux14[1];
            bitsAux[56] = aux14[0];
            bitsAux[57] = Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv;
            // Indexes 57-63 are single flags that fill the word to its last bit.
            bitsAux[58] = Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput;
            bitsAux[59] = Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput;
            bitsAux[60] = Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput;
            bitsAux[61] = Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN;
            bitsAux[62] = Ajuste.Config.AuxOutFlags2.TransbreakPulse_En;
            bitsAux[63] = Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput;

            // The whole 64-bit array is packed at once, so the buffer holds only these bytes.
            bufferAux.Add(BitMisc.FromReverseBitArray(bitsAux));
            return bufferAux;
        }
        #endregion AuxOutFlags2       

        #region InjLambdaSensorsFlags
        /// <summary>
        /// Adiciona os flags dos sensores lambda de injeção ao buffer
        /// </summary>
        /// <returns></returns>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray bufferAux = new ByteArray();
            // Indexes 0-15 hold the sixteen cylinder flags in cylinder order. Indexes 16-18 hold
            // left bank, right bank and exhaust.
            BitArray bitsAux = new BitArray(32, false);   // padrão de pacote para memória ECU, com qtd de bits (qtd de Sensores) múltipla de 8 

            bitsAux[0] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1;
            bitsAux[1] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2;
            bitsAux[2] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3;
            bitsAux[3] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4;
            bitsAux[4] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5;
            bitsAux[5] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6;
            bitsAux[6] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7;
            bitsAux[7] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8;
            bitsAux[8] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9;
            bitsAux[9] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10;
            bitsAux[10] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11;
            bitsAux[11] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12;
            bitsAux[12] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13;
            bitsAux[13] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14;
            bitsAux[14] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15;
            bitsAux[15] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16;
            bitsAux[16] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank;
            bitsAux[17] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank;
            bitsAux[18] = Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust;
            // (19 a 31 - bits não utilizados, "0")

            // 32 bits -> 4 bytes
            byte[] auxFlags = new byte[bitsAux.Count / 8];
            // BitArray.CopyTo packs eight indexes per byte, with index 0 as the least significant
            // bit of byte 0. Only Cil1 set gives bytes 01 00 00 00. Cil9 alone gives 00 01 00 00.
            // Exhaust (index 18) alone gives 0x04 in byte 2. This method does not go through
            // BitMisc.FromReverseBitArray like the others, so its bit order is the BitArray's own.
            bitsAux.CopyTo(auxFlags, 0);

            bufferAux.Add(auxFlags);
            return bufferAux;
        }
        #endregion InjLambdaSensorsFlags

        #region WstgtFlags
        /// <summary>
        /// Adiciona os flags do wastegate ao buffer
        /// </summary>
        /// <returns></returns>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray bufferAux = new ByteArray();
            // Indexes 0-15 and 20-29 are written. Indexes 16-19 and 30-31 stay zero from the
            // initial false fill.
            BitArray bitsAux = new BitArray(32, false);  // Os flags ocupam 30 bits (mesma qtd dos C5165)               

            bitsAux[0] = Ajuste.Config.WstgtFlags.Enabled;
            // Mode is a 3-bit field at 1-3, most significant bit first. Value 3 (011) clears bit 1
            // and sets bits 2 and 3.
            var aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) }); // 3 bits
            bitsAux[1] = aux[2];
            bitsAux[2] = aux[1];
            bitsAux[3] = aux[0];
            bitsAux[4] = Ajuste.Config.WstgtFlags.MinTPS_En;
            bitsAux[5] = Ajuste.Config.WstgtFlags.MinMAP_En;
            bitsAux[6] = Ajuste.Config.WstgtFlags.BoostPlus_En;
            bitsAux[7] = Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V;

            bitsAux[8] = Ajuste.Config.WstgtFlags.InvertOutputs;
            bitsAux[9] = Ajuste.Config.WstgtFlags.ProgressiveOut_En;
            
            // SystemPressure, ValveType and ValveSpeed are consecutive 2-bit fields at 10-11,
            // 12-13 and 14-15. Each is MSB-first and truncated to its low two bits.
            var aux2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) }); // 2 bits
            bitsAux[10] = aux2[1];
            bitsAux[11] = aux2[0];
            var aux3 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });  // 2 bits
            bitsAux[12] = aux3[1];
            bitsAux[13] = aux3[0];
            var aux4 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });  // 2 bits
            bitsAux[14] = aux4[1];
            bitsAux[15] = aux4[0];
            // 16 a 19 (padrão C5165) BITs não utilizados, por isso os próximos estão deslocados em 4 bits (ex: [16] do C5165 = [20] no B550) 
            bitsAux[20] = (Ajuste.Config.WstgtFlags.ControlType == Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID ? true : false);
            // The PID test above sets bit 20 only for ControlTypeEnum.PID. Any other control type
            // clears it.
            bitsAux[21] = Ajuste.Config.WstgtFlags.Max_MapPressure_En;
            bitsAux[22] = Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En;
            var aux5 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });  // 6 bits 
            // ControlReaction is a 6-bit field at 23-28, most significant bit first, so 0 to 63
            // fit. Value 37 (100101) gives bits 23 to 28 as true, false, false, true, false, true.
            // Values above 63 lose their upper bits.
            bitsAux[23] = aux5[5];
            bitsAux[24] = aux5[4];
            bitsAux[25] = aux5[3];
            bitsAux[26] = aux5[2];
            bitsAux[27] = aux5[1];
            bitsAux[28] = aux5[0];
            // ALS_En is the last used index. Bits 30 and 31 are left zero.
            bitsAux[29] = Ajuste.Config.WstgtFlags.ALS_En;


            // Packs all 32 bits, so the buffer holds only these bytes.
            bufferAux.Add(BitMisc.FromReverseBitArray(bitsAux));
            return bufferAux;
        }
        #endregion WstgtFlags

        #region Wstgt2Flags
        /// <summary>
        /// Adiciona os flags do wastegate2 ao buffer
        /// </summary>
        /// <returns></returns>
        private ByteArray Wstgt2Flags_GetBuffer()
        {
            ByteArray bufferAux = new ByteArray();
            // Every index here matches WstgtFlags_GetBuffer. The only difference is that each
            // value is read from Wstgt2Flags.
            BitArray bitsAux = new BitArray(32, false);  // Os flags ocupam 30 bits (mesma qtd dos C5165)              

            bitsAux[0] = Ajuste.Config.Wstgt2Flags.Enabled;
            var aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.Mode) }); // 3 bits
            bitsAux[1] = aux[2];
            bitsAux[2] = aux[1];
            bitsAux[3] = aux[0];
            bitsAux[4] = Ajuste.Config.Wstgt2Flags.MinTPS_En;
            bitsAux[5] = Ajuste.Config.Wstgt2Flags.MinMAP_En;
            bitsAux[6] = Ajuste.Config.Wstgt2Flags.BoostPlus_En;
            bitsAux[7] = Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V;

            bitsAux[8] = Ajuste.Config.Wstgt2Flags.InvertOutputs;
            bitsAux[9] = Ajuste.Config.Wstgt2Flags.ProgressiveOut_En;

            var aux2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.SystemPressure) }); // 2 bits
            bitsAux[10] = aux2[1];
            bitsAux[11] = aux2[0];
            var aux3 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveType) });  // 2 bits
            bitsAux[12] = aux3[1];
            bitsAux[13] = aux3[0];
            var aux4 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveSpeed) });  // 2 bits
            bitsAux[14] = aux4[1];
            bitsAux[15] = aux4[0];
            // 16 a 19 (padrão C5165) BITs não utilizados, por isso os próximos estão deslocados em 4 bits (ex: [16] do C5165 = [20] no B550) 
            bitsAux[20] = (Ajuste.Config.Wstgt2Flags.ControlType == Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID ? true : false);
            // The PID test above compares against WstgtFlagsType.ControlTypeEnum, the same enum
            // the first wastegate uses, so both wastegates set bit 20 for the same control type.
            bitsAux[21] = Ajuste.Config.Wstgt2Flags.Max_MapPressure_En;
            bitsAux[22] = Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En;
            var aux5 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ControlReaction) });  // 6 bits 
            // Same 6-bit MSB-first ControlReaction field at 23-28 as the first wastegate. Values
            // above 63 are truncated.
            bitsAux[23] = aux5[5];
            bitsAux[24] = aux5[4];
            bitsAux[25] = aux5[3];
            bitsAux[26] = aux5[2];
            bitsAux[27] = aux5[1];
            bitsAux[28] = aux5[0];
            bitsAux[29] = Ajuste.Config.Wstgt2Flags.ALS_En;


            // Packed in the same way as WstgtFlags_GetBuffer, so the two buffers have the same
            // length.
            bufferAux.Add(BitMisc.FromReverseBitArray(bitsAux));
            return bufferAux;
        }
        #endregion Wstgt2Flags
    }
}
