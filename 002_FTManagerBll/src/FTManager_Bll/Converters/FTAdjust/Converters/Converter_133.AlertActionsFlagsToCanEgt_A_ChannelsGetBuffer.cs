/*
 * Serializes the Ajuste configuration into ByteArray buffers, one private builder per section.
 * Flag groups are packed into a zeroed BitArray. Each multi-bit enum field is copied with its most
 * significant bit at the lowest index of its slot. The result then goes through
 * BitMisc.FromReverseBitArray, or BitArray.CopyTo in two methods. Numeric settings are scaled
 * where needed and converted to fixed-width integers with Convert, which rounds fractions to
 * nearest and throws OverflowException when a value does not fit. Composite builders such as
 * InSensorGetBuffer, InterfaceGetBuffer and CanSettingsGetBuffer append the output of smaller
 * builders in a fixed sequence, so the order of the Add calls is the byte layout.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Tables;

using FTManager_Bll.Util;
using System;

using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Conversor do FTAdjust
    /// </summary>
    public partial class Converter_133 : IConverter
    {
        #region Funções Privadas

        /// <summary>
        /// Packs ten alert action values into three-bit slots at positions 0–29, ExcessRPM first
        /// and InjectorsFail last. Each slot holds its value most significant bit first: ExcessRPM
        /// = 6 (binary 110) gives index 0 true, index 1 true and index 2 false.
        /// </summary>
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            // AlertActionsFlagsType.SIZE_BITS must be at least 30, or the Set calls for the higher
            // positions throw ArgumentOutOfRangeException; positions above 29 stay false.
            ByteArray buffer = new ByteArray();
            //AlertActionsFlags...
            BitArray bTempAaf = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);
            // A BitArray built from an int array numbers bits from the least significant, so [0]
            // is the lowest bit. Only bits 0–2 are read, so any higher bits of an enum value are
            // dropped. Convert.ToInt16 throws if the value falls outside the Int16 range.
            BitArray excessRPMBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            bTempAaf.Set(0, excessRPMBits[2]);
            bTempAaf.Set(1, excessRPMBits[1]);
            bTempAaf.Set(2, excessRPMBits[0]);
            BitArray injectionOpenBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            bTempAaf.Set(3, injectionOpenBits[2]);
            bTempAaf.Set(4, injectionOpenBits[1]);
            bTempAaf.Set(5, injectionOpenBits[0]);
            BitArray minOilPressRPMBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            bTempAaf.Set(6, minOilPressRPMBits[2]);
            bTempAaf.Set(7, minOilPressRPMBits[1]);
            bTempAaf.Set(8, minOilPressRPMBits[0]);
            BitArray excessMAPBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            bTempAaf.Set(9, excessMAPBits[2]);
            bTempAaf.Set(10, excessMAPBits[1]);
            bTempAaf.Set(11, excessMAPBits[0]);
            BitArray highOilPressBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            bTempAaf.Set(12, highOilPressBits[2]);
            bTempAaf.Set(13, highOilPressBits[1]);
            bTempAaf.Set(14, highOilPressBits[0]);
            BitArray lowOilPressBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            bTempAaf.Set(15, lowOilPressBits[2]);
            bTempAaf.Set(16, lowOilPressBits[1]);
            bTempAaf.Set(17, lowOilPressBits[0]);
            BitArray lowFuelPressBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            bTempAaf.Set(18, lowFuelPressBits[2]);
            bTempAaf.Set(19, lowFuelPressBits[1]);
            bTempAaf.Set(20, lowFuelPressBits[0]);
            BitArray highEngineTempBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            bTempAaf.Set(21, highEngineTempBits[2]);
            bTempAaf.Set(22, highEngineTempBits[1]);
            bTempAaf.Set(23, highEngineTempBits[0]);
            BitArray diferentialFuelPressBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            bTempAaf.Set(24, diferentialFuelPressBits[2]);
            bTempAaf.Set(25, diferentialFuelPressBits[1]);
            bTempAaf.Set(26, diferentialFuelPressBits[0]);
            BitArray injectorsFailBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            bTempAaf.Set(27, injectorsFailBits[2]);
            bTempAaf.Set(28, injectorsFailBits[1]);
            bTempAaf.Set(29, injectorsFailBits[0]);
            buffer.Add(BitMisc.FromReverseBitArray(bTempAaf));
            return buffer;
        }

        /// <summary>
        /// Builds a 16-bit wheel flag word. Tire type bits are true only for Slick, and data source
        /// bits are true only for CAN, so every other enum value encodes as false.
        /// </summary>
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            //WheelFlags..
            BitArray bTemp = new BitArray(16, false);
            bTemp.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);
            bTemp.Set(1, Ajuste.Config.WheelFlags.RearWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);
            // TractionType takes two bits with the high bit at index 2. A value of 1 sets index 2
            // false and index 3 true. Bits above bit 1 of the value are ignored.
            BitArray tractionTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            bTemp.Set(2, tractionTypeBits[1]);
            bTemp.Set(3, tractionTypeBits[0]);
            bTemp.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            bTemp.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);
            bTemp.Set(6, Ajuste.Config.WheelFlags.FrontDataSource == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SpeedSourceTypeEnum.CAN);
            bTemp.Set(7, Ajuste.Config.WheelFlags.RearDataSource == FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SpeedSourceTypeEnum.CAN);
            // Indices 8–15 are never set and go out as zero.
            buffer.Add(BitMisc.FromReverseBitArray(bTemp));
            return buffer;
        }

        /// <summary>
        /// Writes one pair of Int16 values per gear ramp, then pads with default items so the table
        /// fills GearRampTable.GEARRAMPTABLECAPACITY entries.
        /// </summary>
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            GearRampItem rampItem = null;

            // Entries are emitted in the order the table enumerates its keys. The key itself is
            // not written, so position in the buffer is the only link to a gear.
            foreach (int gearKey in Ajuste.Config.GearRamps.Table.Keys)
            {
                rampItem = Ajuste.Config.GearRamps.Table[gearKey];

                // Atraso is stored in tenths and Tempo in hundredths. Convert.ToInt16 rounds to
                // nearest with ties to even, so Atraso 1.25 becomes 12 and Tempo 0.5 becomes 50.
                // Scaled values beyond ±32767 throw OverflowException.
                buffer.Add(Convert.ToInt16(rampItem.Atraso * 10));
                buffer.Add(Convert.ToInt16(rampItem.Tempo * 100));
            }

            // The padding count is capacity minus the table count. With three entries and a
            // capacity of eight, five default pairs follow. If the table holds capacity or more
            // entries, the loop runs zero times and nothing is trimmed.
            for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
            {
                // A fresh GearRampItem supplies whatever its constructor sets as defaults for
                // Atraso and Tempo, scaled the same way as real entries.
                rampItem = new GearRampItem();
                buffer.Add(Convert.ToInt16(rampItem.Atraso * 10));
                buffer.Add(Convert.ToInt16(rampItem.Tempo * 100));
            }

            return buffer;
        }

        /// <summary>
        /// Packs the ProNitro settings: enable at index 0, the two-bit StartMode at indices 1–2
        /// with its high bit first, and index 3 true only when OutputMode is Invertida.
        /// </summary>
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bTemp = new BitArray(16, false);
            //EQUIPAMENTO ATIVO
            bTemp.Set(0, Ajuste.Config.ProNitroFlags.Enabled);
            //MODO
            BitArray startModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            bTemp.Set(1, startModeBits[1]);
            bTemp.Set(2, startModeBits[0]);
            //Saida (invertida)
            bTemp.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);
            // Indices 4–15 are left false.
            buffer.Add(BitMisc.FromReverseBitArray(bTemp));
            return buffer;
        }

        /// <summary>
        /// Packs the AuxOutFlags2 group into a 64-bit array. Indices 0–51 carry settings and 52–63
        /// stay false. Two- and three-bit enum fields are written high bit first.
        /// </summary>
        private ByteArray AuxOutFlags2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bTemp2 = new BitArray(64, false);

            //LAMBDA AUXILIAR
            bTemp2.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);
            //TIPO LAMBDA SAIDA AUXILIAR
            BitArray auxLambdaTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
            // AuxLambdaType uses three bits. A value of 4 (binary 100) sets index 1 true and
            // indices 2–3 false.
            bTemp2.Set(1, auxLambdaTypeBits[2]);
            bTemp2.Set(2, auxLambdaTypeBits[1]);
            bTemp2.Set(3, auxLambdaTypeBits[0]);

            bTemp2.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
            bTemp2.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);

            // This two-bit pattern repeats for the other mode fields below. Bit [1] goes to the
            // lower index and bit [0] to the next, so only values 0–3 survive intact.
            BitArray timeBasedOutputActivationModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
            bTemp2.Set(6, timeBasedOutputActivationModeBits[1]);
            bTemp2.Set(7, timeBasedOutputActivationModeBits[0]);

            //SAIDA TIME BASE..........................
            bTemp2.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
            bTemp2.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
            bTemp2.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
            bTemp2.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

            BitArray mapOutputModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.MapOutputMode) });
            bTemp2.Set(12, mapOutputModeBits[1]);
            bTemp2.Set(13, mapOutputModeBits[0]);
            bTemp2.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
            bTemp2.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);

            bTemp2.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
            bTemp2.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

            BitArray nitroSwitchModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
            bTemp2.Set(18, nitroSwitchModeBits[1]);
            bTemp2.Set(19, nitroSwitchModeBits[0]);


            bTemp2.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
            bTemp2.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);

            //WHEELIE...
            bTemp2.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
            bTemp2.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
            bTemp2.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
            bTemp2.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
            bTemp2.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
            bTemp2.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
            bTemp2.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
            bTemp2.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);
            // Wheelie_Stages_Mode follows the eight wheelie booleans at 22–29 and takes indices
            // 30–31.
            BitArray wheelieStagesModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
            bTemp2.Set(30, wheelieStagesModeBits[1]);
            bTemp2.Set(31, wheelieStagesModeBits[0]);
            BitArray lambdaClosedLoopOnCutModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
            bTemp2.Set(32, lambdaClosedLoopOnCutModeBits[1]);
            bTemp2.Set(33, lambdaClosedLoopOnCutModeBits[0]);

            bTemp2.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);
            BitArray burnoutSwitchModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
            bTemp2.Set(35, burnoutSwitchModeBits[1]);
            bTemp2.Set(36, burnoutSwitchModeBits[0]);
            BitArray injBankAFuelFlowDecQttyBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
            bTemp2.Set(37, injBankAFuelFlowDecQttyBits[1]);
            bTemp2.Set(38, injBankAFuelFlowDecQttyBits[0]);
            BitArray injBankBFuelFlowDecQttyBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
            bTemp2.Set(39, injBankBFuelFlowDecQttyBits[1]);
            bTemp2.Set(40, injBankBFuelFlowDecQttyBits[0]);

            BitArray gearChangeOutModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
            bTemp2.Set(41, gearChangeOutModeBits[1]);
            bTemp2.Set(42, gearChangeOutModeBits[0]);
            bTemp2.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

            // The reset source occupies 44–45, between the power-reduction flag at 43 and the 12 V
            // button flags at 46–47.
            BitArray gearChangeOutResetSourceBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });

            bTemp2.Set(44, gearChangeOutResetSourceBits[1]);
            bTemp2.Set(45, gearChangeOutResetSourceBits[0]);
            bTemp2.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);

            bTemp2.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

            BitArray gearChangeOutMultiOutModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
            bTemp2.Set(48, gearChangeOutMultiOutModeBits[1]);
            bTemp2.Set(49, gearChangeOutMultiOutModeBits[0]);
            // Only KeepActive sets index 50. Every other duration mode writes false.
            bTemp2.Set(50, Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);

            bTemp2.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
            // Index 51 is the last one used. The 64-bit array goes to BitMisc.FromReverseBitArray
            // like the smaller flag groups.
            buffer.Add(BitMisc.FromReverseBitArray(bTemp2));
            return buffer;
        }

        /// <summary>
        /// Maps the per-cylinder lambda sensor flags for cylinders 1–16 to indices 0–15, and the
        /// left bank, right bank and exhaust flags to 16–18, in a 32-bit array.
        /// </summary>
        private ByteArray InjLambdaSensorsFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bTemp = new BitArray(32, false);
            bTemp.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
            bTemp.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
            bTemp.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
            bTemp.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
            bTemp.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
            bTemp.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
            bTemp.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
            bTemp.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
            bTemp.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
            bTemp.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
            bTemp.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
            bTemp.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
            bTemp.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
            bTemp.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
            bTemp.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
            bTemp.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
            bTemp.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
            bTemp.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
            bTemp.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

            // This group goes through BitArray.CopyTo instead of BitMisc.FromReverseBitArray.
            // CopyTo puts index 0 in the least significant bit of the first byte, so the exhaust
            // flag at index 18 lands in bit 2 of the third byte. The 32 bits fill exactly four
            // bytes.
            byte[] bytes = new byte[bTemp.Count / 8];
            bTemp.CopyTo(bytes, 0);
            buffer.Add(bytes);
            return buffer;
        }

        /// <summary>
        /// Packs the wastegate flags into 32 bits. Indices 0–22 are used and 23–31 stay false.
        /// </summary>
        private ByteArray WstgtFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bTemp = new BitArray(32, false);
            //WASTEGATE HABILITADO
            bTemp.Set(0, Ajuste.Config.WstgtFlags.Enabled);

            // Mode is a three-bit field at indices 1–3, high bit first. Bits of the value above
            // bit 2 are ignored.
            BitArray modeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.Mode) });

            bTemp.Set(1, modeBits[2]);
            bTemp.Set(2, modeBits[1]);
            bTemp.Set(3, modeBits[0]);

            bTemp.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
            bTemp.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
            bTemp.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
            bTemp.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
            bTemp.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
            bTemp.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

            BitArray systemPressureBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });

            // SystemPressure, ValveType and ValveSpeed each take two bits, at 10–11, 12–13 and
            // 14–15, high bit first.
            bTemp.Set(10, systemPressureBits[1]);
            bTemp.Set(11, systemPressureBits[0]);

            BitArray valveTypeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
            bTemp.Set(12, valveTypeBits[1]);
            bTemp.Set(13, valveTypeBits[0]);

            BitArray valveSpeedBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveSpeed) });
            bTemp.Set(14, valveSpeedBits[1]);
            bTemp.Set(15, valveSpeedBits[0]);

            //CONTROL_REACTION SIZE = 4bits
            BitArray controlReactionBits = new BitArray(new int[] {Convert.ToInt16(Ajuste.Config.WstgtFlags.ControlReaction)});
            // ControlReaction takes four bits, high bit first. A value of 9 (binary 1001) sets 16
            // true, 17 false, 18 false and 19 true.
            bTemp.Set(16, controlReactionBits[3]);
            bTemp.Set(17, controlReactionBits[2]);
            bTemp.Set(18, controlReactionBits[1]);
            bTemp.Set(19, controlReactionBits[0]);

            // Index 20 is true only for the PID control type.
            bTemp.Set(20, Ajuste.Config.WstgtFlags.ControlType == FTManager_Bll.FTAdjust.Configuration.FlagsType.WstgtFlagsType.ControlTypeEnum.PID);

            bTemp.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
            bTemp.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);
            buffer.Add(BitMisc.FromReverseBitArray(bTemp));
            return buffer;
        }

        /// <summary>
        /// Writes an output sensor as OutputFunction and OutputMode as UInt16, then PWMTimeBase as
        /// its declared type. Negative or oversized enum values make Convert.ToUInt16 throw
        /// OverflowException.
        /// </summary>
        private ByteArray OutSensorGetBuffer(OutSensor outSensor, string name)
        {
            ByteArray buffer = new ByteArray();

            try
            {
                buffer.Add(Convert.ToUInt16(outSensor.OutputFunction));
                buffer.Add(Convert.ToUInt16(outSensor.OutputMode));
                buffer.Add(outSensor.PWMTimeBase);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return buffer;
        }

        /// <summary>
        /// Serializes an input sensor field by field. The channel config word and the linearization
        /// table are built by ChConfig_GetBuffer and LineaTable_GetBuffer and embedded in the
        /// middle of the record.
        /// </summary>
        private ByteArray InSensorGetBuffer(InSensor inSensor, string name)
        {
            ByteArray buffer = new ByteArray();
            try
            {
                // This writes back into the caller's InSensor, so a size of 0 stays 1 after
                // serialization. The adjusted value is what later appears after the table.
                if (inSensor.LineaTableSize == 0)
                    inSensor.LineaTableSize = 1;

                // SensorType and MeasureType are unsigned while OffSet, Maximum and Minimum are
                // signed. A negative type or an offset beyond the Int16 range throws
                // OverflowException.
                buffer.Add(Convert.ToUInt16(inSensor.SensorType));
                buffer.Add(Convert.ToUInt16(inSensor.MeasureType));
                buffer.Add(Convert.ToInt16(inSensor.OffSet));
                buffer.Add(ChConfig_GetBuffer(inSensor));
                buffer.Add(Convert.ToInt16(inSensor.Maximum));
                buffer.Add(Convert.ToInt16(inSensor.Minimum));
                // The whole padded table is written before LineaTableSize. The size tells how many
                // of the fixed slots are meaningful, but it does not change how many are written.
                buffer.Add(LineaTable_GetBuffer(inSensor));
                buffer.Add(Convert.ToUInt16(inSensor.LineaTableSize));

                // AvrgPoints and DeltaPercentSamples must fit 0–255, or Convert.ToByte throws.
                buffer.Add(Convert.ToByte(inSensor.AvrgPoints));
                buffer.Add(Convert.ToByte(inSensor.DeltaPercentSamples));

                buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
                buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
                // DigitalFrequency is the only 32-bit field in the record.
                buffer.Add(Convert.ToUInt32(inSensor.DigitalFrequency));//frequencia em Hz
                buffer.Add(Convert.ToUInt16(inSensor.DigitalConfig));

                // The text fields are written with the fixed lengths 3, 21 and 8 passed to
                // Strings.ToFixedArrayBytes, so the record length does not depend on the text.
                buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
                buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
                buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));

                // After the divider come the filter values. DigFilterQ is divided by 0.01, so 0.71
                // is stored as 71, and because Convert rounds instead of truncating, a
                // floating-point quotient just under 71 still gives 71. A Q above 327.67 overflows
                // Int16 and throws.
                buffer.Add(Convert.ToUInt16(inSensor.SensorDivider));

                //Valores salvos em formato inteiro e atulaizado das seguintes forma:
                //DigFilterFc>>[Hz]=valor x 1 //Inteiro 16 bits com sinal
                buffer.Add(Convert.ToInt16(inSensor.DigFilterFc));
                //DigFilterQ>>[0,01]=valor x 0.01 //Inteiro 16 bits oom Sinal
                buffer.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));//Armazena Valor inteiro

                buffer.Add(Convert.ToInt16(inSensor.CalibrationConstant));
                // Vago_01 is appended with its declared type and no conversion.
                buffer.Add(inSensor.Vago_01);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return buffer;
        }

        /// <summary>
        /// Builds the 16-bit channel configuration word. ChMode occupies indices 0–1 and ChOffSet
        /// 3–4, each high bit first. Booleans fill 2 and 5–10, and 11–15 stay false.
        /// </summary>
        private ByteArray ChConfig_GetBuffer(InSensor inSensor)
        {
            ByteArray buffer = new ByteArray();
            BitArray bTemp = new BitArray(16, false);
            // This BitArray comes from a single byte, so Convert.ToByte throws for values below 0
            // or above 255. Only the low two bits are used.
            BitArray aux = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });

            bTemp.Set(0, aux[1]);
            bTemp.Set(1, aux[0]);

            bTemp.Set(2, inSensor.ChConfig.LineaTableEnabled);

            BitArray chOffSetBits = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            bTemp.Set(3, chOffSetBits[1]);
            bTemp.Set(4, chOffSetBits[0]);

            bTemp.Set(5, inSensor.ChConfig.MaxMinEnabled);
            bTemp.Set(6, inSensor.ChConfig.PercentMode);
            bTemp.Set(7, inSensor.ChConfig.PuSel);
            bTemp.Set(8, inSensor.ChConfig.DigitalInverted);
            bTemp.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            bTemp.Set(10, inSensor.ChConfig.Calibrated);
            buffer.Add(BitMisc.FromReverseBitArray(bTemp));
            return buffer;
        }

        /// <summary>
        /// Writes the linearization table as two parallel arrays: tensions as UInt16 and values as
        /// Int16.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            var buffer = new ByteArray();
            // Convert.ToUInt16 throws for a negative tension, and both conversions round fractions
            // to nearest.
            ushort[] tensao = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            short[] grandeza = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

            // Array.Resize pads with zeros when the table has fewer than IN_SENSOR_SIZE rows and
            // drops trailing rows when it has more. The two arrays therefore always have the same
            // fixed length.
            Array.Resize(ref tensao, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref grandeza, InSensorLineaTable.IN_SENSOR_SIZE);

            // Every tension is written before any value, not as interleaved pairs.
            buffer.Add(tensao);
            buffer.Add(grandeza);
            return buffer;
        }

        /// <summary>
        /// Serializes the interface section: the flags word, buzzer volumes, backlight levels,
        /// units, start screen and RPM bar limit, then one record per dash item, then DemoTime and
        /// the fuel flow unit text.
        /// </summary>
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray buffer = new ByteArray();
            try
            {
                buffer.Add(InterfaceFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));

                buffer.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));

                buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));

                buffer.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
                buffer.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));
                //itens do dashboard...................
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

                // DemoTime's offset depends on DashItems.Length, since each item record is
                // appended in array order just before it.
                buffer.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
                // FuelFlowUnit is fixed at four bytes, whatever the string length.
                buffer.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return buffer;
        }

        /// <summary>
        /// Packs the interface flags into 32 bits. BuzzerMode takes indices 0–1 high bit first, and
        /// index 2 is true only in Night backlight mode.
        /// </summary>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bTemp = new BitArray(32, false);
            BitArray aux = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            bTemp.Set(0, aux[1]);
            bTemp.Set(1, aux[0]);
            bTemp.Set(2, Ajuste.Interface.InterfaceFlags.BackLightMode == FTManager_Bll.FTAdjust.Interface.InterfaceFlagsType.BackLightModeEnum.Night);

            // Index 3 is skipped and stays false, as do 9–31.
            bTemp.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            bTemp.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            bTemp.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            bTemp.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            bTemp.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);
            buffer.Add(BitMisc.FromReverseBitArray(bTemp));
            return buffer;
        }

        /// <summary>
        /// Writes one dashboard item as eleven 16-bit values. Position, type and display range come
        /// before the alarm settings and caution value.
        /// </summary>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray buffer = new ByteArray();

            buffer.Add(Convert.ToInt16(interfaceDashItem.Row));
            buffer.Add(Convert.ToInt16(interfaceDashItem.Column));

            buffer.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // A constant zero fills the slot between DashItem and ExibMin, whatever the item
            // holds.
            buffer.Add(Convert.ToUInt16(0));

            buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            buffer.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));

            buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));

            buffer.Add(Convert.ToInt16(interfaceDashItem.CautionValue));
            return buffer;
        }

        /// <summary>
        /// Builds the CAN section in a fixed order: the CAN A mode as UInt16, the alarm flags, the
        /// data ID enable bits, then the EGT A and EGT B channel lists.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            var buffer = new ByteArray();

            try
            {
                buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode));

                buffer.Add(CanAlarmFlags_GetBuffer());

                buffer.Add(CanDataID_EN_GetBuffer());

                buffer.Add(CanEgt_A_Channels_GetBuffer());
                buffer.Add(CanEgt_B_Channels_GetBuffer());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return buffer;
        }

        /// <summary>
        /// Copies the first CanSettings.CANDATAID_EN_SIZE entries of CanDataID_EN into a bit array.
        /// The source must have at least that many entries, or indexing throws.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bitArray = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bitArray[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            // The byte count uses integer division, so CANDATAID_EN_SIZE has to be a multiple of
            // eight for CopyTo to have room. CopyTo stores index 0 in the lowest bit of the first
            // byte, unlike the flag groups that use FromReverseBitArray.
            byte[] bytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bitArray.CopyTo(bytes, 0);
            buffer.Add(bytes);

            return buffer;
        }

        /// <summary>
        /// Writes the eight EGT A channel assignments in channel order, each as UInt16. A negative
        /// value throws OverflowException.
        /// </summary>
        private ByteArray CanEgt_A_Channels_GetBuffer()
        {
            var buffer = new ByteArray();

            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

            return buffer;
        }
        #endregion

    }

}
