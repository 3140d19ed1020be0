/*
 * Builds the byte buffer of the current configuration held in Ajuste.Config, ready to be sent to
 * the ECU. Settings are appended to a single ByteArray in a fixed sequence. Most numbers are
 * scaled to integers by dividing by a resolution step of 0.1, 0.01 or 0.001, then narrowed with
 * Convert.ToInt16. That conversion rounds to the nearest integer and throws OverflowException
 * outside -32768..32767. Flag groups, tables and repeated blocks come from sibling _GetBuffer
 * helpers of this partial class. Arrays are written element by element in index order. Fields
 * carry no tags, so adding, removing or reordering any Add shifts every field that follows it.
 */
using FTManager_Bll.FTAdjust.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
	/// Esta classe é responsável por converter os valores atuais dos Objetos de configuração gravados do Hardware Genérico Turbo Ford 8R em bytes, para o envio para a ECU.
	/// </summary>
    public partial class Converter_181 : IConverter
    {
        /// <summary>
		/// Converte as Configurações atuais para bytes.
		/// </summary>
		/// <returns>Um array de bytes das configurações atuaias.</returns>
		private ByteArray ConfigGetBuffer()
        {
            // Preparar vetor para a configuração
            var result = new ByteArray();

            // Parametros Gerais
            //----------------------------------------------------
            result.Add(EngineFlags_GetBuffer());
            //----------------------------------------------------

            // Parametros RPM Limiter
            //----------------------------------------------------
            result.Add(InjAngleTable_GetBuffer());
            // RotaryTimeSplit is sent in hundredths, so 1.25 / 0.01 gives 125. Convert.ToInt16
            // rounds rather than truncates, which matters because the division is done in floating
            // point and can land just below the intended integer.
            result.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
            // Values with no divisor are sent as whole units. A fractional value is rounded to the
            // nearest integer, and exact halves go to the even neighbour, so 2.5 is sent as 2 and
            // 3.5 as 4.
            result.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            //----------------------------------------------------

            // Parametros Ignição
            //----------------------------------------------------
            result.Add(IgnAngleTable_GetBuffer());
            // The cylinder count sits right after the ignition angle table block. Its position,
            // not its name, is what identifies it in the buffer.
            result.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));
            //----------------------------------------------------

            // Configuracao da Roda Dentada
            //----------------------------------------------------
            result.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            // WheelTeeth goes through Convert.ToUInt16, like the wheel type above it. A negative
            // value therefore throws OverflowException instead of being written, while values up
            // to 65535 are accepted.
            result.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));
            // GapTeeth goes back to a signed Int16. The ByteArray.Add overload the compiler picks
            // follows the static type of each converted value, so changing Int16 to UInt16 or Byte
            // here changes which overload runs.
            result.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // Tenths of a degree: an additional tooth angle of 3.6 becomes 36, and a negative
            // angle stays negative because the target is signed.
            result.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
            // GapThreshold uses a 0.001 step, so the largest value it can carry is 32.767.
            // Anything above that makes Convert.ToInt16 throw OverflowException, and the whole
            // buffer build fails.
            result.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            // In double arithmetic 0.3 / 0.1 evaluates to 2.9999999999999996. Convert.ToInt16
            // rounds this to 3, where a plain (short) cast would truncate it to 2.
            result.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
            // The gap table block comes after the scalar wheel settings. Its internal layout and
            // length are decided by WheelGapTable_GetBuffer.
            result.Add(WheelGapTable_GetBuffer());
            //----------------------------------------------------

            // Configuracoes de Limite/Segurança
            //----------------------------------------------------
            result.Add(EditionModeFlags_GetBuffer());
            // MaxPress is sent in thousandths, so 2.5 becomes 2500. The 0.001 step caps it at
            // 32.767 before overflow.
            result.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));
            // StartRPM is sent as whole RPM directly after MaxRPM. It closes the limit and safety
            // block.
            result.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            //----------------------------------------------------

            // Configuracoes de Two Step
            //----------------------------------------------------
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            // The two step retard, ignition degrees and enrichment share the 0.1 step. For
            // example, 12.5 becomes 125 and -5.0 becomes -50.
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));
            //----------------------------------------------------

            // Relacao de marchas
            //----------------------------------------------------
            result.Add(LaunchControlFlags_GetBuffer());
            // The bank output counts sit between the launch control flags and the firing order.
            result.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            result.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));
            // One value is written per element of FiringOrder, in index order. The number of
            // values equals the array length, so a longer or shorter array moves every later
            // field.
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
            {
                // Each firing order entry is sent unscaled, so fractional entries would be
                // rounded.
                result.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));
            }
            //----------------------------------------------------

            // Controle de Aceleracao Eletronico
            //----------------------------------------------------

            result.Add(ThrottleEtcFlags_GetBuffer());
            // ETC_MaxTpsOpen is sent in tenths, so 100.0 becomes 1000.
            result.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            // The electronic throttle PID gains go unscaled, so any fraction is rounded away: a
            // gain of 2.6 is sent as 3. The ETC_Code value sits between the first and second gain
            // sets.
            result.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));
            result.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));
            result.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            result.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            result.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));
            result.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));
            result.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));

            // Twelve throttle body and pedal bounds follow. Each channel sends its max and then
            // its min, in the order body 1 A and B, body 2 A and B, pedal A and B.
            result.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
            result.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));
            result.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));
            result.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));
            result.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
            result.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
            result.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
            result.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
            result.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
            result.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
            result.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
            result.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));
            //----------------------------------------------------

            // Controle de Marcha Lenta
            //----------------------------------------------------
            result.Add(IdleFlags_GetBuffer());
            // The idle step limit, PWM frequency and reaction level go as whole numbers. The idle
            // ignition limits that follow use tenths.
            result.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
            result.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            // IdleIgnMax is sent before IdleIgnMin, and both are in tenths, so 15.0 becomes 150.
            result.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
            //----------------------------------------------------

            // Configuracoes do Tipo de Combustível e Pressão
            //----------------------------------------------------
            result.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            // The fast injection deltas and the start-up ignition and injection values all share
            // the 0.1 step.
            result.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));
            // Injector dead times use thousandths, so 0.85 becomes 850. They overflow above
            // 32.767.
            result.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));
            //----------------------------------------------------

            // Configurações do Auxiliar Eletro 1
            //----------------------------------------------------
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
            // AuxOutFlags sit between the gear change output RPM and the first electro-fan
            // temperatures.
            result.Add(AuxOutFlags_GetBuffer());
            // The electro 1 temperatures and fuel compensation are in tenths. The electro 2 block
            // below repeats the same three fields, without a flags group.
            result.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
            //----------------------------------------------------

            // Configurações do Auxiliar Eletro 2
            //----------------------------------------------------
            result.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));
            //----------------------------------------------------

            // Configurações de Proteção do MAP SNSSOR Output
            //----------------------------------------------------
            result.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
            // The MAP output high and low limits are in thousandths, in that order.
            result.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));
            //----------------------------------------------------

            // Configurações de Bias e Pico Roda Dentada e Cambota
            //----------------------------------------------------
            result.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            // The bias and peak values use Convert.ToByte, so each must be within 0..255. A
            // negative or larger value throws OverflowException.
            result.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            result.Add(Convert.ToByte(Ajuste.Config.CamBias));
            result.Add(Convert.ToByte(Ajuste.Config.CamPeak));
            //----------------------------------------------------

            // Configurações de Correção de Injeção por Cilindro
            //----------------------------------------------------
            result.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));
            // The per-cylinder injection trim MAP bounds use thousandths, low first and then high.
            result.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));
            //----------------------------------------------------

            // Configurações do Ar Condicionado
            //----------------------------------------------------
            result.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1));
            // The air conditioning RPM thresholds are whole RPM. Only the TPS threshold before
            // them and the enrichment after them use the 0.1 step.
            result.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));
            result.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));
            result.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));
            // AC_Delay is sent unscaled.
            result.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));
            //----------------------------------------------------

            // Configuracoes de VTEC
            //----------------------------------------------------
            result.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));
            result.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));
            //----------------------------------------------------

            // Configuracoes de Boost
            //----------------------------------------------------
            result.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));
            // The boost TPS output points are in tenths, while Boost_PWM goes unscaled.
            result.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));
            //----------------------------------------------------

            // Configuracoes de Two Step Cut Lag , CutOff e Nitro
            //----------------------------------------------------
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));
            result.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));
            // CutOff_Delay is in tenths, so 0.5 becomes 5. The nitro TPS points and minimum
            // temperature that follow also use tenths.
            result.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));
            // Nitro_TempMin uses tenths and ends the cut lag, cut-off and nitro group.
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));
            //----------------------------------------------------

            // Configuracoes de Burnout
            //----------------------------------------------------
            result.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));
            result.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));
            // The burnout ignition degrees and enrichment are in tenths. The cut, limit and
            // disable RPM values around them are whole RPM.
            result.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));
            //----------------------------------------------------

            // Configuracoes de Limite
            //----------------------------------------------------
            result.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));
            //----------------------------------------------------

            // Configuracoes Boost Increase Button
            //----------------------------------------------------
            result.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));
            //----------------------------------------------------

            // Configuracoes de Alertas
            //----------------------------------------------------
            result.Add(AlertasFlags_GetBuffer());
            //----------------------------------------------------

            // Configuracoes de Marcha Lenta
            //----------------------------------------------------
            result.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));
            // The idle compensations mix steps: position and advance use tenths, while the RPM
            // compensation goes unscaled.
            result.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            // The idle PID gains and the RPM-related idle settings below are sent unscaled, so
            // fractional gains are rounded.
            result.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));
            result.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            result.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));
            // The aux output idle start-up, temperature and enrichment values use tenths. The RPM
            // and retry values are whole numbers.
            result.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));
            result.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));
            result.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
            // The electro 1 and electro 2 idle load compensations close the idle block, both in
            // tenths.
            result.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
            //----------------------------------------------------

            // Configuracoes de Ignition Delay
            //----------------------------------------------------
            result.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));
            //----------------------------------------------------

            // Configuracoes do Wheel Compensation
            //----------------------------------------------------
            result.Add(WheelFlags_GetBuffer());
            // The wheel compensation teeth counts are sent in tenths, so 32 teeth becomes 320.
            // Widths go unscaled, while heights, rims and slick heights use tenths.
            result.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));
            // The rear wheel fields repeat the front wheel layout, in the same order and with the
            // same steps.
            result.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));
            // The drive shaft teeth follow the same tenths step as the wheel teeth.
            result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths / 0.1));
            // The blade quantities and RPM dividers for both boost inputs are sent unscaled, in
            // the order boost 1 and then boost 2.
            result.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));
            result.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));
            result.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));
            result.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));
            // DriveShaftRatio is in hundredths, so 3.73 becomes 373.
            result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));
            result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));
            // InputShaftTeeths uses tenths like the other teeth counts and ends the wheel
            // compensation group.
            result.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths / 0.1));
            //----------------------------------------------------

            // Configuracoes de WPC Control
            //----------------------------------------------------
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
            {
                // Each GearRPMDrop entry is written as whole RPM, one per element. The array
                // length decides how many values appear before the delays.
                result.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));
            }
            // The gear change and launch delays are in hundredths, so 0.15 becomes 15.
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
            {
                // Gear speed ratios are sent in hundredths, in index order. A ratio of 2.97
                // becomes 297, and any ratio above 327.67 overflows.
                result.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i] / 0.01));
            }
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
            // The maximum and minimum ignition timings are in tenths, placed after the gear change
            // retard TPS.
            result.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
            //----------------------------------------------------

            // Configuracoes Gear Ramps
            //----------------------------------------------------
            result.Add(GearRamps_GetBuffer());
            //----------------------------------------------------

            // Configuracoes Three Step
            //----------------------------------------------------
            result.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));
            // ThreeStepCutRPM is whole RPM. The start pressure before it uses thousandths.
            result.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));
            // GearQtde is written as a value inside the three step block. It does not control how
            // many entries the gear arrays contain, because those loops run over each array's own
            // Length.
            result.Add(Convert.ToInt16(Ajuste.Config.GearQtde));
            result.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));
            result.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));
            // TwoStepStartVelocity is sent unscaled and closes the three step group.
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));
            //-----------------------------------------------------

            // Analog Gear Calibration (WPC V2)
            //-----------------------------------------------------
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
            {
                // Analog gear levels are in hundredths, so 2.45 becomes 245. There is one value
                // per element.
                result.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));
            }
            //-----------------------------------------------------

            // Configuracoes de Wheel und Cam Speed
            //-----------------------------------------------------
            result.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));
            // The low peak values use the byte overload, like the bias and peak group earlier, so
            // each must fit 0..255.
            result.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));
            //-----------------------------------------------------

            // Configuracoes de Blink RPM das Gears
            //-----------------------------------------------------
            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
            {
                // The shift alert output RPM is written per gear as whole RPM, one value per
                // element of ShiftAlertOutRpmGear.
                result.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));
            }
            //-----------------------------------------------------

            // Configuracoes de Tempo Gear 1 para blink do alerta
            //-----------------------------------------------------
            result.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));
            //-----------------------------------------------------

            // Configuracoes do Pro Nitro
            //-----------------------------------------------------
            result.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));
            //-----------------------------------------------------

            // Configuracoes do Lambda Control
            //-----------------------------------------------------
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));
            // The lambda closed loop gains are sent in tenths, unlike the throttle and idle PID
            // gains, which go unscaled. A KP of 1.5 becomes 15.
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));
            // CutTarget is in thousandths, so 0.85 becomes 850.
            result.Add((Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001)));

            // Ajustando aqui o valor a ser enviado para a ECU de Vazão dos Bicos conforme a quantidade de casas decimais configurada para cada banco
            double KFuelTypeRAMp = 1;
            // Both factors start at 1. Any decimal quantity other than 1 or 2 therefore sends the
            // flow rounded to a whole number.
            double KFuelTypeRAMb = 1;
            // The bank A decimal quantity picks the multiplier: 2 keeps two decimals by
            // multiplying by 100, and 1 keeps one decimal by multiplying by 10.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
            {
                KFuelTypeRAMp = 100;
            }
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
            {
                KFuelTypeRAMp = 10;
            }
            // Bank B's factor is chosen independently of bank A, so the two banks can be sent with
            // different scales in the same buffer.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
            {
                KFuelTypeRAMb = 100;
            }
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
            {
                KFuelTypeRAMb = 10;
            }

            // Here the value is multiplied, not divided. With a decimal quantity of 2, a flow of
            // 45.67 becomes 4567. With 1 it becomes 456.7, rounded to 457. Otherwise it is sent as
            // 46. At factor 100 the flow must stay below 327.68 to fit an Int16.
            result.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * KFuelTypeRAMp));
            result.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * KFuelTypeRAMb));

            // The loop time and the lower and upper RPM bounds of the lambda closed loop come
            // after both bank flows, unscaled.
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));
            //-----------------------------------------------------

            // Configuraçoes do Fuel Type
            //-----------------------------------------------------
            result.Add(Convert.ToInt16(Ajuste.Config.FuelType));
            //-----------------------------------------------------

            // Configuracoes Shift Alert / RPM Nas Marchas (PMD-64)
            //-----------------------------------------------------
            result.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));
            // ShiftAlertRPM is written once, followed by every element of ShiftAlertRpmGear. The
            // count here is one plus the array length.
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
            {
                result.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));
            }
            //-----------------------------------------------------

            // Configuraçoes de Tabela RPM/AFR do Lambda Active (V1.70.08)
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));
            // The range divider goes unscaled, while the idle TPS target uses thousandths.
            result.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));
            //-----------------------------------------------------

            // Sensor para o two step trabalhar (RAM v1.70.11)
            result.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));
            // TwoStepSensor uses Convert.ToUInt16 and rejects negative values, while the value
            // paired with it is signed.
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));
            //-----------------------------------------------------

            // Configuraçoes do Pro Nitro - Inj e Ign Stages Delay
            //-----------------------------------------------------
            result.Add(ProNitroFlags_GetBuffer());
            // The pro nitro TPS on and off thresholds are in tenths and sit between the pro nitro
            // flags and the stage delay arrays.
            result.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
            {
                // All injection stage delays come first, then all ignition stage delays, each in
                // hundredths and each as long as its array. A delay of 0.05 becomes 5.
                result.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));
            }
            for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
            {
                result.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));
            }
            //--- Novo parametro RAM v1.70.14
            result.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));
            //----
            result.Add(AuxOutFlags2_GetBuffer());
            //-----------------------------------------------------


            // Configuraçoes do Gear Change Rpm Drop (RAM v1.71.12)
            //-----------------------------------------------------
            result.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));
            //-----------------------------------------------------


            // Configuraçoes do 80 IGN II
            //-----------------------------------------------------
            result.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));
            // The time-based output time and pulse use hundredths. The RPM, drive shaft and speed
            // values are whole numbers, and the TPS uses tenths.
            result.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));
            result.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));
            result.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));
            //-----------------------------------------------------

            // Configuraçoes do 80 IGN II - MAP OUTPUT
            //-----------------------------------------------------
            result.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));
            // The MAP output TPS is in tenths, after the whole-RPM threshold.
            result.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));
            //-----------------------------------------------------

            // Novos parametros RAM v1.72.06
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));
            // The nitro and boost two step PWM values are in tenths, so 45.5 becomes 455.
            result.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));
            //------

            // Novos parametros RAM v1.72.07
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));
            result.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));
            // The nitro retard ramp time and the gear change output time and pulse use hundredths.
            result.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));
            //--- Novo parametro RAM v1.70.15
            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
            {
                // The pro nitro return delays are in hundredths, one per element. They are written
                // after the gear change output pulse.
                result.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));
            }
            //-------
            //------

            // Novo parametro RAM v1.72.08
            result.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));
            //------

            // Busca o Atualiza os dados do WheelieStage 3 novos em RAM v1.72.09
            result.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));
            // The wheelie heights and yaw rates use tenths.
            result.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));
            // The retard ramp and cut duration use hundredths, while the other wheelie values use
            // tenths.
            result.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));
            //------

            // Atualiza os dados dos parametros de compensacao do nitro em RAM V1.72.09
            result.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));
            // The nitro injection and ignition off delays and ramps are in hundredths. Their order
            // is injection delay, injection ramp, ignition delay, ignition ramp.
            result.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));
            //------

            // Atualiza os dados dos parametros de limite dos vetores de corte na ignição em RAM V1.73.06
            result.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));
            // The ignition maximum cut level and range are sent unscaled.
            result.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));

            // The nitro start delays are in hundredths, injection before ignition.
            result.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01)); // RAM V1.73.07
            result.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01)); // RAM V1.73.07

            // The four limiter ranges are sent unscaled, in this order: crank RPM, drive shaft
            // RPM, drive shaft speed, crank retard.
            result.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));
            result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));
            result.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));
            result.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));

            // TwoStepLockTime is in tenths, so 1.5 becomes 15. The minimum RPM and cut values that
            // follow go unscaled.
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));

            // The injection lambda sensor flags group closes this block, just before the gear
            // change power reduction settings.
            result.Add(InjLambdaSensorsFlags_GetBuffer());
            //------

            // Parametros de power reduction no gear change out - 12/02/2017
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));
            // The power reduction delay and duration use hundredths, the timing uses tenths, and
            // the cut level goes unscaled.
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));
            //------

            // Parametros do Waste Gate Control V1.73.14 - 13/03/2017
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));
            // The waste gate TPS values use tenths, while the targets and the minimum MAP use
            // thousandths.
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));
            // The waste gate flags group follows the CO2 bottle pressure.
            result.Add(WstgtFlags_GetBuffer());
            //------

            // Parametros do controlador de marcha V1.74.00 - 15/03/2017
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001)); // v1.74.00
            // The two maximum MAP pressures are in thousandths, with the general value before the
            // two step value.
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001)); // v1.74.00

            result.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1)); // v1.74.00
            // The three gear controller arrays are written back to back: all durations, then all
            // ignition values in tenths, then all cut levels. Each is sized by its own array.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i])); // v1.74.00
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1)); // v1.74.00
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i])); // v1.74.00

            // The strain gauge gain goes unscaled, the lock time uses hundredths, and the forward
            // and backward forces use thousandths.
            result.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain)); // v1.74.00
            result.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01)); // v1.74.00
            result.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001)); // v1.74.00
            result.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001)); // v1.74.00
            //------

            // Parametros do AUX Output v1.74.49 - 24/07/2017
            result.Add(AuxOutFlags3_GetBuffer());
            // TwoStep_Lauch_Delay is in thousandths, so 0.25 becomes 250.
            result.Add((Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay / 0.001)));
            result.Add((Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1)));
            result.Add((Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ)));
            // The EGT alert high and low values are in tenths.
            result.Add((Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1)));
            result.Add((Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1)));

            // The pro nitro stage enables are packed into a 16-bit mask where index i sets bit i.
            // Bits with no array element stay false, and more than 16 stages would make
            // BitArray.Set throw ArgumentOutOfRangeException.
            BitArray highbitarray = new BitArray(16);
            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
            {
                highbitarray.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);
            }
            byte[] hc = new byte[2];
            // BitArray.CopyTo puts bits 0-7 into hc[0] and bits 8-15 into hc[1], with the lowest
            // index in the least significant bit of each byte.
            highbitarray.CopyTo(hc, 0);
            // Reversing writes the byte holding bits 8-15 first. For example, stages 0 and 9
            // enabled give hc = {0x01, 0x02}, which is sent as 0x02 and then 0x01.
            result.Add(hc.Reverse().ToArray());

            // The accelerometer gain uses hundredths, while the generic PWM MAP minimum and the
            // fast single waste gate target use thousandths.
            result.Add((Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01)));
            result.Add((Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001)));
            result.Add((Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001)));
            // The fast waste gate targets per gear use thousandths, one value per element.
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));
            result.Add((Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01)));
            result.Add((Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value)));
            result.Add((Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001)));
            // The filter level, differential speed maximum, line lock frequency and cam sync teeth
            // window go unscaled.
            result.Add((Convert.ToInt16(Ajuste.Config.Accel_Filter_Level)));
            result.Add((Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max)));
            result.Add((Convert.ToInt16(Ajuste.Config.LineLock_FREQ)));
            result.Add((Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window)));

            // The adjust changer enables use the same 16-bit packing as the stage mask above, so
            // bit i comes from element i and the high byte is sent first.
            BitArray changers_array = new BitArray(16);
            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
            {
                changers_array.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);
            }
            byte[] bx = new byte[2];
            changers_array.CopyTo(bx, 0);
            result.Add(bx.Reverse().ToArray());

            // The gear change out power reduction arrays follow in this order: durations unscaled,
            // ignition values in tenths, cut levels unscaled.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[i]));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[i]));

            // The gear detect delays are sent unscaled, one per element.
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
                result.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[i]));

            result.Add((Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value)));
            result.Add((Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value)));
            // The pit limit speed and cut go unscaled, and the ETC maximum uses tenths.
            result.Add((Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max / 0.1)));

            result.Add((Convert.ToInt16(Ajuste.Config.Map_Average_Samples)));
            result.Add((Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC)));
            // The MAP filter Q factor is in hundredths, so 0.71 becomes 71.
            result.Add((Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor / 0.01)));

            // The transbreak timeout and safety PWM are in tenths, and the attempts count goes
            // unscaled.
            result.Add((Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value / 0.1)));
            result.Add((Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts)));
            result.Add((Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM / 0.1)));

            result.Add((Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq)));
            // The electro 1 PWM frequency goes unscaled, while the A/C duty cycle uses tenths.
            result.Add((Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1)));

            result.Add(AuxOutFlags4_GetBuffer());

            result.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));
            // Speed_Wheel_Lock is in hundredths and follows the unscaled lambda fast protection
            // time.
            result.Add((Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock / 0.01)));

            result.Add(TractionCtrlFlags_GetBuffer());
            result.Add((Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min)));
            // The traction control slip minimum and lock times use tenths. The RPM and speed
            // limits and the table count go unscaled.
            result.Add((Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1)));
            result.Add((Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min)));
            result.Add((Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max)));
            result.Add((Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1)));
            result.Add((Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1)));
            result.Add((Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty)));

            // This loop runs to the constant TRACTIONCTRL_ANALOG_LEVELS_LENGTH rather than the
            // array's Length, so exactly that many values are written. A shorter array throws
            // IndexOutOfRangeException, and extra elements are not sent.
            for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
            {
                // Each analog level is in thousandths, so 1.25 becomes 1250.
                result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001));
            }

            result.Add((Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level)));
            // The maximum retard and maximum ETC use tenths, while the maximum cut goes unscaled.
            result.Add((Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1)));
            result.Add((Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut)));
            result.Add((Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1)));
            result.Add((Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1)));

            // The eight generic outputs are serialized by the same helper, in order 1 to 8. The
            // layout of each block comes from GenericOutput_GetBuffer.
            result.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));
            result.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));
            result.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));
            result.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));
            result.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));
            result.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));
            result.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));
            result.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));

            // The cold and hot ETC idle start positions are in tenths.
            result.Add((Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1)));
            result.Add((Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1)));

            // The traction control PID terms for cut, retard and ETC use thousandths, each in P,
            // I, D order. The loop time that follows is unscaled.
            result.Add((Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001)));
            result.Add((Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001)));
            result.Add((Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001)));
            result.Add((Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001)));
            result.Add((Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001)));
            result.Add((Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001)));
            result.Add((Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001)));
            result.Add((Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001)));
            result.Add((Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001)));
            result.Add((Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time)));

            // The three step lock time and the two step retard limit use tenths. The RPM, level
            // and range go unscaled.
            result.Add((Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1)));
            result.Add((Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min)));
            result.Add((Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level)));
            result.Add((Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range)));
            result.Add((Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1)));
            // The gear detect analog window is in thousandths.
            result.Add((Convert.ToInt16(Ajuste.Config.GearDetect_Analog_Window / 0.001)));

            // The flex fuel safe mixture is in tenths. The four flow constants go unscaled, pumps
            // before returns and A before B.
            result.Add((Convert.ToInt16(Ajuste.Config.FlexFuel_Safe_Mixture / 0.1)));
            result.Add((Convert.ToInt16(Ajuste.Config.Flow_Pump_A_K)));
            result.Add((Convert.ToInt16(Ajuste.Config.Flow_Pump_B_K)));
            result.Add((Convert.ToInt16(Ajuste.Config.Flow_Return_A_K)));
            result.Add((Convert.ToInt16(Ajuste.Config.Flow_Return_B_K)));

            // The eight mechanical fuel stages are serialized through one helper, in order 1 to 8.
            result.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_1));
            result.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_2));
            result.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_3));
            result.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_4));
            result.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_5));
            result.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_6));
            result.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_7));
            result.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_8));

            // The fast injection and decay TPS dead zones are in tenths.
            result.Add((Convert.ToInt16(Ajuste.Config.InjFast_TPS_DeadZone / 0.1)));
            result.Add((Convert.ToInt16(Ajuste.Config.InjDecay_TPS_DeadZone / 0.1)));

            // The last-gear timeout for the gear change output is in hundredths.
            result.Add((Convert.ToInt16(Ajuste.Config.GearChangeout_LastGear_Timeout / 0.01)));

            // The nitro 2 block repeats the nitro 1 layout and steps: TPS points in tenths, PWM
            // unscaled, minimum temperature in tenths.
            result.Add((Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_0 / 0.1)));
            result.Add((Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_100 / 0.1)));
            result.Add((Convert.ToInt16(Ajuste.Config.Nitro2_PWM)));
            result.Add((Convert.ToInt16(Ajuste.Config.Nitro2_Temp_Min / 0.1)));

            // The nitro 2 two step PWM, enrichment and retard use tenths.
            result.Add((Convert.ToInt16(Ajuste.Config.Nitro2_2stepPWM / 0.1)));
            result.Add((Convert.ToInt16(Ajuste.Config.Nitro2_2stepEnrich / 0.1)));
            result.Add((Convert.ToInt16(Ajuste.Config.Nitro2_2stepRetard / 0.1)));

            result.Add((Convert.ToInt16(Ajuste.Config.Nitro2_RpmMin)));
            result.Add((Convert.ToInt16(Ajuste.Config.Nitro2_RpmMax)));
            result.Add((Convert.ToInt16(Ajuste.Config.Nitro2_RetRampTime / 0.01)));

            // The nitro 2 off delays, off ramps and start delays use hundredths, with injection
            // before ignition in each pair.
            result.Add((Convert.ToInt16(Ajuste.Config.Nitro2_InjOffDelay / 0.01)));
            result.Add((Convert.ToInt16(Ajuste.Config.Nitro2_InjOffRamp / 0.01)));
            result.Add((Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffDelay / 0.01)));
            result.Add((Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffRamp / 0.01)));

            result.Add((Convert.ToInt16(Ajuste.Config.Nitro2_InjStartDelay / 0.01)));
            result.Add((Convert.ToInt16(Ajuste.Config.Nitro2_IgnStartDelay / 0.01)));

            // The gear controller launch block is in hundredths.
            result.Add((Convert.ToInt16(Ajuste.Config.GearController_Launch_Block / 0.01)));

            // The four VVTI blocks go as intake 1, exhaust 1, intake 2, exhaust 2. The cam sensor
            // blocks at the end use the same order.
            result.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_1));
            result.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_1));
            result.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_2));
            result.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_2));

            // The flywheel tooth counts for engine and main are sent unscaled.
            result.Add((Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Eng_Teeth)));
            result.Add((Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Main_Teeth)));

            // The blip ETC opening is in tenths, while its timeout goes unscaled.
            result.Add((Convert.ToInt16(Ajuste.Config.Blip_ETC_Opening / 0.1)));
            result.Add((Convert.ToInt16(Ajuste.Config.Blip_Timeout)));

            // The cam sync teeth table block comes before its tolerance, which is sent in tenths.
            result.Add(CamSyncTeethTable_GetBuffer(Ajuste.Config.CamSyncTeethTable));
            result.Add((Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Tolerance / 0.1)));

            // Each cam sensor uses the same helper.
            result.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_1));
            result.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_1));
            result.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_2));
            result.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_2));

            // The finished buffer is returned to the caller. This method does not send or store
            // it.
            return result;
        }
    }
}
