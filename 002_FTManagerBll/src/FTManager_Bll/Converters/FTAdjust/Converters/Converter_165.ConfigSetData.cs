/*
 * Decodes one configuration record, held as a flat ByteArray, into Ajuste.Config, reading fields
 * in a fixed order. One cursor, idx, is passed by ref to every reader, so each read starts where
 * the previous one ended. The byte layout is therefore defined only by the order of the statements
 * below. Scalar fields are read with ToShort, ToUShort or the byte indexer, and many are
 * multiplied by 0.1, 0.01 or 0.001. Grouped settings are cut out as fixed-length sub-arrays and
 * handed to the matching _SetData helpers of this partial class. The two total-flow values are
 * read early but scaled at the end, once the flags that choose their divisor have been decoded.
 */
using System;
using System.Collections;
using System.Linq;

using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using Alertas = FTManager_Bll.FTAdjust.Configuration.Alertas;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
   public partial class Converter_165:IConverter
   {
      /// <summary>
      /// The buffer is consumed strictly front to back and written straight into Ajuste.Config with
      /// no staging copy, so anything assigned before a failure stays assigned. How many bytes are
      /// consumed depends on the lengths of the Config arrays looped over below and on
      /// AlertasFlagsType.SIZE_BYTES and WheelFlagsType.SIZE_BYTES. The buffer must match the
      /// layout those sizes imply. Nothing here checks the total length up front.
      /// </summary>
      private void ConfigSetData(ByteArray buffer)
      {
         try
         {
            // This is the shared read cursor and every reader below takes it by ref. Moving,
            // removing or inserting any single read shifts every field after it.
            int idx = 0;

            //=========================================================
            //EngineFlags

            EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));

            //=========================================================
            //InjAngleTable

            InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 192));

            // This field can only be read correctly after the two blocks above have advanced idx
            // by 8 + 192 = 200 bytes. The raw value is scaled to hundredths, so a stored 150
            // becomes 1.5.
            Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            // Whole-number fields like this one are not scaled: the raw short is assigned as it
            // is.
            Ajuste.Config.HardCutRPM = buffer.ToShort(ref idx);

            //=========================================================
            //IgnAngleTable

            IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));

            // The 64-byte ignition table block sits between HardCutRPM and this field. Its width
            // is fixed by the literal here, not by the table object.
            Ajuste.Config.NoCilindros = buffer.ToShort(ref idx);

            // The ushort is cast straight to the enum. A C# cast does not check that the value is
            // a defined member, so an unknown code is kept as an unnamed enum value rather than
            // rejected.
            Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref idx);

            // This field is read as unsigned, unlike the neighbouring cylinder and gap counts.
            Ajuste.Config.WheelTeeth = buffer.ToUShort(ref idx);

            Ajuste.Config.GapTeeth = buffer.ToShort(ref idx);

            // Tenths: raw 55 gives 5.5.
            Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            // Thousandths: raw 1500 gives 1.5. Each field has its own scale, so check the
            // multiplier field by field when adding or moving one.
            Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            // WheelGapTable is a fixed 48-byte block handed whole to its helper, which decodes the
            // contents.
            WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 48));

            //=========================================================
            //EditionModeFlags
            EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

            // This field follows the 2-byte EditionModeFlags block. It uses thousandths, so raw
            // 2500 gives 2.5.
            Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            // MaxRPM, StartRPM and TwoStepCutRPM are stored raw.
            Ajuste.Config.MaxRPM = buffer.ToShort(ref idx);

            Ajuste.Config.StartRPM = buffer.ToShort(ref idx);

            Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref idx);

            // The three two-step adjustments are all in tenths: raw 120 gives 12.0.
            Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            // LaunchControlFlags takes 2 bytes and its bits are unpacked by the helper.
            LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

            // The two bank output numbers are raw shorts.
            Ajuste.Config.BankAOutNum = buffer.ToShort(ref idx);

            Ajuste.Config.BankBOutNum = buffer.ToShort(ref idx);

            // The number of entries read equals FiringOrder.Length, so the array must already have
            // its final size. Changing that length changes how many bytes are consumed and shifts
            // every later field.
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
            {
               // The entries are read as unsigned and stored without scaling.
               Ajuste.Config.FiringOrder[i] = buffer.ToUShort(ref idx);
            }

            //=========================================================
            //ThrottleEtcFlags
            ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

            // This field follows the 4-byte ThrottleEtcFlags block. The max opening is in tenths,
            // while the gains that follow are stored raw.
            Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            // The gains of the first set come first, then ETC_Code, then the second set, so the
            // buffer order is not grouped by name.
            Ajuste.Config.ETC_1_KP = buffer.ToShort(ref idx);

            Ajuste.Config.ETC_1_KI = buffer.ToShort(ref idx);

            Ajuste.Config.ETC_1_KD = buffer.ToShort(ref idx);

            Ajuste.Config.ETC_Code = buffer.ToShort(ref idx);

            Ajuste.Config.ETC_2_KP = buffer.ToShort(ref idx);

            Ajuste.Config.ETC_2_KI = buffer.ToShort(ref idx);

            Ajuste.Config.ETC_2_KD = buffer.ToShort(ref idx);

            // The Borb and Pedal limits follow as eight Max/Min pairs, and in each pair Max is
            // read before Min.
            Ajuste.Config.Borb1AMax = buffer.ToShort(ref idx);

            Ajuste.Config.Borb1AMin = buffer.ToShort(ref idx);

            Ajuste.Config.Borb1BMax = buffer.ToShort(ref idx);

            Ajuste.Config.Borb1BMin = buffer.ToShort(ref idx);

            Ajuste.Config.Borb2AMax = buffer.ToShort(ref idx);

            Ajuste.Config.Borb2AMin = buffer.ToShort(ref idx);

            Ajuste.Config.Borb2BMax = buffer.ToShort(ref idx);

            Ajuste.Config.Borb2BMin = buffer.ToShort(ref idx);

            Ajuste.Config.PedalAMax = buffer.ToShort(ref idx);

            Ajuste.Config.PedalAMin = buffer.ToShort(ref idx);

            Ajuste.Config.PedalBMax = buffer.ToShort(ref idx);

            Ajuste.Config.PedalBMin = buffer.ToShort(ref idx);

            //=========================================================
            //IdleFlags
            IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

            // These fields follow the 2-byte IdleFlags block. MaxStep, the PWM frequency and the
            // reaction level are raw.
            Ajuste.Config.MaxStep = buffer.ToShort(ref idx);

            Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref idx);

            Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref idx);

            Ajuste.Config.IdleIgnMax = buffer.ToShort(ref idx) * 0.1;

            Ajuste.Config.IdleIgnMin = buffer.ToShort(ref idx) * 0.1;

            // The two fast-injection deltas and the cold percentage are in tenths.
            Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            // Start-up ignition and injection limit are in tenths as well.
            Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            // Dead times are in thousandths: raw 850 gives 0.85.
            Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            // GearChangeOutRPM is raw and is the last field before the 8-byte AuxOutFlags block.
            Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref idx);

            //=========================================================
            //AuxOutFlags
            AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));

            // The two sets of three fields each use tenths throughout: raw 905 gives 90.5.
            Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            // The high and low map output values are in thousandths.
            Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            // These four fields are single bytes read through the indexer with a post-increment,
            // so idx moves by one each time instead of by a short's width.
            Ajuste.Config.WheelBias = buffer[idx++];

            Ajuste.Config.WheelPeak = buffer[idx++];

            Ajuste.Config.CamBias = buffer[idx++];

            Ajuste.Config.CamPeak = buffer[idx++];

            // Short reads resume after the four single bytes. The cylinder trim limits are in
            // thousandths.
            Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            // The AC group mixes scales: the TPS limit and Enrich use tenths, while the two RPM
            // limits and Delay are raw.
            Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref idx);

            Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref idx);

            Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.AC_Delay = buffer.ToShort(ref idx);

            // The VTEC switch points are raw RPM values.
            Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref idx);

            Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref idx);

            // The boost TPS outputs are in tenths and Boost_PWM is raw.
            Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.Boost_PWM = buffer.ToShort(ref idx);

            // The cut lag, cut-off RPM and the following cut-off delay come next. Only the delay
            // is scaled, in tenths.
            Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref idx);

            Ajuste.Config.CutOff_RPM = buffer.ToShort(ref idx);

            Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            // The first nitro group: the TPS outputs and the minimum temperature are in tenths,
            // and Nitro_PWM is raw.
            Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.Nitro_PWM = buffer.ToShort(ref idx);

            Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            // In the burnout group the RPM fields are raw, and ignition and enrichment are in
            // tenths.
            Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref idx);

            Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref idx);

            Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref idx);

            // SecureRPMLimit is raw. The boost increase value that follows is in tenths.
            Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref idx);

            Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            //=========================================================
            //AlertasFlags
            AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, Alertas.AlertasFlagsType.SIZE_BYTES));

            // These fields follow the Alertas flag block, whose width comes from
            // AlertasFlagsType.SIZE_BYTES rather than a literal, so changing that constant moves
            // every field below. This reference is in tenths.
            Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            // Unlike its neighbours, the RPM compensation is converted to double without scaling.
            Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            // The three idle PID gains are raw shorts.
            Ajuste.Config.IdlePID_KP = buffer.ToShort(ref idx);

            Ajuste.Config.IdlePID_KI = buffer.ToShort(ref idx);

            Ajuste.Config.IdlePID_KD = buffer.ToShort(ref idx);

            // The approach rate, dead band, max delta and boundary fields are converted to double
            // without scaling.
            Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref idx));

            // In the auxiliary idle output fields, start-up, temperature and enrichment use
            // tenths, and the two RPM fields are unscaled.
            Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref idx));

            // The two load compensations and the ignition system delay are in tenths.
            Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            //=========================================================
            //WheelFlags
            WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, FlagsType.WheelFlagsType.SIZE_BYTES));

            // These fields follow the WheelFlags block, sized by WheelFlagsType.SIZE_BYTES. Tooth
            // counts and widths are unscaled, while heights, rims and slick heights are in tenths.
            Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            // The drive shaft teeth and the two boost blade and divider pairs are unscaled counts.
            Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref idx));

            // DriveShaftRatio is one of the few fields in hundredths: raw 373 gives 3.73.
            Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref idx));

            // One unsigned short is read per GearRPMDrop entry and stored raw, so the array length
            // sets how many bytes are consumed.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
            {
               Ajuste.Config.GearRPMDrop[i] = buffer.ToUShort(ref idx);
            }

            // The change and launch delays are in hundredths.
            Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
            {
               // A ushort times 0.01 is already a double, so no Convert call is needed: raw 250
               // gives 2.5. The entry count again comes from the array length.
               Ajuste.Config.GearSpeedRatio[i] = buffer.ToUShort(ref idx) * 0.01;
            }

            // The retard TPS and the ignition timing limits are in tenths.
            Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            //=========================================================
            //GearRamps
            GearRamps_SetData(buffer.SubArrayFromRefIdx(ref idx, 20));

            // This field follows the 20-byte GearRamps block and uses thousandths, like MaxPress.
            Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref idx));

            // This is the only field converted to int. Convert.ToInt32 on a short cannot overflow.
            Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref idx));

            Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref idx);

            // The three-step adjustments mirror the two-step ones, in tenths.
            Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            // TwoStepStartVelocity is a raw short.
            Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref idx);

            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
            {
               // Analog levels are unsigned and in hundredths: raw 330 gives 3.3.
               Ajuste.Config.GearAnalogLevels[i] = Convert.ToDouble(buffer.ToUShort(ref idx)) * 0.01;
            }

            // Two more single-byte fields, each moving idx by one.
            Ajuste.Config.WheelPeakLo = buffer[idx++];

            Ajuste.Config.CamPeakLo = buffer[idx++];

            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
            {
               // These are per-gear values, one unscaled short each, sized by
               // ShiftAlertOutRpmGear.Length.
               Ajuste.Config.ShiftAlertOutRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref idx));
            }

            // The first-gear time is in hundredths and the stage count is raw.
            Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref idx);

            // The closed-loop temperature and gains are in tenths. The cut target that follows is
            // in thousandths.
            Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            // The two total-flow values are read here, in buffer order, but are not stored yet.
            // The divisor they need depends on AuxOutFlags2, which comes much later in the buffer.
            // They are held in locals and scaled at the end of the method.
            double bankA_totalOldTmp = Convert.ToDouble(buffer.ToShort(ref idx));
            double bankB_totalOldTmp = Convert.ToDouble(buffer.ToShort(ref idx));

            // Reading resumes with the loop time right after the two held values. Loop time and
            // both RPM bounds are unscaled.
            Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref idx));

            // The raw short and the current FuelType are both passed to TryParseEnum. The short is
            // consumed from the buffer whatever the helper returns, so the cursor stays aligned.
            Ajuste.Config.FuelType = Extensions.TryParseEnum(buffer.ToShort(ref idx), Ajuste.Config.FuelType);

            Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref idx);

            // This run is sized by ShiftAlertRpmGear.Length, separate from the
            // ShiftAlertOutRpmGear run earlier, and each entry is unscaled.
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
            {
               Ajuste.Config.ShiftAlertRpmGear[i] = Convert.ToDouble(buffer.ToShort(ref idx));
            }

            // The range divider is raw and the idle TPS target is in thousandths.
            Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            // This follows the same pattern as FuelType: the current TwoStepSensor value is passed
            // in along with the raw code.
            Ajuste.Config.TwoStepSensor = Extensions.TryParseEnum(buffer.ToShort(ref idx), Ajuste.Config.TwoStepSensor);

            Ajuste.Config.TwoStepSensorValue = Convert.ToDouble(buffer.ToShort(ref idx));

            //=========================================================
            //ProNitroFlags
            ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

            // These fields follow the 2-byte ProNitroFlags block, and both TPS thresholds are in
            // tenths.
            Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            // Injection and ignition stage delays are two separate runs, each as long as its own
            // array, all in hundredths.
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
            {
               Ajuste.Config.ProNitroInjStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
            }

            for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
            {
               Ajuste.Config.ProNitroIgnStagesDelay[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
            }

            // The hot position reference is in tenths and comes right before the 8-byte
            // AuxOutFlags2 block.
            Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            //=========================================================
            //AuxOutFlags2
            AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));

            // The end of the method reads Ajuste.Config.AuxOutFlags2 to scale the total-flow
            // values, so that code must stay after the AuxOutFlags2 block decoded just above.
            Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            // In the time-based output fields, times and pulses are in hundredths, TPS is in
            // tenths, and RPM, drive shaft and speed are unscaled.
            Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref idx));

            // For the map output, RPM is raw and TPS is in tenths.
            Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            // The PWM, enrichment and retard fields that follow are in tenths.
            Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            // The nitro RPM window is unscaled and the ramp time is in hundredths.
            Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            // The return delays are another run sized by the array's length, in hundredths.
            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
            {
               Ajuste.Config.ProNitroReturnDelay[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
            }

            // The cam sync position and the wheelie stage heights, yaw rates and retard are in
            // tenths. The ramp and duration are in hundredths.
            Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            // The nitro off delays, off ramps and start delays are all in hundredths.
            Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            // Cut level and range are unscaled.
            Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            // The four limiter range fields are unscaled.
            Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref idx));

            // The lock time is in tenths (raw 25 gives 2.5). The lock RPM and the cut level and
            // range are unscaled.
            Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref idx));

            //=========================================================
            //InjLambdaSensorsFlags
            InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

            // These fields follow the 4-byte InjLambdaSensorsFlags block. Delay and duration are
            // in hundredths, timing is in tenths and the cut level is raw.
            Ajuste.Config.GearChangeOut_PowerRed_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            Ajuste.Config.GearChangeOut_PowerRed_Duration = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            Ajuste.Config.GearChangeOut_PowerRed_Timing = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.GearChangeOut_PowerRed_CutLevel = Convert.ToDouble(buffer.ToShort(ref idx));

            // The wastegate targets, pressures and gains use thousandths. TPS values are in
            // tenths, Off_Delay is in hundredths, and Output_Freq is raw.
            Ajuste.Config.Wstgt_Target_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.Wstgt_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.Wstgt_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.Wstgt_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.Wstgt_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.Wstgt_Off_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            Ajuste.Config.Wstgt_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.Wstgt_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.Wstgt_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.Wstgt_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref idx);

            Ajuste.Config.Wstgt_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.Wstgt_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.Wstgt_D_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.Wstgt_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            //=========================================================
            //WstgtFlags
            WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

            // These fields follow the 4-byte WstgtFlags block. Both MAP limits are in thousandths.
            Ajuste.Config.Wstgt_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.Wstgt_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.GearCtrl_MinTps_Val = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            // Three per-entry runs follow, each sized by its own array: durations are unscaled,
            // ignition is in tenths and levels are unscaled.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)
            {
               Ajuste.Config.GearCtrl_Cut_Duration[i] = Convert.ToDouble(buffer.ToShort(ref idx));
            }

            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)
            {
               Ajuste.Config.GearCtrl_Cut_Ign[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            }

            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)
            {
               Ajuste.Config.GearCtrl_Cut_Level[i] = Convert.ToDouble(buffer.ToShort(ref idx));
            }

            // For gear detection, the gain is raw, the lock time is in hundredths and the two
            // force values are in thousandths.
            Ajuste.Config.GearDetect_Stgage_Gain = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.GearDetect_Stgage_Lock_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            Ajuste.Config.GearDetect_Stgage_Force_Forward = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.GearDetect_Stgage_Force_Backwrd = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            //=========================================================
            //AuxOutFlags3
            AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));

            // This field follows the 8-byte AuxOutFlags3 block. The launch delay is in
            // thousandths, the PWM in tenths and the frequency is raw.
            Ajuste.Config.TwoStep_Lauch_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.TransbreakPulse_PWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.TransbreakPulse_FREQ = Convert.ToDouble(buffer.ToShort(ref idx));

            // Both EGT alert values are in tenths, and the 2-byte flag pair follows them.
            Ajuste.Config.ALERT_EGT_HI_VAL = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.ALERT_EGT_LO_VAL = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            //=========================================================
            //FlagsTwoStop
            BitArray flagsTwoStopBitArray = new BitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().Reverse().ToArray());

            // The two flag bytes are reversed before the BitArray is built, and BitArray numbers
            // its bits from the lowest bit of its first byte. After the reverse, index 0 is the
            // lowest bit of the second buffer byte and index 8 the lowest bit of the first. For
            // buffer bytes 0x01, 0x80, indexes 7 and 8 are set and index 0 is clear. Only 16 bits
            // exist, so ProNitro_Stages_EN cannot have more than 16 entries.
            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
            {
               Ajuste.Config.ProNitro_Stages_EN[i] = flagsTwoStopBitArray.Get(i);
            }

            // Short reads resume after the two flag bytes. The gain is in hundredths and the map
            // minimum in thousandths.
            Ajuste.Config.Accelerometer_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            Ajuste.Config.GenPwmOut_MapMin_Val = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.WSTGT_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            // One target in thousandths is read for each entry of WSTGT_Target_Fast_Gear.
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)
            {
               Ajuste.Config.WSTGT_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            }

            // The pulse time is in hundredths, the RPM value is unscaled, and the pre-launch
            // target that follows is in thousandths.
            Ajuste.Config.FuelPump_Pulse_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            Ajuste.Config.RPMBasedOut_RPM_Value = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.WSTGT_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            // This is the third enum decoded through TryParseEnum with the current value passed
            // in.
            Ajuste.Config.Accel_Filter_Level = Extensions.TryParseEnum(buffer.ToShort(ref idx), Ajuste.Config.Accel_Filter_Level);

            // The speed, frequency and tooth window fields are unscaled and come just before the
            // 2-byte AdjustChangerFlags pair.
            Ajuste.Config.DiffCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.LineLock_FREQ = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.CamSync_Teeth_Window = Convert.ToDouble(buffer.ToShort(ref idx));

            //=========================================================
            //AdjustChangerFlags
            BitArray adjustChangerBitArray = new BitArray(buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().Reverse().ToArray());

            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
            {
               // This uses the same reversed-byte BitArray layout as the stage flags, so entry i
               // is bit i of the two bytes read with the first byte high. The array cannot have
               // more than 16 entries.
               Ajuste.Config.Adjust_Changer_EN[i] = adjustChangerBitArray.Get(i);
            }

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)
            {
               // Four runs follow, each consuming one short per element of its own array. Only the
               // ignition run is scaled, in tenths.
               Ajuste.Config.GearChangeOut_PowerRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref idx));
            }

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)
            {
               Ajuste.Config.GearChangeOut_PowerRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
            }

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)
            {
               Ajuste.Config.GearChangeOut_PowerRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref idx));
            }

            for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)
            {
               Ajuste.Config.GearDetect_Delay[i] = Convert.ToDouble(buffer.ToShort(ref idx));
            }

            // In the pit limit fields, speed and cut are unscaled and the ETC maximum is in
            // tenths.
            Ajuste.Config.PitLimit_Speed_Value = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.PitLimit_Cut_Value = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.PitLimit_Etc_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            // For the map filter, sample count and cutoff are unscaled and the Q factor is in
            // hundredths.
            Ajuste.Config.Map_Average_Samples = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.Map_DigFilter_FC = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.Map_DigFilter_QFactor = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            // The transbreak timeout and PWM are in tenths and the attempt count is raw.
            Ajuste.Config.Transbreak_Timeout_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.Transbreak_AddSafe_Attempts = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.Transbreak_AddSafe_PWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            // The frequency is assigned raw and the duty that follows is in tenths. The 8-byte
            // AuxOutFlags4 block comes next.
            Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref idx);

            Ajuste.Config.Eletro1_PWM_Duty_AC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            //=========================================================
            //AuxOutFlags4
            AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));

            Ajuste.Config.Inj_Lambda_FastProt_Time = Convert.ToDouble(buffer.ToShort(ref idx));

            // The wheel lock speed is in hundredths, and the 8-byte TractionCtrlFlags block
            // follows it.
            Ajuste.Config.Speed_Wheel_Lock = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            //=========================================================
            //TractionCtrlFlags
            TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));

            // In the traction control fields, RPM and speeds are unscaled, slip and the two locks
            // are in tenths, and the table count is raw.
            Ajuste.Config.TractionCtrl_RPM_Min = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.TractionCtrl_Slip_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.TractionCtrl_Speed_Min = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.TractionCtrl_Speed_Max = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.TractionCtrl_GearChange_Lock = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.TractionCtrl_ValidLaunch_Lock = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.TractionCtrl_Tables_Qtty = Convert.ToDouble(buffer.ToShort(ref idx));

            for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)
            {
               // This loop is bounded by the Config constant rather than the array's Length.
               // TractionCtrl_Analog_Levels must hold at least that many entries, and the constant
               // alone fixes how many bytes are read.
               Ajuste.Config.TractionCtrl_Analog_Levels[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
            }

            // The reaction level and cut maximum are unscaled, and the retard and ETC maxima are
            // in tenths.
            Ajuste.Config.TractionCtrl_Reaction_Level = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.TractionCtrl_ActMax_Retard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.TractionCtrl_ActMax_Cut = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.TractionCtrl_ActMax_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.TwoStep_Max_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            //=========================================================
            //GenericOutput
            GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref idx, 2));
            // The first output's slice is cut just above. Outputs 2 to 8 follow in order, each
            // taking the next 2 bytes, for 16 bytes in total.
            GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref idx, 2));
            GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref idx, 2));
            GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref idx, 2));
            GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref idx, 2));
            GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref idx, 2));
            GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref idx, 2));
            GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref idx, 2));

            // The idle start references are in tenths, and three PID sets in thousandths follow.
            Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            // Each PID set is read P, I, D, and raw 1250 gives 1.25.
            Ajuste.Config.TractionCtrl_Cut_P = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.TractionCtrl_Cut_I = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.TractionCtrl_Cut_D = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.TractionCtrl_Ret_P = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.TractionCtrl_Ret_I = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.TractionCtrl_Ret_D = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.TractionCtrl_ETC_P = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.TractionCtrl_ETC_I = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.TractionCtrl_ETC_D = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            // The loop time is unscaled. The three-step lock time that follows is in tenths.
            Ajuste.Config.TractionCtrl_PID_Loop_Time = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.ThreeStep_LockTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.ThreeStep_LockRPM_Min = Convert.ToDouble(buffer.ToShort(ref idx));

            // The retard level and range are unscaled, and the limit is in tenths.
            Ajuste.Config.TwoStep_Ret_Level = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.TwoStep_Ret_Range = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.TwoStep_Ret_Limit = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            // The analog window is in thousandths.
            Ajuste.Config.GearDetect_Analog_Window = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

            Ajuste.Config.FlexFuel_Safe_Mixture = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);

            // The four flow constants are unscaled.
            Ajuste.Config.Flow_Pump_A_K = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.Flow_Pump_B_K = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.Flow_Return_A_K = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.Flow_Return_B_K = Convert.ToDouble(buffer.ToShort(ref idx));

            //=========================================================
            MechFuelStage_SetData(Ajuste.Config.MechFuelStage_1, buffer.SubArrayFromRefIdx(ref idx, 22));
            // MechFuelStage records are 22 bytes each. The first is cut just above, and stages 2
            // to 8 follow for 176 bytes in total.
            MechFuelStage_SetData(Ajuste.Config.MechFuelStage_2, buffer.SubArrayFromRefIdx(ref idx, 22));
            MechFuelStage_SetData(Ajuste.Config.MechFuelStage_3, buffer.SubArrayFromRefIdx(ref idx, 22));
            MechFuelStage_SetData(Ajuste.Config.MechFuelStage_4, buffer.SubArrayFromRefIdx(ref idx, 22));
            MechFuelStage_SetData(Ajuste.Config.MechFuelStage_5, buffer.SubArrayFromRefIdx(ref idx, 22));
            MechFuelStage_SetData(Ajuste.Config.MechFuelStage_6, buffer.SubArrayFromRefIdx(ref idx, 22));
            MechFuelStage_SetData(Ajuste.Config.MechFuelStage_7, buffer.SubArrayFromRefIdx(ref idx, 22));
            MechFuelStage_SetData(Ajuste.Config.MechFuelStage_8, buffer.SubArrayFromRefIdx(ref idx, 22));

            // This uses the same multiply-then-convert form as FlexFuel_Safe_Mixture, in tenths.
            Ajuste.Config.InjFast_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);

            Ajuste.Config.InjDecay_TPS_DeadZone = Convert.ToDouble(buffer.ToShort(ref idx) * 0.1);

            // The last-gear timeout is in hundredths.
            Ajuste.Config.GearChangeout_LastGear_Timeout = Convert.ToDouble(buffer.ToShort(ref idx) * 0.01);

            // The second nitro group follows the first group's scales: TPS outputs, temperature,
            // two-step PWM, enrichment and retard are in tenths, Nitro2_PWM and the RPM window are
            // raw, and times are in hundredths.
            Ajuste.Config.Nitro2_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.Nitro2_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.Nitro2_PWM = buffer.ToShort(ref idx);

            Ajuste.Config.Nitro2_Temp_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.Nitro2_2stepPWM = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.Nitro2_2stepEnrich = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.Nitro2_2stepRetard = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.Nitro2_RpmMin = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.Nitro2_RpmMax = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.Nitro2_RetRampTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            Ajuste.Config.Nitro2_InjOffDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            Ajuste.Config.Nitro2_InjOffRamp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            Ajuste.Config.Nitro2_IgnOffDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            Ajuste.Config.Nitro2_IgnOffRamp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            Ajuste.Config.Nitro2_InjStartDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            Ajuste.Config.Nitro2_IgnStartDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            // The launch block value is in hundredths.
            Ajuste.Config.GearController_Launch_Block = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

            //=========================================================
            VVTI_SetData(Ajuste.Config.VVTI_Intake_1, buffer.SubArrayFromRefIdx(ref idx, 16));
            // VVTI blocks are 16 bytes each. The four are read in a row, 64 bytes in total, and
            // the intake and exhaust order must match the buffer.
            VVTI_SetData(Ajuste.Config.VVTI_Exaust_1, buffer.SubArrayFromRefIdx(ref idx, 16));
            VVTI_SetData(Ajuste.Config.VVTI_Intake_2, buffer.SubArrayFromRefIdx(ref idx, 16));
            VVTI_SetData(Ajuste.Config.VVTI_Exaust_2, buffer.SubArrayFromRefIdx(ref idx, 16));

            // The two tooth counts are unscaled.
            Ajuste.Config.FlyWheelRPM_Eng_Teeth = Convert.ToDouble(buffer.ToShort(ref idx));

            Ajuste.Config.FlyWheelRPM_Main_Teeth = Convert.ToDouble(buffer.ToShort(ref idx));

            // The blip opening is in tenths and the timeout is unscaled.
            Ajuste.Config.Blip_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            Ajuste.Config.Blip_Timeout = Convert.ToDouble(buffer.ToShort(ref idx));

            //=========================================================
            CamSyncTeethTable_SetData(Ajuste.Config.CamSyncTeethTable, buffer.SubArrayFromRefIdx(ref idx, 32));

            // This field follows the 32-byte CamSyncTeethTable block, and the tolerance is in
            // tenths.
            Ajuste.Config.CamSync_Teeth_Tolerance = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

            //=========================================================
            CamSensor_SetData(Ajuste.Config.CamSensor_Intake_1, buffer.SubArrayFromRefIdx(ref idx, 40));
            // CamSensor blocks are 40 bytes each, 160 bytes for all four.
            CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_1, buffer.SubArrayFromRefIdx(ref idx, 40));
            CamSensor_SetData(Ajuste.Config.CamSensor_Intake_2, buffer.SubArrayFromRefIdx(ref idx, 40));
            CamSensor_SetData(Ajuste.Config.CamSensor_Exaust_2, buffer.SubArrayFromRefIdx(ref idx, 40));

            //=========================================================
            double bankA_dec = 1;
            // Both divisors default to 1. A DecQtty of 1 selects 10, a DecQtty of 2 selects 100,
            // and any other value leaves the raw total unscaled.
            double bankB_dec = 1;
            // These checks must come after AuxOutFlags2 has been decoded, so the raw totals were
            // held in locals earlier.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
            {
               bankA_dec = 100;
            }
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
            {
               bankA_dec = 10;
            }

            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
            {
               bankB_dec = 100;
            }
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
            {
               bankB_dec = 10;
            }
            // For example, a raw total of 1500 gives 150.0 with DecQtty 1, gives 15.0 with DecQtty
            // 2, and stays 1500.0 with DecQtty 0.
            Ajuste.Config.InjBankA_TotalFlow = bankA_totalOldTmp / bankA_dec;
            // Bank B is scaled by its own flag, independently of bank A.
            Ajuste.Config.InjBankB_TotalFlow = bankB_totalOldTmp / bankB_dec;

         }
         catch (Exception e)
         {
            // Any failure while reading reaches the caller after the fields assigned so far have
            // already been written into Ajuste.Config. Nothing is rolled back.
            throw e;
         }
      }


   }
}
