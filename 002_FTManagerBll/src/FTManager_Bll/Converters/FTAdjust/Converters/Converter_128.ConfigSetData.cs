/*
 * Decodes one flat configuration block from a ByteArray into Ajuste.Config, reading every field in
 * a fixed order through a single running index i that each read advances by reference. Most fields
 * are signed or unsigned integer reads, stored raw or multiplied by a fixed scale factor (0.1,
 * 0.01 or 0.001) to give a double. Grouped sub-blocks, such as flag sets and angle tables, are cut
 * out by byte count and handed to the class's own *_SetData helpers. Array fields are filled in
 * place, with their current lengths deciding how many values are read. Any failure is rethrown as
 * a new Exception with location text, and the original is kept as its inner exception.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_128 : IConverter
    {
        /// <summary>
        /// The layout must match the sender exactly, because field positions are never stated, only
        /// implied by the order of reads. Reading one field with the wrong width, or adding or
        /// removing a read, shifts every field after it.
        /// </summary>
        private void ConfigSetData(ByteArray buffer)
        {
            // Values assigned before a failure stay in Ajuste.Config, because the catch block
            // undoes nothing. A decode that fails part way can therefore leave new values next to
            // earlier ones.
            try
            {
                // i is the only cursor for the whole block. It starts at zero and is passed by ref
                // to every read, so each read begins where the previous one ended.
                int i = 0;

                // SubArrayFromRefIdx takes a slice of the stated byte count at i and moves i past
                // it. Each helper then decodes only its own slice, so offsets inside the helper
                // start again from zero.
                EngineFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                // After the 8-byte engine flags and this 192-byte table, i stands at 8 + 192 = 200
                // when RotaryTimeSplit is read.
                InjAngleTable_SetData(buffer.SubArrayFromRefIdx(ref i, 192));

                Ajuste.Config.RotaryTimeSplit = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                // An unscaled field takes the raw integer unchanged.
                Ajuste.Config.HardCutRPM = buffer.ToShort(ref i);

                IgnAngleTable_SetData(buffer.SubArrayFromRefIdx(ref i, 64));

                Ajuste.Config.NoCilindros = buffer.ToShort(ref i);
                // WheelType is a plain cast of an unsigned read to the enum. A raw value that has
                // no named member is still stored, because an enum cast does not check the value.
                Ajuste.Config.WheelType = (Config.PredefRefSyncSensorEnum)buffer.ToUShort(ref i);
                // This read and the firing-order entries use ToUShort. Bit patterns that ToShort
                // would return as negative numbers come out here as large positive values.
                Ajuste.Config.WheelTeeth = buffer.ToUShort(ref i);
                Ajuste.Config.GapTeeth = buffer.ToShort(ref i);
                // The signed read keeps negative settings. For example, raw -55 * 0.1 = -5.5.
                Ajuste.Config.AdditionalToothAngle = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The thousandth scale gives, for example, raw 1500 * 0.001 = 1.5.
                Ajuste.Config.GapThreshold = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TeethOneAlignment = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // The wheel gap table is a fixed 48-byte slice decoded by its own helper.
                WheelGapTable_SetData(buffer.SubArrayFromRefIdx(ref i, 48));

                // The 2-byte edition-mode flag slice sits between the wheel fields and the
                // pressure and RPM limits.
                EditionModeFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));

                // MaxPress uses the thousandth scale, while the RPM limits after it are raw.
                Ajuste.Config.MaxPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.MaxRPM = buffer.ToShort(ref i);
                Ajuste.Config.StartRPM = buffer.ToShort(ref i);
                Ajuste.Config.TwoStepCutRPM = buffer.ToShort(ref i);
                // The three two-step values after the cut RPM are tenths, e.g. raw 150 * 0.1 =
                // 15.0.
                Ajuste.Config.TwoStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TwoStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TwoStepEnrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                LaunchControlFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));

                Ajuste.Config.BankAOutNum = buffer.ToShort(ref i);
                Ajuste.Config.BankBOutNum = buffer.ToShort(ref i);

                // The number of firing-order entries read is the current length of
                // Ajuste.Config.FiringOrder, not a count taken from the buffer. That array must
                // already be sized to match the block layout, and its entries are overwritten in
                // place.
                for (int itemp = 0; itemp < Ajuste.Config.FiringOrder.Length; ++itemp)
                    Ajuste.Config.FiringOrder[itemp] = buffer.ToUShort(ref i);

                // The throttle flag slice is 4 bytes, twice the size of the launch-control and
                // idle flag slices.
                ThrottleEtcFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));

                // Only the maximum opening is scaled. The PID gains and the code that follow are
                // taken raw.
                Ajuste.Config.ETC_MaxTpsOpen = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ETC_1_KP = buffer.ToShort(ref i);
                Ajuste.Config.ETC_1_KI = buffer.ToShort(ref i);
                Ajuste.Config.ETC_1_KD = buffer.ToShort(ref i);
                Ajuste.Config.ETC_Code = buffer.ToShort(ref i);
                Ajuste.Config.ETC_2_KP = buffer.ToShort(ref i);
                Ajuste.Config.ETC_2_KI = buffer.ToShort(ref i);
                Ajuste.Config.ETC_2_KD = buffer.ToShort(ref i);

                // The four Borb and Pedal groups each read A max, A min, B max and B min in that
                // order. Swapping any pair swaps the stored limits.
                Ajuste.Config.Borb1AMax = buffer.ToShort(ref i);
                Ajuste.Config.Borb1AMin = buffer.ToShort(ref i);
                Ajuste.Config.Borb1BMax = buffer.ToShort(ref i);
                Ajuste.Config.Borb1BMin = buffer.ToShort(ref i);

                Ajuste.Config.Borb2AMax = buffer.ToShort(ref i);
                Ajuste.Config.Borb2AMin = buffer.ToShort(ref i);
                Ajuste.Config.Borb2BMax = buffer.ToShort(ref i);
                Ajuste.Config.Borb2BMin = buffer.ToShort(ref i);

                Ajuste.Config.PedalAMax = buffer.ToShort(ref i);
                Ajuste.Config.PedalAMin = buffer.ToShort(ref i);
                Ajuste.Config.PedalBMax = buffer.ToShort(ref i);
                Ajuste.Config.PedalBMin = buffer.ToShort(ref i);

                IdleFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));

                // MaxStep, the PWM frequency and the reaction level are raw.
                Ajuste.Config.MaxStep = buffer.ToShort(ref i);
                Ajuste.Config.IdlePWMFrequency = buffer.ToShort(ref i);
                Ajuste.Config.IdleReactionLevel = buffer.ToShort(ref i);
                Ajuste.Config.IdleIgnMax = buffer.ToShort(ref i) * 0.1;
                Ajuste.Config.IdleIgnMin = buffer.ToShort(ref i) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_0 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.FastInjDeltaMaxTps_50 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.FastInjColdPercent = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.StartUpIgnition = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.StartUpInjectionTpsMax = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // Injector dead times use the thousandth scale, so raw 900 becomes 0.9.
                Ajuste.Config.InjDeadTime_A = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.InjDeadTime_B = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.GearChangeOutRPM = buffer.ToShort(ref i);

                // The first auxiliary-output flag slice is 8 bytes. A second 8-byte slice is read
                // much later by AuxOutFlags2_SetData.
                AuxOutFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 8));


                Ajuste.Config.EletroHiTemp_1 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EletroLoTemp_1 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EletroFuelComp_1 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EletroHiTemp_2 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EletroLoTemp_2 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.EletroFuelComp_2 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The two map output bounds use the thousandth scale, like MaxPress.
                Ajuste.Config.MapOutputHi = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.MapOutputLo = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // The four bias and peak settings are single bytes read through the indexer. Here
                // i++ advances the cursor by exactly one, unlike the integer reads around them.
                Ajuste.Config.WheelBias = buffer[i++];
                Ajuste.Config.WheelPeak = buffer[i++];
                Ajuste.Config.CamBias = buffer[i++];
                Ajuste.Config.CamPeak = buffer[i++];
                Ajuste.Config.InjCylTrim_LoMap = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.InjCylTrim_HiMap = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                // In this group the TPS threshold and the enrichment are tenths. The RPM bounds
                // and the delay are raw.
                Ajuste.Config.AC_DeligarAcimaDe_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.AC_DeligarAbaixoDe_RPM = (buffer.ToShort(ref i));
                Ajuste.Config.AC_DeligarAcimaDe_RPM = (buffer.ToShort(ref i));
                Ajuste.Config.AC_Enrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.AC_Delay = buffer.ToShort(ref i);
                Ajuste.Config.VTEC_AcionarAbaixoDe_RPM = (buffer.ToShort(ref i));
                Ajuste.Config.VTEC_AcionarAcimaDe_RPM = (buffer.ToShort(ref i));

                // The boost output is tenths at both TPS points, with a raw PWM value.
                Ajuste.Config.Boost_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Boost_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Boost_PWM = (buffer.ToShort(ref i));

                Ajuste.Config.TwoStepCutLag_RPM = (buffer.ToShort(ref i));
                Ajuste.Config.CutOff_RPM = (buffer.ToShort(ref i));
                Ajuste.Config.CutOff_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // The nitro group repeats the boost pattern: two tenth-scaled TPS points and a raw
                // PWM value.
                Ajuste.Config.Nitro_TpsOut_0 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro_TpsOut_100 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Nitro_PWM = (buffer.ToShort(ref i));

                Ajuste.Config.Nitro_TempMin = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // The burnout RPM values are raw, and the ignition and enrichment values are
                // tenths.
                Ajuste.Config.Burnout_CutRPM = (buffer.ToShort(ref i));
                Ajuste.Config.Burnout_LimitRPM = (buffer.ToShort(ref i));
                Ajuste.Config.Burnout_IgnDeg = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Burnout_Enrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Burnout_DisableRPM = (buffer.ToShort(ref i));

                Ajuste.Config.SecureRPMLimit = buffer.ToShort(ref i);

                Ajuste.Config.BOOST_IncreaseButtonValue = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // The length of this slice comes from AlertasFlagsType.SIZE_BYTES, not a literal.
                // Changing that constant moves every field read after it.
                AlertasFlags_SetData(buffer.SubArrayFromRefIdx(ref i, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertasFlagsType.SIZE_BYTES));

                Ajuste.Config.IdlePositionReference = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IdleLoadPosComp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // IdleLoadRPMComp and the rate, dead-band, delta and boundary values below are
                // converted to double without scaling.
                Ajuste.Config.IdleLoadRPMComp = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IdleLoadAdvanceComp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IdlePID_KP = (buffer.ToShort(ref i));
                Ajuste.Config.IdlePID_KI = (buffer.ToShort(ref i));
                Ajuste.Config.IdlePID_KD = (buffer.ToShort(ref i));
                Ajuste.Config.IdleTargetAproachRate = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IdleRPMDeadBand = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IdleMaxDeltaTargetRpm = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IdleBoundaryCtrlRpm = Convert.ToDouble(buffer.ToShort(ref i));


                // Start-up, temperature and enrichment values are tenths. The two RPM values and
                // the control speed are raw.
                Ajuste.Config.AuxOutIdleStartUp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.AuxOutIdleTemp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.AuxOutIdleRPM = Convert.ToDouble(buffer.ToShort(ref i)); ;
                Ajuste.Config.AuxOutIdleRPMRetry = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.AuxOutIdleEnrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IdleControlSpeed = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IdleEletro1LoadComp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IdleEletro2LoadComp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // IgnSystemDelay uses the tenth scale.
                Ajuste.Config.IgnSystemDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // The wheel flag slice is also sized by a SIZE_BYTES constant. Each tyre group
                // after it reads teeth and width raw, and height, rim and slick height as tenths.
                WheelFlags_SetData(buffer.SubArrayFromRefIdx(ref i, FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SIZE_BYTES));
                Ajuste.Config.WheelFrontTeeths = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.WheelFrontWidth = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.WheelFrontHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelFrontRim = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelFrontSlickHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelRearTeeths = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.WheelRearWidth = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.WheelRearHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelRearRim = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelRearSlickHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.DriveShaftTeeths = Convert.ToDouble(buffer.ToShort(ref i));
                // Boost blade counts and RPM dividers are raw values converted to double.
                Ajuste.Config.Boost1BladeQtde = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Boost1RPMDivider = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Boost2BladeQtde = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Boost2RPMDivider = Convert.ToDouble(buffer.ToShort(ref i));
                // DriveShaftRatio uses hundredths, e.g. raw 350 * 0.01 = 3.5.
                Ajuste.Config.DriveShaftRatio = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.DriveShaftWheelWidth = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.DriveShaftWheelHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.DriveShaftWheelRim = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.DriveShaftWheelSlickHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.InputShaftTeeths = Convert.ToDouble(buffer.ToShort(ref i));

                // The loop count is the current length of GearRPMDrop. Each entry is an unsigned
                // raw read stored in place.
                for (int itemp = 0; itemp < Ajuste.Config.GearRPMDrop.Length; ++itemp)
                    Ajuste.Config.GearRPMDrop[itemp] = buffer.ToUShort(ref i);

                // The gear change and launch delays use hundredths.
                Ajuste.Config.GearChangeDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GearLaunchDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                // Gear speed ratios are unsigned reads in hundredths. The number read again comes
                // from the array's current length.
                for (int itemp = 0; itemp < Ajuste.Config.GearSpeedRatio.Length; ++itemp)
                    Ajuste.Config.GearSpeedRatio[itemp] = Convert.ToDouble(buffer.ToUShort(ref i)) * 0.01;

                Ajuste.Config.GearChangeRetardTPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.IgnMaxTiming = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.IgnMinTiming = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // The gear ramp data is a fixed 20-byte slice.
                GearRamps_SetData(buffer.SubArrayFromRefIdx(ref i, 20));

                Ajuste.Config.ThreeStepStartPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.ThreeStepCutRPM = Convert.ToDouble(buffer.ToShort(ref i));
                // GearQtde keeps the raw value as an int, with no scaling.
                Ajuste.Config.GearQtde = Convert.ToInt32(buffer.ToShort(ref i));
                Ajuste.Config.ThreeStepCutLag_RPM = buffer.ToShort(ref i);
                // The three-step retard, ignition and enrichment are tenths, like their two-step
                // counterparts. The cut RPM and lag are raw.
                Ajuste.Config.ThreeStepTPSRetard = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ThreeStepIgnDeg = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ThreeStepEnrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TwoStepStartVelocity = buffer.ToShort(ref i);

                // Analog gear levels are unsigned reads in hundredths, one per existing array
                // slot.
                for (int itemp = 0; itemp < Ajuste.Config.GearAnalogLevels.Length; ++itemp)
                    Ajuste.Config.GearAnalogLevels[itemp] = Convert.ToDouble(buffer.ToUShort(ref i)) * 0.01;

                // These two single bytes pair with WheelPeak and CamPeak, which were read earlier
                // in the same one-byte way.
                Ajuste.Config.WheelPeakLo = buffer[i++];
                Ajuste.Config.CamPeakLo = buffer[i++];

                // This array is filled by signed reads with no scaling.
                for (int itemp = 0; itemp < Ajuste.Config.ShiftAlertOutRpmGear.Length; ++itemp)
                    Ajuste.Config.ShiftAlertOutRpmGear[itemp] = Convert.ToDouble(buffer.ToShort(ref i));

                // The first-gear time for the shift alert uses hundredths.
                Ajuste.Config.ShiftAlertOutFirstGearTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                Ajuste.Config.ProNitro_Stages = buffer.ToShort(ref i);

                // Temperature and the three loop gains use tenths, and the cut target uses
                // hundredths. The flows, loop time and RPM bounds are raw.
                Ajuste.Config.LambdaClosedLoop_Temp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KP = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KI = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_KD = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.LambdaClosedLoop_CutTarget = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.InjBankA_TotalFlow = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.InjBankB_TotalFlow = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.LambdaClosedLoop_LoopTime = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.LambdaClosedLoop_RpmInf = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.LambdaClosedLoop_RpmSup = Convert.ToDouble(buffer.ToShort(ref i));

                // FuelType is read through Extensions.TryParseEnum, and the current FuelType is
                // passed in as well, unlike the plain cast used for WheelType. The read advances i
                // before the helper runs, so the fields after it stay aligned whatever the helper
                // returns.
                Ajuste.Config.FuelType = Extensions.TryParseEnum<Config.FuelTypeEnum>(buffer.ToShort(ref i), Ajuste.Config.FuelType);

                // A single raw ShiftAlertRPM comes first, then one signed read for each slot of
                // ShiftAlertRpmGear. That array is separate from ShiftAlertOutRpmGear above.
                Ajuste.Config.ShiftAlertRPM = buffer.ToShort(ref i);
                for (int itemp = 0; itemp < Ajuste.Config.ShiftAlertRpmGear.Length; ++itemp)
                    Ajuste.Config.ShiftAlertRpmGear[itemp] = Convert.ToDouble( buffer.ToShort(ref i));

                Ajuste.Config.LambdaClosedLoop_RangeDivider = Convert.ToDouble(buffer.ToShort(ref i));

                // The idle TPS target uses hundredths, while the range divider before it is raw.
                Ajuste.Config.LambdaClosedLoop_TpsIdleTarget = Convert.ToDouble( buffer.ToShort(ref i)) * 0.01;

                // TwoStepSensor uses the same TryParseEnum call with its current value, and the
                // raw TwoStepSensorValue follows.
                Ajuste.Config.TwoStepSensor = 
                    Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer.ToShort(ref i), Ajuste.Config.TwoStepSensor);
                Ajuste.Config.TwoStepSensorValue = Convert.ToDouble( buffer.ToShort(ref i));

                // The pro-nitro flags take a 2-byte slice.
                ProNitroFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));

                Ajuste.Config.ProNitroTpsOnAbove = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1; 
                Ajuste.Config.ProNitroTpsOffBelow = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1; 

                // These two loops read the injection stage delays and then the ignition stage
                // delays, both in hundredths. The length of each array sets how many reads it
                // consumes.
                for(int itemp = 0; itemp < Ajuste.Config.ProNitroInjStagesDelay.Length; ++itemp)
                    Ajuste.Config.ProNitroInjStagesDelay[itemp] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                for (int itemp = 0; itemp < Ajuste.Config.ProNitroIgnStagesDelay.Length; ++itemp)
                    Ajuste.Config.ProNitroIgnStagesDelay[itemp] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                // The hot idle position reference is tenths, matching IdlePositionReference.
                Ajuste.Config.IdlePositionReferenceHot = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // The second auxiliary-output flag slice is 8 bytes, the same size as the first.
                AuxOutFlags2_SetData(buffer.SubArrayFromRefIdx(ref i, 8));

                Ajuste.Config.GearRpmDropTimeout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                // The time-based output uses hundredths for time and pulse, tenths for TPS, and
                // raw values for RPM, drive shaft and speed.
                Ajuste.Config.TimeBasedOutput_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.TimeBasedOutput_Pulse = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.TimeBasedOutput_RPM = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TimeBasedOutput_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TimeBasedOutput_DriveShaft = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TimeBasedOutput_Speed = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.MapOutput_RPM = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.MapOutput_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // These PWM, enrichment and retard values are tenths. The nitro RPM bounds are
                // raw, and the ramp and gear-output timings are hundredths.
                Ajuste.Config.Nitro2StepPWM = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Boost2StepPWM = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1; ;
                Ajuste.Config.GearChangeTpsEnrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1; ;
                Ajuste.Config.Nitro2StepEnrich = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1; ;
                Ajuste.Config.Nitro2StepRetard = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1; ;
                Ajuste.Config.NitroRpmMin = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.NitroRpmMax = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.NitroRetRampTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GearChangeOut_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.GearChangeOut_Pulse = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                // Pro-nitro return delays are hundredths, one signed read per existing array slot.
                for (int itemp = 0; itemp < Ajuste.Config.ProNitroReturnDelay.Length; ++itemp)
                    Ajuste.Config.ProNitroReturnDelay[itemp] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                // The cam sync position uses tenths.
                Ajuste.Config.CamSyncPosition = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // The wheelie stages use tenths for height, yaw rate and retard, and hundredths
                // for the retard ramp and the cut duration.
                Ajuste.Config.WheelieRetardStageHeight = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelieRetardStageYawrate = Convert.ToDouble( buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetard = Convert.ToDouble( buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelieRetardStageRetRamp = Convert.ToDouble( buffer.ToShort(ref i)) * 0.01;
                
                Ajuste.Config.WheelieCutStageHeight = Convert.ToDouble( buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelieCutStageYawrate = Convert.ToDouble( buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.WheelieCutStageDuration = Convert.ToDouble( buffer.ToShort(ref i)) * 0.01;

                // The nitro off and start delays and ramps all use hundredths.
                Ajuste.Config.NitroInjOffDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.NitroInjOffRamp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.NitroIgnOffDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.NitroIgnOffRamp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                // The ignition cut level and range are raw.
                Ajuste.Config.IgnitionMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.IgnitionMaxCutRange = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.NitroInjStartDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.NitroIgnStartDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                // The four limiter and retard ranges are raw.
                Ajuste.Config.CrankShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.DriveShaftRevLimiterRpmRange = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.DriveShaftSpdLimiterSpdRange = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.CrankShaftRevRetardRpmRange = Convert.ToDouble(buffer.ToShort(ref i));

                // The block ends with the two-step lock group. i is never compared with the buffer
                // length, so any bytes after the last field are left unread.
                Ajuste.Config.TwoStepLockTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.TwoStepLockRpmMin = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TwoStepMaxCutLevel = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TwoStepMaxCutRange = Convert.ToDouble(buffer.ToShort(ref i));
            }
            catch (Exception ex)
            {
                // The message built here describes where the failure was caught. The cause itself
                // travels as the inner exception.
                StringBuilder sbLog = new StringBuilder();
                // This constructor builds a trace holding only one frame: the current method at
                // this point, with file information requested. File name, line and column are
                // filled in only when debug symbols are available.
                StackTrace st = new StackTrace(new StackFrame(true));

                // The header tags the message with the section name Config.
                sbLog.Append(string.Format(" Stack trace with frame: {0}{1}", "Config", Environment.NewLine));

                // With the single frame built above, this loop runs once.
                for (int i = 0; i < st.FrameCount; i++)
                {
                    StackFrame sf = st.GetFrame(i);

                    sbLog.Append(string.Format(" File: {0}{1}", sf.GetFileName(), Environment.NewLine));
                    sbLog.Append(string.Format(" Line Number: {0}{1}", sf.GetFileLineNumber(), Environment.NewLine));
                    sbLog.Append(string.Format(" Column Number: {0}{1}", sf.GetFileColumnNumber(), Environment.NewLine));
                }

                sbLog.Append(string.Format("{0}", Environment.NewLine));
                sbLog.Append(string.Format("   ... throwing exception to next level ...{0}", Environment.NewLine));
                sbLog.Append(string.Format("-------------------------------------------------", Environment.NewLine));

                // The caught exception becomes InnerException, so its type, message and stack
                // trace stay available to callers. The outer message carries only the text built
                // above.
                throw new Exception(sbLog.ToString(), ex);
            }
        }
    }
}
