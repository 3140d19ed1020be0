/*
 * Unpacks a binary configuration block into the fields of Ajuste.Config. A single cursor, refIdx,
 * walks the buffer from the start, and the order of statements is the wire layout. Scalar fields
 * are read as 16-bit words, or single bytes in a few places, and scaled to engineering units by
 * 0.1, 0.01 or 0.001 where needed. Groups of packed flags and tables are cut out as sub-arrays and
 * handed to the partial class's *_SetData helpers. The two injector bank flows are read mid-stream
 * but divided only at the end, once the flags that give their decimal count have been decoded.
 */
using System;
using System.Linq;
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
  public partial class Converter_147 : IConverter
  {
    #region IConverter Members

    /// <summary>
    /// Reads the whole configuration record in a fixed order and writes each value into
    /// Ajuste.Config as it goes, so the target is updated in place. Nothing here checks the buffer
    /// length up front. Any statement that reads past the end, or any helper that throws, stops the
    /// parse at that point. Fields assigned before the failure keep their new values, and the
    /// exception reaches the caller through the catch below. Adding, removing or resizing any read
    /// shifts every field after it, so writer and reader must change together.
    /// </summary>
    private void ConfigSetData(FTManager_Bll.Util.ByteArray buffer)
    {
      try
      {
        // Shared byte cursor. Every ToShort, ToUShort and SubArrayFromRefIdx call takes it by ref
        // and moves it past what it consumed, and the indexer reads below bump it by one; it
        // starts at 0 because the record begins at the first byte of buffer.
        int refIdx = 0;
        // With two-byte words, the layout starts like this: engine flags at bytes 0-7, the
        // injection angle table at 8-199, RotaryTimeSplit at 200-201, HardCutRPM at 202-203, the
        // ignition angle table at 204-267 and NoCilindros at 268-269.
        this.EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 8));
        // The 192-byte table is passed as one slice; how it is split into cells is left to
        // InjAngleTable_SetData.
        this.InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 192));
        // Stored as hundredths: a raw word of 1250 becomes 1250 * 0.01 = 12.5.
        Ajuste.Config.RotaryTimeSplit = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01));
        Ajuste.Config.HardCutRPM = buffer.ToShort(ref refIdx);
        this.IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 64));
        Ajuste.Config.NoCilindros = buffer.ToShort(ref refIdx);
        // The raw unsigned word is cast straight to the enum, so a value with no named member is
        // still stored as that number.
        Ajuste.Config.WheelType = (FTManager_Bll.FTAdjust.Configuration.Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref refIdx);
        Ajuste.Config.WheelTeeth = buffer.ToUShort(ref refIdx);
        Ajuste.Config.GapTeeth = buffer.ToShort(ref refIdx);
        // Tenths scale: raw 35 gives 3.5; the same 0.1 factor is used for most angle, percent and
        // temperature fields below.
        Ajuste.Config.AdditionalToothAngle = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        // Thousandths scale: raw 750 gives 0.75; the same 0.001 factor is used for pressure-like
        // and lambda-like fields further on.
        Ajuste.Config.GapThreshold = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
        // Fixed 48-byte block, the same in every record; its size does not depend on WheelTeeth or
        // GapTeeth read just above.
        this.WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 48));
        this.EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
        Ajuste.Config.MaxPress = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        Ajuste.Config.MaxRPM = buffer.ToShort(ref refIdx);
        Ajuste.Config.StartRPM = buffer.ToShort(ref refIdx);
        Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref refIdx);
        Ajuste.Config.TwoStepTPSRetard = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.TwoStepIgnDeg = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.TwoStepEnrich = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        this.LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
        Ajuste.Config.BankAOutNum = buffer.ToShort(ref refIdx);
        Ajuste.Config.BankBOutNum = buffer.ToShort(ref refIdx);
        // The number of words read equals the current length of FiringOrder, so the array must
        // already be sized before this runs; a different length shifts every later field.
        for (int loop = 0; loop < Ajuste.Config.FiringOrder.Length; loop++)
          Ajuste.Config.FiringOrder[loop] = buffer.ToUShort(ref refIdx);
        // The flag slices from here on are sized in words (2 * sizeof(ushort) = 4 bytes), matching
        // the 2-byte cursor steps used for scalars.
        this.ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2 * sizeof(ushort)));
        Ajuste.Config.ETC_MaxTpsOpen = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.ETC_1_KP = buffer.ToShort(ref refIdx);
        Ajuste.Config.ETC_1_KI = buffer.ToShort(ref refIdx);
        Ajuste.Config.ETC_1_KD = buffer.ToShort(ref refIdx);
        Ajuste.Config.ETC_Code = buffer.ToShort(ref refIdx);
        Ajuste.Config.ETC_2_KP = buffer.ToShort(ref refIdx);
        Ajuste.Config.ETC_2_KI = buffer.ToShort(ref refIdx);
        Ajuste.Config.ETC_2_KD = buffer.ToShort(ref refIdx);
        Ajuste.Config.Borb1AMax = buffer.ToShort(ref refIdx);
        Ajuste.Config.Borb1AMin = buffer.ToShort(ref refIdx);
        Ajuste.Config.Borb1BMax = buffer.ToShort(ref refIdx);
        Ajuste.Config.Borb1BMin = buffer.ToShort(ref refIdx);
        Ajuste.Config.Borb2AMax = buffer.ToShort(ref refIdx);
        Ajuste.Config.Borb2AMin = buffer.ToShort(ref refIdx);
        Ajuste.Config.Borb2BMax = buffer.ToShort(ref refIdx);
        Ajuste.Config.Borb2BMin = buffer.ToShort(ref refIdx);
        Ajuste.Config.PedalAMax = buffer.ToShort(ref refIdx);
        Ajuste.Config.PedalAMin = buffer.ToShort(ref refIdx);
        Ajuste.Config.PedalBMax = buffer.ToShort(ref refIdx);
        Ajuste.Config.PedalBMin = buffer.ToShort(ref refIdx);
        this.IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
        Ajuste.Config.MaxStep = buffer.ToShort(ref refIdx);
        Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref refIdx);
        Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref refIdx);
        Ajuste.Config.IdleIgnMax = buffer.ToShort(ref refIdx) * 0.1;
        Ajuste.Config.IdleIgnMin = buffer.ToShort(ref refIdx) * 0.1;
        Ajuste.Config.FastInjDeltaMaxTps_0 = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.FastInjDeltaMaxTps_50 = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.FastInjColdPercent = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.StartUpIgnition = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.StartUpInjectionTpsMax = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.InjDeadTime_A = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        Ajuste.Config.InjDeadTime_B = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref refIdx);
        // Four words (8 bytes) of auxiliary output flags; AuxOutFlags2, 3 and 4 later use the same
        // size.
        this.AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, sizeof(ushort) * 4));
        Ajuste.Config.EletroHiTemp_1 = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.EletroLoTemp_1 = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.EletroFuelComp_1 = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.EletroHiTemp_2 = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.EletroLoTemp_2 = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.EletroFuelComp_2 = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.MapOutputHi = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        Ajuste.Config.MapOutputLo = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        // Four single-byte fields in a row; each indexer read advances the cursor by exactly one,
        // so together they take two words' worth of space.
        Ajuste.Config.WheelBias = buffer[refIdx++];
        Ajuste.Config.WheelPeak = buffer[refIdx++];
        Ajuste.Config.CamBias = buffer[refIdx++];
        Ajuste.Config.CamPeak = buffer[refIdx++];
        Ajuste.Config.InjCylTrim_LoMap = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        Ajuste.Config.InjCylTrim_HiMap = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        Ajuste.Config.AC_DeligarAcimaDe_TPS = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.AC_DeligarAbaixoDe_RPM = buffer.ToShort(ref refIdx);
        Ajuste.Config.AC_DeligarAcimaDe_RPM = buffer.ToShort(ref refIdx);
        Ajuste.Config.AC_Enrich = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.AC_Delay = buffer.ToShort(ref refIdx);
        Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = buffer.ToShort(ref refIdx);
        Ajuste.Config.VTEC_AcionarAcimaDe_RPM = buffer.ToShort(ref refIdx);
        Ajuste.Config.Boost_TpsOut_0 = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.Boost_TpsOut_100 = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.Boost_PWM = buffer.ToShort(ref refIdx);
        Ajuste.Config.TwoStepCutLag_RPM = buffer.ToShort(ref refIdx);
        Ajuste.Config.CutOff_RPM = buffer.ToShort(ref refIdx);
        Ajuste.Config.CutOff_Delay = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.Nitro_TpsOut_0 = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.Nitro_TpsOut_100 = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.Nitro_PWM = buffer.ToShort(ref refIdx);
        Ajuste.Config.Nitro_TempMin = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.Burnout_CutRPM = buffer.ToShort(ref refIdx);
        Ajuste.Config.Burnout_LimitRPM = buffer.ToShort(ref refIdx);
        Ajuste.Config.Burnout_IgnDeg = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.Burnout_Enrich = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.Burnout_DisableRPM = buffer.ToShort(ref refIdx);
        Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref refIdx);
        Ajuste.Config.BOOST_IncreaseButtonValue = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        // The slice length comes from the flags type's SIZE_BYTES constant, so changing that
        // constant moves everything after it.
        this.AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertasFlagsType.SIZE_BYTES));
        Ajuste.Config.IdlePositionReference = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.IdleLoadPosComp = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.IdleLoadRPMComp = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.IdleLoadAdvanceComp = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.IdlePID_KP = buffer.ToShort(ref refIdx);
        Ajuste.Config.IdlePID_KI = buffer.ToShort(ref refIdx);          
        Ajuste.Config.IdlePID_KD = buffer.ToShort(ref refIdx);
        Ajuste.Config.IdleTargetAproachRate = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.IdleRPMDeadBand = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.IdleMaxDeltaTargetRpm = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.IdleBoundaryCtrlRpm = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.AuxOutIdleStartUp = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.AuxOutIdleTemp = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.AuxOutIdleRPM = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));  
        Ajuste.Config.AuxOutIdleRPMRetry = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.AuxOutIdleEnrich = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));  
        Ajuste.Config.IdleControlSpeed = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));   
        Ajuste.Config.IdleEletro1LoadComp = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));              
        Ajuste.Config.IdleEletro2LoadComp = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.IgnSystemDelay = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        // Also sized by its type's constant rather than a literal.
        this.WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SIZE_BYTES));
        Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref refIdx));
        Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref refIdx));
        Ajuste.Config.WheelFrontHeight = Convert.ToDouble((buffer.ToShort(ref refIdx))) * 0.1;
        Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
        Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
        Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref refIdx));
        Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref refIdx));
        Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
        Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
        Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
        Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref refIdx));
        Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref refIdx));
        Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref refIdx));
        Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref refIdx));
        Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref refIdx));
        // Ratio in hundredths: raw 411 gives 4.11.
        Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
        Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref refIdx));
        Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
        Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
        Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1;
        Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref refIdx));

        // Read as unsigned, so raw values above 32767 stay positive drops rather than turning
        // negative.
        for (int loop = 0; loop < Ajuste.Config.GearRPMDrop.Length; loop++)
          Ajuste.Config.GearRPMDrop[loop] = buffer.ToUShort(ref refIdx);

        Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
        Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;
        // Unsigned word scaled by 0.01; raw 65535 gives 655.35. The count read is the current
        // GearSpeedRatio length.
        for (int loop = 0; loop < Ajuste.Config.GearSpeedRatio.Length; loop++)
          Ajuste.Config.GearSpeedRatio[loop] = buffer.ToUShort(ref refIdx) * 0.01;

        Ajuste.Config.GearChangeRetardTPS = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.IgnMaxTiming = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.IgnMinTiming = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        // Twenty bytes, ten words, of gear ramp data handed over as one slice.
        this.GearRamps_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 20));
        Ajuste.Config.ThreeStepStartPress = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        Ajuste.Config.ThreeStepCutRPM = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        // Stored as an integer count. It does not drive the length of any gear array read here;
        // those loops use the arrays' own lengths.
        Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref refIdx));
        Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref refIdx);
        Ajuste.Config.ThreeStepTPSRetard = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.ThreeStepIgnDeg = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.ThreeStepEnrich = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref refIdx);
        // Unsigned words in hundredths; raw 250 gives 2.5.
        for (int loop = 0; loop < Ajuste.Config.GearAnalogLevels.Length; loop++)
          Ajuste.Config.GearAnalogLevels[loop] = ((Convert.ToDouble(buffer.ToUShort(ref refIdx)) * 0.01));
        // Two more single bytes, which keep the following word reads on even offsets when the
        // record started on one.
        Ajuste.Config.WheelPeakLo = buffer[refIdx++];
        Ajuste.Config.CamPeakLo = buffer[refIdx++];

        for (int loop = 0; loop < Ajuste.Config.ShiftAlertOutRpmGear.Length; loop++)
          Ajuste.Config.ShiftAlertOutRpmGear[loop] = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.ShiftAlertOutFirstGearTime = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01));
        Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref refIdx);
        Ajuste.Config.LambdaClosedLoop_Temp = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.LambdaClosedLoop_KP = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.LambdaClosedLoop_KI = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.LambdaClosedLoop_KD = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.LambdaClosedLoop_CutTarget = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));

        // The raw bank flows are held in locals rather than stored now, because their divisor
        // depends on AuxOutFlags2, which is decoded further down the buffer.
        double injBankAFlow = Convert.ToDouble(buffer.ToShort(ref refIdx));
        double injBankBFlow = Convert.ToDouble(buffer.ToShort(ref refIdx));

        Ajuste.Config.LambdaClosedLoop_LoopTime = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.LambdaClosedLoop_RpmInf = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.LambdaClosedLoop_RpmSup = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        // The current FuelType is passed as the fallback argument to TryParseEnum, alongside the
        // raw word.
        Ajuste.Config.FuelType = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Config.FuelTypeEnum>(buffer.ToShort(ref refIdx), Ajuste.Config.FuelType);
        Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref refIdx);

        for (int loop = 0; loop < Ajuste.Config.ShiftAlertRpmGear.Length; loop++)
          Ajuste.Config.ShiftAlertRpmGear[loop] = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.LambdaClosedLoop_RangeDivider = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        // Same pattern: the existing TwoStepSensor value is passed as the fallback for the raw
        // word.
        Ajuste.Config.TwoStepSensor = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToShort(ref refIdx), Ajuste.Config.TwoStepSensor);
        Ajuste.Config.TwoStepSensorValue = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        // A one-word flag slice, half the size of most other flag groups.
        this.ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, sizeof(UInt16)));
        Ajuste.Config.ProNitroTpsOnAbove = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.ProNitroTpsOffBelow = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        // The injection and ignition stage delay arrays are read back to back, each for its own
        // current length, in hundredths: raw 15 gives 0.15.
        for (int loop = 0; loop < Ajuste.Config.ProNitroInjStagesDelay.Length; loop++)
          Ajuste.Config.ProNitroInjStagesDelay[loop] = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01));
        for (int loop = 0; loop < Ajuste.Config.ProNitroIgnStagesDelay.Length; loop++)
          Ajuste.Config.ProNitroIgnStagesDelay[loop] = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01));
        Ajuste.Config.IdlePositionReferenceHot = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        // Decodes AuxOutFlags2, including the two decimal-count fields that the bank flow scaling
        // at the end of the method relies on; the final divisor logic must stay after this call.
        this.AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 4 * sizeof(UInt16)));
        Ajuste.Config.GearRpmDropTimeout = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01));
        Ajuste.Config.TimeBasedOutput_Time = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01));
        Ajuste.Config.TimeBasedOutput_Pulse = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01));
        Ajuste.Config.TimeBasedOutput_RPM = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.TimeBasedOutput_TPS = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.TimeBasedOutput_DriveShaft = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.TimeBasedOutput_Speed = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.MapOutput_RPM = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.MapOutput_TPS = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.Nitro2StepPWM = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.Boost2StepPWM = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.GearChangeTpsEnrich = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.Nitro2StepEnrich = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.Nitro2StepRetard = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.NitroRpmMin = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.NitroRpmMax = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.NitroRetRampTime = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01));
        Ajuste.Config.GearChangeOut_Time = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01));
        Ajuste.Config.GearChangeOut_Pulse = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01));
        for (int loop = 0; loop < Ajuste.Config.ProNitroReturnDelay.Length; loop++)
          Ajuste.Config.ProNitroReturnDelay[loop] = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01));
        Ajuste.Config.CamSyncPosition = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.WheelieRetardStageHeight = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.WheelieRetardStageYawrate = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.WheelieRetardStageRetard = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.WheelieRetardStageRetRamp = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01));
        Ajuste.Config.WheelieCutStageHeight = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.WheelieCutStageYawrate = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.WheelieCutStageDuration = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01));
        Ajuste.Config.NitroInjOffDelay = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01));
        Ajuste.Config.NitroInjOffRamp = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01));
        Ajuste.Config.NitroIgnOffDelay = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01));
        Ajuste.Config.NitroIgnOffRamp = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01));
        Ajuste.Config.IgnitionMaxCutLevel = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.IgnitionMaxCutRange = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.NitroInjStartDelay = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01));
        Ajuste.Config.NitroIgnStartDelay = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01));
        Ajuste.Config.CrankShaftRevLimiterRpmRange = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.DriveShaftRevLimiterRpmRange = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.DriveShaftSpdLimiterSpdRange = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.CrankShaftRevRetardRpmRange = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.TwoStepLockTime = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1)); 
        Ajuste.Config.TwoStepLockRpmMin = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));                                    
        Ajuste.Config.TwoStepMaxCutLevel = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));                  
        Ajuste.Config.TwoStepMaxCutRange = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));                                                               
        // Two words of injector and lambda sensor flags.
        this.InjLambdaSensorsFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2 * sizeof(UInt16)));
        Ajuste.Config.GearChangeOut_PowerRed_Delay = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01));
        Ajuste.Config.GearChangeOut_PowerRed_Duration = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01));
        Ajuste.Config.GearChangeOut_PowerRed_Timing = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.GearChangeOut_PowerRed_CutLevel = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.Wstgt_Target_Single = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        Ajuste.Config.Wstgt_MinTPS_Value = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.Wstgt_MinMAP_Value = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        Ajuste.Config.Wstgt_Progout_MinTPS = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.Wstgt_Progout_MaxTPS = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.Wstgt_Off_Delay = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01));
        Ajuste.Config.Wstgt_Target_Burnout = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        Ajuste.Config.Wstgt_Target_TwoStep = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        Ajuste.Config.Wstgt_Target_ThreeStep = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        Ajuste.Config.Wstgt_Boostp_Increment = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        Ajuste.Config.Wstgt_Output_Freq = buffer.ToShort(ref refIdx);
        Ajuste.Config.Wstgt_P_Gain = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        Ajuste.Config.Wstgt_I_Gain = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        Ajuste.Config.Wstgt_D_Gain = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        Ajuste.Config.Wstgt_Co2Bottle_Press = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        // Two words of wastegate flags, placed between the wastegate gains and the wastegate
        // pressure limits.
        this.WstgtFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2 * sizeof(UInt16)));
        Ajuste.Config.Wstgt_Max_MapPress = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        Ajuste.Config.Wstgt_Max_MapPress_TwoStep = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        Ajuste.Config.GearCtrl_MinTps_Val = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        // Three per-gear arrays follow in a fixed order: duration and level are raw, and ignition
        // is in tenths. Each consumes as many words as its array holds.
        for (int loop = 0; loop < Ajuste.Config.GearCtrl_Cut_Duration.Length; loop++)
          Ajuste.Config.GearCtrl_Cut_Duration[loop] = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        for (int loop = 0; loop < Ajuste.Config.GearCtrl_Cut_Ign.Length; loop++)
          Ajuste.Config.GearCtrl_Cut_Ign[loop] = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        for (int loop = 0; loop < Ajuste.Config.GearCtrl_Cut_Level.Length; loop++)
          Ajuste.Config.GearCtrl_Cut_Level[loop] = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.GearDetect_Stgage_Gain = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.GearDetect_Stgage_Lock_Time = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01));
        Ajuste.Config.GearDetect_Stgage_Force_Forward = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        Ajuste.Config.GearDetect_Stgage_Force_Backwrd = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        // Third set of auxiliary output flags, again four words.
        this.AuxOutFlags3_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 4 * sizeof(UInt16)));
        Ajuste.Config.TwoStep_Lauch_Delay = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.TransbreakPulse_PWM = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.TransbreakPulse_FREQ = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.ALERT_EGT_HI_VAL = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.ALERT_EGT_LO_VAL = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));

        // The two bytes are reversed before building the BitArray. BitArray numbers bits from the
        // least significant bit of its first byte, so bit 0 is the low bit of the later byte in
        // the buffer. Example: buffer bytes {0x01, 0x80} reversed give {0x80, 0x01}, so bit 0 is
        // 0, bit 7 is 1 and bit 8 is 1.
        System.Collections.BitArray bitsPH1 = new System.Collections.BitArray(buffer.SubArrayFromRefIdx(ref refIdx, sizeof(UInt16)).ToArray().Reverse().ToArray());
        // Only as many bits as ProNitro_Stages_EN holds are copied, and the rest of the 16 are
        // ignored; an array longer than 16 would make Get throw.
        for (int loop = 0; loop < Ajuste.Config.ProNitro_Stages_EN.Length; loop++)
          Ajuste.Config.ProNitro_Stages_EN[loop] = bitsPH1.Get(loop);
        Ajuste.Config.Accelerometer_Gain = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01));
        Ajuste.Config.GenPwmOut_MapMin_Val = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        Ajuste.Config.WSTGT_Target_Fast_Single = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        for (int loop = 0; loop < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; loop++)
          Ajuste.Config.WSTGT_Target_Fast_Gear[loop] = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        Ajuste.Config.FuelPump_Pulse_Time = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01));
        Ajuste.Config.RPMBasedOut_RPM_Value = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.WSTGT_Target_PreLaunch = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        // Existing Accel_Filter_Level is passed as the TryParseEnum fallback.
        Ajuste.Config.Accel_Filter_Level = FTManager_Bll.Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Config.AccelFilterEnum>(buffer.ToShort(ref refIdx), Ajuste.Config.Accel_Filter_Level);
        Ajuste.Config.DiffCtrl_Speed_Max = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.LineLock_FREQ = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.CamSync_Teeth_Window = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        // Same reversed-word bit layout as bitsPH1, this time for the Adjust_Changer_EN switches.
        System.Collections.BitArray bitsPH2 = new System.Collections.BitArray(buffer.SubArrayFromRefIdx(ref refIdx, sizeof(UInt16)).ToArray().Reverse().ToArray());
        for (int loop = 0; loop < Ajuste.Config.Adjust_Changer_EN.Length; loop++)
          Ajuste.Config.Adjust_Changer_EN[loop] = bitsPH2.Get(loop);
        // Four per-gear arrays in sequence (duration, ignition in tenths, cut, detect delay), each
        // sized by its own array.
        for (int loop = 0; loop < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; loop++)
          Ajuste.Config.GearChangeOut_PowerRed_Dur[loop] = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        for (int loop = 0; loop < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; loop++)
          Ajuste.Config.GearChangeOut_PowerRed_Ign[loop] = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        for (int loop = 0; loop < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; loop++)
          Ajuste.Config.GearChangeOut_PowerRed_Cut[loop] = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        for (int loop = 0; loop < Ajuste.Config.GearDetect_Delay.Length; loop++)
          Ajuste.Config.GearDetect_Delay[loop] = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.PitLimit_Speed_Value = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.PitLimit_Cut_Value = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.PitLimit_Etc_Max = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.Map_Average_Samples = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.Map_DigFilter_FC = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.Map_DigFilter_QFactor = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01));
        Ajuste.Config.Transbreak_Timeout_Value = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.Transbreak_AddSafe_Attempts = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.Transbreak_AddSafe_PWM = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.Eletro1_PWM_Freq = buffer.ToShort(ref refIdx);
        Ajuste.Config.Eletro1_PWM_Duty_AC = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        // Fourth auxiliary flag group, four words.
        this.AuxOutFlags4_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 4 * sizeof(UInt16)));
        Ajuste.Config.Inj_Lambda_FastProt_Time = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.Speed_Wheel_Lock = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01));
        // Traction control flags take four words, followed by the traction control scalars.
        this.TractionCtrlFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 4 * sizeof(UInt16)));
        Ajuste.Config.TractionCtrl_RPM_Min = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.TractionCtrl_Slip_Min = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.TractionCtrl_Speed_Min = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.TractionCtrl_Speed_Max = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.TractionCtrl_GearChange_Lock = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.TractionCtrl_ValidLaunch_Lock = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.TractionCtrl_Tables_Qtty = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        // This loop runs for the TRACTIONCTRL_ANALOG_LEVELS_LENGTH constant, not the array's
        // Length, so the array must be at least that long. Values are in thousandths: raw 1500
        // gives 1.5.
        for (int loop = 0; loop < FTManager_Bll.FTAdjust.Configuration.Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; loop++)
          Ajuste.Config.TractionCtrl_Analog_Levels[loop] = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.001));
        Ajuste.Config.TractionCtrl_Reaction_Level = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.TractionCtrl_ActMax_Retard = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.TractionCtrl_ActMax_Cut = ((Convert.ToDouble(buffer.ToShort(ref refIdx))));
        Ajuste.Config.TractionCtrl_ActMax_ETC = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        Ajuste.Config.TwoStep_Max_ETC = ((Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.1));
        // Each generic output gets its own one-word slice in order 1 to 8, and the helper writes
        // into the object passed in.
        this.GenericOutput_SetData(Ajuste.Config.GenericOutput_1, buffer.SubArrayFromRefIdx(ref refIdx, sizeof(UInt16)));
        this.GenericOutput_SetData(Ajuste.Config.GenericOutput_2, buffer.SubArrayFromRefIdx(ref refIdx, sizeof(UInt16)));
        this.GenericOutput_SetData(Ajuste.Config.GenericOutput_3, buffer.SubArrayFromRefIdx(ref refIdx, sizeof(UInt16)));
        this.GenericOutput_SetData(Ajuste.Config.GenericOutput_4, buffer.SubArrayFromRefIdx(ref refIdx, sizeof(UInt16)));
        this.GenericOutput_SetData(Ajuste.Config.GenericOutput_5, buffer.SubArrayFromRefIdx(ref refIdx, sizeof(UInt16)));
        this.GenericOutput_SetData(Ajuste.Config.GenericOutput_6, buffer.SubArrayFromRefIdx(ref refIdx, sizeof(UInt16)));
        this.GenericOutput_SetData(Ajuste.Config.GenericOutput_7, buffer.SubArrayFromRefIdx(ref refIdx, sizeof(UInt16)));
        this.GenericOutput_SetData(Ajuste.Config.GenericOutput_8, buffer.SubArrayFromRefIdx(ref refIdx, sizeof(UInt16)));

        // Default divisor 1 covers a decimal count of 0 and any value other than 1 or 2.
        double injBankADivisor = 1;
        double injBankBDivisor = 1;
        // Decimal count 2 means hundredths and 1 means tenths, so for raw 1234 the flow becomes
        // 12.34 with count 2, 123.4 with count 1 and 1234 otherwise.
        if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
          injBankADivisor = 100;
        else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
          injBankADivisor = 10;
        // Bank B is decided by its own decimal count, independently of bank A.
        if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
          injBankBDivisor = 100;
        else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
          injBankBDivisor = 10;

        // Final scaled flows. Both raw values were read earlier at the position they hold in the
        // buffer.
        Ajuste.Config.InjBankA_TotalFlow = injBankAFlow / injBankADivisor;
        Ajuste.Config.InjBankB_TotalFlow = injBankBFlow / injBankBDivisor;

      }
      catch (Exception ex)
      {
        // Rethrows to the caller; no field assigned before the failure is rolled back.
        throw ex;
      }
    }
    #endregion
  }
}
