/*
 * Serializes the adjustment settings read through Ajuste.Config into ByteArray buffers, one
 * private method per settings block. Most methods fill a fixed-size BitArray index by index.
 * Boolean settings become single bits, and enum settings become 2-, 3- or 6-bit groups written
 * most significant bit first. The BitArray is then packed into bytes by
 * BitMisc.FromReverseBitArray, except for the lambda-sensor block, which uses BitArray.CopyTo. The
 * gear ramp method instead appends scaled Int16 pairs and pads them to the table capacity. Each
 * method only reads the configuration and builds its own new buffer, so none depends on another
 * having run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_169 : IConverter
    {
        #region Propriedades

        #endregion

        #region Métodos privados
        /// <summary>
        /// Builds the alert enable block: one bit per alert, in a fixed index order, packed into
        /// bytes by BitMisc.FromReverseBitArray.
        /// </summary>
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            var resultado = new ByteArray();

            // Criar um array de bytes com os dados solicitados
            var bitsOrganizados = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertEnabledFlagsType.SIZE_BITS, false);

            // The index passed to Set is the alert's position in the block, so reordering these
            // lines changes the layout. The highest index used is 20, so
            // AlertEnabledFlagsType.SIZE_BITS must be at least 21, or Set throws
            // ArgumentOutOfRangeException. Any bits above 20 stay false because of the
            // constructor's false fill.
            bitsOrganizados.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            bitsOrganizados.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            bitsOrganizados.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            bitsOrganizados.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            bitsOrganizados.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            bitsOrganizados.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            bitsOrganizados.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            bitsOrganizados.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            bitsOrganizados.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
            bitsOrganizados.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            bitsOrganizados.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            bitsOrganizados.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            bitsOrganizados.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            bitsOrganizados.Set(13, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
            bitsOrganizados.Set(14, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
            bitsOrganizados.Set(15, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);
            bitsOrganizados.Set(16, Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed);
            bitsOrganizados.Set(17, Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost);
            bitsOrganizados.Set(18, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat);
            bitsOrganizados.Set(19, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature);
            bitsOrganizados.Set(20, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver);

            // Byte order and bit order inside each byte are decided by
            // BitMisc.FromReverseBitArray. The indexes above only fix each flag's position in the
            // BitArray.
            byte[] valoresBitArray = BitMisc.FromReverseBitArray(bitsOrganizados);

            resultado.Add(valoresBitArray);

            return resultado;
        }
        /// <summary>
        /// Builds the alert action block: a 3-bit action code per alert, 21 groups in the same
        /// alert order as AlertEnabledFlags_GetBuffer, packed by BitMisc.FromReverseBitArray.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            var resultado = new ByteArray();

            // Criar um array de bytes com os dados solicitados
            var bitsOrganizados = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.SIZE_BITS, false);

            // The enum goes through Convert.ToInt16, which throws OverflowException if its value
            // does not fit in Int16. It is then widened to int and wrapped in a BitArray, where
            // index 0 is the least significant bit. Writing Item[2], Item[1], Item[0] to rising
            // indexes stores the code most significant bit first. For example, a value of 6
            // (binary 110) gives bits 0, 1, 2 = true, true, false. Only the low 3 bits are copied,
            // so values above 7 lose their upper bits.
            var Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            bitsOrganizados.Set(0, Item[2]);
            bitsOrganizados.Set(1, Item[1]);
            bitsOrganizados.Set(2, Item[0]);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            bitsOrganizados.Set(3, Item[2]);
            bitsOrganizados.Set(4, Item[1]);
            bitsOrganizados.Set(5, Item[0]);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            bitsOrganizados.Set(6, Item[2]);
            bitsOrganizados.Set(7, Item[1]);
            bitsOrganizados.Set(8, Item[0]);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            bitsOrganizados.Set(9, Item[2]);
            bitsOrganizados.Set(10, Item[1]);
            bitsOrganizados.Set(11, Item[0]);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            bitsOrganizados.Set(12, Item[2]);
            bitsOrganizados.Set(13, Item[1]);
            bitsOrganizados.Set(14, Item[0]);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            bitsOrganizados.Set(15, Item[2]);
            bitsOrganizados.Set(16, Item[1]);
            bitsOrganizados.Set(17, Item[0]);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            bitsOrganizados.Set(18, Item[2]);
            bitsOrganizados.Set(19, Item[1]);
            bitsOrganizados.Set(20, Item[0]);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            bitsOrganizados.Set(21, Item[2]);
            bitsOrganizados.Set(22, Item[1]);
            bitsOrganizados.Set(23, Item[0]);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            bitsOrganizados.Set(24, Item[2]);
            bitsOrganizados.Set(25, Item[1]);
            bitsOrganizados.Set(26, Item[0]);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            bitsOrganizados.Set(27, Item[2]);
            bitsOrganizados.Set(28, Item[1]);
            bitsOrganizados.Set(29, Item[0]);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            // Indexes 30 and 31 are skipped and left false. Ten 3-bit groups fill the low 30 bits
            // of each 32-bit span, and this group starts the second span at 32.
            bitsOrganizados.Set(32, Item[2]);
            bitsOrganizados.Set(33, Item[1]);
            bitsOrganizados.Set(34, Item[0]);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            bitsOrganizados.Set(35, Item[2]);
            bitsOrganizados.Set(36, Item[1]);
            bitsOrganizados.Set(37, Item[0]);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            bitsOrganizados.Set(38, Item[2]);
            bitsOrganizados.Set(39, Item[1]);
            bitsOrganizados.Set(40, Item[0]);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });
            bitsOrganizados.Set(41, Item[2]);
            bitsOrganizados.Set(42, Item[1]);
            bitsOrganizados.Set(43, Item[0]);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });
            bitsOrganizados.Set(44, Item[2]);
            bitsOrganizados.Set(45, Item[1]);
            bitsOrganizados.Set(46, Item[0]);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) });
            bitsOrganizados.Set(47, Item[2]);
            bitsOrganizados.Set(48, Item[1]);
            bitsOrganizados.Set(49, Item[0]);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed) });
            bitsOrganizados.Set(50, Item[2]);
            bitsOrganizados.Set(51, Item[1]);
            bitsOrganizados.Set(52, Item[0]);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost) });
            bitsOrganizados.Set(53, Item[2]);
            bitsOrganizados.Set(54, Item[1]);
            bitsOrganizados.Set(55, Item[0]);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat) });
            bitsOrganizados.Set(56, Item[2]);
            bitsOrganizados.Set(57, Item[1]);
            bitsOrganizados.Set(58, Item[0]);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature) });
            bitsOrganizados.Set(59, Item[2]);
            bitsOrganizados.Set(60, Item[1]);
            bitsOrganizados.Set(61, Item[0]);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver) });
            // Indexes 62 and 63 are skipped the same way, so the last group lands at 64 to 66.
            // This requires AlertActionsFlagsType.SIZE_BITS to be at least 67.
            bitsOrganizados.Set(64, Item[2]);
            bitsOrganizados.Set(65, Item[1]);
            bitsOrganizados.Set(66, Item[0]);

            // Packing is done the same way as in AlertEnabledFlags_GetBuffer.
            byte[] valoresBitArray = BitMisc.FromReverseBitArray(bitsOrganizados);

            resultado.Add(valoresBitArray);

            return resultado;
        }
        /// <summary>
        /// Packs the wheel settings into 16 bits: tire-type bits, a 2-bit traction type, the
        /// driveshaft bits and two 3-bit data-source codes.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            var resultado = new ByteArray();

            // Criar um array de bytes com os dados solicitados
            var bitsOrganizados = new BitArray(16, false);

            // A tire bit is true only when the type equals Slick. Every other WheelTireTypeEnum
            // value is written as false.
            bitsOrganizados.Set(0, (Ajuste.Config.WheelFlags.FrontWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick));
            bitsOrganizados.Set(1, (Ajuste.Config.WheelFlags.RearWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick));

            // TractionType takes 2 bits, most significant first. For example, 2 (binary 10) gives
            // bit 2 = true and bit 3 = false. Values above 3 keep only their low 2 bits.
            var Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            bitsOrganizados.Set(2, Item[1]);
            bitsOrganizados.Set(3, Item[0]);

            bitsOrganizados.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            // The driveshaft tire bit uses the same Slick-only comparison as the front and rear
            // tire bits.
            bitsOrganizados.Set(5, (Ajuste.Config.WheelFlags.DriveshaftWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick));

            // Indexes 6 and 7 are never set and stay false. The front data source then takes 3
            // bits at 8 to 10, most significant first.
            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
            bitsOrganizados.Set(8, Item[2]);
            bitsOrganizados.Set(9, Item[1]);
            bitsOrganizados.Set(10, Item[0]);

            // The rear data source follows at 11 to 13. Indexes 14 and 15 stay false.
            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
            bitsOrganizados.Set(11, Item[2]);
            bitsOrganizados.Set(12, Item[1]);
            bitsOrganizados.Set(13, Item[0]);

            byte[] valoresBitArray = BitMisc.FromReverseBitArray(bitsOrganizados);

            resultado.Add(valoresBitArray);

            return resultado;
        }
        /// <summary>
        /// Writes the gear ramp table as two Int16 values per entry, Atraso scaled by 10 and then
        /// Tempo scaled by 100. It then appends default entries until the table capacity is
        /// reached.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            var resultado = new ByteArray();

            FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem item = null;
            // Entries are written in the order that Table.Keys enumerates. The key values
            // themselves are not written, only each entry's position.
            foreach (var i in Ajuste.Config.GearRamps.Table.Keys)
            {
                item = Ajuste.Config.GearRamps.Table[i];
                // The scaling turns the settings into whole numbers. For example, Atraso 2.5
                // becomes 25 and Tempo 0.35 becomes 35. If a scaled value is fractional,
                // Convert.ToInt16 rounds it to the nearest integer, with ties going to even. A
                // result outside the Int16 range throws OverflowException.
                resultado.Add(Convert.ToInt16(item.Atraso * 10));
                resultado.Add(Convert.ToInt16(item.Tempo * 100));
            }

            // The loop runs GEARRAMPTABLECAPACITY minus Count times. For example, a capacity of 10
            // with 7 entries adds 3 padding pairs. If Count is equal to or greater than the
            // capacity, the loop does not run and nothing is trimmed.
            for (var i = 0; i < FTManager_Bll.FTAdjust.Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                // Each padding pair comes from a newly constructed GearRampItem, so its values are
                // whatever that constructor leaves in Atraso and Tempo.
                item = new FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem();

                resultado.Add(Convert.ToInt16(item.Atraso * 10));
                resultado.Add(Convert.ToInt16(item.Tempo * 100));
            }

            return resultado;
        }
        /// <summary>
        /// Packs the pro nitro settings into 16 bits: enable at 0, a 2-bit start mode at 1 and 2,
        /// and the output-mode bit at 3. Bits 4 to 15 stay false.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            var resultado = new ByteArray();

            // Criar um array de bytes com os dados solicitados
            var bitsOrganizados = new BitArray(16, false);
            bitsOrganizados.Set(0, Ajuste.Config.ProNitroFlags.Enabled);
            // StartMode is stored most significant bit first. For example, 1 gives bit 1 = false
            // and bit 2 = true. Values above 3 lose their upper bits.
            var Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            bitsOrganizados.Set(1, Item[1]);
            bitsOrganizados.Set(2, Item[0]);
            // This bit is true only for the Invertida output mode. Any other mode is written as
            // false.
            bitsOrganizados.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            byte[] valoresBitArray = BitMisc.FromReverseBitArray(bitsOrganizados);

            resultado.Add(valoresBitArray);

            return resultado;
        }
        /// <summary>
        /// Packs the auxiliary output settings into 64 bits, with every index from 0 to 63
        /// assigned. The groups are lambda, time-based output, map output, gear change, wheelie
        /// stages, closed-loop lambda, burnout, injector banks, gear controller and two-step.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            var resultado = new ByteArray();

            // Criar um array de bytes com os dados solicitados
            var bitsOrganizados = new BitArray(64, false);

            bitsOrganizados.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);
            // AuxLambdaType takes 3 bits at 1 to 3, most significant first. Values above 7 lose
            // their upper bits.
            var Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            bitsOrganizados.Set(1, Item[2]);
            bitsOrganizados.Set(2, Item[1]);
            bitsOrganizados.Set(3, Item[0]);

            bitsOrganizados.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            bitsOrganizados.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);
            // Each of the 2-bit modes in this method follows the same pattern, Item[1] then
            // Item[0]. For example, an activation mode of 3 sets both bits 6 and 7.
            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            bitsOrganizados.Set(6, Item[1]);
            bitsOrganizados.Set(7, Item[0]);

            bitsOrganizados.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            bitsOrganizados.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            bitsOrganizados.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            bitsOrganizados.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);
            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            bitsOrganizados.Set(12, Item[1]);
            bitsOrganizados.Set(13, Item[0]);

            bitsOrganizados.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            bitsOrganizados.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
            bitsOrganizados.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            bitsOrganizados.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);
            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            bitsOrganizados.Set(18, Item[1]);
            bitsOrganizados.Set(19, Item[0]);

            bitsOrganizados.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            bitsOrganizados.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);
            bitsOrganizados.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            bitsOrganizados.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            bitsOrganizados.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            bitsOrganizados.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            bitsOrganizados.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            bitsOrganizados.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            bitsOrganizados.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            bitsOrganizados.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

            // Wheelie_Stages_Mode fills 30 and 31, the top of the first 32 bits.
            // LambdaClosedLoopOnCutMode continues straight on at 32 without a gap.
            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            bitsOrganizados.Set(30, Item[1]);
            bitsOrganizados.Set(31, Item[0]);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            bitsOrganizados.Set(32, Item[1]);
            bitsOrganizados.Set(33, Item[0]);

            bitsOrganizados.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            bitsOrganizados.Set(35, Item[1]);
            bitsOrganizados.Set(36, Item[0]);

            // The two injector bank settings each get 2 bits, at 37 and 38 and at 39 and 40.
            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            bitsOrganizados.Set(37, Item[1]);
            bitsOrganizados.Set(38, Item[0]);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            bitsOrganizados.Set(39, Item[1]);
            bitsOrganizados.Set(40, Item[0]);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            bitsOrganizados.Set(41, Item[1]);
            bitsOrganizados.Set(42, Item[0]);

            bitsOrganizados.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
            bitsOrganizados.Set(44, Item[1]);
            bitsOrganizados.Set(45, Item[0]);

            bitsOrganizados.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
            bitsOrganizados.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            bitsOrganizados.Set(48, Item[1]);
            bitsOrganizados.Set(49, Item[0]);

            // This bit is true only for KeepActive. Any other duration mode is written as false.
            bitsOrganizados.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
            bitsOrganizados.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            bitsOrganizados.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
            bitsOrganizados.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);

            // The shifter type takes 3 bits at 54 to 56, most significant first. Values above 7
            // lose their upper bits.
            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
            bitsOrganizados.Set(54, Item[2]);
            bitsOrganizados.Set(55, Item[1]);
            bitsOrganizados.Set(56, Item[0]);

            bitsOrganizados.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
            bitsOrganizados.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
            bitsOrganizados.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
            bitsOrganizados.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
            bitsOrganizados.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
            bitsOrganizados.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
            // Index 63 is the last bit of the 64-bit array, so any new setting here would need a
            // larger BitArray.
            bitsOrganizados.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

            byte[] valoresBitArray = BitMisc.FromReverseBitArray(bitsOrganizados);

            resultado.Add(valoresBitArray);

            return resultado;
        }
        /// <summary>
        /// Packs 19 lambda-sensor flags into 32 bits: 16 per-cylinder flags at 0 to 15, then the
        /// left bank, right bank and exhaust flags at 16 to 18. Bits 19 to 31 stay false.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            var resultado = new ByteArray();

            // Criar um array de bytes com os dados solicitados
            var bitsOrganizados = new BitArray(32, false);

            bitsOrganizados.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            bitsOrganizados.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            bitsOrganizados.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            bitsOrganizados.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            bitsOrganizados.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            bitsOrganizados.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            bitsOrganizados.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            bitsOrganizados.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            bitsOrganizados.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            bitsOrganizados.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            bitsOrganizados.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            bitsOrganizados.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            bitsOrganizados.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            bitsOrganizados.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            bitsOrganizados.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            bitsOrganizados.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            bitsOrganizados.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            bitsOrganizados.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            bitsOrganizados.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // This block is packed with BitArray.CopyTo rather than BitMisc.FromReverseBitArray.
            // CopyTo puts index 0 in the least significant bit of byte 0 and index 8 in the least
            // significant bit of byte 1. So Cil1 is value 1 of byte 0, Cil9 is value 1 of byte 1,
            // and Left_Bank is value 1 of byte 2. Count / 8 gives 4 bytes for the 32 bits.
            var valoresBitArray = new byte[bitsOrganizados.Count / 8];
            bitsOrganizados.CopyTo(valoresBitArray, 0);

            resultado.Add(valoresBitArray);

            return resultado;
        }
        /// <summary>
        /// Packs the wastegate settings into 32 bits: enable, a 3-bit mode, six option bits, three
        /// 2-bit valve and pressure fields, the control-type bit, two max-pressure bits, a 6-bit
        /// control reaction and the ALS bit.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            var resultado = new ByteArray();

            // Criar um array de bytes com os dados solicitados
            var bitsOrganizados = new BitArray(32, false);

            bitsOrganizados.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            // Mode takes 3 bits at 1 to 3, most significant first. For example, 4 gives true,
            // false, false.
            var Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });
            bitsOrganizados.Set(1, Item[2]);
            bitsOrganizados.Set(2, Item[1]);
            bitsOrganizados.Set(3, Item[0]);

            bitsOrganizados.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            bitsOrganizados.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            bitsOrganizados.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            bitsOrganizados.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            bitsOrganizados.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            bitsOrganizados.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            // SystemPressure, ValveType and ValveSpeed each take 2 bits, at 10 and 11, 12 and 13,
            // and 14 and 15.
            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
            bitsOrganizados.Set(10, Item[1]);
            bitsOrganizados.Set(11, Item[0]);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            bitsOrganizados.Set(12, Item[1]);
            bitsOrganizados.Set(13, Item[0]);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            bitsOrganizados.Set(14, Item[1]);
            bitsOrganizados.Set(15, Item[0]);

            // Indexes 16 to 19 are never set and stay false. The control-type bit is true only for
            // PID, so every other control type is written as false.
            bitsOrganizados.Set(20, Ajuste.Config.WstgtFlags.ControlType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID);
            bitsOrganizados.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            bitsOrganizados.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);

            // ControlReaction takes 6 bits at 23 to 28, most significant first. For example, 37
            // (binary 100101) gives bits 23 to 28 = true, false, false, true, false, true. Values
            // above 63 keep only their low 6 bits.
            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction) });
            bitsOrganizados.Set(23, Item[5]);
            bitsOrganizados.Set(24, Item[4]);
            bitsOrganizados.Set(25, Item[3]);
            bitsOrganizados.Set(26, Item[2]);
            bitsOrganizados.Set(27, Item[1]);
            bitsOrganizados.Set(28, Item[0]);

            // ALS is at 29, and indexes 30 and 31 stay false.
            bitsOrganizados.Set(29, Ajuste.Config.WstgtFlags.ALS_En);

            byte[] valoresBitArray = BitMisc.FromReverseBitArray(bitsOrganizados);

            resultado.Add(valoresBitArray);

            return resultado;
        }
        /// <summary>
        /// Builds the second wastegate block with the same bit layout as WstgtFlags_GetBuffer,
        /// reading Wstgt2Flags instead. A change to one layout would have to be repeated in the
        /// other to keep them matching.
        /// </summary>
        private ByteArray Wstgt2Flags_GetBuffer()
        {
            var resultado = new ByteArray();

            // Criar um array de bytes com os dados solicitados
            var bitsOrganizados = new BitArray(32, false);

            bitsOrganizados.Set(0, Ajuste.Config.Wstgt2Flags.Enabled);

            var Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.Mode) });
            bitsOrganizados.Set(1, Item[2]);
            bitsOrganizados.Set(2, Item[1]);
            bitsOrganizados.Set(3, Item[0]);

            bitsOrganizados.Set(4, Ajuste.Config.Wstgt2Flags.MinTPS_En);
            bitsOrganizados.Set(5, Ajuste.Config.Wstgt2Flags.MinMAP_En);
            bitsOrganizados.Set(6, Ajuste.Config.Wstgt2Flags.BoostPlus_En);
            bitsOrganizados.Set(7, Ajuste.Config.Wstgt2Flags.BoostPlus_BtnAct_12V);
            bitsOrganizados.Set(8, Ajuste.Config.Wstgt2Flags.InvertOutputs);
            bitsOrganizados.Set(9, Ajuste.Config.Wstgt2Flags.ProgressiveOut_En);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.SystemPressure) });
            bitsOrganizados.Set(10, Item[1]);
            bitsOrganizados.Set(11, Item[0]);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveType) });
            bitsOrganizados.Set(12, Item[1]);
            bitsOrganizados.Set(13, Item[0]);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ValveSpeed) });
            bitsOrganizados.Set(14, Item[1]);
            bitsOrganizados.Set(15, Item[0]);

            // The comparison uses the ControlTypeEnum from WstgtFlagsType, the same enum as the
            // first wastegate block, and is true only for PID.
            bitsOrganizados.Set(20, Ajuste.Config.Wstgt2Flags.ControlType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID);
            bitsOrganizados.Set(21, Ajuste.Config.Wstgt2Flags.Max_MapPressure_En);
            bitsOrganizados.Set(22, Ajuste.Config.Wstgt2Flags.Max_MapPressure_TwoStep_En);

            Item = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.Wstgt2Flags.ControlReaction) });
            bitsOrganizados.Set(23, Item[5]);
            bitsOrganizados.Set(24, Item[4]);
            bitsOrganizados.Set(25, Item[3]);
            bitsOrganizados.Set(26, Item[2]);
            bitsOrganizados.Set(27, Item[1]);
            bitsOrganizados.Set(28, Item[0]);

            bitsOrganizados.Set(29, Ajuste.Config.Wstgt2Flags.ALS_En);

            byte[] valoresBitArray = BitMisc.FromReverseBitArray(bitsOrganizados);

            resultado.Add(valoresBitArray);

            return resultado;
        }
        #endregion
    }
}
