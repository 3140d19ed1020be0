/*
 * Converts the settings in Ajuste.Config into byte blocks for auxiliary outputs, alerts, wheels,
 * gear ramps and the nitro controller, and writes nothing back to the configuration. Flag blocks
 * share one method: a BitArray of fixed length takes each position from a boolean, from a test
 * against one enum member, or from a multi-bit mode written most significant bit first, then
 * BitMisc.FromReverseBitArray turns the bits into bytes held in a ByteArray. Numeric values are
 * scaled by a fixed factor and added as Int16. Because of this, the order of every Set and Add is
 * the byte layout, and moving one shifts every field after it.
 */
using FTManager_Bll.FTAdjust;
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.Converters.FTAdjust.Converters;
using FTManager_Bll.Util;
using Configuration = FTManager_Bll.FTAdjust.Configuration;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_178 : IConverter
    {

        // Montar buffer de flags auxiliares de saida
        private ByteArray AuxOutFlags_GetBuffer()
        {
            ByteArray aux = new ByteArray();
            // Positions 0 to 63 are each assigned below, so no bit depends on the false default,
            // and a new flag needs a longer array.
            BitArray arr = new BitArray(64, false);

            // Eletro 1
            BitArray eletroMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });

            // The mode is converted to Int16 and placed in a 32-bit BitArray whose index 0 is its
            // least significant bit. Bit 1 is written first, so the field is stored high bit
            // first: mode 2 (binary 10) gives position 0 true and position 1 false. Only the low
            // two bits are kept, so a mode of 4 loses its upper bit. A value outside the Int16
            // range makes Convert.ToInt16 throw OverflowException.
            arr.Set(0, eletroMode[1]);
            arr.Set(1, eletroMode[0]);
            // Plain booleans go straight to their position. Together with the mode, positions 0 to
            // 3 make the first four-bit group.
            arr.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
            arr.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

            // Eletro 2
            BitArray eletroMode2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });

            // This is the same high-bit-first two-bit layout as positions 0 and 1, moved up by
            // four for the second group.
            arr.Set(4, eletroMode2[1]);
            arr.Set(5, eletroMode2[0]);
            arr.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
            arr.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

            // Bomba de combustivel
            BitArray fuelMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });

            // The fuel pump mode takes positions 8 and 9, high bit first. Position 10 holds an
            // unrelated enable flag.
            arr.Set(8, fuelMode[1]);
            arr.Set(9, fuelMode[0]);
            arr.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

            // AC
            BitArray acMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
            // The AC mode is another two-bit field, at positions 11 and 12. Positions 13 to 15
            // hold its three switch-off conditions.
            arr.Set(11, acMode[1]);
            arr.Set(12, acMode[0]);
            // Liga no RPM para desligar
            arr.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
            // Desliga no RPM
            arr.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
            // Desliga no TPS
            arr.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);

            // VTEC
            // Liga no RPM
            arr.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
            // Desliga no RPM
            arr.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

            // Overboost
            BitArray boostMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
            // This is a three-bit field, high bit first. A BOOST_Mode of 5 (binary 101) sets
            // positions 18 and 20 and clears 19. Values above 7 keep only their low three bits.
            arr.Set(18, boostMode[2]);
            arr.Set(19, boostMode[1]);
            arr.Set(20, boostMode[0]);

            // Overboost - Saída progressiva
            arr.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
            // A test against one enum member stores a two-way choice in one bit: the bit is true
            // only for Invertida and false for every other value.
            arr.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida); 

            // Corte de Saida no lançamento
            arr.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
            // Position 24 is true only for the Speed mode, and any other rev limiter mode gives
            // false.
            arr.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == Configuration.FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);

            // Nitro
            BitArray nitroMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
            // The nitro mode uses the same three-bit, high-bit-first layout as the boost mode, at
            // positions 25 to 27.
            arr.Set(25, nitroMode[2]);
            arr.Set(26, nitroMode[1]);
            arr.Set(27, nitroMode[0]);

            // Nitro - Saída progressiva
            arr.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
            // The output signal is true only for Invertida, as at position 22.
            arr.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
            arr.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);

            // MapOut_EN alone fills position 31, which completes the first 32 positions.
            arr.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);

            // Idle Up
            arr.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
            // Positions 32 to 34 hold one enable bit for each idle-up condition.
            arr.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
            arr.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);

            // Overboost - Botao de aumentar boost
            arr.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);

            // Corte de entrada por tempo
            arr.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
            // Enriquecimento por tempo
            arr.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);

            // GEAR detection
            arr.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
            arr.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

            // The gear detection mode takes three bits, high bit first, at positions 40 to 42. A
            // mode of 2 (binary 010) sets only position 41.
            BitArray gearDetectionMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
            arr.Set(40, gearDetectionMode[2]);
            arr.Set(41, gearDetectionMode[1]);
            arr.Set(42, gearDetectionMode[0]);

            arr.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);

            arr.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
            arr.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

            // These two drive shaft modes are two-bit fields at positions 46–47 and 48–49, each
            // high bit first. A value of 3 sets both of its positions.
            BitArray driveShaftTimeBasedRetardMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
            arr.Set(46, driveShaftTimeBasedRetardMode[1]);
            arr.Set(47, driveShaftTimeBasedRetardMode[0]);

            BitArray DriveShaftTimeBasedRevLimiterMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
            arr.Set(48, DriveShaftTimeBasedRevLimiterMode[1]);
            arr.Set(49, DriveShaftTimeBasedRevLimiterMode[0]);
            arr.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
            arr.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
            // GearChangeOutMode is compared with ShiftAlertModeEnum.PorMarcha, the same member
            // used at position 59, so this bit is true only for that value.
            arr.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            arr.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
            arr.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);

            // Lambda closed loop
            arr.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
            // The lower and upper RPM limits of closed loop each get their own enable bit, next to
            // the main enable at position 55.
            arr.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
            arr.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);

            // Busca de Marchas / SHIFT LIGHT
            arr.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
            arr.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
            arr.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
            arr.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);

            // Lambda closed loop on cut
            arr.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
            // Position 63, the last one, is true only for the Subida pulse mode.
            arr.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == Configuration.FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

            // Retornar buffer
            byte[] auxOutFlags = BitMisc.FromReverseBitArray(arr);

            // The result holds only the bytes made from the 64 flag positions.
            aux.Add(auxOutFlags);

            return aux;
        }

        // Montar buffer de flags auxiliares de alarmes
        private ByteArray AlertasFlags_GetBuffer()
        {
            // The order of the Add calls is the layout: the enabled-flag bytes, then the
            // action-flag bytes, then twelve Int16 thresholds in the order below.
            ByteArray aux = new ByteArray();

            // Add alert enabled flags
            aux.Add(AlertEnabledFlags_GetBuffer());
            // Add alert actions flags
            aux.Add(AlertActionsFlags_GetBuffer());

            // ExcessRPM
            aux.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
            // Dividing by 0.1 stores tenths, so 12.5 becomes 125. Convert.ToInt16 rounds the
            // double to the nearest integer, with halves to even, and throws OverflowException
            // outside −32768 to 32767.
            aux.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));

            // RPM Oil press
            aux.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
            aux.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));

            // MAP
            aux.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));

            // The high oil, low oil and low fuel pressure limits use the same thousandths scaling,
            // in this order.
            aux.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
            aux.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
            aux.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
            // The engine temperature limit is stored in tenths, so 105.3 becomes 1053.
            aux.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
            // The differential fuel pressure setpoint and its allowed error are both stored in
            // thousandths, setpoint first.
            aux.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
            aux.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
            // This value is multiplied by 0.001, not divided, so the stored number is the setting
            // over 1000. For example, 150000 becomes 150, and 1499 rounds down to 1.
            aux.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.TurboOverspeed * 0.001));
            return aux;
        }

        // Montar buffer de flags de habilitação dos alertas
        private ByteArray AlertEnabledFlags_GetBuffer()
        {
            ByteArray aux = new ByteArray();
            // SIZE_BITS must be at least 31, or Set(30, …) throws ArgumentOutOfRangeException.
            // Positions from 31 up to SIZE_BITS − 1 stay false.
            BitArray arr = new BitArray(Configuration.Alertas.AlertEnabledFlagsType.SIZE_BITS, false);

            // Each alert has one enable bit, in the same alert order that
            // AlertOutputEnable_GetBuffer uses, so a given position means the same alert in both
            // blocks.
            arr.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
            arr.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
            arr.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
            arr.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
            arr.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
            arr.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
            arr.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
            arr.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
            arr.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);

            arr.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
            arr.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
            arr.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
            arr.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
            arr.Set(13, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
            arr.Set(14, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
            arr.Set(15, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);
            arr.Set(16, Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed);
            arr.Set(17, Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost);
            arr.Set(18, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat);
            arr.Set(19, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature);
            arr.Set(20, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver);
            // Positions 21 to 30 are alerts that have no action field in
            // AlertActionsFlags_GetBuffer, which stops at InjectorDriver, position 20 here.
            arr.Set(21, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EngineTempSensor);
            arr.Set(22, Ajuste.Config.AlertasFlags.AlertEnabledFlags.AirTempSensor);
            arr.Set(23, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MapSensor);
            arr.Set(24, Ajuste.Config.AlertasFlags.AlertEnabledFlags.TPSSensor);
            arr.Set(25, Ajuste.Config.AlertasFlags.AlertEnabledFlags.BatVSensor);
            arr.Set(26, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RotationSensor);
            arr.Set(27, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FaseSensor);
            arr.Set(28, Ajuste.Config.AlertasFlags.AlertEnabledFlags.IgnitionError);
            arr.Set(29, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionError);
            arr.Set(30, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MapError);

            // Monta byte a partir do bitarray
            byte[] alertFlags = BitMisc.FromReverseBitArray(arr);

            aux.Add(alertFlags);

            return aux;
        }

        // Montar buffer de flags de ação dos alertas
        private ByteArray AlertActionsFlags_GetBuffer()
        {
            ByteArray aux = new ByteArray();
            // SIZE_BITS must be at least 67, because the last field ends at position 66. A shorter
            // array makes Set throw ArgumentOutOfRangeException.
            BitArray arr = new BitArray(Configuration.Alertas.AlertActionsFlagsType.SIZE_BITS, false);

            // ExcessRPM
            BitArray acaoAuxRPM = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
            // Each alert's action is a three-bit field, high bit first, in the alert order of the
            // enable block. An action of 6 (binary 110) sets positions 0 and 1 and clears 2.
            // Values above 7 lose their upper bits.
            arr.Set(0, acaoAuxRPM[2]);
            arr.Set(1, acaoAuxRPM[1]);
            arr.Set(2, acaoAuxRPM[0]);

            // InjecaoAberta
            BitArray acaoAuxInjector = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
            arr.Set(3, acaoAuxInjector[2]);
            arr.Set(4, acaoAuxInjector[1]);
            arr.Set(5, acaoAuxInjector[0]);

            // Pressao de oleo por RPM
            BitArray acaoAuxRPMOil = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
            arr.Set(6, acaoAuxRPMOil[2]);
            arr.Set(7, acaoAuxRPMOil[1]);
            arr.Set(8, acaoAuxRPMOil[0]);

            // MAP
            BitArray acaoAuxMAP = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
            arr.Set(9, acaoAuxMAP[2]);
            arr.Set(10, acaoAuxMAP[1]);
            arr.Set(11, acaoAuxMAP[0]);

            // OilHi
            BitArray acaoAuxOilHi = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
            arr.Set(12, acaoAuxOilHi[2]);
            arr.Set(13, acaoAuxOilHi[1]);
            arr.Set(14, acaoAuxOilHi[0]);

            // OilLo
            BitArray acaoAuxOilLo = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
            arr.Set(15, acaoAuxOilLo[2]);
            arr.Set(16, acaoAuxOilLo[1]);
            arr.Set(17, acaoAuxOilLo[0]);

            // FuelLo
            BitArray acaoAuxFuelLo = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
            arr.Set(18, acaoAuxFuelLo[2]);
            arr.Set(19, acaoAuxFuelLo[1]);
            arr.Set(20, acaoAuxFuelLo[0]);

            // EngHi
            BitArray acaoAuxEngHi = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
            arr.Set(21, acaoAuxEngHi[2]);
            arr.Set(22, acaoAuxEngHi[1]);
            arr.Set(23, acaoAuxEngHi[0]);

            // DiffFuel
            BitArray acaoAuxDiffFuel = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
            arr.Set(24, acaoAuxDiffFuel[2]);
            arr.Set(25, acaoAuxDiffFuel[1]);
            arr.Set(26, acaoAuxDiffFuel[0]);

            // InjectorsFail
            BitArray acaoAuxInjFail = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
            arr.Set(27, acaoAuxInjFail[2]);
            arr.Set(28, acaoAuxInjFail[1]);
            arr.Set(29, acaoAuxInjFail[0]);

            // EGT_HI
            BitArray acaoAuxEGTHI = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
            // Positions 30 and 31 are never set and stay false, so EGT_HI starts at 32 and not at
            // 30. The first ten alerts fill positions 0 to 29.
            arr.Set(32, acaoAuxEGTHI[2]);
            arr.Set(33, acaoAuxEGTHI[1]);
            arr.Set(34, acaoAuxEGTHI[0]);

            // EGT_LO
            BitArray acaoAuxEGTLO = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
            arr.Set(35, acaoAuxEGTLO[2]);
            arr.Set(36, acaoAuxEGTLO[1]);
            arr.Set(37, acaoAuxEGTLO[0]);

            //Flex Fuel limite de sensor 
            BitArray acaoAuxMF = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
            arr.Set(38, acaoAuxMF[2]);
            arr.Set(39, acaoAuxMF[1]);
            arr.Set(40, acaoAuxMF[0]);

            //Flex Fuel Pressão maior que o maximo 
            BitArray acaoAuxFlexFuel = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });
            arr.Set(41, acaoAuxFlexFuel[2]);
            arr.Set(42, acaoAuxFlexFuel[1]);
            arr.Set(43, acaoAuxFlexFuel[0]);

            //Erro no sensor de combustivel 
            BitArray acaoAuxFlexSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });
            arr.Set(44, acaoAuxFlexSensor[2]);
            arr.Set(45, acaoAuxFlexSensor[1]);
            arr.Set(46, acaoAuxFlexSensor[0]);

            //Erro de RPM 
            BitArray acaoAuxRPMError = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) });
            arr.Set(47, acaoAuxRPMError[2]);
            arr.Set(48, acaoAuxRPMError[1]);
            arr.Set(49, acaoAuxRPMError[0]);

            //TurboOverspeed, Sobrevelocidade do turbo 
            BitArray acaoAuxTurbo = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed) });
            arr.Set(50, acaoAuxTurbo[2]);
            arr.Set(51, acaoAuxTurbo[1]);
            arr.Set(52, acaoAuxTurbo[0]);

            //PanVacuummPressLost, Perda de vácuo 
            BitArray acaoVacuumPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost) });
            arr.Set(53, acaoVacuumPress[2]);
            arr.Set(54, acaoVacuumPress[1]);
            arr.Set(55, acaoVacuumPress[0]);

            //EGT_CylOverheat 
            BitArray acaoEGT = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat) });
            arr.Set(56, acaoEGT[2]);
            arr.Set(57, acaoEGT[1]);
            arr.Set(58, acaoEGT[0]);

            //EGateOvertemperature 
            BitArray acaoEGateOvertemperature = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature) });
            arr.Set(59, acaoEGateOvertemperature[2]);
            arr.Set(60, acaoEGateOvertemperature[1]);
            arr.Set(61, acaoEGateOvertemperature[0]);

            //Erro de driver 
            BitArray acaoAuxInjDriver = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver) });
            // Positions 62 and 63 are left false in the same way, and InjectorDriver takes
            // positions 64 to 66.
            arr.Set(64, acaoAuxInjDriver[2]);
            arr.Set(65, acaoAuxInjDriver[1]);
            arr.Set(66, acaoAuxInjDriver[0]);

            // Monta byte a partir do bitarray
            byte[] auxAlertActions = BitMisc.FromReverseBitArray(arr);

            aux.Add(auxAlertActions);
            return aux;
        }

        // Montar buffer de flags de saida dos alertas
        private ByteArray AlertOutputEnable_GetBuffer()
        {
            ByteArray aux = new ByteArray();
            // This block uses the same position-to-alert order as AlertEnabledFlags_GetBuffer, and
            // SIZE_BITS must again be at least 31.
            BitArray arr = new BitArray(Configuration.Alertas.AlertOutputEnableFlagsType.SIZE_BITS, false);

            // The first nine values go through Convert.ToBoolean, while positions 9 to 30 take the
            // property as it is. For a bool the conversion returns the same value, and for a
            // number any nonzero value gives true.
            arr.Set(0, Convert.ToBoolean(Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM));
            arr.Set(1, Convert.ToBoolean(Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen));
            arr.Set(2, Convert.ToBoolean(Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM));
            arr.Set(3, Convert.ToBoolean(Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP));
            arr.Set(4, Convert.ToBoolean(Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress));
            arr.Set(5, Convert.ToBoolean(Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress));
            arr.Set(6, Convert.ToBoolean(Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress));
            arr.Set(7, Convert.ToBoolean(Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp));
            arr.Set(8, Convert.ToBoolean(Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress));

            arr.Set(9, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail);
            arr.Set(10, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI);
            arr.Set(11, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO);
            arr.Set(12, Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit);
            arr.Set(13, Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress);
            arr.Set(14, Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor);
            arr.Set(15, Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError);
            arr.Set(16, Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed);
            arr.Set(17, Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost);
            arr.Set(18, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat);
            arr.Set(19, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature);
            arr.Set(20, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver);
            arr.Set(21, Ajuste.Config.AlertasFlags.AlertOutputFlags.EngineTempSensor);
            arr.Set(22, Ajuste.Config.AlertasFlags.AlertOutputFlags.AirTempSensor);
            arr.Set(23, Ajuste.Config.AlertasFlags.AlertOutputFlags.MapSensor);
            arr.Set(24, Ajuste.Config.AlertasFlags.AlertOutputFlags.TPSSensor);
            arr.Set(25, Ajuste.Config.AlertasFlags.AlertOutputFlags.BatVSensor);
            arr.Set(26, Ajuste.Config.AlertasFlags.AlertOutputFlags.RotationSensor);
            arr.Set(27, Ajuste.Config.AlertasFlags.AlertOutputFlags.FaseSensor);
            arr.Set(28, Ajuste.Config.AlertasFlags.AlertOutputFlags.IgnitionError);
            arr.Set(29, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionError);
            arr.Set(30, Ajuste.Config.AlertasFlags.AlertOutputFlags.MapError);

            // Monta byte a partir do bitarray
            byte[] alertOutputFlags = BitMisc.FromReverseBitArray(arr);

            // AlertasFlags_GetBuffer does not include this block, so it is a separate buffer of
            // its own.
            aux.Add(alertOutputFlags);

            return aux;
        }

        // Montar buffer de flags de rodas
        private ByteArray WheelFlags_GetBuffer()
        {
            ByteArray aux = new ByteArray();
            // Of the 16 positions, 0–5 and 8–13 are set, while 6, 7, 14 and 15 stay false.
            BitArray arr = new BitArray(16, false);

            // A tire type becomes one bit that is true only for Slick, and the drive shaft wheel
            // at position 5 uses the same test.
            arr.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);
            arr.Set(1, Ajuste.Config.WheelFlags.RearWheelType == Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);

            // The traction type takes positions 2 and 3, high bit first. A value of 1 clears
            // position 2 and sets position 3.
            BitArray tractionType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
            arr.Set(2, tractionType[1]);
            arr.Set(3, tractionType[0]);
            arr.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
            arr.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick);

            BitArray frontDataSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
            // Each data source is a three-bit field, high bit first, with the front source at 8–10
            // and the rear at 11–13. A front source of 3 (binary 011) clears 8 and sets 9 and 10.
            arr.Set(8, frontDataSource[2]);
            arr.Set(9, frontDataSource[1]);
            arr.Set(10, frontDataSource[0]);

            BitArray rearDataSource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
            arr.Set(11, rearDataSource[2]);
            arr.Set(12, rearDataSource[1]);
            arr.Set(13, rearDataSource[0]);

            // Monta byte a partir do bitarray
            byte[] auxWheelFlags = BitMisc.FromReverseBitArray(arr);

            aux.Add(auxWheelFlags);

            return aux;
        }

        // Montar buffer com as GearRamps
        private ByteArray GearRamps_GetBuffer()
        {
            ByteArray aux = new ByteArray();

            Configuration.Gear.GearRampItem item = null;

            // Para as marchas ja definidas, preenche os dados
            foreach (int gear in Ajuste.Config.GearRamps.Table.Keys)
            {
                // For example, Atraso 1.5 gives 15 and Tempo 0.25 gives 25. Convert.ToInt16 rounds
                // halves to even, so a time of 0.125 (12.5) becomes 12, and anything that scales
                // past 32767 throws OverflowException.
                item = Ajuste.Config.GearRamps.Table[gear];

                // Multiplica por 10 para colocar em Décimos de Segundo
                aux.Add(Convert.ToInt16(item.Atraso * 10));
                // Multiplica por 100 para colocar em Centésimos de Segundo
                aux.Add(Convert.ToInt16(item.Tempo * 100));
            }

            // Preenche as marchas ainda não definidas com zero para completar
            for (int i = 0; i < (Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count); i++)
            {
                // Each padding entry is a default-built item scaled the same way, so the buffer
                // has GEARRAMPTABLECAPACITY entries whenever Count is within it. With a capacity
                // of 8 and 5 defined gears, three padding entries follow. If Count is larger than
                // the capacity, the loop runs zero times and the buffer is longer.
                item = new Configuration.Gear.GearRampItem();

                // Multiplica por 10 para colocar em Décimos de Segundo
                aux.Add(Convert.ToInt16(item.Atraso * 10));
                // Multiplica por 100 para colocar em Centésimos de Segundo
                aux.Add(Convert.ToInt16(item.Tempo * 100));
            }

            return aux;
        }

        // Montar buffer de flags de NITRO
        private ByteArray ProNitroFlags_GetBuffer()
        {
            ByteArray aux = new ByteArray();
            // Only positions 0 to 3 are set, and positions 4 to 15 stay false.
            BitArray arr = new BitArray(16, false);

            // ENABLED
            arr.Set(0, Ajuste.Config.ProNitroFlags.Enabled); 
            // StartMode is a two-bit field, high bit first, at positions 1 and 2. A start mode of
            // 1 clears position 1 and sets position 2.
            BitArray startMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
            arr.Set(1, startMode[1]);
            arr.Set(2, startMode[0]);
            // The output mode bit is true only for Invertida.
            arr.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);

            // Monta byte a partir do bitarray
            byte[] proNitroFlags = BitMisc.FromReverseBitArray(arr);
            aux.Add(proNitroFlags);

            return aux;
        }
    }
}
